/*
 * Event handlers and helpers for the MLOrderEntry form, which takes equity and derivative buy/sell
 * orders through a shared order view held in _orderEntryView. IsValid fills empty ratio and
 * quantity boxes with zero and checks the BSE/NSE ratio split against the total quantity. For
 * client type "F" it also copies the order-handling controls of the active channel into the view.
 * Key handlers write BUY or SELL into that view and set static spread flags on CommonUtility,
 * while the radio, check box and combo handlers keep the ratio boxes' Enabled state in step with
 * the send-to choice and the exchange. Menu handlers toggle the title bar, status bar and labels,
 * and the view is disposed on Escape or when the form closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Tools;
using Action = EltaDor.Utility.Enums.Action;
using System.DirectoryServices;
using System.Timers;
using System.ServiceModel;
using EltaDor.TradeAPI;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// ‬Description : Use for place the Buy and Sell order in both equity and derivative segment, 
    /// it handles all the logic of all other methods and validation in  this form.
    /// </summary>
    /// <Date>‬‬26-MAY-2008</Date>
    public partial class MLOrderEntry : BaseForm, ISecurityToolbar, ICustomize, ITradeForm, IWorkspace
    {
        #region Private Methods
        /// <summary>
        /// Validates the ratios and quantity and stores the order handling details in the view.
        /// </summary>
        /// <returns>True if the order is valid</returns>
        private bool IsValid()
        {
            // Any exception in the checks below, including a FormatException from Convert.ToInt32
            // on non-numeric text, ends in a message box and a false result instead of propagating
            // to the caller.
            try
            {
                // Empty ratio and quantity boxes are written back as "0" so the Convert.ToInt32
                // calls below never see an empty string, which would throw a FormatException; the
                // user sees the zeros afterwards. The derivative ratio boxes are defaulted too,
                // though only the equity boxes take part in the split check.
                if (string.IsNullOrEmpty(txtBSERatio.Text))
                {
                    txtBSERatio.Text = "0";
                }
                if (string.IsNullOrEmpty(txtNSERatio.Text))
                {
                    txtNSERatio.Text = "0";
                }
                if (string.IsNullOrEmpty(txtBSERatioDer.Text))
                {
                    txtBSERatioDer.Text = "0";
                }
                if (string.IsNullOrEmpty(txtNSERatioDer.Text))
                {
                    txtNSERatioDer.Text = "0";
                }
                if (string.IsNullOrEmpty(txtTotalQty.Text))
                {
                    txtTotalQty.Text = "0";
                }
                // For an ANY-segment order with both ratios set, the two must add to exactly 100;
                // BSE 40 with NSE 50 gives 90 and is rejected. If either box holds the text "0"
                // the sum is not checked, so 0/100 and 100/0 pass here. This segment comparison is
                // case-sensitive, unlike the ToUpper comparisons further down.
                if (_orderEntryView.GetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.MarketSegmentcd)).ToString().Equals("ANY") && !txtBSERatio.Text.Equals("0") && !txtNSERatio.Text.Equals("0") && Convert.ToInt32(txtNSERatio.Text) + Convert.ToInt32(txtBSERatio.Text) != 100)
                {
                    // Returns before any quantity is computed or any value is written to the view.
                    CommonUtility.ShowMessage("(BSE+NSE) Ratio is always == 100");
                    return false;
                }
                int nseRatio;
                int bseRatio;
                int totalQty;
                int nseQty;
                int bseQty;
                // The split is computed only when at least one ratio is non-zero as text; with
                // both "0" the order passes with no per-exchange quantity check.
                if (!txtNSERatio.Text.Equals("0") || !txtBSERatio.Text.Equals("0"))
                {
                    nseRatio = Convert.ToInt32(txtNSERatio.Text);
                    bseRatio = Convert.ToInt32(txtBSERatio.Text);
                    totalQty = Convert.ToInt32(txtTotalQty.Text);
                    nseQty = 0;
                    bseQty = 0;
                    // The side with the larger ratio gets its share by integer division and the
                    // other exchange takes the remainder, so truncation always favours the smaller
                    // side: a total of 7 with NSE 70 and BSE 30 gives nseQty = 490 / 100 = 4 and
                    // bseQty = 3.
                    if (nseRatio > bseRatio)
                    {
                        nseQty = Convert.ToInt32(totalQty * nseRatio / 100);
                        bseQty = (totalQty - nseQty);
                    }
                    else
                    {
                        // Equal ratios on a quantity of 0 or 1 cannot give both exchanges a
                        // non-empty part, so they are rejected; with a total of 3 and 50/50,
                        // bseQty = 150 / 100 = 1 and nseQty = 2.
                        if (nseRatio == bseRatio && (totalQty <= 1))
                        {
                            CommonUtility.ShowMessage("Inappropriate Quantity Defined");
                            return false;
                        }
                        bseQty = Convert.ToInt32(totalQty * bseRatio / 100);
                        nseQty = (totalQty - bseQty);
                    }
                    // A split that leaves one exchange with nothing is accepted only when one
                    // ratio is 100, meaning the whole order goes to one exchange. A total of 1
                    // with NSE 60 and BSE 40 gives nseQty = 0 and is rejected, as is a zero total
                    // with any ratios that are not 100.
                    if (bseQty == 0 || nseQty == 0)
                    {
                        if (nseRatio != 100 && bseRatio != 100)
                        {
                            CommonUtility.ShowMessage("Inappropriate Ratio Defined");
                            return false;
                        }
                    }
                }
                //dt:03/06/08
                if (EltaDorApplication.DealerInfo.ClientType.Equals("F"))
                {
                    // Order-handling details go into the view only for client type "F"; for others
                    // IsValid returns true after the ratio checks alone. A non-empty
                    // MultipleOrderId takes the channel-based path below, an empty one the scanner
                    // path.
                    if (!string.IsNullOrEmpty(_orderEntryView.GetValue(ColumnMapping.Convert(TableName.PORTFOLIO, Portfolio.MultipleOrderId)).ToString()))
                    {
                        // The channel name picks which controls are copied: the equity ones for
                        // EQUITYORDER, the Der-suffixed ones for DERIVATIVEORDER and SPREADORDER.
                        // Any other channel copies nothing here but still reaches the ratio step
                        // below.
                        if (_orderEntryView.GetValue(ColumnMapping.Convert(TableName.CHANNEL, Channel.ChannelName)).ToString().ToUpper().Equals("EQUITYORDER"))
                        {
                            // ProtectionPercent and OrderTakenBy are stored as the raw text of
                            // their boxes, not as parsed numbers.
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PORTFOLIO, Portfolio.IsWorkedOrder), chkWorkedEqt.Checked);
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PORTFOLIO, Portfolio.IsOrderSolicited), rbnSolicited.Checked);
                            // OrderSource is stored as the Unsolicited radio's checked state, a
                            // bool, not as text.
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.OrderSource), rbnUnsolicited.Checked);
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PORTFOLIO, Portfolio.ProtectionPercent), txtProtectionPercent.Text);
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.OrderTakenBy), cboOrderTakenBy.Text);
                            // IsOrderRead is true whenever the combo text contains "Yes" anywhere,
                            // and false for empty or any other text.
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.IsOrderRead), (cboOrderRead.Text.Contains("Yes") == true) ? true : false);
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.SendToExchange), rbnSendToExchangeEqt.Checked);
                        }
                        else if (_orderEntryView.GetValue(ColumnMapping.Convert(TableName.CHANNEL, Channel.ChannelName)).ToString().ToUpper().Equals("DERIVATIVEORDER") || _orderEntryView.GetValue(ColumnMapping.Convert(TableName.CHANNEL, Channel.ChannelName)).ToString().ToUpper().Equals("SPREADORDER"))
                        {
                            // Same fields as the equity branch, read from the derivative panel's
                            // controls.
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PORTFOLIO, Portfolio.IsWorkedOrder), chkWorkedDer.Checked);
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PORTFOLIO, Portfolio.IsOrderSolicited), rbnSolicitedDer.Checked);
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.OrderSource), rbnUnSolicitedDer.Checked);
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PORTFOLIO, Portfolio.ProtectionPercent), txtProtectionPercentDer.Text);
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.OrderTakenBy), cboOrderTakenByDer.Text);
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.IsOrderRead), (cboOrderReadDer.Text.Contains("Yes") == true) ? true : false);
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.SendToExchange), rbnSendToExchangeDer.Checked);
                        }

                        // Ratios are stored in the view only when the equity send-to-exchange
                        // radio is checked and the segment is ANY, compared case-insensitively,
                        // whichever channel was copied above.
                        if (rbnSendToExchangeEqt.Checked && _orderEntryView.GetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.MarketSegmentcd)).ToString().ToUpper().Equals("ANY"))
                        {
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.SendToExchange), rbnSendToExchangeEqt.Checked);
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.BSERatio), txtBSERatio.Text);
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.NSERatio), txtNSERatio.Text);
                        }
                    }
                    else // Invoked when Order through Scanner
                    {
                        // The scanner path takes worked status from rbnWorkedOrder rather than a
                        // channel check box, always reads the equity solicited radio, and leaves
                        // order source, taker, protection and read flags unset.
                        _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PORTFOLIO, Portfolio.IsWorkedOrder), rbnWorkedOrder.Checked);
                        _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PORTFOLIO, Portfolio.IsOrderSolicited), rbnSolicited.Checked);
                        if (rbnSendToExchangeEqt.Checked && _orderEntryView.GetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.MarketSegmentcd)).ToString().ToUpper().Equals("ANY"))
                        {
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.SendToExchange), rbnSendToExchangeEqt.Checked);
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.BSERatio), txtBSERatio.Text);
                            _orderEntryView.SetValue(ColumnMapping.Convert(TableName.PENDINGORDER, PendingOrder.NSERatio), txtNSERatio.Text);
                        }
                    }
                }
            }
            catch (DivideByZeroException)
            {
                // This exception is reported as a missing security selection instead of with its
                // own message.
                CommonUtility.ShowMessage("Please Select the Security first.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception exception)
            {
                // Any other failure shows the exception's own message.
                CommonUtility.ShowMessage(exception.Message, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Reached only when every check above passed or was skipped.
            return true;
        }
        #endregion

        #region Order Entry Event Handlers
        /// <summary>
        /// Event associated with Keydown event of Submit Button
        /// </summary>
        /// <param name="sender">Button on which event generated</param>
        /// <param name="e">KeyEvent generated</param>
        /// <History>
        /// DT-24/09/2008  : for Melon order Hotkey "ControlKey" functionality is not working.
        /// </History>
        private void SubmitButton_KeyDown(object sender, KeyEventArgs e)
        {
            // The button acts as a Ctrl hotkey only while its caption reads "Ctrl"; pressing the
            // Control key then runs the same path as a mouse click. The cast assumes the handler
            // is wired only to Button controls.
            if (e.KeyCode == System.Windows.Forms.Keys.ControlKey && ((Button)sender).Text == "Ctrl")
            {
                SubmitButton_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Event associated with Leave event of Submit Button
        /// </summary>
        /// <param name="sender">Button on which event generated</param>
        /// <param name="e">KeyEvent generated</param>
        /// <History>
        /// DT-24/09/2008  : for Melon order Hotkey "ControlKey" functionality is not working.
        /// </History>
        private void SubmitButton_Leave(object sender, EventArgs e)
        {
            // Leaving the button restores its normal caption, so the Control key stops triggering
            // submission until the caption is set to "Ctrl" again.
            if (((Button)sender).Text == "Ctrl")
            {
                ((Button)sender).Text = "Submit";
            }
        }

        /// <summary>
        /// Event handler for the Clear Button click
        /// </summary>
        /// <param name="sender">Button on which the event occured</param>
        /// <param name="e">EventArgs of the event</param>        
        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Modify clears the whole form for both segments, including client, symbol and broker
            // fields, and returns early; quantity, disclosed-quantity and price boxes get "0" or
            // "0.00" instead of empty text.
            if (_action.Equals(EltaDor.Utility.Enums.Action.Modify))
            {
                txtAccountType.Text = "";
                txtAccountTypeDer.Text = "";
                txtAucNo.Text = "";
                txtBSERatio.Text = "";
                txtBSERatio.Text = "";
                txtBSERatioDer.Text = "";
                txtClient.Text = "";
                txtCode.Text = "";
                txtCpBroker.Text = "";
                txtDerOrderCpBroker.Text = "";
                txtDateOrDay.Text = "";
                txtDerOrderDateOrDay.Text = "";
                txtDerOrderClient.Text = "";
                txtDerOrderDisQty.Text = "";
                txtDerOrderMFQty.Text = "";
                txtDerOrderSubBroker.Text = "";
                txtDerOrderSymbol.Text = "";
                txtDerOrderUserRemarks.Text = "";
                txtNSERatio.Text = "";
                txtNSERatioDer.Text = "";
                txtProtectionPercent.Text = "";
                txtProtectionPercentDer.Text = "";
                txtSeries.Text = "";
                txtSettlementDays.Text = "";
                txtSymbol.Text = "";
                txtSettlor.Text = "";
                txtSubBroker.Text = "";
                txtDerOrderProtPercentage.Text = "";
                txtDerOrderSettlor.Text = "";
                txtDerOrderInstrumentName.Text = "";
                txtDerOrderPrice.Text = "";
                txtDerOrderMFQty.Text = "";
                txtDerOrderSymbol.Text = "";
                txtDerOrderTotalQty.Text = "0";
                txtDerOrderUserRemarks.Text = "";
                txtDerOrderTrigPrice.Text = "0.00";
                txtTotalQty.Text = "0";
                txtTrigPrice.Text = "0.00";
                txtUserRemarks.Text = "";
                txtDisQty.Text = "0";
                txtPrice.Text = "0.00";
                return;
            }
            else if (_action.Equals(EltaDor.Utility.Enums.Action.Cancel) || _action.Equals(EltaDor.Utility.Enums.Action.Insert) || _action.Equals(EltaDor.Utility.Enums.Action.None))
            {
                //Changed the Logic for Order Type.
                if (cboCategory.Text.Equals("LO"))
                {
                    // For category LO in Cancel, Insert or None mode, price, quantity and
                    // disclosed quantity of both segments are zeroed and trigger prices are left
                    // as they are.
                    txtDerOrderPrice.Text = "0.00";
                    txtPrice.Text = "0.00";
                    txtDerOrderDisQty.Text = "0";
                    txtTotalQty.Text = "0";
                    txtDerOrderTotalQty.Text = "0";
                    txtDisQty.Text = "0";
                    return;
                }
            }

            if (_action.Equals(EltaDor.Utility.Enums.Action.Cancel) || _action.Equals(EltaDor.Utility.Enums.Action.Insert) || _action.Equals(EltaDor.Utility.Enums.Action.None))
            {
                if (cboCategory.Text.Equals("MO"))
                {
                    // For MO the price boxes keep their values and only the quantities are zeroed.
                    txtDerOrderDisQty.Text = "0";
                    txtTotalQty.Text = "0";
                    txtDerOrderTotalQty.Text = "0";
                    txtDisQty.Text = "0";
                    return;
                }
            }

            if (_action.Equals(EltaDor.Utility.Enums.Action.Cancel) || _action.Equals(EltaDor.Utility.Enums.Action.Insert) || _action.Equals(EltaDor.Utility.Enums.Action.None))
            {
                if (cboCategory.Text.Equals("SL"))
                {
                    // SL resets everything LO resets and, in addition, both trigger prices.
                    txtDerOrderPrice.Text = "0.00";
                    txtPrice.Text = "0.00";
                    txtDerOrderDisQty.Text = "0";
                    txtTotalQty.Text = "0";
                    txtDerOrderTotalQty.Text = "0";
                    txtDisQty.Text = "0";
                    //Added this for Equity.
                    txtTrigPrice.Text = "0.00";
                    txtDerOrderTrigPrice.Text = "0.00";
                    return;
                }
            }

            // Reached for any other action, or for Cancel, Insert or None with a category other
            // than LO, MO or SL; quantities and prices are reset but trigger prices are not.
            txtTotalQty.Text = "0";
            txtDerOrderTotalQty.Text = "0";
            txtPrice.Text = "0.00";
            txtDerOrderPrice.Text = "0.00";
            txtDisQty.Text = "0";
            txtDerOrderDisQty.Text = "0";
        }

        private void btnParameters_Click(object sender, EventArgs e)
        {
            // The dialog edits the current view; _orderEntryView is replaced by the dialog's view
            // only on OK, so Cancel keeps the existing reference.
            var frm = new OrderParameters(_orderEntryView);

            frm.ShowInTaskbar = false;

            frm.StartPosition = FormStartPosition.CenterScreen;

            if (DialogResult.OK == frm.ShowDialog(this))
            {
                // equity
                _orderEntryView = frm.view;
            }
        }

        private void btnParams_Click(object sender, EventArgs e)
        {
            // Same steps as btnParameters_Click, used from the derivative side; both write into
            // the one _orderEntryView field.
            var frm = new OrderParameters(_orderEntryView);

            frm.ShowInTaskbar = false;

            frm.StartPosition = FormStartPosition.CenterScreen;

            if (DialogResult.OK == frm.ShowDialog(this))
            {
                //dt:29/07/08
                // derivative
                _orderEntryView = frm.view;
            }
        }

        private void btnViewBrokerage_Click(object sender, EventArgs e)
        {
            // The brokerage window opens only for a non-blank equity client code, passed trimmed,
            // as a non-modal child of this form's MDI parent.
            if (!string.IsNullOrEmpty(txtClient.Text.Trim()))
            {
                var oBrokerageView = new BrokerageView(txtClient.Text.Trim()) { MdiParent = MdiParent, ShowInTaskbar = false };
                oBrokerageView.Show();
            }
            else
            {
                CommonUtility.ShowMessage("Please select Client");
            }

        }

        private void btnViewCashFlow_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtClient.Text.Trim()))
            {
                // The URL is the configured base with SessionNo, FormID=8, the trimmed client code
                // and an empty Action parameter appended, with the values concatenated as they
                // are.
                string url = ConfigurationService.GetBrowserUrl();

                url = url + "SessionNo=" + EltaDorApplication.DealerInfo.SessionNo;
                url += "&FormID=8";
                url = url + "&ClientCode=" + txtClient.Text.Trim();

                //---------INSERT OR UPDATE OR CANCEL ORDER-------------
                url += "&Action=";
                // A new browser window is created on each click and stored in _frmBrowser,
                // replacing the earlier reference; it is parented to _orderForm, not to this
                // form's MdiParent as the brokerage view is.
                _frmBrowser = new frmBrowser(url, false);
                _frmBrowser.Text = "Cash Flow for Client " + txtClient.Text;
                _frmBrowser.MdiParent = _orderForm;
                _frmBrowser.MaximizeBox = false;
                _frmBrowser.ShowInTaskbar = false;
                _frmBrowser.StartPosition = FormStartPosition.CenterScreen;
                _frmBrowser.BringToFront();


                _frmBrowser.Show();
            }
            else
                CommonUtility.ShowMessage("Please select Client");
        }

        private void btnViewCashFlowDer_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtDerOrderClient.Text.Trim()))
            {
                // Derivative counterpart of btnViewCashFlow_Click: the URL is built from the
                // configured base plus SessionNo, FormID, the derivative client code and Action,
                // and opened in the same kind of browser window.
                string url = ConfigurationService.GetBrowserUrl();

                url = url + "&SessionNo=" + EltaDorApplication.DealerInfo.SessionNo;
                url += "&FormID=8";
                url = url + "&ClientCode=" + txtDerOrderClient.Text.Trim();

                //---------INSERT OR UPDATE OR CANCEL ORDER-------------
                url += "&Action=";
                _frmBrowser = new frmBrowser(url, false);
                _frmBrowser.Text = "Cash Flow for Client " + txtDerOrderClient.Text;
                _frmBrowser.MdiParent = _orderForm;
                _frmBrowser.MaximizeBox = false;
                _frmBrowser.ShowInTaskbar = false;
                _frmBrowser.StartPosition = FormStartPosition.CenterScreen;
                _frmBrowser.BringToFront();


                _frmBrowser.Show();
            }
            else
                CommonUtility.ShowMessage("Please select Client");
        }

        private void btnViewBrokerageDer_Click(object sender, EventArgs e)
        {
            // Derivative counterpart of btnViewBrokerage_Click, reading the client from
            // txtDerOrderClient.
            if (!string.IsNullOrEmpty(txtDerOrderClient.Text.Trim()))
            {
                var oBrokerageView = new BrokerageView(txtDerOrderClient.Text.Trim()) { MdiParent = MdiParent, ShowInTaskbar = false };
                oBrokerageView.Show();
            }
            else
            {
                CommonUtility.ShowMessage("Please select Client");
            }

        }

        private void cxtMenuOrder_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Check marks are refreshed from TitleBar, IsStatusBarEnable and IsLabelOn each time
            // the menu opens, so the header title-bar item, which titleBarToolStripMenuItem1_Click
            // does not update, still shows the current state.
            if (TitleBar)
            {
                titleBarToolStripMenuItem2.Checked = true; //--Header Item

                titleBarToolStripMenuItem1.Checked = true; //--Submenu Item
            }
            else
            {
                titleBarToolStripMenuItem2.Checked = false; //--Header Item

                titleBarToolStripMenuItem1.Checked = false; //--Submenu Item
            }

            if (IsStatusBarEnable)
            {
                statusBarToolStripMenuItem.Checked = true;
            }
            else
            {
                statusBarToolStripMenuItem.Checked = false;
            }

            if (IsLabelOn)  //Dt:26/09/2008
            {
                labelOnToolStripMenuItem.Checked = true;
            }
            else
            {
                labelOnToolStripMenuItem.Checked = false;
            }
        }

        private void whatIsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _isToolTipClicked = true; // lets the what-is-this tip show once
            // The equity fast panel is the default anchor, so for entry types other than Fast and
            // FastF the tip is shown there with empty text.
            Panel screenObj = FastEquityOrderEntryPanel;
            try
            {
                string orderType;

                if (OrderEntryType.Equals(OrderEntryType.Fast))
                {
                    orderType = " Fast Order Entry Screen for buying/selling";
                    screenObj = FastEquityOrderEntryPanel;
                }
                else if (OrderEntryType.Equals(OrderEntryType.FastF))
                {
                    orderType = " Derivative Fast Order Entry Screen for Buying/Selling";
                    screenObj = FastDerivativeOrderEntryPanel;
                }
                else
                {
                    orderType = "";
                }
                // ToolTip.Show with a duration keeps the text up for 1000 ms; the Popup handler
                // lets this one through because the flag was set just before.
                whatisthistip.Show(orderType,screenObj, 1000);
               
            }
            catch (Exception ex)
            {

                // Failures are passed to ErrorLogger with the form's message string and the suffix
                // "1" rather than shown to the user.
                ErrorLogger.HandleError("whatIsToolStripMenuItem_Click", ex, _strMessageString + "1");
            }
        }

        private void titleBarToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Removing the border hides the caption bar and Sizable brings it back. Only the
            // submenu check is updated here; the header item is resynced when the context menu
            // next opens.
            if (TitleBar)
            {
                FormBorderStyle = FormBorderStyle.None;
                TitleBar = false;
                titleBarToolStripMenuItem1.Checked = false; //--Submenu Item
            }
            else
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                TitleBar = true;
                titleBarToolStripMenuItem1.Checked = true;     //--Submenu Item
            }
        }

        private void submitOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form is selected through the directed Control.Select overload before SubMitOrder
            // is called.
            Select(true, true);
            SubMitOrder();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonServiceUtility.OpenCustomizeDialog(OrderEntryType.ToString(), this);
        }

        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag, the status bar's visibility and the menu check are flipped together so the
            // three stay in agreement.
            if (IsStatusBarEnable)
            {
                IsStatusBarEnable = false;
                statBarOrderEntry.Hide();
                statusBarToolStripMenuItem.Checked = false;
            }
            else
            {
                IsStatusBarEnable = true;
                statBarOrderEntry.Show();
                statusBarToolStripMenuItem.Checked = true;
            }
        }

        private void labelOnToolStripMenuItem_Click(object sender, EventArgs e)//Dt:26/09/2008
        {
            // Labels are hidden or shown only in the full Equity or Derivative panels; for other
            // entry types, such as the fast ones, no control changes but IsLabelOn still flips.
            if (IsLabelOn)
            {
                if (OrderEntryType.Equals(OrderEntryType.Equity))
                {
                    foreach (Control ctrlObj in EquityOrderEntryPanel.Controls)
                    {
                        if (ctrlObj is Label)
                        {
                            ctrlObj.Visible = false;
                        }
                    }
                }
                else if (OrderEntryType.Equals(OrderEntryType.Derivative))
                {
                    foreach (Control ctrlObj in DerivativeOrderEntryPanel.Controls)
                    {
                        if (ctrlObj is Label)
                        {
                            ctrlObj.Visible = false;
                        }
                    }
                }
                IsLabelOn = false;
            }
            else
            {
                if (OrderEntryType.Equals(OrderEntryType.Equity))
                {
                    foreach (Control ctrlObj in EquityOrderEntryPanel.Controls)
                    {
                        if (ctrlObj is Label)
                        {
                            ctrlObj.Visible = true;
                        }
                    }
                }
                else if (OrderEntryType.Equals(OrderEntryType.Derivative))
                {
                    foreach (Control ctrlObj in DerivativeOrderEntryPanel.Controls)
                    {
                        if (ctrlObj is Label)
                        {
                            ctrlObj.Visible = true;
                        }
                        // When labels are restored on the derivative panel, the ContractType
                        // control is shown only for instrument types containing SPREAD and the
                        // Instr. Name control only for the others, so both are never visible
                        // together. Matching is by the control's Text, so any control with that
                        // caption is affected.
                        if (ctrlObj.Text.Equals("ContractType"))
                        {
                            if (_orderEntryView.GetValue(ColumnMapping.Convert(TableName.Instrument, Instrument.InstrumentType)).ToString().Contains("SPREAD"))
                            {
                                ctrlObj.Visible = true;
                            }
                            else
                            {
                                ctrlObj.Visible = false;
                            }
                        }
                        if (ctrlObj.Text.Equals("Instr. Name"))
                        {
                            if (_orderEntryView.GetValue(ColumnMapping.Convert(TableName.Instrument, Instrument.InstrumentType)).ToString().Contains("SPREAD"))
                            {
                                ctrlObj.Visible = false;
                            }
                            else
                            {
                                ctrlObj.Visible = true;
                            }

                        }
                    }
                }
                IsLabelOn = true;
            }
        }

        private void whatisthistip_Popup(object sender, PopupEventArgs e)
        {
            // Any popup not requested through the What Is menu item is cancelled; a requested one
            // passes once and clears the flag, so hovering afterwards shows nothing.
            if (_isToolTipClicked)
            {
                _isToolTipClicked = false;
                return;
            }

            e.Cancel = true;
        }

        /// <summary>
        /// This event handler handles all the keyDown events of the form
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">
        /// Details About Event
        /// </param>
        private void OrderEntry_KeyDown(object sender, KeyEventArgs e)
        {
            // Numeric keypad plus marks the order as BUY unless the form is cancelling an order.
            // For symbols containing "~", the title is rebuilt from the parts split on ~, : and -:
            // a symbol "A~B:C-D" gives A, B, C, D, and the title shows A with C as near month sell
            // and D as far month buy.
            if (e.KeyCode == Keys.Add && !_action.Equals(EltaDor.Utility.Enums.Action.Cancel))
            {
                if (!String.IsNullOrEmpty(txtDerOrderSymbol.Text.Trim()) && txtDerOrderSymbol.Text.Contains("~"))
                {
                    var Symbol = txtDerOrderSymbol.Text.Trim().Split(new char[] { '~', ':', '-' });
                    this.Text = "Spread Order Entry [ Symbol : " + Symbol[0] + " ( Near Month Sell : " + Symbol[2] + ", Far Month Buy : " + Symbol[3] + " ) ] " + _message;
                }

                // The transaction is written into the shared view rather than into a control, so
                // the choice travels with the view.
                _orderEntryView.SetValue(ColumnMapping.Convert(TableName.Command, Command.Transaction), "BUY");
                // Consume the Add so the text isn't inserted into the control.
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Subtract && !_action.Equals(EltaDor.Utility.Enums.Action.Cancel))//Dt:27/08/08
            {
                // Minus first refreshes the static CommonUtility.isAllowNegative and isSpread
                // flags from the instrument type; being static, they are shared with every other
                // reader, not just this form. Only an exact "SPREAD" type counts here, while
                // labelOnToolStripMenuItem_Click uses Contains.
                if (_orderEntryView.GetValue(ColumnMapping.Convert(TableName.Instrument, Instrument.InstrumentType)).ToString().Equals("SPREAD"))
                {
                    CommonUtility.isAllowNegative = true;
                    CommonUtility.isSpread = true;
                }
                else
                {
                    CommonUtility.isAllowNegative = false;
                    CommonUtility.isSpread = false;

                }
                // For non-spread instruments minus always means SELL and the key is swallowed.
                if (!CommonUtility.isAllowNegative)
                {
                    _orderEntryView.SetValue(ColumnMapping.Convert(TableName.Command, Command.Transaction), "SELL");
                    e.SuppressKeyPress = true;
                }
                if (_orderEntryView.GetValue(ColumnMapping.Convert(TableName.Instrument, Instrument.InstrumentType)).ToString().Equals("SPREAD"))
                {
                    // For spreads, minus means SELL only while the derivative price box is not
                    // focused; inside that box the key is not suppressed and reaches it as a minus
                    // sign. The title swaps to near month buy and far month sell. The cast
                    // requires the form itself to be the sender.
                    if (CommonUtility.isAllowNegative && !((MLOrderEntry)sender).txtDerOrderPrice.Focused)
                    {
                        if (!String.IsNullOrEmpty(txtDerOrderSymbol.Text.Trim()) && txtDerOrderSymbol.Text.Contains("~"))
                        {
                            var Symbol = txtDerOrderSymbol.Text.Trim().Split(new char[] { '~', ':', '-' });
                            this.Text = "Spread Order Entry [ Symbol : " + Symbol[0] + " (  Near Month Buy : " + Symbol[2] + ", Far Month Sell : " + Symbol[3] + " ) ] " + _message;
                        }

                        _orderEntryView.SetValue(ColumnMapping.Convert(TableName.Command, Command.Transaction), "SELL");
                        // Consume the subtract so the text isn't inserted into the control
                        e.SuppressKeyPress = true;
                    }
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Dispose the view
                _orderEntryView.Dispose();
            }
            else if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.H)
            {
                // Shift+H opens the holding report, preferring the equity client code and falling
                // back to the derivative one; the key is suppressed even when no client is set and
                // only the message appears.
                e.SuppressKeyPress = true;

                if (!String.IsNullOrEmpty(txtClient.Text))
                {
                    var holding = new EltaDor.UI.Forms.View.DPHoldingReport(txtClient.Text) { MdiParent = this.MdiParent, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen  };
                    holding.Show();

                }
                else if (!string.IsNullOrEmpty(txtDerOrderClient.Text))
                {
                    var holding = new EltaDor.UI.Forms.View.DPHoldingReport(txtDerOrderClient.Text) { MdiParent = this.MdiParent, ShowInTaskbar = false,StartPosition = FormStartPosition.CenterScreen  };
                    holding.Show();
                }
                else
                {
                    CommonUtility.ShowMessage("Please Select the Client Name!", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // In Cancel mode minus does not change the transaction but still refreshes the static
            // spread flags from the current instrument type.
            if (e.KeyCode == System.Windows.Forms.Keys.Subtract && _action.Equals(EltaDor.Utility.Enums.Action.Cancel))//Dt:27/08/08
            {
                if (_orderEntryView.GetValue(ColumnMapping.Convert(TableName.Instrument, Instrument.InstrumentType)).ToString().Equals("SPREAD"))
                {
                    CommonUtility.isAllowNegative = true;
                    CommonUtility.isSpread = true;
                }
                else
                {
                    CommonUtility.isAllowNegative = false;
                    CommonUtility.isSpread = false;

                }

            }
        }

        /// <summary>
        /// Disposes the order entry view when the form is closed.
        /// </summary>
        private void OrderEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Close the interface
            if (_orderEntryView != null)
            {
                _orderEntryView.Dispose();
            }
        }

        private void rbnSendToExchangeEqt_CheckedChanged(object sender, EventArgs e)
        {
            // Only a client type "F" user modifying an order gets ratio controls here;
            // CheckedChanged fires on both check and uncheck, so this runs either way. With ANY
            // checked the ratio boxes open; otherwise the send-to-dealer radio is enabled and the
            // ratios are locked. For everyone else the dealer radio is disabled.
            if (EltaDorApplication.DealerInfo.ClientType.Equals("F") && _action.Equals(EltaDor.Utility.Enums.Action.Modify))
            {
                if (chkIsANYOrder.Checked)
                {
                    txtBSERatio.Enabled = true;
                    txtNSERatio.Enabled = true;
                }
                else
                {
                    rbnSendToDealerEqt.Enabled = true; //--to send to exchange
                    txtBSERatio.Enabled = false;
                    txtNSERatio.Enabled = false;
                }
            }
            else
            {
                rbnSendToDealerEqt.Enabled = false;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbnSendToDealerEqt_CheckedChanged(object sender, EventArgs e)
        {
           // Same conditions as rbnSendToExchangeEqt_CheckedChanged, except the send-to-dealer
           // radio is never enabled here.
           if (EltaDorApplication.DealerInfo.ClientType.Equals("F") && _action.Equals(EltaDor.Utility.Enums.Action.Modify))
           {
                if (chkIsANYOrder.Checked)
                {
                    txtBSERatio.Enabled = true;
                    txtNSERatio.Enabled = true;
                }
                else
                {
                    txtBSERatio.Enabled = false;
                    txtNSERatio.Enabled = false;
                }
            }
            else
            {
                rbnSendToDealerEqt.Enabled = false;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">Event Argument values</param>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void chkIsANYOrder_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing changes while no exchange is chosen. The checks run in order and return at
            // the first match: unchecked ANY with send-to-exchange off enables the dealer radio
            // and locks the ratios; unchecked ANY with NSE or BSE locks them; checked ANY opens
            // them.
            if (!cboExchange.Text.Equals(""))
            {
                if (!chkIsANYOrder.Checked)
                {
                    if (rbnSendToExchangeEqt.Checked.Equals(false)) // Set for AH
                    {
                        //Disable the option as the - Send to Exchange is not checked (in case of AH)

                        rbnSendToDealerEqt.Enabled = true;

                        txtBSERatio.Enabled = false;
                        txtNSERatio.Enabled = false;
                        return;
                    }
                }
                if (!chkIsANYOrder.Checked)
                {
                    if (cboExchange.Text.Equals("NSE") || cboExchange.Text.Equals("BSE"))
                    {
                        //Disable the option as the - Send to Exchange is not checked (in case of BF) 
                        txtBSERatio.Enabled = false;
                        txtNSERatio.Enabled = false;
                        return;
                    }
                }
                if (chkIsANYOrder.Checked)
                {
                    //Enable it for Any Exchange Order, User can specify the values here 
                    txtBSERatio.Enabled = true;
                    txtNSERatio.Enabled = true;
                }
                else
                {
                    // Only reached with ANY unchecked, an exchange other than NSE or BSE and
                    // send-to-exchange on, so the ratio boxes end up enabled here.
                    txtBSERatio.Enabled = rbnSendToExchangeEqt.Checked;
                    txtNSERatio.Enabled = rbnSendToExchangeEqt.Checked;
                }
            }
        }

        private void rbnSendToExchangeDer_CheckedChanged(object sender, EventArgs e)
        {
            // For client type "F" the derivative ratio boxes are locked whenever this radio is
            // checked or unchecked; other users see no change.
            if (EltaDorApplication.DealerInfo.ClientType.Equals("F"))
            {
                txtBSERatioDer.Enabled = false;
                txtNSERatioDer.Enabled = false;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOrderExchangeDer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any derivative exchange other than ANY locks the ratio boxes and enables the dealer
            // radio; ANY lets the boxes follow the derivative send-to-exchange radio.
            if (!cboOrderExchangeDer.Text.Equals("ANY"))
            {
                rbnSendToDealerDer.Enabled = true; //--to send to exchange

                txtBSERatioDer.Enabled = false;
                txtNSERatioDer.Enabled = false;
            }
            else
            {
                txtBSERatioDer.Enabled = rbnSendToExchangeDer.Checked;
                txtNSERatioDer.Enabled = rbnSendToExchangeDer.Checked;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBSERatio_Leave(object sender, EventArgs e)
        {
            // An empty box is skipped, and IsValid later treats it as "0". A value outside 0 to
            // 100 is reported, focus goes back to the box and the value is reset, so 120 becomes
            // 0.
            if (!string.IsNullOrEmpty(txtBSERatio.Text))
            {
                int Ratio = Convert.ToInt32(txtBSERatio.Text);
                if (Ratio < 0 || Ratio > 100)
                {
                    CommonUtility.ShowMessage("Ratio should be between 0-100.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtBSERatio.Focus();
                    txtBSERatio.Text = "0";
                }
            }

        }
        //Dt:23/08/2008

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNSERatio_Leave(object sender, EventArgs e)
        {
            // Same range rule as txtBSERatio_Leave, applied to the NSE box.
            if (!string.IsNullOrEmpty(txtNSERatio.Text))
            {
                int Ratio = Convert.ToInt32(txtNSERatio.Text);
                if (Ratio < 0 || Ratio > 100)
                {
                    CommonUtility.ShowMessage("Ratio should be between 0-100.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtNSERatio.Focus();
                    txtNSERatio.Text = "0";
                }
            }
        }

        // Derives the client name from MapClient
        private void txtDerOrderClient_Leave(object sender, EventArgs e)
        {
            // The lookup runs only for a non-blank client code with an instrument name that is
            // present and not SPREAD, so spread orders keep whatever title they already have.
            if (!String.IsNullOrEmpty(txtDerOrderClient.Text.Trim())
                )
            {
                if (!String.IsNullOrEmpty(txtDerOrderInstrumentName.Text) &&
                    (!Convert.ToString(txtDerOrderInstrumentName.Text).ToUpper().Equals("SPREAD")))
                {
                    // MapClientDAL is disposed by the using block after a single GetClientName
                    // call, whose result becomes part of the window title.
                    using (MapClientDAL mapClient = new MapClientDAL())
                    {


                        string client = mapClient.GetClientName(txtDerOrderClient.Text);
                        this.Text = " Derivative Order Entry  " + client;
                    }
                }
            }
        }


        private void txtClient_Leave(object sender, EventArgs e)
        {
            // Equity counterpart without the instrument check: any non-blank client code replaces
            // the title with the looked-up name.
            if (!String.IsNullOrEmpty(txtClient.Text.Trim()) )
            {
                using (MapClientDAL mapClient = new MapClientDAL())
                {
                    string client = mapClient.GetClientName(txtClient.Text);
                    this.Text = "Order Entry  " + client;
                }


            }
        }

        //29/11/2010
        //Disable buttons, textboxes for Dealer login
        private void DisableControlForDealer()
        {
            // Any exception stops the sequence silently, leaving the controls changed up to that
            // point.
            try
            {
                // Only Modify mode is restricted; other actions leave the equity controls as they
                // are.
                if (_action.Equals(EltaDor.Utility.Enums.Action.Modify))
                {
                    // disabling the code when dealer modifies the order (29/11/2010)

                    txtEqtFaTeamCode.Enabled = false;
                    txtEqtFaTeamName.Enabled = false;
                    txtFamilyCode.Enabled = false;
                    txtEqtFamilyName.Enabled = false;
                    txtEqtL3Code.Enabled = false;
                    txtEqtUCCCode.Enabled = false;
                    // Disabling the group box also disables the send-to radios inside it, so the
                    // user cannot change the send-to choice by clicking.
                    grpbxSendTo.Enabled = false;
                    txtNSERatio.Enabled = false;
                    txtBSERatio.Enabled = false;
                    cboOrderRead.Enabled = false;
                    cboOrderTakenBy.Enabled = false;
                    cboAccountType.Enabled = false;
                    rbnSolicited.Enabled = false;
                    rbnUnsolicited.Enabled = false;
                    // Forcing Unsolicited checked matters because IsValid stores
                    // rbnUnsolicited.Checked as the order source.
                    rbnUnsolicited.Checked = true;
                    // The order group, Submit and Clear stay enabled so the dealer can still
                    // change and submit the order.
                    grpOrderEqt.Enabled = true;
                    btnSubmit.Enabled = true;
                    btnClear.Enabled = true;

                    //Added unselect checkbox AnyOrder(29/11/2010)
                    cboOrderTakenBy.Text = "";


                    // Unchecking raises chkIsANYOrder_CheckedChanged when the state actually
                    // changes, and that handler sets the ratio boxes' Enabled state again from the
                    // exchange and send-to choice, after they were disabled above.
                    chkIsANYOrder.Checked = false; // dealer can't check this option(Any Order) - 08/11/2010
                }

            }
            catch
            {
            }
        }

        //29/11/2010
        //Disable buttons, textboxes for Dealer login
        private void DisableDerivativeControlForDealer()
        {
            // Unlike DisableControlForDealer, this runs for every action, and any exception is
            // swallowed, leaving earlier controls disabled.
            try
            {
                // disabling both labels && controls  
                txtDerFaTeamCode.Enabled = false;
                txtDerFaTeamName.Enabled = false;
                txtDerFamilyCode.Enabled = false;
                txtDerFamilyName.Enabled = false;
                txtDerL3Code.Enabled = false;
                txtDerUCCCode.Enabled = false;
                // Disabling the group box also disables the derivative send-to radios inside it,
                // so their CheckedChanged handlers cannot be triggered by clicking.
                grpDerSendTo.Enabled = false;
                cboOrderReadDer.Enabled = false;
                cboOrderTakenByDer.Enabled = false;
                cboDerAccountType.Enabled = false;
            }
            catch
            {
            }
        }
        #endregion
    }
}
