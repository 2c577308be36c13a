/*
 * Drives the main window's menu and toolbar state, plus a few session tasks around it. The two
 * drop-down handlers work as a pair. Opening a menu or the Orders ribbon tab enables, shows or
 * checks items based on login, client type, trading source, access codes and the active MDI child.
 * Closing the Orders menu or tab turns its order commands back on. logon, reached through
 * LoadMastersLogon, starts the external order placing host that StopATControllerService later
 * shuts down, then sets the status bar and active-client controls. Separately, FilterOnMarketWatch
 * builds a filter expression, ShowExchangeMemberId builds an exchange label, and
 * OpenOrderBookFromTradeBook opens an order book window kept in the shared orderBook field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ServiceModel.Web;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.BulkOrders;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.Framework.Controllers;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System.ServiceModel;
using EltaDor.UI.CustomControls;



namespace EltaDor.UI.Controllers
{
    internal partial class MainFormController : IMainController
    {
        public string ExchangeList { get; set; }

        /// <summary>
        /// To add the report entry for logged in 
        /// </summary>
        /// <param name="reportName"></param>

        private void RptList(string reportName)
        {
            try
            {
                // Each report name is registered with a new two-element bool array, whose entries
                // start as false. The whole collection is then assigned to
                // TradeController.RptList.
                rptList.Add(reportName, new bool[2]);
                EltaDorApplication.TradeController.RptList = rptList;

            }
            catch (Exception ex)
            {
                // If Add or the assignment throws, the report is not published to TradeController,
                // and the error is logged under "RptList" rather than rethrown.
                ErrorLogger.HandleError("RptList", ex, strMessageString + "3");
            }
        }
        public void LoadMastersLogon()
        {
            // Public entry for the post-login setup; all of the work, including starting the
            // external order placing host, is done by logon.
            logon();
        }

        /// <summary>
        /// Filters the on market watch.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="scripCode">The scrip code.</param>
        /// <param name="symbol">The symbol.</param>
        /// <param name="series">The series.</param>
        /// <returns>
        /// Return Filed String
        /// </returns>
        private string FilterOnMarketWatch(String source, String scripCode, String symbol, String series, bool IsOrderBook, String ClientCode, string ShortName)
        {
            // The result is a chain of Column = 'value' clauses joined by AND. Every clause after
            // the exchange clause is appended with a leading " AND ". When no exchange clause was
            // written, that leading " AND " is cut off at the end. A null source is treated as
            // empty, so the string tests below cannot throw on it.
            string filter = string.Empty;
            source = source ?? string.Empty;

            /// <summary>
            /// Filters on Exchange Source.
            /// </summary>
            if (!string.IsNullOrEmpty(source) && source != "BSE")
            {
                // Any exchange other than BSE is used as given; for example, source "NSE" gives
                // "Exchange = 'NSE'".
                filter += "Exchange = '" + source + "'";
            }
            else
            {
                // BSE is split by series: FUTURE or OPTION maps to the FOBSE segment, and any
                // other series keeps BSE. series is read only in this branch, so it must be
                // non-null when source is "BSE". An empty source writes no exchange clause at all.
                if (source.Equals("BSE"))
                {
                    if (series.Equals("FUTURE") || series.Equals("OPTION"))
                    {
                        // Reassigning source matters further down: the FONSE/FOBSE symbol rule
                        // then also applies to a BSE future or option.
                        source = "FOBSE";
                        filter += "Exchange = '" + source + "'";

                    }
                }
                // After the block above, source is either still "BSE" or now "FOBSE", so at most
                // one of the two blocks writes a clause.
                if (source.Equals("BSE"))
                {
                    if (!series.Equals("FUTURE") && !series.Equals("OPTION"))
                    {
                        source = "BSE";
                        filter += "Exchange = '" + source + "'";
                    }
                }
            }

            /// <summary>
            /// Filter on Script Code.
            /// </summary>
            if (!string.IsNullOrEmpty(scripCode))
            {
                try
                {
                    // The code is filtered on only when it parses as a number under the current
                    // culture. A value such as "ABC" throws here, the empty catch swallows it, and
                    // no Code clause is added. The parsed number is discarded; the original text
                    // goes into the clause.
                    Convert.ToDouble(scripCode);
                    filter += " AND Code = '" + scripCode + "'";
                }
                catch
                {
                }
            }
            
            if (!string.IsNullOrEmpty(symbol))
            {
                // On the FONSE and FOBSE segments the part of the symbol before the first '~' is
                // replaced with ShortName. With symbol "ABC~X" and ShortName "DEF" the clause
                // becomes "Scrip = 'DEF~X'".
                if (source.ToUpper().Equals("FONSE") || source.ToUpper().Equals("FOBSE"))
                {
                    // Symbols containing "~S:", compared in upper case, are kept whole and skip
                    // the ShortName swap.
                    if (!symbol.ToUpper().Contains("~S:"))
                    {
                        // Split('~')[0] is the text before the first '~', or the whole symbol when
                        // it has no '~'. In that case the clause holds just ShortName.
                        filter += " AND Scrip = '" + ShortName + symbol.Substring(symbol.Split('~')[0].Length) + "'";
                    }
                    else { filter += " AND Scrip = '" + symbol + "'"; }
                }
                else { filter += " AND Scrip = '" + symbol + "'"; }
            }

            if (!string.IsNullOrEmpty(ClientCode))
            {
                // ClientCode is added whenever it is non-empty, whatever the source.
                filter += " AND ClientCode = '" + ClientCode + "'";
            }
            // With the self order/trade preference on, an order book view matches rows the dealer
            // either placed or initiated. Any other view matches only rows the dealer placed. Both
            // compare against the dealer's own client code.
            if (PreferencesController.PreferredSelfOrderTrade && IsOrderBook != false)
            {
                filter += " AND ( OrderPlacedBy = '" + EltaDorApplication.DealerInfo.ClientCode.ToString() + "' Or OrderInitiator = '" + EltaDorApplication.DealerInfo.ClientCode.ToString() + "' )";
            }
            else if (PreferencesController.PreferredSelfOrderTrade && !IsOrderBook)
            {
                filter += " AND OrderPlacedBy = '" + EltaDorApplication.DealerInfo.ClientCode.ToString() + "'";
            }
            // Example: source "" and scripCode "500" build " AND Code = '500'", which becomes
            // "Code = '500'" once the first five characters are removed.
            if (filter.StartsWith(" AND "))
                filter = filter.Substring(5);
            return filter;
        }
        #region MenuBar_Opening
        /// <summary>
        /// Shared handler for menu and ribbon tab drop-downs, switched on the sender's Name. Any
        /// exception ends the handler and is discarded. Items already changed keep their new state,
        /// and the rest stay as they were. The Items indexer returns null for a name the menu
        /// lacks, and using that null ends the handler the same way.
        /// </summary>
        private void menuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {

                // The exact runtime type name is compared, so only a ToolStripTabItem itself, not
                // a subclass, takes this path. Ribbon tabs return here and never reach the
                // ToolStripMenuItem cast below.
                if (sender.GetType().ToString() == "Syncfusion.Windows.Forms.Tools.ToolStripTabItem")
                {
                    ToolStripTabItem tstiItem = (ToolStripTabItem)sender;
                    switch (tstiItem.Name)
                    {
                        case "tstiOrders":
                            
                            
                            // The three toolbar buttons start disabled. They are re-enabled only
                            // from the active order book's flags: EnableModify turns on Modify and
                            // Cancel, and EnableCancelAll turns on Cancel All. With any other
                            // active form, all three stay off until menuItem_DropDownClosed turns
                            // them back on.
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
                                _mainForm.tsBtnModify.Enabled = false;
                                _mainForm.tsBtnCancel.Enabled = false;
                                _mainForm.tsBtnCancelAll.Enabled = false;
                            }
                            break;
                        default:
                            break;
                    }
                    return;
                }

                // Every other sender is taken to be a ToolStripMenuItem; any other type throws
                // here and the catch ends the handler.
                ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;

                switch (menuItem.Name)
                {
                    #region File
                    ////For File Menu Items visiblity 
                    case "mnuFile":
                        if (EltaDorApplication.DealerInfo.IsLoginSuccess)
                        {
                            // Recent workspaces are loaded into the File menu only after a
                            // successful login.
                            LoadRecentWorkspaces((ToolStripMenuItem)menuItem); 
                        }
                        // All three print items are disabled first, so with no active form, or one
                        // matching no case below, printing stays off.
                        menuItem.DropDown.Items["mnuPrintsetup"].Enabled = false;
                        menuItem.DropDown.Items["mnuPrintpreview"].Enabled = false;
                        menuItem.DropDown.Items["mnuPrint"].Enabled = false;
                        if (_mainForm.ActiveMdiChild != null)
                        {
                            // Matching is on the form's Name, not its type, so a form under a
                            // different name falls to the default case and keeps printing
                            // disabled.
                            switch (_mainForm.ActiveMdiChild.Name)
                            {
                                // Market watch allows print setup and preview but not direct
                                // printing. The next group allows all three, and the group after
                                // that allows setup only.
                                case "MarketWatchForm":
                                    menuItem.DropDown.Items["mnuPrintsetup"].Enabled = true;
                                    menuItem.DropDown.Items["mnuPrint"].Enabled = false;
                                    menuItem.DropDown.Items["mnuPrintpreview"].Enabled = true;
                                    break;
                                case "TradesForm":
                                case "NetPositionEquityForm":
                                case "NetPositionDerivativesForm":
                                case "OrdersBookForm":
                                case "DPHoldingReport":
                                case "ObligationReportForm":
                                case "OrderHistoryDetailsForm":
                                    menuItem.DropDown.Items["mnuPrintsetup"].Enabled = true;
                                    menuItem.DropDown.Items["mnuPrint"].Enabled = true;
                                    menuItem.DropDown.Items["mnuPrintpreview"].Enabled = true;
                                    break;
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
                                    menuItem.DropDown.Items["mnuPrintsetup"].Enabled = true;
                                    menuItem.DropDown.Items["mnuPrint"].Enabled = false;
                                    menuItem.DropDown.Items["mnuPrintpreview"].Enabled = false;
                                    break;
                                case "BhavCopyForm":
                                    // Only the equity bhav copy, told apart by its window caption,
                                    // gets print and preview; any other caption gets setup only.
                                    if (_mainForm.ActiveMdiChild.Text.Equals("Bhav Copy(Equity)"))
                                    {
                                        menuItem.DropDown.Items["mnuPrintsetup"].Enabled = true;
                                        menuItem.DropDown.Items["mnuPrint"].Enabled = true;
                                        menuItem.DropDown.Items["mnuPrintpreview"].Enabled = true;
                                    }
                                    else
                                    {
                                        menuItem.DropDown.Items["mnuPrintsetup"].Enabled = true;
                                        menuItem.DropDown.Items["mnuPrint"].Enabled = false;
                                        menuItem.DropDown.Items["mnuPrintpreview"].Enabled = false;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    #endregion

                    #region View
                    case "mnuView":
                        // The View changes inside this login check are skipped before login. The
                        // toolbar and profile picture rules after it run either way.
                        if (EltaDorApplication.DealerInfo.IsLoginSuccess)
                        {
                            // For clients other than type "A", and trading sources other than "7",
                            // Trade Modify is shown only with the TRADEMODIFY access code. The
                            // null check lets menus without that item pass.
                            if (!EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                            {
                                if (!ConfigurationService.getTradingSource().Equals("7") && menuItem.DropDown.Items["mnuTradeModify"] != null)
                                {
                                    if (EltaDorApplication.DealerInfo.AccRefCodeList.Contains("TRADEMODIFY"))
                                    {
                                        menuItem.DropDown.Items["mnuTradeModify"].Visible = true;
                                    }
                                    else
                                    {
                                        menuItem.DropDown.Items["mnuTradeModify"].Visible = false;
                                    }
                                }
                            }

                            if (!EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                            {
                                if (EltaDorApplication.DealerInfo.AccRefCodeList.Contains("MYBOOK"))
                                {
                                    // For these clients, the Net Position entry at index 2 is
                                    // hidden when they hold the MYBOOK access code.
                                    if (EltaDorApplication.DealerInfo.ClientType != "A" || ConfigurationService.RMSUserType)
                                    {
                                        ((ToolStripDropDownItem)menuItem.DropDown.Items["mnuNetposition"]).DropDown.Items[2].Visible = false;
                                    }
                                }
                            }
                            // Net Position entries are addressed by position, so reordering that
                            // submenu changes which entries these lines affect. Index 3 is shown
                            // here for type "A" RMS users outside trading source "7", and hidden
                            // below for type "A" users who are not RMS users.
                            if (ConfigurationService.RMSUserType && !ConfigurationService.getTradingSource().Equals("7"))
                            {
                                if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                    ((ToolStripDropDownItem)menuItem.DropDown.Items["mnuNetposition"]).DropDown.Items[3].Visible = true;
                            }

                            if (menuItem.DropDown.Items["mnuNetposition"] != null)
                            {
                                // When split net positions are turned off, the first two Net
                                // Position entries are hidden.
                                if (!ConfigurationService.ShowSplittedNP())
                                {
                                    ((ToolStripDropDownItem)menuItem.DropDown.Items["mnuNetposition"]).DropDown.Items[0].Visible = false;
                                    ((ToolStripDropDownItem)menuItem.DropDown.Items["mnuNetposition"]).DropDown.Items[1].Visible = false;
                                }
                            }

                            // Trading source "7" hides Trade Modify for every client type,
                            // overriding the access-code rule above.
                            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                            {
                                if(menuItem.DropDown.Items["mnuTradeModify"]!=null)
                                    menuItem.DropDown.Items["mnuTradeModify"].Visible = false;
                            }

                            if (EltaDorApplication.DealerInfo.ClientType == "A" && !ConfigurationService.RMSUserType)
                            {
                                ((ToolStripDropDownItem)menuItem.DropDown.Items["mnuNetposition"]).DropDown.Items[3].Visible = false;
                            }
                        }
                        // The toolbar item is shown in both branches. The else branch also shows
                        // the filter bar, but only when the menu has a toolbar item.
                        if (EltaDorApplication.DealerInfo.IsLoginSuccess && EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                        {
                            menuItem.DropDown.Items["mnuToolbar"].Visible = true;
                        }
                        else
                        {
                            if (menuItem.DropDown.Items["mnuToolbar"] != null)
                            {
                                menuItem.DropDown.Items["mnuToolbar"].Visible = true;
                                menuItem.DropDown.Items["mnuFilterBar"].Visible = true;
                            }
                        }
                        if (menuItem.DropDown.Items["mnuProfilePicture"] != null)
                        {
                            // The profile picture item is shown only for trading source "7",
                            // compared after trimming spaces.
                            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                                menuItem.DropDown.Items["mnuProfilePicture"].Visible = true;
                            else
                                menuItem.DropDown.Items["mnuProfilePicture"].Visible = false;
                        }
                        break;
                    #endregion

                    #region Market
                    case "mnuMarket":
                        break;
                    #endregion

                    #region Orders
                    case "mnuorder":
                        // Same rule as the Orders ribbon tab above, applied to the Orders menu
                        // items; menuItem_DropDownClosed re-enables them.
                        if (_mainForm.ActiveMdiChild is OrdersBookForm)
                        {
                            menuItem.DropDown.Items["mnuModify"].Enabled = false;
                            menuItem.DropDown.Items["mnuCancel"].Enabled = false;
                            menuItem.DropDown.Items["mnuCancelAll"].Enabled = false;
                            
                            if (((OrdersBookForm)_mainForm.ActiveMdiChild).EnableModify)
                            {
                                menuItem.DropDown.Items["mnuModify"].Enabled = true;
                                menuItem.DropDown.Items["mnuCancel"].Enabled = true;
                            }
                            if (((OrdersBookForm)_mainForm.ActiveMdiChild).EnableCancelAll)
                            {
                                menuItem.DropDown.Items["mnuCancelAll"].Enabled = true;
                            }
                        }
                        else
                        {
                            menuItem.DropDown.Items["mnuModify"].Enabled = false;
                            menuItem.DropDown.Items["mnuCancel"].Enabled = false;
                            menuItem.DropDown.Items["mnuCancelAll"].Enabled = false;
                        }
                        break;
                    #endregion

                    #region Orders View
                    case "mnuOrdersView":
                        if (_mainForm.ActiveMdiChild is OrdersBookForm)
                        {
                            // Caption keeps its earlier value when the active form is not an order
                            // book, so the check marks then follow the last order book caption
                            // seen.
                            Caption = _mainForm.ActiveMdiChild.Text;
                        }
                        // Example: caption "Orders Book -[Pending]" becomes "Pending". Each item's
                        // text, with '&' mnemonic marks removed, is then compared to it ignoring
                        // case, so "&Pending" is checked and every other item cleared.
                        Caption = Caption.Replace("Orders Book -[", "");
                        Caption = Caption.Replace("]", "");

                        // Every entry must be a ToolStripMenuItem. A separator or other item type
                        // throws a cast exception here, which the outer catch absorbs, leaving
                        // later items unchanged.
                        foreach (ToolStripMenuItem item in menuItem.DropDown.Items)
                        {
                            string stritem = item.ToString();
                            stritem = stritem.Replace("&", "");
                            if (stritem.ToString().ToUpper() == Caption.ToString().ToUpper())
                            {
                                item.Checked = true;
                            }
                            else
                            {
                                item.Checked = false;
                            }
                        }
                        break;
                    #endregion

                    case "mnuBulkOrdersView":
                        if (_mainForm.ActiveMdiChild is BulkOrderUploadForm)
                        {
                            foreach (ToolStripMenuItem item in menuItem.DropDown.Items)
                            {
                                // While the bulk upload form is in modify mode, every view item is
                                // disabled and unchecked. Otherwise, the item whose text equals
                                // "&" plus the form's FilterBy is checked; for example, FilterBy
                                // "Pending" matches "&Pending".
                                item.Enabled = !((BulkOrderUploadForm) _mainForm.ActiveMdiChild).IsModify;
                                item.Checked = item.Text == ("&" + ((BulkOrderUploadForm) _mainForm.ActiveMdiChild).FilterBy)
                                                && !((BulkOrderUploadForm) _mainForm.ActiveMdiChild).IsModify;
                            }
                        }
                        else
                        {
                            // With no bulk upload form active, every view item is disabled and
                            // cleared.
                            foreach (ToolStripMenuItem item in menuItem.DropDown.Items)
                            {
                                item.Enabled = false;
                                item.Checked = false;
                            }
                        }
                        break;
                    case "mnuTools":
                        // && binds tighter than ||, so this test passes for a market watch form, a
                        // market watch container, or any active form whose Tag is set.
                        if (_mainForm.ActiveMdiChild is MarketWatchForm || _mainForm.ActiveMdiChild is MarketWatchContainer ||
                            _mainForm.ActiveMdiChild != null && _mainForm.ActiveMdiChild.Tag != null)
                        {
                            // Order entry, market picture and snap quote forms are excluded even
                            // when they carry a Tag. The break here leaves the switch at once.
                            if (_mainForm.ActiveMdiChild is OrderEntry || _mainForm.ActiveMdiChild is DerivativeOrderEntry ||
                                _mainForm.ActiveMdiChild is CommodityOrderEntryForm || _mainForm.ActiveMdiChild is MarketPicture ||
                                _mainForm.ActiveMdiChild is SnapQuoteEquity || _mainForm.ActiveMdiChild is SnapQuoteDerivatives)

                            {
                                menuItem.DropDown.Items["mnuColumnProfile"].Enabled = false;
                                break;
                            }
                            else
                            {
                                menuItem.DropDown.Items["mnuColumnProfile"].Enabled = true;
                            }
                        }
                        else
                        {
                            menuItem.DropDown.Items["mnuColumnProfile"].Enabled = false;
                        }
                        break;
                    #region windows menu
                    case "mnuwindowsMenu":
                        // Window commands are available only while some MDI child is active.
                        if (_mainForm.ActiveMdiChild != null)
                        {
                            menuItem.DropDown.Items["mnuClose"].Enabled = true;
                            menuItem.DropDown.Items["mnuCloseAll"].Enabled = true;
                            menuItem.DropDown.Items["mnuCascade"].Enabled = true;
                            menuItem.DropDown.Items["mnuTileHorizontally"].Enabled = true;
                            menuItem.DropDown.Items["mnuTileVertically"].Enabled = true;
                        }
                        else
                        {
                            menuItem.DropDown.Items["mnuClose"].Enabled = false;
                            menuItem.DropDown.Items["mnuCloseAll"].Enabled = false;
                            menuItem.DropDown.Items["mnuCascade"].Enabled = false;
                            menuItem.DropDown.Items["mnuTileHorizontally"].Enabled = false;
                            menuItem.DropDown.Items["mnuTileVertically"].Enabled = false;
                        }
                        break;
                    #endregion
                    
                    case "mnuNetposition":
                        // Opening Net Position only calls ShowSplittedNP; the visibility of its
                        // entries is set when the View menu opens.
                        ConfigurationService.ShowSplittedNP();
                        break;

                    default:
                        break;
                }
            }
            catch
                (Exception)
            {
            }
        }
        #endregion
        #region MenuBar_Closed
        /// <summary>
        /// Counterpart of menuItem_DropDownOpening. Closing the Orders tab or Orders menu sets
        /// IsOpenOrderFromMenu and turns Modify, Cancel and Cancel All back on without checking the
        /// active form, so those commands stay available outside the open menu. Other senders are
        /// ignored.
        /// </summary>
        private void menuItem_DropDownClosed(object sender, EventArgs e)
        {
            // Uses the same exact type-name test as the opening handler to send ribbon tabs down
            // this path.
            if (sender.GetType().ToString() == "Syncfusion.Windows.Forms.Tools.ToolStripTabItem")
            {
                ToolStripTabItem tsItem = (ToolStripTabItem)sender;
                switch (tsItem.Name)
                {
                    case "tstiOrders":
                        ConfigurationService.IsOpenOrderFromMenu = true;
                        _mainForm.tsBtnModify.Enabled = true;
                        _mainForm.tsBtnCancel.Enabled = true;
                        _mainForm.tsBtnCancelAll.Enabled = true;
                        break;
                }
                return;
            }
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;

            switch (menuItem.Name)
            {
                case "mnuorder":
                    ConfigurationService.IsOpenOrderFromMenu = true;
                    menuItem.DropDown.Items["mnuModify"].Enabled = true;
                    menuItem.DropDown.Items["mnuCancel"].Enabled = true;
                    menuItem.DropDown.Items["mnuCancelAll"].Enabled = true;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Builds a label listing the dealer's exchanges in a fixed order: BSE, NSE, OFSNSE, FONSE,
        /// CDNSE, FOBSE, CDBSE, NCDEX, MCX, MCXSX, separated by ", ". A registry member ID is added
        /// in parentheses only for BSE, NSE, NCDEX, MCX and MCXSX, and only when it is non-empty.
        /// Example: exchanges BSE and NSE, with BSE ID "123" and no NSE ID, give "BSE (123), NSE".
        /// With no matching exchange the result is "".
        /// </summary>
        public string ShowExchangeMemberId()
        {
            try
            {
                // The registry singleton is stored in the shared _registryManger field, which
                // logon also reads.
                _registryManger = RegistryManager.GetInstance();
                string memberid = "";
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                {
                    if (!string.IsNullOrEmpty(_registryManger.GetBseMemberID()))
                    {
                        memberid = "BSE" + " (" + _registryManger.GetBseMemberID() + ")";
                    }
                    else
                    {
                        memberid = "BSE";
                    }
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                {
                    if (!string.IsNullOrEmpty(_registryManger.GetNSEMemberID()))
                    {
                        // The empty check decides whether a ", " separator is needed; each
                        // exchange below repeats the same pattern.
                        if (string.IsNullOrEmpty(memberid))
                        {
                            memberid = "NSE" + " (" + _registryManger.GetNSEMemberID() + ")";
                        }
                        else
                        {
                            memberid = memberid + ", " + "NSE" + " (" + _registryManger.GetNSEMemberID() + ")";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(memberid))
                        {
                            memberid = "NSE";
                        }
                        else
                        {
                            memberid = memberid + ", " + "NSE";
                        }
                    }
                }
                // The segment entries OFSNSE through CDBSE never carry a member ID.
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("OFSNSE"))
                {
                    if (string.IsNullOrEmpty(memberid))
                    {
                        memberid = "OFSNSE";
                    }
                    else
                    {
                        memberid = memberid + ", " + "OFSNSE";
                    }
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                {
                    if (string.IsNullOrEmpty(memberid))
                    {
                        memberid = "FONSE";
                    }
                    else
                    {
                        memberid = memberid + ", " + "FONSE";
                    }
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE"))
                {
                    if (string.IsNullOrEmpty(memberid))
                    {
                        memberid = "CDNSE";
                    }
                    else
                    {
                        memberid = memberid + ", " + "CDNSE";
                    }
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
                {
                    if (string.IsNullOrEmpty(memberid))
                    {
                        memberid = "FOBSE";
                    }
                    else
                    {
                        memberid = memberid + ", " + "FOBSE";
                    }
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE"))
                {
                    if (string.IsNullOrEmpty(memberid))
                    {
                        memberid = "CDBSE";
                    }
                    else
                    {
                        memberid = memberid + ", " + "CDBSE";
                    }
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX"))
                {
                    if (!string.IsNullOrEmpty(_registryManger.GetNCDEXMemberID()))
                    {
                        if (string.IsNullOrEmpty(memberid))
                        {
                            memberid = "NCDEX" + " (" + _registryManger.GetNCDEXMemberID() + ")";
                        }
                        else
                        {
                            memberid = memberid + ", " + "NCDEX" + " (" + _registryManger.GetNCDEXMemberID() + ")";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(memberid))
                        {
                            memberid = "NCDEX";
                        }
                        else
                        {
                            memberid = memberid + ", " + "NCDEX";
                        }
                    }
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                {
                    if (!string.IsNullOrEmpty(_registryManger.GetMCXMemberID()))
                    {
                        if (string.IsNullOrEmpty(memberid))
                        {
                            memberid = "MCX" + " (" + _registryManger.GetMCXMemberID() + ")";
                        }
                        else
                        {
                            memberid = memberid + ", " + "MCX" + " (" + _registryManger.GetMCXMemberID() + ")";
                        }

                    }
                    else
                    {
                        if (string.IsNullOrEmpty(memberid))
                        {
                            memberid = "MCX";
                        }
                        else
                        {
                            memberid = memberid + ", " + "MCX";
                        }
                    }

                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                {
                    if (!string.IsNullOrEmpty(_registryManger.GetMCXSXMemberID()))
                    {
                        if (string.IsNullOrEmpty(memberid))
                        {
                            memberid = "MCXSX" + " (" + _registryManger.GetMCXSXMemberID() + ")";
                        }
                        else
                        {
                            memberid = memberid + ", " + "MCXSX" + " (" + _registryManger.GetMCXSXMemberID() + ")";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(memberid))
                        {
                            memberid = "MCXSX";
                        }
                        else
                        {
                            memberid = memberid + ", " + "MCXSX";
                        }
                    }
                }
                return memberid;
            }
            catch (Exception ex)
            {
                // Any failure while reading DealerInfo or the registry is logged and yields an
                // empty label.
                ErrorLogger.HandleError("ShowExchangeMemberId", ex, "");
                return "";
            } 
        }

        #region External Host

        /// <summary>
        /// Acts only when the configuration switch is on. The ServiceHost is built from the
        /// ATControllerService type with no base addresses, so its endpoints come from the
        /// application configuration, and Open starts it listening. The host stays in the shared
        /// host field for StopATControllerService. A failure is logged and shown to the user, and
        /// logon carries on.
        /// </summary>
        private void StartATControllerService()
        {
            try
            {
                if (ConfigurationService.IsATControllerServiceOn)
                {
                    host = new ServiceHost(typeof(ATControllerService));
                    host.Open();
                }
            }
            catch (Exception exc)
            {
                ErrorLogger.HandleError("MainformController.StartATControllerService()", exc, "");
                CommonUtility.ShowMessage("Some problem occured while starting External Order Placing Service..", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Acts only under the same configuration switch as StartATControllerService.
        /// </summary>
        private void StopATControllerService()
        {
            try
            {
                if (ConfigurationService.IsATControllerServiceOn)
                {
                    // The host is closed and cleared if it is open. In any other state it is
                    // aborted and cleared.
                    if (host != null && host.State == CommunicationState.Opened)
                    {
                        // Close is a graceful shutdown suited to an opened host. Abort tears down
                        // a host in any other state, such as faulted, without waiting. Clearing
                        // host lets a later start create a fresh one.
                        host.Close();
                        host = null;
                    }
                    else if (host != null)
                    {
                        host.Abort();
                        host = null;
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogger.HandleError("MainformController.StopATControllerService()", exc, "");
                // The error dialog on stop appears only when automatic reconnect is enabled;
                // otherwise the failure is just logged.
                if (ConfigurationService._isAutoReconnect)
                    CommonUtility.ShowMessage("Some problem occured while stopping External Order Placing Service..", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

       

        /// <summary>
        /// Post-login setup of the main window. The logged-on flag is set first, the external host
        /// is started next, and the window state follows. The active-client and IVR controls depend
        /// on ClientType "A" and on trading source "7".
        /// </summary>
        private void logon()
        {
            _isLogedOn = true;
            // Enabling the external order placing service if its turned on
            StartATControllerService();

            if (_mainForm != null && _mainForm.MdiChildren != null)
            {
                foreach (Form child in _mainForm.MdiChildren)
                {
                    // Every existing MDI child window is shown again after login.
                    child.Show();
                }
            }
            _registryManger = RegistryManager.GetInstance();
            // The status bar shows "SEBI/FMC:" plus the registration number from the registry.
            // When none is stored, it shows empty text with a generic tooltip.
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
            // Type "A" clients get both the active-client button and the combo box. IVR is enabled
            // and its button shown only when EnableIVR is set, and the button is hidden when
            // neither EnableIVR nor OnlyIVR is set. With only OnlyIVR set, the button's visibility
            // is left as it was.
            if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
            {
                _mainForm.btnActiveClient.Enabled = true;
                _mainForm.cboActiveClient.Enabled = true;
                _mainForm.btnActiveClient.Visible = true;
                _mainForm.cboActiveClient.Visible = true;
                if (EltaDorApplication.DealerInfo.EnableIVR)
                {
                        EnableIVR(true);
                        _mainForm.btnIVR.BackColor = Color.Tomato;
                        _mainForm.btnIVR.Visible = true;
                }
                if (!EltaDorApplication.DealerInfo.EnableIVR && !EltaDorApplication.DealerInfo.OnlyIVR)
                {
                    _mainForm.btnIVR.BackColor = Color.Tomato;
                    _mainForm.btnIVR.Visible = false;
                }
            }
            else
            {
                // Other client types get the combo box only outside trading source "7", and never
                // the button. The client name label is moved to a fixed position, and IVR is
                // disabled and its button hidden.
                if (!ConfigurationService.getTradingSource().Equals("7"))
                {
                    _mainForm.cboActiveClient.Enabled = true;
                    _mainForm.cboActiveClient.Visible = true;
                    _mainForm.cboActiveClient.BackColor = Color.LightGoldenrodYellow;
                }
                _mainForm.btnActiveClient.Visible = false;
                _mainForm.lblActiveClientmane.Location = new Point(650,3);

			    EnableIVR(false);

                _mainForm.btnIVR.BackColor = Color.Tomato;
                _mainForm.btnIVR.Visible = false;
            }
            // The security toolbar's input fields are enabled for every client type once logged
            // on.
            _mainForm.securityToolbar1.txtNSEEQ.Enabled = true;
            _mainForm.securityToolbar1.txtBSEEqSymbol.Enabled = true;
            _mainForm.securityToolbar1.cboSecGrp.Enabled = true;
            _mainForm.securityToolbar1.cboScripCodeBSE.Enabled = true;
            _mainForm.securityToolbar1.cboSecSeries.Enabled = true;
        }


        /// <summary>
        /// Opens an order book, filtered to OrderNo when one is given. Three checks can stop it
        /// first: an OrderHistory report still downloading, a type "A" dealer with no active client
        /// (unless the dynamic all-clients setting is on), and the order book count limit.
        /// Exceptions are caught and discarded, so a failure simply opens nothing.
        /// </summary>
        public void OpenOrderBookFromTradeBook(string OrderNo)
        {
            try
            {
                string Orders = string.Empty;
                
                // The OrderHistory key marks a report download in progress; the user is told to
                // wait and nothing opens.
                if(EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("OrderHistory"))
                {
                    MessageBoxEx.Show("Report download in progress, wait for order book download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                    return;
                }
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    if (!ConfigurationService.DynamicDealerAllClientsData && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                    {
                        CommonUtility.ShowMessage("Please activate any client.");
                        return ;
                    }
                }
                
                // The limit check reads OBCount from the form last stored in orderBook. At 3 or
                // more, that form is brought to the front instead of opening another.
                if (orderBook != null && orderBook.OBCount >= 3)
                {
                    orderBook.BringToFront();
                    return;
                }

                // A non-empty OrderNo opens a form for that order, titled "Orders Book - [" plus
                // the number plus "]", with Orders passed as an empty string. A null OrderNo
                // throws here, and the catch swallows it.
                if (!(OrderNo.Equals(string.Empty)))
                {
                    orderBook = new OrdersBookForm(OrderNo, Orders);
                    orderBook.Text = "Orders Book - [" + OrderNo + "]";
                }
                else
                {
                    orderBook = new OrdersBookForm();
                }
                // The count is incremented on the newly created form, which has already replaced
                // the previous one in orderBook.
                orderBook.OBCount += 1;
                // AboveAll makes an owned, non-MDI window kept off the taskbar and clears the main
                // window's TopMost. OpenOutSide makes a free-standing window. Otherwise the form
                // opens as an MDI child of the main window.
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
    }
}
