/*
 * Turns one click from a menu item, toolbar button, gallery item or label into a menu name, then
 * decides whether and how a window opens for it. Permission, client and download-in-progress
 * checks read shared static state from EltaDorApplication.DealerInfo, ConfigurationService and
 * PreferencesController, and can end the click early with a message or silently. Names that pass
 * are looked up in menuItemDetails. The entry's FormType either picks a hand-written branch or
 * names a form type that is built by reflection and shown as a dialog, an MDI child or an owned
 * window. Many windows are kept in controller fields (_orderlist, _MarketDepth, _SecurityAlert and
 * others) so later clicks can reuse, replace or count them. Three small accessors at the end read
 * values straight from the main form's controls.
 */
#region Using Directives

using System;
using System.Data;
using System.Security.Principal;
using System.ServiceModel;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.BulkOrders;
using EltaDor.UI.Forms.Chart;
using EltaDor.UI.Forms.File;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using Syncfusion.Windows.Forms.Tools;
using System.IO;
using System.Collections.Generic;
using EltaDor.CustomControls;
using EltaDor.DataFeed;

#endregion

namespace EltaDor.UI.Controllers
{
    internal partial class MainFormController : IMainController
    {
        #region Form Commands
        /// <summary>
        /// Calls respective Form's Show()method based on the form type
        /// </summary>
        /// <param name="sender">Form type</param>
        /// <param name="e">The event arguments</param>
        private void FormCommands_ClikEvent(object sender, EventArgs e)
        {
            // Single handler for menu items, toolbar buttons, gallery items and labels. The steps
            // run in a fixed order. First menuname is taken from the sender. Then aliases and the
            // net-position items are rewritten. Then the permission, client and download gates
            // run. Last, the final name is looked up in menuItemDetails and dispatched on its
            // FormType. A gate placed before a rewrite sees the old name. Every exception ends in
            // the logging catch at the end, including a failed cast of sender, so the click then
            // does nothing more.
            try
            {
                // The sender's runtime type name is compared as an exact string, so a subclass
                // never matches a branch for its base type. Any sender whose type name is none of
                // the four listed reaches the ToolStripMenuItem cast in the last branch, and if
                // that cast fails the outer catch ends the click.
                string menuname = null;
                if (sender.GetType().ToString() == "System.Windows.Forms.ToolStripButton")
                {
                    ToolStripButton commandtoolstrip = (ToolStripButton)sender;
                    menuname = ((ToolStripButton)sender).Name;
                }
                else if (sender.GetType().ToString() == "Syncfusion.Windows.Forms.Tools.ToolStripGallery")
                {
                    ToolStripGallery commandtoolstrip = (ToolStripGallery)sender;
                    // A gallery sender is keyed by the displayed text of its GalleryItem, not by a
                    // control name. The menuItemDetails entry for it must therefore be stored
                    // under that exact text.
                    menuname = ((ToolStripGallery)sender).GalleryItem.Text;
                }
                else if (sender.GetType().ToString() == "Syncfusion.Windows.Forms.Tools.QuickButtonReflectable")
                {
                    // This sender type is read through a ToolStripButton cast and keyed by its
                    // Name, in the same way as the plain toolbar button above.
                    ToolStripButton commandtoolstrip = (ToolStripButton)sender;
                    menuname = ((ToolStripButton)sender).Name;
                }
                else if (sender.GetType().ToString() == "System.Windows.Forms.Label")
                {

                    Label commandtoolstrip = (Label)sender;
                    menuname = ((Label)sender).Name;
                    // The chat label is renamed to the menu item's name. The live-chat permission
                    // checks and the lookup then treat a label click exactly like a click on the
                    // menu item.
                    if (menuname.Equals("lblLiveChat"))
                    {
                        menuname = "mnuLiveChat";
                    }
                }
                else
                {
                    ToolStripMenuItem commandtoolstrip = (ToolStripMenuItem)sender;
                    menuname = ((ToolStripMenuItem)sender).Name;
                    // Only menu items reach this branch. Every rename and alias below therefore
                    // applies to menu clicks only, and a toolbar button or label with the same
                    // Name keeps its name unchanged.
                    if (menuname.Equals("mnuBestFive"))
                    {
                        // With the trend-indicator preference off, Best Five opens the plain
                        // market picture directly and returns before any permission check or
                        // lookup. With the preference on, the name continues down the normal path.
                        if (!PreferencesController.DisplayTrendIndicatorInAdvanceMP)
                        {
                            EltaDorApplication.MainFormController.OpenMarketPicture();
                            return;
                        }
                    }

                    else if (menuname.Equals("mnuMarketOverview")
                        || menuname.Equals("mnuMarketNews")
                        || menuname.Equals("mnuMarketSummary")
                        || menuname.Equals("mnuTopGainers")
                        || menuname.Equals("mnuTopLosers")
                        || menuname.Equals("mnuTopVolume")
                        || menuname.Equals("mnuMarketScreener")
                        || menuname.Equals("mnuDailyTurnover")
                        || menuname.Equals("mnuContractDetails")
                        || menuname.Equals("mnuHistoricalPrices")
                        || menuname.Equals("mnuPriceWatch")
                        || menuname.Equals("mnuComTopGainers")
                        || menuname.Equals("mnuComTopLosers")
                        || menuname.Equals("mnuComTopVolume")
                        || menuname.Equals("mnuComHighLowOI")
                        || menuname.Equals("mnuComDecreaseInOI")
                        || menuname.Equals("mnuComIncreaseInOI")
                        || menuname.Equals("mnuComSpotGainersLosers")
                        || menuname.Equals("mnuComAdvanceDeclines")
                        || menuname.Equals("mnuComMarketBreadth")
                        || menuname.Equals("mnuComNews")
                        || menuname.Equals("mnuComClosingPrice")
                        || menuname.Equals("mnuComCommoditySearch")
                        || menuname.Equals("mnuComIndices")
                        )
                    {
                        // Each of these content pages is opened from the configured content URL
                        // and never uses menuItemDetails. The page key passed on is the
                        // upper-cased menu name, so mnuTopGainers is sent as "MNUTOPGAINERS". The
                        // click returns here whether the page opened or the missing-URL message
                        // was shown.
                        string ContentURL = ConfigurationService.GetContentUrl();
                        if (!string.IsNullOrEmpty(ContentURL))
                            OpenContentUrlPage(menuname.ToUpper(), ContentURL, "");
                        else
                            CommonUtility.ShowMessage("Content URL Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (!menuname.Equals("mnuPlaceBuyOrders") && !menuname.Equals("mnuPlaceSellOrders")
                        && !menuname.Equals("mnuMarketPicture") && !menuname.Equals("mnuBestFive")
                        && !menuname.Equals("mnuCombinedMarketdepth")
                        && !menuname.Equals("mnuClientActivityOrderForm")
                        && !menuname.Equals("mnuClientActivityDerOrderForm")
                        && !menuname.Equals("mnuClientActivityComOrderForm"))
                    {
                        // Every other menu item clears the selected DP holding row before its
                        // window opens. The listed order-entry and market-depth items keep the row
                        // so they can still use it. This runs in the same else-if chain, so it is
                        // skipped for the content pages, which have already returned.
                        EltaDorApplication.DPHSelectedRow = null;
                    }

                    if (menuname.Equals("mnuMarketPicture")
                        || menuname.Equals("mnuBestFive"))
                    {
                        // While the combined net position window is active and has a selected row,
                        // Market Picture and Best Five open combined market depth instead. The row
                        // picked there then drives the depth window.
                        if (_mainForm.ActiveMdiChild is CombinedNetPositionForm)
                        {
                            if (EltaDorApplication.SelectedRow != null)
                            {
                                menuname = "mnuCombinedMarketdepth";
                            }
                        }
                    }

                    // These aliases map second copies of menu items onto the names under which
                    // menuItemDetails holds the entry. Without them the lookup below would find no
                    // entry for those copies.
                    if (menuname.Equals("niftyToolStripMenuItem1"))
                        menuname = "mnuNifty";
                    if (menuname.Equals("sensexToolStripMenuItem1"))
                        menuname = "mnuSensex";
                    if (menuname.Equals("dhaanyaToolStripMenuItem"))
                        menuname = "mnuDHAANYA";
                    if (menuname.Equals("mCXComdexToolStripMenuItem"))
                        menuname = "mnuMCXCOMDEX";
                    if (menuname.Equals("mCXMetalToolStripMenuItem1"))
                        menuname = "mnuMCXMETAL";
                    if (menuname.Equals("combinednetPositionToolStripMenuItem"))
                        menuname = "mnuCombinedNetPositionForm";
                }

                // This gate runs after the sender-specific renames, so it applies whichever kind
                // of control carried the mnuDerivativeChain name. The message box is the timed
                // MessageBoxEx overload.
                if (menuname.Equals("mnuDerivativeChain") && !ConfigurationService.AllowDerivativeChain)
                {
                    MessageBoxEx.Show("User does not have permission to view Derivative Chain.", " EltaDor", MessageBoxButtons.OK, 5000);
                    return;
                }

                if (menuname.Equals("mnuNetpositionIntegrated") || menuname.Equals("mnuMyNetposition"))
                {
                    // The swap applies to any dealer whose client type is not "A", and to "A"
                    // dealers only when the dynamic-dealer-all-clients flag is on. Otherwise the
                    // two net position names are left as clicked.
                    if (!(EltaDorApplication.DealerInfo.ClientType == "A") || ConfigurationService.DynamicDealerAllClientsData)
                    {
                        // With the self-order-trade preference on, the two names are swapped
                        // outright. A click on Integrated opens My Net Position, and a click on My
                        // Net Position opens Integrated.
                        if (PreferencesController.PreferredSelfOrderTrade)
                        {
                            if (menuname.Equals("mnuNetpositionIntegrated"))
                                menuname = "mnuMyNetposition";
                            else
                                menuname = "mnuNetpositionIntegrated";
                        }
                        else
                        {
                            // Without that preference, the item's shortcut key and GetNPShortcut()
                            // decide the target. Alt+F5 gives My Net Position when GetNPShortcut()
                            // is false and Integrated when it is true, and Alt+F6 does the
                            // reverse. For example, Alt+F6 with GetNPShortcut() true gives
                            // mnuMyNetposition. An item with neither shortcut keeps its name. The
                            // cast expects a menu item, so another kind of sender carrying these
                            // names ends in the outer catch.
                            Keys shortcutKeys = ((ToolStripMenuItem)sender).ShortcutKeys;
                            if (shortcutKeys == (Keys.Alt | Keys.F5) && !GetNPShortcut())
                                menuname = "mnuMyNetposition";
                            else if (shortcutKeys == (Keys.Alt | Keys.F5) && GetNPShortcut())
                                menuname = "mnuNetpositionIntegrated";
                            else if (shortcutKeys == (Keys.Alt | Keys.F6) && GetNPShortcut())
                                menuname = "mnuMyNetposition";
                            else if (shortcutKeys == (Keys.Alt | Keys.F6) && !GetNPShortcut())
                                menuname = "mnuNetpositionIntegrated";
                        }
                    }
                }

                // The shared ban-security flag is set here, before any window for these two items
                // is created. Both items then go on to the lookup under their own names.
                if (menuname.Equals("mnuSuspended"))
                {
                    ConfigurationService.IsEquityBanSecurity = true;
                }
                else if (menuname.Equals("mnuSuspendedContract"))
                {
                    ConfigurationService.IsEquityBanSecurity = false;
                }

                if (menuname.Equals("tsbtnNetPosition"))
                {
                    // Under trading source "7" the toolbar net position button does nothing at
                    // all. Otherwise it becomes mnuMyNetposition. That rename comes after the swap
                    // block above, so the swap never applies to this button, but the My Net
                    // Position gate further down still does.
                    if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                        menuname = "mnuMyNetposition";
                    else
                        return;
                }

                // One missing EXERCISEORDER reference code blocks three groups of items: the
                // exercise entry and book items, the derivative request report and the delivery
                // report. Client type "C" is exempt from the whole block, whatever its reference
                // codes.
                if (!EltaDorApplication.DealerInfo.AccRefCodeList.Contains("EXERCISEORDER") && !EltaDorApplication.DealerInfo.ClientType.Equals("C"))
                {
                    if (menuname.Equals("mnuExEntry") || menuname.Equals("mnuEXBook") || menuname.Equals("mnuEXOfflineEntry"))
                    {
                        CommonUtility.ShowMessage("The Dealer does not have sufficient permission to place Exercise Order.");
                        return;
                    }
                    if (menuname.Equals("mnuDerivativeRequestIntension"))
                    {
                        CommonUtility.ShowMessage("The Dealer does not have sufficient permission to view DerivativeRequestIntension Report.");
                        return;
                    }
                    if (menuname.Equals("mnuDeliveryReport"))
                    {
                        CommonUtility.ShowMessage("The Dealer does not have sufficient permission to view Delivery Report.");
                        return;
                    }
                }

                if (EltaDorApplication.DealerInfo.AccRefCodeList.Contains("MYBOOK"))
                {
                    // This rewrite runs after the swap, so it can undo it. For example, with
                    // self-order-trade on, a click on mnuMyNetposition is first swapped to
                    // mnuNetpositionIntegrated. A MYBOOK dealer whose client type is not "A" then
                    // has it turned back into mnuMyNetposition here.
                    if ((EltaDorApplication.DealerInfo.ClientType != "A") || (ConfigurationService.RMSUserType))
                    {
                        if (menuname.Equals("mnuNetpositionIntegrated") || menuname.Equals("tsbtnintegratedNetPostion"))
                            menuname = "mnuMyNetposition";
                    }
                }

                // Live chat needs both the configured permission and the user's preference. The
                // permission check runs first, so a dealer without the permission sees that
                // message even when the preference is also off.
                if (menuname.Equals("tsBtnLiveChat") || menuname.Equals("mnuLiveChat") || menuname.Equals("tsBtnLiveChatMenu"))
                {
                    if (!ConfigurationService.AllowLiveChat)
                    {
                        CommonUtility.ShowMessage("Do not have permission for Live Chat.");
                        return;
                    }
                    else if (!PreferencesController.IsLiveChatOn)
                    {
                        CommonUtility.ShowMessage("Live Chat is disabled from preference, please check.");
                        return;
                    }
                }
                if (menuname.Equals("mnuMyNetposition"))
                {
                    // This check comes after every rewrite that can produce mnuMyNetposition,
                    // including those from the toolbar button and the MYBOOK rule. An "A" dealer
                    // without the dynamic-dealer or RMS flag can therefore be stopped here even
                    // after clicking a different item.
                    if ((EltaDorApplication.DealerInfo.ClientType.Equals("A")) && (!ConfigurationService.DynamicDealerAllClientsData) && (!ConfigurationService.RMSUserType))
                    {
                        CommonUtility.ShowMessage("Dynamic Dealer does not have permission to view MY NetPosition Report.");
                        return;
                    }
                }
                // When split net position is not configured, the equity and derivative net
                // position items return with no message.
                if (menuname.Equals("mnuNetpositionDerivative") || menuname.Equals("mnuNetpositionEquity"))
                    if (!ConfigurationService.ShowSplittedNP()) return;

                if (menuname.Equals("mnuCheckForUpdate"))
                {
                    // The download runs through the delegate's BeginInvoke on a thread-pool
                    // thread, so the click returns at once while the file is fetched. Any
                    // exception from the download would only surface through EndInvoke, so the
                    // outer catch here never sees it.
                    DownLoadFile objdownloadfile = new DownLoadFile();
                    ASyncDataDownloadDelegate objasyncdatadowload = new ASyncDataDownloadDelegate(objdownloadfile.DownLoadHttpFile);
                    objasyncdatadowload.BeginInvoke(null, null);
                    return;
                }

                if (menuname.Equals("mnuNetpositionIntegrated") || menuname.Equals("mnuDPHoldingReport") || menuname.Equals("mnuObligationReport") || menuname.Equals("mnuClientMarginReport") || menuname.Equals("mnuSystematicInvestmentPlanReport") || menuname.Equals("mnuSystematicInvestmentPlanRejectedReport") || menuname.Equals("tsSIPReport") || menuname.Equals("tsBtnSIPRejecectedReport"))
                {
                    // These reports need an active client for an "A" dealer without the
                    // all-clients flag. Dealers of any other client type pass whether or not a
                    // client is active.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !ConfigurationService.DynamicDealerAllClientsData
                    && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                    {
                        CommonUtility.ShowMessage("Please activate any client.");
                        return;
                    }
                }

                #region For I-Dart StockChart
                // The launcher item is handled entirely inside this block. Because the lookup
                // below sits in this if's else, control leaves the handler after the block whether
                // the program started, the missing-file message was shown, or an exception was
                // logged.
                if (menuname.Equals("mnuDartStockLauncher"))
                {
                    try
                    {
                        // The executable is looked for in a fixed subfolder of the folder that
                        // holds this application's own executable.
                        string existPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Dartstock Livepad\\DartstockLivePad.exe";
                        if (File.Exists(existPath))
                        {
                            System.Diagnostics.ProcessStartInfo objStockChart = new System.Diagnostics.ProcessStartInfo();
                            objStockChart.UseShellExecute = false;
                            objStockChart.CreateNoWindow = true;
                            objStockChart.Verb = "runas";
                            objStockChart.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                            objStockChart.FileName = existPath;
                            // Removing the executable's file name from the full path leaves its
                            // folder, which becomes the working directory of the new process.
                            objStockChart.WorkingDirectory = existPath.Replace("\\DartstockLivePad.exe", "");
                            System.Diagnostics.Process ps = new System.Diagnostics.Process();
                            ps.StartInfo = objStockChart;
                            ps.Start();
                        }
                        else
                        {
                            // The log line records the folder that was searched, not the full file
                            // path.
                            ErrorLoggerForAutoUpdate.Errorlog("DartstockLivePad.exe file does not exist at " + existPath.Replace("\\DartstockLivePad.exe", "") + ", I-Dart Stock Chart is not implemented.");
                            MessageBox.Show("I-Dart Stock Chart is not implemented, please contract admin...", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return;
                    }
                    catch (Exception ex)
                    {
                        ErrorLoggerForAutoUpdate.Errorlog("I-Dart Stock Chart is not implemented. " + ex.Message + " " + ex.StackTrace);
                    }
                }
                #endregion

                else
                {
                    // A menu name with no entry in menuItemDetails fails at the cast or at the
                    // first read of menuinfo below, and the outer catch ends the click.
                    Menuinfo menuinfo = (Menuinfo)menuItemDetails[menuname];

                    // FormType values are relative to this namespace, e.g. "Orders.OrderEntry"
                    // becomes EltaDor.UI.Forms.Orders.OrderEntry. Values such as
                    // "Market.Make/EditScanner" are only compared as text in the branches below
                    // and never reach Activator.
                    string formnamespace = "EltaDor.UI.Forms.";
                    // returnFormInstance is only given a value when FormType is non-empty. An
                    // entry with an empty FormType skips all window handling and reaches only the
                    // order-book toolbar actions at the end.
                    object returnFormInstance;

                    if (!string.IsNullOrEmpty(menuinfo.FormType))
                    {

                        returnFormInstance = null;
                        bool isexchange = false;
                        bool isPermissionForOrderEntry = false;
                        // IsorderForm is compared through its upper-cased text, so the test treats
                        // any value whose ToString is "true" in any letter case as an order form.
                        if (menuinfo.IsorderForm.ToString().ToUpper() == "TRUE")
                        {
                            // Each order form type has its own list of exchanges that grant
                            // permission. A dealer holding any one listed exchange passes. An
                            // order form type that is not named here leaves
                            // isPermissionForOrderEntry false.
                            if (menuinfo.FormType.Equals("Orders.DerivativesOrderEntryForm")
                                || menuinfo.FormType.Equals("Orders.DerivativesFastOrderForm"))
                            {
                                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE")
                                    || EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE")
                                    || EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE")
                                    || EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX")
                                    || EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                                    isPermissionForOrderEntry = true;
                            }
                            else if (menuinfo.FormType.Equals("Orders.OrderEntry")
                                || menuinfo.FormType.Equals("Orders.EquityFastOrderForm"))
                            {
                                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE")
                                    || EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE")
                                    || EltaDorApplication.DealerInfo.ExchangeList.Contains("OFSNSE"))
                                    isPermissionForOrderEntry = true;
                            }
                            else if (menuinfo.FormType.Equals("Orders.CommdityOrderEntryForm"))
                            {
                                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX")
                                                           || EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                                    isPermissionForOrderEntry = true;
                            }
                            if (!isPermissionForOrderEntry)
                            {
                                // isexchange is simply the negation of the permission flag. It is
                                // true exactly when none of the form's exchanges are in the
                                // dealer's list.
                                isexchange = true;
                            }

                            // An "A" dealer with the all-clients flag, IsTransaction set and
                            // exchange permission opens the order form without needing an active
                            // client. The new window's help topic is set only when the active
                            // child after the call is a BaseForm.
                            if (EltaDorApplication.DealerInfo.ClientType.Equals("A")
                                && ConfigurationService.DynamicDealerAllClientsData
                                && EltaDorApplication.DealerInfo.IsTransaction
                                && !isexchange)
                            {
                                OrderFormInvoke(menuname);
                                if (_mainForm.ActiveMdiChild is BaseForm)
                                    ((BaseForm)_mainForm.ActiveMdiChild).HelpTopic = menuinfo.HelpTopic;
                            }
                            else
                            {
                                // Otherwise an "A" dealer with permission needs an active client
                                // picked or shown on the main form. For example, an "A" dealer
                                // without the all-clients flag, with permission and no active
                                // client, gets no order window from any branch here.
                                if (IsActiveClientShown())
                                {
                                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A")
                                        && !isexchange)
                                    {
                                        OrderFormInvoke(menuname);
                                        if (_mainForm.ActiveMdiChild is BaseForm)
                                            ((BaseForm)_mainForm.ActiveMdiChild).HelpTopic = menuinfo.HelpTopic;
                                    }
                                }
                                if (!EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                {
                                    if (isPermissionForOrderEntry)
                                    {
                                        if (menuname.Equals("mnuPlaceSellOrders") || menuname.Equals("mnuPlaceDervSellOrders") || menuname.Equals("mnuPlaceCommSellOrders"))
                                        {
                                            // For a dealer other than "A", a sell click on a
                                            // selected OFSNSE scrip is turned into
                                            // mnuPlaceBuyOrders before the form opens. The buy
                                            // form then opens in place of any sell form for that
                                            // source.
                                            if (EltaDorApplication.ApplicationController.SelectedPacket != null && EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("OFSNSE"))
                                            {
                                                menuname = "mnuPlaceBuyOrders";
                                            }
                                        }
                                        OrderFormInvoke(menuname);
                                        if (_mainForm.ActiveMdiChild is BaseForm)
                                            ((BaseForm)_mainForm.ActiveMdiChild).HelpTopic = menuinfo.HelpTopic;
                                    }
                                }
                            }
                            if (isexchange)
                            {
                                // Without exchange permission, the order form is still opened
                                // through OrderFormInvoke with the clicked name. What that form
                                // then allows is decided inside OrderFormInvoke, not here. For
                                // example, a "C" dealer whose list holds only "MCX" and who clicks
                                // an Orders.OrderEntry item skips the permission branches above
                                // and reaches this call.
                                OrderFormInvoke(menuname);
                                if (_mainForm.ActiveMdiChild is BaseForm)
                                    ((BaseForm)_mainForm.ActiveMdiChild).HelpTopic = menuinfo.HelpTopic;
                            }
                            if (menuinfo.FormType.Equals("Orders.MultiLegOrderEntry"))
                            {
                                // Any open multi-leg window is closed and disposed before a new
                                // one is made. There is therefore at most one, and a click that
                                // opens nothing below still removes the old one.
                                if ((null != _multiLegOrderEntry) && (!_multiLegOrderEntry.IsDisposed))
                                {
                                    _multiLegOrderEntry.Close();
                                    _multiLegOrderEntry.Dispose();
                                    _multiLegOrderEntry = null;
                                }

                                if ((null != _mainForm.ActiveMdiChild) && (_mainForm.ActiveMdiChild.Name.Contains("MarketWatch")))
                                {
                                    PreferencesController.IsSmartSauda = true;
                                }
                                // From combined market depth, the depth window first sets its
                                // selected packet to the BUY side. The multi-leg form is then
                                // opened with the "CombinedMarketDepth" source string.
                                if (_mainForm.ActiveMdiChild is CombinedMarketDepth)
                                {
                                    PreferencesController.IsSmartSauda = false;
                                    ((CombinedMarketDepth)_mainForm.ActiveMdiChild).SetSelectedPacket("BUY");
                                    _multiLegOrderEntry = new MultiLegOrderEntry("CombinedMarketDepth");
                                    _multiLegOrderEntry.MdiParent = _mainForm;
                                    _multiLegOrderEntry.Show();
                                    _multiLegOrderEntry.BringToFront();
                                }
                                else if (menuname.Equals("mnuCombinedBuyAnyOrder") || menuname.Equals("mnuCombinedSellAnyOrder"))
                                {
                                    PreferencesController.IsSmartSauda = false;
                                    string orderSide = string.Empty;
                                    if (menuname.Equals("mnuCombinedBuyAnyOrder"))
                                    {
                                        orderSide = "BUY";
                                    }
                                    else
                                    {
                                        orderSide = "SELL";
                                    }
                                    // With no selected scrip, the combined any-order form opens
                                    // with an empty exchange. With a selection, it opens only for
                                    // an NSE or BSE scrip of instrument type "E". For example, a
                                    // selected MCX scrip opens nothing, and the old window has
                                    // already been closed.
                                    if (EltaDorApplication.ApplicationController.SelectedPacket == null)
                                    {
                                        _multiLegOrderEntry = new MultiLegOrderEntry("COMBINEDANYORDER", "", orderSide);
                                        _multiLegOrderEntry.MdiParent = _mainForm;
                                        _multiLegOrderEntry.Show();
                                        _multiLegOrderEntry.BringToFront();
                                    }
                                    else
                                    {
                                        string sourceName = EltaDorApplication.ApplicationController.SelectedPacket.SourceName;
                                        string instrumentType = EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType;
                                        if ((sourceName.Equals("NSE") || sourceName.Equals("BSE")) && instrumentType.Equals("E"))
                                        {
                                            _multiLegOrderEntry = new MultiLegOrderEntry("COMBINEDANYORDER", sourceName, orderSide);
                                            _multiLegOrderEntry.MdiParent = _mainForm;
                                            _multiLegOrderEntry.Show();
                                            _multiLegOrderEntry.BringToFront();
                                        }
                                    }
                                }
                                else
                                {
                                    // The smart-sauda preference flag is set just before
                                    // construction, so the new multi-leg form is created after the
                                    // flag has its final value for this click.
                                    if (menuname.Equals("mnuSmartSaudaa"))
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
                        else if (menuinfo.FormType.Equals("Market.MarketWatchForm"))
                        {
                            // Each market watch click creates a new window, handed to ShowMe with
                            // the main form. The field always points to the newest one.
                            _MktWatchForm = new MarketWatchForm();
                            _MktWatchForm.ShowMe(_mainForm);
                        }

                        else if (menuinfo.FormType.Equals("Market.StartScanning"))
                        {
                            if (_portfolioscan == null || _portfolioscan.IsDisposed)
                            {
                                // A new scanner is made only while PortfolioScanner's static count
                                // is zero. When the field is empty or disposed but that count is
                                // non-zero, the click opens nothing.
                                if (PortfolioScanner._portfolioCount == 0)
                                {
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
                        else if (menuinfo.FormType.Equals("Market.Make/EditScanner"))
                        {
                            // Make/Edit Scanner always discards the current alert window and
                            // builds a new one titled by the entry's HelpTopic. This shares the
                            // _SecurityAlert field with the Security Alert item below, so opening
                            // one replaces the other.
                            if ((null != _SecurityAlert) && (!_SecurityAlert.IsDisposed))
                            {
                                _SecurityAlert.Close();
                                _SecurityAlert.Dispose();
                                _SecurityAlert = null;

                            }
                            if (_SecurityAlert == null || _SecurityAlert.IsDisposed)
                            {
                                _SecurityAlert = new SecurityAlert(menuinfo.HelpTopic);
                            }
                            _SecurityAlert.MdiParent = _mainForm;
                            _SecurityAlert.Show();

                        }
                        else if (menuinfo.FormType.Equals("Market.SecurityAlert"))
                        {
                            // The scrip alert needs a selected scrip, which is read as a
                            // QuotePacket. If an alert window from either item is already open, it
                            // is shown again as it is, with no new scrip.
                            if (EltaDorApplication.ApplicationController.SelectedPacket == null)
                            {
                                CommonUtility.ShowMessage("Please select Scrip from MarketWatch for SecurityAlert", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            if (_SecurityAlert == null || _SecurityAlert.IsDisposed)
                            {
                                QuotePacket objPacket = (QuotePacket)EltaDorApplication.ApplicationController.SelectedPacket;
                                _SecurityAlert = new SecurityAlert("Security Alert", objPacket);
                            }
                            _SecurityAlert.MdiParent = _mainForm;
                            _SecurityAlert.Show();
                        }

                        else if (menuinfo.FormType.Equals("Market.ServerSecurityAlert"))
                        {

                            // The server alert window is always rebuilt. It uses the selected
                            // QuotePacket when there is one, and the parameterless constructor
                            // otherwise.
                            if ((null != _ServerSecurityAlert) && (!_ServerSecurityAlert.IsDisposed))
                            {
                                _ServerSecurityAlert.Close();
                                _ServerSecurityAlert.Dispose();
                                _ServerSecurityAlert = null;
                            }
                            if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                            {
                                if (_ServerSecurityAlert == null || _ServerSecurityAlert.IsDisposed)
                                {
                                    QuotePacket objPacket = (QuotePacket)EltaDorApplication.ApplicationController.SelectedPacket;
                                    _ServerSecurityAlert = new ServerSecurityAlert(objPacket);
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

                        else if (menuinfo.FormType.Equals("View.SecurityAlertLog"))
                        {
                            // The alert log is filtered on the selected scrip's source and scrip
                            // code when a scrip is selected, and unfiltered otherwise. Both calls
                            // pass "Security Alert" as the last argument. The return skips the
                            // order-book actions at the end.
                            if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                            {
                                QuotePacket objPacket = (QuotePacket)EltaDorApplication.ApplicationController.SelectedPacket;
                                OpenAlertLogReport(objPacket.SourceName, objPacket.ScripCode, "", "", "", "", "", "Security Alert");
                            }
                            else
                                OpenAlertLogReport("", "", "", "", "", "", "", "Security Alert");
                            return;
                        }
                        else if (menuinfo.FormType.Equals("Tools.LiveChat"))
                        {
                            // The chat window has no MDI parent, so it opens as a separate
                            // top-level window. A second click brings the existing window to the
                            // front.
                            if (_livechat == null || _livechat.IsDisposed)
                            {
                                _livechat = new LiveChat();
                                _livechat.Show();
                            }
                            else
                            {
                                _livechat.BringToFront();
                            }
                        }
                        else if (menuinfo.FormType.Equals("Tools.OnlineBackupProfiler"))
                        {
                            // The backup windows and the historical movement window below are
                            // single-instance through their controller fields: a live window is
                            // brought to the front rather than rebuilt.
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
                        else if (menuinfo.FormType.Equals("Tools.OnlineBackupProfileWise"))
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
                        else if (menuinfo.FormType.Equals("Market.HistoricalMarketMovement"))
                        {
                            if (_historicalMovement == null || _historicalMovement.IsDisposed)
                            {
                                _historicalMovement = new HistoricalMarketMovement();
                                // The equity-mode flag is set before Show, so the window is
                                // already in equity mode when it first appears.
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
                            if (menuinfo.IsSingleInstance)
                            {
                                // For these single-instance types, the window tracked in the
                                // matching field is closed before the reflection path builds a new
                                // one. The dispatch branches further down then store the fresh
                                // window back into the same field.
                                if (menuinfo.FormType.Equals("Market.OpenInterestAnalysis"))
                                {
                                    if (_openinterestanalysis != null)
                                    {
                                        _openinterestanalysis.Close();
                                        _openinterestanalysis = null;
                                    }
                                }
                                else if (menuinfo.FormType.Equals("Tools.OptionsCalulator"))
                                {
                                    if (_OptnCal != null)
                                    {
                                        // The options calculator is closed through its own
                                        // FormClose method rather than Form.Close.
                                        _OptnCal.FormClose();
                                        _OptnCal = null;
                                    }
                                }
                                else if (menuinfo.FormType.Equals("Market.CombinedMarketDepth"))
                                {
                                    if (null != _CombinedMarketDepth)
                                    {
                                        _CombinedMarketDepth.Close();
                                        _CombinedMarketDepth = null;
                                    }
                                }
                                else if (menuinfo.FormType.Equals("Market.OptionChain"))
                                {
                                    if (_optionchain != null)
                                    {
                                        _optionchain.Close();
                                        _optionchain = null;
                                    }
                                }
                                else if (menuinfo.FormType.Equals("Market.OptionsWatch"))
                                {
                                    if (_optionwatch != null)
                                    {
                                        _optionwatch.Close();
                                        _optionwatch = null;
                                    }
                                }
                                else if (menuinfo.FormType.Equals("Market.AuctionInquiryForm"))
                                {
                                    if (_NSEAuctionForm != null)
                                    {
                                        _NSEAuctionForm.Close();
                                        _NSEAuctionForm = null;
                                    }
                                }
                                else if (menuinfo.FormType.Equals("Market.BSEAuctionInquiryForm"))
                                {
                                    if (_BSEAuctionForm != null)
                                    {
                                        _BSEAuctionForm.Close();
                                        _BSEAuctionForm = null;
                                    }
                                }
                                else if (menuinfo.FormType.Equals("Orders.ResearchBasketReport"))
                                {
                                    if (_researchbasketrpt != null)
                                    {
                                        _researchbasketrpt.Close();
                                        _researchbasketrpt = null;
                                    }
                                }
                            }

                            // Type.GetType with a namespace-qualified name and no assembly name
                            // searches only the calling assembly and mscorlib, so every FormType
                            // must resolve there. An unresolved name gives null, which throws, and
                            // the outer catch ends the click. The instance is built before the
                            // single-instance search below, so its constructor runs on every click,
                            // even when an open window ends up being reused. A form that only its
                            // own branch below builds (ChartControl, BulkOrderUploadForm) has no
                            // parameterless constructor: an unconstructed instance of its type, never
                            // shown, lets the click reach that branch.
                            Type formType = Type.GetType(formnamespace + menuinfo.FormType);
                            // Only a public parameterless constructor is found by this lookup.
                            // Types without one get an instance built without any constructor
                            // running.
                            if (formType.GetConstructor(Type.EmptyTypes) != null)
                                returnFormInstance = Activator.CreateInstance(formType);
                            else
                            {
                                returnFormInstance = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(formType);
                                // The uninitialized instance never ran a constructor. Suppressing
                                // its finalizer keeps the runtime from finalizing a form whose
                                // constructor never set it up.
                                GC.SuppressFinalize(returnFormInstance);
                            }

                            if (returnFormInstance != null)
                            {
                                if (menuinfo.IsSingleInstance)
                                {
                                    // For a single-instance MDI type, an already open child of
                                    // exactly the same type replaces the new instance. The later
                                    // branches then act on the existing window. For example, a
                                    // second click on a plain single-instance report reaches the
                                    // generic branch and only brings the open report to the front.
                                    if (menuinfo.IsMdiChild)
                                    {
                                        foreach (Form childform in _mainForm.MdiChildren)
                                        {
                                            if (childform.GetType() == returnFormInstance.GetType())
                                            {
                                                returnFormInstance = childform;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For a single-instance type that is not an MDI child, any
                                        // open form of the same type anywhere in the application
                                        // ends the click without activating that form.
                                        foreach (Form f in Application.OpenForms)
                                        {
                                            if (f.GetType() == returnFormInstance.GetType())
                                            {
                                                return;
                                            }

                                        }
                                    }
                                }
                                Form frm = new Form();
                                frm = (Form)returnFormInstance;
                                if (returnFormInstance is LogOnForm || returnFormInstance is TradePasswordValidation)
                                {
                                    // After a successful log-in under trading source "7", both the
                                    // log-on item and the trade password item open a fresh
                                    // TradePasswordValidation dialog instead.
                                    if (EltaDorApplication.DealerInfo.IsLoginSuccess && ConfigurationService.getTradingSource().Trim().Equals("7"))
                                    {
                                        object changeTradePWForm = Activator.CreateInstance(Type.GetType(formnamespace + "File.TradePasswordValidation"));
                                        frm = (Form)changeTradePWForm;
                                    }
                                    else
                                        frm = (Form)returnFormInstance;
                                }

                                // A non-empty FormText from the menu entry replaces the form's own
                                // title.
                                if (menuinfo.FormText != null && !menuinfo.FormText.Equals(string.Empty))
                                    frm.Text = menuinfo.FormText.ToString();
                                if (frm is IndexViewForm)
                                    _indexView = (IndexViewForm)frm;

                                // The log-on, password and settings dialogs are recorded in
                                // formInvoker and in their typed fields before they are shown. The
                                // post-dialog steps below, such as logon(), then run with these
                                // already set.
                                if (frm is LogOnForm)
                                {
                                    login = (LogOnForm)frm;
                                    formInvoker = login;
                                }
                                else if (frm is ChangePasswordForm)
                                {
                                    formInvoker = frm;
                                    _registryManger = RegistryManager.GetInstance();
                                }
                                else if (frm is ChangeLocalSettingForm)
                                {
                                    chngPassword = (ChangeLocalSettingForm)frm;
                                    formInvoker = chngPassword;
                                }
                                else if (frm is TradePasswordValidation)
                                {
                                    trade = (TradePasswordValidation)frm;
                                    formInvoker = trade;
                                }

                                // The report gallery is chosen by menu name, before the dialog and
                                // MDI handling. While the extended-report table holds any entry at
                                // all, it is refused. The return also skips setting the help
                                // topic.
                                if (menuname.Equals("mnuDynamicReportGallery"))
                                {
                                    if (((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).Count > 0)
                                    {
                                        MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                                        return;
                                    }
                                    // The inside/outside preference decides whether a new gallery
                                    // becomes an MDI child or a top-level window. An already open
                                    // gallery is only brought to the front and keeps its original
                                    // placement.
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
                                    return;
                                }
                                // ShowDialog blocks until the dialog closes. Every DialogResult
                                // check after it therefore reads the result the user chose.
                                if (menuinfo.IsDialogBox)
                                {
                                    frm.ShowInTaskbar = false;
                                    if (frm is ExpressionBuilderForm)
                                    {
                                        // From a spread arbitrage watch, the expression builder is
                                        // filled with the formula column before it opens.
                                        if (_mainForm != null && _mainForm.ActiveMdiChild != null && _mainForm.ActiveMdiChild is SpreadArbitrageWatchForm)
                                        {
                                            ((ExpressionBuilderForm)frm).FillUsedByColumnsValue(AddModifyDynamicColForm.FormulaColumn);
                                        }
                                    }
                                    frm.ShowDialog(_mainForm);

                                    if (frm is LogOnForm && frm.DialogResult == DialogResult.OK)
                                    {
                                        // After a successful log-on under trading source "7", a
                                        // member whose ID matches neither of the two configured
                                        // member IDs must also pass the trade password dialog.
                                        // Masters load only if that dialog returns OK. All other
                                        // successful log-ons load masters at once.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7")
                                            && !ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_SCSI)
                                            && !ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                        {
                                            object changeTradePWForm = Activator.CreateInstance(Type.GetType(formnamespace + "File.TradePasswordValidation"));
                                            frm = (Form)changeTradePWForm;

                                            if (frm is TradePasswordValidation)
                                            {
                                                trade = (TradePasswordValidation)frm;
                                                formInvoker = trade;
                                            }
                                            frm.ShowDialog(_mainForm);
                                            if (frm.DialogResult == DialogResult.OK)
                                            {
                                                LoadMastersLogon();
                                            }
                                        }
                                        else
                                        {
                                            LoadMastersLogon();
                                        }
                                    }
                                    // Only when the log-on branch above did not run, so the
                                    // nested trade-password dialog does not load masters twice.
                                    else if (frm is TradePasswordValidation && frm.DialogResult == DialogResult.OK)
                                    { LoadMastersLogon(); }

                                    // A confirmed password change and a confirmed local-settings
                                    // change both call logon() again. The settings change first
                                    // restores shortcut keys and resets formInvoker and the
                                    // registry manager.
                                    if (frm is ChangePasswordForm && frm.DialogResult == DialogResult.OK)
                                    {
                                        logon();
                                    }

                                    if (frm is ChangeLocalSettingForm && frm.DialogResult == DialogResult.OK)
                                    {
                                        HandleShortCutKeySchemes(true);
                                        formInvoker = chngPassword;
                                        _registryManger = RegistryManager.GetInstance();
                                        logon();
                                    }

                                    if (frm is PreferencesForm || frm is PTPreferences)
                                    {
                                        // This runs after the preferences dialog closes, whatever
                                        // the user chose.
                                        HandleShortCutKeySchemes(false);//Disable all shortcutkeys here.
                                    }
                                }
                                else if (menuinfo.IsMdiChild)
                                {
                                    if (frm is BulkOrderUploadForm)
                                    {
                                        // The bulk upload window is opened through
                                        // OrderFormInvoke, and the active MDI child is then used
                                        // as that window. For every item except the order book,
                                        // its data is loaded from the clicked menu item's text
                                        // minus its first two characters. For example, "1
                                        // orders.csv" becomes "orders.csv".
                                        OrderFormInvoke(menuname);
                                        if (menuname != "mnuBulkOrdersBook")
                                            ((BulkOrderUploadForm)_mainForm.ActiveMdiChild).LoadData("PathToolStrip", ((ToolStripMenuItem)sender).Text.Substring(2), "ALL");
                                    }
                                    else if (frm is TickWatchForm)
                                    {
                                        // Each tick watch click builds a new window. The
                                        // filtered-profile item passes the "Filter Watch" title,
                                        // and the instance made by reflection is not the one
                                        // shown.
                                        if (menuname == "mnuFilteredProfileWatch")
                                        {
                                            frm = new TickWatchForm("Filter Watch");
                                        }
                                        else
                                        {
                                            frm = new TickWatchForm();
                                        }
                                        frm.MdiParent = _mainForm;
                                        frm.Show();
                                    }
                                    else if (frm is SecurityListForm)
                                    {
                                        // The first click opens the security list. Further clicks
                                        // call CreateFilterForm on the open window. The contract
                                        // list below works the same way.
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
                                    else if (frm is ContractList)
                                    {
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

                                    else if (frm is SystematicInvestmentPlan)
                                    {
                                        // A SIP window opens for a dealer other than "A", or for
                                        // an "A" dealer with all-clients, IsTransaction and
                                        // exchange permission. isexchange is only set on the
                                        // order-form path, so here it is always false. An "A"
                                        // dealer who fails that test still gets the window when a
                                        // client is active.
                                        if (!EltaDorApplication.DealerInfo.ClientType.Equals("A") || (EltaDorApplication.DealerInfo.ClientType.Equals("A")
                                            && ConfigurationService.DynamicDealerAllClientsData && EltaDorApplication.DealerInfo.IsTransaction
                                            && !isexchange))
                                        {
                                            if (_systematicInvestmentPlan == null || _systematicInvestmentPlan.IsDisposed)
                                            {
                                                _systematicInvestmentPlan = (SystematicInvestmentPlan)frm;
                                                _systematicInvestmentPlan.MdiParent = _mainForm;
                                                _systematicInvestmentPlan.Show();
                                            }
                                        }
                                        else if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                                        {
                                            if (_systematicInvestmentPlan == null || _systematicInvestmentPlan.IsDisposed)
                                            {
                                                _systematicInvestmentPlan = (SystematicInvestmentPlan)frm;
                                                _systematicInvestmentPlan.MdiParent = _mainForm;
                                                _systematicInvestmentPlan.Show();
                                            }
                                        }

                                    }
                                    else if (frm is PanicWithdrawalForm)
                                    {
                                        // Panic withdrawal needs a dealer other than "A", or an
                                        // active client. When neither holds, the click ends with
                                        // the timed message.
                                        if (!EltaDorApplication.DealerInfo.ClientType.Equals("A") ||
                                            (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                                        {
                                            if (_panicwithdrawal == null || _panicwithdrawal.IsDisposed)
                                            {
                                                _panicwithdrawal = (PanicWithdrawalForm)frm;
                                                _panicwithdrawal.MdiParent = _mainForm;
                                                _panicwithdrawal.Show();
                                            }
                                        }
                                        else
                                        {
                                            MessageBoxEx.Show("Client is not active, Please activate the client.", " EltaDor", MessageBoxButtons.OK, 5000);
                                            return;
                                        }

                                    }
                                    else if (frm is SystematicInvestmentPlanReport)
                                    {
                                        if (_systematicInvestmentPlanReport == null || _systematicInvestmentPlanReport.IsDisposed)
                                        {
                                            _systematicInvestmentPlanReport = (SystematicInvestmentPlanReport)frm;
                                            _systematicInvestmentPlanReport.MdiParent = _mainForm;
                                            _systematicInvestmentPlanReport.Show();
                                        }
                                    }

                                    else if (frm is SystemInvestmentPlanDetails)
                                    {
                                        if (_systematicInvestmentPlanDetails == null || _systematicInvestmentPlanDetails.IsDisposed)
                                        {
                                            _systematicInvestmentPlanDetails = (SystemInvestmentPlanDetails)frm;
                                            _systematicInvestmentPlanDetails.MdiParent = _mainForm;
                                            _systematicInvestmentPlanDetails.Show();
                                        }
                                    }

                                    else if (frm is SystematicInvestmentPlanRejectedReport)
                                    {
                                        if (_sIPRejectedReport == null || _sIPRejectedReport.IsDisposed)
                                        {
                                            _sIPRejectedReport = (SystematicInvestmentPlanRejectedReport)frm;
                                            _sIPRejectedReport.MdiParent = _mainForm;
                                            _sIPRejectedReport.Show();
                                        }
                                    }
                                    else if (frm is SystematicInvestmentPlanFrequency)
                                    {
                                        if (_sIPFrequency == null || _sIPFrequency.IsDisposed)
                                        {
                                            _sIPFrequency = (SystematicInvestmentPlanFrequency)frm;
                                            _sIPFrequency.MdiParent = _mainForm;
                                            _sIPFrequency.Show();
                                        }
                                    }
                                    else if (frm is TradeModifyReport)
                                    {
                                        // Under trading source "7" the trade modify report never
                                        // opens. Otherwise it needs the TRADEMODIFY reference
                                        // code. Without that code the click does nothing and shows
                                        // no message.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                        {
                                            return;
                                        }
                                        else if (EltaDorApplication.DealerInfo.AccRefCodeList.Contains("TRADEMODIFY"))
                                        {
                                            if (_tradeModify == null || _tradeModify.IsDisposed)
                                            {
                                                _tradeModify = (TradeModifyReport)frm;
                                                _tradeModify.MdiParent = _mainForm;
                                                _tradeModify.Show();
                                            }
                                        }
                                    }
                                    else if (frm is OrderHistoryDetailsForm)
                                    {
                                        // Order history is refused while its own download is
                                        // running, and for an "A" dealer without all-clients and
                                        // without an active client.
                                        if (((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).ContainsKey("OrderHistory"))
                                        {
                                            MessageBoxEx.Show("Report download in progress, wait for order history download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                                            return;
                                        }
                                        if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !ConfigurationService.DynamicDealerAllClientsData
                                               && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                                        {
                                            CommonUtility.ShowMessage("Please activate any client.");
                                            return;
                                        }
                                        string message = string.Empty;
                                        var form = _mainForm.ActiveMdiChild;
                                        if (_mainForm.ActiveMdiChild != null)
                                        {
                                            // From a watch or market picture window, the selected
                                            // scrip becomes a filter message built by
                                            // FilterOnMarketWatch. Its exchange is mapped first:
                                            // an NSE scrip whose MapKey contains "~O" or "~F"
                                            // becomes "FONSE", and a BSE one becomes "FOBSE". Any
                                            // other source is passed unchanged.
                                            if (_mainForm.ActiveMdiChild is MarketWatchForm || _mainForm.ActiveMdiChild is DerivativeWatchForm || _mainForm.ActiveMdiChild is MarketPicture || _mainForm.ActiveMdiChild is MarketWatchContainer)
                                            {
                                                IPacket packet = null;
                                                if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                                                {
                                                    packet = EltaDorApplication.ApplicationController.SelectedPacket;
                                                }
                                                if (packet != null)
                                                {
                                                    string exchange = string.Empty;
                                                    if (packet.SourceName.Equals("NSE"))
                                                    {
                                                        if (packet.MapKey.Contains("~O") || packet.MapKey.Contains("~F"))
                                                        {
                                                            exchange = "FONSE";
                                                        }
                                                        else
                                                        {
                                                            exchange = packet.SourceName;
                                                        }
                                                    }
                                                    else if (packet.SourceName.Equals("BSE"))
                                                    {
                                                        if (packet.MapKey.Contains("~O") || packet.MapKey.Contains("~F"))
                                                        {
                                                            exchange = "FOBSE";
                                                        }
                                                        else
                                                        {
                                                            exchange = packet.SourceName;
                                                        }
                                                    }
                                                    else
                                                        exchange = packet.SourceName;

                                                    string umc = ((QuotePacket)packet).Umc;
                                                    string series = ((QuotePacket)packet).Series;
                                                    string scripcode = ((QuotePacket)packet).TradingScripCode;
                                                    string ShortName = ((QuotePacket)packet).ShortName;
                                                    message = FilterOnMarketWatch(exchange, umc, scripcode, series, true, string.Empty, ShortName);
                                                }
                                            }
                                        }
                                        // An active order book, directly or as the active control
                                        // inside the client dashboard, sets the message to the
                                        // selected OrderId when it is positive, for example
                                        // "OrderId = 1234". From a trades window the message comes
                                        // from the selected row's OrderNo instead, and any error
                                        // while reading the grid is ignored, leaving the message
                                        // empty.
                                        if (_mainForm.ActiveMdiChild is OrdersBookForm || (_mainForm.ActiveMdiChild is ClientDashboard && _mainForm.ActiveMdiChild.ActiveControl != null && _mainForm.ActiveMdiChild.ActiveControl is OrdersBookForm))
                                        {
                                            if (EltaDorApplication.DealerInfo.OrderId > 0)
                                            {
                                                message = "OrderId = " + EltaDorApplication.DealerInfo.OrderId;
                                            }
                                        }
                                        else if (_mainForm.ActiveMdiChild != null && _mainForm.ActiveMdiChild is TradesForm)
                                        {
                                            try
                                            {
                                                DataRow drow = ((_mainForm.ActiveMdiChild as TradesForm).grdTradeDetails.DataSource.GetSelectedItem() as DataRow);
                                                if (drow != null)
                                                {
                                                    message = "OrderId =" + drow["OrderNo"].ToString() + " ";
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }

                                        // With a non-empty message a new filtered window is built
                                        // and titled with it. Otherwise the reflection instance is
                                        // used.
                                        if (_orderlist == null || _orderlist.IsDisposed)
                                        {
                                            if (!message.Equals(string.Empty))
                                            {
                                                _orderlist = new OrderHistoryDetailsForm(message);
                                                _orderlist.Text = "Order History - [ " + message + " ]";
                                            }
                                            else
                                            {
                                                _orderlist = (OrderHistoryDetailsForm)frm;
                                            }
                                        }
                                        else
                                        {
                                            // When a tracked window exists and its OHCount is 3 or
                                            // more, the click only brings that window to the
                                            // front. Otherwise a further window is opened and the
                                            // field then points to it.
                                            if (_orderlist != null && _orderlist.OHCount >= 3)
                                            {
                                                _orderlist.BringToFront();
                                                return;
                                            }

                                            if (!message.Equals(string.Empty))
                                            {
                                                _orderlist = new OrderHistoryDetailsForm(message);
                                                _orderlist.Text = "Order History - [ " + message + " ]";
                                            }
                                            else
                                            {
                                                _orderlist = (OrderHistoryDetailsForm)frm;
                                            }
                                        }
                                        // OHCount is raised on every window opened here. It is
                                        // read back on later clicks to enforce the limit of three
                                        // above.
                                        _orderlist.OHCount += 1;
                                        _orderlist.MdiParent = _mainForm;
                                        _orderlist.Show();
                                        _orderlist.BringToFront();
                                    }
                                    else if (frm is ChartControl)
                                    {
                                        if (ConfigurationService.AllowedCharting)
                                        {
                                            string ChartType = string.Empty;
                                            ChartControl chartDynamicControl = null;
                                            // The chart mode comes from the sender's ToString,
                                            // which for a menu item is its text. "Basic Intraday
                                            // Chart" also contains "Intraday Chart", so it must be
                                            // tested before the plain intraday test, or it would
                                            // open the other intraday chart.
                                            if (sender.ToString().Equals("Load Chart Image"))
                                            {
                                                // The image chooser starts in the saved templates
                                                // folder and accepts only .bmp files. Cancelling
                                                // leaves chartDynamicControl null, so nothing is
                                                // shown.
                                                string chartImagePath = ConfigurationService.GetSavedTemplatesFolder();
                                                OpenFileDialog fileDialog = new OpenFileDialog();
                                                fileDialog.Filter = "Stock Chart Image Files|*.bmp";
                                                fileDialog.InitialDirectory = chartImagePath;
                                                fileDialog.RestoreDirectory = true;
                                                DialogResult dialogResult = fileDialog.ShowDialog();
                                                if (dialogResult == DialogResult.OK)
                                                {
                                                    chartDynamicControl = new ChartControl(fileDialog.FileName);
                                                    chartDynamicControl.MdiParent = _mainForm;
                                                }
                                                fileDialog.Dispose();
                                            }
                                            else if (sender.ToString().Contains("EOD"))
                                            {
                                                ChartType = "D";
                                                chartDynamicControl = new ChartControl(null, null, true, ChartType, true);
                                                chartDynamicControl.MdiParent = _mainForm;
                                                // When CommonServiceUtility.IsSameScript is set
                                                // after construction, the click returns and the
                                                // built chart is never shown. The same rule holds
                                                // for both intraday modes below.
                                                if (CommonServiceUtility.IsSameScript)
                                                {
                                                    return;
                                                }
                                            }
                                            else if (sender.ToString().Contains("Basic Intraday Chart"))
                                            {
                                                ChartType = "I";

                                                chartDynamicControl = new ChartControl(null, null, true, ChartType, false);
                                                chartDynamicControl.MdiParent = _mainForm;
                                                if (CommonServiceUtility.IsSameScript)
                                                {
                                                    return;
                                                }
                                            }
                                            else if (sender.ToString().Contains("Intraday Chart"))
                                            {
                                                ChartType = "I";

                                                chartDynamicControl = new ChartControl(null, null, true, ChartType, true);
                                                chartDynamicControl.MdiParent = _mainForm;
                                                if (CommonServiceUtility.IsSameScript)
                                                {
                                                    return;
                                                }
                                            }
                                            if ((null != chartDynamicControl) && (!chartDynamicControl.IsDisposed))
                                            {
                                                chartDynamicControl.Show();
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Dealer doesn’t have permission to view the Charts.");
                                        }
                                    }
                                    else if (frm is SnapQuoteEquity)
                                    {
                                        // Both snap-quote types get their MDI parent before
                                        // getFormInstance is called, and only then are shown.
                                        frm.MdiParent = _mainForm;
                                        ((SnapQuoteEquity)frm).getFormInstance();
                                        frm.Show();
                                        frm.BringToFront();
                                    }
                                    else if (frm is SnapQuoteDerivatives)
                                    {
                                        frm.MdiParent = _mainForm;
                                        ((SnapQuoteDerivatives)frm).getFormInstance();
                                        frm.Show();
                                        frm.BringToFront();
                                    }


                                    else if (frm is ExternalOrders)
                                    {
                                        OpenExternalOrderForm(null);
                                    }

                                    else if (frm is CombinedNetPositionForm)
                                    {
                                        // Only the mnuCombinedNetPositionForm item opens this
                                        // window. NPCount is raised through the reflection
                                        // instance before a separate new window is built and
                                        // stored.
                                        if (menuname.Equals("mnuCombinedNetPositionForm"))
                                        {
                                            if (_combinednetPositionForm == null || _combinednetPositionForm.IsDisposed)
                                            {
                                                ((CombinedNetPositionForm)frm).NPCount += 1;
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

                                    else if (frm is NetPositionIntegratedForm || frm is MyNetPositionReport)
                                    {
                                        string strFilter = string.Empty;
                                        string exchange = string.Empty;
                                        string type = string.Empty;
                                        string umc = string.Empty;
                                        // The shared net position filter is cleared on every
                                        // click. A filter from an earlier scrip therefore never
                                        // carries over into a window opened without a selection.
                                        ConfigurationService.NPMarketWatchFilter = string.Empty;
                                        var activeForm = _mainForm.ActiveMdiChild;
                                        // Any of the three net position downloads in progress
                                        // blocks both net position windows.
                                        if (((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).ContainsKey("SelfNetPosition") || ((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).ContainsKey("NetPosition") || ((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).ContainsKey("NetPositionToday"))
                                        {
                                            MessageBoxEx.Show("Report download in progress, wait for NetPosition download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                                            return;
                                        }
                                        if (menuname.Equals("mnuMyNetposition") || menuname.Equals("tsbtnNetPosition"))
                                        {
                                            // Opening My Net Position while the flag says it is
                                            // not open first closes every open Integrated window,
                                            // then marks My Net Position as open. The Integrated
                                            // branch below does the reverse. The flag is left set
                                            // for RMS users.
                                            if (!PreferencesController.IsMyNetPositionOpen)
                                            {
                                                if (null != _netPositionIntegratedForm)
                                                {
                                                    foreach (Form form2 in _mainForm.MdiChildren)
                                                    {
                                                        if (form2 is NetPositionIntegratedForm)
                                                        {
                                                            form2.Close();
                                                        }
                                                    }
                                                }
                                                PreferencesController.IsMyNetPositionOpen = true;
                                            }
                                        }
                                        if (menuname.Equals("mnuNetpositionIntegrated") || menuname.Equals("tsbtnintegratedNetPostion"))
                                        {
                                            if (PreferencesController.IsMyNetPositionOpen)
                                            {
                                                if (null != _mynetPosition)
                                                {
                                                    foreach (Form form2 in _mainForm.MdiChildren)
                                                    {
                                                        if (form2 is MyNetPositionReport)
                                                        {
                                                            form2.Close();
                                                        }
                                                    }
                                                }
                                                if (!ConfigurationService.RMSUserType)
                                                {
                                                    PreferencesController.IsMyNetPositionOpen = false;
                                                }
                                            }
                                        }
                                        // The scrip filter is only built when the selected-scrip
                                        // preference is on, My Net Position is not marked open,
                                        // and one of the listed windows is active.
                                        if (PreferencesController.IsOpenNetPositionSelectedScrip && !PreferencesController.IsMyNetPositionOpen
                                            && _mainForm.ActiveMdiChild != null)
                                        {
                                            if (_mainForm.ActiveMdiChild is MarketWatchForm
                                                || _mainForm.ActiveMdiChild is DerivativeWatchForm || _mainForm.ActiveMdiChild is MarketPicture
                                                || _mainForm.ActiveMdiChild is AdvanceMarketPicture
                                                || _mainForm.ActiveMdiChild is SnapQuoteEquity
                                                || _mainForm.ActiveMdiChild is SnapQuoteDerivatives
                                                || _mainForm.ActiveMdiChild is OrderEntry
                                                || _mainForm.ActiveMdiChild is CommodityOrderEntryForm
                                                || _mainForm.ActiveMdiChild is DerivativeOrderEntry
                                                || _mainForm.ActiveMdiChild is MarketWatchContainer
                                                )
                                            {
                                                IPacket packet = null;
                                                // The watch selection is used first. When there is
                                                // none, the packet held by the order form is used
                                                // instead.
                                                if (EltaDorApplication.ApplicationController.SelectedPacket != null || EltaDorApplication.WatchController.orderFormPacket != null)
                                                {
                                                    if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                                                    {
                                                        packet = EltaDorApplication.ApplicationController.SelectedPacket;
                                                    }
                                                    if (packet == null && EltaDorApplication.WatchController.orderFormPacket != null)
                                                    {
                                                        packet = EltaDorApplication.WatchController.orderFormPacket;
                                                    }
                                                    if (packet != null)
                                                    {
                                                        if (!packet.InstrumentType.Equals("S"))//NetPosition is only for Derivatives npt for Equity (FTW-3234)
                                                        {
                                                            // This mapping also sends NSE keys containing "~S"
                                                            // to "FONSE", which the order-history mapping above
                                                            // does not.
                                                            if (packet.SourceName.Equals("NSE"))
                                                            {
                                                                if (packet.MapKey.Contains("~O") || packet.MapKey.Contains("~F") || packet.MapKey.Contains("~S"))
                                                                {
                                                                    exchange = "FONSE";
                                                                }
                                                                else
                                                                {
                                                                    exchange = packet.SourceName;
                                                                }
                                                            }
                                                            else if (packet.SourceName.Equals("BSE"))
                                                            {
                                                                if (packet.MapKey.Contains("~O") || packet.MapKey.Contains("~F"))
                                                                {
                                                                    exchange = "FOBSE";
                                                                }
                                                                else
                                                                {
                                                                    exchange = packet.SourceName;
                                                                }
                                                            }
                                                            else
                                                                exchange = packet.SourceName;
                                                            // The UMC used in the filter is the scrip's TOKEN
                                                            // field from its lookup object.
                                                            umc = ((QuotePacket)packet).LookUpObject.GetFieldValue("TOKEN").ToString();
                                                            // For a FONSE instrument whose name ends in "IDX",
                                                            // the scrip is looked up in the local Netposition
                                                            // table by exchange and UMC, with single quotes
                                                            // doubled in both values. An empty result falls back
                                                            // to TRADINGSCRIPCODE.
                                                            if (exchange.Equals("FONSE") && ((QuotePacket)packet).LookUpObject.GetFieldValue("INSTRUMENTNAME").ToString().ToUpper().EndsWith("IDX"))
                                                            {
                                                                using (SecuritiesDAL secDAL = new SecuritiesDAL())
                                                                {
                                                                    strFilter = secDAL.GetIndexToken("select scrip from Netposition where Exchange ='" + exchange.Replace("'", "''") + "' and UMC = '" + umc.Replace("'", "''") + "'");
                                                                }
                                                                if (string.IsNullOrEmpty(strFilter))
                                                                    strFilter = ((QuotePacket)packet).LookUpObject.GetFieldValue("TRADINGSCRIPCODE").ToString();
                                                            }
                                                            else
                                                            {
                                                                strFilter = ((QuotePacket)packet).LookUpObject.GetFieldValue("TRADINGSCRIPCODE").ToString();
                                                            }
                                                            // The net position type in the filter is the
                                                            // preferred periodicity.
                                                            type = PreferencesController.PreferredPeriodicity;
                                                            if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                                                            {
                                                                // For an "A" dealer with an active client, the
                                                                // filter also carries ClientCode. For example, scrip
                                                                // "ABC", UMC "101", exchange "FONSE" and type "P"
                                                                // give a filter on those four values plus the active
                                                                // client's code.
                                                                ConfigurationService.NPMarketWatchFilter = "Scrip = '" + strFilter + "' and UMC = '" + umc + "' and Exchange = '" + exchange + "' and ClientCode = '" + EltaDorApplication.DealerInfo.ActiveClient + "' and NetPositionType = '" + type + "'";
                                                            }
                                                            else
                                                            {
                                                                ConfigurationService.NPMarketWatchFilter = "Scrip = '" + strFilter + "' and UMC = '" + umc + "' and Exchange = '" + exchange + "' and NetPositionType =  '" + type + "'";
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // strFilter and umc are still empty when no scrip filter
                                        // was built, and the helper receives them that way.
                                        OpenIntegratedORMyNetpositionReport(menuname, strFilter, umc);
                                    }
                                    else if (frm is MarketWatchForm)
                                    {
                                        if (!EltaDorApplication.DataFeed.PlainUDPOn)
                                        {
                                            // The market watch limit is only enforced when plain
                                            // UDP feed is off. When the limit is reached, the
                                            // click ends before the window is shown.
                                            if (((MarketWatchForm)frm).MWLimitover) return;
                                        }
                                        frm.MdiParent = _mainForm;
                                        frm.Show();
                                        frm.BringToFront();
                                    }

                                    else if (frm is SwapApplication)
                                    {
                                        // Every open swap window is closed first. The mode is then
                                        // taken from the menu name, with or without its "mnu"
                                        // prefix.
                                        if (_swapapplication != null)
                                        {
                                            foreach (Form form2 in _mainForm.MdiChildren)
                                            {
                                                if (form2 is SwapApplication)
                                                {
                                                    form2.Close();
                                                }
                                            }
                                        }

                                        if (menuname.Equals("mnuSwapMarketPulse") || menuname.Equals("SwapMarketPulse"))
                                        {
                                            _swapapplication = new SwapApplication("SwapMarketPulse");
                                        }
                                        else if (menuname.Equals("mnuSwapApplication") || menuname.Equals("SwapApplication"))
                                        {
                                            _swapapplication = new SwapApplication("SwapApplication");
                                        }

                                        _swapapplication.MdiParent = _mainForm;
                                        _swapapplication.Show();
                                        _swapapplication.BringToFront();
                                    }
                                    else if (frm is DerivativeWatchForm)
                                    {
                                        // The derivative watch counter is read through the new
                                        // instance. At 5 or more the click only shows a message.
                                        // Otherwise the count is raised and the window opens.
                                        if (((DerivativeWatchForm)frm).DerivativeWatchFormCount >= 5)
                                        {
                                            CommonUtility.ShowMessage(" Already 5 Derivative Watch Form open in UI. \n Please Close one of the Derivative Watch Form Window.", "EltaDor");
                                        }
                                        else
                                        {
                                            ((DerivativeWatchForm)frm).DerivativeWatchFormCount += 1;
                                            frm.MdiParent = _mainForm;
                                            frm.Show();
                                            frm.BringToFront();
                                        }
                                    }
                                    else if (frm is MarketPicture)
                                    {
                                        // Opening a market picture always closes the window held
                                        // in MDepth first.
                                        if ((null != MDepth) && (!MDepth.IsDisposed))
                                        {
                                            MDepth.Close();
                                        }
                                        // At a count of 3 or more, the tracked window is replaced.
                                        // SelectedPacket is saved and put back around Close, so
                                        // the new window opens on the scrip that was selected
                                        // before the old one closed.
                                        if (((MarketPicture)frm).MPCount >= 3)
                                        {
                                            IPacket packet1 = EltaDorApplication.ApplicationController.SelectedPacket;
                                            _MarketDepth.Close();
                                            EltaDorApplication.ApplicationController.SelectedPacket = packet1;
                                            ((MarketPicture)frm).MPCount += 1;
                                            if (((MarketPicture)frm).OpenOutSide)
                                            {
                                                frm.MdiParent = null;
                                            }
                                            else
                                            {
                                                frm.MdiParent = _mainForm;
                                            }
                                            frm.Show();
                                            frm.BringToFront();
                                            _MarketDepth = (MarketPicture)frm;
                                        }
                                        else if (frm is OrderPool)
                                        {
                                            if (((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).ContainsKey("FADealerPoolArea"))
                                            {
                                                MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                                                return;
                                            }
                                            _OrderPool = (OrderPool)frm;
                                            _OrderPool.MdiParent = _mainForm;
                                            _OrderPool.Show();
                                            _OrderPool.BringToFront();
                                        }
                                        else if (((MarketPicture)frm).MPCount >= 1 && _MarketDepth.MDepthForDifferentScrip(false))
                                        {
                                            _MarketDepth.BringToFront();
                                            frm.Dispose();
                                        }
                                        else
                                        {
                                            // An above-all picture is shown as a window owned by
                                            // the main form, off the taskbar. The main form's
                                            // TopMost is then cleared. This path does not raise
                                            // MPCount.
                                            if (((MarketPicture)frm).AboveAll)
                                            {
                                                frm.ShowInTaskbar = false;
                                                frm.MdiParent = null;
                                                frm.Show(_mainForm);
                                                frm.BringToFront();
                                                _mainForm.TopMost = false;
                                            }
                                            else
                                            {
                                                ((MarketPicture)frm).MPCount += 1;
                                                if (((MarketPicture)frm).OpenOutSide)
                                                {
                                                    frm.MdiParent = null;
                                                }
                                                else
                                                {
                                                    frm.MdiParent = _mainForm;
                                                }
                                                frm.Show();
                                                frm.BringToFront();
                                            }
                                            _MarketDepth = (MarketPicture)frm;
                                            if (((MarketPicture)frm).AboveAll)
                                            {
                                                _MarketDepth.SetFocusToSymbol();
                                            }
                                        }
                                    }
                                    else if (frm is AdvanceMarketPicture)
                                    {
                                        // Opening an advanced market picture also closes the
                                        // window held in MDepth first.
                                        if ((null != MDepth) && (!MDepth.IsDisposed))
                                        {
                                            MDepth.Close();
                                        }
                                        // While any advanced picture is counted, the tracked one
                                        // is closed and replaced, with SelectedPacket kept across
                                        // the close. The trend preference and the outside
                                        // preferences are applied before Show.
                                        if (((AdvanceMarketPicture)frm).MPCount >= 1)
                                        {
                                            IPacket packet1 = EltaDorApplication.ApplicationController.SelectedPacket;
                                            _AdvanceMarketDepth.Close();
                                            EltaDorApplication.ApplicationController.SelectedPacket = packet1;
                                            if (PreferencesController.DisplayTrendIndicatorInAdvanceMP)
                                            { ((AdvanceMarketPicture)frm).IsMarketPictureWatch = true; }
                                            else { ((AdvanceMarketPicture)frm).IsMarketPictureWatch = false; }
                                            ((AdvanceMarketPicture)frm).MPCount += 1;
                                            if (PreferencesController.OpenOutSideMarketPicture)
                                            {
                                                frm.MdiParent = null;
                                            }
                                            else if (((AdvanceMarketPicture)frm).OpenOutSide)
                                            {
                                                frm.MdiParent = null;
                                            }
                                            else
                                            {
                                                frm.MdiParent = _mainForm;
                                            }
                                            frm.Show();

                                            if ((PreferencesController.OpenOutSideMarketPicture) || ((AdvanceMarketPicture)frm).OpenOutSide)
                                            {
                                                // An outside window's title is prefixed once, so
                                                // "Market Picture" becomes "[OutSide] Market
                                                // Picture". A title that already starts with the
                                                // prefix is left alone.
                                                if (!frm.Text.ToString().StartsWith("[OutSide]"))
                                                {
                                                    frm.Text = "[OutSide] " + frm.Text.Trim();
                                                }
                                            }
                                            _AdvanceMarketDepth = (AdvanceMarketPicture)frm;
                                        }
                                        else if (((AdvanceMarketPicture)frm).MPCount >= 1 && _AdvanceMarketDepth.MDepthForDifferentScrip())
                                        {
                                            _AdvanceMarketDepth.BringToFront();
                                        }
                                        else
                                        {
                                            if (PreferencesController.DisplayTrendIndicatorInAdvanceMP)
                                            { ((AdvanceMarketPicture)frm).IsMarketPictureWatch = true; }
                                            else { ((AdvanceMarketPicture)frm).IsMarketPictureWatch = false; }
                                            ((AdvanceMarketPicture)frm).MPCount += 1;
                                            if (PreferencesController.OpenOutSideMarketPicture)
                                            {
                                                frm.MdiParent = null;
                                            }
                                            else if (((AdvanceMarketPicture)frm).OpenOutSide)
                                            {
                                                frm.MdiParent = null;
                                            }
                                            else
                                            {
                                                frm.MdiParent = _mainForm;
                                            }
                                            frm.Show();

                                            if ((PreferencesController.OpenOutSideMarketPicture) || ((AdvanceMarketPicture)frm).OpenOutSide)
                                            {
                                                if (!frm.Text.ToString().StartsWith("[OutSide]"))
                                                {
                                                    frm.Text = "[OutSide] " + frm.Text.Trim();
                                                }
                                            }
                                            _AdvanceMarketDepth = (AdvanceMarketPicture)frm;
                                        }
                                        // Focus moves to the symbol box of whichever advanced
                                        // picture is now tracked.
                                        _AdvanceMarketDepth.SetFocusToSymbol();
                                    }
                                    else if (frm is CombinedMarketDepth)
                                    {
                                        // These single-instance windows were closed in the
                                        // IsSingleInstance block above. The fresh instance is now
                                        // stored back in its field.
                                        _CombinedMarketDepth = (CombinedMarketDepth)frm;
                                        _CombinedMarketDepth.MdiParent = _mainForm;
                                        _CombinedMarketDepth.Show();
                                        _CombinedMarketDepth.BringToFront();
                                    }

                                    else if (frm is OptionChain)
                                    {
                                        _optionchain = (OptionChain)frm;
                                        _optionchain.MdiParent = _mainForm;
                                        _optionchain.Show();
                                        _optionchain.BringToFront();
                                    }
                                    else if (frm is ResearchBasketReport)
                                    {
                                        _researchbasketrpt = (ResearchBasketReport)frm;
                                        _researchbasketrpt.MdiParent = _mainForm;
                                        _researchbasketrpt.Show();
                                        _researchbasketrpt.BringToFront();
                                    }
                                    else if (frm is SegmentWiseMarginView)
                                    {
                                        // The margin view and the exposure details below are
                                        // reused while open. Either way they are brought to the
                                        // front.
                                        if (_MarginDetail == null || _MarginDetail.IsDisposed)
                                        {
                                            _MarginDetail = (SegmentWiseMarginView)frm;
                                            _MarginDetail.MdiParent = _mainForm;
                                            _MarginDetail.Show();
                                        }
                                        _MarginDetail.BringToFront();
                                    }
                                    else if (frm is ClientExposureDetails)
                                    {
                                        if (_clientexposuredetails == null || _clientexposuredetails.IsDisposed)
                                        {
                                            _clientexposuredetails = (ClientExposureDetails)frm;
                                            _clientexposuredetails.MdiParent = _mainForm;
                                            _clientexposuredetails.Show();
                                        }
                                        _clientexposuredetails.BringToFront();
                                    }

                                    else if (frm is OptionsWatch)
                                    {
                                        _optionwatch = (OptionsWatch)frm;
                                        _optionwatch.MdiParent = _mainForm;
                                        _optionwatch.Show();
                                        _optionwatch.BringToFront();
                                    }
                                    else if (frm is AuctionInquiryForm)
                                    {
                                        _NSEAuctionForm = (AuctionInquiryForm)frm;
                                        _NSEAuctionForm.MdiParent = _mainForm;
                                        _NSEAuctionForm.Show();
                                        _NSEAuctionForm.BringToFront();
                                    }
                                    else if (frm is BseAuctionInquiryForm)
                                    {
                                        _BSEAuctionForm = (BseAuctionInquiryForm)frm;
                                        _BSEAuctionForm.MdiParent = _mainForm;
                                        _BSEAuctionForm.Show();
                                        _BSEAuctionForm.BringToFront();
                                    }
                                    else if (frm is ClientDashboard)
                                    {
                                        // The dashboard is refused while the status bar text
                                        // contains "REPORT DOWNLOAD IN PROCESS" in any letter
                                        // case.
                                        if (StatusBarMessage().ToUpper().Contains("REPORT DOWNLOAD IN PROCESS"))
                                        {
                                            MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                                            return;
                                        }
                                        // The active-client check applies only to the
                                        // mnuClientDashboard item. Other items mapped to the
                                        // dashboard form skip it.
                                        if (menuname.Equals("mnuClientDashboard") && EltaDorApplication.DealerInfo.ClientType.Equals("A") && !ConfigurationService.DynamicDealerAllClientsData
                                           && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                                        {
                                            CommonUtility.ShowMessage("Please activate any client.");
                                            return;
                                        }
                                        if (_ClientDashboard == null || _ClientDashboard.IsDisposed)
                                        {
                                            _ClientDashboard = new ClientDashboard();
                                            _ClientDashboard.MdiParent = _mainForm;
                                            _ClientDashboard.Show();
                                            _ClientDashboard.BringToFront();
                                        }
                                        else
                                        {
                                            _ClientDashboard.BringToFront();
                                        }
                                    }
                                    else if (frm is MarketSnapshotForm)
                                    {
                                        // The snapshot counter is read through the new instance.
                                        // At 3 or more the click ends with a message. Otherwise
                                        // the count is raised and the window opens.
                                        if (((MarketSnapshotForm)frm).MSCount >= 3)
                                        {
                                            MessageBox.Show(" Already 3 Market Snap Shot open in UI. \n Please Close one of the MarketSnapShot Window.", "EltaDor");
                                            return;
                                        }
                                        else
                                        {
                                            ((MarketSnapshotForm)frm).MSCount += 1;
                                            frm.MdiParent = _mainForm;
                                            frm.Show();
                                            frm.BringToFront();
                                        }
                                    }
                                    else if (frm is DownloadMasters)
                                    {
                                        frm.MdiParent = _mainForm;
                                        frm.Show();
                                        frm.BringToFront();
                                    }
                                    else if (frm is ManuallyDownloadMaster)
                                    {
                                        frm.MdiParent = _mainForm;
                                        frm.Show();
                                        frm.BringToFront();
                                    }
                                    else if (frm is CommContractInformationForm)
                                    {
                                        frm.MdiParent = _mainForm;
                                        frm.Show();
                                        frm.BringToFront();
                                    }
                                    else if (frm is OptionsCalulator)
                                    {
                                        _OptnCal = (OptionsCalulator)frm;
                                        _OptnCal.MdiParent = _mainForm;
                                        _OptnCal.Show();
                                        _OptnCal.BringToFront();
                                    }
                                    else if (frm is PutCallRatio)
                                    {
                                        // Put/call ratio and alert log are opened through their
                                        // own helpers. The reflection instance is not shown.
                                        OpenPutCallRatio();
                                    }
                                    else if (frm is AlertLog)
                                    {
                                        OpenAlertLogReport("", "", "", "", "", "", "", "");
                                    }
                                    else if (frm is VoiceHelp)
                                    {
                                        if (_voicehelp == null || _voicehelp.IsDisposed)
                                        {
                                            // The voice help window is built with the main form's
                                            // programs list. An open one is only brought to the
                                            // front.
                                            _voicehelp = new VoiceHelp(VoicePrograms());
                                            _voicehelp.MdiParent = _mainForm;
                                            _voicehelp.Show();
                                            _voicehelp.BringToFront();
                                        }
                                        else
                                        {
                                            _voicehelp.BringToFront();
                                        }
                                    }
                                    else if (frm is OpenInterestAnalysis)
                                    {
                                        _openinterestanalysis = (OpenInterestAnalysis)frm;
                                        _openinterestanalysis.MdiParent = _mainForm;
                                        _openinterestanalysis.Show();
                                        _openinterestanalysis.BringToFront();
                                    }
                                    else
                                    {
                                        // Each of these three reports is refused while its own
                                        // download key is in the extended-report table. Any other
                                        // MDI form reaches the plain show at the end.
                                        if (frm is DPHoldingReport && ((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).ContainsKey("DPHoldingReport"))
                                        {
                                            MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                                            return;
                                        }
                                        else if (frm is ObligationReportForm && ((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).ContainsKey("Obligation"))
                                        {
                                            MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                                            return;
                                        }
                                        else if (frm is ClientMarginReportForm && ((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).ContainsKey("ClientMargin"))
                                        {
                                            MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                                            return;
                                        }
                                        else
                                        {
                                            frm.MdiParent = _mainForm;
                                            frm.Show();
                                            frm.BringToFront();
                                        }
                                    }
                                }
                                else if (frm is FairValueCalculator)
                                {
                                    // The fair value calculator is not a dialog or MDI child. Each
                                    // click opens a new one owned by the main form, off the
                                    // taskbar.
                                    FairValueCalculator fairvalue = new FairValueCalculator();
                                    fairvalue.ShowInTaskbar = false;
                                    fairvalue.Show(_mainForm);
                                }
                                else if (frm is OptionsCalulator)
                                {
                                    char[] chars = new char[] { '^' };
                                    QuotePacket packet = null;
                                    VirtualGrid grdVirtualGrid = null;
                                    Form activeform = _mainForm.ActiveMdiChild;
                                    // The grid path is taken only when the active child's Tag
                                    // contains a '^'.
                                    if (activeform != null && activeform.Tag != null && activeform.Tag.ToString().Split(chars).Length > 1)
                                    {
                                        OptionsCalulator objCal = new OptionsCalulator();
                                        // The active child's Tag holds "name^gridName", and the
                                        // part after the first '^' names the grid control to
                                        // search for. For example, "X^grdMain" finds grdMain. A
                                        // Tag without '^' takes the branch below. Only an
                                        // OptionsWatch supplies a selected packet, so any other
                                        // window gets a calculator without one.
                                        string[] tagParts = activeform.Tag.ToString().Split(chars);

                                        if (tagParts.Length > 1)
                                        {
                                            // Controls.Find with true searches nested controls as
                                            // well as direct children of the active window.
                                            Control[] ctl = activeform.Controls.Find(tagParts[1], true);
                                            grdVirtualGrid = (VirtualGrid)ctl[0];
                                            if (grdVirtualGrid != null)
                                            {
                                                VirtualGridDataView dataview = grdVirtualGrid.DataSource;
                                                Form frmVGrid = _mainForm.ActiveMdiChild;
                                                if (frmVGrid is OptionsWatch)
                                                {
                                                    packet = (QuotePacket)dataview.GetSelectedItem();
                                                }
                                                if (packet != null)
                                                {
                                                    objCal = new OptionsCalulator(packet);
                                                }

                                                // Without a packet, the parameterless calculator
                                                // made at the start of this branch is the one shown.
                                                objCal.ShowInTaskbar = false;
                                                objCal.Show(_mainForm);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With no active child, or one without a "name^gridName"
                                        // Tag, the instance made by reflection opens off the
                                        // taskbar, owned by the main window.
                                        frm.ShowInTaskbar = false;
                                        frm.Show(_mainForm);
                                    }
                                }
                                else if (frm is ScripMappingViewForm)
                                {
                                    // The scrip mapping view opens centred on screen, owned by the
                                    // main form and off the taskbar.
                                    frm.StartPosition = FormStartPosition.CenterScreen;
                                    frm.ShowInTaskbar = false;
                                    frm.Show(_mainForm);
                                }
                                else if (frm is IndexViewForm)
                                {
                                    if (_indexView == null)
                                    {
                                        frm.ShowInTaskbar = false;
                                        showindexForm(frm, true);
                                    }
                                    else
                                    {
                                        // When an index view or scrip mapping view is already
                                        // open, the click ends without showing another.
                                        foreach (Form form in Application.OpenForms)
                                        {
                                            if (form is IndexViewForm || form is ScripMappingViewForm)
                                            {
                                                return;
                                            }
                                        }
                                        frm.ShowInTaskbar = false;
                                        showindexForm(frm, true);
                                    }
                                    if (frm != null)
                                    {
                                        frm.BringToFront();
                                        frm.MdiParent = null;
                                        // With the above-all preference, the index view is hidden,
                                        // made TopMost and shown again as a top-level window.
                                        if (PreferencesController.IsIndexViewAboveAll)
                                        {
                                            frm.Visible = false;
                                            frm.TopMost = true;
                                            frm.Show();
                                        }
                                    }
                                }
                                else
                                {
                                    if (frm != null)
                                    {
                                        // Any other form that is neither a dialog nor an MDI child
                                        // opens as a window owned by the main form.
                                        frm.Visible = false;
                                        frm.Show(_mainForm);
                                    }
                                }
                                // The help topic is set on the form the branches showed or
                                // replaced, which for the multi-use reflection instance may not be
                                // the window on screen.
                                if (frm is BaseForm)
                                {
                                    ((BaseForm)frm).HelpTopic = menuinfo.HelpTopic;
                                }

                            }
                        }
                    }

                    // These toolbar actions act on the active order book after any dispatch above,
                    // including for entries with an empty FormType. Modify and cancel-selected
                    // both depend on EnableModify.
                    if (_mainForm.ActiveMdiChild is OrdersBookForm && menuname.Equals("tsbtnModifyOrders"))
                    {
                        if (((OrdersBookForm)_mainForm.ActiveMdiChild).EnableModify)
                        {
                            ((OrdersBookForm)_mainForm.ActiveMdiChild).ModifyOrder();
                        }
                        else
                        {
                            CommonUtility.ShowMessage("Only Accepted Orders can be Modified", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    if (_mainForm.ActiveMdiChild is OrdersBookForm && menuname.Equals("tsbtnCancelSelectedOrders"))
                    {
                        if (((OrdersBookForm)_mainForm.ActiveMdiChild).EnableModify)
                        {
                            ((OrdersBookForm)_mainForm.ActiveMdiChild).CancelOrder();
                        }
                        else
                        {
                            CommonUtility.ShowMessage("Only Accepted Orders can be Cancelled", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    if (_mainForm.ActiveMdiChild is OrdersBookForm && menuname.Equals("tsbtnCancelAllOrders"))
                    {
                        // Cancel-all depends on EnableCancelAll instead.
                        if (((OrdersBookForm)_mainForm.ActiveMdiChild).EnableCancelAll)
                        {
                            ((OrdersBookForm)_mainForm.ActiveMdiChild).CancelAllOrders();
                        }
                        else
                        {
                            CommonUtility.ShowMessage("This option is only enabled on Accepted Orders", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Every exception in the handler ends here and is logged with its message and
                // stack trace. The user sees nothing.
                ErrorLoggerForAutoUpdate.Errorlog("Menu command failed. " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Whether the main window shows an active client, picked in the combo or named in the
        /// label. This and the two below are kept out of FormCommands_ClikEvent: Mono, which has no
        /// WPF, cannot compile a method that reads MainForm's own fields, so there the menu handler
        /// still opens the other windows (as AppStart.RunMainForm).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsActiveClientShown()
        {
            // A combo SelectedIndex of -1 means nothing is picked, so the label's text alone can
            // still count as an active client.
            return _mainForm.cboActiveClient.SelectedIndex != -1 || !string.IsNullOrEmpty(_mainForm.lblActiveClientmane.Text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string StatusBarMessage()
        {
            // Returns the raw text of the status bar message panel. The dashboard check
            // upper-cases it before searching.
            return _mainForm.sbAdvPnlMessage.Text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string[] VoicePrograms()
        {
            // Returns the main form's programs array itself, which is passed straight to the
            // VoiceHelp constructor.
            return _mainForm.programs;
        }
        #endregion
    }
}
