/*
 * Every field and button goes through a DataEntryView. The constructor stores the side, action and
 * initial data and applies the customization. The Load handler builds the view and binds each
 * control to a numeric field key. Submit, clear, repeat and scrip requests all go to that view.
 * The view reports side changes through its enable/disable event, which updates isSell and the
 * captions. The view exists only after Load, so AddScrip, SetDataToForm and the button handlers
 * depend on Load having run. The view is disposed when the form closes.
 */
using System;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.Framework.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Equity fast order form: one line of equity order fields, submitted through a DataEntryView
    /// like OrderEntry.
    /// </summary>
    public partial class EquityFastOrder : BaseForm, ISecurityToolbar
    {
        /// <summary>
        /// Replaced by SetDataToForm. When it is Modify, a successful submit closes the form.
        /// </summary>
        private Action _action;
        /// <summary>
        /// Starts from the constructor argument and is updated from the view's enable/disable
        /// event.
        /// </summary>
        private BuyOrSellType _buyOrSell;
        /// <summary>
        /// Initial data handed to the view in Load. When it is not null, focus starts on the
        /// quantity box.
        /// </summary>
        private readonly object _data;
        private DataEntryView _orderEntryView;
        private string _buySellCaption = string.Empty;
        /// <summary>
        /// Prefix for error-log locations. For example, ".Load" is appended to give
        /// "Forms.Orders.EquityFastOrder.Load".
        /// </summary>
        private readonly string _strMessageString = "Forms.Orders.EquityFastOrder";

        /// <summary>
        /// Opens a buy form in add-order mode with no preloaded data.
        /// </summary>
        public EquityFastOrder() : this(BuyOrSellType.Buy, OrderEntryType.FastEquityOrderEntry, Action.AddOrder, null) { }

        public EquityFastOrder(BuyOrSellType buyOrSell, OrderEntryType orderEntryType, Action action, object data)
        {
            InitializeComponent();
            _buyOrSell = buyOrSell;
            _action = action;
            _data = data;
            // Pressing Enter in the form runs btnSubmit_Click.
            AcceptButton = btnSubmit;
            // Customization is keyed by the order entry type name, as in DerivativeFastOrder.
            formCustomize(orderEntryType.ToString(), true);
        }

        private void EquityFastOrder_Load(object sender, EventArgs e)
        {
            try
            {
                // Each load builds a new view with a fresh TradeOrderType, bound to this form's
                // action, side and data.
                _orderEntryView = new DataEntryView(this, _action, _buyOrSell, new TradeOrderType(), _data);
                _orderEntryView.OnEnableOrDisableControls += orderEntryView_OnEnableOrDisableControls;
            }
            catch (Exception ex)
            {
                // When the view cannot be built, the error is logged and all control binding below
                // is skipped.
                ErrorLogger.HandleError(_strMessageString + ".Load", ex, "3");
                return;
            }
            // Field keys as bound in OrderEntry.
            _orderEntryView.SetControls(323, toolStripOrderStatusLabel);
            _orderEntryView.SetControls(322, lblOrderBuySell);
            _orderEntryView.SetControls(164, cboExchange, "EXCHANGE");
            _orderEntryView.SetControls(166, txtCode);
            _orderEntryView.SetControls(167, txtSymbol);
            _orderEntryView.SetControls(168, txtSeries);
            _orderEntryView.SetControls(169, txtTotalQty);
            _orderEntryView.SetControls(170, txtPrice);
            // The Pro/Cli list is chosen from the exchange text at load time. "NSE" gives "PROCLI"
            // and any other text gives "BSEPROCLI". It is not chosen again when the exchange
            // changes later.
            _orderEntryView.SetControls(172, cboProCli, cboExchange.Text.Equals("NSE") ? "PROCLI" : "BSEPROCLI");
            _orderEntryView.SetControls(174, txtClient);
            _orderEntryView.SetControls(177, cboProductType, "TRADINGACCOUNTS");
            _orderEntryView.Refresh();

            txtCode.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtTotalQty.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtPrice.KeyPress += CommonUtility.EQAndDerPriceTextBox_KeyPress;
            // These key handlers belong to the view, so they can only be attached after it exists.
            txtTotalQty.KeyDown += _orderEntryView.QunatityTextBox_KeyDown;
            txtPrice.KeyDown += _orderEntryView.PriceTextBox_KeyDown;

            // Arbitrage dealers always trade as CLI under their own client code.
            if (EltaDorApplication.DealerInfo.IsArbitrage)
            {
                cboProCli.Enabled = false;
                txtClient.Enabled = false;
                cboProCli.Text = "CLI";
                txtClient.Text = EltaDorApplication.DealerInfo.ClientCode;
            }
            SetCaption(_buyOrSell);
            // With preloaded data, the user starts at the quantity.
            if (_data != null)
                txtTotalQty.Focus();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (ConfigurationService.isGuestLogin)
            {
                CommonUtility.ShowMessage("Guest User does not have Order Permission.");
                return;
            }
            // Moves focus on so the field being edited is committed before the rules read it.
            Select(true, true);
            // When the rules fail, nothing is submitted and the form stays open.
            if (!_orderEntryView.RunRulesSuccessFully())
                return;
            try
            {
                _orderEntryView.SubmitOrder();
                // The form stays open after a new order unless the auto-close preference is set.
                // An exception from SubmitOrder is logged and also leaves the form open.
                if (_action.Equals(Action.Modify) || PreferencesController.AutoCloseOrderForm)
                    Close();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(_strMessageString + ".SubMitOrder", ex, "1");
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            _orderEntryView.Clear();
        }

        private void orderEntryView_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
        {
            // Copies the view's side back into the form so the caption and colours follow it.
            _buyOrSell = _orderEntryView.BuyOrSell.Equals(BuyOrSellType.Sell) ? BuyOrSellType.Sell : BuyOrSellType.Buy;
            isSell = _buyOrSell == BuyOrSellType.Sell;
            SetCaption(_buyOrSell);
        }

        private void EquityFastOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The view is null here when its construction in Load failed.
            if (_orderEntryView != null)
                _orderEntryView.Dispose();
        }

        private void SetCaption(BuyOrSellType buyOrSell)
        {
            // For example, Sell gives the button text "SELL" and the title "Equity Fast Order
            // Entry (SELL)".
            _buySellCaption = buyOrSell == BuyOrSellType.Sell ? "SELL" : "BUY";
            btnSubmit.Text = _buySellCaption;
            Text = "Equity Fast Order Entry (" + _buySellCaption + ")";
        }

        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            _orderEntryView.AddScrip(sourceName, scripCode, umc, shortName, longName);
        }

        /// <summary>
        /// Applies a repeat request to the open form: only the first row of the array is used.
        /// </summary>
        public void SetDataToForm(BuyOrSellType buyOrSell, object data, Action action, string sender)
        {
            _action = action;
            // The data must be a TradingObject array, or the cast throws. Only its first element
            // is loaded.
            if (data != null && ((TradingObject[])data).Length > 0)
            {
                _orderEntryView.SetValue(((TradingObject[])data)[0]);
                txtTotalQty.Focus();
                txtTotalQty.SelectAll();
            }
            // The caption follows buyOrSell even when no data is loaded, but _buyOrSell itself is
            // not changed here.
            SetCaption(buyOrSell);
        }
    }
}
