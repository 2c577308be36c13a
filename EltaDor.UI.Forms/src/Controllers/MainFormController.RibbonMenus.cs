/*
 * Manages the main window's ribbon for the controller. It opens child windows inside the main
 * window, enables and disables ribbon controls by login state, records which ribbon controls
 * belong to each menu id, and opens web content reports. PREFERED_LOGIN_STATUS, compared
 * case-insensitively with LOGIN and LOGOUT, drives both RibbonMenuEnableDisable and
 * RibbonControlEnableDisable, which set Enabled flags on controls of _mainForm.
 * AddRibbonMenuinHashTable fills menuItemDetails with the Menuinfo for a menu id, keyed by control
 * names such as tspbtnLogin or lblLiveChat that also appear as _mainForm fields.
 * OpenContentUrlPage keeps two WebForm slots and replaces the window in a slot each time a report
 * opens there. Except for OpenWindow, every method here swallows or reports its own exceptions
 * instead of passing them to the caller.
 */
using System;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Utility;
using EltaDor.Utility;

namespace EltaDor.UI.Controllers
{
    internal partial class MainFormController : IMainController
    {
        /// <summary>
        /// Shows a form as a child window of the main window and brings it to the front.
        /// </summary>
        public void OpenWindow(Form form)
        {
            // MdiParent is set before Show so the form opens inside the main window's client area
            // rather than as a separate top-level window; WinForms throws if _mainForm is not an
            // MDI container, and this method does not catch that.
            form.MdiParent = _mainForm;
            form.Show();
            // Activate makes the form the active child after it is shown, so it ends up in front
            // of any other child windows already open.
            form.Activate();
        }

        /// <summary>
        /// Adjusts the login and logoff buttons for one processed menu entry, based on
        /// PREFERED_LOGIN_STATUS. MenuId is compared exactly and case-sensitively with mnuLogin and
        /// mnuLogout only, so any other id just gets the first two status checks.
        /// </summary>
        private void RibbonMenuEnableDisable(string MenuId)
        {
            // Any exception, such as a null status reaching ToUpper or a null MenuId reaching
            // Equals, is swallowed by the empty catch, and any button change already made before
            // it stays in place.
            try
            {
                // The status is uppercased before comparing, so Login, login and LOGIN all match.
                // A status that is neither LOGIN nor LOGOUT leaves both buttons untouched through
                // the whole method.
                if (PREFERED_LOGIN_STATUS.ToUpper().Equals("LOGIN"))
                {
                    _mainForm.tspBtnLogoff.Enabled = true;
                }
                if (PREFERED_LOGIN_STATUS.ToUpper().Equals("LOGOUT"))
                {
                    _mainForm.tspbtnLogin.Enabled = true;
                }

                // Worked case: status logout with MenuId mnuLogout first enables tspbtnLogin
                // above, then disables tspBtnLogoff here, so only login stays clickable. Status
                // login with MenuId mnuLogin enables tspBtnLogoff above and disables tspbtnLogin
                // below.
                if (MenuId.Equals("mnuLogout") && PREFERED_LOGIN_STATUS.ToUpper().Equals("LOGOUT"))
                {
                    _mainForm.tspBtnLogoff.Enabled = false;
                }
                else if (MenuId.Equals("mnuLogin") && PREFERED_LOGIN_STATUS.ToUpper().Equals("LOGIN"))
                {
                    // Reached only when the first condition fails. For ids other than these two,
                    // the Enabled values set by the status checks above are the final state.
                    _mainForm.tspbtnLogin.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the Menuinfo for one menu id under the name of each ribbon control tied to that
        /// feature, so several controls can resolve to one entry. For example, mnuOrdersBook stores
        /// the same object under tsgOrdersBook, orderBookToolStripMenuItem and
        /// QuickAtsBtnOrdersBook. Matching is exact and case-sensitive, and an id not listed adds
        /// nothing.
        /// </summary>
        private void AddRibbonMenuinHashTable(string MenuId, Menuinfo objectValue)
        {
            // An exception from any Add, or from a null MenuId, is discarded by the empty catch.
            // For ids with several keys, keys added before the failing Add stay in menuItemDetails
            // and the later ones are skipped.
            try
            {
                if (MenuId.Equals("mnuLogin"))
                {
                    // Keys are control names, and several of them match _mainForm fields used in
                    // this class, such as tspbtnLogin and tspBtnLogoff, which
                    // RibbonMenuEnableDisable toggles.
                    menuItemDetails.Add("tspbtnLogin", objectValue);
                }
                else if (MenuId.Equals("mnuLogout"))
                {
                    menuItemDetails.Add("tspBtnLogoff", objectValue);
                }
                else if (MenuId.Equals("mnuExit"))
                {
                    menuItemDetails.Add("tsBtnExit", objectValue);
                }
                else if (MenuId.Equals("mnuMessagelog"))
                {
                    menuItemDetails.Add("messageLogToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuAlertlog"))
                {
                    menuItemDetails.Add("alertLogToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuAdminMessages"))
                {
                    menuItemDetails.Add("adminMessageToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuFilterBar"))
                {
                    menuItemDetails.Add("securityToolBarToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuMessagebar"))
                {
                    menuItemDetails.Add("messageBarToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuStatusbar"))
                {
                    menuItemDetails.Add("statusBarToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuDPHoldingReport"))
                {
                    // An id that has both a menu item and a quick-access button stores the same
                    // Menuinfo under both names, so either control resolves to one entry.
                    menuItemDetails.Add("dPHoldingToolStripMenuItem", objectValue);
                    menuItemDetails.Add("QuickAtsBtnDPHolding", objectValue);
                }
                else if (MenuId.Equals("mnuObligationReport"))
                {
                    menuItemDetails.Add("obligationToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuClientMarginReport"))
                {
                    menuItemDetails.Add("clientMarginToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuReAdjustmentReport"))
                {
                    menuItemDetails.Add("readjustmentToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuClientDashboard"))
                {
                    menuItemDetails.Add("tsbtnClientDashboard", objectValue);
                }
                else if (MenuId.Equals("mnuDynamicReportGallery"))
                {
                    menuItemDetails.Add("tsBtnReportGallery", objectValue);
                }
                else if (MenuId.Equals("mnuBhavcopy"))
                {
                    menuItemDetails.Add("tsBtnBhavCopy", objectValue);
                }
                else if (MenuId.Equals("mnuNetpositionIntegrated"))
                {
                    // Integrated net position is the other id here that pairs a menu item with a
                    // QuickAts button; the single-key My Net Position entry below is separate.
                    menuItemDetails.Add("netPositionIntegratedToolStripMenuItem", objectValue);
                    menuItemDetails.Add("QuickAtsBtnIntegratedNetPosition", objectValue);
                }
                else if (MenuId.Equals("mnuMyNetposition"))
                {
                    menuItemDetails.Add("myNetPositionToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuTrades"))
                {
                    menuItemDetails.Add("tradesToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuPreviousTrades"))
                {
                    menuItemDetails.Add("previousTradesToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuOrdersHistory"))
                {
                    menuItemDetails.Add("orderHistoryToolStripMenuItem", objectValue);
                    // Order history is reachable from a menu item and from a toolbar button, so
                    // both names get this Menuinfo.
                    menuItemDetails.Add("tsbOrderHistory", objectValue);
                }
                else if (MenuId.Equals("mnuSecurityInformation"))
                {
                    menuItemDetails.Add("informationToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuList"))
                {
                    menuItemDetails.Add("listToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnucommcontractInformation"))
                {
                    // Commodity contract information and list use control names ending in 1. This
                    // keeps them distinct from the security information and list keys just above,
                    // which differ only by that suffix.
                    menuItemDetails.Add("informationToolStripMenuItem1", objectValue);
                }
                else if (MenuId.Equals("mnucontractList"))
                {
                    menuItemDetails.Add("listToolStripMenuItem1", objectValue);
                }
                else if (MenuId.Equals("mnuMarketwatch"))
                {
                    // Market watch and the best five depth entry below each add a menu item key
                    // plus a QuickAts button key.
                    menuItemDetails.Add("marketToolStripMenuItem", objectValue);
                    menuItemDetails.Add("QuickAtsBtnMarketWatch", objectValue);
                }
                else if (MenuId.Equals("mnuBestFive"))
                {
                    menuItemDetails.Add("marketPictureToolStripMenuItem", objectValue);
                    menuItemDetails.Add("QuickAtsBtnDepthWatch", objectValue);
                }
                else if (MenuId.Equals("mnuIndexInformation"))
                {
                    menuItemDetails.Add("indexToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuPlaceBuyOrders"))
                {
                    // Equity buy and sell orders each add a toolbar button key and a QuickAts
                    // button key. The derivative and commodity order ids below add only one key
                    // each.
                    menuItemDetails.Add("tsBuyEquityOrders", objectValue);
                    menuItemDetails.Add("QuickAtsBtnEquityBuy", objectValue);
                }
                else if (MenuId.Equals("mnuPlaceSellOrders"))
                {
                    menuItemDetails.Add("tsBtnSellEquityOrders", objectValue);
                    menuItemDetails.Add("QuickAtsBtnEquitySell", objectValue);
                }
                else if (MenuId.Equals("mnuPlaceDervBuyOrders"))
                {
                    menuItemDetails.Add("tsBtnDerivativeBuy", objectValue);
                }
                else if (MenuId.Equals("mnuPlaceDervSellOrders"))
                {
                    menuItemDetails.Add("tsBtnDerivativeSell", objectValue);
                }
                else if (MenuId.Equals("mnuPlaceCommBuyOrders"))
                {
                    menuItemDetails.Add("tsBtnComBuy", objectValue);
                }
                else if (MenuId.Equals("mnuPlaceCommSellOrders"))
                {
                    menuItemDetails.Add("tsBtnComSell", objectValue);
                }
                else if (MenuId.Equals("mnuTickerEquity"))
                {
                    menuItemDetails.Add("tsddbEquityTicker", objectValue);
                }
                else if (MenuId.Equals("mnuTickerDerivatives"))
                {
                    menuItemDetails.Add("tsddbDerivativeTicker", objectValue);
                }
                else if (MenuId.Equals("mnuTickerIntegrated"))
                {
                    menuItemDetails.Add("tsddbIntegratedTicker", objectValue);
                }
                else if (MenuId.Equals("mnuTickerSpot"))
                {
                    menuItemDetails.Add("tsddbSpotTicker", objectValue);
                }
                else if (MenuId.Equals("mnuTickerTrades"))
                {
                    menuItemDetails.Add("tsddbTradeTicker", objectValue);
                }
                else if (MenuId.Equals("mnuDownloadMasters"))
                {
                    menuItemDetails.Add("securityToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuDownloadReport"))
                {
                    menuItemDetails.Add("reportsToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuMarketMovementEquity"))
                {
                    // Market movement uses control names ending in 1 and snap quote uses names
                    // ending in 2 for equity and derivative, so the same base name maps to
                    // different menu ids depending on the suffix.
                    menuItemDetails.Add("equityToolStripMenuItem1", objectValue);
                }
                else if (MenuId.Equals("mnuMarketMovementDerivative"))
                {
                    menuItemDetails.Add("derivativeToolStripMenuItem1", objectValue);
                }
                else if (MenuId.Equals("mnuBulkOrdersBook"))
                {
                    menuItemDetails.Add("tsGalleryBulkOrder", objectValue);
                }
                else if (MenuId.Equals("mnuOrdersBook"))
                {
                    // Orders book is the only id here that adds three keys: a gallery item, a menu
                    // item and a QuickAts button.
                    menuItemDetails.Add("tsgOrdersBook", objectValue);
                    menuItemDetails.Add("orderBookToolStripMenuItem", objectValue);
                    menuItemDetails.Add("QuickAtsBtnOrdersBook", objectValue);
                }
                else if (MenuId.Equals("mnuPlaceMultiLegOrder"))
                {
                    menuItemDetails.Add("tsbMultiLegOrders", objectValue);
                }
                else if (MenuId.Equals("mnuDealerClientMapView"))
                {
                    menuItemDetails.Add("mapClientViewToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuIndicesView"))
                {
                    menuItemDetails.Add("indicesToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuHeatMap"))
                {
                    menuItemDetails.Add("heatMapToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuOptionsWatch"))
                {
                    menuItemDetails.Add("optionToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuOptionChain"))
                {
                    menuItemDetails.Add("optionchainToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuSpreadArbitragewatch"))
                {
                    menuItemDetails.Add("spreadArbitrageToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuTickWatch"))
                {
                    menuItemDetails.Add("tickToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuFilteredProfileWatch"))
                {
                    menuItemDetails.Add("filteredProfileToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuDerivativeChain"))
                {
                    menuItemDetails.Add("derToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuMarketPicture"))
                {
                    menuItemDetails.Add("DepthWatchToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuCombinedMarketdepth"))
                {
                    menuItemDetails.Add("combinedDepthToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuMarketSnapshot"))
                {
                    menuItemDetails.Add("snapshotToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuMarketMovementEquity"))
                {
                    menuItemDetails.Add("equityToolStripMenuItem1", objectValue);
                }
                else if (MenuId.Equals("mnuMarketMovementDerivative"))
                {
                    menuItemDetails.Add("derivativeToolStripMenuItem1", objectValue);
                }
                else if (MenuId.Equals("mnuMostActiveSecurities"))
                {
                    menuItemDetails.Add("tsBtnMostActiveSecurities", objectValue);
                }
                else if (MenuId.Equals("mnuTopGainersLosers"))
                {
                    menuItemDetails.Add("tsBtnTopGainerLooser", objectValue);
                }
                else if (MenuId.Equals("mnuDay52WeekHighLow"))
                {
                    menuItemDetails.Add("tsBtnFiftyTwoWeekHighLow", objectValue);
                }
                else if (MenuId.Equals("mnuSnapQuoteEquity"))
                {
                    menuItemDetails.Add("equityToolStripMenuItem2", objectValue);
                }
                else if (MenuId.Equals("mnuSnapQuoteDerivative"))
                {
                    menuItemDetails.Add("derivativeToolStripMenuItem2", objectValue);
                }
                else if (MenuId.Equals("mnuPutCallRatio"))
                {
                    menuItemDetails.Add("tsBtnPutCall", objectValue);
                }
                else if (MenuId.Equals("mnumarketStatus"))
                {
                    // The id here is spelled with a lowercase m after mnu, and the comparison is
                    // case-sensitive, so an id spelled mnuMarketStatus would add nothing.
                    menuItemDetails.Add("tsBtnMarketStatus", objectValue);
                }
                else if (MenuId.Equals("mnuScripMappingView"))
                {
                    menuItemDetails.Add("scripMappingViewToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuImportExport"))
                {
                    menuItemDetails.Add("importExportToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuFastOrderEntryEquity"))
                {
                    menuItemDetails.Add("tsbtnFastOrderEquity", objectValue);
                }
                else if (MenuId.Equals("mnuFastOrderEntryDerivative"))
                {
                    menuItemDetails.Add("tsbtnDerivativeFastOrder", objectValue);
                }
                else if (MenuId.Equals("mnuSystematicInvestmentPlanFrequency"))
                {
                    menuItemDetails.Add("tsBtnFrequencyMaster", objectValue);
                }
                else if (MenuId.Equals("mnuSystematicInvestmentPlan"))
                {
                    // The four systematic investment plan ids differ only by suffix; each maps to
                    // its own control name, and exact matching keeps them apart.
                    menuItemDetails.Add("tsBtnSIPOrderForm", objectValue);
                }
                else if (MenuId.Equals("mnuSystematicInvestmentPlanReport"))
                {
                    menuItemDetails.Add("tsSIPReport", objectValue);
                }
                else if (MenuId.Equals("mnuSystematicInvestmentPlanRejectedReport"))
                {
                    menuItemDetails.Add("tsBtnSIPRejecectedReport", objectValue);
                }
                else if (MenuId.Equals("mnuBasketManagement"))
                {
                    menuItemDetails.Add("tsManagement", objectValue);
                }
                else if (MenuId.Equals("mnuBasketTrading"))
                {
                    menuItemDetails.Add("tsBtnTrading", objectValue);
                }
                else if (MenuId.Equals("mnuPanicWithdrawal"))
                {
                    menuItemDetails.Add("tsGallerySquareOff", objectValue);
                }
                else if (MenuId.Equals("mnuOnlineBackup"))
                {
                    menuItemDetails.Add("tsbtnOnlineBackupMenu", objectValue);
                }
                else if (MenuId.Equals("mnuOnlineBackupProfileWise"))
                {
                    menuItemDetails.Add("transactionToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuOnlineBackupProfiler"))
                {
                    menuItemDetails.Add("profilerToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuPortfolio"))
                {
                    menuItemDetails.Add("createPortfolioToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuConditionGenerator"))
                {
                    menuItemDetails.Add("tsBtnCondition", objectValue);
                }
                else if (MenuId.Equals("mnuSpreadStratergyMaker"))
                {
                    menuItemDetails.Add("tsBtnStrategy", objectValue);
                }
                else if (MenuId.Equals("mnuExpressionBuilder"))
                {
                    menuItemDetails.Add("tsBtnExpression", objectValue);
                }
                else if (MenuId.Equals("mnuOptionsCalculator"))
                {
                    menuItemDetails.Add("optionCalcToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuFairValueCalculator"))
                {
                    menuItemDetails.Add("fairValueToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuPivotCalculator"))
                {
                    menuItemDetails.Add("pivotPointSupportResistanceToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuPreferences"))
                {
                    menuItemDetails.Add("preferencesToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuCustomize"))
                {
                    menuItemDetails.Add("customizeToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuColumnProfile"))
                {
                    menuItemDetails.Add("columnProfileToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuReverseMessageColumnSelection"))
                {
                    menuItemDetails.Add("reverseMessageFieldSelectionToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuNSEAuctionInquiry"))
                {
                    menuItemDetails.Add("NSEAuctionToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuBSEAuctionInquiry"))
                {
                    menuItemDetails.Add("BSEAuctionToolStripMenuItem1", objectValue);
                }
                else if (MenuId.Equals("mnuChangepassword"))
                {
                    // mnuChangepassword and mnuChangePasswordAfterLogin differ by suffix and
                    // letter case and map to different controls, tsMenuChangePwd and
                    // loginToolStripMenuItem.
                    menuItemDetails.Add("tsMenuChangePwd", objectValue);
                }
                else if (MenuId.Equals("mnuChangePasswordAfterLogin"))
                {
                    menuItemDetails.Add("loginToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuChangeTradePasswordAfterLogin"))
                {
                    menuItemDetails.Add("tradingToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuLoadLocalworkspace"))
                {
                    menuItemDetails.Add("tspBtnLoadWorkspace", objectValue);
                }
                else if (MenuId.Equals("mnuSaveLocalworkspace"))
                {
                    menuItemDetails.Add("tspBtnSaveWorkspace", objectValue);
                }
                else if (MenuId.Equals("mnuClose"))
                {
                    menuItemDetails.Add("closeToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuCloseAll"))
                {
                    menuItemDetails.Add("closeAllToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuCascade"))
                {
                    menuItemDetails.Add("cascadeToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuTileHorizontally"))
                {
                    menuItemDetails.Add("horizontalToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuTileVertically"))
                {
                    menuItemDetails.Add("tileVerticalToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuConfiguration"))
                {
                    menuItemDetails.Add("tsGalleryConfiguration", objectValue);
                }
                else if (MenuId.Equals("mnuShortcut"))
                {
                    menuItemDetails.Add("tsGalleryShortcutKey", objectValue);
                }
                else if (MenuId.Equals("mnuAboutEltaDor"))
                {
                    menuItemDetails.Add("tsGalleryAboutMP", objectValue);
                }
                else if (MenuId.Equals("mnuAboutEltaDor"))
                {
                    menuItemDetails.Add("tsGalleryAboutMP", objectValue);
                }
                else if (MenuId.Equals("mnuIChart"))
                {
                    menuItemDetails.Add("intradayToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuEODChart"))
                {
                    menuItemDetails.Add("EODToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuLoadChartImage"))
                {
                    menuItemDetails.Add("tspLoadChartImage", objectValue);
                }
                else if (MenuId.Equals("mnuLockWorkStation"))
                {
                    menuItemDetails.Add("tsBtnLockWorksStation", objectValue);
                }
                else if (MenuId.Equals("mnuLiveChat"))
                {
                    menuItemDetails.Add("tsBtnLiveChatMenu", objectValue);
                    // lblLiveChat is stored together with the live chat button;
                    // RibbonControlEnableDisable also enables and disables these two controls
                    // together.
                    menuItemDetails.Add("lblLiveChat", objectValue);
                }
                else if (MenuId.Equals("mnuBroadcastServerReconnect"))
                {
                    menuItemDetails.Add("tsBtnBroadcastReconnect", objectValue);
                }
                else if (MenuId.Equals("mnuDiagnostic"))
                {
                    menuItemDetails.Add("tsBtnDiagnostic", objectValue);
                }
                else if (MenuId.Equals("mnuNifty"))
                {
                    menuItemDetails.Add("niftyToolStripMenuItem1", objectValue);
                }
                else if (MenuId.Equals("mnuSensex"))
                {
                    menuItemDetails.Add("sensexToolStripMenuItem1", objectValue);
                }
                else if (MenuId.Equals("mnuDHAANYA"))
                {
                    menuItemDetails.Add("dhaanyaToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuMCXCOMDEX"))
                {
                    menuItemDetails.Add("mCXComdexToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuMCXMETAL"))
                {
                    menuItemDetails.Add("mCXMetalToolStripMenuItem1", objectValue);
                }
                else if (MenuId.Equals("mnuStartScanning"))
                {
                    menuItemDetails.Add("startScanningToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuMakeEditScanner"))
                {
                    menuItemDetails.Add("makeEditScannerToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuProfilePicture"))
                {
                    menuItemDetails.Add("toolStripProfilePicture", objectValue);
                }
                else if (MenuId.Equals("mnuCombinedNetPositionForm"))
                {
                    menuItemDetails.Add("combinednetPositionToolStripMenuItem", objectValue);
                }
                else if (MenuId.Equals("mnuResearhBasketReport"))
                {
                    menuItemDetails.Add("tsbResearchBasket", objectValue);
                }
                else if (MenuId.Equals("mnuSwapMarketPulse"))
                {
                    menuItemDetails.Add("SwapMarketPulse", objectValue);
                }
                else if (MenuId.Equals("mnuSwapApplication"))
                {
                    // The last id checked. Anything after this that matches no branch leaves
                    // menuItemDetails unchanged.
                    menuItemDetails.Add("SwapApplication", objectValue);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sets the ribbon's overall enabled state from PREFERED_LOGIN_STATUS. Only a value that
        /// uppercases to exactly LOGOUT takes the disabled path. Every other value, including LOGIN
        /// or an unexpected string, takes the enabled path.
        /// </summary>
        private void RibbonControlEnableDisable()
        {
            // A null status throws at ToUpper and is swallowed before any control changes. An
            // exception partway through a branch leaves the controls handled before it already
            // changed.
            try
            {
                if (PREFERED_LOGIN_STATUS.ToUpper().Equals("LOGOUT"))
                {
                    // In the logout branch, events, live chat, chart, workspace and window
                    // controls are all turned off no matter what the configuration says.
                    _mainForm.tseEvent.Enabled = false;
                    _mainForm.tsBtnLiveChatMenu.Enabled = false;
                    _mainForm.lblLiveChat.Enabled = false;
                    _mainForm.tspChart.Enabled = false;
                    _mainForm.tspWorkspace.Enabled = false;
                    _mainForm.tsWindows.Enabled = false;
                    // Each Panel is disabled as a whole rather than button by button, so every
                    // control it contains goes inactive together; WinForms shows child controls of
                    // a disabled container as disabled.
                    _mainForm.tstiMarket.Panel.Enabled = false;
                    _mainForm.tstiOrders.Panel.Enabled = false;
                    _mainForm.tstiMarketStatistics.Panel.Enabled = false;
                    _mainForm.tstiTools.Panel.Enabled = false;
                    _mainForm.tstiWeblink.Panel.Enabled = false;
                    _mainForm.tstiView.Panel.Enabled = false;
                    // tsddSwaping works the opposite way from the rest: it is enabled while logged
                    // out and disabled in the other branch.
                    _mainForm.tsddSwaping.Enabled = true;
                }
                else
                {
                    _mainForm.tseEvent.Enabled = true;
                    // After login, live chat also depends on configuration: the chat button and
                    // its label both follow ConfigurationService.AllowLiveChat, while in the
                    // logout branch they are disabled regardless.
                    if (ConfigurationService.AllowLiveChat)
                    {
                        _mainForm.tsBtnLiveChatMenu.Enabled = true;
                        _mainForm.lblLiveChat.Enabled = true;
                    }
                    else
                    {
                        _mainForm.tsBtnLiveChatMenu.Enabled = false;
                        _mainForm.lblLiveChat.Enabled = false;
                    }

                    _mainForm.tspChart.Enabled = true;
                    _mainForm.tspWorkspace.Enabled = true;
                    // tsChangePassword is enabled here but not changed in the logout branch, so on
                    // logout it keeps whatever state it had.
                    _mainForm.tsChangePassword.Enabled = true;
                    _mainForm.tsWindows.Enabled = true;
                    _mainForm.tstiMarket.Panel.Enabled = true;
                    _mainForm.tstiOrders.Panel.Enabled = true;
                    _mainForm.tstiMarketStatistics.Panel.Enabled = true;
                    _mainForm.tstiTools.Panel.Enabled = true;
                    _mainForm.tstiWeblink.Panel.Enabled = true;
                    _mainForm.tstiView.Panel.Enabled = true;
                    // QuickPanelVisible is only ever set to true here and is not changed in the
                    // logout branch, so the quick panel stays visible after a later logout.
                    _mainForm.ribbonControlAdv1.QuickPanelVisible = true;
                    _mainForm.tsddSwaping.Enabled = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Function to View the Content url Reports based on reportname and URL.
        /// </summary>
        public void OpenContentUrlPage(string ReportName, string Url, string Scrip)
        {
            // A failure while building or showing a WebForm is shown to the user in a message
            // box and is not passed on to the caller. The method then returns.
            try
            {
                //Condition checks If Content Url is not integrated show dialog box and return.
                if (String.IsNullOrEmpty(ConfigurationService.GetIsContentUrlIntegrated()) || ConfigurationService.GetIsContentUrlIntegrated().Equals("0"))
                {
                    // Reached when the integration flag is null, empty or exactly 0; any other
                    // value, such as 1, lets the method go on to open a report.
                    CommonUtility.ShowMessage("TAW content is not integrated, Please contact Admin.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Seven reports need a scrip. With a null or empty Scrip they return silently,
                // with no message, while every other report goes on with the empty scrip.
                if (string.IsNullOrEmpty(Scrip))
                {
                    // ReportName is compared exactly and case-sensitively, so a variant such as
                    // Stock Overview does not match here and falls through to the general
                    // objWebForm slot below.
                    if (ReportName.Equals("Stock Over View") || ReportName.Equals("Company News") || ReportName.Equals("Compare Stock")
                        || ReportName.Equals("Company Financial Data") || ReportName.Equals("Stock History") || ReportName.Equals("Company Result")
                        || ReportName.Equals("Stock Chart"))
                    {
                        return;
                    }
                }


                // The same seven scrip-based reports share objCompareStockWebForm, and all other
                // reports share objWebForm, so each slot holds at most one window opened by this
                // method. Example: opening Company News for one scrip and then Stock Chart for
                // another disposes the Company News window before showing the chart.
                if (ReportName.Equals("Compare Stock")
                    || ReportName.Equals("Stock Over View") || ReportName.Equals("Company News")
                    || ReportName.Equals("Company Financial Data") || ReportName.Equals("Stock History")
                    || ReportName.Equals("Company Result") || ReportName.Equals("Stock Chart"))
                {
                    // A slot that was never filled, or whose window was closed and disposed, just
                    // gets a new WebForm, and nothing needs disposing first.
                    if (objCompareStockWebForm == null || objCompareStockWebForm.IsDisposed)
                    {
                        objCompareStockWebForm = new WebForm(ReportName, Url, Scrip);
                        objCompareStockWebForm.ShowMe();
                    }
                    else
                    {
                        // A live window is disposed rather than reused, and the replacement is a
                        // new WebForm built from this call's ReportName, Url and Scrip.
                        objCompareStockWebForm.Dispose();
                        objCompareStockWebForm = new WebForm(ReportName, Url, Scrip);
                        objCompareStockWebForm.ShowMe();
                    }
                }
                else
                {
                    // Any report outside the seven, including an unrecognised name, uses
                    // objWebForm, with the same create-or-replace rule.
                    if (objWebForm == null || objWebForm.IsDisposed)
                    {
                        objWebForm = new WebForm(ReportName, Url, Scrip);
                        objWebForm.ShowMe();
                    }
                    else
                    {
                        // Disposing first means only the newest general report window stays open
                        // in this slot.
                        objWebForm.Dispose();
                        objWebForm = new WebForm(ReportName, Url, Scrip);
                        objWebForm.ShowMe();

                    }
                }

            }
            catch (Exception ex)
            {
                // Catches failures such as a null ReportName, which throws at the first Equals it
                // reaches, and any exception from the WebForm constructor or ShowMe. Only the
                // message text is shown, and nothing is returned to the caller.
                CommonUtility.ShowMessage(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
