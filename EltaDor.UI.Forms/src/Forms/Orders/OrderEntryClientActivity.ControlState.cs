/*
 * Keeps an order entry form's controls in step with its order entry view and loads orders or
 * scrips into it. The view raises orderEntryView_OnEnableOrDisableControls with a column id after
 * a field changes. The handler lays controls out by exchange, moves focus by preference flags and
 * the one-shot IsPricetab, IsDisQtytab and IsClienttab flags, then sets the caption, title and the
 * NSE/BSE choice. SetDataToForm and AddScrip push data into the view, which raises those
 * notifications, and then record TmSymbol, TmExchange and TmSeries. Both arm getdpr and the timer
 * tmr, and both share the _buyOrSell/isSell pair with the handler.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using EltaDor.UI.Forms.Base;
using System.Linq;
using System.Windows.Forms;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.Utility;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.Framework;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using System.ComponentModel.Design;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;
using System.Xml.XPath;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Represents class for orderEntry/shortSell/modifyOrder.
    /// </summary>
    public partial class OrderEntryClientActivity : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        #region Public Method
        /// <summary>
        /// Handles the OnEnableOrDisableControls event of the order entry view.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EltaDor.Framework.Views.EnableDisableEventArgs"/> instance containing the event data.</param>
        private void orderEntryView_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
        {
            // A -1 notification sent while IsRefreshfromOrderForm is set takes a short path. It
            // records the current symbol, exchange and series, arms getdpr, syncs buy/sell and
            // returns before any layout, focus or title work.
            if (_orderEntryView.IsRefreshfromOrderForm == true && (e.ColumnDefinationID).Equals(-1))
            {
                // Same pairing as in AddScrip and SetDataToForm: set the getdpr flag and drop the
                // timer interval to 1.0.
                getdpr = true;
                tmr.Interval = 1.0;
                TmSymbol = txtSymbol.Text;
                TmExchange = cboExchange.Text;
                // Only NSE refreshes TmSeries; for any other exchange TmSeries keeps whatever
                // value an earlier call left there.
                if (TmExchange.ToString().Equals("NSE"))
                {
                    TmSeries = txtSeries.Text;
                }
                // Clearing the flag here means only this one notification takes the short path;
                // the next one runs the full handler below.
                _orderEntryView.IsRefreshfromOrderForm = false;
                if ((_orderEntryView.BuyOrSell).Equals(BuyOrSellType.Sell))
                {
                    isSell = true;
                    _buyOrSell = BuyOrSellType.Sell;
                }
                else
                {
                    isSell = false;
                    _buyOrSell = BuyOrSellType.Buy;
                }
                return;
            }

            #region Enabling

            // The exchange text is upper-cased and trimmed here, so NSE and BSE share the wider
            // layout with the market label and every other exchange gets the narrower one.
            switch (cboExchange.Text.ToUpper().Trim())
            {
                case "NSE":
                case "BSE":
                    lblMarket.Visible = true;
                    // Example: for NSE the price box sits at x=559, the client box is 160 wide and
                    // takes 21 characters, and total quantity takes 8 digits. For any other
                    // exchange these are x=479, 155 wide, 20 characters and 9 digits.
                    lblSeries.Location = new Point(467, 4);
                    txtSeries.Location = new Point(473, 21);
                    lblTotalQty.Location = new Point(504, 5);
                    txtTotalQty.Location = new Point(498, 21);
                    lblPrice.Location = new Point(557, 4);
                    txtPrice.Location = new Point(559, 21);

                    lblMarket.Location = new Point(586, 4);

                    lblTrigPrice.Location = new Point(641, 5);
                    txtTrigPrice.Location = new Point(630, 21);

                    lblPro.Location = new Point(703, 4);
                    cboProCli.Location = new Point(691, 21);
                    lblClient.Location = new Point(770, 4);
                    chkTrailingSL.Location = new Point(813, 3);
                    lblSmartStopLoss.Location = new Point(827, 4);
                    txtClient.Location = new Point(747, 21);
                    txtClient.Width = 160;
                    txtClient.MaxLength = 21;
                    txtSymbol.Size = new Size(195, 21);
                    txtTotalQty.MaxLength = 8;
                    break;
                default:
                    lblMarket.Visible = false;
                    lblSeries.Location = new Point(385, 4);
                    txtSeries.Location = new Point(393, 21);
                    lblTotalQty.Location = new Point(425, 5);
                    txtTotalQty.Location = new Point(418, 21);
                    lblPrice.Location = new Point(500, 4);
                    txtPrice.Location = new Point(479, 21);

                    lblTrigPrice.Location = new Point(555, 5);
                    txtTrigPrice.Location = new Point(550, 21);
                    lblPro.Location = new Point(625, 4);
                    cboProCli.Location = new Point(611, 21);
                    lblClient.Location = new Point(705, 4);
                    txtClient.Location = new Point(667, 21);
                    txtClient.Width = 155;
                    txtClient.MaxLength = 20;
                    txtSymbol.Size = new Size(115, 21);
                    txtTotalQty.MaxLength = 9;
                    break;
            }
            #endregion

            // Only column 170 has a case; any other id skips this switch.
            switch (e.ColumnDefinationID)
            {
                case 170:
                    {
                        // Focus is moved only on a forward Tab; with Shift held the default
                        // reverse tab order is left alone.
                        if (Control.ModifierKeys != Keys.Shift)
                        {
                            // This branch applies when the skip-client preference for the current
                            // exchange is on. The else-if chain below stops at the first match:
                            // disclose-quantity rules come first, then retain-last-client rules.
                            // Every rule needs a non-empty client.
                            if ((cboExchange.Text.ToUpper().Equals("NSE") && PreferencesController.IsSkipClientforRetainlastClient_ForNSEEQ) || (cboExchange.Text.ToUpper().Equals("BSE") && PreferencesController.IsSkipClientforRetainlastClient_ForBSEEQ))
                            {
                                // With disclose quantity on and the client filled, focus goes to
                                // the disclosed-quantity box if it is enabled. Otherwise it goes
                                // to validity when skip-tab is set and to product type when it is
                                // not.
                                if (PreferencesController.IsDiscloseQty_ForNSEEQ && cboExchange.Text.Equals("NSE") && !string.IsNullOrEmpty(txtClient.Text) && txtDisQty.Enabled)
                                {
                                    txtDisQty.Focus();
                                }
                                else if (PreferencesController.IsDiscloseQty_ForNSEEQ && cboExchange.Text.Equals("NSE") && !string.IsNullOrEmpty(txtClient.Text) && !txtDisQty.Enabled)
                                {
                                    if (PreferencesController.IsSkipTabRequired_NSEEQ && !txtDisQty.Enabled)
                                        cboValidity.Focus();
                                    else
                                        cboProductType.Focus();
                                }
                                else if (PreferencesController.IsDiscloseQty_ForBSEEQ && cboExchange.Text.Equals("BSE") && !string.IsNullOrEmpty(txtClient.Text) && txtDisQty.Enabled)
                                {
                                    txtDisQty.Focus();
                                }
                                else if (PreferencesController.IsDiscloseQty_ForBSEEQ && cboExchange.Text.Equals("BSE") && !string.IsNullOrEmpty(txtClient.Text) && !txtDisQty.Enabled)
                                {
                                    if (PreferencesController.IsSkipTabRequired_BSEEQ && !txtDisQty.Enabled)
                                        cboValidity.Focus();
                                    else
                                        cboProductType.Focus();
                                }
                                else if (PreferencesController.IsRetainLastClientID_ForNSEEQ && !PreferencesController.IsDiscloseQty_ForNSEEQ && cboExchange.Text.Equals("NSE") && !string.IsNullOrEmpty(txtClient.Text))
                                {
                                    // Retain-last-client without disclose quantity: skip-tab jumps
                                    // to an enabled disclosed-quantity box; otherwise focus lands
                                    // on product type.
                                    if (PreferencesController.IsSkipTabRequired_NSEEQ && txtDisQty.Enabled)
                                        txtDisQty.Focus();
                                    else
                                        cboProductType.Focus();
                                }
                                else if (PreferencesController.IsRetainLastClientID_ForBSEEQ && !PreferencesController.IsDiscloseQty_ForBSEEQ && cboExchange.Text.Equals("BSE") && !string.IsNullOrEmpty(txtClient.Text))
                                {
                                    if (PreferencesController.IsSkipTabRequired_BSEEQ && txtDisQty.Enabled)
                                        txtDisQty.Focus();
                                    else
                                        cboProductType.Focus();
                                }
                            }
                            else if (IsPricetab && !string.IsNullOrEmpty(txtClient.Text))
                            {
                                if (((cboExchange.Text.ToUpper().Equals("NSE") && PreferencesController.IsSkipTabRequired_NSEEQ) || (cboExchange.Text.ToUpper().Equals("BSE") && PreferencesController.IsSkipTabRequired_BSEEQ)) && txtDisQty.Enabled)
                                {
                                    txtDisQty.Focus();
                                    // IsPricetab is cleared only when focus actually moved, so it
                                    // stays set for a later notification if the conditions did not
                                    // hold.
                                    IsPricetab = false;
                                }
                            }
                        }
                    }
                    break;
            }

            // IsDisQtytab is acted on only for column 176 without Shift. Any other notification
            // leaves the flag pending.
            if (IsDisQtytab)
            {
                if ((e.ColumnDefinationID).Equals(176) && Control.ModifierKeys != Keys.Shift)
                {
                    // Because && binds tighter than ||, this reads as (NSE and NSE skip-tab) or
                    // (BSE and BSE skip-tab).
                    if (cboExchange.Text.ToUpper().Equals("NSE") && PreferencesController.IsSkipTabRequired_NSEEQ || (cboExchange.Text.ToUpper().Equals("BSE") && PreferencesController.IsSkipTabRequired_BSEEQ))
                    {
                        // Any exception raised while reading the dealer's trading account list is
                        // discarded, and focus stays where it was.
                        try
                        {
                            string[] tradingAccount = null;

                            if (_buyOrSell.Equals(BuyOrSellType.Buy))
                            {
                                // Example: on NSE the list is read under the key "NSE#EQUITY". If
                                // product type text "X" has an entry "X,DEL", a buy goes to
                                // delivery type; otherwise it goes to validity. An empty list
                                // leaves focus unchanged, and a sell always goes to validity.
                                if (EltaDorApplication.DealerInfo.TradingAccountExchangeList[cboExchange.Text + "#EQUITY"].Length > 0)
                                {
                                    tradingAccount = EltaDorApplication.DealerInfo.TradingAccountExchangeList[cboExchange.Text + "#EQUITY"];
                                    if (tradingAccount.Any(x => x == cboProductType.Text + ",DEL"))
                                    {
                                        cboDelvType.Focus();
                                    }
                                    else
                                    {
                                        cboValidity.Focus();
                                    }
                                }
                            }
                            else
                            {
                                cboValidity.Focus();
                            }
                        }
                        catch { }
                    }

                    // The flag is consumed here whether or not the skip-tab preference matched.
                    IsDisQtytab = false;
                }
            }

            if (IsClienttab)
            {
                if ((e.ColumnDefinationID).Equals(174))
                {
                    if (Control.ModifierKeys != Keys.Shift)
                    {
                        // Because && binds tighter than ||, the txtDisQty.Enabled test applies
                        // only to the BSE half of this condition.
                        if (cboExchange.Text.ToUpper().Equals("NSE") && PreferencesController.IsSkipTabRequired_NSEEQ || (cboExchange.Text.ToUpper().Equals("BSE") && PreferencesController.IsSkipTabRequired_BSEEQ) && txtDisQty.Enabled)
                        {
                            txtDisQty.Focus();
                        }

                        // The flag is cleared only on a forward Tab from column 174; a Shift-Tab
                        // leaves it set.
                        IsClienttab = false;
                    }
                }
            }

            // The caption uses _buyOrSell as it stood before the resync below, which is the value
            // set by the previous call or by SetDataToForm.
            if ((e.ColumnDefinationID).Equals(164))
            {
                if (_buyOrSell == BuyOrSellType.Buy)
                {
                    BuySellCaption = "BUY";
                }

                if (_buyOrSell == BuyOrSellType.Sell)
                {
                    BuySellCaption = "SELL";
                }

                // If _buyOrSell were neither Buy nor Sell, BuySellCaption would keep its previous
                // text.
                btnSubmit.Text = BuySellCaption;
            }

            // Each full pass re-reads buy/sell from the view, so isSell and _buyOrSell follow the
            // view's value from here on.
            if ((_orderEntryView.BuyOrSell).Equals(BuyOrSellType.Sell))
            {
                isSell = true;
                _buyOrSell = BuyOrSellType.Sell;
            }
            else
            {
                isSell = false;
                _buyOrSell = BuyOrSellType.Buy;
            }

            if ((e.ColumnDefinationID).Equals(164) || (e.ColumnDefinationID).Equals(-1))
            {
                this.Text = _orderEntryView.GetValue(164) + " Order Entry";
            }

            // Applies to plain order entry only. If column 167 is empty (SetDataToForm stores it
            // as TmSymbol), focus goes to 166 with the code selection cleared. In add-order mode,
            // focus goes to 169 instead.
            if (e.ColumnDefinationID == 164 && !(OrderEntryType).Equals(OrderEntryType.ShortSell) && !(OrderEntryType).Equals(OrderEntryType.ModifyOrder))
            {
                if (string.IsNullOrEmpty((_orderEntryView.GetValue(167)).ToString()))
                {
                    _orderEntryView.SetFocus(166);
                    txtCode.SelectionLength = 0;
                }
                else if ((_orderEntryView.GetValue(632)).ToString().Equals("ADDORDER"))
                {
                    _orderEntryView.SetFocus(169);
                }
            }

            // refer ticket FAST-8795 Change in Cp Borker
            if (EltaDorApplication.DealerInfo.Source == "7")
            {
                // For trading source "7", pro/client and the column 180 control are disabled and
                // the CP broker label is cleared. The client box is also disabled unless
                // multi-level client is configured.
                cboProCli.Enabled = false;
                lblCpBroker.Text = string.Empty;
                _orderEntryView.ControlEnableOrDisable(180, false);
                if (ConfigurationService.MultiLevelClient == false)
                {
                    txtClient.Enabled = false;
                }
            }

            // When column 619 holds "MPT", the profit-price check and its price box are shown and
            // the auction number is hidden. Labels are toggled only when IsLabelOn is set.
            if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
            {
                chkProfitPrice.Visible = true;
                txtMpLoPrice.Visible = true;
                txtAucNo.Visible = false; // 20150220-FAST2505
                if (IsLabelOn)
                {
                    lblMpLoPrice.Visible = true;
                    lblAucNo.Visible = false; // 20150220-FAST2505
                }

                // Category is forced to "MO" only if that item exists and the order is not a
                // modify order. Example: for "Modify Order" the user's category is kept.
                if (cboCategory.Items.Contains("MO") && !(_orderEntryView.GetValue(323).ToString().ToUpper().Equals("MODIFY ORDER")))
                {
                    cboCategory.SelectedIndex = cboCategory.Items.IndexOf("MO");
                }

                // A CONFIRM action reverses the MPT display: it shows the auction number again and
                // clears TradingObject.MLPrice.
                if (_orderEntryView.GetValue(632).ToString().ToUpper().Equals("CONFIRM"))
                {
                    chkProfitPrice.Visible = false;
                    txtMpLoPrice.Visible = false;
                    if (IsLabelOn)
                    {
                        lblMpLoPrice.Visible = false;
                        lblAucNo.Visible = true;
                    }

                    txtAucNo.Visible = true;
                    TradingObject.MLPrice = false;
                }

                // Square-off orders keep the MPT controls visible but unchecked and disabled, and
                // MLPrice is cleared.
                if (_orderEntryView.GetValue(323).ToString().ToUpper().Equals("SQUARE-OFF ORDER"))
                {
                    chkProfitPrice.Checked = false;
                    chkProfitPrice.Enabled = false;
                    txtMpLoPrice.Enabled = false;
                    if (IsLabelOn)
                    {
                        lblMpLoPrice.Enabled = false;
                    }

                    TradingObject.MLPrice = false;
                }
            }
            else
            {
                // For any non-MPT order, the auction number takes the place of the profit-price
                // fields.
                chkProfitPrice.Visible = false;
                txtMpLoPrice.Visible = false;
                txtAucNo.Visible = true; // 20150220-FAST2505
                if (IsLabelOn)
                {
                    lblMpLoPrice.Visible = false;
                    lblAucNo.Visible = true; // 20150220-FAST2505
                }
            }

            // Column 177 recolours the price boxes: green and yellow for MPT, white otherwise.
            if ((e.ColumnDefinationID).Equals(177))
            {
                if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                {
                    txtMpLoPrice.BackColor = Color.LightGreen;
                    txtTrigPrice.BackColor = Color.Yellow;
                }
                else
                {
                    txtMpLoPrice.BackColor = Color.White;
                    txtTrigPrice.BackColor = Color.White;
                }
            }

            // 20150204-FAST2427
            if ((e.Data.GetValue(183)).ToString() == "VTD")
            {
                // The validity is read from the event data (column 183), not from the view. For
                // "VTD", the date picker shows day, three-letter month and four-digit year, and is
                // enabled.
                dtpOrderDateOrDay.CustomFormat = "ddMMMyyyy";
                dtpOrderDateOrDay.Enabled = true;

                // FAST2427
                if (!_action.ToString().ToUpper().Trim().Equals("CONFIRM"))
                {
                    dtpOrderDateOrDay.Enabled = true;
                }

                if (IsLabelOn)
                {
                    lblOrderDateOrDay.Text = "DDMMMYYYY";
                }

                // shift tab
                if ((e.ColumnDefinationID).Equals(324))
                {
                    // A Shift-Tab out of column 324 under VTD is sent back to the validity combo.
                    if (Control.ModifierKeys == Keys.Shift)
                    {
                        cboValidity.Focus();
                    }
                }
            }
            else
            {
                // For any other validity the date picker stays disabled.
                dtpOrderDateOrDay.Enabled = false;
            }

            // These labels and instrument fields are reset on every full pass, so a change made
            // elsewhere lasts only until the next notification.
            lblPriceFactor.Visible = false;
            lblMinQty.Visible = false;
            lblTotalQty.Text = "Total Qty";
            lblDisQty.Text = "Dis Qty";
            lblInstName.Visible = false;
            txtInstName.Visible = false;

            // SFT-1677
            if (EltaDor.Utility.ConfigurationService.AdvancingStopLoss && !string.IsNullOrEmpty(txtTrigPrice.Text))
            {
                if (!Convert.ToDouble(txtTrigPrice.Text).Equals(0) && _orderEntryView.GetValue(619).ToString().Equals("MPT"))
                {
                    lblSmartStopLoss.Visible = true;
                    chkTrailingSL.Visible = true;
                    // Convert.ToString turns a null value into an empty string, so a missing value
                    // from column 10004 or 10006 shows as "0".
                    txt1stOrderPrice.Text = string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(10004))) ? "0" : _orderEntryView.GetValue(10004).ToString();
                    txtModifyTriggerPrice.Text = string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(10006))) ? "0" : _orderEntryView.GetValue(10006).ToString();
                    // The width is reset to 930 only while trailing stop loss is unchecked, so a
                    // checked box keeps whatever width the form has.
                    if (!chkTrailingSL.Checked)
                    {
                        this.Width = 930;
                    }

                    // A forward Tab from column 181 moves to the trailing stop-loss checkbox;
                    // Shift-Tab is left to the default order.
                    if ((e.ColumnDefinationID).Equals(181))
                    {
                        if (((Control.ModifierKeys).Equals(Keys.Shift)))        // Shift+Tab
                        {
                        }
                        else
                        {
                            chkTrailingSL.Focus();
                        }
                    }
                }
                else
                {
                    // Hiding the option also unchecks it, so a stale trailing setting cannot
                    // persist.
                    chkTrailingSL.Visible = false;
                    chkTrailingSL.Checked = false;
                    lblSmartStopLoss.Visible = false;
                    this.Width = 930;
                }
            }
            else
            {
                chkTrailingSL.Visible = false;
                chkTrailingSL.Checked = false;
                lblSmartStopLoss.Visible = false;
                this.Width = 930;
            }

            //// 20150113 : For margin analysis
            if ((e.ColumnDefinationID).Equals(174))
            {
                // Margin analysis runs on a client change only when the preference is on, the
                // source is not "7", the client type is not "A" and the client differs from
                // _client. Example: _client "C1" and typed "C2" runs it; retyping "C1" does not.
                // _client is captured in SetDataToForm.
                if (PreferencesController.IsMarginAnalysis && !ConfigurationService.getTradingSource().Equals("7") && !EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(txtClient.Text) && !_client.Equals(txtClient.Text.Trim()))
                {
                    CallMarginAnalysis();
                }
            }

            // The exchange prefix comes from the radio buttons only while the combined price panel
            // is visible.
            string titleString = string.Empty;
            if (pnlCombinedPrice.Visible)
            {
                titleString = rdbNSE.Checked ? "NSE" : "BSE";
            }
            else
            {
                titleString = string.Empty;
            }

            // Example: with the panel visible, NSE checked and Sell, titleString is "NSE Sell ".
            // Under an MDI parent the title becomes " NSE Sell  Equity Order Entry".
            titleString += _buyOrSell.ToString().ToUpper().Equals("BUY") ? " Buy " : " Sell ";
            // A form without an MDI parent gets the "[OutSide]" prefix. SetDataToForm detaches the
            // form for the EXCEL sender or when AboveAll is set.
            if (MdiParent == null)
            {
                if (string.IsNullOrEmpty(titleString))
                {
                    Text = "[OutSide] Equity Order Entry";
                }
                else
                {
                    // The auction wording appears only on a column 916 notification. Any later
                    // notification rewrites the title without it, even if the type is still
                    // auction.
                    if ((e.ColumnDefinationID).Equals(916) && cboType.Text.Equals("AU(Auction)"))
                    {
                        Text = "[OutSide] " + titleString + " Auction Equity Order Entry";
                    }
                    else
                    {
                        Text = "[OutSide] " + titleString + " Equity Order Entry";
                    }
                }
            }
            else
            {
                if (string.IsNullOrEmpty(titleString))
                {
                    Text = "Equity Order Entry";
                }
                else
                {
                    if ((e.ColumnDefinationID).Equals(916) && cboType.Text.Equals("AU(Auction)"))
                    {
                        Text = " " + titleString + " Auction Equity Order Entry";
                    }
                    else
                    {
                        Text = " " + titleString + " Equity Order Entry";
                    }
                }
            }

            // REFER_TICKET :FAST-4603
            // 20150127
            // TRIGGER WHEN AU CHECKED AND ROW EVENT HISTORY OPEN
            if (Action.Equals("ADDORDER"))
            {
                // In add-order mode, choosing auction on column 916 hides the other exchange's
                // radio and label. Choosing a non-auction type restores both, but only when column
                // 2050 has a value.
                if ((e.ColumnDefinationID).Equals(916) && cboType.Text.Equals("AU(Auction)"))
                {
                    if (cboExchange.Text.ToUpper().Trim().Equals("NSE"))
                    {
                        lblBSE.Visible = false;
                        rdbBSE.Visible = false;
                    }
                    else if (cboExchange.Text.ToUpper().Trim().Equals("BSE"))
                    {
                        lblNSE.Visible = false;
                        rdbNSE.Visible = false;
                    }
                }
                else if ((e.ColumnDefinationID).Equals(916) && !cboType.Text.Equals("AU(Auction)") && !string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(2050))))
                {
                    lblBSE.Visible = true;
                    rdbBSE.Visible = true;
                    lblNSE.Visible = true;
                    rdbNSE.Visible = true;
                }

                // REFER_TICKET FAST-7156
                if ((e.ColumnDefinationID).Equals(166) || (e.ColumnDefinationID).Equals(167) || (e.ColumnDefinationID).Equals(168))
                {
                    // After a column 166, 167 or 168 change on a non-auction order with a symbol,
                    // both exchanges are offered only when 2050 is non-empty and equals 20050 (the
                    // value stored as ISINCode). Example: 2050 "A" and 20050 "A" shows both; 2050
                    // "B" or empty keeps only the current exchange.
                    if (!cboType.Text.Equals("AU(Auction)") && !string.IsNullOrEmpty(txtSymbol.Text))
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(2050))) && !Convert.ToString(_orderEntryView.GetValue(20050)).Equals(Convert.ToString(_orderEntryView.GetValue(2050))))
                        {
                            if (cboExchange.Text.ToUpper().Trim().Equals("NSE"))
                            {
                                lblBSE.Visible = false;
                                rdbBSE.Visible = false;
                            }
                            else if (cboExchange.Text.ToUpper().Trim().Equals("BSE"))
                            {
                                lblNSE.Visible = false;
                                rdbNSE.Visible = false;
                            }
                        }
                        else if (string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(2050))))
                        {
                            if (cboExchange.Text.ToUpper().Trim().Equals("NSE"))
                            {
                                lblBSE.Visible = false;
                                rdbBSE.Visible = false;
                            }
                            else if (cboExchange.Text.ToUpper().Trim().Equals("BSE"))
                            {
                                lblNSE.Visible = false;
                                rdbNSE.Visible = false;
                            }
                        }
                        else
                        {
                            lblBSE.Visible = true;
                            rdbBSE.Visible = true;
                            lblNSE.Visible = true;
                            rdbNSE.Visible = true;
                        }
                    }
                }
            }
        }
        #endregion

        #region IWorkSpace Members
        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            // The cross-exchange values are cleared before the view loads the new scrip, so
            // nothing from the previous scrip survives if the view supplies none.
            ISINCode = string.Empty;

            // FAST-14173
            Exch2 = string.Empty;
            // The custodian list is filled and the CP broker is read from column 180 before the
            // view's AddScrip runs. The broker text therefore comes from the view as it stands
            // after FillCustodianNameList.
            _orderEntryView.FillCustodianNameList(txtClient.Text, sourceName);
            cboCpBroker.Text = Convert.ToString(_orderEntryView.GetValue(180));
            _orderEntryView.AddScrip(sourceName, scripCode, umc, shortName, longName);

            // 20140113: While adding scrip from Security Table set TmSymbol, TmExchage, TmSeries
            TmSymbol = txtSymbol.Text;
            // The Tm fields are copied from the controls after the view's AddScrip has filled
            // them. TmSeries changes only for NSE.
            TmExchange = cboExchange.Text;
            if (TmExchange.ToString().Equals("NSE"))
            {
                TmSeries = txtSeries.Text;
            }
            // In add-order mode the radio matching the exchange is checked and the scrip is marked
            // as added from the security toolbar. ISINCode is taken from 20050 when present;
            // otherwise it stays empty.
            if (Action.Equals("ADDORDER"))
            {
                AddScripFromSecurityToolBar = true;
                if (cboExchange.Text.Equals("BSE"))
                {
                    rdbBSE.Checked = true;
                }
                if (cboExchange.Text.Equals("NSE"))
                {
                    rdbNSE.Checked = true;
                }

                if (!string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(20050))))
                {
                    ISINCode = Convert.ToString(_orderEntryView.GetValue(20050));
                }
            }

            // The timer is only armed here, not started. SetDataToForm starts it, for NSE or BSE
            // in add-order mode.
            getdpr = true;
            tmr.Interval = 1.0;
        }
        #endregion

        /// <summary>
        /// Customizes EquityOrderEntry controls/forms.
        /// </summary>
        /// <param name="customizeDO">CustomizeDO as parameter.</param>
        #region ICustumize Members
        public void Customize(CustomizeDO customizeDO)
        {
        }
        #endregion

        #region IWorkSpace Members
        /// <summary>
        /// Sets the data to form.
        /// </summary>
        /// <param name="buyOrSell">The buy or sell.</param>
        /// <param name="data">The data.</param>
        /// <param name="action">The action.</param>
        /// <param name="sender">The sender.</param>
        public void SetDataToForm(BuyOrSellType buyOrSell, object data, EltaDor.Utility.Enums.Action action, string sender)
        {
            // Each load starts by clearing the previous order's derived state. Example: the title
            // "Equity Order Entry * X" is cut at the first '*' to "Equity Order Entry".
            BestPriceExecution = string.Empty;
            this.Text = this.Text.Split('*')[0].Trim();

            // The timer is stopped while the form is reset; it is restarted further down only in
            // add-order mode for NSE or BSE.
            tmr.Enabled = false;
            tmr.Stop();
            lblNSE.Text = "&NSE";
            lblBSE.Text = "&BSE";
            lbldpr.Text = string.Empty;
            lblDayHighLow.Text = string.Empty;
            Exch2 = string.Empty;
            ISINCode = string.Empty;
            // The action, data and sender are kept in fields. The VTD branch of the handler reads
            // _action, and the net-position check at the end reads _sender.
            _action = action;
            _data = data;
            _sender = sender;
            cboEquityExch.Visible = false;

            if (ConfigurationService.getTradingSource().Equals("7"))
            {
                // FAST2514
                btnMarginReq.Text = "Ord Charges";
            }

            // data must be a TradingObject array; only the first element fills the form.
            if (data != null && ((TradingObject[])data).Length > 0)
            {
                // SetValue fills the controls through the view, so the snapshot below reads
                // control text as loaded. _client is the baseline for the margin-analysis check on
                // client changes. Convert.ToInt32 throws on quantity text such as "10.5".
                _orderEntryView.SetValue(((TradingObject[])data)[0]);
                _Scrip = (_orderEntryView.GetValue(662)).ToString();
                _Series = (_orderEntryView.GetValue(168)).ToString();
                _client = txtClient.Text.Trim();
                _tradingaccount = cboProductType.Text.Trim();
                if (!string.IsNullOrEmpty(txtTotalQty.Text))
                {
                    _Qty = Convert.ToInt32(txtTotalQty.Text.Trim());
                }

                if (!string.IsNullOrEmpty(txtPrice.Text))
                {
                    _Price = Convert.ToDecimal(txtPrice.Text.Trim());
                }

                // For a new order, the Tm fields come from view columns 167, 168 and 164. The
                // symbol is filed under NSE or BSE by the checked radio, and then the latest
                // market price is requested for the exchange and _Scrip.
                if (Action.Equals("ADDORDER"))
                {
                    if (cboExchange.Text.Equals("BSE"))
                    {
                        rdbBSE.Checked = true;
                    }
                    if (cboExchange.Text.Equals("NSE"))
                    {
                        rdbNSE.Checked = true;
                    }
                    TmSymbol = (_orderEntryView.GetValue(167)).ToString();
                    TmSeries = _Series;
                    TmExchange = (_orderEntryView.GetValue(164)).ToString();
                    if (rdbNSE.Checked)
                    {
                        NSESymbol = TmSymbol;
                    }
                    else
                    {
                        BSESymbol = TmSymbol;
                    }

                    GetLatestMarketPrice(cboExchange.Text, _Scrip);
                }

                // Focus is set on the quantity box and then on submit before SelectTotalQty runs.
                // The status strip shows column 323 in black.
                txtTotalQty.Focus();
                btnSubmit.Focus();
                SelectTotalQty();
                toolStripOrderStatusLabel.ForeColor = Color.Black;
                toolStripOrderStatusLabel.Text = (_orderEntryView.GetValue(323)).ToString();
            }

            // Trailing stop loss and the price-box colours are reset so the previous order's state
            // does not carry over.
            chkTrailingSL.Checked = false;
            txtTrigPrice.BackColor = Color.White;
            txtMpLoPrice.BackColor = Color.White;
            // The submit caption follows the buyOrSell argument only while the button is visible;
            // otherwise BuySellCaption keeps its old text.
            if (btnSubmit.Visible && buyOrSell == BuyOrSellType.Buy)
            {
                btnSubmit.Text = "BUY";
                BuySellCaption = "BUY";
            }

            if (btnSubmit.Visible && buyOrSell == BuyOrSellType.Sell)
            {
                btnSubmit.Text = "SELL";
                BuySellCaption = "SELL";
            }

            // An auction order is always treated as a sell with the dark red panel (125,25,25),
            // whatever buyOrSell says. Otherwise Sell gets the same red and Buy gets blue
            // (25,25,125).
            if (data != null && ((TradingObject[])data).Length > 0 && ((TradingObject[])data)[0].GetValue(916).ToString().Equals("AU(Auction)"))
            {
                isSell = true;
                _buyOrSell = BuyOrSellType.Sell;
                applyColor(OrderEntryType.ToString());
                pnlCombinedPrice.BackColor = Color.FromArgb(125, 25, 25);
            }
            else
            {
                if (buyOrSell.Equals(BuyOrSellType.Sell))
                {
                    isSell = true;
                    _buyOrSell = BuyOrSellType.Sell;
                    applyColor(OrderEntryType.ToString());
                    pnlCombinedPrice.BackColor = Color.FromArgb(125, 25, 25);
                }
                else
                {
                    isSell = false;
                    _buyOrSell = BuyOrSellType.Buy;
                    applyColor(OrderEntryType.ToString());
                    pnlCombinedPrice.BackColor = Color.FromArgb(25, 25, 125);
                }
            }

            // Repaints the form now that colours and captions have changed.
            this.Refresh();

            if (EltaDor.Framework.Controllers.PreferencesController.IsMarginReq)
            {
                btnMarginReq.Visible = true;
            }
            else
            {
                btnMarginReq.Visible = false;
            }

            // On load, margin analysis runs only for source "7", or for client type "A" with an
            // active client. These are exactly the cases the handler's client-change check
            // excludes.
            if (EltaDor.Framework.Controllers.PreferencesController.IsMarginAnalysis)
            {
                if (ConfigurationService.getTradingSource().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                {
                    CallMarginAnalysis();
                }
            }

            // FAST-1594
            if (sender.Equals("EXCEL"))
            {
                {
                    // The EXCEL sender detaches the form and prefixes the title once; the
                    // StartsWith check stops a second "[OutSide]". AboveAll detaches without the
                    // prefix, and any other sender puts the form under the main form.
                    this.MdiParent = null;
                    if (!this.Text.StartsWith("[OutSide]"))
                        this.Text = "[OutSide] " + this.Text;
                }
            }
            else if (AboveAll)
            {
                this.MdiParent = null;
            }
            else
            {
                this.MdiParent = (Form) MainFormController._mainForm;
            }

            // Without a scrip, the exchange labels and the price and day-range labels go back to
            // their empty state.
            if (string.IsNullOrEmpty(_Scrip))
            {
                lblNSE.Text = "&NSE";
                lblBSE.Text = "&BSE";
                lbldpr.Text = string.Empty;
                lblDayHighLow.Text = string.Empty;
            }

            // FAST2423
            if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
            {
                // Square-off and product conversion, judged by the status text taken from column
                // 323, never show the margin button.
                btnMarginReq.Visible = false;
            }

            // OFSNSE hides the combined panel and skips all radio setup and the timer start below.
            if (cboExchange.Text.Equals("OFSNSE"))
            {
                pnlCombinedPrice.Visible = false;
            }
            else
            {
                // Add-order mode shows the panel with both exchanges, then narrows the choice.
                // ISINCode is cleared and reloaded from 20050 so an empty value does not leave the
                // previous order's ISIN.
                if (Action.Equals("ADDORDER"))
                {
                    pnlCombinedPrice.Visible = true;
                    ISINCode = string.Empty;

                    // REFER_TICKET :FAST-4603
                    // 20150127
                    // TRIGGER WHEN AU CHECKED AND ROW EVENT HISTORY OPEN
                    lblNSE.Visible = true;
                    rdbNSE.Visible = true;
                    lblBSE.Visible = true;
                    rdbBSE.Visible = true;
                    lblNSE.Text = "&NSE";
                    lblBSE.Text = "&BSE";

                    // FAST-7156
                    if (!string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(20050))))
                    {
                        ISINCode = Convert.ToString(_orderEntryView.GetValue(20050));
                    }

                    // With a symbol present and either no ISIN or a value in column 178, only the
                    // current exchange is offered. Otherwise the matching radio is checked and
                    // both stay visible.
                    if (!string.IsNullOrEmpty(txtSymbol.Text) && (string.IsNullOrEmpty(ISINCode) || !string.IsNullOrEmpty(_orderEntryView.GetValue(178).ToString())))
                    {
                        if (cboExchange.Text.ToUpper().Trim().Equals("NSE"))
                        {
                            rdbNSE.Checked = true;
                            lblBSE.Visible = false;
                            rdbBSE.Visible = false;
                        }
                        else if (cboExchange.Text.ToUpper().Trim().Equals("BSE"))
                        {
                            rdbBSE.Checked = true;
                            lblNSE.Visible = false;
                            rdbNSE.Visible = false;
                        }
                    }
                    else
                    {
                        if (cboExchange.Text.Equals("BSE"))
                        {
                            rdbBSE.Checked = true;
                        }

                        if (cboExchange.Text.Equals("NSE"))
                        {
                            rdbNSE.Checked = true;
                        }
                    }

                    // A filled auction number overrides the buy/sell panel colour with a darker
                    // red (125,0,0).
                    if (!string.IsNullOrEmpty(txtAucNo.Text))
                    {
                        pnlCombinedPrice.BackColor = Color.FromArgb(125, 0, 0);
                    }

                    // The current exchange's label is white and the other exchange's label is
                    // yellow.
                    if (cboExchange.Text.ToUpper().Trim().Equals("NSE"))
                    {
                        lblNSE.ForeColor = Color.White;
                        lblBSE.ForeColor = Color.Yellow;
                        rdbNSE.BackColor = Color.Transparent;
                        rdbBSE.BackColor = Color.Transparent;
                    }
                    else if (cboExchange.Text.ToUpper().Trim().Equals("BSE"))
                    {
                        lblBSE.ForeColor = Color.White;
                        lblNSE.ForeColor = Color.Yellow;
                        rdbNSE.BackColor = Color.Transparent;
                        rdbBSE.BackColor = Color.Transparent;
                    }

                    if (Action.Equals("ADDORDER"))
                    {
                        pnlCombinedPrice.Visible = true;
                    }
                    else
                    {
                        pnlCombinedPrice.Visible = false;
                    }

                    // The timer starts only if it is not already running and the exchange is
                    // exactly "BSE" or "NSE". Since it was stopped at the top, it normally starts
                    // here.
                    getdpr = true;
                    tmr.Interval = 1.0;
                    if (!tmr.Enabled)
                    {
                        if (cboExchange.Text.Equals("BSE") || cboExchange.Text.Equals("NSE"))
                        {
                            tmr.Start();
                        }
                    }
                }
                else
                {
                    // Outside add-order mode the panel is hidden and its labels reset, and the
                    // timer stays stopped.
                    pnlCombinedPrice.Visible = false;
                    lblNSE.Text = "&NSE";
                    lblBSE.Text = "&BSE";
                    lbldpr.Text = string.Empty;
                    lblDayHighLow.Text = string.Empty;
                }

                // Product conversion opened from the combined net position shows a locked "EQUITY"
                // exchange combo in front of the other controls.
                if (_sender.Equals("COMBINEDNETPOSITION"))
                {
                    if (toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                    {
                        cboEquityExch.Visible = true;
                        cboEquityExch.Enabled = false;
                        cboEquityExch.Text = "EQUITY";
                        cboEquityExch.BringToFront();
                    }
                }
            }

            // FAST-2552 (auto fetch price)
            if (!string.IsNullOrEmpty(TmSymbol))
            {
                // TmSymbol is not cleared by this method. The fetch can therefore run on a symbol
                // recorded by an earlier AddScrip or refresh when this call is not in add-order
                // mode.
                FetchAllDetail(MergeSearch.Symbol.ToString());
            }
        }
        #endregion
    }
}
