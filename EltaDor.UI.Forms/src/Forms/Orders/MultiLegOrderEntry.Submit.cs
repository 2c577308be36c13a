/*
 * Builds and places orders of up to three legs from the multi-leg entry screen, and keeps the leg
 * panels, client title and trading account lists in step with what the user picks. Submit reads
 * each active leg's controls and passes them through GetTradingObject and SetTradingObject into
 * the shared _OrderDataEntryView, then runs that view's rules on the leg. It stores a clone of
 * each accepted leg in tradingList, and OrderProcess passes the legs to the trade controller off
 * the UI thread. Leaving the client code box looks up the client, retitles the form and rebinds
 * the three account lists. That rebinding also fills _tradingAccountAndDeliveryFlagDictionary,
 * which GetDeliveryFlag reads when an order is built.
 */
#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;

using EltaDor.UI.Utility;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;

using EltaDor.DAL;
using EltaDor.Utility;
using System.Linq;
#endregion

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Order entry form for up to three legs
    /// </summary>
    public partial class MultiLegOrderEntry : BaseForm, IWorkspace
    {
        #region Methods

        /// <summary>
        /// This method is used for submit all legs
        /// </summary>
        public void Submit()
        {
            try
            {
                // Cleared before validation, so a failed check or a "No" answer leaves no legs
                // from an earlier submit in the list.
                tradingList.Clear();
                if (IsValidForSubmit())
                {
                    // The user is asked only after IsValidForSubmit passes. Answering No ends
                    // Submit with nothing built and the button untouched.
                    DialogResult dlr = CommonUtility.ShowMessage("Submit all orders?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlr == DialogResult.Yes)
                    {
                        // The button is enabled again as soon as the legs are queued, not when the
                        // exchange calls finish.
                        btnSubmit.Enabled = false;
                        // Only the first character of the leg selector is read, so "1Leg", "2Leg"
                        // and "3Leg" give 1, 2 and 3. A blank selector makes Substring throw, and
                        // the catch below then shows the error and enables the button again.
                        int LegType = Convert.ToInt16(cboLeg.Text.Trim().Substring(0, 1));
                        // Leg 1 is read whatever the leg selector or panel state. Its sequence
                        // number is "1", and that value ends up in the LegCount field.
                        TradingObject trading1 = GetTradingObject(cboBuySell1.Text, cboInstrumentName1.Text, txtCode1.Text, txtSymbol1.Text, txtSeries1.Text, cboExpiryDate1.Text, cboStrikePrice1.Text, cboOptType1.Text, txtTotalQty1.Text, txtPrice1.Text, "1", cboExchangeL1.Text, cboTradingAccountL1.Text, cboValidityL1.Text,txtTrigPrice1.Text);
                        // GetTradingObject returns null after it has already shown a message. The
                        // failed leg is dropped, but the other legs are still built and sent.
                        if (trading1 != null)
                        {
                            // The object returned is the view's own OrderTradingObject, and the
                            // next leg's SetTradingObject and setScripDetails calls write into it
                            // again. Without the clone, every entry in the list would end up
                            // holding the last leg's values.
                            tradingList.Add((trading1 as ICloneable).Clone()); 
                        }
                        // Leg 2 is built only when its panel is enabled and the selector is 2 or
                        // 3. EnableDisableLeg keeps this panel disabled under "2Leg" when opened
                        // from the net-position form with fewer than two rows, so then only leg 1
                        // is sent.
                        if (pnlLeg2.Enabled)
                        {
                            if (LegType.Equals(2) || LegType.Equals(3))
                            {
                                TradingObject trading2 = GetTradingObject(cboBuySell2.Text, cboInstrumentName2.Text, txtCode2.Text, txtSymbol2.Text, txtSeries2.Text, cboExpiryDate2.Text, cboStrikePrice2.Text, cboOptType2.Text, txtTotalQty2.Text, txtPrice2.Text, "2", cboExchangeL2.Text, cboTradingAccountL2.Text, cboValidityL2.Text,txtTrigPrice2.Text);
                                if (trading2 != null) { tradingList.Add((trading2 as ICloneable).Clone()); }
                            }
                        }
                        if (pnlLeg3.Enabled)
                        {
                            // Leg 3 needs both an enabled panel and a selector of 3. "2Leg"
                            // disables and clears pnlLeg3, so a stale leg 3 is not sent.
                            if (LegType.Equals(3))
                            {
                                TradingObject trading3 = GetTradingObject(cboBuySell3.Text, cboInstrumentName3.Text, txtCode3.Text, txtSymbol3.Text, txtSeries3.Text, cboExpiryDate3.Text, cboStrikePrice3.Text, cboOptType3.Text, txtTotalQty3.Text, txtPrice3.Text, "3", cboExchangeL3.Text, cboTradingAccountL3.Text, cboValidityL3.Text,txtTrigPrice3.Text);
                                if (trading3 != null) { tradingList.Add((trading3 as ICloneable).Clone()); }
                            }
                        }

                        // If every leg failed, nothing is queued. The button is still re-enabled
                        // and the quantities are still cleared below.
                        if (tradingList.Count > 0)
                        {
                            // Orders are placed on a thread-pool thread so the screen does not
                            // block while the exchange calls run. The list handed over is a copy
                            // of the tradingList field, so a new Submit can clear the field while
                            // the earlier call is still reading its own list.
                            delegatesubmit delgSubmitOrder = new delegatesubmit(OrderProcess);
                            delgSubmitOrder.BeginInvoke(new ArrayList(tradingList), null, null);
                        }
                        btnSubmit.Enabled = true;
                        // Only the quantities are emptied. Instruments, prices, accounts and the
                        // client stay as entered, and focus returns to leg 1's quantity.
                        txtTotalQty1.Text = "";
                        txtTotalQty2.Text = "";
                        txtTotalQty3.Text = "";
                        txtTotalQty1.Focus();
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception above re-enables the button and shows the exception text as a
                // message.
                btnSubmit.Enabled = true;
                CommonUtility.ShowMessage(ex.Message, "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Runs on the thread-pool thread started by BeginInvoke and places the legs one at a time
        /// in list order: leg 1, then 2, then 3. This form is passed with each order.
        /// </summary>
        private void OrderProcess(ArrayList tradeObj)
        {
            foreach (object tp in tradeObj)
            {
                EltaDorApplication.TradeController.PlaceOrder(tp as TradingObject, this);
            }
        }
        /// <summary>
        /// Loads one leg into the shared view and returns the view's OrderTradingObject only when
        /// both the load and the rule check pass. Otherwise it shows one message and returns null,
        /// and Submit then skips the leg.
        /// </summary>
        private TradingObject GetTradingObject(string BuySell, string InstrumentName, string Code, string Symbol, string SeriesGroup,
                                             string ExpiryDate, string StrikePrice, string OptionType, string Qty, string Price,
                                             string SequenceNo, string Exchange, string TraddingAccount, string Validity,string trigerPrice)
        {
            TradingObject tradingObj = null;
            // Order category, order type, status and type are fixed here as "LO", "RL",
            // "Inprocess" and "NORMAL". Client code, client type and remarks come from form-level
            // fields, so every leg of one submit shares the same client and remark.
            bool legUsable = SetTradingObject(Exchange, M_ClientType, txtClientCode.Text, TraddingAccount, Validity
                                    , "LO", "RL", "Inprocess", "NORMAL", txtUserRemarks.Text
                                    , BuySell, InstrumentName, Code, Symbol, SeriesGroup
                                    , ExpiryDate, StrikePrice, OptionType, Qty, Price, SequenceNo, trigerPrice);
            if (legUsable)
            {
                // RunRules returns an empty string when the loaded leg passes. Otherwise its text
                // is split on '~' and the second part is shown, so a result of "A~B" displays "B".
                string ruleMgs = _OrderDataEntryView.OrderTradingObject.RunRules();
                string[] ruleArry = ruleMgs.Split('~');
                if (!string.IsNullOrEmpty(ruleMgs))
                {
                    CommonUtility.ShowMessage(ruleArry[1], "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // This is the view's live object, not a copy, which is why Submit clones it
                    // before loading the next leg.
                    tradingObj = _OrderDataEntryView.OrderTradingObject;
                }
            }
            else
            {
                // A false load shows the text held in the view under value 7008 with the leg
                // appended, such as "... in Leg2".
                string errorMsg = _OrderDataEntryView.GetValue(7008).ToString();
                CommonUtility.ShowMessage(errorMsg + " in Leg" + SequenceNo, "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return tradingObj;
        }
        /// <summary>
        /// Writes one leg's fields into the shared _OrderDataEntryView, then resolves the scrip
        /// through setScripDetails, whose result becomes the return value. Any exception gives
        /// false. That includes a price float.Parse rejects, an expiry Convert.ToDateTime can't
        /// read, or a problem in setScripDetails, and GetTradingObject then reports the leg as
        /// unusable.
        /// </summary>
        private bool SetTradingObject(string Exchange, string ProCli, string ClientCode, string TradingAccount, string Validity
                                    , string OrderCategory, string OrderType, string Status, string Type, string UserRemarks
                                    , string BuySell, string InstrumentName, string Code, string Symbol, string SeriesGroup
                                    , string ExpiryDate, string StrikePrice, string OptionType, string Qty, string Price, string SequenceNo,string TrigerPrice)
        {
            try
            {
                _OrderDataEntryView.SetValue((int)OrderField.Exchange, Exchange);
                _OrderDataEntryView.SetValue((int)OrderField.OrderType, OrderType);
                // A blank or non-positive price turns the order into a market order: the category
                // becomes "MO" instead of the "LO" passed in, and IsMarketOrder is set to "1"
                // further down. For example, a price of "0" gives "MO" and "1", while "101.5"
                // keeps "LO" and gives "0".
                if (Price.Equals("") || float.Parse(Price) <= 0)
                {
                    OrderCategory = "MO";
                }
                _OrderDataEntryView.SetValue((int)OrderField.OrderCategory, OrderCategory);
                _OrderDataEntryView.SetValue((int)OrderField.ProCli, ProCli);
                _OrderDataEntryView.SetValue((int)OrderField.ClientCode, ClientCode);
                _OrderDataEntryView.SetValue((int)OrderField.TradingAccount, TradingAccount);
                _OrderDataEntryView.SetValue((int)OrderField.BuySell, BuySell);
                _OrderDataEntryView.SetValue((int)OrderField.Qty, Qty);
                _OrderDataEntryView.SetValue((int)OrderField.Price, Price);
                // Filler1, CPPSF, ExchangeAdditionalOrderType and OrderTag are written as blanks
                // on every leg. As a result, no value left in the shared view by an earlier order
                // reaches this one.
                _OrderDataEntryView.SetValue((int)OrderField.Filler1, "");
                _OrderDataEntryView.SetValue((int)OrderField.CPPSF, "");
                _OrderDataEntryView.SetValue((int)OrderField.TriggerPrice, TrigerPrice);
                _OrderDataEntryView.SetValue((int)OrderField.ProductType, GetProductType(InstrumentName));
                _OrderDataEntryView.SetValue((int)OrderField.Validity, Validity);
                _OrderDataEntryView.SetValue((int)OrderField.ExchangeAdditionalOrderType, "");
                _OrderDataEntryView.SetValue((int)OrderField.OrderTag, "");
                // The flag comes from the account-to-flag dictionary that
                // GetListFormTradingAccountList fills when accounts are bound. An account that is
                // not in it gives "".
                string deliveryFlag = GetDeliveryFlag(TradingAccount);

                // Only a "DEL" account on a "SELL" leg swaps the flag for the view's C2G value.
                // That value is shortened to "BEN", "DPF" or "DPH" for the three long forms. "MTF"
                // and any other text pass through as read, so the flag can be any C2G value.
                if (deliveryFlag.Equals("DEL") && BuySell.Equals("SELL"))
                {
                    deliveryFlag = _OrderDataEntryView.GetValue((int)OrderField.C2G).ToString();
                    if (deliveryFlag == "BENEFICIARY")
                    {
                        deliveryFlag = "BEN";
                    }
                    else if (deliveryFlag == "DP FREE STOCK")
                    {
                        deliveryFlag = "DPF";
                    }
                    else if (deliveryFlag == "DP HOLDING")
                    {
                        deliveryFlag = "DPH";
                    }
                    else if (deliveryFlag == "MTF")
                    {
                        deliveryFlag = "MTF";
                    }
                }

                _OrderDataEntryView.SetValue((int)OrderField.DeliveryFlag, deliveryFlag);
                _OrderDataEntryView.SetValue((int)OrderField.Status, Status);
                // The same status text goes into both Status and ExchangeSubStatus.
                _OrderDataEntryView.SetValue((int)OrderField.ExchangeSubStatus, Status);
                // The leg's sequence number ("1", "2" or "3") is what fills LegCount.
                _OrderDataEntryView.SetValue((int)OrderField.LegCount, SequenceNo);
                // Only a type of "AMO" stamps "AMO" into the basket id. Any other type, including
                // the "NORMAL" that GetTradingObject passes, leaves it blank.
                _OrderDataEntryView.SetValue((int)OrderField.BasketOrderId, Type == "AMO" ? "AMO" : "");
                if (Price.Equals("") || float.Parse(Price) <= 0)
                {
                    _OrderDataEntryView.SetValue((int)OrderField.IsMarketOrder, "1");
                }
                else
                {
                    _OrderDataEntryView.SetValue((int)OrderField.IsMarketOrder, "0");
                }
                string expiry = "";
                // A blank expiry stays "" for setScripDetails. Otherwise the text is parsed with
                // the current culture and rewritten as a two-digit day, three-letter month and
                // four-digit year joined by '/'.
                if (!ExpiryDate.Equals(""))
                {
                    expiry = string.Format("{0:dd/MMM/yyyy}", Convert.ToDateTime(ExpiryDate));
                }
                _OrderDataEntryView.SetValue((int)OrderField.UserRemarks, UserRemarks);

                // The reformatted expiry is not written as a field. It only goes to
                // setScripDetails along with code, instrument, symbol, strike, option type and
                // series.
                return _OrderDataEntryView.setScripDetails(_OrderDataEntryView.OrderTradingObject, Code, InstrumentName, Symbol, expiry, StrikePrice, OptionType, SeriesGroup);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Case-insensitive. "EQUITY" must match whole to give "CASH", while "FUT", "OPT" and "SPR"
        /// work as prefixes: "futidx" gives "FUTURE" and "OPTSTK" gives "OPTION". Anything else,
        /// including an empty name, gives "".
        /// </summary>
        private string GetProductType(string instrumentName)
        {
            instrumentName = instrumentName.ToUpper();
            if (instrumentName.Equals("EQUITY"))
            {
                return "CASH";
            }
            else if (instrumentName.StartsWith("FUT"))
            {
                return "FUTURE";
            }
            else if (instrumentName.StartsWith("OPT"))
            {
                return "OPTION";
            }
            else if (instrumentName.StartsWith("SPR"))
            {
                return "SPREAD";
            }
            return "";
        }
        /// <summary>
        /// The account name is upper-cased before the lookup, to match the upper-case keys
        /// GetListFormTradingAccountList stores. A null dictionary, a missing key or a null value
        /// each return "".
        /// </summary>
        private string GetDeliveryFlag(string tradingAccount)
        {
            if (_tradingAccountAndDeliveryFlagDictionary != null && _tradingAccountAndDeliveryFlagDictionary.ContainsKey(tradingAccount.ToUpper()))
            {
                if (_tradingAccountAndDeliveryFlagDictionary[tradingAccount.ToUpper()] != null)
                {
                    return _tradingAccountAndDeliveryFlagDictionary[tradingAccount.ToUpper()];
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }
        private bool SetValue(DataRow dr)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// Submits all legs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            Submit();
        }

        /// <summary>
        /// Clear all values of leg1,leg2,leg3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Empties the three legs and the process message. The client code, exchanges, accounts
            // and leg selector are left as they are.
            lblProcessMsg.Text = "";
            ClearLeg1();
            ClearLeg2();
            ClearLeg3();
        }

        /// <summary>
        /// Clear Leg 1 value
        /// </summary>
        private void ClearLeg1()
        {
            // Leg 1 starts on the first buy/sell and instrument entries. The expiry, strike and
            // option-type combos have their items removed, not just their selection.
            cboBuySell1.SelectedIndex = 0;
            cboInstrumentName1.SelectedIndex = 0;
            txtSymbol1.Text = "";
            txtSeries1.Text = "";
            cboExpiryDate1.Items.Clear();
            cboStrikePrice1.Items.Clear();
            cboOptType1.Items.Clear();
            txtTotalQty1.Text = "";
            txtPrice1.Text = "";
            txtCode1.Text = "";
            txtTrigPrice1.Text = "";

        }

        /// <summary>
        /// Clear Leg 2 values
        /// </summary>
        private void ClearLeg2()
        {
            // Unlike leg 1, leg 2 starts on the second buy/sell entry.
            cboBuySell2.SelectedIndex = 1;
            cboInstrumentName2.SelectedIndex = 0;
            txtSymbol2.Text = "";
            txtSeries2.Text = "";
            cboExpiryDate2.Items.Clear();
            cboStrikePrice2.Items.Clear();
            cboOptType2.Items.Clear();
            txtTotalQty2.Text = "";
            txtPrice2.Text = "";
            txtCode2.Text = "";
            txtTrigPrice2.Text = "";
        }

        /// <summary>
        /// Clear Leg 3 value
        /// </summary>
        private void ClearLeg3()
        {
            // In smart-sauda mode opened from market watch, leg 3 starts on the second buy/sell
            // entry, otherwise on the first. EnableDisableLeg applies the same rule under "3Leg".
            if (PreferencesController.IsSmartSauda && fromMarketWatch)
            {
                cboBuySell3.SelectedIndex = 1;
            }
            else
            {
                cboBuySell3.SelectedIndex = 0;
            }
             
            // Leg 3's list is empty until an exchange is chosen for it.
            if (cboInstrumentName3.Items.Count > 0)
                cboInstrumentName3.SelectedIndex = 0;
            txtSymbol3.Text = "";
            txtSeries3.Text = "";
            cboExpiryDate3.Items.Clear();
            cboStrikePrice3.Items.Clear();
            cboOptType3.Items.Clear();
            txtTotalQty3.Text = "";
            txtPrice3.Text = "";
            txtCode3.Text = "";
            txtTrigPrice3.Text = "";
        }
        private void cboLeg_SelectionChanged(object sender, EventArgs e)
        {
            EnableDisableLeg();
        }

        /// <summary>
        /// Enable or disable leg depend on leg selection
        /// </summary>
        private void EnableDisableLeg()
        {
            // Only the exact texts "1Leg", "2Leg" and "3Leg" change the panels, and any other text
            // leaves them as they were. A leg that becomes disabled is also cleared: "1Leg" clears
            // legs 2 and 3, "2Leg" clears leg 3, and "3Leg" clears nothing.
            if (cboLeg.Text.Equals("1Leg"))
            {
                pnlLeg1.Enabled = true;
                pnlLeg2.Enabled = false;
                pnlLeg3.Enabled = false;
                ClearLeg2();
                ClearLeg3();
            }
            else if (cboLeg.Text.Equals("2Leg"))
            {
                // From the net-position form with fewer than two rows, "2Leg" still leaves leg 2
                // disabled. Submit checks pnlLeg2.Enabled, so only leg 1 would be sent. Leg 2 is
                // not cleared in this case.
                if (ActiveForm.Equals("NETPOSITIONINTEGRATEDFORM") && dtNetposition.Rows.Count < 2)
                {
                    pnlLeg1.Enabled = true;
                    pnlLeg2.Enabled = false;
                    pnlLeg3.Enabled = false;
                    ClearLeg3();
                }
                else
                {
                    pnlLeg1.Enabled = true;
                    pnlLeg2.Enabled = true;
                    pnlLeg3.Enabled = false;
                    ClearLeg3();
                }
            }
            else if (cboLeg.Text.Equals("3Leg"))
            {
                pnlLeg1.Enabled = true;
                pnlLeg2.Enabled = true;
                pnlLeg3.Enabled = true;

                // Only the combined market depth screen gets this layout. It shows pnlLeg3 and
                // moves the code boxes and panel to fixed points, and the window is 915 wide on
                // Windows 10 and 901 otherwise.
                if (!string.IsNullOrEmpty(this.ActiveForm) && this.ActiveForm.Equals("CombinedMarketDepth"))
                {
                    this.pnlLeg3.Visible = true;
                    this.panel1.Location = new System.Drawing.Point(711, 140);
                    this.txtCode1.Location = new System.Drawing.Point(581, 143);
                    this.txtCode2.Location = new System.Drawing.Point(607, 143);
                    this.txtCode3.Location = new System.Drawing.Point(633, 143);
                    this.groupBox3.Size = new System.Drawing.Size(891, 170);
                    if (ConfigurationService.IsWindow10)
                    {
                        this.Size = new System.Drawing.Size(915, 196);
                    }
                    else
                    {
                        this.Size = new System.Drawing.Size(901, 196);
                    }

                  
                }

                // Leg 3 is switched to the second buy/sell entry, and its panel colour is taken
                // from GetBackColor on the resulting text.
                if (PreferencesController.IsSmartSauda && fromMarketWatch)
                {
                    cboBuySell3.SelectedIndex = 1;
                    pnlLeg3.BackColor = GetBackColor(cboBuySell3.Text);
                }
            }
            // This runs for every selection, including unmatched text, so changing the leg count
            // always resets leg 2 to its second buy/sell entry.
            cboBuySell2.SelectedIndex = 1;
        }

        private void txtClientCode_Leave(object sender, EventArgs e)
        {
            txtClientCodeLeave();
        }
        /// <summary>
        /// Resolves the typed client, retitles the form, then rebinds each leg's account list from
        /// the client's TAList and that leg's exchange. An exception at any step ends the method
        /// with no message, and whatever was set before it stays.
        /// </summary>
        private void txtClientCodeLeave()
        {
            try
            {

                // The "CLI" lookup returns the resolved client code. An empty result skips only
                // the retitling, and the detail lookup below still runs with that value.
                string strClient = EltaDorApplication.MainFormController.OpenClientMapForm(txtClientCode.Text, "CLI");
                if (!string.IsNullOrEmpty(strClient))
                {

                    string clientName = string.Empty;
                    using (MapClientDAL MapClient = new MapClientDAL())
                    {
                        clientName = MapClient.GetClientName(strClient);
                    }
                    // On the combined market depth screen the title follows leg 1's exchange.
                    // NSE/BSE, MCX/NCDEX, COMNSE and CDNSE/MCXSX each get their own heading, and
                    // any other exchange keeps the current title.
                    if (this.ActiveForm.ToUpper().Equals("COMBINEDMARKETDEPTH"))
                    {
                        if (cboExchangeL1.Text.Equals("NSE") || cboExchangeL1.Text.Equals("BSE"))
                        {
                            this.Text = "NSE BSE COMBINED ORDER ENTRY [ Client Name -  " + clientName + " ]";
                        }
                        else if (cboExchangeL1.Text.Equals("MCX") || cboExchangeL1.Text.Equals("NCDEX"))
                        {
                            this.Text = "MCX NCDEX COMBINED ORDER ENTRY [ Client Name -  " + clientName + " ]";
                        }
                        else if (cboExchangeL1.Text.Equals("MCX") || cboExchangeL1.Text.Equals("COMNSE"))
                        {
                            this.Text = "MCX COMNSE COMBINED ORDER ENTRY [ Client Name -  " + clientName + " ]";
                        }
                        else if (cboExchangeL1.Text.Equals("CDNSE") || cboExchangeL1.Text.Equals("MCXSX"))
                        {
                            this.Text = "CDNSE MCXSX COMBINED ORDER ENTRY [ Client Name -  " + clientName + " ]";
                        }

                    }
                    else if (this.ActiveForm.ToUpper().Equals("OPENFROMBROADCASTMSG"))
                    {
                        this.Text = "Multi Leg Order Entry [ Client Name -  " + clientName.ToString() + " ]";
                    }
                    else if (this.MdiParent != null && PreferencesController.IsSmartSauda)
                    {
                        this.Text = "Smart Saudaa ( Cover Order With Profit Making ) . . . [ Client Name -  " + clientName.ToString() + " ]";
                    }
                    else if (this.ActiveForm.ToUpper().Equals("DPHOLDINGREPORT"))
                    {
                        this.Text = "Any Order Entry [ Client Name -  " + clientName.ToString() + " ]";
                    }
                    else
                    {
                        this.Text = "Multi Leg Order Entry [ Client Name -  " + clientName.ToString() + " ]";
                    }
                }
                // Reset before the lookup so that a client with no details does not keep the
                // previous client's type. SetTradingObject later sends M_ClientType as ProCli.
                M_ClientType = "";
                string tradingAccounts = "";
                using (MapClientDAL mapClient = new MapClientDAL())
                {
                    DataTable dtClient = mapClient.GetClientDetails(strClient);
                    if (dtClient != null && dtClient.Rows.Count > 0)
                    {
                        // An unknown client blanks the code. The per-exchange lookups below then
                        // run with an empty TAList.
                        M_ClientType = dtClient.Rows[0]["ClientType"].ToString();
                        string clientName = dtClient.Rows[0]["ClientName"].ToString();
                         tradingAccounts = dtClient.Rows[0]["TAList"].ToString();
                        // The box is overwritten with the resolved code, so what the user typed is
                        // replaced by the mapped value.
                        txtClientCode.Text = strClient;
                    }
                    else
                    {
                        txtClientCode.Text = "";
                    }
                    // All three account lists are unbound first, so a leg whose lookup below
                    // throws is left with no accounts instead of an earlier client's.
                    cboTradingAccountL1.DataSource = null;
                    cboTradingAccountL2.DataSource = null;
                    cboTradingAccountL3.DataSource = null;
                 
                    // The lookup takes the client's TAList and leg 1's exchange and returns
                    // "||"-separated entries of the form "account,flag". For example,
                    // "A1,DEL||A2,MARGIN" splits into two entries, and a null result leaves the
                    // list unbound.
                    string tradingAccountList = mapClient.GetClientTradingAccountListMultiLegOrder(tradingAccounts, cboExchangeL1.SelectedItem.ToString());

                    if (tradingAccountList != null)
                    {
                        // RemoveEmptyEntries drops blanks from leading, trailing or doubled
                        // separators, so each remaining entry can be split on ','.
                        string[] tradingAccountArray = tradingAccountList.Split(new String[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                        // Besides returning the accounts allowed for this exchange, this call
                        // records each account's flag in _tradingAccountAndDeliveryFlagDictionary,
                        // where GetDeliveryFlag later reads it.
                        ArrayList tradingAccountlist = GetListFormTradingAccountList(cboExchangeL1.SelectedItem.ToString().ToUpper(), tradingAccountArray, _tradingAccountAndDeliveryFlagDictionary);
                        cboTradingAccountL1.DataSource = tradingAccountlist;

                        // Orders opened from a broadcast message take their default account from
                        // item 6 of arrResearchCall. "CARRYFORWARD" picks the first entry
                        // containing "DEL" and "INTRADAY" the first containing "MAR". The match is
                        // on the whole upper-cased entry, so an account name holding those letters
                        // also matches.
                        if (this.ActiveForm.Equals("OPENFROMBROADCASTMSG"))
                        {
                            if (ConfigurationService.arrResearchCall.Count > 0)
                            {
                                if (ConfigurationService.arrResearchCall[6].ToString().Equals("CARRYFORWARD"))
                                {
                                    foreach (string accountEntry in tradingAccountArray)
                                    {
                                        if (accountEntry.ToUpper().Contains("DEL"))
                                        {
                                            cboTradingAccountL1.Text = accountEntry.Split(',')[0];
                                            break;
                                        }
                                    }
                                }
                                if (ConfigurationService.arrResearchCall[6].ToString().Equals("INTRADAY"))
                                {
                                    foreach (string accountEntry in tradingAccountArray)
                                    {
                                        if (accountEntry.ToUpper().Contains("MAR"))
                                        {
                                            cboTradingAccountL1.Text = accountEntry.Split(',')[0];
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Elsewhere the MultiLegDefaultProductType preference chooses between
                            // the "DEL" and "MAR" entries in the same way. From the net-position
                            // form, once such an entry exists, the first net-position row's
                            // account is used instead.
                            if (PreferencesController.MultiLegDefaultProductType.Equals("CARRYFORWARD"))
                            {
                                foreach (string accountEntry in tradingAccountArray)
                                {
                                    if (accountEntry.ToUpper().Contains("DEL"))
                                    {
                                        if (ActiveForm.Equals("NETPOSITIONINTEGRATEDFORM"))
                                        {
                                            cboTradingAccountL1.Text = dtNetposition.Rows[0]["TradingAccount"].ToString();
                                        }
                                        else
                                        {
                                            cboTradingAccountL1.Text = accountEntry.Split(',')[0];
                                        }
                                        break;
                                    }
                                }
                            }
                            if (PreferencesController.MultiLegDefaultProductType.Equals("INTRADAY"))
                            {
                                foreach (string accountEntry in tradingAccountArray)
                                {
                                    if (accountEntry.ToUpper().Contains("MAR"))
                                    {
                                        if (ActiveForm.Equals("NETPOSITIONINTEGRATEDFORM"))
                                        {
                                            cboTradingAccountL1.Text = dtNetposition.Rows[0]["TradingAccount"].ToString();
                                        }
                                        else
                                        {
                                            cboTradingAccountL1.Text = accountEntry.Split(',')[0];
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        cboTradingAccountL1.DataSource = null;
                    }
                    // Leg 2 repeats the same binding and default choice using leg 2's exchange.
                    string tradingAccountList2 = mapClient.GetClientTradingAccountListMultiLegOrder(tradingAccounts, cboExchangeL2.SelectedItem.ToString());
                    if (tradingAccountList2 != null)
                    {
                        string[] tradingAccountArray2 = tradingAccountList2.Split(new String[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                        ArrayList tradingAccountlist2 = GetListFormTradingAccountList(cboExchangeL2.SelectedItem.ToString().ToUpper(), tradingAccountArray2, _tradingAccountAndDeliveryFlagDictionary);
                        cboTradingAccountL2.DataSource = tradingAccountlist2;

                        if (this.ActiveForm.Equals("OPENFROMBROADCASTMSG"))
                        {
                            if (ConfigurationService.arrResearchCall.Count > 0)
                            {
                                if (ConfigurationService.arrResearchCall[6].ToString().Equals("CARRYFORWARD"))
                                {
                                    foreach (string accountEntry in tradingAccountArray2)
                                    {
                                        if (accountEntry.ToUpper().Contains("DEL"))
                                        {
                                            cboTradingAccountL2.Text = accountEntry.Split(',')[0];
                                            break;
                                        }
                                    }
                                }
                                if (ConfigurationService.arrResearchCall[6].ToString().Equals("INTRADAY"))
                                {
                                    foreach (string accountEntry in tradingAccountArray2)
                                    {
                                        if (accountEntry.ToUpper().Contains("MAR"))
                                        {
                                            cboTradingAccountL2.Text = accountEntry.Split(',')[0];
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (PreferencesController.MultiLegDefaultProductType.Equals("CARRYFORWARD"))
                            {
                                foreach (string accountEntry in tradingAccountArray2)
                                {
                                    if (accountEntry.ToUpper().Contains("DEL"))
                                    {
                                        if (ActiveForm.Equals("NETPOSITIONINTEGRATEDFORM"))
                                        {
                                            cboTradingAccountL1.Text = dtNetposition.Rows[0]["TradingAccount"].ToString();
                                        }
                                        else
                                        {
                                            cboTradingAccountL2.Text = accountEntry.Split(',')[0];
                                        }
                                        break;
                                    }
                                }
                            }
                            if (PreferencesController.MultiLegDefaultProductType.Equals("INTRADAY"))
                            {
                                foreach (string accountEntry in tradingAccountArray2)
                                {
                                    if (accountEntry.ToUpper().Contains("MAR"))
                                    {
                                        if (ActiveForm.Equals("NETPOSITIONINTEGRATEDFORM"))
                                        {
                                            cboTradingAccountL1.Text = dtNetposition.Rows[0]["TradingAccount"].ToString();
                                        }
                                        else
                                        {
                                            cboTradingAccountL2.Text = accountEntry.Split(',')[0];
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        cboTradingAccountL2.DataSource = null;
                    }
                    // Leg 3 uses its own exchange, and its default comes only from the matched
                    // entry, with no net-position override.
                    string tradingAccountList3 = mapClient.GetClientTradingAccountListMultiLegOrder(tradingAccounts, cboExchangeL3.SelectedItem.ToString());
                    if (tradingAccountList3 != null)
                    {
                        string[] tradingAccountArray3 = tradingAccountList3.Split(new String[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                        ArrayList tradingAccountlist3 = GetListFormTradingAccountList(cboExchangeL3.SelectedItem.ToString().ToUpper(), tradingAccountArray3, _tradingAccountAndDeliveryFlagDictionary);
                        cboTradingAccountL3.DataSource = tradingAccountlist3;
                        if (this.ActiveForm.Equals("OPENFROMBROADCASTMSG"))
                        {
                            if (ConfigurationService.arrResearchCall.Count > 0)
                            {
                                if (ConfigurationService.arrResearchCall[6].ToString().Equals("CARRYFORWARD"))
                                {
                                    foreach (string accountEntry in tradingAccountArray3)
                                    {
                                        if (accountEntry.ToUpper().Contains("DEL"))
                                        {
                                            cboTradingAccountL3.Text = accountEntry.Split(',')[0];
                                            break;
                                        }
                                    }
                                }
                                if (ConfigurationService.arrResearchCall[6].ToString().Equals("INTRADAY"))
                                {
                                    foreach (string accountEntry in tradingAccountArray3)
                                    {
                                        if (accountEntry.ToUpper().Contains("MAR"))
                                        {
                                            cboTradingAccountL3.Text = accountEntry.Split(',')[0];
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (PreferencesController.MultiLegDefaultProductType.Equals("CARRYFORWARD"))
                            {
                                foreach (string accountEntry in tradingAccountArray3)
                                {
                                    if (accountEntry.ToUpper().Contains("DEL"))
                                    {
                                        cboTradingAccountL3.Text = accountEntry.Split(',')[0];
                                        break;
                                    }
                                }
                            }
                            if (PreferencesController.MultiLegDefaultProductType.Equals("INTRADAY"))
                            {
                                foreach (string accountEntry in tradingAccountArray3)
                                {
                                    if (accountEntry.ToUpper().Contains("MAR"))
                                    {
                                        cboTradingAccountL3.Text = accountEntry.Split(',')[0];
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        cboTradingAccountL3.DataSource = null;
                    }
                }
                // In smart-sauda mode opened from market watch, focus moves straight to leg 1's
                // quantity once the client is set.
                if (PreferencesController.IsSmartSauda && fromMarketWatch)
                {
                    txtTotalQty1.Focus();
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns "account,flag" entries into a distinct, upper-cased list of accounts that the
        /// dealer also holds for this exchange, and stores flags in the given dictionary along the
        /// way. An entry that does not split into exactly two parts is skipped. A "SIP" flag is
        /// skipped for every exchange.
        /// </summary>
        private ArrayList GetListFormTradingAccountList(string exchange, string[] orderFields, Dictionary<string, string> tradingAccountAndDeliveryFlagDictionary)
        {
            ArrayList tradingAccountlist = new ArrayList();
            try
            {
                string[] accountExchange = null;
                // The dealer's accounts are looked up under the exchange plus "#EQUITY", such as
                // "NSE#EQUITY". A missing key leaves accountExchange null, so no account is added
                // and the list comes back empty.
                if (EltaDorApplication.DealerInfo.TradingAccountExchangeList.ContainsKey(exchange.ToUpper() + "#EQUITY"))
                {
                    accountExchange = (string[])EltaDorApplication.DealerInfo.TradingAccountExchangeList[exchange.ToUpper() + "#EQUITY"].Clone();
                }
                // An empty exchange, or a null or empty array, or one whose first item is null,
                // also gives an empty list.
                if (!String.IsNullOrEmpty(exchange) && orderFields != null && orderFields.Length > 0 && orderFields[0] != null)
                {
                    for (int i = 0; i < orderFields.Length; i++)
                    {
                        string[] orderFieldsUnderComma = orderFields[i].Split(',');
                        if (orderFieldsUnderComma.Length == 2)
                        {
                            // For the derivative, commodity and currency exchanges listed, only
                            // flags starting with "MAR" are kept. For example, on "FONSE" the
                            // entries "A1,DEL" and "A2,MARGIN" leave only A2 to check.
                            if (
                                        (exchange == "FOBSE"
                                        || exchange == "FONSE"
                                        || exchange == "MCX"
                                        || exchange == "NCDEX"
                                        || exchange == "CDNSE"
                                        || exchange == "CDBSE"
                                        || exchange == "MCXSX")
                                    && !orderFieldsUnderComma[1].StartsWith("MAR")
                                )
                            {
                                continue;
                            }
                            if (!orderFieldsUnderComma[1].Equals("SIP") && accountExchange != null)
                            {
                                for (int k = 0; k < accountExchange.Length; k++)
                                {
                                    if (!String.IsNullOrEmpty(accountExchange[k]))
                                    {
                                        // Dealer entries are compared on the text before their
                                        // first comma, trimmed and upper-cased, and the Contains
                                        // check keeps the list free of duplicates. A dealer entry
                                        // with no comma makes Substring throw, and the catch then
                                        // returns the accounts gathered so far.
                                        if (!tradingAccountlist.Contains(orderFieldsUnderComma[0].ToUpper()) && orderFieldsUnderComma[0].Trim().ToUpper().Equals(accountExchange[k].Substring(0, accountExchange[k].IndexOf(",")).Trim().ToUpper()))
                                        {
                                            tradingAccountlist.Add(orderFieldsUnderComma[0].ToUpper());
                                        }
                                        tradingAccountAndDeliveryFlagDictionary[orderFieldsUnderComma[0].ToUpper()] = orderFieldsUnderComma[1].ToUpper();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // The result is never null: failures and empty input return an empty list, which binds
            // as an empty combo.
            return tradingAccountlist;
        }
  
        /// <summary>
        /// Case-sensitive: only "FONSE" and "FOBSE" are mapped, to "NSE" and "BSE". Every other
        /// value, including lower case, comes back unchanged.
        /// </summary>
        private string GetActualExchange(string exchange)
        {
            if (exchange.Equals("FONSE"))
            {
                return "NSE";
            }
            else if (exchange.Equals("FOBSE"))
            {
                return "BSE";
            }
            else
            {
                return exchange;
            }
        }
        /// <summary>
        /// Names longer than two characters are shortened: "SPREAD" gives "S", "SPOT" gives "ST",
        /// and anything else its first character, so "FUTURE" gives "F". Null, empty or short
        /// values come back unchanged.
        /// </summary>
        private string SetInstrumentType(string InstrumentType)
        {
            if (!string.IsNullOrEmpty(InstrumentType) && InstrumentType.Length > 2)
            {
                if (InstrumentType.Equals("SPREAD"))
                {
                    return "S";
                }
                else if (InstrumentType.Equals("SPOT"))
                {
                    return "ST";
                }
                else
                {
                    return InstrumentType.Substring(0, 1);
                }

            }
            return InstrumentType;
        }
        private bool IsNumber(string valueToCheck, out double result)
        {
            try
            {
                if (IsNumber(valueToCheck))
                {
                    result = Convert.ToDouble(valueToCheck);
                    return true;
                }
                else
                {
                    result = 0;
                    return false;
                }
            }
            catch
            {
                result = 0;
                return false;
            }
        }

        private bool IsNumber(string strNumber)
        {
            return ConversionUtility.IsNumber(strNumber);
        }

        /// <summary>
        /// Binds each leg's instrument combo to the names for that leg's current exchange. An
        /// exception from any lookup ends the method with no message, and the legs after it keep
        /// their previous lists.
        /// </summary>
        private void BindInstrument()
        {
            try
            {
                using (OrdersBookDAL objCommonFunction = new OrdersBookDAL())
                {
                    // Each leg's instrument list comes from its own exchange, and each list starts
                    // on its first item. An empty table leaves that list with no selection, and
                    // the later legs are still bound.
                    DataTable instrumentNameTable = objCommonFunction.GetInstrumentName(cboExchangeL1.Text.Trim());
                    // Leg 1 binds to a copy of its table, while legs 2 and 3 bind to the returned
                    // tables directly.
                    cboInstrumentName1.DataSource = instrumentNameTable.Copy();

                    // Display and value members are both "InstrumentName", so SelectedValue and
                    // Text give the same name. Setting them after DataSource does not change which
                    // row is selected.
                    cboInstrumentName1.DisplayMember = "InstrumentName";
                    cboInstrumentName1.ValueMember = "InstrumentName";
                    if (cboInstrumentName1.Items.Count > 0) cboInstrumentName1.SelectedIndex = 0;

                    cboInstrumentName2.DataSource = objCommonFunction.GetInstrumentName(cboExchangeL2.Text.Trim());
                    cboInstrumentName2.DisplayMember = "InstrumentName";
                    cboInstrumentName2.ValueMember = "InstrumentName";
                    if (cboInstrumentName2.Items.Count > 0) cboInstrumentName2.SelectedIndex = 0;

                    cboInstrumentName3.DataSource = objCommonFunction.GetInstrumentName(cboExchangeL3.Text.Trim());

                    cboInstrumentName3.DisplayMember = "InstrumentName";
                    cboInstrumentName3.ValueMember = "InstrumentName";
                    if (cboInstrumentName3.Items.Count > 0) cboInstrumentName3.SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
