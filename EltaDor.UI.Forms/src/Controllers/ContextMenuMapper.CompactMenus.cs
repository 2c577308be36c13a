using System.Collections;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.View;

namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// Menus of the forms the router in ContextMenuMapper.Dispatch.cs sends here. Each list holds the
    /// entries its form's click and opening handlers look up by name, then the grid entries the
    /// view and the common service handle themselves.
    /// </summary>
    partial class ContextMenuMapper : BaseContextMenuMapper
    {
        #region Methods

        /// <summary>
        /// Adds one entry. The flags decide who handles the click: neither flag, the view itself
        /// (by caption); IsUserMenu, the form's own handler (by name); both, the common service
        /// (by caption).
        /// </summary>
        private static void AddMenu(ArrayList alMenus, string text, string id, string type, bool isUserMenu, bool isCommonService, Shortcut shortcut = Shortcut.None)
        {
            MenuItemDescription item = new MenuItemDescription(text, id, type, shortcut);
            item.IsUserMenu = isUserMenu;
            item.IsCommonService = isCommonService;
            alMenus.Add(item);
        }

        /// <summary>
        /// The grid block after a separator: title bar and grid toggles under the names the form
        /// looks up (null leaves one out), column profile, the three Size To Fit modes and, for a
        /// form that can be customized, Customize.
        /// </summary>
        private static void AddGridMenus(ArrayList alMenus, string titleBarId, string gridId, bool canCustomize)
        {
            AddMenu(alMenus, "-", "", "Separator", false, false);
            if (titleBarId != null)
                AddMenu(alMenus, "TitleBar", titleBarId, "Toggle", false, false);
            if (gridId != null)
                AddMenu(alMenus, "Grid", gridId, "Toggle", false, false);
            AddMenu(alMenus, "Column Profile...", "mnuColumnProfile", "Item", true, true);
            AddMenu(alMenus, "Size To Fit (By Data Size)", "SizeToFit", "Item", false, false, Shortcut.F12);
            AddMenu(alMenus, "Size To Fit (By Header Size)", "SizeToFitColumn", "Item", false, true);
            AddMenu(alMenus, "Size To Fit (System Default)", "SizeToFitDefault", "Item", false, true);
            if (canCustomize)
                AddMenu(alMenus, "Customize...", "Customize", "Item", true, true);
        }

        /// <summary>
        /// Orders and windows from the selected scrip, its charts (the common service's), then the
        /// orders, market statistics, scanner, portfolio, alert and edit sub-menus CreateSubMenus
        /// builds for "MarketWatchForm", and the common service's user sets and order entry of
        /// the watch's scrips.
        /// </summary>
        private void GetMenus(MarketWatchForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Buy Order", "mnuBuyOrderFormCA", "Item", true, false);
            AddMenu(alMenus, "Sell Order", "mnuSellOrderFormCA", "Item", true, false);
            AddMenu(alMenus, "Orders", "mnuOrders", "Item", true, false);
            AddMenu(alMenus, "Market Picture", "mnuMarketPicture", "Item", true, false);
            AddMenu(alMenus, "Market Movement", "mnuMarketMovementEquity", "Item", true, false);
            AddMenu(alMenus, "Option Chain", "mnuOptionChain", "Item", true, false);
            AddMenu(alMenus, "Graph It", "mnuGraphIt", "Item", true, true);
            AddMenu(alMenus, "Intraday Chart", "mnuIntradayChart", "Item", true, true);
            AddMenu(alMenus, "Basic Intraday Chart", "mnuBasicIntradayChart", "Item", true, true);
            AddMenu(alMenus, "Intraday Compare Chart", "mnuIntradayCompareChart", "Item", true, true);
            AddMenu(alMenus, "EOD Chart", "mnuEODChart", "Item", true, true);
            AddMenu(alMenus, "EOD Chart New", "mnuEODChartNew", "Item", true, true);
            AddMenu(alMenus, "-", "", "Separator", false, false);
            AddMenu(alMenus, "Market Statistics", "mnuMarketStatistics", "Item", true, false);
            AddMenu(alMenus, "Market/Portfolio Scanner", "mnuPortfolioScanner", "Item", true, false);
            AddMenu(alMenus, "-", "", "Separator", false, false);
            AddMenu(alMenus, "Portfolio/ MarketWatch", "mnuPortfolioMarketWatch", "Item", true, false);
            AddMenu(alMenus, "Add From User Set", "mnuAddFromUserSet", "Item", true, true);
            AddMenu(alMenus, "Place Order from Ms-Excel", "mnuPlaceOrderFromExcel", "Item", true, true);
            AddMenu(alMenus, "Security Alert", "mnuSecurityAlerts", "Item", true, false);
            // The view finds Paste under the name "mnuEdit" on a market watch.
            AddMenu(alMenus, "Edit", "mnuEdit", "Item", false, false);
            AddGridMenus(alMenus, "TitleBar", "Grid", true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Auction chain: grid entries only; a double-click opens the sell order.
        /// </summary>
        private void GetMenus(AuctionInquiryForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Save in csv format", "mnuSave", "Item", false, false);
            AddGridMenus(alMenus, "TitleBar", "Grid", false);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Offers for sale: grid entries only.
        /// </summary>
        private void GetMenus(OFSWatch form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Save in csv format", "mnuSave", "Item", false, false);
            AddGridMenus(alMenus, "TitleBar", "Grid", false);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Segment sessions: grid entries only.
        /// </summary>
        private void GetMenus(MarketStatus form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Save in csv format", "mnuSave", "Item", false, false);
            AddGridMenus(alMenus, "TitleBar", "Grid", false);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Called once for the call grid and once for the put grid, each with its own view.
        /// </summary>
        private void GetMenus(OptionChain form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Save in csv format", "mnuSave", "Item", false, false);
            AddGridMenus(alMenus, "TitleBar", "Grid", false);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Buy and sell orders for the selected options, option chains and manual volatility.
        /// The opening handler enables these by name and renames mnuApplyVolatility.
        /// </summary>
        private void GetMenus(OptionsWatch form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Buy Order", "mnuBuyOrder", "Item", true, false);
            AddMenu(alMenus, "Sell Order", "mnuSellOrder", "Item", true, false);
            AddMenu(alMenus, "-", "", "Separator", false, false);
            AddMenu(alMenus, "Add Option Chain", "mnuAddOptionChain", "Item", true, false);
            AddMenu(alMenus, "Apply Manual Volatility", "mnuApplyVolatility", "Item", true, false);
            AddMenu(alMenus, "Remove Manual Volatility", "mnuRemoveVolatility", "Item", true, false);
            AddMenu(alMenus, "Save in csv format", "mnuSave", "Item", true, false);
            AddGridMenus(alMenus, "TitleBar", "Grid", true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Buy and sell orders from the put/call ratio.
        /// </summary>
        private void GetMenus(PutCallRatio form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Buy Order", "mnuBuyOrder", "Item", true, false);
            AddMenu(alMenus, "Sell Order", "mnuSellOrder", "Item", true, false);
            AddGridMenus(alMenus, "TitleBar", "Grid", false);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// The opening handler enables item 2 only while the grid has rows, so the market watch
        /// entry must stay third.
        /// </summary>
        private void GetMenus(TopGainersAndLosersFiltersForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Column Profile...", "mnuColumnProfile", "Item", true, true);
            AddMenu(alMenus, "Save Column Profile", "mnuSaveColumnProfile", "Item", false, false);
            AddMenu(alMenus, "Open Market Watch with Top Gainers/Losers Portfolio", "mnuCreateProfile", "Item", true, false);
            AddMenu(alMenus, "-", "", "Separator", false, false);
            AddMenu(alMenus, "Size To Fit (By Data Size)", "SizeToFit", "Item", false, false, Shortcut.F12);
            AddMenu(alMenus, "Size To Fit (By Header Size)", "SizeToFitColumn", "Item", false, true);
            AddMenu(alMenus, "-", "", "Separator", false, false);
            AddMenu(alMenus, "TitleBar", "mnuTitleBar", "Toggle", false, false);
            AddMenu(alMenus, "Customize...", "mnuCustomize", "Item", true, true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// As for the Top Gainers filter form: the market watch entry must stay third.
        /// </summary>
        private void GetMenus(MostActiveSecuritiesFiltersForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Column Profile...", "mnuColumnProfile", "Item", true, true);
            AddMenu(alMenus, "Save Column Profile", "mnuSaveColumnProfile", "Item", false, false);
            AddMenu(alMenus, "Open Market Watch with Most Active Securities Portfolio", "mnuCreateProfile", "Item", true, false);
            AddMenu(alMenus, "-", "", "Separator", false, false);
            AddMenu(alMenus, "Size To Fit (By Data Size)", "SizeToFit", "Item", false, false, Shortcut.F12);
            AddMenu(alMenus, "Size To Fit (By Header Size)", "SizeToFitColumn", "Item", false, true);
            AddMenu(alMenus, "-", "", "Separator", false, false);
            AddMenu(alMenus, "TitleBar", "mnuTitleBar", "Toggle", false, false);
            AddMenu(alMenus, "Customize...", "mnuCustomize", "Item", true, true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Index list: add, details, delete, graph and the above-all toggle.
        /// </summary>
        private void GetMenus(IndexViewForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Add Index", "mnuAddIndex", "Item", true, false);
            AddMenu(alMenus, "Index Details", "mnuIndexDetails", "Item", true, false);
            AddMenu(alMenus, "Delete", "mnuDelete", "Item", true, false);
            AddMenu(alMenus, "Graph", "mnuGraph", "Item", true, true);
            AddMenu(alMenus, "On top of All windows", "mnuIndexAboveAll", "Toggle", true, false);
            AddGridMenus(alMenus, "TitleBar", "Grid", true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// "View" is filled by CreateSubMenus with the exchanges; the form's constructor wires
        /// them through mnuViewIndexInfo. Its opening handler looks up "Size To Fit" by that name.
        /// </summary>
        private void GetMenus(IndexInformationForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "View", "mnuViewIndexInfo", "Item", true, false);
            AddMenu(alMenus, "Copy", "mnuCopy", "Item", false, false);
            AddMenu(alMenus, "Graph", "mnuGraph", "Item", true, true);
            AddMenu(alMenus, "Refresh", "mnuRefresh", "Item", true, false);
            AddMenu(alMenus, "-", "", "Separator", false, false);
            AddMenu(alMenus, "TitleBar", "mnuTitleBar", "Toggle", false, false);
            AddMenu(alMenus, "Grid", "mnuGrid", "Toggle", false, false);
            AddMenu(alMenus, "Column Profile...", "mnuColumnProfile", "Item", true, true);
            AddMenu(alMenus, "Size To Fit (By Data Size)", "Size To Fit", "Item", false, false, Shortcut.F12);
            AddMenu(alMenus, "Size To Fit (By Header Size)", "SizeToFitColumn", "Item", false, true);
            AddMenu(alMenus, "Size To Fit (System Default)", "SizeToFitDefault", "Item", false, true);
            AddMenu(alMenus, "Customize...", "Customize", "Item", true, true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Trade book. "Copy" and "Save" are split into selected/all by CreateSubMenus for
        /// "TradesForm".
        /// </summary>
        private void GetMenus(TradesForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Detach Trades Outside", "mnuOpenOutSide", "Item", true, false, Shortcut.Ctrl2);
            AddMenu(alMenus, "Attach Trades Inside", "mnuOpenInSide", "Item", true, false, Shortcut.Ctrl2);
            AddMenu(alMenus, "On top of All windows", "mnuAboveAll", "Toggle", true, false);
            AddMenu(alMenus, "-", "", "Separator", false, false);
            AddMenu(alMenus, "Modify", "Modify", "Item", true, false);
            AddMenu(alMenus, "Filter...", "menuFilter", "Item", true, false);
            AddMenu(alMenus, "FilterBar", "mnuFilterBar", "Toggle", true, false, Shortcut.CtrlF);
            AddMenu(alMenus, "StatusBar", "StatusBar", "Toggle", true, false);
            AddMenu(alMenus, "Create Profile", "mnuCreateProfile", "Item", true, false);
            AddMenu(alMenus, "Convert to text format", "mnuConvertToText", "Item", true, false);
            AddMenu(alMenus, "Refresh", "mnuRefresh", "Item", true, false);
            AddMenu(alMenus, "Copy", "Copy", "Item", false, false);
            AddMenu(alMenus, "Save", "mnuSave", "Item", true, false);
            AddMenu(alMenus, "PrintReport", "mnuPrint", "Item", true, false);
            AddGridMenus(alMenus, "TitleBar", "Grid", true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Trades to modify in bulk: the market watch of their scrips.
        /// </summary>
        private void GetMenus(MultipleTradeModification form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Create Profile", "mnuCreateProfile", "Item", true, false);
            AddGridMenus(alMenus, "TitleBar", "Grid", true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Delivery intentions can be modified or cancelled. The opening handler also disables
        /// mnuNseSell/mnuBseSell and hides mnuStatusBar by name, so they must be present.
        /// </summary>
        private void GetMenus(DeliveryReport form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Modify Delivery Intention", "mnuModifyDelInt", "Item", true, false);
            AddMenu(alMenus, "Cancel Delivery Intention", "mnuCancelDelInt", "Item", true, false);
            AddMenu(alMenus, "NSE Sell", "mnuNseSell", "Item", true, false);
            AddMenu(alMenus, "BSE Sell", "mnuBseSell", "Item", true, false);
            AddMenu(alMenus, "StatusBar", "mnuStatusBar", "Toggle", true, false);
            AddMenu(alMenus, "Save in csv format", "mnuSave", "Item", false, false);
            AddGridMenus(alMenus, "mnuTitleBar", "mnuGrid", true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// MTF positions: sell on NSE or BSE, or square off.
        /// </summary>
        private void GetMenus(MTFReport form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "NSE Sell", "mnuNseSell", "Item", true, false);
            AddMenu(alMenus, "BSE Sell", "mnuBseSell", "Item", true, false);
            AddMenu(alMenus, "Square-Off Order", "mnuSquareOff", "Item", true, false, Shortcut.Alt1);
            AddMenu(alMenus, "Save in csv format", "mnuSave", "Item", false, false);
            AddGridMenus(alMenus, "mnuTitleBar", "mnuGrid", true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// The form's handler readjusts the selected row for every own entry but mnuSave, so no
        /// other entry here goes to it.
        /// </summary>
        private void GetMenus(ReAdjustmentReport form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "ReAdjustment", "ReAdjustment", "Item", true, false);
            AddMenu(alMenus, "Save in csv format", "mnuSave", "Item", true, false);
            AddGridMenus(alMenus, "TitleBar", "mnuGrid", true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Messages from the administrator; mnuAction is shown and relabelled by the opening
        /// handler when the row carries a basket or a research call.
        /// </summary>
        private void GetMenus(AdminMessages form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Action", "mnuAction", "Item", true, false);
            AddMenu(alMenus, "Save in csv format", "mnuSave", "Item", false, false);
            AddGridMenus(alMenus, "mnuTitleBar", "Grid", true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Message log: its filter and the grid entries.
        /// </summary>
        private void GetMenus(MessageLog form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Filter...", "mnuFilter", "Item", true, false);
            AddMenu(alMenus, "Save in csv format", "mnuSave", "Item", false, false);
            AddGridMenus(alMenus, "TitleBar", "Grid", false);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// DP holdings: grid entries only.
        /// </summary>
        private void GetMenus(DPHoldingReport form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Save in csv format", "mnuSave", "Item", false, false);
            AddGridMenus(alMenus, "TitleBar", "Grid", false);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Bhav copy: the form saves as text and csv itself.
        /// </summary>
        private void GetMenus(BhavCopyForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Convert to text format", "ConvertToTextFormat", "Item", true, false);
            AddMenu(alMenus, "Save in csv format", "mnuSaveInCSV", "Item", true, false);
            AddGridMenus(alMenus, "TitleBar", "Grid", true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Contract list: filter, status bar and the market watch of the listed contracts.
        /// </summary>
        private void GetMenus(ContractList form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Filter...", "Filter", "Item", true, false);
            AddMenu(alMenus, "Create Profile", "mnuCreateProfile", "Item", true, false);
            AddMenu(alMenus, "StatusBar", "StatusBar", "Toggle", true, false);
            AddMenu(alMenus, "Save in csv format", "mnuSave", "Item", false, false);
            AddGridMenus(alMenus, "TitleBar", "mnuGrid", true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Dealer's clients: the form saves the list as csv itself.
        /// </summary>
        private void GetMenus(DealerClientMapViewForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Save in csv format", "mnuSave", "Item", true, false);
            AddGridMenus(alMenus, "TitleBar", "Grid", true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// The form wires Click of mnuFilter and mnuStatusBar itself.
        /// </summary>
        private void GetMenus(ParticipantsEquity form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();
            AddMenu(alMenus, "Filter...", "mnuFilter", "Item", true, false);
            AddMenu(alMenus, "StatusBar", "mnuStatusBar", "Toggle", true, false);
            AddMenu(alMenus, "Save in csv format", "mnuSave", "Item", false, false);
            AddGridMenus(alMenus, "mnuTitleBar", "mnuGrid", true);
            CreateSubMenus(alMenus, view, form.Name);
        }

        #endregion
    }
}
