/*
 * Maps the name of a menu, toolbar or context command to an order-entry or view action in the
 * trading main window. OrderFormInvoke first refuses every command while the dealer–client map
 * report is downloading. It then gives an active External Orders window priority, and only after
 * that switches on the command name. Most branches build a TradingCommandContext of sender,
 * command and buy/sell side and pass it to EltaDorApplication.TradeAdaptor.ProcessCommand, with
 * the sender chosen from the active MDI child. Some branches first prepare the active window or
 * set controller flags such as _isequity or the workspace flags, so those steps must stay ahead of
 * the call that follows them. Index windows are opened directly as DataWindow children of the main
 * form.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ServiceModel;
using System.Net.Sockets;
using System.Diagnostics.Contracts;
using EltaDor.Framework;
using EltaDor.Framework.DAO;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms;
using EltaDor.UI.Forms.Login;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.View;
using EltaDor.UI.ServiceCommunication;
using EltaDor.UI.Utility;
using EltaDor.DAL;
using Microsoft.Win32;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.UI.CustomControls;
using System.Xaml;

using EltaDor.Framework.Entities;
using EltaDor.Framework.Managers;
using EltaDor.UI.Utility.XamlWindow;
using System.Speech.Synthesis;
using System.Speech;

using EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using EltaDor.DataFeed.ServiceCommunication;
using System.DirectoryServices;
using EltaDor.Utility;
using System.Web.UI;
using System.Net.NetworkInformation;
using EltaDor.UI.Forms.Logs;
using System.IO.Compression;

namespace EltaDor.UI.Controllers
{
    partial class MainFormController : IMainController
    {
        #region IMainControllerImplementation
        /// <summary>
        /// Takes the name of the control or menu item that raised the command and runs the matching
        /// action. A name that matches no case label falls through the switch and does nothing.
        /// Case labels are compared as exact, case-sensitive strings, so a renamed menu item needs
        /// its label changed here too, or the item stops working without any message.
        /// </summary>
        public void OrderFormInvoke(string invokeOrdersFrom)
        {
           
            // While the dealer–client map report is still downloading, every order command is
            // refused, so no order window opens before the client map exists. The notice closes
            // itself after 5000 ms.
            if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("DealerClientMap"))
            {
                MessageBoxEx.Show("Report download in progress, wait for client map report download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                return;
            }

            #region External Order Place Order

            // An active External Orders window takes priority over the menu choice. Whatever
            // invokeOrdersFrom is, the command places that window's external order and returns, so
            // no buy or sell entry opens.
            if (_mainForm.ActiveMdiChild is ExternalOrders)
            {
                // The field can still refer to a window that has been closed, so the disposed
                // check keeps the call off a dead form. The method still returns when the field is
                // stale.
                if (_ExternalOrders != null && !_ExternalOrders.IsDisposed)
                {
                    _ExternalOrders.PlaceExternalOrder();
                }
                return;
            }
            #endregion External Order Place Order
          
            // Several control names often share one action. Inside a shared case, the order of the
            // if-chain decides which active window wins, and the first matching test is the only
            // one that runs.
            switch (invokeOrdersFrom)
            {
                
                #region Market Depth Window
                // The market depth window works out the buy quantity and price before the command
                // is processed. The calculation has to come first so its result is in place when
                // the fast order entry runs.
                case "mnuMDepthPlaceBuyOrders":
                    MDepth.CalculateQuantityPrice("BUY");
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.MarketPictureWindow, Commands.FASTORDERENTRY, BuyOrSellType.BUY));
                    break;

                // This is the sell side of the same pattern. CalculateQuantityPrice gets "SELL"
                // before the sell command is processed.
                case "mnuMDepthPlaceSellOrders":
                    MDepth.CalculateQuantityPrice("SELL");
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.MarketPictureWindow, Commands.FASTORDERENTRY, BuyOrSellType.SELL));
                    break;
                #endregion

                #region Voice Trading
                // Voice trading commands skip every active-window check and go straight to the
                // adaptor with the VoiceTradingWindow sender. Only the command picks the segment:
                // FASTORDERENTRY for equity here, and the derivative and commodity variants in the
                // cases below.
                case "mnuVoiceTradingPlaceSellOrders":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.VoiceTradingWindow, Commands.FASTORDERENTRY, BuyOrSellType.SELL));
                    break;

                case "mnuVoiceTradingPlaceBuyOrders":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.VoiceTradingWindow, Commands.FASTORDERENTRY, BuyOrSellType.BUY));
                    break;

                // This is the derivative counterpart of the voice trading entry. It uses
                // DERIVATIVEFASTORDERENTRY with the same voice trading sender.
                case "mnuVoiceTradingDervPlaceSellOrders":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.VoiceTradingWindow, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.SELL));
                    break;

                case "mnuVoiceTradingDervPlaceBuyOrders":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.VoiceTradingWindow, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.BUY));
                    break;

                // This is the commodity counterpart of the voice trading entry.
                // COMMODITYFASTORDERENTRY is sent with the voice trading sender, and no exchange
                // list check applies.
                case "mnuVoiceTradingCommPlaceSellOrders":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.VoiceTradingWindow, Commands.COMMODITYFASTORDERENTRY, BuyOrSellType.SELL));
                    break;

                case "mnuVoiceTradingCommPlaceBuyOrders":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.VoiceTradingWindow, Commands.COMMODITYFASTORDERENTRY, BuyOrSellType.BUY));
                    break;
                #endregion Voice Trading

                #region Equity
                // Five control names share the equity buy path, including the OFS NSE item. The
                // active MDI child is tested in a fixed order: market picture, net position, DP
                // holding, obligation, put/call ratio, trades, combined depth, spread arbitrage
                // and alert log. After those comes the plain menu fallback.
                case "mnuPlaceBuyOrders":
                case "tsbtnOrderEntry":
                case "tsBuyEquityOrders":
                case "QuickAtsBtnEquityBuy":
                case "mnuPlaceOFSNSEBuyOrders":
                    // The active market picture calculates quantity and price for BUY before the
                    // command. The cast repeats the type test that was just made, so it cannot
                    // fail here.
                    if (_mainForm.ActiveMdiChild is MarketPicture)
                    {
                        ((MarketPicture)_mainForm.ActiveMdiChild).CalculateQuantityPrice("BUY");
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.EQUITYMARKETPICTUREWINDOW, Commands.FASTORDERENTRY, BuyOrSellType.BUY));
                    }
                    //Used To Place Fast Order From NetPosition Window
                    else if (_mainForm.ActiveMdiChild is NetPositionIntegratedForm)
                    {

                        // No preparation runs for the net position window. Compared with the menu
                        // fallback, only the NETPOSITIONGRIDFORM sender differs.
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.NETPOSITIONGRIDFORM, Commands.FASTORDERENTRY, BuyOrSellType.BUY));
                    }
                    else if ((_mainForm.ActiveMdiChild is DPHoldingReport && EltaDorApplication.DPHSelectedRow != null) || EltaDorApplication.DPHSelectedRow != null)
                    {
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.DPHOLDINGREPORT, Commands.FASTORDERENTRY, BuyOrSellType.BUY));

                    }
                    else if ((_mainForm.ActiveMdiChild is ObligationReportForm && EltaDorApplication.OBLSelectedRow != null) || EltaDorApplication.OBLSelectedRow != null)
                    {
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.OBLIGATIONREPORTFORM, Commands.FASTORDERENTRY, BuyOrSellType.BUY));
                    }

                    //USED TO PLACE FUTURE FAST ORDER FROM putCallRatio WINDOW
                    else if (_mainForm.ActiveMdiChild is PutCallRatio && EltaDorApplication.SelectedRow != null)
                    {
                        // The try covers the row read, the database lookup and the date
                        // conversion. Any of these failing ends in the catch below, which tells
                        // the dealer and opens no order window.
                        try
                        {
                            // SelectedRow is application-wide state. It is read once here and used
                            // for both the lookup and any message text.
                            DataRow dr = EltaDorApplication.SelectedRow;
                            string Index = string.Empty;
                            // Both columns must exist on the row's table before the lookup. A row
                            // without either column gets the generic "not available" message
                            // instead.
                            if (dr.Table.Columns.Contains("Symbol") && dr.Table.Columns.Contains("ExpiryDate"))
                            {
                                // The data access object lives only for this one lookup and is
                                // disposed as soon as the token comes back.
                                using (SecuritiesDAL objSecuritiesDAL = new SecuritiesDAL())
                                {
                                    // Only a future contract on FONSE with this symbol and expiry
                                    // qualifies. The single quotes in the symbol are doubled
                                    // before being placed in the SQL text. The expiry is written
                                    // as yyyy/MM/dd, so 5 March 2025 becomes '2025/03/05'.
                                    Index = objSecuritiesDAL.GetIndexToken("Select Token from FONSEScripMaster where ShortName='" + dr["Symbol"].ToString().Replace("'", "''") + "' and ExpiryDate = '" + Convert.ToDateTime(dr["ExpiryDate"]).ToString("yyyy/MM/dd") + "' and instrumentName like 'FUT%'");
                                }
                                // An empty token means no matching future contract. In that case
                                // the dealer gets a message and no derivative order window opens.
                                if (!string.IsNullOrEmpty(Index))
                                {
                                    // Index is only tested for being empty and is not passed on.
                                    // The command carries just the PUTCALLRATIO sender and the
                                    // side.
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.PUTCALLRATIO, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.BUY));
                                }
                                else
                                {
                                    // The message shows ExpiryDate through its plain ToString, not
                                    // in the yyyy/MM/dd form used for the query.
                                    CommonUtility.ShowMessage("Future contract not available for " + dr["Symbol"].ToString() + " of expirydate " + dr["ExpiryDate"].ToString());
                                }
                            }
                            else
                            {
                                CommonUtility.ShowMessage("Future contract not available");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Convert.ToDateTime throws for an expiry value it cannot parse, and a
                            // database error throws as well. Both land here, and the exception
                            // text is added to the message.
                            CommonUtility.ShowMessage("Future order could not be opened: " + ex.Message);
                        }
                    }

                    //USED TO PLACE FUTURE FAST ORDER FROM TRADES WINDOW
                    else if (_mainForm.ActiveMdiChild is TradesForm && EltaDorApplication.SelectedRow != null)
                    {
                        // The trades window needs a selected row. When the trades window is active
                        // but SelectedRow is null, the later window tests all fail, so the chain
                        // reaches the plain menu buy at the end.
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.TRADESFORM, Commands.FASTORDERENTRY, BuyOrSellType.BUY));
                    }


                    else if (_mainForm.ActiveMdiChild is CombinedMarketDepth)
                    {
                        ((CombinedMarketDepth)_mainForm.ActiveMdiChild).SetSelectedPacket("BUY");
                        // SetSelectedPacket("BUY") runs on the combined depth window before the
                        // command, so the window's selection is set when the order entry starts.
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.COMBINEDMARKETDEPTH, Commands.FASTORDERENTRY, BuyOrSellType.BUY));
                    }

                    else if (_mainForm.ActiveMdiChild is SpreadArbitrageWatchForm)
                    {
                        // The spread arbitrage window opens its own arbitrage order entry instead
                        // of a fast order. The buy/sell side is not passed, and the sell path
                        // makes the same call.
                        OpenArbitrageOrderEntryForm();
                    }

                    else if (_mainForm.ActiveMdiChild is AlertLog)
                    {
                        try
                        {
                            
                            // Exchange values are compared as objects to string literals. A DBNull
                            // or differently cased value therefore matches none of the three tests
                            // and opens nothing. For example, Exchange FONSE with Scrip NIFTY~FUT
                            // fails the first test and meets the second, so derivative entry
                            // opens. Exchange MCX meets only the third test, which opens commodity
                            // entry.
                            if (EltaDorApplication.AlertLogSelectedRow != null)
                            {
                                // A scrip without "~" on BSE or NSE is treated as equity cash. A
                                // "~" in the scrip name marks a derivative-style contract, and
                                // those rows fall through to the next check even when the exchange
                                // is BSE or NSE.
                                if (!EltaDorApplication.AlertLogSelectedRow["Scrip"].ToString().Contains("~") && ((EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("BSE")) || (EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("NSE"))))
                                {
                                    //Equity Cash
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.ALERTLOG, Commands.FASTORDERENTRY, BuyOrSellType.BUY));
                                }
                                else if (EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("BSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("NSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("FONSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("FOBSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("CDNSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("CDBSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("MCXSX"))
                                {
                                    //Derivative                           
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.ALERTLOG, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.BUY));
                                }

                                else if (EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("MCX") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("NCDEX") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("COMNSE"))
                                {
                                    //Commodity 
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.ALERTLOG, Commands.COMMODITYFASTORDERENTRY, BuyOrSellType.BUY));
                                }
                            }
                            else
                            {
                                // With no alert row selected, the alert log opens a plain equity
                                // buy entry that still carries the ALERTLOG sender.
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.ALERTLOG, Commands.FASTORDERENTRY, BuyOrSellType.BUY));
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        // OFSNSE shares this case label group with the other buy entries. It is
                        // only told apart in this final fallback. From any of the special windows
                        // above, an OFS buy opens a normal equity entry without the OFSNSE
                        // argument.
                        if (invokeOrdersFrom.Equals("mnuPlaceOFSNSEBuyOrders"))
                        {

                            // The extra "OFSNSE" argument is the only thing that sets an OFS buy
                            // apart from the normal menu buy just below.
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.FASTORDERENTRY, BuyOrSellType.BUY, "OFSNSE"));

                        }

                        else
                        {
                            // This is the default for every buy name when no special window is
                            // active. It is also the default when the put/call ratio or trades
                            // window is active but has no selected row.
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.FASTORDERENTRY, BuyOrSellType.BUY));

                        }
                    }
                    
                    break;

           
                // The put and call menu items use FASTORDERENTRY with their own senders. The
                // sender alone tells the order form which option side to load.
                case "mnuBuyPut":
                    // A buy put uses the PUTSPUT sender with BUY. No active-window or segment
                    // check applies to any of the four put and call items.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.PUTSPUT, Commands.FASTORDERENTRY, BuyOrSellType.BUY));
                    break;

                case "mnuSellPut":
                    // A sell put uses the same PUTSPUT sender, with only the side changed to SELL.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.PUTSPUT, Commands.FASTORDERENTRY, BuyOrSellType.SELL));
                    break;

                case "mnuBuyCall":
                    // A buy call uses the PUTSCALL sender with BUY.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.PUTSCALL, Commands.FASTORDERENTRY, BuyOrSellType.BUY));
                    break;

                case "mnuSellCall":
                    // A sell call uses the PUTSCALL sender with SELL.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.PUTSCALL, Commands.FASTORDERENTRY, BuyOrSellType.SELL));
                    break;

                // Four names share the equity sell path. This group has no OFS NSE item, so its
                // final fallback always sends the plain menu sell entry.
                case "mnuPlaceSellOrders":
                case "tsbtnSellOrderEntry":
                case "tsBtnSellEquityOrders":
                case "QuickAtsBtnEquitySell":
                    if (_mainForm.ActiveMdiChild is MarketPicture)
                    {
                        ((MarketPicture)_mainForm.ActiveMdiChild).CalculateQuantityPrice("SELL");
                        // The market picture calculates for SELL before the sell command, in the
                        // same order as on the buy side.
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.EQUITYMARKETPICTUREWINDOW, Commands.FASTORDERENTRY, BuyOrSellType.SELL));
                    }
                    //Used To Place Fast Order From NetPosition Window
                    else if (_mainForm.ActiveMdiChild is NetPositionIntegratedForm)
                    {

                        // The net position sell, like the buy, has no preparation step. Only the
                        // sender and the side are passed.
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.NETPOSITIONGRIDFORM, Commands.FASTORDERENTRY, BuyOrSellType.SELL));
                    }
                    else if ((_mainForm.ActiveMdiChild is DPHoldingReport && EltaDorApplication.DPHSelectedRow != null) || EltaDorApplication.DPHSelectedRow != null)
                    {
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.DPHOLDINGREPORT, Commands.FASTORDERENTRY, BuyOrSellType.SELL));

                    }
                    else if ((_mainForm.ActiveMdiChild is ObligationReportForm && EltaDorApplication.OBLSelectedRow != null) || EltaDorApplication.OBLSelectedRow != null)
                    {
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.OBLIGATIONREPORTFORM, Commands.FASTORDERENTRY, BuyOrSellType.SELL));
                    }

                    //Used To Place Future Fast Order From putCallRatio Window
                    else if (_mainForm.ActiveMdiChild is PutCallRatio && EltaDorApplication.SelectedRow != null)
                    {
                        // This mirrors the buy-side put/call ratio block, including the lookup,
                        // the empty-token message and the catch. It differs only in sending SELL.
                        try
                        {
                            DataRow dr = EltaDorApplication.SelectedRow;
                            string Index = string.Empty;
                            if (dr.Table.Columns.Contains("Symbol") && dr.Table.Columns.Contains("ExpiryDate"))
                            {
                                using (SecuritiesDAL objSecuritiesDAL = new SecuritiesDAL())
                                {
                                    // This lookup is the same as the buy side: the FONSE future
                                    // matching the symbol and the expiry formatted as yyyy/MM/dd.
                                    Index = objSecuritiesDAL.GetIndexToken("Select Token from FONSEScripMaster where ShortName='" + dr["Symbol"].ToString().Replace("'", "''") + "' and ExpiryDate = '" + Convert.ToDateTime(dr["ExpiryDate"]).ToString("yyyy/MM/dd") + "' and instrumentName like 'FUT%'");
                                }
                                if (!string.IsNullOrEmpty(Index))
                                {
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.PUTCALLRATIO, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.SELL));
                                }
                                else
                                {
                                    CommonUtility.ShowMessage("Future contract not available for " + dr["Symbol"].ToString() + " of expirydate " + dr["ExpiryDate"].ToString());
                                }
                            }
                            else
                            {
                                CommonUtility.ShowMessage("Future contract not available");
                            }
                        }
                        catch (Exception ex)
                        {
                            CommonUtility.ShowMessage("Future order could not be opened: " + ex.Message);
                        }
                    }

                    //Used To Place Future Fast Order From Trades Window
                    else if (_mainForm.ActiveMdiChild is TradesForm && EltaDorApplication.SelectedRow != null)
                    {

                        // A trades window without a selected row falls through to the plain menu
                        // sell, just as on the buy side.
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.TRADESFORM, Commands.FASTORDERENTRY, BuyOrSellType.SELL));
                    }


                    else if (_mainForm.ActiveMdiChild is CombinedMarketDepth)
                    {
                        ((CombinedMarketDepth)_mainForm.ActiveMdiChild).SetSelectedPacket("SELL");
                        // SetSelectedPacket("SELL") prepares the combined depth window before the
                        // sell command.
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.COMBINEDMARKETDEPTH, Commands.FASTORDERENTRY, BuyOrSellType.SELL));
                    }

                    else if (_mainForm.ActiveMdiChild is SpreadArbitrageWatchForm)
                    {
                        // The arbitrage entry is the same call as on the buy side, so the side
                        // selected from the menu plays no part.
                        OpenArbitrageOrderEntryForm();
                    }

                    else if (_mainForm.ActiveMdiChild is AlertLog)
                    {
                        try
                        {                            
                            if (EltaDorApplication.AlertLogSelectedRow != null)
                            {
                                // This equity, derivative and commodity split mirrors the buy
                                // branch. Only the BUY/SELL argument differs, so change both
                                // together.
                                if (!EltaDorApplication.AlertLogSelectedRow["Scrip"].ToString().Contains("~") && ((EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("BSE")) || (EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("NSE"))))
                                {
                                    //Equity Cash
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.ALERTLOG, Commands.FASTORDERENTRY, BuyOrSellType.SELL));
                                }
                                else if ((EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("BSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("NSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("FONSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("FOBSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("CDNSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("CDBSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("MCXSX")))
                                {
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.ALERTLOG, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.SELL));
                                }
                                else if (EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("MCX") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("NCDEX") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("COMNSE"))
                                {
                                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.ALERTLOG, Commands.COMMODITYFASTORDERENTRY, BuyOrSellType.SELL));
                                }
                            }
                            else
                            {
                                // With no alert row selected, a plain equity sell entry opens with
                                // the ALERTLOG sender.
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.ALERTLOG, Commands.FASTORDERENTRY, BuyOrSellType.SELL));
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        // This is the fallback for every sell name when no special window handled
                        // the command.
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.FASTORDERENTRY, BuyOrSellType.SELL));
                    }
                    break;
                #endregion

                #region Equity Fast order Entry/ Derivative Fast order Entry
                // Quick entry always starts as BUY. The side is chosen inside the quick order
                // form.
                case "mnuFastOrderEntryEquity":
                case "tsbtnFastOrderEquity":
                    // No window check, segment check or download check applies here. The quick
                    // equity entry opens from whatever window is active.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.QUICKFASTORDERENTRY, BuyOrSellType.BUY));
                    break;

                case "mnuFastOrderEntryDerivative":
                case "tsbtnDerivativeFastOrder":
                    // The derivative quick entry also skips the dealer's exchange list check that
                    // the derivative menu path applies.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.DERIVATIVEQUICKFASTORDERENTRY, BuyOrSellType.BUY));
                    break;
                #endregion

                #region Derivative
                // Only three windows are tested on the derivative path: market picture, combined
                // depth and alert log. Any other active window goes straight to the dealer's
                // segment check.
                case "mnuPlaceDervBuyOrders":
                case "tsBtnDerivativeBuy":
                    if (_mainForm.ActiveMdiChild is MarketPicture)
                    {
                        ((MarketPicture)_mainForm.ActiveMdiChild).CalculateQuantityPrice("BUY");
                        // The market picture calculates the buy quantity and price first, as on
                        // the equity path, but here it starts derivative entry.
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.EQUITYMARKETPICTUREWINDOW, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.BUY));
                    }
                    else if (_mainForm.ActiveMdiChild is CombinedMarketDepth)
                    {
                        ((CombinedMarketDepth)_mainForm.ActiveMdiChild).SetSelectedPacket("BUY");
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.COMBINEDMARKETDEPTH, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.BUY));
                    }

                    else if (_mainForm.ActiveMdiChild is AlertLog)
                    {
                        // From the alert log, derivative entry opens without reading the selected
                        // alert row and without the segment check.
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.ALERTLOG, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.BUY));
                    }
                    else
                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE") || EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE") || EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE") || EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE") || EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                        {
                            // The menu path needs at least one of FONSE, FOBSE, CDBSE, CDNSE or
                            // MCXSX in the dealer's exchange list. For example, a dealer enabled
                            // only for NSE and BSE gets the information message below instead.
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.BUY));
                        }
                        else
                        {
                            // No order window opens when no derivative segment is present.
                            FileLogger.ShowInfomartion("Derivative Exchange not enabled.");
                        }
                    break;

                // The derivative sell path mirrors the buy path in both its window tests and its
                // segment check, with only the side changed.
                case "mnuPlaceDervSellOrders":
                case "tsBtnDerivativeSell":
                    if (_mainForm.ActiveMdiChild is MarketPicture)
                    {
                        ((MarketPicture)_mainForm.ActiveMdiChild).CalculateQuantityPrice("SELL");
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.EQUITYMARKETPICTUREWINDOW, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.SELL));
                    }
                    else if (_mainForm.ActiveMdiChild is CombinedMarketDepth)
                    {
                        ((CombinedMarketDepth)_mainForm.ActiveMdiChild).SetSelectedPacket("SELL");
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.COMBINEDMARKETDEPTH, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.SELL));
                    }
                    else
                         if (_mainForm.ActiveMdiChild is AlertLog)
                        {
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.ALERTLOG, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.SELL));
                        }
                        else
                            if (EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE") || EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE") || EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE") || EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE") || EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                            {
                                // The menu sell needs the same five derivative or currency
                                // segments as the buy.
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.SELL));
                            }
                            else
                            {
                                FileLogger.ShowInfomartion("Derivative Exchange not enabled.");
                            }
                    break;
                #endregion

                #region Commodity
                // The commodity buy tests only for the alert log. Every other active window goes
                // to the segment check.
                case "mnuPlaceCommBuyOrders":

                case "tsBtnComBuy":
                    // The alert log bypasses the segment check, so it can open commodity entry
                    // even for a dealer without commodity exchanges.
                    if (_mainForm.ActiveMdiChild is AlertLog)
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.ALERTLOG, Commands.COMMODITYFASTORDERENTRY, BuyOrSellType.BUY));
                    else
                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX") || EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX") || EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE") || EltaDorApplication.DealerInfo.ExchangeList.Contains("COMBSE"))
                        {
                            // The segment check here accepts NCDEX, MCX, COMNSE or COMBSE. COMBSE
                            // counts even though the alert log's commodity test lists only MCX,
                            // NCDEX and COMNSE.
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.COMMODITYFASTORDERENTRY, BuyOrSellType.BUY));
                        }
                        else
                        {
                            // No commodity window opens when none of the four commodity exchanges
                            // is enabled for the dealer.
                            FileLogger.ShowInfomartion("Commodity Exchange not enabled.");
                        }
                    break;

                case "mnuPlaceCommSellOrders":
                case "tsBtnComSell":
                    // The commodity sell mirrors the buy: the alert log bypasses the segment
                    // check, and every other window needs one of the four commodity exchanges.
                    if (_mainForm.ActiveMdiChild is AlertLog)
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.ALERTLOG, Commands.COMMODITYFASTORDERENTRY, BuyOrSellType.SELL));
                    else
                        if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX") || EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX") || EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE") || EltaDorApplication.DealerInfo.ExchangeList.Contains("COMBSE"))
                        {
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.COMMODITYFASTORDERENTRY, BuyOrSellType.SELL));
                        }
                        else
                        {
                            FileLogger.ShowInfomartion("Commodity Exchange not enabled.");
                        }

                    break;
                #endregion

                #region Bulk Orders
                // Six menu and gallery names open the same bulk order entry, and the side is
                // always BUY.
                case "mnuBulkOrdersBook":
                case "mnuBulkOrderPath1":
                case "mnuBulkOrderPath2":
                case "mnuBulkOrderPath3":
                case "mnuBulkOrderPath4":
                case "tsGalleryBulkOrder":
                    // Bulk orders open only after the download flag is the string "TRUE". Before
                    // that, the choice is ignored without any message.
                    if (DOWNLOAD_COMPLETE == "TRUE")
                    {
                        // DOWNLOAD_COMPLETE is compared as an exact string. Any other value,
                        // including a lower-case "true", leaves the command ignored.
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.BULKORDERS, BuyOrSellType.BUY));
                    }
                    break;
                #endregion

                #region Exchange Entry
                case "mnuEXOfflineEntry":
                    // The exchange offline entry, exchange entry and request intention forms are
                    // opened with BUY as the side on every call from here.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.EXCHANGEOFFLINEENTRY, BuyOrSellType.BUY));
                    break;

                case "mnuExEntry":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.EXCHANGEENTRY, BuyOrSellType.BUY));
                    break;

                case "mnuDerivativeRequestIntension":
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.DERIVATIVEREQUESTINTENSTION, BuyOrSellType.BUY));
                    break;
                #endregion

                #region Spread Order
                case "mnuSpreadOrder":
                    // The spread order opens from the menu with no active-window check and no
                    // segment check.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.SPREADORDER, BuyOrSellType.BUY));
                    break;
                #endregion Spread Order

                #region SpreadOrder Slicing

                // This clears existing slicing windows before a new one opens. A window whose FA
                // order ID has a running slice is only hidden, so the slice keeps its form. All
                // other slicing windows are closed.
                case "mnuOrderSlicing":
                    // MdiChildren returns an array built at the time of the call, so closing forms
                    // inside the loop does not change the array being walked.
                    Form[] slicingInstance = _mainForm.MdiChildren;
                    if (slicingInstance != null)
                    {
                        for (int i = 0; i < slicingInstance.Length; i++)
                        {
                            Form frm = slicingInstance[i];
                            if (frm is OrderSlicingForm)
                            {

                                if (!string.IsNullOrEmpty(((OrderSlicingForm)frm).FAOrderID))
                                {

                                    // For example, a form whose FAOrderID is "105" is hidden when
                                    // 105 is a key of DicProcessRunningSlice and closed otherwise.
                                    // A form with an empty FAOrderID is closed at once.
                                    string faOrderNo = ((OrderSlicingForm)frm).FAOrderID;
                                    // Convert.ToInt32 throws if FAOrderID is not numeric, and
                                    // nothing here catches that.
                                    if (!EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(faOrderNo)))
                                    {
                                        frm.Close();
                                    }
                                    else
                                    {
                                        // A hidden form stays an MDI child. A later run of this
                                        // case sees it again and closes it once its slice is no
                                        // longer in the dictionary.
                                        frm.Hide();
                                    }
                                }
                                else
                                {
                                    frm.Close();
                                }
                            }
                        }
                    }
                    // The new slicing form is opened after the loop, so the old forms are already
                    // gone or hidden.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.ORDERSLICING, BuyOrSellType.BUY));
                    break;
                #endregion SpreadOrder Slicing

                #region Market Movement
                // For example, mnuMarketMovementEquity and equityToolStripMenuItem1 set _isequity
                // to true. The two derivative names set it to false.
                case "mnuMarketMovementEquity":
                case "mnuMarketMovementDerivative":
                case "equityToolStripMenuItem1":
                case "derivativeToolStripMenuItem1":
                    // The _isequity flag has to be set before OpenMarketMovement, which reads it
                    // to choose the equity or derivative view.
                    if (invokeOrdersFrom.Equals("mnuMarketMovementEquity") || invokeOrdersFrom.Equals("equityToolStripMenuItem1"))
                        _isequity = true;
                    else
                        _isequity = false;
                    // OpenMarketMovement runs after the flag is set, so the view it opens follows
                    // the command name just chosen.
                    OpenMarketMovement();
                    break;
                #endregion

                #region Indices 
                case "mnuNifty":
                    // Each index window is an MDI child with IsScrip false, so DataWindow loads an
                    // index instead of a scrip. The exchange and index name must match the feed's
                    // naming.
                    DataWindow dw = new DataWindow();
                    dw.IsScrip = false;
                    dw.LoadExchange = "NSE";
                    dw.LoadScrip = "NIFTY";
                    dw.Text = "NIFTY 50";
                    // MdiParent is set before Show, so the window opens inside the main form and
                    // not as a separate top-level window.
                    dw.MdiParent = _mainForm;
                    dw.Show();
                    break;

                case "mnuSensex":
                    // This follows the same pattern for the BSE SENSEX index, whose window title
                    // matches the index name.
                    DataWindow sw = new DataWindow();
                    sw.IsScrip = false;
                    sw.LoadExchange = "BSE";
                    sw.LoadScrip = "SENSEX";
                    sw.Text = "SENSEX";
                    sw.MdiParent = _mainForm;
                    sw.Show();
                    break;

                case "mnuDHAANYA":
                    // Each choice creates a new DataWindow, so choosing the same index twice opens
                    // two windows for it.
                    DataWindow dhaws = new DataWindow();
                    dhaws.IsScrip = false;
                    dhaws.LoadExchange = "NCDEX";
                    dhaws.LoadScrip = "DHAANYA";
                    dhaws.Text = "DHAANYA";
                    dhaws.MdiParent = _mainForm;
                    dhaws.Show();
                    break;

                case "mnuMCXCOMDEX":
                    // The MCX commodity index opens with LoadExchange "MCX" and the same IsScrip
                    // false setup.
                    DataWindow mcxcomw = new DataWindow();
                    mcxcomw.IsScrip = false;
                    mcxcomw.LoadExchange = "MCX";
                    mcxcomw.LoadScrip = "MCXCOMDEX";
                    mcxcomw.Text = "MCXCOMDEX";
                    mcxcomw.MdiParent = _mainForm;
                    mcxcomw.Show();
                    break;

                case "mnuMCXMETAL":
                    // This is the second MCX index. It differs from the one above only in scrip
                    // name and title.
                    DataWindow mcxmetalw = new DataWindow();
                    mcxmetalw.IsScrip = false;
                    mcxmetalw.LoadExchange = "MCX";
                    mcxmetalw.LoadScrip = "MCXMETAL";
                    mcxmetalw.Text = "MCXMETAL";
                    mcxmetalw.MdiParent = _mainForm;
                    mcxmetalw.Show();
                    break;

                #endregion

                #region Other View
                #region Client Activity Order Form
                case "mnuClientActivityOrderForm":
                    // This flag is set before the command so the equity order form opens in its
                    // client-activity workspace mode. The order matters.
                    ClientActivityOrderForm = true;
                    // Nothing in this method resets ClientActivityOrderForm after the command, so
                    // it is left true when the method returns.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.FASTORDERENTRY, BuyOrSellType.BUY));
                    break;

                case "mnuClientActivityDerOrderForm":
                    // This is the derivative counterpart. The flag must be set before
                    // DERIVATIVEFASTORDERENTRY is processed.
                    IsOpenDerOrderWorkSpace = true;
                    // IsOpenDerOrderWorkSpace is likewise left set when this method returns.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.DERIVATIVEFASTORDERENTRY, BuyOrSellType.BUY));

                    break;

                case "mnuClientActivityComOrderForm":
                    // This is the commodity counterpart. The flag is set before the commodity
                    // order entry opens.
                    IsOpenComOrderWorkSpace = true;
                    // IsOpenComOrderWorkSpace is left set here as well, and this path has no
                    // exchange list check.
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.FORMMENU, Commands.COMMODITYFASTORDERENTRY, BuyOrSellType.BUY));
                    break;
                #endregion Client Activity Order Form

                #endregion
            }
        }
        #endregion
    }
}
