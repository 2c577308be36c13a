/*
 * Builds a view's right-click menu from an ordered list of item descriptors. Each descriptor
 * becomes a divider, a plain or toggle item, or, for a fixed set of label and form pairs, a parent
 * item whose children are written out here rather than read from the list. One pass appends to
 * view.ContextMenu.Items without clearing it, so entries follow list order after whatever the menu
 * already holds. Apart from a local flag that limits the common click subscription, the other
 * state used is only read: configured shortcuts, grid preferences, trading source, selected packet
 * and alert cache. Labels, check states and shortcuts therefore reflect those values at build
 * time.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using EltaDor.CustomControls;

namespace EltaDor.UI.Controllers
{
    internal partial class ContextMenuMapper : EltaDor.Framework.Services.BaseContextMenuMapper
    {
        /// <summary>
        /// Turns each descriptor in subMenus into one entry of view.ContextMenu, in list order.
        /// Matching on DisplayText and formName is exact and case-sensitive, so renaming either one
        /// silently drops the custom sub-menu and the generic item is built instead. If
        /// view.ContextMenu is null, every descriptor is skipped and nothing is added.
        /// </summary>
        private void CreateSubMenus(ArrayList subMenus, IBaseView view, string formName)
        {
            // Makes sure the common-service click handler is attached to the view at most once per
            // call. Attaching it again would run CommonServiceUtility.OnCommonMenuItemClick
            // several times for a single click.
            bool toggleFirstTime=false;
            // subMenus is a non-generic ArrayList, so the foreach casts each element. Any element
            // that is not a MenuItemDescription throws InvalidCastException here.
            foreach (EltaDor.Framework.MenuItemDescription descriptor in subMenus)
            {
                // Only the exact Type string "Separator" becomes a real ToolStripSeparator. The
                // "----------------------" entries further down are ordinary clickable items whose
                // text is dashes.
                if (descriptor.Type == "Separator")
                {
                    // The divider is a stock ToolStripSeparator with no Name, so a lookup of menu
                    // items by Name cannot find it, and only its position in Items locates it. The
                    // descriptor's ID and DisplayText are not read on this path, so every
                    // descriptor of Type "Separator" yields the same divider whatever else it
                    // holds. A Type written as "separator" in lower case does not match the test
                    // above and is built as an ordinary labelled item in the else branch instead.
                    ToolStripSeparator separator = new ToolStripSeparator();
                    // A separator is only added when a menu exists. It is created anyway and
                    // dropped when the menu is null.
                    if (view.ContextMenu != null)
                        view.ContextMenu.Items.Add(separator);
                }
                else
                {
                    // The null check sits inside the loop, so a view without a context menu causes
                    // no exception. It just gets no items at all.
                    if (view.ContextMenu != null)
                    {
                        // One custom item is created for each non-separator descriptor, and every
                        // branch below either fills it with children or uses it as a leaf, so each
                        // such descriptor adds one top-level entry. Example: for the list
                        // Separator, Edit, Grid (Type Toggle) on MarketWatchForm, Items gains a
                        // divider, then an Edit parent holding three children, then a Grid item
                        // whose check state comes from a grid preference.
                        EltaDorMenuItem menu = new EltaDorMenuItem();

                        // Name comes from descriptor.ID, so the built items can be found by ID
                        // later. The Edit, TradesForm, NetPositionIntegratedForm and
                        // MyNetPositionReport copy items all use the ID "Copy".
                        menu.Name = descriptor.ID;
                        // Text is the DisplayText exactly as given, so it is both the visible
                        // label and the key that picks a branch below. The tests run in the order
                        // written and stop at the first match. formName.Equals is evaluated only
                        // after a label matches, so a null formName goes unnoticed for ordinary
                        // labels but throws NullReferenceException as soon as a label such as
                        // "Edit" or "View" reaches its first test.
                        menu.Text = descriptor.DisplayText;
                        // For each matched branch, the top-level item is filled with its children
                        // first and only then gets the original descriptor and is added to the
                        // context menu. The generic item at the end is built only when no branch
                        // matches.
                        if ((descriptor.DisplayText == "Market Statistics") && (formName.Equals("MarketWatchForm")))
                        {
                            // subMenu is a scratch reference. Each block points it at a fresh
                            // item, fills that item and appends it to the parent, so overwriting
                            // the variable loses nothing. The parent's DropDownItems collection
                            // holds the only lasting reference to each child built in this branch.
                            EltaDorMenuItem subMenu = null;
                            // The parent reuses the already named and labelled item. The
                            // descriptor from subMenus supplies the parent, and the children are
                            // created here in code rather than read from subMenus.
                            EltaDorMenuItem market = menu;

                            // Every child in this branch goes through the same steps: build a
                            // descriptor with Type "Item", mark it IsUserMenu, copy ID to Name and
                            // DisplayText to Text, attach the descriptor, then append the item. No
                            // child here sets IsCommonService or assigns ShortcutKeys, so none of
                            // these entries gets a shortcut from this method.
                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription stockOverview = new EltaDor.Framework.MenuItemDescription("Equity Stock Over View", "mnuOverView", "Item");
                            // IsUserMenu is set on the freshly built child descriptor only. The
                            // parent's own flags come solely from the descriptor in subMenus, so
                            // marking a child here has no effect on the parent or on the handler
                            // subscription at the end of the method.
                            stockOverview.IsUserMenu = true;
                            subMenu.Name = stockOverview.ID;
                            subMenu.Text = stockOverview.DisplayText;
                            subMenu.MenuItemDescriptor = stockOverview;
                            // DropDownItems.Add appends, so the drop-down shows the children in
                            // the order these blocks run. The dash items split the list into
                            // groups only by position, so a block moved past one of them changes
                            // the group its entry appears in on screen.
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription stockNews = new EltaDor.Framework.MenuItemDescription("Equity Company News", "mnuNews", "Item");
                            stockNews.IsUserMenu = true;
                            subMenu.Name = stockNews.ID;
                            subMenu.Text = stockNews.DisplayText;
                            subMenu.MenuItemDescriptor = stockNews;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription compareStock = new EltaDor.Framework.MenuItemDescription("Equity Compare Stock", "mnuCompareStock", "Item");
                            compareStock.IsUserMenu = true;
                            subMenu.Name = compareStock.ID;
                            subMenu.Text = compareStock.DisplayText;
                            subMenu.MenuItemDescriptor = compareStock;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription compFinData = new EltaDor.Framework.MenuItemDescription("Equity Company Financial Data", "mnuFinancialData", "Item");
                            compFinData.IsUserMenu = true;
                            subMenu.Name = compFinData.ID;
                            subMenu.Text = compFinData.DisplayText;
                            subMenu.MenuItemDescriptor = compFinData;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription stockHistory = new EltaDor.Framework.MenuItemDescription("Equity Stock History", "mnuStockhistory", "Item");
                            stockHistory.IsUserMenu = true;
                            subMenu.Name = stockHistory.ID;
                            subMenu.Text = stockHistory.DisplayText;
                            subMenu.MenuItemDescriptor = stockHistory;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription companyResult = new EltaDor.Framework.MenuItemDescription("Equity Company Result", "mnuCompanyResult", "Item");
                            companyResult.IsUserMenu = true;
                            subMenu.Name = companyResult.ID;
                            subMenu.Text = companyResult.DisplayText;
                            subMenu.MenuItemDescriptor = companyResult;
                            market.DropDownItems.Add(subMenu);


                            // This closes the first equity group of eight entries, from Stock Over
                            // View to Company Info, before the first dash item. In total the
                            // parent receives 35 children: 32 labelled entries and three dash
                            // lines, all built the same way apart from their labels and IDs.
                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription chartdata = new EltaDor.Framework.MenuItemDescription("Equity Stock Chart", "mnuChartData", "Item");
                            chartdata.IsUserMenu = true;
                            subMenu.Name = chartdata.ID;
                            subMenu.Text = chartdata.DisplayText;
                            subMenu.MenuItemDescriptor = chartdata;
                            market.DropDownItems.Add(subMenu);


                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription companyInfo = new EltaDor.Framework.MenuItemDescription("Equity Company Info", "mnuCompanyInfo", "Item");
                            companyInfo.IsUserMenu = true;
                            subMenu.Name = companyInfo.ID;
                            subMenu.Text = companyInfo.DisplayText;
                            subMenu.MenuItemDescriptor = companyInfo;
                            market.DropDownItems.Add(subMenu);


                            // Unlike the divider made for a descriptor of Type "Separator", this
                            // dash line is written in code. It appears in this drop-down whatever
                            // subMenus contains, and editing the list cannot remove it.
                            subMenu = new EltaDorMenuItem();
                            // This "----------------------" entry is a normal EltaDorMenuItem
                            // with ID mnuSeperator, not a ToolStripSeparator. It can be clicked
                            // like any other item.
                            EltaDor.Framework.MenuItemDescription seperator = new EltaDor.Framework.MenuItemDescription("----------------------", "mnuSeperator", "Item");
                            seperator.IsUserMenu = true;
                            subMenu.Name = seperator.ID;
                            subMenu.Text = seperator.DisplayText;
                            subMenu.MenuItemDescriptor = seperator;
                            market.DropDownItems.Add(subMenu);


                            // The second equity group starts after the first dash item and runs
                            // for seven entries, ending with Market Screener. Its children carry
                            // the same flags as the first group, so only their position after the
                            // dash sets the two groups apart on screen.
                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription marketOverview = new EltaDor.Framework.MenuItemDescription("Equity Market Overview", "mnuMarketOverview", "Item");
                            marketOverview.IsUserMenu = true;
                            subMenu.Name = marketOverview.ID;
                            subMenu.Text = marketOverview.DisplayText;
                            subMenu.MenuItemDescriptor = marketOverview;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription marketNews = new EltaDor.Framework.MenuItemDescription("Equity Market News/Commentry", "mnuMarketNews", "Item");
                            marketNews.IsUserMenu = true;
                            subMenu.Name = marketNews.ID;
                            subMenu.Text = marketNews.DisplayText;
                            subMenu.MenuItemDescriptor = marketNews;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription marketsummary = new EltaDor.Framework.MenuItemDescription("Equity Market Outlook", "mnuMarketSummary", "Item");
                            marketsummary.IsUserMenu = true;
                            subMenu.Name = marketsummary.ID;
                            subMenu.Text = marketsummary.DisplayText;
                            subMenu.MenuItemDescriptor = marketsummary;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription topGainers = new EltaDor.Framework.MenuItemDescription("Equity Top Gainers", "mnuTopGainers", "Item");
                            topGainers.IsUserMenu = true;
                            subMenu.Name = topGainers.ID;
                            subMenu.Text = topGainers.DisplayText;
                            subMenu.MenuItemDescriptor = topGainers;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription topLosers = new EltaDor.Framework.MenuItemDescription("Equity Top Losers", "mnuTopLosers", "Item");
                            topLosers.IsUserMenu = true;
                            subMenu.Name = topLosers.ID;
                            subMenu.Text = topLosers.DisplayText;
                            subMenu.MenuItemDescriptor = topLosers;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription topVolume = new EltaDor.Framework.MenuItemDescription("Equity Top Volume", "mnuTopVolume", "Item");
                            topVolume.IsUserMenu = true;
                            subMenu.Name = topVolume.ID;
                            subMenu.Text = topVolume.DisplayText;
                            subMenu.MenuItemDescriptor = topVolume;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription marketScreener = new EltaDor.Framework.MenuItemDescription("Equity Market Screener", "mnuMarketScreener", "Item");
                            marketScreener.IsUserMenu = true;
                            subMenu.Name = marketScreener.ID;
                            subMenu.Text = marketScreener.DisplayText;
                            subMenu.MenuItemDescriptor = marketScreener;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            // This divider between the equity and currency groups needs its own ID
                            // (mnuSeperatorCurrency), distinct from mnuSeperator, if items are
                            // told apart by Name.
                            EltaDor.Framework.MenuItemDescription separator = new EltaDor.Framework.MenuItemDescription("----------------------", "mnuSeperatorCurrency", "Item");
                            // The three dash items are flagged IsUserMenu like the labelled
                            // children, so flag checks do not tell them apart from real entries.
                            // Only their ID or their dash Text does.
                            separator.IsUserMenu = true;
                            subMenu.Name = separator.ID;
                            subMenu.Text = separator.DisplayText;
                            subMenu.MenuItemDescriptor = separator;
                            market.DropDownItems.Add(subMenu);

                            // The currency group has four entries, Daily Turnover through Price
                            // Watch. Their IDs carry no currency marker, so code that maps items
                            // by Name sees keys such as mnuDailyTurnover and mnuPriceWatch with
                            // nothing in the key to group them.
                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription dailyTunOver = new EltaDor.Framework.MenuItemDescription("Currency Daily Turnover", "mnuDailyTurnover", "Item");
                            dailyTunOver.IsUserMenu = true;
                            subMenu.Name = dailyTunOver.ID;
                            subMenu.Text = dailyTunOver.DisplayText;
                            subMenu.MenuItemDescriptor = dailyTunOver;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription contractDetails = new EltaDor.Framework.MenuItemDescription("Currency Contract Details", "mnuContractDetails", "Item");
                            contractDetails.IsUserMenu = true;
                            subMenu.Name = contractDetails.ID;
                            subMenu.Text = contractDetails.DisplayText;
                            subMenu.MenuItemDescriptor = contractDetails;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription historicalPrices = new EltaDor.Framework.MenuItemDescription("Currency Historical Prices", "mnuHistoricalPrices", "Item");
                            historicalPrices.IsUserMenu = true;
                            subMenu.Name = historicalPrices.ID;
                            subMenu.Text = historicalPrices.DisplayText;
                            subMenu.MenuItemDescriptor = historicalPrices;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription priceWatch = new EltaDor.Framework.MenuItemDescription("Currency Price Watch", "mnuPriceWatch", "Item");
                            priceWatch.IsUserMenu = true;
                            subMenu.Name = priceWatch.ID;
                            subMenu.Text = priceWatch.DisplayText;
                            subMenu.MenuItemDescriptor = priceWatch;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            // This divider before the commodity group uses the ID
                            // mnuSeperatorCommodity, so all three dividers have different Names.
                            EltaDor.Framework.MenuItemDescription seperatorCommodity = new EltaDor.Framework.MenuItemDescription("----------------------", "mnuSeperatorCommodity", "Item");
                            seperatorCommodity.IsUserMenu = true;
                            subMenu.Name = seperatorCommodity.ID;
                            subMenu.Text = seperatorCommodity.DisplayText;
                            subMenu.MenuItemDescriptor = seperatorCommodity;
                            market.DropDownItems.Add(subMenu);

                            // The commodity group is the longest, with thirteen entries from Top
                            // Gainers to Indices. Every ID here starts with mnuCom, which keeps
                            // mnuComTopGainers apart from the equity mnuTopGainers even though the
                            // two labels differ only in the leading word.
                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription comTopGainers = new EltaDor.Framework.MenuItemDescription("Commodity Top Gainers", "mnuComTopGainers", "Item");
                            comTopGainers.IsUserMenu = true;
                            subMenu.Name = comTopGainers.ID;
                            subMenu.Text = comTopGainers.DisplayText;
                            subMenu.MenuItemDescriptor = comTopGainers;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription comTopLosers = new EltaDor.Framework.MenuItemDescription("Commodity Top Losers", "mnuComTopLosers", "Item");
                            comTopLosers.IsUserMenu = true;
                            subMenu.Name = comTopLosers.ID;
                            subMenu.Text = comTopLosers.DisplayText;
                            subMenu.MenuItemDescriptor = comTopLosers;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription comTopVolume = new EltaDor.Framework.MenuItemDescription("Commodity Top Volume", "mnuComTopVolume", "Item");
                            comTopVolume.IsUserMenu = true;
                            subMenu.Name = comTopVolume.ID;
                            subMenu.Text = comTopVolume.DisplayText;
                            subMenu.MenuItemDescriptor = comTopVolume;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription comHighLowOI = new EltaDor.Framework.MenuItemDescription("Commodity Highest/Lowest In OI", "mnuComHighLowOI", "Item");
                            comHighLowOI.IsUserMenu = true;
                            subMenu.Name = comHighLowOI.ID;
                            subMenu.Text = comHighLowOI.DisplayText;
                            subMenu.MenuItemDescriptor = comHighLowOI;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription comDecreaseInOI = new EltaDor.Framework.MenuItemDescription("Commodity Decrease In OI", "mnuComDecreaseInOI", "Item");
                            comDecreaseInOI.IsUserMenu = true;
                            subMenu.Name = comDecreaseInOI.ID;
                            subMenu.Text = comDecreaseInOI.DisplayText;
                            subMenu.MenuItemDescriptor = comDecreaseInOI;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription comIncreaseInOI = new EltaDor.Framework.MenuItemDescription("Commodity Increase In OI", "mnuComIncreaseInOI", "Item");
                            comIncreaseInOI.IsUserMenu = true;
                            subMenu.Name = comIncreaseInOI.ID;
                            subMenu.Text = comIncreaseInOI.DisplayText;
                            subMenu.MenuItemDescriptor = comIncreaseInOI;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription comSpotGainersLosers = new EltaDor.Framework.MenuItemDescription("Commodity Spot Gainers Losers", "mnuComSpotGainersLosers", "Item");
                            comSpotGainersLosers.IsUserMenu = true;
                            subMenu.Name = comSpotGainersLosers.ID;
                            subMenu.Text = comSpotGainersLosers.DisplayText;
                            subMenu.MenuItemDescriptor = comSpotGainersLosers;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription comAdvanceDecline = new EltaDor.Framework.MenuItemDescription("Commodity Advance Declines", "mnuComAdvanceDeclines", "Item");
                            comAdvanceDecline.IsUserMenu = true;
                            subMenu.Name = comAdvanceDecline.ID;
                            subMenu.Text = comAdvanceDecline.DisplayText;
                            subMenu.MenuItemDescriptor = comAdvanceDecline;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription comMarketBreadth = new EltaDor.Framework.MenuItemDescription("Commodity Market Breadth", "mnuComMarketBreadth", "Item");
                            comMarketBreadth.IsUserMenu = true;
                            subMenu.Name = comMarketBreadth.ID;
                            subMenu.Text = comMarketBreadth.DisplayText;
                            subMenu.MenuItemDescriptor = comMarketBreadth;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription comNews = new EltaDor.Framework.MenuItemDescription("Commodity News", "mnuComNews", "Item");
                            comNews.IsUserMenu = true;
                            subMenu.Name = comNews.ID;
                            subMenu.Text = comNews.DisplayText;
                            subMenu.MenuItemDescriptor = comNews;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription comClosingPrice = new EltaDor.Framework.MenuItemDescription("Commodity Closing Price", "mnuComClosingPrice", "Item");
                            comClosingPrice.IsUserMenu = true;
                            subMenu.Name = comClosingPrice.ID;
                            subMenu.Text = comClosingPrice.DisplayText;
                            subMenu.MenuItemDescriptor = comClosingPrice;
                            market.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription comCommoditySearch = new EltaDor.Framework.MenuItemDescription("Commodity Commodity Search", "mnuComCommoditySearch", "Item");
                            comCommoditySearch.IsUserMenu = true;
                            subMenu.Name = comCommoditySearch.ID;
                            subMenu.Text = comCommoditySearch.DisplayText;
                            subMenu.MenuItemDescriptor = comCommoditySearch;
                            market.DropDownItems.Add(subMenu);

                            // Commodity Indices is appended last and is therefore the bottom entry
                            // of the drop-down.
                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription comIndices = new EltaDor.Framework.MenuItemDescription("Commodity Indices", "mnuComIndices", "Item");
                            comIndices.IsUserMenu = true;
                            subMenu.Name = comIndices.ID;
                            subMenu.Text = comIndices.DisplayText;
                            subMenu.MenuItemDescriptor = comIndices;
                            market.DropDownItems.Add(subMenu);

                            // The parent gets the original descriptor only after every child has
                            // been added. A handler reading MenuItemDescriptor on the parent
                            // therefore sees the descriptor that came from subMenus.
                            market.MenuItemDescriptor = descriptor;
                            // Each matched branch ends with the same two steps, attaching the
                            // list's descriptor and appending the parent, so a matched descriptor
                            // adds exactly one top-level entry, like a generic one. Parents built
                            // in these branches get no ShortcutKeys from their descriptor and
                            // never reach the handler subscription at the end of the method,
                            // whatever flags the descriptor carries.
                            view.ContextMenu.Items.Add(market);
                        }
                        else if (descriptor.DisplayText == "Market/Portfolio Scanner" && formName.Equals("MarketWatchForm"))
                        {
                            // The scanner parent receives three children in this order: Market
                            // Scanner and Tracker, Apply Scanning and Make/Edit Scanner. Only the
                            // first reads configuration, and only the first has ShortcutKeys
                            // assigned.
                            EltaDorMenuItem subMenu = null;
                            EltaDorMenuItem marketScanner1 = menu;

                            subMenu = new EltaDorMenuItem();
                            // The shortcut is read from ConfigurationService.htShortcutKeys under
                            // the key "mnuAlertlog", while the item's ID is mnuScannerLog.
                            // Unboxing a missing Hashtable entry (null) to Shortcut throws
                            // NullReferenceException, so that key has to exist when this menu is
                            // built.
                            EltaDor.Framework.MenuItemDescription mktScanner = new EltaDor.Framework.MenuItemDescription("Market Scanner and Tracker", "mnuScannerLog", "Item", (Shortcut)EltaDor.Utility.ConfigurationService.htShortcutKeys["mnuAlertlog"]);
                            mktScanner.IsUserMenu = true;
                            // The configured value goes straight into ShortcutKeys two lines down.
                            // That setter accepts Keys.None or a valid shortcut combination and
                            // throws InvalidEnumArgumentException for anything else, such as a
                            // modifier with no key. The configuration entry must therefore hold a
                            // usable combination as well as be present.
                            subMenu.Name = mktScanner.ID;
                            subMenu.Text = mktScanner.DisplayText;
                            // Shortcut values are cast directly to Keys. The numbers carry over
                            // unchanged, so Shortcut.CtrlShiftS becomes Ctrl+Shift+S.
                            subMenu.ShortcutKeys = (Keys)mktScanner.ShortCut;
                            subMenu.MenuItemDescriptor = mktScanner;
                            marketScanner1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            // Apply Scanning is marked IsUserMenu only, while Make/Edit Scanner
                            // below is also a common service. Neither of the two has a shortcut
                            // assigned.
                            EltaDor.Framework.MenuItemDescription marketApplyScanning = new EltaDor.Framework.MenuItemDescription("Apply Scanning", "mnuStartScanning", "Item");
                            marketApplyScanning.IsUserMenu = true;
                            subMenu.Name = marketApplyScanning.ID;
                            subMenu.Text = marketApplyScanning.DisplayText;
                            subMenu.MenuItemDescriptor = marketApplyScanning;
                            marketScanner1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription marketMakeScanner = new EltaDor.Framework.MenuItemDescription("Make/Edit Scanner", "mnuCreateScanner", "Item");
                            marketMakeScanner.IsUserMenu = true;
                            // Make/Edit Scanner is marked as a common service. Sub-menu items
                            // never trigger the handler subscription further down, which only runs
                            // for top-level generic items.
                            marketMakeScanner.IsCommonService = true;
                            subMenu.Name = marketMakeScanner.ID;
                            subMenu.Text = marketMakeScanner.DisplayText;
                            subMenu.MenuItemDescriptor = marketMakeScanner;
                            marketScanner1.DropDownItems.Add(subMenu);

                            // The parent takes the list's descriptor, while each child keeps the
                            // one built for it above. The three children therefore report
                            // mnuScannerLog, mnuStartScanning and mnuCreateScanner as their
                            // descriptor IDs.
                            marketScanner1.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(marketScanner1);
                        }
                        else if (descriptor.DisplayText == "Portfolio/ MarketWatch" && formName.Equals("MarketWatchForm"))
                        {
                            EltaDorMenuItem subMenu = null;
                            // Every portfolio child is marked both IsUserMenu and IsCommonService.
                            // This is the only MarketWatchForm group in which all children carry
                            // both flags.
                            EltaDorMenuItem portFolio = menu;

                            subMenu = new EltaDorMenuItem();
                            // Open Portfolio is the one portfolio child whose ShortcutKeys is not
                            // assigned here. Save casts a fixed shortcut and Rename casts its
                            // descriptor's default, so the three children differ in where their
                            // key comes from.
                            EltaDor.Framework.MenuItemDescription openPortFolio = new EltaDor.Framework.MenuItemDescription("Open Portfolio/ MarketWatch", "mnuScripPortFolio", "Item");
                            openPortFolio.IsUserMenu = true;
                            openPortFolio.IsCommonService = true;
                            subMenu.Name = openPortFolio.ID;
                            subMenu.Text = openPortFolio.DisplayText;
                            subMenu.MenuItemDescriptor = openPortFolio;
                            portFolio.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            // Save Portfolio has the fixed shortcut Ctrl+Shift+S, which does not
                            // come from configuration.
                            EltaDor.Framework.MenuItemDescription savePortFolio = new EltaDor.Framework.MenuItemDescription("Save Portfolio/ MarketWatch", "mnuSavePortFolio", "Item", Shortcut.CtrlShiftS);
                            savePortFolio.IsUserMenu = true;
                            savePortFolio.IsCommonService = true;
                            subMenu.Name = savePortFolio.ID;
                            subMenu.Text = savePortFolio.DisplayText;
                            // The key is stored twice, in the descriptor's ShortCut and in the
                            // item's ShortcutKeys, so code that reads either one sees the same
                            // combination.
                            subMenu.ShortcutKeys = (Keys)savePortFolio.ShortCut;
                            subMenu.MenuItemDescriptor = savePortFolio;
                            portFolio.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription renamePortFolio = new EltaDor.Framework.MenuItemDescription("Rename Portfolio/ MarketWatch", "mnuRenamePortFolio", "Item");
                            renamePortFolio.IsUserMenu = true;
                            renamePortFolio.IsCommonService = true;
                            subMenu.Name = renamePortFolio.ID;
                            subMenu.Text = renamePortFolio.DisplayText;
                            // Rename has no shortcut passed to the constructor, so ShortcutKeys is
                            // set from whatever ShortCut value the descriptor holds by default.
                            subMenu.ShortcutKeys = (Keys)renamePortFolio.ShortCut;
                            subMenu.MenuItemDescriptor = renamePortFolio;
                            portFolio.DropDownItems.Add(subMenu);

                            portFolio.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(portFolio);

                        }
                        else if (descriptor.DisplayText == "Security Alert" && formName.Equals("MarketWatchForm"))
                        {
                            EltaDorMenuItem subMenu = null;
                            EltaDorMenuItem securityAlert = menu;

                            // The alert child is always built and appended first, then Server Side
                            // Security Alert, then Security Alert Log. The drop-down order stays
                            // the same whichever label the first child receives.
                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription setSecurityAlert;
                            // The label and shortcut of the alert item depend on the packet
                            // selected when the menu is built. If an alert already exists in
                            // AlertCache under that packet's MapKey, the item reads "Update/Delete
                            // Security Alert" with Ctrl+Shift+L. Otherwise it reads "Security
                            // Alert" with Ctrl+I. The menu is not rebuilt when the selection
                            // changes.
                            if (EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket != null)
                            {
                                // SelectedPacket is checked for null first, so MapKey is read only
                                // when a packet exists. The ID is mnuSecurityAlert on every path,
                                // so a handler keyed on Name sees one key whichever label is
                                // shown. Only Text and ShortcutKeys vary between the three paths.
                                if (EltaDor.Framework.Services.AlertServices.AlertCache.ContainsKey(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.MapKey))
                                {
                                    setSecurityAlert = new EltaDor.Framework.MenuItemDescription("Update/Delete Security Alert", "mnuSecurityAlert", "Item", Shortcut.CtrlShiftL);
                                }
                                else
                                {
                                    setSecurityAlert = new EltaDor.Framework.MenuItemDescription("Security Alert", "mnuSecurityAlert", "Item", Shortcut.CtrlI);
                                }
                            }
                            else
                            {
                                setSecurityAlert = new EltaDor.Framework.MenuItemDescription("Security Alert", "mnuSecurityAlert", "Item", Shortcut.CtrlI);
                            }
                            // The flags are set once, after the if/else, so all three paths
                            // produce an item marked both IsUserMenu and IsCommonService.
                            setSecurityAlert.IsUserMenu = true;
                            setSecurityAlert.IsCommonService = true;
                            subMenu.Name = setSecurityAlert.ID;
                            subMenu.Text = setSecurityAlert.DisplayText;
                            // ShortcutKeys is assigned from whichever descriptor was chosen above,
                            // so the key always matches the label: Keys.Control | Keys.Shift |
                            // Keys.L with the update label, and Keys.Control | Keys.I with the
                            // plain one.
                            subMenu.ShortcutKeys = (Keys)setSecurityAlert.ShortCut;
                            subMenu.MenuItemDescriptor = setSecurityAlert;
                            securityAlert.DropDownItems.Add(subMenu);

                            // Server Side Security Alert has both flags but no shortcut assigned.
                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription serverSideSecAlert = new EltaDor.Framework.MenuItemDescription("Server Side Security Alert", "mnuServerSecurityAlert", "Item");
                            serverSideSecAlert.IsUserMenu = true;
                            serverSideSecAlert.IsCommonService = true;
                            subMenu.Name = serverSideSecAlert.ID;
                            subMenu.Text = serverSideSecAlert.DisplayText;
                            subMenu.MenuItemDescriptor = serverSideSecAlert;
                            securityAlert.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            // Security Alert Log is IsUserMenu only. It is the single child in
                            // this group without IsCommonService.
                            EltaDor.Framework.MenuItemDescription securityAlertLog = new EltaDor.Framework.MenuItemDescription("Security Alert Log", "mnuSecurityAlertLog", "Item");
                            securityAlertLog.IsUserMenu = true;
                            subMenu.Name = securityAlertLog.ID;
                            subMenu.Text = securityAlertLog.DisplayText;
                            // Security Alert Log is constructed without a shortcut, so its
                            // ShortcutKeys takes the descriptor's default ShortCut value.
                            subMenu.ShortcutKeys = (Keys)securityAlertLog.ShortCut;
                            subMenu.MenuItemDescriptor = securityAlertLog;
                            securityAlert.DropDownItems.Add(subMenu);

                            securityAlert.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(securityAlert);
                        }
                        else if (descriptor.DisplayText == "Edit" && formName.Equals("MarketWatchForm"))
                        {
                            EltaDorMenuItem subMenu = null;
                            // The Edit children are appended as Cut, Copy and Paste. Their IDs
                            // equal their labels instead of using the mnu prefix, and none sets
                            // IsCommonService, so as far as those flags go they are plain items.
                            EltaDorMenuItem edit = menu;

                            subMenu = new EltaDorMenuItem();
                            // Cut and Paste get Ctrl+X and Ctrl+V, but Copy gets no shortcut. None
                            // of the Edit children are marked IsUserMenu.
                            EltaDor.Framework.MenuItemDescription cut = new EltaDor.Framework.MenuItemDescription("Cut", "Cut", "Item", Shortcut.CtrlX);
                            subMenu.Name = cut.ID;
                            subMenu.Text = cut.DisplayText;
                            // Shortcut.CtrlX casts to Keys.Control | Keys.X, so the Cut item shows
                            // Ctrl+X as its shortcut.
                            subMenu.ShortcutKeys = (Keys)cut.ShortCut;
                            subMenu.MenuItemDescriptor = cut;
                            edit.DropDownItems.Add(subMenu);


                            subMenu = new EltaDorMenuItem();
                            // Copy is built with the three-argument overload and ShortcutKeys is
                            // left unassigned here. It is the only Edit child whose shortcut is
                            // the item's initial value rather than a value cast from its
                            // descriptor.
                            EltaDor.Framework.MenuItemDescription copy = new EltaDor.Framework.MenuItemDescription("Copy", "Copy", "Item");
                            subMenu.Name = copy.ID;
                            subMenu.Text = copy.DisplayText;
                            subMenu.MenuItemDescriptor = copy;
                            edit.DropDownItems.Add(subMenu);


                            subMenu = new EltaDorMenuItem();
                            // Paste is the last Edit child. Shortcut.CtrlV casts to Keys.Control |
                            // Keys.V.
                            EltaDor.Framework.MenuItemDescription paste = new EltaDor.Framework.MenuItemDescription("Paste", "Paste", "Item", Shortcut.CtrlV);
                            subMenu.Name = paste.ID;
                            subMenu.Text = paste.DisplayText;
                            subMenu.ShortcutKeys = (Keys)paste.ShortCut;
                            subMenu.MenuItemDescriptor = paste;
                            edit.DropDownItems.Add(subMenu);
                            
                            // The parent's flags come from the list and the children's from this
                            // block, so the parent may be IsUserMenu while its three children are
                            // not.
                            edit.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(edit);
                        }
                        else if (descriptor.DisplayText == "Orders" && formName.Equals("MarketWatchForm"))
                        {
                            EltaDorMenuItem subMenu = null;
                            // The orders drop-down lists Buy Order, Sell Order and Fast Order
                            // Entry in that order. All three are IsUserMenu without
                            // IsCommonService, and each reads a different configuration key for
                            // its label.
                            EltaDorMenuItem order = menu;

                            subMenu = new EltaDorMenuItem();
                            // The configured shortcut only appears in the label. Concatenating the
                            // enum to a string uses its name, for example "Buy Order (F1)" if the
                            // entry held Shortcut.F1; a value with no enum name shows as a number.
                            // ShortcutKeys is not set, so this item binds no key itself. A missing
                            // "mnuPlaceBuyOrders" entry throws when unboxed.
                            EltaDor.Framework.MenuItemDescription buyOrder = new EltaDor.Framework.MenuItemDescription("Buy Order ("+(Shortcut)EltaDor.Utility.ConfigurationService.htShortcutKeys["mnuPlaceBuyOrders"] + ")", "mnuBuyOrder", "Item");
                            buyOrder.IsUserMenu = true;
                            subMenu.Name = buyOrder.ID;
                            subMenu.Text = buyOrder.DisplayText;
                            subMenu.MenuItemDescriptor = buyOrder;
                            order.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            // Sell Order reads "mnuPlaceSellOrders". The cast binds tighter than
                            // the concatenation, so the enum's name is inserted: if that entry
                            // held Shortcut.F2, Text would be "Sell Order (F2)" while Name stays
                            // mnuSellOrder. A boxed value of another type, such as a string,
                            // throws InvalidCastException.
                            EltaDor.Framework.MenuItemDescription sellOrder = new EltaDor.Framework.MenuItemDescription("Sell Order ("+(Shortcut)EltaDor.Utility.ConfigurationService.htShortcutKeys["mnuPlaceSellOrders"]+")", "mnuSellOrder", "Item");
                            sellOrder.IsUserMenu = true;
                            subMenu.Name = sellOrder.ID;
                            subMenu.Text = sellOrder.DisplayText;
                            subMenu.MenuItemDescriptor = sellOrder;
                            order.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            // The label is built from the configuration entry
                            // "mnuFastOrderEntryEquity", while the item's ID is mnuFastBuyOrder.
                            EltaDor.Framework.MenuItemDescription fastOrderEntry = new EltaDor.Framework.MenuItemDescription("Fast Order Entry (" + (Shortcut)EltaDor.Utility.ConfigurationService.htShortcutKeys["mnuFastOrderEntryEquity"] + ")", "mnuFastBuyOrder", "Item");
                            // The item's Name mnuFastBuyOrder and the configuration key
                            // mnuFastOrderEntryEquity are separate strings. Renaming the
                            // configuration entry means editing the key in the label expression
                            // above, not the ID.
                            fastOrderEntry.IsUserMenu = true;
                            subMenu.Name = fastOrderEntry.ID;
                            subMenu.Text = fastOrderEntry.DisplayText;
                            subMenu.MenuItemDescriptor = fastOrderEntry;
                            order.DropDownItems.Add(subMenu);
                            
                            // The parent is appended only after all three configuration reads
                            // succeed. If any entry is missing or holds another type, the
                            // exception leaves the method before this point. The context menu then
                            // keeps the entries added for earlier descriptors, and the Orders
                            // parent does not appear.
                            order.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(order);
                        }
                        else if (descriptor.DisplayText == "Portfolio Scanner" && formName.Equals("AlertLog"))
                        {
                            EltaDorMenuItem subMenu = null;
                            // In the AlertLog form the scanner parent gets two children, Apply
                            // Scanning and Make/Edit Scanner, with no Market Scanner and Tracker
                            // entry. This branch reads no configured shortcut.
                            EltaDorMenuItem marketScanner = menu;

                            subMenu = new EltaDorMenuItem();
                            // The ID mnuStartScanning is the same one used in the MarketWatchForm
                            // scanner menu.
                            EltaDor.Framework.MenuItemDescription mktApplyScanning = new EltaDor.Framework.MenuItemDescription("Apply Scanning", "mnuStartScanning", "Item");
                            mktApplyScanning.IsUserMenu = true;
                            subMenu.Name = mktApplyScanning.ID;
                            subMenu.Text = mktApplyScanning.DisplayText;
                            subMenu.MenuItemDescriptor = mktApplyScanning;
                            marketScanner.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            // Make/Edit Scanner is flagged IsCommonService here too, matching the
                            // MarketWatchForm scanner, while Apply Scanning is IsUserMenu only.
                            EltaDor.Framework.MenuItemDescription mktMakeScanner = new EltaDor.Framework.MenuItemDescription("Make/Edit Scanner", "mnuCreateScanner", "Item");
                            mktMakeScanner.IsUserMenu = true;
                            mktMakeScanner.IsCommonService = true;
                            subMenu.Name = mktMakeScanner.ID;
                            subMenu.Text = mktMakeScanner.DisplayText;
                            subMenu.MenuItemDescriptor = mktMakeScanner;
                            marketScanner.DropDownItems.Add(subMenu);

                            // The parent is appended only after both children are in place, and it
                            // carries the list's descriptor, not either child's.
                            marketScanner.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(marketScanner);
                        }
                        else if (descriptor.DisplayText == "View" && formName.Equals("IndexInformationForm"))
                        {
                            // view1 names the parent item, not a view. view is still the IBaseView
                            // whose context menu receives view1 at the end of the branch.
                            EltaDorMenuItem view1 = menu;
                            EltaDorMenuItem subMenu = null;

                            subMenu = new EltaDorMenuItem();
                            // The exchange filters use their display text as the ID. "All" here
                            // has the ID "ALL" in upper case, while the order-book "All" uses
                            // "All".
                            EltaDor.Framework.MenuItemDescription nse = new EltaDor.Framework.MenuItemDescription("NSE", "NSE", "Item");
                            nse.IsUserMenu = true;
                            subMenu.Name = nse.ID;
                            subMenu.Text = nse.DisplayText;
                            // Each of these five children is built without a shortcut yet still
                            // assigns ShortcutKeys from its descriptor, so all five take the
                            // descriptor's default ShortCut. All is placed third of the five, not
                            // first.
                            subMenu.ShortcutKeys = (Keys)nse.ShortCut;
                            subMenu.MenuItemDescriptor = nse;
                            view1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription bse = new EltaDor.Framework.MenuItemDescription("BSE", "BSE", "Item");
                            bse.IsUserMenu = true;
                            subMenu.Name = bse.ID;
                            subMenu.Text = bse.DisplayText;
                            subMenu.ShortcutKeys = (Keys)bse.ShortCut;
                            subMenu.MenuItemDescriptor = bse;
                            view1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription all = new EltaDor.Framework.MenuItemDescription("All", "ALL", "Item");
                            all.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.ShortcutKeys = (Keys)all.ShortCut;
                            subMenu.MenuItemDescriptor = all;
                            view1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription mcx = new EltaDor.Framework.MenuItemDescription("MCX", "MCX", "Item");
                            mcx.IsUserMenu = true;
                            subMenu.Name = mcx.ID;
                            subMenu.Text = mcx.DisplayText;
                            subMenu.ShortcutKeys = (Keys)mcx.ShortCut;
                            subMenu.MenuItemDescriptor = mcx;
                            view1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription ncd = new EltaDor.Framework.MenuItemDescription("NCDEX", "NCDEX", "Item");
                            ncd.IsUserMenu = true;
                            subMenu.Name = ncd.ID;
                            subMenu.Text = ncd.DisplayText;
                            subMenu.ShortcutKeys = (Keys)ncd.ShortCut;
                            subMenu.MenuItemDescriptor = ncd;
                            view1.DropDownItems.Add(subMenu);

                            // The parent is appended after all five filters, and the list's
                            // descriptor, not any filter's, is the one the parent reports.
                            view1.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(view1);

                        }
                        else if (descriptor.DisplayText == "View" && formName.Equals("OrdersBookForm"))
                        {
                            EltaDorMenuItem subMenu = null;
                            // The order-book View parent receives ten children in this order: All,
                            // Rejected, Traded, Cancelled, Accepted, Inprocess, Frozen, AMO, VTD
                            // and Accepted+Traded. None of them has a shortcut assigned or
                            // IsCommonService set.
                            EltaDorMenuItem menu1 = menu;

                            subMenu = new EltaDorMenuItem();
                            // Order-book filters take their ID from the status text.
                            // "Accepted+Traded" keeps the plus sign in its Name.
                            EltaDor.Framework.MenuItemDescription all = new EltaDor.Framework.MenuItemDescription("All", "All", "Item");
                            all.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription rejected = new EltaDor.Framework.MenuItemDescription("Rejected", "Rejected", "Item");
                            rejected.IsUserMenu = true;
                            subMenu.Name = rejected.ID;
                            subMenu.Text = rejected.DisplayText;
                            // The children from here on get the "All" descriptor as
                            // MenuItemDescriptor, while Name and Text come from their own
                            // descriptors. Code that tells these items apart must use Name or
                            // Text, not the descriptor.
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription traded = new EltaDor.Framework.MenuItemDescription("Traded", "Traded", "Item");
                            traded.IsUserMenu = true;
                            subMenu.Name = traded.ID;
                            subMenu.Text = traded.DisplayText;
                            // Example: for the Traded child, Name and Text are "Traded", but
                            // MenuItemDescriptor.ID reads "All", the same value the first child
                            // reports.
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription cancelled = new EltaDor.Framework.MenuItemDescription("Cancelled", "Cancelled", "Item");
                            cancelled.IsUserMenu = true;
                            subMenu.Name = cancelled.ID;
                            subMenu.Text = cancelled.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription accepted = new EltaDor.Framework.MenuItemDescription("Accepted", "Accepted", "Item");
                            accepted.IsUserMenu = true;
                            subMenu.Name = accepted.ID;
                            subMenu.Text = accepted.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription inprocess = new EltaDor.Framework.MenuItemDescription("Inprocess", "Inprocess", "Item");
                            inprocess.IsUserMenu = true;
                            subMenu.Name = inprocess.ID;
                            subMenu.Text = inprocess.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription frozen = new EltaDor.Framework.MenuItemDescription("Frozen", "Frozen", "Item");
                            frozen.IsUserMenu = true;
                            subMenu.Name = frozen.ID;
                            subMenu.Text = frozen.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription amo = new EltaDor.Framework.MenuItemDescription("AMO", "AMO", "Item");
                            amo.IsUserMenu = true;
                            subMenu.Name = amo.ID;
                            subMenu.Text = amo.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription vtd = new EltaDor.Framework.MenuItemDescription("VTD", "VTD", "Item");
                            vtd.IsUserMenu = true;
                            subMenu.Name = vtd.ID;
                            subMenu.Text = vtd.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription acceptedtraded = new EltaDor.Framework.MenuItemDescription("Accepted+Traded", "Accepted+Traded", "Item");
                            acceptedtraded.IsUserMenu = true;
                            subMenu.Name = acceptedtraded.ID;
                            subMenu.Text = acceptedtraded.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            // As in the other branches, the parent receives the list's descriptor.
                            // Among the eleven entries built here, the parent is therefore the
                            // only one whose descriptor came from subMenus.
                            menu1.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(menu1);
                        }
                        else if (descriptor.DisplayText == "Bulk Modify Orders" && formName.Equals("OrdersBookForm"))
                        {
                            EltaDorMenuItem subMenu = null;
                            // Bulk Modify Orders receives four children: Modify All Orders, Modify
                            // Selected Orders and the two SL trigger items. The configured read
                            // for Modify Selected Orders is the only outside input in this branch.
                            EltaDorMenuItem menu1 = menu;

                            subMenu = new EltaDorMenuItem();
                            // Here all is the Modify All Orders descriptor with ID mnuAllOrders,
                            // not a View filter, even though the variable name matches the one in
                            // the View branches.
                            EltaDor.Framework.MenuItemDescription all = new EltaDor.Framework.MenuItemDescription("Modify All Orders", "mnuAllOrders", "Item");
                            all.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);


                            subMenu = new EltaDorMenuItem();
                            // Modify Selected Orders is the only bulk-modify item with a shortcut.
                            // It comes from the configuration entry "mnuModify", and a missing
                            // entry throws when unboxed.
                            EltaDor.Framework.MenuItemDescription selected = new EltaDor.Framework.MenuItemDescription("Modify Selected Orders", "mnuSelectedBulkOrder", "Item", (Shortcut)EltaDor.Utility.ConfigurationService.htShortcutKeys["mnuModify"]);
                            selected.IsUserMenu = true;
                            subMenu.Name = selected.ID;
                            subMenu.Text = selected.DisplayText;
                            // The configured shortcut goes into ShortcutKeys, so the setter rule
                            // applies: the value must be Keys.None or a valid combination, or this
                            // assignment throws before the child is added.
                            subMenu.ShortcutKeys = (Keys)selected.ShortCut;
                            subMenu.MenuItemDescriptor = selected;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription StopLossTrigger = new EltaDor.Framework.MenuItemDescription("Modify SL Trigger Price", "mnuTriggerPrice", "Item");
                            StopLossTrigger.IsUserMenu = true;
                            subMenu.Name = StopLossTrigger.ID;
                            subMenu.Text = StopLossTrigger.DisplayText;
                            // The SL trigger items carry the "Modify All Orders" descriptor. Only
                            // their Name (mnuTriggerPrice, mnuLimitandTriggerPrice) and Text set
                            // them apart.
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription StopLossLimitandTrigger = new EltaDor.Framework.MenuItemDescription("Modify SL Limit Price and Trigger Price", "mnuLimitandTriggerPrice", "Item");
                            StopLossLimitandTrigger.IsUserMenu = true;
                            subMenu.Name = StopLossLimitandTrigger.ID;
                            subMenu.Text = StopLossLimitandTrigger.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            menu1.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(menu1);
                        }
                        else if (descriptor.DisplayText == "View" && formName.Equals("ExBook"))
                        {
                            EltaDorMenuItem subMenu = null;
                            // Here the "All" descriptor is created before the first child and
                            // shared with every child as MenuItemDescriptor.
                            EltaDor.Framework.MenuItemDescription all = new EltaDor.Framework.MenuItemDescription("All", "All", "Item");
                            EltaDorMenuItem menu1 = menu;

                            // The ExBook View parent receives six children: All, Cancelled,
                            // Inprocess, Exercised, Rejected and Delivered. None of them has a
                            // shortcut or IsCommonService.
                            subMenu = new EltaDorMenuItem();
                            all.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            // Status IDs here equal their labels. Cancelled, Inprocess and
                            // Rejected therefore share Names with the order-book View children,
                            // while Exercised and Delivered appear only in this branch.
                            EltaDor.Framework.MenuItemDescription cancelled = new EltaDor.Framework.MenuItemDescription("Cancelled", "Cancelled", "Item");
                            cancelled.IsUserMenu = true;
                            subMenu.Name = cancelled.ID;
                            subMenu.Text = cancelled.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription inprocess = new EltaDor.Framework.MenuItemDescription("Inprocess", "Inprocess", "Item");
                            inprocess.IsUserMenu = true;
                            subMenu.Name = inprocess.ID;
                            subMenu.Text = inprocess.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription exercised = new EltaDor.Framework.MenuItemDescription("Exercised", "Exercised", "Item");
                            exercised.IsUserMenu = true;
                            subMenu.Name = exercised.ID;
                            subMenu.Text = exercised.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription rejected = new EltaDor.Framework.MenuItemDescription("Rejected", "Rejected", "Item");
                            rejected.IsUserMenu = true;
                            subMenu.Name = rejected.ID;
                            subMenu.Text = rejected.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription delivered = new EltaDor.Framework.MenuItemDescription("Delivered", "Delivered", "Item");
                            delivered.IsUserMenu = true;
                            subMenu.Name = delivered.ID;
                            subMenu.Text = delivered.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);


                            // All six ExBook children share the one All descriptor, so all six
                            // report the same ID "All" and the IsUserMenu flag set on it.
                            menu1.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(menu1);
                        }
                        else if (descriptor.DisplayText == "View" && formName.Equals("MessageLog"))
                        {
                            EltaDorMenuItem subMenu = null;
                            // In the message-log view, every child carries the "All Transaction
                            // Messages" descriptor. Their IDs have the spaces removed from the
                            // label, for example "MarketMessages".
                            EltaDor.Framework.MenuItemDescription all = new EltaDor.Framework.MenuItemDescription("All Transaction Messages", "AllTransactionMessages", "Item");
                            EltaDorMenuItem menu1 = menu;

                            // Eight children are appended in order: All Transaction Messages,
                            // Market Messages, Market Indicator, Order Confirmations, Trade
                            // Confirmations, Internal Order Rejection, All Messages and Admin
                            // Messages.
                            subMenu = new EltaDorMenuItem();
                            all.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription marketMessages = new EltaDor.Framework.MenuItemDescription("Market Messages", "MarketMessages", "Item");
                            marketMessages.IsUserMenu = true;
                            subMenu.Name = marketMessages.ID;
                            subMenu.Text = marketMessages.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription marketIndicator = new EltaDor.Framework.MenuItemDescription("Market Indicator", "MarketIndicator", "Item");
                            marketIndicator.IsUserMenu = true;
                            subMenu.Name = marketIndicator.ID;
                            subMenu.Text = marketIndicator.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription orderConfirmations = new EltaDor.Framework.MenuItemDescription("Order Confirmations", "OrderConfirmations", "Item");
                            marketIndicator.IsUserMenu = true;
                            subMenu.Name = orderConfirmations.ID;
                            subMenu.Text = orderConfirmations.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription tradeConfirmations = new EltaDor.Framework.MenuItemDescription("Trade Confirmations", "TradeConfirmations", "Item");
                            marketIndicator.IsUserMenu = true;
                            subMenu.Name = tradeConfirmations.ID;
                            subMenu.Text = tradeConfirmations.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription internalOrderRejection = new EltaDor.Framework.MenuItemDescription("Internal Order Rejection", "InternalOrderRejection", "Item");
                            marketIndicator.IsUserMenu = true;
                            subMenu.Name = internalOrderRejection.ID;
                            subMenu.Text = internalOrderRejection.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            // All Messages and All Transaction Messages have the distinct Names
                            // AllMessages and AllTransactionMessages. Only Name or Text separates
                            // them, since their MenuItemDescriptor is the same object.
                            EltaDor.Framework.MenuItemDescription allMessages = new EltaDor.Framework.MenuItemDescription("All Messages", "AllMessages", "Item");
                            marketIndicator.IsUserMenu = true;
                            subMenu.Name = allMessages.ID;
                            subMenu.Text = allMessages.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription adminMessages = new EltaDor.Framework.MenuItemDescription("Admin Messages", "AdminMessages", "Item");
                            marketIndicator.IsUserMenu = true;
                            subMenu.Name = adminMessages.ID;
                            subMenu.Text = adminMessages.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add(subMenu);


                            menu1.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(menu1);
                        }
                        else if (descriptor.DisplayText == "View" && formName.Equals("AuctionInquiryForm"))
                        {
                            // The auction View shows eight labels in this order: All, Pend. Appr.,
                            // Pending, Comp. Period, Sol. Period, Matching, Finished and
                            // Cancelled.
                            EltaDorMenuItem subMenu = null;
                            EltaDor.Framework.MenuItemDescription all = new EltaDor.Framework.MenuItemDescription("All", "All", "Item");
                            EltaDorMenuItem menu1 = menu;

                            subMenu = new EltaDorMenuItem();
                            all.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            // This overload of DropDownItems.Add takes a string and creates a
                            // plain ToolStripMenuItem with that text. The EltaDorMenuItem
                            // prepared above is not added. The visible children therefore have
                            // only Text, with no Name and no MenuItemDescriptor.
                            menu1.DropDownItems.Add("All");


                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription pendAppr = new EltaDor.Framework.MenuItemDescription("Pend. Appr.", "PendAppr", "Item");
                            pendAppr.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            // The visible label comes from the literal passed to Add, so renaming
                            // a filter on screen means editing that literal. The descriptor text
                            // in the same block does not reach the menu.
                            menu1.DropDownItems.Add("Pend. Appr.");

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription pending = new EltaDor.Framework.MenuItemDescription("Pending", "Pending", "Item");
                            pending.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add("Pending");

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription compPeriod = new EltaDor.Framework.MenuItemDescription("Comp. Period", "CompPeriod", "Item");
                            compPeriod.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add("Comp. Period");

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription solPeriod = new EltaDor.Framework.MenuItemDescription("Sol. Period", "SolPeriod", "Item");
                            solPeriod.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add("Sol. Period");

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription matching = new EltaDor.Framework.MenuItemDescription("Matching", "Matching", "Item");
                            matching.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add("Matching");

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription finished = new EltaDor.Framework.MenuItemDescription("Finished", "Finished", "Item");
                            finished.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add("Finished");

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription cancelled = new EltaDor.Framework.MenuItemDescription("Cancelled", "Cancelled", "Item");
                            cancelled.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add("Cancelled");

                            // Only the parent in this branch is the custom item type. A handler
                            // that casts a clicked child to that type gets null with as, or
                            // InvalidCastException with a direct cast, because the children are
                            // plain ToolStripMenuItems. The parent keeps the list's descriptor as
                            // usual.
                            menu1.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(menu1);
                        }
                        else if (descriptor.DisplayText == "View" && formName.Equals("ExOfflineEntry"))
                        {
                            // ExOfflineEntry shows three labels, All, Transmitted and Non
                            // Transmitted, each added by text alone.
                            EltaDorMenuItem subMenu = null;
                            EltaDor.Framework.MenuItemDescription all = new EltaDor.Framework.MenuItemDescription("All", "All", "Item");
                            EltaDorMenuItem menu1 = menu;

                            subMenu = new EltaDorMenuItem();
                            all.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            // As in the auction view, the children are added by text alone, so the
                            // items shown are plain ToolStripMenuItems with just a label.
                            menu1.DropDownItems.Add("All");


                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription transmitted = new EltaDor.Framework.MenuItemDescription("Transmitted", "Transmitted", "Item");
                            transmitted.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            menu1.DropDownItems.Add("Transmitted");

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription nonTransmitted = new EltaDor.Framework.MenuItemDescription("Non Transmitted", "Non Transmitted", "Item");
                            nonTransmitted.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            // The label keeps its space, "Non Transmitted". The bulk-upload branch
                            // gives the same label the ID N.Xmitted, but here the shown item gets
                            // no Name at all.
                            menu1.DropDownItems.Add("Non Transmitted");

                            menu1.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(menu1);
                        }
                        else if (descriptor.DisplayText == "View" && formName.Equals("BulkOrderUploadForm"))
                        {
                            // Bulk upload's All uses the upper-case ID "ALL", as the index View
                            // does, while the ExBook, auction, offline-entry and order-book View
                            // branches use "All".
                            EltaDorMenuItem subMenu = null;
                            EltaDor.Framework.MenuItemDescription all = new EltaDor.Framework.MenuItemDescription("All", "ALL", "Item");
                            EltaDorMenuItem menu1 = menu;

                            subMenu = new EltaDorMenuItem();
                            all.IsUserMenu = true;
                            subMenu.Name = all.ID;
                            subMenu.Text = all.DisplayText;
                            subMenu.MenuItemDescriptor = all;
                            // Unlike the auction and offline-entry branches, the prepared custom
                            // items are what gets added here, so each shown child has a Name and a
                            // descriptor.
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            // The bulk-upload filters use the IDs "Xmitted" and "N.Xmitted",
                            // unlike the ExOfflineEntry labels "Transmitted" and "Non
                            // Transmitted". Here each child carries its own descriptor.
                            EltaDor.Framework.MenuItemDescription transmitted = new EltaDor.Framework.MenuItemDescription("Transmitted", "Xmitted", "Item");
                            transmitted.IsUserMenu = true;
                            subMenu.Name = transmitted.ID;
                            subMenu.Text = transmitted.DisplayText;
                            // Transmitted keeps its own descriptor, so MenuItemDescriptor.ID reads
                            // Xmitted, matching the item's Name.
                            subMenu.MenuItemDescriptor = transmitted;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription nonTransmitted = new EltaDor.Framework.MenuItemDescription("Non Transmitted", "N.Xmitted", "Item");
                            nonTransmitted.IsUserMenu = true;
                            subMenu.Name = nonTransmitted.ID;
                            subMenu.Text = nonTransmitted.DisplayText;
                            // Likewise, Non Transmitted reports N.Xmitted through both its Name
                            // and its descriptor.
                            subMenu.MenuItemDescriptor = nonTransmitted;
                            menu1.DropDownItems.Add(subMenu);

                            menu1.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(menu1);
                        }
                        else if (descriptor.DisplayText == "Copy" && formName.Equals("TradesForm"))
                        {
                            EltaDorMenuItem subMenu = null;
                            // TradesForm, NetPositionIntegratedForm and MyNetPositionReport each
                            // build the same Copy pair, Copy Selected Row then Copy All Records,
                            // with IDs Copy and mnuCopyAll. Each form has its own block, so
                            // changing one form's pair leaves the others unchanged.
                            EltaDorMenuItem view1 = menu;

                            subMenu = new EltaDorMenuItem();
                            // The ID "Copy" is shared with the Edit > Copy item, so anything keyed
                            // on Name handles both in the same way. The copy items are common
                            // services but not IsUserMenu.
                            EltaDor.Framework.MenuItemDescription copySelectedRow = new EltaDor.Framework.MenuItemDescription("Copy Selected Row", "Copy", "Item");
                            copySelectedRow.IsCommonService = true;
                            subMenu.Name = copySelectedRow.ID;
                            subMenu.Text = copySelectedRow.DisplayText;
                            subMenu.MenuItemDescriptor = copySelectedRow;
                            view1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription copyAllRecords = new EltaDor.Framework.MenuItemDescription("Copy All Records", "mnuCopyAll", "Item");
                            copyAllRecords.IsCommonService = true;
                            subMenu.Name = copyAllRecords.ID;
                            subMenu.Text = copyAllRecords.DisplayText;
                            subMenu.MenuItemDescriptor = copyAllRecords;
                            view1.DropDownItems.Add(subMenu);

                            // The Copy parent goes through this branch, not the generic one. It
                            // gets no ShortcutKeys from its descriptor and cannot trigger the
                            // handler subscription, even if its own descriptor is both IsUserMenu
                            // and IsCommonService.
                            view1.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(view1);
                        }
                        else if (descriptor.DisplayText == "Save" && formName.Equals("TradesForm"))
                        {
                            EltaDorMenuItem subMenu = null;
                            // The Save pair, Save Selected Row then Save All Records, is rebuilt
                            // with fresh descriptors and items in each of the four Save branches,
                            // so no two forms share an item or descriptor instance.
                            EltaDorMenuItem view1 = menu;

                            subMenu = new EltaDorMenuItem();
                            // The save items are IsUserMenu but not IsCommonService, the opposite
                            // of the copy items above. The IDs mnuSave and mnuSaveAll repeat
                            // across TradesForm, OrdersBookForm, NetPositionIntegratedForm and
                            // MyNetPositionReport.
                            EltaDor.Framework.MenuItemDescription saveSelectedRow = new EltaDor.Framework.MenuItemDescription("Save Selected Row", "mnuSave", "Item");
                            saveSelectedRow.IsUserMenu = true;
                            subMenu.Name = saveSelectedRow.ID;
                            subMenu.Text = saveSelectedRow.DisplayText;
                            subMenu.MenuItemDescriptor = saveSelectedRow;
                            view1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription saveAllRecords = new EltaDor.Framework.MenuItemDescription("Save All Records", "mnuSaveAll", "Item");
                            saveAllRecords.IsUserMenu = true;
                            subMenu.Name = saveAllRecords.ID;
                            subMenu.Text = saveAllRecords.DisplayText;
                            subMenu.MenuItemDescriptor = saveAllRecords;
                            view1.DropDownItems.Add(subMenu);

                            view1.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(view1);
                        }
                        else if (descriptor.DisplayText == "Save" && formName.Equals("OrdersBookForm"))
                        {
                            // On OrdersBookForm the Save test comes after the order-book View and
                            // Bulk Modify tests. The three labels differ, so at most one of these
                            // tests matches a given descriptor.
                            EltaDorMenuItem subMenu = null;
                            EltaDorMenuItem order = menu;

                            subMenu = new EltaDorMenuItem();
                            // The OrdersBookForm Save children use the same IDs, labels and flags
                            // as the TradesForm pair: both IsUserMenu, neither a common service,
                            // and no shortcuts.
                            EltaDor.Framework.MenuItemDescription saveSelectedRow = new EltaDor.Framework.MenuItemDescription("Save Selected Row", "mnuSave", "Item");
                            saveSelectedRow.IsUserMenu = true;
                            subMenu.Name = saveSelectedRow.ID;
                            subMenu.Text = saveSelectedRow.DisplayText;
                            subMenu.MenuItemDescriptor = saveSelectedRow;
                            order.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription saveAllRecords = new EltaDor.Framework.MenuItemDescription("Save All Records", "mnuSaveAll", "Item");
                            saveAllRecords.IsUserMenu = true;
                            subMenu.Name = saveAllRecords.ID;
                            subMenu.Text = saveAllRecords.DisplayText;
                            subMenu.MenuItemDescriptor = saveAllRecords;
                            order.DropDownItems.Add(subMenu);

                            order.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(order);
                        }
                        else if (descriptor.DisplayText == "Copy" && formName.Equals("NetPositionIntegratedForm"))
                        {
                            EltaDorMenuItem subMenu = null;
                            // NetPositionIntegratedForm's Copy pair matches the TradesForm pair in
                            // labels, IDs and flags. A descriptor labelled Copy on a form not
                            // named in any branch falls through to the generic item instead.
                            EltaDorMenuItem copy = menu;

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription copycopy = new EltaDor.Framework.MenuItemDescription("Copy Selected Row", "Copy", "Item");
                            
                            copycopy.IsCommonService = true;
                            subMenu.Name = copycopy.ID;
                            subMenu.Text = copycopy.DisplayText;
                            subMenu.MenuItemDescriptor = copycopy;
                            copy.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription copyAll = new EltaDor.Framework.MenuItemDescription("Copy All Records", "mnuCopyAll", "Item");
                            copyAll.IsCommonService = true;
                            subMenu.Name = copyAll.ID;
                            subMenu.Text = copyAll.DisplayText;
                            subMenu.MenuItemDescriptor = copyAll;
                            copy.DropDownItems.Add(subMenu);

                            copy.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(copy);
                        }
                        else if (descriptor.DisplayText == "Save" && formName.Equals("NetPositionIntegratedForm"))
                        {
                            EltaDorMenuItem subMenu = null;
                            // The NetPositionIntegratedForm Save pair is the same as the
                            // TradesForm pair: both children IsUserMenu, neither a common service,
                            // and no shortcuts assigned.
                            EltaDorMenuItem menu1 = menu;

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription saveSelectedRow = new EltaDor.Framework.MenuItemDescription("Save Selected Row", "mnuSave", "Item");
                            saveSelectedRow.IsUserMenu = true;
                            subMenu.Name = saveSelectedRow.ID;
                            subMenu.Text = saveSelectedRow.DisplayText;
                            subMenu.MenuItemDescriptor = saveSelectedRow;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription saveAllRecords = new EltaDor.Framework.MenuItemDescription("Save All Records", "mnuSaveAll", "Item");
                            saveAllRecords.IsUserMenu = true;
                            subMenu.Name = saveAllRecords.ID;
                            subMenu.Text = saveAllRecords.DisplayText;
                            subMenu.MenuItemDescriptor = saveAllRecords;
                            menu1.DropDownItems.Add(subMenu);

                            menu1.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(menu1);
                        }
                        else if (descriptor.DisplayText == "Copy" && formName.Equals("MyNetPositionReport"))
                        {
                            EltaDorMenuItem subMenu = null;
                            // MyNetPositionReport's Copy children are common services only, as in
                            // the other two Copy branches, and they carry the shared IDs Copy and
                            // mnuCopyAll.
                            EltaDorMenuItem menu1 = menu;

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription copySelectedRow = new EltaDor.Framework.MenuItemDescription("Copy Selected Row", "Copy", "Item");
                           
                            copySelectedRow.IsCommonService = true;
                            subMenu.Name = copySelectedRow.ID;
                            subMenu.Text = copySelectedRow.DisplayText;
                            subMenu.MenuItemDescriptor = copySelectedRow;
                            menu1.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription copyAllRecords = new EltaDor.Framework.MenuItemDescription("Copy All Records", "mnuCopyAll", "Item");
                            copyAllRecords.IsCommonService = true;
                            subMenu.Name = copyAllRecords.ID;
                            subMenu.Text = copyAllRecords.DisplayText;
                            subMenu.MenuItemDescriptor = copyAllRecords;
                            menu1.DropDownItems.Add(subMenu);

                            menu1.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(menu1);
                        }
                        else if (descriptor.DisplayText == "Save" && formName.Equals("MyNetPositionReport"))
                        {
                            // MyNetPositionReport's Save is the last special case. Any label and
                            // form pair not matched by now, such as Save on a form not listed,
                            // becomes a generic item below, with the descriptor's own shortcut
                            // and, for Type Toggle, a check state.
                            EltaDorMenuItem subMenu = null;
                            EltaDorMenuItem save = menu;

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription saveSelectedRow = new EltaDor.Framework.MenuItemDescription("Save Selected Row", "mnuSave", "Item");
                            saveSelectedRow.IsUserMenu = true;
                            subMenu.Name = saveSelectedRow.ID;
                            subMenu.Text = saveSelectedRow.DisplayText;
                            subMenu.MenuItemDescriptor = saveSelectedRow;
                            save.DropDownItems.Add(subMenu);

                            subMenu = new EltaDorMenuItem();
                            EltaDor.Framework.MenuItemDescription saveAllRecords = new EltaDor.Framework.MenuItemDescription("Save All Records", "mnuSaveAll", "Item");
                            saveAllRecords.IsUserMenu = true;
                            subMenu.Name = saveAllRecords.ID;
                            subMenu.Text = saveAllRecords.DisplayText;
                            subMenu.MenuItemDescriptor = saveAllRecords;
                            save.DropDownItems.Add(subMenu);

                            save.MenuItemDescriptor = descriptor;
                            view.ContextMenu.Items.Add(save);
                        }
                        else
                        {
                            // Only generic items get their shortcut straight from the descriptor.
                            // The cast uses the same numbers as Shortcut, so a zero ShortCut means
                            // no key.
                            menu.ShortcutKeys = (Keys)descriptor.ShortCut;
                            // Toggle items start with a check state. Non-toggle items keep the
                            // default unchecked state.
                            if (descriptor.Type == "Toggle")
                            {
                                // The trading source read from configuration decides which grid
                                // preference the Grid toggle reflects: ShowGrid when the trimmed
                                // value is "7", FTLiteShowGrid otherwise. Trim stops surrounding
                                // spaces from changing the choice.
                                if (EltaDor.Utility.ConfigurationService.getTradingSource().Trim().Equals("7"))
                                {
                                    // The label test is exact, so a toggle labelled "grid" or
                                    // "Grid " is not treated as the grid toggle and starts checked
                                    // instead.
                                    if (descriptor.DisplayText == "Grid")
                                    {
                                        // The check state copies ShowGrid at build time. A later
                                        // change to the preference is not reflected here until the
                                        // menu is built again.
                                        menu.Checked = EltaDor.Framework.Controllers.PreferencesController.ShowGrid;
                                    }
                                    else
                                    {
                                        // Every toggle except "Grid" starts checked, whatever the
                                        // preferences say.
                                        menu.Checked = true;                                        
                                    }
                                }
                                else
                                {
                                    if (descriptor.DisplayText == "Grid")
                                    {
                                        // The same build-time copy applies to FTLiteShowGrid for
                                        // every trading source whose trimmed value is not "7".
                                        menu.Checked = EltaDor.Framework.Controllers.PreferencesController.FTLiteShowGrid;
                                    }
                                    else
                                    {
                                        menu.Checked = true;                                        
                                    }
                                }
                            }

                            // The descriptor is attached before the item is added, so the item
                            // already carries it by the time it sits in the menu.
                            menu.MenuItemDescriptor = descriptor;
                            // Generic items are appended in list order between any special
                            // parents. Example: for the list Edit, Grid, Orders on
                            // MarketWatchForm, Grid sits between the Edit and Orders parents.
                            view.ContextMenu.Items.Add(menu);

                            // The click handler is attached only for VirtualGridDataView views,
                            // and only once the first top-level item that is both IsUserMenu and
                            // IsCommonService has been reached. Later items like that reuse the
                            // same subscription. Views of other types get no common handler from
                            // this method. Each call can subscribe again, so calling this twice
                            // for one view attaches the handler twice.
                            if (descriptor.IsUserMenu == true && descriptor.IsCommonService == true && ((view is EltaDor.Framework.Views.VirtualGridDataView)) && !toggleFirstTime)
                            {
                                ((EltaDor.Framework.Views.VirtualGridDataView)(view)).OnCommonMenuItemClicked += new EltaDor.Framework.Views.EltaDorContextMenuItemClickHandler(CommonServiceUtility.OnCommonMenuItemClick);
                                // Set after subscribing so that later qualifying items in the same
                                // list do not add the handler again.
                                toggleFirstTime = true;                                
                            }
                        }
                    }
                }
            }
        }
    }
}
