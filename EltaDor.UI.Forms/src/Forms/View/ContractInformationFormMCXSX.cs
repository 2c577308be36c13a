/*
 * Shows contract details for one MCXSX futures contract in a fixed dialog. The symbol box drives
 * it: Tab, handled in PreviewKeyDown, or AddScrip from outside, calls
 * SecurityInformationDataSingleInstance. That method queries LookUpService, fills the value
 * labels, rebuilds the expiry list and the table that maps shown dates back to raw ones, and
 * returns whether a record was found. Choosing an expiry runs the same lookup again with the
 * mapped date. The shared _expiryDateIndexChange flag must be false while the lookup selects
 * expiry items itself, and cached symbol and name values stop an unchanged Tab from repeating the
 * lookup.
 */
#region USING DIRECTIVES

using EltaDor.UI.Forms.Base;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;

#endregion USING DIRECTIVES

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Class to display the Contract Information Item
    /// </summary>
    internal class ContractInformationFormMCXSX : BaseForm, ICustomize, ISecurityToolbar
    {
        #region FIELDS

        /// <summary>
        /// Tested by the four mouse-click handlers, which act only when it is false and then set it
        /// back to true.
        /// </summary>
        bool _isTabPressed = true;
        /// <summary>
        /// The symbol as cached on leaving the box or on Tab, compared without regard to case in
        /// PreviewKeyDown. It starts empty, so the first Tab on a non-blank symbol always looks it
        /// up.
        /// </summary>
        private string _currentSymbol = string.Empty;
        /// <summary>
        /// True lets a user's expiry choice start a lookup. PreviewKeyDown clears it before a load,
        /// and only a load that finds a record, or leaving the symbol box, sets it back.
        /// </summary>
        private bool _expiryDateIndexChange = true;
        /// <summary>
        /// Key: an expiry as shown in the combo; value: the raw date string from GetDistictValues
        /// for that item.
        /// </summary>
        private Hashtable _hashTableDate = new Hashtable();
        /// <summary>
        /// Cached with the symbol when the symbol box is left. Both must match the boxes for a
        /// later Tab to skip the lookup.
        /// </summary>
        private string _currentInstrumentName = string.Empty;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Intialises the Contract Information Form
        /// </summary>
        public ContractInformationFormMCXSX()
        {
            //to initialise all UI components
            InitializeComponent();
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Clears the fields.
        /// </summary>
        private void ClearFields()
        {
            // Blanks the three text boxes and most value labels, then empties the expiry combo.
            // The exchange and type combos keep their Load values. The currency, numerator,
            // denominator, initial margin, spread benefit, information and date labels are not
            // touched.
            txtCodeCI.Text = string.Empty;
            txtInstrNameCI.Text = string.Empty;
            txtSymbolCI.Text = string.Empty;
            lblSecurityNameValue.Text = string.Empty;
            lblMarketLotValue.Text = string.Empty;
            lblPriceTickValue.Text = string.Empty;
            lblRangeValue.Text = string.Empty;
            lblExposureMarginValue.Text = string.Empty;
            lblAdditionalMarginValue.Text = string.Empty;
            lblULAssetValue.Text = string.Empty;
            lblPriceQuotationValue.Text = string.Empty;
            lblQtyUnitValue.Text = string.Empty;
            lblDeliveryUnitValue.Text = string.Empty;
            lblMaturityValue.Text = string.Empty;
            lblMaxOrderValue.Text = string.Empty;
            lblExpMultiplierValue.Text = string.Empty;
            lblMaxSizeValue.Text = string.Empty;
            //clear the items from combobox
            for (int index = cboExpiryDateCI.Items.Count - 1; index >= 0; index--)
            {
                // Removed from the end so the indices still to be visited stay valid while items
                // go.
                cboExpiryDateCI.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Retrieves the security information data and displays the corresponding values
        /// </summary>
        /// <param name="Exchange">The exchange.</param>
        /// <param name="InstrumentType">The instrument type.</param>
        /// <param name="ScripCode">The scrip code.</param>
        /// <param name="Symbol">The symbol.</param>
        /// <param name="InstrumentName">The instrument name.</param>
        /// <param name="ExpiryDate">The expiry date.</param>
        /// <param name="StrikePrice">The strike price.</param>
        /// <param name="OptionType">The option type.</param>
        /// <param name="OnLoad">Whether the call happens while loading a new symbol.</param>
        private bool SecurityInformationDataSingleInstance(string Exchange, string InstrumentType, string ScripCode, string Symbol,
            string InstrumentName, string ExpiryDate, string StrikePrice, string OptionType, bool OnLoad)
        {
            // Index to select in the expiry combo; it changes only inside the FUT/OPT branch.
            int index = 0;
            char[] token;
            // OnLoad false is the expiry-change path. There the inputs arrive as the combos show
            // them and are cut down to the forms the lookup takes.
            if (!OnLoad)
            {
                if (InstrumentType != null && InstrumentType.Trim().Length > 0)
                {
                    // Only the first letter of the type is passed on, for example FUTURES becomes
                    // F.
                    InstrumentType = InstrumentType.Substring(0, 1);
                }
                if (StrikePrice != null && StrikePrice.Trim().Length > 0)
                {
                    token = new char[] { '.' };
                    // Keeps the part before the decimal point, so 1250.00 becomes 1250. A value
                    // with no point is returned unchanged.
                    StrikePrice = StrikePrice.Split(token)[0].ToString();
                }
                // The count is tested, not the key, so an empty table leaves ExpiryDate as the
                // shown text.
                if (_hashTableDate.Count > 0)
                {
                    // Combo items hold dates in display form, so the selected text is mapped back
                    // through the table to the raw value the lookup expects. The table is filled
                    // only by this method, keyed by the ddMMMyyyy form; a text with no entry gives
                    // null here, and ToString on it throws.
                    ExpiryDate = _hashTableDate[ExpiryDate].ToString();
                }
            }
            else
            {
                // A new symbol is being loaded, so the date table from the previous symbol no
                // longer applies.
                _hashTableDate.Clear();
            }

            //get the record for the given exchange, symbol, scripCode,                                                                             
            //instrumenttype, instrumentname, expirtydate, strikeprice and optiontype                                                               
            ExternalFields objExternalFields = null;
            // MCX and NCDEX are looked up by exchange, type, code, symbol and expiry only. Other
            // exchanges also pass instrument name, strike and option type.
            if (Exchange.Equals("MCX") || Exchange.Equals("NCDEX"))
            {
                if (InstrumentType.StartsWith("F"))
                {
                    // Empty strings go in the two slots after Symbol, and null in the instrument
                    // name, strike and option type slots.
                    objExternalFields = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, "", "", null, ExpiryDate, null, null, true);
                }
                else
                {
                    objExternalFields = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, "", "", null, ExpiryDate, null, null, true);
                }
            }
            else
            {
                // MCXSX, the only exchange Load puts in the combo, is neither MCX nor NCDEX, so
                // lookups started from the dialog's own handlers take this branch.
                objExternalFields = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, null, null, InstrumentName, ExpiryDate, StrikePrice, OptionType, true);
            }

            // A null record means no contract matched. Every value field is blanked and false
            // returned, so the caller can clear the input that led to the miss.
            if (objExternalFields != null)
            {
                #region Sets Values To All Control

                // Each field is cast to string and then ToString is called. A null field makes
                // ToString throw; the event handlers log that, and AddScrip lets it through.
                cboExchangeCI.SelectedItem = ((string)objExternalFields.GetFieldValue("EXCHANGE")).ToString();
                cboInstrTypeCI.SelectedItem = ((string)objExternalFields.GetFieldValue("INSTRUMENTTYPE")).ToString();
                // For MCX and NCDEX the instrument type shown is always FUTURES, whatever the
                // record holds. This must stay after the assignment above so it wins.
                if (Exchange.Equals("MCX") || Exchange.Equals("NCDEX"))
                {
                    cboInstrTypeCI.SelectedItem = "FUTURES";
                }
                // The fields from here down are copied as text; only the two dates further on are
                // parsed.
                lblSecurityNameValue.Text = ((string)objExternalFields.GetFieldValue("ScripName")).ToString();
                lblPriceTickValue.Text = ((string)objExternalFields.GetFieldValue("PriceTick")).ToString();
                // Factor and unit are joined without a separator, so 1 and KG give 1KG.
                lblPriceQuotationValue.Text = ((string)objExternalFields.GetFieldValue("PriceQuoteFactor")).ToString() +
                    ((string)objExternalFields.GetFieldValue("PriceQuoteUnit")).ToString();
                lblULAssetValue.Text = ((string)objExternalFields.GetFieldValue("AssetName")).ToString();
                lblDeliveryUnitValue.Text = ((string)objExternalFields.GetFieldValue("TradingUnit")).ToString();
                // TradingUnitFactor fills the quantity unit label, while TradingUnit above fills
                // the delivery unit label.
                lblQtyUnitValue.Text = ((string)objExternalFields.GetFieldValue("TradingUnitFactor")).ToString();

                lblTradingCurrencyValue.Text = ((string)objExternalFields.GetFieldValue("TradingCurrency")).ToString();
                // Both currency labels show the TradingCurrency field.
                lblSettingCurrencyValue.Text = ((string)objExternalFields.GetFieldValue("TradingCurrency")).ToString();


                // Numerators and denominators are shown as read; nothing here divides them.
                lblPriceNumeratorvalue.Text = ((string)objExternalFields.GetFieldValue("PriceNumerator")).ToString();
                lblPriceDenominatorValue.Text = ((string)objExternalFields.GetFieldValue("PriceDenominator")).ToString();
                lblGeneralNumeratorValue.Text = ((string)objExternalFields.GetFieldValue("GeneralNumerator")).ToString();
                lblGeneralDenominatorvalue.Text = ((string)objExternalFields.GetFieldValue("GeneralDemominator")).ToString();

                // The buy and sell multipliers and the spread benefit flag are shown as read.
                lblIntialBuyMarginValue.Text = ((string)objExternalFields.GetFieldValue("BuyInitialMarginMultiplier")).ToString();
                lblInitialsellMarginValue.Text = ((string)objExternalFields.GetFieldValue("SellInitialMarginMultiplier")).ToString();
                lblIMSpreadBenefitValue.Text = ((string)objExternalFields.GetFieldValue("InitialMarginSpreadBenefitflag")).ToString();

                lblULAssetValue.Text = ((string)objExternalFields.GetFieldValue("AssetName")).ToString();
                lblPriceQuotationValue.Text = ((string)objExternalFields.GetFieldValue("PriceQuoteFactor")).ToString() +
                    ((string)objExternalFields.GetFieldValue("PriceQuoteUnit")).ToString();
                // MaxSingleTransactionQuantity goes to the size label; MaxSingleTransactionValue,
                // below, goes to the order label.
                lblMaxSizeValue.Text = ((string)objExternalFields.GetFieldValue("MaxSingleTransactionQuantity")).ToString();
                // Company name and issue start and maturity dates are shown as raw text, without
                // date formatting.
                lblInformationValue.Text = ((string)objExternalFields.GetFieldValue("CompanyName")).ToString();
                lblStartDateValue.Text = ((string)objExternalFields.GetFieldValue("IssueStartDate")).ToString();
                lblEndDateValue.Text = ((string)objExternalFields.GetFieldValue("IssueMaturityDate")).ToString();
                // A value of -1 is displayed as unlimited; any other value is shown as it is,
                // including an empty one.
                if (((string)objExternalFields.GetFieldValue("MaxSingleTransactionValue")).ToString() == "-1")
                { lblMaxOrderValue.Text = "unlimited"; }
                else { lblMaxOrderValue.Text = ((string)objExternalFields.GetFieldValue("MaxSingleTransactionValue")).ToString(); }
                lblMarketLotValue.Text = ((string)objExternalFields.GetFieldValue("LOTSIZE")).ToString();
                // An empty lot size is shown as 0.00 so the cell is never blank.
                if (lblMarketLotValue.Text == "")
                {
                    lblMarketLotValue.Text = "0.00";
                }
                // Shown as low - high, so 100 and 120 give "100 - 120".
                lblRangeValue.Text = ((string)objExternalFields.GetFieldValue("LowPriceRange")).ToString() +
                    " - " + ((string)objExternalFields.GetFieldValue("HighPriceRange")).ToString();
                lblExpMultiplierValue.Text = ((string)objExternalFields.GetFieldValue("ExposureMultiplier")).ToString();
                // Same rule as lot size: an empty multiplier is shown as 0.00.
                if (lblExpMultiplierValue.Text.Equals(string.Empty))
                {
                    lblExpMultiplierValue.Text = "0.00";
                }
                // Convert.ToDateTime throws FormatException on text it cannot parse. The event
                // handlers catch and log that; AddScrip does not, so the exception leaves
                // AddScrip.
                DateTime dtMaturity = Convert.ToDateTime(((string)objExternalFields.GetFieldValue("EXPIRYDATE")).ToString());
                dtMaturity.ToString("dd/MM/yyyy");

                DateTime dtInterestPayment;
                // Parsed only when non-blank after trimming, so a blank payment date does not
                // throw; a non-blank one that cannot be parsed does.
                if (((string)objExternalFields.GetFieldValue("INTERESTPAYMENTDATE")).ToString().Trim().Length > 0)
                {
                    dtInterestPayment = Convert.ToDateTime(((string)objExternalFields.GetFieldValue("INTERESTPAYMENTDATE")).ToString());
                    dtInterestPayment.ToString("dd/MM/yyyy");
                }
                // The symbol box now holds the record's ShortName in place of what was typed. The
                // later Tab comparison and the expiry query both use this value.
                txtSymbolCI.Text = ((string)objExternalFields.GetFieldValue("ShortName")).ToString();


                // The Token field is what the code box shows.
                txtCodeCI.Text = ((string)objExternalFields.GetFieldValue("Token")).ToString();

                txtInstrNameCI.Text = ((string)objExternalFields.GetFieldValue("InstrumentName")).ToString();
                // The parameter is overwritten with the record's instrument name. The FUT/OPT
                // filter below checks this value, not the caller's.
                InstrumentName = ((string)objExternalFields.GetFieldValue("InstrumentName")).ToString();
                cboExpiryDateCI.Items.Clear();
                lblAdditionalMarginValue.Text = ((string)objExternalFields.GetFieldValue("ADDITIONALMARGIN")).ToString();
                // Both empty and 0 are shown as 0.00 %. Any other value is shown without a percent
                // sign.
                if (lblAdditionalMarginValue.Text == "" || lblAdditionalMarginValue.Text == "0")
                {
                    lblAdditionalMarginValue.Text = "0.00 %";
                }
                // Same rule as additional margin: empty or 0 becomes 0.00 %, and 5 stays 5 with no
                // percent sign.
                lblExposureMarginValue.Text = ((string)objExternalFields.GetFieldValue("EXPOSUREMARGIN")).ToString();
                if (lblExposureMarginValue.Text == "" || lblExposureMarginValue.Text == "0")
                {
                    lblExposureMarginValue.Text = "0.00 %";
                }

                // Uses the symbol text just set from ShortName, so this call must stay after that
                // assignment; moving it earlier would query with whatever the user typed.
                List<string> expiaryDateGot = EltaDor.Framework.Services.LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "ExpiryDate", txtSymbolCI.Text, null, -1);

                if (InstrumentName != null)
                {
                    // Cleared here on both paths, so after a found record the table holds only
                    // that record's dates.
                    _hashTableDate.Clear();

                    // A null list adds no items, so the combo stays empty and the maturity label
                    // ends up blank.
                    if (expiaryDateGot != null)
                    {
                        string availableExpiry;

                        // The add and the selection run once per listed date, so the selection is
                        // redone after each addition. For example, with dates D1 then D2 and
                        // record expiry D2, the first pass finds no D2 and selects index 0; the
                        // second selects index 1.
                        foreach (string expiryDateName in expiaryDateGot)
                        {
                            // The raw string is converted to ddMMMyyyy for display, and the raw
                            // form is kept as the table value.
                            availableExpiry = DateFormatUtility.ConvertRequiredDateFmt(expiryDateName, "ddMMMyyyy", false);
                            // Expiry dates are listed only when the instrument name contains FUT
                            // or OPT; for any other name the combo stays empty and the maturity
                            // label ends up blank.
                            if (InstrumentName.Contains("FUT") || InstrumentName.Contains("OPT"))
                            {
                                // Two raw strings that convert to the same text give one item; the
                                // first raw string seen is the one mapped.
                                if (!cboExpiryDateCI.Items.Contains(availableExpiry))
                                {
                                    cboExpiryDateCI.Items.Add(availableExpiry);

                                    if (!_hashTableDate.Contains(expiryDateName))
                                    {
                                        // Maps the display form, for example 25JAN2024, to the raw
                                        // string from the lookup. The guard tests the raw string
                                        // while the key is the display form, so the Items.Contains
                                        // check above is what keeps duplicate keys out.
                                        _hashTableDate.Add(availableExpiry, expiryDateName);
                                    }
                                }

                                // Selecting an index below raises SelectedIndexChanged, whose
                                // handler calls this method again. Clearing the flag first keeps
                                // that handler from starting a nested lookup while the list is
                                // still being filled; it is set back to true once filling is done.
                                _expiryDateIndexChange = false;
                                // The record's own expiry is put through the same conversion as
                                // the list items so IndexOf can match it. When it is not in the
                                // list, the first date is selected instead.
                                index = cboExpiryDateCI.Items.IndexOf(DateFormatUtility.ConvertRequiredDateFmt(((string)objExternalFields.GetFieldValue("EXPIRYDATE")).ToString(), "ddMMMyyyy", false));
                                if (index > -1)
                                {
                                    cboExpiryDateCI.SelectedIndex = index;
                                }
                                else
                                {
                                    // Index 0 exists at this point, because this pass has already
                                    // added or found an item.
                                    cboExpiryDateCI.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                }

                // Restores the flag so later expiry choices by the user trigger a fresh lookup
                // again.
                _expiryDateIndexChange = true;
                // Taken from the combo after selection, so the maturity label always shows the
                // display form of the date.
                lblMaturityValue.Text = cboExpiryDateCI.Text;

                // True tells the caller a record was found, whether or not any expiry was listed.
                return true;


                #endregion Sets Values To All Control
            }
            else
            {
                // Besides the value labels, the symbol, code and instrument name boxes are
                // blanked. The currency, numerator, denominator, initial margin, spread benefit,
                // information and date labels keep the last record's text.
                lblSecurityNameValue.Text = string.Empty;
                lblPriceTickValue.Text = string.Empty;
                lblMarketLotValue.Text = string.Empty;
                lblRangeValue.Text = string.Empty;
                lblULAssetValue.Text = string.Empty;
                lblPriceQuotationValue.Text = string.Empty;
                lblQtyUnitValue.Text = string.Empty;
                lblDeliveryUnitValue.Text = string.Empty;
                lblMaturityValue.Text = string.Empty;
                lblMaxOrderValue.Text = string.Empty;
                lblMaxSizeValue.Text = string.Empty;
                lblExposureMarginValue.Text = string.Empty;
                lblAdditionalMarginValue.Text = string.Empty;
                lblExpMultiplierValue.Text = string.Empty;
                txtSymbolCI.Text = string.Empty;
                txtCodeCI.Text = string.Empty;
                txtInstrNameCI.Text = string.Empty;
                cboExpiryDateCI.Items.Clear();
                cboExpiryDateCI.Text = string.Empty;

                // False makes each caller blank the box that led to the miss: the symbol box on
                // Tab, the instrument name box on an expiry change.
                return false;
            }
        }

        /// <summary>
        /// Handles the Load event of the ContractInformationForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ContractInformationFormForMCXSX_Load(object sender, EventArgs e)
        {
            //Sets the default value to the combobox
            cboExchangeCI.Items.Add("MCXSX");
            // The combos use DropDownList style, so the only selectable values are the ones added
            // here: MCXSX and FUTURES.
            cboExchangeCI.SelectedIndex = cboExchangeCI.Items.IndexOf("MCXSX");
            // FUTURES is the only item added to the type combo, so with it selected the handlers
            // send the lookup the letter F.
            cboInstrTypeCI.Items.Add("FUTURES");
            cboInstrTypeCI.SelectedIndex = cboInstrTypeCI.Items.IndexOf("FUTURES");
            // Disabled, so the user cannot type an instrument name. Its text is set only by
            // lookups, and emptied by ClearFields, a miss, or a failed expiry lookup.
            txtInstrNameCI.Enabled = false;
            // Applies the theme after the combo defaults are set.
            ApplyTheam(this.Name, Application.OpenForms);
        }

        /// <summary>
        /// Handles the Leave event of the text box for symbol.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtSymbolCI_Leave(object sender, EventArgs e)
        {
            try
            {
                // These cached values are what PreviewKeyDown compares against to decide whether a
                // new lookup is needed.
                _currentSymbol = txtSymbolCI.Text.Trim();
                // Cached together with the symbol, so a later Tab skips the lookup only when
                // neither box has changed.
                _currentInstrumentName = txtInstrNameCI.Text.Trim();
                // PreviewKeyDown clears the flag, and a lookup that finds nothing leaves it
                // cleared. Leaving the box turns it back on, so a later expiry choice looks up
                // again.
                _expiryDateIndexChange = true;
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("txtSymbolCI_Leave " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the text box for symbol.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void txtSymbolCI_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Tab)
                {
                    // Clears the dialog when Tab is pressed with an empty symbol.
                    if (string.IsNullOrEmpty(txtSymbolCI.Text))
                    {
                        // ClearFields also empties the symbol box, so the cached symbol set just
                        // below becomes empty too.
                        ClearFields();
                    }
                    // Cached on Tab only: any other key is seen here before it changes the text,
                    // so caching then would make PreviewKeyDown skip the lookup of an edited symbol.
                    _currentSymbol = txtSymbolCI.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("txtSymbolCI_KeyDown " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles the MouseClick event of the ExpiryDateCI control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void cboExpiryDateCI_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The flag starts true, so this branch runs only after something else sets it
                // false. Once taken, it sets the flag back to true.
                if ((_isTabPressed == false) && txtInstrNameCI.Text.Equals(string.Empty))
                {
                    _isTabPressed = true;
                    cboExpiryDateCI.Focus();

                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboExpiryDateCI_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Customizes the specified customize do.
        /// </summary>
        /// <param name="customizeDO">The customize do.</param>
        public void Customize(CustomizeDO customizeDO)
        {
            // The passed object is not used; customization is looked up by form name.
            formCustomize(this.Name, false);
        }

        /// <summary>
        /// GetColors and GetFonts have empty bodies, so calling them changes nothing.
        /// </summary>
        public void GetColors()
        { }

        public void GetFonts()
        { }

        /// <summary>
        /// Adds the scrip.
        /// </summary>
        /// <param name="sourceName">Name of the source.</param>
        /// <param name="scripCode">The scrip code.</param>
        /// <param name="Umc">The unique market code of the scrip.</param>
        /// <param name="shortName">Short name of the scrip.</param>
        /// <param name="longName">Long name of the scrip.</param>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            string instrumentType = "";
            // The type comes from the lookup service by source and Umc, not from the dialog's type
            // combo. Umc is then passed on as the scrip code and shortName as the symbol.
            instrumentType = EltaDor.Framework.Services.LookUpService.GetInstrumentType(sourceName, Umc);
            // Only futures types (first letter F) and type O are loaded; any other instrument type
            // is ignored and the dialog is left unchanged.
            if (instrumentType.StartsWith("F") || instrumentType.Equals("O"))
            {
                // The instrument type is passed in the instrument name slot as well. OnLoad is
                // true, so the date table is rebuilt.
                SecurityInformationDataSingleInstance(sourceName, instrumentType, Umc, shortName, instrumentType, null, null, null, true);
            }
        }

        /// <summary>
        /// Saves the workspace details.
        /// </summary>
        /// <returns></returns>
        public Hashtable SaveWorkspaceDetails()
        {

            // Only Top and Left are read back, through Convert.ToInt32, so their values need only
            // be convertible to int.
            Hashtable parameter = new Hashtable();
            // TitleBar is saved but LoadWorkspaceDetails reads back only Top and Left.
            parameter.Add("TitleBar", this.FormBorderStyle);
            parameter.Add("Top", this.Top);
            parameter.Add("Left", this.Left);

            return parameter;
        }

        /// <summary>
        /// Loads the workspace details.
        /// </summary>
        /// <param name="wspTable">The WSP table.</param>
        /// <param name="mainFormInstance">The main form instance.</param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Attached to the main form before it is shown.
            this.MdiParent = mainFormInstance;
            // The form is shown before the saved position is applied. CenterParent is applied when
            // the form is shown, so setting Top and Left first would be overridden.
            this.Show();
            // Each key is optional; a missing key leaves that coordinate where showing the form
            // put it.
            if (wspTable.ContainsKey("Top"))
                this.Top = Convert.ToInt32(wspTable["Top"]);
            if (wspTable.ContainsKey("Left"))
                this.Left = Convert.ToInt32(wspTable["Left"]);
        }

        #endregion METHODS

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboExpiryDateCI control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboExpiryDateCI_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // False while this form is filling the combo itself, so only user choices reach
                // the lookup.
                if (_expiryDateIndexChange)
                {
                    // The label is updated before the lookup, so it shows the choice even when the
                    // lookup finds nothing.
                    lblMaturityValue.Text = cboExpiryDateCI.Text;

                    string instrumentname = txtInstrNameCI.Text.Trim();
                    // Needs both a type and an expiry that are not blank; an empty expiry combo,
                    // as after a miss, stops here.
                    if (cboInstrTypeCI.Text.Trim().Length != 0 && cboExpiryDateCI.Text.Trim().Length != 0)
                    {
                        // Only futures types trigger a lookup on expiry change; other types just
                        // update the maturity label.
                        if (cboInstrTypeCI.Text.Substring(0, 1).Equals("F"))
                        {
                            // Passes the expiry as shown, with no scrip code. OnLoad false keeps
                            // the date table, so the shown text can be mapped back to its raw
                            // date.
                            bool isValidSecurity = SecurityInformationDataSingleInstance(cboExchangeCI.Text,
                                cboInstrTypeCI.Text.Substring(0, 1), null, txtSymbolCI.Text, instrumentname, cboExpiryDateCI.Text.Trim().ToString(), null, null, false);
                            // A failed lookup clears the instrument name, so the next Tab in the
                            // symbol box no longer matches the cached name and forces a fresh
                            // load.
                            if (isValidSecurity == false)
                            {
                                txtInstrNameCI.Text = string.Empty;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboExpiryDateCI_SelectedIndexChanged " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the txtSymbolCI control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void txtSymbolCI_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // Handled in PreviewKeyDown because Tab moves focus and would not arrive as an
                // ordinary KeyDown.
                if (e.KeyCode == Keys.Tab)
                {
                    // A blank symbol skips the lookup and falls through to ClearFields below.
                    if (txtSymbolCI.Text.Trim().Length != 0)
                    {
                        // The box is upper-case only and disabled for typing, so this is the name
                        // from the last lookup or empty.
                        string instrumentname = txtInstrNameCI.Text.Trim();

                        // A lookup runs only when the symbol or instrument name differs, ignoring
                        // case, from the values cached when the symbol box was last left. Tabbing
                        // out again without edits does not query the lookup service again.
                        if (_currentSymbol == null || _currentSymbol.Trim().Length <= 0
                            || !txtSymbolCI.Text.ToUpper().Equals(_currentSymbol.ToUpper())
                            || _currentInstrumentName == null || _currentInstrumentName.Trim().Length <= 0
                            || !txtInstrNameCI.Text.ToUpper().Equals(_currentInstrumentName.ToUpper()))
                        {
                            // Set before the load so the selections it makes in the expiry combo
                            // do not start a second lookup; the load sets it back to true when it
                            // finds a record.
                            _expiryDateIndexChange = false;

                            // Exchange and type letter come from the combos, MCXSX and F with the
                            // Load defaults. No code or expiry is passed, so the expiry list
                            // selects the record's own expiry when it is listed.
                            bool isValidSecurity = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text.Substring(0, 1),
                                null, txtSymbolCI.Text, instrumentname, null, null, null, true);
                            if (isValidSecurity == false)
                            {
                                // A symbol with no matching contract is wiped so the stale text is
                                // not taken as valid.
                                txtSymbolCI.Text = string.Empty;
                                
                            }
                        }
                    }
                    else
                    {
                        // Tab on a blank symbol resets the whole dialog.
                        ClearFields();
                    }
                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("txtSymbolCI_PreviewKeyDown " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles the MouseClick event of the ExchangeCI control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void cboExchangeCI_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Same pattern as the expiry combo: acts only when the flag is false and the
                // instrument name is empty, then sets the flag back and focuses the control.
                if ((_isTabPressed == false) && txtInstrNameCI.Text.Equals(string.Empty))
                {
                    _isTabPressed = true;
                    cboExchangeCI.Focus();

                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboExchangeCI_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles the MouseClick event of the cboInstrTypeCI control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void cboInstrTypeCI_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if ((_isTabPressed == false) && txtInstrNameCI.Text.Equals(string.Empty))
                {
                    _isTabPressed = true;
                    cboInstrTypeCI.Focus();

                }
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("cboInstrTypeCI_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }

        private void txtSymbolCI_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Same pattern as the combo handlers; the Focus after the if runs on every click.
                if ((_isTabPressed == false) && txtInstrNameCI.Text.Equals(string.Empty))
                {
                    _isTabPressed = true;
                    txtSymbolCI.Focus();

                }
                // Focus is given on every click, whether or not the branch above ran.
                txtSymbolCI.Focus();
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("txtSymbolCI_MouseClick " + ex.Message + " : " + ex.StackTrace);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; the base class then disposes the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblExchCF = new System.Windows.Forms.Label();
            this.lblMaxSizeValue = new System.Windows.Forms.Label();
            this.lblExpMultiplierValue = new System.Windows.Forms.Label();
            this.lblQtyUnitValue = new System.Windows.Forms.Label();
            this.lblULAssetValue = new System.Windows.Forms.Label();
            this.lblMarketLotValue = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMaturityValue = new System.Windows.Forms.Label();
            this.lblMaturityCI = new System.Windows.Forms.Label();
            this.lblMaxOrderCI = new System.Windows.Forms.Label();
            this.lblIMSpreadBenefit = new System.Windows.Forms.Label();
            this.lblIMSpreadBenefitValue = new System.Windows.Forms.Label();
            this.lblMaxOrderValue = new System.Windows.Forms.Label();
            this.lblExpMultiplierCI = new System.Windows.Forms.Label();
            this.lblMaxSizeCI = new System.Windows.Forms.Label();
            this.lblSettingCurrency = new System.Windows.Forms.Label();
            this.lblSettingCurrencyValue = new System.Windows.Forms.Label();
            this.lblTradingCurrency = new System.Windows.Forms.Label();
            this.lblTradingCurrencyValue = new System.Windows.Forms.Label();
            this.lblPriceNumerator = new System.Windows.Forms.Label();
            this.lblPriceNumeratorvalue = new System.Windows.Forms.Label();
            this.lblPriceDenominator = new System.Windows.Forms.Label();
            this.lblPriceDenominatorValue = new System.Windows.Forms.Label();
            this.lblGeneralDenominator = new System.Windows.Forms.Label();
            this.lblGeneralDenominatorvalue = new System.Windows.Forms.Label();
            this.lblGeneralNumerator = new System.Windows.Forms.Label();
            this.lblGeneralNumeratorValue = new System.Windows.Forms.Label();
            this.lblinitialBuyMargin = new System.Windows.Forms.Label();
            this.lblintialSellMargin = new System.Windows.Forms.Label();
            this.lblIntialBuyMarginValue = new System.Windows.Forms.Label();
            this.lblInitialsellMarginValue = new System.Windows.Forms.Label();
            this.grpContract = new System.Windows.Forms.GroupBox();
            this.lblRangeValue = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPriceTickValue = new System.Windows.Forms.Label();
            this.lblDeliveryUnitValue = new System.Windows.Forms.Label();
            this.lblPriceQuotationValue = new System.Windows.Forms.Label();
            this.lblULAssetCI = new System.Windows.Forms.Label();
            this.lblDeliveryUnitCI = new System.Windows.Forms.Label();
            this.lblPriceQuotationCI = new System.Windows.Forms.Label();
            this.lblRangeCI = new System.Windows.Forms.Label();
            this.lblPriceTickCI = new System.Windows.Forms.Label();
            this.lblQtyUnitCI = new System.Windows.Forms.Label();
            this.lblAdditionalMargin = new System.Windows.Forms.Label();
            this.lblAdditionalMarginValue = new System.Windows.Forms.Label();
            this.lblExposureMargin = new System.Windows.Forms.Label();
            this.lblExposureMarginValue = new System.Windows.Forms.Label();
            this.lblMarketLotCI = new System.Windows.Forms.Label();
            this.cboExchangeCI = new System.Windows.Forms.ComboBox();
            this.cboInstrTypeCI = new System.Windows.Forms.ComboBox();
            this.cboExpiryDateCI = new System.Windows.Forms.ComboBox();
            this.txtCodeCI = new System.Windows.Forms.TextBox();
            this.lblExpiryDateCI = new System.Windows.Forms.Label();
            this.lblSymbolCI = new System.Windows.Forms.Label();
            this.lblInstrumentNameCI = new System.Windows.Forms.Label();
            this.lblCodeCI = new System.Windows.Forms.Label();
            this.lbllblInstrumentTypeCI = new System.Windows.Forms.Label();
            this.txtInstrNameCI = new System.Windows.Forms.TextBox();
            this.txtSymbolCI = new System.Windows.Forms.TextBox();
            this.titleBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpContractInformation = new System.Windows.Forms.GroupBox();
            this.ctxtMenuContractInformation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblSecurityNameValue = new System.Windows.Forms.Label();
            this.lblSecurityNameCI = new System.Windows.Forms.Label();
            this.lblInformation = new System.Windows.Forms.Label();
            this.lblInformationValue = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblStartDateValue = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblEndDateValue = new System.Windows.Forms.Label();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpContract.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.grpContractInformation.SuspendLayout();
            this.ctxtMenuContractInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblExchCF
            // 
            this.lblExchCF.AutoSize = true;
            this.lblExchCF.Location = new System.Drawing.Point(12, 9);
            this.lblExchCF.Name = "lblExchCF";
            this.lblExchCF.Size = new System.Drawing.Size(55, 13);
            this.lblExchCF.TabIndex = 26;
            this.lblExchCF.Text = "&Exchange";
            // 
            // lblMaxSizeValue
            // 
            this.lblMaxSizeValue.AutoSize = true;
            this.lblMaxSizeValue.Location = new System.Drawing.Point(107, 19);
            this.lblMaxSizeValue.Name = "lblMaxSizeValue";
            this.lblMaxSizeValue.Size = new System.Drawing.Size(0, 13);
            this.lblMaxSizeValue.TabIndex = 31;
            // 
            // lblExpMultiplierValue
            // 
            this.lblExpMultiplierValue.AutoSize = true;
            this.lblExpMultiplierValue.Location = new System.Drawing.Point(646, 1);
            this.lblExpMultiplierValue.Name = "lblExpMultiplierValue";
            this.lblExpMultiplierValue.Size = new System.Drawing.Size(0, 13);
            this.lblExpMultiplierValue.TabIndex = 33;
            // 
            // lblQtyUnitValue
            // 
            this.lblQtyUnitValue.AutoSize = true;
            this.lblQtyUnitValue.Location = new System.Drawing.Point(452, 26);
            this.lblQtyUnitValue.Name = "lblQtyUnitValue";
            this.lblQtyUnitValue.Size = new System.Drawing.Size(0, 13);
            this.lblQtyUnitValue.TabIndex = 38;
            // 
            // lblULAssetValue
            // 
            this.lblULAssetValue.AutoSize = true;
            this.lblULAssetValue.Location = new System.Drawing.Point(275, 26);
            this.lblULAssetValue.Name = "lblULAssetValue";
            this.lblULAssetValue.Size = new System.Drawing.Size(0, 13);
            this.lblULAssetValue.TabIndex = 36;
            // 
            // lblMarketLotValue
            // 
            this.lblMarketLotValue.AutoSize = true;
            this.lblMarketLotValue.Location = new System.Drawing.Point(112, 1);
            this.lblMarketLotValue.Name = "lblMarketLotValue";
            this.lblMarketLotValue.Size = new System.Drawing.Size(0, 13);
            this.lblMarketLotValue.TabIndex = 31;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.82474F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.17526F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel2.Controls.Add(this.lblMaturityValue, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblMaturityCI, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblMaxOrderCI, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblIMSpreadBenefit, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblIMSpreadBenefitValue, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblMaxOrderValue, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblExpMultiplierCI, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblExpMultiplierValue, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblMaxSizeCI, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblMaxSizeValue, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblSettingCurrency, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblSettingCurrencyValue, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblTradingCurrency, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblTradingCurrencyValue, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblPriceNumerator, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblPriceNumeratorvalue, 7, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblPriceDenominator, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblPriceDenominatorValue, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblGeneralDenominator, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblGeneralDenominatorvalue, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblGeneralNumerator, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblGeneralNumeratorValue, 5, 2);
            this.tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55.55556F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(732, 67);
            this.tableLayoutPanel2.TabIndex = 34;
            // 
            // lblMaturityValue
            // 
            this.lblMaturityValue.AutoSize = true;
            this.lblMaturityValue.Location = new System.Drawing.Point(107, 1);
            this.lblMaturityValue.Name = "lblMaturityValue";
            this.lblMaturityValue.Size = new System.Drawing.Size(0, 13);
            this.lblMaturityValue.TabIndex = 27;
            // 
            // lblMaturityCI
            // 
            this.lblMaturityCI.AutoSize = true;
            this.lblMaturityCI.Location = new System.Drawing.Point(4, 1);
            this.lblMaturityCI.Name = "lblMaturityCI";
            this.lblMaturityCI.Size = new System.Drawing.Size(50, 13);
            this.lblMaturityCI.TabIndex = 14;
            this.lblMaturityCI.Text = "Maturity  ";
            // 
            // lblMaxOrderCI
            // 
            this.lblMaxOrderCI.AutoSize = true;
            this.lblMaxOrderCI.Location = new System.Drawing.Point(174, 1);
            this.lblMaxOrderCI.Name = "lblMaxOrderCI";
            this.lblMaxOrderCI.Size = new System.Drawing.Size(89, 13);
            this.lblMaxOrderCI.TabIndex = 26;
            this.lblMaxOrderCI.Text = "Max Order Value ";
            // 
            // lblIMSpreadBenefit
            // 
            this.lblIMSpreadBenefit.AutoSize = true;
            this.lblIMSpreadBenefit.Location = new System.Drawing.Point(334, 1);
            this.lblIMSpreadBenefit.Name = "lblIMSpreadBenefit";
            this.lblIMSpreadBenefit.Size = new System.Drawing.Size(86, 13);
            this.lblIMSpreadBenefit.TabIndex = 43;
            this.lblIMSpreadBenefit.Text = "IMSpreadBenefit";
            // 
            // lblIMSpreadBenefitValue
            // 
            this.lblIMSpreadBenefitValue.AutoSize = true;
            this.lblIMSpreadBenefitValue.Location = new System.Drawing.Point(445, 1);
            this.lblIMSpreadBenefitValue.Name = "lblIMSpreadBenefitValue";
            this.lblIMSpreadBenefitValue.Size = new System.Drawing.Size(0, 13);
            this.lblIMSpreadBenefitValue.TabIndex = 52;
            // 
            // lblMaxOrderValue
            // 
            this.lblMaxOrderValue.AutoSize = true;
            this.lblMaxOrderValue.Location = new System.Drawing.Point(272, 1);
            this.lblMaxOrderValue.Name = "lblMaxOrderValue";
            this.lblMaxOrderValue.Size = new System.Drawing.Size(0, 13);
            this.lblMaxOrderValue.TabIndex = 32;
            // 
            // lblExpMultiplierCI
            // 
            this.lblExpMultiplierCI.AutoSize = true;
            this.lblExpMultiplierCI.Location = new System.Drawing.Point(519, 1);
            this.lblExpMultiplierCI.Name = "lblExpMultiplierCI";
            this.lblExpMultiplierCI.Size = new System.Drawing.Size(72, 13);
            this.lblExpMultiplierCI.TabIndex = 20;
            this.lblExpMultiplierCI.Text = "Exp.Multiplier ";
            // 
            // lblMaxSizeCI
            // 
            this.lblMaxSizeCI.AutoSize = true;
            this.lblMaxSizeCI.Location = new System.Drawing.Point(4, 19);
            this.lblMaxSizeCI.Name = "lblMaxSizeCI";
            this.lblMaxSizeCI.Size = new System.Drawing.Size(82, 13);
            this.lblMaxSizeCI.TabIndex = 24;
            this.lblMaxSizeCI.Text = "Max Order Size ";
            // 
            // lblSettingCurrency
            // 
            this.lblSettingCurrency.AutoSize = true;
            this.lblSettingCurrency.Location = new System.Drawing.Point(174, 19);
            this.lblSettingCurrency.Name = "lblSettingCurrency";
            this.lblSettingCurrency.Size = new System.Drawing.Size(82, 13);
            this.lblSettingCurrency.TabIndex = 34;
            this.lblSettingCurrency.Text = "SettingCurrency";
            // 
            // lblSettingCurrencyValue
            // 
            this.lblSettingCurrencyValue.AutoSize = true;
            this.lblSettingCurrencyValue.Location = new System.Drawing.Point(272, 19);
            this.lblSettingCurrencyValue.Name = "lblSettingCurrencyValue";
            this.lblSettingCurrencyValue.Size = new System.Drawing.Size(0, 13);
            this.lblSettingCurrencyValue.TabIndex = 45;
            // 
            // lblTradingCurrency
            // 
            this.lblTradingCurrency.AutoSize = true;
            this.lblTradingCurrency.Location = new System.Drawing.Point(334, 19);
            this.lblTradingCurrency.Name = "lblTradingCurrency";
            this.lblTradingCurrency.Size = new System.Drawing.Size(85, 13);
            this.lblTradingCurrency.TabIndex = 38;
            this.lblTradingCurrency.Text = "TradingCurrency";
            // 
            // lblTradingCurrencyValue
            // 
            this.lblTradingCurrencyValue.AutoSize = true;
            this.lblTradingCurrencyValue.Location = new System.Drawing.Point(445, 19);
            this.lblTradingCurrencyValue.Name = "lblTradingCurrencyValue";
            this.lblTradingCurrencyValue.Size = new System.Drawing.Size(0, 13);
            this.lblTradingCurrencyValue.TabIndex = 44;
            // 
            // lblPriceNumerator
            // 
            this.lblPriceNumerator.AutoSize = true;
            this.lblPriceNumerator.Location = new System.Drawing.Point(519, 19);
            this.lblPriceNumerator.Name = "lblPriceNumerator";
            this.lblPriceNumerator.Size = new System.Drawing.Size(80, 13);
            this.lblPriceNumerator.TabIndex = 36;
            this.lblPriceNumerator.Text = "PriceNumerator";
            // 
            // lblPriceNumeratorvalue
            // 
            this.lblPriceNumeratorvalue.AutoSize = true;
            this.lblPriceNumeratorvalue.Location = new System.Drawing.Point(646, 19);
            this.lblPriceNumeratorvalue.Name = "lblPriceNumeratorvalue";
            this.lblPriceNumeratorvalue.Size = new System.Drawing.Size(0, 13);
            this.lblPriceNumeratorvalue.TabIndex = 46;
            // 
            // lblPriceDenominator
            // 
            this.lblPriceDenominator.AutoSize = true;
            this.lblPriceDenominator.Location = new System.Drawing.Point(4, 41);
            this.lblPriceDenominator.Name = "lblPriceDenominator";
            this.lblPriceDenominator.Size = new System.Drawing.Size(91, 13);
            this.lblPriceDenominator.TabIndex = 37;
            this.lblPriceDenominator.Text = "PriceDenominator";
            // 
            // lblPriceDenominatorValue
            // 
            this.lblPriceDenominatorValue.AutoSize = true;
            this.lblPriceDenominatorValue.Location = new System.Drawing.Point(107, 41);
            this.lblPriceDenominatorValue.Name = "lblPriceDenominatorValue";
            this.lblPriceDenominatorValue.Size = new System.Drawing.Size(0, 13);
            this.lblPriceDenominatorValue.TabIndex = 47;
            // 
            // lblGeneralDenominator
            // 
            this.lblGeneralDenominator.AutoSize = true;
            this.lblGeneralDenominator.Location = new System.Drawing.Point(174, 41);
            this.lblGeneralDenominator.Name = "lblGeneralDenominator";
            this.lblGeneralDenominator.Size = new System.Drawing.Size(86, 25);
            this.lblGeneralDenominator.TabIndex = 40;
            this.lblGeneralDenominator.Text = "GeneralDenominator";
            // 
            // lblGeneralDenominatorvalue
            // 
            this.lblGeneralDenominatorvalue.AutoSize = true;
            this.lblGeneralDenominatorvalue.Location = new System.Drawing.Point(272, 41);
            this.lblGeneralDenominatorvalue.Name = "lblGeneralDenominatorvalue";
            this.lblGeneralDenominatorvalue.Size = new System.Drawing.Size(0, 13);
            this.lblGeneralDenominatorvalue.TabIndex = 49;
            // 
            // lblGeneralNumerator
            // 
            this.lblGeneralNumerator.AutoSize = true;
            this.lblGeneralNumerator.Location = new System.Drawing.Point(334, 41);
            this.lblGeneralNumerator.Name = "lblGeneralNumerator";
            this.lblGeneralNumerator.Size = new System.Drawing.Size(93, 13);
            this.lblGeneralNumerator.TabIndex = 39;
            this.lblGeneralNumerator.Text = "GeneralNumerator";
            // 
            // lblGeneralNumeratorValue
            // 
            this.lblGeneralNumeratorValue.AutoSize = true;
            this.lblGeneralNumeratorValue.Location = new System.Drawing.Point(445, 41);
            this.lblGeneralNumeratorValue.Name = "lblGeneralNumeratorValue";
            this.lblGeneralNumeratorValue.Size = new System.Drawing.Size(0, 13);
            this.lblGeneralNumeratorValue.TabIndex = 48;
            // 
            // lblinitialBuyMargin
            // 
            this.lblinitialBuyMargin.AutoSize = true;
            this.lblinitialBuyMargin.Location = new System.Drawing.Point(174, 51);
            this.lblinitialBuyMargin.Name = "lblinitialBuyMargin";
            this.lblinitialBuyMargin.Size = new System.Drawing.Size(81, 13);
            this.lblinitialBuyMargin.TabIndex = 41;
            this.lblinitialBuyMargin.Text = "InitialBuyMargin";
            // 
            // lblintialSellMargin
            // 
            this.lblintialSellMargin.AutoSize = true;
            this.lblintialSellMargin.Location = new System.Drawing.Point(338, 51);
            this.lblintialSellMargin.Name = "lblintialSellMargin";
            this.lblintialSellMargin.Size = new System.Drawing.Size(80, 13);
            this.lblintialSellMargin.TabIndex = 42;
            this.lblintialSellMargin.Text = "InitialSellMargin";
            // 
            // lblIntialBuyMarginValue
            // 
            this.lblIntialBuyMarginValue.AutoSize = true;
            this.lblIntialBuyMarginValue.Location = new System.Drawing.Point(275, 51);
            this.lblIntialBuyMarginValue.Name = "lblIntialBuyMarginValue";
            this.lblIntialBuyMarginValue.Size = new System.Drawing.Size(0, 13);
            this.lblIntialBuyMarginValue.TabIndex = 50;
            // 
            // lblInitialsellMarginValue
            // 
            this.lblInitialsellMarginValue.AutoSize = true;
            this.lblInitialsellMarginValue.Location = new System.Drawing.Point(452, 51);
            this.lblInitialsellMarginValue.Name = "lblInitialsellMarginValue";
            this.lblInitialsellMarginValue.Size = new System.Drawing.Size(0, 13);
            this.lblInitialsellMarginValue.TabIndex = 51;
            // 
            // grpContract
            // 
            this.grpContract.Controls.Add(this.tableLayoutPanel2);
            this.grpContract.Location = new System.Drawing.Point(8, 166);
            this.grpContract.Name = "grpContract";
            this.grpContract.Size = new System.Drawing.Size(742, 89);
            this.grpContract.TabIndex = 44;
            this.grpContract.TabStop = false;
            // 
            // lblRangeValue
            // 
            this.lblRangeValue.AutoSize = true;
            this.lblRangeValue.Location = new System.Drawing.Point(275, 1);
            this.lblRangeValue.Name = "lblRangeValue";
            this.lblRangeValue.Size = new System.Drawing.Size(0, 13);
            this.lblRangeValue.TabIndex = 33;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 8;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 63.39869F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.60131F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tableLayoutPanel3.Controls.Add(this.lblULAssetValue, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblMarketLotValue, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblRangeValue, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblPriceTickValue, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblDeliveryUnitValue, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblPriceQuotationValue, 7, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblULAssetCI, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblDeliveryUnitCI, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblPriceQuotationCI, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblRangeCI, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblPriceTickCI, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblQtyUnitCI, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblQtyUnitValue, 5, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblAdditionalMargin, 6, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblAdditionalMarginValue, 7, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblExposureMargin, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblExposureMarginValue, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblinitialBuyMargin, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblIntialBuyMarginValue, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblintialSellMargin, 4, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblInitialsellMarginValue, 5, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblMarketLotCI, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 16);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(733, 73);
            this.tableLayoutPanel3.TabIndex = 40;
            // 
            // lblPriceTickValue
            // 
            this.lblPriceTickValue.AutoSize = true;
            this.lblPriceTickValue.Location = new System.Drawing.Point(112, 26);
            this.lblPriceTickValue.Name = "lblPriceTickValue";
            this.lblPriceTickValue.Size = new System.Drawing.Size(0, 13);
            this.lblPriceTickValue.TabIndex = 32;
            // 
            // lblDeliveryUnitValue
            // 
            this.lblDeliveryUnitValue.AutoSize = true;
            this.lblDeliveryUnitValue.Location = new System.Drawing.Point(452, 1);
            this.lblDeliveryUnitValue.Name = "lblDeliveryUnitValue";
            this.lblDeliveryUnitValue.Size = new System.Drawing.Size(0, 13);
            this.lblDeliveryUnitValue.TabIndex = 35;
            // 
            // lblPriceQuotationValue
            // 
            this.lblPriceQuotationValue.AutoSize = true;
            this.lblPriceQuotationValue.Location = new System.Drawing.Point(646, 1);
            this.lblPriceQuotationValue.Name = "lblPriceQuotationValue";
            this.lblPriceQuotationValue.Size = new System.Drawing.Size(0, 13);
            this.lblPriceQuotationValue.TabIndex = 34;
            // 
            // lblULAssetCI
            // 
            this.lblULAssetCI.AutoSize = true;
            this.lblULAssetCI.Location = new System.Drawing.Point(171, 28);
            this.lblULAssetCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblULAssetCI.Name = "lblULAssetCI";
            this.lblULAssetCI.Size = new System.Drawing.Size(61, 13);
            this.lblULAssetCI.TabIndex = 22;
            this.lblULAssetCI.Text = "U/L Asset  ";
            this.lblULAssetCI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDeliveryUnitCI
            // 
            this.lblDeliveryUnitCI.AutoSize = true;
            this.lblDeliveryUnitCI.Location = new System.Drawing.Point(335, 3);
            this.lblDeliveryUnitCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblDeliveryUnitCI.Name = "lblDeliveryUnitCI";
            this.lblDeliveryUnitCI.Size = new System.Drawing.Size(85, 13);
            this.lblDeliveryUnitCI.TabIndex = 30;
            this.lblDeliveryUnitCI.Text = "Delivery Unit      ";
            this.lblDeliveryUnitCI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPriceQuotationCI
            // 
            this.lblPriceQuotationCI.AutoSize = true;
            this.lblPriceQuotationCI.Location = new System.Drawing.Point(519, 3);
            this.lblPriceQuotationCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblPriceQuotationCI.Name = "lblPriceQuotationCI";
            this.lblPriceQuotationCI.Size = new System.Drawing.Size(83, 13);
            this.lblPriceQuotationCI.TabIndex = 28;
            this.lblPriceQuotationCI.Text = "Price Quotation ";
            this.lblPriceQuotationCI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRangeCI
            // 
            this.lblRangeCI.AutoSize = true;
            this.lblRangeCI.Location = new System.Drawing.Point(171, 3);
            this.lblRangeCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblRangeCI.Name = "lblRangeCI";
            this.lblRangeCI.Size = new System.Drawing.Size(45, 13);
            this.lblRangeCI.TabIndex = 24;
            this.lblRangeCI.Text = "Range  ";
            this.lblRangeCI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPriceTickCI
            // 
            this.lblPriceTickCI.AutoSize = true;
            this.lblPriceTickCI.Location = new System.Drawing.Point(1, 28);
            this.lblPriceTickCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblPriceTickCI.Name = "lblPriceTickCI";
            this.lblPriceTickCI.Size = new System.Drawing.Size(58, 13);
            this.lblPriceTickCI.TabIndex = 20;
            this.lblPriceTickCI.Text = "Price Tick ";
            this.lblPriceTickCI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblQtyUnitCI
            // 
            this.lblQtyUnitCI.AutoSize = true;
            this.lblQtyUnitCI.Location = new System.Drawing.Point(335, 28);
            this.lblQtyUnitCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblQtyUnitCI.Name = "lblQtyUnitCI";
            this.lblQtyUnitCI.Size = new System.Drawing.Size(74, 13);
            this.lblQtyUnitCI.TabIndex = 26;
            this.lblQtyUnitCI.Text = "Quantity Unit  ";
            this.lblQtyUnitCI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAdditionalMargin
            // 
            this.lblAdditionalMargin.AutoSize = true;
            this.lblAdditionalMargin.Location = new System.Drawing.Point(519, 28);
            this.lblAdditionalMargin.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblAdditionalMargin.Name = "lblAdditionalMargin";
            this.lblAdditionalMargin.Size = new System.Drawing.Size(88, 13);
            this.lblAdditionalMargin.TabIndex = 39;
            this.lblAdditionalMargin.Text = "Additional Margin";
            // 
            // lblAdditionalMarginValue
            // 
            this.lblAdditionalMarginValue.AutoSize = true;
            this.lblAdditionalMarginValue.Location = new System.Drawing.Point(646, 26);
            this.lblAdditionalMarginValue.Name = "lblAdditionalMarginValue";
            this.lblAdditionalMarginValue.Size = new System.Drawing.Size(0, 13);
            this.lblAdditionalMarginValue.TabIndex = 41;
            // 
            // lblExposureMargin
            // 
            this.lblExposureMargin.AutoSize = true;
            this.lblExposureMargin.Location = new System.Drawing.Point(1, 53);
            this.lblExposureMargin.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblExposureMargin.Name = "lblExposureMargin";
            this.lblExposureMargin.Size = new System.Drawing.Size(86, 13);
            this.lblExposureMargin.TabIndex = 40;
            this.lblExposureMargin.Text = "Exposure Margin";
            // 
            // lblExposureMarginValue
            // 
            this.lblExposureMarginValue.AutoSize = true;
            this.lblExposureMarginValue.Location = new System.Drawing.Point(112, 51);
            this.lblExposureMarginValue.Name = "lblExposureMarginValue";
            this.lblExposureMarginValue.Size = new System.Drawing.Size(0, 13);
            this.lblExposureMarginValue.TabIndex = 42;
            // 
            // lblMarketLotCI
            // 
            this.lblMarketLotCI.AutoSize = true;
            this.lblMarketLotCI.Location = new System.Drawing.Point(1, 3);
            this.lblMarketLotCI.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblMarketLotCI.Name = "lblMarketLotCI";
            this.lblMarketLotCI.Size = new System.Drawing.Size(64, 17);
            this.lblMarketLotCI.TabIndex = 16;
            this.lblMarketLotCI.Text = "Market Lot  ";
            this.lblMarketLotCI.UseCompatibleTextRendering = true;
            // 
            // cboExchangeCI
            // 
            this.cboExchangeCI.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboExchangeCI.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboExchangeCI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchangeCI.FormattingEnabled = true;
            this.cboExchangeCI.Location = new System.Drawing.Point(9, 29);
            this.cboExchangeCI.MaxDropDownItems = 3;
            this.cboExchangeCI.Name = "cboExchangeCI";
            this.cboExchangeCI.Size = new System.Drawing.Size(69, 21);
            this.cboExchangeCI.TabIndex = 27;
            this.cboExchangeCI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboExchangeCI_MouseClick);
            // 
            // cboInstrTypeCI
            // 
            this.cboInstrTypeCI.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboInstrTypeCI.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboInstrTypeCI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrTypeCI.FormattingEnabled = true;
            this.cboInstrTypeCI.Location = new System.Drawing.Point(81, 29);
            this.cboInstrTypeCI.Name = "cboInstrTypeCI";
            this.cboInstrTypeCI.Size = new System.Drawing.Size(76, 21);
            this.cboInstrTypeCI.TabIndex = 29;
            this.cboInstrTypeCI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboInstrTypeCI_MouseClick);
            // 
            // cboExpiryDateCI
            // 
            this.cboExpiryDateCI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiryDateCI.FormattingEnabled = true;
            this.cboExpiryDateCI.ItemHeight = 13;
            this.cboExpiryDateCI.Location = new System.Drawing.Point(410, 30);
            this.cboExpiryDateCI.Name = "cboExpiryDateCI";
            this.cboExpiryDateCI.Size = new System.Drawing.Size(88, 21);
            this.cboExpiryDateCI.TabIndex = 37;
            this.cboExpiryDateCI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboExpiryDateCI_MouseClick);
            this.cboExpiryDateCI.SelectedIndexChanged += new System.EventHandler(this.cboExpiryDateCI_SelectedIndexChanged);
            // 
            // txtCodeCI
            // 
            this.txtCodeCI.Enabled = false;
            this.txtCodeCI.Location = new System.Drawing.Point(163, 30);
            this.txtCodeCI.Name = "txtCodeCI";
            this.txtCodeCI.Size = new System.Drawing.Size(74, 20);
            this.txtCodeCI.TabIndex = 31;
            // 
            // lblExpiryDateCI
            // 
            this.lblExpiryDateCI.AutoSize = true;
            this.lblExpiryDateCI.Location = new System.Drawing.Point(418, 9);
            this.lblExpiryDateCI.Name = "lblExpiryDateCI";
            this.lblExpiryDateCI.Size = new System.Drawing.Size(61, 13);
            this.lblExpiryDateCI.TabIndex = 36;
            this.lblExpiryDateCI.Text = "Expiry &Date";
            // 
            // lblSymbolCI
            // 
            this.lblSymbolCI.AutoSize = true;
            this.lblSymbolCI.Location = new System.Drawing.Point(337, 9);
            this.lblSymbolCI.Name = "lblSymbolCI";
            this.lblSymbolCI.Size = new System.Drawing.Size(41, 13);
            this.lblSymbolCI.TabIndex = 34;
            this.lblSymbolCI.Text = "&Symbol";
            // 
            // lblInstrumentNameCI
            // 
            this.lblInstrumentNameCI.AutoSize = true;
            this.lblInstrumentNameCI.Location = new System.Drawing.Point(246, 9);
            this.lblInstrumentNameCI.Name = "lblInstrumentNameCI";
            this.lblInstrumentNameCI.Size = new System.Drawing.Size(61, 13);
            this.lblInstrumentNameCI.TabIndex = 32;
            this.lblInstrumentNameCI.Text = "Instr. &Name";
            // 
            // lblCodeCI
            // 
            this.lblCodeCI.AutoSize = true;
            this.lblCodeCI.Location = new System.Drawing.Point(173, 9);
            this.lblCodeCI.Name = "lblCodeCI";
            this.lblCodeCI.Size = new System.Drawing.Size(32, 13);
            this.lblCodeCI.TabIndex = 30;
            this.lblCodeCI.Text = "&Code";
            // 
            // lbllblInstrumentTypeCI
            // 
            this.lbllblInstrumentTypeCI.AutoSize = true;
            this.lbllblInstrumentTypeCI.Location = new System.Drawing.Point(88, 9);
            this.lbllblInstrumentTypeCI.Name = "lbllblInstrumentTypeCI";
            this.lbllblInstrumentTypeCI.Size = new System.Drawing.Size(57, 13);
            this.lbllblInstrumentTypeCI.TabIndex = 28;
            this.lbllblInstrumentTypeCI.Text = "Instr. &Type";
            // 
            // txtInstrNameCI
            // 
            this.txtInstrNameCI.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInstrNameCI.Location = new System.Drawing.Point(243, 30);
            this.txtInstrNameCI.MaxLength = 6;
            this.txtInstrNameCI.Name = "txtInstrNameCI";
            this.txtInstrNameCI.Size = new System.Drawing.Size(69, 20);
            this.txtInstrNameCI.TabIndex = 33;
            // 
            // txtSymbolCI
            // 
            this.txtSymbolCI.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbolCI.Location = new System.Drawing.Point(323, 29);
            this.txtSymbolCI.MaxLength = 10;
            this.txtSymbolCI.Name = "txtSymbolCI";
            this.txtSymbolCI.Size = new System.Drawing.Size(81, 20);
            this.txtSymbolCI.TabIndex = 35;
            this.txtSymbolCI.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSymbolCI_PreviewKeyDown);
            this.txtSymbolCI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbolCI_KeyDown);
            this.txtSymbolCI.Leave += new System.EventHandler(this.txtSymbolCI_Leave);
            this.txtSymbolCI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSymbolCI_MouseClick);
            // 
            // titleBarToolStripMenuItem
            // 
            this.titleBarToolStripMenuItem.Checked = true;
            this.titleBarToolStripMenuItem.CheckOnClick = true;
            this.titleBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.titleBarToolStripMenuItem.Name = "titleBarToolStripMenuItem";
            this.titleBarToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.titleBarToolStripMenuItem.Text = "Title Bar";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(143, 6);
            // 
            // customizeToolStripMenuItem
            // 
            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.customizeToolStripMenuItem.Text = "Customize...";
            // 
            // grpContractInformation
            // 
            this.grpContractInformation.ContextMenuStrip = this.ctxtMenuContractInformation;
            this.grpContractInformation.Controls.Add(this.tableLayoutPanel3);
            this.grpContractInformation.Location = new System.Drawing.Point(8, 68);
            this.grpContractInformation.Name = "grpContractInformation";
            this.grpContractInformation.Size = new System.Drawing.Size(742, 92);
            this.grpContractInformation.TabIndex = 43;
            this.grpContractInformation.TabStop = false;
            // 
            // ctxtMenuContractInformation
            // 
            this.ctxtMenuContractInformation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleBarToolStripMenuItem,
            this.toolStripSeparator1,
            this.customizeToolStripMenuItem});
            this.ctxtMenuContractInformation.Name = "ctxtMenuContractInformation";
            this.ctxtMenuContractInformation.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctxtMenuContractInformation.Size = new System.Drawing.Size(147, 54);
            // 
            // lblSecurityNameValue
            // 
            this.lblSecurityNameValue.AutoSize = true;
            this.lblSecurityNameValue.Location = new System.Drawing.Point(98, 57);
            this.lblSecurityNameValue.Name = "lblSecurityNameValue";
            this.lblSecurityNameValue.Size = new System.Drawing.Size(0, 13);
            this.lblSecurityNameValue.TabIndex = 45;
            // 
            // lblSecurityNameCI
            // 
            this.lblSecurityNameCI.AutoSize = true;
            this.lblSecurityNameCI.Location = new System.Drawing.Point(8, 57);
            this.lblSecurityNameCI.Name = "lblSecurityNameCI";
            this.lblSecurityNameCI.Size = new System.Drawing.Size(85, 13);
            this.lblSecurityNameCI.TabIndex = 42;
            this.lblSecurityNameCI.Text = "Security Name  :";
            // 
            // lblInformation
            // 
            this.lblInformation.AutoSize = true;
            this.lblInformation.Location = new System.Drawing.Point(163, 57);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(65, 13);
            this.lblInformation.TabIndex = 46;
            this.lblInformation.Text = "Information :";
            // 
            // lblInformationValue
            // 
            this.lblInformationValue.AutoSize = true;
            this.lblInformationValue.Location = new System.Drawing.Point(234, 57);
            this.lblInformationValue.Name = "lblInformationValue";
            this.lblInformationValue.Size = new System.Drawing.Size(0, 13);
            this.lblInformationValue.TabIndex = 47;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(320, 57);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(61, 13);
            this.lblStartDate.TabIndex = 48;
            this.lblStartDate.Text = "Start Date :";
            // 
            // lblStartDateValue
            // 
            this.lblStartDateValue.AutoSize = true;
            this.lblStartDateValue.Location = new System.Drawing.Point(387, 57);
            this.lblStartDateValue.Name = "lblStartDateValue";
            this.lblStartDateValue.Size = new System.Drawing.Size(0, 13);
            this.lblStartDateValue.TabIndex = 49;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(532, 57);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(58, 13);
            this.lblEndDate.TabIndex = 50;
            this.lblEndDate.Text = "End Date :";
            // 
            // lblEndDateValue
            // 
            this.lblEndDateValue.AutoSize = true;
            this.lblEndDateValue.Location = new System.Drawing.Point(596, 57);
            this.lblEndDateValue.Name = "lblEndDateValue";
            this.lblEndDateValue.Size = new System.Drawing.Size(0, 13);
            this.lblEndDateValue.TabIndex = 51;
            // 
            // ContractInformationFormMCXSX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 263);
            this.Controls.Add(this.lblStartDate);
            this.Controls.Add(this.lblEndDateValue);
            this.Controls.Add(this.lblStartDateValue);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.lblExchCF);
            this.Controls.Add(this.lblInformationValue);
            this.Controls.Add(this.cboExchangeCI);
            this.Controls.Add(this.cboInstrTypeCI);
            this.Controls.Add(this.cboExpiryDateCI);
            this.Controls.Add(this.grpContract);
            this.Controls.Add(this.txtCodeCI);
            this.Controls.Add(this.grpContractInformation);
            this.Controls.Add(this.lblExpiryDateCI);
            this.Controls.Add(this.lblSymbolCI);
            this.Controls.Add(this.lblInstrumentNameCI);
            this.Controls.Add(this.lblCodeCI);
            this.Controls.Add(this.lbllblInstrumentTypeCI);
            this.Controls.Add(this.txtInstrNameCI);
            this.Controls.Add(this.txtSymbolCI);
            this.Controls.Add(this.lblSecurityNameValue);
            this.Controls.Add(this.lblSecurityNameCI);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContractInformationFormMCXSX";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ContractInformation MCXSX";
            this.Load += new System.EventHandler(this.ContractInformationFormForMCXSX_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpContract.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.grpContractInformation.ResumeLayout(false);
            this.ctxtMenuContractInformation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblExchCF;
        private System.Windows.Forms.Label lblMaxSizeValue;
        private System.Windows.Forms.Label lblExpMultiplierValue;
        private System.Windows.Forms.Label lblQtyUnitValue;
        private System.Windows.Forms.Label lblULAssetValue;
        private System.Windows.Forms.Label lblMarketLotValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblMaxSizeCI;
        private System.Windows.Forms.Label lblMaxOrderValue;
        private System.Windows.Forms.Label lblMaturityValue;
        private System.Windows.Forms.Label lblMaxOrderCI;
        private System.Windows.Forms.Label lblExpMultiplierCI;
        private System.Windows.Forms.Label lblMaturityCI;
        private System.Windows.Forms.GroupBox grpContract;
        private System.Windows.Forms.Label lblRangeValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblPriceTickValue;
        private System.Windows.Forms.Label lblDeliveryUnitValue;
        private System.Windows.Forms.Label lblPriceQuotationValue;
        private System.Windows.Forms.Label lblULAssetCI;
        private System.Windows.Forms.Label lblDeliveryUnitCI;
        private System.Windows.Forms.Label lblPriceQuotationCI;
        private System.Windows.Forms.Label lblQtyUnitCI;
        private System.Windows.Forms.Label lblPriceTickCI;
        private System.Windows.Forms.Label lblMarketLotCI;
        private System.Windows.Forms.Label lblRangeCI;
        private System.Windows.Forms.Label lblAdditionalMargin;
        private System.Windows.Forms.Label lblExposureMargin;
        /// <summary>
        /// Drop-down list only, holding the single MCXSX item added in Load.
        /// </summary>
        private System.Windows.Forms.ComboBox cboExchangeCI;
        /// <summary>
        /// Drop-down list only, holding the single FUTURES item added in Load.
        /// </summary>
        private System.Windows.Forms.ComboBox cboInstrTypeCI;
        /// <summary>
        /// Drop-down list only, so its items come solely from the lookup's expiry list.
        /// </summary>
        private System.Windows.Forms.ComboBox cboExpiryDateCI;
        /// <summary>
        /// Disabled in the designer; it shows the Token field of the last record found.
        /// </summary>
        private System.Windows.Forms.TextBox txtCodeCI;
        private System.Windows.Forms.Label lblExpiryDateCI;
        private System.Windows.Forms.Label lblSymbolCI;
        private System.Windows.Forms.Label lblInstrumentNameCI;
        private System.Windows.Forms.Label lblCodeCI;
        private System.Windows.Forms.Label lbllblInstrumentTypeCI;
        /// <summary>
        /// Upper-case, at most 6 characters, and disabled in Load, so only code sets its text.
        /// </summary>
        private System.Windows.Forms.TextBox txtInstrNameCI;
        /// <summary>
        /// Upper-cases what is typed and holds at most 10 characters. Its Tab, KeyDown, Leave and
        /// click handlers drive every lookup started from the dialog.
        /// </summary>
        private System.Windows.Forms.TextBox txtSymbolCI;
        private System.Windows.Forms.ToolStripMenuItem titleBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem;
        private System.Windows.Forms.GroupBox grpContractInformation;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuContractInformation;
        private System.Windows.Forms.Label lblSecurityNameValue;
        private System.Windows.Forms.Label lblSecurityNameCI;
        private System.Windows.Forms.Label lblSettingCurrency;
        private System.Windows.Forms.Label lblPriceNumerator;
        private System.Windows.Forms.Label lblPriceDenominator;
        private System.Windows.Forms.Label lblTradingCurrency;
        private System.Windows.Forms.Label lblGeneralNumerator;
        private System.Windows.Forms.Label lblGeneralDenominator;
        private System.Windows.Forms.Label lblinitialBuyMargin;
        private System.Windows.Forms.Label lblintialSellMargin;
        private System.Windows.Forms.Label lblIMSpreadBenefit;
        private System.Windows.Forms.Label lblTradingCurrencyValue;
        private System.Windows.Forms.Label lblSettingCurrencyValue;
        private System.Windows.Forms.Label lblPriceNumeratorvalue;
        private System.Windows.Forms.Label lblPriceDenominatorValue;
        private System.Windows.Forms.Label lblGeneralNumeratorValue;
        private System.Windows.Forms.Label lblGeneralDenominatorvalue;
        private System.Windows.Forms.Label lblIntialBuyMarginValue;
        private System.Windows.Forms.Label lblInitialsellMarginValue;
        private System.Windows.Forms.Label lblIMSpreadBenefitValue;
        private System.Windows.Forms.Label lblAdditionalMarginValue;
        private System.Windows.Forms.Label lblExposureMarginValue;
        private System.Windows.Forms.Label lblInformation;
        private System.Windows.Forms.Label lblInformationValue;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblStartDateValue;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblEndDateValue;

        #endregion
    }
}
