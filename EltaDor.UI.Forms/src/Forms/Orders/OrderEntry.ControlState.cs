/*
 * Controls the state of the equity order entry form. The view raises an enable/disable event for a
 * column ID. The handler for that event redoes the layout for the selected exchange, moves
 * keyboard focus past fields that the user's preferences say to skip, and refreshes the button
 * caption, window title, price-field visibility and the NSE/BSE selector panel. SetDataToForm
 * loads the first TradingObject into _orderEntryView, caches scrip, series, client, quantity and
 * price, sets colours and MDI parenting, and restarts the timer. AddScrip swaps in a scrip picked
 * from the security toolbar. The members share TmSymbol, TmExchange, TmSeries, _buyOrSell, isSell,
 * ISINCode, getdpr and tmr.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Controllers;
using EltaDor.UI.CustomControls;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.UI.Utility;
using EltaDor.DataFeed;
using EltaDor.Framework.Views;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Trading;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Web.Script.Serialization;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderEntry : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        /// <summary>
        /// Runs for every column event from _orderEntryView. When the view is refreshing from the
        /// order form and the column is -1, it only captures symbol, exchange and side, then
        /// returns. Otherwise it works through the regions below in order, and most of them also
        /// run for unrelated columns. Several blocks read the _buyOrSell value from before the
        /// re-sync further down.
        /// </summary>
        private void orderEntryView_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
        {
            if (_orderEntryView.IsRefreshfromOrderForm && e.ColumnDefinationID.Equals(-1))
            {
                // Sets getdpr and drops the timer interval to 1 so the timer's next tick follows
                // almost at once.
                getdpr = true;
                tmr.Interval = 1d;

                TmSymbol = txtSymbol.Text;

                TmExchange = cboExchange.Text;

                // The series is captured only for NSE. For any other exchange, TmSeries keeps
                // whatever value it held before.
                if (TmExchange.ToString().Equals("NSE"))
                {
                    TmSeries = txtSeries.Text;
                }
                // Clearing the flag makes this early path one-shot, so the next event goes through
                // the full handler.
                _orderEntryView.IsRefreshfromOrderForm = false;

                // Brings isSell and _buyOrSell in line with the view before returning, because the
                // full re-sync further down is skipped on this path.
                if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.Sell))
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

            #region Visible the field based on selected exchange.
            // The comparison trims and ignores case, so " nse" picks the wide layout. That layout
            // gives txtSymbol a width of 195, txtClient a width of 160 with at most 21 characters,
            // and txtTotalQty at most 8 digits. Other exchanges get txtSymbol 115, txtClient 155
            // with at most 20 characters, and 9 quantity digits. Only this branch moves lblMarket,
            // chkTrailingSL and lblSmartStopLoss.
            if (cboExchange.Text.ToUpper().Trim().Equals("NSE") || cboExchange.Text.ToUpper().Trim().Equals("BSE"))
            {
                lblMarket.Visible = true;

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
            }
            else
            {
                // lblMarket is hidden here and stays wherever the NSE/BSE layout last placed it.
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
            }
            #endregion            

            #region  Skip the tab tab, if Retain option selected by user
            // Handles column 170 only while Shift is not held, so Shift+Tab (moving backwards)
            // never triggers a jump. Within the retain-client block, the first matching else-if
            // wins. If none matches, focus stays where the normal tab order put it.
            if (e.ColumnDefinationID.Equals(170) && ModifierKeys != Keys.Shift)
            {
                // Each exchange has its own skip-client preference. The NSE preference has no
                // effect when BSE is selected, and the reverse is also true.
                if ((cboExchange.Text.ToUpper().Equals("NSE") && (PreferencesController.IsSkipClientforRetainlastClient_ForNSEEQ))
                    || (cboExchange.Text.ToUpper().Equals("BSE") && (PreferencesController.IsSkipClientforRetainlastClient_ForBSEEQ)))
                {
                    // Disclosure is on for NSE, a client is filled in and the disclosed-quantity
                    // box is enabled, so focus goes straight to it.
                    if (PreferencesController.IsDiscloseQty_ForNSEEQ && cboExchange.Text.Equals("NSE") && !string.IsNullOrEmpty(txtClient.Text) && txtDisQty.Enabled)
                    {
                        txtDisQty.Focus();// Go to Disqty Control                       
                    }
                    else if (PreferencesController.IsDiscloseQty_ForNSEEQ && cboExchange.Text.Equals("NSE") && !string.IsNullOrEmpty(txtClient.Text) && !txtDisQty.Enabled)
                    {
                        // The disclosed-quantity box is disabled here. With the NSE skip-tab
                        // preference on, focus jumps further ahead to validity; otherwise it lands
                        // on product.
                        if (PreferencesController.IsSkipTabRequired_NSEEQ && !txtDisQty.Enabled)
                        {
                            cboValidity.Focus();//Go to Validity systematically from Instname to Validity
                        }
                        else
                        {
                            cboProductType.Focus();// Go to Product systematically from Instname to Product
                        }

                    }
                    else if (PreferencesController.IsDiscloseQty_ForBSEEQ && cboExchange.Text.Equals("BSE") && !string.IsNullOrEmpty(txtClient.Text) && txtDisQty.Enabled)
                    {
                        // This is the BSE mirror of the NSE disclosed-quantity branch above. It
                        // checks the BSE preferences and an exact "BSE" match.
                        txtDisQty.Focus();// Go to Disqty Control
                    }

                    else if (PreferencesController.IsDiscloseQty_ForBSEEQ && cboExchange.Text.Equals("BSE") && !string.IsNullOrEmpty(txtClient.Text) && !txtDisQty.Enabled)
                    {
                        // This is the BSE mirror of the disabled-box case. The skip-tab preference
                        // chooses validity over product.
                        if (PreferencesController.IsSkipTabRequired_BSEEQ && !txtDisQty.Enabled)
                        {
                            cboValidity.Focus();//Go to Validity systematically from Instname to Validity
                        }
                        else
                        {
                            cboProductType.Focus(); // Go to Product systematically from Instname to Product
                        }

                    }
                    else if (PreferencesController.IsRetainLastClientID_ForNSEEQ && !PreferencesController.IsDiscloseQty_ForNSEEQ && cboExchange.Text.Equals("NSE") && !string.IsNullOrEmpty(txtClient.Text))
                    {
                        // Here the last client is retained but disclosure is off. With skip-tab on
                        // and the box enabled, focus goes to disclosed quantity; in every other
                        // case it goes to product.
                        if (PreferencesController.IsSkipTabRequired_NSEEQ && txtDisQty.Enabled)
                        {
                            txtDisQty.Focus(); //Go to Disqty systematically from Instname to Disqty
                        }
                        else
                        {
                            cboProductType.Focus(); // Go to Product systematically from Instname to Product
                        }
                    }
                    else if (PreferencesController.IsRetainLastClientID_ForBSEEQ && !PreferencesController.IsDiscloseQty_ForBSEEQ && cboExchange.Text.Equals("BSE") && !string.IsNullOrEmpty(txtClient.Text))
                    {
                        // This is the BSE counterpart of the retained-client branch above, with
                        // the same disclosed-quantity-or-product choice.
                        if (PreferencesController.IsSkipTabRequired_BSEEQ && txtDisQty.Enabled)
                        {
                            txtDisQty.Focus();//Go to Disqty 
                        }
                        else
                        {
                            cboProductType.Focus(); // Go to Product systematically from Instname to Product
                        }
                    }
                }
                else if (IsPricetab && !string.IsNullOrEmpty(txtClient.Text) && ((cboExchange.Text.ToUpper().Equals("NSE") && PreferencesController.IsSkipTabRequired_NSEEQ) || (cboExchange.Text.ToUpper().Equals("BSE") && PreferencesController.IsSkipTabRequired_BSEEQ)) && txtDisQty.Enabled)
                {
                    // This is reached when retain-client skipping is off for the exchange. A
                    // pending price-tab flag, a client, the exchange's skip-tab preference and an
                    // enabled box send focus to disclosed quantity. The flag is then cleared, so
                    // this happens once per price tab.
                    txtDisQty.Focus();//Go to Disqty systematically from price to Disqty
                    IsPricetab = false;
                }
            }
            else
            {
                // Each tab flag is consumed only by its own column. IsDisQtytab is cleared
                // whenever the DISCLOSED_VOLUME event arrives without Shift, even if no skip-tab
                // preference is set.
                if (IsDisQtytab)
                {
                    if (e.ColumnDefinationID.Equals((int)OrderEntryColumns.DISCLOSED_VOLUME) && ModifierKeys != Keys.Shift)
                    {
                        if ((cboExchange.Text.ToUpper().Equals("NSE") && PreferencesController.IsSkipTabRequired_NSEEQ) || (cboExchange.Text.ToUpper().Equals("BSE") && PreferencesController.IsSkipTabRequired_BSEEQ))
                        {
                            #region check
                            try
                            {
                                string[] ProdItemValue = null;
                                // Only sells can go to delivery type. The key is the exchange text
                                // plus "#EQUITY", for example "NSE#EQUITY". If product "X" has the
                                // entry "X,DEL" in that list, focus goes to cboDelvType; otherwise
                                // it goes to validity. An empty list leaves focus unchanged. Any
                                // exception from the lookup is discarded and focus stays where it
                                // was.
                                if (_buyOrSell.Equals(BuyOrSellType.Sell))
                                {
                                    if (EltaDor.Framework.EltaDorApplication.DealerInfo.TradingAccountExchangeList[cboExchange.Text + "#EQUITY"].Length > 0)
                                    {
                                        ProdItemValue = EltaDor.Framework.EltaDorApplication.DealerInfo.TradingAccountExchangeList[cboExchange.Text + "#EQUITY"];
                                        if (ProdItemValue.Any(x => x == cboProductType.Text + ",DEL"))
                                        {
                                            cboDelvType.Focus();
                                        }
                                        else
                                        {
                                            cboValidity.Focus(); //Go to Validity systematically from Disqty to Validity
                                        }
                                    }
                                }
                                else
                                {
                                    cboValidity.Focus(); //Go to Validity systematically from Disqty to Validity
                                }
                            }
                            catch { }
                            #endregion
                        }
                        // The flag is reset after handling, so a later DISCLOSED_VOLUME event is
                        // ignored until IsDisQtytab is set again.
                        IsDisQtytab = false;
                    }
                }

                // Column 174 is handled only while IsClienttab is set and Shift is not held. NSE
                // needs only its skip-tab preference to move focus to disclosed quantity. BSE also
                // needs that box to be enabled.
                if (IsClienttab)
                {
                    if (e.ColumnDefinationID.Equals(174) && ModifierKeys != Keys.Shift)
                    {
                        if ((cboExchange.Text.ToUpper().Equals("NSE") && PreferencesController.IsSkipTabRequired_NSEEQ) || (cboExchange.Text.ToUpper().Equals("BSE") && PreferencesController.IsSkipTabRequired_BSEEQ && txtDisQty.Enabled ))
                        {
                            txtDisQty.Focus(); // Go to Disqty systematically from Client to Disqty
                        }
                        IsClienttab = false;
                    }
                }

            }
            #endregion

            #region  Changing Button Text and Title Text
            // The caption comes from _buyOrSell as it stood before the re-sync below. A side
            // change made in the view appears on the next event.
            if (e.ColumnDefinationID.Equals(164))
            {
                if (_buyOrSell == BuyOrSellType.Buy)
                {
                    BuySellCaption = "BUY";
                }
                if (_buyOrSell == BuyOrSellType.Sell)
                {
                    BuySellCaption = "SELL";
                }
                btnSubmit.Text = BuySellCaption;
            }
            #endregion

            #region  Conversion for one format ot another for buy or sell
            // Re-syncs the side from the view on every event, so any value set earlier in this
            // handler is replaced here.
            if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.Sell))
            {
                isSell = true;
                _buyOrSell = BuyOrSellType.Sell;
            }
            else
            {
                isSell = false;
                _buyOrSell = BuyOrSellType.Buy;
            }

            if (e.ColumnDefinationID.Equals(164) || e.ColumnDefinationID.Equals(-1))
                this.Text = _orderEntryView.GetValue(164) + " Order Entry";

            #endregion
            #region  if Order Entry Type is changed set the ducos
            // Runs only for column 164 events when the entry type is neither DP nor PL. If column
            // 167 is empty, focus goes to column 166 and the selection in txtCode is cleared.
            // Otherwise an ADDORDER action sends focus to the new-order price.
            if (e.ColumnDefinationID == 164 && (!OrderEntryType.Equals(OrderEntryType.DP)) && (!OrderEntryType.Equals(OrderEntryType.PL)))
            {
                if (string.IsNullOrEmpty(_orderEntryView.GetValue(167).ToString()))
                {
                    _orderEntryView.SetFocus(166);
                    // to clear the hightloght in txtCode
                    txtCode.SelectionLength = 0;
                }
                else if (_orderEntryView.GetValue(OrderEntryColumns.ORDWERHDR_ACTION).ToString().Equals("ADDORDER"))
                {
                    _orderEntryView.SetFocus(OrderEntryColumns.NEW_ORDER_PRICE);
                }

            }

            // For dealer source "7", pro/client selection is disabled and the CP broker control is
            // disabled through the view, which keeps the view's own enabled state matching the
            // form. The client box is locked too unless MultiLevelClient is configured.
            if ((EltaDorApplication.DealerInfo.Source == "7"))
            {
                cboProCli.Enabled = false;
                lblCpBroker.Text = string.Empty;
                _orderEntryView.ControlEnableOrDisable(OrderEntryColumns.CP_BROKER_ID, false);
                if (!ConfigurationService.MultiLevelClient)
                {
                    txtClient.Enabled = false;
                }
            }

            // When column 619 is "MPT", the profit-price fields replace the auction number. Labels
            // change only when IsLabelOn. Category switches to "MO" if it is listed and the header
            // is not "MODIFY ORDER".
            if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
            {
                chkProfitPrice.Visible = true;
                txtMpLoPrice.Visible = true;
                txtAucNo.Visible = false;
                if (IsLabelOn)
                {
                    lblMpLoPrice.Visible = true;
                    lblAucNo.Visible = false;
                }
                if (cboCategory.Items.Contains("MO") && (!_orderEntryView.GetValue(OrderEntryColumns.ORDERWINDOW_HEADER).ToString().ToUpper().Equals("MODIFY ORDER")))
                {
                    cboCategory.SelectedIndex = cboCategory.Items.IndexOf("MO");
                }
                // A CONFIRM action turns the auction-number layout back on and clears
                // TradingObject.MLPrice, so a confirm never keeps the profit-price option.
                if (_orderEntryView.GetValue(OrderEntryColumns.ORDWERHDR_ACTION).ToString().ToUpper().Equals("CONFIRM"))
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
                // Square-off keeps the profit-price fields visible but unchecks and disables them.
                // It also clears MLPrice, so the user cannot turn the option on.
                if (_orderEntryView.GetValue(OrderEntryColumns.ORDERWINDOW_HEADER).ToString().ToUpper().Equals("SQUARE-OFF ORDER"))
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
                // For any value of column 619 other than "MPT", the auction number is shown and
                // the profit-price fields are hidden.
                chkProfitPrice.Visible = false;
                txtMpLoPrice.Visible = false;
                txtAucNo.Visible = true;
                if (IsLabelOn)
                {
                    lblMpLoPrice.Visible = false;
                    lblAucNo.Visible = true;
                }

            }

            // Only a column 177 event changes these colours. Other events leave the last highlight
            // in place.
            if (e.ColumnDefinationID.Equals(177))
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

            // Column 183 is read from the event's data rather than the view. "VTD" enables the
            // date picker in ddMMMyyyy format. Shift on the DAYORDER column sends focus back to
            // validity. Any other value disables the picker.
            if (e.Data.GetValue(183).ToString() == "VTD")
            {
                dtpOrderDateOrDay.CustomFormat = "ddMMMyyyy";
                dtpOrderDateOrDay.Enabled = true;
                if (!_action.ToString().ToUpper().Trim().Equals("CONFIRM"))
                {
                    dtpOrderDateOrDay.Enabled = true;
                }
                if (IsLabelOn)
                {
                    lblOrderDateOrDay.Text = "DDMMMYYYY";
                }
                if (e.ColumnDefinationID.Equals((int)OrderEntryColumns.DAYORDER) && ModifierKeys == Keys.Shift)
                {
                    cboValidity.Focus();
                }
            }
            else
            {
                dtpOrderDateOrDay.Enabled = false;
            }
            #endregion

            #region Hide unwanted controls since this is equity intraday
            // These fields are hidden and relabelled on every event, so another code path that
            // shows them is undone by the next event.
            lblPriceFactor.Visible = false;
            lblMinQty.Visible = false;
            lblTotalQty.Text = "Total Qty";
            lblDisQty.Text = "Dis Qty";
            lblInstName.Visible = false;
            txtInstName.Visible = false;
            #endregion

            #region Show Smart Stop Loss since this is equity intraday
            if (ConfigurationService.AdvancingStopLoss && !string.IsNullOrEmpty(txtTrigPrice.Text)
                && (!Convert.ToDouble(txtTrigPrice.Text).Equals(0)) && _orderEntryView.GetValue(619).ToString().Equals("MPT"))
            {
                lblSmartStopLoss.Visible = true;
                chkTrailingSL.Visible = true;

                // A null or empty column value shows as "0". Convert.ToString turns null into an
                // empty string, so the ToString call in the other branch only runs on a value that
                // is not null.
                txt1stOrderPrice.Text = string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(OrderEntryColumns.FirstNormalOrderPrice))) ? "0" : _orderEntryView.GetValue(OrderEntryColumns.FirstNormalOrderPrice).ToString();
                txtModifyTriggerPrice.Text = string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(OrderEntryColumns.PreviousTriggerPrice))) ? "0" : _orderEntryView.GetValue(OrderEntryColumns.PreviousTriggerPrice).ToString();

                // Width is reset to 930 only while the trailing checkbox is unchecked. When it is
                // checked, the width set elsewhere is kept.
                if (!chkTrailingSL.Checked)// condition is added to adjust form width as per reqirement
                {
                    this.Width = 930;
                }

                // Without Shift, a column 181 event moves focus onto the trailing stop-loss
                // checkbox.
                if (e.ColumnDefinationID.Equals(181) && !ModifierKeys.Equals(Keys.Shift))
                {
                    chkTrailingSL.Focus();
                }
            }
            else
            {
                // Hiding also unchecks the box, so a trailing stop loss cannot stay selected while
                // it is invisible.
                chkTrailingSL.Visible = false;
                chkTrailingSL.Checked = false;
                lblSmartStopLoss.Visible = false;
                this.Width = 930;
            }
            #endregion

            #region Margin analysis and exchange selection
            // On a column 174 event, margin analysis runs only when its preference is on, the
            // trading source is not "7", the dealer's client type is not "A", and the client text
            // is non-empty and differs from _client. _client is captured in SetDataToForm, so
            // analysis reruns only when the user changes away from the loaded client.
            if (e.ColumnDefinationID.Equals(174))
            {
                if (PreferencesController.IsMarginAnalysis
                    && (!ConfigurationService.getTradingSource().Equals("7"))
                    && !EltaDor.Framework.EltaDorApplication.DealerInfo.ClientType.Equals("A")
                     && !string.IsNullOrEmpty(txtClient.Text)
                    && (!_client.Equals(txtClient.Text.Trim())))
                {
                    CallMarginAnalysis();
                }
            }
            
            // The exchange part is filled only while the combined price panel is visible. Example:
            // panel visible, NSE checked and a buy side give "NSE Buy ". With the panel hidden, a
            // sell side gives " Sell ".
            string sExch = string.Empty;
            if (pnlCombinedPrice.Visible)
            {
                sExch = rdbNSE.Checked ? "NSE" : "BSE";
            }
            else
            {
                sExch = string.Empty;
            }

            sExch += _buyOrSell.ToString().ToUpper().Equals("BUY") ? " Buy " : " Sell ";
            
            // A form with no MDI parent gets the "[OutSide] " prefix. Docked forms get a leading
            // space instead. Example: docked with "NSE Buy " gives " NSE Buy  Equity Order Entry".
            if (MdiParent == null)
            {                
                if (string.IsNullOrEmpty(sExch))
                {
                    this.Text = "[OutSide] Equity Order Entry";
                }
                else
                {                    
                    // The auction title appears only on an ORDER_TYPE event with "AU(Auction)"
                    // selected. Any other event rewrites the title without "Auction", even while
                    // that type is still selected.
                    if (e.ColumnDefinationID.Equals((int)OrderEntryColumns.ORDER_TYPE) && cboType.Text.Equals("AU(Auction)"))
                    {
                        this.Text = "[OutSide] " + sExch + " Auction Equity Order Entry";
                    }
                    else
                    {
                        this.Text = "[OutSide] " + sExch + " Equity Order Entry";
                    }
                }
            }
            else
            {         
                if (string.IsNullOrEmpty(sExch))
                {
                    this.Text = "Equity Order Entry";
                }
                else
                {
                    if (e.ColumnDefinationID.Equals((int)OrderEntryColumns.ORDER_TYPE) && cboType.Text.Equals("AU(Auction)"))
                    {
                        this.Text = " " + sExch + " Auction Equity Order Entry";
                    }
                    else
                    {
                        this.Text = " " + sExch + " Equity Order Entry";
                    }
                }
            }

            // For new orders, an ORDER_TYPE event that selects auction hides the other exchange's
            // selector. A later non-auction type shows both again, but only when column 2050 has a
            // value.
            if (Action.Equals("ADDORDER"))
            {
                if (e.ColumnDefinationID.Equals((int)OrderEntryColumns.ORDER_TYPE) && cboType.Text.Equals("AU(Auction)"))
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
                else if (e.ColumnDefinationID.Equals((int)OrderEntryColumns.ORDER_TYPE) && !cboType.Text.Equals("AU(Auction)") && !string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(2050))))
                {
                    lblBSE.Visible = true;
                    rdbBSE.Visible = true;
                    lblNSE.Visible = true;
                    rdbNSE.Visible = true;
                }


                // After a column 166, 167 or 168 event on a non-auction order with a symbol: if
                // column 2050 is empty, or non-empty and different from column 20050, only the
                // current exchange's selector stays. Example: both columns equal and non-empty
                // leads to the last branch, where both selectors are shown.
                if (e.ColumnDefinationID.Equals(166)
                        || e.ColumnDefinationID.Equals(167)
                        || e.ColumnDefinationID.Equals(168))
                {
                    if (!cboType.Text.Equals("AU(Auction)") && !string.IsNullOrEmpty(txtSymbol.Text))
                    {
                        if ((!string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(2050)))) && (!Convert.ToString(_orderEntryView.GetValue(20050)).Equals(Convert.ToString(_orderEntryView.GetValue(2050)))))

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
            #endregion
        }

        /// <summary>
        /// Clears ISINCode and Exch2 and refreshes the custodian list for the current client and
        /// source. It copies the CP broker before handing the scrip to the view, then captures the
        /// symbol, exchange and series from the controls as _orderEntryView.AddScrip leaves them.
        /// </summary>
        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            ISINCode = string.Empty;
            Exch2 = string.Empty;
            _orderEntryView.FillCustodianNameList(txtClient.Text, sourceName);
            cboCpBroker.Text = Convert.ToString(_orderEntryView.GetValue(OrderEntryColumns.CP_BROKER_ID));
            _orderEntryView.AddScrip(sourceName, scripCode, umc, shortName, longName);

            TmSymbol = txtSymbol.Text;

            TmExchange = cboExchange.Text;

            // As in the handler, the series is captured only for NSE.
            if (TmExchange.ToString().Equals("NSE"))
            {
                TmSeries = txtSeries.Text;
            }

            // For new orders, this marks that the scrip came from the security toolbar and checks
            // the exchange radio. The exact, case-sensitive match means an exchange text outside
            // "NSE"/"BSE" checks neither radio. ISINCode is taken from column 20050 when it is
            // present.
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

            // Arms the timer as the handler's early path does, so the new scrip gets a prompt
            // timer tick.
            getdpr = true;
            tmr.Interval = 1d;

        }

        public new void Customize(CustomizeDO customizeDO)
        {
        }

        /// <summary>
        /// Reloads the form for a new order or action. It stops the timer, resets the labels and
        /// the title suffix, stores action, data and sender, and loads the first TradingObject. It
        /// then applies caption, colours, margin options and MDI parenting, and finally sets up the
        /// exchange panel and restarts the timer. A non-null data must be a TradingObject array;
        /// only element 0 is used.
        /// </summary>
        public void SetDataToForm(BuyOrSellType buyOrSell, object data, EltaDor.Utility.Enums.Action action, string sender)
        {
            BestPriceExecution = string.Empty;
            // Drops everything from the first '*' onwards. Example: "NSE Buy * x" becomes "NSE
            // Buy".
            this.Text = this.Text.Split('*')[0].Trim();
            tmr.Enabled = false;
            tmr.Stop();
            lblNSE.Text = "&NSE";
            lblBSE.Text = "&BSE";
            lbldpr.Text = "";
            lblDayHighLow.Text = "";
            Exch2 = string.Empty;
            ISINCode = string.Empty;
            _action = action;

            _data = data;
            _sender = sender;
            cboEquityExch.Visible = false;
            // For trading source "7" the margin button is relabelled. Its visibility is set
            // further down.
            if (ConfigurationService.getTradingSource().Equals("7"))
            {
                btnMarginReq.Text = "Ord Charges";
            }
            
            if (data != null && ((TradingObject[])data).Length > 0)
            {             
                // The cached values come from the view and the controls right after SetValue.
                // _client is the baseline that the column 174 margin check compares against.
                _orderEntryView.SetValue(((TradingObject[])data)[0]);
                _Scrip = (_orderEntryView.GetValue(662)).ToString();
                _Series = (_orderEntryView.GetValue(168)).ToString();
                _client = txtClient.Text.Trim();
                _tradingaccount = cboProductType.Text.Trim();
                // Quantity and price are parsed only when present. Non-numeric text makes
                // Convert.ToInt32 or Convert.ToDecimal throw out of this method.
                if (!string.IsNullOrEmpty(txtTotalQty.Text))
                {
                    _Qty = Convert.ToInt32(txtTotalQty.Text.Trim());
                }
                if (!string.IsNullOrEmpty(txtPrice.Text))
                {
                    _Price = Convert.ToDecimal(txtPrice.Text.Trim());
                }
                // For new orders, this checks the radio for the exchange and records the symbol
                // from column 167, the series and the exchange from column 164. The symbol goes to
                // NSESymbol when the NSE radio is checked and to BSESymbol otherwise, before the
                // latest price is requested for the exchange and scrip.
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
                txtTotalQty.Focus();
                btnSubmit.Focus();

                SelectTotalQty();

                toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;

                toolStripOrderStatusLabel.Text = (_orderEntryView.GetValue(OrderEntryColumns.ORDERWINDOW_HEADER)).ToString();

                // Scrip details go to the status bar only for a "New Order" header with a
                // non-empty column 166.
                if (!string.IsNullOrEmpty((_orderEntryView.GetValue(166)).ToString()) && (_orderEntryView.GetValue(OrderEntryColumns.ORDERWINDOW_HEADER)).ToString().Equals("New Order"))
                {
                    DisplayScripInfoInStatusBar((_orderEntryView.GetValue(166)).ToString());
                }
            }

            // Clears the trailing stop loss and the price highlights left from the previous order.
            chkTrailingSL.Checked = false;
            txtTrigPrice.BackColor = Color.White;
            txtMpLoPrice.BackColor = Color.White;

            // The caption changes only while the submit button is visible. A hidden button keeps
            // its old text and BuySellCaption.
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
            
            // An auction order in data forces the sell side and the red panel (125,25,25),
            // whatever buyOrSell is passed in. Buy uses blue (25,25,125).
            if (data != null && ((TradingObject[])data).Length > 0 && ((TradingObject[])data)[0].GetValue(OrderEntryColumns.ORDER_TYPE).ToString().Equals("AU(Auction)"))
            {
                isSell = true;
                _buyOrSell = BuyOrSellType.Sell;

                applyColor(OrderEntryType.ToString());
                pnlCombinedPrice.BackColor = Color.FromArgb(125, 25, 25);
            }
            else if (buyOrSell.Equals(BuyOrSellType.Sell))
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
            this.Refresh();
            // Margin-requirement visibility follows the preference. It is hidden again further
            // down for square-off and product conversion.
            if ((PreferencesController.IsMarginReq))
            {
                btnMarginReq.Visible = true;
            }
            else
            {
                btnMarginReq.Visible = false;
            }
            // call margin analysis service
            if (PreferencesController.IsMarginAnalysis)
            {
                // Unlike the handler's column 174 path, this path runs margin analysis only for
                // source "7", or for client type "A" when an active client is set.
                if (ConfigurationService.getTradingSource().Equals("7") || ((EltaDorApplication.DealerInfo.ClientType.Equals("A")) && (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                {
                    CallMarginAnalysis();
                }
            }
            // An "EXCEL" sender detaches the form and adds "[OutSide] " once; the StartsWith check
            // prevents a doubled prefix. AboveAll also detaches. Every other caller docks the form
            // in the main form.
            if (sender.Equals("EXCEL"))
            {
                MdiParent = null;
                if (!this.Text.StartsWith("[OutSide]"))
                    this.Text = "[OutSide] " + this.Text;
            }
            else if (AboveAll)
            {
                MdiParent = null;
            }
            else
            {
                MdiParent = MainFormController._mainForm;
            }
            // With no scrip loaded, this clears the exchange labels and the price labels that the
            // timer path fills in.
            if (string.IsNullOrEmpty(_Scrip))
            {
                lblNSE.Text = "&NSE";
                lblBSE.Text = "&BSE";
                lbldpr.Text = "";
                lblDayHighLow.Text = "";
            }

        // Applied after the preference check above, so these two headers always hide the margin
        // button.
        if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
        {
            btnMarginReq.Visible = false;
        }

        // OFSNSE returns early, which also skips the combined net position check at the end.
        if (cboExchange.Text.Equals("OFSNSE"))
        {
            pnlCombinedPrice.Visible = false;
            return;
        }
        else if (Action.Equals("ADDORDER"))
        {
            // Resets the panel to both selectors with the default labels, then narrows the choice
            // below.
            pnlCombinedPrice.Visible = true;            

            ISINCode = string.Empty;
            lblNSE.Visible = true;
            rdbNSE.Visible = true;
            lblBSE.Visible = true;
            rdbBSE.Visible = true;
            lblNSE.Text = "&NSE";
            lblBSE.Text = "&BSE";
            
            if (!string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(20050))))
            {
                ISINCode = Convert.ToString(_orderEntryView.GetValue(20050));
            }
            // With a symbol and either no ISIN or a non-empty column 178, only the current
            // exchange stays selectable. Otherwise both are shown and the radio matching the
            // exchange is checked.
            if (!string.IsNullOrEmpty(txtSymbol.Text)
                && (string.IsNullOrEmpty(ISINCode) || (!string.IsNullOrEmpty(_orderEntryView.GetValue(178).ToString()))))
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

            // A non-empty auction number replaces the side colour with a darker red (125,0,0).
            if (!string.IsNullOrEmpty(txtAucNo.Text))
            {
                pnlCombinedPrice.BackColor = Color.FromArgb(125, 0, 0);
            }

            // The current exchange's label turns white and the other one yellow. Both radios get
            // transparent backgrounds so the panel colour shows through.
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
                pnlCombinedPrice.Visible = true;
            else
                pnlCombinedPrice.Visible = false;

             // The timer was disabled at the top of this method, so for an exact "BSE" or "NSE" it
             // restarts with getdpr set. Other exchanges leave it stopped.
             getdpr = true;
             tmr.Interval = 1d;
             if (!tmr.Enabled && (cboExchange.Text.Equals("BSE")||cboExchange.Text.Equals("NSE")))
             {
                 tmr.Start();
             }
        }
        else
        {
            // Orders that are not new orders hide the panel and clear the price labels.
            pnlCombinedPrice.Visible = false;

            lblNSE.Text = "&NSE";
            lblBSE.Text = "&BSE";
           
            lbldpr.Text = "";
            lblDayHighLow.Text = "";
        }

        // For product conversion from the combined net position, a disabled exchange combo fixed
        // to "EQUITY" is shown and brought to the front.
        if (_sender.Equals("COMBINEDNETPOSITION") && toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
        {
            cboEquityExch.Visible = true;
            cboEquityExch.Enabled = false;
            cboEquityExch.Text = "EQUITY";
            cboEquityExch.BringToFront();

        }

        }
    }
}
