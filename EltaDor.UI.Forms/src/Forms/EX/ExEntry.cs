/*
 * Holds a single exercise ticket. On Load it builds a DataEntryView for the EXERCISECONFIRM order
 * type, binds each input control to a TradingObject column key, and refreshes the view. Submit
 * stamps the order category and hands the request to that view. Every handler, and the
 * ISecurityToolbar method AddScrip, works through this one view, so the view must exist before any
 * of them runs. In modify mode the form closes after a submit; otherwise it stays open for the
 * next request, and SetDataToForm can refill it from a repeat request.
 */
using System;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.EX
{
    /// <summary>
    /// Exercise entry: an option contract, quantity and client sent as an exercise request
    /// (order type EXERCISE) through a DataEntryView, as the derivative order form sends orders.
    /// </summary>
    public partial class ExEntry : BaseForm, ISecurityToolbar
    {
        /// <summary>
        /// This field is not readonly because SetDataToForm replaces it, and btnSubmit_Click reads
        /// it to decide whether to close the form.
        /// </summary>
        private Action _action;
        private readonly BuyOrSellType _buyOrSell;
        private readonly object _data;
        private DataEntryView _exEntryView;

        /// <summary>
        /// The constructor only stores the arguments; the view that uses them is built in
        /// ExEntry_Load, so nothing is bound until the form loads. Pressing Enter triggers Submit.
        /// </summary>
        public ExEntry(BuyOrSellType buyOrSell, Action action, object data)
        {
            InitializeComponent();
            _buyOrSell = buyOrSell;
            _action = action;
            _data = data;
            AcceptButton = btnSubmit;
        }

        private void ExEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // If the view cannot be built, the error is logged and Load stops with
                // _exEntryView still null, so no control gets bound.
                _exEntryView = new DataEntryView(this, _action, _buyOrSell, TradeOrderType.EXERCISECONFIRM, _data);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ExEntry.Load", ex, "3");
                return;
            }
            // Field keys as bound in DerivativeOrderEntry.
            _exEntryView.SetControls(TradingObject.COLUMNDEFID_ORDERSTATUS, toolStripStatusLabel);
            _exEntryView.SetControls(TradingObject.COLUMNDEFID_TRADE_EXCHANGE, cboExchange, "EXCHANGE");
            _exEntryView.SetControls(TradingObject.COLUMNDEFID_INSTRUMENTNAME, txtInstrumentName);
            _exEntryView.SetControls(TradingObject.COLUMNDEFID_SYMBOL, txtSymbol);
            _exEntryView.SetControls(TradingObject.COLUMNDEFID_EXPIRYDATE, cboExpiryDate, "EXPIRYDATE");
            _exEntryView.SetControls(TradingObject.COLUMNDEFID_STRIKEPRICE, cboStrikePrice, "STRIKEPRICE");
            _exEntryView.SetControls(TradingObject.COLUMNDEFID_OPTIONTYPE, cboOptionType, "OPTIONTYPE");
            _exEntryView.SetControls(TradingObject.COLUMNDEFID_TRADE_TOTALQTY, txtQuantity);
            _exEntryView.SetControls(TradingObject.COLUMNDEFID_PROCLI, cboProCli, "PROCLI");
            _exEntryView.SetControls(TradingObject.COLUMNDEFID_TRADE_CLIENTCODE, txtClient);
            _exEntryView.SetControls(TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT, cboTradingAccount, "TRADINGACCOUNTS");
            _exEntryView.SetControls(TradingObject.COLUMNDEFID_TRADE_EXERCISETYPE, cboExType, "EXTYPE");
            // Refresh runs only after every control has been bound to its key.
            _exEntryView.Refresh();
            txtQuantity.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtQuantity.KeyDown += _exEntryView.QunatityTextBox_KeyDown;
            // Both ModifyOrder and Modify count as modify; for example, a form opened with
            // Action.Modify is titled "Exercise Entry - Modify".
            Text = _action.Equals(Action.ModifyOrder) || _action.Equals(Action.Modify) ? "Exercise Entry - Modify" : "Exercise Entry";
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // A guest login is stopped before focus moves or any value is set.
            if (ConfigurationService.isGuestLogin)
            {
                CommonUtility.ShowMessage("Guest User does not have Order Permission.");
                return;
            }
            // Focus moves forward first, so the control being edited loses it before the values
            // are sent.
            Select(true, true);
            try
            {
                // An exercise carries no price: it goes as a market order, priced 0.
                _exEntryView.SetValue(TradingObject.COLUMNDEFID_ORDERCATEGORY, "MO");
                _exEntryView.SubmitOrder();
                // A modify closes the form after sending, while a new entry leaves it open for the
                // next request. If SubmitOrder throws, the error is logged and the form stays open
                // either way.
                if (_action.Equals(Action.ModifyOrder) || _action.Equals(Action.Modify))
                    Close();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ExEntry.Submit", ex, "1");
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            _exEntryView.Clear();
        }

        private void ExEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The null check covers a Load in which building the view failed.
            if (_exEntryView != null)
                _exEntryView.Dispose();
        }

        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            _exEntryView.AddScrip(sourceName, scripCode, umc, shortName, longName);
        }

        /// <summary>
        /// Applies a repeat request to the open form: only the first row of the array is used.
        /// </summary>
        public void SetDataToForm(BuyOrSellType buyOrSell, object data, Action action, string sender)
        {
            // The new action decides whether a later Submit closes the form; the title set in Load
            // is not changed.
            _action = action;
            // data must be a TradingObject[]. A null or empty array leaves the fields as they are;
            // with three rows, only row 0 is applied.
            if (data != null && ((TradingObject[])data).Length > 0)
                _exEntryView.SetValue(((TradingObject[])data)[0]);
            // Focus goes to quantity whether or not any values were applied.
            txtQuantity.Focus();
        }
    }
}
