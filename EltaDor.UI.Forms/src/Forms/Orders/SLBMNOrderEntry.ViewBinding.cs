/*
 * Connects the equity order entry form to a DataEntryView and reacts to the view's change
 * notifications by adjusting layout, focus, captions and visibility. IntializeView must run before
 * OrderControlBinding, because the binding calls go through the _orderEntryView field that
 * IntializeView creates. OrderControlBinding registers each control under a numeric ID. The
 * handler and AddScrip read and move focus with those same IDs through GetValue and SetFocus.
 * Every notification reaches orderEntryView_OnEnableOrDisableControls, which uses
 * e.ColumnDefinationID to tell which bound field raised it. The handler and AddScrip share form
 * state: the side fields _buyOrSell and isSell, the one-shot tab flags, the Tm snapshot of symbol
 * and exchange, and the getdpr and tmr pair.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Equity OrderEntry page
    /// </summary>
    public partial class SLBMNOrderEntry : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        /// <summary>
        /// Inializes the view
        /// </summary>
        private void IntializeView(Action action, BuyOrSellType buyOrSell, Object data)
        {
            // If creating the view or subscribing throws, the error is logged with code "3" and
            // _orderEntryView keeps whatever value it held before.
            try
            {
                // The view is always built as an equity order view, whatever action, side or data
                // is passed in.
                TradeOrderType tradeOrderType = TradeOrderType.EquityOrder;
                _orderEntryView = new DataEntryView(this, action, buyOrSell, tradeOrderType, data);
                // Subscribing routes every enable/disable notification of the view through the
                // handler below, which drives this form's layout, focus and captions.
                _orderEntryView.OnEnableOrDisableControls += orderEntryView_OnEnableOrDisableControls;
            }
            catch (Exception exception)
            {
                ErrorLogger.HandleError(_strMessageString + ".IntializeView", exception, "3");
            }
        }

        /// <summary>
        /// Sets all the controls of the view
        /// </summary>
        private void OrderControlBinding()
        {
            // Each call pairs an ID with a control, and the handler compares e.ColumnDefinationID
            // against these IDs. For example, 170 is txtPrice and 174 is txtClient. Renumbering an
            // ID here means changing the matching checks below. The optional third argument is a
            // string key that is passed along with the control.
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
            // The pro/client key is chosen from the exchange text at the moment this method runs,
            // using an exact-case "NSE" match. The handler below never binds cboProCli again.
            if(cboExchange.Text.Equals("NSE"))
            _orderEntryView.SetControls(172, cboProCli, "PROCLI");
            else
            _orderEntryView.SetControls(172, cboProCli, "BSEPROCLI");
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
             // Refresh runs only after every control is registered, so the view populates the full
             // set at once.
             _orderEntryView.Refresh();
        }

        /// <summary>
        /// Submits the order
        /// </summary>
        private void SubMitOrder()
        {
            try
            {
                // The order is submitted before the close checks. If SubmitOrder throws, the catch
                // logs it, and the form neither closes nor clears the stop-loss values.
                _orderEntryView.SubmitOrder(); 
                // Close the window on submit of a modify order
                if (Text.Contains("MODIFY PRODUCT ORDER"))
                {
                    // A modify is recognised either by the form caption or by the status label
                    // bound under ID 323. Returning here skips the stop-loss clearing below, since
                    // the form is closing.
                    Close();
                    return;
                }
                else if (toolStripOrderStatusLabel.Text.Contains("Modify Order"))
                {
                    Close();
                    return;
                }

                // The trailing stop-loss values are cleared after each submit so that they do not
                // carry over to the next order, while the form stays open.
                if (ConfigurationService.AdvancingStopLoss)
                {
                    // The handler copies IDs 10004 and 10006 into txt1stOrderPrice and
                    // txtModifyTriggerPrice, so blanking them resets those boxes to "0" on the
                    // next event. ID 10005 is bound to txtLTPChange, which is also blanked
                    // directly.
                    _orderEntryView.SetKeyValues(10004, "");
                    _orderEntryView.SetKeyValues(10006, "");
                    _orderEntryView.SetKeyValues(10005,"");
                    txtLTPChange.Text = "";
                }
            }
            catch (Exception exception)
            {
                // Submit failures are logged with code "1" and the form stays open.
                ErrorLogger.HandleError(_strMessageString + ".SubMitOrder", exception, "1");
            }
        }

        /// <summary>
        /// Event handler for EnableDisableControls
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EnableDisableEventArgs</param>
        private void orderEntryView_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
        {
            #region today date change
            // A refresh request from the order form, arriving with ID -1, takes a short path. It
            // snapshots symbol and exchange, sets getdpr and the timer interval as AddScrip does,
            // syncs the side, and returns before any layout or focus work. Resetting
            // IsRefreshfromOrderForm makes only the first such -1 event take this path.
            if (_orderEntryView.IsRefreshfromOrderForm)
            {
                if (e.ColumnDefinationID.Equals(-1))
                {
                    getdpr = true;
                    tmr.Interval = 1;
                    TmSymbol = txtSymbol.Text;
                    TmExchange = cboExchange.Text;

                    // The series snapshot is updated only for NSE. For other exchanges TmSeries
                    // keeps its previous value.
                    if (TmExchange.ToString().Equals("NSE"))
                    {
                        TmSeries = txtSeries.Text;
                    }
                    _orderEntryView.IsRefreshfromOrderForm = false;
                    // Any side other than Sell is treated as Buy, both for isSell and for
                    // _buyOrSell.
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
            }
            #endregion today date change
            #region HotKeys

            // The layout is re-applied on every event that gets past the early return. NSE or BSE
            // (trimmed, any case) gets the wide layout: lblMarket is shown, the symbol box is 195
            // wide instead of 115, client MaxLength is 21 instead of 20, and quantity MaxLength is
            // 8 instead of 9.
            if (cboExchange.Text.ToUpper().Trim().Equals("NSE") || cboExchange.Text.ToUpper().Trim().Equals("BSE"))
            {
                lblMarket.Visible = true;
                lblSeries.Location = new System.Drawing.Point(467, 4);
                txtSeries.Location = new System.Drawing.Point(473, 21);
                lblTotalQty.Location = new System.Drawing.Point(504, 5);
                txtTotalQty.Location = new System.Drawing.Point(498, 21);
                lblPrice.Location = new System.Drawing.Point(557, 4);
                txtPrice.Location = new System.Drawing.Point(559, 21);
                lblMarket.Location = new System.Drawing.Point(586, 4);
                lblTrigPrice.Location = new System.Drawing.Point(641, 5);
                txtTrigPrice.Location = new System.Drawing.Point(630, 21);
                lblPro.Location = new System.Drawing.Point(703, 4);
                cboProCli.Location = new System.Drawing.Point(691, 21);
                lblClient.Location = new System.Drawing.Point(770, 4);
                chkTrailingSL.Location = new System.Drawing.Point(813, 3);
                lblSmartStopLoss.Location = new System.Drawing.Point(827, 4);
                txtClient.Location = new System.Drawing.Point(747, 21);
                txtClient.Width = 160;
                txtClient.MaxLength = 21;
                txtSymbol.Size = new System.Drawing.Size(195, 21);
                txtTotalQty.MaxLength = 8;
            }
            else
            {
                // The compact layout does not move chkTrailingSL or lblSmartStopLoss. They keep
                // the positions set the last time the wide layout ran.
                lblMarket.Visible = false;
                lblSeries.Location = new System.Drawing.Point(385, 4);
                txtSeries.Location = new System.Drawing.Point(393, 21);
                lblTotalQty.Location = new System.Drawing.Point(425, 5);
                txtTotalQty.Location = new System.Drawing.Point(418, 21);
                lblPrice.Location = new System.Drawing.Point(500, 4);
                txtPrice.Location = new System.Drawing.Point(479, 21);
                lblTrigPrice.Location = new System.Drawing.Point(555, 5);
                txtTrigPrice.Location = new System.Drawing.Point(550, 21);
                lblPro.Location = new System.Drawing.Point(625, 4);
                cboProCli.Location = new System.Drawing.Point(611, 21);
                lblClient.Location = new System.Drawing.Point(705, 4);
                txtClient.Location = new System.Drawing.Point(667, 21);
                txtClient.Width = 155;
                txtClient.MaxLength = 20;
                txtSymbol.Size = new System.Drawing.Size(115, 21);
                txtTotalQty.MaxLength = 9;
            }
            // The focus jumps after leaving txtPrice (ID 170) apply only when the modifier state
            // is not exactly Shift. This means a Shift+Tab back through the fields is left alone.
            if (e.ColumnDefinationID.Equals(170) && Control.ModifierKeys != Keys.Shift)
            {
                // Because && binds tighter than ||, each exchange is paired with its own
                // skip-client preference. The inner branches are tried in order, and the first
                // match decides focus. If none match, focus is left where the view put it.
                if (cboExchange.Text.ToUpper().Equals("NSE") && PreferencesController.IsSkipClientforRetainlastClient_ForNSEEQ || cboExchange.Text.ToUpper().Equals("BSE") && PreferencesController.IsSkipClientforRetainlastClient_ForBSEEQ)
                {
                    //Disclose Qty Preference ON (And) Retail Last Client Pref. OFF (And) Skip Tab Required Pref. OFF
                    if (PreferencesController.IsDiscloseQty_ForNSEEQ && cboExchange.Text.Equals("NSE") && !string.IsNullOrEmpty(txtClient.Text) && txtDisQty.Enabled)
                    {
                        txtDisQty.Focus();
                    }
                    //Disclose Qty Preference ON (And) Retail Last Client Pref. OFF (And) Skip Tab Required Pref. ON
                    else if (PreferencesController.IsDiscloseQty_ForNSEEQ && cboExchange.Text.Equals("NSE") && !string.IsNullOrEmpty(txtClient.Text) && !txtDisQty.Enabled)
                    {
                        // Without the NSE skip-tab preference, this branch always sends focus to
                        // product type.
                        if (PreferencesController.IsSkipTabRequired_NSEEQ)
                        {
                            if (!txtDisQty.Enabled)
                            {
                                cboValidity.Focus();

                            }
                            else
                            {
                                cboProductType.Focus();
                            }
                        }
                        else
                        {
                            cboProductType.Focus();
                        }
                    }
                    // Disclose Qty Preference ON (And) Retail Last Client Pref. OFF (And) Skip Tab Required Pref. OFF
                    else if (PreferencesController.IsDiscloseQty_ForBSEEQ && cboExchange.Text.Equals("BSE") && !string.IsNullOrEmpty(txtClient.Text) && txtDisQty.Enabled)
                    {
                        txtDisQty.Focus();
                    }
                    // Disclose Qty Preference ON (And) Retail Last Client Pref. OFF (And) Skip Tab Required Pref. ON
                    else if (PreferencesController.IsDiscloseQty_ForBSEEQ && cboExchange.Text.Equals("BSE") && !string.IsNullOrEmpty(txtClient.Text) && !txtDisQty.Enabled)
                    {
                        if (PreferencesController.IsSkipTabRequired_BSEEQ)
                        {
                            if (!txtDisQty.Enabled)
                            {
                                cboValidity.Focus();

                            }
                            else
                            {
                                cboProductType.Focus();
                            }
                        }
                        else
                        {
                            cboProductType.Focus();
                        }
                    }

                    // Disclose Qty Preference OFF (And) Retail Last Client ID Pref. ON
                    else if (PreferencesController.IsRetainLastClientID_ForNSEEQ && !PreferencesController.IsDiscloseQty_ForNSEEQ && cboExchange.Text.Equals("NSE") && !string.IsNullOrEmpty(txtClient.Text))
                    {
                        // This branch is reached only when the disclose-qty preference is off for
                        // NSE. With skip-tab on, focus goes to the disclosed quantity if that box
                        // is enabled, otherwise to product type.
                        if (PreferencesController.IsSkipTabRequired_NSEEQ)
                        {
                            if (txtDisQty.Enabled)
                            {
                                txtDisQty.Focus();

                            }
                            else
                            {
                                cboProductType.Focus();
                            }
                        }
                        else
                        {
                            cboProductType.Focus();
                        }
                    }

                    // Disclose Qty Preference OFF (And) Retail Last Client ID Pref. ON
                    else if (PreferencesController.IsRetainLastClientID_ForBSEEQ && !PreferencesController.IsDiscloseQty_ForBSEEQ && cboExchange.Text.Equals("BSE") && !string.IsNullOrEmpty(txtClient.Text))
                    {
                        // This is the BSE counterpart of the NSE retain-last-client branch above.
                        // It uses the BSE skip-tab preference.
                        if (PreferencesController.IsSkipTabRequired_BSEEQ)
                        {
                            if (txtDisQty.Enabled)
                            {
                                txtDisQty.Focus();

                            }
                            else
                            {
                                cboProductType.Focus();
                            }
                        }
                        else
                        {
                            cboProductType.Focus();
                        }
                    }
                }
                else if (IsPricetab == true && !string.IsNullOrEmpty(txtClient.Text) && ((cboExchange.Text.ToUpper().Equals("NSE") && PreferencesController.IsSkipTabRequired_NSEEQ) || cboExchange.Text.ToUpper().Equals("BSE") && PreferencesController.IsSkipTabRequired_BSEEQ) && txtDisQty.Enabled)
                {
                    // IsPricetab is cleared only here, when focus actually moves to txtDisQty. If
                    // any condition on the branch fails, the flag stays set for a later price
                    // event.
                    txtDisQty.Focus();
                    IsPricetab = false;

                }
            }
            else
            {
                // For events other than the price field, IsDisQtytab and IsClienttab gate one-shot
                // jumps after leaving the disclosed quantity (176) and the client (174).
                if (IsDisQtytab == true)
                {
                    if (e.ColumnDefinationID.Equals(176) && Control.ModifierKeys != Keys.Shift)
                    {

                        if (cboExchange.Text.ToUpper().Equals("NSE") && PreferencesController.IsSkipTabRequired_NSEEQ || cboExchange.Text.ToUpper().Equals("BSE") && PreferencesController.IsSkipTabRequired_BSEEQ)
                        {
                            try
                            {
                                // The account list is looked up under the exchange text plus
                                // "#EQUITY". For NSE the key is "NSE#EQUITY", and the code
                                // searches that list for "<product type>,DEL". On a sell with a
                                // match, focus goes to delivery type; otherwise it goes to
                                // validity. A buy always goes to validity. Any exception in this
                                // block leaves focus unchanged.
                                string[] accountEntries = null;// Filtered list of 
                                //ProductTypes for EQ/NFO/CDS
                                if (_buyOrSell.Equals(BuyOrSellType.Sell))
                                {
                                    if (EltaDorApplication.DealerInfo.TradingAccountExchangeList[cboExchange.Text + "#EQUITY"].Length > 0)
                                    {
                                        accountEntries = EltaDorApplication.DealerInfo.TradingAccountExchangeList[cboExchange.Text + "#EQUITY"];
                                        if (accountEntries.Any(x => x == cboProductType.Text + ",DEL"))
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
                        // Unlike IsPricetab, this flag is cleared on any non-Shift
                        // disclosed-quantity event, whether or not focus moved.
                        IsDisQtytab = false;
                    }
                }
                if (IsClienttab == true)
                {
                    if (e.ColumnDefinationID.Equals(174) && Control.ModifierKeys != Keys.Shift)
                    {
                        if (cboExchange.Text.ToUpper().Equals("NSE") && PreferencesController.IsSkipTabRequired_NSEEQ || cboExchange.Text.ToUpper().Equals("BSE") && PreferencesController.IsSkipTabRequired_BSEEQ && txtDisQty.Enabled)
                        {
                            txtDisQty.Focus();
                        }
                        // IsClienttab is likewise cleared on any non-Shift client event, even when
                        // the skip-tab test fails.
                        IsClienttab = false;
                    }
                }
            }
            #endregion


            // On an exchange change (ID 164), the submit button shows BUY or SELL. It reads
            // _buyOrSell as it stands before the sync from the view just below.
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
            
            // The side is synced from the view on every event, so later caption code sees the
            // view's current side.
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
            {
                Text = _orderEntryView.GetValue(164) + " Order Entry";
            }
            // On an exchange change outside basket and order-book amend entry: with an empty
            // symbol (167), focus goes to the code box with nothing selected. Otherwise, for an
            // ADDORDER action (632), focus goes to quantity.
            if (e.ColumnDefinationID.Equals(164) && !OrderEntryType.Equals(OrderEntryType.BasketEntryOrder) && !OrderEntryType.Equals(OrderEntryType.OrderBookAmendEntry))
            {
                if (string.IsNullOrEmpty(_orderEntryView.GetValue(167).ToString()))
                {
                    _orderEntryView.SetFocus(166);
                    txtCode.SelectionLength = 0;
                }
                else
                {
                    if (_orderEntryView.GetValue(632).ToString().Equals("ADDORDER"))
                    {
                        _orderEntryView.SetFocus(169);
                    }
                }
            }
            // When the dealer source is "7", pro/cli is disabled and the broker label is cleared.
            // The broker combo (ID 180) is disabled through the view, so the view's own enable
            // state agrees. The client box is also disabled unless multi-level clients are
            // configured.
            if (EltaDorApplication.DealerInfo.Source == "7")
            {
                cboProCli.Enabled = false;
                lblCpBroker.Text = string.Empty;
                _orderEntryView.ControlEnableOrDisable(180, false);
                if (!ConfigurationService.MultiLevelClient)
                {
                    txtClient.Enabled = false;
                }
            }
            //for managing the visibility of threshold prices based on the selected order type
            if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
            {
                // The MPT order type shows the profit price controls and hides the auction number.
                // The two checks that follow can override this: CONFIRM hides the profit price
                // controls again, and square-off disables them. Both of those cases also clear
                // TradingObject.MLPrice, which the non-MPT branch never touches.
                chkProfitPrice.Visible = true;
                txtMpLoPrice.Visible = true;
                txtAucNo.Visible = false;
                if (IsLabelOn)
                {
                    lblMpLoPrice.Visible = true;
                    lblAucNo.Visible = false;
                }
                //if modify action no need to set order category
                if (cboCategory.Items.Contains("MO") && !(_orderEntryView.GetValue(323).ToString().ToUpper().Equals("MODIFY ORDER")))
                {
                    cboCategory.SelectedIndex = cboCategory.Items.IndexOf("MO");
                }
                // Confirm action hide Mp/Lo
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
                //For Square Off no need to show the profit price because it will not update at server side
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
                chkProfitPrice.Visible = false;
                txtMpLoPrice.Visible = false;
                txtAucNo.Visible = true;
                if (IsLabelOn)
                {
                    lblMpLoPrice.Visible = false;
                    lblAucNo.Visible = true;
                }
            }

            // Colours change only when product type (ID 177) raises the event. Switching order
            // type alone leaves the previous colours in place.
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
            // The VTD validity choice enables the date picker in day-month-year format. With Shift
            // held on the date field, focus steps back to validity.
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
                if (e.ColumnDefinationID.Equals(324) && Control.ModifierKeys == Keys.Shift)
                {
                    cboValidity.Focus();
                }
            }
            else
            {
                // For any other validity the picker is only disabled. Its CustomFormat is left as
                // it was.
                dtpOrderDateOrDay.Enabled = false;
            }
            // These labels are hidden and reset on every event, which undoes any change the view
            // makes to them.
            lblPriceFactor.Visible = false;
            lblMinQty.Visible = false;
            lblTotalQty.Text = "Total Qty";
            lblDisQty.Text = "Dis Qty";
        

            lblInstName.Visible = false;
            txtInstName.Visible = false;
            // The smart stop-loss controls appear only when all of these hold: advancing stop-loss
            // is configured, the trigger price is non-empty and not zero, and the order type is
            // MPT.
            if (ConfigurationService.AdvancingStopLoss && !String.IsNullOrEmpty(txtTrigPrice.Text) && !Convert.ToDouble(txtTrigPrice.Text).Equals(0) && _orderEntryView.GetValue(619).ToString().Equals("MPT"))
            {
                lblSmartStopLoss.Visible = true;
                chkTrailingSL.Visible = true;
                // Empty stored values are shown as "0" rather than as blank.
                txt1stOrderPrice.Text = string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(10004))) ? "0" : _orderEntryView.GetValue(10004).ToString();
                txtModifyTriggerPrice.Text = string.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(10006))) ? "0" : _orderEntryView.GetValue(10006).ToString();
                // The width is reset to 930 only while trailing stop-loss is unchecked. When it is
                // checked, the width is left as it is.
                if (!chkTrailingSL.Checked)
                {
                    this.Width = 930;
                }
                // Leaving the trigger price (181) without Shift moves focus to the trailing
                // stop-loss checkbox.
                if (e.ColumnDefinationID.Equals(181) && !Control.ModifierKeys.Equals(Keys.Shift))
                {
                    chkTrailingSL.Focus();
                }
            }
            else
            {
                chkTrailingSL.Visible = false;
                chkTrailingSL.Checked = false;
                lblSmartStopLoss.Visible = false;
                this.Width = 930;
            }
            // Margin analysis runs on a client event only when every condition holds. The
            // preference must be on and the trading source not "7". The client type must not be
            // "A". The client box must be non-empty, and its trimmed text must differ from
            // _client.
            if ((e.ColumnDefinationID.Equals(174)) && PreferencesController.IsMarginAnalysis && !ConfigurationService.getTradingSource().Equals("7") && !EltaDorApplication.DealerInfo.ClientType.Equals("A") && !(String.IsNullOrEmpty(txtClient.Text)) && !_client.Equals(txtClient.Text.Trim()))
            {
                CallMarginAnalysis();
            }
            // The caption prefix is the exchange picked by the radio buttons, and only while the
            // combined price panel is visible. If rdbNSE is unchecked, the prefix is "BSE". The
            // side word is appended after it.
            string AddoreModify = string.Empty;
            if(pnlCombinedPrice.Visible)
            {
                AddoreModify = rdbNSE.Checked? "NSE":"BSE";
            }
            else
            {
                AddoreModify = string.Empty;
            }

            // If _buyOrSell.ToString() in capitals is anything other than "BUY", the caption shows
            // " Sell ".
            if (_buyOrSell.ToString().ToUpper().Equals("BUY"))
            {
                // Example: with the panel visible, rdbNSE checked and side Buy, the prefix is "NSE
                // Buy ". In an MDI parent this gives " NSE Buy  Equity Order Entry".
                AddoreModify += " Buy ";
            }
            else
            {
                AddoreModify += " Sell ";
            }

            // A form with no MDI parent gets the "[OutSide]" prefix. The auction wording appears
            // only when the type combo (916) raised the event with "AU(Auction)" selected. Any
            // later event rebuilds the caption without it.
            if (MdiParent == null)
            {
                if (string.IsNullOrEmpty(AddoreModify))
                {
                    Text = "[OutSide] Equity Order Entry";
                }
                else
                {
                    if (e.ColumnDefinationID.Equals(916) && cboType.Text.Equals("AU(Auction)"))
                    {
                        Text = "[OutSide] " + AddoreModify + " Auction Equity Order Entry";
                    }
                    else
                    {
                        Text = "[OutSide] " + AddoreModify + " Equity Order Entry";
                    }
                }
            }
            else
            {
                if (string.IsNullOrEmpty(AddoreModify))
                {
                    Text = "Equity Order Entry";
                }
                else
                {
                    if (e.ColumnDefinationID.Equals(916) && cboType.Text.Equals("AU(Auction)"))
                    {
                        Text = " " + AddoreModify + " Auction Equity Order Entry";
                    }
                    else
                    {
                        Text = " " + AddoreModify + " Equity Order Entry";
                    }
                }
            }

            // In ADDORDER mode, choosing the auction type hides the radio pair of the other
            // exchange. Choosing a non-auction type while ID 2050 has a value shows both pairs.
            if(Action.Equals("ADDORDER"))
            {
                if(e.ColumnDefinationID.Equals(916) && cboType.Text.Equals("AU(Auction)"))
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
                else if(e.ColumnDefinationID.Equals(916) && !cboType.Text.Equals("AU(Auction)") && !String.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(2050))))
                {
                    lblBSE.Visible = true;
                    rdbBSE.Visible = true;
                    lblNSE.Visible = true;
                    rdbNSE.Visible = true;
                }
                
                // A change to code, symbol or series (166 to 168) for a non-auction order with a
                // symbol decides the radio pairs from IDs 2050 and 20050. Both pairs are shown
                // only when 2050 is non-empty and equal to 20050. Otherwise only the current
                // exchange's pair stays.
                if (e.ColumnDefinationID.Equals(166) || e.ColumnDefinationID.Equals(167) || e.ColumnDefinationID.Equals(168))
                {
                    if(!cboType.Text.Equals("AU(Auction)") && !String.IsNullOrEmpty(txtSymbol.Text))
                    {
                        if (!String.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(2050))) && !Convert.ToString(_orderEntryView.GetValue(20050)).Equals(Convert.ToString(_orderEntryView.GetValue(2050))))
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
                        else if (String.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(2050))))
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

        /// <summary>
        /// Method from ISecurityToolbar
        /// AddScrip to OEView
        /// </summary>
        /// <param name="sourceName">sourceName</param>
        /// <param name="scripCode">scripCode</param>
        /// <param name="umc">umc</param>
        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            // Both fields are cleared first, so a scrip added outside ADDORDER mode leaves
            // ISINCode empty.
            ISINCode = string.Empty;
            Exch2 = string.Empty;
            // The custodian list is filled from the current client before the scrip is added. The
            // broker text is then restored from the view's ID 180 value.
            _orderEntryView.FillCustodianNameList(txtClient.Text, sourceName);
            cboCpBroker.Text = Convert.ToString(_orderEntryView.GetValue(180));//For NRI Retention
            // After the view adds the scrip, symbol and exchange are snapshotted as in the
            // handler's -1 path. The series is again kept only for NSE.
            _orderEntryView.AddScrip(sourceName, scripCode, umc, shortName, longName);
            TmSymbol = txtSymbol.Text;
            TmExchange = cboExchange.Text;

            if (TmExchange.ToString().Equals("NSE"))
            {
                TmSeries = txtSeries.Text;
            }
            // In ADDORDER mode the radio matching the exchange is checked, using an exact-case
            // comparison. ISINCode takes the view's 20050 value when that value is non-empty.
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
                if (!String.IsNullOrEmpty(Convert.ToString(_orderEntryView.GetValue(20050))))
                {
                    ISINCode = Convert.ToString(_orderEntryView.GetValue(20050));
                }

            }
            // This sets the same getdpr flag and 1 ms timer interval as the handler's refresh
            // path.
            getdpr = true;
            tmr.Interval = 1;

        }

        #region ICustomize Members

            /// <summary>
            /// Method from ICustomize
            /// Customize the OEview
            /// </summary>
            /// <param name="customizeDO">CustomizeDO</param>
            public void Customize(CustomizeDO customizeDO)
            {
            }
        #endregion
    }
}
