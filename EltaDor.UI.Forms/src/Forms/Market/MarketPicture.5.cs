/*
 * Drives the market picture form's scrip selection: it enables, disables, shows or moves the
 * contract-information controls to suit the chosen exchange and instrument type, and it resolves
 * typed or passed-in scrip details into a lookup through SecurityInformationDataSingleInstance.
 * The text boxes share one pattern. Each keeps a cached "_current…" value of what was last bound,
 * and a TextChanged whose uppercase text differs from that cache empties the view through
 * ClearBindData. ClearBindData raises _isToolBarCleared so that TextChanged events fired while
 * fields are reset do not clear again. AddScrip fills the form from the toolbar lookup, from a row
 * chosen on another form, or from the selected packet, and LoadChart empties the chart and starts
 * a background data fetch.
 */
using System;
using System.Data;
using System.Windows.Forms;

using EltaDor.Framework;
using EltaDor.Utility.Logging;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Utility;
using EltaDor.Utility;
using EltaDor.Framework.Common;
using EltaDor.DAL;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// This Class is used to show the details of the market chart of a scrip.             
    /// </summary>
    public partial class MarketPicture
    {
        #region Private Methods

        /// <summary>
        ///     This method is being called when we change the selection of the exchange.
        /// </summary>        
        private void EnableDisableOnExchangeChange()
        {                       
            // BindInstrument runs before any control state is set, so the "FUTURES" text assigned
            // in the branches below is applied after the instrument list has been rebound for the
            // new exchange.
            try
            {                
                this.BindInstrument();

                // The exchange text is matched with exact, case-sensitive Equals. Any exchange not
                // named in this chain falls to the final else branch, where the current instrument
                // type decides the layout.
                if (this.cboExchangeCI.Text.Equals("MCX"))
                {
                    this.cboInstrTypeCI.Enabled = true;
                    this.txtInstrNameCI.Enabled = true;

                    this.cboStrikePriceCI.Enabled = false;
                    this.cboOptTypeCI.Enabled = false;

                    this.txtInstrNameCI.Text = string.Empty;

                    // MCX is forced to FUTURES. This branch does not touch cboExpiryDateCI, so its
                    // enabled state stays whatever the previous exchange left.
                    this.cboInstrTypeCI.Text = "FUTURES";
                    this.txtSeriesSI.Enabled = false;
                }
                else if (this.cboExchangeCI.Text.Equals("NCDEX"))
                {
                    // NCDEX gets the same states as MCX. Expiry date is again left unchanged.
                    this.cboInstrTypeCI.Enabled = true;
                    this.txtInstrNameCI.Enabled = true;

                    this.cboStrikePriceCI.Enabled = false;
                    this.cboOptTypeCI.Enabled = false;

                    this.txtInstrNameCI.Text = string.Empty;
                    this.txtSeriesSI.Enabled = false;
                    this.cboInstrTypeCI.Text = "FUTURES";
                }
                else if (this.cboExchangeCI.Text.Equals("MCXSX"))
                {
                    this.cboInstrTypeCI.Enabled = true;
                    // MCXSX differs from MCX and NCDEX only in keeping the instrument name box
                    // disabled.
                    this.txtInstrNameCI.Enabled = false;

                    this.cboStrikePriceCI.Enabled = false;
                    this.cboOptTypeCI.Enabled = false;

                    this.txtInstrNameCI.Text = string.Empty;
                    this.txtSeriesSI.Enabled = false;
                    this.cboInstrTypeCI.Text = "FUTURES";
                }
                else if (this.cboExchangeCI.Text.Equals("CDNSE"))
                {
                    this.cboInstrTypeCI.Enabled = true;
                    this.txtInstrNameCI.Enabled = true;

                    this.cboStrikePriceCI.Enabled = false;
                    this.cboOptTypeCI.Enabled = false;
                    // CDNSE and CDBSE are the only named exchanges that also enable the expiry
                    // date box.
                    this.cboExpiryDateCI.Enabled = true;

                    this.txtInstrNameCI.Text = string.Empty;
                    this.txtSeriesSI.Enabled = false;
                    this.cboInstrTypeCI.Text = "FUTURES";
                }
                else if (this.cboExchangeCI.Text.Equals("CDBSE"))
                {
                    this.cboInstrTypeCI.Enabled = true;
                    this.txtInstrNameCI.Enabled = true;

                    this.cboStrikePriceCI.Enabled = false;
                    this.cboOptTypeCI.Enabled = false;
                    this.cboExpiryDateCI.Enabled = true;

                    this.txtInstrNameCI.Text = string.Empty;
                    this.txtSeriesSI.Enabled = false;
                    this.cboInstrTypeCI.Text = "FUTURES";
                }
                else
                {
                    // The default branch first locks everything except instrument type and series,
                    // then reopens fields for the current instrument type. For example, "OPTIONS"
                    // ends with name, expiry, strike and option type enabled and series disabled.
                    // Any type other than FUTURES or OPTIONS, such as EQUITY, keeps series enabled
                    // and the name and expiry boxes disabled.
                    this.cboInstrTypeCI.Enabled = true;
                    this.txtInstrNameCI.Enabled = false;

                    this.cboStrikePriceCI.Enabled = false;
                    this.cboOptTypeCI.Enabled = false;
                    this.cboExpiryDateCI.Enabled = false;
                    this.txtSeriesSI.Enabled = true;
                    
                    if (this.cboInstrTypeCI.Text.Equals("FUTURES"))
                    {
                        this.txtInstrNameCI.Enabled = true;
                        this.cboExpiryDateCI.Enabled = true;

                        this.cboStrikePriceCI.Enabled = false;
                        this.cboOptTypeCI.Enabled = false;
                        this.txtSeriesSI.Enabled = false;

                        
                    }
                    else if (this.cboInstrTypeCI.Text.Equals("OPTIONS"))
                    {
                        this.txtInstrNameCI.Enabled = true;
                        this.cboExpiryDateCI.Enabled = true;
                        this.cboStrikePriceCI.Enabled = true;
                        this.cboOptTypeCI.Enabled = true;
                        this.txtSeriesSI.Enabled = false;
                        
                    }
                }               
            }
            catch (Exception ex)
            {
                // An exception is logged under this method's name. Control states set before the
                // failure stay as they are.
                ErrorLogger.HandleError("EnableDisableOnExchangeChange", ex,strMessageString);
            }
        }



        /// <summary>
        ///     This method is used to enable or disable the Controls according to the selected 
        ///     Instrument type.
        /// </summary>
        private void EnableDisableOnInstrumentTypeChange()
        {
            // When _InstrumentTypeIndexChange is false the method does nothing at all, so the flag
            // must be set before calling it for a change to take effect.
            if (_InstrumentTypeIndexChange)
            {
                try
                {
                    // The method first restores the derivative layout: strike, expiry and option
                    // type are shown, the symbol box is 179 wide, and the series, ISIN and
                    // market-type controls sit at their left-hand positions. Only the EQUITY
                    // branch below hides these fields and widens the symbol box to 260. That is 81
                    // pixels wider, and it shifts the series label from 431 to 510.
                    cboStrikePriceCI.Visible = true;
                    cboExpiryDateCI.Visible = true;
                    cboOptTypeCI.Visible = true;
                    label9.Visible = true;
                    label10.Visible = true;
                    label11.Visible = true;
                    txtSymbolCI.Width = 179;
                    label12.Location = new System.Drawing.Point(431, 1);
                    label14.Location = new System.Drawing.Point(484, 1);
                    txtSeriesSI.Location = new System.Drawing.Point(428, 15);
                    txtISINNo.Location = new System.Drawing.Point(470, 15);
                    lblMarketType.Location = new System.Drawing.Point(758, 16);

                    // SelectedItem is compared as an object with a string literal. When nothing is
                    // selected, SelectedItem is null and the call throws, which the catch below
                    // logs.
                    if (this.cboInstrTypeCI.SelectedItem.Equals("OPTIONS"))
                    {
                        this.txtInstrNameCI.Enabled = true;
                        this.cboStrikePriceCI.Enabled = true;
                        this.cboExpiryDateCI.Enabled = true;
                        this.cboOptTypeCI.Enabled = true;
                        this.txtSeriesSI.Enabled = false;
                        this.txtISINNo.Enabled = false;
                    }
                    else if (this.cboInstrTypeCI.SelectedItem.Equals("FUTURES"))
                    {
                        this.txtInstrNameCI.Enabled = true;
                        this.cboStrikePriceCI.Enabled = false;
                        this.cboExpiryDateCI.Enabled = true;
                        this.cboOptTypeCI.Enabled = false;
                        this.txtSeriesSI.Enabled = false;
                        txtISINNo.Enabled = false;
                    }
                    else if (this.cboInstrTypeCI.SelectedItem.Equals("EQUITY"))
                    {
                        
                        // For EQUITY the derivative fields are hidden, not only disabled, and the
                        // following controls are moved right into the freed space.
                        this.txtInstrNameCI.Enabled = false;
                        cboStrikePriceCI.Visible = false;
                        cboExpiryDateCI.Visible = false;
                        cboOptTypeCI.Visible = false;
                        label9.Visible = false;
                        label10.Visible = false;
                        label11.Visible = false;
                        txtSymbolCI.Width = 260;
                        label12.Location = new System.Drawing.Point(510, 1);                        
                        label14.Location = new System.Drawing.Point(560, 1);
                        txtSeriesSI.Location = new System.Drawing.Point(509, 15);
                        txtISINNo.Location = new System.Drawing.Point(550, 15);
                        lblMarketType.Location = new System.Drawing.Point(630, 16);
                        this.txtSeriesSI.Enabled = true;
                        this.txtISINNo.Enabled = true;
                        // OFSNSE is the one equity exchange where the ISIN box is switched off
                        // again right after being enabled.
                        if (cboExchangeCI.Text.Equals("OFSNSE"))
                        {
                            txtISINNo.Enabled = false;
                        }
                        else
                        {
                            txtISINNo.Enabled = true;
                        }
                        
                    }
                    else if (this.cboInstrTypeCI.SelectedItem.Equals("SPREAD"))
                    {
                        // SPREAD enables name and expiry but not strike or option type, the same
                        // as FUTURES.
                        this.txtInstrNameCI.Enabled = true;
                        this.cboStrikePriceCI.Enabled = false;
                        this.cboExpiryDateCI.Enabled = true;
                        this.cboOptTypeCI.Enabled = false;
                        this.txtSeriesSI.Enabled = false;
                        this.txtISINNo.Enabled = false;
                    }
                    else if (this.cboInstrTypeCI.SelectedItem.Equals("SPOT"))
                    {
                        // SPOT leaves only the instrument name box enabled among these fields.
                        this.txtInstrNameCI.Enabled = true;
                        this.cboStrikePriceCI.Enabled = false;
                        this.cboExpiryDateCI.Enabled = false;
                        this.cboOptTypeCI.Enabled = false;
                        this.txtSeriesSI.Enabled = false;
                        this.txtISINNo.Enabled = false;
                    }
                    else if (cboInstrTypeCI.SelectedItem.ToString().Equals("COM") || cboInstrTypeCI.SelectedItem.ToString().Equals("COMDTY"))
                    {
                       
                        // COM and COMDTY are matched through ToString, unlike the branches above.
                        // An item that matches no branch keeps the enabled states it had, while
                        // the visibility and positions reset at the top still apply.
                        this.txtInstrNameCI.Enabled = true;                        
                        this.cboStrikePriceCI.Enabled = false;
                        this.cboExpiryDateCI.Enabled = false;
                        this.cboOptTypeCI.Enabled = false; 
                        this.txtSeriesSI.Enabled = false;
                        this.txtISINNo.Enabled = false;                       

                    }

                    // The trimmed instrument name is cached so that txtInstrNameCI_TextChanged
                    // treats the current text as already bound and does not clear the view.
                    this._currentInstrumentName = this.txtInstrNameCI.Text.Trim();
                }
                catch (Exception ex)
                {
                    // Errors are logged with the method name and the form's message string.
                    // Nothing is re-thrown to the caller.
                    ErrorLogger.HandleError("EnableDisableOnInstrumentTypeChange", ex,strMessageString);
                }
            }
        }

        /// <summary>
        /// Valid the Strik price and chnage the index of the strike price accordingly
        /// </summary>
        private void cboStrikePriceCI_Leave(object sender, EventArgs e)
        {            
            try
            {
                // The leave handler acts only when the trimmed text differs from
                // _CurrentStrikePrice, so tabbing through without an edit does nothing.
                if (!this.cboStrikePriceCI.Text.Trim().Equals(this._CurrentStrikePrice))
                {
                    // dStrikePrice receives the parsed value from IsNumber and is used only to
                    // build the lookup text below.
                    double dStrikePrice = 0;
                    
                    // When the list is empty or the text is not numeric, matching is skipped, but
                    // the cache and option types below are still refreshed.
                    if (this.cboStrikePriceCI.Items.Count > 0 && IsNumber(this.cboStrikePriceCI.Text.Trim(), out dStrikePrice))
                    {
                        int iIndex = 0;
                        // CDNSE, CDBSE and MCXSX strikes are looked up with four decimals, and the
                        // others with two. For example, "74.5" becomes "74.5000" on CDNSE and
                        // "1200" becomes "1200.00" elsewhere. Items.IndexOf compares by Equals, so
                        // a match is found only when an item is a string in exactly that format.
                        if (this.cboExchangeCI.Text.Equals("CDNSE") || this.cboExchangeCI.Text.Equals("CDBSE") || this.cboExchangeCI.Text.Equals("MCXSX"))
                        {
                            iIndex = this.cboStrikePriceCI.Items.IndexOf(dStrikePrice.ToString("0.0000"));
                        }
                        else
                        {
                            iIndex = this.cboStrikePriceCI.Items.IndexOf(dStrikePrice.ToString("0.00"));
                        }
                        if (iIndex > -1)
                        {
                            this.cboStrikePriceCI.SelectedIndex = iIndex;
                        }
                        else
                        {
                            // An unmatched value falls back to the first item. So a numeric entry
                            // always ends with a listed strike selected whenever the list has
                            // items.
                            this.cboStrikePriceCI.SelectedIndex = 0;
                        }
                    }

                    // The cache is updated after the selection step, so it records the text now
                    // shown rather than what was typed.
                    this._CurrentStrikePrice = this.cboStrikePriceCI.Text.Trim();

                    
                    // Option types are rebuilt from the exchange, the instrument type and the
                    // current option type text after every accepted strike change.
                    this.PopulateOptionType(this.cboExchangeCI.Text, this.cboInstrTypeCI.Text, this.cboOptTypeCI.Text.Trim());
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("cboStrikePriceCI_Leave", ex,strMessageString);
            }                       
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// To respond the control's changed event    
        /// </summary>
        private void txtSymbolCI_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The view is cleared only when the uppercase symbol differs from the cached
                // _currentSymbol and _isToolBarCleared is false. Emptying the cache means the next
                // bind sees any symbol as new. Exceptions are swallowed.
                if (!this.txtSymbolCI.Text.ToUpper().Equals(this._currentSymbol) && !(_isToolBarCleared))
                {

                    _currentSymbol = string.Empty;
                    this.ClearBindData();

                    // By this point ClearBindData has set _isToolBarCleared, so the TextChanged
                    // raised by emptying the ISIN box does not clear the view a second time.
                    txtISINNo.Text = string.Empty;                    
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///     To bind the data.
        /// </summary>
        private void BindOnTextChange()
        {
            try
            {               
                // SymbolOnSmartSelection stays true while the lookup runs and is reset at the end.
                // If an exception occurs, that reset is skipped and the flag stays true.
                SymbolOnSmartSelection = true;
                string symShortName = string.Empty;
                string strSym = string.Empty;

                // A null series keyword means the lookup gets no series filter.
                string txtSeriesSIKeyWord = null;
                // This local shadows the control field. It holds the full raw symbol text passed
                // to the lookup, while strSym holds only the parsed symbol part.
                string txtSymbolCI = "";
                txtSymbolCI = this.txtSymbolCI.Text;

                // With smart search on, the text is split at '-'. The first part is the symbol and
                // the last part is the series keyword. For example, "ABC-EQ" gives the symbol
                // "ABC" and the keyword "EQ". SPREAD names and types are never split, because
                // their text can contain dashes itself.
                if (PreferencesController.IsSmartSearchOnSymbol)
                {
                    if (this.txtSymbolCI.Text.Contains("-") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD"))
                    {
                        if ((this.txtSymbolCI.Text.Split('-').Length) > 1)
                        {
                            int splitLength = this.txtSymbolCI.Text.Split('-').Length;
                            strSym = this.txtSymbolCI.Text.Split('-')[0];
                            if (splitLength > 1)
                            {
                                txtSeriesSIKeyWord = this.txtSymbolCI.Text.Split('-')[splitLength - 1];
                            }
                            // A keyword shorter than two characters is dropped. For example,
                            // "ABC-X" searches for "ABC" with no series.
                            if (txtSeriesSIKeyWord.Length < 2)
                            {
                                txtSeriesSIKeyWord = null;
                            }
                        }
                        else
                        {
                            strSym = this.txtSymbolCI.Text;

                        }
                    }
                    else
                    {
                        strSym = this.txtSymbolCI.Text;

                    }
                }
                else
                {
                    // With smart search off, at least three dash parts are required, and the
                    // keyword is the second-to-last part. For example, "ABC-EQ-NSE" gives the
                    // symbol "ABC" and the keyword "EQ". With only two parts, the whole text is
                    // used as the symbol.
                    if (this.txtSymbolCI.Text.Contains("-") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD") && (this.txtSymbolCI.Text.Split('-').Length) > 2)
                    {
                        int splitLength = this.txtSymbolCI.Text.Split('-').Length;
                        strSym = this.txtSymbolCI.Text.Split('-')[0];
                        if (splitLength > 2)
                        {
                            txtSeriesSIKeyWord = this.txtSymbolCI.Text.Split('-')[splitLength - 2];
                        }
                    }
                    else if (this.txtSymbolCI.Text.Contains("~") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD") && (this.txtSymbolCI.Text.Split('~').Length) > 2)
                    {
                        // In the tilde form the symbol is the third part and the keyword is the
                        // second-to-last. For example, "X~Y~ABC" gives the symbol "ABC" and the
                        // keyword "Y".
                        int splitLength = this.txtSymbolCI.Text.Split('~').Length;
                        strSym = this.txtSymbolCI.Text.Split('~')[2];
                        if (splitLength > 2)
                        {
                            txtSeriesSIKeyWord = this.txtSymbolCI.Text.Split('~')[splitLength - 2];
                        }
                    }
                    else
                    {
                        // Any other text is used whole as the symbol, with no series keyword.
                        strSym = this.txtSymbolCI.Text;

                    }
                }

                // Lookup is attempted when either the parsed or the raw text is non-blank. If both
                // are blank, the symbol-related fields are cleared instead.
                if (strSym.Trim().Length != 0 || this.txtSymbolCI.Text.Trim().Length != 0)
                {
                    // A symbol equal to the cached one, compared in uppercase, skips the lookup,
                    // but the caches below are still refreshed.
                    if (strSym.Trim().Length != 0 && !strSym.ToUpper().Equals(this._currentSymbol))
                    {
                        // An equity symbol containing a space is first resolved to a short name
                        // through GetShortName. If that returns nothing, it retries with the third
                        // dash part or the first tilde part.
                        if (strSym.Trim().Contains(" ") && this.cboInstrTypeCI.Text.ToUpper().Equals("EQUITY"))
                        {
                            symShortName = GetShortName(this.cboExchangeCI.Text, this.cboInstrTypeCI.Text, strSym);
                            if (string.IsNullOrEmpty(symShortName) && this.txtSymbolCI.Text.Contains("-") && this.txtSymbolCI.Text.Split('-').Length > 2)
                            {
                                // This reads the third dash part, only when there are at least
                                // three dash parts.
                                symShortName = GetShortName(this.cboExchangeCI.Text, this.cboInstrTypeCI.Text, this.txtSymbolCI.Text.Split('-')[2]);
                            }
                            else if (string.IsNullOrEmpty(symShortName) && this.txtSymbolCI.Text.Contains("~"))
                            {
                                // For tilde text the first part is tried, which is a different
                                // part from the one strSym used above.
                                symShortName = GetShortName(this.cboExchangeCI.Text, this.cboInstrTypeCI.Text, this.txtSymbolCI.Text.Split('~')[0]);
                            }
                        }

                        // This extra check runs only for NSE equity when general smart search is
                        // off. It can force the series keyword to "EQ".
                        if (!(EltaDor.Framework.Controllers.PreferencesController.IsSmartSearchOn) && this.cboExchangeCI.Text.Equals("NSE") && this.cboInstrTypeCI.Text.Equals("EQUITY"))
                        {                                                        
                            using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                            {
                                // The short name is used when one was resolved, otherwise the
                                // trimmed symbol. Single quotes are doubled so the value stays
                                // inside the quoted LIKE literal.
                                string safeShortName = (string.IsNullOrEmpty(symShortName) ? strSym.Trim() : symShortName).Replace("'", "''");

                                // The first query fetches every short name starting with the text.
                                // The TOP 1 query picks one representative row from the same
                                // prefix match.
                                DataTable tblDTFromNSECM = securityMasterDAL.GetTableFromDB("*", "NSEScripMaster", "Where ShortName LIKE '" + safeShortName + "%'", (string)null);
                                DataTable tblDTFromNSECM_2 = securityMasterDAL.GetTableFromDB("TOP 1 *", "NSEScripMaster", "Where ShortName LIKE '" + safeShortName + "%'", (string)null);
                                
                                if (tblDTFromNSECM.Rows.Count > 0 && tblDTFromNSECM_2.Rows.Count > 0)
                                {
                                    // DataTable.Select filters the in-memory rows. For example,
                                    // prefix "AB" may return ABC with series EQ and BE, and TOP 1
                                    // gives "ABC". One ABC row with series EQ then sets the
                                    // keyword to "EQ".
                                    int rowsCount = tblDTFromNSECM.Select("ShortName= '" + tblDTFromNSECM_2.Rows[0]["ShortName"].ToString() + "'" + "AND Series='EQ'").Length;
                                    if (rowsCount > 0)
                                    {
                                        txtSeriesSIKeyWord = "EQ";
                                    }
                                }
                            }
                        }
                        
                        // The first lookup includes the trimmed instrument name. If it finds
                        // nothing, it is retried with a null name. Only when both fail are the
                        // symbol fields cleared.
                        bool isScripFound = SecurityInformationDataSingleInstance(this.cboExchangeCI.Text, this.cboInstrTypeCI.Text, null, this.txtISINNo.Text, txtSymbolCI, this.txtInstrNameCI.Text.Trim(), txtSeriesSIKeyWord, null, null, null, false);

                        if (!isScripFound)
                        {
                            isScripFound = SecurityInformationDataSingleInstance(this.cboExchangeCI.Text, this.cboInstrTypeCI.Text, null, this.txtISINNo.Text, txtSymbolCI, null, txtSeriesSIKeyWord, null, null, null, false);
                        }

                        if (!isScripFound)
                        {
                            this.ClearFields(enumControlName.Symbol, true);
                        }
                    }
                }
                else
                {
                    this.ClearFields(enumControlName.Symbol, true);
                }

                // The caches record what the lookup left in the controls, so each TextChanged
                // handler compares later edits against the bound values.
                this._currentCode = this.txtCodeCI.Text.Trim();
                this._currentISINNo = this.txtISINNo.Text.Trim();
                this._currentInstrumentName = this.txtInstrNameCI.Text.Trim();
                this._CurrentSeries = this.txtSeriesSI.Text.Trim();
                this._CurrentStrikePrice = this.cboStrikePriceCI.Text.Trim();

                SymbolOnSmartSelection = false;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("txtSymbolCI_Leave", ex,strMessageString);
            }
        }

        /// <summary>
        /// Editing the ISIN clears the view and empties the symbol box. The symbol's own
        /// TextChanged then sees _isToolBarCleared set and does not clear again.
        /// </summary>
        private void txtISINNo_TextChanged(object sender, EventArgs e)
        {
            if (!this.txtISINNo.Text.ToUpper().Equals(this._currentISINNo) && !(_isToolBarCleared))
            {
                _currentISINNo = string.Empty;
                this.ClearBindData();
                txtSymbolCI.Text = string.Empty;
            }
        }

        /// <summary>
        /// A changed code, compared in uppercase with _currentCode, empties the cache and clears
        /// the bound data unless a clear is already in progress.
        /// </summary>
        private void txtCodeCI_TextChanged(object sender, EventArgs e)
        {
            if (!this.txtCodeCI.Text.ToUpper().Equals(this._currentCode) && !(_isToolBarCleared))
            {
                _currentCode = string.Empty;
                this.ClearBindData();
            }
        }

        /// <summary>
        /// The instrument name follows the same rule, comparing against _currentInstrumentName.
        /// </summary>
        private void txtInstrNameCI_TextChanged(object sender, EventArgs e)
        {           
                if (!this.txtInstrNameCI.Text.ToUpper().Equals(this._currentInstrumentName) && !(_isToolBarCleared))
                {
                    _currentInstrumentName = string.Empty;                    
                    this.ClearBindData();
                }        
        }

        /// <summary>
        /// The series follows the same rule, comparing against _CurrentSeries.
        /// </summary>
        private void txtSeriesSI_TextChanged(object sender, EventArgs e)
        {
            if (!this.txtSeriesSI.Text.ToUpper().Equals(this._CurrentSeries) && !(_isToolBarCleared))
            {
                _CurrentSeries = string.Empty;
                this.ClearBindData();
            }            
        }

        /// <summary>
        /// Raises _isToolBarCleared before resetting anything. Every TextChanged handler here
        /// checks that flag, so text changes raised during the reset do not re-enter this method.
        /// The flag is not lowered inside this method.
        /// </summary>
        private void ClearBindData()
        {
            try
            {
                _isToolBarCleared = true;

                // The current title is kept in HeaderText before the window falls back to the
                // plain "Market Picture" caption.
                HeaderText = this.Text;
                this.Text = "Market Picture";

                // BindData receives nine empty strings to blank out the displayed scrip details.
                this.BindData(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                
                // Points are cleared on each series before the series collection itself is
                // emptied. Any exception during the reset is swallowed.
                foreach (object o in this.chart1.Series)
                {
                    System.Windows.Forms.DataVisualization.Charting.Series a = (System.Windows.Forms.DataVisualization.Charting.Series)o;
                    a.Points.Clear();
                }
                this.chart1.Series.Clear();
            }
            catch
            {
            }        
        }
       

        /// <summary>
        ///  Add a Scrip with INSTRUMENTTYPE. 
        /// </summary>      
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName, string InstrumentType)
        {
            // When InstrumentType is empty, it is taken from the main form toolbar's lookup field
            // "InstrumentGroup". Umc is passed as the code, shortName as the symbol, and the last
            // argument as true.
            try
            {
                if (string.IsNullOrEmpty(InstrumentType))
                {
                    InstrumentType = EltaDor.UI.Controllers.MainFormController._mainForm.securityToolbar1.LookUpObject.GetFieldValue("InstrumentGroup").ToString(); 
                }                

                SecurityInformationDataSingleInstance(sourceName, InstrumentType, Umc, null, shortName, string.Empty, null, null, null, null, true);
            }
            catch
            {
            }
        }

        /// <summary>
        ///  Add a Scrip 
        /// </summary>                
        public void AddScrip(string sourceName, string scripCode,string Umc,string shortName,string longName)
        {
            try
            {
                // This overload runs only when the MDI parent's toolbar has a lookup object.
                // MdiParent is cast to Base.MainForm, and a missing parent throws, which the empty
                // catch swallows.
                if (((Base.MainForm)this.MdiParent).securityToolbar1.LookUpObject != null)
                {
                    this.txtISINNo.Text = string.Empty;
                    this._marketPictureView.ClearData();
                    this._bestBuySell.ClearData();
                    string strInstrumentGroup = ((Base.MainForm)this.MdiParent).securityToolbar1.LookUpObject.GetFieldValue("InstrumentGroup").ToString();
                    string strShortName = ((Base.MainForm)this.MdiParent).securityToolbar1.LookUpObject.GetFieldValue("ShortName").ToString();
                    // txtISINNo was just emptied, so the lookup gets an empty ISIN together with
                    // the toolbar's instrument group and short name.
                    SecurityInformationDataSingleInstance(sourceName, strInstrumentGroup, Umc, this.txtISINNo.Text, strShortName, string.Empty, null, null, null, null, true);
                    this.txtSymbolCI.Focus();
                }                
            }
            catch
            {
            }
        }
        /// <summary>
        ///  Add a Scrip
        /// </summary>                
        public void AddScrip()
        {
            // The parameterless overload works out which scrip to show from the active MDI child
            // or from the application's shared selection state, in the order of the branches
            // below.
            try
            {
                // Existing market picture and best buy/sell data are cleared only when
                // _isClearData is set.
                if (_isClearData)
                {
                    this.txtISINNo.Text = string.Empty;
                    this._marketPictureView.ClearDataMarketPicture();
                    this._bestBuySell.ClearDataMarketPicture();
                }
                // An active child titled with "AUCTION WATCH", in any case, switches the title to
                // the auction wording. Its text is kept in _fromAuctionWatch to choose the auction
                // exchange below.
                if (MdiParent != null && this.ParentForm.ActiveMdiChild != null && this.ParentForm.ActiveMdiChild.Text.ToUpper().Contains("AUCTION WATCH"))
                {
                    _formName = "Market Picture ( Best Five for Auction Market) - ";
                    _fromAuctionWatch = this.ParentForm.ActiveMdiChild.Text;
                    this.Text = _formName;
                }
                else
                {
                    _formName = "Market Picture ( Best Five ) - ";
                    _fromAuctionWatch = string.Empty;
                }

                string source = string.Empty;
                string scripCode = string.Empty;
                string instrumentType = string.Empty;
                string umc = string.Empty;
                string series = string.Empty;
                string FormName = "";
                // FormName is read only when the parent has more than one MDI child. With a single
                // child it stays empty, so none of the form-specific branches below can match.
                if (MdiParent != null && this.ParentForm.ActiveMdiChild != null && this.MdiParent.MdiChildren.Length > 1)
                {
                    FormName = this.ParentForm.ActiveMdiChild.Name;

                }
                // Auction context loads the auction exchange list and picks NSEAU when the source
                // title contains "NSE Auction", otherwise BSEAU. Other contexts load the normal
                // list and select the preferred exchange.
                if (_fromAuctionWatch.Contains("Auction"))
                {
                    this.cboExchangeCI.DataSource = ListService.GetListValue("AuctionExchange");
                    if (_fromAuctionWatch.Contains("NSE Auction"))
                    {
                        this.cboExchangeCI.SelectedItem = "NSEAU";
                    }
                    else
                    {
                        this.cboExchangeCI.SelectedItem = "BSEAU";
                    }
                }
                else
                {
                    this.cboExchangeCI.DataSource = ListService.GetListValue("CommContractInfoExchange");
                    this.cboExchangeCI.SelectedItem = PreferencesController.PreferredExchange;
                }

                // The first instrument type is selected by default. An empty list throws, and the
                // outer catch swallows it.
                this.cboInstrTypeCI.SelectedItem = this.cboInstrTypeCI.Items[0];


                // For obligation report and order entry, the scrip comes from OBLSelectedRow. For
                // NSE the last two characters of the scrip are dropped, so "ABCEQ" becomes "ABC".
                // The token is then read from the table named by the exchange plus "ScripMaster",
                // and the instrument type is fixed to "E".
                if (EltaDor.Framework.EltaDorApplication.OBLSelectedRow != null && (FormName.Equals("ObligationReportForm") || FormName.Equals("OrderEntry")))
                {
                    string exc = string.Empty;
                    DataRow OblSelectiomRow = EltaDor.Framework.EltaDorApplication.OBLSelectedRow;
                    exc = OblSelectiomRow["Exchange"].ToString();
                    try
                    {
                        string token = string.Empty;
                        string shortName = string.Empty;
                        if (!string.IsNullOrEmpty(OblSelectiomRow["Exchange"].ToString()))
                        {
                            if (OblSelectiomRow["Exchange"].ToString().ToUpper().Equals("NSE"))
                            {
                                shortName = OblSelectiomRow["Scrip"].ToString().Substring(0, (OblSelectiomRow["Scrip"].ToString().Length - 2));
                            }
                            else
                            {
                                shortName = OblSelectiomRow["Scrip"].ToString();
                            }
                            using (var securityInfoDAL = new SecuritiesDAL())
                            {
                                token = securityInfoDAL.GetIndexToken("Select Token from " + OblSelectiomRow["Exchange"].ToString() + "ScripMaster Where ShortName = '" + shortName.Replace("'", "''") + "'");
                            }
                        }
                        string instrType = "E";
                        this.cboExchangeCI.Text = exc;
                        this.txtCodeCI.Text = token;              

                        this.SecurityInformationDataSingleInstance(this.cboExchangeCI.Text, instrType, this.txtCodeCI.Text, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true);

                    }
                    catch
                    {
                    }
                }
                else if (EltaDor.Framework.EltaDorApplication.SelectedRow != null && FormName.Equals("PutCallRatio"))
                {

                    // For PutCallRatio the exchange is fixed to FONSE. The query returns the token
                    // and instrument name joined by a comma. It tries the row's expiry date first,
                    // formatted yyyy/MM/dd, and then drops the date if nothing matched.
                    string exc = string.Empty;
                    DataRow selectiomRow = EltaDor.Framework.EltaDorApplication.SelectedRow;
                    exc = "FONSE";
                    try
                    {
                        string token = string.Empty;
                        string InstrType = null;
                        using (var securityInfoDAL = new SecuritiesDAL())
                        {
                            string safeSymbol = selectiomRow["Symbol"].ToString().Replace("'", "''");
                            token = securityInfoDAL.GetIndexToken("Select concat(cast(Token as char),',', InstrumentName) as token  from FONSEScripMaster Where ShortName = '" + safeSymbol + "' and InstrumentName like 'F%' and expirydate='" + Convert.ToDateTime(selectiomRow["ExpiryDate"]).ToString("yyyy/MM/dd") + "'");
                            if (string.IsNullOrEmpty(token))
                            {
                                token = securityInfoDAL.GetIndexToken("Select concat(cast(Token as char),',', InstrumentName) as token  from FONSEScripMaster Where ShortName = '" + safeSymbol + "' and InstrumentName like 'F%'");
                            }
                        }
                        if (!string.IsNullOrEmpty(token))
                        {
                            // The combined value is split back apart. For example, "35001,FUTSTK"
                            // gives the token "35001" and the type "FUTSTK". If nothing was found,
                            // the type defaults to "F" below.
                            InstrType = token.Split(',')[1];
                            token = token.Split(',')[0];
                        }
                        if (string.IsNullOrEmpty(InstrType))
                        {
                            InstrType = "F";
                        }
                        this.cboExchangeCI.Text = exc;
                        this.txtCodeCI.Text = token;
                      

                        this.LoadAutoCompleteForScrip();
                        this.SecurityInformationDataSingleInstance(this.cboExchangeCI.Text, InstrType, this.txtCodeCI.Text, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true);

                    }
                    catch
                    {
                    }
                }
                else if (FormName.Equals("ClientDashboard") || FormName.Equals("OrderHistoryDetailsForm") || FormName.Equals("OrdersBookForm") || FormName.Equals("TradesForm") ||FormName.Equals("NetPositionIntegratedForm"))
                {
                    // For dashboard, order, trade and position forms, FONSE, FOBSE and MCXSXFO
                    // rows are shown under their cash exchange names, and any other exchange is
                    // used as given. The code comes from a "Code" column when present, otherwise
                    // "UMC". The row's instrument type is mapped through SetInstrumentType.
                    if (EltaDor.Framework.EltaDorApplication.SelectedRow != null)
                    {
                        string exc = null;
                        DataRow SelectedRow = EltaDor.Framework.EltaDorApplication.SelectedRow;                        
                        if (SelectedRow["Exchange"].ToString().Equals("FONSE"))
                        {
                            exc = "NSE";
                        }
                        else if (SelectedRow["Exchange"].ToString().Equals("FOBSE"))
                        {
                            exc = "BSE";
                        }
                        else if (SelectedRow["Exchange"].ToString().Equals("MCXSXFO"))
                        {
                            exc = "MCXSXEQ";
                        }
                        else
                        {
                            exc = SelectedRow["Exchange"].ToString();
                        }
                        try
                        {
                            string tokenCode = null;
                            if (SelectedRow.Table.Columns.Contains("Code"))
                            {
                                tokenCode = SelectedRow["Code"].ToString();
                            }
                            else
                            {
                                tokenCode = SelectedRow["UMC"].ToString();
                            }
                            string instrType = null;
                            this.cboExchangeCI.Text = exc;
                            this.txtCodeCI.Text = tokenCode;
                            instrType = SetInstrumentType(SelectedRow["InstrumentType"].ToString());
                            this.LoadAutoCompleteForScrip();
                            this.SecurityInformationDataSingleInstance(this.cboExchangeCI.Text, instrType, this.txtCodeCI.Text, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true);

                        }
                        catch
                        {
                        }
                    }
                }
                else if (EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket != null)
                {
                // Without a form-specific match, the application's selected packet supplies the
                // scrip, provided one exists.
                string strInstType = string.Empty;                

                strInstType = System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);

                // Only these instrument type codes, or a packet from OFSNSE, copy the source, UMC,
                // scrip code, type and series into locals.
                if (strInstType == "I" || strInstType == "F" || strInstType == "O" || strInstType == "E" || strInstType == "S" || strInstType == "ST" || strInstType == "C" || EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("OFSNSE"))
                {
                    
                        source = System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                        this.cboExchangeCI.Text = source;
                        umc = System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                        scripCode = System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.ScripCode);
                        instrumentType = System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                        System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.LongName);
                        series = System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.Series);
                        System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.ShortName);
                    

                }
                // Auction packets, type "AU", are handled even when the check above did not match.
                // If the exchange box is not already an auction exchange, the list is swapped and
                // the title set.
                if (EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.PacketType.Equals("AU"))
                    {
                        if (!this.cboExchangeCI.Text.Equals("NSEAU") && !this.cboExchangeCI.Text.Equals("BSEAU"))
                        {
                            this.cboExchangeCI.DataSource = ListService.GetListValue("AuctionExchange");
                            if (_fromAuctionWatch.Contains("NSE Auction"))
                            {
                                this.cboExchangeCI.SelectedItem = "NSEAU";
                                _fromAuctionWatch = "NSE Auction Watch";
                            }
                            else
                            {
                                this.cboExchangeCI.SelectedItem = "BSEAU";
                                _fromAuctionWatch = "BSE Auction Watch";
                            }
                            _formName = "Market Picture ( Best Five for Auction Market) - ";
                            this.Text = _formName;
                        }
                        source = System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                        umc = System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                        scripCode = System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.ScripCode);
                        instrumentType = System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                        System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.LongName);
                        series = System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.Series);
                        System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.ShortName);
                        this.cboExchangeCI.Text = System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                        this.txtCodeCI.Text = System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                        this.txtSymbolCI.Text = System.Convert.ToString(EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.ShortName);
                        // Auction packets without an instrument type default to "E".
                        if (string.IsNullOrEmpty(instrumentType))
                            instrumentType = "E";
                    }
                // Controls are configured only when source, scrip code and UMC are all non-empty.
                // MarketPicQuantity is reset to 0 before EnableOrDisableControls applies the
                // exchange, type and series.
                if (!string.IsNullOrEmpty(source) && !string.IsNullOrEmpty(scripCode) && !string.IsNullOrEmpty(umc))
                {
                    this.LoadAutoCompleteForScrip();
                    if (EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket.PacketType.Equals("AU"))
                    {
                        string SelectIndexName = source.Substring(0, 3);
                    }

                    EltaDor.Framework.EltaDorApplication.MarketPicQuantity = 0;
                    this.EnableOrDisableControls(source,instrumentType,series);

                    
                }
            }
            else
                {
                    // With no selected packet, only the symbol auto-complete list is loaded.
                    this.LoadAutoCompleteForScrip();
                }
            }
            catch
            {
            }
        }

        private void cboInstrTypeCI_Enter(object sender, EventArgs e)
        {
            // The instrument type text is remembered in InstName when the box gains focus, so the
            // value from before any change stays available.
            this.InstName = this.cboInstrTypeCI.Text;
        }

        private void txtSymbolCI_Enter(object sender, EventArgs e)
        {
            // Selecting all text on entry lets a new symbol replace the old one as soon as the
            // user types.
            this.txtSymbolCI.SelectAll();
        }
      

        #endregion Public Methods

        /// <summary>
        /// Perform all the Keyboard shortcut for this form and closes the form when Escape key is pressed.
        /// </summary>
        /// <param name="sender">Represents object</param>
        /// <param name="e">Represents KeyDown event</param>
        private void MarketPicture_KeyDown(object sender, KeyEventArgs e)
        {
            // The buy and sell shortcuts, F1 or numpad plus and F2 or numpad minus, work only when
            // the form has no MDI parent. SuppressKeyPress stops the key from also reaching the
            // focused control.
            if (this.MdiParent == null)
            {
                if (e.KeyCode.Equals(Keys.F1) || e.KeyCode.Equals(Keys.Add))
                {
                    e.SuppressKeyPress = true;
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceBuyOrders");                  
                       
                }
                else if (e.KeyCode.Equals(Keys.F2) || e.KeyCode.Equals(Keys.Subtract))
                {
                    e.SuppressKeyPress = true;
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceSellOrders");
                       
                }
            }

            // Escape closes the form whether or not it is an MDI child.
            if (e.KeyCode.Equals(Keys.Escape))
            {
                this.Close();
            }
        }

        private void panel8_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking the panel moves focus to the form itself.
            this.Focus();
        }

        #region chart

        /// <summary>
        /// Clears every series and its points in both branches. For a non-empty scrip on any
        /// exchange except OFSNSE, GetScripData is started through the delegate's BeginInvoke, so
        /// LoadChart returns before any data is fetched. Because the callback and state are null,
        /// nothing here is notified when the fetch completes. Exceptions are swallowed.
        /// </summary>
        private void LoadChart(string exchange, string scrip)
        {
            try
            {
                if (string.IsNullOrEmpty(scrip))
                {
                    foreach (System.Windows.Forms.DataVisualization.Charting.Series s in chart1.Series)
                    {
                        s.Points.Clear();
                    }
                    this.chart1.Series.Clear();
                }
                else
                {
                    foreach (System.Windows.Forms.DataVisualization.Charting.Series s in chart1.Series)
                    {
                        s.Points.Clear();
                    }
                    this.chart1.Series.Clear();
                    if (!exchange.Equals("OFSNSE")) 
                    {
                        delGetScripData del = new delGetScripData(GetScripData);
                        del.BeginInvoke(exchange, scrip, null, null);
                    }
                    
                }
            }
            catch
            {
            }
        }
        #endregion chart
    }
}
