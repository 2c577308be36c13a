/*
 * Connects the NEPSE order-entry form to a DataEntryView and keeps the form's captions, colours,
 * enabled controls and margin read-out in step with what the view reports. IntializeView creates
 * the view and subscribes to its enable/disable event, and OrderControlBinding maps column ids to
 * controls. SetDataToForm and the workspace methods then load data, window placement and buy/sell
 * state. Leaving the symbol, price or client fields calls CallMarginAnalysis. It caches the scrip,
 * client, quantity and price it used, so the leave handlers can skip a call when nothing has
 * changed. It then fetches the margin text on a background delegate, and MarginAnalysisDisplay
 * marshals the result back to the UI thread to colour the status line.
 */
namespace EltaDor.UI.Forms.Orders
{
    using Syncfusion.Windows.Forms;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using EltaDor.Framework;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Trading;
    using EltaDor.Framework.Views;
    using EltaDor.UI.Controllers;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Utility;
    using EltaDor.Utility;
    using static EltaDor.Utility.Enums;
    using EltaDor.Utility.Logging;
    using EltaDor.DAL;
    using System.Web;
    using Action = EltaDor.Utility.Enums.Action;

    public partial class NEPSEOrderEntry : BaseForm, ISecurityToolbar, ICustomize, ITradeForm, IWorkspace
    {
        #region IntializeView
        /// <summary>
        /// Initializes the view of form
        /// </summary>
        /// <param name="action">action of the form</param>
        /// <param name="buyOrSell">buyorsell</param>
        /// <param name="data">the data which bound to the form</param>
        private void IntializeView(Action action, BuyOrSellType buyOrSell, object data)
        {
            // Any failure while building the view is logged with severity "3" and swallowed. In
            // that case _orderEntryView may stay null, and later members that use it without
            // checking will fail.
            try
            {
                //Instantiate View
                TradeOrderType tradeOrderType = new TradeOrderType();
                // Each call builds a new view from a new TradeOrderType, so the settings of an
                // earlier view are not carried over.
                _orderEntryView = new DataEntryView(this, action, buyOrSell, tradeOrderType, data);

                // Wire DataEnteyView EVENT
                _orderEntryView.OnEnableOrDisableControls +=
                    new DataEntryView.EnableDisableControlsDelegate(this.orderEntryView_OnEnableOrDisableControls);
            }
            catch (Exception exception)
            {
                ErrorLogger.HandleError(_strMessageString + ".IntializeView", exception, "3");
            }
        }

        /// <summary>
        /// Description: OrderControlBinding
        /// </summary>
        private void OrderControlBinding()
        {
            // Binding needs the view from IntializeView to exist already. Each call links a column
            // id to the control that shows it, and the status label is bound to the text column.
            _orderEntryView.SetControls(ColumnConstants.colText, toolStripOrderStatusLabel);
            _orderEntryView.SetControls(ColumnConstants.colSymbol, this.txtSymbol);
            _orderEntryView.SetControls(ColumnConstants.colQuantity, this.txtTotalQty);
            _orderEntryView.SetControls(ColumnConstants.colPrice, this.txtPrice);
            // The third argument names the lookup list that fills this combo box. The validity,
            // category and instrument combos below get their own named lists in the same way.
            _orderEntryView.SetControls(ColumnConstants.colClientOrProprietary, this.cboProCli, TableConstants.tProCli);
            _orderEntryView.SetControls(ColumnConstants.colClientCode, this.txtClient);
            _orderEntryView.SetControls(ColumnConstants.colDisclosedQuantity, this.txtDisQty);
            _orderEntryView.SetControls(ColumnConstants.colProductType, this.cboValidity,
                "PRODUCTTTYPES");
            _orderEntryView.SetControls(ColumnConstants.colOrderDateTime, this.dtpOrderDateOrDay);
            _orderEntryView.SetControls(ColumnConstants.colUserRemarks, this.txtUserRemarks);
            _orderEntryView.SetControls(ColumnConstants.colOrderCategory, this.cboCategory, "ORDERCATEGORY");
            _orderEntryView.SetControls(ColumnConstants.colInstrumentName, this.cboInstrument, "INSTRUMENTNAME");
            _orderEntryView.SetControls(ColumnConstants.colMarketLotFactor, this.lblMinQty);
            _orderEntryView.SetControls(ColumnConstants.colPriceFactor, this.lblPriceFactor);
            _orderEntryView.SetControls(ColumnConstants.colHIGHLOW, this.lblDayHighLow);
            // Refresh comes after every binding so that the current values reach all the controls
            // at once.
            _orderEntryView.Refresh();
        }
        #endregion

        #region Events

        #region Submit ORDER

        /// <summary>
        /// SubMit Order
        /// </summary>
        private void SubMitOrder()
        {
            try
            {
                // New orders keep the form open after submitting so another can be entered; only
                // modify flows close it below.
                _orderEntryView.SubmitOrder();
                // Modify mode is found either from the window title or from the status label text.
                // If SubmitOrder throws, neither check runs and the form stays open.
                if (this.Text.Contains("MODIFY PRODUCT ORDER"))
                {
                    this.Close();
                }
                else if (this.toolStripOrderStatusLabel.Text.Contains("Modify Order"))
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(_strMessageString + ".SubMitOrder", ex, "1");
            }
        }


        #endregion

        #region Event Handlers
        /// <summary>
        /// Handles the OnEnableOrDisableControls event of thedataEntry view.
        /// to Enable / Disable the controls on the form based on value passed from
        /// DataEntryView
        /// </summary>
        /// <param name="sender">source of the event</param>
        /// <param name="e">event arguments</param>
        private void orderEntryView_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
        {
            // A column id of -1 while IsRefreshfromOrderForm is set marks a whole-form refresh. It
            // only syncs the buy/sell state and colours, clears the flag so this runs once per
            // refresh, and returns before any field-level rules.
            if (_orderEntryView.IsRefreshfromOrderForm)
            {
                if (e.ColumnDefinationID.Equals(-1))
                {
                    _orderEntryView.IsRefreshfromOrderForm = false;

                    if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.Sell))
                    {
                        isSell = true;
                        _buyOrSell = BuyOrSellType.Sell;
                        this.applyColor(OrderEntryType.ToString());
                    }
                    else
                    {
                        isSell = false;
                        _buyOrSell = BuyOrSellType.Buy;
                        this.applyColor(OrderEntryType.ToString());
                    }

                    return;
                }
            }

            // The tab flags are cleared only on a forward Tab out of the matching field, that is,
            // an event for that column while Shift is not held. Price events without Shift skip
            // this block entirely.
            if (!e.ColumnDefinationID.Equals(ColumnConstants.colPrice) || ModifierKeys == Keys.Shift)
            {
                if (IsDisQtytab)
                {
                    if (e.ColumnDefinationID.Equals(ColumnConstants.colDisclosedQuantity) && ModifierKeys != Keys.Shift)
                    {
                        IsDisQtytab = false;
                    }
                }

                if (IsClienttab)
                {
                    if (e.ColumnDefinationID.Equals(ColumnConstants.colClientCode) && ModifierKeys != Keys.Shift)
                    {
                        IsClienttab = false;
                    }
                }
            }

            // A buy/sell change updates the submit caption. If _buyOrSell is neither Buy nor Sell,
            // the previous caption is kept.
            if (e.ColumnDefinationID.Equals(ColumnConstants.colBuyOrSell))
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

            // The view's current side always wins. isSell, _buyOrSell and the colour scheme are
            // set again on every event, whichever column raised it.
            if (_orderEntryView.BuyOrSell.Equals(BuyOrSellType.Sell))
            {
                isSell = true;
                _buyOrSell = BuyOrSellType.Sell;
                this.applyColor(OrderEntryType.ToString());
            }
            else
            {
                isSell = false;
                _buyOrSell = BuyOrSellType.Buy;
                this.applyColor(OrderEntryType.ToString());
            }

            if (e.ColumnDefinationID.Equals(ColumnConstants.colBuyOrSell) ||
                e.ColumnDefinationID.Equals(-1))
            {
                // Builds a title such as "BUY Order Entry" from the view's buy/sell value. The
                // MdiParent check at the end of this handler then replaces the title again.
                this.Text = _orderEntryView.GetValue(ColumnConstants.colBuyOrSell) + " Order Entry";
            }

            // After a side change on a fresh entry (not confirm, not modify), focus goes to the
            // column with id 166 when the symbol is empty. Otherwise it goes to quantity, but only
            // while the view's add-or-modify value is "ADDORDER".
            if (e.ColumnDefinationID == ColumnConstants.colBuyOrSell)
            {
                if (!this.OrderEntryType.Equals(OrderEntryType.OrderEntry_Confirm))
                {
                    if (!(this.OrderEntryType.Equals(OrderEntryType.ModifyOrder)))
                    {
                        if (string.IsNullOrEmpty(_orderEntryView.GetValue(ColumnConstants.colSymbol).ToString()))
                        {
                            _orderEntryView.SetFocus(166);
                        }
                        else if (_orderEntryView.GetValue(ColumnConstants.colAddOrModify).ToString().Equals("ADDORDER"))
                        {
                            _orderEntryView.SetFocus(ColumnConstants.colQuantity);
                        }
                    }
                }
            }

            // For dealer source "7" the pro/client choice and protection rate are locked. The
            // client box is also locked unless MultiLevelClient is on.
            if (EltaDorApplication.DealerInfo.Source == "7")
            {
                this.cboProCli.Enabled = false;
                _orderEntryView.ControlEnableOrDisable(ColumnConstants.colProtectionRate, false);
                if (!ConfigurationService.MultiLevelClient)
                {
                    this.txtClient.Enabled = false;
                }
            }

            // Only the VTD product type enables the date picker, shown as a two-digit day,
            // three-letter month and four-digit year. Every other product type disables it.
            if (e.Data.GetValue(ColumnConstants.colProductType).ToString() == ProductType.VTD)
            {
                this.dtpOrderDateOrDay.CustomFormat = "ddMMMyyyy";
                this.dtpOrderDateOrDay.Enabled = true;
                if (!_action.ToString().ToUpper().Trim().Equals("CONFIRM"))
                {
                    this.dtpOrderDateOrDay.Enabled = true;
                }

                if (IsLabelOn)
                {
                    this.lblOrderDateOrDay.Text = "DDMMMYYYY";
                }

                // Shift+Tab out of the date field moves focus back to the validity combo.
                if ((e.ColumnDefinationID.Equals(ColumnConstants.colOrderDateTime)) && (ModifierKeys == Keys.Shift))
                {
                    this.cboValidity.Focus();
                }
            }
            else
            {
                this.dtpOrderDateOrDay.Enabled = false;
            }
            // These labels and captions are reset on every event, whatever the column.
            lblPriceFactor.Visible = false;
            lblMinQty.Visible = false;
            lblTotalQty.Text = "Total Qty";
            lblDisQty.Text = "Dis Qty";
            // Margin analysis reruns on client change only when it is enabled, the trading source
            // is not "7", the dealer client type is not "A", and the trimmed client differs from
            // the cached _client. For example, cached "C01" and typed "C02" runs it, while "C01"
            // again does not.
            if ((e.ColumnDefinationID.Equals(ColumnConstants.colClientCode)))
            {
                if (PreferencesController.IsMarginAnalysis
                  && !ConfigurationService.getTradingSource().Equals("7")
                  && !EltaDorApplication.DealerInfo.ClientType.Equals("A")
                  && !string.IsNullOrEmpty(this.txtClient.Text) && !_client.Equals(this.txtClient.Text.Trim()))
                    CallMarginAnalysis();
            }

            // A form with no MDI parent is shown outside the main window, and its title is
            // prefixed to say so.
            if (this.MdiParent == null)
            {
                this.Text = "[OutSide] NEPSE Order Entry";
            }
            else
            {
                this.Text = "NEPSE Order Entry";
            }

        }

        public void AddScrip(string sourceName, string scripCode, string umc, string shortName, string longName)
        {
            // Hands the chosen scrip straight to the view, which owns the symbol fields.
            _orderEntryView.AddScrip(sourceName, scripCode, umc, shortName, longName);
        }

        /// <summary>
        /// To Customize the Form
        /// </summary>
        /// <param name="customizeDO">Customize DO</param>
        public void Customize(CustomizeDO customizeDO)
        {
        }

        /// <summary>
        /// Set data to form
        /// </summary>
        /// <param name="buyOrSell">Buy or sell condition</param>
        /// <param name="data">Object data</param>
        /// <param name="action">order action</param>
        /// <param name="sender">string type</param>
        public void SetDataToForm(BuyOrSellType buyOrSell, object data, Action action, string sender)
        {
            // These are stored before any check so that the workspace save, Activated and margin
            // code can read them later.
            _action = action;
            _data = data;
            _sender = sender;
            // The data must be a TradingObject array, otherwise the cast throws. Only its first
            // element is loaded, and an empty or null array loads nothing.
            if (data != null && ((EltaDor.Framework.Trading.TradingObject[])(data)).Length > 0)
            {
                _orderEntryView.SetValue(((EltaDor.Framework.Trading.TradingObject[])(data))[0]);
                // The cached scrip, client, quantity and price become the baseline that the leave
                // handlers compare against before rerunning margin analysis.
                _Scrip = _orderEntryView.GetValue(662).ToString();
                _client = this.txtClient.Text.Trim();
                if (!string.IsNullOrEmpty(this.txtTotalQty.Text))
                {
                    // Empty text boxes keep the previous cached value. Non-numeric text makes the
                    // conversion throw.
                    _Qty = Convert.ToInt32(this.txtTotalQty.Text.Trim());
                }
                if (!string.IsNullOrEmpty(this.txtPrice.Text))
                {
                    _Price = Convert.ToDecimal(this.txtPrice.Text.Trim());
                }
                this.txtTotalQty.Focus(); //this line to select default control.
                this.btnSubmit.Focus(); // this line to select default control.
                SelectTotalQty();
                toolStripOrderStatusLabel.ForeColor = Color.Black;
                // The status label shows the loaded object's text column, such as "New Order" or
                // "Modify Order", which SubMitOrder and the margin code test later.
                this.toolStripOrderStatusLabel.Text = _orderEntryView.GetValue(ColumnConstants.colText).ToString();
                if (PreferencesController.IsSmartSearchOn)
                {
                    // Client auto-complete is skipped when auto-suggestion for client search is
                    // stopped, when no sender form is recorded, or when the sender form is "DPH".
                    if (!PreferencesController.IsStopAutoSuggestionForClientSearch)
                        if (TradingObject._senderform != null && !TradingObject._senderform.ToString().Equals("DPH"))
                            this.LoadAutoCompleteForClient();
                    // Symbol auto-complete is attached only to a new add order, filtered by
                    // exchange "NEPSE" and the selected instrument.
                    if (((EltaDor.Framework.Trading.TradingObject[])_data)[0].GetValue(ColumnConstants.colText).ToString().Equals("New Order")
                         && _action.Equals(Action.AddOrder))
                    {
                        _orderEntryView.SetAutoCompleteForSymbol(ColumnConstants.colSymbol, "NEPSE", cboInstrument.Text.Trim());
                    }

                }

            }


            // The caption is changed only while the submit button is visible, so hidden-submit
            // modes keep their existing BuySellCaption.
            if (this.btnSubmit.Visible && buyOrSell == BuyOrSellType.Buy)
            {
                btnSubmit.Text = "BUY";
                BuySellCaption = "BUY";
            }
            if (this.btnSubmit.Visible && buyOrSell == BuyOrSellType.Sell)
            {
                btnSubmit.Text = "SELL";
                BuySellCaption = "SELL";
            }

            // The margin analysis setting overrides the margin-requirement setting. When both are
            // on, the button ends up hidden.
            if (PreferencesController.IsMarginReq)
            {
                btnMarginReq.Visible = true;
            }

            if (PreferencesController.IsMarginAnalysis)
            {
                btnMarginReq.Visible = false;
                // Automatic analysis at load runs for source "7", or for client type "A" with an
                // active client. Other setups wait for a field to change.
                if (ConfigurationService.getTradingSource().Equals("7")
                   || (EltaDorApplication.DealerInfo.ClientType.Equals("A")
                   && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                    CallMarginAnalysis();
            }

            // Forms opened from the TEXCEL sender always float outside the main window, and the
            // "[OutSide]" prefix is added only once. AboveAll forms also float, and all others are
            // docked under the main form.
            if (sender.Equals(TableConstants.tEXCEL))
            {
                this.MdiParent = null;
                if (!this.Text.StartsWith("[OutSide]"))
                {
                    this.Text = "[OutSide] " + this.Text;
                }
            }
            else if (AboveAll)
            {
                this.MdiParent = null;
            }
            else
            {
                this.MdiParent = MainFormController._mainForm;
            }
            if (string.IsNullOrEmpty(_Scrip))
            {
                lblDayHighLow.Text = "";
            }
            // The margin button is hidden for square-off and product-conversion flows, matching
            // the early returns in the margin methods.
            if (toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                btnMarginReq.Visible = false;
            if (!string.IsNullOrEmpty(_Scrip))
                this.DisplayMdepth();
        }
        #endregion Events
        #endregion

        #region IWorkSpace Members

        public Hashtable SaveWorkspaceDetails()
        {
            // The keys written here are the same keys LoadWorkspaceDetails reads, so a saved
            // layout can be restored.
            return new Hashtable { 
                {WorksSpaceConstants.IsSell, isSell},
                {WorksSpaceConstants.TitleBar,TitleBar},
                {WorksSpaceConstants.LabelOn, IsLabelOn},
                {WorksSpaceConstants.StatusBar, IsStatusBarEnable},
                {WorksSpaceConstants.OrderEntryType, OrderEntryType},
                {WorksSpaceConstants.Action, _action},
                {WorksSpaceConstants.BuyOrSell, _buyOrSell},
                {WorksSpaceConstants.CurrentSize, this.Size},
                {WorksSpaceConstants.top,this.Top},
                {WorksSpaceConstants.left,this.Left}
            };
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The form is docked and marked as loading from a workspace before any property is
            // restored.
            this.MdiParent = mainFormInstance;
            IsLoadIngFromWorkSpace = true;

            // Each value is restored only when its key is present, so tables saved with fewer keys
            // still load and the missing settings keep their current values.
            if (wspTable.ContainsKey(WorksSpaceConstants.TitleBar))
            {
                TitleBar = (bool)wspTable[WorksSpaceConstants.TitleBar];
            }

            if (wspTable.ContainsKey(WorksSpaceConstants.LabelOn))
            {
                IsLabelOn = (bool)wspTable[WorksSpaceConstants.LabelOn];
            }

            if (wspTable.ContainsKey(WorksSpaceConstants.StatusBar))
            {
                IsStatusBarEnable = (bool)wspTable[WorksSpaceConstants.StatusBar];
            }

            if (wspTable.ContainsKey(WorksSpaceConstants.IsSell))
            {
                isSell = (bool)wspTable[WorksSpaceConstants.IsSell];
            }

            if (wspTable.ContainsKey(WorksSpaceConstants.OrderEntryType))
            {
                OrderEntryType = (OrderEntryType)wspTable[WorksSpaceConstants.OrderEntryType];
            }

            if (wspTable.ContainsKey(WorksSpaceConstants.Action))
            {
                _action = (EltaDor.Utility.Enums.Action)wspTable[WorksSpaceConstants.Action];
            }

            if (wspTable.ContainsKey(WorksSpaceConstants.BuyOrSell))
            {
                _buyOrSell = (EltaDor.Utility.Enums.BuyOrSellType)wspTable[WorksSpaceConstants.BuyOrSell];
            }

            if (wspTable.ContainsKey(WorksSpaceConstants.CurrentSize))
            {
                this.Size = (Size)wspTable[WorksSpaceConstants.CurrentSize];
            }

            if (wspTable.ContainsKey(WorksSpaceConstants.top))
            {
                this.Top = Convert.ToInt32(wspTable[WorksSpaceConstants.top]);
            }

            if (wspTable.ContainsKey(WorksSpaceConstants.left))
            {
                this.Left = Convert.ToInt32(wspTable[WorksSpaceConstants.left]);
            }

            // The view is built only after _action and _buyOrSell are restored, so it starts with
            // the saved side and action; _data is whatever the field holds at this point.
            this.IntializeView(_action, _buyOrSell, _data);
            this.Show();
        }

        #endregion

        #region On Deactivated
        /// <summary>
        /// Deactivate handler.
        /// </summary>
        /// <param name="sender">source of the event</param>
        /// <param name="e">event arguments</param>
        private void OrderEntry_Deactivate(object sender, System.EventArgs e)
        {
            if (_orderEntryView != null)
            {
                // Passing false to SetHandler when the form loses focus. Activated does not pass
                // true back.
                _orderEntryView.SetHandler(false);
            }
        }
        #endregion

        #region On Activated

        /// <summary>
        /// Activated handler.
        /// </summary>
        /// <param name="sender">source of the event</param>
        /// <param name="e">event arguments</param>
        private void OrderEntry_Activated(object sender, System.EventArgs e)
        {
            // Activation clears the shared close-form flag in ConfigurationService.
            ConfigurationService.isCloseForm = false;
            if (_orderEntryView != null)
            {
                // On an add order, when the view value with id 123456 is true, focus moves to the
                // column with id 166. That value is cast to bool, so a value of another type
                // throws here, before the try block.
                if (_orderEntryView.GetValue(ColumnConstants.colAddOrModify).ToString().Equals("ADDORDER")
                    && (bool)_orderEntryView.GetValue(123456))
                {
                    _orderEntryView.SetFocus(166);
                }
                // Any failure in the MTF check, such as null _data or a missing field, is
                // swallowed, and the disclosure is simply not shown.
                try
                {
                    // The leverage disclosure is shown only for trading source "7", the
                    // Company_SCSI member and the MTF product. It also needs a new add order whose
                    // field 5004 is empty.
                    if (ConfigurationService.getTradingSource().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_SCSI)
                        && ((string)((TradingObject[])_data)[0].Data[619]).Equals(ProductType.MTF))
                    {
                        if (((string)((TradingObject[])_data)[0].Data[632]).Equals(Action.AddOrder.ToString())
                            && string.IsNullOrEmpty(((TradingObject[])_data)[0].Data[5004].ToString()))
                        {
                            if (MessageBox.Show("The risk of using leverage financing to purchase investments is in addition to the inherent risk associated with such investments. If you have used leverage, a relatively small movement in market or prices will have a significantly larger impact on the investment and your returns. This may work for you as well as against you.\n\n I have read and understood the above disclosure. \n\n\n                                               Yes, Procced for MTF       No, Cancel for MTF", "DorviTra: MTF Note", MessageBoxButtons.YesNo,
                           MessageBoxIcon.Asterisk).Equals(DialogResult.No))
                            {
                                // Answering No clears the whole entry, so an MTF order cannot go
                                // ahead without accepting the disclosure.
                                _orderEntryView.Clear();
                            }
                        }
                    }
                }
                catch
                {
                }
            }

        }
        #endregion



        /// <summary>
        /// Opens the client map.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public bool openClientMap(object sender, EventArgs e, bool isCtrlCaptionRequired)
        {
            string checkValue = string.Empty;
            // The client box is checked when no caption is required or when the box has focus.
            // Otherwise an empty string is looked up.
            if (!isCtrlCaptionRequired || this.txtClient.Focused)
                checkValue = this.txtClient.Text.ToString();
            // A lone apostrophe is looked up as a double quote.
            if (checkValue.Equals("'"))
            {
                checkValue = "\"";
            }
            // The data-access object is disposed when the lookup ends.
            using (EltaDor.DAL.MapClientDAL mapClientDAL = new EltaDor.DAL.MapClientDAL())
            {
                if (!mapClientDAL.IsClientIdPresent(checkValue))
                {
                    // The sender must be a Button. Focus goes back to it and false is returned
                    // when the client id is not found.
                    Button btnClicked = (Button)sender; // Cast object to button, as anything can call this event handler...
                    btnClicked.Focus();
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Handles the Leave event of the txtDerOrderInstrumentName control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtDerOrderInstrumentName_Leave(object sender, EventArgs e)
        {
            // Leaving this field always clears the shared spread flag in CommonUtility.
            CommonUtility.isSpread = false;
        }


        /// <summary>
        /// Handles the PreviewKeyDown event of the txtClient control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void txtClient_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // Escape in the client box closes the form. Tab sets IsClienttab, which the
                // enable/disable handler clears on a forward tab out of the client field.
                if (e.KeyCode.Equals(Keys.Escape))
                {
                    this.Close();
                }
                else if (e.KeyCode == Keys.Tab)
                    IsClienttab = true;
            }
            catch
            {
            }
        }

        private void btnMarginReq_Click(object sender, EventArgs e)
        {
            try
            {
                // The manual margin check is skipped for square-off and product-conversion orders,
                // and also whenever the view's rules fail.
                if (this.toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || this.toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                    return;
                if (!_orderEntryView.RunRulesSuccessFully())
                    return;
                // Margin Plus orders, where field 619 is "MPT", need a non-zero trigger price.
                // Blank or 0 stops with a message, while other order types pass without one.
                if (string.IsNullOrEmpty(_orderEntryView.GetValue(ColumnConstants.colTriggerPrice).ToString())
                    || Convert.ToDouble(_orderEntryView.GetValue(ColumnConstants.colTriggerPrice).ToString()).Equals(0d))
                {
                    if (_orderEntryView.GetValue(619).ToString().Equals("MPT"))
                    {
                        CommonUtility.ShowMessage("Trigger Price can NOT be zero or blank for Margin Plus Order.");
                        return;
                    }
                }
                string strClientCode = this.txtClient.Text.Trim();
                string strExchange = "NEPSE";

                string strQty = this.txtTotalQty.Text.Trim();
                string strPrice = this.txtPrice.Text.Trim();
                string strScrip = this.txtSymbol.Text.Trim();
                // The exchange is fixed to "NEPSE", so the instrument text is always appended. For
                // example, symbol "ABC" with instrument "EQ" sends "ABCEQ".
                if (strExchange.Equals("NSE") || strExchange.Equals("NEPSE"))
                {
                    strScrip += this.cboInstrument.Text.Trim();
                }
                // Called on the UI thread with the button flag set, so the result comes back as a
                // message box. The trading account and trigger price are sent empty, and the
                // trigger price becomes "0" in the URL.
                MarginAnalysis(strScrip, strClientCode, "", strExchange, strQty, strPrice, "", true);
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("btnMarginReq_Click:" + ex.Message + " " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Requests the margin analysis for the order and shows the result.
        /// </summary>
        /// <param name="Scrip">The scrip.</param>
        /// <param name="ClientCode">The client code.</param>
        /// <param name="TradingAccount">The trading account.</param>
        /// <param name="Exchange">The exchange.</param>
        /// <param name="Qty">The quantity.</param>
        /// <param name="price">The price.</param>
        /// <param name="trigprice">The trigger price.</param>
        /// <param name="frmButtonClick">Whether the request comes from the button.</param>
        private void MarginAnalysis(string Scrip, string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice, bool frmButtonClick)
        {
            try
            {
                // The values read from fields 620 and 619 are sent as the product type and
                // delivery flag. buySell is the first letter of the caption, so "BUY" gives "B"
                // and "SELL" gives "S".
                string productType = _orderEntryView.GetValue(620).ToString();
                string buySell = BuySellCaption.Substring(0, 1);
                string deliveryType = _orderEntryView.GetValue(619).ToString();
                int AddModifyFlag = 0;
                // The URL flag is 0 for AddOrder, 1 for Confirm and 2 for any other action.
                if ((_action.ToString().ToUpper().Equals("ADDORDER")))
                    AddModifyFlag = 0;
                else if ((_action.ToString().ToUpper().Equals("CONFIRM")))
                    AddModifyFlag = 1;
                else
                    AddModifyFlag = 2;
                // Each $Name$ placeholder in the configured URL template is replaced with the
                // order's values. Only the scrip is URL-encoded, and an empty trigger price or
                // order id is sent as "0".
                string url = ConfigurationService.MarginComputation();
                url = url.Replace("$ClientCode$", ClientCode);
                url = url.Replace("$Source$", EltaDorApplication.DealerInfo.Source);
                url = url.Replace("$TradingAccount$", TradingAccount);
                url = url.Replace("$Exchange$", Exchange);
                url = url.Replace("$Scrip$", HttpUtility.UrlEncode(Scrip));
                url = url.Replace("$BuySell$", buySell);
                url = url.Replace("$Quantity$", Qty);
                url = url.Replace("$Price$", price);
                url = url.Replace("$TriggerPrice$", string.IsNullOrEmpty(trigprice) ? "0" : trigprice);
                url = url.Replace("$ProductType$", productType);
                url = url.Replace("$OrderId$", (string.IsNullOrEmpty(_orderid) ? "0" : _orderid));
                url = url.Replace("$AddModifyFlag$", Convert.ToString(AddModifyFlag));
                url = url.Replace("$DeliveryFlag$", deliveryType);
                // The response is a pipe-separated string. A leading "0|" means success with the
                // message in field 6, and a leading "-" means an error with the message in field
                // 1.
                string urldata = ReadDataURL(url);
                // On a button click the message is shown in a dialog, and pressing OK moves focus
                // to submit. A response with too few fields or an empty message shows nothing.
                if (frmButtonClick)
                {
                    if (!string.IsNullOrEmpty(urldata))
                    {
                        if (urldata.StartsWith("0|"))
                        {
                            if (urldata.Split('|').Length > 6)
                            {
                                if (!string.IsNullOrEmpty(urldata.Split('|')[6]))
                                {
                                    if (CommonUtility.ShowMessage(urldata.Split('|')[6]) == DialogResult.OK)
                                    {
                                        this.btnSubmit.Focus();
                                    }
                                }
                            }
                        }
                        else if (urldata.StartsWith("-"))
                        {
                            if (urldata.Split('|').Length > 1)
                            {
                                if (!string.IsNullOrEmpty(urldata.Split('|')[1]))
                                {
                                    if (CommonUtility.ShowMessage(urldata.Split('|')[1]) == DialogResult.OK)
                                    {
                                        this.btnSubmit.Focus();
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The background path hands the raw response to the status-line display, which
                    // takes care of the thread switch.
                    MarginAnalysisDisplay(urldata);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged rather than shown. On the background path nothing else reports
                // them.
                ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Margin the analysis display.
        /// </summary>
        /// <param name="urldata">The urldata.</param>
        private void MarginAnalysisDisplay(string urldata)
        {
            try
            {
                // CallMarginAnalysis runs MarginAnalysis through BeginInvoke on a thread-pool
                // thread. This re-enters on the UI thread, because controls may only be changed
                // there.
                if (this.InvokeRequired)
                {
                    delMarginAnalysisDisplay _delMarginAnalysisDisplay =
                        new delMarginAnalysisDisplay(MarginAnalysisDisplay);
                    this.Invoke(_delMarginAnalysisDisplay, new object[] { urldata });
                }
                else
                {
                    if (urldata.StartsWith("0|"))
                    {
                        if (urldata.Split('|').Length > 6)
                        {
                            if (!string.IsNullOrEmpty(urldata.Split('|')[6]))
                            {
                                // The long server labels are turned into short bracketed markers.
                                // Both spellings of the tentative-balance label are handled.
                                urldata = urldata.Replace("Current Available Balance :", "[ Available Balance :  ");
                                urldata = urldata.Replace("Projected Margin Requirement for this Order :", "[ Order Margin : ");
                                urldata = urldata.Replace("Tentative Post execution the Available Balance Would be :", "[ Tentative Balance : ");
                                urldata = urldata.Replace("Tentative Post Execution Available Balance Would be :", "[ Tentative Balance : ");
                                toolStripOrderStatusLabel.ForeColor = Color.FromArgb(100, 10, 100);
                                // Field 6 is kept, and each "\r\r" separator closes one bracket
                                // and opens the next. A closing "]" is added if the text does not
                                // already end with one.
                                urldata = urldata.Split('|')[6].Replace("\r\r", " ]   ").ToString();
                                if (!urldata.Trim().EndsWith("]"))
                                {
                                    urldata = urldata + "]";
                                }
                                toolStripOrderStatusLabel.Text = urldata;
                                // Each amount is the text between its marker and the next bracket,
                                // parsed as a double. Positive amounts turn blue, negative amounts
                                // red, and zero keeps the base colour.
                                if (urldata.Contains("[ Order Margin :") && !toolStripOrderStatusLabel.Text.Equals(string.Empty))
                                {
                                    int index = toolStripOrderStatusLabel.Text.IndexOf("[ Available Balance :  ") + 23;
                                    string selectedNumber = toolStripOrderStatusLabel.Text.Substring(index, toolStripOrderStatusLabel.Text.IndexOf("]   [ Order") - index);
                                    toolStripOrderStatusLabel.Select(index, selectedNumber.Length);
                                    if (Convert.ToDouble(selectedNumber) > 0)
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                    else if (Convert.ToDouble(selectedNumber) < 0)
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);

                                    index = toolStripOrderStatusLabel.Text.IndexOf("[ Order Margin : ") + 17;
                                    selectedNumber = toolStripOrderStatusLabel.Text.Substring(index, toolStripOrderStatusLabel.Text.IndexOf("]   [ Tentative Balance") - index);
                                    toolStripOrderStatusLabel.Select(index, selectedNumber.Length);
                                    if (Convert.ToDouble(selectedNumber) > 0)
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                    else if (Convert.ToDouble(selectedNumber) < 0)
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                    // A negative tentative balance swaps its marker for "[
                                    // Insufficient Fund :  ". Both are 23 characters, so the
                                    // offsets found earlier stay valid.
                                    index = toolStripOrderStatusLabel.Text.IndexOf("[ Tentative Balance :  ") + 22;
                                    selectedNumber = toolStripOrderStatusLabel.Text.Substring(index, toolStripOrderStatusLabel.Text.LastIndexOf("]") - index);
                                    if (Convert.ToDouble(selectedNumber) < 0)
                                    {
                                        toolStripOrderStatusLabel.Select(index - 22, 23);
                                        toolStripOrderStatusLabel.SelectedText = "[ Insufficient Fund :  ";
                                        index = toolStripOrderStatusLabel.Text.IndexOf("[ Insufficient Fund :  ") + 23;
                                    }
                                    toolStripOrderStatusLabel.Select(index, selectedNumber.Length);
                                    if (Convert.ToDouble(selectedNumber) > 0)
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(0, 0, 200);
                                    else if (Convert.ToDouble(selectedNumber) < 0)
                                        toolStripOrderStatusLabel.SelectionColor = Color.FromArgb(200, 0, 0);
                                }
                            }
                        }
                    }
                    else if (urldata.StartsWith("-"))
                    {
                        // On an error response only field 1 is shown, with separators flattened to
                        // spaces.
                        if (urldata.Split('|').Length > 1)
                        {
                            if (!string.IsNullOrEmpty(urldata.Split('|')[1]))
                            {
                                toolStripOrderStatusLabel.ForeColor = Color.FromArgb(100, 10, 100);
                                toolStripOrderStatusLabel.Text = urldata.Split('|')[1].Replace("\r\r", " ").ToString();
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Parse failures, such as a missing marker or a non-numeric amount, are logged and
                // leave the status line as it was.
                ErrorLogger.Errorlog("MarginAnalysis:" + ex.Message + " " + ex.StackTrace);
            }
        }

        private void CallMarginAnalysis()
        {
            try
            {
                // Square-off and product-conversion orders never trigger automatic analysis.
                if (this.toolStripOrderStatusLabel.Text.Equals("Square-Off Order") || this.toolStripOrderStatusLabel.Text.Equals("Product Conversion"))
                    return;
                // Analysis needs a symbol, client, price and a quantity above zero. Otherwise the
                // else branch clears the status line and the cached values, so the next complete
                // entry always runs.
                if (!string.IsNullOrEmpty(txtSymbol.Text) && !string.IsNullOrEmpty(txtTotalQty.Text)
                    && Convert.ToInt32(this.txtTotalQty.Text) > 0 && !string.IsNullOrEmpty(txtClient.Text) && !string.IsNullOrEmpty(txtPrice.Text))
                {
                    string strExchange = "NEPSE";
                    string strQty = this.txtTotalQty.Text.Trim();
                    string strPrice = this.txtPrice.Text.Trim();
                    string trigprice = string.Empty;
                    // A dashed symbol with at least three parts uses the first part, and a tilde
                    // symbol with at least three parts uses the third. For example, "X~Y~ABC"
                    // gives "ABC". Any other symbol is used whole.
                    if (txtSymbol.Text.Contains("-") && txtSymbol.Text.Split('-').Length > 2)
                    {
                        _Scrip = this.txtSymbol.Text.Split('-')[0].Trim();
                    }
                    else if (txtSymbol.Text.Contains("~") && txtSymbol.Text.Split('~').Length > 2)
                    {
                        _Scrip = this.txtSymbol.Text.Split('~')[2].Trim();
                    }
                    else
                    {
                        _Scrip = this.txtSymbol.Text.Trim();
                    }
                    if (strExchange.Equals("NSE") || strExchange.Equals("NEPSE"))
                    {
                        _Scrip += cboInstrument.Text;
                    }
                    // These cached values are what the leave handlers compare against to avoid
                    // sending the same request twice.
                    _client = this.txtClient.Text.Trim();
                    _Qty = Convert.ToInt32(this.txtTotalQty.Text.Trim());
                    _Price = Convert.ToDecimal(this.txtPrice.Text.Trim());

                    // Passing false sends the response to the status line instead of a dialog.
                    // Both callbacks are null, so no completion is awaited.
                    delMarginAnalysis _delMarginAnalysis = new delMarginAnalysis(MarginAnalysis);

                    //Call delegate to handle job asynchronously
                    _delMarginAnalysis.BeginInvoke(_Scrip, _client, _tradingaccount, strExchange, strQty,
                        strPrice, trigprice, false, null, null);
                }
                else
                {
                    toolStripOrderStatusLabel.Text = "";
                    _Scrip = string.Empty;
                    _Qty = 0;
                    _Price = 0;
                    _tradingaccount = string.Empty;
                    _client = string.Empty;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Preview keydown.
        /// </summary>
        /// <param name="sender">source of the event</param>
        /// <param name="e">event arguments</param>

        private void txtPrice_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // Tab in the price box only sets IsPricetab.
                if (e.KeyCode == Keys.Tab)
                    IsPricetab = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Preview keydown.
        /// </summary>
        /// <param name="sender">source of the event</param>
        /// <param name="e">event arguments</param>
        private void txtDisQty_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // IsDisQtytab stays set until the enable/disable handler sees a forward tab out of
                // disclosed quantity.
                if (e.KeyCode == Keys.Tab)
                    IsDisQtytab = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the Enter event of the txtSymbol control.
        /// </summary>
        /// <param name="sender">source of the event</param>
        /// <param name="e">event arguments</param>
        private void txtSymbol_Enter(object sender, EventArgs e)
        {
            try
            {

                // Selecting all text on entry means typing replaces the old symbol.
                txtSymbol.SelectAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the Leave event of the txtPrice control.
        /// </summary>
        /// <param name="sender">source of the event</param>
        /// <param name="e">event arguments</param>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                // Unless the category is "SL", the price picks the category: a price of 0 selects
                // MO and any other price selects LO. The category is written only when it differs
                // from the current one.
                if (!this.cboCategory.Text.Equals("SL"))
                {
                    if (!string.IsNullOrEmpty(this.txtPrice.Text))
                    {
                        if (Convert.ToDouble(this.txtPrice.Text).Equals(0) && !this.cboCategory.Text.Equals(ProductCategory.MO))
                        {
                            _orderEntryView.SetkeyValuetradingObject(ColumnConstants.colOrderCategory, ProductCategory.MO);
                        }
                        else if (!Convert.ToDouble(this.txtPrice.Text).Equals(0) && !this.cboCategory.Text.Equals(ProductCategory.LO))
                        {
                            _orderEntryView.SetkeyValuetradingObject(ColumnConstants.colOrderCategory, ProductCategory.LO);
                        }
                    }
                }
                // Analysis reruns only for a positive price that differs from the cached _Price.
                // For example, cached 100 and a new 105 runs it, while 100 again does not.
                if (PreferencesController.IsMarginAnalysis
                   && !string.IsNullOrEmpty(this.txtPrice.Text)
                   && Convert.ToDecimal(this.txtPrice.Text.Trim()) > 0 && !_Price.Equals(Convert.ToDecimal(this.txtPrice.Text.Trim())))
                    CallMarginAnalysis();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the Leave event of the txtSymbol control.
        /// </summary>
        /// <param name="sender">source of the event</param>
        /// <param name="e">event arguments</param>
        private void txtSymbol_Leave(object sender, EventArgs e)
        {
            try
            {
                // The cached scrip holds the symbol with the instrument text appended, so the
                // current text is built the same way before comparing. The market depth display is
                // refreshed on every leave.
                if (PreferencesController.IsMarginAnalysis
                    && !string.IsNullOrEmpty(this.txtSymbol.Text)
                    && !_Scrip.Equals(this.txtSymbol.Text.Trim() + cboInstrument.Text))
                    CallMarginAnalysis();
                this.DisplayMdepth();
            }
            catch
            {
            }
        }

    }
}
