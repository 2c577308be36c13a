/*
 * Leg 2 and leg 3 of the multi-leg order form each fill their security fields as a cascade:
 * exchange, then instrument name, then symbol or series, then expiry, strike price and option
 * type. Each step is filled from LookUpService or OrdersBookDAL. Per-leg flags such as
 * _strikePriceIndexChange3 are cleared while a combo is rebuilt, so its selection handler skips
 * changes made in code. The _current* fields cache the last accepted values so edits can be
 * detected. PopulateBasicInfo3 stores the lookup result in the T_* fields, which the expiry,
 * strike and option population then reads. _hashTableDate2/3 maps each displayed expiry back to
 * the raw value that strike lookups need, so expiries must be filled before strikes.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Media;
using System.Windows.Forms;

using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;


#endregion

namespace EltaDor.UI.Forms.Orders {
    public partial class MultiLegOrderEntry : BaseForm, IWorkspace {
        #region Methods private LEG
        /// <summary>
        /// Rebuilds the leg 2 strike list for the symbol and selected expiry, then selects the
        /// strike closest to a requested value. The raw expiry is found through _hashTableDate2
        /// using the displayed expiry text, so PopulateExpiryDate2 must have filled that table
        /// first.
        /// </summary>
        private void PopulateStrikePrice2(string Exchange, string InstrumentType, string ElementObject_StrikePrice)
        {
          Exchange = GetActualExchange(Exchange);
          InstrumentType = SetInstrumentType(InstrumentType);
          // Cleared while items are cleared and re-added so programmatic selection changes are not
          // treated as user picks. The early return below leaves it false until a later call
          // completes.
          _strikePriceIndexChange2 = false;
          cboStrikePrice2.Items.Clear();

          double lngTitle;
          List<string> StrikePrice = null;
          // With no expiry chosen there is no raw date key to look up, so the combo stays empty.
          if (string.IsNullOrEmpty(cboExpiryDate2.Text))
          {
            return;
          }
          else
          {
            StrikePrice = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "StrikePrice", txtSymbol2.Text, _hashTableDate2[cboExpiryDate2.Text.Trim().ToString()].ToString());
          }

          foreach (var item in StrikePrice)
          {
            // Each strike is reformatted so the combo text matches what the selection code below
            // builds. On CDNSE, CDBSE and MCXSX, "74.25" becomes "74.2500"; on other exchanges
            // "1500" becomes "1500.00".
            lngTitle = Convert.ToDouble(item);
            if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE") || Exchange.Equals("MCXSX"))
              cboStrikePrice2.Items.Add(lngTitle.ToString("0.0000"));
            else
              cboStrikePrice2.Items.Add(lngTitle.ToString("0.00"));
          }

          int intIndex;

          double lngStrikePrice = 0D;
          // A requested strike is selected only when the list is non-empty and IsNumber accepts
          // the text. Otherwise the combo is left with no selection.
          if (cboStrikePrice2.Items.Count > 0 && IsNumber(ElementObject_StrikePrice, out lngStrikePrice))
          {
            intIndex = 0;
            // The requested value goes through the same format as the items so IndexOf can match
            // text to text. For example, a request of "1500" on NSE becomes 1500 and then
            // "1500.00".
            if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE") || Exchange.Equals("MCXSX"))
              intIndex = cboStrikePrice2.Items.IndexOf(lngStrikePrice.ToString("0.0000"));
            else
              intIndex = cboStrikePrice2.Items.IndexOf(lngStrikePrice.ToString("0.00"));

            // A strike that is not in the list falls back to the first item instead of leaving the
            // combo blank.
            if (intIndex > -1)
              cboStrikePrice2.SelectedIndex = intIndex;
            else
              cboStrikePrice2.SelectedIndex = 0;
          }
          _strikePriceIndexChange2 = true;
        }

        /// <summary>
        /// Reloads the leg 2 option types for the symbol and selects the requested one if it is
        /// present.
        /// </summary>
        private void PopulateOptionType2(string Exchange, string InstrumentType, string ElementObject_OPTIONTYPE)
        {
          Exchange = GetActualExchange(Exchange);
          InstrumentType = SetInstrumentType(InstrumentType);
          _optionTypeIndexChange2 = false;
          cboOptType2.Items.Clear();

          List<string> OptionType = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "OptionType", txtSymbol2.Text, null);
          // A null lookup returns with the flag still false, so option-type selection changes are
          // ignored until a later fill succeeds.
          if (OptionType == null)
          {
            return;
          }

          foreach (var item in OptionType)
          {
            cboOptType2.Items.Add(item);
          }

          // IndexOf returns -1 when the requested type is absent, and setting SelectedIndex to -1
          // leaves the combo with no selection.
          cboOptType2.SelectedIndex = cboOptType2.Items.IndexOf(ElementObject_OPTIONTYPE);
          _optionTypeIndexChange2 = true;
        }

        /// <summary>
        /// Clears the leg 2 inputs that depend on the control that changed. Wider changes clear
        /// more fields.
        /// </summary>
        private void ClearFields2(enumControlName CallFrom)
        {
          switch (CallFrom)
          {
            // An exchange change is the widest reset. It is the only case that also clears the
            // _current* caches, so the next symbol or series Leave always runs a fresh lookup.
            case enumControlName.Exchange: //exch
              cboBuySell2.SelectedIndex = 0;
              txtSymbol2.Text = "";
              txtSeries2.Text = "";
              cboExpiryDate2.Items.Clear();
              cboStrikePrice2.Items.Clear();
              cboOptType2.Items.Clear();
              txtTotalQty2.Text = "";
              txtPrice2.Text = "";
              txtCode2.Text = "";
              txtTrigPrice2.Text = "";

              _currentCode2 = string.Empty;
              _currentInstrumentName2 = string.Empty;
              _CurrentSeries2 = string.Empty;
              _currentSymbol2 = string.Empty;
              _CurrentStrikePrice2 = string.Empty;
              break;
            // The code, symbol, series, instrument-name and series cases keep the cached values.
            // The Leave handlers rewrite those caches after they run.
            case enumControlName.Code: //code
              txtCode2.Text = string.Empty;
              txtSymbol2.Text = string.Empty;
              txtSeries2.Text = string.Empty;
              cboExpiryDate2.Items.Clear();
              cboStrikePrice2.Items.Clear();
              break;
            case enumControlName.InstrumentName: //ctype
              cboInstrumentName2.Text = string.Empty;
              txtCode2.Text = string.Empty;
              txtSymbol2.Text = string.Empty;
              txtSeries2.Text = string.Empty;
              cboExpiryDate2.Items.Clear();
              cboStrikePrice2.Items.Clear();
              cboOptType2.Items.Clear();
              break;
            case enumControlName.Symbol: // sym
              txtCode2.Text = string.Empty;
              txtSymbol2.Text = string.Empty;
              txtSeries2.Text = string.Empty;
              cboExpiryDate2.Items.Clear();
              cboStrikePrice2.Items.Clear();
              break;
            // A failed series lookup clears only series, code and symbol, and keeps expiry, strike
            // and option-type items.
            case enumControlName.Series: // ser
              txtSeries2.Text = string.Empty;
              txtCode2.Text = "";
              txtSymbol2.Text = "";
              break;
            default:
              break;
          }
        }
        #endregion
        

        #region Events private LEG

       
        /// <summary>
        /// Switching the leg 3 exchange resets the leg, rebinds validity and trading accounts, and
        /// swaps the key filter on the price boxes.
        /// </summary>
        private void cboExchangeL3_SelectionChanged(object sender, EventArgs e) {
            ExchangeLeg = 3;
            cboExchangeL3SelectionChanged();
            BindValidityL3();
            BindTradingAccount();
            // Every delegate attached before is removed from both price boxes first, so filters do
            // not pile up when the exchange changes several times.
            if (kp3 != null) {
                foreach (Delegate d in kp3.GetInvocationList()) {
                    KeyPressEventHandler s = (KeyPressEventHandler)d;
                    txtPrice3.KeyPress -= s;
                    txtTrigPrice3.KeyPress -= s;
                    
                }
            }

            // MCX, NCDEX and COMNSE prices use the commodity key filter; every other exchange uses
            // the equity/derivative filter.
            if (cboExchangeL3.Text.Equals("MCX") || cboExchangeL3.Text.Equals("NCDEX") || cboExchangeL3.Text.Equals("COMNSE")) {
                kp3 = null;
                kp3 += CommonUtility.CommPriceTextBox_KeyPress;

            } else {
                kp3 = null;
                kp3 += CommonUtility.EQAndDerPriceTextBox_KeyPress;

            }

            // kp3 is stored so the next exchange change can detach exactly these handlers.
            txtPrice3.KeyPress += kp3;
            txtTrigPrice3.KeyPress += kp3;
        }

        /// <summary>
        /// Clears leg 3 before rebinding instrument names, so stale symbol and expiry data from the
        /// previous exchange cannot remain. It then selects the first instrument name returned for
        /// the exchange.
        /// </summary>
        private void cboExchangeL3SelectionChanged() {
            ClearFields3(enumControlName.Exchange);
            using (OrdersBookDAL ordersBook = new OrdersBookDAL()) {
                cboInstrumentName3.DataSource = ordersBook.GetInstrumentName(cboExchangeL3.Text.Trim());
                cboInstrumentName3.DisplayMember = "InstrumentName";
                cboInstrumentName3.ValueMember = "InstrumentName";
                // Setting SelectedIndex to 0 throws ArgumentOutOfRangeException if the DAL returns
                // no instrument names for the exchange.
                cboInstrumentName3.SelectedIndex = 0;

            }

            EnableDisableLeg();
        }



        /// <summary>
        /// Sets the validity choices for leg 3 from the selected exchange. BSE, FOBSE and CDBSE
        /// also get EOS; other exchanges get only DAY and IOC.
        /// </summary>
        private void BindValidityL3() {
            try {
                // The DataSource is cleared first. If reading SelectedItem then fails (for
                // example, nothing is selected), the empty catch leaves the validity combo
                // unbound.
                cboValidityL3.DataSource = null;
                string exchangeType = cboExchangeL3.SelectedItem.ToString();
                string[] validityType = null;
                if (exchangeType.Equals("BSE") || exchangeType.Equals("FOBSE") || exchangeType.Equals("CDBSE")) {
                    validityType = new string[] { "DAY", "EOS", "IOC" };
                } else {
                    validityType = new string[] { "DAY", "IOC" };
                }
                if (validityType != null && validityType.Length > 0) {
                    cboValidityL3.DataSource = null;
                    cboValidityL3.DataSource = validityType;
                }

            } catch {
            }
        }


        /// <summary>
        /// The leg panel colour follows the buy/sell choice, as chosen by GetBackColor from the
        /// combo text.
        /// </summary>
        private void cboBuySell3_SelectionChanged(object sender, EventArgs e) {
            pnlLeg3.BackColor = GetBackColor(((ComboBox)sender).Text);
        }

        /// <summary>
        /// Enables the leg 3 fields that fit the chosen instrument name, then clears the dependent
        /// fields. Quantity and price are always enabled and the code box always disabled.
        /// </summary>
        private void cboInstrumentName3_SelectionChanged(object sender, EventArgs e) {

            txtTotalQty3.Text = "";
            txtPrice3.Text = "";
            txtTrigPrice3.Text = "";
            string cboInstrumentNameText = cboInstrumentName3.Text;
            // EQUITY is tested first. It enables series entry and disables expiry, strike and
            // option type, and it also disables the instrument combo itself.
            if (cboInstrumentNameText.Equals("EQUITY")) {
                cboInstrumentName3.Enabled = false;
                txtSeries3.Enabled = true;
                cboExpiryDate3.Enabled = false;
                cboStrikePrice3.Enabled = false;
                cboOptType3.Enabled = false;
                txtTotalQty3.Enabled = true;
                txtPrice3.Enabled = true;
                txtCode3.Enabled = false;
            } else if (cboInstrumentNameText.StartsWith("F")) {
                cboInstrumentName3.Enabled = true;
                txtSeries3.Enabled = false;
                cboExpiryDate3.Enabled = true;
                cboStrikePrice3.Enabled = false;
                cboOptType3.Enabled = false;
                txtTotalQty3.Enabled = true;
                txtPrice3.Enabled = true;
                txtCode3.Enabled = false;
            } else if (cboInstrumentNameText.StartsWith("O")) {
                cboInstrumentName3.Enabled = true;
                txtSeries3.Enabled = false;
                cboExpiryDate3.Enabled = true;
                cboStrikePrice3.Enabled = true;
                cboOptType3.Enabled = true;
                txtTotalQty3.Enabled = true;
                txtPrice3.Enabled = true;
                txtCode3.Enabled = false;
            } else if (cboInstrumentNameText.Equals("COM") || cboInstrumentNameText.Equals("CUR") || cboInstrumentNameText.Equals("COMDTY")) {
                cboInstrumentName3.Enabled = true;
                txtSeries3.Enabled = false;
                cboExpiryDate3.Enabled = false;
                cboStrikePrice3.Enabled = false;
                cboOptType3.Enabled = false;
                txtTotalQty3.Enabled = true;
                txtPrice3.Enabled = true;
                txtCode3.Enabled = false;
            } else if (cboInstrumentNameText.Equals("SPREAD")) {
                cboInstrumentName3.Enabled = true;
                txtSeries3.Enabled = false;
                cboExpiryDate3.Enabled = true;
                cboStrikePrice3.Enabled = false;
                cboOptType3.Enabled = false;
                txtTotalQty3.Enabled = true;
                txtPrice3.Enabled = true;
                txtCode3.Enabled = false;
            }
            // Runs for every instrument name, including ones that match no branch above, which
            // keep their previous enabled states.
            ClearFields3(enumControlName.InstrumentName);
        }

        /// <summary>
        /// When the user changes the leg 3 expiry, reloads the strikes and option types that depend
        /// on it and refreshes the security details.
        /// </summary>
        private void cboExpiryDate3_SelectionChanged(object sender, EventArgs e) {
            try {
                // The flag check skips this handler while PopulateExpiryDate3 is rebuilding the
                // combo. The length checks also make Substring(0, 1) below safe.
                if (_expiryDateIndexChange3 && cboInstrumentName3.Text.Trim().Length > 0 &&
                    cboExpiryDate3.Text.Trim().Length > 0) {
                    if (cboInstrumentName3.Text.Substring(0, 1).Equals("O") || cboInstrumentName3.Text.Substring(0, 1).Equals("F")) {
                        // For options, strikes are reloaded before option types.
                        // PopulateBasicInfo3 then reads the newly selected strike and option texts
                        // for the full contract lookup.
                        if (cboInstrumentName3.Text.Contains("OPT")) {
                            PopulateStrikePrice3(cboExchangeL3.Text, cboInstrumentName3.Text, cboStrikePrice3.Text.Trim());
                            PopulateOptionType3(cboExchangeL3.Text, cboInstrumentName3.Text, cboOptType3.Text.Trim());

                            PopulateBasicInfo3(cboExchangeL3.Text, cboInstrumentName3.Text, null, txtSymbol3.Text,
                                               cboInstrumentName3.Text.Trim(), txtSeries3.Text.Trim(),
                                               cboExpiryDate3.Text.Trim().ToString(), cboStrikePrice3.Text, cboOptType3.Text, false);
                        } else {
                            // Futures are looked up without strike and option type, since those do
                            // not identify a futures contract.
                            PopulateBasicInfo3(cboExchangeL3.Text, cboInstrumentName3.Text, null, txtSymbol3.Text,
                                               cboInstrumentName3.Text.Trim(), txtSeries3.Text.Trim(),
                                               cboExpiryDate3.Text.Trim().ToString(), null, null, false);
                        }
                    }
                    // For names starting with "F", the strike and option combos are blanked so no
                    // option values remain after a future is chosen.
                    if (cboInstrumentName3.Text.Substring(0, 1).Equals("F")) {
                        cboOptType3.Text = string.Empty;
                        cboStrikePrice3.Text = string.Empty;

                    }

                }
            } catch (Exception ex) {
                ErrorLogger.HandleError("cboExpiryDate3_SelectedIndexChanged", ex, strMessageString);
            }
        }

        /// <summary>
        /// A user-picked strike reloads the option types and refreshes the security details for the
        /// exact contract. It is guarded by _strikePriceIndexChange3 so that a programmatic refill
        /// does not trigger it.
        /// </summary>
        private void cboStrikePrice3_SelectionChanged(object sender, EventArgs e) {
            try {
                if (_strikePriceIndexChange3 && cboExpiryDate3.Text.Trim().Length > 0 && cboInstrumentName3.Text.Trim().Length > 0) {
                    string cboInstrumentNameText = cboInstrumentName3.Text.Trim();
                    PopulateOptionType3(cboExchangeL3.Text, cboInstrumentName3.Text, cboOptType3.Text.Trim());
                    PopulateBasicInfo3(cboExchangeL3.Text, cboInstrumentName3.Text, null, txtSymbol3.Text, cboInstrumentNameText, txtSeries3.Text.Trim(), cboExpiryDate3.Text.Trim().ToString(), cboStrikePrice3.Text, cboOptType3.Text, false);
                }
                _CurrentStrikePrice3 = cboExpiryDate3.Text.Trim();
            } catch (Exception ex) {
                ErrorLogger.HandleError("cboExpiryDate3_SelectedIndexChanged", ex, strMessageString);
            }
        }

        /// <summary>
        /// The lookup runs only when option types are loaded and an instrument name is set, and it
        /// is skipped while PopulateOptionType3 refills the combo.
        /// </summary>
        private void cboOptType3_SelectionChanged(object sender, EventArgs e) {
            try {
                if (_optionTypeIndexChange3 && cboOptType3.Items.Count > 0 && cboInstrumentName3.Text.Trim().Length > 0) {
                    //populate Basic Information
                    PopulateBasicInfo3(cboExchangeL3.Text, cboInstrumentName3.Text, null,
                                       txtSymbol3.Text, cboInstrumentName3.Text, txtSeries3.Text.Trim(),
                                       cboExpiryDate3.Text.Trim().ToString(), cboStrikePrice3.Text,
                                       cboOptType3.Text, false);
                }
            } catch (Exception ex) {
                ErrorLogger.HandleError("cboOptType3_SelectedIndexChanged", ex, strMessageString);
            }
        }

        /// <summary>
        /// When focus leaves the leg 3 symbol box, resolves the typed symbol to a security. It then
        /// fills or clears the dependent fields and records the accepted values.
        /// </summary>
        private void txtSymbol3_Leave(object sender, EventArgs e) {
            try {

                // Validate Security
                if (txtSymbol3.Text.Trim().Length > 0) {
                    //check for symbol changed

                    if (!txtSymbol3.Text.ToUpper().Equals(_currentSymbol3)) {
                        // When the form was opened from a broadcast message, the security comes
                        // from ConfigurationService.arrResearchCall. Element 2 gives the
                        // instrument kind ("~F" for future, "~O" for option, otherwise blank) and
                        // element 7 is used as the scrip code.
                        if (ActiveForm.Equals("OPENFROMBROADCASTMSG")) {
                            if (ConfigurationService.arrResearchCall.Count > 0) {
                                String inst = string.Empty;
                                if (ConfigurationService.arrResearchCall[2].ToString().Contains("~F")) {
                                    inst = "F";
                                }
                                else if (ConfigurationService.arrResearchCall[2].ToString().Contains("~O")) {
                                    inst = "O";
                                }

                                bool securityInformationDataSingleInstance = SecurityInformationDataSingleInstance3(cboExchangeL3.Text, inst, ConfigurationService.arrResearchCall[7].ToString(), null, null, null, null, null, null, true);
                                if (!securityInformationDataSingleInstance) {
                                    securityInformationDataSingleInstance = SecurityInformationDataSingleInstance3(cboExchangeL3.Text, inst, ConfigurationService.arrResearchCall[7].ToString(), null, null, null, null, null, null, true);
                                }
                                if (!securityInformationDataSingleInstance) {
                                    ClearFields3(enumControlName.Symbol);
                                }
                            }
                        }
                        else {
                            // The first lookup filters by instrument name. If it fails, the retry
                            // passes a null instrument name, so the symbol can still match under a
                            // broader lookup.
                            bool securityInformationDataSingleInstance = SecurityInformationDataSingleInstance3(cboExchangeL3.Text, cboInstrumentName3.Text.Trim(), null, txtSymbol3.Text, cboInstrumentName3.Text.Trim(), null, null, null, null, true);
                            if (!securityInformationDataSingleInstance) {
                                securityInformationDataSingleInstance = SecurityInformationDataSingleInstance3(cboExchangeL3.Text, cboInstrumentName3.Text.Trim(), null, txtSymbol3.Text, null, null, null, null, null, true);
                            }
                            // If both lookups fail, the symbol-dependent fields are cleared so the
                            // leg does not show a partial security.
                            if (!securityInformationDataSingleInstance) {
                                ClearFields3(enumControlName.Symbol);
                            }
                        }
                    }
                } else {
                    ClearFields3(enumControlName.Symbol);
                }


                // The caches are refreshed on every exit path, so the next Leave does a lookup
                // only if the text changes again.
                _currentCode3 = txtCode3.Text.Trim();
                _currentSymbol3 = txtSymbol3.Text.Trim();
                _currentInstrumentName3 = cboInstrumentName3.Text.Trim();
                _CurrentSeries3 = txtSeries3.Text.Trim();
                _CurrentStrikePrice3 = cboExpiryDate3.Text.Trim();

            } catch (Exception ex) {
                ErrorLogger.HandleError("txtSymbol3_Leave", ex, strMessageString);
            }

        }

        /// <summary>
        /// Snaps a typed strike to a listed one when focus leaves the combo. Typing "1500" on NSE
        /// selects "1500.00"; a number not in the list selects the first strike.
        /// </summary>
        private void cboStrikePrice3_Leave(object sender, EventArgs e) {
            if (!cboStrikePrice3.Text.Trim().Equals(_CurrentStrikePrice3)) {
                double lngStrikePrice;

                // Text that IsNumber rejects is left as typed, but the cache is still updated
                // below.
                if (cboStrikePrice3.Items.Count > 0 && IsNumber(cboStrikePrice3.Text.Trim(), out lngStrikePrice)) {
                    int index = 0;
                    if (cboExchangeL3.Text.Equals("CDNSE") || cboExchangeL3.Text.Equals("CDBSE") || cboExchangeL3.Text.Equals("MCXSX"))
                        index = cboStrikePrice3.Items.IndexOf(lngStrikePrice.ToString("0.0000"));
                    else
                        index = cboStrikePrice3.Items.IndexOf(lngStrikePrice.ToString("0.00"));

                    if (index > -1)
                        cboStrikePrice3.SelectedIndex = index;
                    else
                        cboStrikePrice3.SelectedIndex = 0;
                }
                _CurrentStrikePrice3 = cboStrikePrice3.Text.Trim();
            }
        }

        #endregion
        #region Events private LEG3
        /// <summary>
        /// Editing the symbol clears the cache so txtSymbol3_Leave sees a change. For example, if
        /// the cache is "ABC" and the user types "ABCD", the cache becomes "" and the next Leave
        /// runs a lookup. While _isToolBarCleared3 is true after a failed lookup, the cache is
        /// kept.
        /// </summary>
        private void txtSymbol3_TextChanged(object sender, EventArgs e) {
            //On typing any charator security ID should be set to blank.
            if (!txtSymbol3.Text.ToUpper().Equals(_currentSymbol3) && !_isToolBarCleared3) {
                _currentSymbol3 = "";
            }
        }

        /// <summary>
        /// Works like txtSymbol3_TextChanged but for the series cache, using the same
        /// _isToolBarCleared3 guard.
        /// </summary>
        private void txtSeries3_TextChanged(object sender, EventArgs e) {
            if (!txtSeries3.Text.ToUpper().Equals(_CurrentSeries3) && !_isToolBarCleared3) {
                _CurrentSeries3 = "";
            }
        }

        /// <summary>
        /// Looks up a security by series when the series text is new, comparing without regard to
        /// case. If no symbol is entered, the series alone is used; otherwise symbol and series are
        /// used together.
        /// </summary>
        private void txtSeries3_Leave(object sender, EventArgs e) {
            try {

                if (txtSeries3.Text.Trim().Length > 0) {
                    //check for series changed
                    if (_CurrentSeries3 == null || _CurrentSeries3.Trim().Length <= 0 ||
                        !txtSeries3.Text.ToUpper().Equals(_CurrentSeries3.ToUpper())) {
                        bool blnSeries = false;
                        String series = null;
                        if (!string.IsNullOrEmpty(txtSeries3.Text.Trim())) {
                            series = txtSeries3.Text.Trim();
                        }

                        if (txtSymbol3.Text == "") {
                            blnSeries = PopulateBasicInfo3(cboExchangeL3.Text, cboInstrumentName3.Text, null, null,
                                                          cboInstrumentName3.Text, txtSeries3.Text.Trim(), null, null,
                                                          null, true);
                        } else {
                            blnSeries = PopulateBasicInfo3(cboExchangeL3.Text, cboInstrumentName3.Text, null,
                                                          txtSymbol3.Text.Trim(), cboInstrumentName3.Text, series, null,
                                                          null, null, true);
                        }

                        // If no security matches, only series, code and symbol are cleared.
                        if (!blnSeries) {
                            ClearFields3(enumControlName.Series);
                        }
                    }
                }
                _currentCode3 = txtCode3.Text.Trim();
                _currentSymbol3 = txtSymbol3.Text.Trim();
                _currentInstrumentName3 = cboInstrumentName3.Text.Trim();
                _CurrentSeries3 = txtSeries3.Text.Trim();
                _CurrentStrikePrice3 = cboExpiryDate3.Text.Trim();
            } catch (Exception ex) {
                ErrorLogger.HandleError("txtSeries3_Leave", ex, strMessageString);
            }
        }
        #endregion

        #region Methods private LEG3
        /// <summary>
        /// Looks up one security and fills the leg 3 combos in dependency order: basic details,
        /// then expiries, then strikes and option types. Returns false when no security matches.
        /// </summary>
        private bool SecurityInformationDataSingleInstance3(string Exchange, string InstrumentType, string ScripCode,
                                                           string Symbol, string InstrumentName, string Series,
                                                           string ExpiryDate, string StrikePrice, string OptionType,
                                                           bool OnLoad) {
            // Lot size and tick size are reset to 1 first, so a failed lookup leaves these neutral
            // defaults and not the previous security's values.
            T_LotSize3 = 1;
            T_priceTickSize3 = 1;

            Exchange = GetActualExchange(Exchange);
            InstrumentType = SetInstrumentType(InstrumentType);
            // EQUITY is passed as an empty instrument name.
            if (InstrumentName != null && InstrumentName.Equals("EQUITY"))
                InstrumentName = "";

            bool isbasicInfo = PopulateBasicInfo3(Exchange, InstrumentType, ScripCode, Symbol, InstrumentName, Series, ExpiryDate, StrikePrice, OptionType, OnLoad);
            if (isbasicInfo) {
                // In broadcast mode expiries are always reloaded. Otherwise they are reloaded only
                // for non-equity types, since equity ("E") has no expiries.
                if (ActiveForm.Equals("OPENFROMBROADCASTMSG")) {
                    PopulateExpiryDate3(Exchange, T_InstrumentType3, T_InstrumentName3, T_ExpiryDate3);
                }

                else {
                    if (!string.IsNullOrEmpty(InstrumentType.ToString()) && !InstrumentType.ToString().Equals("E"))
                        PopulateExpiryDate3(Exchange, T_InstrumentType3, T_InstrumentName3, T_ExpiryDate3);
                }

                // Strikes and option types are loaded only for option instruments. They use the
                // T_* values that PopulateBasicInfo3 has just set, which is why that call must
                // come first.
                if (T_InstrumentName3.Contains("OPT")) {
                    PopulateStrikePrice3(Exchange, T_InstrumentType3, T_StrikePrice3);
                    PopulateOptionType3(Exchange, T_InstrumentType3, T_OptionType3);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs one lookup, copies the matched security into the leg 3 controls and the T_* fields,
        /// and reports whether a match was found. The lookup and conversion steps are not caught
        /// here, so any exception goes to the caller's catch block.
        /// </summary>
        private bool PopulateBasicInfo3(string Exchange, string InstrumentType, string ScripCode, string Symbol,
                                       string InstrumentName, string Series, string ExpiryDate, string StrikePrice,
                                       string OptionType, bool OnLoad) {
            Exchange = GetActualExchange(Exchange);
            InstrumentType = SetInstrumentType(InstrumentType);
            if (InstrumentType.Equals("E"))
                InstrumentName = "";

            ExternalFields externalFields = null;
            // Empty strike and option type are sent as null unless either one has a value. An
            // option is then matched on both values; other contracts are matched without them.
            if ((!string.IsNullOrEmpty(StrikePrice)) || (!string.IsNullOrEmpty(OptionType))) {
                externalFields = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, Series, "",
                                                              InstrumentName, ExpiryDate, StrikePrice, OptionType, true);
            } else {
                externalFields = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, Series, "",
                                                              InstrumentName, ExpiryDate, null, null, true);
            }

            // A failed lookup sets _isToolBarCleared3, which stops the TextChanged handlers from
            // resetting the caches until a later lookup succeeds.
            if (externalFields == null) {
                _isToolBarCleared3 = true;
                return false;
            }

            // The instrument combo is realigned to the matched security for non-equity types. In
            // broadcast mode this happens only for F and O.
            if (!InstrumentType.Equals("E")) {
                if (ActiveForm.Equals("OPENFROMBROADCASTMSG")) {
                    if (InstrumentType.Equals("F") ||
                        InstrumentType.Equals("O")) {
                        cboInstrumentName3.SelectedValue = externalFields.GetFieldValue("InstrumentName").ToString();
                    }
                }

                else
                    cboInstrumentName3.SelectedValue = externalFields.GetFieldValue("InstrumentName").ToString();
            }

            // Writing these texts fires the TextChanged handlers. Callers such as the Leave
            // handlers rewrite the caches afterwards.
            txtCode3.Text = externalFields.GetFieldValue("TOKEN").ToString();
            txtSymbol3.Text = externalFields.GetFieldValue("ShortName").ToString();
            txtSeries3.Text = externalFields.GetFieldValue("SERIES").ToString();

            T_ExpiryDate3 = externalFields.GetFieldValue("EXPIRYDATE").ToString();
            T_StrikePrice3 = externalFields.GetFieldValue("StrikePrice").ToString();
            T_OptionType3 = externalFields.GetFieldValue("OPTIONTYPE").ToString();
            T_DfcScipcode3 = externalFields.GetFieldValue("DFCSCRIPCODE").ToString();
            // The instrument type is taken from the combo text after SelectedValue was set above.
            // For equity, or broadcast types other than F and O, it is taken from the text that
            // was already there.
            T_InstrumentType3 = SetInstrumentType(cboInstrumentName3.Text);
            T_InstrumentName3 = externalFields.GetFieldValue("InstrumentName").ToString();
            // Convert.ToInt16 throws OverflowException for a lot size above 32767. The quantity
            // box then defaults to one lot.
            T_LotSize3 = Convert.ToInt16(externalFields.GetFieldValue("LotSize"));
            txtTotalQty3.Text = T_LotSize3.ToString();
            T_priceTickSize3 = Convert.ToDouble(externalFields.GetFieldValue("TickSize"));
            _currentCode3 = txtCode3.Text.Trim();
            _isToolBarCleared3 = false;
            return true;
        }

        /// <summary>
        /// Reloads the leg 3 expiries for the symbol and selects the requested one, or the first if
        /// it is absent. It also rebuilds _hashTableDate3, which PopulateStrikePrice3 uses to turn
        /// the displayed expiry back into the raw value.
        /// </summary>
        private void PopulateExpiryDate3(string Exchange, string InstrumentType, string InstrumentName, string tExpiryDate) {
            Exchange = GetActualExchange(Exchange);
            InstrumentType = SetInstrumentType(InstrumentType);
            _expiryDateIndexChange3 = false;
            cboExpiryDate3.Items.Clear();

            List<string> expDate = null;
            // Equity types ("E") skip the lookup, leaving expDate null and the combo empty.
            if (!string.IsNullOrEmpty(InstrumentType.ToString()) && !InstrumentType.ToString().Equals("E"))
                expDate = LookUpService.GetSecurityToolBarDistinctValues(Exchange, InstrumentType.ToString(),
                                                                        "ExpiryDate", txtSymbol3.Text, null, -1);
            // With a null instrument name nothing is added and the mapping table is not cleared,
            // but the flag is still restored.
            if (InstrumentName != null) {
                _hashTableDate3.Clear();
                if (expDate != null) {
                    foreach (var item in expDate) {
                        string expiryDate = DateFormatUtility.ConvertRequiredDateFmt(item, "ddMMMyyyy", false);
                        // changes for duplicate issue 1088
                        if (InstrumentName.Contains("FUT") || InstrumentName.Contains("OPT") || InstrumentName.Contains("SPR")) {
                            if (!cboExpiryDate3.Items.Contains(expiryDate)) {
                                cboExpiryDate3.Items.Add(expiryDate);
                                if (!_hashTableDate3.Contains(item))
                                    _hashTableDate3.Add(expiryDate, item);
                            }
                        }
                    }

                    if (cboExpiryDate3.Items.Count > 0) {
                        int index = 0;
                        // The requested expiry is reformatted the same way as the items, so
                        // IndexOf compares display text with display text.
                        index = cboExpiryDate3.Items.IndexOf(DateFormatUtility.ConvertRequiredDateFmt(tExpiryDate, "ddMMMyyyy", false));
                        if (index > -1)
                            cboExpiryDate3.SelectedIndex = index;
                        else
                            cboExpiryDate3.SelectedIndex = 0;
                    }
                }
            }
            _expiryDateIndexChange3 = true;
        }

        /// <summary>
        /// Works like PopulateStrikePrice2 but for leg 3, using _hashTableDate3 and txtSymbol3. The
        /// expiry combo must already be filled.
        /// </summary>
        private void PopulateStrikePrice3(string Exchange, string InstrumentType, string ElementObject_StrikePrice) {
            Exchange = GetActualExchange(Exchange);
            InstrumentType = SetInstrumentType(InstrumentType);
            _strikePriceIndexChange3 = false;
            cboStrikePrice3.Items.Clear();

            double lngTitle;
            List<string> StrikePrice = null;
            if (string.IsNullOrEmpty(cboExpiryDate3.Text)) {
                return;
            } else {
                StrikePrice = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "StrikePrice", txtSymbol3.Text, _hashTableDate3[cboExpiryDate3.Text.Trim().ToString()].ToString());
            }

            foreach (var item in StrikePrice) {
                lngTitle = Convert.ToDouble(item);
                if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE") || Exchange.Equals("MCXSX"))
                    cboStrikePrice3.Items.Add(lngTitle.ToString("0.0000"));
                else
                    cboStrikePrice3.Items.Add(lngTitle.ToString("0.00"));
            }

            int intIndex;

            double lngStrikePrice = 0D;
            // A requested strike is selected only when IsNumber accepts it. If it is not in the
            // list, the first strike is selected.
            if (cboStrikePrice3.Items.Count > 0 && IsNumber(ElementObject_StrikePrice, out lngStrikePrice)) {
                intIndex = 0;
                if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE") || Exchange.Equals("MCXSX"))
                    intIndex = cboStrikePrice3.Items.IndexOf(lngStrikePrice.ToString("0.0000"));
                else
                    intIndex = cboStrikePrice3.Items.IndexOf(lngStrikePrice.ToString("0.00"));

                if (intIndex > -1)
                    cboStrikePrice3.SelectedIndex = intIndex;
                else
                    cboStrikePrice3.SelectedIndex = 0;
            }
            _strikePriceIndexChange3 = true;
        }

        /// <summary>
        /// Works like PopulateOptionType2 but for leg 3. A null lookup leaves
        /// _optionTypeIndexChange3 false and the combo empty.
        /// </summary>
        private void PopulateOptionType3(string Exchange, string InstrumentType, string ElementObject_OPTIONTYPE) {
            Exchange = GetActualExchange(Exchange);
            InstrumentType = SetInstrumentType(InstrumentType);
            _optionTypeIndexChange3 = false;
            cboOptType3.Items.Clear();

            List<string> OptionType = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "OptionType", txtSymbol3.Text, null);
            if (OptionType == null) {
                return;
            }

            foreach (var item in OptionType) {
                cboOptType3.Items.Add(item);
            }
            cboOptType3.SelectedIndex = cboOptType3.Items.IndexOf(ElementObject_OPTIONTYPE);
            _optionTypeIndexChange3 = true;
        }

        /// <summary>
        /// Clears the leg 3 fields that depend on the given control, in the same way as
        /// ClearFields2. Only the Exchange case also resets buy/sell to the first item and clears
        /// the _current* caches.
        /// </summary>
        private void ClearFields3(enumControlName CallFrom) {
            switch (CallFrom) {
                case enumControlName.Exchange: //exch
                    cboBuySell3.SelectedIndex = 0;
                    txtSymbol3.Text = "";
                    txtSeries3.Text = "";
                    cboExpiryDate3.Items.Clear();
                    cboStrikePrice3.Items.Clear();
                    cboOptType3.Items.Clear();
                    txtTotalQty3.Text = "";
                    txtPrice3.Text = "";
                    txtCode3.Text = "";
                    txtTrigPrice3.Text = "";

                    _currentCode3 = string.Empty;
                    _currentInstrumentName3 = string.Empty;
                    _CurrentSeries3 = string.Empty;
                    _currentSymbol3 = string.Empty;
                    _CurrentStrikePrice3 = string.Empty;
                    break;
                case enumControlName.Code: //code
                    txtCode3.Text = string.Empty;
                    txtSymbol3.Text = string.Empty;
                    txtSeries3.Text = string.Empty;
                    cboExpiryDate3.Items.Clear();
                    cboStrikePrice3.Items.Clear();
                    break;
                // An instrument-name change also clears option types and the instrument text,
                // since every dependent choice becomes invalid.
                case enumControlName.InstrumentName: //ctype
                    cboInstrumentName3.Text = string.Empty;
                    txtCode3.Text = string.Empty;
                    txtSymbol3.Text = string.Empty;
                    txtSeries3.Text = string.Empty;
                    cboExpiryDate3.Items.Clear();
                    cboStrikePrice3.Items.Clear();
                    cboOptType3.Items.Clear();
                    break;
                case enumControlName.Symbol: // sym
                    txtCode3.Text = string.Empty;
                    txtSymbol3.Text = string.Empty;
                    txtSeries3.Text = string.Empty;
                    cboExpiryDate3.Items.Clear();
                    cboStrikePrice3.Items.Clear();
                    break;
                // The series case keeps expiry, strike and option-type items, and clears only the
                // series, code and symbol texts.
                case enumControlName.Series: // ser
                    txtSeries3.Text = string.Empty;
                    txtCode3.Text = "";
                    txtSymbol3.Text = "";
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
