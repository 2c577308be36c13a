/*
 * Builds the right-click menu description for a trading window: GetMenus(Form, IBaseView) tests
 * the runtime type of the requesting form and hands it, usually cast, to a form-specific overload.
 * Each overload here fills an ArrayList with MenuItemDescription entries in the order they are
 * added, setting the text, a name, a kind of Item, Toggle or Separator, an optional Shortcut and
 * the IsUserMenu and IsCommonService flags, then passes the list with the view and the form's Name
 * to CreateSubMenus. Three form types are matched by full type name and reached through separate
 * non-inlined wrappers, so GetMenus itself never names them. The static mnuItem field is the only
 * state, reused by every overload as a scratch reference while a list is built.
 */
using System.Collections;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.EX;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Forms.BulkOrders;
using EltaDor.Utility;

namespace EltaDor.UI.Controllers
{
    partial class ContextMenuMapper : BaseContextMenuMapper
    {
        #region Members

        /// <summary>
        /// Static, so one reference is shared by every instance and every overload; each overload
        /// reassigns it before setting its flags, and the ArrayList keeps the objects already
        /// added, so overwriting it never changes an earlier item. After a call it still points at
        /// the last item built.
        /// </summary>
        private static MenuItemDescription mnuItem;

        #endregion

        #region Methods
        /// <summary>
        /// Kept out of GetMenus: Mono, which has no WPF, cannot compile a method that names MainForm, so there the
        /// other forms still get their menus (as AppStart.RunMainForm).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetMainFormMenus(Form requestingForm, IBaseView requestingView)
        {
            // The cast sits here rather than in GetMenus, and the NoInlining attribute stops the
            // JIT from folding this body back into GetMenus, which would put the MainForm
            // reference into the method that every form goes through.
            GetMenus((MainForm)requestingForm, requestingView);
        }

        /// <summary>
        /// Kept out of GetMenus as GetMainFormMenus is: the trade book and the trade modification window hold MainForm in a
        /// field, and once Mono has failed to load MainForm it cannot compile a method that names them either.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetTradesFormMenus(Form requestingForm, IBaseView requestingView)
        {
            // Only reached after the form's full type name equals the TradesForm name exactly, so
            // from that call site this cast always matches and cannot throw.
            GetMenus((TradesForm)requestingForm, requestingView);
        }

        /// <summary>
        /// Follows the pattern of the two wrappers above for MultipleTradeModification: GetMenus
        /// reaches it only after an exact type-name match, and the attribute keeps the cast from
        /// being inlined into GetMenus, so the dispatcher never references this type directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetMultipleTradeModificationMenus(Form requestingForm, IBaseView requestingView)
        {
            GetMenus((MultipleTradeModification)requestingForm, requestingView);
        }

        /// <summary>
        /// A form whose type matches no test gets no menu list built and raises no error. A null
        /// form fails the first two is tests quietly and then throws NullReferenceException at the
        /// GetType call below.
        /// </summary>
        public override void GetMenus(Form requestingForm, IBaseView requestingView)
        {

            // The MarketWatchForm and MarketDepth tests are plain ifs, not part of the else-if
            // chain, so after either runs the chain below is still evaluated; a form matching one
            // of these and a later test has both overloads called.
            if (requestingForm is MarketWatchForm)
            {
                // The cast makes the compiler bind to the typed overload; passed uncast, the call
                // would bind back to this Form override and recurse without end.
                GetMenus((MarketWatchForm)requestingForm, requestingView);
            }
            if (requestingForm is MarketDepth)
            {
                GetMenus((MarketDepth)requestingForm, requestingView);
            }

            // ToString on the Type gives the namespace-qualified name, so this test keeps MainForm
            // out of the method body; unlike is, the match is exact, so a class derived from
            // MainForm would fall through to the later tests.
            if (requestingForm.GetType().ToString() == "EltaDor.UI.Forms.Base.MainForm")
            {
                GetMainFormMenus(requestingForm, requestingView);
            }
            else if (requestingForm is IndexViewForm)
            {
                GetMenus((IndexViewForm)requestingForm, requestingView);
            }
            else if (requestingForm is OrdersBookForm)
            {
                GetMenus((OrdersBookForm)requestingForm, requestingView);
            }
            else if (requestingForm is IndexInformationForm)
            {
                GetMenus((IndexInformationForm)requestingForm, requestingView);
            }
            else if (requestingForm.GetType().ToString() == "EltaDor.UI.Forms.View.TradesForm")
            {
                GetTradesFormMenus(requestingForm, requestingView);
            }
            else if (requestingForm is PreviousTradeForm)
            {
                GetMenus((PreviousTradeForm)requestingForm, requestingView);
            }
            else if (requestingForm is ModifiedCancelledTradesForm)
            {
                GetMenus((ModifiedCancelledTradesForm)requestingForm, requestingView);
            }
            else if (requestingForm is AdvanceMarketPicture)
            {
                // Only the first matching branch of the chain runs, and is also matches derived
                // types, so where one of these form types derives from another the derived test
                // has to stay above the base one, as with AdvanceMarketPicture before
                // MarketPicture and each filters form before its list form.
                GetMenus((AdvanceMarketPicture)requestingForm, requestingView);
            }
            else if (requestingForm is MarketPicture)
            {
                GetMenus((MarketPicture)requestingForm, requestingView);
            }
            else if (requestingForm is TopGainersAndLosersFiltersForm)
            {
                GetMenus((TopGainersAndLosersFiltersForm)requestingForm, requestingView);
            }
            else if (requestingForm is TopGainersAndLosersForm)
            {
                GetMenus((TopGainersAndLosersForm)requestingForm, requestingView);
            }
            else if (requestingForm is MostActiveSecuritiesFiltersForm)
            {
                GetMenus((MostActiveSecuritiesFiltersForm)requestingForm, requestingView);
            }
            else if (requestingForm is MostActiveSecuritiesForm)
            {
                GetMenus((MostActiveSecuritiesForm)requestingForm, requestingView);
            }

            else if (requestingForm is TickWatchForm)
            {
                GetMenus((TickWatchForm)requestingForm, requestingView);
            }
            else if (requestingForm is DerivativeWatchForm)
            {
                GetMenus((DerivativeWatchForm)requestingForm, requestingView);
            }
            else if (requestingForm is SecurityListForm)
            {
                GetMenus((SecurityListForm)requestingForm, requestingView);
            }
            else if (requestingForm is SuspendedSecuritiesForm)
            {
                GetMenus((SuspendedSecuritiesForm)requestingForm, requestingView);
            }
            else if (requestingForm is NoDeliverySecuritiesForm)
            {
                GetMenus((NoDeliverySecuritiesForm)requestingForm, requestingView);
            }
            else if (requestingForm is MarketStatus)
            {
                GetMenus((MarketStatus)requestingForm, requestingView);
            }
            else if (requestingForm is ExchangeConnectionStatusForm)
            {
                GetMenus((ExchangeConnectionStatusForm)requestingForm, requestingView);
            }
            else if (requestingForm is SpreadArbitrageWatchForm)
            {
                GetMenus((SpreadArbitrageWatchForm)requestingForm, requestingView);
            }
            else if (requestingForm is AdminMessages)
            {
                GetMenus((AdminMessages)requestingForm, requestingView);
            }
            else if (requestingForm is DealerClientMapViewForm)
            {
                GetMenus((DealerClientMapViewForm)requestingForm, requestingView);
            }
            else if (requestingForm is OrderHistoryDetailsForm)
            {
                GetMenus((OrderHistoryDetailsForm)requestingForm, requestingView);
            }
            else if (requestingForm is OIBookForm || requestingForm is OrderPool)
            {
                // OIBookForm and OrderPool share one builder, which is given the form as a plain
                // Form rather than cast to either type.
                GetOrderInstructionMenus(requestingForm, requestingView);
            }
            else if (requestingForm is MessageLog)
            {
                GetMenus((MessageLog)requestingForm, requestingView);
            }
            else if (requestingForm is BhavCopyForm)
            {
                GetMenus((BhavCopyForm)requestingForm, requestingView);
            }
            else if (requestingForm is ContractList)
            {
                GetMenus((ContractList)requestingForm, requestingView);
            }
            else if (requestingForm is OptionsWatch)
            {
                GetMenus((OptionsWatch)requestingForm, requestingView);
            }
            else if (requestingForm is MarketMovementLiveDataForm)
            {
                GetMenus((MarketMovementLiveDataForm)requestingForm, requestingView);
            }
            else if (requestingForm is NetPositionIntegratedForm)
            {
                GetMenus((NetPositionIntegratedForm)requestingForm, requestingView);
            }
            else if (requestingForm is PanicWithdrawalForm)
            {
                GetMenus((PanicWithdrawalForm)requestingForm, requestingView);
            }
            else if (requestingForm is DataWindow)
            {
                GetMenus((DataWindow)requestingForm, requestingView);
            }
           
            else if (requestingForm is ParticipantsEquity)
            {
                GetMenus((ParticipantsEquity)requestingForm, requestingView);
            }
            else if (requestingForm is ParticipantsDerivatives)
            {
                GetMenus((ParticipantsDerivatives)requestingForm, requestingView);
            }
            else if (requestingForm is DPHoldingReport)
            {
                GetMenus((DPHoldingReport)requestingForm, requestingView);
            }
            else if (requestingForm is DeliveryReport)
            {
                GetMenus((DeliveryReport)requestingForm, requestingView);
            }
            else if (requestingForm is ExOfflineEntry)
            {
                GetMenus((ExOfflineEntry)requestingForm, requestingView);
            }
            else if (requestingForm is ExBook)
            {
                GetMenus((ExBook)requestingForm, requestingView);
            }
            else if (requestingForm is ObligationReportForm)
            {
                GetMenus((ObligationReportForm)requestingForm, requestingView);
            }
            else if (requestingForm is BulkOrderUploadForm)
            {
                GetMenus((BulkOrderUploadForm)requestingForm, requestingView);
                
            }
            else if (requestingForm is BasketTradingForm)
            {
                GetMenus((BasketTradingForm)requestingForm, requestingView);

            }
            else if (requestingForm is BasketManagement)
            {
                GetMenus((BasketManagement)requestingForm, requestingView);

            }
            else if (requestingForm is ClientMarginReportForm)
            {
                GetMenus((ClientMarginReportForm)requestingForm, requestingView);
            }
            else if (requestingForm is AuctionInquiryForm)
            {
                GetMenus((AuctionInquiryForm)requestingForm, requestingView);

            }
            else if (requestingForm is OFSWatch)
            {
                GetMenus((OFSWatch)requestingForm, requestingView);
            }
            else if (requestingForm is BseAuctionInquiryForm)
            {
                GetMenus((BseAuctionInquiryForm)requestingForm, requestingView);
            }
            else if (requestingForm is TradeModifyReport)
            {
                GetMenus((TradeModifyReport)requestingForm, requestingView);
            }
            else if (requestingForm is MTFReport)
            {
                GetMenus((MTFReport)requestingForm, requestingView);
            }
            else if (requestingForm is ReAdjustmentReport)
            {
                GetMenus((ReAdjustmentReport)requestingForm, requestingView);
            }
            else if (requestingForm.GetType().ToString() == "EltaDor.UI.Forms.View.MultipleTradeModification")
            {
                // Reached only on an exact full-name match, the same way as MainForm and
                // TradesForm above.
                GetMultipleTradeModificationMenus(requestingForm, requestingView);
            }
            else if (requestingForm is SystematicInvestmentPlan)
            {
                GetMenus((SystematicInvestmentPlan)requestingForm, requestingView);
            }
            else if (requestingForm is SystematicInvestmentPlanRejectedReport)
            {
                // Kept above SystematicInvestmentPlanReport for the same first-match ordering
                // reason as the pairs earlier in the chain.
                GetMenus((SystematicInvestmentPlanRejectedReport)requestingForm, requestingView);
            }
            else if (requestingForm is SystematicInvestmentPlanReport)
            {
                GetMenus((SystematicInvestmentPlanReport)requestingForm, requestingView);
            }
            else if (requestingForm is SystemInvestmentPlanDetails)
            {
                GetMenus((SystemInvestmentPlanDetails)requestingForm, requestingView);
            }
            else if (requestingForm is CombinedMarketDepth)
            {
                GetMenus((CombinedMarketDepth)requestingForm, requestingView);
            }
            else if (requestingForm is PutCallRatio)
            {
                GetMenus((PutCallRatio)requestingForm, requestingView);
            }
            else if (requestingForm is MarketStrategy)
            {
                GetMenus((MarketStrategy)requestingForm, requestingView);
            }
            else if (requestingForm is Day52WeekHighLow)
            {
                GetMenus((Day52WeekHighLow)requestingForm, requestingView);
            }
            else if (requestingForm is EltaDor.UI.Forms.View.AlertLog)
            {
                GetMenus((EltaDor.UI.Forms.View.AlertLog)requestingForm, requestingView);
            }
            else if (requestingForm is EltaDor.UI.Forms.Market.OptionChain)
            {
                GetMenus((EltaDor.UI.Forms.Market.OptionChain)requestingForm, requestingView);
            }
            else if (requestingForm is EltaDor.UI.Forms.View.CombinedNetPositionForm)
                GetMenus((EltaDor.UI.Forms.View.CombinedNetPositionForm)requestingForm, requestingView);
            else if (requestingForm is EltaDor.UI.Forms.Orders.SlicingOrderReport)
                GetMenus((EltaDor.UI.Forms.Orders.SlicingOrderReport)requestingForm, requestingView);
                
            else if (requestingForm is EltaDor.UI.Forms.View.TrailingStopLossReport)
                GetMenus((EltaDor.UI.Forms.View.TrailingStopLossReport)requestingForm, requestingView);
            else if (requestingForm is EltaDor.UI.Forms.View.MyNetPositionReport)
                GetMenus((EltaDor.UI.Forms.View.MyNetPositionReport)requestingForm, requestingView);
            else if (requestingForm is EltaDor.UI.Forms.View.VTDBookReport)
                GetMenus((EltaDor.UI.Forms.View.VTDBookReport)requestingForm, requestingView);
            else if (requestingForm is EltaDor.UI.Forms.Market.HistoricalMarketMovement)
                GetMenus((EltaDor.UI.Forms.Market.HistoricalMarketMovement)requestingForm, requestingView);

        }


        /// <summary>
        /// Builds seven entries: the title bar toggle, column profile, CSV save, three size-to-fit
        /// items of which only the data-size one carries a shortcut, and Customize. The same seven
        /// entries, with the same flags, close the AlertLog list below.
        /// </summary>
        private void GetMenus(VTDBookReport form, IBaseView view)
        {
            // Entries reach CreateSubMenus in the order they are added here.
            ArrayList alMenus = new ArrayList();
            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            alMenus.Add(mnuItem);

            // Column Profile and Customize are the only entries in this list with both IsUserMenu
            // and IsCommonService set; the header-size and system-default size-to-fit entries set
            // only IsCommonService, and the rest set neither.
            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save in csv format", "mnuSave", "Item");
            alMenus.Add(mnuItem);

            // Here the Shortcut is passed as a constructor argument, unlike the order entries in
            // the other lists, whose configured key appears only in the label text.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12);
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Customize...", "Customize", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            // form.Name is the form's Control.Name, not its type name, so two forms of the same
            // type with different names pass different names to CreateSubMenus.
            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Puts the user commands first (detach, attach, filter bar, buy, sell, market picture and
        /// portfolio scanner, all flagged IsUserMenu), then one separator, then the seven entries
        /// of the VTD book list.
        /// </summary>
        private void GetMenus(AlertLog form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();

            mnuItem = new MenuItemDescription("Detach AlertLog Outside", "mnuOpenOutSide", "Item", Shortcut.Ctrl2);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Attach AlertLog Inside", "mnuOpenInSide", "Item", Shortcut.Ctrl2);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("FilterBar", "mnuFilterBar", "Toggle", Shortcut.CtrlF);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // The label shows the key stored in ConfigurationService.htShortcutKeys: the value is
            // unboxed to Shortcut and concatenation uses the enum member's name, so a stored
            // Shortcut.F1 gives "Buy Order (F1)". A missing key makes the Hashtable return null
            // and the unboxing cast throw NullReferenceException, so all three lookup keys used in
            // this list must be present for it to be built.
            mnuItem = new MenuItemDescription("Buy Order (" + (Shortcut)ConfigurationService.htShortcutKeys["mnuPlaceBuyOrders"] + ")", "mnuBuyOrder", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Sell Order (" + (Shortcut)ConfigurationService.htShortcutKeys["mnuPlaceSellOrders"] + ")", "mnuSellOrder", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("MarketPicture (" + (Shortcut)ConfigurationService.htShortcutKeys["mnuMarketPicture"] + ")", "mnuMDepth", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Portfolio Scanner", "mnuPortfolioScanner", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // This separator is flagged IsUserMenu like the entries above it, while the separators
            // in the other lists here carry no flags.
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save in csv format", "mnuSave", "Item");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12);
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Customize...", "Customize", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            CreateSubMenus(alMenus, view, form.Name);
        }
        
        /// <summary>
        /// A short list that opens and closes with a separator around buy, sell and combined order
        /// entry; both separators carry the name Separator1.
        /// </summary>
        private void GetMenus(CombinedMarketDepth form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();

            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            alMenus.Add(mnuItem);

            // Same configured-key lookup as in the AlertLog list, with the same result when a key
            // is missing.
            mnuItem = new MenuItemDescription("Buy Order (" + (Shortcut)ConfigurationService.htShortcutKeys["mnuPlaceBuyOrders"] + ")", "mnuBuyOrder", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Sell Order (" + (Shortcut)ConfigurationService.htShortcutKeys["mnuPlaceSellOrders"] + ")", "mnuSellOrder", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // Unlike the buy and sell entries, this one passes its shortcut, CtrlF3, as a
            // constructor argument instead of building it into the label.
            mnuItem = new MenuItemDescription("Combined/Any Order Entry", "mnuCombinedOrder", "Item", Shortcut.CtrlF3);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            alMenus.Add(mnuItem);

            CreateSubMenus(alMenus, view, form.Name);
        }


        /// <summary>
        /// Groups, in order: column and view commands, then modify, cancel and cancel all, then
        /// copy, then the title and status bar toggles, then on-line backup, then Customize,
        /// Unfreeze and Grid; five separators, mnuSeparator1 to mnuSeparator5, split the groups.
        /// </summary>
        private void GetMenus(ExBook form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();

            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            alMenus.Add(mnuItem);

            // The names mnuSizeToFit here and mnuCustomize below differ from SizeToFit and
            // Customize in the VTD and alert log lists, so code that matches items by name sees
            // these as separate entries.
            mnuItem = new MenuItemDescription("Size To Fit", "mnuSizeToFit", "Item");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("View", "mnuView", "Item");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Filter...", "mnuFilter", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator1", "Separator");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Modify", "mnuModify", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Cancel", "mnuCancel", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Cancel All", "mnuCancelAll", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator2", "Separator");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Copy", "mnuCopy", "Item");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator3", "Separator");
            alMenus.Add(mnuItem);

            // TitleBar is left without IsUserMenu while the StatusBar toggle after it sets the
            // flag.
            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("StatusBar", "StatusBar", "Toggle");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator4", "Separator");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("On-line Backup...", "mnuOn-lineBackup", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator5", "Separator");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Customize...", "mnuCustomize", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            // Named mnuUnFreeze here, while the offline-entry list below names its Unfreeze item
            // plain Unfreeze; only IsCommonService is set on either.
            mnuItem = new MenuItemDescription("Unfreeze", "mnuUnFreeze", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            // Grid is the last entry and sets no flags, unlike Customize and Unfreeze before it.
            mnuItem = new MenuItemDescription("Grid", "Grid", "Toggle");
            alMenus.Add(mnuItem);

            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Lays out four groups split by mnuSeparator1 to mnuSeparator3: help, column profile and
        /// view; copy, modify, remove, remove all and unfreeze; load, NSE import and save; then
        /// submit and submit all. Every entry except Unfreeze and the separators is flagged
        /// IsUserMenu.
        /// </summary>
        private void GetMenus(ExOfflineEntry form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();

            mnuItem = new MenuItemDescription("What's This?", "mnuwhat", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("View", "mnuView", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator1", "Separator");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Copy", "mnuCopy", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Modify", "mnuModify", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Remove", "mnuRemove", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Remove All", "mnuRemoveAll", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // Unfreeze is the one entry in this list flagged only IsCommonService and not
            // IsUserMenu.
            mnuItem = new MenuItemDescription("Unfreeze", "Unfreeze", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator2", "Separator");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Load", "mnuLoad", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Import NSE Format", "mnuImportNSE", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // Shares the name mnuSave with the CSV save entry in the VTD and alert log lists, but
            // here the text is plain Save and the item is flagged IsUserMenu.
            mnuItem = new MenuItemDescription("Save", "mnuSave", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator3", "Separator");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Submit", "mnuSubmit", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Submit All", "mnuSubmitAll", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // CreateSubMenus gets the whole list once, after every entry is added; this method
            // keeps no reference to the list afterwards.
            CreateSubMenus(alMenus, view, form.Name);
        }



        #endregion
    }
}
