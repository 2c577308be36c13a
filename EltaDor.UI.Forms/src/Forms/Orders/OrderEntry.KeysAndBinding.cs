/*
 * Handles the order entry form's keyboard shortcuts, tooltip gating, close-time cleanup and
 * initial focus, and wires the form's controls to a DataEntryView held in _orderEntryView.
 * IntializeView creates that view, and RegisterTextBoxKeyPress and OrderControlBinding both
 * dereference it, so they depend on it having been created first. Each control is bound under an
 * integer key, and the same keys are read back elsewhere: 381 in the minus-key check, and 169 and
 * 662 from _data when choosing focus. SubMitOrder passes submission to the view and then either
 * closes the form or clears the advancing stop-loss fields. State shared across these handlers
 * includes tmr, _action, _buyOrSell, and the static flags CommonUtility.isAllowNegative and
 * ConfigurationService.isCloseForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Views;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using Action = EltaDor.Utility.Enums.Action;


namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// The order entry form used in Order dialog
    /// </summary>
    public partial class OrderEntry : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        /// <summary>
        /// Lets the tooltip appear only once per click: _isToolTipClicked is consumed and reset, so
        /// any later popup is cancelled until the flag is set again.
        /// </summary>
        private void whatisthistip_Popup(object sender, PopupEventArgs e)
        {
            try
            {
                if (_isToolTipClicked)
                {
                    _isToolTipClicked = false;
                    return;
                }
                e.Cancel = true;
            }
            catch
            {
            }
        }

        private void OrderEntry_KeyDown(object sender, KeyEventArgs e)
        {
            // The numpad plus key opens a buy order, except in Modify mode. For OFSNSE nothing is
            // invoked, but the key is still swallowed so it never reaches the focused control.
            if (e.KeyCode == Keys.Add && !_action.Equals(EltaDor.Utility.Enums.Action.Modify))
            {
                if (!cboExchange.Text.Equals("OFSNSE"))
                {
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceBuyOrders");
                }
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Subtract && !_action.Equals(EltaDor.Utility.Enums.Action.Modify))
            {
                // In the price box of a SPREAD instrument (key 381 is bound to txtInstName), minus
                // is treated as a negative sign rather than the sell shortcut, so the key is not
                // suppressed and reaches the text box. The static flag keeps this decision after
                // the handler returns.
                if (_orderEntryView.GetValue(381).ToString().Equals("SPREAD") && txtPrice.Focused)
                {

                    CommonUtility.isAllowNegative = true;

                }
                else
                {
                    CommonUtility.isAllowNegative = false;
                }
                if (!CommonUtility.isAllowNegative)
                {
                    if (!cboExchange.Text.Equals("OFSNSE"))
                    {
                        EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceSellOrders");
                    }
                    e.SuppressKeyPress = true;
                }

            }
            else if (e.KeyCode == Keys.Escape)
            {
                try
                {
                    // The LTP timer is stopped only when the exchange shows BSE or NSE, and any
                    // error while stopping it is ignored so that the hide steps below still run.
                    if (cboExchange.Text.Equals("BSE") || cboExchange.Text.Equals("NSE"))
                    {
                        tmr.Enabled = false;
                        tmr.Stop();
                    }
                }
                catch
                {

                }
                // Escape hides the form instead of closing it, so the instance stays alive. The
                // trailing stop-loss state and the symbol are cleared so that the next use starts
                // empty, and isCloseForm is raised for other code to read.
                chkTrailingSL.Checked = false;
                chkTrailingSL.Visible = false;
                lblSmartStopLoss.Visible = false;
                ConfigurationService.isCloseForm = true;
                Visible = false;
                txtSymbol.Text = "";
            }
            // After every key, including ones handled above, the submit caption is reset from
            // _buyOrSell while the button is visible. A button labelled "Ctrl" is left as it is,
            // and neither caption changes unless the side is Buy or Sell.
            if (!btnSubmit.Text.Equals("Ctrl"))
            {
                if (btnSubmit.Visible==true && _buyOrSell == BuyOrSellType.Buy)
                {
                    btnSubmit.Text = "BUY";
                    BuySellCaption = "BUY";
                }
                if (btnSubmit.Visible==true && _buyOrSell == BuyOrSellType.Sell)
                {
                    btnSubmit.Text = "SELL";
                    BuySellCaption = "SELL";
                }
            }
        }

        private void OrderEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Timer cleanup runs only when a view exists, so a form whose view was never created
            // skips both the timer and the view disposal.
            if (_orderEntryView != null)
            {
                try
                {
                    // The timer is unhooked from GetLTPInfofromServiceServer_Timer before it is
                    // disposed, so a pending tick does not run against a closed form. Any failure
                    // here is ignored so that the view below is still disposed. It is released
                    // whatever the exchange now shows, which may no longer be the one it was
                    // started for.
                    tmr.Enabled = false;
                    tmr.Stop();
                    tmr.Elapsed -= new ElapsedEventHandler(GetLTPInfofromServiceServer_Timer);
                    tmr.Dispose();

                }
                catch
                {
                }
                _orderEntryView.Dispose();


            }
        }

        private void cboDerOrderExchange_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        private void cboCpBroker_Leave(object sender, EventArgs e)
        {
            try
            {
                // When focus leaves this combo with nothing selected, it falls back to the last
                // item. For an empty list, Count - 1 is -1, so the combo is left with no
                // selection.
                if (((ComboBox)sender).SelectedIndex.Equals(-1))
                {
                    ((ComboBox)sender).SelectedIndex = ((ComboBox)sender).Items.Count - 1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selects the total qty.
        /// </summary>
        private void SelectTotalQty()
        {
            try
            {
                // The first TradingObject's dictionary decides focus. Key 169 (the value bound to
                // txtTotalQty) must have a type of "String" or "Integer", and an empty key 662
                // sends focus to the symbol, otherwise to the quantity. Any other type leaves
                // focus unchanged, and a null _data or a missing key falls into the catch, which
                // focuses the quantity.
                if (CommonUtility.CheckType(((_data as TradingObject[])[0].Data as Dictionary<int, object>)[169]).Equals("String"))
                {
                    if (string.IsNullOrEmpty(((_data as TradingObject[])[0].Data as Dictionary<int, object>)[662].ToString()))
                    {
                        ActiveControl = txtSymbol;
                        txtSymbol.Focus();
                    }
                    else
                    {
                        ActiveControl = txtTotalQty;
                        txtTotalQty.SelectAll();
                    }
                }
                else if (CommonUtility.CheckType(((_data as TradingObject[])[0].Data as Dictionary<int, object>)[169]).Equals("Integer"))
                {
                    if (string.IsNullOrEmpty(((_data as TradingObject[])[0].Data as Dictionary<int, object>)[662].ToString()))
                    {
                        ActiveControl = txtSymbol;
                        txtSymbol.Focus();
                    }
                    else
                    {
                        ActiveControl = txtTotalQty;
                        txtTotalQty.SelectAll();
                    }
                }
            }
            catch
            {
                txtTotalQty.Focus();
                txtTotalQty.SelectAll();
            }

        }


        /// <summary>
        /// To Toggle between Order and Modify Order / Trade After finalize
        /// </summary>
        private void ToggleBetweenOrders(OrderEntryType ordertype)
        {
            // Setting AcceptButton makes Enter anywhere on the form press btnSubmit.
            this.Text = "Order Entry";
            this.AcceptButton = btnSubmit;
        }


        /// <summary>
        /// To register the texboxes to Key Press event
        /// </summary>
        private void RegisterTextBoxKeyPress()
        {
            // The numeric filter covers the code and both quantities, and the price filter covers
            // the four price-like boxes. The KeyDown handlers come from _orderEntryView, so this
            // throws if the view has not been created.
            txtCode.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtTotalQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtPrice.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            txtDisQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtTrigPrice.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            txtTrigPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            txtPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            txtDisQty.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);
            txtTotalQty.KeyDown += new KeyEventHandler(_orderEntryView.QunatityTextBox_KeyDown);
            txtMpLoPrice.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            txtMpLoPrice.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
            txtLTPChange.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            txtLTPChange.KeyDown += new KeyEventHandler(_orderEntryView.PriceTextBox_KeyDown);
        }

        /// <summary>
        /// To Initialize the data entry view of the form
        /// </summary>
        private void IntializeView(Action action, BuyOrSellType buyOrSell, object data)
        {
            try
            {
                var orderTypes = new TradeOrderType();
                // A new TradeOrderType is created on every call. The controls-changed event is
                // subscribed only when the view builds successfully.
                _orderEntryView = new DataEntryView(this, action, buyOrSell, orderTypes, data);
                _orderEntryView.OnEnableOrDisableControls += new DataEntryView.EnableDisableControlsDelegate(orderEntryView_OnEnableOrDisableControls);
            }
            catch (Exception ex)
            {
                // On failure the error is logged, and _orderEntryView keeps whatever value it had,
                // possibly null, so later binding calls on it would fail.
                ErrorLogger.HandleError(_strMessageString + ".IntializeView", ex, "3");
            }
        }

        /// <summary>
        /// Bind the controls for order entry
        /// </summary>
        private void OrderControlBinding()
        {
            // Each call binds a field key to a control; the optional name selects the list that
            // fills a combo. The keys here are the ones read back elsewhere, for example 381 for
            // the SPREAD check and 169 for the quantity.
            _orderEntryView.SetControls(323, toolStripOrderStatusLabel);
            _orderEntryView.SetControls(322, lblOrderBuySell);
            _orderEntryView.SetControls(164, cboExchange, "EXCHANGE");
            _orderEntryView.SetControls(623, cboOrderType, "MARKETSEGEMENTLIST");
            _orderEntryView.SetControls(166, txtCode);
            _orderEntryView.SetControls(167, txtSymbol);
            _orderEntryView.SetControls(168, txtSeries);
            _orderEntryView.SetControls(169, txtTotalQty);
            _orderEntryView.SetControls(170, txtPrice);
            _orderEntryView.SetControls(1811, txtMpLoPrice);
            // The pro/client list is chosen from the exchange text at binding time. Any exchange
            // other than NSE, including an empty one, gets the BSE list, and a later exchange
            // change does not rebind it.
            if (cboExchange.Text.Equals("NSE"))
            {
                _orderEntryView.SetControls(172, cboProCli, "PROCLI");
            }
            else
            {
                _orderEntryView.SetControls(172, cboProCli, "BSEPROCLI");
            }
            _orderEntryView.SetControls(174, txtClient);
            _orderEntryView.SetControls(176, txtDisQty);
            _orderEntryView.SetControls(177, cboProductType, "TRADINGACCOUNTS");
            _orderEntryView.SetControls(181, txtTrigPrice);
            _orderEntryView.SetControls(182, cboDelvType, "DELIVERYTYPES");
            _orderEntryView.SetControls(183, cboValidity, "PRODUCTTTYPES");
            _orderEntryView.SetControls(324, dtpOrderDateOrDay);
            _orderEntryView.SetControls(184, txtUserRemarks);
            _orderEntryView.SetControls(899, cboCategory, "ORDERCATEGORY");
            _orderEntryView.SetControls(916, cboType, "ORDERTYPELISTEQUITY");
            _orderEntryView.SetControls(178, txtAucNo);
            _orderEntryView.SetControls(180, cboCpBroker, "PARTICIPANTCLIENTS");
            _orderEntryView.SetControls(381, txtInstName, "INSTRUMENTNAME");
            _orderEntryView.SetControls(1301, lblMinQty);
            _orderEntryView.SetControls(1300, lblPriceFactor);
            _orderEntryView.SetControls(7009, chkCutOffAllowed);
            _orderEntryView.SetControls(10005, txtLTPChange);
            _orderEntryView.SetControls(10003, chkTrailingSL);

            // Refresh runs once after every control is bound, so the view can fill all of them in
            // one pass.
            _orderEntryView.Refresh();

        }

        /// <summary>
        /// To Submit an Order
        /// </summary>
        private void SubMitOrder()
        {
            try
            {
                // Submission goes through the view first. A modify order always closes the form,
                // detected by the title or the status label, and a new order closes it only when
                // AutoCloseOrderForm is set.
                _orderEntryView.SubmitOrder();
                if (Text.Contains("MODIFY PRODUCT ORDER") || toolStripOrderStatusLabel.Text.Contains("Modify Order"))
                {
                    Close();
                    return;
                }
                else if (PreferencesController.AutoCloseOrderForm)
                {
                    Close();
                    return;
                }
                // The advancing stop-loss fields are cleared only while the form stays open.
                if (ConfigurationService.AdvancingStopLoss)
                {
                    // Keys 10004, 10006 and 10005 are cleared in the view. txtLTPChange, which is
                    // bound to 10005, is also emptied directly.
                    _orderEntryView.SetKeyValues(10004, "");
                    _orderEntryView.SetKeyValues(10006, "");
                    _orderEntryView.SetKeyValues(10005, "");
                    txtLTPChange.Text = "";
                }
            }
            catch (Exception ex)
            {
                // An exception from submission is logged and the form stays open with its entries
                // intact, so the user can retry.
                ErrorLogger.HandleError(_strMessageString + ".SubMitOrder", ex, "1");
            }
        }
    }
}
