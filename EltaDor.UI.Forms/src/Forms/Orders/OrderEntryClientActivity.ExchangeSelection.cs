/*
 * Keeps the order entry form in step with the chosen exchange, buy or sell side and the symbol or
 * client being typed. The exchange handler stops the refresh timer, looks up the instrument again
 * on the checked exchange when an ISIN code is held, and rewrites symbol fields, trading-object
 * keys, label styling and the custodian list. It then restarts the timer almost at once. Focus
 * handlers move the white highlight to the checked exchange button. FetchAllDetail turns symbol
 * and client changes into filter strings for the companion dashboard forms, using _prevsymbol and
 * _prevClientCode to skip repeats.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.Framework.Trading;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Utility;
using EltaDor.Framework.Views;
using EltaDor.DAL;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.View;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Services;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.Framework;
using Action = EltaDor.Utility.Enums.Action;
using static EltaDor.Utility.Enums;
using EltaDor.Framework.Interfaces;
namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderEntryClientActivity : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
      #region variableDeclaration
      
        #endregion
        
        #region Events

        /// <summary>
        /// Branches on which of the NSE, BSE or OFSNSE radio buttons is checked, not on sender, so
        /// the same steps apply whichever button changed.
        /// </summary>
        private void rdbNSE_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                BestPriceExecution = string.Empty;
                // Keeps only the title text before the first '*', so "Order Entry * X" becomes
                // "Order Entry"; a title with no '*' is just trimmed.
                this.Text = this.Text.Split('*')[0].Trim();
                //Added for SmartsearchOff in SecurityToolBar
                if (AddScripFromSecurityToolBar)
                {
                    // Clearing the flag lets the next exchange change run in full. The return
                    // leaves the method entirely, so the timer restart after the catch block is
                    // skipped as well.
                    AddScripFromSecurityToolBar = false;
                    return;
                }

                //To stop Timer while changing Exchange
                tmr.Enabled = false;
                // The timer stays stopped through all the updates below and is restarted only at
                // the end of the method.
                tmr.Stop();

                if (!string.IsNullOrEmpty(ISINCode))
                {
                    ExternalFields scripDetail = null;

                    //Added for fecthing data based on ISIN Code
                    if (rdbNSE.Checked)
                    {
                        // Looks up the same ISIN on the newly checked exchange, so one instrument
                        // resolves to that exchange's own short name, series and token.
                        scripDetail = LookUpService.GetLookUpValue("NSE", "E", null, ISINCode, null, null, "",
                            null, null, null, null, true);
                    }
                    else
                    {
                        scripDetail = LookUpService.GetLookUpValue("BSE", "E", null, ISINCode, null, null, "",
                           null, null, null, null, true);
                    }

                    if (scripDetail != null)
                    {
                        // Price and display fields are reset only when the looked-up short name
                        // differs from TmSymbol. When it matches, the current price and labels are
                        // kept.
                        if (!scripDetail.GetFieldValue("ShortName").ToString().Equals(TmSymbol))
                        {
                            TmSymbol = scripDetail.GetFieldValue("ShortName").ToString();

                            txtPrice.Text = "0.00";

                            lbldpr.Text = "";
                            lblDayHighLow.Text = "";
                            // The '&' makes the next letter the label's keyboard access key in
                            // WinForms, so the reset restores the Alt shortcuts.
                            lblNSE.Text = "&NSE";
                            lblBSE.Text = "&BSE";
                            txtSeries.Text = string.Empty;
                            txtCode.Text = string.Empty;
                            _Scrip = string.Empty;
                        }

                        if (rdbNSE.Checked)
                            NSESymbol = scripDetail.GetFieldValue("ShortName").ToString();
                        else
                            BSESymbol = scripDetail.GetFieldValue("ShortName").ToString();

                        // Key 167 gets the short name with hyphens removed and trimmed, so
                        // "ABC-EQ" is stored as "ABCEQ". Keys 168 and 166 take the series and
                        // token as they come.
                        _orderEntryView.SetkeyValuetradingObject(167, scripDetail.GetFieldValue("ShortName").ToString().Replace("-", "").Trim());
                        _orderEntryView.SetkeyValuetradingObject(168, scripDetail.GetFieldValue("Series").ToString());
                        _orderEntryView.SetkeyValuetradingObject(166, scripDetail.GetFieldValue("Token").ToString());
                        txtCode.Text = scripDetail.GetFieldValue("Token").ToString();
                    }
                }
                // The quantity is read before the exchange branches so it can be written back to
                // the box and the trading object once they finish.
                string qty = txtTotalQty.Text;
                if (rdbNSE.Checked)
                {
                    // The symbol autocomplete list is rebuilt only for a new order with smart
                    // search on. cboExchange is set first, so the list comes from the newly
                    // checked exchange.
                    TmExchange = "NSE";
                    cboExchange.Text = "NSE";
                    // The autocomplete list is rebuilt only when _data is set, the key 323 value
                    // of its first TradingObject reads "New Order" and the action is NEW. An edit
                    // or modify order keeps its existing list.
                    if (cboExchange.Text.Equals("NSE") && PreferencesController.IsSmartSearchOn && _data != null && ((TradingObject[])_data)[0].GetValue(323).ToString().Equals("New Order") && _action.Equals(EltaDor.Utility.Enums.Action.NEW))
                    {
                        _orderEntryView.SetAutoCompleteForSymbol(167, cboExchange.Text.Trim(), txtInstName.Text.Trim());
                    }
                    rdbNSE.BackColor = Color.White;
                    if (_buyOrSell.Equals(BuyOrSellType.BUY))
                    {
                        lblNSE.ForeColor = Color.White;
                    }
                    else
                    {
                        lblNSE.ForeColor = Color.White;
                    }
                    // The selected exchange label is underlined and the other set back to regular,
                    // so the checked exchange stays visible after focus moves on.
                    lblNSE.Font = new Font("Microsoft Sans Serif", 8.5f, FontStyle.Underline, GraphicsUnit.Point, (((byte)(0))));
                    lblBSE.Font = new Font("Microsoft Sans Serif", 8.5f, FontStyle.Regular, GraphicsUnit.Point, (((byte)(0))));
                    rdbBSE.BackColor = Color.Transparent;
                    lblBSE.ForeColor = Color.Yellow;
                    TmSymbol = txtSymbol.Text;
                    TmSeries = txtSeries.Text;
                    // The custodian list depends on both the client and the exchange, so it is
                    // refilled here. The counterparty broker is then read back from view key 180.
                    _orderEntryView.FillCustodianNameList(txtClient.Text, cboExchange.Text.Trim());
                    cboCpBroker.Text = Convert.ToString(_orderEntryView.GetValue(180));
                    txtTotalQty.Focus();
                }
                else if (rdbBSE.Checked)
                {
                    //Added for Refreshing AutoCompleted symbolList if SmartSearch is on.
                    TmExchange = "BSE";
                    cboExchange.Text = "BSE";
                    if (cboExchange.Text.Equals("BSE") && PreferencesController.IsSmartSearchOn && _data != null && ((TradingObject[])_data)[0].GetValue(323).ToString().Equals("New Order") && _action.Equals(EltaDor.Utility.Enums.Action.NEW))
                    {
                        _orderEntryView.SetAutoCompleteForSymbol(167, cboExchange.Text.Trim(), txtInstName.Text.Trim());
                    }
                    rdbBSE.BackColor = Color.White;
                    if (_buyOrSell.Equals(BuyOrSellType.BUY))
                    {
                        lblBSE.ForeColor = Color.White;
                    }
                    else
                    {
                        lblBSE.ForeColor = Color.White;
                    }
                    lblBSE.Font = new Font("Microsoft Sans Serif", 8.5f, FontStyle.Underline, GraphicsUnit.Point, (((byte)(0))));
                    lblNSE.Font = new Font("Microsoft Sans Serif", 8.5f, FontStyle.Regular, GraphicsUnit.Point, (((byte)(0))));
                    rdbNSE.BackColor = Color.Transparent;
                    lblNSE.ForeColor = Color.Yellow;
                    TmSymbol = txtSymbol.Text;
                    // Unlike the NSE branch, which copies txtSeries, the BSE branch clears
                    // TmSeries.
                    TmSeries = string.Empty;
                    _orderEntryView.FillCustodianNameList(txtClient.Text, cboExchange.Text.Trim());
                    cboCpBroker.Text = Convert.ToString(_orderEntryView.GetValue(180));
                    txtTotalQty.Focus();
                }
                else if (rdbOFSNSE.Checked)
                {
                    // OFSNSE only sets the exchange combo; no symbol, style or custodian update
                    // happens for it.
                    cboExchange.Text = "OFSNSE";
                }
                // A non-numeric quantity throws here; the timer is still restarted below.
                if (!string.IsNullOrEmpty(qty) && Convert.ToInt32(qty) > 1)
                {

                    // For example, "5" is written back to the box and to keys 169 and 868. An
                    // empty box or a value of 1 or less leaves them as they are.
                    txtTotalQty.Text = qty;
                    _orderEntryView.SetkeyValuetradingObject(169, qty);
                    _orderEntryView.SetkeyValuetradingObject(868, qty);
                }
                txtTotalQty.Select();
            }
            catch
            {
            }
            // These lines sit after the catch, so they run even when the body threw. With a 1 ms
            // interval the next tick comes almost immediately and picks up the flags.
            getdpr = true;
            _pricechange = true;
            tmr.Interval = 1;
            tmr.Start();
        }

        /// <summary>
        /// Shift held while leaving the type combo, which happens on Shift+Tab, sends focus back to
        /// the checked exchange button, but only while the combined price panel is shown.
        /// </summary>
        private void cboType_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Control.ModifierKeys.Equals(Keys.Shift) && pnlCombinedPrice.Visible)
                {
                    if (rdbNSE.Checked)
                    {
                        rdbNSE.BackColor = Color.White;
                        rdbBSE.BackColor = Color.Transparent;
                        // The highlight is set here and not left to the Enter handler, so it shows
                        // even if focus lands elsewhere.
                        rdbNSE.Focus();
                    }
                    else
                    {
                        rdbBSE.BackColor = Color.White;
                        rdbNSE.BackColor = Color.Transparent;
                        rdbBSE.Focus();
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// The counterpart of cboType_Leave for forward movement without Shift. Any state other
        /// than NSE checked, OFSNSE included, sends focus to rdbBSE.
        /// </summary>
        private void toolStripOrderStatusLabel_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!Control.ModifierKeys.Equals(Keys.Shift) && pnlCombinedPrice.Visible)
                {
                    if (rdbNSE.Checked)
                    {

                        rdbNSE.Focus();

                    }
                    else
                    {
                        rdbBSE.Focus();

                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The Leave and Enter handlers together keep the white background only on the exchange
        /// button that has focus.
        /// </summary>
        private void rdbNSE_Leave(object sender, EventArgs e)
        {
            try
            {
                rdbNSE.BackColor = Color.Transparent;
            }
            catch
            {

            }
        }

        private void rdbBSE_Leave(object sender, EventArgs e)
        {
            try
            {
                rdbBSE.BackColor = Color.Transparent;
            }
            catch
            {

            }
        }

        private void rdbNSE_Enter(object sender, EventArgs e)
        {
            try
            {
                rdbNSE.BackColor = Color.White;
                rdbBSE.BackColor = Color.Transparent;
            }
            catch
            {

            }
        }

        private void rdbBSE_Enter(object sender, EventArgs e)
        {
            try
            {
                rdbBSE.BackColor = Color.White;
                rdbNSE.BackColor = Color.Transparent;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Picks the side from the sender's name alone, not its Checked value; any sender other
        /// than "rdbSell" is treated as buy.
        /// </summary>
        private void BuySellRadio_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (((RadioButton)sender).Name.Equals("rdbSell"))
                {
                    isSell = true;
                    _buyOrSell = BuyOrSellType.SELL;
                    // The side goes into the view under two keys: the word under 322 and the
                    // one-letter code under 616.
                    _orderEntryView.SetValue(322, "SELL");
                    _orderEntryView.SetKeyValues(616, "S");
                    btnSubmit.Text = "SELL";
                    BuySellCaption = "SELL";
                    // Dark red marks a sell panel and dark blue marks a buy panel; applyColor then
                    // styles the rest of the form for the order entry type.
                    pnlCombinedPrice.BackColor = Color.FromArgb(125, 25, 25);
                    applyColor(OrderEntryType.ToString());
                }
                else
                {
                    isSell = false;
                    _buyOrSell = BuyOrSellType.BUY;
                    _orderEntryView.SetValue(322, "BUY");
                    _orderEntryView.SetKeyValues(616, "B");
                    btnSubmit.Text = "BUY";
                    BuySellCaption = "BUY";
                    pnlCombinedPrice.BackColor = Color.FromArgb(25, 25, 125);
                    applyColor(OrderEntryType.ToString());
                }

            }
            catch
            {

            }
        }
        /// <summary>
        /// Function for fecthing details while selection symbol/Clientcode changed
        /// </summary>
        private void FetchAllDetail(string callFrom)
        {
            try
            {

                // Only "Symbol" and "Client" are handled; any other callFrom value does nothing.
                if (callFrom.Equals("Symbol"))
                {
                    string _Symbol = string.Empty;

                    // A symbol such as "ABC-EQ" gives "ABC", the part before the first '-'. Text
                    // such as "X~Y" gives "Y", the part after the first '~'. Anything else is used
                    // whole.
                    if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split('-').Length > 1)
                    {
                        txtSymbol.Text.Split('-');
                        _Symbol = txtSymbol.Text.Split('-')[0];
                    }

                    else if (txtSymbol.Text.Contains("~") && txtSymbol.Text.Split('~').Length > 1)
                    {
                        txtSymbol.Text.Split('~');
                        _Symbol = txtSymbol.Text.Split('~')[1];
                    }
                    else
                    { _Symbol = txtSymbol.Text; }
                    // The same symbol as last time returns early and leaves every filter as it is.
                    // An empty symbol also returns while _prevsymbol is still at its initial "".
                    if (_prevsymbol.Equals(_Symbol))
                    {

                        return;
                    }
                    else
                    {
                        _prevsymbol = _Symbol;
                        objCombinedDepth.SetFilterfromDashboard(_Symbol);
                        // With a client known, the order book, trades and net position are
                        // filtered on client and symbol together; otherwise they are filtered on
                        // symbol only.
                        if (!string.IsNullOrEmpty(client))
                        {
                            objOrdersBookForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "' and Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                            objTradesForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "' and Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                            objNetPositionIntegratedForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "' and Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                        }
                        else
                        {
                            objOrdersBookForm.SetFilterFromOrderEntryDashboard(" Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                            objTradesForm.SetFilterFromOrderEntryDashboard(" Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                            objNetPositionIntegratedForm.SetFilterFromOrderEntryDashboard(" Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                        }


                    }

                }
                else if (callFrom.Equals("Client"))
                {
                    // The client code is the text before the first '-', so "C001-Name" gives
                    // "C001". Split always returns at least one element, even for empty text.
                    client = txtClient.Text.Split('-')[0].ToString();
                    if (_prevClientCode.Equals(client))
                    {
                        return;
                    }
                    else
                    {
                        _prevClientCode = client;
                        // An empty _prevsymbol means no symbol has been picked yet, so the three
                        // grids are filtered on client alone.
                        if (!string.IsNullOrEmpty(_prevsymbol))
                        {
                            objOrdersBookForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "' and Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                            objTradesForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "' and Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                            objNetPositionIntegratedForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "' and Symbol='" + EscapeFilterValue(_prevsymbol) + "'");
                        }
                        else
                        {
                            objOrdersBookForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "'");
                            objTradesForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "'");
                            objNetPositionIntegratedForm.SetFilterFromOrderEntryDashboard(" clientcode='" + EscapeFilterValue(client) + "'");
                        }
                        // Margin, DP holding and message log filters depend on the client only, so
                        // they are refreshed here and not on symbol changes.
                        objClientMarginReportForm.SetFilterFromDashboard(client);
                        objDPHoldingReport.SetFilterFromDashboard(client);
                        objMessageLog.SetFilterFromDashboard(client);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted literal of the filter
        /// expression; for example, O'NEIL becomes O''NEIL. Null is returned as null and turns into
        /// empty text when concatenated.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

        #region component




        /// <summary>
        /// The designer-created components are disposed only on an explicit dispose; base.Dispose
        /// runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {

                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion


        string _prevClientCode = "Initial", _prevsymbol = "";
    }
}
