/*
 * Connects the main form's menu items, toolbar buttons, quick-access items and galleries to the
 * controller's click handlers, one identifier per call. RibbonMenuClickEvent takes an identifier
 * string and walks a single else-if chain of exact string comparisons. The branch that matches
 * first detaches and then reattaches one of three handlers on one or more controls held by
 * _mainForm. Every branch removes before it adds, so a repeated call with the same identifier
 * leaves one subscription per control instead of a growing stack. An identifier that matches
 * nothing leaves every control untouched, and any exception raised during wiring is caught and
 * dropped, so the caller never sees it.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms;
using EltaDor.UI.Utility;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.Utility;
using EltaDor.UI.CustomControls;
using System.Windows.Controls;
using System.Threading;
namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// Main form controller
    /// </summary>
    internal partial class MainFormController : IMainController
    {
        #region Ribbon Menu Event
        //Load the  Event
        private void RibbonMenuClickEvent(string MenuId)
        {
            // Everything in the chain runs inside this try, and the catch below is empty. Each of
            // these errors ends there and the method returns normally: a null MenuId (the first
            // MenuId.Equals call throws), a null control field, or an index that QuickItems cannot
            // serve. Any subscription changes a branch made before the exception stay in effect.
            // Because MenuId.Equals(string) compares ordinally and is case-sensitive, "mnulogin"
            // or "mnuLogin " matches no branch and nothing is wired.
            try
            {
                #region Login/Logoff Menu
                //Intializing Login menu click event.
                if (MenuId.Equals("mnuLogin"))
                {
                    // new EventHandler(...) creates a fresh delegate on every call, yet -= still
                    // finds the earlier subscription, because delegate equality compares the
                    // target object and the method, not the instance. Removing a handler that is
                    // not attached does nothing, so the first call is harmless. On a second call
                    // with "mnuLogin", the removal drops the old copy and the addition puts back
                    // exactly one. Without the removal, tspbtnLogin would raise
                    // FormCommands_ClikEvent twice per click.
                    _mainForm.tspbtnLogin.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tspbtnLogin.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Intializing Logoff menu click event
                else if (MenuId.Equals("mnuLogout"))
                {
                    // Logoff goes to UserCommands_ClickEvent, while Login above goes to
                    // FormCommands_ClikEvent. The branch alone decides which of the two routines
                    // handles a control's click, and MenuId is never passed on. The handler
                    // receives only the sender and the event arguments.
                    _mainForm.tspBtnLogoff.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tspBtnLogoff.Click += new EventHandler(UserCommands_ClickEvent);
                }

                //Intializing Exit menu click event
                else if (MenuId.Equals("mnuExit"))
                {
                    // Exit shares UserCommands_ClickEvent with Logoff. When a ToolStripItem raises
                    // Click, WinForms passes that item as sender, so the sender argument is what
                    // differs between a click on tsBtnExit and one on tspBtnLogoff.
                    _mainForm.tsBtnExit.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tsBtnExit.Click += new EventHandler(UserCommands_ClickEvent);
                }

                #endregion

                #region Message Log Menu
                //Intializing Message Log Menu
                else if (MenuId.Equals("mnuMessagelog"))
                {
                    // Each log identifier wires exactly one control. A call with "mnuMessagelog"
                    // changes messageLogToolStripMenuItem and leaves the alert-log and
                    // admin-message items alone, so each item needs its own call.
                    _mainForm.messageLogToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.messageLogToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Intializing Alert Log Menu
                else if (MenuId.Equals("mnuAlertlog"))
                {
                    // The comparison is exact, so the lowercase "l" in "mnuAlertlog" matters: a
                    // caller passing "mnuAlertLog" falls through every branch and the alert-log
                    // item stays unbound.
                    _mainForm.alertLogToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.alertLogToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Intializing Admin Message Log Menu
                else if (MenuId.Equals("mnuAdminMessages"))
                {
                    // adminMessageToolStripMenuItem gets the same handler as the two log items
                    // above, so after all three identifiers have been passed, one routine serves
                    // all three clicks.
                    _mainForm.adminMessageToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.adminMessageToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                #endregion

                #region View Menu

                //Hide/Show security tool bar
                else if (MenuId.Equals("mnuFilterBar"))
                {
                    // The identifier and the control name differ here: "mnuFilterBar" binds
                    // securityToolBarToolStripMenuItem. Find a branch by its identifier string,
                    // not by the name of the control you expect.
                    _mainForm.securityToolBarToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.securityToolBarToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);
                }

                //Hide/Show Message Bar
                else if (MenuId.Equals("mnuMessagebar"))
                {
                    // The message-bar and status-bar toggles in this view group all use
                    // UserCommands_ClickEvent, like the security tool bar item above.
                    _mainForm.messageBarToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.messageBarToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);
                }

                ///Hide/Show Status Bar
                else if (MenuId.Equals("mnuStatusbar"))
                {
                    // This is the last view-group branch. Identifiers are checked top to bottom,
                    // so a new view entry placed after it is reached only after every earlier
                    // comparison has failed.
                    _mainForm.statusBarToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.statusBarToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);
                }


                #endregion

                #region Report Menu

                //Initializing DP holding report.
                else if (MenuId.Equals("mnuDPHoldingReport"))
                {
                    // Each report branch touches a single control. If dPHoldingToolStripMenuItem
                    // were null, reading its Click event would throw, the catch would swallow the
                    // error, and the item would simply stay unbound.
                    _mainForm.dPHoldingToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.dPHoldingToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Intializing Obligation report.
                else if (MenuId.Equals("mnuObligationReport"))
                {
                    // Report items in this group use FormCommands_ClikEvent, which also serves the
                    // login, log and market-watch items elsewhere in the chain.
                    _mainForm.obligationToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.obligationToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Initializing client  margin report.
                else if (MenuId.Equals("mnuClientMarginReport"))
                {
                    // The id string "mnuClientMarginReport" maps to clientMarginToolStripMenuItem.
                    // Renaming either side needs the matching change in whatever code supplies the
                    // identifier.
                    _mainForm.clientMarginToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.clientMarginToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Intializing Readjustment report.
                else if (MenuId.Equals("mnuReAdjustmentReport"))
                {
                    // Another single-control report binding. The -= / += pair keeps exactly one
                    // subscription even if this identifier arrives more than once.
                    _mainForm.readjustmentToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.readjustmentToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Client Dashboard Form
                else if (MenuId.Equals("mnuClientDashboard"))
                {
                    // tsbtnClientDashboard is bound through Click with a plain EventHandler, the
                    // same as the menu items, so the handler cannot tell a toolbar button from a
                    // menu item except through the sender.
                    _mainForm.tsbtnClientDashboard.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsbtnClientDashboard.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Dynamic Report gallary Form
                else if (MenuId.Equals("mnuDynamicReportGallery"))
                {
                    // The report gallery button is wired with the same remove-then-add pair as the
                    // other report entries.
                    _mainForm.tsBtnReportGallery.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnReportGallery.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Bhavcopy Form
                else if (MenuId.Equals("mnuBhavcopy"))
                {
                    // tsBtnBhavCopy ends the report group. The next group starts with another
                    // else-if in the same chain, not a separate if, so at most one branch of the
                    // whole method runs per call.
                    _mainForm.tsBtnBhavCopy.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnBhavCopy.Click += new EventHandler(FormCommands_ClikEvent);
                }


                #endregion


                #region Market watch Menu

                //Integrated Net position form.
                else if (MenuId.Equals("mnuNetpositionIntegrated"))
                {
                    // This branch wires two controls to the same handler: the menu item, then
                    // quick-access item 1 in the ribbon header. If QuickItems[1] cannot be read,
                    // the exception is caught after the menu item is already bound, and the quick
                    // item stays unwired.
                    _mainForm.netPositionIntegratedToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.netPositionIntegratedToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                    // QuickItems is indexed by position. The indices used in this method are 0
                    // (market watch), 1 (this net position), 2 (orders book), 3 (buy equity) and 4
                    // (sell equity). Reordering the header's quick items moves these handlers onto
                    // different buttons.
                    _mainForm.ribbonControlAdv1.Header.QuickItems[1].Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.ribbonControlAdv1.Header.QuickItems[1].Click += new EventHandler(FormCommands_ClikEvent);
                }

                //My Net position form.
                else if (MenuId.Equals("mnuMyNetposition"))
                {

                    // Unlike the integrated net position, "mnuMyNetposition" binds only its menu
                    // item. No quick-access item is involved.
                    _mainForm.myNetPositionToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.myNetPositionToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Combined Net position form.
                else if (MenuId.Equals("mnuCombinedNetPositionForm"))
                {

                    // The control is spelled combinednetPositionToolStripMenuItem, with a
                    // lowercase "n", while the identifier is "mnuCombinedNetPositionForm". Both
                    // must be used exactly as written.
                    _mainForm.combinednetPositionToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.combinednetPositionToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Trades Form
                else if (MenuId.Equals("mnuTrades"))
                {
                    // Trades goes to UserCommands_ClickEvent, while previous trades just below
                    // goes to FormCommands_ClikEvent. Two related items can therefore be handled
                    // by different routines.
                    _mainForm.tradesToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tradesToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);
                }
                //Previous Trades Form
                else if (MenuId.Equals("mnuPreviousTrades"))
                {
                    // previousTradesToolStripMenuItem is bound with the usual pair. A second call
                    // with "mnuPreviousTrades" leaves one subscription, not two.
                    _mainForm.previousTradesToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.previousTradesToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Orders History Form
                else if (MenuId.Equals("mnuOrdersHistory"))
                {
                    // Order history has two entry points, the menu item and the toolbar button
                    // tsbOrderHistory. Both are bound to FormCommands_ClikEvent in this order, so
                    // a failure on the button leaves the menu item wired.
                    _mainForm.orderHistoryToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.orderHistoryToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                    // The toolbar button gets its own removal before its addition. Removal is per
                    // event, so the menu item's subscription does not stand in for this one.
                    _mainForm.tsbOrderHistory.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsbOrderHistory.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Security Information Form
                else if (MenuId.Equals("mnuSecurityInformation"))
                {
                    // informationToolStripMenuItem and informationToolStripMenuItem1 (next branch)
                    // are separate controls with separate identifiers. Passing one identifier
                    // never wires the other.
                    _mainForm.informationToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.informationToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Commodity Contract master Form
                else if (MenuId.Equals("mnucommcontractInformation"))
                {
                    // The identifier is "mnucommcontractInformation", all lowercase after "mnu".
                    // Under ordinal comparison, a capitalised variant reaches no branch.
                    _mainForm.informationToolStripMenuItem1.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.informationToolStripMenuItem1.Click += new EventHandler(FormCommands_ClikEvent);
                }               

                //Security  List Form.
                else if (MenuId.Equals("mnuList"))
                {
                    // listToolStripMenuItem belongs to "mnuList". The suffixed
                    // listToolStripMenuItem1 in the next branch belongs to "mnucontractList".
                    _mainForm.listToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.listToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Commodity Contract  List Form.
                else if (MenuId.Equals("mnucontractList"))
                {
                    // The contract list item is bound independently, with the same remove-then-add
                    // pattern.
                    _mainForm.listToolStripMenuItem1.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.listToolStripMenuItem1.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Market watch Form
                else if (MenuId.Equals("mnuMarketwatch"))
                {
                    // Worked example: a first call with "mnuMarketwatch" leaves
                    // marketToolStripMenuItem and QuickItems[0] with one FormCommands_ClikEvent
                    // each. A second call removes each copy (zero) and adds it back (one). If some
                    // other code had already attached the same handler twice, -= removes only one
                    // copy and the pair would leave two.
                    _mainForm.marketToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.marketToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                    // Quick item 0 is the first entry in the ribbon header. The header needs at
                    // least one quick item, or this access throws and the catch discards the
                    // exception.
                    _mainForm.ribbonControlAdv1.Header.QuickItems[0].Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.ribbonControlAdv1.Header.QuickItems[0].Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Market Depth Form
                else if (MenuId.Equals("mnuBestFive"))
                {
                    // "mnuBestFive" binds marketPictureToolStripMenuItem, while "mnuMarketPicture"
                    // further down binds DepthWatchToolStripMenuItem. Identifier and control names
                    // do not line up here.
                    _mainForm.marketPictureToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.marketPictureToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //ChartImage Form
                else if (MenuId.Equals("mnuLoadChartImage"))
                {
                    // The chart-image button is wired like the other single-control entries.
                    _mainForm.tspLoadChartImage.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tspLoadChartImage.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Chart Intraday Form
                else if (MenuId.Equals("mnuIChart"))
                {
                    // Intraday and EOD charts each have their own menu item and identifier, and
                    // both go to FormCommands_ClikEvent.
                    _mainForm.intradayToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.intradayToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //EOD chart Form
                else if (MenuId.Equals("mnuEODChart"))
                {
                    // EODToolStripMenuItem begins with capitals. Member names are used exactly as
                    // declared on the form.
                    _mainForm.EODToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.EODToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Index Form
                else if (MenuId.Equals("mnuIndexInformation"))
                {
                    // indexToolStripMenuItem belongs to "mnuIndexInformation". It is a different
                    // control from indicesToolStripMenuItem, which "mnuIndicesView" binds later.
                    _mainForm.indexToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.indexToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Buy Equity Order Form
                else if (MenuId.Equals("mnuPlaceBuyOrders"))
                {
                    //Placebuy order
                    _mainForm.tsBuyEquityOrders.Click -= new EventHandler(FormCommands_ClikEvent);
                    // This branch wires the buy-equity toolbar button, then quick item 3. The
                    // header needs at least four quick items for this branch to finish.
                    _mainForm.tsBuyEquityOrders.Click += new EventHandler(FormCommands_ClikEvent);
                    // Quick item 3 shares FormCommands_ClikEvent with tsBuyEquityOrders, so
                    // clicking either raises the same routine with a different sender.
                    _mainForm.ribbonControlAdv1.Header.QuickItems[3].Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.ribbonControlAdv1.Header.QuickItems[3].Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Sell Equity Entry Form
                else if (MenuId.Equals("mnuPlaceSellOrders"))
                {
                    //PlaceSale order
                    _mainForm.tsBtnSellEquityOrders.Click -= new EventHandler(FormCommands_ClikEvent);
                    // The sell-equity button and quick item 4 are wired in the same way. Index 4
                    // is the highest QuickItems index this method uses, so the header needs at
                    // least five quick items for this branch to finish.
                    _mainForm.tsBtnSellEquityOrders.Click += new EventHandler(FormCommands_ClikEvent);
                    // If the header holds fewer items than index 4 needs, the access throws after
                    // tsBtnSellEquityOrders is already bound. The catch hides this, and only the
                    // toolbar button works.
                    _mainForm.ribbonControlAdv1.Header.QuickItems[4].Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.ribbonControlAdv1.Header.QuickItems[4].Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Buy Derivatives Order Form
                else if (MenuId.Equals("mnuPlaceDervBuyOrders"))
                {   //Placedervbuy order
                    // Derivative buy binds only its toolbar button, with no quick-access item,
                    // unlike equity buy.
                    _mainForm.tsBtnDerivativeBuy.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnDerivativeBuy.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Sell Derivatives Order Form
                else if (MenuId.Equals("mnuPlaceDervSellOrders"))
                {
                    // Derivative sell mirrors derivative buy: one control, FormCommands_ClikEvent.
                    _mainForm.tsBtnDerivativeSell.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnDerivativeSell.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Buy Commodity Order Form
                else if (MenuId.Equals("mnuPlaceCommBuyOrders"))
                {
                    // The commodity buy and sell buttons are wired separately, one identifier
                    // each.
                    _mainForm.tsBtnComBuy.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnComBuy.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Sell Commodity Order Form
                else if (MenuId.Equals("mnuPlaceCommSellOrders"))
                {
                    // tsBtnComSell finishes the order-entry buttons in this group.
                    _mainForm.tsBtnComSell.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnComSell.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Ticker Equity Form
                else if (MenuId.Equals("mnuTickerEquity"))
                {
                    // The ticker entries use UserCommands_ClickEvent, so their clicks go to the
                    // same routine as logoff, exit and the view toggles.
                    _mainForm.tsddbEquityTicker.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tsddbEquityTicker.Click += new EventHandler(UserCommands_ClickEvent);
                }
                //Ticker Derivative Form
                else if (MenuId.Equals("mnuTickerDerivatives"))
                {
                    // Each ticker control is bound on its own. Wiring the equity ticker does not
                    // wire the derivative ticker.
                    _mainForm.tsddbDerivativeTicker.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tsddbDerivativeTicker.Click += new EventHandler(UserCommands_ClickEvent);
                }
                //Ticker Integrated Form
                else if (MenuId.Equals("mnuTickerIntegrated"))
                {
                    // The integrated ticker is handled the same way as the other tickers.
                    _mainForm.tsddbIntegratedTicker.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tsddbIntegratedTicker.Click += new EventHandler(UserCommands_ClickEvent);
                }
                //Ticker Spot Form
                else if (MenuId.Equals("mnuTickerSpot"))
                {
                    // The spot ticker, like the other ticker controls, is wired through its Click
                    // event.
                    _mainForm.tsddbSpotTicker.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tsddbSpotTicker.Click += new EventHandler(UserCommands_ClickEvent);
                }

                //Ticker Trades Form
                else if (MenuId.Equals("mnuTickerTrades"))
                {
                    // tsddbTradeTicker is the last ticker branch. The downloads group follows in
                    // the same chain.
                    _mainForm.tsddbTradeTicker.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tsddbTradeTicker.Click += new EventHandler(UserCommands_ClickEvent);
                }
                #endregion

                #region DownLoads Menu

                else if (MenuId.Equals("mnuDownloadMasters"))
                {
                    // "mnuDownloadMasters" binds securityToolStripMenuItem. This is not
                    // securityToolBarToolStripMenuItem, which "mnuFilterBar" binds earlier.
                    _mainForm.securityToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.securityToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);
                }
                else if (MenuId.Equals("mnuDownloadReport"))
                {
                    // reportsToolStripMenuItem serves the reports download. It is separate from
                    // the individual report items wired above.
                    _mainForm.reportsToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.reportsToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);
                }

                #endregion

                #region Market Analytics Menu

                //Initializing Equity market movement form
                else if (MenuId.Equals("mnuMarketMovementEquity"))
                {
                    // equityToolStripMenuItem1 belongs to market movement, while
                    // equityToolStripMenuItem2 belongs to snap quote. The numeric suffix is the
                    // only thing separating them, so pairing a suffix with the wrong identifier
                    // binds the wrong item.
                    _mainForm.equityToolStripMenuItem1.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.equityToolStripMenuItem1.Click += new EventHandler(FormCommands_ClikEvent);

                }
                //Initializing Derivative market movement form.
                else if (MenuId.Equals("mnuMarketMovementDerivative"))
                {
                    // derivativeToolStripMenuItem1 pairs with derivativeToolStripMenuItem2 in the
                    // same way.
                    _mainForm.derivativeToolStripMenuItem1.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.derivativeToolStripMenuItem1.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Initializing Order Books
                else if (MenuId.Equals("mnuBulkOrdersBook"))
                {
                    // This branch subscribes tsGalleryBulkOrder through Click with EventHandler.
                    // The three configuration, shortcut and about branches below subscribe
                    // GalleryItemClicked instead, so here FormCommands_ClikEvent receives
                    // EventArgs typed as plain EventArgs.
                    _mainForm.tsGalleryBulkOrder.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsGalleryBulkOrder.Click += new EventHandler(FormCommands_ClikEvent);

                }
                //Initializing Multi Leg Order
                else if (MenuId.Equals("mnuPlaceMultiLegOrder"))
                {
                    // The multi-leg order button is wired with a single pair.
                    _mainForm.tsbMultiLegOrders.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsbMultiLegOrders.Click += new EventHandler(FormCommands_ClikEvent);

                }

                //Initializing Map Client
                else if (MenuId.Equals("mnuDealerClientMapView"))
                {
                    // mapClientViewToolStripMenuItem belongs to "mnuDealerClientMapView".
                    _mainForm.mapClientViewToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mapClientViewToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Initializing Indices view
                else if (MenuId.Equals("mnuIndicesView"))
                {
                    // indicesToolStripMenuItem is a different control from indexToolStripMenuItem,
                    // which "mnuIndexInformation" binds earlier.
                    _mainForm.indicesToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.indicesToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Initializing Heat map view
                else if (MenuId.Equals("mnuHeatMap"))
                {
                    // The heat-map item is bound to FormCommands_ClikEvent, like the neighbouring
                    // analytics items.
                    _mainForm.heatMapToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.heatMapToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Option Watch
                else if (MenuId.Equals("mnuOptionsWatch"))
                {
                    // optionToolStripMenuItem ("mnuOptionsWatch") and optionchainToolStripMenuItem
                    // ("mnuOptionChain") are distinct controls.
                    _mainForm.optionToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.optionToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);

                }
                //Initializing Option Chain
                else if (MenuId.Equals("mnuOptionChain"))
                {
                    _mainForm.optionchainToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.optionchainToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing spread Arbitrage Watch
                else if (MenuId.Equals("mnuSpreadArbitragewatch"))
                {
                    // The spread-arbitrage item is bound with the usual pair.
                    _mainForm.spreadArbitrageToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.spreadArbitrageToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);

                }
                //Initializing Tick Watch
                else if (MenuId.Equals("mnuTickWatch"))
                {
                    // tickToolStripMenuItem goes with "mnuTickWatch", not with the ticker entries
                    // above.
                    _mainForm.tickToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tickToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Filtered Profile Watch
                else if (MenuId.Equals("mnuFilteredProfileWatch"))
                {
                    // The filtered-profile item is bound like its neighbours.
                    _mainForm.filteredProfileToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.filteredProfileToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);

                }
                // Initializing Derivative Chain
                else if (MenuId.Equals("mnuDerivativeChain"))
                {
                    // derToolStripMenuItem is the control for "mnuDerivativeChain". Use the member
                    // name exactly as it is written.
                    _mainForm.derToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.derToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Market Depth
                else if (MenuId.Equals("mnuMarketPicture"))
                {
                    // "mnuMarketPicture" binds DepthWatchToolStripMenuItem. The similarly named
                    // marketPictureToolStripMenuItem belongs to "mnuBestFive".
                    _mainForm.DepthWatchToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.DepthWatchToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Combined Market Depth
                else if (MenuId.Equals("mnuCombinedMarketdepth"))
                {
                    // The combined market depth item has its own identifier and control.
                    _mainForm.combinedDepthToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.combinedDepthToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Market Snapshot
                else if (MenuId.Equals("mnuMarketSnapshot"))
                {
                    // The snapshot item is wired to FormCommands_ClikEvent.
                    _mainForm.snapshotToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.snapshotToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Most Active Securities
                else if (MenuId.Equals("mnuMostActiveSecurities"))
                {
                    // The most-active, top gainer/loser and 52-week buttons each take one pair.
                    _mainForm.tsBtnMostActiveSecurities.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnMostActiveSecurities.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Top Gainer Looser
                else if (MenuId.Equals("mnuTopGainersLosers"))
                {
                    // "mnuTopGainersLosers" is compared for exact equality, so it never matches
                    // "mnuTopGainers" or "mnuTopLosers" further down despite the shared prefix.
                    _mainForm.tsBtnTopGainerLooser.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnTopGainerLooser.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Day 52 WeekHigh Low
                else if (MenuId.Equals("mnuDay52WeekHighLow"))
                {
                    // tsBtnFiftyTwoWeekHighLow belongs to "mnuDay52WeekHighLow".
                    _mainForm.tsBtnFiftyTwoWeekHighLow.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnFiftyTwoWeekHighLow.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Snap Quote Equity
                else if (MenuId.Equals("mnuSnapQuoteEquity"))
                {
                    // Snap quote equity uses the suffix-2 equity item. See the market movement
                    // branch for the suffix-1 item.
                    _mainForm.equityToolStripMenuItem2.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.equityToolStripMenuItem2.Click += new EventHandler(FormCommands_ClikEvent);

                }
                // Initializing Snap Quote Derivative
                else if (MenuId.Equals("mnuSnapQuoteDerivative"))
                {
                    // Snap quote derivative uses derivativeToolStripMenuItem2.
                    _mainForm.derivativeToolStripMenuItem2.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.derivativeToolStripMenuItem2.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing put call ratio
                else if (MenuId.Equals("mnuPutCallRatio"))
                {
                    // The put/call ratio button is a single-control binding.
                    _mainForm.tsBtnPutCall.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnPutCall.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing market status
                else if (MenuId.Equals("mnumarketStatus"))
                {
                    // The identifier is "mnumarketStatus" with a lowercase "m" after "mnu". The
                    // comparison is case-sensitive, so callers must pass it in exactly this form.
                    _mainForm.tsBtnMarketStatus.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnMarketStatus.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initialize Scrip Mapping View
                else if (MenuId.Equals("mnuScripMappingView"))
                {
                    // The scrip mapping view item is bound to FormCommands_ClikEvent.
                    _mainForm.scripMappingViewToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.scripMappingViewToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Initializing Import Export
                else if (MenuId.Equals("mnuImportExport"))
                {
                    // importExportToolStripMenuItem closes the analytics group.
                    _mainForm.importExportToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.importExportToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                #endregion

                #region Order Management Menu
                //Initializing Fast order entry equity menu
                else if (MenuId.Equals("mnuFastOrderEntryEquity"))
                {
                    // The equity fast-order button takes one pair. Its derivative counterpart
                    // follows with its own identifier.
                    _mainForm.tsbtnFastOrderEquity.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsbtnFastOrderEquity.Click += new EventHandler(FormCommands_ClikEvent);
                }
                else if (MenuId.Equals("mnuFastOrderEntryDerivative"))
                {
                    // tsbtnDerivativeFastOrder is wired independently of the equity fast-order
                    // button.
                    _mainForm.tsbtnDerivativeFastOrder.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsbtnDerivativeFastOrder.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Frequency master
                else if (MenuId.Equals("mnuSystematicInvestmentPlanFrequency"))
                {
                    // "mnuSystematicInvestmentPlanFrequency" is checked before
                    // "mnuSystematicInvestmentPlan". Because matching is exact, their order does
                    // not change which branch runs.
                    _mainForm.tsBtnFrequencyMaster.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnFrequencyMaster.Click += new EventHandler(FormCommands_ClikEvent);

                }
                //Initializing SIP order form
                else if (MenuId.Equals("mnuSystematicInvestmentPlan"))
                {
                    // The SIP order form button is bound with the remove-then-add pair.
                    _mainForm.tsBtnSIPOrderForm.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnSIPOrderForm.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing SIP Report form
                else if (MenuId.Equals("mnuSystematicInvestmentPlanReport"))
                {
                    // tsSIPReport belongs to "mnuSystematicInvestmentPlanReport".
                    _mainForm.tsSIPReport.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsSIPReport.Click += new EventHandler(FormCommands_ClikEvent);

                }
                //Initializing SIP Rejected Report form
                else if (MenuId.Equals("mnuSystematicInvestmentPlanRejectedReport"))
                {
                    // The control name tsBtnSIPRejecectedReport is used exactly as declared on the
                    // form.
                    _mainForm.tsBtnSIPRejecectedReport.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnSIPRejecectedReport.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Basket management From
                else if (MenuId.Equals("mnuBasketManagement"))
                {
                    // tsManagement belongs to "mnuBasketManagement".
                    _mainForm.tsManagement.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsManagement.Click += new EventHandler(FormCommands_ClikEvent);

                }
                //Initializing Basket Trading Form
                else if (MenuId.Equals("mnuBasketTrading"))
                {
                    // tsBtnTrading belongs to "mnuBasketTrading".
                    _mainForm.tsBtnTrading.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnTrading.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Initializing panic withdrawal Tool
                else if (MenuId.Equals("mnuPanicWithdrawal"))
                {
                    // "mnuPanicWithdrawal" wires tsGallerySquareOff through Click, not
                    // GalleryItemClicked.
                    _mainForm.tsGallerySquareOff.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsGallerySquareOff.Click += new EventHandler(FormCommands_ClikEvent);
                }
                #endregion

                #region Settings
                //Initializing Online Backup
                else if (MenuId.Equals("mnuOnlineBackup"))
                {
                    // The online backup button and the two sub-items below each have their own
                    // identifier.
                    _mainForm.tsbtnOnlineBackupMenu.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsbtnOnlineBackupMenu.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Onlline Backup Profile wise link
                else if (MenuId.Equals("mnuOnlineBackupProfileWise"))
                {
                    // transactionToolStripMenuItem is the control for
                    // "mnuOnlineBackupProfileWise".
                    _mainForm.transactionToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.transactionToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Online Backup Profiler link
                else if (MenuId.Equals("mnuOnlineBackupProfiler"))
                {
                    // profilerToolStripMenuItem is the control for "mnuOnlineBackupProfiler".
                    _mainForm.profilerToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.profilerToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Portfolio Form
                else if (MenuId.Equals("mnuPortfolio"))
                {
                    // createPortfolioToolStripMenuItem belongs to "mnuPortfolio".
                    _mainForm.createPortfolioToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.createPortfolioToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Condition Generator
                else if (MenuId.Equals("mnuConditionGenerator"))
                {
                    // The condition, strategy and expression buttons are each bound to
                    // FormCommands_ClikEvent.
                    _mainForm.tsBtnCondition.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnCondition.Click += new EventHandler(FormCommands_ClikEvent);

                }
                //Initializing Spread Stratergy maker
                else if (MenuId.Equals("mnuSpreadStratergyMaker"))
                {
                    // The identifier "mnuSpreadStratergyMaker" is matched exactly as written.
                    _mainForm.tsBtnStrategy.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnStrategy.Click += new EventHandler(FormCommands_ClikEvent);

                }
                //Initializing Expression Builder
                else if (MenuId.Equals("mnuExpressionBuilder"))
                {
                    _mainForm.tsBtnExpression.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnExpression.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Calculator
                else if (MenuId.Equals("mnuOptionsCalculator"))
                {
                    // The options calculator item is wired with a single pair.
                    _mainForm.optionCalcToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.optionCalcToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Fair value Calculator
                else if (MenuId.Equals("mnuFairValueCalculator"))
                {
                    _mainForm.fairValueToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.fairValueToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Pivot Calculator
                else if (MenuId.Equals("mnuPivotCalculator"))
                {
                    // pivotPointSupportResistanceToolStripMenuItem is the control for
                    // "mnuPivotCalculator".
                    _mainForm.pivotPointSupportResistanceToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.pivotPointSupportResistanceToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing Preferences
                else if (MenuId.Equals("mnuPreferences"))
                {
                    // The preferences item goes to FormCommands_ClikEvent, while the three
                    // settings items below go to UserCommands_ClickEvent.
                    _mainForm.preferencesToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.preferencesToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                //Initializing GridToHideColumns
                else if (MenuId.Equals("mnuCustomize"))
                {
                    // Customize, column profile and reverse-message selection all route to
                    // UserCommands_ClickEvent.
                    _mainForm.customizeToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.customizeToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);
                }
                //Initializing Column Profile
                else if (MenuId.Equals("mnuColumnProfile"))
                {
                    _mainForm.columnProfileToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.columnProfileToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);
                }
                //Initializing Reverse Message Column selection
                else if (MenuId.Equals("mnuReverseMessageColumnSelection"))
                {
                    // reverseMessageFieldSelectionToolStripMenuItem belongs to
                    // "mnuReverseMessageColumnSelection".
                    _mainForm.reverseMessageFieldSelectionToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.reverseMessageFieldSelectionToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);
                }
                //Initializing NSE auction inquiry menu item
                else if (MenuId.Equals("mnuNSEAuctionInquiry"))
                {
                    // The NSE auction item takes one pair.
                    _mainForm.NSEAuctionToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.NSEAuctionToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);

                }
                //Initializing BSE auction inquiry menu item
                else if (MenuId.Equals("mnuBSEAuctionInquiry"))
                {
                    // The BSE auction control carries a "1" suffix, BSEAuctionToolStripMenuItem1.
                    _mainForm.BSEAuctionToolStripMenuItem1.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.BSEAuctionToolStripMenuItem1.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion

                #region Help Menu

                else if (MenuId.Equals("mnuChangepassword"))
                {
                    // "mnuChangepassword" binds tsMenuChangePwd. The two after-login variants
                    // below bind different items.
                    _mainForm.tsMenuChangePwd.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsMenuChangePwd.Click += new EventHandler(FormCommands_ClikEvent);
                }
                else if (MenuId.Equals("mnuChangePasswordAfterLogin"))
                {
                    // "mnuChangePasswordAfterLogin" binds loginToolStripMenuItem.
                    _mainForm.loginToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.loginToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);

                }
                else if (MenuId.Equals("mnuChangeTradePasswordAfterLogin"))
                {
                    // "mnuChangeTradePasswordAfterLogin" binds tradingToolStripMenuItem.
                    _mainForm.tradingToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tradingToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion

                #region Workspace Menu

                 
                //Initializing LoadLocalworkspace click events
                else if (MenuId.Equals("mnuLoadLocalworkspace"))
                {
                    // The workspace load and save buttons route to UserCommands_ClickEvent.
                    _mainForm.tspBtnLoadWorkspace.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tspBtnLoadWorkspace.Click += new EventHandler(UserCommands_ClickEvent);
                }
               
                //Initializing SaveLocalworkspace click events
                else if (MenuId.Equals("mnuSaveLocalworkspace"))
                {
                    _mainForm.tspBtnSaveWorkspace.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tspBtnSaveWorkspace.Click += new EventHandler(UserCommands_ClickEvent);
                }
                //Initializing Close click events
                else if (MenuId.Equals("mnuClose"))
                {
                    // The close, close-all, cascade and tile items all use UserCommands_ClickEvent
                    // and are each wired by their own identifier.
                    _mainForm.closeToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.closeToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);
                }
                //Initializing CloseAll click events
                else if (MenuId.Equals("mnuCloseAll"))
                {
                    _mainForm.closeAllToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.closeAllToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);
                }
                //initializing Cascade Click event
                else if (MenuId.Equals("mnuCascade"))
                {
                    _mainForm.cascadeToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.cascadeToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);
                }
                //InItializing TileHorizontally Click event
                else if (MenuId.Equals("mnuTileHorizontally"))
                {
                    // "mnuTileHorizontally" binds horizontalToolStripMenuItem.
                    _mainForm.horizontalToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.horizontalToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);

                }
                //Initializing Tilevertically click  event
                else if (MenuId.Equals("mnuTileVertically"))
                {
                    // "mnuTileVertically" binds tileVerticalToolStripMenuItem.
                    _mainForm.tileVerticalToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tileVerticalToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);
                }
                //Initializing  OrdersBook command for quick menu
                else if (MenuId.Equals("mnuOrdersBook"))
                {
                    // Orders book wires three controls: the gallery item tsgOrdersBook, the menu
                    // item and quick item 2. Steps run in that order, so a failure on a later one
                    // leaves the earlier ones bound.
                    _mainForm.tsgOrdersBook.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tsgOrdersBook.Click += new EventHandler(UserCommands_ClickEvent);
                    //Initializing  Orders book for Orders  menu
                    _mainForm.orderBookToolStripMenuItem.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.orderBookToolStripMenuItem.Click += new EventHandler(UserCommands_ClickEvent);
                    // Quick item 2 is the only quick-access item bound to UserCommands_ClickEvent.
                    // Indices 0, 1, 3 and 4 go to FormCommands_ClikEvent.
                    _mainForm.ribbonControlAdv1.Header.QuickItems[2].Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.ribbonControlAdv1.Header.QuickItems[2].Click += new EventHandler(UserCommands_ClickEvent);
                }
                #endregion
                #region Configuration

                //Initializing Configuration
                else if (MenuId.Equals("mnuConfiguration"))
                {
                    // GalleryItemClicked uses ToolStripGalleryItemEventHandler rather than
                    // EventHandler, yet the same method group FormCommands_ClikEvent is converted
                    // to it. Changing that method's parameter types affects this wiring and the
                    // EventHandler wirings alike.
                    _mainForm.tsGalleryConfiguration.GalleryItemClicked -= new Syncfusion.Windows.Forms.Tools.ToolStripGalleryItemEventHandler(FormCommands_ClikEvent);
                    _mainForm.tsGalleryConfiguration.GalleryItemClicked += new Syncfusion.Windows.Forms.Tools.ToolStripGalleryItemEventHandler(FormCommands_ClikEvent);
                }
                #endregion

                #region ShortcutKeys
                //Initializing Shortcuts
                else if (MenuId.Equals("mnuShortcut"))
                {
                    // The shortcut-key gallery is wired through GalleryItemClicked in the same way
                    // as configuration.
                    _mainForm.tsGalleryShortcutKey.GalleryItemClicked -= new Syncfusion.Windows.Forms.Tools.ToolStripGalleryItemEventHandler(FormCommands_ClikEvent);
                    _mainForm.tsGalleryShortcutKey.GalleryItemClicked += new Syncfusion.Windows.Forms.Tools.ToolStripGalleryItemEventHandler(FormCommands_ClikEvent);
                }
                #endregion

                #region HelpGallery

                //Initializing AboutEltaDor Menu
                else if (MenuId.Equals("mnuAboutEltaDor"))
                {
                    // The about gallery is the third GalleryItemClicked subscription. Removal
                    // matches on the same delegate type and method.
                    _mainForm.tsGalleryAboutMP.GalleryItemClicked -= new Syncfusion.Windows.Forms.Tools.ToolStripGalleryItemEventHandler(FormCommands_ClikEvent);
                    _mainForm.tsGalleryAboutMP.GalleryItemClicked += new Syncfusion.Windows.Forms.Tools.ToolStripGalleryItemEventHandler(FormCommands_ClikEvent);
                }
                #endregion

                #region Tiered Menu Drop Down in Quick Access Toolbar
                //Orders Toolbar btn in quick menu
                else if (MenuId.Equals("mnuorder"))
                {

                    // This is the only branch that uses menuItem_DropDownOpening. It is attached
                    // to tstiOrders' Click event, so it runs when the item is clicked.
                    _mainForm.tstiOrders.Click -= new EventHandler(menuItem_DropDownOpening);
                    _mainForm.tstiOrders.Click += new EventHandler(menuItem_DropDownOpening);
                }
                #endregion
                #region Lock Work Station
                else if (MenuId.Equals("mnuLockWorkStation"))
                {
                    // The lock-workstation button is bound to FormCommands_ClikEvent.
                    _mainForm.tsBtnLockWorksStation.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnLockWorksStation.Click += new EventHandler(FormCommands_ClikEvent);
                }
                #endregion
                #region LiveChat Workstation
                else if (MenuId.Equals("mnuLiveChat"))
                {
                    // Live chat has two entry points: the toolbar button and the label
                    // lblLiveChat. The label's Click event comes from Control, and the label
                    // arrives as sender.
                    _mainForm.tsBtnLiveChatMenu.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnLiveChatMenu.Click += new EventHandler(FormCommands_ClikEvent);
                    // The label gets its own removal before its addition, independent of the
                    // button's subscription.
                    _mainForm.lblLiveChat.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.lblLiveChat.Click += new EventHandler(FormCommands_ClikEvent);
                }
                #endregion

                #region Broadcast Server Reconnect
                else if (MenuId.Equals("mnuBroadcastServerReconnect"))
                {
                    // The broadcast reconnect button takes a single pair.
                    _mainForm.tsBtnBroadcastReconnect.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnBroadcastReconnect.Click += new EventHandler(FormCommands_ClikEvent);
                }
                #endregion

                #region Diagnostic
                else if (MenuId.Equals("mnuDiagnostic"))
                {
                    // The diagnostic button takes a single pair.
                    _mainForm.tsBtnDiagnostic.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsBtnDiagnostic.Click += new EventHandler(FormCommands_ClikEvent);
                }
                #endregion

                #region Marketpulse
                //Nifty
                else if (MenuId.Equals("mnuNifty"))
                {
                    // Market pulse items use numeric suffixes inconsistently
                    // (niftyToolStripMenuItem1 but dhaanyaToolStripMenuItem). Copy each member
                    // name exactly.
                    _mainForm.niftyToolStripMenuItem1.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.niftyToolStripMenuItem1.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //Sensex
                else if (MenuId.Equals("mnuSensex"))
                {
                    _mainForm.sensexToolStripMenuItem1.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.sensexToolStripMenuItem1.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //DHAANYA
                else if (MenuId.Equals("mnuDHAANYA"))
                {
                    // dhaanyaToolStripMenuItem belongs to "mnuDHAANYA".
                    _mainForm.dhaanyaToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.dhaanyaToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //MCX COMDEX
                else if (MenuId.Equals("mnuMCXCOMDEX"))
                {
                    // mCXComdexToolStripMenuItem has no suffix, while the MCX metal item below has
                    // "1".
                    _mainForm.mCXComdexToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mCXComdexToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }

                //MCX METAL
                else if (MenuId.Equals("mnuMCXMETAL"))
                {
                    // mCXMetalToolStripMenuItem1 ends the market pulse group.
                    _mainForm.mCXMetalToolStripMenuItem1.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mCXMetalToolStripMenuItem1.Click += new EventHandler(FormCommands_ClikEvent);
                }
                #endregion

                #region Modify
                else if (MenuId.Equals("mnuModify"))
                {
                    // Modify, cancel and cancel-all route to UserCommands_ClickEvent.
                    _mainForm.tsBtnModify.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tsBtnModify.Click += new EventHandler(UserCommands_ClickEvent);
                }
                #endregion

                #region Cancel
                else if (MenuId.Equals("mnuCancel"))
                {
                    // tsBtnCancel is bound independently of tsBtnCancelAll.
                    _mainForm.tsBtnCancel.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tsBtnCancel.Click += new EventHandler(UserCommands_ClickEvent);
                }
                #endregion

                #region Cancel All
                else if (MenuId.Equals("mnuCancelAll"))
                {
                    // tsBtnCancelAll belongs to "mnuCancelAll". Exact matching keeps "mnuCancel"
                    // from reaching this branch.
                    _mainForm.tsBtnCancelAll.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.tsBtnCancelAll.Click += new EventHandler(UserCommands_ClickEvent);
                }
                #endregion

                #region Market Overview
                else if (MenuId.Equals("mnuMarketOverview"))
                {
                    // From here on, the form's control fields carry the same names as the
                    // identifiers, but binding still goes through explicit string comparisons
                    // rather than name lookup.
                    _mainForm.mnuMarketOverview.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuMarketOverview.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion

                #region Market News
                else if (MenuId.Equals("mnuMarketNews"))
                {
                    // The market news item takes one pair.
                    _mainForm.mnuMarketNews.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuMarketNews.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Market Summary
                else if (MenuId.Equals("mnuMarketSummary"))
                {
                    // The market summary item takes one pair.
                    _mainForm.mnuMarketSummary.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuMarketSummary.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Top Gainers
                else if (MenuId.Equals("mnuTopGainers"))
                {
                    // "mnuTopGainers" and "mnuComTopGainers" further down are different strings
                    // and different controls.
                    _mainForm.mnuTopGainers.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuTopGainers.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Top Loosers
                else if (MenuId.Equals("mnuTopLosers"))
                {
                    // The identifier is "mnuTopLosers", even though the region label reads
                    // differently.
                    _mainForm.mnuTopLosers.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuTopLosers.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Top Volume
                else if (MenuId.Equals("mnuTopVolume"))
                {
                    // The top volume item takes one pair.
                    _mainForm.mnuTopVolume.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuTopVolume.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Market Screener
                else if (MenuId.Equals("mnuMarketScreener"))
                {
                    // The market screener item takes one pair.
                    _mainForm.mnuMarketScreener.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuMarketScreener.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Daily Turnover
                else if (MenuId.Equals("mnuDailyTurnover"))
                {
                    // The daily turnover item takes one pair.
                    _mainForm.mnuDailyTurnover.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuDailyTurnover.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Contract Details
                else if (MenuId.Equals("mnuContractDetails"))
                {
                    // The contract details item takes one pair.
                    _mainForm.mnuContractDetails.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuContractDetails.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Historical Prices
                else if (MenuId.Equals("mnuHistoricalPrices"))
                {
                    // The historical prices item takes one pair.
                    _mainForm.mnuHistoricalPrices.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuHistoricalPrices.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region PriceWatch
                else if (MenuId.Equals("mnuPriceWatch"))
                {
                    // The price watch item takes one pair.
                    _mainForm.mnuPriceWatch.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuPriceWatch.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion

                #region Com Top Gainers
                else if (MenuId.Equals("mnuComTopGainers"))
                {
                    // Commodity entries carry the "mnuCom" prefix, and each has its own matching
                    // control field.
                    _mainForm.mnuComTopGainers.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuComTopGainers.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Com Top Loosers
                else if (MenuId.Equals("mnuComTopLosers"))
                {
                    // mnuComTopLosers is bound to FormCommands_ClikEvent.
                    _mainForm.mnuComTopLosers.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuComTopLosers.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Com Top Volume
                else if (MenuId.Equals("mnuComTopVolume"))
                {
                    // mnuComTopVolume is bound to FormCommands_ClikEvent.
                    _mainForm.mnuComTopVolume.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuComTopVolume.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Com High Low OI
                else if (MenuId.Equals("mnuComHighLowOI"))
                {
                    // mnuComHighLowOI is bound to FormCommands_ClikEvent.
                    _mainForm.mnuComHighLowOI.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuComHighLowOI.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Com Decrease In OI
                else if (MenuId.Equals("mnuComDecreaseInOI"))
                {
                    // The decrease and increase open-interest items are separate identifiers and
                    // controls.
                    _mainForm.mnuComDecreaseInOI.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuComDecreaseInOI.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Com Increase in OI

                else if (MenuId.Equals("mnuComIncreaseInOI"))
                {
                    // mnuComIncreaseInOI takes one pair.
                    _mainForm.mnuComIncreaseInOI.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuComIncreaseInOI.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Com Spot Gainers and Looser
                else if (MenuId.Equals("mnuComSpotGainersLosers"))
                {
                    // mnuComSpotGainersLosers takes one pair.
                    _mainForm.mnuComSpotGainersLosers.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuComSpotGainersLosers.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Com Advanced Decline
                else if (MenuId.Equals("mnuComAdvanceDeclines"))
                {
                    // The identifier is "mnuComAdvanceDeclines", plural.
                    _mainForm.mnuComAdvanceDeclines.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuComAdvanceDeclines.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Com Market Breadth
                else if (MenuId.Equals("mnuComMarketBreadth"))
                {
                    // mnuComMarketBreadth takes one pair.
                    _mainForm.mnuComMarketBreadth.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuComMarketBreadth.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Com News
                else if (MenuId.Equals("mnuComNews"))
                {
                    // mnuComNews is separate from mnuMarketNews above.
                    _mainForm.mnuComNews.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuComNews.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Com Closing Price
                else if (MenuId.Equals("mnuComClosingPrice"))
                {
                    // mnuComClosingPrice takes one pair.
                    _mainForm.mnuComClosingPrice.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuComClosingPrice.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Com Commodity Search
                else if (MenuId.Equals("mnuComCommoditySearch"))
                {
                    // mnuComCommoditySearch takes one pair.
                    _mainForm.mnuComCommoditySearch.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuComCommoditySearch.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Com Indices

                else if (MenuId.Equals("mnuComIndices"))
                {
                    // mnuComIndices ends the commodity group. It is separate from
                    // indicesToolStripMenuItem.
                    _mainForm.mnuComIndices.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.mnuComIndices.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion

                #region Start Scanning
                else if (MenuId.Equals("mnuStartScanning"))
                {
                    // The scanning items route to FormCommands_ClikEvent.
                    _mainForm.startScanningToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.startScanningToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                #endregion

                #region Make/Edit Scanner

                else if (MenuId.Equals("mnuMakeEditScanner"))
                {
                    // makeEditScannerToolStripMenuItem belongs to "mnuMakeEditScanner".
                    _mainForm.makeEditScannerToolStripMenuItem.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.makeEditScannerToolStripMenuItem.Click += new EventHandler(FormCommands_ClikEvent);
                }
                #endregion

                #region Profile Picture
                else if (MenuId.Equals("mnuProfilePicture"))
                {
                    // The profile picture goes to UserCommands_ClickEvent.
                    _mainForm.toolStripProfilePicture.Click -= new EventHandler(UserCommands_ClickEvent);
                    _mainForm.toolStripProfilePicture.Click += new EventHandler(UserCommands_ClickEvent);
                }
                #endregion
                #region ResearchBasket Report
                else if (MenuId.Equals("mnuResearhBasketReport"))
                {
                    // The identifier is spelled "mnuResearhBasketReport", and callers must pass
                    // exactly that string.
                    _mainForm.tsbResearchBasket.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.tsbResearchBasket.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
                #region Swap Market Pulse/Application
                else if (MenuId.Equals("mnuSwapMarketPulse"))
                {
                    // SwapMarketPulse and SwapApplication are wired under separate identifiers.
                    _mainForm.SwapMarketPulse.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.SwapMarketPulse.Click += new EventHandler(FormCommands_ClikEvent);

                }

                else if (MenuId.Equals("mnuSwapApplication"))
                {
                    // This is the final comparison. An identifier that reaches here unmatched
                    // falls out of the try with no control changed.
                    _mainForm.SwapApplication.Click -= new EventHandler(FormCommands_ClikEvent);
                    _mainForm.SwapApplication.Click += new EventHandler(FormCommands_ClikEvent);

                }
                #endregion
            }
            catch
            {
            }
        }
        #endregion
    }
}
