/*
 * Handles leg 1 of a three-leg order entry form, along with helpers that all three legs share.
 * When an exchange is picked, it loads that exchange's instrument names, order validities, the
 * client's trading accounts and a key-press filter for the price boxes. Choosing an instrument,
 * expiry, strike or option type sets which leg 1 fields are enabled and runs the next security
 * lookup. Shared key handlers step prices and quantities with the arrow keys, using the tick size
 * and lot size that the lookups store in the T_ fields. The _current…1 fields record the last
 * values that were looked up, so a Leave event repeats the lookup only when the text has changed.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms.Integration;
using System.Windows.Forms;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Trading;
using EltaDor.DAL;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using Color = System.Drawing.Color;


namespace EltaDor.UI.Forms.Orders
{
    public partial class MultiLegOrderEntry : BaseForm, IWorkspace
    {
        #region Method

        /// <summary>
        /// Binds trading account depend on the selected exchange
        /// </summary>
        private void BindTradingAccount()
        {
            // Any exception in this method is swallowed, so a failed lookup leaves the trading
            // account combos as they were and shows no error.
            try
            {
                string taList = "";
                using (MapClientDAL mapClientObj = new MapClientDAL())
                {
                    // The client's details come from the code typed in txtClientCode. No matching
                    // row takes the else branch at the end, which clears the account list of every
                    // leg.
                    DataTable dtClientDetails = mapClientObj.GetClientDetails(txtClientCode.Text.ToString());
                    if (dtClientDetails != null && dtClientDetails.Rows.Count > 0)
                    {
                        // Only the first row's TAList value is used. It is passed back to the DAL
                        // together with the exchange to get the accounts valid for that exchange.
                        taList = dtClientDetails.Rows[0]["TAList"].ToString();

                        // ExchangeLeg picks which leg's combos are rebound, so the exchange
                        // SelectionChanged handler for each leg must set it before calling here.
                        // Leg 1 is handled in this branch.
                        if (ExchangeLeg.Equals(1))
                        {
                            string tradingAccountList = mapClientObj.GetClientTradingAccountListMultiLegOrder(taList, cboExchangeL1.SelectedItem.ToString());
                            if (tradingAccountList != null)
                            {
                                // The DAL returns one string with entries separated by "||". Empty
                                // pieces are dropped. Each entry is comma separated, and its first
                                // field is the account name shown in the combo.
                                string[] arrTradingAccountList = tradingAccountList.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);

                                //To Prevent binding of CarryForward TA in case of NCDEX exchange
                                ArrayList listTradingAccountList = GetListFormTradingAccountList(cboExchangeL1.SelectedItem.ToString().ToUpper(), arrTradingAccountList, _tradingAccountAndDeliveryFlagDictionary);
                                // The combo is bound to the filtered list, while the default is
                                // picked below from the unfiltered arrTradingAccountList. The Text
                                // that gets set can therefore name an account that the filter left
                                // out.
                                cboTradingAccountL1.DataSource = listTradingAccountList;
                                // When the form comes from a broadcast message, slot 6 of the
                                // research call picks the product type. Otherwise the user's
                                // multi-leg preference does.
                                if (ActiveForm.Equals("OPENFROMBROADCASTMSG"))
                                {
                                    if (ConfigurationService.arrResearchCall.Count > 0)
                                    {
                                        // CARRYFORWARD selects the first entry whose upper-cased
                                        // text contains "DEL". Only the part before the first
                                        // comma is written to the combo.
                                        if (ConfigurationService.arrResearchCall[6].ToString().Equals("CARRYFORWARD"))
                                        {
                                            foreach (String strTA1 in arrTradingAccountList)
                                            {
                                                if (strTA1.ToUpper().Contains("DEL"))
                                                {
                                                    cboTradingAccountL1.Text = strTA1.Split(',')[0];
                                                    break;
                                                }
                                            }
                                        }
                                        // INTRADAY selects the first entry containing "MAR". With
                                        // any other value, or with no match, the combo keeps
                                        // whatever item the binding selected.
                                        if (ConfigurationService.arrResearchCall[6].ToString().Equals("INTRADAY"))
                                        {
                                            foreach (String strTA1 in arrTradingAccountList)
                                            {
                                                if (strTA1.ToUpper().Contains("MAR"))
                                                {
                                                    cboTradingAccountL1.Text = strTA1.Split(',')[0];
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // This is the same DEL/MAR selection as the broadcast branch,
                                    // but keyed on
                                    // PreferencesController.MultiLegDefaultProductType.
                                    if (PreferencesController.MultiLegDefaultProductType.Equals("CARRYFORWARD"))
                                    {
                                        foreach (String strTA1 in arrTradingAccountList)
                                        {
                                            if (strTA1.ToUpper().Contains("DEL"))
                                            {
                                                cboTradingAccountL1.Text = strTA1.Split(',')[0];
                                                break;
                                            }
                                        }

                                    }
                                    if (PreferencesController.MultiLegDefaultProductType.Equals("INTRADAY"))
                                    {
                                        foreach (String strTA1 in arrTradingAccountList)
                                        {
                                            if (strTA1.ToUpper().Contains("MAR"))
                                            {
                                                cboTradingAccountL1.Text = strTA1.Split(',')[0];
                                                break;
                                            }
                                        }
                                    }

                                }
                            }
                            else
                            {
                                // A null list from the DAL unbinds only this leg's combo. The
                                // other legs keep their accounts.
                                cboTradingAccountL1.DataSource = null;
                            }
                        }
                        else if (ExchangeLeg.Equals(2))
                        {
                            // Leg 2 repeats the leg 1 logic against cboExchangeL2 and
                            // cboTradingAccountL2.
                            string tradingAccountList = mapClientObj.GetClientTradingAccountListMultiLegOrder(taList, cboExchangeL2.SelectedItem.ToString());
                            if (tradingAccountList != null)
                            {
                                string[] arrTradingAccountList = tradingAccountList.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);

                                //To Prevent binding of CarryForward TA in case of NCDEX exchange
                                ArrayList listTradingAccountList = GetListFormTradingAccountList(cboExchangeL2.SelectedItem.ToString().ToUpper(), arrTradingAccountList, _tradingAccountAndDeliveryFlagDictionary);
                                cboTradingAccountL2.DataSource = listTradingAccountList;
                                if (ActiveForm.Equals("OPENFROMBROADCASTMSG"))
                                {
                                    if (ConfigurationService.arrResearchCall.Count > 0)
                                    {
                                        if (ConfigurationService.arrResearchCall[6].ToString().Equals("CARRYFORWARD"))
                                        {
                                            foreach (String strTA1 in arrTradingAccountList)
                                            {
                                                if (strTA1.ToUpper().Contains("DEL"))
                                                {
                                                    cboTradingAccountL2.Text = strTA1.Split(',')[0];
                                                    break;
                                                }
                                            }
                                        }
                                        if (ConfigurationService.arrResearchCall[6].ToString().Equals("INTRADAY"))
                                        {
                                            foreach (String strTA1 in arrTradingAccountList)
                                            {
                                                if (strTA1.ToUpper().Contains("MAR"))
                                                {
                                                    cboTradingAccountL2.Text = strTA1.Split(',')[0];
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
                                        foreach (String strTA1 in arrTradingAccountList)
                                        {
                                            if (strTA1.ToUpper().Contains("DEL"))
                                            {
                                                cboTradingAccountL2.Text = strTA1.Split(',')[0];
                                                break;
                                            }
                                        }

                                    }
                                    if (PreferencesController.MultiLegDefaultProductType.Equals("INTRADAY"))
                                    {
                                        foreach (String strTA1 in arrTradingAccountList)
                                        {
                                            if (strTA1.ToUpper().Contains("MAR"))
                                            {
                                                cboTradingAccountL2.Text = strTA1.Split(',')[0];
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

                        }
                        else if (ExchangeLeg.Equals(3))
                        {
                            // Leg 3 reads only the preference for its default product type. The
                            // broadcast research call is never checked for this leg.
                            string tradingAccountList = mapClientObj.GetClientTradingAccountListMultiLegOrder(taList, cboExchangeL3.SelectedItem.ToString());
                            if (tradingAccountList != null)
                            {
                                string[] arrTradingAccountList = tradingAccountList.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);

                                //To Prevent binding of CarryForward TA in case of NCDEX exchange
                                ArrayList listTradingAccountList = GetListFormTradingAccountList(cboExchangeL3.SelectedItem.ToString().ToUpper(), arrTradingAccountList, _tradingAccountAndDeliveryFlagDictionary);
                                cboTradingAccountL3.DataSource = listTradingAccountList;
                                if (PreferencesController.MultiLegDefaultProductType.Equals("CARRYFORWARD"))
                                {
                                    foreach (String strTA1 in arrTradingAccountList)
                                    {
                                        if (strTA1.ToUpper().Contains("DEL"))
                                        {
                                            cboTradingAccountL3.Text = strTA1.Split(',')[0];
                                            break;
                                        }
                                    }

                                }
                                if (PreferencesController.MultiLegDefaultProductType.Equals("INTRADAY"))
                                {
                                    foreach (String strTA1 in arrTradingAccountList)
                                    {
                                        if (strTA1.ToUpper().Contains("MAR"))
                                        {
                                            cboTradingAccountL3.Text = strTA1.Split(',')[0];
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                cboTradingAccountL3.DataSource = null;
                            }
                        }
                    }
                    else
                    {
                        // No client row was found, so all three legs lose their account lists,
                        // whichever leg triggered the call.
                        cboTradingAccountL1.DataSource = null;
                        cboTradingAccountL2.DataSource = null;
                        cboTradingAccountL3.DataSource = null;
                    }
                }
            }
            catch
            {
            }
        }

        #region events

        private void cboExchangeL1_SelectionChanged(object sender, EventArgs e)
        {
            // ExchangeLeg must be set before BindTradingAccount runs, because that value decides
            // which leg's account combo is rebound.
            ExchangeLeg = 1;
            // The order matters: instruments are reloaded and the dependent fields cleared first,
            // then validities, then trading accounts.
            cboExchangeL1SelectionChanged();
            BindValidityL1();
            BindTradingAccount();
            // Every delegate in kp1 is detached from both price boxes before kp1 is replaced.
            // Without this, each exchange change would stack another key-press filter on the
            // boxes.
            if (kp1 != null)
                foreach (Delegate d in kp1.GetInvocationList())
                {
                    KeyPressEventHandler k = (KeyPressEventHandler)d;
                    this.txtPrice1.KeyPress -= k;
                    this.txtTrigPrice1.KeyPress -= k;
                }

            // The commodity exchanges MCX, NCDEX and COMNSE get the commodity price filter. Every
            // other exchange text gets the equity and derivatives filter.
            if (cboExchangeL1.Text.Equals("MCX") || cboExchangeL1.Text.Equals("NCDEX") || cboExchangeL1.Text.Equals("COMNSE"))
            {
                kp1 = null;
                kp1 += new KeyPressEventHandler(CommonUtility.CommPriceTextBox_KeyPress);
            }
            else
            {
                kp1 = null;
                kp1 += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            }
            // The new handler is attached to both the limit price and trigger price boxes, so they
            // always filter keys the same way.
            this.txtPrice1.KeyPress += kp1;
            this.txtTrigPrice1.KeyPress += kp1;

        }
        private void cboExchangeL1SelectionChanged()
        {
            try
            {
                // Clearing from the Exchange level resets the leg 1 fields that depend on the old
                // exchange before the new instrument list is bound.
                ClearFields1(enumControlName.Exchange);
                using (OrdersBookDAL objOrdersBookDAL = new OrdersBookDAL())
                {
                    DataTable dtInstrumentName = objOrdersBookDAL.GetInstrumentName(cboExchangeL1.Text.Trim());
                    // A copy of the DAL's table is bound, so the combo holds its own DataTable. If
                    // GetInstrumentName returns null, Copy throws and the catch below swallows it.
                    cboInstrumentName1.DataSource = dtInstrumentName.Copy();
                    cboInstrumentName1.DisplayMember = "InstrumentName";
                    cboInstrumentName1.ValueMember = "InstrumentName";
                    // Selecting index 0 throws on an empty list. The catch then swallows it and
                    // EnableDisableLeg is skipped.
                    cboInstrumentName1.SelectedIndex = 0;
                }
                EnableDisableLeg();
            }
            catch
            {
            }
        }

        private void BindValidityL1()
        {
            try
            {
                //BSE product type doesn't have any prefrences. If exchange is BSE ,then EOS order validity is to be added.
                cboValidityL1.DataSource = null;
                string exchange = cboExchangeL1.SelectedItem.ToString();
                string[] orderValidityList = null;

                // BSE, FOBSE and CDBSE offer DAY, EOS and IOC in that order. All other exchanges
                // offer only DAY and IOC.
                if (exchange.Equals("BSE") || exchange.Equals("FOBSE") || exchange.Equals("CDBSE"))
                {
                    orderValidityList = new string[3];
                    orderValidityList[0] = "DAY";
                    orderValidityList[1] = "EOS";
                    orderValidityList[2] = "IOC";
                }
                else
                {
                    orderValidityList = new string[2];
                    orderValidityList[0] = "DAY";
                    orderValidityList[1] = "IOC";
                }

                if (orderValidityList != null && orderValidityList.Length > 0)
                {
                    // The DataSource is reset to null before the new array is assigned.
                    cboValidityL1.DataSource = null;
                    cboValidityL1.DataSource = orderValidityList;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by the price boxes of all three legs. Up and Down step the price by the leg's
        /// tick size; every other key passes through unhandled.
        /// </summary>
        public void PriceTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // The sender is cast to TextBox, so only text boxes may be wired to this handler.
                string price = ((TextBox)sender).Text;
                if (TradingObject.IsNumericOrDouble(price))
                {
                    double priceValue;
                    double tickSize1 = 1.0;
                    string exch = cboExchangeL1.Text.ToUpper();
                    string instrumentName1 = "";
                    // The leg is chosen by the last character of the sender's name, so price boxes
                    // must be named ending in 1, 2 or 3. For any other name the tick stays at 1.0.
                    // The exchange used for formatting is taken from the same leg, and from leg 1
                    // for any other name.
                    if (((System.Windows.Forms.TextBox)sender).Name.EndsWith("1"))
                    {
                        tickSize1 = T_priceTickSize1;
                        instrumentName1 = cboInstrumentName1.Text;
                    }
                    else if (((System.Windows.Forms.TextBox)sender).Name.EndsWith("2"))
                    {
                        tickSize1 = T_priceTickSize2;
                        instrumentName1 = cboInstrumentName2.Text;
                        exch = cboExchangeL2.Text.ToUpper();
                    }
                    else if (((System.Windows.Forms.TextBox)sender).Name.EndsWith("3"))
                    {
                        tickSize1 = T_priceTickSize3;
                        instrumentName1 = cboInstrumentName3.Text;
                        exch = cboExchangeL3.Text.ToUpper();
                    }

                    // An empty box or a lone "." counts as 0. Parsing with NumberStyles.Currency
                    // lets the culture's currency symbol and thousands separators through.
                    if (!String.IsNullOrEmpty(price) && !price.Equals("."))
                    {
                        priceValue = double.Parse(price, System.Globalization.NumberStyles.Currency);
                    }
                    else
                    {
                        priceValue = 0;
                    }
                    //increment/decrement price accordingly to tickSize1
                    if (e.KeyCode == Keys.Up)
                    {
                        // Up adds one tick unless the result would pass 999999.9999. In that case
                        // the value is left unchanged but still reformatted.
                        if (priceValue + tickSize1 <= 999999.9999)
                        {
                            priceValue += tickSize1;
                        }
                        // CDNSE, CDBSE and MCXSX prices are shown with four decimals, all others
                        // with two. For example, 1.2500 plus a 0.0025 tick on CDNSE gives
                        // "1.2525".
                        if (exch.ToString().Equals("CDNSE") || exch.ToString().Equals("CDBSE"))
                        {
                            ((System.Windows.Forms.TextBox)sender).Text = priceValue.ToString("F4");
                        }
                        else if (exch.ToString().Equals("MCXSX"))
                        {
                            ((System.Windows.Forms.TextBox)sender).Text = priceValue.ToString("F4");
                        }
                        else
                        {
                            ((System.Windows.Forms.TextBox)sender).Text = priceValue.ToString("F2");
                        }

                        // Marking the key handled stops the default Up/Down handling of the text
                        // box from acting on the same key.
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // Down subtracts one tick. Whether the result may go below zero depends on
                        // the instrument and exchange.
                        double loweredPrice = priceValue - tickSize1;
                        // A SPREAD instrument or the MCX exchange may go negative, down to
                        // -999999. Below that floor the old value is kept.
                        if (instrumentName1.Equals("SPREAD") || exch.ToString().Equals("MCX"))
                        {
                            if (loweredPrice >= -999999)
                            {
                                priceValue = loweredPrice;
                            }
                        }
                        else
                        {
                            // Everything else is floored at zero. For example, 0.03 with a 0.05
                            // tick gives -0.02, so the price becomes 0 and shows as "0.00".
                            if (loweredPrice >= 0)
                            {
                                priceValue = loweredPrice;
                            }
                            else
                            {
                                priceValue = 0;
                            }
                        }

                        if (exch.ToString().Equals("CDNSE") || exch.ToString().Equals("CDBSE"))
                        {
                            ((System.Windows.Forms.TextBox)sender).Text = priceValue.ToString("F4");
                        }
                        else if (exch.ToString().Equals("MCXSX"))
                        {
                            ((System.Windows.Forms.TextBox)sender).Text = priceValue.ToString("F4");
                        }
                        else
                        {
                            ((System.Windows.Forms.TextBox)sender).Text = priceValue.ToString("F2");
                        }
                        e.Handled = true;

                    }

                }


            }


        }
        /// <summary>
        /// Shared by the quantity boxes of all three legs. Up and Down step the quantity by the
        /// leg's lot size, and 1 is used when the box name doesn't end in 1, 2 or 3.
        /// </summary>
        public void QunatityTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                //To set the lot size and price to textBox
                int lotSize = 1;
                // As with prices, the leg is read from the last character of the sender's Name,
                // and the lot size comes from the last security lookup for that leg.
                if (((System.Windows.Forms.TextBox)sender).Name.EndsWith("1"))
                {
                    lotSize = T_LotSize1;

                }
                else if (((System.Windows.Forms.TextBox)sender).Name.EndsWith("2"))
                {
                    lotSize = T_LotSize2;
                }
                else if (((System.Windows.Forms.TextBox)sender).Name.EndsWith("3"))
                {
                    lotSize = T_LotSize3;
                }

                string quantity = ((System.Windows.Forms.TextBox)sender).Text;
                if (TradingObject.IsNumeric(quantity))
                {
                    int quantityValue;
                    if (!String.IsNullOrEmpty(quantity))
                    {
                        // An empty box counts as 0. int.Parse is reached only when
                        // TradingObject.IsNumeric accepted the text.
                        quantityValue = int.Parse(quantity);
                    }
                    else
                    {
                        quantityValue = 0;
                    }
                    if (e.KeyCode == Keys.Up)
                    {
                        // Up adds one lot unless the total would pass 99999999. At the cap the
                        // value stays as it is.
                        if (quantityValue + lotSize <= 99999999)
                        {
                            quantityValue += lotSize;
                        }
                        ((System.Windows.Forms.TextBox)sender).Text = quantityValue.ToString();
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // Down never goes below one lot. With a lot size of 50, 200 becomes 150,
                        // but 100 becomes 50 because 100-50 is not greater than 50, and 0 also
                        // becomes 50.
                        if (quantityValue - lotSize > lotSize)
                        {
                            quantityValue -= lotSize;
                        }
                        else
                        {
                            quantityValue = lotSize;
                        }
                        ((System.Windows.Forms.TextBox)sender).Text = quantityValue.ToString();
                        e.Handled = true;
                    }
                }
            }
        }

        private void cboBuySell1_SelectionChanged(object sender, EventArgs e)
        {
            // The leg 1 panel colour follows the Buy/Sell combo text.
            pnlLeg1.BackColor = GetBackColor((((System.Windows.Forms.ComboBox)sender).Text));
        }
        private Color GetBackColor(string BuySell)
        {
            // Only the exact text "BUY" gives the blue colour. Any other text, including an empty
            // one, gives red.
            if (BuySell.Equals("BUY"))
            {
                return BlueColor;
            }
            else
            {
                return RedColor;
            }
        }

        private void cboInstrumentName1_SelectionChanged(object sender, EventArgs e)
        {
            // Quantity, price and trigger price are emptied first, because a new instrument makes
            // their old values meaningless.
            txtTotalQty1.Text = "";
            txtPrice1.Text = "";
            txtTrigPrice1.Text = "";
            string instrumentName1 = cboInstrumentName1.Text;
            // The checks run in order: EQUITY first, then any name starting with F, then any name
            // starting with O, then the exact names COM, CUR and COMDTY, then SPREAD. A name
            // matching none of them leaves every field's Enabled state as it was.
            if (instrumentName1.Equals("EQUITY"))
            {
                // Only the equity branch disables the instrument combo itself and enables the
                // series box. Expiry, strike and option type stay off.
                cboInstrumentName1.Enabled = false;
                txtSeries1.Enabled = true;
                cboExpiryDate1.Enabled = false;
                cboStrikePrice1.Enabled = false;
                cboOptType1.Enabled = false;
                txtTotalQty1.Enabled = true;
                txtPrice1.Enabled = true;
                txtCode1.Enabled = false;
            }
            else if (instrumentName1.StartsWith("F"))
            {
                // Names starting with F use an expiry but no strike or option type.
                cboInstrumentName1.Enabled = true;
                txtSeries1.Enabled = false;
                cboExpiryDate1.Enabled = true;
                cboStrikePrice1.Enabled = false;
                cboOptType1.Enabled = false;
                txtTotalQty1.Enabled = true;
                txtPrice1.Enabled = true;
                txtCode1.Enabled = false;
            }
            else if (instrumentName1.StartsWith("O"))
            {
                // Names starting with O enable expiry, strike and option type.
                cboInstrumentName1.Enabled = true;
                txtSeries1.Enabled = false;
                cboExpiryDate1.Enabled = true;
                cboStrikePrice1.Enabled = true;
                cboOptType1.Enabled = true;
                txtTotalQty1.Enabled = true;
                txtPrice1.Enabled = true;
                txtCode1.Enabled = false;
            }
            else if (instrumentName1.Equals("COM") || instrumentName1.Equals("CUR") || instrumentName1.Equals("COMDTY"))
            {
                // COM, CUR and COMDTY enable only quantity and price among the detail fields;
                // expiry stays off.
                cboInstrumentName1.Enabled = true;
                txtSeries1.Enabled = false;
                cboExpiryDate1.Enabled = false;
                cboStrikePrice1.Enabled = false;
                cboOptType1.Enabled = false;
                txtTotalQty1.Enabled = true;
                txtPrice1.Enabled = true;
                txtCode1.Enabled = false;
            }
            else if (instrumentName1.Equals("SPREAD"))
            {
                // SPREAD enables expiry only, like futures. SPREAD prices are also allowed to go
                // negative in PriceTextBox_KeyDown.
                cboInstrumentName1.Enabled = true;
                txtSeries1.Enabled = false;
                cboExpiryDate1.Enabled = true;
                cboStrikePrice1.Enabled = false;
                cboOptType1.Enabled = false;
                txtTotalQty1.Enabled = true;
                txtPrice1.Enabled = true;
                txtCode1.Enabled = false;
            }
            // The instrument-level clear runs after the enable states are set, so the dependent
            // fields are reset under the new layout.
            ClearFields1(enumControlName.InstrumentName);
        }

        private void cboExpiryDate1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // _expiryDateIndexChange1 lets other code turn off this cascade while it fills the
                // combo. The instrument and expiry must also be non-empty.
                if (_expiryDateIndexChange1 == true && cboInstrumentName1.Text.Trim().Length > 0 && cboExpiryDate1.Text.Trim().Length > 0)
                {
                    // This outer if has no braces, so its body is the whole inner if/else.
                    // Instrument names that start with neither O nor F trigger no lookup here.
                    if ((cboInstrumentName1.Text.Substring(0, 1).Equals("O") || cboInstrumentName1.Text.Substring(0, 1).Equals("F")))
                        if (cboInstrumentName1.Text.Contains("OPT"))
                        {
                            // Option names (those containing OPT) refresh strike and option type
                            // lists for the new expiry before the lookup, which then passes the
                            // current strike and option type.
                            PopulateStrikePrice1(cboExchangeL1.Text, cboInstrumentName1.Text, cboStrikePrice1.Text.Trim());
                            PopulateOptionType1(cboExchangeL1.Text, cboInstrumentName1.Text, cboOptType1.Text.Trim());
                            PopulateBasicInfo1(cboExchangeL1.Text, cboInstrumentName1.Text, null, txtSymbol1.Text, cboInstrumentName1.Text.Trim(), txtSeries1.Text.Trim(), cboExpiryDate1.Text.Trim().ToString(), cboStrikePrice1.Text, cboOptType1.Text, false);
                        }
                        else
                        {
                            // Names starting with F that don't contain OPT are looked up with null
                            // strike and option type.
                            PopulateBasicInfo1(cboExchangeL1.Text, cboInstrumentName1.Text, null, txtSymbol1.Text, cboInstrumentName1.Text.Trim(), txtSeries1.Text.Trim(), cboExpiryDate1.Text.Trim().ToString(), null, null, false);

                        }
                    // For futures, option type and strike text are blanked after the lookup.
                    if (cboInstrumentName1.Text.Substring(0, 1).Equals("F"))
                    {
                        // Futures have no strike or option type, so any stale text in those combos
                        // is blanked.
                        cboOptType1.Text = string.Empty;
                        cboStrikePrice1.Text = string.Empty;
                    }
                }


            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("cboExpiryDate1_SelectedIndexChanged", ex, strMessageString);
            }
        }

        private void cboStrikePrice1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // _strikePriceIndexChange1 guards this cascade the same way the expiry flag does.
                // The option type list is refreshed before the lookup, so the lookup sees the
                // current option type.
                if (_strikePriceIndexChange1 == true && cboExpiryDate1.Text.Trim().Length > 0 && cboInstrumentName1.Text.Trim().Length > 0)
                {
                    string tmpInstrumentName = cboInstrumentName1.Text.Trim();
                    PopulateOptionType1(cboExchangeL1.Text, cboInstrumentName1.Text, cboOptType1.Text.Trim());
                    PopulateBasicInfo1(cboExchangeL1.Text, cboInstrumentName1.Text, null, txtSymbol1.Text, tmpInstrumentName, txtSeries1.Text.Trim(), cboExpiryDate1.Text.Trim().ToString(), cboStrikePrice1.Text, cboOptType1.Text, false);
                }
                _CurrentStrikePrice1 = cboExpiryDate1.Text.Trim();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("cboExpiryDate1_SelectedIndexChanged", ex, strMessageString);
            }

        }

        private void cboOptType1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The lookup runs only when the option type combo has items and an instrument is
                // chosen.
                if (_optionTypeIndexChange1 == true && cboOptType1.Items.Count > 0 && cboInstrumentName1.Text.Trim().Length > 0)
                {
                    PopulateBasicInfo1(cboExchangeL1.Text, cboInstrumentName1.Text, null, txtSymbol1.Text, cboInstrumentName1.Text, txtSeries1.Text.Trim(), cboExpiryDate1.Text.Trim().ToString(), cboStrikePrice1.Text, cboOptType1.Text, false);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("cboOptType1_SelectedIndexChanged", ex, strMessageString);
            }
        }

        private void txtSymbol1_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty symbol skips the lookup and clears leg 1's symbol-level fields.
                if (txtSymbol1.Text.Trim().Length > 0)
                {
                    // The lookup runs only when the upper-cased symbol differs from
                    // _currentSymbol1. txtSymbol1_TextChanged blanks _currentSymbol1 on edits to
                    // force this.
                    if (!txtSymbol1.Text.ToUpper().Equals(_currentSymbol1))
                    {
                        // A form opened from a broadcast message looks up the security by scrip
                        // code, which is slot 7 of the research call, rather than by the typed
                        // symbol.
                        if (ActiveForm.Equals("OPENFROMBROADCASTMSG"))
                        {
                            string instrumentType = string.Empty;
                            // Slot 2 of the research call decides the instrument type. "~F" gives
                            // F, "~O" gives O, and anything else leaves it empty.
                            if (ConfigurationService.arrResearchCall.Count > 0 && ConfigurationService.arrResearchCall[2].ToString().Contains("~F"))
                            {
                                instrumentType = "F";
                            }
                            else if (ConfigurationService.arrResearchCall.Count > 0 && ConfigurationService.arrResearchCall[2].ToString().Contains("~O"))
                            {
                                instrumentType = "O";
                            }

                            if (ConfigurationService.arrResearchCall.Count > 0)
                            {
                                // The same lookup is tried twice before the symbol fields are
                                // cleared.
                                bool flagSecurityInformation = SecurityInformationDataSingleInstance1(cboExchangeL1.Text, instrumentType, ConfigurationService.arrResearchCall[7].ToString(), null, null, null, null, null, null, true);
                                if (flagSecurityInformation == false)
                                {
                                    flagSecurityInformation = SecurityInformationDataSingleInstance1(cboExchangeL1.Text, instrumentType, ConfigurationService.arrResearchCall[7].ToString(), null, null, null, null, null, null, true);
                                }
                                if (flagSecurityInformation == false)
                                {
                                    ClearFields1(enumControlName.Symbol);
                                }
                            }
                        }
                        else
                        {
                            // First the symbol is tried with the selected instrument name. If that
                            // fails, the second call drops the instrument name and matches on
                            // exchange, type and symbol only.
                            bool flagSecurityInformation = SecurityInformationDataSingleInstance1(cboExchangeL1.Text, cboInstrumentName1.Text.Trim(), null, txtSymbol1.Text.ToString(), cboInstrumentName1.Text.Trim(), null, null, null, null, true);
                            if (flagSecurityInformation == false)
                            {
                                flagSecurityInformation = SecurityInformationDataSingleInstance1(cboExchangeL1.Text, cboInstrumentName1.Text.Trim(), null, txtSymbol1.Text.ToString(), null, null, null, null, null, true);
                            }
                            // Both attempts failed, so the symbol-level fields are cleared.
                            if (flagSecurityInformation == false)
                            {
                                ClearFields1(enumControlName.Symbol);
                            }
                        }
                    }
                }
                else
                {
                    ClearFields1(enumControlName.Symbol);
                }
                // After every Leave, the current texts are recorded as the last looked-up values.
                // The next Leave repeats the lookup only if the symbol has changed since then.
                _currentCode1 = txtCode1.Text.Trim();
                _currentSymbol1 = txtSymbol1.Text.Trim();
                _currentInstrumentName1 = cboInstrumentName1.Text.Trim();
                _CurrentSeries1 = txtSeries1.Text.Trim();
                _CurrentStrikePrice1 = cboExpiryDate1.Text.Trim();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtSymbol1_Leave", ex, strMessageString);
            }
        }

        private void cboStrikePrice1_Leave(object sender, EventArgs e)
        {
            // Nothing happens unless the typed strike differs from the recorded value.
            if (!cboStrikePrice1.Text.Trim().Equals(_CurrentStrikePrice1))
            {
                double lStrikePrice;
                // A typed number is matched against the list by formatting it the way the list
                // items are formatted. Non-numeric text is left as typed.
                if (cboStrikePrice1.Items.Count > 0 && IsNumber(cboStrikePrice1.Text.Trim(), out lStrikePrice))
                {
                    int index = 0;
                    // CDNSE, CDBSE and MCXSX strikes use four decimals, others two. Typing "100"
                    // on an equity exchange searches for "100.00".
                    if (cboExchangeL1.Text.Equals("CDNSE") || cboExchangeL1.Text.Equals("CDBSE") || cboExchangeL1.Text.Equals("MCXSX"))
                    {
                        index = cboStrikePrice1.Items.IndexOf(lStrikePrice.ToString("0.0000"));
                    }
                    else
                    {
                        index = cboStrikePrice1.Items.IndexOf(lStrikePrice.ToString("0.00"));
                    }

                    // An exact match is selected. Otherwise the first strike in the list is
                    // selected, so the combo never keeps a strike that isn't in the list.
                    if (index > -1)
                    {
                        cboStrikePrice1.SelectedIndex = index;
                    }
                    else
                    {
                        cboStrikePrice1.SelectedIndex = 0;
                    }
                }
                // The chosen strike is recorded so that leaving again without a change does
                // nothing.
                _CurrentStrikePrice1 = cboStrikePrice1.Text.Trim();
            }
        }

        private void txtSymbol1_TextChanged(object sender, EventArgs e)
        {
            // Any edit that makes the text differ from the recorded symbol blanks the record, so
            // the next Leave runs the lookup. While _isToolBarCleared1 is set, the record is kept.
            if (!txtSymbol1.Text.ToUpper().Equals(_currentSymbol1) && !_isToolBarCleared1)
            {
                _currentSymbol1 = "";
            }
        }

        private void txtSeries1_TextChanged(object sender, EventArgs e)
        {
            // Same rule for the series: a differing edit blanks _CurrentSeries1, unless the
            // toolbar clear flag is set.
            if (!txtSeries1.Text.ToUpper().Equals(_CurrentSeries1) && !_isToolBarCleared1)
            {
                _CurrentSeries1 = "";
            }
        }

        private void txtSeries1_Leave(object sender, EventArgs e)
        {

            try
            {
                if (txtSeries1.Text.Trim().Length > 0)
                {
                    // A null or empty recorded series counts as changed, so a blanked record
                    // always forces a lookup. The comparison ignores case on both sides.
                    if (_CurrentSeries1 == null || _CurrentSeries1.Trim().Length <= 0 || !txtSeries1.Text.ToUpper().Equals(_CurrentSeries1.ToUpper()))
                    {
                        bool flagSecurityInformation = false;

                        string series = null;
                        if (!string.IsNullOrEmpty(txtSeries1.Text.Trim()))
                        {
                            series = txtSeries1.Text.Trim();
                        }
                        // With no symbol, the security is found by instrument name and series
                        // alone. Otherwise the trimmed symbol and series are both passed.
                        if (txtSymbol1.Text == "")
                        {
                            flagSecurityInformation = PopulateBasicInfo1(cboExchangeL1.Text, cboInstrumentName1.Text, null, null, cboInstrumentName1.Text, txtSeries1.Text.Trim(), null, null, null, true);
                        }
                        else
                        {
                            flagSecurityInformation = PopulateBasicInfo1(cboExchangeL1.Text, cboInstrumentName1.Text, null, txtSymbol1.Text.Trim(), cboInstrumentName1.Text, series, null, null, null, true);
                        }
                        // A failed lookup clears the series-level fields of leg 1.
                        if (flagSecurityInformation == false)
                        {
                            ClearFields1(enumControlName.Series);
                        }
                    }
                }

                // Records the current texts, as txtSymbol1_Leave does, so that an unchanged series
                // is not looked up again.
                _currentCode1 = txtCode1.Text.Trim();
                _currentSymbol1 = txtSymbol1.Text.Trim();
                _currentInstrumentName1 = cboInstrumentName1.Text.Trim();
                _CurrentSeries1 = txtSeries1.Text.Trim();
                _CurrentStrikePrice1 = cboExpiryDate1.Text.Trim();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtSeries1_Leave", ex, strMessageString);
            }
        }

        #endregion

        #region Smart Sauda function

        private void txtPrice1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Smart Sauda moves the focus through the legs' price boxes only when the
                // preference is on and the form was opened from the market watch. Shift alone
                // reverses the direction.
                if (Control.ModifierKeys != Keys.Shift && PreferencesController.IsSmartSauda && fromMarketWatch)
                {
                    // Forward order is price 1, then price 2, then trigger 2, then price 3.
                    // Leaving price 1 with Shift does nothing here.
                    txtPrice2.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtPrice1_Leave", ex, strMessageString);
            }
        }

        private void txtPrice2_Leave(object sender, EventArgs e)
        {
            try
            {
                // ModifierKeys must equal Shift exactly, so Shift with Ctrl or Alt counts as a
                // forward move.
                if (Control.ModifierKeys != Keys.Shift)
                {
                        if (PreferencesController.IsSmartSauda && fromMarketWatch)
                        {
                            txtTrigPrice2.Focus();
                        }
                }
                else if (Control.ModifierKeys == Keys.Shift && PreferencesController.IsSmartSauda && fromMarketWatch)
                {
                    // Shift on price 2 steps back to price 1.
                    txtPrice1.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtPrice2_Leave", ex, strMessageString);
            }
        }

        private void txtTrigPrice2_Leave(object sender, EventArgs e)
        {
            try
            {
                // Forward from trigger 2 goes to price 3; Shift goes back to price 2.
                if (Control.ModifierKeys != Keys.Shift)
                {
                    if (PreferencesController.IsSmartSauda && fromMarketWatch)
                    {
                        txtPrice3.Focus();
                    }
                }
                else if (Control.ModifierKeys == Keys.Shift && PreferencesController.IsSmartSauda && fromMarketWatch)
                {
                    txtPrice2.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtTrigPrice2_Leave", ex, strMessageString);
            }
        }

        private void txtPrice3_Leave(object sender, EventArgs e)
        {
            try
            {
                // Price 3 acts only on Shift, stepping back to trigger 2. Leaving it forward
                // follows the normal tab order.
                if (Control.ModifierKeys == Keys.Shift)
                {
                    if (PreferencesController.IsSmartSauda && fromMarketWatch)
                    {
                        txtTrigPrice2.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtPrice2_Leave", ex, strMessageString);
            }
        }

        /// <summary>
        /// To Copy quantity to leg2 and leg3 when leg1 qunatity is set
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTotalQty1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Under the same Smart Sauda conditions, leg 1's quantity is copied to legs 2 and
                // 3, overwriting what they hold.
                if (PreferencesController.IsSmartSauda && fromMarketWatch)
                {
                    this.txtTotalQty2.Text = this.txtTotalQty1.Text;
                    this.txtTotalQty3.Text = this.txtTotalQty1.Text;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtTotalQty1_Leave", ex, strMessageString);
            }
        }
        #endregion
        /// <summary>
        /// Runs leg 1's security lookup and then fills the dependent lists. It returns true when
        /// PopulateBasicInfo1 found the security, and false on failure or any exception.
        /// </summary>
        private bool SecurityInformationDataSingleInstance1(string Exchange, string InstrumentType, string ScripCode, string Symbol, string InstrumentName, string Series, string ExpiryDate, string StrikePrice, string OptionType, bool OnLoad)
        {
            try
            {
                // Lot size and tick are reset to 1 first, so a failed lookup leaves the quantity
                // and price key handlers stepping by 1 rather than by the previous security's
                // values.
                T_LotSize1 = 1;
                T_priceTickSize1 = 1.00;

                // The exchange and instrument type are normalised by GetActualExchange and
                // SetInstrumentType before they reach the lookup.
                Exchange = GetActualExchange(Exchange);
                InstrumentType = SetInstrumentType(InstrumentType);
                if (InstrumentName != null)
                {
                    //if equity is selected then make instrumentName empty
                    if (InstrumentName.Equals("EQUITY"))
                    {
                        // EQUITY is sent to the lookup as an empty instrument name.
                        InstrumentName = "";
                    }
                }
                bool blnInfoAvl = PopulateBasicInfo1(Exchange, InstrumentType, ScripCode, Symbol, InstrumentName, Series, ExpiryDate, StrikePrice, OptionType, OnLoad);
                if (blnInfoAvl == true)
                {
                    // From a broadcast message, expiry dates are loaded whenever an instrument
                    // type is set. Otherwise type "E" is skipped as well as an empty type.
                    if (ActiveForm.Equals("OPENFROMBROADCASTMSG") && !string.IsNullOrEmpty(InstrumentType))
                    {
                        // These follow-up calls read the T_…1 fields, not this method's arguments.
                        PopulateExpiryDate1(Exchange, T_InstrumentType1, T_InstrumentName1, T_ExpiryDate1);
                    }
                    else if (!string.IsNullOrEmpty(InstrumentType.ToString()) && !InstrumentType.ToString().Equals("E"))
                    {
                        PopulateExpiryDate1(Exchange, T_InstrumentType1, T_InstrumentName1, T_ExpiryDate1);
                    }
                    // The strike and option type lists are filled only when T_InstrumentName1
                    // contains "OPT".
                    if (T_InstrumentName1.Contains("OPT"))
                    {
                        PopulateStrikePrice1(Exchange, T_InstrumentType1, T_StrikePrice1);
                        PopulateOptionType1(Exchange, T_InstrumentType1, T_OptionType1);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any exception is reported as a failed lookup. Callers such as txtSymbol1_Leave
                // then clear the leg's fields.
                return false;
            }
        }
        #endregion
    }

}
