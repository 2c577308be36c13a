/*
 * Builds the right-click menu for each of nine trading and report forms, with one private GetMenus
 * overload per form type, chosen by the static type of the form argument. Each overload fills a
 * new ArrayList with MenuItemDescription entries in the order they should appear. It reuses the
 * shared mnuItem member as a scratch reference for each entry, then hands the finished list, the
 * view and the form's Name to CreateSubMenus. Five overloads first pass the still-empty list to
 * CreateFreezeUnFreezeMenu, so any entries that call contributes sit above everything added here.
 * Each entry carries a caption, a name, a kind (Item, Toggle or Separator), an optional keyboard
 * Shortcut, and IsUserMenu and IsCommonService flags.
 */
#region Using
using EltaDor.Framework.Services;
using EltaDor.Framework.Interfaces;
using System.Collections;
using EltaDor.Framework;
using System.Windows.Forms;
using EltaDor.UI.Forms;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.View;
#endregion
namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// Context Menu mapper class for Eltador
    /// </summary>
    partial class ContextMenuMapper : BaseContextMenuMapper
    {
        /// <summary>
        /// Form name is TickWatchForm
        /// </summary>
        /// <param name="form">TickWatchForm</param>
        /// <param name="view">Exposes a common members in all controls </param>
        private void GetMenus(TickWatchForm form, IBaseView view)
        {
            // The list starts empty and is untyped, so the order of the Add calls below is the
            // order of the entries handed to CreateSubMenus; moving a pair of lines moves that
            // entry in the menu.
            System.Collections.ArrayList lstMenuItemDescription = new System.Collections.ArrayList();

            //Get menu items for freeze/unfreeze options
            CreateFreezeUnFreezeMenu(lstMenuItemDescription);

            //============================User Menus=================================
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            // This separator is added right after CreateFreezeUnFreezeMenu has had the list, so it
            // divides any freeze entries from the tick-watch items that follow.
            lstMenuItemDescription.Add(mnuItem);

            //Apply condition is only available in Tick watch
            mnuItem = new MenuItemDescription("Apply Condition", "mnuCondition", "Item");
            // The flag is set before the entry is added, so the description in the list carries
            // IsUserMenu when CreateSubMenus later reads it.
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            // saving tickwatch data to a text file
            mnuItem = new MenuItemDescription("Save To Text File", "mnuSaveToText", "Item");
            // Like Apply Condition, this entry is a user menu only; IsCommonService is left at its
            // default.
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            // A separator with an empty caption groups the two portfolio entries apart from the
            // condition and save-to-text pair above.
            mnuItem = new MenuItemDescription("", "mnuSep1", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // This entry sets both IsUserMenu and IsCommonService, the same pair used by Column
            // Profile and Customize further down.
            mnuItem = new MenuItemDescription("Scrip Portfolio", "mnuScrip", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            //$$save Portfolio is only available in Tick Watch
            mnuItem = new MenuItemDescription("Save Portfolio", "mnuSavePortFolio", "Item");
            // Save Portfolio is flagged exactly like Scrip Portfolio, so the two form one group
            // with identical handling flags.
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // Closes the portfolio group before the Cut and Paste pair.
            mnuItem = new MenuItemDescription("", "mnuSep2", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            //Cut and paste is a system defined and it is not shown in UI but internally link itself to actions
            //hence while mapping with control actions it is get mapped
            mnuItem = new MenuItemDescription("Cut", "Cut", "Item", Shortcut.CtrlX);
            // The fourth constructor argument attaches the Windows Forms Ctrl+X shortcut to this
            // entry; entries built with three arguments get no shortcut.
            lstMenuItemDescription.Add(mnuItem);

            // Paste takes Ctrl+V, and neither clipboard entry sets IsUserMenu or IsCommonService.
            mnuItem = new MenuItemDescription("Paste", "Paste", "Item", Shortcut.CtrlV);
            lstMenuItemDescription.Add(mnuItem);


            // This separator reuses the name mnuSep2 from the one above the clipboard pair; it
            // divides Cut and Paste from the column-layout group.
            mnuItem = new MenuItemDescription("", "mnuSep2", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // Column Profile sets both flags, while the Save Column Profile entry right after it
            // sets neither, so the two are described differently even though they sit together.
            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);


            //also SaveColumnProfile common with masterwatch so please keep the same in MasterWatch also.
            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            // Only caption, name and kind are given here, so this entry keeps the default flag
            // values.
            lstMenuItemDescription.Add(mnuItem);


            // F12 is bound to this entry; in this menu its name is mnuSizeToFit, while the
            // derivative, security list, auction, connection status, suspended and no-delivery
            // menus name the same caption SizeToFit.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "mnuSizeToFit", "Item", Shortcut.F12);
            lstMenuItemDescription.Add(mnuItem);

            // menu item for fit column width according to header

            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            // Header-size fitting is flagged as a common service but not as a user menu.
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // menu item for fit column width according to Default Size
            // due to scrolling column width is not updated according to header
            // so , using this option we can revert back to default size.
            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            // Same flags as the header-size entry above; together these two, plus the F12 entry,
            // make up the three Size To Fit choices.
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // In this menu Unfreeze follows the sizing group; its name is mnuUnFreeze here, while
            // most other menus in this file use Unfreeze.
            mnuItem = new MenuItemDescription("Unfreeze", "mnuUnFreeze", "Item");
            lstMenuItemDescription.Add(mnuItem);

            // A third separator named mnuSep2, placed between the sizing entries and the window
            // toggles.
            mnuItem = new MenuItemDescription("", "mnuSep2", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // The Toggle kind marks TitleBar as an on/off entry rather than a one-shot command.
            mnuItem = new MenuItemDescription("TitleBar", "mnuTitleBar", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            // Customize carries both flags, matching the Customize entry in every other menu here.
            mnuItem = new MenuItemDescription("Customize...", "mnuCustomize", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // Unlike the other separators, which pass an empty caption, this one passes "-" as its
            // caption.
            mnuItem = new MenuItemDescription("-", "mnu15", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // Continue, Pause and Clear All
            mnuItem = new MenuItemDescription("Continue", "mnuContinue", "Item");
            lstMenuItemDescription.Add(mnuItem);

            // Pause sits between Continue and Clear All; none of the three has a shortcut.
            mnuItem = new MenuItemDescription("Pause", "mnuPause", "Item");
            lstMenuItemDescription.Add(mnuItem);

            // Of the three stream-control entries, only Clear All is flagged as a user menu.
            mnuItem = new MenuItemDescription("Clear All", "mnuClear", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            // Grid is the last entry added, so it ends the tick-watch menu.
            mnuItem = new MenuItemDescription("Grid", "mnuGrid", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            // The list is complete at this point; every entry must be added before this call,
            // which is the last step of the overload and also receives the form's Name as the only
            // value read from the form.
            CreateSubMenus(lstMenuItemDescription, view, form.Name);
        }

        /// <summary>
        /// Form is  DerivativeWatchForm
        /// </summary>
        /// <param name="form">DerivativeWatchForm</param>
        /// <param name="view">Exposes a common members in all controls </param>
        private void GetMenus(DerivativeWatchForm form, IBaseView view)
        {
            // Starts the derivative menu with a fresh empty list, so nothing carries over from
            // another overload's call.
            System.Collections.ArrayList lstMenuItemDescription = new System.Collections.ArrayList();

            //Get menu items for freeze/unfreeze options
            CreateFreezeUnFreezeMenu(lstMenuItemDescription);

            //============================User Menus=================================
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            // Divides the freeze entries, if any, from the column-layout group that opens this
            // menu.
            lstMenuItemDescription.Add(mnuItem);

            // Unlike the tick-watch menu, the derivative menu opens directly with column layout
            // and has no condition or portfolio entries.
            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            lstMenuItemDescription.Add(mnuItem);

            // F12 again triggers data-size fitting; here the name is SizeToFit rather than
            // mnuSizeToFit.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12);
            lstMenuItemDescription.Add(mnuItem);


            // menu item for fit column width according to header
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // menu item for fit column width according to Default Size
            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // This separator reuses the name Separator1 from the one added after the freeze call.
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            //Cut and paste is a system defined and it is not shown in UI but internally link itself to actions
            //hence while mapping with control actions it is get mapped
            mnuItem = new MenuItemDescription("Copy", "Copy", "Item");
            // Only Copy is offered here; this menu has no Cut or Paste entries.
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator2", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // Maximize is a toggle bound to Ctrl+1, and it appears in no other menu in this file.
            mnuItem = new MenuItemDescription("Maximize", "Maximize", "Toggle", Shortcut.Ctrl1);
            lstMenuItemDescription.Add(mnuItem);

            // TitleBar follows Maximize, so both window toggles sit in one group.
            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator3", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // Customize sets both flags, the same as in the other menus.
            mnuItem = new MenuItemDescription("Customize...", "Customize", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // Unfreeze carries no flags and no shortcut.
            mnuItem = new MenuItemDescription("Unfreeze", "Unfreeze", "Item");
            lstMenuItemDescription.Add(mnuItem);

            // Grid, a toggle, is the final entry before the list is handed on.
            mnuItem = new MenuItemDescription("Grid", "Grid", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            // The list, view and form name are passed on once every derivative entry has been
            // added.
            CreateSubMenus(lstMenuItemDescription, view, form.Name);
        }

        /// <summary>
        ///SecurityListForm
        /// </summary>
        /// <param name="form"> SecurityListForm</param>
        /// <param name="view">Exposes a common members in all controls</param>
        private void GetMenus(SecurityListForm form, IBaseView view)
        {
            // This menu skips CreateFreezeUnFreezeMenu, so its first entry is Column Profile
            // rather than any freeze entries.
            System.Collections.ArrayList lstMenuItemDescription = new System.Collections.ArrayList();

            //============================User Menus=================================
            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            // Both flags are set before the Add call, as in the other menus.
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            lstMenuItemDescription.Add(mnuItem);


            // F12 is bound to the data-size fit, named SizeToFit here.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12);
            lstMenuItemDescription.Add(mnuItem);


            // menu item for fit column width according to header
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // menu item for fit column width according to Default Size
            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);





            // The only separator between the sizing group and Filter.
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            lstMenuItemDescription.Add(mnuItem);



            // Filter is a user menu with no common-service flag; the no-delivery menu has the same
            // caption under the name mnu5.
            mnuItem = new MenuItemDescription("Filter", "Filter", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator2", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            //Cut and paste is a system defined and it is not shown in UI but internally link itself to actions
            //hence while mapping with control actions it is get mapped
            mnuItem = new MenuItemDescription("Copy", "Copy", "Item");
            // Copy carries no flags and no shortcut.
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator3", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // TitleBar is a toggle without flags, unlike StatusBar just below.
            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            // StatusBar is a toggle that is also flagged as a user menu.
            mnuItem = new MenuItemDescription("StatusBar", "StatusBar", "Toggle");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator4", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // Create Profile uses the name mnu12, the same name the no-delivery and suspended
            // menus give it.
            mnuItem = new MenuItemDescription("Create Profile", "mnu12", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator5", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // Customize is the only entry after Separator5 with both flags set.
            mnuItem = new MenuItemDescription("Customize...", "Customize", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // Unfreeze appears even though this overload never calls CreateFreezeUnFreezeMenu.
            mnuItem = new MenuItemDescription("Unfreeze", "Unfreeze", "Item");
            lstMenuItemDescription.Add(mnuItem);

            // Grid ends the security list menu.
            mnuItem = new MenuItemDescription("Grid", "Grid", "Toggle");
            lstMenuItemDescription.Add(mnuItem);



            // Every entry is in the list by this point; the call is the last step of the overload.
            CreateSubMenus(lstMenuItemDescription, view, form.Name);
        }

        /// <summary>
        /// Form is  BseAuctionInquiryForm
        /// </summary>
        /// <param name="form">BseAuctionInquiryForm</param>
        /// <param name="view">Exposes a common members in all controls</param>
        private void GetMenus(BseAuctionInquiryForm form, IBaseView view)
        {
            // The auction menu also starts from an empty list of its own.
            System.Collections.ArrayList lstMenuItemDescription = new System.Collections.ArrayList();
            // This call gets the empty list before any entry here is added, so its entries lead
            // the menu.
            CreateFreezeUnFreezeMenu(lstMenuItemDescription);
            //============================User Menus=================================
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            // Divides the freeze block from the column-layout group.
            lstMenuItemDescription.Add(mnuItem);

            // The same column-layout group as the other menus: Column Profile, Save Column Profile
            // and three Size To Fit choices.
            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            lstMenuItemDescription.Add(mnuItem);


            // F12 is bound to data-size fitting under the name SizeToFit.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12);
            lstMenuItemDescription.Add(mnuItem);


            // menu item for fit column width according to header
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // menu item for fit column width according to Default Size
            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);


            // Reuses the name Separator1 to open the auction-specific group.
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // Sell is the first of three auction entries: Sell, Load and Filters.
            mnuItem = new MenuItemDescription("Sell", "mnuSell", "Item");
            lstMenuItemDescription.Add(mnuItem);
            mnuItem.IsUserMenu = true;


            // Load is named plainly Load with kind Item and no shortcut.
            mnuItem = new MenuItemDescription("Load", "Load", "Item");
            lstMenuItemDescription.Add(mnuItem);
            mnuItem.IsUserMenu = true;

            // Filters is set as a user menu before it is added; the security list and no-delivery
            // menus use the singular caption Filter.
            mnuItem = new MenuItemDescription("Filters", "Filters", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator2", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            //Cut and paste is a system defined and it is not shown in UI but internally link itself to actions
            //hence while mapping with control actions it is get mapped
            mnuItem = new MenuItemDescription("Copy", "Copy", "Item");
            // Copy is the only clipboard entry in this menu.
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator3", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // TitleBar is a toggle without flags.
            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            // StatusBar is a toggle flagged as a user menu, matching the security list menu.
            mnuItem = new MenuItemDescription("StatusBar", "StatusBar", "Toggle");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator4", "Separator");
            lstMenuItemDescription.Add(mnuItem);


            // Customize sets both flags.
            mnuItem = new MenuItemDescription("Customize...", "Customize", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // Unfreeze has no flags.
            mnuItem = new MenuItemDescription("Unfreeze", "Unfreeze", "Item");
            lstMenuItemDescription.Add(mnuItem);

            // Grid is the last entry before CreateSubMenus.
            mnuItem = new MenuItemDescription("Grid", "Grid", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            // The finished list is passed with the view and the form name.
            CreateSubMenus(lstMenuItemDescription, view, form.Name);
        }

        /// <summary>
        ///form is ExchangeConnectionStatusForm
        /// </summary>
        /// <param name="form">ExchangeConnectionStatusForm</param>
        /// <param name="view">Exposes a common members in all controls</param>
        private void GetMenus(ExchangeConnectionStatusForm form, IBaseView view)
        {
            // The connection status menu has no freeze call, so it opens with Column Profile.
            System.Collections.ArrayList lstMenuItemDescription = new System.Collections.ArrayList();

            // Column Profile sets both flags, as it does in every menu here.
            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            lstMenuItemDescription.Add(mnuItem);


            // F12 is bound to data-size fitting.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12);
            lstMenuItemDescription.Add(mnuItem);


            // menu item for fit column width according to header
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // menu item for fit column width according to Default Size
            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);




            // This menu has no Filter or Create Profile entries; the separator goes straight from
            // sizing to Copy.
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            lstMenuItemDescription.Add(mnuItem);


            //Cut and paste is a system defined and it is not shown in UI but internally link itself to actions
            //hence while mapping with control actions it is get mapped
            mnuItem = new MenuItemDescription("Copy", "Copy", "Item");
            // Copy has no flags.
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator2", "Separator");
            lstMenuItemDescription.Add(mnuItem);


            // TitleBar is the only toggle in this menu; it has no StatusBar or Grid entry.
            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator3", "Separator");
            lstMenuItemDescription.Add(mnuItem);


            // Customize sets both flags.
            mnuItem = new MenuItemDescription("Customize...", "Customize", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // Unfreeze is the last entry added in this overload.
            mnuItem = new MenuItemDescription("Unfreeze", "Unfreeze", "Item");
            lstMenuItemDescription.Add(mnuItem);

            // The list ends with Unfreeze when it is passed on.
            CreateSubMenus(lstMenuItemDescription, view, form.Name);
        }

        /// <summary>
        /// Form is "SuspendedSecuritiesForm"
        /// </summary>
        /// <param name="form">SuspendedSecuritiesForm</param>
        /// <param name="view">Exposes a common members in all controls</param>
        private void GetMenus(SuspendedSecuritiesForm form, IBaseView view)
        {
            // The suspended-securities menu has no freeze call, so Column Profile comes first.
            System.Collections.ArrayList lstMenuItemDescription = new System.Collections.ArrayList();
            // Column Profile sets both flags.
            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            lstMenuItemDescription.Add(mnuItem);


            // F12 is bound to data-size fitting.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12);
            lstMenuItemDescription.Add(mnuItem);



            // menu item for fit column width according to header
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // menu item for fit column width according to Default Size
            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);


            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            lstMenuItemDescription.Add(mnuItem);


            mnuItem = new MenuItemDescription("", "Separator2", "Separator");
            lstMenuItemDescription.Add(mnuItem);


            // Copy sits between Separator2 and Separator3.
            mnuItem = new MenuItemDescription("Copy", "Copy", "Item");
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator3", "Separator");
            lstMenuItemDescription.Add(mnuItem);


            // TitleBar is a toggle without flags.
            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            // Here StatusBar is built with the Item kind, while the security list, auction and
            // no-delivery menus build it as a Toggle.
            mnuItem = new MenuItemDescription("StatusBar", "StatusBar", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator4", "Separator");
            lstMenuItemDescription.Add(mnuItem);


            // Create Profile uses the name mnu12 and is a user menu.
            mnuItem = new MenuItemDescription("Create Profile", "mnu12", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator5", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // Customize sets both flags.
            mnuItem = new MenuItemDescription("Customize...", "Customize", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // Unfreeze has no flags.
            mnuItem = new MenuItemDescription("Unfreeze", "Unfreeze", "Item");
            lstMenuItemDescription.Add(mnuItem);

            // Grid closes the suspended-securities menu.
            mnuItem = new MenuItemDescription("Grid", "Grid", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            // Every entry has been added before the list is passed on.
            CreateSubMenus(lstMenuItemDescription, view, form.Name);
        }

        /// <summary>
        /// Form is "NoDeliverySecuritiesForm"
        /// </summary>
        /// <param name="form">NoDeliverySecuritiesForm</param>
        /// <param name="view">Exposes a common members in all controls</param>
        private void GetMenus(NoDeliverySecuritiesForm form, IBaseView view)
        {
            // The no-delivery menu follows the same layout as the security list menu and has no
            // freeze call.
            System.Collections.ArrayList lstMenuItemDescription = new System.Collections.ArrayList();
            // Column Profile sets both flags.
            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            lstMenuItemDescription.Add(mnuItem);


            // F12 is bound to data-size fitting.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "SizeToFit", "Item", Shortcut.F12);
            lstMenuItemDescription.Add(mnuItem);


            // menu item for fit column width according to header
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // menu item for fit column width according to Default Size
            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);



            // Separates the sizing group from Filter.
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // Filter here is named mnu5, while the security list menu names the same caption
            // Filter.
            mnuItem = new MenuItemDescription("Filter", "mnu5", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator2", "Separator");
            lstMenuItemDescription.Add(mnuItem);


            // Copy has no flags.
            mnuItem = new MenuItemDescription("Copy", "Copy", "Item");
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator3", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            // StatusBar is a toggle flagged as a user menu.
            mnuItem = new MenuItemDescription("StatusBar", "StatusBar", "Toggle");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator4", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // Create Profile is named mnu12, as in the security list menu.
            mnuItem = new MenuItemDescription("Create Profile", "mnu12", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "Separator5", "Separator");
            lstMenuItemDescription.Add(mnuItem);


            // Customize sets both flags.
            mnuItem = new MenuItemDescription("Customize...", "Customize", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("Unfreeze", "Unfreeze", "Item");
            lstMenuItemDescription.Add(mnuItem);

            // Grid is the last entry added.
            mnuItem = new MenuItemDescription("Grid", "Grid", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            // Every entry has been added before the list is passed on.
            CreateSubMenus(lstMenuItemDescription, view, form.Name);
        }

        /// <summary>
        /// Form is SpreadArbitrageWatchForm
        /// </summary>
        /// <param name="form">SpreadArbitrageWatchForm</param>
        /// <param name="view">Exposes a common members in all controls</param>
        private void GetMenus(SpreadArbitrageWatchForm form, IBaseView view)
        {
            // The spread arbitrage menu is the longest group-based menu in this file.
            System.Collections.ArrayList lstMenuItemDescription = new System.Collections.ArrayList();
            // The freeze call gets the empty list first, so its entries come before the
            // order-entry group.
            CreateFreezeUnFreezeMenu(lstMenuItemDescription);
            //============================User Menus=================================
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            // Divides the freeze block from the arbitrage order-entry group.
            lstMenuItemDescription.Add(mnuItem);




            // The fourth argument binds Ctrl+Shift+F3 to opening order entry for the selected row.
            mnuItem = new MenuItemDescription("Open Arbitrage/Grid Order Entry", "mnuOrderEntry", "Item", Shortcut.CtrlShiftF3);
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            // This is the all-scrip order-entry variant; it has no shortcut.
            mnuItem = new MenuItemDescription("Open Arbitrage/Grid Order Entry for All Scrip", "mnuOrderEntryforAll", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);


            // Named mnuPortFolio here and flagged as a user menu only, while the tick-watch Scrip
            // Portfolio entry is named mnuScrip and also sets IsCommonService.
            mnuItem = new MenuItemDescription("Scrip Portfolio", "mnuPortFolio", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            // This menu gives four separators the same name, mnu3.
            mnuItem = new MenuItemDescription("", "mnu3", "Separator");
            lstMenuItemDescription.Add(mnuItem);


            // Save Arbitrage Portfolio sets both flags, while Save Strategy Portfolio below sets
            // only IsUserMenu.
            mnuItem = new MenuItemDescription("Save Arbitrage Portfolio", "mnuSaveArbitrage", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // Save Strategy Portfolio sets only IsUserMenu.
            mnuItem = new MenuItemDescription("Save Strategy Portfolio", "mnuStrategy", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnu3", "Separator");
            lstMenuItemDescription.Add(mnuItem);



            // Select Strategy Portfolio and Load Strategy form their own group between two mnu3
            // separators.
            mnuItem = new MenuItemDescription("Select Strategy Portfolio", "mnuSelectStrategy", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            // Load Strategy is a user menu without a shortcut.
            mnuItem = new MenuItemDescription("Load Strategy", "mnuLoadStrategy", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnu3", "Separator");
            lstMenuItemDescription.Add(mnuItem);


            //Cut and paste is a system defined and it is not shown in UI but internally link itself to actions
            //hence while mapping with control actions it is get mapped
            mnuItem = new MenuItemDescription("Cut", "Cut", "Item", Shortcut.CtrlX);
            // Only Cut and Paste get shortcuts here; Copy between them is built with three
            // arguments and has none.
            lstMenuItemDescription.Add(mnuItem);
            mnuItem = new MenuItemDescription("Copy", "Copy", "Item");
            lstMenuItemDescription.Add(mnuItem);


            // Paste is bound to Ctrl+V.
            mnuItem = new MenuItemDescription("Paste", "Paste", "Item", Shortcut.CtrlV);
            lstMenuItemDescription.Add(mnuItem);

            mnuItem = new MenuItemDescription("", "mnu3", "Separator");
            lstMenuItemDescription.Add(mnuItem);


            // Section Profile sits where the other menus put Column Profile, and it sets only
            // IsUserMenu.
            mnuItem = new MenuItemDescription("Section Profile", "mnuSectionProfile", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            // Save Column Profile has no flags.
            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            lstMenuItemDescription.Add(mnuItem);

            // Add/Modify Dynamic Column is a user menu and appears only in this menu.
            mnuItem = new MenuItemDescription("Add/Modify Dynamic Column", "mnuDynamic", "Item");
            mnuItem.IsUserMenu = true;
            lstMenuItemDescription.Add(mnuItem);

            // F12 is bound to data-size fitting under the name mnuSizeToFit.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "mnuSizeToFit", "Item", Shortcut.F12);
            lstMenuItemDescription.Add(mnuItem);


            // menu item for fit column width according to header
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // menu item for fit column width according to Default Size
            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);



            // This separator is named mnu12, the name the security list, suspended and no-delivery
            // menus use for Create Profile.
            mnuItem = new MenuItemDescription("", "mnu12", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // Customize sets both flags.
            mnuItem = new MenuItemDescription("Customize...", "mnuCustomize", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // TitleBar and Grid, both toggles, end the menu; this menu has no Unfreeze entry.
            mnuItem = new MenuItemDescription("TitleBar", "mnuTitleBar", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            // Grid is the last entry added.
            mnuItem = new MenuItemDescription("Grid", "mnuGrid", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            // The finished list is passed on together with the view and the form name.
            CreateSubMenus(lstMenuItemDescription, view, form.Name);
        }

        /// <summary>
        /// Form is  ObligationReportForm
        /// </summary>
        /// <param name="form">ObligationReportForm</param>
        /// <param name="view">Exposes a common members in all controls</param>
        private void GetMenus(ObligationReportForm form, IBaseView view)
        {
            // The obligation report menu starts from its own empty list.
            System.Collections.ArrayList lstMenuItemDescription = new System.Collections.ArrayList();
            // Freeze entries, if any, lead the menu because this call sees the list first.
            CreateFreezeUnFreezeMenu(lstMenuItemDescription);
            // Divides the freeze block from the three sell entries.
            mnuItem = new MenuItemDescription("", "Separator1", "Separator");
            lstMenuItemDescription.Add(mnuItem);



            // NSE Sell is the first of three per-exchange sell entries.
            mnuItem = new MenuItemDescription("NSE Sell", "menuNseSell", "Item");
            lstMenuItemDescription.Add(mnuItem);
            mnuItem.IsUserMenu = true;

            mnuItem = new MenuItemDescription("BSE Sell", "menuBseSell", "Item");
            lstMenuItemDescription.Add(mnuItem);
            mnuItem.IsUserMenu = true;

            // MCXSXEQ Sell is the third sell entry, named menuMCXSXEQSell.
            mnuItem = new MenuItemDescription("MCXSXEQ Sell", "menuMCXSXEQSell", "Item");
            lstMenuItemDescription.Add(mnuItem);
            mnuItem.IsUserMenu = true;

            // Closes the sell group before the column-layout entries.
            mnuItem = new MenuItemDescription("", "mnu1", "Separator");
            lstMenuItemDescription.Add(mnuItem);






            // Column Profile sets both flags.
            mnuItem = new MenuItemDescription("Column Profile...", "mnuColumnProfile", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            //also SaveColumnProfile common with masterwatch so please keep the same in MasterWatch also.
            mnuItem = new MenuItemDescription("Save Column Profile", "mnuSaveColumnProfile", "Item");
            lstMenuItemDescription.Add(mnuItem);

            // Two separators in this menu share the name mnu2.
            mnuItem = new MenuItemDescription("", "mnu2", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // Customize comes before the sizing entries in this menu, unlike the other menus.
            mnuItem = new MenuItemDescription("Customize...", "mnuCustomize", "Item");
            mnuItem.IsUserMenu = true;
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);


            // Unfreeze has no flags.
            mnuItem = new MenuItemDescription("Unfreeze", "Unfreeze", "Item");
            lstMenuItemDescription.Add(mnuItem);


            mnuItem = new MenuItemDescription("", "mnu2", "Separator");
            lstMenuItemDescription.Add(mnuItem);

            // TitleBar is a toggle without flags.
            mnuItem = new MenuItemDescription("TitleBar", "TitleBar", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            // F12 is bound to data-size fitting under the name mnuSizeToFit.
            mnuItem = new MenuItemDescription("Size To Fit (By Data Size)", "mnuSizeToFit", "Item", Shortcut.F12);
            lstMenuItemDescription.Add(mnuItem);

            // menu item for fit column width according to header
            mnuItem = new MenuItemDescription("Size To Fit (By Header Size)", "SizeToFitColumn", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // menu item for fit column width according to Default Size
            mnuItem = new MenuItemDescription("Size To Fit (System Default)", "SizeToFitDefault", "Item");
            mnuItem.IsCommonService = true;
            lstMenuItemDescription.Add(mnuItem);

            // Grid is a toggle placed ahead of the export entry.
            mnuItem = new MenuItemDescription("Grid", "mnuGrid", "Toggle");
            lstMenuItemDescription.Add(mnuItem);

            // Save in Ms-Excel appears only in this menu and sets neither flag.
            mnuItem = new MenuItemDescription("Save in Ms-Excel", "SaveinExcel", "Item");
            lstMenuItemDescription.Add(mnuItem);

            // The list ends with Save in Ms-Excel when it is handed on with the view and the form
            // name.
            CreateSubMenus(lstMenuItemDescription, view, form.Name);
        }
    }
}
