/*
 * Switches an order-entry form between the NSE and BSE exchanges and keeps the exchange radio
 * buttons' highlight and focus in step with keyboard navigation. When the exchange choice changes,
 * the handler looks the instrument up again by ISIN on the newly chosen exchange, if an ISIN is
 * set. It pushes symbol, series and token into the order view's trading object, restyles the
 * exchange labels and restarts the shared timer so prices refresh. The status bar shows the order
 * status followed by any scrip remarks, with the remarks part coloured purple. It is filled either
 * by the change handler or by a helper that reads remarks for a token from the exchange's scrip
 * master table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using EltaDor.UI.Utility;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Framework.Services;
using EltaDor.Framework.Controllers;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderEntry : BaseForm, ISecurityToolbar, ICustomize, IWorkspace 
    {
        #region Control_Events
        /// <summary>
        /// Serves both exchange choices: the branch taken depends on which radio button is checked
        /// when the event fires, not on which one raised it.
        /// </summary>
        private void rdbNSE_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                // Clears the best-price setting and drops everything from the first '*' in the
                // form title onward, so "Buy Order*" becomes "Buy Order".
                BestPriceExecution = string.Empty;
                this.Text = this.Text.Split('*')[0].Trim();

                // A scrip just added from the security toolbar consumes this flag and skips one
                // change. The return exits the whole method, so the price-refresh timer restart at
                // the end does not run in that case.
                if (AddScripFromSecurityToolBar)
                {
                    AddScripFromSecurityToolBar = false;
                    return;
                }
                // The timer stays stopped while the fields below change and is restarted at the
                // end of the method.
                tmr.Enabled = false;
                tmr.Stop();

                #region Bug 42691: [ISIN Search : Wrong data is updating in OE]

                // With an ISIN set, the instrument is resolved on the exchange now selected, so
                // symbol, series and token match that exchange.
                if (!string.IsNullOrEmpty(ISINCode))
                {
                    ExternalFields externalFields = null;
                    if (rdbNSE.Checked)
                    {
                        externalFields = LookUpService.GetLookUpValue("NSE", "E", null, ISINCode, null, null, "", null, null, null, null, true);
                    }
                    else
                    {
                        externalFields = LookUpService.GetLookUpValue("BSE", "E", null, ISINCode, null, null, "", null, null, null, null, true);
                    }
                    if (externalFields != null)
                    {

                        #region Initialize Price

                        // A short name that differs from TmSymbol means a different instrument.
                        // Price, price band, day high/low, exchange labels, series, code and
                        // _Scrip are reset so no value from the previous scrip remains.
                        if (!externalFields.GetFieldValue("ShortName").ToString().Equals(TmSymbol))
                        {
                            TmSymbol = externalFields.GetFieldValue("ShortName").ToString();
                            txtPrice.Text = "0.00";
                            lbldpr.Text = "";
                            lblDayHighLow.Text = "";
                            // The '&' makes the following letter the label's keyboard access key
                            // in Windows Forms.
                            lblNSE.Text = "&NSE";
                            lblBSE.Text = "&BSE";
                            txtSeries.Text = string.Empty;
                            txtCode.Text = string.Empty;
                            _Scrip = string.Empty;
                        }

                        #endregion
                        if (rdbNSE.Checked)
                        {
                            NSESymbol = externalFields.GetFieldValue("ShortName").ToString();                            
                        }
                        else
                        {
                            BSESymbol = externalFields.GetFieldValue("ShortName").ToString();                            
                        }

                        // The symbol is stored with hyphens removed and trimmed, so "AB-CD "
                        // becomes "ABCD". Series and token are stored as returned, and the token
                        // is also shown in the code box.
                        _orderEntryView.SetkeyValuetradingObject(TWSConstants.tagSymbol, externalFields.GetFieldValue("ShortName").ToString().Replace("-", "").Trim());
                        _orderEntryView.SetkeyValuetradingObject(TWSConstants.tagSeries, externalFields.GetFieldValue("Series").ToString());
                        _orderEntryView.SetkeyValuetradingObject(TWSConstants.tagToken, externalFields.GetFieldValue("Token").ToString());
                        txtCode.Text = externalFields.GetFieldValue("Token").ToString();

                        #region Bug 41040 - Order Entry scrip remark is duplicated in the Status Bar

                        // Remarks go into the status bar only while the order status is "New
                        // Order"; the text is rebuilt from scratch each time, not appended to.
                        if (_orderEntryView.GetValue(TWSConstants.tagOrderStatus).ToString().Equals("New Order"))
                        {
                            if (!string.IsNullOrEmpty(externalFields.GetFieldValue("Remarks").ToString()))
                            {
                                toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(TWSConstants.tagOrderStatus).ToString() + " , Scrip Info : " + externalFields.GetFieldValue("Remarks").ToString();
                                if (toolStripOrderStatusLabel.Text.Contains("New Order"))
                                {
                                    // "New Order ," is 11 characters long. For "New Order , Scrip
                                    // Info : X", IndexOf returns 0 and the selection runs from
                                    // index 11 to the end, colouring only " Scrip Info : X"
                                    // purple.
                                    int indexScripInfo = toolStripOrderStatusLabel.Text.IndexOf("New Order ,") + 11;
                                    string lastString = toolStripOrderStatusLabel.Text.Substring(indexScripInfo, toolStripOrderStatusLabel.Text.Length - indexScripInfo);
                                    toolStripOrderStatusLabel.Select(indexScripInfo, lastString.Length);
                                    toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.Purple;
                                }
                            }
                            else
                                toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(TWSConstants.tagOrderStatus).ToString();
                        }

                        #endregion
                    }
                }

                #endregion

                // The quantity typed before the switch is captured here and restored below,
                // because the branches move focus and refill dependent fields.
                string oldQuantity = txtTotalQty.Text;
                if (rdbNSE.Checked)
                {
                    TmExchange = "NSE";
                    cboExchange.Text = "NSE";
                    // Symbol autocomplete is set up only when smart search is on, _data exists,
                    // its first trading object has status "New Order" and the action is NEW.
                    if (cboExchange.Text.Equals("NSE")
                                    && PreferencesController.IsSmartSearchOn
                                    && _data != null && ((TradingObject[])_data)[0].GetValue(TWSConstants.tagOrderStatus).ToString().Equals("New Order")
                                    && _action.Equals(EltaDor.Utility.Enums.Action.NEW))
                        _orderEntryView.SetAutoCompleteForSymbol(TWSConstants.tagSymbol, cboExchange.Text.Trim(), txtInstName.Text.Trim());

                    rdbNSE.BackColor = Color.White;
                    if (_buyOrSell.Equals(BuyOrSellType.BUY))
                    {
                        lblNSE.ForeColor = Color.White;
                    }
                    else
                    {
                        lblNSE.ForeColor = Color.White;
                    }
                    // The chosen exchange's label is underlined and the other is shown regular in
                    // yellow, marking which exchange is active.
                    lblNSE.Font = new Font("Microsoft Sans Serif", 8.5f, FontStyle.Underline, GraphicsUnit.Point, 0);
                    lblBSE.Font = new Font("Microsoft Sans Serif", 8.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
                    rdbBSE.BackColor = Color.Transparent;
                    lblBSE.ForeColor = Color.Yellow;
                    TmSymbol = txtSymbol.Text;
                    TmSeries = txtSeries.Text;
                    // Custodian names are reloaded for the current client on the new exchange, and
                    // the broker combo is set from the view's broker value.
                    _orderEntryView.FillCustodianNameList(txtClient.Text, cboExchange.Text.Trim());
                    cboCpBroker.Text = Convert.ToString(_orderEntryView.GetValue(TWSConstants.tagBroker));
                    txtTotalQty.Focus();

                }
                else if (rdbBSE.Checked)
                {
                    TmExchange = "BSE";
                    cboExchange.Text = "BSE";
                    if (cboExchange.Text.Equals("BSE")
                                    && PreferencesController.IsSmartSearchOn
                                    && _data != null && ((TradingObject[])_data)[0].GetValue(TWSConstants.tagOrderStatus).ToString().Equals("New Order")
                                    && _action.Equals(EltaDor.Utility.Enums.Action.NEW))
                        _orderEntryView.SetAutoCompleteForSymbol(TWSConstants.tagSymbol, cboExchange.Text.Trim(), txtInstName.Text.Trim());

                    rdbBSE.BackColor = Color.White;
                    if (_buyOrSell.Equals(BuyOrSellType.BUY))
                    {
                        lblBSE.ForeColor = Color.White;

                    }
                    else
                    {
                        lblBSE.ForeColor = Color.White;
                    }
                    lblBSE.Font = new Font("Microsoft Sans Serif", 8.5f, FontStyle.Underline, GraphicsUnit.Point, 0);
                    lblNSE.Font = new Font("Microsoft Sans Serif", 8.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
                    rdbNSE.BackColor = Color.Transparent;
                    lblNSE.ForeColor = Color.Yellow;
                    TmSymbol = txtSymbol.Text;
                    // Unlike the NSE branch, which copies the series box into TmSeries, the BSE
                    // branch clears TmSeries.
                    TmSeries = string.Empty;
                    _orderEntryView.FillCustodianNameList(txtClient.Text, cboExchange.Text.Trim());
                    cboCpBroker.Text = Convert.ToString(_orderEntryView.GetValue(TWSConstants.tagBroker));
                    txtTotalQty.Focus();
                }
                else if (rdbOFSNSE.Checked)
                {
                    // The OFS choice only sets the exchange text: it does no label styling,
                    // custodian reload or focus change.
                    cboExchange.Text = "OFSNSE";
                }

                // The old quantity is restored to the box and to both the pending and total
                // quantity tags only when it is greater than 1. "50" is kept, while "1" is not.
                // Non-numeric text makes Convert.ToInt32 throw, and the catch below handles it.
                if (!string.IsNullOrEmpty(oldQuantity))
                {
                    if (Convert.ToInt32(oldQuantity) > 1)
                    {
                        txtTotalQty.Text = oldQuantity;
                        _orderEntryView.SetkeyValuetradingObject(TWSConstants.tagPendingQty, oldQuantity);
                        _orderEntryView.SetkeyValuetradingObject(TWSConstants.tagQuantity, oldQuantity);
                    }
                }

                txtTotalQty.Select();
            }
            catch (Exception ex)
            {
                // Errors are logged with the method name and not rethrown, so the price refresh
                // after the catch still runs.
                EltaDor.Utility.Logging.ErrorLogger.HandleError(_strMessageString + ".rdbNSE_CheckedChanged", ex);
            }

            //Price refresh on Scrip Code selection
            getdpr = true;
            // Placed after the try/catch, these lines run on success or on an exception. With a 1
            // ms interval the refresh timer fires almost at once for the new exchange.
            _pricechange = true;
            tmr.Interval = 1;
            tmr.Start();
        }


        /// <summary>
        /// Pressing Shift+Tab out of the type combo, with the combined price panel shown, sends
        /// focus back to the checked exchange radio and highlights it. The check matches Shift
        /// alone, so Ctrl+Shift does not trigger it.
        /// </summary>
        private void cboType_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Control.ModifierKeys.Equals(Keys.Shift))
                {
                    if (pnlCombinedPrice.Visible)
                    {
                        if (rdbNSE.Checked)
                        {
                            rdbNSE.BackColor = Color.White;
                            rdbBSE.BackColor = Color.Transparent;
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
            }
            catch
            {
            }
        }

        /// <summary>
        /// The counterpart of the handler above: leaving without Shift held moves forward focus to
        /// the checked exchange radio while the combined price panel is visible.
        /// </summary>
        private void toolStripOrderStatusLabel_Leave(object sender, EventArgs e)
        {
            try
            {

                if (!Control.ModifierKeys.Equals(Keys.Shift))
                {
                    if (pnlCombinedPrice.Visible)
                    {
                        if (rdbNSE.Checked)
                            rdbNSE.Focus();
                        else
                            rdbBSE.Focus();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The Enter and Leave handlers keep the rule that a white background marks the focused
        /// exchange radio. Enter also clears the other radio's background.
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
        #endregion

        /// <summary>
        /// Function to display Scrip Info in the status bar
        /// </summary>
        private void DisplayScripInfoInStatusBar(string token)
        {
            try
            {
                string remarksinfo = string.Empty;
                // A null token becomes empty, and each single quote is doubled so the value stays
                // inside the quoted SQL literal.
                string safeToken = (token ?? string.Empty).Replace("'", "''");
                using (DAL.SecuritiesDAL objSecurities = new DAL.SecuritiesDAL())
                {
                    // The table name is the exchange text plus "ScripMaster", e.g.
                    // "NSEScripMaster". The two branches build the same query apart from the case
                    // of the column name.
                    if (cboExchange.Text.Trim().Equals("NSE"))
                    {
                        remarksinfo = objSecurities.GetIndexToken("Select Remarks from " + cboExchange.Text.Trim() + "ScripMaster Where Token = '" + safeToken + "' ");

                    }
                    else
                    {
                        remarksinfo = objSecurities.GetIndexToken("Select Remarks from " + cboExchange.Text.Trim() + "ScripMaster Where token = '" + safeToken + "' ");
                    }
                }
                // A non-empty string returned by the query is used as the remark text. An empty
                // result leaves the status bar showing only the order status.
                if (!string.IsNullOrEmpty(remarksinfo))
                {
                    // Here the separator has no space after the colon, unlike the one written by
                    // the exchange-change handler.
                    toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(TWSConstants.tagOrderStatus).ToString() + " , Scrip Info :" + remarksinfo;

                    #region Bug 41523: OE Status bar is not formatted properly on selection of Scrip from Symbol Search
                    // Uses the same 11-character offset past "New Order ," to colour only the
                    // remarks purple.
                    if (toolStripOrderStatusLabel.Text.Contains("New Order"))
                    {
                        int indexScripInfo = toolStripOrderStatusLabel.Text.IndexOf("New Order ,") + 11;
                        string lastString = toolStripOrderStatusLabel.Text.Substring(indexScripInfo, toolStripOrderStatusLabel.Text.Length - indexScripInfo);
                        toolStripOrderStatusLabel.Select(indexScripInfo, lastString.Length);
                        toolStripOrderStatusLabel.SelectionColor = System.Drawing.Color.Purple;
                    }
                    #endregion
                }
                else
                {
                    toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(TWSConstants.tagOrderStatus).ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose call, not during finalization;
            // the base class is always given the chance to clean up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
