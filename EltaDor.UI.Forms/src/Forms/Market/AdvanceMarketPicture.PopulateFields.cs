/*
 * Fills, clears and enables the instrument-selection fields of the market picture form, and loads
 * the picture for the chosen instrument. PopulateBasicInfo normalises a spread symbol, resolves a
 * token if needed, fetches one lookup record through LookUpService, writes its values into the
 * controls and the T_ fields, and then calls BindData. PopulateExpiryDate, PopulateStrikePrice and
 * PopulateOptionType fill the dependent combos in that order. Strike prices read the chosen expiry
 * through _hashTableDate, and option types read both earlier combos. The TextChanged handlers
 * compare each field with its _current baseline and call ClearBindData unless _isToolBarCleared is
 * set. ClearBindData sets that flag, so the clearing cascade stops after the first change.
 */
using System;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Orders;
using EltaDor.Framework.Trading;
using System.Xml.Serialization;
using EltaDor.Utility;
using System.Collections.Generic;
using System.Drawing;
using EltaDor.DAL;
using enumControlName = EltaDor.UI.Forms.Market.MarketPicture.enumControlName;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// show Market Picture view
    /// </summary>
    public partial class AdvanceMarketPicture : BaseForm,IPrintable,IWorkspace, ICustomize,ISelectedPacket
    {
        /// <summary>
        /// Populate BasicInfo
        /// </summary>
        private bool PopulateBasicInfo(string Exchange, string InstrumentType, string ScripCode,
                                     string ISINNo, string Symbol,
                                     string InstrumentName, string Series,
                                     string ExpiryDate, string StrikePrice,
                                     string OptionType, bool OnLoad)
        {
            // Any exception in the lookup or in a control update makes the method return false,
            // the same result as an unmatched lookup, even if some fields were already written.
            try
            {
                // Holds the second leg of a spread symbol. It stays empty for a plain symbol and
                // is passed to the lookup as its own argument.
                string spreadSencondContract = "";

                // Dash form: when there are more than two parts, the third part is the second
                // contract and the first part becomes the symbol. For example, "A-B-C" gives
                // symbol "A" and second contract "C".
                if (!string .IsNullOrEmpty(Symbol)&& Symbol.Contains("-") && Symbol.Split('-').Length >2)
                {
                    spreadSencondContract=Symbol.Split('-')[2];
                    Symbol = Symbol.Split('-')[0];
                }
                else if (!string .IsNullOrEmpty(Symbol )&& Symbol.Contains("~"))
                {
                    // Tilde form reverses the order: the first part is the second contract and the
                    // third part is the symbol, so "A~B~C" gives symbol "C" and second contract
                    // "A". A tilde symbol with two or fewer parts is left as it is.
                    if (Symbol.Split('~').Length >2)
                    {
                        spreadSencondContract=Symbol.Split('~')[0];
                        Symbol = Symbol.Split('~')[2];
                    }
                }

                // The type is normalised by SetInstrumentType before it is compared with the
                // single-letter code "I" and before it is handed to the lookup.
                InstrumentType = SetInstrumentType(InstrumentType);
                if (InstrumentType.Equals("I"))
                {
                    // For type "I" with no code, a token is looked up in indexmapping only when
                    // the exchange combo shows MCX or NCDEX. On any other exchange ScripCode stays
                    // empty and the method returns false.
                    if (string.IsNullOrEmpty(ScripCode))
                    {
                        using (SecuritiesDAL objSecurityDAL = new SecuritiesDAL())
                        {
                            if (cboExchangeCI.Text.Equals("MCX") || cboExchangeCI.Text.Equals("NCDEX"))
                            {
                                // Single quotes in the exchange and symbol are doubled so each
                                // value stays inside its SQL string literal. A null Symbol is
                                // treated as an empty string.
                                ScripCode = objSecurityDAL.GetIndexToken("select Token from indexmapping where Exchange='" + cboExchangeCI.Text.Replace("'", "''") + "' and DisplayIndex = '" + (Symbol ?? string.Empty).Replace("'", "''") + "'");
                            }

                        }
                        if (string.IsNullOrEmpty(ScripCode)) return false;
                    }
                }
                // The spread path reads the exchange, type and symbol from the controls, not from
                // the parameters, so its result depends on what the form currently shows.
                if (cboInstrTypeCI.Text.Equals("SPREAD"))
                {
                    if (string.IsNullOrEmpty(ScripCode))
                    {
                        string SQL = string.Empty;
                        // A token is fetched only when the symbol text has more than two dash- or
                        // tilde-separated parts. In that case the whole text is used as the
                        // ShortName key.
                        if ((txtSymbolCI.Text.Contains("-") && cboInstrTypeCI.Text.Equals("SPREAD") && (txtSymbolCI.Text.Split('-').Length > 2)) ||
                            (txtSymbolCI.Text.Contains("~") && cboInstrTypeCI.Text.Equals("SPREAD") && (txtSymbolCI.Text.Split('~').Length > 2)))
                        {
                            string shortName = txtSymbolCI.Text.Replace("'", "''");
                            // The table name depends on the exchange: NSE reads FONSEScripMaster,
                            // BSE reads FOBSEScripMaster, and any other exchange uses its combo
                            // text plus "ScripMaster", e.g. "MCX" gives "MCXScripMaster".
                            if (cboExchangeCI.Text.Equals("NSE"))
                            {
                                SQL = "Select Token from FONSEScripMaster where ShortName = '" + shortName + "'";
                            }
                            else if(cboExchangeCI.Text.Equals("BSE"))
                            {
                                SQL = "Select Token from FOBSEScripMaster where ShortName = '" + shortName + "'";
                            }
                            else
                            {
                                SQL = "Select Token from " + cboExchangeCI.Text + "ScripMaster where ShortName = '" + shortName + "'";
                            }

                            using (SecuritiesDAL objSecurityDAL = new SecuritiesDAL())
                            {
                                ScripCode = objSecurityDAL.GetIndexToken(SQL);
                            }
                        }
                    }
                }

                ExternalFields objLookUp = null;
                // If either strike price or option type has text, both are passed as given, so an
                // empty one goes through as an empty string. When both are empty, null is passed
                // for both.
                if (!String.IsNullOrEmpty(StrikePrice) || !String.IsNullOrEmpty(OptionType))
                {
                    objLookUp = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, ISINNo,
                                                             Symbol, Series, spreadSencondContract, InstrumentName, ExpiryDate, StrikePrice, OptionType, true);
                }
                else
                {
                    objLookUp = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, ISINNo,
                                                         Symbol, Series, spreadSencondContract, InstrumentName, ExpiryDate, null, null, true);
                }
                // No matching record: _isToolBarCleared is set so field edits keep skipping
                // ClearBindData, and no control is changed.
                if (objLookUp == null)
                {
                    _isToolBarCleared = true;
                    return false;
                }

                // The exchange selection comes from the lookup record. On load,
                // EnableDisableOnExchangeChange rebinds the instrument-type list for that exchange
                // before the type is selected from that list below.
                cboExchangeCI.SelectedItem = objLookUp.GetFieldValue("EXCHANGE").ToString();
                if (OnLoad)
                {
                    EnableDisableOnExchangeChange();
                }
                string strInstrumentType = objLookUp.GetFieldValue("INSTRUMENTTYPE").ToString();
                // The lookup says EQUITIES, but the instrument list item is EQUITY.
                if (strInstrumentType.Equals("EQUITIES"))
                {
                    strInstrumentType = "EQUITY";
                }
                // For a CDBSE spread the type combo takes INSTRUMENTNAME ("SPREAD") instead of
                // INSTRUMENTTYPE. Every other case uses the mapped instrument type.
                if (Exchange.Equals("CDBSE") && objLookUp.GetFieldValue("INSTRUMENTNAME").ToString().Equals("SPREAD"))
                {
                    cboInstrTypeCI.SelectedItem = objLookUp.GetFieldValue("INSTRUMENTNAME").ToString();
                }
                else
                {
                    cboInstrTypeCI.SelectedItem = strInstrumentType;
                }
                // These text boxes are written before _isToolBarCleared is reset below. While the
                // flag is still true from an earlier clear, their TextChanged handlers skip
                // ClearBindData.
                txtCodeCI.Text = objLookUp.GetFieldValue("TOKEN").ToString();
                txtInstrNameCI.Text = objLookUp.GetFieldValue("InstrumentName").ToString();
                txtISINNo.Text = objLookUp.GetFieldValue("ISINCode").ToString();
                txtSymbolCI.Text = objLookUp.GetFieldValue("ShortName").ToString();
                txtInstrNameCI.Text = objLookUp.GetFieldValue("InstrumentName").ToString();
                txtSeriesSI.Text = objLookUp.GetFieldValue("SERIES").ToString();
                // The lookup values are kept on the form as text. T_DfcScipcode is passed to
                // BindData below.
                T_ExpiryDate = objLookUp.GetFieldValue("EXPIRYDATE").ToString();
                T_StrikePrice = objLookUp.GetFieldValue("StrikePrice").ToString();
                T_OptionType = objLookUp.GetFieldValue("OPTIONTYPE").ToString();
                T_DfcScipcode = objLookUp.GetFieldValue("DFCSCRIPCODE").ToString();
                T_InstrumentName = objLookUp.GetFieldValue("InstrumentName").ToString();
                // The trimmed code becomes the baseline that txtCodeCI_TextChanged compares
                // against.
                _currentCode = txtCodeCI.Text.Trim();
                string code = txtCodeCI.Text;
                // BindData receives COMPANYNAME as its symbol argument, while txtSymbolCI shows
                // ShortName.
                string symbol = objLookUp.GetFieldValue("COMPANYNAME").ToString();
                // The instrument type is derived again, this time from the mapped display type
                // (EQUITIES already changed to EQUITY).
                string instrumentType = SetInstrumentType(strInstrumentType);
                string series = objLookUp.GetFieldValue("SERIES").ToString();

                // From here on, edits to the fields count as real changes and clear the bound
                // data.
                _isToolBarCleared = false;

                // InstName records the type now shown, the same value cboInstrTypeCI_Enter
                // captures.
                InstName = cboInstrTypeCI.Text;

                // if the market picture has come from auctionwatch...
                if (_fromAuctionWatch.ToUpper().Contains("AUCTION"))
                {
                    // For an auction source, "AU" is appended once, so "BSE" becomes "BSEAU", and
                    // the matching combo item is selected. The suffixed local value is used only
                    // for these prefix tests, because it is overwritten next.
                    if (!Exchange.EndsWith("AU"))
                    {
                        Exchange += "AU";
                    }
                    if (Exchange.StartsWith("BSE"))
                    {
                        cboExchangeCI.SelectedItem = "BSEAU";
                    }
                    else if (Exchange.StartsWith("NSE"))
                    {
                        cboExchangeCI.SelectedItem = "NSEAU";
                    }
                }
                // From this point Exchange is the combo text, which may differ from the caller's
                // argument after the lookup or the auction override.
                Exchange = cboExchangeCI.Text;
                if (objLookUp != null)
                {
                    // _longName takes DFCSCRIPCODE for OPTFUT records and COMPANYNAME for all
                    // others.
                    if (objLookUp.GetFieldValue("INSTRUMENTNAME").ToString().Equals("OPTFUT"))
                    {
                        _longName = objLookUp.GetFieldValue("DFCSCRIPCODE").ToString();
                    }
                    else
                    {
                        _longName = objLookUp.GetFieldValue("COMPANYNAME").ToString();
                    }
                }
                else
                {
                    _longName = "";
                }
                
                // T_DfcScipcode fills the first and third BindData arguments. The remaining
                // arguments are the exchange, code, ISIN, short name, company name, type and
                // series.
                BindData(T_DfcScipcode,Exchange ,T_DfcScipcode ,code, txtISINNo.Text, txtSymbolCI.Text, symbol, instrumentType, series);
                // The DashBoard values capture the instrument that the picture now shows.
                DashBoard_Exchange = cboExchangeCI.Text;
                DashBoard_Symbol = txtSymbolCI.Text;
                string DashBoard_ExchangeCode = txtCodeCI.Text;
                DashBoard_Series = series;


                // In watch mode with a code present, objdelTab is started asynchronously through
                // BeginInvoke with exchange, symbol and code, with no callback or state. This
                // happens only when the code differs from objOrdersBookForm.Token. A code that
                // does not parse as an integer throws, and the outer catch then returns false.
                if (IsMarketPictureWatch && !string.IsNullOrEmpty(txtCodeCI.Text))
                {
                    if (!(Convert.ToInt32(txtCodeCI.Text.Trim()).Equals(objOrdersBookForm.Token)))
                    {

                        objdelTab.BeginInvoke(DashBoard_Exchange, DashBoard_Symbol, DashBoard_ExchangeCode, null, null);

                    }
                }

                //Populated Successfully.
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Populate expiry date based on exchange
        /// </summary>
        /// <param name="Exchange">Exchange</param>
        /// <param name="InstrumentType">instrument Type</param>
        /// <param name="InstrumentName">intrument Name</param>
        /// <param name="tExpiryDate">expiry date</param>
        private void PopulateExpiryDate(string Exchange, string InstrumentType, string InstrumentName, string tExpiryDate)
        {
            // Exceptions are swallowed, and the reset at the end is then skipped, so
            // _expiryDateIndexChange stays false.
            try
            {
                InstrumentType = SetInstrumentType(InstrumentType);
                // The flag stays false while the combo is rebuilt and is set back to true only
                // after a selection is made.
                _expiryDateIndexChange = false;
                cboExpiryDateCI.Items.Clear();
                List<string> luExpDates = null;

                // Dates are fetched only for a non-empty type other than "E". For "E" the list
                // stays null and the combo remains empty.
                if (!String.IsNullOrEmpty(InstrumentType.ToString()))
                {
                    if (!InstrumentType.ToString().Equals("E"))
                    {
                        luExpDates = LookUpService.GetSecurityToolBarDistinctValues(Exchange, InstrumentType.ToString(), "ExpiryDate", txtSymbolCI.Text, null, -1);
                    }
                }
                // When InstrumentName is null, _hashTableDate is not cleared and the combo stays
                // empty.
                if (InstrumentName != null)
                {
                    _hashTableDate.Clear();
                    if (luExpDates != null)
                    {
                        string dateString;
                        // Each raw date is shown in ddMMMyyyy form. It is added only if the
                        // instrument name contains FUT, OPT or SPR, and only once per display
                        // string.
                        foreach (string strData in luExpDates)
                        {
                            dateString = DateFormatUtility.ConvertRequiredDateFmt(strData, "ddMMMyyyy", false);
                            if (InstrumentName.Contains("FUT") || InstrumentName.Contains("OPT") || InstrumentName.Contains("SPR"))
                            {
                                if (!cboExpiryDateCI.Items.Contains(dateString))
                                {
                                    cboExpiryDateCI.Items.Add(dateString);

                                    // _hashTableDate maps the display string back to the raw date.
                                    // PopulateStrikePrice needs that raw value for its query.
                                    if (!_hashTableDate.Contains(strData))
                                        _hashTableDate.Add(dateString, strData);
                                }
                            }
                        }

                        // The date matching tExpiryDate, converted the same way, is preselected.
                        // If there is no match, the first date is selected.
                        if (cboExpiryDateCI.Items.Count > 0)
                        {
                            int index = 0;

                            index = cboExpiryDateCI.Items.IndexOf(DateFormatUtility.ConvertRequiredDateFmt(tExpiryDate, "ddMMMyyyy", false));

                            if (index > -1)
                            {
                                cboExpiryDateCI.SelectedIndex = index;
                            }
                            else
                            {
                                cboExpiryDateCI.SelectedIndex = 0;
                            }
                        }
                    }
                }
                _expiryDateIndexChange = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Populate Strike Price based on selected Exchange
        /// </summary>
        /// <param name="Exchange">Exchange</param>
        /// <param name="InstrumentType">instrument Type</param>
        /// <param name="ElementObject_StrikePrice">Strike Price</param>
        private void PopulateStrikePrice(string Exchange, string InstrumentType, string ElementObject_StrikePrice)
        {
            // Exceptions are swallowed, for example a missing _hashTableDate key or a non-numeric
            // strike. _strikePriceIndexChange then stays false.
            try
            {
                InstrumentType = SetInstrumentType(InstrumentType);
                _strikePriceIndexChange = false;
                cboStrikePriceCI.Items.Clear();
                double douStrikePrice;

                List<string> luStrikePrice = null;
                // With no expiry selected, the method returns with an empty combo and the flag
                // still false.
                if (string.IsNullOrEmpty(cboExpiryDateCI.Text)) return;
                // The raw expiry is found through the trimmed display text, so PopulateExpiryDate
                // must have filled _hashTableDate first.
                luStrikePrice = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "StrikePrice", txtSymbolCI.Text, _hashTableDate[(cboExpiryDateCI.Text.Trim().ToString())].ToString());

                foreach (string strData in luStrikePrice)
                {
                    // Currency exchanges CDNSE, CDBSE and MCXSX show four decimals and all others
                    // two, so "82.5" becomes "82.5000" or "82.50". Duplicates are not filtered.
                    douStrikePrice = Convert.ToDouble(strData);
                    if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE")|| Exchange.Equals("MCXSX"))
                        cboStrikePriceCI.Items.Add(douStrikePrice.ToString("0.0000"));
                    else
                        cboStrikePriceCI.Items.Add(douStrikePrice.ToString("0.00"));
                }

                // A selection is made only when ElementObject_StrikePrice parses as a number. It
                // is formatted the same way for matching, so "82.5" finds "82.50". A non-numeric
                // value leaves nothing selected.
                if (cboStrikePriceCI.Items.Count > 0)
                {
                    double strikePrice;
                    if (IsNumber(ElementObject_StrikePrice, out strikePrice))
                    {
                        int index = 0;

                        if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE") || Exchange.Equals("MCXSX"))
                            index = cboStrikePriceCI.Items.IndexOf(strikePrice.ToString("0.0000"));
                        else
                            index = cboStrikePriceCI.Items.IndexOf(strikePrice.ToString("0.00"));

                        if (index > -1)
                        {
                            cboStrikePriceCI.SelectedIndex = index;
                        }
                        else
                        {
                            cboStrikePriceCI.SelectedIndex = 0;
                        }
                    }
                }
                _strikePriceIndexChange = true;
            }
            catch
            {
                //Do Nothing.
            }
        }
        /// <summary>
        /// Populate Optiom Type Based on Selected Exchange
        /// </summary>
        /// <param name="Exchange">Exchange</param>
        /// <param name="InstrumentType">instrument Type</param>
        /// <param name="ElementObject_OPTIONTYPE">Option Type</param>
        private void PopulateOptionType(string Exchange, string InstrumentType, string ElementObject_OPTIONTYPE)
        {
            // There is no try/catch here, so lookup errors reach the caller. The query uses the
            // displayed expiry and strike texts.
            InstrumentType = SetInstrumentType(InstrumentType);
            _optionTypeIndexChange = false;
            cboOptTypeCI.Items.Clear();
            List<string> luOptionType = LookUpService.GetDistictOptionType(Exchange, InstrumentType.ToString(), "OptionType", txtSymbolCI.Text, cboExpiryDateCI.Text, cboStrikePriceCI.Text);
            // A null list returns early with an empty combo and _optionTypeIndexChange left false.
            if (luOptionType == null) return;
            foreach (string strData in luOptionType)
            {
                cboOptTypeCI.Items.Add(strData);
            }
            // A single option type is selected automatically. Otherwise the requested type is
            // selected by IndexOf, which gives -1 and so no selection when it is absent.
            if (luOptionType.Count == 1)
            {
                cboOptTypeCI.SelectedIndex = 0;
            }
            else
            {
                cboOptTypeCI.SelectedIndex = cboOptTypeCI.Items.IndexOf(ElementObject_OPTIONTYPE);
            }
            _optionTypeIndexChange = true;
        }

        /// <summary>
        /// Clears all the fields based on user input.
        /// </summary>
        /// <param name="CallFrom">Call From Enum Input</param>
        /// <param name="IsSymbolClear">Symbol clear flag</param>

        private void ClearFields(enumControlName CallFrom, bool IsSymbolClear)
        {
            // Runs under _lockObj. The strike price text is cleared first for every case,
            // including the cases that clear nothing else.
            lock (_lockObj)
            {
                cboStrikePriceCI.Text = "";

                try
                {
                    switch (CallFrom)
                    {
                        // The Exchange and InstrumentType cases clear the same fields and also
                        // reset every baseline. The symbol is cleared only when IsSymbolClear is
                        // true.
                        case enumControlName.Exchange:
                            txtCodeCI.Text = string.Empty;
                            txtInstrNameCI.Text = string.Empty;
                            txtISINNo.Text = string.Empty;
                            if (IsSymbolClear == true)
                            {
                                txtSymbolCI.Text = string.Empty;
                            }
                            txtSeriesSI.Text = string.Empty;
                            cboExpiryDateCI.Items.Clear();
                            cboStrikePriceCI.Items.Clear();
                            cboOptTypeCI.Items.Clear();

                            _currentCode = string.Empty;
                            _currentInstrumentName = string.Empty;
                            _CurrentSeries = string.Empty;
                            _currentISINNo = string.Empty;
                            _currentSymbol = string.Empty;
                            _CurrentStrikePrice = string.Empty;
                            break;

                        case enumControlName.InstrumentType:
                            txtCodeCI.Text = string.Empty;
                            txtInstrNameCI.Text = string.Empty;
                            txtISINNo.Text = string.Empty;
                            if (IsSymbolClear == true)
                            {
                                txtSymbolCI.Text = string.Empty;
                            }
                            txtSeriesSI.Text = string.Empty;
                            cboExpiryDateCI.Items.Clear();
                            cboStrikePriceCI.Items.Clear();
                            cboOptTypeCI.Items.Clear();

                            _currentCode = string.Empty;
                            _currentInstrumentName = string.Empty;
                            _CurrentSeries = string.Empty;
                            _currentISINNo = string.Empty;
                            _currentSymbol = string.Empty;
                            _CurrentStrikePrice = string.Empty;
                            break;

                        // The Code, ISINNo and Symbol cases clear code, ISIN, symbol, series and
                        // the three combos but keep the baselines. The Code case leaves the
                        // instrument name untouched.
                        case enumControlName.Code:
                            txtCodeCI.Text = string.Empty;

                            txtISINNo.Text = string.Empty;
                            txtSymbolCI.Text = string.Empty;
                            txtSeriesSI.Text = string.Empty;
                            cboExpiryDateCI.Items.Clear();
                            cboStrikePriceCI.Items.Clear();
                            cboOptTypeCI.Items.Clear();
                            break;

                        // The InstrumentName case clears the same set as Code plus the instrument
                        // name.
                        case enumControlName.InstrumentName:
                            txtInstrNameCI.Text = string.Empty;

                            txtCodeCI.Text = string.Empty;
                            txtISINNo.Text = string.Empty;
                            txtSymbolCI.Text = string.Empty;
                            txtSeriesSI.Text = string.Empty;
                            cboExpiryDateCI.Items.Clear();
                            cboStrikePriceCI.Items.Clear();
                            cboOptTypeCI.Items.Clear();
                            break;

                        case enumControlName.ISINNo:
                            txtCodeCI.Text = string.Empty;
                            txtISINNo.Text = string.Empty;
                            txtSymbolCI.Text = string.Empty;
                            txtSeriesSI.Text = string.Empty;
                            cboExpiryDateCI.Items.Clear();
                            cboStrikePriceCI.Items.Clear();
                            cboOptTypeCI.Items.Clear();
                            break;
                        case enumControlName.Symbol:
                            txtCodeCI.Text = string.Empty;
                            txtISINNo.Text = string.Empty;
                            txtSymbolCI.Text = string.Empty;
                            txtSeriesSI.Text = string.Empty;
                            cboExpiryDateCI.Items.Clear();
                            cboStrikePriceCI.Items.Clear();
                            cboOptTypeCI.Items.Clear();
                            break;
                        // The Series case clears only the series. The expiry, strike and
                        // option-type cases clear nothing beyond the strike text set above.
                        case enumControlName.Series:
                            txtSeriesSI.Text = string.Empty;
                            break;
                        case enumControlName.ExpiryDate:
                            break;
                        case enumControlName.StrikePrice:
                            break;
                        case enumControlName.OptionType:
                            break;
                    }
                    // Every case ends by calling BindData with all-empty arguments. The text
                    // changes above also fire the TextChanged handlers, which call ClearBindData
                    // if _isToolBarCleared is false.
                    BindData("", "", "", "", "", "", "", "", "");
                }
                catch
                { 
                }
            }
        }

        /// <summary>
        /// Display Captions
        /// </summary>
        private void DisplayText()
        {
            // Uses _lockObjCap, a separate lock from ClearFields' _lockObj. The trimmed texts of
            // the eight selectors are passed to SetCaption.
            lock (_lockObjCap)
            {
                SetCaption(cboExchangeCI.Text.Trim(), cboInstrTypeCI.Text.ToString().Trim(), txtInstrNameCI.Text.ToString().Trim(), txtSymbolCI.Text.ToString().Trim(),
                  txtSeriesSI.Text.ToString().Trim(), cboExpiryDateCI.Text.ToString().Trim(), cboStrikePriceCI.Text.ToString().Trim(),
                   cboOptTypeCI.Text.ToString().Trim());
            }
        }
        /// <summary>
        /// BInd the Instrument combobox..
        /// </summary>
        private void BindInstrument()
        {
            try
            {
                // The flag stays false while DataSource changes, so
                // EnableDisableOnInstrumentTypeChange does nothing during rebinding. If an
                // exception is logged, the flag stays false.
                _InstrumentTypeIndexChange = false;

                // MCX, NCDEX, the currency exchanges, and the auction/OFSNSE group each bind a
                // fixed list name. All other exchanges fall through to the default list.
                if (cboExchangeCI.Text.Equals("MCX"))
                {
                    cboInstrTypeCI.DataSource = ListService.GetListValue("ComContractInfoInstrument");
                }
                else if (cboExchangeCI.Text.Equals("NCDEX"))
                {
                    cboInstrTypeCI.DataSource = ListService.GetListValue("ComdtyContractInfoInstrument");
                }
                else if (cboExchangeCI.Text.Equals("CDBSE") || cboExchangeCI.Text.Equals("CDNSE") || cboExchangeCI.Text.Equals("MCXSX"))
                {
                    cboInstrTypeCI.DataSource = ListService.GetListValue("CurContractInfoInstrument");
                }
                else if (cboExchangeCI.Text.Equals("BSEAU") || cboExchangeCI.Text.Equals("NSEAU") ||cboExchangeCI.Text.Equals("OFSNSE"))
                {
                        cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForEquity");
                }
                else
                {
                    cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrument");
                    // The default list can be replaced by later checks, and the last matching
                    // check wins. For example, NSE with neither FONSE nor NSE in the dealer's
                    // exchange list ends with the derivative list.
                    if(cboExchangeCI.Text.Equals("NSE") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                    {
                        cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForEquity");
                    }
                    if (cboExchangeCI.Text.Equals("BSE") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
                    {
                        cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForEquity");
                    }
                    if (cboExchangeCI.Text.Equals("NSE") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForDerivative");
                    }
                    if (cboExchangeCI.Text.Equals("BSE") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForDerivative");
                    }
                }
                 _InstrumentTypeIndexChange = true;
            }
            catch (Exception objEx)
            {
                ErrorLogger.HandleError("BindInstrument", objEx, strMessageString);
            }
        }
        /// <summary>
        /// Handle Design of Form based on Exchange..
        /// </summary>
        private void EnableDisableOnExchangeChange()
        {
            try
            {
                // The type list is rebound first, so the "FUTURES" text set below refers to the
                // new list.
                BindInstrument();

                // MCX and NCDEX force FUTURES, disable strike, option type and series, and leave
                // the expiry combo's Enabled state as it was.
                if (cboExchangeCI.Text.Equals("MCX"))
                {
                    cboInstrTypeCI.Enabled = true;
                    txtInstrNameCI.Enabled = true;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    txtInstrNameCI.Text = string.Empty;
                    cboInstrTypeCI.Text = "FUTURES";
                    txtSeriesSI.Enabled = false;
                }
                else if (cboExchangeCI.Text.Equals("NCDEX"))
                {
                    cboInstrTypeCI.Enabled = true;
                    txtInstrNameCI.Enabled = true;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    txtInstrNameCI.Text = string.Empty;
                    txtSeriesSI.Enabled = false;
                    cboInstrTypeCI.Text = "FUTURES";
                }
                else if (cboExchangeCI.Text.Equals("MCXSX"))
                {
                    // MCXSX is the same as MCX and NCDEX except that the instrument name box is
                    // disabled.
                    cboInstrTypeCI.Enabled = true;
                    txtInstrNameCI.Enabled = false;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    txtInstrNameCI.Text = string.Empty;
                    txtSeriesSI.Enabled = false;
                    cboInstrTypeCI.Text = "FUTURES";
                }
                else if (cboExchangeCI.Text.Equals("CDNSE"))
                {
                    // CDNSE and CDBSE also enable the expiry combo explicitly.
                    cboInstrTypeCI.Enabled = true;
                    txtInstrNameCI.Enabled = true;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    cboExpiryDateCI.Enabled = true;
                    txtInstrNameCI.Text = string.Empty;
                    txtSeriesSI.Enabled = false;
                    cboInstrTypeCI.Text = "FUTURES";
                }
                else if (cboExchangeCI.Text.Equals("CDBSE"))
                {
                    cboInstrTypeCI.Enabled = true;
                    txtInstrNameCI.Enabled = true;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    cboExpiryDateCI.Enabled = true;
                    txtInstrNameCI.Text = string.Empty;
                    txtSeriesSI.Enabled = false;
                    cboInstrTypeCI.Text = "FUTURES";
                }  
                else
                {
                    // Other exchanges start with only type and series enabled. The current type
                    // text then widens this: FUTURES enables name and expiry, and OPTIONS also
                    // enables strike and option type.
                    cboInstrTypeCI.Enabled = true;
                    txtInstrNameCI.Enabled = false;
                    cboStrikePriceCI.Enabled = false;
                    cboOptTypeCI.Enabled = false;
                    cboExpiryDateCI.Enabled = false;
                    txtSeriesSI.Enabled = true;
                    if (cboInstrTypeCI.Text.Equals("FUTURES"))
                    {
                        txtInstrNameCI.Enabled = true;
                        cboExpiryDateCI.Enabled = true;
                        cboStrikePriceCI.Enabled = false;
                        cboOptTypeCI.Enabled = false;
                        txtSeriesSI.Enabled = false;
                    }
                    else if (cboInstrTypeCI.Text.Equals("OPTIONS"))
                    {
                        txtInstrNameCI.Enabled = true;
                        cboExpiryDateCI.Enabled = true;
                        cboStrikePriceCI.Enabled = true;
                        cboOptTypeCI.Enabled = true;
                        txtSeriesSI.Enabled = false;
                    }
                }
            }
            catch (Exception objEx)
            {
                ErrorLogger.HandleError("EnableDisableOnExchangeChange", objEx, strMessageString);
            }
        }
        /// <summary>
        /// Handle Design of Form based on InstrumentType
        /// </summary>
        private void EnableDisableOnInstrumentTypeChange()
        {
            // Does nothing while BindInstrument is rebinding the type list.
            if (_InstrumentTypeIndexChange)
            {
                try
                {
                    // Visibility, the symbol width and the control positions are restored to the
                    // default layout first. Only the EQUITY branch changes them again.
                    cboStrikePriceCI.Visible = true;
                    cboExpiryDateCI.Visible = true;
                    cboOptTypeCI.Visible = true;

                    label9.Visible = true;
                    label10.Visible = true;
                    label11.Visible = true;

                    txtSymbolCI.Width = 179;

                    label12.Location = new System.Drawing.Point(431, -2);
                    label14.Location = new System.Drawing.Point(484, -2);
                    txtSeriesSI.Location = new System.Drawing.Point(428, 11);
                    txtISINNo.Location = new System.Drawing.Point(470, 11);

                    lblMarketType.Location = new System.Drawing.Point(758, 12);

                    // Compares the selected item with fixed type names. A null SelectedItem throws
                    // here, and the exception is logged.
                    if (cboInstrTypeCI.SelectedItem.Equals("OPTIONS"))
                    {
                        txtInstrNameCI.Enabled = true;
                        cboStrikePriceCI.Enabled = true;
                        cboExpiryDateCI.Enabled = true;
                        cboOptTypeCI.Enabled = true;
                        txtSeriesSI.Enabled = false;
                        txtISINNo.Enabled = false;
                    }
                    else if (cboInstrTypeCI.SelectedItem.Equals("FUTURES"))
                    {
                        txtInstrNameCI.Enabled = true;
                        cboStrikePriceCI.Enabled = false;
                        cboExpiryDateCI.Enabled = true;
                        cboOptTypeCI.Enabled = false;
                        txtSeriesSI.Enabled = false;
                        txtISINNo.Enabled = false;
                    }
                    else if (cboInstrTypeCI.SelectedItem.Equals("EQUITY"))
                    {
                        txtInstrNameCI.Enabled = false;

                        // EQUITY hides the three derivative combos and their labels, widens the
                        // symbol box and moves series, ISIN and market type into the freed space.
                        cboStrikePriceCI.Visible = false;
                        cboExpiryDateCI.Visible = false;
                        cboOptTypeCI.Visible = false;

                        label9.Visible = false;
                        label10.Visible = false;
                        label11.Visible = false;

                        txtSymbolCI.Width = 260;

                        label12.Location = new System.Drawing.Point(510, -2);
                        label14.Location = new System.Drawing.Point(560, -2);
                        txtSeriesSI.Location = new System.Drawing.Point(509, 11);
                        txtISINNo.Location = new System.Drawing.Point(550, 11);

                        lblMarketType.Location = new System.Drawing.Point(630, 12);

                        txtSeriesSI.Enabled = true;
                        txtISINNo.Enabled = true;
                        // For OFSNSE the ISIN box is disabled again after being enabled just
                        // above.
                        if (cboExchangeCI.Text.Equals("OFSNSE"))
                        {
                            txtISINNo.Enabled = false;
                        }
                        else
                        {
                            txtISINNo.Enabled = true;
                        }
                        
                    }
                    else if (cboInstrTypeCI.SelectedItem.Equals("SPREAD"))
                    {
                        txtInstrNameCI.Enabled = true;
                        cboStrikePriceCI.Enabled = false;
                        cboExpiryDateCI.Enabled = true;
                        cboOptTypeCI.Enabled = false;
                        txtSeriesSI.Enabled = false;
                        txtISINNo.Enabled = false;
                    }
                    else if (cboInstrTypeCI.SelectedItem.Equals("SPOT"))
                    {
                        txtInstrNameCI.Enabled = true;
                        cboStrikePriceCI.Enabled = false;
                        cboExpiryDateCI.Enabled = false;
                        cboOptTypeCI.Enabled = false;
                        txtSeriesSI.Enabled = false;
                        txtISINNo.Enabled = false;
                    }
                    else if (cboInstrTypeCI.SelectedItem.ToString().Equals("COM") || cboInstrTypeCI.SelectedItem.ToString().Equals("COMDTY"))
                    {
                        txtInstrNameCI.Enabled = true;
                        cboStrikePriceCI.Enabled = false;
                        cboExpiryDateCI.Enabled = false;
                        cboOptTypeCI.Enabled = false;
                        txtSeriesSI.Enabled = false;
                        txtISINNo.Enabled = false;
                    }

                    // The instrument name baseline is reset to the current text, so
                    // txtInstrNameCI_TextChanged does not treat it as a user change.
                    _currentInstrumentName = txtInstrNameCI.Text.Trim();
                }
                catch (Exception objEx)
                {
                    ErrorLogger.HandleError("EnableDisableOnInstrumentTypeChange", objEx, strMessageString);
                }
            }
        }
        #region TextBox Code Events

        /// <summary>
        /// StrikePrice LEave..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboStrikePriceCI_Leave(object sender, EventArgs e)
        {
            try
            {
                // Runs only when the text differs from the last accepted strike price. A numeric
                // entry is normalised to the list format, so "100" on NSE finds "100.00". A value
                // not in the list selects the first item.
                if (!cboStrikePriceCI.Text.Trim().Equals(_CurrentStrikePrice))
                {
                    double doudatavalue;
                    if (cboStrikePriceCI.Items.Count > 0 && IsNumber(cboStrikePriceCI.Text.Trim(), out doudatavalue))
                    {
                        int index = 0;
                        if (cboExchangeCI.Text.Equals("CDNSE") || cboExchangeCI.Text.Equals("CDBSE") || cboExchangeCI.Text.Equals("MCXSX"))
                            index = cboStrikePriceCI.Items.IndexOf(doudatavalue.ToString("0.0000"));
                        else
                            index = cboStrikePriceCI.Items.IndexOf(doudatavalue.ToString("0.00"));

                        if (index > -1)
                        {
                            cboStrikePriceCI.SelectedIndex = index;
                        }
                        else
                        {
                            cboStrikePriceCI.SelectedIndex = 0;
                        }
                    }
                   // The baseline is updated even when the text is non-numeric or the list is
                   // empty.
                   _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
                }
            }
            catch
            {
                //Do Nothing.
            }
        }

        /// <summary>
        /// Symbol TExt chanbe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSymbolCI_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The uppercased text is compared with the baseline. While bound data is present,
                // any difference clears the baseline, the picture and the ISIN.
                if (!txtSymbolCI.Text.ToUpper().Equals(_currentSymbol))
                {
                    if (!_isToolBarCleared)
                    {
                        //Instrument Symbol has changed...
                        //Clear all data...
                        {
                            _currentSymbol = "";
                            ClearBindData();
                            // Clearing the ISIN fires txtISINNo_TextChanged, but ClearBindData has
                            // already set _isToolBarCleared, so that handler does nothing.
                            txtISINNo.Text = string.Empty; 
                        }
                    }
                }
            }
            catch
            {
                //Do Nothing.
            }
        }
       
        /// <summary>
        /// ISIN No test change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtISINNo_TextChanged(object sender, EventArgs e)
        {
            // Mirror of the symbol handler: an ISIN change clears the picture and the symbol. It
            // has no try/catch.
            if (!txtISINNo.Text.ToUpper().Equals(_currentISINNo))
            {
                if (!_isToolBarCleared)
                {
                    //Instrument Symbol has changed...
                    //Clear all data...
                    {
                        _currentISINNo = "";
                        ClearBindData();
                        txtSymbolCI.Text = string.Empty; 
                    }
                }
            }
        }

        /// <summary>
        /// Code TextBox Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCodeCI_TextChanged(object sender, EventArgs e)
        {
            // A code change clears its baseline and the picture. It leaves the other fields as
            // they are.
            if (!txtCodeCI.Text.ToUpper().Equals(_currentCode))
            {
                if (!_isToolBarCleared)
                {
                    //Instrument Symbol has changed...
                    //Clear all data...
                    {
                        _currentCode = "";
                        ClearBindData();
                    }
                }
            }
        }

        /// <summary>
        /// Instrument NAme
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtInstrNameCI_TextChanged(object sender, EventArgs e)
        {
            // An instrument name change clears its baseline and the picture.
            if (!txtInstrNameCI.Text.ToUpper().Equals(_currentInstrumentName))
            {
                if (!_isToolBarCleared)
                {
                    //Instrument Symbol has changed...
                    //Clear all data...
                    {
                        _currentInstrumentName = "";
                        ClearBindData();
                    }
                }
            }
        }

        /// <summary>
        /// A series change clears its baseline and the picture once, while bound data is present.
        /// </summary>
        private void txtSeriesSI_TextChanged(object sender, EventArgs e)
        {

            if (!txtSeriesSI.Text.ToUpper().Equals(_CurrentSeries))
            {
                if (!_isToolBarCleared)
                {
                    //Instrument Symbol has changed...
                    //Clear all data...
                    {
                        _CurrentSeries = "";
                        ClearBindData();
                    }
                }
            }
        }

        #endregion TextBox Code Events
        /// <summary>
        /// ClearBindData
        /// </summary>
        private void ClearBindData()
        {
            // The flag is set first so the field handlers stop clearing again. The current title
            // is saved in HeaderText before the generic title replaces it, so a second call saves
            // the generic title.
            _isToolBarCleared = true;
            HeaderText = Text;
            Text = "Market Picture";
            BindData("", "", "","", "", "", "", "", "");
        }

        /// <summary>
        /// Add scrip to Market Picture window.
        /// </summary>
        /// <param name="sourceName">Name of the window from which this method is called.</param>
        /// <param name="scripCode">opendInterest as scripCode for Expiry watch.</param>
        /// <param name="Umc">UnderlyingMarketCap as Umc for Expiry watch.</param>
        /// <param name="shortName">Instrument SymbolName of selected row from UI.</param>
        /// <param name="longName">Index Name.</param>
        
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            try
            {
                // Runs only when the main form's security toolbar holds a lookup object. A parent
                // that is not MainForm throws, and the exception is swallowed.
                if (((MainForm)MdiParent).securityToolbar1.LookUpObject != null)
                {
                    // The ISIN box is emptied before it is passed on, so
                    // SecurityInformationDataSingleInstance receives an empty ISIN. The picture
                    // and best buy/sell views are cleared first.
                    txtISINNo.Text = "";
                    _marketPictureView.ClearData();
                    _bestBuySell.ClearData();
                    
                    string instrumentType = ((MainForm)MdiParent).securityToolbar1.LookUpObject.GetFieldValue("InstrumentGroup").ToString();
                    string symbol = ((MainForm)MdiParent).securityToolbar1.LookUpObject.GetFieldValue("ShortName").ToString();

                    // Type and symbol come from the toolbar's lookup object (InstrumentGroup and
                    // ShortName). Umc is passed in the code position, and the last argument is
                    // true.
                    SecurityInformationDataSingleInstance(sourceName, instrumentType, Umc,
                        txtISINNo.Text, symbol, "", null, null, null, null,true);
                    
                    txtSymbolCI.Focus();
                }
            }
            catch 
            {
                // Do nothing.
            }
        }
        /// <summary>
        /// Records the type shown when the combo gains focus.
        /// </summary>
        private void cboInstrTypeCI_Enter(object sender, EventArgs e)
        {
            InstName = cboInstrTypeCI.Text;            
        }

        /// <summary>
        /// Selects the whole symbol on entry so typing replaces it.
        /// </summary>
        private void txtSymbolCI_Enter(object sender, EventArgs e)
        {
            txtSymbolCI.SelectAll();
        }

    }
}
