/*
 * Builds the right-click menu descriptions for the net-position, market-strategy and order-book
 * forms, with one GetMenus overload per form type; C# picks the overload from the type of the form
 * argument. Each overload fills a new ArrayList with MenuItemDescription objects in the order they
 * should appear. It sets IsUserMenu or IsCommonService on some entries and adds empty-text
 * Separator entries between groups. It then passes the list, the view and the form's Name to
 * CreateSubMenus. Every overload reuses the class field mnuItem as a scratch reference. Some
 * shortcuts are fixed Shortcut members, while others are read from
 * ConfigurationService.htShortcutKeys by key name.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using EltaDor.Framework;
using EltaDor.Utility;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.CustomControls;
using EltaDor.Framework.Services;

namespace EltaDor.UI.Controllers
{
    #region class ContextMenuMapper
    /// <summary>
    ///  This class has customized shortcuts & menus specific to the application form.
    /// </summary>  
    internal partial class ContextMenuMapper :BaseContextMenuMapper
    {
        #region Private Methods.

        #region For MyNetPositionIntegratedForm
        /// <summary>
        /// Builds the NetPositionIntegratedForm menu in this order: window placement, freeze
        /// controls, column and sizing items, tree view, trading actions, printing, copy and layout
        /// toggles. CreateSubMenus receives the whole list at the end, so an item's index in
        /// alMenus is its position in the menu. If any earlier line throws, CreateSubMenus is never
        /// reached.
        /// </summary>
        private void GetMenus(EltaDor.UI.Forms.View.NetPositionIntegratedForm form, IBaseView view)
        {
            // A new list is made on each call, so a second build never carries items over from the
            // first. ArrayList keeps insertion order, and that order is the menu order.
            ArrayList alMenus = new ArrayList();


            // mnuItem is a shared field, and each entry gets a new MenuItemDescription before its
            // flags are set. The list stores references, so changing flags on a reused instance
            // would also alter an entry that was already added.
            mnuItem = new MenuItemDescription("Detach Netposition Outside", "mnuOpenOutSide", "Item", System.Windows.Forms.Shortcut.Ctrl2);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Attach Netposition Inside", "mnuOpenInSide", "Item", System.Windows.Forms.Shortcut.Ctrl2);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // This uses the three-argument constructor, so no Shortcut is passed. The third
            // argument makes this a Toggle entry rather than a plain Item.
            mnuItem = new MenuItemDescription("On top of All windows", "mnuAboveAll", "Toggle");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // Called with the partly built list, after the placement items and before Separator1.
            // Any entries it appends therefore take that position, and moving this call moves
            // them.
            CreateFreezeUnFreezeMenu(alMenus);


            // Separators are ordinary entries with empty text and type Separator. Only their
            // position in the list decides where the menu is split into groups.
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            alMenus.Add(mnuItem);


            
            #region For ColumnProfie
            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // Unlike Column Profile above, this entry sets neither IsUserMenu nor IsCommonService.
            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            alMenus.Add(mnuItem);
            #endregion For ColumnProfie

            // The three Size To Fit variants differ in flags. The data-size one gets the fixed F12
            // shortcut and no flag, while the header-size and system-default ones are marked
            // IsCommonService. FilterBar sits between them in this list, so the sizing items are
            // not contiguous.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "mnuSizeToFit", "Item",
                System.Windows.Forms.Shortcut.F12);
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("FilterBar", "mnuFilterBar", "Toggle",
                System.Windows.Forms.Shortcut.CtrlF);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            #region For TreeView display
            // Show and Hide Tree View are two separate Item entries rather than one Toggle.
            mnuItem = new MenuItemDescription("Show Tree View", "mnudisplaytreeview", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            
            mnuItem = new MenuItemDescription("Hide Tree View", "mnuHidetreeview", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For TreeView display

            #region For CreateProfile
            // Uses the name mnuCreateProfile, which the OrdersBookForm list also uses for its
            // Create Profile entry, though the text differs.
            mnuItem = new MenuItemDescription("Open Market Watch with NetPosition Portfolio", "mnuCreateProfile", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For CreateProfile

            mnuItem = new MenuItemDescription("", "mnuSeparator1", "Separator");
            alMenus.Add(mnuItem);

            #region For SquareOff
            // Square-Off Order gets Alt1 and Square-Off Position further down gets Alt2. Partial
            // SquareOff has no shortcut.
            mnuItem = new MenuItemDescription("Square-Off Order", "mnuSquareOff", "Item", System.Windows.Forms.Shortcut.Alt1);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Partial SquareOff [ % Qty ]", "mnuPartialSquareOff", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For SquareOff

            

            #region For NetPositionConversion
            // Product Conversion carries a fixed Ctrl+Shift+X. Buy and Sell below get their keys
            // from configuration instead.
            mnuItem = new MenuItemDescription("Product Conversion", "NetPositionConversion", "Item", System.Windows.Forms.Shortcut.CtrlShiftX);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For NetPositionConversion
            // Reads the buy key from ConfigurationService.htShortcutKeys under mnuPlaceBuyOrders
            // and casts it to Shortcut. There is no fallback, so the entry must be present and
            // convertible by this cast before the menu is built.
            System.Windows.Forms.Shortcut shortcut = (System.Windows.Forms.Shortcut)ConfigurationService.htShortcutKeys["mnuPlaceBuyOrders"];
            // The key appears only in the text, and no shortcut argument is passed to this item.
            // The concatenation calls the enum's ToString, so a configured Shortcut.F2 gives the
            // label "Buy Order (F2)".
            mnuItem = new MenuItemDescription("Buy Order (" + shortcut + ")", "mnuBuyOrder", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            // The same local is reused for the sell key. The buy label was already turned into a
            // string, so overwriting shortcut does not change it.
            shortcut = (System.Windows.Forms.Shortcut)ConfigurationService.htShortcutKeys["mnuPlaceSellOrders"];
            mnuItem = new MenuItemDescription("Sell Order (" + shortcut + ")", "mnuSellOrder", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("RollOver", "mnuRollOver", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            #region For SquareOffPositionWithOutBulkOrder
            // Alt2 here pairs with Alt1 on Square-Off Order above.
            mnuItem = new MenuItemDescription("Square-Off Position", "mnuSquareOffPosition", "Item", System.Windows.Forms.Shortcut.Alt2);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For SquareOffPositionWithOutBulkOrder

            mnuItem = new MenuItemDescription("Enable\u00A0> SquareOffPosition without BulkOrder display", "mnuSquareOffPositionWithOutBulkOrder", "Toggle");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            
            
            mnuItem = new MenuItemDescription("", "mnuSeparator2", "Separator");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Print All...", "mnuPrintAll", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // Print All (NCR) is the only print entry in this list without IsUserMenu.
            mnuItem = new MenuItemDescription("Print All (NCR)...", "mnuPrintAllNCR", "Item");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator3", "Separator");
            alMenus.Add(mnuItem);

            #region For Copy
            mnuItem = new MenuItemDescription("Copy", "Copy", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For Copy
            // TitleBar is flagged IsUserMenu here, while the OrdersBookForm list adds the same
            // toggle without it.
            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator5", "Separator");
            alMenus.Add(mnuItem);

            // Maximize uses Ctrl1 and, like Grid below, sets neither flag in this list.
            mnuItem = new MenuItemDescription("Maximize", "Maximize", "Toggle",
                System.Windows.Forms.Shortcut.Ctrl1);
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Customize...", "mnuCustomize", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Grid", "Grid", "Toggle");
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Save", "mnuSave", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // This is the last step, so every entry above is already in the list when
            // CreateSubMenus gets it. A null form fails here on form.Name, after the list is fully
            // built.
            CreateSubMenus(alMenus, view, form.Name);
        }
        #endregion For MyNetPositionIntegratedForm
        #region For MyNetPositionReport
        /// <summary>
        /// Builds the MyNetPositionReport menu with the same entries, names, flags, shortcuts and
        /// order as the NetPositionIntegratedForm overload. The two lists stay identical only if
        /// they are edited together.
        /// </summary>
        private void GetMenus(EltaDor.UI.Forms.View.MyNetPositionReport form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();


            mnuItem = new MenuItemDescription("Detach Netposition Outside", "mnuOpenOutSide", "Item", System.Windows.Forms.Shortcut.Ctrl2);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Attach Netposition Inside", "mnuOpenInSide", "Item", System.Windows.Forms.Shortcut.Ctrl2);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("On top of All windows", "mnuAboveAll", "Toggle");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // Same position as in the integrated form: after the On top toggle and before
            // Separator1.
            CreateFreezeUnFreezeMenu(alMenus);


            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            alMenus.Add(mnuItem);



            #region For ColumnProfie
            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            alMenus.Add(mnuItem);
            #endregion For ColumnProfie

            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "mnuSizeToFit", "Item",
                System.Windows.Forms.Shortcut.F12);
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("FilterBar", "mnuFilterBar", "Toggle",
                System.Windows.Forms.Shortcut.CtrlF);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            #region For TreeView display
            mnuItem = new MenuItemDescription("Show Tree View", "mnudisplaytreeview", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Hide Tree View", "mnuHidetreeview", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For TreeView display

            #region For CreateProfile
            mnuItem = new MenuItemDescription("Open Market Watch with NetPosition Portfolio", "mnuCreateProfile", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For CreateProfile

            mnuItem = new MenuItemDescription("", "mnuSeparator1", "Separator");
            alMenus.Add(mnuItem);
             
            #region For SquareOff
            mnuItem = new MenuItemDescription("Square-Off Order", "mnuSquareOff", "Item", System.Windows.Forms.Shortcut.Alt1);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Partial SquareOff [ % Qty ]", "mnuPartialSquareOff", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For SquareOff



            #region For NetPositionConversion
            mnuItem = new MenuItemDescription("Product Conversion", "NetPositionConversion", "Item", System.Windows.Forms.Shortcut.CtrlShiftX);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For NetPositionConversion
            // Needs the mnuPlaceBuyOrders entry in ConfigurationService.htShortcutKeys, as the
            // sell lookup below needs mnuPlaceSellOrders. With the same configuration, both
            // net-position lists show identical Buy and Sell labels.
            System.Windows.Forms.Shortcut shortcut = (System.Windows.Forms.Shortcut)ConfigurationService.htShortcutKeys["mnuPlaceBuyOrders"];
            mnuItem = new MenuItemDescription("Buy Order (" + shortcut + ")", "mnuBuyOrder", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            shortcut = (System.Windows.Forms.Shortcut)ConfigurationService.htShortcutKeys["mnuPlaceSellOrders"];
            mnuItem = new MenuItemDescription("Sell Order (" + shortcut + ")", "mnuSellOrder", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("RollOver", "mnuRollOver", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            #region For SquareOffPositionWithOutBulkOrder
            mnuItem = new MenuItemDescription("Square-Off Position", "mnuSquareOffPosition", "Item", System.Windows.Forms.Shortcut.Alt2);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For SquareOffPositionWithOutBulkOrder

            mnuItem = new MenuItemDescription("Enable\u00A0> SquareOffPosition without BulkOrder display", "mnuSquareOffPositionWithOutBulkOrder", "Toggle");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("", "mnuSeparator2", "Separator");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Print All...", "mnuPrintAll", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Print All (NCR)...", "mnuPrintAllNCR", "Item");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator3", "Separator");
            alMenus.Add(mnuItem);

            #region For Copy
            mnuItem = new MenuItemDescription("Copy", "Copy", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For Copy
            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // This separator sets TitleBar apart from the window-level items below.
            mnuItem = new MenuItemDescription("", "mnuSeparator5", "Separator");
            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("Maximize", "Maximize", "Toggle",
                System.Windows.Forms.Shortcut.Ctrl1);
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Customize...", "mnuCustomize", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Grid", "Grid", "Toggle");
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Save", "mnuSave", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            CreateSubMenus(alMenus, view, form.Name);
        }
        #endregion For MyNetPositionReport
        #region For CombinedNetPositionForm
        /// <summary>
        /// Builds the CombinedNetPositionForm menu, a shorter form of the net-position list. It has
        /// no On top toggle, FilterBar, tree view, Market Watch, Partial SquareOff, RollOver or
        /// bulk-order toggle, and it adds an Open NetPosition Report entry.
        /// </summary>
        private void GetMenus(EltaDor.UI.Forms.View.CombinedNetPositionForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();


            mnuItem = new MenuItemDescription("Detach Netposition Outside", "mnuOpenOutSide", "Item", System.Windows.Forms.Shortcut.Ctrl2);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Attach Netposition Inside", "mnuOpenInSide", "Item", System.Windows.Forms.Shortcut.Ctrl2);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // Called right after the two placement items, because this list has no On top toggle.
            CreateFreezeUnFreezeMenu(alMenus);

            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            alMenus.Add(mnuItem);



            #region For ColumnProfie
            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            alMenus.Add(mnuItem);
            #endregion For ColumnProfie

            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "mnuSizeToFit", "Item",
                System.Windows.Forms.Shortcut.F12);
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("", "mnuSeparator2", "Separator");
            alMenus.Add(mnuItem);
            
            // Labelled Square-Off rather than Square-Off Order, but it keeps the mnuSquareOff name
            // and Alt1.
            mnuItem = new MenuItemDescription("Square-Off", "mnuSquareOff", "Item",System.Windows.Forms.Shortcut.Alt1);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            System.Windows.Forms.Shortcut shortcut = (System.Windows.Forms.Shortcut)ConfigurationService.htShortcutKeys["mnuPlaceBuyOrders"];
            mnuItem = new MenuItemDescription("Buy Order (" + shortcut + ")", "mnuBuyOrder", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            shortcut = (System.Windows.Forms.Shortcut)ConfigurationService.htShortcutKeys["mnuPlaceSellOrders"];
            mnuItem = new MenuItemDescription("Sell Order (" + shortcut + ")", "mnuSellOrder", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // Here Square-Off Position comes before Product Conversion, the reverse of the order
            // in the other net-position lists.
            mnuItem = new MenuItemDescription("Square-Off Position", "mnuSquareOffPosition", "Item", System.Windows.Forms.Shortcut.Alt2);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            #region For NetPositionConversion
            mnuItem = new MenuItemDescription("Product Conversion", "NetPositionConversion", "Item", System.Windows.Forms.Shortcut.CtrlShiftX);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For NetPositionConversion

            // The configured key, read under mnuNetpositionIntegrated, is passed as the real
            // shortcut argument. Buy and Sell only show their keys in the label. The cast has no
            // fallback if the entry is absent.
            mnuItem = new MenuItemDescription("Open NetPosition Report", "mnuNetPosition", "Item", (System.Windows.Forms.Shortcut)ConfigurationService.htShortcutKeys["mnuNetpositionIntegrated"]);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator2", "Separator");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Print All...", "mnuPrintAll", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Print All (NCR)...", "mnuPrintAllNCR", "Item");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator3", "Separator");
            alMenus.Add(mnuItem);

            // Named mnuCopy with no IsUserMenu. The other net-position lists add Copy under the
            // name Copy with IsUserMenu set.
            mnuItem = new MenuItemDescription("Copy", "mnuCopy", "Item");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator5", "Separator");
            alMenus.Add(mnuItem);


            mnuItem = new MenuItemDescription("Maximize", "Maximize", "Toggle",
                System.Windows.Forms.Shortcut.Ctrl1);
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Customize...", "mnuCustomize", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Grid", "Grid", "Toggle");
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Save", "mnuSave", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            CreateSubMenus(alMenus, view, form.Name);
        }
        #endregion For CombinedNetPositionForm

        #region For Startegy
        /// <summary>
        /// Builds the MarketStrategy menu, which holds only the FilterBar toggle on Ctrl+F.
        /// CreateSubMenus still gets the list, the view and form.Name, the same call as for the
        /// larger menus.
        /// </summary>
        private void GetMenus(EltaDor.UI.Forms.View.MarketStrategy form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();

            #region For Filterbar
            mnuItem = new MenuItemDescription("FilterBar", "mnuFilterBar", "Toggle",
                System.Windows.Forms.Shortcut.CtrlF);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For Filterbar
            CreateSubMenus(alMenus, view, form.Name);
        }
        #endregion For Strategy 
        #region For Order Book
        /// <summary>
        /// Builds the OrdersBookForm menu in this order: placement and freeze items, column profile
        /// and view, order actions (modify, bulk modify, cancels, remarks), text conversion, layout
        /// toggles, sizing, then profile, grid, save and print entries. Several entries here carry
        /// IsCommonService, some together with IsUserMenu.
        /// </summary>
        private void GetMenus(EltaDor.UI.Forms.Orders.OrdersBookForm form, IBaseView view)
        {
            ArrayList alMenus = new ArrayList();


            // The text names the Order Book, but the names mnuOpenOutSide and mnuOpenInSide and
            // the Ctrl2 shortcut match the net-position menus.
            mnuItem = new MenuItemDescription("Detach Order Book Outside", "mnuOpenOutSide", "Item", System.Windows.Forms.Shortcut.Ctrl2);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Attach Order Book Inside", "mnuOpenInSide", "Item", System.Windows.Forms.Shortcut.Ctrl2);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("On top of All windows", "mnuAboveAll", "Toggle");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // Placed as in the net-position menus. This list also adds a separate Unfreeze item
            // further down.
            CreateFreezeUnFreezeMenu(alMenus);

            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            alMenus.Add(mnuItem);

            #region For ColumnProfie
            // Column Profile sets both IsUserMenu and IsCommonService here, while the net-position
            // lists set only IsUserMenu. Save Column Profile gets IsCommonService here, where
            // those lists set no flag.
            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true; 
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);
            #endregion For ColumnProfie
            
            #region For ViewType
            // View is a plain Item with no shortcut.
            mnuItem = new MenuItemDescription("View", "mnuView", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For ViewType

            #region For QuickFilter
            mnuItem = new MenuItemDescription("Filter...", "mnuFilter", "Item",
                System.Windows.Forms.Shortcut.CtrlC);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For QuickFilter

            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            alMenus.Add(mnuItem);

            #region For Modify
            // Modify, Cancel Order and Cancel All pass configured shortcuts read under mnuModify,
            // mnuCancel and mnuCancelAll. Each of these entries must be present, because the casts
            // have no fallback.
            mnuItem = new MenuItemDescription("Modify", "mnuModify", "Item",
                (System.Windows.Forms.Shortcut)ConfigurationService.htShortcutKeys["mnuModify"]);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For Modify
            #region For Bulk Order Modification
            mnuItem = new MenuItemDescription("Bulk Modify Orders", "mnuBulkOrder", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For Buld Modification

            #region For Cancel
            mnuItem = new MenuItemDescription("Cancel Order", "mnuCancel", "Item",
                (System.Windows.Forms.Shortcut)ConfigurationService.htShortcutKeys["mnuCancel"]);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For Cancel

            #region For Cancel All
            mnuItem = new MenuItemDescription("Cancel All", "mnuCancelAll", "Item",
                (System.Windows.Forms.Shortcut)ConfigurationService.htShortcutKeys["mnuCancelAll"]);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For Cancel All

            // The limit and stop-loss cancels use fixed Shift+F5 and Shift+F6 instead of
            // configured keys. The bare Shortcut resolves to System.Windows.Forms.Shortcut through
            // the using directive.
            mnuItem = new MenuItemDescription("Cancel All Limit Orders", "mnuCancelAllLimitOrder", "Item",
               Shortcut.ShiftF5);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Cancel All Stoploss Orders", "mnuCancelAllStopLossOrder", "Item",
               Shortcut.ShiftF6);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            #region For UpdateRemarks
            mnuItem = new MenuItemDescription("Update User Remarks", "mnuUpdateRemarks", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            #endregion For UpdateRemarks

            mnuItem = new MenuItemDescription("", "Separator2", "Separator");
            alMenus.Add(mnuItem);

            // Convert To Text stands alone between Separator2 and Separator3.
            mnuItem = new MenuItemDescription("Convert To Text", "mnuConvertToText", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            
            mnuItem = new MenuItemDescription("", "Separator3", "Separator");
            alMenus.Add(mnuItem);
            // TitleBar is added here with neither flag set, unlike StatusBar just after it.
            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("StatusBar", "StatusBar", "Toggle");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            
            // In this list all three Size To Fit entries, including the F12 one, are marked
            // IsCommonService.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "mnuSizeToFit", "Item",System.Windows.Forms.Shortcut.F12);
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("FilterBar", "mnuFilterBar", "Toggle", System.Windows.Forms.Shortcut.CtrlF);
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator4", "Separator");
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Maximize", "Maximize", "Toggle",
                System.Windows.Forms.Shortcut.Ctrl1);
            alMenus.Add(mnuItem);
            // Named Customize rather than mnuCustomize as in the other menus, and flagged with
            // both IsUserMenu and IsCommonService.
            mnuItem = new MenuItemDescription("Customize...", "Customize", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true; 
            alMenus.Add(mnuItem);

            mnuItem = new MenuItemDescription("Create Profile", "mnuCreateProfile", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);

            // A plain Unfreeze Item marked IsCommonService. It is added in addition to anything
            // CreateFreezeUnFreezeMenu appended near the top.
            mnuItem = new MenuItemDescription("Unfreeze", "Unfreeze", "Item");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);

            // Grid is IsCommonService here, whereas the net-position lists set no flag on it.
            mnuItem = new MenuItemDescription("Grid", "Grid", "Toggle");
            mnuItem.IsCommonService = true;
            alMenus.Add(mnuItem);
            mnuItem = new MenuItemDescription("Save", "mnuSave", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);
            // PrintReport, named mnuPrint, is the last entry and ends this menu. The net-position
            // lists end with Save instead.
            mnuItem = new MenuItemDescription("PrintReport", "mnuPrint", "Item");
            mnuItem.IsUserMenu = true;
            alMenus.Add(mnuItem);            

            // After this call mnuItem still refers to the PrintReport entry, because the field is
            // not reset.
            CreateSubMenus(alMenus, view, form.Name);
        }
        #endregion For Order Book
        #endregion
    }
    #endregion class ContextMenuMapper
}
