/*
 * Routes a request, named by the menu or toolbar item that raised it, either to the trading
 * adaptor or to a window opened directly. OrderFormInvoke first stops while a dealer client map
 * report download is pending, and hands the request to an open external orders window if that
 * window is active. Otherwise it compares the name with fixed item names in turn. Most branches
 * build a TradingCommandContext from a sender, a command, a side and an extra argument, and pass
 * it to EltaDorApplication.TradeAdaptor.ProcessCommand. In the generic buy, sell, derivative and
 * commodity branches, the active MDI child picks the sender, and the rows the application has
 * stored as selected can decide whether a command goes out at all. The other branches set
 * controller flags, close or hide slicing windows, or open index data windows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Tools;

namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// Provide wrapper for higher functionality 
    /// </summary>
    internal partial class MainFormController : IMainController
    {
        #region Methods

        #region Order functionality

        /// <summary>
        /// To Open Order Form
        /// </summary>
        /// <param name="invokeOrdersFrom">Name of the menu from whree the call has been invoked</param>
        public void OrderFormInvoke(string invokeOrdersFrom)
        {

            // While the trade controller's report properties hold a "DealerClientMap" entry, every
            // call ends here with a message. No branch below runs, including the index windows,
            // until that entry is gone.
            if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("DealerClientMap"))
            {
                MessageBoxEx.Show("Report download in progress, wait for client map report download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                return;
            }
            // When an external orders window is the active child, the request goes to the
            // _ExternalOrders field rather than to the active child itself. The method then
            // returns for any item name, so no other branch runs while that window has focus.
            if (_mainForm.ActiveMdiChild is ExternalOrders)
            {
                // The call is skipped when the field is null or its form is disposed, but the
                // return below still happens, so nothing opens in that case.
                if (_ExternalOrders != null && !_ExternalOrders.IsDisposed)
                    _ExternalOrders.PlaceExternalOrder();
                return;
            }

            #region Equity Buy From Depth with Quantity and Price
            // For the depth menu, the depth window works out its quantity and price for the side
            // first. Only after that is the new equity order command sent, with the MarketDepth
            // sender.
            if (invokeOrdersFrom == "mnuMDepthPlaceBuyOrders")
            {
                MDepth.CalculateQuantityPrice("BUY");
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.MarketDepth,
                    Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, null));
                return;
            }
            #endregion

            #region Equity Sell From Depth with Quantity and Price
            // The sell variant keeps the two sides in step, as the buy branch does. It passes
            // "SELL" to CalculateQuantityPrice and BuyOrSellType.Sell to the command.
            if (invokeOrdersFrom == "mnuMDepthPlaceSellOrders")
            {
                MDepth.CalculateQuantityPrice("SELL");
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.MarketDepth,
                    Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell, null));
                return;
            }

            #endregion

            #region VoiceTrading Equity Sell
            // Voice trading items skip any check of the active child and send the VoiceTrading
            // sender straight away. Their six variants differ only in the command (new, derivative
            // or commodity) and in the side.
            if (invokeOrdersFrom == "mnuVoiceTradingPlaceSellOrders")
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.VoiceTrading,
                    Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell, null));
                return;
            }
            #endregion

            #region VoiceTrading Equity Buy
            if (invokeOrdersFrom == "mnuVoiceTradingPlaceBuyOrders")
            {

                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.VoiceTrading,
                    Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, null));
                return;
            }
            #endregion

            #region VoiceTrading Derivative Sell
            // Derivative voice items use Cmd_NEWORDER_DERIVATIVE. As with all voice items, the
            // extra context argument is null.
            if (invokeOrdersFrom == "mnuVoiceTradingDervPlaceSellOrders")
            {

                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    Framework.Services.TradingCommandContext(
                    CommandContextSender.VoiceTrading,
                    Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Sell, null));
                return;
            }
            #endregion 

            #region VoiceTrading Derivative Buy
            if (invokeOrdersFrom == "mnuVoiceTradingDervPlaceBuyOrders")
            {

                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    Framework.Services.TradingCommandContext(
                    CommandContextSender.VoiceTrading,
                    Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Buy, null));
                return;
            }
            #endregion

            #region VoiceTrading Commodity Sell
            // Commodity voice items use Cmd_NEWORDER_COMMODITY with the same VoiceTrading sender.
            if (invokeOrdersFrom == "mnuVoiceTradingCommPlaceSellOrders")
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                EltaDor.Framework.Services.TradingCommandContext(
                CommandContextSender.VoiceTrading,
                Commands.Cmd_NEWORDER_COMMODITY, BuyOrSellType.Sell, null));
                return;
            }
            #endregion

            #region VoiceTrading Commodity Buy
            if (invokeOrdersFrom == "mnuVoiceTradingCommPlaceBuyOrders")
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                EltaDor.Framework.Services.TradingCommandContext(
                CommandContextSender.VoiceTrading,
                Commands.Cmd_NEWORDER_COMMODITY, BuyOrSellType.Buy, null));
                return;
            }
            #endregion

            #region Equity Buy
            // Five item names share the generic equity buy. The active child is tested in a fixed
            // order, the first match wins, and each matching test returns, so at most one command
            // leaves this branch. If no test matches, the code at the end sends a SERVER_INVOKED
            // order.
            if (invokeOrdersFrom == "mnuPlaceBuyOrders" || invokeOrdersFrom == "tsbtnOrderEntry" || invokeOrdersFrom == "tsBuyEquityOrders" || invokeOrdersFrom == "QuickAtsBtnEquityBuy" || invokeOrdersFrom == "mnuPlaceOFSNSEBuyOrders")
            {
                // From a market picture window, the window first computes quantity and price for
                // "BUY". The command then carries the MarketPicture sender.
                if (_mainForm.ActiveMdiChild is MarketPicture)
                {
                    ((MarketPicture)_mainForm.ActiveMdiChild).CalculateQuantityPrice("BUY");
                   

                    EltaDorApplication.TradeAdaptor.ProcessCommand(new EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.MarketPicture,
                        Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, null));
                    return;
                }

                #region Method Buy
                // A net position window needs no selected row here. Its sender alone marks where
                // the order came from.
                if (_mainForm.ActiveMdiChild is NetPositionIntegratedForm)
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new EltaDor.Framework.Services.TradingCommandContext(CommandContextSender.NetPosition,
                        Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, null));
                   
                    return;
                }

                // Because && binds tighter than ||, this test reduces to DPHSelectedRow being
                // non-null. It is taken whenever that row is set, whatever child is active, and
                // since it comes before the later form tests it takes priority over them.
                if (_mainForm.ActiveMdiChild is DPHoldingReport && EltaDorApplication.DPHSelectedRow != null || EltaDorApplication.DPHSelectedRow != null)
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new EltaDor.Framework.Services.TradingCommandContext(CommandContextSender.DPHolding, 
                        Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, null));
                    return;
                }

                // The obligation test has the same shape and is reached only when DPHSelectedRow
                // is null. A non-null OBLSelectedRow then sends with the Obligation sender from
                // any active child.
                if (_mainForm.ActiveMdiChild is ObligationReportForm && EltaDorApplication.OBLSelectedRow != null || EltaDorApplication.OBLSelectedRow != null)
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new EltaDor.Framework.Services.TradingCommandContext(CommandContextSender.Obligation,
                        Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, null));
                    return;
                }

                // From the put/call ratio window, a buy becomes a derivative order, and only after
                // a futures contract for the selected row has been found.
                if (_mainForm.ActiveMdiChild is PutCallRatio && EltaDorApplication.SelectedRow != null)
                {
                    try
                    {
                        DataRow dr = EltaDorApplication.SelectedRow;
                        // tokenNo starts empty, so a lookup that returns nothing leads to the "not
                        // available" message instead of an order.
                        string tokenNo = string.Empty;
                        // Both columns are needed to build the lookup. A row whose table lacks
                        // either column gets the generic message and no command.
                        if (dr.Table.Columns.Contains("Symbol") && dr.Table.Columns.Contains("ExpiryDate"))
                        {
                            // The using block disposes the DAL object as soon as the token is
                            // read, before any command is sent.
                            using (EltaDor.DAL.SecuritiesDAL secbal = new EltaDor.DAL.SecuritiesDAL())
                            {
                                // The query selects Token from FONSEScripMaster by short name, by
                                // expiry formatted yyyy/MM/dd, and by an instrument name starting
                                // with FUT. Single quotes in the symbol are doubled so the symbol
                                // stays inside the quoted literal; for example, A'B becomes A''B.
                                // Convert.ToDateTime throws on a DBNull or unparsable expiry, and
                                // the catch below shows that as a message.
                                tokenNo =
                                    secbal.GetIndexToken("Select Token from FONSEScripMaster " + "where ShortName='" +
                                                            dr["Symbol"].ToString().Replace("'", "''") + "' and ExpiryDate = '" +
                                                            Convert.ToDateTime(dr["ExpiryDate"]).ToString("yyyy/MM/dd") +
                                                            "' and instrumentName like 'FUT%'");
                            }
                            // The token only decides whether an order goes out. It is not placed
                            // in the command context, which carries just the PutCallRatio sender,
                            // the side and a null extra argument.
                            if (!string.IsNullOrEmpty(tokenNo))
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                                EltaDor.Framework.Services.TradingCommandContext(
                                CommandContextSender.PutCallRatio,
                                Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Buy, null));
                            }
                            else
                            {
                                // The message quotes the symbol and the expiry as stored in the
                                // row, not the yyyy/MM/dd text used in the query.
                                CommonUtility.ShowMessage("Future contract not available for " + dr["Symbol"].ToString() +
                                                             " of expirydate " + dr["ExpiryDate"].ToString());

                            }
                        }
                        else
                        {
                            CommonUtility.ShowMessage("Future contract not available");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception here, from reading the row, converting the date or running
                        // the lookup, is shown as its message. The return below still ends the
                        // method without a command.
                        CommonUtility.ShowMessage(ex.Message);
                    }
                    return;
                }


                // The trade book is used only when a row is selected. Without one, control falls
                // through to the combined depth, arbitrage and alert log tests, and then to the
                // default order.
                if (_mainForm.ActiveMdiChild is TradesForm && EltaDorApplication.SelectedRow != null)
                {

                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.TradeBook,
                        Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, null));
                    return;
                }
                #region Combined Market Depth

                // The combined depth window is told which side of its selection to use before the
                // command is sent, so the window is primed when the adaptor handles the order.
                if (_mainForm.ActiveMdiChild is CombinedMarketDepth)
                {
                    ((CombinedMarketDepth)_mainForm.ActiveMdiChild).SetSelectedPacket("BUY");

                    EltaDorApplication.TradeAdaptor.ProcessCommand(new EltaDor.Framework.Services.TradingCommandContext(
                        CommandContextSender.COMBINEDMARKETDEPTH, Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, null));
                    return;
                }
                #endregion

                #region Arbitrage Watch
                // The arbitrage watch opens its own order entry form instead of sending an adaptor
                // command, and the side is not passed on.
                if (_mainForm.ActiveMdiChild is SpreadArbitrageWatchForm)
                {
                    OpenArbitrageOrderEntryForm();
                    return;
                }
                #endregion

                #region AlertLog
                if (_mainForm.ActiveMdiChild is AlertLog)
                {
                    try
                    {
                        // With a selected alert row, the command type depends on the row's Scrip
                        // and Exchange columns. With no row, an equity buy is sent, as for a plain
                        // menu order.
                        if (EltaDorApplication.AlertLogSelectedRow != null)
                        {
                            // Worked cases: Scrip "ABC" on NSE goes to equity. Scrip "ABC~X" on
                            // NSE fails the first test but matches NSE in the second, so it goes
                            // to derivative. FONSE, FOBSE, CDNSE, CDBSE and MCXSX go to
                            // derivative, and MCX, NCDEX and COMNSE go to commodity. Any other
                            // Exchange value, DBNull included, matches nothing and sends nothing.
                            // object.Equals makes each match exact and case-sensitive.
                            if (!EltaDorApplication.AlertLogSelectedRow["Scrip"].ToString().Contains("~") &&
                                (EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("BSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("NSE")))
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                                EltaDor.Framework.Services.TradingCommandContext(
                                CommandContextSender.ALERTLOG,
                                        Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, null));
                            }
                            else if (EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("BSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("NSE") ||
        EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("FONSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("FOBSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("CDNSE") ||
        EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("CDBSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("MCXSX"))
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                                EltaDor.Framework.Services.TradingCommandContext(
                                CommandContextSender.ALERTLOG,
                                    Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Buy, null));
                            }
                            else if (EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("MCX") ||
                                    EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("NCDEX") ||
                                    EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("COMNSE"))
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                                EltaDor.Framework.Services.TradingCommandContext(
                                CommandContextSender.ALERTLOG,
                                    Commands.Cmd_NEWORDER_COMMODITY, BuyOrSellType.Buy, null));
                            }
                        }
                        else
                        {
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new
                                    EltaDor.Framework.Services.TradingCommandContext(
                                    CommandContextSender.ALERTLOG,
                                            Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, null));
                        }
                    }
                    catch
                    {
                    }
                    // Errors from reading the alert row, such as a missing Scrip or Exchange
                    // column, are caught without a message. The method returns here either way.
                    return;
                }

                #endregion AlertLog

                // Only the OFSNSE item puts "OFSNSE" into the context's extra argument; the other
                // four names pass null. invokeOrdersFrom cannot be null here, because it has
                // already matched one of the five names.
                if (invokeOrdersFrom.Equals("mnuPlaceOFSNSEBuyOrders"))
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new Framework.Services.TradingCommandContext(
                        CommandContextSender.SERVER_INVOKED, Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, "OFSNSE"));
                }
                else
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new Framework.Services.TradingCommandContext(
                      CommandContextSender.SERVER_INVOKED, Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, null));
                }
                #endregion

                return;
            }
            #endregion

            #region Buy Put
            // Put items use the PutCallRates sender and call items use the CallRates sender. All
            // four send Cmd_NEWORDER_NEW without looking at the active child.
            if (invokeOrdersFrom == "mnuBuyPut")
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    Framework.Services.TradingCommandContext(
                    CommandContextSender.PutCallRates,
                    Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, null));
                return;
            }
            #endregion

            #region Sell Put
            if (invokeOrdersFrom == "mnuSellPut")
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    Framework.Services.TradingCommandContext(
                    CommandContextSender.PutCallRates,
                    Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell, null));
                return;
            }
            #endregion

            #region Buy Call
            if (invokeOrdersFrom == "mnuBuyCall")
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    Framework.Services.TradingCommandContext(
                    CommandContextSender.CallRates,
                    Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, null));
                return;
            }
            #endregion

            #region Sell Call
            if (invokeOrdersFrom == "mnuSellCall")
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    Framework.Services.TradingCommandContext(
                    CommandContextSender.CallRates,
                    Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell, null));
                return;
            }
            #endregion

            #region Equity Sell
            // The equity sell branch matches the buy branch test for test, with "SELL" and
            // BuyOrSellType.Sell. It has no OFSNSE item, so its default order always passes a null
            // extra argument.
            if (invokeOrdersFrom == "mnuPlaceSellOrders" || invokeOrdersFrom == "tsbtnSellOrderEntry" || invokeOrdersFrom == "tsBtnSellEquityOrders" || invokeOrdersFrom == "QuickAtsBtnEquitySell")
            {
                if (_mainForm.ActiveMdiChild is MarketPicture)
                {
                    ((MarketPicture)_mainForm.ActiveMdiChild).CalculateQuantityPrice("SELL");
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.MarketPicture,
                        Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell, null));
                    return;
                }

                #region Method Sell
                if (_mainForm.ActiveMdiChild is NetPositionIntegratedForm)
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.NetPosition,
                        Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell, null));
                    return;
                }

                // Same precedence as in the buy branch: this is taken whenever DPHSelectedRow is
                // non-null, ahead of every later form test.
                if (_mainForm.ActiveMdiChild is DPHoldingReport && EltaDorApplication.DPHSelectedRow != null || EltaDorApplication.DPHSelectedRow != null)
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.DPHolding,
                        Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell, null));
                    return;
                }

                // Reached only when DPHSelectedRow is null. A set OBLSelectedRow then sends a sell
                // with the Obligation sender from any active child.
                if (_mainForm.ActiveMdiChild is ObligationReportForm && EltaDorApplication.OBLSelectedRow != null || EltaDorApplication.OBLSelectedRow != null)
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.Obligation,
                        Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell, null));
                    return;
                }

                // A sell from the put/call ratio window also becomes a derivative order, after the
                // same futures lookup by symbol and expiry.
                if (_mainForm.ActiveMdiChild is PutCallRatio && EltaDorApplication.SelectedRow != null)
                {
                    try
                    {
                        DataRow dr = EltaDorApplication.SelectedRow;
                        string tokenNo = string.Empty;
                        if (dr.Table.Columns.Contains("Symbol") && dr.Table.Columns.Contains("ExpiryDate"))
                        {
                            using (EltaDor.DAL.SecuritiesDAL secbal = new EltaDor.DAL.SecuritiesDAL())
                            {
                                // The query text and its quote doubling match the buy branch, so a
                                // change to one lookup needs the same change in the other.
                                tokenNo =
                                    secbal.GetIndexToken("Select Token from FONSEScripMaster " + "where ShortName='" +
                                                         dr["Symbol"].ToString().Replace("'", "''") + "' and ExpiryDate = '" +
                                                         Convert.ToDateTime(dr["ExpiryDate"]).ToString("yyyy/MM/dd") +
                                                         "' and instrumentName like 'FUT%'");
                            }
                            if (!string.IsNullOrEmpty(tokenNo))
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                                EltaDor.Framework.Services.TradingCommandContext(
                                CommandContextSender.PutCallRatio,
                                        Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Sell, null));
                            }
                            else
                            {
                                CommonUtility.ShowMessage("Future contract not available for " + dr["Symbol"].ToString() +
                                                             " of expirydate " + dr["ExpiryDate"].ToString());

                            }
                        }
                        else
                        {
                            CommonUtility.ShowMessage("Future contract not available");
                        }
                    }
                    catch (Exception ex)
                    {
                        CommonUtility.ShowMessage(ex.Message);
                    }
                    return;
                }


                // As in the buy branch, the trade book needs a selected row. Without one, control
                // reaches the remaining form tests and then the default sell.
                if (_mainForm.ActiveMdiChild is TradesForm && EltaDorApplication.SelectedRow != null)
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.TradeBook,
                        Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell, null));
                    return;
                }
                #region Combined Market Depth

                if (_mainForm.ActiveMdiChild is CombinedMarketDepth)
                {
                    ((CombinedMarketDepth)_mainForm.ActiveMdiChild).SetSelectedPacket("SELL");

                    EltaDorApplication.TradeAdaptor.ProcessCommand(new EltaDor.Framework.Services.TradingCommandContext(
                        CommandContextSender.COMBINEDMARKETDEPTH, Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell, null));
                    return;
                }
                #endregion

                #region Arbitrage Watch
                if (_mainForm.ActiveMdiChild is SpreadArbitrageWatchForm)
                {
                    OpenArbitrageOrderEntryForm();
                    return;
                }
                #endregion

                #region AlertLog
                // The alert log sell uses the same Scrip and Exchange classification as the buy
                // branch. Only the side differs.
                if (_mainForm.ActiveMdiChild is AlertLog)
                {
                    try
                    {

                        if (EltaDorApplication.AlertLogSelectedRow != null)
                        {
                            if (!EltaDorApplication.AlertLogSelectedRow["Scrip"].ToString().Contains("~") &&
                                (EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("BSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("NSE")))
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                                EltaDor.Framework.Services.TradingCommandContext(
                                CommandContextSender.ALERTLOG,
                                        Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell, null));

                            }
                            else if (EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("BSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("NSE") ||
        EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("FONSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("FOBSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("CDNSE") ||
        EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("CDBSE") || EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("MCXSX"))
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                                EltaDor.Framework.Services.TradingCommandContext(
                                CommandContextSender.ALERTLOG,
                                Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Sell, null));
                            }
                            else if (EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("MCX") ||
                                    EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("NCDEX") ||
                                    EltaDorApplication.AlertLogSelectedRow["Exchange"].Equals("COMNSE"))
                            {
                                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                                EltaDor.Framework.Services.TradingCommandContext(
                                CommandContextSender.ALERTLOG,
                                    Commands.Cmd_NEWORDER_COMMODITY, BuyOrSellType.Sell, null));
                            }
                        }
                        else
                        {
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new
                                    EltaDor.Framework.Services.TradingCommandContext(
                                    CommandContextSender.ALERTLOG,
                                            Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell, null));
                        }
                    }
                    catch { }
                    return;
                }

                #endregion AlertLog

                // None of the form tests matched, so a plain equity sell is sent with the
                // SERVER_INVOKED sender.
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                EltaDor.Framework.Services.TradingCommandContext(
                CommandContextSender.SERVER_INVOKED,
                    Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Sell, null));
                #endregion

                return;
            }
            #endregion

            #region Fast OrderEntry Equity

            // Fast order entry items always pass BuyOrSellType.Buy and the SERVER_INVOKED sender.
            // They use the fast commands rather than the ordinary new order commands.
            if (invokeOrdersFrom == "mnuFastOrderEntryEquity" || invokeOrdersFrom == "tsbtnFastOrderEquity")
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    Framework.Services.TradingCommandContext(
                    CommandContextSender.SERVER_INVOKED, Commands.Cmd_FAST_NEWORDER_NEW, BuyOrSellType.Buy, null));
                return;
            }

            #endregion

            #region Fast OrderEntry Derivative

            if (invokeOrdersFrom == "mnuFastOrderEntryDerivative" || invokeOrdersFrom == "tsbtnDerivativeFastOrder")
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    Framework.Services.TradingCommandContext(
                    CommandContextSender.SERVER_INVOKED, Commands.Cmd_FAST_NEWORDER_DERIVATIVE, BuyOrSellType.Buy, null));
                return;
            }

            #endregion

            #region Derivative Buy
            // In the derivative buy branch, market picture, combined depth and alert log children
            // are served before the exchange check. They send a derivative command even when the
            // dealer has no derivative exchange enabled. The alert log path here does not read
            // AlertLogSelectedRow.
            if (invokeOrdersFrom == "mnuPlaceDervBuyOrders" || invokeOrdersFrom == "tsBtnDerivativeBuy")
            {
                if (_mainForm.ActiveMdiChild is MarketPicture)
                {
                    ((MarketPicture)_mainForm.ActiveMdiChild).CalculateQuantityPrice("BUY");
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                        EltaDor.Framework.Services.TradingCommandContext(
                            CommandContextSender.MarketPicture,
                            Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Buy, null));
                    return;
                }

                if (_mainForm.ActiveMdiChild is CombinedMarketDepth)
                {
                    ((CombinedMarketDepth)_mainForm.ActiveMdiChild).SetSelectedPacket("BUY");
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new EltaDor.Framework.Services.TradingCommandContext(
                        CommandContextSender.COMBINEDMARKETDEPTH, Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Buy, null));
                    return;
                }
                if (_mainForm.ActiveMdiChild is AlertLog)
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                                    EltaDor.Framework.Services.TradingCommandContext(
                                    CommandContextSender.ALERTLOG,
                                            Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Buy, null));
                    return;
                }

                // At least one of FONSE, FOBSE, CDBSE, CDNSE or MCXSX must be in the dealer's
                // ExchangeList. For example, a list holding only NSE and BSE gets the information
                // message and no command.
                if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE") &&
                    !EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE") &&
                    !EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                {
                    FileLogger.ShowInfomartion("Derivative Exchange not enabled.");
                }
                else
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.SERVER_INVOKED,
                        Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Buy, null));
                return;
            }
            #endregion

            #region Derivative Sell
            // The derivative sell branch follows the buy branch test for test, with "SELL" passed
            // to the windows and BuyOrSellType.Sell passed to the command.
            if (invokeOrdersFrom == "mnuPlaceDervSellOrders" || invokeOrdersFrom == "tsBtnDerivativeSell")
            {
                if (_mainForm.ActiveMdiChild is MarketPicture)
                {
                    ((MarketPicture)_mainForm.ActiveMdiChild).CalculateQuantityPrice("SELL");
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                        EltaDor.Framework.Services.TradingCommandContext(
                            CommandContextSender.MarketPicture,
                            Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Sell, null));
                    return;
                }

                if (_mainForm.ActiveMdiChild is CombinedMarketDepth)
                {
                    ((CombinedMarketDepth)_mainForm.ActiveMdiChild).SetSelectedPacket("SELL");
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new EltaDor.Framework.Services.TradingCommandContext(
                        CommandContextSender.COMBINEDMARKETDEPTH, Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Sell, null));
                    return;
                }
                if (_mainForm.ActiveMdiChild is AlertLog)
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                                    EltaDor.Framework.Services.TradingCommandContext(
                                    CommandContextSender.ALERTLOG,
                                            Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Sell, null));
                    return;
                }

                // Sells face the same exchange check as buys. If none of the five derivative
                // exchanges is listed, only the information message appears.
                if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE") &&
                    !EltaDorApplication.DealerInfo.ExchangeList.Contains("CDBSE") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("CDNSE") &&
                    !EltaDorApplication.DealerInfo.ExchangeList.Contains("MCXSX"))
                {
                    FileLogger.ShowInfomartion("Derivative Exchange not enabled.");
                }
                else
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.SERVER_INVOKED,
                        Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Sell, null));
                return;
            }
            #endregion

            #region Commodity Buy
            // For commodity buys, only an alert log child is handled before the exchange check.
            // Market picture and depth windows get the default SERVER_INVOKED sender.
            if (invokeOrdersFrom == "mnuPlaceCommBuyOrders" || invokeOrdersFrom == "tsBtnComBuy")
            {
                if (_mainForm.ActiveMdiChild is AlertLog)
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                     Framework.Services.TradingCommandContext(
                     CommandContextSender.ALERTLOG,
                     Commands.Cmd_NEWORDER_COMMODITY, BuyOrSellType.Buy, null));
                    return;
                }

                // At least one of NCDEX, MCX, COMNSE or COMBSE must be listed. COMBSE counts here
                // even though the alert log classification above does not route it to commodity.
                if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX") &&
                    !EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("COMBSE"))
                {
                    FileLogger.ShowInfomartion("Commodity Exchange not enabled.");
                }
                else
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.SERVER_INVOKED,
                        Commands.Cmd_NEWORDER_COMMODITY, BuyOrSellType.Buy, null));
                return;
            }
            #endregion

            #region Commodity Sell
            // The commodity sell branch mirrors the buy branch and differs only in
            // BuyOrSellType.Sell.
            if (invokeOrdersFrom == "mnuPlaceCommSellOrders" || invokeOrdersFrom == "tsBtnComSell")
            {
                if (_mainForm.ActiveMdiChild is AlertLog)
                {
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                     Framework.Services.TradingCommandContext(
                     CommandContextSender.ALERTLOG,
                     Commands.Cmd_NEWORDER_COMMODITY, BuyOrSellType.Sell, null));
                    return;
                }

                if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("NCDEX") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX") &&
                    !EltaDorApplication.DealerInfo.ExchangeList.Contains("COMNSE") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("COMBSE"))
                {
                    FileLogger.ShowInfomartion("Commodity Exchange not enabled.");
                }
                else
                    EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    EltaDor.Framework.Services.TradingCommandContext(
                    CommandContextSender.SERVER_INVOKED,
                        Commands.Cmd_NEWORDER_COMMODITY, BuyOrSellType.Sell, null));
                return;
            }
            #endregion

            #region Bulk Orders

            // Bulk order items act only when DOWNLOAD_COMPLETE holds exactly "TRUE"; otherwise the
            // call ends silently. From here on, branches do not return, but each compares against
            // its own distinct names, so at most one of them runs.
            if ((invokeOrdersFrom == "mnuBulkOrdersBook" || invokeOrdersFrom == "mnuBulkOrderPath1" || invokeOrdersFrom == "mnuBulkOrderPath2" || invokeOrdersFrom == "mnuBulkOrderPath3" || invokeOrdersFrom == "mnuBulkOrderPath4" || invokeOrdersFrom == "tsGalleryBulkOrder") && DOWNLOAD_COMPLETE == "TRUE")
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                 Framework.Services.TradingCommandContext(
                     CommandContextSender.SERVER_INVOKED,
                     Commands.Cmd_NEWORDER_BULK, BuyOrSellType.Buy, null));
            }

            #endregion

            #region Equity Offline Entry

            // The equity offline entry sends its own offline command. The side is fixed at Buy, as
            // in every branch from here on that sends a command.
            if (invokeOrdersFrom == "mnuEXOfflineEntry")
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                     Framework.Services.TradingCommandContext(
                     CommandContextSender.SERVER_INVOKED,
                     Commands.Cmd_NEWORDER_OFFLINE_NEW_EX, BuyOrSellType.Buy, null));
            }

            #endregion

            #region Ex Entry
            // Ex entry sends Cmd_EXENTRY_NEW with the SERVER_INVOKED sender.
            if (invokeOrdersFrom == "mnuExEntry")
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                     Framework.Services.TradingCommandContext(
                     CommandContextSender.SERVER_INVOKED,
                     Commands.Cmd_EXENTRY_NEW, BuyOrSellType.Buy, null));
            }
            #endregion

            #region Derivative Request Intimation

            // The derivative request item dispatches Dummy_DER_NEW with the SERVER_INVOKED sender.
            if (invokeOrdersFrom == "mnuDerivativeRequestIntension")
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                    Framework.Services.TradingCommandContext(
                    CommandContextSender.SERVER_INVOKED, Commands.Dummy_DER_NEW, BuyOrSellType.Buy, null));
            }

            #endregion

            #region Spread Order

            // The spread order item sends Cmd_CREATE_SPREAD and does not look at the active child.
            if (invokeOrdersFrom == "mnuSpreadOrder")
            {
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                      Framework.Services.TradingCommandContext(
                          CommandContextSender.SERVER_INVOKED,
                          Commands.Cmd_CREATE_SPREAD, BuyOrSellType.Buy, null));
            }

            #endregion

            #region Open Slicing

            // Existing slicing windows are cleared before the open command is sent. A window whose
            // FA order still has a running slice is hidden rather than closed, so that slice's
            // window is not destroyed.
            if (invokeOrdersFrom == "mnuOrderSlicing")
            {
                if (_mainForm.MdiChildren != null)
                {
                    // MdiChildren returns an array, so closing forms inside the loop does not
                    // change the array being walked.
                    foreach (Form frm in _mainForm.MdiChildren)
                    {
                        if (frm is OrderSlicingForm)
                        {
                            // A window with no FAOrderID is always closed. With an ID, the
                            // running-slice dictionary decides: for example, FAOrderID "1024" with
                            // key 1024 present hides the window, and with the key absent closes
                            // it.
                            if (!string.IsNullOrEmpty(((OrderSlicingForm)frm).FAOrderID))
                            {
                                string strFAOderId = ((OrderSlicingForm)frm).FAOrderID;
                                // A non-numeric FAOrderID makes Convert.ToInt32 throw, and nothing
                                // in this method catches that exception.
                                if (!EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(strFAOderId)))
                                {
                                    frm.Close();
                                }
                                else
                                {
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
                // The open command is sent whether or not any slicing window was found above.
                EltaDorApplication.TradeAdaptor.ProcessCommand(new
                Framework.Services.TradingCommandContext(
                    CommandContextSender.SERVER_INVOKED,
                    Commands.OPEN_SLICING, BuyOrSellType.Buy, null));
            }

            #endregion

            #region Market Movement

            // Four item names open the market movement view. The equity or derivative mode is
            // chosen from which name was used.
            if (invokeOrdersFrom == "mnuMarketMovementEquity" || invokeOrdersFrom == "mnuMarketMovementDerivative" || invokeOrdersFrom == "equityToolStripMenuItem1" || invokeOrdersFrom == "derivativeToolStripMenuItem1")
            {
                // _isequity is true for the two equity items and false for the two derivative
                // items. It is set before OpenMarketMovement is called, so it is already in place
                // when that method runs.
                if (invokeOrdersFrom == "mnuMarketMovementEquity" || invokeOrdersFrom == "equityToolStripMenuItem1")
                    _isequity = true;
                else
                    _isequity = false;
                OpenMarketMovement();
            }
            #endregion

            #region Open Nifty

            // Each index item creates a new DataWindow with IsScrip false, an exchange, a scrip
            // code and a caption, parented to the main form. Choosing the item again opens another
            // window.
            if (invokeOrdersFrom == "mnuNifty")
            {
                var objDataWindow =
                       new UI.Forms.Market.DataWindow
                       { IsScrip = false, LoadExchange = "NSE", LoadScrip = "NIFTY", Text = "NIFTY 50", MdiParent = _mainForm };
                objDataWindow.Show();
            }

            #endregion

            #region Open Sensex

            // Same as the NIFTY window but for BSE and SENSEX.
            if (invokeOrdersFrom == "mnuSensex")
            {
                var objDataWindow =
                    new UI.Forms.Market.DataWindow
                    {IsScrip = false, LoadExchange = "BSE", LoadScrip = "SENSEX", Text = "SENSEX", MdiParent = _mainForm };
                objDataWindow.Show();
            }

            #endregion

            #region Open Dhaanya

            // Opens the NCDEX DHAANYA window in the same way.
            if (invokeOrdersFrom == "mnuDHAANYA")
            {
                var objDataWindow =
                    new UI.Forms.Market.DataWindow
                    { IsScrip = false, LoadExchange = "NCDEX", LoadScrip = "DHAANYA", Text = "DHAANYA", MdiParent = _mainForm };
                objDataWindow.Show();
            }

            #endregion

            #region MCXCOMDEX
            // The two MCX items differ only in the scrip code and caption that they load.
            if (invokeOrdersFrom == "mnuMCXCOMDEX")
            {
                var objDataWindow =
                    new UI.Forms.Market.DataWindow
                    {IsScrip = false, LoadExchange = "MCX", LoadScrip = "MCXCOMDEX", Text = "MCXCOMDEX", MdiParent = _mainForm };
                objDataWindow.Show();
            }
            #endregion

            #region MCXMETAL
            if (invokeOrdersFrom == "mnuMCXMETAL")
            {
                var objDataWindow =
                    new UI.Forms.Market.DataWindow
                    { IsScrip = false, LoadExchange = "MCX", LoadScrip = "MCXMETAL", Text = "MCXMETAL", MdiParent = _mainForm };
                objDataWindow.Show();
            }
            #endregion

            #region ClientActivityEquity

            // ClientActivityOrderForm is set before the equity order command is dispatched. This
            // method only ever sets the flag and never clears it.
            if (invokeOrdersFrom == "mnuClientActivityOrderForm")
            {
                ClientActivityOrderForm = true;
                EltaDorApplication.TradeAdaptor.ProcessCommand(new Framework.Services.TradingCommandContext(CommandContextSender.SERVER_INVOKED, Commands.Cmd_NEWORDER_NEW, BuyOrSellType.Buy, null));
            }

            #endregion

            #region ClientActivityDerivative

            // IsOpenDerOrderWorkSpace is set before the derivative order command. Like the equity
            // flag, this method only sets it.
            if (invokeOrdersFrom == "mnuClientActivityDerOrderForm")
            {
                IsOpenDerOrderWorkSpace = true;
                EltaDorApplication.TradeAdaptor.ProcessCommand(new Framework.Services.TradingCommandContext(CommandContextSender.SERVER_INVOKED, Commands.Cmd_NEWORDER_DERIVATIVE, BuyOrSellType.Buy, null));
            }
            #endregion

            #region ClientActivityCommodity

            // IsOpenComOrderWorkSpace is set before the commodity order command. This method never
            // resets it.
            if (invokeOrdersFrom == "mnuClientActivityComOrderForm")
            {
                IsOpenComOrderWorkSpace = true;
                EltaDorApplication.TradeAdaptor.ProcessCommand(new Framework.Services.TradingCommandContext(CommandContextSender.SERVER_INVOKED, Commands.Cmd_NEWORDER_COMMODITY, BuyOrSellType.Buy, null));
            }
            #endregion
        }

        #endregion

        #endregion
    }
}
