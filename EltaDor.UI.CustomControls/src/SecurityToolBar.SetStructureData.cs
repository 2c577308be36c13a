/*
 * Keeps the toolbar's `_data` security-selection record in step with whichever control the user
 * just changed. `SetStructureData` takes a control name and the control's new text, and picks a
 * branch by that name. Each branch stores the value in the matching `_data` field and marks it
 * valid. It then clears and marks invalid the fields that depend on it, so a choice made for an
 * earlier selection is not carried over. Several branches also read sibling controls, the
 * `_controlName` field or the `_dateCollection` map, so those must already reflect the current
 * screen when the method runs.
 */
using System;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.UI.Utility;
using Syncfusion.Windows.Forms.Grid;
using EltaDor.Utility;

namespace EltaDor.UI.CustomControls
{
    public partial class SecurityToolBar : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Updates `_data` for one control change, grouped by the level of the selection that
        /// changed. Changing a broader field (exchange, instrument type, instrument name) wipes
        /// everything narrower. Narrower fields (strike, option type) clear only scrip code, long
        /// name and a few neighbours. A control name matching no case leaves `_data` unchanged. The
        /// `previousExpiry` local is shared across the switch but only used by the expiry branch.
        /// </summary>
        private void SetStructureData(string controlName, string controlValue)
        {
            // A null value is ignored entirely, so no field is cleared either; an empty string, by
            // contrast, is stored like any other value.
            if (controlValue != null)
            {
                string previousExpiry = string.Empty;
                switch (controlName)
                {
                    // A new exchange invalidates the symbol, scrip code and long name chosen under
                    // the old one. Instrument type, series and expiry are left as they were.
                    case "cboExchange":
                        {
                            this._data.exchange = controlValue;
                            this._data.symbol = string.Empty;
                            this._data.isValidSymbol = false;
                            this._data.scripCode = string.Empty;
                            this._data.isValidScripCode = false;
                            this._data.longName = string.Empty;
                            this._data.isValidLongName = false;
                            this._data.isValidData = false;
                            break;
                        }
                    // Instrument type is stored as valid at once. As with the exchange, symbol,
                    // scrip code and long name are reset because they belong to the previous type.
                    case "cboInsTyp":
                        {
                            this._data.instrumentType = controlValue;
                            this._data.isValidInstrumentType = true;
                            this._data.symbol = string.Empty;
                            this._data.isValidSymbol = false;
                            this._data.scripCode = string.Empty;
                            this._data.isValidScripCode = false;
                            this._data.longName = string.Empty;
                            this._data.isValidLongName = false;
                            this._data.isValidData = false;
                            break;
                        }
                    // All per-exchange and per-segment symbol combos share one rule: a symbol is
                    // the root of the selection, so picking a different one resets everything
                    // below it.
                    case "cboSecSymbolNSE_E":
                    case "cboSLBMNEQSymbol":
                    case "cboSecSymbolNSE_F_FUTIDX":
                    case "cboSecSymbolNSE_F_FUTINT":
                    case "cboSecSymbolNSE_F_FUTSTK":
                    case "cboSecSymbolNSE_F_FUTIVX":
                    case "cboSecSymbolNSE_O_OPTIDX":
                    case "cboSecSymbolNSE_O_OPTSTK":
                    case "cboSecSymbolBSE_F_FUTIDX":
                    case "cboSecSymbolBSE_F_FUTINT":
                    case "cboSecSymbolBSE_F_FUTSTK":
                    case "cboSecSymbolBSE_O_OPTIDX":
                    case "cboSecSymbolBSE_O_OPTSTK":
                    case "cboScripID":
                    case "cboSecSymbolNCDEX_COMDT":
                    case "cboSecSymbolNCDEX_FUTCOM":
                    case "cboSecSymbolMCX_FUTCOM":
                    case "cboSymbolMCX_FUTIDX":
                    case "cboNCDEXFUTIDXSymbol":
                    case "cboSecSymbolMCX_COM":
                    case "cboSecSymbolACE_FUTCOM":
                    case "cboSecSymbolACE_COM":
                    case "cboSecSymbolCDNSE_F_FUTSTK":
                    case "cboSecSymbolCDNSE_S_USDCUR":
                    case "cboSecSymbolCDNSE_O_OPTCUR":
                    case "cboSecSymbolCDNSE_O_OPTIRC":
                    case "cboSecSymbolMCXSX_O_OPTCUR":
                    case "cboSecSymbolCDNSE_F_FUTIRD":
                    case "cboSecSymbolMCXSX_F_FUTCUR":
                    case "cboMCXSXSymbolOPTINT":
                    case "cboMCXSXSymbolOPTIRO":
                    case "cboSecSymbolMCXSX_F_FUTIRF":
                    case "cboSecSymbolMCXSX_S_CUR":
                    case "cboSecSymbolNSE_F_SPREAD":
                    case "cboSecSymbolCDNSE_F_SPREAD":
                    case "cboSecSymbolNCDEX_SPREAD":
                    case "cboSecSymbolMCX_SPREAD":
                    case "cboSecSymbolCDNSE_F_FUTIRT":
                    case "cboSecSymbolCDNSE_F_FUTIRC":
                    case "cboSecSymbolNSEL_FUTCOM":
                    case "cboSecSymbolNSEL_COM":
                    case "cboSecSymbolNSEL_AUCBI":
                    case "cboSecSymbolNSEL_AUCTBI":
                    case "cboSecSymbolNSEL_AUCSO":
                    case "cboSecSymbolNSEL_AUCTSO":
                    case "cboSecSymbolNSEL_SPTCOM":
                    case "cboSecSymbolCDBSE_F_FUTSTK":
                    case "cboSecSymbolCDBSE_S_USDCUR":
                    case "cboSecSymbolCDBSE_O_OPTCUR":
                    case "cboSecSymbolCDBSE_O_OPTIRD":
                    case "cboSecSymbolCDBSE_F_FUTIRD":
                    case "cboSecSymbolCDBSE_F_FUTIRC":
                    case "cboSecSymbolCDBSE_F_FUTIRT":
                    case "cboSecSymbolCDBSE_F_SPREAD":
                    case "cboMCXOptionSymbol":
                    case "cboMCXOPINDSymbol":
                    case "cboMCXOPTCOMSymbol":
                    case "cboNCDEXOptionSymbol":
                    case "cboOFSNSESymbol":
                    case "cbomcxsxeqsymbolname":
                    case "cboSecSymbolNSEBSE":
                    case "cboSymbolCOMNSE_FUTCOM":
                    case "cboCOMNSEOptionSymbol":
                    case "cboSymbolCOMNSE_COM":
                        {
                            // The old symbol is copied into `symbolText`, with null treated as
                            // empty, so that `Equals` can be called on it safely. Re-selecting the
                            // same symbol then leaves the dependent fields intact.
                            string symbolText = string.Empty;
                            if (this._data.symbol != null)
                            {
                                symbolText = this._data.symbol;
                            }
                            this._data.symbol = controlValue;
                            // Only a real change clears series, expiry, strike, option type, scrip
                            // code and long name. For example, stored "ABC" followed by a pick of
                            // "ABC" changes nothing, while a pick of "XYZ" resets them all.
                            if (!symbolText.Equals(controlValue))
                            {
                                this._data.symbol = controlValue;
                                this._data.isValidSymbol = true;
                                this._data.scripCode = string.Empty;
                                this._data.isValidScripCode = false;
                                this._data.longName = string.Empty;
                                this._data.isValidLongName = false;
                                this._data.series = string.Empty;
                                this._data.isValidSeries = false;
                                this._data.expiryDate = string.Empty;
                                this._data.isValidExpiryDate = false;
                                this._data.strikePrice = string.Empty;
                                this._data.isValidStrikePrice = false;
                                this._data.isValidData = false;
                                this._data.optionType = string.Empty;
                                this._data.isValidOptionType = false;
                                // This tests the `_controlName` field rather than the
                                // `controlName` parameter. The instrument name is cleared only
                                // when that field reads `cboScripID`.
                                if (this._controlName.Equals("cboScripID"))
                                {
                                    this._data.instrumentName = string.Empty;
                                    this._data.isValidInstrumentName = false;
                                }
                            }

                            break;
                        }
                    // Same change test as the symbol combos, but for the free-text child symbol.
                    // Some dependent fields are kept or trimmed here rather than always cleared.
                    case "txtSymbolChild":
                        {
                            string symbolText1 = string.Empty;
                            if (this._data.symbol != null)
                            {
                                symbolText1 = this._data.symbol;
                            }
                            this._data.symbol = controlValue;
                            if (!symbolText1.Equals(controlValue))
                            {
                                this._data.isValidSymbol = true;
                                this._data.scripCode = string.Empty;
                                this._data.isValidScripCode = false;
                                this._data.longName = string.Empty;
                                this._data.isValidLongName = false;
                                // An instrument name longer than three characters is cut to its
                                // first four. For example, "FUTSTK" becomes "FUTS", and a
                                // four-character name stays as it is. Names of three characters or
                                // fewer, and null, are left alone.
                                if (this._data.instrumentName != null && this._data.instrumentName.Length > 3 )
                                {
                                    this._data.instrumentName = this._data.instrumentName.Substring(0, 4);
                                }
                                // Series is cleared only when the child series text box is blank
                                // or whitespace. Text already typed there keeps the stored series.
                                if (this.txtSeriesChild.Text.Trim().Length == 0)
                                {
                                    this._data.series = string.Empty;
                                    this._data.isValidSeries = false;
                                }

                                // For the BSE exchange or instrument type E, any instrument name,
                                // including one just trimmed above, is cleared and marked invalid.
                                if (this.cboExchange.Text.Equals("BSE") || this.cboInsTyp.Text.Equals("E"))
                                {
                                    this._data.instrumentName = string.Empty;
                                    this._data.isValidInstrumentName = false;
                                }
                                
                                this._data.expiryDate = string.Empty;
                                this._data.isValidExpiryDate = false;
                                this._data.strikePrice = string.Empty;
                                this._data.isValidStrikePrice = false;
                                this._data.optionType = string.Empty;
                                this._data.isValidOptionType = false;
                                this._data.isValidData = false;
                            }
                            break;
                        }
                    // Choosing a scrip code makes it the sole identifier. Symbol, series,
                    // instrument name, long name, option type, expiry and strike are all cleared,
                    // so a stale symbol cannot pair with the new code.
                    case "cboScripCodeBSE":
                    case "txtScripCodeChild":
                        {
                            this._data.symbol = string.Empty;
                            this._data.isValidSymbol = false;
                            this._data.series = string.Empty;
                            this._data.isValidSeries = false;
                            this._data.instrumentName = string.Empty;
                            this._data.isValidInstrumentName = false;
                            this._data.scripCode = controlValue;
                            this._data.isValidScripCode = true;
                            this._data.longName = string.Empty;
                            this._data.isValidLongName = false;
                            this._data.optionType = string.Empty;
                            this._data.isValidOptionType = false;
                            this._data.expiryDate = string.Empty;
                            this._data.isValidExpiryDate = false;
                            this._data.strikePrice = string.Empty;
                            this._data.isValidStrikePrice = false;
                            this._data.isValidData = false;
                            break;
                        }
                    // A long name selection replaces the scrip code and resets expiry and strike.
                    // Symbol, series and option type are not touched here.
                    case "cboSecDesc":
                    case "cboSecName":
                    case "cboSLBMNCompanyName":
                        {
                            this._data.scripCode = string.Empty;
                            this._data.isValidScripCode = false;
                            this._data.longName = controlValue;
                            this._data.isValidLongName = true;
                            this._data.expiryDate = string.Empty;
                            this._data.isValidExpiryDate = false;
                            this._data.strikePrice = string.Empty;
                            this._data.isValidStrikePrice = false;
                            this._data.isValidData = false;
                            break;
                        }
                    // Series combos come paired with a symbol control, and the branch below copies
                    // that control's current text into `_data.symbol`.
                    case "cboSecSeries":
                    case "cbomcxsxeqseries":
                    case "cboSecGrp":
                    case "txtSeriesChild":
                    case "cboOFSNSESeries":
                    case "cboSLBMNSeries":
                        {
                            this._data.series = controlValue;
                            this._data.isValidSeries = true;
                            // The symbol source is chosen from the `_controlName` field.
                            // `cboSecSeries`, `cboOFSNSESeries`, `cboSecGrp` and `cboSLBMNSeries`
                            // each map to their own symbol combo. Any other value, for example
                            // `txtSeriesChild`, falls through to `txtSymbolChild`.
                            if (this._controlName.Equals("cboSecSeries"))
                            {
                                this._data.symbol = this.cboSecSymbolNSE_E.Text;
                            }
                            else
                            {
                                if (this._controlName.Equals("cboOFSNSESeries"))
                                {
                                    this._data.symbol = this.cboOFSNSESymbol.Text;
                                }
                                else
                                {
                                    if (this._controlName.Equals("cboSecGrp"))
                                    {
                                        this._data.symbol = this.cboScripID.Text;
                                    }
                                    else
                                    {
                                        if (this._controlName.Equals("cboSLBMNSeries"))
                                        {
                                            this._data.symbol = this.cboSLBMNEQSymbol.Text;
                                        }
                                        else
                                        {
                                            this._data.symbol = this.txtSymbolChild.Text;
                                        }
                                    }
                                }
                            }
                            // The copied symbol is marked valid even when the source control's
                            // text is empty. Instrument name, scrip code, long name, expiry and
                            // strike are then reset.
                            this._data.isValidSymbol = true;
                            this._data.instrumentName = string.Empty;
                            this._data.isValidInstrumentName = false;
                            this._data.scripCode = string.Empty;
                            this._data.isValidScripCode = false;
                            this._data.isValidSymbol = true;
                            this._data.longName = string.Empty;
                            this._data.isValidLongName = false;
                            this._data.expiryDate = string.Empty;
                            this._data.isValidExpiryDate = false;
                            this._data.strikePrice = string.Empty;
                            this._data.isValidStrikePrice = false;
                            this._data.isValidData = false;
                            break;
                        }
                    // Expiry combos show display text. `_dateCollection` maps that text to the
                    // value actually stored in `_data.expiryDate`.
                    case "cboExpDateNSE_F":
                    case "cboExpDateNSE_O":
                    case "cboExpDateBSE_F":
                    case "cboExpDateBSE_O":
                    case "cboExpDateChild":
                    case "cboExpDateNCDEX_FUTCOM":
                    case "cboExpDateMCX":
                    case "cboExpDateACE":
                    case "cboExpDateCDNSE_F":
                    case "cboExpDateCDNSE_O":
                    case "cboExpDateMCXSX_O":
                    case "cboExpDateMCXSX_F":
                    case "cboExpDateNSEL":
                    case "CbomcxsxfoEDate":
                    case "cboExpDateCDBSE_F":
                    case "cboExpDateCDBSE_O":
                    case "cboMCXOptionExpiryDate":
                    case "cboCOMNSEOptionExpiryDate":
                    case "cboNCDEXOptionExpDate":
                    case "cboExpDateCOMNSE":
                        {
                            // previousExpiry holds the previously stored expiry, reformatted as ddMMMyyyy
                            // so it can be compared with the picked text. With no stored expiry it
                            // stays empty, so any non-empty pick counts as a change.
                            previousExpiry = string.Empty;
                            if (this._data.expiryDate != null)
                            {
                                // The stored expiry is converted to the same pattern as the combo
                                // text, so the change check below compares like with like.
                                previousExpiry = DateFormatUtility.ConvertRequiredDateFmt(this._data.expiryDate, "ddMMMyyyy", false);
                            }
                            // If the picked text is not a key in `_dateCollection`, `expiryDate`
                            // keeps its earlier value. It is still flagged valid on the next line.
                            if (this._dateCollection.ContainsKey(controlValue))
                            {
                                this._data.expiryDate = this._dateCollection[controlValue].ToString();
                            }
                            this._data.isValidExpiryDate = true;
                            this._data.scripCode = string.Empty;
                            this._data.isValidScripCode = false;
                            this._data.longName = string.Empty;
                            this._data.isValidLongName = false;
                            // Option type is only invalidated when the expiry really changed. Its
                            // text stays in `_data.optionType` either way.
                            if (!controlValue.Equals(previousExpiry))
                            {
                                this._data.isValidOptionType = false;
                            }
                            this._data.isValidData = false;
                            // These checks use the `_controlName` field. For MCX, COMNSE and ACE
                            // expiry combos the series is cleared, since their series depends on
                            // the expiry.
                            if (this._controlName.Equals("cboSecSymbolNCDEX"))
                            {
                                this._data.instrumentName = string.Empty;
                                this._data.isValidInstrumentName = false;
                            }
                            if (this._controlName.Equals("cboExpDateMCX"))
                            {
                                this._data.series = string.Empty;
                                this._data.isValidSeries = false;
                            }
                            if (this._controlName.Equals("cboExpDateCOMNSE"))
                            {
                                this._data.series = string.Empty;
                                this._data.isValidSeries = false;
                            }
                            if (this._controlName.Equals("cboExpDateACE"))
                            {
                                this._data.series = string.Empty;
                                this._data.isValidSeries = false;
                            }
                            // On the shared child expiry combo, the series is derived from whether
                            // an expiry is present. On MCX, empty text gives "COM" and any expiry
                            // gives "FUTCOM"; the COMNSE and ACE blocks below follow the same
                            // pattern.
                            if (this.cboExchange.Text.Equals("MCX") && this._controlName.Equals("cboExpDateChild"))
                            {
                                if (string.IsNullOrEmpty(this.cboExpDateChild.Text))
                                {
                                    this._data.series = "COM";
                                }
                                else
                                {
                                    this._data.series = "FUTCOM";
                                }
                            }
                            // COMNSE uses "FUTURE" rather than "FUTCOM" when an expiry is present.
                            if (this.cboExchange.Text.Equals("COMNSE") && this._controlName.Equals("cboExpDateChild"))
                            {
                                if (string.IsNullOrEmpty(this.cboExpDateChild.Text))
                                {
                                    this._data.series = "COM";
                                }
                                else
                                {
                                    this._data.series = "FUTURE";
                                }
                            }
                            // Every path out of this branch ends in a break. The ACE case, both
                            // ACE outcomes and the non-ACE else each exit the switch here.
                            if (this.cboExchange.Text.Equals("ACE") && this._controlName.Equals("cboExpDateChild"))
                            {
                                if (string.IsNullOrEmpty(this.cboExpDateChild.Text))
                                {
                                    this._data.series = "COM";
                                    break;
                                }
                                this._data.series = "FUTCOM";
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }
                    // A new strike keeps symbol, series and expiry but invalidates option type,
                    // scrip code and long name, because the previous option choice was tied to the
                    // old strike.
                    case "cboStrikePrice":
                    case "cboStrikePriceBSE":
                    case "cboStrikePriceChild":
                    case "cboCDNSE_StrikePrice":
                    case "cboCDBSE_StrikePrice":
                    case "cboMCXOptionStrikePrice":
                    case "cboNCDEXOptionStrikePrice":
                    case "cboCOMNSE_StrikePrice":
                    case "cboMCXSX_StrikePrice":
                    case "CbomcsxfoStricP":
                        {
                            this._data.strikePrice = controlValue;
                            this._data.isValidStrikePrice = true;
                            this._data.isValidData = false;
                            this._data.scripCode = string.Empty;
                            this._data.isValidScripCode = false;
                            this._data.longName = string.Empty;
                            this._data.isValidLongName = false;
                            this._data.isValidOptionType = false;
                            break;
                        }
                    // Option type is the last step of an option selection. It clears scrip code
                    // and long name but leaves `isValidData` as it was, unlike most other
                    // branches.
                    case "cboTyp":
                    case "cboTypBSE":
                    case "cboOptionTypeChild":
                    case "cboCDNSETyp":
                    case "cboCDBSETyp":
                    case "cboMCXOptionType":
                    case "cboNCDEXOptionType":
                    case "cboCOMNSEOptionType":
                    case "cboMCXSXTyp":
                    case "CboMcxsxfoOptionT":
                        {
                            this._data.scripCode = string.Empty;
                            this._data.isValidScripCode = false;
                            this._data.longName = string.Empty;
                            this._data.isValidLongName = false;
                            this._data.optionType = controlValue;
                            this._data.isValidOptionType = true;
                            // This chain tests the `controlName` parameter and copies the strike
                            // from the paired strike combo. For example, `cboTypBSE` reads
                            // `cboStrikePriceBSE`. `cboOptionTypeChild`, `CboMcxsxfoOptionT` and
                            // any other unlisted name fall to `cboStrikePriceChild`.
                            if (controlName.Equals("cboTyp"))
                            {
                                this._data.strikePrice = this.cboStrikePrice.Text;
                            }
                            else if (controlName.Equals("cboTypBSE"))
                            {
                                this._data.strikePrice = this.cboStrikePriceBSE.Text;
                            }
                            else if (controlName.Equals("cboCDNSETyp"))
                            {
                                this._data.strikePrice = this.cboCDNSE_StrikePrice.Text;
                            }
                            else if (controlName.Equals("cboCDBSETyp"))
                            {
                                this._data.strikePrice = this.cboCDBSE_StrikePrice.Text;
                            }
                            else if (controlName.Equals("cboMCXOptionType"))
                            {
                                this._data.strikePrice = this.cboMCXOptionStrikePrice.Text;
                            }
                            else if (controlName.Equals("cboCOMNSEOptionType"))
                            {
                                this._data.strikePrice = this.cboCOMNSE_StrikePrice.Text;
                            }
                            else if (controlName.Equals("cboNCDEXOptionType"))
                            {
                                this._data.strikePrice = this.cboNCDEXOptionStrikePrice.Text;
                            }
                            else if (controlName.Equals("cboMCXSXTyp"))
                            {
                                this._data.strikePrice = this.cboMCXSX_StrikePrice.Text;
                            }
                            else
                            {
                                this._data.strikePrice = this.cboStrikePriceChild.Text;
                            }
                            // The strike is marked valid whatever text the paired combo holds,
                            // empty included.
                            this._data.isValidStrikePrice = true;
                            break;
                        }
                    // A new instrument name sits above symbol, series, expiry, strike and option
                    // type, so every one of those, plus scrip code and long name, is cleared and
                    // invalidated.
                    case "cboInsNameNSE_F":
                    case "cboInsNameNSE_O":
                    case "cboInsNameBSE_F":
                    case "cboInsNameBSE_O":
                    case "cboInsNameNCDEX":
                    case "cboInsNameCDNSE_F":
                    case "cboInsNameCDNSE_S":
                    case "cboInsNameACE":
                    case "cboInsNameCDNSE_O":
                    case "cboInsNameMCXSX_O":
                    case "cboInsNameMCX":
                    case "cboInsNameMCXSX_F":
                    case "cboInsNameNSEL":
                    case "cboInsNameMCXSXEQ":
                    case "cboInsNameCDBSE_F":
                    case "cboInsNameCDBSE_S":
                    case "cboInsNameCDBSE_O":
                    case "cboInsNameCOMNSE":
                        {
                            this._data.instrumentName = controlValue;
                            this._data.isValidInstrumentName = true;
                            this._data.longName = string.Empty;
                            this._data.isValidLongName = false;
                            this._data.series = string.Empty;
                            this._data.isValidSeries = false;
                            this._data.expiryDate = string.Empty;
                            this._data.isValidExpiryDate = false;
                            this._data.strikePrice = string.Empty;
                            this._data.isValidStrikePrice = false;
                            this._data.symbol = string.Empty;
                            this._data.isValidSymbol = false;
                            this._data.scripCode = string.Empty;
                            this._data.isValidScripCode = false;
                            this._data.optionType = string.Empty;
                            this._data.isValidOptionType = false;
                            this._data.isValidData = false;
                            break;
                        }
                    // The child text box version only resets the validity flags for symbol and
                    // scrip code. Their text and the option type text stay in `_data`, while long
                    // name, series, expiry and strike are emptied.
                    case "txtInstrumentNameChild":
                        {
                            this._data.instrumentName = controlValue;
                            this._data.isValidInstrumentName = true;
                            this._data.isValidSymbol = false;
                            this._data.isValidScripCode = false;
                            this._data.longName = string.Empty;
                            this._data.isValidLongName = false;
                            this._data.series = string.Empty;
                            this._data.isValidSeries = false;
                            this._data.expiryDate = string.Empty;
                            this._data.isValidExpiryDate = false;
                            this._data.strikePrice = string.Empty;
                            this._data.isValidStrikePrice = false;
                            this._data.isValidData = false;
                            this._data.isValidOptionType = false;
                            break;
                        }
                }
            }
        }
    }
}
