/*
 * Builds the context menu definitions for the margin report, bulk order upload, basket and
 * systematic investment plan forms. Each GetMenus overload is chosen by the static type of the
 * form argument. It fills a fresh ArrayList with MenuItemDescription entries in the order they
 * should appear, then hands that list, the view and the form's Name to CreateSubMenus. Every entry
 * is built in the shared mnuItem field and then added. A new object is assigned before each Add,
 * so the list holds distinct entries even though the field is reused. CreateFreezeUnFreezeMenu is
 * the one shared step: it appends the two column freeze entries at whatever point a caller invokes
 * it.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;


using EltaDor.UI.Forms.View;
using EltaDor.Framework.Services;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework;
using EltaDor.Utility;
using EltaDor.UI.Forms;
// UI Work
using EltaDor.UI.Forms.BulkOrders;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Forms.Tools;



namespace EltaDor.UI.Controllers
{
    //-----------------------------------------------------------------------------------
    // Class ContextMenuMapper

    /// <summary>
    /// Maps Context menus against controls. This file resides in Controllers.
    /// It is a good practice to see the menus' GUI actions i.e his event mappings in this file.
    /// </summary>    
    internal partial class ContextMenuMapper : BaseContextMenuMapper
    {
        /// <summary>
        /// Margin report menu, in this order: the freeze entries, the two report entries, the
        /// column profile entries, the window toggles, the sizing entries, the grid toggle and the
        /// CSV save, with separators between groups. In every constructor call in this file, the
        /// first argument is the caption shown, the second is the identifier, the third is the kind
        /// (Item, Toggle or Separator), and an optional fourth binds a Shortcut.
        /// </summary>
        private void GetMenus(ClientMarginReportForm form, EltaDor.Framework.Interfaces.IBaseView view)
        {
            ArrayList arrMenuItemList = new ArrayList();
            // This is called before anything else is added, so the two freeze entries head this
            // menu.
            CreateFreezeUnFreezeMenu(arrMenuItemList);

            mnuItem = new MenuItemDescription("Margin Details Report", "mnuMarginDetail", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Margin Utilization Report", "mnuExposureDetail", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            // Separators in this method have an empty caption and a named identifier. The basket
            // and bulk upload menus instead use a dash caption with an empty identifier, still of
            // kind Separator.
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnu2", "Separator");
            arrMenuItemList.Add(mnuItem);

            // Maximize is a Toggle rather than an Item and gets Ctrl+1 through the fourth
            // constructor argument.
            mnuItem = new MenuItemDescription("Maximize", "Maximize", "Toggle", Shortcut.Ctrl1);
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Customize...", "mnuCustomize", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Unfreeze", "Unfreeze", "Item");
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnu2", "Separator");
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            arrMenuItemList.Add(mnuItem);

            // The identifier here is mnuSizeToFit, while the other forms in this file use
            // SizeToFit for the same caption and F12 binding. Code that matches on the identifier
            // therefore sees these as different entries.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "mnuSizeToFit", "Item", Shortcut.F12);            
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Grid", "mnuGrid", "Toggle");
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save in csv format", "mnuSave", "Item");
            arrMenuItemList.Add(mnuItem);

            // form.Name is read only here, after the whole list is built. A null form therefore
            // throws NullReferenceException on this line, not earlier; the same holds for every
            // overload in this file.
            CreateSubMenus(arrMenuItemList, view, form.Name);
        }

        /// <summary>
        /// Bulk order upload menu, in this order: the freeze entries, help, the column profile
        /// entries, the row actions, the Import entries, Save, and the submit actions, with dash
        /// separators between groups. Most entries carry IsUserMenu. Column Profile, Unfreeze and
        /// the two freeze entries also carry IsCommonService.
        /// </summary>
        private void GetMenus(BulkOrderUploadForm form, EltaDor.Framework.Interfaces.IBaseView view)
        {
            ArrayList arrMenuItemList = new ArrayList();
            CreateFreezeUnFreezeMenu(arrMenuItemList);

            // This separator is built without IsUserMenu, unlike the dash separators that follow
            // it in this method.
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");

            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("What's This?", "mnuWhat", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            // A dash caption with an empty identifier marks a separator; the Separator kind in the
            // third argument is what classifies it.
            mnuItem = new MenuItemDescription("-", "", "Separator");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Copy", "Copy", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            // Modify gets no shortcut. The configured mnuModify key is given to the Bulk Order
            // Modification entry below instead.
            mnuItem = new MenuItemDescription("Modify", "Modify", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            // The shortcut comes from the configured shortcut table under the mnuModify key rather
            // than a fixed Shortcut value, so changing that setting changes this binding. The
            // value found there must convert to Shortcut, or this line fails before the menu is
            // handed on.
            mnuItem = new MenuItemDescription("Bulk Order Modification", "Bulk Order Modification", "Item"
                , (Shortcut)ConfigurationService.htShortcutKeys["mnuModify"]);
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Remove", "Remove", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Remove All", "RemoveAll", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            // Unfreeze carries IsCommonService here, unlike the Unfreeze entry in the margin
            // report menu, which has no flags.
            mnuItem = new MenuItemDescription("Unfreeze", "Unfreeze", "Item");
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Load", "Load", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Import BSE Format", "Import BSE Format", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Import NSE Format", "Import NSE Format", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            // The identifier spells derivatives in lowercase while the caption capitalises it, so
            // anything matching this entry by identifier must use the lowercase form.
            mnuItem = new MenuItemDescription("Import NSE Derivatives Format", "Import NSE derivatives Format", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            // The caption holds two spaces before Format while the identifier holds one, so the
            // two strings cannot be used interchangeably.
            mnuItem = new MenuItemDescription("Import CDNSE  Format", "Import CDNSE Format", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            
            mnuItem = new MenuItemDescription("Import MCX File", "Import MCX File", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Import NCDEX Format", "Import NCDEX Format", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save", "Save", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Submit", "Submit", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Submit All", "SubmitAll", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            // The list ends with a separator, so the last entry passed to CreateSubMenus for this
            // form is of kind Separator.
            mnuItem = new MenuItemDescription("-", "", "Separator");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            CreateSubMenus(arrMenuItemList, view, form.Name);
        }

        /// <summary>
        /// Basket trading menu, with no freeze entries. In order: help, the column profile and
        /// sizing entries, Load Basket, Modify and Refresh, the two submit actions, then the
        /// TitleBar toggle and Customize. Save Column Profile is flagged IsCommonService here,
        /// while the margin and bulk upload menus leave it unflagged.
        /// </summary>
        private void GetMenus(BasketTradingForm form, EltaDor.Framework.Interfaces.IBaseView view)
        {
            ArrayList arrMenuItemList = new ArrayList();

            mnuItem = new MenuItemDescription("What's This?", "mnuWhat", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            // This uses the SizeToFit identifier with F12, the same pairing as the investment plan
            // menus below.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12);            
            arrMenuItemList.Add(mnuItem);
            

            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            // The identifier is mnuLoadBasket, while the basket management menu uses Load Basket
            // for the same caption, so the two entries are distinguished by identifier.
            mnuItem = new MenuItemDescription("Load Basket", "mnuLoadBasket", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Modify", "Modify", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Refresh", "Refresh", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Submit", "Submit", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            // The identifier equals the caption, spaces included, as with several other entries in
            // this file.
            mnuItem = new MenuItemDescription("Refresh and Submit", "Refresh and Submit", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            // TitleBar is a Toggle with neither flag set.
            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Customize...", "mnuCustomize", "Item"); 
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            CreateSubMenus(arrMenuItemList, view, form.Name);
        }

        /// <summary>
        /// Basket management menu: seven entries, including one separator, in two groups. All of
        /// them carry IsUserMenu and none carries IsCommonService or a shortcut.
        /// </summary>
        private void GetMenus(BasketManagement form, EltaDor.Framework.Interfaces.IBaseView view)
        {
            ArrayList arrMenuItemList = new ArrayList();

            mnuItem = new MenuItemDescription("Modify", "Modify", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Remove", "Remove", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Remove All", "RemoveAll", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("-", "", "Separator");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Clear Basket", "Clear Basket", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Load Basket", "Load Basket", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Basket", "Save Basket", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            CreateSubMenus(arrMenuItemList, view, form.Name);
        }

        /// <summary>
        /// Investment plan menu: three entries, all flagged IsUserMenu, with no separators,
        /// shortcuts or freeze entries.
        /// </summary>
        private void GetMenus(SystematicInvestmentPlan form, EltaDor.Framework.Interfaces.IBaseView view)
        {
            ArrayList arrMenuItemList = new ArrayList();

            mnuItem = new MenuItemDescription("Modify", "Modify", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Remove", "Remove", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Clear All", "ClearAll", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            CreateSubMenus(arrMenuItemList, view, form.Name);
        }

        /// <summary>
        /// Rejected report menu, in this order: the two rerun entries, a separator, the freeze
        /// entries, another separator, then the three sizing entries.
        /// </summary>
        private void GetMenus(SystematicInvestmentPlanRejectedReport form, EltaDor.Framework.Interfaces.IBaseView view)
        {
            ArrayList arrMenuItemList = new ArrayList();
            mnuItem = new MenuItemDescription("Rerun", "Rerun", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Rerun All", "RerunAll", "Item");
            mnuItem.IsUserMenu = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnuSeparator1", "Separator");
            arrMenuItemList.Add(mnuItem);

            // The helper appends at the list's current end, which places the freeze entries
            // between the two separators around this call.
            CreateFreezeUnFreezeMenu(arrMenuItemList);

            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12);
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            CreateSubMenus(arrMenuItemList, view, form.Name);
        }

        /// <summary>
        /// Report menu: unlike the others, this list opens with a separator, followed by the freeze
        /// entries, a second separator and the three sizing entries.
        /// </summary>
        private void GetMenus(SystematicInvestmentPlanReport form, EltaDor.Framework.Interfaces.IBaseView view)
        {
            ArrayList arrMenuItemList = new ArrayList();
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            arrMenuItemList.Add(mnuItem);

            CreateFreezeUnFreezeMenu(arrMenuItemList);
            // This reuses the Separator1 identifier of the leading separator, so the two
            // separators differ only by position in the list.
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12);
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            CreateSubMenus(arrMenuItemList, view, form.Name);
        }

        /// <summary>
        /// Details menu: only the three sizing entries, with F12 bound to the first of them.
        /// </summary>
        private void GetMenus(SystemInvestmentPlanDetails  form, EltaDor.Framework.Interfaces.IBaseView view)
        {
            ArrayList arrMenuItemList = new ArrayList();

            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12);
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            arrMenuItemList.Add(mnuItem);

            CreateSubMenus(arrMenuItemList, view, form.Name);
        }

        /// <summary>
        /// Appends the two freeze entries to the end of the given list and leaves earlier entries
        /// in place, so where each caller makes this call decides where the entries appear. It
        /// works through the shared mnuItem field, which afterwards still refers to the Unfreeze
        /// All Columns entry. Each caller assigns a new object to mnuItem before its next Add, so
        /// that leftover reference is never added twice.
        /// </summary>
        private void CreateFreezeUnFreezeMenu(ArrayList _menuList)
        {
            // Both entries carry IsUserMenu and IsCommonService, so every menu that calls this
            // helper gets them with identical flags.
            mnuItem = new MenuItemDescription("Freeze Column Till", "mnuFreezeColumnTill", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            _menuList.Add(mnuItem);

            mnuItem = new MenuItemDescription("Unfreeze All Columns", "mnuUnfreezeAllColumns", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            _menuList.Add(mnuItem);
        }
    }
}
