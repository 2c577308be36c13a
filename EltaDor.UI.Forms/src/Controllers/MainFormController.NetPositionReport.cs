/*
 * Turns a menu or toolbar control name into the matching report window: my or integrated net
 * position, order book, trade book or client dashboard, plus the quick market depth view. Most
 * report paths first refuse to open while TradeController.RptExtenedProp holds a key for that
 * report's download. When the matching preference is on, they take the scrip from
 * ApplicationController.SelectedPacket, or else from WatchController.orderFormPacket, and turn it
 * into a filter string. Net position requests also flip PreferencesController.IsMyNetPositionOpen,
 * close the other view's MDI windows and store the filter in
 * ConfigurationService.NPMarketWatchFilter. They then hand scrip and token to
 * OpenIntegratedORMyNetpositionReport, which reuses, filters or creates the window and records the
 * scrip in ConfigurationService.NP_Scrip for the next call. Windows are shown as owned AboveAll
 * windows, as detached windows or as MDI children of the main form, and per-form counters limit
 * how many open.
 */
using System;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Utility;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.File;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.View;
using EltaDor.DataFeed;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility.Logging;
using System.Data;
using EltaDor.DAL;
using System.Windows.Threading;


namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// Main Form Controller
    /// </summary>
    internal partial class MainFormController : IMainController
    {
        /// <summary>
        /// To Open Net Position Report Pages
        /// </summary>
        /// <param name="ControlName"></param>
        public void OpenNetPositionReport(string ControlName)
        {
            // The whole dispatch runs inside this try, so an exception raised while building a
            // filter or showing a form is handed to ErrorLogger.HandleError and the requested
            // window is not shown.
            try
            {
                // Both net position menu entries share one path: the download check, switching of
                // the view flag, an optional scrip filter, and then the shared opener.
                if (ControlName.Equals("mnuMyNetposition") || ControlName.Equals("mnuNetpositionIntegrated"))
                {


                    // Scrip and token stay empty unless a selected scrip is found below. Empty
                    // values make the opener create a new unfiltered window instead of filtering
                    // an existing one.
                    string ScripCode = string.Empty;
                    string strExchange = string.Empty, Token = string.Empty;
                    // Cleared on every net position request, so a filter built for an earlier
                    // scrip is not applied to a window opened without a selection.
                    ConfigurationService.NPMarketWatchFilter = string.Empty;
                    // Any of these three keys in RptExtenedProp means a net position download is
                    // still running. Opening is refused with a message box and the method returns.
                    if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("SelfNetPosition")
                        || EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("NetPosition")
                        || EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("NetPositionToday"))
                    {
                        MessageBoxEx.Show("Report download in progress, wait for NetPosition download completed.", " EltaDor", System.Windows.Forms.MessageBoxButtons.OK, 5000);
                        return;
                    }
                    // Requesting the my-view while the flag says the integrated view is current
                    // closes the integrated MDI windows before the flag is set. This keeps the two
                    // views from being open together as MDI children.
                    if (ControlName.Equals("mnuMyNetposition") || ControlName.Equals("tsbtnNetPosition"))
                    {
                        if (!PreferencesController.IsMyNetPositionOpen)
                        {
                            if (_netPositionIntegratedForm != null)
                            {
                                // MdiChildren holds only windows hosted inside the main form; an
                                // integrated form shown with a null MdiParent is not in this list.
                                foreach (Form frmItem in _mainForm.MdiChildren)
                                {
                                    if (frmItem is NetPositionIntegratedForm) { frmItem.Close(); }
                                }
                            }
                            PreferencesController.IsMyNetPositionOpen = true;
                        }
                    }
                   
                    // Requesting the integrated view mirrors the block above, closing the my-view
                    // MDI windows instead.
                    if (ControlName.Equals("mnuNetpositionIntegrated") || ControlName.Equals("tsbtnintegratedNetPostion"))
                    {
                        if (PreferencesController.IsMyNetPositionOpen)
                        {
                            if (_mynetPosition != null)
                            {
                                foreach (Form frmItem in _mainForm.MdiChildren)
                                {
                                    if (frmItem is MyNetPositionReport) { frmItem.Close(); }
                                }
                            }
                            // RMS users keep the flag true. The opener also forces them onto the
                            // my-view, whatever menu they used.
                            if (!ConfigurationService.RMSUserType) PreferencesController.IsMyNetPositionOpen = false;
                        }
                    }



                    // A scrip filter is built only when the open-for-selected-scrip preference is
                    // on and the integrated view is current, that is, the flag is false.
                    if (PreferencesController.IsOpenNetPositionSelectedScrip && !PreferencesController.IsMyNetPositionOpen)
                    {
                        if (_mainForm.ActiveMdiChild != null)
                        {
                            // Only these window types count as having a current scrip. With any
                            // other active child, or no active child, no filter is built and an
                            // unfiltered report opens.
                            if (_mainForm.ActiveMdiChild is MarketWatchForm
                            || _mainForm.ActiveMdiChild is DerivativeWatchForm
                            || _mainForm.ActiveMdiChild is MarketPicture 
                            || _mainForm.ActiveMdiChild is AdvanceMarketPicture
                            || _mainForm.ActiveMdiChild is SnapQuoteEquity
                            || _mainForm.ActiveMdiChild is SnapQuoteDerivatives
                            || _mainForm.ActiveMdiChild is OrderEntry
                            || _mainForm.ActiveMdiChild is CommodityOrderEntryForm
                            || _mainForm.ActiveMdiChild is DerivativeOrderEntry
                            || _mainForm.ActiveMdiChild is MarketWatchContainer)
                            {
                                IPacket packet = null;
                                // SelectedPacket takes precedence; the order form packet is used
                                // only when no packet is selected.
                                if (EltaDorApplication.ApplicationController.SelectedPacket != null ||
                                    EltaDorApplication.WatchController.orderFormPacket != null)
                                {
                                    if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                                    {
                                        packet = EltaDorApplication.ApplicationController.SelectedPacket;
                                    }
                                    if (packet == null && EltaDorApplication.WatchController.orderFormPacket != null)
                                    {
                                        packet = EltaDorApplication.WatchController.orderFormPacket;
                                    }
                                    if (packet != null)
                                    {
                                        // A packet whose InstrumentType is "S" gets no filter,
                                        // leaving ScripCode and Token empty.
                                        if (!packet.InstrumentType.Equals("S"))
                                        {
                                            // The exchange code comes from the source name and
                                            // markers in the map key. For example, SourceName
                                            // "NSE" with a MapKey containing "~F" gives "FONSE",
                                            // and "BSE" with "~O" gives "FOBSE". "BSE" with only
                                            // "~S" falls through and keeps "BSE".
                                            if (packet.SourceName.Equals("NSE")
                                                && (packet.MapKey.Contains("~O") || packet.MapKey.Contains("~F") || packet.MapKey.Contains("~S")))
                                            {
                                                strExchange = "FONSE";
                                            }
                                            else if (packet.SourceName.Equals("BSE")
                                                 && (packet.MapKey.Contains("~O") || packet.MapKey.Contains("~F")))
                                            {
                                                strExchange = "FOBSE";
                                            }
                                            else
                                            {
                                                strExchange = packet.SourceName;
                                            }
                                            // From here the packet is cast to QuotePacket; a
                                            // packet of another type makes the cast throw and the
                                            // outer catch logs it. The token is the TOKEN field of
                                            // its lookup object.
                                            Token = ((QuotePacket)packet).LookUpObject.GetFieldValue("TOKEN").ToString();
                                            // For FONSE instruments whose INSTRUMENTNAME ends in
                                            // IDX, compared upper-cased, the scrip is read from
                                            // the Netposition table by exchange and UMC, with
                                            // single quotes doubled inside the quoted values.
                                            if (strExchange.Equals("FONSE") && ((QuotePacket)packet).LookUpObject.GetFieldValue("INSTRUMENTNAME").ToString().ToUpper().EndsWith("IDX"))
                                            {
                                                using (SecuritiesDAL objSecDal = new SecuritiesDAL())
                                                {
                                                    ScripCode = objSecDal.GetIndexToken("select scrip from Netposition where Exchange ='" + strExchange.Replace("'", "''") + "' and UMC = '" + Token.Replace("'", "''") + "'");
                                                }
                                                // An empty or null lookup result falls back to the
                                                // packet's TRADINGSCRIPCODE field.
                                                if (string.IsNullOrEmpty(ScripCode))
                                                {
                                                    ScripCode = ((QuotePacket)packet).LookUpObject.GetFieldValue("TRADINGSCRIPCODE").ToString();
                                                }
                                            }
                                            else
                                            {
                                                // Every other instrument takes its scrip straight
                                                // from TRADINGSCRIPCODE.
                                                ScripCode = ((QuotePacket)packet).LookUpObject.GetFieldValue("TRADINGSCRIPCODE").ToString();
                                            }
                                            // NetPositionType in the filter comes from the
                                            // preferred periodicity preference.
                                            string strNetPositionType = PreferencesController.PreferredPeriodicity;
                                            // ClientType "A" with an active client adds a
                                            // ClientCode clause. For example, scrip "ABC", token
                                            // "123", exchange "FONSE" and client "C1" give "Scrip
                                            // = 'ABC' and UMC = '123' and Exchange = 'FONSE' and
                                            // ClientCode = 'C1' and NetPositionType = '…'", with
                                            // the values inserted as they are.
                                            if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                                                ConfigurationService.NPMarketWatchFilter = "Scrip = '" + ScripCode + "' and UMC = '" + Token + "' and Exchange = '" + strExchange + "' and ClientCode = '" + EltaDorApplication.DealerInfo.ActiveClient + "' and NetPositionType = '" + strNetPositionType + "'";
                                            else
                                                ConfigurationService.NPMarketWatchFilter = "Scrip = '" + ScripCode + "' and UMC = '" + Token + "' and Exchange = '" + strExchange + "' and NetPositionType = '" + strNetPositionType + "'";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // ScripCode is passed as the symbol. The opener compares it with the last
                    // recorded NP_Scrip to choose between a new window and filtering the existing
                    // one.
                    OpenIntegratedORMyNetpositionReport(ControlName, ScripCode, Token);
                }
                else if (ControlName.Equals("mnuOrdersBook"))
                {
                    string filterStr = string.Empty, instrumentType = string.Empty;
                    // An OrderHistory key in RptExtenedProp means the order book download is still
                    // running, so nothing opens.
                    if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("OrderHistory"))
                    {
                        MessageBoxEx.Show("Report download in progress, wait for order book download completed.", " EltaDor", System.Windows.Forms.MessageBoxButtons.OK, 5000);
                        return;
                    }
                    // With ClientType "A", an active client is required unless
                    // DynamicDealerAllClientsData allows data for all clients.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !ConfigurationService.DynamicDealerAllClientsData && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                    {
                        CommonUtility.ShowMessage("Please activate any client.");
                        return;
                    }
                    // Once the current order book's OBCount reaches 3, no new window is made and
                    // the existing one is brought forward instead.
                    if (orderBook != null && orderBook.OBCount >= 3)
                    {
                        orderBook.BringToFront();
                        return;
                    }
                    // With this preference off, the order book opens with no scrip filter.
                    if (PreferencesController.IsOpenTradeOrderWithSelectedScrip)
                    {
                        if (_mainForm.ActiveMdiChild != null)
                        {
                            // Unlike the net position list, an integrated net position window also
                            // counts as a scrip source here.
                            if (_mainForm.ActiveMdiChild is MarketWatchForm || _mainForm.ActiveMdiChild is DerivativeWatchForm
                                || _mainForm.ActiveMdiChild is AdvanceMarketPicture
                                || _mainForm.ActiveMdiChild is MarketPicture
                                || _mainForm.ActiveMdiChild is SnapQuoteEquity
                                || _mainForm.ActiveMdiChild is SnapQuoteDerivatives
                                || _mainForm.ActiveMdiChild is OrderEntry
                                || _mainForm.ActiveMdiChild is CommodityOrderEntryForm || _mainForm.ActiveMdiChild is NetPositionIntegratedForm || _mainForm.ActiveMdiChild is DerivativeOrderEntry || _mainForm.ActiveMdiChild is MarketWatchContainer)
                            {
                                IPacket packet = null;
                                if (EltaDorApplication.ApplicationController.SelectedPacket != null ||
                                    EltaDorApplication.WatchController.orderFormPacket != null)
                                {
                                    if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                                    {
                                        packet = EltaDorApplication.ApplicationController.SelectedPacket;
                                    }
                                    if (packet == null && EltaDorApplication.WatchController.orderFormPacket != null)
                                    {
                                        packet = EltaDorApplication.WatchController.orderFormPacket;
                                    }
                                    if (packet != null)
                                    {
                                        string strExchange = string.Empty;
                                        // The exchange is derived as for net position: NSE with
                                        // ~O, ~F or ~S gives FONSE, BSE with ~O or ~F gives FOBSE,
                                        // and anything else keeps the source name.
                                        if (packet.SourceName.Equals("NSE") && (packet.MapKey.Contains("~O") || packet.MapKey.Contains("~F") || packet.MapKey.Contains("~S")))
                                        {
                                            strExchange = "FONSE";
                                        }
                                        else if (packet.SourceName.Equals("BSE") && (packet.MapKey.Contains("~O") || packet.MapKey.Contains("~F")))
                                        {
                                            strExchange = "FOBSE";
                                        }
                                        else
                                        {
                                            strExchange = packet.SourceName;
                                        }
                                        string strUMC = packet.Umc;
                                        // instrumentType lives outside this block because the
                                        // filtered order book constructor receives it along with
                                        // the filter.
                                        instrumentType = packet.InstrumentType;
                                        string strSeries = packet.Series;
                                        string strTrdSC = ((QuotePacket)packet).TradingScripCode;
                                        string strScripName = packet.ShortName;
                                        string strClientCode = string.Empty;
                                        // A client code is added only when the packet comes from
                                        // the integrated net position window; from the other
                                        // windows it stays empty.
                                        if (_mainForm.ActiveMdiChild is NetPositionIntegratedForm)
                                        {
                                            strClientCode = ((QuotePacket)packet).Clientcode;
                                        }
                                        // FilterOnMarketWatch builds the order book filter string.
                                        // This call passes true as its fifth argument, while the
                                        // trades branch passes false.
                                        filterStr = FilterOnMarketWatch(strExchange, strUMC, strTrdSC, strSeries, true, strClientCode, strScripName);
                                    }
                                }


                            }
                        }

                        // A trades window as the active child supplies the scrip from its selected
                        // grid row instead.
                        if (_mainForm.ActiveMdiChild != null)
                        {
                            if (_mainForm.ActiveMdiChild is TradesForm)
                            {
                                // Any failure while reading the selected row is ignored, which
                                // leaves filterStr empty, so an unfiltered book opens.
                                try
                                {
                                    DataRow drow = (_mainForm.ActiveMdiChild as TradesForm).grdTradeDetails.DataSource.GetSelectedItem() as DataRow;
                                    if (drow != null)
                                    {
                                        // For example, a row with Scrip "ABC" gives the filter
                                        // "Scrip = 'ABC' ".
                                        filterStr = "Scrip = '" + drow["Scrip"].ToString() + "' ";
                                    }
                                }
                                catch { }
                            }
                        }

                        // A non-empty filter opens a filtered book whose title shows the filter,
                        // for example "Orders Book - [Scrip = 'ABC' ]".
                        if (!filterStr.Equals(string.Empty))
                        {
                            orderBook = new OrdersBookForm(filterStr, instrumentType);
                            orderBook.Text = "Orders Book - [" + filterStr + "]";
                        }
                        else
                        {
                            orderBook = new OrdersBookForm();
                        }
                    }
                    else
                    {
                        orderBook = new OrdersBookForm();
                    }

                    // The count is raised on the newly assigned form, so the limit check above
                    // reads it from the latest order book.
                    orderBook.OBCount += 1;
                    // AboveAll windows are owned top-level windows, kept out of the taskbar and
                    // raised over the main form, whose TopMost is cleared. Otherwise OpenOutSide
                    // chooses between a free top-level window and an MDI child.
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
                else if (ControlName.Equals("mnuTrades"))
                {
                    // A Trade key in RptExtenedProp means the trade book download is still
                    // running.
                    if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("Trade"))
                    {
                        MessageBoxEx.Show("Report download in progress, wait for trade book download completed.", " EltaDor", System.Windows.Forms.MessageBoxButtons.OK, 5000);
                        return;
                    }
                    // The same active-client rule as for the order book applies here.
                    if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !ConfigurationService.DynamicDealerAllClientsData && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                    {
                        CommonUtility.ShowMessage("Please activate any client.");
                        return;
                    }
                    // Trade windows are limited the same way, at a TBCount of 3.
                    if (TradesForm != null && TradesForm.TBCount >= 3)
                    {
                        TradesForm.BringToFront();
                        return;
                    }
                    if (PreferencesController.IsOpenTradeOrderWithSelectedScrip)
                    {
                        // The filter is built like the order book filter, with false passed to
                        // FilterOnMarketWatch. Here BSE with ~S also maps to FOBSE.
                        string strFilter = string.Empty;
                        if (_mainForm.ActiveMdiChild != null)
                        {
                            if (_mainForm.ActiveMdiChild is MarketWatchForm || _mainForm.ActiveMdiChild is DerivativeWatchForm
                                || _mainForm.ActiveMdiChild is AdvanceMarketPicture || _mainForm.ActiveMdiChild is MarketPicture
                                || _mainForm.ActiveMdiChild is SnapQuoteEquity || _mainForm.ActiveMdiChild is SnapQuoteDerivatives
                                || _mainForm.ActiveMdiChild is OrderEntry
                                || _mainForm.ActiveMdiChild is CommodityOrderEntryForm
                                || _mainForm.ActiveMdiChild is NetPositionIntegratedForm
                                || _mainForm.ActiveMdiChild is DerivativeOrderEntry || _mainForm.ActiveMdiChild is MarketWatchContainer)
                            {
                                IPacket packet = null;
                                if (EltaDorApplication.ApplicationController.SelectedPacket != null ||
                                    EltaDorApplication.WatchController.orderFormPacket != null)
                                {
                                    if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                                    {
                                        packet = EltaDorApplication.ApplicationController.SelectedPacket;
                                    }
                                    if (packet == null && EltaDorApplication.WatchController.orderFormPacket != null)
                                    {
                                        packet = EltaDorApplication.WatchController.orderFormPacket;
                                    }
                                    if (packet != null)
                                    {
                                        string strExchange = string.Empty;
                                        if (packet.SourceName.Equals("NSE") && (packet.MapKey.Contains("~O") || packet.MapKey.Contains("~F") || packet.MapKey.Contains("~S")))
                                        {
                                            strExchange = "FONSE";
                                        }
                                        else if (packet.SourceName.Equals("BSE") && (packet.MapKey.Contains("~O") || packet.MapKey.Contains("~F") || packet.MapKey.Contains("~S")))
                                        {
                                            strExchange = "FOBSE";
                                        }
                                        else
                                        {
                                            strExchange = packet.SourceName;
                                        }
                                        string strUMC = packet.Umc;
                                        string strSeries = packet.Series;
                                        string strTrdSC = ((QuotePacket)packet).TradingScripCode;
                                        string strScripName = packet.ShortName;
                                        string strClientCode = string.Empty;
                                        if (_mainForm.ActiveMdiChild is NetPositionIntegratedForm)
                                        {
                                            strClientCode = ((QuotePacket)packet).Clientcode;
                                        }
                                        strFilter = FilterOnMarketWatch(strExchange, strUMC, strTrdSC, strSeries, false, strClientCode, strScripName);
                                    }
                                }

                            }
                        }
                        // A non-empty filter opens a filtered trade book titled "Trades - [ filter
                        // ]"; otherwise a default trade book opens.
                        if (!strFilter.Equals(string.Empty))
                        {
                            TradesForm = new TradesForm(strFilter);
                            TradesForm.Text = "Trades - [ " + strFilter + " ]";
                        }
                        else
                        {
                            TradesForm = new TradesForm();
                            if (ControlName == "mnuModifiedCancelledTrades")
                            {
                                TradesForm = new TradesForm();
                                TradesForm.ViewName = "Trades Modification";
                                TradesForm.Name = "Modified & Cancelled Trades";
                            }
                        }
                    }
                    else
                    {
                        TradesForm = new TradesForm();
                        if (ControlName == "mnuModifiedCancelledTrades")
                        {
                            TradesForm = new TradesForm();
                            TradesForm.ViewName = "Trades Modification";
                            TradesForm.Name = "Modified & Cancelled Trades";
                        }
                    }

                    // The trade window is counted and shown under the same AboveAll and
                    // OpenOutSide rules as the order book.
                    TradesForm.TBCount += 1;
                    if (TradesForm.AboveAll)
                    {
                        TradesForm.ShowInTaskbar = false;
                        TradesForm.MdiParent = null;
                        TradesForm.Show(_mainForm);
                        TradesForm.BringToFront();
                        _mainForm.TopMost = false;
                    }
                    else
                    {
                        if (TradesForm.OpenOutSide)
                        {
                            TradesForm.MdiParent = null;
                        }
                        else
                        {
                            TradesForm.MdiParent = _mainForm;
                        }
                        TradesForm.Show();
                    }
                }
                else if (ControlName.Equals("mnuClientDashboard"))
                {
                    // One dashboard is kept in _ClientDashboard. It is recreated when missing or
                    // disposed; otherwise the existing one is only brought forward.
                    if (_ClientDashboard == null || _ClientDashboard.IsDisposed)
                    {
                        _ClientDashboard = new ClientDashboard();
                        _ClientDashboard.MdiParent = _mainForm;
                        _ClientDashboard.Show();
                        _ClientDashboard.BringToFront();
                    }
                    else
                    {
                        _ClientDashboard.BringToFront();
                    }
                }
            }

            catch (Exception ex)
            {
                // Errors are logged under this method's name.
                ErrorLogger.HandleError("OpenNetPositionReport", ex, "");
            }
        }
        /// <summary>
        /// This fucntion is used to open Integrated Net Position Report and My Net Position Report
        /// </summary>
        /// <param name="ControlName"></param>
        /// <param name="SymbolName"></param>
        /// <param name="Token"></param>
        private void OpenIntegratedORMyNetpositionReport(string ControlName, string SymbolName, string Token)
        {
            try
            {
                // RMS users get the my-view in this method: the flag is set and the control name
                // is rewritten before any branch is chosen.
                if (ConfigurationService.RMSUserType)
                {
                    PreferencesController.IsMyNetPositionOpen = true;
                    ControlName = "mnuMyNetposition";
                }
                // Integrated view: the window is created, filtered or added depending on whether a
                // live window exists, the selected-scrip preference and the view flag.
                if (ControlName.Equals("mnuNetpositionIntegrated") || ControlName.Equals("tsbtnintegratedNetPostion"))
                {
                    // With no live integrated window, a new one is created and shown, regardless
                    // of the selected-scrip settings.
                    if (_netPositionIntegratedForm == null || _netPositionIntegratedForm.IsDisposed)
                    {
                        _netPositionIntegratedForm = new NetPositionIntegratedForm();
                        // Only an AboveAll window gets SetFocusOnControl; the MDI and detached
                        // paths just show and raise it.
                        if (_netPositionIntegratedForm.AboveAll)
                        {
                            _netPositionIntegratedForm.ShowInTaskbar = false;
                            _netPositionIntegratedForm.MdiParent = null;
                            _netPositionIntegratedForm.Show(_mainForm);
                            _netPositionIntegratedForm.BringToFront();
                            _mainForm.TopMost = false;
                            _netPositionIntegratedForm.SetFocusOnControl();
                        }
                        else
                        {
                            if (_netPositionIntegratedForm.OpenOutSide)
                            {
                                _netPositionIntegratedForm.MdiParent = null;
                            }
                            else
                            {
                                _netPositionIntegratedForm.MdiParent = _mainForm;
                            }
                            _netPositionIntegratedForm.Show();
                            _netPositionIntegratedForm.BringToFront();
                        }
                    }
                    else if (PreferencesController.IsOpenNetPositionSelectedScrip && !PreferencesController.IsMyNetPositionOpen)
                    {
                        // At an NPCount of 2 or more, the existing window is raised and the method
                        // returns early, so NP_Scrip is not updated.
                        if (_netPositionIntegratedForm != null && _netPositionIntegratedForm.NPCount >= 2)
                        {
                            _netPositionIntegratedForm.BringToFront();
                            return;
                        }
                        // No symbol, or the same symbol as the last recorded NP_Scrip, opens
                        // another window. A new symbol filters the current window instead.
                        if (String.IsNullOrEmpty(SymbolName) || ConfigurationService.NP_Scrip.Equals(SymbolName))
                        {
                            if (_netPositionIntegratedForm != null || !_netPositionIntegratedForm.IsDisposed)
                            {
                                _netPositionIntegratedForm = new NetPositionIntegratedForm();
                                if (_netPositionIntegratedForm.AboveAll)
                                {
                                    _netPositionIntegratedForm.ShowInTaskbar = false;
                                    _netPositionIntegratedForm.MdiParent = null;
                                    _netPositionIntegratedForm.Show(_mainForm);
                                    _netPositionIntegratedForm.BringToFront();
                                    _mainForm.TopMost = false;
                                    _netPositionIntegratedForm.SetFocusOnControl();
                                }
                                else
                                {
                                    if (_netPositionIntegratedForm.OpenOutSide)
                                    {
                                        _netPositionIntegratedForm.MdiParent = null;
                                    }
                                    else
                                    {
                                        _netPositionIntegratedForm.MdiParent = _mainForm;
                                    }
                                    _netPositionIntegratedForm.Show();
                                    _netPositionIntegratedForm.BringToFront();
                                }
                            }
                        }
                        else
                        {
                            // The dashboard filter is fixed to Settlement positions. UMC is the
                            // token of the selected scrip.
                            _netPositionIntegratedForm.SetFilterFromDashboard("Scrip = '" + SymbolName + "' and NetPositionType = 'Settlement' and UMC = '" + Token + "' ");
                            _netPositionIntegratedForm.BringToFront();
                        }
                    }
                    else
                    {
                        // Otherwise a further integrated window opens, subject to the same limit
                        // of 2 on NPCount.
                        if (_netPositionIntegratedForm != null && _netPositionIntegratedForm.NPCount >= 2)
                        {
                            _netPositionIntegratedForm.BringToFront();
                            return;
                        }
                        _netPositionIntegratedForm = new NetPositionIntegratedForm();
                        if (_netPositionIntegratedForm.AboveAll)
                        {
                            _netPositionIntegratedForm.ShowInTaskbar = false;
                            _netPositionIntegratedForm.MdiParent = null;
                            _netPositionIntegratedForm.Show(_mainForm);
                            _netPositionIntegratedForm.BringToFront();
                            _mainForm.TopMost = false;
                            _netPositionIntegratedForm.SetFocusOnControl();
                        }
                        else
                        {
                            if (_netPositionIntegratedForm.OpenOutSide)
                            {
                                _netPositionIntegratedForm.MdiParent = null;
                            }
                            else
                            {
                                _netPositionIntegratedForm.MdiParent = _mainForm;
                            }
                            _netPositionIntegratedForm.Show();
                            _netPositionIntegratedForm.BringToFront();
                        }
                    }
                }
                else
                {
                    // The my-view branch mirrors the integrated one, using MyNetPositionReport and
                    // MYNPCount with the same limit of 2.
                    if (_mynetPosition == null || _mynetPosition.IsDisposed)
                    {
                        _mynetPosition = new MyNetPositionReport();
                        if (_mynetPosition.AboveAll)
                        {
                            _mynetPosition.ShowInTaskbar = false;
                            _mynetPosition.MdiParent = null;
                            _mynetPosition.Show(_mainForm);
                            _mynetPosition.BringToFront();
                            _mainForm.TopMost = false;
                            _mynetPosition.SetFocusOnControl();
                        }
                        else
                        {
                            if (_mynetPosition.OpenOutSide)
                            {
                                _mynetPosition.MdiParent = null;
                            }
                            else
                            {
                                _mynetPosition.MdiParent = _mainForm;
                            }
                            _mynetPosition.Show();
                            _mynetPosition.BringToFront();
                        }
                    }
                    else if (PreferencesController.IsOpenNetPositionSelectedScrip && !PreferencesController.IsMyNetPositionOpen)
                    {
                        // Early return at an MYNPCount of 2 or more; NP_Scrip keeps its previous
                        // value.
                        if (_mynetPosition != null && _mynetPosition.MYNPCount >= 2)
                        {
                            _mynetPosition.BringToFront();
                            return;
                        }
                        // As in the integrated branch, an empty or unchanged symbol opens a
                        // window, while a new symbol filters the current one.
                        if (String.IsNullOrEmpty(SymbolName) || ConfigurationService.NP_Scrip.Equals(SymbolName))
                        {
                            if (_mynetPosition != null || !_mynetPosition.IsDisposed)
                            {
                                _mynetPosition = new MyNetPositionReport();
                                if (_mynetPosition.AboveAll)
                                {
                                    _mynetPosition.ShowInTaskbar = false;
                                    _mynetPosition.MdiParent = null;
                                    _mynetPosition.Show(_mainForm);
                                    _mynetPosition.BringToFront();
                                    _mainForm.TopMost = false;
                                    _mynetPosition.SetFocusOnControl();
                                }
                                else
                                {
                                    if (_mynetPosition.OpenOutSide)
                                    {
                                        _mynetPosition.MdiParent = null;
                                    }
                                    else
                                    {
                                        _mynetPosition.MdiParent = _mainForm;
                                    }
                                    _mynetPosition.Show();
                                    _mynetPosition.BringToFront();

                                }
                            }
                        }
                        else
                        {
                            // The filter is fixed to Settlement positions and uses the token of
                            // the selected scrip.
                            _mynetPosition.SetFilterFromDashboard("Scrip = '" + SymbolName + "' and NetPositionType = 'Settlement' and UMC = '" + Token + "' ");
                            _mynetPosition.BringToFront();
                        }
                    }
                    else
                    {
                        // The plain my-view request adds a window unless the limit has been
                        // reached.
                        if (_mynetPosition != null && _mynetPosition.MYNPCount >= 2)
                        {
                            _mynetPosition.BringToFront();
                            return;
                        }
                        _mynetPosition = new MyNetPositionReport();
                        if (_mynetPosition.AboveAll)
                        {
                            _mynetPosition.ShowInTaskbar = false;
                            _mynetPosition.MdiParent = null;
                            _mynetPosition.Show(_mainForm);
                            _mynetPosition.BringToFront();
                            _mainForm.TopMost = false;
                            _mynetPosition.SetFocusOnControl();
                        }
                        else
                        {
                            if (_mynetPosition.OpenOutSide)
                            {
                                _mynetPosition.MdiParent = null;
                            }
                            else
                            {
                                _mynetPosition.MdiParent = _mainForm;
                            }
                            _mynetPosition.Show();
                            _mynetPosition.BringToFront();
                        }
                    }
                }
                // The symbol is recorded for the next call's comparison, including an empty one.
                // Early returns and exceptions skip this update.
                ConfigurationService.NP_Scrip = SymbolName;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OpenIntegratedORMyNetpositionReport", ex, "");
            }
        }

        /// <summary>
        /// Shows quick market depth for the packet in SelectedPacketQuickMdepth, either docked in
        /// the main form or in a floating window, and switches an open AboveAll depth window when
        /// the selected scrip changes.
        /// </summary>
        public void OpenMarketDepth()
        {
            try
            {
                // The quick depth view opens only when a quick-depth packet exists and the quick
                // view preference is on.
                if (EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth != null
                    && PreferencesController.IsQuickViewMarketDepth == true)
                {
                    // The UMC field is set from the quick-depth packet before any depth view is
                    // loaded.
                    UMC = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.Umc;
                    // A visible depth panel or DockMiniDepth loads the depth into the main form's
                    // docked control. The name label is hidden while the first messages tab has
                    // empty text.
                    if (_mainForm.pnlMdepth.Visible || ConfigurationService.DockMiniDepth)
                    {
                        _mainForm.SecurityUserControl_Load(true);
                        if (_mainForm.tabMessages.TabPages[0].Text.Equals(string.Empty))
                        {
                            _mainForm.lblMDepthName.Visible = false;
                        }
                    }
                    else if (MDepth != null && !MDepth.IsDisposed)
                    {
                        // An existing floating window is reloaded only when its UMC differs from
                        // the quick-depth packet's; the same scrip means no work.
                        if (!EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.Umc.Equals(MDepth.CurrentMDepth_UMC))
                        {
                            MDepth.OpenMDepthForDifferentScrip();
                        }
                    }
                    else
                    {
                        // Otherwise a new floating window is created, owned by the main form and
                        // kept out of the taskbar.
                        MDepth = new MarketDepth();
                        MDepth.ShowInTaskbar = false;
                        MDepth.Show(_mainForm);
                        MDepth.BringToFront();
                        _mainForm.TopMost = false;
                    }
                }

                // This check is separate from MDepth: an open AboveAll _MarketDepth window is
                // switched when SelectedPacket, not the quick-depth packet, carries a different
                // UMC.
                if (_MarketDepth != null && !_MarketDepth.IsDisposed && _MarketDepth.AboveAll && !EltaDorApplication.ApplicationController.SelectedPacket.Umc.Equals(_MarketDepth.CurrentMDepth_UMC))
                {
                    _MarketDepth.OpenMDepthForDifferentScrip();
                }



            }
            catch (Exception ex)
            {
                // Errors here are logged, as in the open-report methods above.
                ErrorLogger.HandleError("OpenMarketDepth", ex, "");
            }
        }

    }
}
