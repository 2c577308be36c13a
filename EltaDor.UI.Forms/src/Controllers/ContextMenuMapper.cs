/*
 * Builds a view's context menu from an ArrayList of MenuItemDescription objects, adding one
 * top-level entry per descriptor to view.ContextMenu in list order. A descriptor of type
 * "Separator" becomes a ToolStripSeparator. A few pairs of display text and form name get a parent
 * item whose drop-down is filled here with hard-coded child items. Any other descriptor becomes a
 * single item whose shortcut and, for toggles, check state come from the descriptor and from
 * preferences. The first such plain item that is both a user menu and a common service on a
 * VirtualGridDataView also subscribes the view's common click event to CommonServiceUtility, at
 * most once per call.
 */
#region "Namespaces"

using System;
using System.Collections;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.CustomControls;
using Syncfusion.Windows.Forms.Chart;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.UIComponents;
using EltaDor.UI.Forms;
using EltaDor.Utility;
#endregion "End of Namespaces"

namespace EltaDor.UI.Controllers
{
    partial class ContextMenuMapper : BaseContextMenuMapper
    {
        #region "CreateSubMenus"

        /// <summary>
        /// Creates the sub menus.
        /// </summary>
        /// <param name="subMenus">The sub menus.</param>
        /// <param name="view">The view.</param>
        /// <param name="formName">Name of the form.</param>
        private void CreateSubMenus(ArrayList subMenus, IBaseView view, string formName)
        {
            // Local to this call, so the common click handler is attached at most once for one
            // call of CreateSubMenus. A second call on the same view starts with false again and
            // attaches another subscription if its list also holds a qualifying item.
            bool commonEventAttached = false;
            // The foreach casts each ArrayList element to MenuItemDescription, so a null list
            // throws NullReferenceException and an element of another type throws
            // InvalidCastException. Items are appended in the order of the list, so that order is
            // the order the user sees in the menu.
            foreach (MenuItemDescription menuItemDescriptor in subMenus)
            {
                // The Type check comes before any display-text test, so a descriptor typed
                // "Separator" never reaches the special-case branches below, whatever its text is.
                if (menuItemDescriptor.Type == "Separator")
                {
                    ToolStripSeparator contextMenuToolStripSeparator = new ToolStripSeparator();
                    // A separator is added only when the view already has a context menu. With no
                    // menu the separator object is simply dropped and the loop moves on.
                    if (view.ContextMenu != null)
                    {
                        // Items.Add appends at the end of the strip, so the separator sits between
                        // whatever came before it in the list and whatever comes after it.
                        view.ContextMenu.Items.Add(contextMenuToolStripSeparator);
                    }
                }
                else if (view.ContextMenu != null)
                {
                    // From here on every descriptor that is not a separator yields exactly one
                    // top-level item, and only when ContextMenu is non-null. When ContextMenu is
                    // null the whole descriptor is skipped, including the common-event hookup
                    // further down.
                    EltaDorMenuItem menuItem = new EltaDorMenuItem();
                    // The descriptor ID becomes the item's Name, and DisplayText becomes both the
                    // visible Text and the key that chooses which branch builds the item.
                    menuItem.Name = menuItemDescriptor.ID;
                    menuItem.Text = menuItemDescriptor.DisplayText;
                    // Branches compare DisplayText with == (exact and case-sensitive) and then
                    // formName.Equals, so "Market Statistics" on any form other than
                    // MarketWatchForm falls through to the generic else branch. Because &&
                    // short-circuits, a null formName throws only when the display text matches
                    // one of these special texts. The pairs tested below are all distinct, so at
                    // most one branch can match.
                    if (menuItemDescriptor.DisplayText == "Market Statistics" && formName.Equals("MarketWatchForm"))
                    {
                        EltaDorMenuItem subMenu = null;
                        // subMenu2 is only another name for the parent item. Every child added
                        // through subMenu2.DropDownItems therefore goes into the drop-down of the
                        // menuItem that is added to the context menu at the end of the branch.
                        EltaDorMenuItem subMenu2 = menuItem;

                        // The same local is reassigned for each child. This works because
                        // DropDownItems keeps its own reference to each child once it has been
                        // added.
                        subMenu = new EltaDorMenuItem();
                        // First group of the Market Statistics drop-down: eight items from "Equity
                        // Stock Over View" to "Equity Company Info". Each one is built the same
                        // way: a new descriptor with type "Item", IsUserMenu set to true, and
                        // Name, Text and MenuItemDescriptor copied onto a fresh menu item.
                        MenuItemDescription eqSubMenu1 = new MenuItemDescription("Equity Stock Over View", "mnuOverView", "Item");
                        eqSubMenu1.IsUserMenu = true;
                        subMenu.Name = eqSubMenu1.ID;
                        subMenu.Text = eqSubMenu1.DisplayText;
                        // Attaching the descriptor to the child keeps its ID and flags on the item
                        // itself, next to the Name and Text copied from it.
                        subMenu.MenuItemDescriptor = eqSubMenu1;
                        subMenu2.DropDownItems.Add(subMenu);




                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription eqSubMenu2 = new MenuItemDescription("Equity Company News", "mnuNews", "Item");
                        eqSubMenu2.IsUserMenu = true;
                        subMenu.Name = eqSubMenu2.ID;
                        subMenu.Text = eqSubMenu2.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu2;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription eqSubMenu3 = new MenuItemDescription("Equity Compare Stock", "mnuCompareStock", "Item");
                        eqSubMenu3.IsUserMenu = true;
                        subMenu.Name = eqSubMenu3.ID;
                        subMenu.Text = eqSubMenu3.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu3;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription eqSubMenu4 = new MenuItemDescription("Equity Company Financial Data", "mnuFinancialData", "Item");
                        eqSubMenu4.IsUserMenu = true;
                        subMenu.Name = eqSubMenu4.ID;
                        subMenu.Text = eqSubMenu4.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu4;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription eqSubMenu5 = new MenuItemDescription("Equity Stock History", "mnuStockhistory", "Item");
                        eqSubMenu5.IsUserMenu = true;
                        subMenu.Name = eqSubMenu5.ID;
                        subMenu.Text = eqSubMenu5.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu5;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription eqSubMenu6 = new MenuItemDescription("Equity Company Result", "mnuCompanyResult", "Item");
                        eqSubMenu6.IsUserMenu = true;
                        subMenu.Name = eqSubMenu6.ID;
                        subMenu.Text = eqSubMenu6.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu6;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription eqSubMenu7 = new MenuItemDescription("Equity Stock Chart", "mnuChartData", "Item");
                        eqSubMenu7.IsUserMenu = true;
                        subMenu.Name = eqSubMenu7.ID;
                        subMenu.Text = eqSubMenu7.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu7;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription eqSubMenu8 = new MenuItemDescription("Equity Company Info", "mnuCompanyInfo", "Item");
                        eqSubMenu8.IsUserMenu = true;
                        subMenu.Name = eqSubMenu8.ID;
                        subMenu.Text = eqSubMenu8.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu8;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        // The divider in this drop-down is an ordinary menu item whose text is a
                        // row of dashes, not a ToolStripSeparator. It keeps its own ID,
                        // "mnuSeperator", and the same IsUserMenu flag as the other children.
                        MenuItemDescription eqSubMenu9 = new MenuItemDescription("----------------------", "mnuSeperator", "Item");
                        eqSubMenu9.IsUserMenu = true;
                        subMenu.Name = eqSubMenu9.ID;
                        subMenu.Text = eqSubMenu9.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu9;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        // Second equity group: seven items from "Equity Market Overview" to
                        // "Equity Market Screener". Their IDs all differ from each other and from
                        // the first group's, so the Name values stay unique within this drop-down.
                        MenuItemDescription eqSubMenu10 = new MenuItemDescription("Equity Market Overview", "mnuMarketOverview", "Item");
                        eqSubMenu10.IsUserMenu = true;
                        subMenu.Name = eqSubMenu10.ID;
                        subMenu.Text = eqSubMenu10.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu10;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription eqSubMenu11 = new MenuItemDescription("Equity Market News/Commentry", "mnuMarketNews", "Item");
                        eqSubMenu11.IsUserMenu = true;
                        subMenu.Name = eqSubMenu11.ID;
                        subMenu.Text = eqSubMenu11.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu11;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription eqSubMenu12 = new MenuItemDescription("Equity Market Outlook", "mnuMarketSummary", "Item");
                        eqSubMenu12.IsUserMenu = true;
                        subMenu.Name = eqSubMenu12.ID;
                        subMenu.Text = eqSubMenu12.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu12;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription eqSubMenu13 = new MenuItemDescription("Equity Top Gainers", "mnuTopGainers", "Item");
                        eqSubMenu13.IsUserMenu = true;
                        subMenu.Name = eqSubMenu13.ID;
                        subMenu.Text = eqSubMenu13.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu13;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription eqSubMenu14 = new MenuItemDescription("Equity Top Losers", "mnuTopLosers", "Item");
                        eqSubMenu14.IsUserMenu = true;
                        subMenu.Name = eqSubMenu14.ID;
                        subMenu.Text = eqSubMenu14.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu14;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription eqSubMenu15 = new MenuItemDescription("Equity Top Volume", "mnuTopVolume", "Item");
                        eqSubMenu15.IsUserMenu = true;
                        subMenu.Name = eqSubMenu15.ID;
                        subMenu.Text = eqSubMenu15.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu15;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription eqSubMenu16 = new MenuItemDescription("Equity Market Screener", "mnuMarketScreener", "Item");
                        eqSubMenu16.IsUserMenu = true;
                        subMenu.Name = eqSubMenu16.ID;
                        subMenu.Text = eqSubMenu16.DisplayText;

                        subMenu.MenuItemDescriptor = eqSubMenu16;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        // Second dash-text divider. Its ID, "mnuSeperatorCurrency", differs from
                        // the first divider's, so the two dividers carry different Name values
                        // even though their Text is identical.
                        MenuItemDescription currencySubMenu1 = new MenuItemDescription("----------------------", "mnuSeperatorCurrency", "Item");
                        currencySubMenu1.IsUserMenu = true;
                        subMenu.Name = currencySubMenu1.ID;
                        subMenu.Text = currencySubMenu1.DisplayText;

                        subMenu.MenuItemDescriptor = currencySubMenu1;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        // Currency group: four items, "Currency Daily Turnover" through "Currency
                        // Price Watch", each built with the same descriptor pattern.
                        MenuItemDescription currencySubMenu2 = new MenuItemDescription("Currency Daily Turnover", "mnuDailyTurnover", "Item");
                        currencySubMenu2.IsUserMenu = true;
                        subMenu.Name = currencySubMenu2.ID;
                        subMenu.Text = currencySubMenu2.DisplayText;

                        subMenu.MenuItemDescriptor = currencySubMenu2;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription currencySubMenu3 = new MenuItemDescription("Currency Contract Details", "mnuContractDetails", "Item");
                        currencySubMenu3.IsUserMenu = true;
                        subMenu.Name = currencySubMenu3.ID;
                        subMenu.Text = currencySubMenu3.DisplayText;

                        subMenu.MenuItemDescriptor = currencySubMenu3;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription currencySubMenu4 = new MenuItemDescription("Currency Historical Prices", "mnuHistoricalPrices", "Item");
                        currencySubMenu4.IsUserMenu = true;
                        subMenu.Name = currencySubMenu4.ID;
                        subMenu.Text = currencySubMenu4.DisplayText;

                        subMenu.MenuItemDescriptor = currencySubMenu4;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription currencySubMenu5 = new MenuItemDescription("Currency Price Watch", "mnuPriceWatch", "Item");
                        currencySubMenu5.IsUserMenu = true;
                        subMenu.Name = currencySubMenu5.ID;
                        subMenu.Text = currencySubMenu5.DisplayText;

                        subMenu.MenuItemDescriptor = currencySubMenu5;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        // Third dash-text divider, with ID "mnuSeperatorCommodity". In total the
                        // drop-down holds 35 children: 8 equity, a divider, 7 equity, a divider, 4
                        // currency, a divider and 13 commodity items.
                        MenuItemDescription commoditySubMenu1 = new MenuItemDescription("----------------------", "mnuSeperatorCommodity", "Item");
                        commoditySubMenu1.IsUserMenu = true;
                        subMenu.Name = commoditySubMenu1.ID;
                        subMenu.Text = commoditySubMenu1.DisplayText;

                        subMenu.MenuItemDescriptor = commoditySubMenu1;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        // Commodity group: thirteen items from "Commodity Top Gainers" to
                        // "Commodity Indices". Every ID begins with "mnuCom", which keeps them
                        // apart from the equity IDs that use similar words (for example
                        // mnuTopGainers versus mnuComTopGainers).
                        MenuItemDescription commoditySubMenu2 = new MenuItemDescription("Commodity Top Gainers", "mnuComTopGainers", "Item");
                        commoditySubMenu2.IsUserMenu = true;
                        subMenu.Name = commoditySubMenu2.ID;
                        subMenu.Text = commoditySubMenu2.DisplayText;

                        subMenu.MenuItemDescriptor = commoditySubMenu2;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription commoditySubMenu3 = new MenuItemDescription("Commodity Top Losers", "mnuComTopLosers", "Item");
                        commoditySubMenu3.IsUserMenu = true;
                        subMenu.Name = commoditySubMenu3.ID;
                        subMenu.Text = commoditySubMenu3.DisplayText;

                        subMenu.MenuItemDescriptor = commoditySubMenu3;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription commoditySubMenu4 = new MenuItemDescription("Commodity Top Volume", "mnuComTopVolume", "Item");
                        commoditySubMenu4.IsUserMenu = true;
                        subMenu.Name = commoditySubMenu4.ID;
                        subMenu.Text = commoditySubMenu4.DisplayText;

                        subMenu.MenuItemDescriptor = commoditySubMenu4;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription commoditySubMenu5 = new MenuItemDescription("Commodity Highest/Lowest In OI", "mnuComHighLowOI", "Item");
                        commoditySubMenu5.IsUserMenu = true;
                        subMenu.Name = commoditySubMenu5.ID;
                        subMenu.Text = commoditySubMenu5.DisplayText;

                        subMenu.MenuItemDescriptor = commoditySubMenu5;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription commoditySubMenu6 = new MenuItemDescription("Commodity Decrease In OI", "mnuComDecreaseInOI", "Item");
                        commoditySubMenu6.IsUserMenu = true;
                        subMenu.Name = commoditySubMenu6.ID;
                        subMenu.Text = commoditySubMenu6.DisplayText;

                        subMenu.MenuItemDescriptor = commoditySubMenu6;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription commoditySubMenu7 = new MenuItemDescription("Commodity Increase In OI", "mnuComIncreaseInOI", "Item");
                        commoditySubMenu7.IsUserMenu = true;
                        subMenu.Name = commoditySubMenu7.ID;
                        subMenu.Text = commoditySubMenu7.DisplayText;

                        subMenu.MenuItemDescriptor = commoditySubMenu7;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription commoditySubMenu8 = new MenuItemDescription("Commodity Spot Gainers Losers", "mnuComSpotGainersLosers", "Item");
                        commoditySubMenu8.IsUserMenu = true;
                        subMenu.Name = commoditySubMenu8.ID;
                        subMenu.Text = commoditySubMenu8.DisplayText;

                        subMenu.MenuItemDescriptor = commoditySubMenu8;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription commoditySubMenu9 = new MenuItemDescription("Commodity Advance Declines", "mnuComAdvanceDeclines", "Item");
                        commoditySubMenu9.IsUserMenu = true;
                        subMenu.Name = commoditySubMenu9.ID;
                        subMenu.Text = commoditySubMenu9.DisplayText;

                        subMenu.MenuItemDescriptor = commoditySubMenu9;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription commoditySubMenu10 = new MenuItemDescription("Commodity Market Breadth", "mnuComMarketBreadth", "Item");
                        commoditySubMenu10.IsUserMenu = true;
                        subMenu.Name = commoditySubMenu10.ID;
                        subMenu.Text = commoditySubMenu10.DisplayText;

                        subMenu.MenuItemDescriptor = commoditySubMenu10;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription commoditySubMenu11 = new MenuItemDescription("Commodity News", "mnuComNews", "Item");
                        commoditySubMenu11.IsUserMenu = true;
                        subMenu.Name = commoditySubMenu11.ID;
                        subMenu.Text = commoditySubMenu11.DisplayText;

                        subMenu.MenuItemDescriptor = commoditySubMenu11;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription commoditySubMenu12 = new MenuItemDescription("Commodity Closing Price", "mnuComClosingPrice", "Item");
                        commoditySubMenu12.IsUserMenu = true;
                        subMenu.Name = commoditySubMenu12.ID;
                        subMenu.Text = commoditySubMenu12.DisplayText;

                        subMenu.MenuItemDescriptor = commoditySubMenu12;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription commoditySubMenu13 = new MenuItemDescription("Commodity Commodity Search", "mnuComCommoditySearch", "Item");
                        commoditySubMenu13.IsUserMenu = true;
                        subMenu.Name = commoditySubMenu13.ID;
                        subMenu.Text = commoditySubMenu13.DisplayText;

                        subMenu.MenuItemDescriptor = commoditySubMenu13;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription commoditySubMenu14 = new MenuItemDescription("Commodity Indices", "mnuComIndices", "Item");
                        commoditySubMenu14.IsUserMenu = true;
                        subMenu.Name = commoditySubMenu14.ID;
                        subMenu.Text = commoditySubMenu14.DisplayText;

                        subMenu.MenuItemDescriptor = commoditySubMenu14;
                        subMenu2.DropDownItems.Add(subMenu);
                        // As in every special branch, the parent gets its own descriptor and is
                        // added to the context menu only after its drop-down has been filled.
                        // Unlike the else branch, no ShortcutKeys or Checked state is set on the
                        // parent here.
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);

                    }
                    else if (menuItemDescriptor.DisplayText == "Market/Portfolio Scanner" && formName.Equals("MarketWatchForm"))
                    {
                        // Market/Portfolio Scanner on MarketWatchForm gets three children: a
                        // scanner log, Apply Scanning and Make/Edit Scanner.
                        EltaDorMenuItem subMenu = null;
                        EltaDorMenuItem subMenu2 = menuItem;

                        subMenu = new EltaDorMenuItem();
                        // The shortcut is looked up in the htShortcutKeys table under the key
                        // "mnuAlertlog" and unboxed to Shortcut. The key must be present, because
                        // unboxing the null that a Hashtable returns for a missing key throws
                        // NullReferenceException.
                        MenuItemDescription subMenu1 = new MenuItemDescription("Market Scanner and Tracker", "mnuScannerLog", "Item", (Shortcut)ConfigurationService.htShortcutKeys["mnuAlertlog"]);
                        subMenu1.IsUserMenu = true;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        // Shortcut members are defined as Keys combinations, so this cast gives
                        // the equivalent Keys value. For example, Shortcut.CtrlI becomes
                        // Keys.Control | Keys.I. ShortcutKeys then both shows the key text and
                        // fires the item.
                        subMenu.ShortcutKeys = (Keys)subMenu1.ShortCut;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);


                        subMenu = new EltaDorMenuItem();
                        // "Apply Scanning" and "Make/Edit Scanner" use the same IDs,
                        // mnuStartScanning and mnuCreateScanner, as the AlertLog "Portfolio
                        // Scanner" branch, so the two forms' items carry identical Name values.
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Apply Scanning", "mnuStartScanning", "Item");
                        subMenu2ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu3ToolStripMenuItem = new MenuItemDescription("Make/Edit Scanner", "mnuCreateScanner", "Item");
                        subMenu3ToolStripMenuItem.IsUserMenu = true;
                        // IsCommonService is set on this child only. The once-per-call event
                        // hookup at the end of the method looks only at top-level descriptors that
                        // reach the else branch, so setting this flag on a child never triggers
                        // that hookup.
                        subMenu3ToolStripMenuItem.IsCommonService = true;
                        subMenu.Name = subMenu3ToolStripMenuItem.ID;
                        subMenu.Text = subMenu3ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu3ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }
                    else if (menuItemDescriptor.DisplayText == "Portfolio/ MarketWatch" && formName.Equals("MarketWatchForm"))
                    {
                        // Portfolio/ MarketWatch on MarketWatchForm gets open, save and rename
                        // children. All three are marked as both user menu and common service.
                        EltaDorMenuItem subMenu = null;
                        EltaDorMenuItem subMenu2 = menuItem;

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu1 = new MenuItemDescription("Open Portfolio/ MarketWatch", "mnuScripPortFolio", "Item");
                        subMenu1.IsUserMenu = true;
                        subMenu1.IsCommonService = true;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        // The save entry is given the fixed shortcut Ctrl+Shift+S through the
                        // descriptor's constructor. The line after it copies that shortcut onto
                        // the item, so the menu shows it and responds to it.
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Save Portfolio/ MarketWatch", "mnuSavePortFolio", "Item", Shortcut.CtrlShiftS);
                        subMenu2ToolStripMenuItem.IsUserMenu = true;
                        subMenu2ToolStripMenuItem.IsCommonService = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.ShortcutKeys = (Keys)subMenu2ToolStripMenuItem.ShortCut;
                        subMenu.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu3ToolStripMenuItem = new MenuItemDescription("Rename Portfolio/ MarketWatch", "mnuRenamePortFolio", "Item");
                        subMenu3ToolStripMenuItem.IsUserMenu = true;
                        subMenu3ToolStripMenuItem.IsCommonService = true;
                        subMenu.Name = subMenu3ToolStripMenuItem.ID;
                        subMenu.Text = subMenu3ToolStripMenuItem.DisplayText;
                        subMenu.ShortcutKeys = (Keys)subMenu3ToolStripMenuItem.ShortCut;
                        subMenu.MenuItemDescriptor = subMenu3ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);

                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);

                    }
                    else if (menuItemDescriptor.DisplayText == "Security Alert" && formName.Equals("MarketWatchForm"))
                    {
                        // Security Alert on MarketWatchForm. The first child's caption and
                        // shortcut depend on whether an alert already exists for the currently
                        // selected packet.
                        EltaDorMenuItem subMenu = null;
                        EltaDorMenuItem subMenu2 = menuItem;

                        subMenu = new EltaDorMenuItem();

                        MenuItemDescription subMenu1;

                        // With no selected packet the code skips the cache lookup entirely and
                        // falls back to the plain "Security Alert" caption with Ctrl+I, so a null
                        // SelectedPacket never has its MapKey read.
                        if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                        {
                            // AlertCache is keyed by the packet's MapKey. For example, if the
                            // selected row's MapKey is already a key in the cache, the child reads
                            // "Update/Delete Security Alert" with Ctrl+Shift+L; otherwise it reads
                            // "Security Alert" with Ctrl+I.
                            if (AlertServices.AlertCache.ContainsKey(EltaDorApplication.ApplicationController.SelectedPacket.MapKey))
                            {
                                // Both captions share the ID "mnuSecurityAlert", so the item's
                                // Name is the same whichever caption was chosen; only Text and the
                                // shortcut change.
                                subMenu1 = new MenuItemDescription("Update/Delete Security Alert", "mnuSecurityAlert", "Item", Shortcut.CtrlShiftL);
                            }
                            else
                            {
                                subMenu1 = new MenuItemDescription("Security Alert", "mnuSecurityAlert", "Item", Shortcut.CtrlI);
                            }
                        }
                        else
                        {
                            subMenu1 = new MenuItemDescription("Security Alert", "mnuSecurityAlert", "Item", Shortcut.CtrlI);
                        }
                        subMenu1.IsUserMenu = true;
                        subMenu1.IsCommonService = true;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.ShortcutKeys = (Keys)subMenu1.ShortCut;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        // The server-side alert entry is a common-service user menu built from a
                        // descriptor that has no explicit shortcut, and no ShortcutKeys value is
                        // assigned to it.
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Server Side Security Alert", "mnuServerSecurityAlert", "Item");
                        subMenu2ToolStripMenuItem.IsUserMenu = true;
                        subMenu2ToolStripMenuItem.IsCommonService = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu3ToolStripMenuItem = new MenuItemDescription("Security Alert Log", "mnuSecurityAlertLog", "Item");
                        subMenu3ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu3ToolStripMenuItem.ID;
                        subMenu.Text = subMenu3ToolStripMenuItem.DisplayText;
                        subMenu.ShortcutKeys = (Keys)subMenu3ToolStripMenuItem.ShortCut;
                        subMenu.MenuItemDescriptor = subMenu3ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);

                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);

                    }
                    else if (menuItemDescriptor.DisplayText == "Edit" && formName.Equals("MarketWatchForm"))
                    {
                        // Edit on MarketWatchForm builds Cut, Copy and Paste children. Unlike the
                        // other branches, it sets neither IsUserMenu nor IsCommonService on their
                        // descriptors.
                        EltaDorMenuItem subMenu = null;
                        EltaDorMenuItem subMenu2 = menuItem;

                        subMenu = new EltaDorMenuItem();
                        // These IDs equal their display text, "Cut", "Copy" and "Paste". Cut and
                        // Paste get Ctrl+X and Ctrl+V as ShortcutKeys, while Copy is created
                        // without a shortcut argument and gets no ShortcutKeys assignment.
                        MenuItemDescription subMenu1 = new MenuItemDescription("Cut", "Cut", "Item", Shortcut.CtrlX);
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.ShortcutKeys = (Keys)subMenu1.ShortCut;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Copy", "Copy", "Item");
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu3ToolStripMenuItem = new MenuItemDescription("Paste", "Paste", "Item", Shortcut.CtrlV);
                        subMenu.Name = subMenu3ToolStripMenuItem.ID;
                        subMenu.Text = subMenu3ToolStripMenuItem.DisplayText;
                        subMenu.ShortcutKeys = (Keys)subMenu3ToolStripMenuItem.ShortCut;
                        subMenu.MenuItemDescriptor = subMenu3ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }
                    else if (menuItemDescriptor.DisplayText == "Orders" && formName.Equals("MarketWatchForm"))
                    {
                        // Orders on MarketWatchForm builds buy, sell and fast-entry children.
                        // Their shortcuts come from htShortcutKeys but are shown only inside the
                        // caption, not set as ShortcutKeys.
                        EltaDorMenuItem subMenu = null;
                        EltaDorMenuItem subMenu2 = menuItem;

                        subMenu = new EltaDorMenuItem();
                        // Concatenating the unboxed Shortcut calls its ToString, which gives the
                        // enum member name. For example, if the table held Shortcut.F1 under
                        // "mnuPlaceBuyOrders", the caption would read "Buy Order (F1)". As with
                        // the other lookups, a missing key makes the unboxing throw.
                        MenuItemDescription subMenu1 = new MenuItemDescription("Buy Order (" + (Shortcut)ConfigurationService.htShortcutKeys["mnuPlaceBuyOrders"] + ")", "mnuBuyOrder", "Item");
                        subMenu1.IsUserMenu = true;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Sell Order (" + (Shortcut)ConfigurationService.htShortcutKeys["mnuPlaceSellOrders"] + ")", "mnuSellOrder", "Item");
                        subMenu2ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu3ToolStripMenuItem = new MenuItemDescription("Fast Order Entry (" + (Shortcut)ConfigurationService.htShortcutKeys["mnuFastOrderEntryEquity"] + ")", "mnuFastBuyOrder", "Item");
                        subMenu3ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu3ToolStripMenuItem.ID;
                        subMenu.Text = subMenu3ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu3ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }

                    else if (menuItemDescriptor.DisplayText == "Portfolio Scanner" && formName.Equals("AlertLog"))
                    {
                        // The AlertLog form's Portfolio Scanner gets only the Apply Scanning and
                        // Make/Edit Scanner children. Their IDs and flags are the same as the
                        // matching MarketWatchForm children.
                        EltaDorMenuItem subMenu = null;
                        EltaDorMenuItem subMenu2 = menuItem;
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Apply Scanning", "mnuStartScanning", "Item");
                        subMenu2ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu3ToolStripMenuItem = new MenuItemDescription("Make/Edit Scanner", "mnuCreateScanner", "Item");
                        subMenu3ToolStripMenuItem.IsUserMenu = true;
                        subMenu3ToolStripMenuItem.IsCommonService = true;
                        subMenu.Name = subMenu3ToolStripMenuItem.ID;
                        subMenu.Text = subMenu3ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu3ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }
                    else if (menuItemDescriptor.DisplayText == "View" && formName.Equals("IndexInformationForm"))
                    {
                        // Here the names are swapped compared with most branches: subMenu is the
                        // parent (menuItem) and subMenu2 is reassigned for each child.
                        EltaDorMenuItem subMenu = menuItem;
                        EltaDorMenuItem subMenu2;
                        subMenu2 = new EltaDorMenuItem();
                        // The five children (with IDs "NSE", "BSE", "ALL", "MCX" and "NCDEX") use
                        // IDs equal to their text, except "All", whose ID is the upper-case "ALL".
                        // Code that reads Name sees that casing.
                        MenuItemDescription subMenu1 = new MenuItemDescription("NSE", "NSE", "Item");
                        subMenu1.IsUserMenu = true;
                        subMenu2.Name = subMenu1.ID;
                        subMenu2.Text = subMenu1.DisplayText;
                        subMenu2.ShortcutKeys = (Keys)subMenu1.ShortCut;
                        subMenu2.MenuItemDescriptor = subMenu1;
                        subMenu.DropDownItems.Add(subMenu2);

                        subMenu2 = new EltaDorMenuItem();
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("BSE", "BSE", "Item");
                        subMenu2ToolStripMenuItem.IsUserMenu = true;
                        subMenu2.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu2.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu2.ShortcutKeys = (Keys)subMenu2ToolStripMenuItem.ShortCut;
                        subMenu2.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu.DropDownItems.Add(subMenu2);

                        subMenu2 = new EltaDorMenuItem();
                        MenuItemDescription subMenu3ToolStripMenuItem = new MenuItemDescription("All", "ALL", "Item");
                        subMenu3ToolStripMenuItem.IsUserMenu = true;
                        subMenu2.Name = subMenu3ToolStripMenuItem.ID;
                        subMenu2.Text = subMenu3ToolStripMenuItem.DisplayText;
                        subMenu2.ShortcutKeys = (Keys)subMenu3ToolStripMenuItem.ShortCut;
                        subMenu2.MenuItemDescriptor = subMenu3ToolStripMenuItem;
                        subMenu.DropDownItems.Add(subMenu2);

                        subMenu2 = new EltaDorMenuItem();
                        MenuItemDescription subMenu4ToolStripMenuItem = new MenuItemDescription("MCX", "MCX", "Item");
                        subMenu4ToolStripMenuItem.IsUserMenu = true;
                        subMenu2.Name = subMenu4ToolStripMenuItem.ID;
                        subMenu2.Text = subMenu4ToolStripMenuItem.DisplayText;
                        subMenu2.ShortcutKeys = (Keys)subMenu4ToolStripMenuItem.ShortCut;
                        subMenu2.MenuItemDescriptor = subMenu4ToolStripMenuItem;
                        subMenu.DropDownItems.Add(subMenu2);

                        subMenu2 = new EltaDorMenuItem();
                        MenuItemDescription subMenu5ToolStripMenuItem = new MenuItemDescription("NCDEX", "NCDEX", "Item");
                        subMenu5ToolStripMenuItem.IsUserMenu = true;
                        subMenu2.Name = subMenu5ToolStripMenuItem.ID;
                        subMenu2.Text = subMenu5ToolStripMenuItem.DisplayText;
                        subMenu2.ShortcutKeys = (Keys)subMenu5ToolStripMenuItem.ShortCut;
                        subMenu2.MenuItemDescriptor = subMenu5ToolStripMenuItem;
                        subMenu.DropDownItems.Add(subMenu2);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }
                    else if (menuItemDescriptor.DisplayText == "View" && formName.Equals("OrdersBookForm"))
                    {
                        // OrdersBookForm View builds ten status children from "All" to
                        // "Accepted+Traded". Each child's Name is set from its own descriptor's
                        // ID, which equals its display text.
                        EltaDorMenuItem subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu1 = new MenuItemDescription("All", "All", "Item");
                        subMenu1.IsUserMenu = true;
                        EltaDorMenuItem subMenu2 = menuItem;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Rejected", "Rejected", "Item");
                        subMenu2ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu3ToolStripMenuItem = new MenuItemDescription("Traded", "Traded", "Item");
                        subMenu3ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu3ToolStripMenuItem.ID;
                        subMenu.Text = subMenu3ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu4ToolStripMenuItem = new MenuItemDescription("Cancelled", "Cancelled", "Item");
                        subMenu4ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu4ToolStripMenuItem.ID;
                        subMenu.Text = subMenu4ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu5ToolStripMenuItem = new MenuItemDescription("Accepted", "Accepted", "Item");
                        subMenu5ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu5ToolStripMenuItem.ID;
                        subMenu.Text = subMenu5ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu6ToolStripMenuItem = new MenuItemDescription("Inprocess", "Inprocess", "Item");
                        subMenu6ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu6ToolStripMenuItem.ID;
                        subMenu.Text = subMenu6ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu7ToolStripMenuItem = new MenuItemDescription("Frozen", "Frozen", "Item");
                        subMenu7ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu7ToolStripMenuItem.ID;
                        subMenu.Text = subMenu7ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu8ToolStripMenuItem = new MenuItemDescription("AMO", "AMO", "Item");
                        subMenu8ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu8ToolStripMenuItem.ID;
                        subMenu.Text = subMenu8ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu9ToolStripMenuItem = new MenuItemDescription("VTD", "VTD", "Item");
                        subMenu9ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu9ToolStripMenuItem.ID;
                        subMenu.Text = subMenu9ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu10ToolStripMenuItem = new MenuItemDescription("Accepted+Traded", "Accepted+Traded", "Item");
                        subMenu10ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu10ToolStripMenuItem.ID;
                        subMenu.Text = subMenu10ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }
                    else if (menuItemDescriptor.DisplayText == "Bulk Modify Orders" && formName.Equals("OrdersBookForm"))
                    {
                        // Bulk Modify Orders on OrdersBookForm offers four children. Only "Modify
                        // Selected Orders" carries a keyboard shortcut.
                        EltaDorMenuItem subMenu = null;
                        MenuItemDescription subMenu1;
                        EltaDorMenuItem subMenu2 = menuItem;
                        subMenu = new EltaDorMenuItem();
                        subMenu1 = new MenuItemDescription("Modify All Orders", "mnuAllOrders", "Item");
                        subMenu1.IsUserMenu = true;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        // This shortcut comes from htShortcutKeys under the key "mnuModify" and is
                        // copied into ShortcutKeys, so pressing it triggers this child directly.
                        // The key must exist in the table for the unboxing to succeed.
                        MenuItemDescription subMenu3ToolStripMenuItem = new MenuItemDescription("Modify Selected Orders", "mnuSelectedBulkOrder", "Item", (Shortcut)ConfigurationService.htShortcutKeys["mnuModify"]);
                        subMenu3ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu3ToolStripMenuItem.ID;
                        subMenu.Text = subMenu3ToolStripMenuItem.DisplayText;
                        subMenu.ShortcutKeys = (Keys)subMenu3ToolStripMenuItem.ShortCut;
                        subMenu.MenuItemDescriptor = subMenu3ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu4ToolStripMenuItem = new MenuItemDescription("Modify SL Trigger Price", "mnuTriggerPrice", "Item");
                        subMenu4ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu4ToolStripMenuItem.ID;
                        subMenu.Text = subMenu4ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu5ToolStripMenuItem = new MenuItemDescription("Modify SL Limit Price and Trigger Price", "mnuLimitandTriggerPrice", "Item");
                        subMenu5ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu5ToolStripMenuItem.ID;
                        subMenu.Text = subMenu5ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }
                    else if (menuItemDescriptor.DisplayText == "View" && formName.Equals("ExBook"))
                    {
                        // The ExBook View drop-down lists six status children: All, Cancelled,
                        // Inprocess, Exercised, Rejected and Delivered. Each has an ID equal to
                        // its text and IsUserMenu set to true.
                        EltaDorMenuItem subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu1 = new MenuItemDescription("All", "All", "Item");
                        subMenu1.IsUserMenu = true;
                        EltaDorMenuItem subMenu2 = menuItem;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Cancelled", "Cancelled", "Item");
                        subMenu2ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu3ToolStripMenuItem = new MenuItemDescription("Inprocess", "Inprocess", "Item");
                        subMenu3ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu3ToolStripMenuItem.ID;
                        subMenu.Text = subMenu3ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu4ToolStripMenuItem = new MenuItemDescription("Exercised", "Exercised", "Item");
                        subMenu4ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu4ToolStripMenuItem.ID;
                        subMenu.Text = subMenu4ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu5ToolStripMenuItem = new MenuItemDescription("Rejected", "Rejected", "Item");
                        subMenu5ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu5ToolStripMenuItem.ID;
                        subMenu.Text = subMenu5ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu6ToolStripMenuItem = new MenuItemDescription("Delivered", "Delivered", "Item");
                        subMenu6ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu6ToolStripMenuItem.ID;
                        subMenu.Text = subMenu6ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }
                    else if (menuItemDescriptor.DisplayText == "View" && formName.Equals("MessageLog"))
                    {
                        // The MessageLog View drop-down lists eight message-category children.
                        // Each child's Name is a space-free form of its caption, for example
                        // "Market Messages" becomes "MarketMessages".
                        EltaDorMenuItem subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu1 = new MenuItemDescription("All Transaction Messages", "AllTransactionMessages", "Item");
                        subMenu1.IsUserMenu = true;
                        EltaDorMenuItem subMenu2 = menuItem;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Market Messages", "MarketMessages", "Item");
                        subMenu2ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu3ToolStripMenuItem = new MenuItemDescription("Market Indicator", "MarketIndicator", "Item");
                        subMenu3ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu3ToolStripMenuItem.ID;
                        subMenu.Text = subMenu3ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu4ToolStripMenuItem = new MenuItemDescription("Order Confirmations", "OrderConfirmations", "Item");
                        subMenu4ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu4ToolStripMenuItem.ID;
                        subMenu.Text = subMenu4ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu5ToolStripMenuItem = new MenuItemDescription("Trade Confirmations", "TradeConfirmations", "Item");
                        subMenu5ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu5ToolStripMenuItem.ID;
                        subMenu.Text = subMenu5ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu6ToolStripMenuItem = new MenuItemDescription("Internal Order Rejection", "InternalOrderRejection", "Item");
                        subMenu6ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu6ToolStripMenuItem.ID;
                        subMenu.Text = subMenu6ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu7ToolStripMenuItem = new MenuItemDescription("All Messages", "AllMessages", "Item");
                        subMenu7ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu7ToolStripMenuItem.ID;
                        subMenu.Text = subMenu7ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu8ToolStripMenuItem = new MenuItemDescription("Admin Messages", "AdminMessages", "Item");
                        subMenu8ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu8ToolStripMenuItem.ID;
                        subMenu.Text = subMenu8ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }
                    else if (menuItemDescriptor.DisplayText == "View" && formName.Equals("AuctionInquiryForm"))
                    {
                        // AuctionInquiryForm View fills its drop-down with plain text entries
                        // instead of custom menu items with descriptors.
                        EltaDorMenuItem subMenu = menuItem;

                        MenuItemDescription menuItemDescription = new MenuItemDescription("All","All","Item");
                        menuItemDescription.IsUserMenu = true;

                        // DropDownItems.Add(string) creates a default ToolStripItem that carries
                        // only Text. These eight entries have no Name and no MenuItemDescriptor;
                        // only the parent item has a descriptor.
                        subMenu.DropDownItems.Add("All");
                        subMenu.DropDownItems.Add("Pend. Appr.");
                        subMenu.DropDownItems.Add("Pending");
                        subMenu.DropDownItems.Add("Comp. Period");
                        subMenu.DropDownItems.Add("Sol. Period");
                        subMenu.DropDownItems.Add("Matching");
                        subMenu.DropDownItems.Add("Finished");
                        subMenu.DropDownItems.Add("Cancelled");
                        subMenu.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(subMenu);
                    }
                    else if (menuItemDescriptor.DisplayText == "View" && formName.Equals("ExOfflineEntry"))
                    {
                        // ExOfflineEntry View uses the same plain-text approach with three
                        // entries: All, Transmitted and Non Transmitted. Only the parent gets a
                        // descriptor.
                        EltaDorMenuItem subMenu = menuItem;

                        MenuItemDescription menuItemDescription = new MenuItemDescription("All", "All", "Item");
                        menuItemDescription.IsUserMenu = true;

                        subMenu.DropDownItems.Add("All");
                        subMenu.DropDownItems.Add("Transmitted");
                        subMenu.DropDownItems.Add("Non Transmitted");

                        subMenu.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(subMenu);
                    }
                    else if (menuItemDescriptor.DisplayText == "View" && formName.Equals("BulkOrderUploadForm"))
                    {
                        // BulkOrderUploadForm View uses descriptor-backed children, with subMenu
                        // as the parent and subMenu2 as each child, the same role swap as the
                        // IndexInformationForm branch.
                        EltaDorMenuItem subMenu2 = new EltaDorMenuItem();
                        MenuItemDescription subMenu1 = new MenuItemDescription("All", "ALL", "Item");
                        subMenu1.IsUserMenu = true;
                        EltaDorMenuItem subMenu = menuItem;
                        subMenu2.Name = subMenu1.ID;
                        subMenu2.Text = subMenu1.DisplayText;
                        subMenu2.MenuItemDescriptor = subMenu1;
                        subMenu.DropDownItems.Add(subMenu2);
                        subMenu2 = new EltaDorMenuItem();
                        // Here the ID differs from the caption. "Transmitted" is named "Xmitted"
                        // and "Non Transmitted" is named "N.Xmitted", while "All" is named "ALL",
                        // so lookups by Name must use these shorter or upper-case forms.
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Transmitted", "Xmitted", "Item");
                        subMenu2ToolStripMenuItem.IsUserMenu = true;
                        subMenu2.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu2.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu2.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu.DropDownItems.Add(subMenu2);
                        subMenu2 = new EltaDorMenuItem();
                        MenuItemDescription subMenu3ToolStripMenuItem = new MenuItemDescription("Non Transmitted", "N.Xmitted", "Item");
                        subMenu3ToolStripMenuItem.IsUserMenu = true;
                        subMenu2.Name = subMenu3ToolStripMenuItem.ID;
                        subMenu2.Text = subMenu3ToolStripMenuItem.DisplayText;
                        subMenu2.MenuItemDescriptor = subMenu3ToolStripMenuItem;
                        subMenu.DropDownItems.Add(subMenu2);
                        subMenu.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(subMenu);
                    }
                    else if (menuItemDescriptor.DisplayText == "Copy" && formName.Equals("TradesForm"))
                    {
                        // TradesForm Copy offers "Copy Selected Row" (ID "Copy") and "Copy All
                        // Records" (ID "mnuCopyAll"). The same pair is built for
                        // NetPositionIntegratedForm and MyNetPositionReport below.
                        EltaDorMenuItem subMenu = null;
                        EltaDorMenuItem subMenu2 = menuItem;

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu1 = new MenuItemDescription("Copy Selected Row", "Copy", "Item");
                        // The copy children are marked as common services but not as user menus.
                        // The Save children in the next branch are the reverse: user menus without
                        // the common-service flag.
                        subMenu1.IsCommonService = true;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Copy All Records", "mnuCopyAll", "Item");
                        subMenu2ToolStripMenuItem.IsCommonService = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }
                    else if (menuItemDescriptor.DisplayText == "Save" && formName.Equals("TradesForm"))
                    {
                        // TradesForm Save offers "Save Selected Row" (ID "mnuSave") and "Save All
                        // Records" (ID "mnuSaveAll"). Neither child gets a shortcut.
                        EltaDorMenuItem subMenu = null;
                        EltaDorMenuItem subMenu2 = menuItem;

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu1 = new MenuItemDescription("Save Selected Row", "mnuSave", "Item");
                        subMenu1.IsUserMenu = true;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Save All Records", "mnuSaveAll", "Item");
                        subMenu2ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }
                    else if (menuItemDescriptor.DisplayText == "Save" && formName.Equals("OrdersBookForm"))
                    {
                        // OrdersBookForm Save repeats the TradesForm Save children exactly, with
                        // the same captions, IDs and IsUserMenu flag.
                        EltaDorMenuItem subMenu = null;
                        EltaDorMenuItem subMenu2 = menuItem;

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu1 = new MenuItemDescription("Save Selected Row", "mnuSave", "Item");
                        subMenu1.IsUserMenu = true;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Save All Records", "mnuSaveAll", "Item");
                        subMenu2ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }
                    else if (menuItemDescriptor.DisplayText == "Copy" && formName.Equals("NetPositionIntegratedForm"))
                    {
                        // NetPositionIntegratedForm Copy repeats the TradesForm Copy pair,
                        // including the ID "Copy" that the MarketWatchForm Edit branch also uses.
                        EltaDorMenuItem subMenu = null;
                        EltaDorMenuItem subMenu2 = menuItem;

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu1 = new MenuItemDescription("Copy Selected Row", "Copy", "Item");
                        subMenu1.IsCommonService = true;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Copy All Records", "mnuCopyAll", "Item");
                        subMenu2ToolStripMenuItem.IsCommonService = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }
                    else if (menuItemDescriptor.DisplayText == "Save" && formName.Equals("NetPositionIntegratedForm"))
                    {
                        // NetPositionIntegratedForm Save repeats the same two save children with
                        // IDs mnuSave and mnuSaveAll.
                        EltaDorMenuItem subMenu = null;
                        EltaDorMenuItem subMenu2 = menuItem;

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu1 = new MenuItemDescription("Save Selected Row", "mnuSave", "Item");
                        subMenu1.IsUserMenu = true;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Save All Records", "mnuSaveAll", "Item");
                        subMenu2ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }
                    else if (menuItemDescriptor.DisplayText == "Copy" && formName.Equals("MyNetPositionReport"))
                    {
                        // MyNetPositionReport Copy again builds the selected-row and all-records
                        // copy children, each flagged as a common service.
                        EltaDorMenuItem subMenu = null;
                        EltaDorMenuItem subMenu2 = menuItem;

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu1 = new MenuItemDescription("Copy Selected Row", "Copy", "Item");
                        subMenu1.IsCommonService = true;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Copy All Records", "mnuCopyAll", "Item");
                        subMenu2ToolStripMenuItem.IsCommonService = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }
                    else if (menuItemDescriptor.DisplayText == "Save" && formName.Equals("MyNetPositionReport"))
                    {
                        // MyNetPositionReport Save builds the same pair of save children, which is
                        // the last special case before the generic branch.
                        EltaDorMenuItem subMenu = null;
                        EltaDorMenuItem subMenu2 = menuItem;

                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu1 = new MenuItemDescription("Save Selected Row", "mnuSave", "Item");
                        subMenu1.IsUserMenu = true;
                        subMenu.Name = subMenu1.ID;
                        subMenu.Text = subMenu1.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu1;
                        subMenu2.DropDownItems.Add(subMenu);
                        subMenu = new EltaDorMenuItem();
                        MenuItemDescription subMenu2ToolStripMenuItem = new MenuItemDescription("Save All Records", "mnuSaveAll", "Item");
                        subMenu2ToolStripMenuItem.IsUserMenu = true;
                        subMenu.Name = subMenu2ToolStripMenuItem.ID;
                        subMenu.Text = subMenu2ToolStripMenuItem.DisplayText;
                        subMenu.MenuItemDescriptor = subMenu2ToolStripMenuItem;
                        subMenu2.DropDownItems.Add(subMenu);
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                    }

                    #region else
                    else
                    {
                        // Every descriptor that matched no special case reaches this branch,
                        // including a "View", "Copy" or "Save" item on a form not listed above.
                        // Its shortcut is taken from the descriptor by the same Shortcut-to-Keys
                        // cast used elsewhere.
                        menuItem.ShortcutKeys = (Keys)menuItemDescriptor.ShortCut;
                        
                        // Only descriptors of type "Toggle" get an initial check mark. Items of
                        // other types keep the default unchecked state.
                        if (menuItemDescriptor.Type == "Toggle")
                        {
                            // The trading source is trimmed before the comparison, so a value such
                            // as " 7 " from configuration still selects the first set of
                            // preferences. Any other value, including an empty one, selects the
                            // FTLite preferences.
                            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                            {
                                if (menuItemDescriptor.DisplayText == "Grid")
                                {
                                    // A toggle captioned exactly "Grid" mirrors the ShowGrid
                                    // preference, so its check mark matches the grid setting at
                                    // the moment the menu is built.
                                    menuItem.Checked = PreferencesController.ShowGrid;
                                }
                                else
                                {
                                    // Every toggle other than "Grid" starts checked, whichever
                                    // trading source is configured.
                                    menuItem.Checked = true;
                                }
                            }
                            else
                            {
                                if (menuItemDescriptor.DisplayText == "Grid")
                                {
                                    // The same "Grid" rule applies here, but the check mark reads
                                    // FTLiteShowGrid instead of ShowGrid.
                                    menuItem.Checked = PreferencesController.FTLiteShowGrid;
                                }
                                else
                                {
                                    menuItem.Checked = true;
                                }
                            }
                        }
                        // The descriptor is attached before the item is added, so the item already
                        // carries its descriptor when it joins the context menu.
                        menuItem.MenuItemDescriptor = menuItemDescriptor;
                        view.ContextMenu.Items.Add(menuItem);
                        // In case of common menu item, add an event in DataGridView.
                        if (menuItemDescriptor.IsUserMenu && menuItemDescriptor.IsCommonService &&
                            view is VirtualGridDataView && !commonEventAttached)
                        {
                            (view as VirtualGridDataView).OnCommonMenuItemClicked += new EltaDorContextMenuItemClickHandler(CommonServiceUtility.OnCommonMenuItemClick);
                            // Setting the flag right after subscribing stops later qualifying
                            // items in this list from adding the same handler again. Without it, N
                            // such items would make CommonServiceUtility.OnCommonMenuItemClick run
                            // N times for each click.
                            commonEventAttached = true;
                        }
                    }
                    #endregion else
                }
            }
        }
        #endregion "End of CreateSubMenus"    
    }
}
