/*
 * Builds the right-click menu layouts for trade-history, trade-report, market-picture,
 * market-depth, market-statistics and order-instruction windows. Each form-specific GetMenus
 * overload appends MenuItemDescription entries to a fresh ArrayList, then hands the list to
 * CreateSubMenus with the view and the form's Name. Every entry has a caption, an ID, a kind
 * ("Item", "Separator" or "Toggle"), an optional keyboard Shortcut, and the IsUserMenu and
 * IsCommonService flags. All overloads except GetOrderInstructionMenus reuse the class member
 * mnuItem as scratch space, so each one builds a whole new list on every call and keeps no state
 * between calls.
 */
using System;
using System.Collections;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using System.Windows.Forms;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;


namespace EltaDor.UI.Controllers
{
    partial class ContextMenuMapper : EltaDor.Framework.Services.BaseContextMenuMapper
    {
       

        /// <summary>
        /// The overloads differ only in the type of the form parameter, so C# picks one from the
        /// argument's compile-time type; a caller holding a plain Form reference will not reach
        /// this overload. This form has the largest layout in the file, and `form` is read only for
        /// its Name.
        /// </summary>
        private void GetMenus(PreviousTradeForm form, IBaseView view)
        {


            // A new list on every call, so rebuilding the menu never carries over entries from an
            // earlier build. Entries reach CreateSubMenus in the order they are added here.
            ArrayList alMenus = new ArrayList();


            // mnuItem is not a local; it is reassigned with a new MenuItemDescription before every
            // Add. Each list slot therefore holds its own object, and setting a flag only changes
            // the entry that was just created.
            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item"); mnuItem.IsCommonService = true;
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // This overload and ModifiedCancelledTrades use the ID "mnuSaveColProfile", while the
            // report, history and statistics overloads use "mnuSaveColumnProfile". Copy an entry
            // between overloads only together with the ID the target form handles.
            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColProfile", "Item");

            alMenus.Add(mnuItem);

            // The ID here is "menuFilter", while OrderHistoryDetails and TradeModifyReport use
            // "mnuFilter" for the same caption.
            mnuItem = new MenuItemDescription("Filter...", "menuFilter", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);


            // A separator is written as caption "-", an empty ID and kind "Separator". In this
            // overload separators leave both flags at their defaults.
            mnuItem = new MenuItemDescription("-", "", "Separator");
            alMenus.Add(mnuItem);

            // The OnLine Backup item and the separator after it are added together or not at all.
            // This keeps the separator count steady: when the setting is off, the earlier
            // separator leads straight to "Convert to text format".
            if (ConfigurationService.IsOnlineBackup())
            {
                mnuItem = new MenuItemDescription("OnLine Backup", "mnuOnlineBackup", "Item"); mnuItem.IsUserMenu = true;
                alMenus.Add(mnuItem);

                mnuItem = new MenuItemDescription("-", "", "Separator");
                alMenus.Add(mnuItem);
            }

            mnuItem = new MenuItemDescription("Convert to text format", "mnuConvertToText", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("-", "", "Separator");
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Create Profile", "mnuCreateProfile", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");
            alMenus.Add(mnuItem);

            // "Toggle" is the third kind used in this file. The TitleBar toggle here is not marked
            // IsUserMenu, but the StatusBar toggle below is.
            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");

            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("StatusBar", "StatusBar", "Toggle");

            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);


            // F12 is attached only to the data-size variant. Every overload that has a Size To Fit
            // entry gives it Shortcut.F12.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "mnuSizeToFit", "Item", Shortcut.F12);

            alMenus.Add(mnuItem);

            // The header-size and system-default variants are marked IsCommonService and carry no
            // shortcut. They use the plain IDs "SizeToFitColumn" and "SizeToFitDefault" in every
            // overload that has them.
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item"); mnuItem.IsCommonService = true;

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item"); mnuItem.IsCommonService = true;

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Filter Bar", "mnuFilterBar", "Item");

            mnuItem.IsUserMenu = true; alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("-", "", "Separator");

            alMenus.Add(mnuItem);


            // Copy uses "mnuCopy" here, but "mnu5" in OrderHistoryDetails and TradeModifyReport.
            mnuItem = new MenuItemDescription("Copy", "mnuCopy", "Item");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Customize...", "Customize", "Item"); mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");
            alMenus.Add(mnuItem);
            // Modify and Cancel are IsUserMenu items. Unfreeze and Group By, which follow, keep
            // the default flags.
            mnuItem = new MenuItemDescription("Modify", "mnuModify", "Item"); mnuItem.IsUserMenu = true; ;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Cancel", "mnuCancel", "Item"); mnuItem.IsUserMenu = true; ;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Unfreeze", "mnuUnFreeze", "Item"); 
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Group By", "mnuGroupBy", "Item"); 
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Refresh", "mnuRefresh", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Grid", "Grid", "Toggle");

            alMenus.Add(mnuItem);








            // Only this overload uses the caption "Save in csv format". The report overloads give
            // the same ID "mnuSave" the caption "Save".
            mnuItem = new MenuItemDescription("Save in csv format", "mnuSave", "Item"); mnuItem.IsUserMenu = true;

            alMenus.Add(mnuItem);


            // Nothing is returned; the built list's only outlet is this call. The form contributes
            // just its Name, which goes with the list and the view.
            CreateSubMenus(alMenus, view, form.Name);


        }

        /// <summary>
        /// A smaller PreviousTradeForm layout. It has no Filter..., no header-size or
        /// system-default Size To Fit, no Copy and no csv save, and it ends at Grid.
        /// </summary>
        private void GetMenus(ModifiedCancelledTradesForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();


            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item"); mnuItem.IsCommonService = true;
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColProfile", "Item");

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");
            alMenus.Add(mnuItem);

            

            // The same online-backup gate as in PreviousTradeForm, so both trade lists gain or
            // lose the pair together.
            if (ConfigurationService.IsOnlineBackup())
            {
                mnuItem = new MenuItemDescription("OnLine Backup", "mnuOnlineBackup", "Item"); mnuItem.IsUserMenu = true;
                alMenus.Add(mnuItem);

                mnuItem = new MenuItemDescription("-", "", "Separator");
                alMenus.Add(mnuItem);
            }
            mnuItem = new MenuItemDescription("Convert to text format", "mnuConvertToText", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("-", "", "Separator");
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Create Profile", "mnuCreateProfile", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");

            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("StatusBar", "StatusBar", "Toggle");

            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);


            // Only the data-size Size To Fit entry appears here, keeping mnuSizeToFit with F12.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "mnuSizeToFit", "Item", Shortcut.F12);

            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("Filter Bar", "mnuFilterBar", "Item");

            mnuItem.IsUserMenu = true; alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");

            alMenus.Add(mnuItem);


            // Customize keeps the ID "Customize" here and in PreviousTradeForm; the report, market
            // and statistics overloads use "mnuCustomize".
            mnuItem = new MenuItemDescription("Customize...", "Customize", "Item"); mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;

            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("-", "", "Separator");
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Modify", "mnuModify", "Item"); mnuItem.IsUserMenu = true; ;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Cancel", "mnuCancel", "Item"); mnuItem.IsUserMenu = true; ;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Unfreeze", "mnuUnFreeze", "Item"); 
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Group By", "mnuGroupBy", "Item"); 
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Refresh", "mnuRefresh", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Grid", "Grid", "Toggle");

            alMenus.Add(mnuItem);
           



            CreateSubMenus(alMenus, view, form.Name);

        }


        /// <summary>
        /// Report-style layout. It is the same as TradeModifyReport except for the freeze entries
        /// at the top, the separator after them and the FilterBar toggle.
        /// </summary>
        private void GetMenus(OrderHistoryDetailsForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();

          
            // CreateFreezeUnFreezeMenu receives the same list before anything else is added, so
            // whatever it appends comes first in this menu. A separate Unfreeze item is still
            // added further down.
            CreateFreezeUnFreezeMenu(alMenus);

           

          

            // This separator has an empty caption and the ID "Separator1", unlike the "-"/empty-ID
            // form used elsewhere. Any code that finds separators by caption or ID will treat it
            // differently.
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Filter...", "mnuFilter", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);


            // Here FilterBar is a Toggle bound to Ctrl+F. PreviousTradeForm and
            // ModifiedCancelledTrades add "Filter Bar" as a plain Item with no shortcut.
            mnuItem = new MenuItemDescription("FilterBar", "mnuFilterBar", "Toggle", Shortcut.CtrlF); mnuItem.IsUserMenu = true;

            alMenus.Add(mnuItem);

            // In this overload and in the market and statistics overloads, separators are marked
            // IsUserMenu. The two trade-list overloads leave them unmarked.
            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);



            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item"); mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;

            alMenus.Add(mnuItem);

            // The ID is "mnuSaveColumnProfile", the longer form also used by TradeModifyReport and
            // the statistics overloads.
            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");

            alMenus.Add(mnuItem);
          

            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "mnuSizeToFit", "Item", Shortcut.F12);

            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item"); mnuItem.IsCommonService = true;

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item"); mnuItem.IsCommonService = true;

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Customize...", "mnuCustomize", "Item"); mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);



            // Unfreeze sits between Customize and the Reason group with default flags. It keeps
            // the same "mnuUnFreeze" ID used by the trade-list overloads.
            mnuItem = new MenuItemDescription("Unfreeze", "mnuUnFreeze", "Item"); 
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // Reason appears only in the two report overloads, fenced by IsUserMenu separators on
            // both sides.
            mnuItem = new MenuItemDescription("Reason", "mnuReason", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Refresh", "mnuRefresh", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // The Copy entry here has the ID "mnu5", not "mnuCopy".
            mnuItem = new MenuItemDescription("Copy", "mnu5", "Item");
            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // The three toggles in this overload use "mnu"-prefixed IDs (mnuTitleBar,
            // mnuStatusBar, mnuGrid). The trade-list overloads use the bare TitleBar, StatusBar
            // and Grid IDs.
            mnuItem = new MenuItemDescription("TitleBar", "mnuTitleBar", "Toggle");

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("StatusBar", "mnuStatusBar", "Toggle");

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Grid", "mnuGrid", "Toggle");

            alMenus.Add(mnuItem);

            

            // Save and PrintReport close the menu and are the only entries after the toggles.
            mnuItem = new MenuItemDescription("Save", "mnuSave", "Item"); mnuItem.IsUserMenu = true;

            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("PrintReport", "mnuPrint", "Item"); mnuItem.IsUserMenu = true;

            alMenus.Add(mnuItem);

           

            CreateSubMenus(alMenus, view, form.Name);

        }

        /// <summary>
        /// The OrderHistoryDetails layout minus the freeze block, its leading separator and the
        /// FilterBar toggle. It starts directly with Filter....
        /// </summary>
        private void GetMenus(TradeModifyReport form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();

            // Filter... uses "mnuFilter", matching OrderHistoryDetails.
            mnuItem = new MenuItemDescription("Filter...", "mnuFilter", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);



            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item"); mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");

            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "mnuSizeToFit", "Item", Shortcut.F12);

            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item"); mnuItem.IsCommonService = true;

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item"); mnuItem.IsCommonService = true;

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Customize...", "mnuCustomize", "Item"); mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);



            mnuItem = new MenuItemDescription("Unfreeze", "mnuUnFreeze", "Item");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Reason", "mnuReason", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Refresh", "mnuRefresh", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Copy", "mnu5", "Item");
            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("TitleBar", "mnuTitleBar", "Toggle");

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("StatusBar", "mnuStatusBar", "Toggle");

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Grid", "mnuGrid", "Toggle");

            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("Save", "mnuSave", "Item"); mnuItem.IsUserMenu = true;

            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("PrintReport", "mnuPrint", "Item"); mnuItem.IsUserMenu = true;

            alMenus.Add(mnuItem);

            CreateSubMenus(alMenus, view, form.Name);

        }

        /// <summary>
        /// Market picture layout with a market-analysis block. It differs from MarketPicture by
        /// adding two analysis toggles, putting Size To Fit before the order entries and leaving
        /// out Customize.
        /// </summary>
        private void GetMenus(AdvanceMarketPicture form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();

            // Detach and Attach are both offered regardless of the window's current placement, and
            // both are given Shortcut.Ctrl2.
            mnuItem = new MenuItemDescription("Detach MarketPicture Outside", "mnuOpenOutSide", "Item", Shortcut.Ctrl2); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Attach MarketPicture Inside", "mnuOpenInSide", "Item", Shortcut.Ctrl2); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // A Toggle, so the entry carries an on/off state rather than acting once.
            mnuItem = new MenuItemDescription("On top of All windows", "mnuAboveAll", "Toggle"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("Size To Fit", "SizeToFit", "Item", Shortcut.F12); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);


            // The caption's bracketed key text is read from ConfigurationService.htShortcutKeys
            // under "mnuPlaceBuyOrders" when the menu is built. For example, if that mapping gives
            // "F1", the caption is "Buy Order (F1)". The key is only shown in the text; no
            // Shortcut is attached, and the caption stays as built until the menu is rebuilt.
            mnuItem = new MenuItemDescription("Buy Order (" + ConfigurationService.htShortcutKeys["mnuPlaceBuyOrders"] + ")", "mnuBuyOrder", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Sell Order (" + ConfigurationService.htShortcutKeys["mnuPlaceSellOrders"] + ")", "mnuSellOrder", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            // The Fast Order Entry caption takes its key text from "mnuFastOrderEntryEquity", but
            // the entry's own ID is "mnuFastBuyOrder".
            mnuItem = new MenuItemDescription("Fast Order Entry (" + ConfigurationService.htShortcutKeys["mnuFastOrderEntryEquity"] + ")", "mnuFastBuyOrder", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);


            // The two market-analysis toggles appear only in this overload.
            mnuItem = new MenuItemDescription("Reports-Chart-Market Analysis Panel", "mnuDisplayTrendInd", "Toggle"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Enable Market Analysis", "mnuMarketAnalysis", "Toggle"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);


            // TitleBar is the last entry and the only one here left at default flags.
            mnuItem = new MenuItemDescription("TitleBar", "mnuTitleBar", "Toggle");

            alMenus.Add(mnuItem);


            CreateSubMenus(alMenus, view, form.Name);

        }

        /// <summary>
        /// Picks up Customize after the order entries, and Size To Fit moves to the end beside
        /// TitleBar.
        /// </summary>
        private void GetMenus(MarketPicture form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();

            mnuItem = new MenuItemDescription("Detach MarketPicture Outside", "mnuOpenOutSide", "Item", Shortcut.Ctrl2); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Attach MarketPicture Inside", "mnuOpenInSide", "Item", Shortcut.Ctrl2); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("On top of All windows", "mnuAboveAll", "Toggle"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Buy Order (" + ConfigurationService.htShortcutKeys["mnuPlaceBuyOrders"] + ")", "mnuBuyOrder", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Sell Order (" + ConfigurationService.htShortcutKeys["mnuPlaceSellOrders"] + ")", "mnuSellOrder", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Fast Order Entry (" + ConfigurationService.htShortcutKeys["mnuFastOrderEntryEquity"] + ")", "mnuFastBuyOrder", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);



            // Customize is marked both IsUserMenu and IsCommonService, as it is in every overload
            // that has it.
            mnuItem = new MenuItemDescription("Customize...", "mnuCustomize", "Item"); mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Size To Fit", "SizeToFit", "Item", Shortcut.F12); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("TitleBar", "mnuTitleBar", "Toggle");

            alMenus.Add(mnuItem);


            CreateSubMenus(alMenus, view, form.Name);

        }

        /// <summary>
        /// Menu for the mini market picture while it is docked in the main window, offering an
        /// undock and a dock-side entry.
        /// </summary>
        private void GetMenus(MainForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();


            mnuItem = new MenuItemDescription("Undock Mini Market Picture", "mnuMiniMDepthUndock", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Dock Left", "mnuDockLocation", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Size To Fit", "SizeToFit", "Item", Shortcut.F12); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // Unlike the market-picture and market-depth overloads, these captions are fixed text
            // with F1 and F2 written in, not read from htShortcutKeys. They stay the same even if
            // the key mapping changes.
            mnuItem = new MenuItemDescription("Buy Order (F1)", "mnuBuyOrder", "Item"); mnuItem.IsUserMenu = true; alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Sell Order (F2)", "mnuSellOrder", "Item"); mnuItem.IsUserMenu = true; alMenus.Add(mnuItem);

            CreateSubMenus(alMenus, view, form.Name);
        }
        /// <summary>
        /// Counterpart of the MainForm menu for the undocked depth window. Its first entry uses the
        /// ID "mnuMiniMDepthDock", the reverse of "mnuMiniMDepthUndock".
        /// </summary>
        private void GetMenus(MarketDepth form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();


            // The only entry here without a counterpart in the MainForm menu. The buy and sell
            // entries below read their key text from htShortcutKeys.
            mnuItem = new MenuItemDescription("Dock Mini Market Picture", "mnuMiniMDepthDock", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit", "SizeToFit", "Item", Shortcut.F12); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Buy Order (" + ConfigurationService.htShortcutKeys["mnuPlaceBuyOrders"] + ")", "mnuBuyOrder", "Item"); mnuItem.IsUserMenu = true; alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Sell Order (" + ConfigurationService.htShortcutKeys["mnuPlaceSellOrders"] + ")", "mnuSellOrder", "Item"); mnuItem.IsUserMenu = true; alMenus.Add(mnuItem);

            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// Statistics layout made of column-profile entries, a portfolio launcher, two Size To Fit
        /// variants, TitleBar and Customize. MostActiveSecuritiesForm repeats it with only the
        /// launcher caption changed.
        /// </summary>
        private void GetMenus(TopGainersAndLosersForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();

            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item"); mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");

            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);


            // The caption opens a market watch, but the ID is "mnuCreateProfile", the same ID the
            // trade-list overloads give to "Create Profile". The form's handler for that ID
            // decides what happens.
            mnuItem = new MenuItemDescription("Open Market Watch with Top Gainers/Losers Portfolio", "mnuCreateProfile", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);


            // In this family the data-size variant uses the ID "SizeToFit" and is marked
            // IsCommonService. The trade and report overloads use "mnuSizeToFit" and do not set
            // that flag.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12); mnuItem.IsCommonService = true; alMenus.Add(mnuItem); ;
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item"); mnuItem.IsCommonService = true; alMenus.Add(mnuItem); ;
            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("TitleBar", "mnuTitleBar", "Toggle");

            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Customize...", "mnuCustomize", "Item"); mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// The smallest statistics layout: one launcher, a separator and the two Size To Fit
        /// variants, with no column-profile, TitleBar or Customize entries.
        /// </summary>
        private void GetMenus(Day52WeekHighLow form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();


            // The launcher here has its own ID, "mnuOpenMWatch", not the "mnuCreateProfile" shared
            // by the gainers and most-active menus.
            mnuItem = new MenuItemDescription("Open Market Watch with 52 Week High/Low Portfolio", "mnuOpenMWatch", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);




            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12); mnuItem.IsCommonService = true; alMenus.Add(mnuItem); ;
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item"); mnuItem.IsCommonService = true; alMenus.Add(mnuItem); ;

            CreateSubMenus(alMenus, view, form.Name);
        }

        /// <summary>
        /// The Top Gainers list with the Most Active Securities portfolio entry.
        /// </summary>
        private void GetMenus(MostActiveSecuritiesForm form, IBaseView view)
        {
            // Entry for entry, this matches the TopGainersAndLosersForm list in flags, IDs and
            // order, with the double semicolons dropped.
            ArrayList alMenus = new ArrayList();

            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item"); mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            // Same ID as the gainers launcher, so both forms must handle "mnuCreateProfile" to
            // open their own portfolio.
            mnuItem = new MenuItemDescription("Open Market Watch with Most Active Securities Portfolio", "mnuCreateProfile", "Item"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12); mnuItem.IsCommonService = true; alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item"); mnuItem.IsCommonService = true; alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("-", "", "Separator"); mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("TitleBar", "mnuTitleBar", "Toggle");
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Customize...", "mnuCustomize", "Item"); mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            CreateSubMenus(alMenus, view, form.Name);
        }
       
        

        /// <summary>
        /// Builds the context menu for the order instruction book and the order pool. OIBookForm and
        /// OrderPool show, hide and handle these entries by their IDs; they tick FilterBar, TitleBar
        /// and Grid on load.
        /// </summary>
        private void GetOrderInstructionMenus(Form form, IBaseView view)
        {
            // Unlike the other overloads, this one adds entries through AddMenu and never touches
            // mnuItem.
            ArrayList alMenus = new ArrayList();
            // Each inner array is a caption/ID pair: entry[0] becomes the caption and entry[1] the
            // ID. Array order is menu order, and all fifteen are added as Items with the same two
            // flag arguments. For example, { "Accept", "mnuAccepted" } gives the caption "Accept"
            // with the ID "mnuAccepted". To add an action, insert a pair at the wanted position.
            foreach (string[] entry in new string[][] { new[] { "Pick", "mnuPick" }, new[] { "Pick Selected", "mnuPickSelected" },
                new[] { "Unpick", "mnuUnpick" }, new[] { "Accept", "mnuAccepted" }, new[] { "Modify", "mnuModify" }, new[] { "Slice", "mnuSlice" },
                new[] { "Reject", "mnuRejected" }, new[] { "Cancel", "mnuCancel" }, new[] { "Cancel All", "mnuCancelAll" },
                new[] { "Order Book", "mnuOrderBook" }, new[] { "Underlying Orders", "mnuUnderlyingOrder" }, new[] { "Trade Book", "mnuTradeBook" },
                new[] { "OI History", "mnuOIHistory" }, new[] { "Adhoc Request", "mnuAdhocRequest" }, new[] { "Suitability Check", "mnuSuitabilityCheck" } })
                AddMenu(alMenus, entry[0], entry[1], "Item", true, false);
            // This single separator splits the fifteen action items from the view controls that
            // follow.
            AddMenu(alMenus, "-", "", "Separator", true, false);
            // FilterBar and Size To Fit pass their Shortcut as AddMenu's last argument, giving
            // Ctrl+F and F12 as in the other overloads.
            AddMenu(alMenus, "FilterBar", "mnuFilterBar", "Toggle", true, false, Shortcut.CtrlF);
            AddMenu(alMenus, "Size To Fit", "SizeToFit", "Item", true, false, Shortcut.F12);
            AddMenu(alMenus, "TitleBar", "TitleBar", "Toggle", true, false);
            // Grid is the only entry here whose first flag argument is false; every other AddMenu
            // call in this method passes true.
            AddMenu(alMenus, "Grid", "Grid", "Toggle", false, false);

            // The form is typed as Form so OIBookForm and OrderPool can share this builder. Only
            // its Name is used.
            CreateSubMenus(alMenus, view, form.Name);
        }
    }
  
   
}
