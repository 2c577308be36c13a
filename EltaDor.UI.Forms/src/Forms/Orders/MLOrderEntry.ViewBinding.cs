/*
 * Sets up the order entry form around a shared DataEntryView held in _orderEntryView, across four
 * panels: equity, fast equity, derivative and fast derivative. IntializeView builds that view for
 * the current OrderEntryType. RegisterTextBoxKeyPress attaches keystroke filters and the view's
 * key handlers to the text boxes. OrderControlBinding registers the form's controls with the view
 * under numeric field ids and then refreshes it, and SubMitOrder hands submission to the view.
 * ToggleBetweenOrders shows the panel for one order type and sets its caption, default button and
 * dealer-specific options. IntializeView has to run before RegisterTextBoxKeyPress,
 * OrderControlBinding and SubMitOrder, because all three call into _orderEntryView.
 */
using System;
using System.Windows.Forms;

using EltaDor.Framework;
using EltaDor.Framework.Views;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;
using EltaDor.UI.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.DataFeed;

using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.Orders
{
    #region Class MLOrderEntry
    public partial class MLOrderEntry : BaseForm, ISecurityToolbar, ICustomize, ITradeForm, IWorkspace
    {
        #region Private Method

        /// <summary>
        /// Shows the panel for the requested order type, sets the window caption and picks which
        /// submit button Enter triggers. The caption is set on every call. All other setup runs
        /// only when the target panel is still hidden, so calling again for the panel already on
        /// screen does not reapply the default button or the dealer options. For a known type, the
        /// other panels' visibility is left unchanged; only the default case hides them.
        /// </summary>
        private void ToggleBetweenOrders(OrderEntryType ordertype)
        {
            switch (ordertype)
            {
                // Full equity entry. The default button starts as btnSubmit and may be replaced
                // below when ClientType is "E".
                case OrderEntryType.EquityOrder:
                    this.Text = "Order Entry";
                    if (!this.EquityOrderEntryPanel.Visible)
                    {
                        this.AcceptButton = this.btnSubmit;
                        // ClientType "E" takes the dealer path, and every other value takes the
                        // else branch. _sender is upper-cased before comparing, so it must not be
                        // null here or ToUpper throws.
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("E"))
                        {
                            // A sender of "NEW ORDER" in any letter case keeps btnSubmit as the
                            // default button and applies DisableControlForDealer. Any other sender
                            // switches Enter to btnSubmitFAD and hides the equity parameters
                            // panel.
                            if (this._sender.ToUpper().Equals("NEW ORDER"))
                            {
                                this.DisableControlForDealer();
                            }
                            else
                            {

                                this.AcceptButton = this.btnSubmitFAD;
                                this.ParametersPanelEquity.Hide();
                            }
                            // For ClientType "E" on either sender path, the send-to group is
                            // hidden and the solicited option is disabled. The else branch
                            // restores both, so reopening the panel under another client type
                            // brings them back.
                            this.grpbxSendTo.Visible = false;
                            this.rbnSolicited.Enabled = false;
                        }
                        else
                        {
                            this.grpbxSendTo.Visible = true;
                            this.rbnSolicited.Enabled = true;
                        }
                        // Docking to Fill after Show makes the chosen panel take up the whole
                        // client area of the form.
                        this.EquityOrderEntryPanel.Show();
                        this.EquityOrderEntryPanel.Dock = DockStyle.Fill;
                    }
                    break;
                // Fast equity entry has no client-type handling. It uses its own submit button,
                // turns off the minimize box and hides the status bar before showing the panel.
                case OrderEntryType.FastEquityOrder:
                    this.Text = "Fast Order Entry";
                    if (!this.FastEquityOrderEntryPanel.Visible)
                    {
                        this.AcceptButton = this.btnSubmitFastEquityOrder;
                        this.MinimizeBox = false;
                        this.statBarOrderEntry.Hide();
                        this.FastEquityOrderEntryPanel.Show();
                        this.FastEquityOrderEntryPanel.Dock = DockStyle.Fill;
                    }
                    break;
                // Derivative entry follows the same client-type rules as the equity case, but on
                // the derivative controls: btnDerSubmitFAD, ParametersPanelDerivative,
                // grpDerSendTo and rbnSolicitedDer.
                case OrderEntryType.DerivativeOrder:
                    this.Text = "Derivative Order Entry";
                    if (!this.DerivativeOrderEntryPanel.Visible)
                    {
                        this.AcceptButton = this.btnSubmitDerOrder;
                        if (EltaDorApplication.DealerInfo.ClientType.Equals("E"))
                        {
                            // For ClientType "E", a sender of "NEW ORDER" keeps btnSubmitDerOrder
                            // as the default button and disables the dealer controls. Any other
                            // sender makes btnDerSubmitFAD the default and hides the derivative
                            // parameters panel.
                            if (this._sender.ToUpper().Equals("NEW ORDER"))
                            {
                                this.DisableDerivativeControlForDealer();
                            }
                            else
                            {

                                this.AcceptButton = this.btnDerSubmitFAD;
                                this.ParametersPanelDerivative.Hide();
                            }
                            this.grpDerSendTo.Visible = false;
                            this.rbnSolicitedDer.Enabled = false;
                        }
                        else
                        {
                            this.rbnSolicitedDer.Enabled = true;
                            this.grpDerSendTo.Visible = true;
                            this.AcceptButton = this.btnSubmitDerOrder;
                        }
                        this.DerivativeOrderEntryPanel.Show();
                        this.DerivativeOrderEntryPanel.Dock = DockStyle.Fill;
                    }
                    break;
                // Fast derivative entry mirrors the fast equity case, with its own submit button,
                // no minimize box and a hidden status bar.
                case OrderEntryType.FastDerivativeOrder:
                    this.Text = "Derivative Fast Order Entry";
                    if (!this.FastDerivativeOrderEntryPanel.Visible)
                    {
                        this.AcceptButton = this.btnSubmitFastDerOrder;
                        this.MinimizeBox = false;
                        this.statBarOrderEntry.Hide();
                        this.FastDerivativeOrderEntryPanel.Show();
                        this.FastDerivativeOrderEntryPanel.Dock = DockStyle.Fill;
                    }
                    break;
                // Any value outside the four handled types hides all four panels and leaves the
                // caption and default button unchanged.
                default:
                    this.EquityOrderEntryPanel.Hide();
                    this.DerivativeOrderEntryPanel.Hide();
                    this.FastDerivativeOrderEntryPanel.Hide();
                    this.FastEquityOrderEntryPanel.Hide();
                    break;
            }

        }

        #region submitMethod

        /// <summary>
        /// Wires keystroke filters and key-down handlers to every entry text box on all four
        /// panels, whichever panel is currently shown. The KeyDown handlers are taken from
        /// _orderEntryView, so IntializeView must have built the view first; with a null view,
        /// creating those delegates throws. Each call adds another subscription to every event, so
        /// calling it twice makes every handler run twice per key.
        /// </summary>
        private void RegisterTextBoxKeyPress()
        {
            // Code and total quantity accept only what the numeric filter lets through.
            txtCode.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtTotalQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            // The price filter depends on the form's OrderEntryType property, not on the panel on
            // screen. The equity and fast equity types get the equity price filter on txtPrice,
            // and every other type gets the general price filter.
            if (OrderEntryType.Equals(OrderEntryType.EquityOrder) || OrderEntryType.Equals(OrderEntryType.FastEquityOrder))
            {
                txtPrice.KeyPress += new KeyPressEventHandler(CommonUtility.PriceEqtyTextBox_KeyPress);
            }
            else
            {
                txtPrice.KeyPress += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
            }
            // Protection percent and trigger price share the general price filter. Settlor,
            // disclosed quantity, auction number, settlement days, the two ratio boxes and the
            // date-or-day boxes use the numeric filter.
            txtProtectionPercent.KeyPress += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
            txtSettlor.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtDisQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtAucNo.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtSettlementDays.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtTrigPrice.KeyPress += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
            // Key-down on the price and quantity boxes is routed to the view's handlers, so key
            // handling for these fields is done by the view rather than by this form.
            txtTrigPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            txtPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            txtDisQty.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);
            txtTotalQty.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);
            txtNSERatio.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtBSERatio.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtDateOrDay.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtDerOrderDateOrDay.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            // The client code box uses the name filter, not the numeric filter.
            txtClient.KeyPress += new KeyPressEventHandler(CommonUtility.nameTextBox_KeyPress);

            //derivative fields
            this.txtDerOrderTotalQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            // Derivative price, protection percent and trigger price always use the general price
            // filter, whatever the OrderEntryType.
            this.txtDerOrderPrice.KeyPress += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
            this.txtProtectionPercentDer.KeyPress += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
            this.txtDerOrderDisQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            this.txtDerOrderSettlor.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            this.txtDerOrderTrigPrice.KeyPress += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
            this.txtDerOrderMFQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            this.txtDerOrderDateOrDay.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);

            // The derivative price and quantity boxes get the same view key-down handlers as their
            // equity counterparts.
            this.txtDerOrderTrigPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            this.txtDerOrderPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            this.txtDerOrderDisQty.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);
            this.txtDerOrderTotalQty.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);
            // The derivative client box uses the same name filter as the equity client box.
            this.txtDerOrderClient.KeyPress += new KeyPressEventHandler(CommonUtility.nameTextBox_KeyPress);

            this.txtFastEquityOrderCode.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            this.txtFastEquityOrderQuantity.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            this.txtFastEquityOrderPrice.KeyPress += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
            // On the fast equity panel, the protection percentage box uses the numeric filter
            // rather than the price filter that the other protection percent boxes use.
            this.txtFastEquityOrderProtectionPercentage.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            this.txtFastEquityOrderParticipantCode.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);

            // Only quantity and price on the fast equity panel get the view's key-down handlers.
            this.txtFastEquityOrderQuantity.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);
            this.txtFastEquityOrderPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);

            //fast derivative fields
            this.txtFastDerOrderTotalQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            // The fast derivative panel filters only quantity, price and participant code. Its
            // quantity and price boxes get the view's key-down handlers.
            this.txtFastDerOrderPrice.KeyPress += new KeyPressEventHandler(CommonUtility.PriceTextBox_KeyPress);
            this.txtFastDerOrderParticipantCode.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);

            this.txtFastDerOrderTotalQty.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);
            this.txtFastDerOrderPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
        }


        /// <summary>
        /// Creates the DataEntryView that all later binding and submission go through, passing the
        /// form itself, the action, the buy or sell side, the trade order type and the caller's
        /// data.
        /// </summary>
        private void IntializeView(Action action, BuyOrSellType buyOrSell, object data)
        {
            try
            {
                TradeOrderType tradeOrderType;
                // Maps the form's entry type to the view's trade type one to one. Any value
                // outside the four known types becomes Multileg, for example an entry type not
                // listed here.
                switch (OrderEntryType)
                {
                    case OrderEntryType.EquityOrder:
                        tradeOrderType = TradeOrderType.Equity;
                        break;
                    case OrderEntryType.FastEquityOrder:
                        tradeOrderType = TradeOrderType.FastEquity;
                        break;
                    case OrderEntryType.DerivativeOrder:
                        tradeOrderType = TradeOrderType.Derivative;
                        break;
                    case OrderEntryType.FastDerivativeOrder:
                        tradeOrderType = TradeOrderType.FastDerivative;
                        break;
                    default:
                        tradeOrderType = TradeOrderType.Multileg;
                        break;
                }
                // Replaces any earlier view without unsubscribing from it. The enable/disable
                // event is subscribed right after construction, so the form reacts to the view
                // asking it to enable or disable controls.
                this._orderEntryView = new DataEntryView(this, action, buyOrSell, tradeOrderType, data);
                this._orderEntryView.OnEnableOrDisableControls += new DataEntryView.EnableDisableControlsDelegate(orderEntryView_OnEnableOrDisableControls);
            }
            catch (Exception ex)
            {
                // Failures are logged with the method name and the message string suffixed "3",
                // then swallowed. If the constructor throws, _orderEntryView keeps its previous
                // value, which is null on first use.
                ErrorLogger.HandleError("IntializeView", ex, _strMessageString + "3");
            }
        }

        /// <summary>
        /// Registers each control with the view under a numeric field id, with a list name as the
        /// third argument for combo boxes, and then refreshes the view. The same id is reused for
        /// the matching control on each panel. For example, 169 is bound to txtTotalQty,
        /// txtDerOrderTotalQty, txtFastEquityOrderQuantity and txtFastDerOrderTotalQty. There is no
        /// try/catch here, so a failure during binding propagates to the caller.
        /// </summary>
        private void OrderControlBinding()
        {
            this._orderEntryView.SetControls(323, toolStripOrderStatusLabel);
            this._orderEntryView.SetControls(322, lblOrderBuySell);
            // Client types "F" and "E" get one of two exchange lists, chosen by the action, and
            // all other client types get the "EXCHANGE" list.
            if (EltaDorApplication.DealerInfo.ClientType.Equals("F") || EltaDorApplication.DealerInfo.ClientType.Equals("E"))
            {
                // The action is compared through its ToString name, so only the action named
                // "CONFIRMINSTRUCTION" gets "FA_FADExchangeList"; any other action gets
                // "FA_FADExchangeListNotANY".
                if (this._action.ToString().Equals("CONFIRMINSTRUCTION"))
                {
                    this._orderEntryView.SetControls(164, cboExchange, "FA_FADExchangeList");
                }
                else
                {
                    this._orderEntryView.SetControls(164, cboExchange, "FA_FADExchangeListNotANY");
                }
            }
            else
            {
                this._orderEntryView.SetControls(164, cboExchange, "EXCHANGE");
            }
            // Equity panel bindings. The ids 1567, 1568, 1072 and 1570 are bound again below to
            // the derivative panel's family, UCC and L3 boxes.
            this._orderEntryView.SetControls(1567, txtFamilyCode);
            this._orderEntryView.SetControls(1568, txtEqtFamilyName);
            this._orderEntryView.SetControls(1072, txtEqtUCCCode);
            this._orderEntryView.SetControls(1570, txtEqtL3Code);
            this._orderEntryView.SetControls(623, cboOrderType, "MARKETSEGEMENTLIST");
            this._orderEntryView.SetControls(166, txtCode);
            this._orderEntryView.SetControls(167, txtSymbol);
            this._orderEntryView.SetControls(168, txtSeries);
            this._orderEntryView.SetControls(169, txtTotalQty);
            this._orderEntryView.SetControls(170, txtPrice);
            this._orderEntryView.SetControls(171, txtProtectionPercent);
            this._orderEntryView.SetControls(172, cboProCli, "PROCLI");
            this._orderEntryView.SetControls(173, txtSubBroker);
            this._orderEntryView.SetControls(174, txtClient);
            this._orderEntryView.SetControls(175, txtSettlor);
            this._orderEntryView.SetControls(176, txtDisQty);
            this._orderEntryView.SetControls(177, cboProductType, "TRADINGACCOUNTS");
            this._orderEntryView.SetControls(178, txtAucNo);
            this._orderEntryView.SetControls(179, txtSettlementDays);
            // Id 180 is bound twice on the equity panel, once to the text box txtCpBroker and once
            // to the combo cboParticipant with its own list.
            this._orderEntryView.SetControls(180, txtCpBroker);
            this._orderEntryView.SetControls(180, cboParticipant, "PARTICIPANTCLIENTS");
            this._orderEntryView.SetControls(181, txtTrigPrice);
            this._orderEntryView.SetControls(182, cboDelvType, "DELIVERYTYPES");
            this._orderEntryView.SetControls(183, cboValidity, "PRODUCTTTYPES");
            this._orderEntryView.SetControls(324, txtDateOrDay);
            this._orderEntryView.SetControls(184, txtUserRemarks);
            this._orderEntryView.SetControls(899, cboCategory, "ORDERCATEGORY");
            this._orderEntryView.SetControls(916, cboType, "ORDERTYPELIST");
            this._orderEntryView.SetControls(2112, txtOrderValEqt);
            this._orderEntryView.SetControls(2114, txtSalableStock);
            this._orderEntryView.SetControls(1500, rbnSendToExchangeEqt);
            this._orderEntryView.SetControls(1509, rbnSendToDealerEqt);
            this._orderEntryView.SetControls(1506, chkPOAOrder);
            this._orderEntryView.SetControls(1503, txtBSERatio);
            this._orderEntryView.SetControls(1504, txtNSERatio);
            this._orderEntryView.SetControls(1027, rbnSolicited);
            this._orderEntryView.SetControls(2113, rbnUnsolicited);
            this._orderEntryView.SetControls(1028, chkWorkedEqt);
            this._orderEntryView.SetControls(1501, cboOrderTakenBy, "OrderTakenBy");
            this._orderEntryView.SetControls(1502, cboOrderRead, "OrderRead");
            this._orderEntryView.SetControls(1513, cboAccountType, "ACCOUNTTYPE");
            this._orderEntryView.SetControls(1515, txtEqtFaTeamCode);
            this._orderEntryView.SetControls(1516, txtEqtFaTeamName);
            this._orderEntryView.SetControls(1577, chkIsANYOrder);

            //derivative binding
            this._orderEntryView.SetControls(1567, txtDerFamilyCode);
            this._orderEntryView.SetControls(1568, txtDerFamilyName);
            this._orderEntryView.SetControls(1072, txtDerUCCCode);
            this._orderEntryView.SetControls(1570, txtDerL3Code);
            this._orderEntryView.SetControls(322, lblDerOrderBuySell);
            this._orderEntryView.SetControls(164, cboOrderExchangeDer, "EXCHANGE");
            this._orderEntryView.SetControls(623, cboDerOrderType, "MARKETSEGEMENTLIST");
            this._orderEntryView.SetControls(381, txtDerOrderInstrumentName);
            this._orderEntryView.SetControls(167, txtDerOrderSymbol);
            this._orderEntryView.SetControls(383, cboDerOrderExpiryDate, "EXPIRYDATE");
            this._orderEntryView.SetControls(384, cboDerOrderStrikePrice, "STRIKEPRICE");
            this._orderEntryView.SetControls(385, cboDerOrderOptionType, "OPTIONTYPE");
            this._orderEntryView.SetControls(169, txtDerOrderTotalQty);
            this._orderEntryView.SetControls(170, txtDerOrderPrice);
            this._orderEntryView.SetControls(389, cboDerOrderOC, "ORDEROPENCLOSE");
            this._orderEntryView.SetControls(390, cboDerOrderCU, "COVEREDUNCOVERED");
            this._orderEntryView.SetControls(176, txtDerOrderDisQty);
            this._orderEntryView.SetControls(177, cboDerOrderProductType, "TRADINGACCOUNTS");
            this._orderEntryView.SetControls(172, cboDerOrderProCli, "PROCLI");
            this._orderEntryView.SetControls(173, txtDerOrderSubBroker);
            this._orderEntryView.SetControls(174, txtDerOrderClient);
            this._orderEntryView.SetControls(175, txtDerOrderSettlor);
            // As on the equity panel, id 180 is bound both to a text box and to a participant
            // combo.
            this._orderEntryView.SetControls(180, txtDerOrderCpBroker);
            this._orderEntryView.SetControls(180, cboDerParicipant, "PARTICIPANTCLIENTS");
            this._orderEntryView.SetControls(181, txtDerOrderTrigPrice);
            this._orderEntryView.SetControls(398, cboDerOrderMinimumFillorAon, "MFAON");
            this._orderEntryView.SetControls(399, txtDerOrderMFQty);
            this._orderEntryView.SetControls(183, cboDerOrderValidity, "PRODUCTTTYPES");
            this._orderEntryView.SetControls(324, txtDerOrderDateOrDay);
            this._orderEntryView.SetControls(184, txtDerOrderUserRemarks);
            this._orderEntryView.SetControls(899, cboDerCategory, "ORDERCATEGORY");
            this._orderEntryView.SetControls(916, cboDerType, "ORDERTYPELIST");
            this._orderEntryView.SetControls(1500, rbnSendToExchangeDer);
            this._orderEntryView.SetControls(1509, rbnSendToDealerDer);
            this._orderEntryView.SetControls(1506, chkPOAOrderDer);
            this._orderEntryView.SetControls(1503, txtBSERatioDer);
            this._orderEntryView.SetControls(1504, txtNSERatioDer);
            this._orderEntryView.SetControls(171, txtProtectionPercentDer);
            this._orderEntryView.SetControls(1027, rbnSolicitedDer);
            this._orderEntryView.SetControls(2113, rbnUnSolicitedDer);
            this._orderEntryView.SetControls(1028, chkWorkedDer);
            this._orderEntryView.SetControls(1501, cboOrderTakenByDer, "OrderTakenBy");
            this._orderEntryView.SetControls(1502, cboOrderReadDer, "OrderRead");
            this._orderEntryView.SetControls(1513, cboDerAccountType, "ACCOUNTTYPE");
            this._orderEntryView.SetControls(1515, txtDerFaTeamCode);
            this._orderEntryView.SetControls(1516, txtDerFaTeamName);
            // Lot size (868) and order value (2112) close the derivative bindings. Id 2112 is also
            // bound to txtOrderValEqt on the equity panel.
            this._orderEntryView.SetControls(868, txtLotSize);
            this._orderEntryView.SetControls(2112, txtOrderValue);

            // Fast equity order control binding
            this._orderEntryView.SetControls(164, cboFastEquityExchange, "EXCHANGE");
            this._orderEntryView.SetControls(322, lblFastEquityOrderBuySell);
            this._orderEntryView.SetControls(166, txtFastEquityOrderCode);
            this._orderEntryView.SetControls(167, txtFastEquityOrderSymbol);

            this._orderEntryView.SetControls(168, txtFastEquityOrderSecuritySeries);
            this._orderEntryView.SetControls(169, txtFastEquityOrderQuantity);
            this._orderEntryView.SetControls(170, txtFastEquityOrderPrice);
            this._orderEntryView.SetControls(171, txtFastEquityOrderProtectionPercentage);
            this._orderEntryView.SetControls(177, cboFastEquityOrderProductType, "TRADINGACCOUNTS");
            this._orderEntryView.SetControls(172, cboFastEquityOrderProCli, "PROCLI");
            this._orderEntryView.SetControls(173, txtFastEquityOrderSubBroker);
            this._orderEntryView.SetControls(174, txtFastEquityOrderClientCode);

            this._orderEntryView.SetControls(175, txtFastEquityOrderParticipantCode);

            // Fast derivative order control binding
            this._orderEntryView.SetControls(322, lblFastDerOrderBuySell);
            this._orderEntryView.SetControls(381, txtFastDerOrderInstrumentName);
            this._orderEntryView.SetControls(167, txtFastDerOrderSymbol);
            this._orderEntryView.SetControls(383, cboFastDerOrderExpiryDate, "EXPIRYDATE");
            this._orderEntryView.SetControls(384, cboFastDerOrderStrikePrice, "STRIKEPRICE");
            this._orderEntryView.SetControls(385, cboFastDerOrderOptionType, "OPTIONTYPE");
            this._orderEntryView.SetControls(169, txtFastDerOrderTotalQty);
            this._orderEntryView.SetControls(170, txtFastDerOrderPrice);

            this._orderEntryView.SetControls(172, cboFastDerOrderProCli, "PROCLI");
            this._orderEntryView.SetControls(173, txtFastDerOrderSubBroker);
            this._orderEntryView.SetControls(174, txtFastDerOrderClientCode);
            this._orderEntryView.SetControls(175, txtFastDerOrderParticipantCode);

            // Refresh runs once, after every control is registered, so the view can populate all
            // bound controls in one pass.
            this._orderEntryView.Refresh();
        }

        /// <summary>
        /// Passes submission to the view, which decides what to send from the controls bound in
        /// OrderControlBinding.
        /// </summary>
        private void SubMitOrder()
        {
            try
            {
                _orderEntryView.SubmitOrder();
            }
            catch (Exception ex)
            {
                // Errors are logged with the message string suffixed "1" and not rethrown, so the
                // caller gets no signal that submission failed.
                ErrorLogger.HandleError("SubMitOrder", ex, _strMessageString + "1");
            }
        }

        #endregion
        #endregion

    }
    #endregion

}
