/*
 * Runs the menus, keys and field binding of an order-entry form. Context-menu items switch the
 * title bar and status bar, float the form above the main window, and detach it from or attach it
 * to the MDI main window; the + and - keys open buy or sell forms and Escape hides the form.
 * IntializeView builds the DataEntryView, and OrderControlBinding ties each control to a numeric
 * key on it, the same keys later read back through GetValue (323 for status text, 381 for
 * instrument name). RegisterTextBoxKeyPress subscribes handlers of that view, so it needs the view
 * built first. The submit button's caption moves between "Ctrl", "Submit" and the buy/sell
 * caption, and several handlers test that text to choose what to do.
 */
using System;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using static EltaDor.Utility.Enums;
using EltaDor.Framework.Views;
using EltaDor.Utility.Logging;
using EltaDor.UI.Utility;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderEntryClientActivity : BaseForm, ISecurityToolbar, ICustomize, IWorkspace
    {
        /// <summary>
        /// Submits only when the Control key itself is pressed while the button's caption reads
        /// "Ctrl". It goes through SubmitButton_Click, so a keyboard submit takes the same path as
        /// a mouse click.
        /// </summary>
        private void SubmitButton_KeyDown(object sender, KeyEventArgs e)
        {
            //submit the order upon pressing the CTRL key.
            if (e.KeyCode == System.Windows.Forms.Keys.ControlKey && ((Button)sender).Text == "Ctrl")
            {
                SubmitButton_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// When focus leaves the button, a "Ctrl" caption goes back to "Submit". If the button is
        /// visible and a buy/sell caption has been stored, that caption replaces it.
        /// </summary>
        private void SubmitButton_Leave(object sender, EventArgs e)
        {
            if (((Button)sender).Text == "Ctrl")
            {
                ((Button)sender).Text = "Submit";
            }

            if (btnSubmit.Visible && !string.IsNullOrEmpty(BuySellCaption)) { (((Button)sender)).Text = BuySellCaption; }

            // The status label is reset from view key 323 only when it is not showing scrip info
            // or balance text, so those messages survive focus leaving the button.
            if (((Button)sender).Text != "Ctrl" && !toolStripOrderStatusLabel.Text.Contains(", Scrip Info :") && !toolStripOrderStatusLabel.Text.Contains("Bal.: "))
            {
                toolStripOrderStatusLabel.ForeColor = System.Drawing.Color.Black;
                toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(323).ToString();
            }
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Clearing is left wholly to the view, which owns the values of the bound controls.
            _orderEntryView.Clear();
        }

        private void cxtMenuOrder_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Syncs every check mark with the current state just before the menu appears, because
            // other code can change these flags without touching the menu. Both title-bar items
            // mirror TitleBar.
            this.Focus();
            if (TitleBar == true)
            {
                titleBarToolStripMenuItem2.Checked = true;
                titleBarToolStripMenuItem1.Checked = true;
            }
            else
            {
                titleBarToolStripMenuItem2.Checked = false;
                titleBarToolStripMenuItem1.Checked = false;
            }

            if (IsStatusBarEnable == true)
            {
                statusBarToolStripMenuItem.Checked = true;

            }
            else
            {
                statusBarToolStripMenuItem.Checked = false;
            }

            if (AboveAll == true)
            {
                labelOnToolStripMenuItem.Checked = true;

            }
            else
            {
                labelOnToolStripMenuItem.Checked = false;
            }
            // A caption beginning with "[OutSide]" marks the detached state. The menu item's text
            // is flipped to the opposite action, and cxtMenuOrder_Click reads that text to decide
            // which way to go.
            if (this.Text.ToString().StartsWith("[OutSide]"))
            {
                OutInsideOrderForm.Text = "Attach Order Form Inside";
            }
            else
            {
                OutInsideOrderForm.Text = "Detach Order Form Outside";
            }
        }

        private void cxtMenuOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // The branch is chosen by the item text that cxtMenuOrder_Opening set, not by the
                // form's actual parent.
                if (OutInsideOrderForm.Text.Equals("Attach Order Form Inside"))
                {
                    // In floating mode the form is not given back to the MDI parent; only the main
                    // form's TopMost is cleared, so the form stays a separate window.
                    if (AboveAll == false)
                    {
                        this.MdiParent = EltaDor.UI.Controllers.MainFormController._mainForm;
                    }
                    else
                    {
                        EltaDor.UI.Controllers.MainFormController._mainForm.TopMost = false;
                    }
                    if (this.Text.ToString().StartsWith("[OutSide]"))
                    {
                        // Removes only the first "[OutSide]" marker, then trims. For example,
                        // "[OutSide] Order Entry" becomes " Order Entry" and then "Order Entry".
                        System.Text.RegularExpressions.Regex reegex = new System.Text.RegularExpressions.Regex(@"\[OutSide\]");
                        this.Text = reegex.Replace(this.Text, "", 1).Trim();
                        OutInsideOrderForm.Text = "Detach Order Form Outside";
                    }
                }
                else if (OutInsideOrderForm.Text.Equals("Detach Order Form Outside"))
                {
                    // Detaching drops the MDI parent. The StartsWith check keeps repeated detaches
                    // from stacking the prefix.
                    this.MdiParent = null;
                    if (!this.Text.ToString().StartsWith("[OutSide]"))
                    {
                        this.Text = "[OutSide] " + this.Text.Trim();
                    }
                    OutInsideOrderForm.Text = "Attach Order Form Inside";
                    // A floating form is put back on top once it becomes a free window.
                    if (AboveAll == true)
                    {
                        TopMost = true;
                    }
                }

            }
            catch (Exception)
            {

            }
        }

        private void whatIsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Arms a one-shot flag. whatisthistip_Popup lets the next tooltip through and then
            // clears the flag.
            _isToolTipClicked = true;

        }

        private void titleBarToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Border style follows the flag: None hides the caption bar and FixedSingle brings it
            // back. Only item1 is updated here; item2 is re-synced the next time the menu opens.
            if (TitleBar == true)
            {
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                this.TitleBar = false;
                titleBarToolStripMenuItem1.Checked = false;
            }
            else
            {
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.TitleBar = true;
                titleBarToolStripMenuItem1.Checked = true;
            }

        }

        private void submitOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //to update the values entered in the fields.
            this.Select(true, true);
            // Goes through SubMitOrder, so a menu submit gets the same modify-close and stop-loss
            // reset as other submits.
            this.SubMitOrder();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The customize dialog is keyed by the order entry type's name, so each type keeps its
            // own settings.
            CommonServiceUtility.OpenCustomizeDialog(OrderEntryType.ToString(), this);
        }

        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The flag, the label's visibility and the check mark change together, so
            // cxtMenuOrder_Opening later shows a matching state.
            if (IsStatusBarEnable == true)
            {
                IsStatusBarEnable = false;
                this.toolStripOrderStatusLabel.Hide();
                statusBarToolStripMenuItem.Checked = false;

            }
            else
            {
                IsStatusBarEnable = true;
                this.toolStripOrderStatusLabel.Show();
                statusBarToolStripMenuItem.Checked = true;

            }

        }

        private void labelOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turning floating on hides the form and takes it off the taskbar and the MDI parent.
            // It then shows it as a window owned by the main form, which keeps it above that form,
            // and clears the main form's TopMost.
            if (AboveAll == false)
            {
                AboveAll = true;
                this.labelOnToolStripMenuItem.Checked = true;
                this.Visible = false;
                this.ShowInTaskbar = false;
                this.MdiParent = null;
                this.Show(EltaDor.UI.Controllers.MainFormController._mainForm);
                this.BringToFront();
                EltaDor.UI.Controllers.MainFormController._mainForm.TopMost = false;
            }
            else
            {
                // Turning floating off closes this form and opens a new order form for the same
                // side.
                AboveAll = false;
                this.labelOnToolStripMenuItem.Checked = false;
                this.Close();
                // Only "BUY" opens a buy form; every other value, SELL included, opens a sell
                // form.
                switch (_buyOrSell.ToString())
                {
                    case "BUY":
                        EltaDor.Framework.EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceBuyOrders");
                        break;
                    default:
                        EltaDor.Framework.EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceSellOrders");
                        break;

                }
            }
        }

        private void whatisthistip_Popup(object sender, System.Windows.Forms.PopupEventArgs e)
        {
            // Every tooltip popup is cancelled unless the "What is" item armed the flag, and the
            // flag is cleared so one click allows one popup.
            if (_isToolTipClicked == true)
            {
                _isToolTipClicked = false;
            }
            else
            {
                e.Cancel = true;
            }
        }
        private void OrderEntryClientActivity_KeyDown(object sender, KeyEventArgs e)
        {
            //order entry
            if (e.KeyCode == Keys.Add && _action != EltaDor.Utility.Enums.Action.Modify)
            {
                //disable plus when exchange is OFSNSE
                if (!cboExchange.Text.Equals("OFSNSE"))
                {
                    // Outside modify mode, plus opens a buy form unless the exchange is OFSNSE.
                    // The key press is suppressed in both cases, so no "+" reaches the focused
                    // text box.
                    EltaDor.Framework.EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceBuyOrders");
                }
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Subtract && _action != EltaDor.Utility.Enums.Action.Modify)
            {
                // For a SPREAD instrument with the price box focused, negative prices are allowed.
                // Minus then falls through to the box as a typed character instead of opening a
                // sell form. The shared CommonUtility flag is recomputed on every minus press.
                if (_orderEntryView.GetValue(381).ToString().Equals("SPREAD") && this.txtPrice.Focused)
                {
                    CommonUtility.isAllowNegative = true;
                }
                else
                {
                    CommonUtility.isAllowNegative = false;
                }

                if (CommonUtility.isAllowNegative == false)
                {
                    //disable minus when exchange is OFSNSE
                    if (!cboExchange.Text.Equals("OFSNSE"))
                    {
                        EltaDor.Framework.EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceSellOrders");
                    }
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                //close the client info activity
                try
                {
                    // The quote timer is stopped only for BSE and NSE. Errors here are ignored so
                    // the rest of Escape still runs.
                    if (cboExchange.Text.Equals("BSE") || cboExchange.Text.Equals("NSE"))
                    {
                        this.tmr.Enabled = false;
                        this.tmr.Stop();
                    }
                }
                catch
                { }

                this.chkTrailingSL.Checked = false;
                this.chkTrailingSL.Visible = false;
                this.lblSmartStopLoss.Visible = false;
                

                // Escape hides the form rather than closing it, clears the symbol, turns off the
                // trailing stop-loss controls and raises the configuration's close-form flag.
                EltaDor.Utility.ConfigurationService.isCloseForm = true;                
                this.Visible = false;
                this.txtSymbol.Text = "";
            }

            // After any key, and outside "Ctrl" mode, a visible button's caption is reset to the
            // current side. BuySellCaption is stored as well, and SubmitButton_Leave restores it
            // later.
            if (!btnSubmit.Text.Equals("Ctrl") && btnSubmit.Visible && _buyOrSell == BuyOrSellType.BUY)
            {
                btnSubmit.Text = "BUY";
                BuySellCaption = "BUY";
            }
            if (!btnSubmit.Text.Equals("Ctrl") && btnSubmit.Visible && _buyOrSell == BuyOrSellType.SELL)
            {
                btnSubmit.Text = "SELL";
                BuySellCaption = "SELL";
            }
        }


        private void OrderEntryClientActivity_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleanup runs only when IntializeView managed to build the view.
            if (this._orderEntryView != null)
            {
                //GetLTPInfofromServiceServer_Timer
                try
                {
                    // The timer is released whatever the exchange now shows, which may no longer
                    // be the one it was started for. The handler is removed before Dispose so no
                    // pending Elapsed callback can reach this closed form.
                    this.tmr.Enabled = false;
                    this.tmr.Stop();
                    this.tmr.Elapsed -= new System.Timers.ElapsedEventHandler(GetLTPInfofromServiceServer_Timer);

                    this.tmr.Dispose();
                }
                catch
                { }
                // The view is disposed last, after the timer can no longer fire. For this reason
                // SubMitOrder returns straight after Close on a modify.
                this._orderEntryView.Dispose();
            }
        }

        private void cboDerOrderExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaving the broker combo with nothing selected picks its last item. With an empty list,
        /// Count - 1 is -1, which leaves it unselected.
        /// </summary>
        private void cboCpBroker_Leave(object sender, EventArgs e)
        {
            try
            {
                ComboBox cbx = (ComboBox)sender;
                if (cbx.SelectedIndex.Equals(-1))
                {
                    cbx.SelectedIndex = cbx.Items.Count - 1;

                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// Chooses the first focus from the loaded order data. If key 662 is empty the symbol box
        /// is focused; otherwise the quantity text is selected. This applies only when key 169
        /// checks as "String" or "Integer"; any other type leaves focus alone. Any exception, such
        /// as _data not being a non-empty TradingObject array, falls back to selecting the quantity
        /// box.
        /// </summary>
        private void SelectTotalQty()
        {
            try
            {
                if (CommonUtility.CheckType(((TradingObject[])_data)[0].Data[169]).Equals("String"))
                {
                    if (string.IsNullOrEmpty(((TradingObject[])_data)[0].Data[662].ToString()))
                    {
                        this.ActiveControl = this.txtSymbol;
                        this.txtSymbol.Focus();
                    }
                    else
                    {
                        this.ActiveControl = this.txtTotalQty;
                        this.txtTotalQty.SelectAll();
                    }
                }
                else if (CommonUtility.CheckType(((TradingObject[])_data)[0].Data[169]).Equals("Integer"))
                {
                    if (string.IsNullOrEmpty(((TradingObject[])_data)[0].Data[662].ToString()))
                    {
                        this.ActiveControl = this.txtSymbol;
                        this.txtSymbol.Focus();
                    }
                    else
                    {
                        this.ActiveControl = this.txtTotalQty;
                        this.txtTotalQty.SelectAll();
                    }
                }
            }
            catch
            {
                this.txtTotalQty.Focus();
                this.txtTotalQty.SelectAll();
            }
        }

        private void ToggleBetweenOrders(OrderEntryType ordertype)
        {
            // The ordertype argument is not used. The form always gets the same title, and Enter
            // triggers btnSubmit through AcceptButton.
            this.Text = "Order Entry";
            this.AcceptButton = this.btnSubmit;
        }

        private void RegisterTextBoxKeyPress()
        {
            // Code, quantity and disclosed quantity get the numeric key filter. The price-style
            // boxes get the price filter plus the view's price KeyDown handler, and the quantity
            // boxes get the view's quantity KeyDown handler.
            this.txtCode.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            this.txtTotalQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            this.txtPrice.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            this.txtDisQty.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            this.txtTrigPrice.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);

            // These lines read _orderEntryView, so this method has to run after IntializeView.
            this.txtTrigPrice.KeyDown += new KeyEventHandler(this._orderEntryView.PriceTextBox_KeyDown);
            this.txtPrice.KeyDown += new KeyEventHandler(this._orderEntryView.PriceTextBox_KeyDown);
            this.txtDisQty.KeyDown += new KeyEventHandler(this._orderEntryView.QunatityTextBox_KeyDown);
            this.txtTotalQty.KeyDown += new KeyEventHandler(this._orderEntryView.QunatityTextBox_KeyDown);

            this.txtMpLoPrice.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            this.txtMpLoPrice.KeyDown += new KeyEventHandler(this._orderEntryView.PriceTextBox_KeyDown);

            this.txtLTPChange.KeyPress += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            this.txtLTPChange.KeyDown += new KeyEventHandler(this._orderEntryView.PriceTextBox_KeyDown);
            
        }



        private void IntializeView(EltaDor.Utility.Enums.Action action, BuyOrSellType buyOrSell, object data)
        {
            try
            {
                // Every view built here uses the Regular trade order type, whatever action or side
                // is given.
                TradeOrderType tradeOrderType = TradeOrderType.Regular;

                _orderEntryView = new DataEntryView(this, action, buyOrSell, tradeOrderType, data);
                // The view raises this event to switch controls on or off, and this form's handler
                // applies the change.
                _orderEntryView.OnEnableOrDisableControls += new EltaDor.Framework.Views.DataEntryView.EnableDisableControlsDelegate(orderEntryView_OnEnableOrDisableControls);
            }
            catch (Exception ex)
            {
                // If construction fails, the error is logged with code "3" and _orderEntryView
                // keeps its previous value.
                ErrorLogger.HandleError(_strMessageString + ".IntializeView", ex, "3");
            }
        }

        private void OrderControlBinding()
        {
            // Bind the controls to the FT.framework.DataEntryView
            _orderEntryView.SetControls(323, this.toolStripOrderStatusLabel);
            _orderEntryView.SetControls(322, this.lblOrderBuySell);
            _orderEntryView.SetControls(164, this.cboExchange, "EXCHANGE");
            _orderEntryView.SetControls(623, this.cboOrderType, "MARKETSEGEMENTLIST");
            _orderEntryView.SetControls(166, this.txtCode);
            _orderEntryView.SetControls(167, this.txtSymbol);
            _orderEntryView.SetControls(168, this.txtSeries);
            _orderEntryView.SetControls(169, this.txtTotalQty);

            _orderEntryView.SetControls(170, this.txtPrice);

            _orderEntryView.SetControls(1811, this.txtMpLoPrice);

            // The Pro/Cli list is chosen from the exchange text at binding time: NSE uses PROCLI,
            // and every other exchange uses BSEPROCLI.
            if (cboExchange.Text.Equals("NSE"))
            {
                _orderEntryView.SetControls(172, this.cboProCli, "PROCLI");
            }
            else
            {
                _orderEntryView.SetControls(172, this.cboProCli, "BSEPROCLI");
            }
            _orderEntryView.SetControls(174, this.txtClient);


            _orderEntryView.SetControls(176, this.txtDisQty);
            _orderEntryView.SetControls(177, this.cboProductType, "TRADINGACCOUNTS");

            _orderEntryView.SetControls(181, this.txtTrigPrice);
            _orderEntryView.SetControls(182, this.cboDelvType, "DELIVERYTYPES");
            _orderEntryView.SetControls(183, this.cboValidity, "PRODUCTTTYPES");

            _orderEntryView.SetControls(324, this.dtpOrderDateOrDay);

            _orderEntryView.SetControls(184, this.txtUserRemarks);
            _orderEntryView.SetControls(899, this.cboCategory, "ORDERCATEGORY");
            _orderEntryView.SetControls(916, this.cboType, "ORDERTYPELISTEQUITY");
            _orderEntryView.SetControls(178, this.txtAucNo);
            _orderEntryView.SetControls(180, this.cboCpBroker, "PARTICIPANTCLIENTS");
            _orderEntryView.SetControls(381, this.txtInstName, "INSTRUMENTNAME");
            _orderEntryView.SetControls(1301, this.lblMinQty);
            _orderEntryView.SetControls(1300, this.lblPriceFactor);
            _orderEntryView.SetControls(7009, this.chkCutOffAllowed);
            _orderEntryView.SetControls(10005, this.txtLTPChange);
            _orderEntryView.SetControls(10003, this.chkTrailingSL);
            // Refresh runs once, after every control is registered, so the view fills them all in
            // one pass.
            _orderEntryView.Refresh();
        }

        #region Private Methods

        /// <summary>
        /// Submits the Orders
        /// </summary>
        private void SubMitOrder()
        {
            // Any failure in the submit or the resets is logged with code "1" instead of
            // propagating to the event handler.
            try
            {
                //send order using the DataEntryView.
                this._orderEntryView.SubmitOrder();
                // A modify is finished after one submit, so the form closes and nothing further
                // runs on the disposed view.
                if (this.Text.Contains("MODIFY PRODUCT ORDER") ||
                    this.toolStripOrderStatusLabel.Text.Contains("Modify Order"))
                {
                    // A modify is recognised either by the form title or by the status text from
                    // key 323.
                    this.Close();
                    return;
                }
                // With advancing stop loss on, keys 10004, 10006 and 10005 are cleared after each
                // submit. txtLTPChange, which is bound to 10005, is emptied directly as well.
                if(EltaDor.Utility.ConfigurationService.AdvancingStopLoss == true)
                {
                    _orderEntryView.SetKeyValues(10004,"");
                    _orderEntryView.SetKeyValues(10006, "");
                    _orderEntryView.SetKeyValues(10005, "");
                    this.txtLTPChange.Text = "";
                }
          }
            catch (Exception ex)
            {

                ErrorLogger.HandleError(_strMessageString + ".SubMitOrder", ex, "1");
            }
        }

        #endregion

    }
}
