/*
 * Prepares the main window after logon, builds row-filter text for market-watch and book views,
 * and keeps menu and toolbar items in step with the active MDI child and the dealer's settings. It
 * also builds the exchange and member-id caption, runs a WCF service host for external order
 * placing, and opens an order book from the trade book. LoadMastersLogon runs logon, which starts
 * the service host first; StopATControllerService later closes or aborts that same host field. The
 * drop-down opening handler narrows which order items are enabled, and the closing handler enables
 * them again. The methods share controller fields such as _mainForm, _registryManger, host,
 * orderBook, rptList and Caption.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.ServiceModel;
using EltaDor.UI.Utility;
using EltaDor.Framework;
using EltaDor.Framework.Domain;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Persistence;
using EltaDor.Framework.OCMP;
using EltaDor.Framework.UIComponents;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Forms.SecondryMarket;
using System.Diagnostics.CodeAnalysis;
using EltaDor.UI.Forms.BulkOrders;
using EltaDor.Framework.Controllers;
using EltaDor.Utility;
using EltaDor.Utility.Encryption;
using EltaDor.Utility.Logging;
using System.Linq;

namespace EltaDor.UI.Controllers
{
    partial class MainFormController : IMainController
    {
        #region Public Properties

        /// <summary>
        /// Plain auto-property. It is separate from DealerInfo.ExchangeList, which is the list
        /// ShowExchangeMemberId and the other methods here read.
        /// </summary>
        public string ExchangeList { get; set; }


        #endregion
        #region Private Methods
        /// <summary>
        /// Registers a report name in rptList and then passes the whole list to TradeController, so
        /// both sides see the new entry.
        /// </summary>
        private void RptList(string reportName)
        {
            try
            {
                // Each report starts with a pair of flags, both false.
                rptList.Add(reportName, new bool[] { false, false });
                EltaDor.Framework.EltaDorApplication.TradeController.RptList = rptList;
            }
            catch (Exception ex)
            {
                // Any exception from the Add or the assignment is logged with the shared message
                // string plus the suffix "3" and is not rethrown, so the caller cannot tell that
                // the report was not registered.
                ErrorLogger.HandleError("RptList", ex, strMessageString + "3");
            }
        }

        /// <summary>
        /// Public entry point for the post-logon preparation done by logon.
        /// </summary>
        public void LoadMastersLogon()
        {
            logon();
        }


        /// <summary>
        /// Filters the specified source.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="scripCode">The scrip code.</param>
        /// <param name="symbol">The symbol.</param>
        /// <param name="series">The series.</param>
        /// <returns></returns>
        string FilterOnMarketWatch(string source, string scripCode, string symbol, string series, bool IsOrderBook, string ClientCode, string ShortName)
        {
            // Clauses are appended as "Field = 'value'" joined by " AND ", and a leading " AND "
            // is stripped at the end. For example, source "NSE", scripCode "500" and symbol "ABC",
            // with no client and the self-order preference off, give "Exchange = 'NSE' AND Code =
            // '500' AND Scrip = 'ABC'".
            string strFilterExpr = string.Empty;
            // A null or empty source adds no exchange clause. Any non-BSE source is used exactly
            // as passed.
            if (!string.IsNullOrEmpty(source) && (source != "BSE"))
            {
                strFilterExpr = strFilterExpr + "Exchange = '" + source + "'";
            }
            else if (source == "BSE")
            {
                // For BSE the series picks the segment: FUTURE or OPTION maps to FOBSE, and
                // anything else stays BSE. series must be non-null on this path, because this step
                // is not inside the try.
                if (series.Equals("FUTURE") || series.Equals("OPTION"))
                {
                    // source itself is reassigned, so the symbol step below sees FOBSE and applies
                    // the ShortName rule to BSE derivatives too.
                    source = "FOBSE";
                    strFilterExpr = strFilterExpr + "Exchange = '" + source + "'";
                }
                else
                {
                    source = "BSE";
                    strFilterExpr = strFilterExpr + "Exchange = '" + source + "'";
                }
            }
            // The scrip code clause is added only when the code parses as a number.
            if (!string.IsNullOrEmpty(scripCode))
            {
                try
                {
                    // The converted value is discarded. The call only tests the text: a code such
                    // as "ABC" throws, the empty catch swallows the exception, and no Code clause
                    // is added, while "500" passes and is added as text.
                    Convert.ToDouble(scripCode);
                    strFilterExpr = strFilterExpr + " AND Code = '" + scripCode + "'";
                }
                catch
                {
                }
            }
            // For FONSE and FOBSE symbols without "~S:", the text before the first '~' is replaced
            // by ShortName. For example, "AB~X" with ShortName "CD" becomes "CD~X". A symbol with
            // no '~' is replaced whole by ShortName.
            if (!string.IsNullOrEmpty(symbol))
            {
                //Novex search shows option scrip names with 'XX/XX~s:' prefix, not with the underlying scrip name.
                if (source != null && (source.ToUpper().Equals("FONSE") || source.ToUpper().Equals("FOBSE")) && !symbol.ToUpper().Contains("~S:"))
                    strFilterExpr = strFilterExpr + " AND Scrip = '" + ShortName + symbol.Substring(symbol.Split('~')[0].Length) + "'";
                else
                    strFilterExpr = strFilterExpr + " AND Scrip = '" + symbol + "'";
            }
            // Adds a client clause only when a client code is given.
            if (!string.IsNullOrEmpty(ClientCode))
            {
                strFilterExpr = strFilterExpr + " AND ClientCode = '" + ClientCode + "'";
            }
            // With the self-order preference on, order-book views match rows the dealer either
            // placed or initiated, using the dealer's own ClientCode. Other views match only
            // OrderPlacedBy. With the preference off, no dealer clause is added.
            if (PreferencesController.PreferredSelfOrderTrade && IsOrderBook != false)
            {
                strFilterExpr = strFilterExpr + " AND ( OrderPlacedBy = '" + EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode.ToString() + "' Or OrderInitiator = '" + EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode.ToString() + "' )";
            }
            else if (PreferencesController.PreferredSelfOrderTrade && IsOrderBook == false)
            {
                strFilterExpr = strFilterExpr + " AND OrderPlacedBy = '" + EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode.ToString() + "'";
            }
            // Five is the length of " AND ". The prefix exists only when no exchange clause was
            // written first; for example " AND Code = '123'" becomes "Code = '123'". If every
            // input is empty and the preference is off, the result is an empty string.
            if (strFilterExpr.StartsWith(" AND "))
                strFilterExpr = strFilterExpr.Substring(5);
            return strFilterExpr;
        }


        /// <summary>
        /// Handles the DropDownOpening event of the menuItem control.
        /// Here we manage the behaviour for specific menus when user clicks on it.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void menuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Items are reset each time a menu opens, based on the active MDI child, the login
            // state and configuration. The empty catch means any exception, such as a missing item
            // name returning null, silently stops the remaining updates for that opening.
            try
            {
                #region ToolStripTabItem and its child items
                // The test compares the exact runtime type name, so a subclass of ToolStripTabItem
                // would fall into the ToolStripMenuItem branch below.
                if (sender.GetType().ToString() == "Syncfusion.Windows.Forms.Tools.ToolStripTabItem")
                {
                    ToolStripTabItem item = (ToolStripTabItem)sender;
                    switch (item.Name)
                    {
                        case "tstiOrders":
                            // All three buttons are disabled first and then enabled from the
                            // active order book's flags. Cancel follows EnableModify rather than a
                            // flag of its own.
                            if (_mainForm.ActiveMdiChild is OrdersBookForm)
                            {
                                _mainForm.tsBtnModify.Enabled = false;
                                _mainForm.tsBtnCancel.Enabled = false;
                                _mainForm.tsBtnCancelAll.Enabled = false;
                                if (((OrdersBookForm)_mainForm.ActiveMdiChild).EnableModify)
                                {
                                    _mainForm.tsBtnModify.Enabled = true;
                                    _mainForm.tsBtnCancel.Enabled = true;
                                }
                                if (((OrdersBookForm)_mainForm.ActiveMdiChild).EnableCancelAll)
                                {
                                    _mainForm.tsBtnCancelAll.Enabled = true;
                                }
                            }
                            else
                            {
                                // Without an active order book, modify and cancel actions have no
                                // target, so all three buttons are disabled.
                                _mainForm.tsBtnModify.Enabled = false;
                                _mainForm.tsBtnCancel.Enabled = false;
                                _mainForm.tsBtnCancelAll.Enabled = false;
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    #endregion
                    #region ToolStripMenuItem and its child items
                    // A sender that is neither type fails this cast, and the outer catch absorbs
                    // the error.
                    ToolStripMenuItem item = (ToolStripMenuItem)sender;
                    switch (item.Name)
                    {
                        case "mnuFile":
                            // Recent workspaces are loaded only after a successful login.
                            if (EltaDor.Framework.EltaDorApplication.DealerInfo.IsLoginSuccess)
                            {
                                LoadRecentWorkspaces(item);
                            }
                            // All three print entries start disabled. The switch below enables
                            // them by the active child's Name string, not its type, and unlisted
                            // forms or no active child leave them disabled.
                            item.DropDown.Items["mnuPrintsetup"].Enabled = false;
                            item.DropDown.Items["mnuPrintpreview"].Enabled = false;
                            item.DropDown.Items["mnuPrint"].Enabled = false;
                            if (_mainForm.ActiveMdiChild != null)
                            {
                                switch (_mainForm.ActiveMdiChild.Name)
                                {
                                    // Market watch allows setup and preview but not direct print.
                                    case "MarketWatchForm":
                                        item.DropDown.Items["mnuPrintsetup"].Enabled = true;
                                        item.DropDown.Items["mnuPrint"].Enabled = false;
                                        item.DropDown.Items["mnuPrintpreview"].Enabled = true;
                                        break;
                                    // These windows get full printing: setup, print and preview.
                                    case "TradesForm":
                                    case "NetPositionEquityForm":
                                    case "NetPositionDerivativesForm":
                                    case "OrdersBookForm":
                                    case "DPHoldingReport":
                                    case "ObligationReportForm":   
                                    case "OrderHistoryDetailsForm":  
                                        item.DropDown.Items["mnuPrintsetup"].Enabled = true;
                                        item.DropDown.Items["mnuPrint"].Enabled = true;
                                        item.DropDown.Items["mnuPrintpreview"].Enabled = true;
                                        break;
                                    // These windows get print setup only.
                                    case "MessageLog":
                                    case "SecurityListForm":
                                    case "NetPositionIntegratedForm":
                                    case "SuspendedSecuritiesForm":
                                    case "IndexInformationForm":
                                    case "MostActiveSecuritiesForm":
                                    case "MostActiveSecuritiesFiltersForm":
                                    case "AuctionInquiryForm":
                                    case "TopGainersAndLosersFiltersForm":
                                    case "TopGainersAndLosersForm":
                                    case "NoDeliverySecuritiesForm":
                                    case "ParticipantsEquity":
                                        item.DropDown.Items["mnuPrintsetup"].Enabled = true;
                                        item.DropDown.Items["mnuPrint"].Enabled = false;
                                        item.DropDown.Items["mnuPrintpreview"].Enabled = false;
                                        break;
                                    // Bhav copy is decided by the window caption: only the exact
                                    // text "Bhav Copy(Equity)" gets full printing, and every other
                                    // caption gets setup only.
                                    case "BhavCopyForm":
                                        if (_mainForm.ActiveMdiChild.Text.Equals("Bhav Copy(Equity)"))
                                        {
                                            item.DropDown.Items["mnuPrintsetup"].Enabled = true;
                                            item.DropDown.Items["mnuPrint"].Enabled = true;
                                            item.DropDown.Items["mnuPrintpreview"].Enabled = true;
                                        }
                                        else
                                        {
                                            item.DropDown.Items["mnuPrintsetup"].Enabled = true;
                                            item.DropDown.Items["mnuPrint"].Enabled = false;
                                            item.DropDown.Items["mnuPrintpreview"].Enabled = false;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            break;
                        case "mnuView":
                            // The single & is not short-circuiting, so getTradingSource is called
                            // even before login. The trade-modify entry is shown only when the
                            // dealer's access codes include "TRADEMODIFY".
                            if (EltaDor.Framework.EltaDorApplication.DealerInfo.IsLoginSuccess & !ConfigurationService.getTradingSource().Equals("7") && item.DropDown.Items["mnuTradeModify"] != null)
                            {
                                if (EltaDor.Framework.EltaDorApplication.DealerInfo.AccRefCodeList.Contains("TRADEMODIFY"))
                                {
                                    item.DropDown.Items["mnuTradeModify"].Visible = true;
                                }
                                else
                                {
                                    item.DropDown.Items["mnuTradeModify"].Visible = false;
                                }
                            }
                            // Net position sub-items are addressed by position, so reordering them
                            // in the designer changes which entry these lines hide or show. Index
                            // 2 is hidden for MYBOOK users who are not type "A", or who are RMS
                            // users.
                            if (EltaDor.Framework.EltaDorApplication.DealerInfo.IsLoginSuccess && EltaDor.Framework.EltaDorApplication.DealerInfo.AccRefCodeList.Contains("MYBOOK"))
                            {
                                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType != "A" || ConfigurationService.RMSUserType == true)
                                {
                                    ((ToolStripDropDownItem)item.DropDown.Items["mnuNetposition"]).DropDown.Items[2].Visible = false;
                                }
                            }
                            // Logged-in RMS users show index 3 unless the trading source is "7".
                            if (EltaDor.Framework.EltaDorApplication.DealerInfo.IsLoginSuccess && ConfigurationService.RMSUserType == true && !ConfigurationService.getTradingSource().Equals("7"))
                            {
                                ((ToolStripDropDownItem)item.DropDown.Items["mnuNetposition"]).DropDown.Items[3].Visible = true;
                            }

                            //To handle Netposition EX-Number filter
                            if (item.DropDown.Items["mnuNetposition"] != null && EltaDor.Framework.EltaDorApplication.DealerInfo.IsLoginSuccess && !ConfigurationService.ShowSplittedNP())
                            {
                                ((ToolStripDropDownItem)item.DropDown.Items["mnuNetposition"]).DropDown.Items[0].Visible = false;
                                ((ToolStripDropDownItem)item.DropDown.Items["mnuNetposition"]).DropDown.Items[1].Visible = false;

                            }
                            // This check trims the source and runs after the earlier trade-modify
                            // check, so source "7" always ends with the entry hidden.
                            if (item.DropDown.Items["mnuTradeModify"] != null && ConfigurationService.getTradingSource().Trim().Equals("7"))
                            {
                                item.DropDown.Items["mnuTradeModify"].Visible = false;
                            }
                            // This runs even before login and has no null check on mnuNetposition.
                            // It hides index 3 for type "A" dealers who are not RMS users, which
                            // does not conflict with the RMS-only step above.
                            if (EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType == "A" && !ConfigurationService.RMSUserType)
                            {
                                ((ToolStripDropDownItem)item.DropDown.Items["mnuNetposition"]).DropDown.Items[3].Visible = false;
                            }
                            // The toolbar entry ends up visible on both paths. Only the second
                            // path also shows the filter bar, and only that path checks that the
                            // item exists.
                            if (EltaDor.Framework.EltaDorApplication.DealerInfo.IsLoginSuccess && EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                            {
                                item.DropDown.Items["mnuToolbar"].Visible = true;
                            }
                            else
                            {
                                if (item.DropDown.Items["mnuToolbar"] != null)
                                {
                                    item.DropDown.Items["mnuToolbar"].Visible = true;
                                    item.DropDown.Items["mnuFilterBar"].Visible = true;
                                }
                            }
                            // The profile picture entry is shown only for trading source "7".
                            if (item.DropDown.Items["mnuProfilePicture"] != null)
                            {
                                if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                {
                                    item.DropDown.Items["mnuProfilePicture"].Visible = true;
                                }
                                else
                                {
                                    item.DropDown.Items["mnuProfilePicture"].Visible = false;
                                }
                            }
                            break;
                        // Mirrors the Orders tab logic for the menu's own Modify, Cancel and
                        // Cancel All entries.
                        case "mnuorder":
                            if (_mainForm.ActiveMdiChild is OrdersBookForm)
                            {
                                item.DropDown.Items["mnuModify"].Enabled = false;
                                item.DropDown.Items["mnuCancel"].Enabled = false;
                                item.DropDown.Items["mnuCancelAll"].Enabled = false;

                                if (((OrdersBookForm)_mainForm.ActiveMdiChild).EnableModify)
                                {
                                    item.DropDown.Items["mnuModify"].Enabled = true;
                                    item.DropDown.Items["mnuCancel"].Enabled = true;
                                }

                                if (((OrdersBookForm)_mainForm.ActiveMdiChild).EnableCancelAll)
                                {
                                    item.DropDown.Items["mnuCancelAll"].Enabled = true;
                                }
                            }
                            else
                            {
                                item.DropDown.Items["mnuModify"].Enabled = false;
                                item.DropDown.Items["mnuCancel"].Enabled = false;
                                item.DropDown.Items["mnuCancelAll"].Enabled = false;
                            }
                            break;
                        // Caption is a controller field. When the active child is not an order
                        // book, the value left by an earlier opening is reused for the check
                        // marks.
                        case "mnuOrdersView":
                            if (_mainForm.ActiveMdiChild is OrdersBookForm)
                            {
                                Caption = _mainForm.ActiveMdiChild.Text;
                            }
                            // The prefix and bracket are removed to leave the view name. For
                            // example, "Orders Book -[Pending]" becomes "Pending", and menu text
                            // "&Pending" becomes "Pending", so that entry is checked and all
                            // others are cleared.
                            Caption = Caption.Replace("Orders Book -[", "");
                            Caption = Caption.Replace("]", "");
                            // Every entry in this drop-down must be a ToolStripMenuItem, because
                            // the loop casts each one.
                            foreach (ToolStripMenuItem mnuItem in item.DropDown.Items)
                            {
                                // ToString of a menu item gives its Text. The "&" mnemonic marker
                                // is removed and both sides are upper-cased, so the comparison
                                // ignores case.
                                var MenuName = mnuItem.ToString();
                                MenuName = MenuName.Replace("&", "");
                                if (MenuName.ToString().ToUpper() == Caption.ToString().ToUpper())
                                {
                                    mnuItem.Checked = true;
                                }
                                else
                                {
                                    mnuItem.Checked = false;
                                }

                            }
                            break;
                        // While a bulk upload is in modify mode, every filter entry is disabled
                        // and unchecked. Otherwise the entry whose text equals "&" plus FilterBy
                        // is checked; for example, FilterBy "All" checks "&All".
                        case "mnuBulkOrdersView":
                            if (_mainForm.ActiveMdiChild is BulkOrderUploadForm)
                            {
                                foreach (ToolStripMenuItem mnuItem in item.DropDown.Items)
                                {
                                    mnuItem.Enabled = ((BulkOrderUploadForm)_mainForm.ActiveMdiChild).IsModify ? false : true;
                                    mnuItem.Checked = mnuItem.Text == "&" + ((BulkOrderUploadForm)_mainForm.ActiveMdiChild).FilterBy
                                                        && !((BulkOrderUploadForm)_mainForm.ActiveMdiChild).IsModify ? true : false;
                                }
                            }
                            else
                            {
                                // Without a bulk upload window active, the filters have nothing to
                                // act on, so all entries are disabled and unchecked.
                                foreach (ToolStripMenuItem mnuItem in item.DropDown.Items)
                                {
                                    mnuItem.Enabled = false;
                                    mnuItem.Checked = false;
                                }
                            }
                            break;
                        case "mnuTools":
                            // Column profiles apply to market watch windows and to any child
                            // carrying a Tag, except order entry, market picture and snap quote
                            // forms, which stay disabled even when tagged.
                            if (_mainForm.ActiveMdiChild is MarketWatchForm || _mainForm.ActiveMdiChild is MarketWatchContainer
                                || (_mainForm.ActiveMdiChild != null && _mainForm.ActiveMdiChild.Tag != null))
                            {
                                if (_mainForm.ActiveMdiChild is OrderEntry || _mainForm.ActiveMdiChild is DerivativeOrderEntry ||
                                    _mainForm.ActiveMdiChild is CommodityOrderEntryForm || _mainForm.ActiveMdiChild is MarketPicture
                                      || _mainForm.ActiveMdiChild is SnapQuoteEquity || _mainForm.ActiveMdiChild is SnapQuoteDerivatives)
                                {
                                    item.DropDown.Items["mnuColumnProfile"].Enabled = false;
                                }
                                else
                                {
                                    item.DropDown.Items["mnuColumnProfile"].Enabled = true;
                                }
                            }
                            else
                            {
                                item.DropDown.Items["mnuColumnProfile"].Enabled = false;
                            }
                            break;
                        case "mnuwindowsMenu":
                            // Close, Close All and arrange commands are enabled only while an MDI
                            // child is active.
                            if (_mainForm.ActiveMdiChild != null)
                            {
                                item.DropDown.Items["mnuClose"].Enabled = true;
                                item.DropDown.Items["mnuCloseAll"].Enabled = true;

                                item.DropDown.Items["mnuCascade"].Enabled = true;
                                item.DropDown.Items["mnuTileHorizontally"].Enabled = true;
                                item.DropDown.Items["mnuTileVertically"].Enabled = true;
                            }
                            else
                            {
                                item.DropDown.Items["mnuClose"].Enabled = false;
                                item.DropDown.Items["mnuCloseAll"].Enabled = false;

                                item.DropDown.Items["mnuCascade"].Enabled = false;
                                item.DropDown.Items["mnuTileHorizontally"].Enabled = false;
                                item.DropDown.Items["mnuTileVertically"].Enabled = false;
                            }
                            break;
                        case "mnuNetposition":
                            // The return value is discarded here.
                            ConfigurationService.ShowSplittedNP();
                            break;
                        default:
                            break;
                    }
                    #endregion
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Handles the DropDownClosed event of the menuItem control.
        /// Here we manage the behaviour for specific menus when user clicks on it.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void menuItem_DropDownClosed(object sender, EventArgs e)
        {
            // Unlike the opening handler, this one has no try, so a sender of another type throws
            // to the caller.
            if (sender.GetType().ToString() == "Syncfusion.Windows.Forms.Tools.ToolStripTabItem")
            {
                ToolStripTabItem item = (ToolStripTabItem)sender;
                switch (item.Name)
                {
                    case "tstiOrders":
                        // Closing re-enables all three buttons whatever the active child is, so
                        // the restrictions from the opening handler apply only while the drop-down
                        // is open. It also sets IsOpenOrderFromMenu to true.
                        ConfigurationService.IsOpenOrderFromMenu = true;
                        _mainForm.tsBtnModify.Enabled = true;
                        _mainForm.tsBtnCancel.Enabled = true;
                        _mainForm.tsBtnCancelAll.Enabled = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                switch (item.Name)
                {
                    case "mnuorder":
                        // Same reset for the Orders menu entries, again setting
                        // IsOpenOrderFromMenu to true.
                        ConfigurationService.IsOpenOrderFromMenu = true;
                        item.DropDown.Items["mnuModify"].Enabled = true;
                        item.DropDown.Items["mnuCancel"].Enabled = true;
                        item.DropDown.Items["mnuCancelAll"].Enabled = true;
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Shows the exchange member id.
        /// </summary>
        public string ShowExchangeMemberId()
        {
            // Builds a comma-separated list in a fixed order: BSE, NSE, OFSNSE, FONSE, CDNSE,
            // FOBSE, CDBSE, NCDEX, MCX, MCXSX. Only BSE, NSE, NCDEX, MCX and MCXSX get a registry
            // member id in parentheses, and only when that id is non-empty. For example, NSE with
            // id "900" plus FONSE gives "NSE (900), FONSE".
            try
            {
                // Refreshes the shared registry manager field before reading member ids.
                _registryManger = RegistryManager.GetInstance();

                string memberID = "";

                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                {
                    // The registry getter is called twice, once to test and once to format.
                    if (!string.IsNullOrEmpty(_registryManger.GetBseMemberID()))
                    {
                        memberID = "BSE (" + _registryManger.GetBseMemberID() + ")";
                    }
                    else
                    {
                        memberID = "BSE";
                    }
                }
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                {
                    if (!string.IsNullOrEmpty(_registryManger.GetNSEMemberID()))
                    {
                        // An empty result so far means this is the first name, so no ", "
                        // separator goes before it. Every later exchange repeats this test.
                        if (string.IsNullOrEmpty(memberID))
                        {
                            memberID = "NSE (" + _registryManger.GetNSEMemberID() + ")"; ;
                        }
                        else
                        {
                            memberID = memberID + ", " + "NSE (" + _registryManger.GetNSEMemberID() + ")";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(memberID))
                        {
                            memberID = "NSE";
                        }
                        else
                        {
                            memberID = memberID + ", " + "NSE";
                        }
                    }
                }
                // OFSNSE and the other segment codes below it are listed by name only, with no
                // member id.
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("OFSNSE"))
                {
                    if (string.IsNullOrEmpty(memberID))
                    {
                        memberID = "OFSNSE";
                    }
                    else
                    {
                        memberID = memberID + ", " + "OFSNSE";
                    }
                }
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                {
                    if (string.IsNullOrEmpty(memberID))
                    {
                        memberID = "FONSE";
                    }
                    else
                    {
                        memberID = memberID + ", " + "FONSE";
                    }
                }
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                {
                    if (string.IsNullOrEmpty(memberID))
                    {
                        memberID = "CDNSE";
                    }
                    else
                    {
                        memberID = memberID + ", " + "CDNSE";
                    }
                }
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
                {
                    if (string.IsNullOrEmpty(memberID))
                    {
                        memberID = "FOBSE";
                    }
                    else
                    {
                        memberID = memberID + ", " + "FOBSE";
                    }
                }
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                {
                    if (string.IsNullOrEmpty(memberID))
                    {
                        memberID = "CDBSE";
                    }
                    else
                    {
                        memberID = memberID + ", " + "CDBSE";
                    }
                }
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                {
                    if (!string.IsNullOrEmpty(_registryManger.GetNCDEXMemberID()))
                    {
                        if (string.IsNullOrEmpty(memberID))
                        {
                            memberID = "NCDEX (" + _registryManger.GetNCDEXMemberID() + ")";
                        }
                        else
                        {
                            memberID = memberID + ", " + "NCDEX (" + _registryManger.GetNCDEXMemberID() + ")";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(memberID))
                        {
                            memberID = "NCDEX";
                        }
                        else
                        {
                            memberID = memberID + ", " + "NCDEX";
                        }
                    }
                }
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                {
                    if (!string.IsNullOrEmpty(_registryManger.GetMCXMemberID()))
                    {
                        if (string.IsNullOrEmpty(memberID))
                        {
                            memberID = "MCX (" + _registryManger.GetMCXMemberID() + ")";
                        }
                        else
                        {
                            memberID = memberID + ", " + "MCX (" + _registryManger.GetMCXMemberID() + ")";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(memberID))
                        {
                            memberID = "MCX";
                        }
                        else
                        {
                            memberID = memberID + ", " + "MCX";
                        }
                    }
                }
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                {
                    if (!string.IsNullOrEmpty(_registryManger.GetMCXSXMemberID()))
                    {
                        if (string.IsNullOrEmpty(memberID))
                        {
                            memberID = "MCXSX (" + _registryManger.GetMCXSXMemberID() + ")";
                        }
                        else
                        {
                            memberID = memberID + ", " + "MCXSX (" + _registryManger.GetMCXSXMemberID() + ")";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(memberID))
                        {
                            memberID = "MCXSX";
                        }
                        else
                        {
                            memberID = memberID + ", " + "MCXSX";
                        }
                    }
                }

                return memberID;
            }
            catch (Exception ex)
            {
                // On any error the method logs and returns an empty string, which is the same
                // result as a dealer with none of the listed exchanges.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("ShowExchangeMemberId", ex, "");
                return "";
            }
        }

        /// <summary>
        /// To start Service for placing orders using External application.
        /// </summary>
        void StartATControllerService()
        {
            try
            {
                // The host is created only when the configuration flag is on. With an empty
                // base-address array, the WCF endpoints must carry absolute addresses, such as
                // from the application's configuration.
                if (ConfigurationService.IsATControllerServiceOn)
                {
                    Uri[] baseaddresses = new Uri[0];
                    // StopATControllerService closes or aborts whatever this field holds, so it
                    // must keep the host opened here.
                    host = new ServiceHost(typeof(ATControllerService), baseaddresses);
                    // If Open throws, the exception is logged and the user is shown a message.
                    // logon still continues, because the exception is handled here.
                    host.Open();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("MainformController.StartATControllerService()", ex, "");
                CommonUtility.ShowMessage("Some problem occured while starting External Order Placing Service..", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// To stop Service for placing orders using External application
        /// </summary>
        void StopATControllerService()
        {
            try
            {
                // The same flag is read again, so the host is stopped only while the flag is on.
                if (ConfigurationService.IsATControllerServiceOn)
                {
                    // The host is closed and cleared when it is in the Opened state. A host
                    // in any other state is aborted and cleared.
                    if (host != null && host.State == CommunicationState.Opened)
                    {
                        // Close can also throw, for example on a timeout. In that case the catch
                        // runs and host keeps its value.
                        host.Close();
                        host = null;
                    }
                    else if (host != null)
                    {
                        // Abort tears down a host that is not open, such as a faulted one, without
                        // waiting.
                        host.Abort();
                        host = null;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("MainformController.StopATControllerService()", ex, "");

                // The error message is shown only when auto-reconnect is set. Otherwise the
                // failure is only logged.
                if (ConfigurationService._isAutoReconnect)

                    CommonUtility.ShowMessage("Some problem occured while stopping External Order Placing Service..", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prepares the main form after a successful logon.
        /// </summary>        
        private void logon()
        {
            // Marks the controller as logged on before any UI work.
            _isLogedOn = true;
            
            // The service is started first. Its failure shows a message but does not stop the rest
            // of logon.
            StartATControllerService();
            string strExchanges = string.Empty;

            // Every existing MDI child is shown again. Only this step checks _mainForm for null;
            // the lines after it use _mainForm directly.
            if (_mainForm != null && _mainForm.MdiChildren != null)
            {
                foreach (Form item in _mainForm.MdiChildren)
                {
                    item.Show();
                }
            }
            _registryManger = RegistryManager.GetInstance();
            // With no SEBI registration number in the registry, the status panel is blank but
            // still carries a generic tooltip.
            if (string.IsNullOrEmpty(_registryManger.GetSebiRegNo()))
            {
                _mainForm.statusBarAdvPanelSEBIRegNo.Text = "";
                _mainForm.statusBarAdvPanelSEBIRegNo.ToolTip = "SEBI/FMC Registration Details";
            }
            else
            {
                _mainForm.statusBarAdvPanelSEBIRegNo.Text = "SEBI/FMC:" + _registryManger.GetSebiRegNo();
                _mainForm.statusBarAdvPanelSEBIRegNo.ToolTip = "SEBI/FMC Registration Details:" + _registryManger.GetSebiRegNo();
            }

            // Dealers of type "A" get the active-client button and combo, both enabled and
            // visible.
            if (EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A"))
            {
                _mainForm.btnActiveClient.Enabled = true;
                _mainForm.cboActiveClient.Enabled = true;
                _mainForm.btnActiveClient.Visible = true;
                _mainForm.cboActiveClient.Visible = true;
                // When IVR is enabled, it is switched on and the button is shown.
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.EnableIVR == true)
                {
                    EnableIVR(true);
                    _mainForm.btnIVR.BackColor = Color.Tomato;
                    _mainForm.btnIVR.Visible = true;

                }
                // The button is hidden only when both EnableIVR and OnlyIVR are false. With
                // EnableIVR false and OnlyIVR true, its visibility is left as it was.
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.EnableIVR == false & EltaDor.Framework.EltaDorApplication.DealerInfo.OnlyIVR == false)
                {
                    _mainForm.btnIVR.BackColor = Color.Tomato;
                    _mainForm.btnIVR.Visible = false;
                }

            }
            else
            {
                // For other client types, the active-client combo is enabled and highlighted
                // unless the trading source is "7".
                if (!EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                {
                    _mainForm.cboActiveClient.Enabled = true;
                    _mainForm.cboActiveClient.Visible = true;
                    _mainForm.cboActiveClient.BackColor = Color.LightGoldenrodYellow;
                }


                // Without the button, the client-name label is moved to the fixed point (650, 3),
                // and IVR is switched off and its button hidden.
                _mainForm.btnActiveClient.Visible = false;
                _mainForm.lblActiveClientmane.Location = new Point(650, 3);
                EnableIVR(false);
                _mainForm.btnIVR.BackColor = Color.Tomato;
                _mainForm.btnIVR.Visible = false;
            }

            #region Master Success
            // The security toolbar's inputs become usable only from this point in logon.
            _mainForm.securityToolbar1.txtNSEEQ.Enabled = true;
            _mainForm.securityToolbar1.txtBSEEqSymbol.Enabled = true;
            _mainForm.securityToolbar1.cboSecGrp.Enabled = true;
            _mainForm.securityToolbar1.cboScripCodeBSE.Enabled = true;
            _mainForm.securityToolbar1.cboSecSeries.Enabled = true;
            #endregion
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Opens the orderbook from tradebook.
        /// </summary>
        /// <param name="OrderNo">The order no.</param>
        public void OpenOrderBookFromTradeBook(string OrderNo)
        {
            // The whole body is wrapped in an empty catch, so any failure, including a null
            // OrderNo at the Equals call below, leaves no order book opened and shows no error.
            try
            {
                // This stays empty and is passed as-is to the OrdersBookForm constructor.
                string strMarketWatch = string.Empty;
                // An "OrderHistory" entry in TradeController's extended report properties blocks
                // opening. The user gets a message and the method returns.
                if (((Dictionary<string, object[]>)EltaDor.Framework.EltaDorApplication.TradeController.RptExtenedProp).ContainsKey("OrderHistory"))
                {
                    MessageBoxEx.Show("Report download in progress, wait for order book download completed.", " EltaDor", System.Windows.Forms.MessageBoxButtons.OK, 5000);
                    return;
                }
                // A type "A" dealer needs an active client unless DynamicDealerAllClientsData is
                // set.
                if (EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A") && !ConfigurationService.DynamicDealerAllClientsData && string.IsNullOrEmpty(EltaDor.Framework.EltaDorApplication.DealerInfo.ActiveClient))
                {
                    CommonUtility.ShowMessage("Please activate any client.");
                    return;
                }
                // The count is read from the last order book this controller created. At 3 or
                // more, that window is brought forward instead of opening another.
                if (null != orderBook && orderBook.OBCount >= 3)
                {
                    orderBook.BringToFront();
                    return;
                }
                // A non-empty order number opens a book for that order; for example, "1001" gets
                // the title "Orders Book - [1001]". An empty number opens the default book.
                if (!OrderNo.Equals(string.Empty))
                {
                    orderBook = new OrdersBookForm(OrderNo, strMarketWatch);
                    orderBook.Text = "Orders Book - [" + OrderNo + "]";
                }
                else
                {
                    orderBook = new OrdersBookForm();
                }
                // The new instance's count is increased by one after construction.
                orderBook.OBCount = orderBook.OBCount + 1;
                // An AboveAll book is shown owned by the main form, outside MDI and the taskbar,
                // and the main form's TopMost is then cleared.
                if (orderBook.AboveAll)
                {
                    orderBook.ShowInTaskbar = false;
                    orderBook.MdiParent = null;
                    orderBook.Show(_mainForm);
                    orderBook.BringToFront();
                    _mainForm.TopMost = false;
                }
                else
                {
                    // Otherwise the book is either a free top-level window or an MDI child of the
                    // main form. MdiParent is set before Show so the window opens in the right
                    // place.
                    if (orderBook.OpenOutSide)
                    {
                        orderBook.MdiParent = null;
                    }
                    else
                    {
                        orderBook.MdiParent = _mainForm;
                    }
                    orderBook.Show();
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
