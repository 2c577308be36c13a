/*
 * Fills and reacts to the instrument selectors of two order legs on a multi-leg order form. Each
 * leg resolves one contract from its exchange, instrument, symbol, series, expiry, strike and
 * option-type inputs, and LookUpService returns the contract's fields. Leg 1 has lookup,
 * list-population and clearing helpers. Leg 2 also has the event handlers: an exchange change
 * rebinds instrument names, validity choices and price key filters; an instrument change enables
 * the matching selectors; expiry, strike and option-type changes and leaving the symbol or series
 * boxes re-run the lookup. Shared state per leg includes T_-prefixed fields holding the last
 * resolved contract, and flags that are cleared while a combo is being rebuilt. It also includes
 * _current/_Current caches of the last committed inputs, which let leave handlers skip unchanged
 * input, and a table mapping each displayed expiry text back to its raw value.
 */
#region Namespaces

using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using Syncfusion.Windows.Forms;

using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.DataFeed;
using EltaDor.DAL;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;


#endregion Namespaces

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Contains the functionality related to Multi Leg order entry
    /// </summary>
    public partial class MultiLegOrderEntry : BaseForm, IWorkspace
    {

        #region Multi Leg Changes Functions

        #region Populate Basic Information

        /// <summary>
        /// Populates the basic information for Leg1
        /// </summary>
        /// <param name="Exchange">Exchange</param>
        /// <param name="InstrumentType">InstrumentType</param>
        /// <param name="ScripCode">ScripCode</param>
        /// <param name="Symbol">Symbol</param>
        /// <param name="InstrumentName">InstrumentName</param>
        /// <param name="Series">Series</param>
        /// <param name="ExpiryDate">ExpiryDate</param>
        /// <param name="StrikePrice">StrikePrice</param>
        /// <param name="OptionType">OptionType</param>
        /// <param name="OnLoad">OnLoad</param>
        /// <returns></returns>
        private bool PopulateBasicInfo1(string Exchange,
                                        string InstrumentType,
                                        string ScripCode,
                                        string Symbol,
                                        string InstrumentName,
                                        string Series,
                                        string ExpiryDate,
                                        string StrikePrice,
                                        string OptionType, 
                                        bool OnLoad)
        {
            // Every exception in the body, such as a missing field, a failed numeric conversion or
            // an empty net-position table, is swallowed and reported as false, the same as a
            // contract that was not found.
            try
            {
                ExternalFields objExternal = null;

                // Exchange and instrument type are normalised by form helpers first; the later
                // comparisons against "E", "F" and "O" work on these normalised values, not on the
                // raw combo text.
                Exchange = GetActualExchange(Exchange);
                InstrumentType = SetInstrumentType(InstrumentType);

                // For instrument type "E" the instrument name is blanked before the lookup, so it
                // is not used as a filter for that type.
                if (InstrumentType.Equals("E"))
                {
                    InstrumentName = "";
                }


                // If either strike or option type has text, both are passed as given, and one may
                // still be null or empty. If both are null or empty, the else branch passes nulls
                // explicitly, so an empty string never reaches the lookup for these two.
                if (!string.IsNullOrEmpty(StrikePrice) || !string.IsNullOrEmpty(OptionType))
                {
                    objExternal = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, Series, "", InstrumentName, ExpiryDate, StrikePrice, OptionType, true);

                }
                else
                {
                    objExternal = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, Series, "", InstrumentName, ExpiryDate, null, null, true);

                }
                // No match: the leg is marked as cleared and false is returned before any control
                // or T_ field is touched, so the form keeps its previous values.
                if (objExternal == null)
                {
                    _isToolBarCleared1 = true;
                    return false;
                }


                // The instrument combo is synced to the resolved contract only for non-equity
                // types. When the form was opened from a broadcast message, this is narrowed
                // further to futures and options.
                if (!InstrumentType.Equals("E"))
                {
                    if(ActiveForm.Equals("OPENFROMBROADCASTMSG"))
                    {
                        if(InstrumentType.Equals("F") || InstrumentType.Equals("O"))
                        {
                            cboInstrumentName1.SelectedValue = objExternal.GetFieldValue("InstrumentName").ToString();
                        }
                    }
                    else
                    {
                        cboInstrumentName1.SelectedValue = objExternal.GetFieldValue("InstrumentName").ToString();
                    }
                }

                // Token, short name and series from the lookup overwrite whatever the user typed,
                // so the boxes show the canonical values of the resolved contract.
                txtCode1.Text = objExternal.GetFieldValue("TOKEN").ToString();
                txtSymbol1.Text = objExternal.GetFieldValue("ShortName").ToString();
                txtSeries1.Text = objExternal.GetFieldValue("SERIES").ToString();

                // These T_ fields keep the resolved contract's values for later steps. The leg-2
                // equivalents are what SecurityInformationDataSingleInstance2 passes to the
                // expiry, strike and option-type population after a successful lookup.
                T_ExpiryDate1 = objExternal.GetFieldValue("EXPIRYDATE").ToString();
                T_StrikePrice1 = objExternal.GetFieldValue("StrikePrice").ToString();
                T_OptionType1 = objExternal.GetFieldValue("OPTIONTYPE").ToString();
                T_DfcScipcode1 = objExternal.GetFieldValue("DFCSCRIPCODE").ToString();
                // The instrument type is taken from the combo text, not from the lookup result, so
                // it reflects the SelectedValue assignment made just above.
                T_InstrumentType1 = SetInstrumentType(cboInstrumentName1.Text);
                T_InstrumentName1 = objExternal.GetFieldValue("InstrumentName").ToString();
                // Lot size is converted to a 16-bit integer, so a value above 32767 throws. By
                // then code, symbol and series have already been written, and the method still
                // returns false.
                T_LotSize1 = Convert.ToInt16(objExternal.GetFieldValue("LotSize"));
                // On the net-position form, the quantity is the absolute open quantity in the
                // first row of dtNetposition, so an OpenQty of -150 shows as 150. Any other form
                // starts with one lot, so a lot size of 75 shows as 75.
                if (!string.IsNullOrEmpty(ActiveForm) && ActiveForm.Equals("NETPOSITIONINTEGRATEDFORM"))
                {
                    txtTotalQty1.Text = Math.Abs(Convert.ToInt32(dtNetposition.Rows[0]["OpenQty"])).ToString();
                }
                else
                {
                    txtTotalQty1.Text = T_LotSize1.ToString();
                }
                T_priceTickSize1 = Convert.ToDouble(objExternal.GetFieldValue("TickSize"));
                // The committed code is cached and the cleared flag reset only after every field
                // was filled, so these two mark a fully successful lookup.
                _currentCode1 = txtCode1.Text.Trim();
                _isToolBarCleared1 = false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion


        #region Populate Expiry Date


        /// <summary>
        /// Populates the Expiry date based on Exchange and InstrumentType
        /// </summary>
        /// <param name="Exchange">Exchange</param>
        /// <param name="InstrumentType">InstrumentType</param>
        /// <param name="InstrumentName">InstrumentName</param>
        /// <param name="tExpiryDate">tExpiryDate</param>
        private void PopulateExpiryDate1(string Exchange, string InstrumentType, string InstrumentName, string tExpiryDate)
        {
            // Failures are swallowed. If one happens after the flag below is cleared,
            // _expiryDateIndexChange1 stays false until a later rebuild completes.
            try
            {


                Exchange = GetActualExchange(Exchange);
                InstrumentType = SetInstrumentType(InstrumentType);
                // The flag is lowered before the list is cleared and rebuilt and raised again at
                // the end, so any code reading it can ignore selection changes caused by this
                // rebuild.
                _expiryDateIndexChange1 = false;
                cboExpiryDate1.Items.Clear();
                List<string> lstExpiryDates = null;
                // For equity or an empty type no dates are fetched, the list stays null, and the
                // combo is left empty.
                if (!string.IsNullOrEmpty(InstrumentType.ToString()) && !InstrumentType.ToString().Equals("E"))
                {
                    // Dates are fetched for the symbol currently in txtSymbol1, so the symbol box
                    // must already hold the resolved symbol, as PopulateBasicInfo1 leaves it.
                    lstExpiryDates = LookUpService.GetSecurityToolBarDistinctValues(Exchange, InstrumentType.ToString(), "ExpiryDate", txtSymbol1.Text, null, -1);
                }

                // With a null instrument name, the date table is neither cleared nor refilled and
                // the combo stays empty.
                if (InstrumentName != null)
                {
                    _hashTableDate1.Clear();
                    if (lstExpiryDates != null)
                    {

                        // Each raw date is shown in the ddMMMyyyy form, and the table keeps the
                        // raw form for later lookups.
                        foreach (string rawDate in lstExpiryDates)
                        {
                            string displayDate = DateFormatUtility.ConvertRequiredDateFmt(rawDate, "ddMMMyyyy", false);

                            // This filter depends only on the instrument name, not on the date, so
                            // all fetched dates are added for FUT, OPT or SPR names and none for
                            // any other name.
                            if ((InstrumentName.Contains("FUT") || InstrumentName.Contains("OPT") || InstrumentName.Contains("SPR")))
                            {
                                // The display text is the de-duplication key. When two raw dates
                                // format to the same text, only the first is listed and mapped.
                                if (!cboExpiryDate1.Items.Contains(displayDate))
                                {
                                    cboExpiryDate1.Items.Add(displayDate);
                                    if (!_hashTableDate1.Contains(rawDate))
                                    {
                                        // Keyed by display text with the raw date as value, so
                                        // PopulateStrikePrice1 can turn the selected combo text
                                        // back into the raw expiry for its lookup.
                                        _hashTableDate1.Add(displayDate, rawDate);
                                    }
                                }
                            }
                        }

                        if (cboExpiryDate1.Items.Count > 0)
                        {
                            int index = 0;
                            // The caller's expiry is formatted the same way before the search, so
                            // a raw value matches its listed display text. If it is not listed,
                            // the first expiry is selected.
                            index = cboExpiryDate1.Items.IndexOf(DateFormatUtility.ConvertRequiredDateFmt(tExpiryDate, "ddMMMyyyy", false));
                            if (index > -1)
                            {
                                cboExpiryDate1.SelectedIndex = index;
                            }
                            else
                            {
                                cboExpiryDate1.SelectedIndex = 0;

                            }
                        }

                    }
                }

                // Raised only on normal completion, including the paths where nothing was listed.
                _expiryDateIndexChange1 = true;
            }
            catch
            {
            }
        }
        #endregion

        #region Populate Strike Price

        /// <summary>
        /// Populates the StrikePrice based on Exchange and InstrumentType
        /// </summary>
        /// <param name="Exchange">Exchange</param>
        /// <param name="InstrumentType">InstrumentType</param>
        /// <param name="ElementObject_StrikePrice">Element_Object_StrikePrice</param>
        private void PopulateStrikePrice1(string Exchange, string InstrumentType, string ElementObject_StrikePrice)
        {
            // Failures are swallowed, and any failure after the flag below is cleared leaves
            // _strikePriceIndexChange1 false.
            try
            {

                Exchange = GetActualExchange(Exchange);
                InstrumentType = SetInstrumentType(InstrumentType);

                // Lowered while the strike list is rebuilt and raised at the end.
                _strikePriceIndexChange1 = false;
                cboStrikePrice1.Items.Clear();
                double strKPrice;

                List<string> arrStrikePrice = null;


                // Without a selected expiry there is nothing to look strikes up for. The method
                // returns with the list empty and the flag still lowered.
                if (string.IsNullOrEmpty(cboExpiryDate1.Text))
                {
                    return;
                }
                // The displayed expiry is turned back into its raw value through _hashTableDate1,
                // so the expiry list must have been built first. If the text has no entry, or the
                // lookup returns no list, an exception follows and is swallowed.
                arrStrikePrice = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "StrikePrice", txtSymbol1.Text, _hashTableDate1[cboExpiryDate1.Text.Trim().ToString()].ToString());
                foreach (string strike in arrStrikePrice)
                {
                    // Strikes on CDNSE, CDBSE and MCXSX are listed with four decimals (82.5
                    // becomes 82.5000), and all others with two (1500 becomes 1500.00).
                    strKPrice = Convert.ToDouble(strike);
                    if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE") || Exchange.Equals("MCXSX"))
                    {

                        cboStrikePrice1.Items.Add(strKPrice.ToString("0.0000"));
                    }
                    else
                    {

                        cboStrikePrice1.Items.Add(strKPrice.ToString("0.00"));
                    }
                }
                if (cboStrikePrice1.Items.Count > 0)
                {
                    double lstrikePrice;

                    // The requested strike is parsed and reformatted with the same exchange rule,
                    // so "1500" matches the listed 1500.00. A non-numeric request selects nothing,
                    // and an unlisted one selects the first strike.
                    if (IsNumber(ElementObject_StrikePrice, out lstrikePrice))
                    {
                        int index = 0;
                        if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE") || Exchange.Equals("MCXSX"))
                        {
                            index = cboStrikePrice1.Items.IndexOf(lstrikePrice.ToString("0.0000"));
                        }
                        else
                        {
                            index = cboStrikePrice1.Items.IndexOf(lstrikePrice.ToString("0.00"));
                        }
                        if (index > -1)
                        {
                            cboStrikePrice1.SelectedIndex = index;
                        }
                        else
                        {
                            cboStrikePrice1.SelectedIndex = 0;

                        }
                    }
                }
                _strikePriceIndexChange1 = true;
            }
            catch
            {
            }
        }

        #endregion

        #region Populate Option Type

        /// <summary>
        /// Populates the OptionType based on Exchange, InstrumentType and OptionType
        /// </summary>
        /// <param name="Exchange">Exchange</param>
        /// <param name="InstrumentType">InstrumentType</param>
        /// <param name="ElementObject_OPTIONTYPE">ElementObject_OPTIONTYPE</param>
        private void PopulateOptionType1(string Exchange, string InstrumentType, string ElementObject_OPTIONTYPE)
        {
            // Failures are swallowed, leaving _optionTypeIndexChange1 false.
            try
            {
                Exchange = GetActualExchange(Exchange);
                InstrumentType = SetInstrumentType(InstrumentType);

                _optionTypeIndexChange1 = false;
                cboOptType1.Items.Clear();
                // Option types are listed per symbol only. No expiry or strike is passed, so the
                // list does not depend on them.
                List<string> arrOptionType = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "OptionType", txtSymbol1.Text, null);

                // A null result returns early with the combo empty and the flag still lowered.
                if (arrOptionType == null)
                {
                    return;
                }
                foreach (string optionType in arrOptionType)
                {
                    cboOptType1.Items.Add(optionType);
                }
                // IndexOf gives -1 when the requested option type is not listed, and that -1 is
                // assigned as it is.
                cboOptType1.SelectedIndex = cboOptType1.Items.IndexOf(ElementObject_OPTIONTYPE);

                _optionTypeIndexChange1 = true;
            }
            catch
            {
            }
        }

        #endregion

        #region ClearFields
        /// <summary>
        /// clears the combos
        /// </summary>
        /// <param name="CallFrom">enum</param>
        private void ClearFields1(enumControlName CallFrom)
        {
            // How much of leg 1 is reset depends on which control changed. Exchange resets nearly
            // everything: buy/sell goes back to its first item, the boxes and lists are emptied,
            // and the cached current values are cleared. Code and Symbol clear the identity boxes
            // and the expiry and strike lists. InstrumentName also clears the instrument text and
            // option types. Series clears only series, code and symbol. The remaining cases change
            // nothing.
            switch (CallFrom)
            {
                case enumControlName.Exchange:
                    cboBuySell1.SelectedIndex = 0;
                    txtSymbol1.Text = "";
                    txtSeries1.Text = "";
                    cboExpiryDate1.Items.Clear();
                    cboStrikePrice1.Items.Clear();
                    cboOptType1.Items.Clear();
                    txtTotalQty1.Text = "";
                    txtPrice1.Text = "";
                    txtCode1.Text = "";
                    txtTrigPrice1.Text = "";
                    // Emptying the cached values makes the next comparison against them treat any
                    // entered value as new.
                    _currentCode1        = string.Empty;
                    _currentInstrumentName1 = string.Empty;
                    _CurrentSeries1      = string.Empty;
                    _currentSymbol1      = string.Empty;
                    _CurrentStrikePrice1 = string.Empty;
                    break;

                case enumControlName.Code:
                    txtCode1.Text = string.Empty;
                    txtSymbol1.Text = string.Empty;
                    txtSeries1.Text = string.Empty;
                    cboExpiryDate1.Items.Clear();
                    cboStrikePrice1.Items.Clear();
                    break;

                case enumControlName.InstrumentName:
                    cboInstrumentName1.Text = string.Empty;
                    txtCode1.Text = string.Empty;
                    txtSymbol1.Text = string.Empty;
                    txtSeries1.Text = string.Empty;
                    cboExpiryDate1.Items.Clear();
                    cboStrikePrice1.Items.Clear();
                    cboOptType1.Items.Clear();
                    break;

                case enumControlName.Symbol:
                    txtCode1.Text = string.Empty;
                    txtSymbol1.Text = string.Empty;
                    txtSeries1.Text = string.Empty;
                    cboExpiryDate1.Items.Clear();
                    cboStrikePrice1.Items.Clear();
                    break;

                case enumControlName.Series:
                    txtSeries1.Text = string.Empty;
                    txtCode1.Text = "";
                    txtSymbol1.Text = "";
                    break;

                case enumControlName.InstrumentType:
                    break;

                case enumControlName.ExpiryDate:
                    break;

                case enumControlName.StrikePrice:
                    break;

                case enumControlName.OptionType:
                    break;
                default:
                    break;
            }
        }

        #endregion ClearFields

        #region LegLevel Exchange Combobox SelectionChange
        /// <summary>
        /// Exchange combo box selection change.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void cboExchangeL2_SelectionChanged(object sender, EventArgs e)
        {
            // The leg number is recorded before the rebinding calls below, so any of them that
            // reads ExchangeLeg sees leg 2.
            ExchangeLeg = 2;
            cboExchangeL2SelectionChanged();
            BindValidityL2();
            BindTradingAccount();
            
            // Every handler in the current key-press delegate is detached from both price boxes
            // before a new one is attached, so switching exchanges never stacks two price filters
            // on one box.
            if (kp2 != null)
            {
                foreach (Delegate d in kp2.GetInvocationList())
                {
                    {
                        txtPrice2.KeyPress -= (KeyPressEventHandler)d;
                        txtTrigPrice2.KeyPress -= (KeyPressEventHandler)d;
                    }
                }
            }
            // MCX, NCDEX and COMNSE get the commodity price filter; every other exchange gets the
            // equity and derivatives filter.
            if (cboExchangeL2.Text.Equals("MCX") || cboExchangeL2.Text.Equals("NCDEX") || cboExchangeL2.Text.Equals("COMNSE"))
            {
                // Setting null before += makes kp2 hold exactly one handler, which the detach loop
                // above can remove on the next exchange change.
                kp2 = null;
                kp2 += new KeyPressEventHandler(CommonUtility.CommPriceTextBox_KeyPress);
            }
            else
            {
                kp2 = null;
                kp2 += new KeyPressEventHandler(CommonUtility.EQAndDerPriceTextBox_KeyPress);
            }
            txtPrice2.KeyPress += kp2;
            txtTrigPrice2.KeyPress += kp2;

        }
        /// <summary>
        /// Exchange combo box selection change.
        /// </summary>
        private void cboExchangeL2SelectionChanged()
        {
            // Leg 2 is cleared before the instrument list is rebound, so no field from the
            // previous exchange survives.
            ClearFields2(enumControlName.Exchange);
            // The data-access object is disposed as soon as the instrument names are bound.
            using (OrdersBookDAL orderBookDAL = new OrdersBookDAL())
            {
                // Instrument names come from the trimmed exchange text, and both display and value
                // use the InstrumentName column, so SelectedValue can later be set to a name from
                // a lookup.
                cboInstrumentName2.DataSource = orderBookDAL.GetInstrumentName(cboExchangeL2.Text.Trim());
                cboInstrumentName2.DisplayMember = "InstrumentName";
                cboInstrumentName2.ValueMember = "InstrumentName";
                cboInstrumentName2.SelectedIndex = 0;
            }
            // Runs after the instrument list is rebound, so enabling works on the new first
            // instrument.
            EnableDisableLeg();
        }
        #endregion
        #region BindValidityL2
        /// <summary>
        /// Binds the validity l2.
        /// </summary>
        private void BindValidityL2()
        {
            try
            {
                // Cleared first, so a failure below leaves no validity choices instead of the
                // previous exchange's choices.
                cboValidityL2.DataSource = null;
                // A missing selected item throws here; the empty catch leaves the validity list
                // empty.
                string conditionType = cboExchangeL2.SelectedItem.ToString();
                string[] dataValidity = null;

                // The BSE exchanges offer DAY, EOS and IOC; every other exchange offers only DAY
                // and IOC.
                if (conditionType.Equals("BSE") || conditionType.Equals("FOBSE") || conditionType.Equals("CDBSE"))
                {
                    dataValidity = new string[3] { "DAY", "EOS", "IOC" };
                }
                else
                {
                    dataValidity = new string[2] { "DAY", "IOC" };

                }

                if (dataValidity != null)
                {
                    if (dataValidity.Length > 0)
                    {
                        cboValidityL2.DataSource = null;
                        cboValidityL2.DataSource = dataValidity;
                    }
                }
            }
            catch { }
        }
        #endregion
        #region Buy Sell Combobox
        /// <summary>
        /// Buy Sell comboBox selection change
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void cboBuySell2_SelectionChanged(object sender, EventArgs e)
        {

            // The leg panel colour follows the buy/sell text of the combo that raised the event,
            // as mapped by GetBackColor.
            pnlLeg2.BackColor = GetBackColor(((ComboBox)sender).Text);

        }

        #endregion

        #region InstrumentName Combobox SelectionChange
        /// <summary>
        /// Instrument Name Combobox selection change
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void cboInstrumentName2_SelectionChanged(object sender, EventArgs e)
        {

            // Quantity and prices are wiped on every instrument change, so a value typed for one
            // contract is never carried to another.
            txtTotalQty2.Text = "";
            txtPrice2.Text = "";
            txtTrigPrice2.Text = "";
            // The instrument text decides which selectors apply. EQUITY enables series only and
            // locks the instrument combo. Names starting with F enable expiry, names starting with
            // O enable expiry, strike and option type, and SPREAD enables expiry. COM, CUR and
            // COMDTY enable none of the three. Any other name leaves the enabled states unchanged.
            string strInstrName = cboInstrumentName2.Text;
            //Instrument to be entered specified as EQUITY (CM),
            if (strInstrName.Equals("EQUITY"))
            {
                //SYM,
                cboInstrumentName2.Enabled = false;

                //SER, 
                txtSeries2.Enabled = true;

                //EXPDATE,STRIKEPRICE,OPTIONTYPE,
                cboExpiryDate2.Enabled = false;
                cboStrikePrice2.Enabled = false;
                cboOptType2.Enabled = false;
                txtTotalQty2.Enabled = true;
                txtPrice2.Enabled = true;
                // In every listed branch the code box is disabled, so the code is only ever filled
                // from a lookup.
                txtCode2.Enabled = false;

            }
            else if (strInstrName.StartsWith("F"))
            {
                // FUTIDX, FUTSTK,FUTIRR,FUTIVX
                cboInstrumentName2.Enabled = true;
                //SER, 
                txtSeries2.Enabled = false;


                //EXPDATE,       
                cboExpiryDate2.Enabled = true;

                //STRIKEPRICE,OPTIONTYPE,LOTSIZE,ALLOWSHORT,VOLATILITY,TICKSIZE,
                cboStrikePrice2.Enabled = false;
                cboOptType2.Enabled = false;
                txtTotalQty2.Enabled = true;
                txtPrice2.Enabled = true;
                txtCode2.Enabled = false;

            }
            else if (strInstrName.StartsWith("O"))
            {
                // OPTIDX,OPTSTK,OPTIRR,OPTIVX
                cboInstrumentName2.Enabled = true;
                //SER, 
                txtSeries2.Enabled = false;


                //EXPDATE,       
                cboExpiryDate2.Enabled = true;

                //STRIKEPRICE,
                cboStrikePrice2.Enabled = true;

                //OPTIONTYPE,
                cboOptType2.Enabled = true;
                txtTotalQty2.Enabled = true;
                txtPrice2.Enabled = true;
                txtCode2.Enabled = false;
                

            }
            else if (strInstrName.Equals("COM") || strInstrName.Equals("CUR") || strInstrName.Equals("COMDTY") )
            {
                cboInstrumentName2.Enabled = true;
                txtSeries2.Enabled = false;

                //EXPDATE,STRIKEPRICE,OPTIONTYPE,LOTSIZE,ALLOWSHORT,VOLATILITY,TICKSIZE,
                cboExpiryDate2.Enabled = false;
                cboStrikePrice2.Enabled = false;
                cboOptType2.Enabled = false;
                txtTotalQty2.Enabled = true;
                txtPrice2.Enabled = true;
                txtCode2.Enabled = false;
            }
            else if (strInstrName.Equals("SPREAD"))
            {
                cboInstrumentName2.Enabled = true;
                txtSeries2.Enabled = false;
                cboExpiryDate2.Enabled = true;
                cboStrikePrice2.Enabled = false;
                cboOptType2.Enabled = false;
                txtTotalQty2.Enabled = true;
                txtPrice2.Enabled = true;
                txtCode2.Enabled = false;
            }
            // Leg 2 is cleared after the enabling above, so the user starts from empty inputs for
            // the newly chosen instrument.
            ClearFields2(enumControlName.InstrumentName);
            

        }
        #endregion

        #region ExpiryDate Combobox SelectedIndex Change

        /// <summary>
        /// Expiry Date Combobox SelectedIndex Change
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void cboExpiryDate2_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag check ignores selections made while PopulateExpiryDate2 rebuilds the
                // list. Both texts must be present because the first character of the instrument
                // name is read next.
                if (_expiryDateIndexChange2 && cboInstrumentName2.Text.Trim().Length != 0 && cboExpiryDate2.Text.Trim().Length != 0)
                {
                    if (cboInstrumentName2.Text.Substring(0, 1).Equals("O") || cboInstrumentName2.Text.Substring(0, 1).Equals("F"))
                    {
                        // For options, strikes and option types are refreshed for the new expiry
                        // first, and only then is the contract looked up with the selected strike
                        // and option type. Reversing this order would look up with stale
                        // selections.
                        if (cboInstrumentName2.Text.Contains("OPT"))
                        {
                            PopulateStrikePrice2(cboExchangeL2.Text, cboInstrumentName2.Text, cboStrikePrice2.Text.Trim());
                            PopulateOptionType2(cboExchangeL2.Text, cboInstrumentName2.Text, cboOptType2.Text.Trim());
                            PopulateBasicInfo2(cboExchangeL2.Text, cboInstrumentName2.Text, null,
                                            txtSymbol2.Text, cboInstrumentName2.Text.Trim(), txtSeries2.Text.Trim(), cboExpiryDate2.Text.Trim().ToString(),
                                            cboStrikePrice2.Text, cboOptType2.Text, false);
                        }
                        else
                        {


                            // Futures are resolved from symbol, series, instrument and expiry
                            // alone, with strike and option type passed as null.
                            PopulateBasicInfo2(cboExchangeL2.Text, cboInstrumentName2.Text, null,
                            txtSymbol2.Text, cboInstrumentName2.Text.Trim(), txtSeries2.Text.Trim(), cboExpiryDate2.Text.Trim().ToString(),
                            null, null, false);
                        }
                    }

                    // Futures have no strike or option type, so any leftover text from an earlier
                    // option selection is blanked.
                    if (cboInstrumentName2.Text.Substring(0, 1).Equals("F"))
                    {
                        cboOptType2.Text = string.Empty;
                        cboStrikePrice2.Text = string.Empty;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure in the refresh chain, including exceptions thrown by
                // PopulateBasicInfo2, is logged rather than raised.
                ErrorLogger.HandleError("cboExpiryDate2_SelectedIndexChanged", ex, strMessageString);
            }
        }
        #endregion

        #region StrikePrice Combobox SelectedIndex Change

        /// <summary>
        /// Strike Price Combobox SelectedIndex Change
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void cboStrikePrice2_SelectionChanged(object sender, EventArgs e)
        {
            try
            {

                // Ignored while the strike list is being rebuilt, or while expiry or instrument is
                // empty.
                if (_strikePriceIndexChange2 && cboExpiryDate2.Text.Trim().Length != 0 && cboInstrumentName2.Text.Trim().Length > 0)
                {
                    string strInst = cboInstrumentName2.Text.Trim();

                    // Option types are refreshed before the lookup so that the lookup uses the
                    // current option-type selection together with the new strike.
                    PopulateOptionType2(cboExchangeL2.Text, cboInstrumentName2.Text, cboOptType2.Text.Trim());
                    PopulateBasicInfo2(cboExchangeL2.Text, cboInstrumentName2.Text, null,
                                    txtSymbol2.Text, strInst, txtSeries2.Text.Trim(), cboExpiryDate2.Text.Trim().ToString(),
                                    cboStrikePrice2.Text, cboOptType2.Text, false);

                }
                _CurrentStrikePrice2 = cboExpiryDate2.Text.Trim();
            }

            catch (Exception ex)
            {
                ErrorLogger.HandleError("cboExpiryDate2_SelectedIndexChanged", ex, strMessageString);
            }
        }
        #endregion

        #region OptionType Combobox SelectedIndex Change

        /// <summary>
        /// Option Type Combobox SelectedIndex Change, calls that function that is required to be called when Option Type Combobox is changed.
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void cboOptType2_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs only outside a rebuild and only once option types are listed, so an empty
                // or rebuilding combo never triggers a lookup.
                if (_optionTypeIndexChange2 && cboOptType2.Items.Count > 0 && cboInstrumentName2.Text.Trim().Length > 0)

                {
                    PopulateBasicInfo2(cboExchangeL2.Text, cboInstrumentName2.Text, null,
                                    txtSymbol2.Text, cboInstrumentName2.Text, txtSeries2.Text.Trim(), cboExpiryDate2.Text.Trim().ToString(),
                                    cboStrikePrice2.Text, cboOptType2.Text, false);

                }
            }

            catch (Exception ex)
            {
                ErrorLogger.HandleError("cboOptType2_SelectedIndexChanged", ex, strMessageString);
            }
        }

        #endregion


        #region Symbol textBox leave

        /// <summary>
        /// Called When Symbol Textbox Losses the focus
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="e">EventArgs e</param>
        private void txtSymbol2_Leave(object sender, EventArgs e)
        {
            try
            {
                // An emptied symbol box clears the symbol-dependent fields instead of looking
                // anything up.
                if (txtSymbol2.Text.Trim().Length != 0)
                {

                    // The lookup runs only when the upper-cased symbol differs from the cached
                    // one, which txtSymbol2_TextChanged empties after an edit.
                    if (!txtSymbol2.Text.ToUpper().Equals(_currentSymbol2))
                    {
                        // When opened from a broadcast message, the contract is taken from the
                        // research-call values. Item 2 decides futures ("~F") or options ("~O"),
                        // otherwise an empty type is used, and item 7 is passed as the scrip code.
                        if (ActiveForm.Equals("OPENFROMBROADCASTMSG"))
                        {
                            if (ConfigurationService.arrResearchCall.Count > 0)
                            {
                                string strInstruType = string.Empty;
                                if (ConfigurationService.arrResearchCall[2].ToString().Contains("~" + "F"))
                                {
                                    strInstruType = "F";
                                }
                                else if (ConfigurationService.arrResearchCall[2].ToString().Contains("~" + "O"))
                                {
                                    strInstruType = "O";
                                }
                                bool blnInfoAvl = SecurityInformationDataSingleInstance2(cboExchangeL2.Text, strInstruType,
                                 ConfigurationService.arrResearchCall[7].ToString(), null, null, null, null, null, null, true);
                                if (!blnInfoAvl)
                                {
                                    blnInfoAvl = SecurityInformationDataSingleInstance2(cboExchangeL2.Text, strInstruType,
                                    ConfigurationService.arrResearchCall[7].ToString(), null, null, null, null, null, null, true);
                                }

                                if (!blnInfoAvl)
                                {
                                    ClearFields2(enumControlName.Symbol);
                                }

                            }
                        }
                        else
                        {
                            // The first attempt filters on the selected instrument name. If that
                            // finds nothing, the second attempt drops the name and matches on
                            // symbol alone.
                            bool blnInfoAvl = SecurityInformationDataSingleInstance2(cboExchangeL2.Text, cboInstrumentName2.Text.Trim(),
                                                       null, txtSymbol2.Text, cboInstrumentName2.Text.Trim(), null, null, null, null, true);
                            if (!blnInfoAvl)
                            {
                                blnInfoAvl = SecurityInformationDataSingleInstance2(cboExchangeL2.Text, cboInstrumentName2.Text.Trim(),
                                                       null, txtSymbol2.Text, null, null, null, null, null, true);
                            }

                            // Only when both attempts fail are the symbol-dependent fields
                            // cleared.
                            if (!blnInfoAvl)
                            {
                                ClearFields2(enumControlName.Symbol);
                            }
                        }
                    }
                }
                else
                {
                    ClearFields2(enumControlName.Symbol);
                }

                // The caches are refreshed after every leave, successful or not, so the next leave
                // or text change compares against what is now shown.
                _currentCode2 = txtCode2.Text.Trim();
                _currentSymbol2 = txtSymbol2.Text.Trim();
                _currentInstrumentName2 = cboInstrumentName2.Text.Trim();
                _CurrentSeries2 = txtSeries2.Text.Trim();
                _CurrentStrikePrice2 = cboExpiryDate2.Text.Trim();

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtSymbol2_Leave", ex, strMessageString);
            }
        }
        #endregion

        #region StrikePrice Leave

        /// <summary>
        /// Called when StrikePrice Combobox Losses the focus
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void cboStrikePrice2_Leave(object sender, EventArgs e)
        {
            // Runs only when the typed strike differs from the last committed one.
            if (!cboStrikePrice2.Text.Trim().Equals(_CurrentStrikePrice2))
            {
                double lStrikePrice;

                // A typed strike is snapped to a listed one using the same format as the list. On
                // NSE, "1500" matches 1500.00; on CDNSE, "82.5" matches 82.5000. A listed strike
                // that does not match falls back to the first strike, and non-numeric text is left
                // as typed.
                if (cboStrikePrice2.Items.Count > 0 && IsNumber(cboStrikePrice2.Text.Trim(), out lStrikePrice))
                {
                    int index = 0;
                    if (cboExchangeL2.Text.Equals("CDNSE") || cboExchangeL2.Text.Equals("CDBSE") || cboExchangeL2.Text.Equals("MCXSX"))
                    {
                        index = cboStrikePrice2.Items.IndexOf(lStrikePrice.ToString("0.0000"));
                    }
                    else
                    {
                        index = cboStrikePrice2.Items.IndexOf(lStrikePrice.ToString("0.00"));
                    }
                    if (index > -1)
                    {
                        cboStrikePrice2.SelectedIndex = index;
                    }
                    else
                    {
                        cboStrikePrice2.SelectedIndex = 0;

                    }
                }
                // The resulting text is cached, so leaving again without an edit does nothing.
                _CurrentStrikePrice2 = cboStrikePrice2.Text.Trim();
            }


        }
        #endregion

        #region TextChanged Events

        /// <summary>
        /// Symbol textBox TextChanged event.
        /// </summary>
        /// <param name="sender">Object Sender.</param>
        /// <param name="e">EventArgs e</param>
        private void txtSymbol2_TextChanged(object sender, EventArgs e)
        {
            // Editing the symbol empties the cache so the next leave re-runs the lookup. While the
            // leg is marked cleared after a failed lookup, the cache is left unchanged.
            if (!txtSymbol2.Text.ToUpper().Equals(_currentSymbol2) && !_isToolBarCleared2)
            {
                _currentSymbol2 = "";
            }
        }

        /// <summary>
        /// Series textbox TestChanged event
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="e">EventArgs e</param>
        private void txtSeries2_TextChanged(object sender, EventArgs e)
        {
            // Same rule for the series: an edit empties the cache unless the leg is marked
            // cleared.
            if (!txtSeries2.Text.ToUpper().Equals(_CurrentSeries2) && !_isToolBarCleared2)
            {
                _CurrentSeries2 = "";
            }
        }

        #endregion

        #region Series Textbox LostFocus

        /// <summary>
        /// Series Textbox LostFocus
        /// </summary>
        /// <param name="sender">Object Sender</param>
        /// <param name="e">EventArgs e</param>
        private void txtSeries2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtSeries2.Text.Trim().Length != 0)
                {

                    // The lookup runs when no series is cached or the typed series differs from
                    // it, ignoring case.
                    if (_CurrentSeries2 == null || _CurrentSeries2.Trim().Length <= 0 || !txtSeries2.Text.ToUpper().Equals(_CurrentSeries2.ToUpper()))
                    {
                        bool blnInfoAvl = false;
                        string strSeries = null;

                        if (!string.IsNullOrEmpty(txtSeries2.Text.Trim()))
                        {
                            strSeries = txtSeries2.Text.Trim();
                        }

                        //if symbol textbox has no text then populate with only series
                        if (txtSymbol2.Text == "")
                        {
                            blnInfoAvl = PopulateBasicInfo2(cboExchangeL2.Text, cboInstrumentName2.Text, null,
                                                           null, cboInstrumentName2.Text, txtSeries2.Text.Trim(), null, null, null, true);
                        }
                        else
                        {
                            blnInfoAvl = PopulateBasicInfo2(cboExchangeL2.Text, cboInstrumentName2.Text, null,
                                                                          txtSymbol2.Text.Trim(), cboInstrumentName2.Text, strSeries,
                                                                          null, null, null, true);
                        }

                        // A failed lookup clears series, code and symbol, so no half-matched
                        // identity stays on screen.
                        if (!blnInfoAvl)
                        {
                            ClearFields2(enumControlName.Series);
                        }
                    }
                }
                // Cached after every leave, so an unchanged series does not trigger another
                // lookup.
                _currentCode2 = txtCode2.Text.Trim();
                _currentSymbol2 = txtSymbol2.Text.Trim();
                _currentInstrumentName2 = cboInstrumentName2.Text.Trim();

                _CurrentSeries2 = txtSeries2.Text.Trim();
                _CurrentStrikePrice2 = cboExpiryDate2.Text.Trim();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtSeries2_Leave", ex, strMessageString);
            }
        }
        #endregion
        #region Securitiy Information

        /// <summary>
        /// Fetches the Scrip Details from Exchange File based on various parameters
        /// </summary>
        /// <param name="Exchange">Exchange</param>
        /// <param name="InstrumentType">InstrumentType</param>
        /// <param name="ScripCode">ScripCode</param>
        /// <param name="Symbol">Symbol</param>
        /// <param name="InstrumentName">InstrumentName</param>
        /// <param name="Series">Series</param>
        /// <param name="ExpiryDate">ExpiryDate</param>
        /// <param name="StrikePrice">StrikePrice</param>
        /// <param name="OptionType">OptionType</param>
        /// <param name="OnLoad">OnLoad</param>
        /// <returns>True or False</returns>
        private bool SecurityInformationDataSingleInstance2(string Exchange,
                                                                                string InstrumentType,
                                                                                string ScripCode,
                                                                                string Symbol,
                                                                                string InstrumentName,
                                                                                string Series,
                                                                                string ExpiryDate,
                                                                                string StrikePrice,
                                                                                string OptionType, bool OnLoad)
        {
            // Resolves leg 2's contract and then refills its expiry, strike and option-type lists
            // from the resolved values. Exceptions are not caught here; txtSymbol2_Leave, the
            // shown caller, logs them.
            bool blnInfoAvl;
            // Lot size and tick size are reset to 1 before the lookup, so they stay 1 when no
            // contract is found.
            T_LotSize2 = 1;
            T_priceTickSize2 = 1;

            Exchange = GetActualExchange(Exchange);
            InstrumentType = SetInstrumentType(InstrumentType);

            // The EQUITY display name is not a lookup value, so it is blanked like the type-"E"
            // case.
            if (InstrumentName != null && InstrumentName.Equals("EQUITY"))
            {
                InstrumentName = "";
            }


            // The T_ fields written by this lookup drive everything below, so the list population
            // must follow it.
            blnInfoAvl = PopulateBasicInfo2(Exchange, InstrumentType, ScripCode,
                                                           Symbol, InstrumentName, Series,
                                                           ExpiryDate, StrikePrice, OptionType, OnLoad);

            if (blnInfoAvl)
            {
                // The broadcast-message and net-position forms always rebuild the expiry list.
                // Other forms rebuild it only for non-empty, non-equity types.
                if (ActiveForm.Equals("OPENFROMBROADCASTMSG"))
                {
                    PopulateExpiryDate2(Exchange, T_InstrumentType2, T_InstrumentName2, T_ExpiryDate2);
                }
                else if (ActiveForm.Equals("NETPOSITIONINTEGRATEDFORM"))
                {
                    PopulateExpiryDate2(Exchange, T_InstrumentType2, T_InstrumentName2, T_ExpiryDate2);
                }
                else if (!string.IsNullOrEmpty(InstrumentType.ToString()) && !InstrumentType.ToString().Equals("E"))
                {
                    PopulateExpiryDate2(Exchange, T_InstrumentType2, T_InstrumentName2, T_ExpiryDate2);
                }


                // Only option contracts get strikes and option types. Strikes are filled after the
                // expiry list is rebuilt, and option types after the strikes.
                if (T_InstrumentName2.Contains("OPT"))
                {
                    PopulateStrikePrice2(Exchange, T_InstrumentType2, T_StrikePrice2);
                    PopulateOptionType2(Exchange, T_InstrumentType2, T_OptionType2);
                }

                return true;
            }
            return false;
        }
        #endregion

        #region Populate Basic Information

        /// <summary>
        /// Populates the basic information for Leg2
        /// </summary>
        /// <param name="Exchange">Exchange</param>
        /// <param name="InstrumentType">InstrumentType</param>
        /// <param name="ScripCode">ScripCode</param>
        /// <param name="Symbol">Symbol</param>
        /// <param name="InstrumentName">InstrumentName</param>
        /// <param name="Series">Series</param>
        /// <param name="ExpiryDate">ExpiryDate</param>
        /// <param name="StrikePrice">StrikePrice</param>
        /// <param name="OptionType">OptionType</param>
        /// <param name="OnLoad">OnLoad</param>
        /// <returns></returns>
        private bool PopulateBasicInfo2(string Exchange,
                                                            string InstrumentType,
                                                            string ScripCode,
                                                            string Symbol,
                                                            string InstrumentName,
                                                            string Series,
                                                            string ExpiryDate,
                                                            string StrikePrice,
                                                            string OptionType, bool OnLoad)
        {
            // Unlike PopulateBasicInfo1, there is no try block here. Exceptions reach the callers,
            // and every shown handler that leads here catches and logs them.
            Exchange = GetActualExchange(Exchange);
            InstrumentType = SetInstrumentType(InstrumentType);

            if (InstrumentType.Equals("E"))
            {
                InstrumentName = "";
            }

            ExternalFields objExternal = null;

            if (!string.IsNullOrEmpty(StrikePrice) || !string.IsNullOrEmpty(OptionType))
            {
                objExternal = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, Series, "", InstrumentName, ExpiryDate, StrikePrice, OptionType, true);

            }
            else
            {
                objExternal = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, Series, "", InstrumentName, ExpiryDate, null, null, true);

            }
            // On no match the leg is marked cleared and false is returned with all controls and T_
            // fields untouched. While that mark stands, the text-changed handlers keep their
            // caches.
            if (objExternal == null)
            {
                _isToolBarCleared2 = true;
                return false;
            }


            // For non-equity types the instrument combo is synced to the contract's instrument
            // name, and only for futures and options when opened from a broadcast message.
            if (!InstrumentType.Equals("E"))
            {
                if (ActiveForm.Equals("OPENFROMBROADCASTMSG"))
                {
                    if (InstrumentType.Equals("F") || InstrumentType.Equals("O"))
                    {
                        cboInstrumentName2.SelectedValue = objExternal.GetFieldValue("InstrumentName").ToString();
                    }
                }
                else
                {
                    cboInstrumentName2.SelectedValue = objExternal.GetFieldValue("InstrumentName").ToString();
                }
            }

            txtCode2.Text = objExternal.GetFieldValue("TOKEN").ToString();
            txtSymbol2.Text = objExternal.GetFieldValue("ShortName").ToString();
            txtSeries2.Text = objExternal.GetFieldValue("SERIES").ToString();

            T_ExpiryDate2 = objExternal.GetFieldValue("EXPIRYDATE").ToString();
            T_StrikePrice2 = objExternal.GetFieldValue("StrikePrice").ToString();
            T_OptionType2 = objExternal.GetFieldValue("OPTIONTYPE").ToString();
            T_DfcScipcode2 = objExternal.GetFieldValue("DFCSCRIPCODE").ToString();
            T_InstrumentType2 = SetInstrumentType(cboInstrumentName2.Text);
            T_InstrumentName2 = objExternal.GetFieldValue("InstrumentName").ToString();
            // A lot size above 32767 overflows the 16-bit conversion and throws. By then code,
            // symbol, series and the other T_ fields have already changed.
            T_LotSize2 = Convert.ToInt16(objExternal.GetFieldValue("LotSize"));
            // The net-position form fills quantity from the absolute first-row OpenQty, so -200
            // shows as 200. Elsewhere the quantity starts at one lot. An empty net-position table
            // throws here.
            if (!string.IsNullOrEmpty(ActiveForm) && ActiveForm.Equals("NETPOSITIONINTEGRATEDFORM"))
            {
                txtTotalQty2.Text = Math.Abs(Convert.ToInt32(dtNetposition.Rows[0]["OpenQty"])).ToString();
            }
            else
            {
                txtTotalQty2.Text = T_LotSize2.ToString();
            }
            T_priceTickSize2 = Convert.ToDouble(objExternal.GetFieldValue("TickSize"));
            // The cleared mark is lifted only after a full fill, so the text-changed handlers
            // start emptying caches on edits again.
            _currentCode2 = txtCode2.Text.Trim();
            _isToolBarCleared2 = false;
            return true;
        }

        #endregion

        #region Populate Expiry Date

        /// <summary>
        /// Populates the Expiry date of Leg2 based on Exchange and InstrumentType
        /// </summary>
        /// <param name="Exchange">Exchange</param>
        /// <param name="InstrumentType">InstrumentType</param>
        /// <param name="InstrumentName">InstrumentName</param>
        /// <param name="tExpiryDate">tExpiryDate</param>
        private void PopulateExpiryDate2(string Exchange, string InstrumentType, string InstrumentName, string tExpiryDate)
        {
            // No try block: an exception leaves _expiryDateIndexChange2 false, so
            // cboExpiryDate2_SelectionChanged ignores selections until a later rebuild completes.
            Exchange = GetActualExchange(Exchange);
            InstrumentType = SetInstrumentType(InstrumentType);
            // Lowered for the whole rebuild, so the Clear, Add and SelectedIndex assignments below
            // do not re-enter cboExpiryDate2_SelectionChanged and start another lookup chain.
            // Callers that need strikes and option types refreshed call those population methods
            // themselves.
            _expiryDateIndexChange2 = false;
            cboExpiryDate2.Items.Clear();
            List<string> lstExpiryDates = null;
            if (!string.IsNullOrEmpty(InstrumentType.ToString()) && !InstrumentType.ToString().Equals("E"))
            {
                // Dates are fetched for the symbol in txtSymbol2, which a successful
                // PopulateBasicInfo2 has just set.
                lstExpiryDates = LookUpService.GetSecurityToolBarDistinctValues(Exchange, InstrumentType.ToString(), "ExpiryDate", txtSymbol2.Text, null, -1);
            }

            // A null instrument name leaves the date table as it was and the combo empty.
            if (InstrumentName != null)
            {
                _hashTableDate2.Clear();
                if (lstExpiryDates != null)
                {
                    foreach (string rawDate in lstExpiryDates)
                    {
                        string displayDate = DateFormatUtility.ConvertRequiredDateFmt(rawDate, "ddMMMyyyy", false);

                        // The name filter does not depend on the date, so all fetched dates are
                        // listed for FUT, OPT or SPR names and none otherwise. Equal display texts
                        // are listed once, with the first raw date kept.
                        if (InstrumentName.Contains("FUT") || InstrumentName.Contains("OPT") || InstrumentName.Contains("SPR"))
                        {
                            if (!cboExpiryDate2.Items.Contains(displayDate))
                            {
                                cboExpiryDate2.Items.Add(displayDate);
                                if (!_hashTableDate2.Contains(rawDate))
                                {
                                    _hashTableDate2.Add(displayDate, rawDate);
                                }
                            }
                        }
                    }

                    if (cboExpiryDate2.Items.Count > 0)
                    {
                        // The resolved contract's expiry is selected through its display form. If
                        // it is not listed, the first expiry is selected.
                        int selectedIndex = cboExpiryDate2.Items.IndexOf(DateFormatUtility.ConvertRequiredDateFmt(tExpiryDate, "ddMMMyyyy", false));
                        if (selectedIndex > -1)
                        {
                            cboExpiryDate2.SelectedIndex = selectedIndex;
                        }
                        else
                        {
                            cboExpiryDate2.SelectedIndex = 0;
                        }
                    }
                }
            }

            // Raised after the selection above, so that programmatic selection never ran the
            // selection handler's lookup.
            _expiryDateIndexChange2 = true;
        }

        #endregion

        #endregion
    }
}
