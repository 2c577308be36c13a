/*
 * Recomputes the validity flags on the shared _data record for the security toolbar and decides
 * whether the current selection is complete enough to use. It first marks each text field of _data
 * valid when it holds non-whitespace text. It then uses the control name in _controlName to pick
 * which of those flags matter, and writes the verdict to _data.isValidData. When the
 * instrument-type combo is visible and enabled, it cross-checks the chosen type against the first
 * letter of the instrument name, which can clear a combo, drop the symbol flag and set
 * _showDialog. Callers must set _controlName and the controls' text before calling, and read the
 * flags afterwards.
 */
using System;
using System.Windows.Forms;

namespace EltaDor.UI.CustomControls
{
    public partial class SecurityToolBar : UserControl
    {
        /// <summary>
        /// Returns nothing: the outcome is left in _data.isValidData, the per-field isValid flags
        /// and _showDialog, all of which the caller reads after this runs.
        /// </summary>
        private void ValidateStructureData()
        {

            // A field counts as valid when it is non-null and still non-empty after trimming. So
            // null, "" and "   " all give false, while " X " gives true. The same test repeats for
            // each field below.
            if (_data.exchange != null && _data.exchange.Trim().Length > 0)
            {
                _data.isValidExchange = true;
            }
            else
            {
                _data.isValidExchange = false;
            }

            if (_data.expiryDate != null && _data.expiryDate.Trim().Length > 0)
            {
                _data.isValidExpiryDate = true;
            }
            else
            {
                _data.isValidExpiryDate = false;
            }

            if (_data.instrumentName != null && _data.instrumentName.Trim().Length > 0)
            {
                _data.isValidInstrumentName = true;
            }
            else
            {
                _data.isValidInstrumentName = false;
            }

            // The instrument type is judged only while its combo is visible. When the combo is
            // hidden, isValidInstrumentType keeps the value it held before this call, unless the
            // disabled-combo step after the switch overrides it.
            if (cboInsTyp.Visible)
            {
                if (_data.instrumentType != null && _data.instrumentType.Trim().Length > 0)
                {
                    _data.isValidInstrumentType = true;
                }
                else
                {
                    _data.isValidInstrumentType = false;
                }
            }

            if (_data.longName != null && _data.longName.Trim().Length > 0)
            {
                _data.isValidLongName = true;
            }
            else
            {
                _data.isValidLongName = false;
            }

            if (_data.optionType != null && _data.optionType.Trim().Length > 0)
            {
                _data.isValidOptionType = true;
            }
            else
            {
                _data.isValidOptionType = false;
            }

            if (_data.scripCode != null && _data.scripCode.Trim().Length > 0)
            {
                _data.isValidScripCode = true;
            }
            else
            {
                _data.isValidScripCode = false;
            }

            if (_data.series != null && _data.series.Trim().Length > 0)
            {
                _data.isValidSeries = true;
            }
            else
            {
                _data.isValidSeries = false;
            }

            if (_data.strikePrice != null && _data.strikePrice.Trim().Length > 0)
            {
                _data.isValidStrikePrice = true;
            }
            else
            {
                _data.isValidStrikePrice = false;
            }

            if (_data.symbol != null && _data.symbol.Trim().Length > 0)
            {
                _data.isValidSymbol = true;
            }
            else
            {
                _data.isValidSymbol = false;
            }


            //if the security is selected from the SecurityGroup or SecurityDescription
            //then set the symbol and series as string.Empty
            if ((_controlName != null) && (_controlName.Equals("cboSecName") || _controlName.Equals("cboSecDesc")))
            {
                // These lines run after the per-field checks, so a symbol or series that was just
                // validated is discarded. The switch below therefore sees both flags as false
                // whenever the trigger was one of these two combos.
                _data.symbol = string.Empty;
                _data.isValidSymbol = false;
                _data.series = string.Empty;
                _data.isValidSeries = false;
            }

            // _controlName picks the rule: each group of control names lists the flags that must
            // hold for isValidData to be true. A null or unlisted name falls to default and leaves
            // isValidData as it was before the call.
            switch (_controlName)
            {

                // Scrip-code triggers need only a valid scrip code; every other field is ignored.
                case "cboScripCodeBSE":
                case "txtScripCodeChild":
                    if (_data.isValidScripCode)
                    {

                        _data.isValidData = true;
                    }
                    else
                    {

                        _data.isValidData = false;
                    }
                    break;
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
                case "cboSecSymbolNCDEX_COMDT":
                case "cboSecSymbolNCDEX_FUTCOM":
                case "cboNCDEXOptionSymbol":
                case "cboSecSymbolMCX_FUTCOM":
                case "cboSymbolMCX_FUTIDX":
                case "cboSecSymbolMCX_COM":
                case "cboMCXOptionSymbol":
                case "cboMCXOPINDSymbol":
                case "cboMCXOPTCOMSymbol":
                case "cboSecSymbolACE_FUTCOM":
                case "cboSecSymbolACE_COM":
                case "cboScripID":
                case "txtSymbolChild":
                case "cboSecSymbolNCDEX":
                case "cboNCDEXFUTIDXSymbol":
                case "cboSecSymbolCDNSE_F_FUTSTK":
                case "cboSecSymbolCDNSE_F_FUTIRD":
                case "cboSecSymbolCDNSE_S_USDCUR":
                case "cboSecSymbolCDNSE_O_OPTCUR":
                case "cboSecSymbolCDNSE_O_OPTIRC":
                case "cboSecSymbolMCXSX_O_OPTCUR":
                case "cboMCXSXSymbolOPTINT":
                case "cboMCXSXSymbolOPTIRO":
                case "cboSecSymbolMCXSX_F_FUTCUR":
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
                case "cboSecSymbolCDBSE_F_FUTIRD":
                case "cboSecSymbolCDBSE_F_FUTIRC":
                case "cboSecSymbolCDBSE_S_USDCUR":
                case "cboSecSymbolCDBSE_O_OPTCUR":
                case "cboSecSymbolCDBSE_O_OPTIRD":
                case "cboSecSymbolCDBSE_F_SPREAD":
                case "cboSecSymbolCDBSE_F_FUTIRT":
                case "cboOFSNSESymbol":
                case "cboSecSymbolNSEBSE":
                case "cboSymbolCOMNSE_FUTCOM":
                case "cbomcxsxeqsymbolname":
                case "cboSymbolCOMNSE_COM":
                case "cboCOMNSEOptionSymbol":

                    // For every symbol combo and the child symbol box, a valid symbol alone is
                    // enough.
                    if (_data.isValidSymbol)
                    {

                        _data.isValidData = true;
                    }
                    else
                    {

                        _data.isValidData = false;
                    }
                    break;
                case "cboSecSeries":
                case "cbomcxsxeqseries":
                case "cboSecGrp":
                case "txtSeriesChild":
                case "cboOFSNSESeries":
                case "cboSLBMNSeries":
                    // Series triggers need both series and symbol, so a series picked with an
                    // empty symbol fails unless the exchange exception below applies.
                    if (_data.isValidSeries && _data.isValidSymbol)
                    {
                        _data.isValidData = true;
                    }
                    else
                    {
                        // Exception path: exchange "MCXSXEQ" with instrument type "E" passes on a
                        // non-empty series even without a symbol. The break here leaves the switch
                        // at once, so the assignment to false below is skipped.
                        if (_data.exchange.Equals("MCXSXEQ") && _data.instrumentType.Equals("E") && !string.IsNullOrEmpty(_data.series)) // Inavlid for MCXSXEQ Bug Id:14941 
                        {
                            _data.isValidData = true;
                            break;
                        }
                        _data.isValidData = false;
                    }
                    break;
                // Name and description triggers rely on the long name alone. Symbol and series
                // were already cleared above for cboSecName and cboSecDesc, so they could not
                // count here anyway.
                case "cboSecDesc":
                case "cboSecName":
                case "cboOFSNSECompanyName":
                case "cboSLBMNCompanyName":
                    if (_data.isValidLongName)
                    {
                        _data.isValidData = true;
                    }
                    else
                    {
                        _data.isValidData = false;
                    }
                    break;
                case "cboExpDateNSE_F":
                case "cboExpDateNSE_O":
                case "cboExpDateBSE_F":
                case "cboExpDateBSE_O":
                case "cboExpDateChild":
                case "cboExpDateCDNSE_F":
                case "cboExpDateCDNSE_O":
                case "cboExpDateMCXSX_O":
                case "cboExpDateMCXSX_F":
                case "CbomcxsxfoEDate":
                case "cboExpDateCDBSE_F":
                case "cboExpDateCDBSE_O":
                case "cboMCXOptionExpiryDate":
                case "cboCOMNSEOptionExpiryDate":
                case "cboNCDEXOptionExpDate":
                case "cboExpDateCOMNSE":
                    // The check reads the exchange combo's displayed text, not _data.exchange. For
                    // "MCX", "COMNSE", "COMBSE" or "ACE", an expiry trigger passes even with an
                    // empty expiry date. For any other text, say "NSE", instrument name and expiry
                    // date must both be valid.
                    if (cboExchange.Text.Equals("MCX") || cboExchange.Text.Equals("COMNSE") || cboExchange.Text.Equals("COMBSE") || cboExchange.Text.Equals("ACE"))//BugID:46508
                    {
                        _data.isValidData = true;
                    }
                    else if (_data.isValidInstrumentName && _data.isValidExpiryDate)
                    {
                        _data.isValidData = true;
                    }
                    else
                    {
                        _data.isValidData = false;
                    }

                    break;
                // This expiry combo pairs the expiry date with the symbol rather than with the
                // instrument name.
                case "cboExpDateNCDEX_FUTCOM":
                    if (_data.isValidSymbol && _data.isValidExpiryDate)
                    {
                        _data.isValidData = true;
                    }
                    else
                    {
                        _data.isValidData = false;
                    }
                    break;
                // These expiry combos pass on a valid symbol alone; the expiry flag is not
                // consulted.
                case "cboExpDateMCX":
                case "cboExpDateACE":
                case "cboExpDateNSEL":
                case "cboExpDateMCXSXEQ":
                    if (_data.isValidSymbol)
                    {
                        _data.isValidData = true;
                    }
                    else
                    {
                        _data.isValidData = false;
                    }
                    break;
                // Strike-price triggers need the instrument name and the strike price; symbol,
                // expiry and option type are not checked here.
                case "cboStrikePrice":
                case "cboStrikePriceChild":
                case "cboStrikePriceBSE":
                case "cboCDNSE_StrikePrice":
                case "cboCDBSE_StrikePrice":
                case "cboMCXOptionStrikePrice":
                case "cboNCDEXOptionStrikePrice":
                    if (_data.isValidInstrumentName && _data.isValidStrikePrice)
                    {
                        _data.isValidData = true;
                    }
                    else
                    {
                        _data.isValidData = false;
                    }
                    break;
                // Same condition as the strike-price group above, kept as its own case.
                case "cboMCXSX_StrikePrice":
                    if (_data.isValidInstrumentName && _data.isValidStrikePrice)
                    {
                        _data.isValidData = true;
                    }
                    else
                    {
                        _data.isValidData = false;
                    }
                    break;
                case "cboInsNameNSE_F":
                case "cboInsNameNSE_O":
                case "cboInsNameBSE_F":
                case "cboInsNameBSE_O":
                case "cboInsNameNCDEX":
                case "cboInsNameCDNSE_F":
                case "cboInsNameCDNSE_O":
                case "cboInsNameMCXSX_O":
                case "cboInsNameCDNSE_S":
                case "cboInsNameMCX":
                case "cboInsNameACE":
                case "cboInsNameMCXSX_F":
                case "cboInsNameMCXSX_S":
                case "cboInsNameNSEL":
                case "cboInsNameMCXSXEQ":
                case "cboInsNameCDBSE_F":
                case "cboInsNameCDBSE_O":
                case "cboInsNameCDBSE_S":
                    // Either flag suffices here: with the instrument name empty but symbol "ABC"
                    // set, the result is still true.
                    if (_data.isValidInstrumentName || _data.isValidSymbol)
                    {
                        _data.isValidData = true;
                    }
                    else
                    {
                        _data.isValidData = false;
                    }
                    break;
                // The child instrument-name box, unlike the combos above, does not accept a symbol
                // in place of the instrument name.
                case "txtInstrumentNameChild":
                    if (_data.isValidInstrumentName)
                    {
                        _data.isValidData = true;
                    }
                    else
                    {
                        _data.isValidData = false;
                    }
                    break;
                case "cboTyp":
                case "cboTypBSE":
                case "cboOptionTypeChild":
                case "cboCDNSETyp":
                case "cboCDBSETyp":
                case "cboMCXOptionType":
                case "cboNCDEXOptionType":
                    // Option-type triggers have the strictest rule: symbol, instrument name,
                    // expiry date, strike price and option type must all be valid. A single empty
                    // field makes the whole selection invalid.
                    if (_data.isValidSymbol && _data.isValidInstrumentName && _data.isValidExpiryDate && _data.isValidStrikePrice && _data.isValidOptionType)
                    {
                        _data.isValidData = true;
                    }
                    else
                    {
                        _data.isValidData = false;
                    }
                    break;
                // Same five-field rule as the option-type group, applied to this one combo.
                case "cboMCXSXTyp":
                    if (_data.isValidSymbol && _data.isValidInstrumentName && _data.isValidExpiryDate && _data.isValidStrikePrice && _data.isValidOptionType)
                    {
                        _data.isValidData = true;
                    }
                    else
                    {
                        _data.isValidData = false;
                    }
                    break;
                // No assignment is made here, so isValidData keeps its prior value, and a true
                // left from an earlier call survives an unlisted trigger.
                default:
                    break;
            }

            // This runs after the switch, so the MCXSXEQ check above still saw the instrument type
            // as it was. A disabled type combo makes the type count as valid and clears it in
            // _data.
            if (!cboInsTyp.Enabled)
            {
                _data.isValidInstrumentType = true;
                _data.instrumentType = string.Empty;
            }

            // The cross-check below runs only when the user can pick an instrument type. It can
            // turn an isValidData that the switch set to true back to false.
            if (cboInsTyp.Visible && cboInsTyp.Enabled)
            {
                // On the main form, validation uses the per-exchange instrument-name combos and
                // may clear them and raise _showDialog. Any other parent checks only
                // txtInstrumentNameChild and just marks the data invalid.
                if (_parentName.Equals(_mainFormName))
                {
                    if (cboInsTyp.Text.Equals("O") && cboInsNameNSE_O != null && cboInsNameNSE_O.Text.Trim().Length > 0 && cboInsNameNSE_O.Text.StartsWith("O") == false)
                    {
                        // Typed text that is not one of the combo's items is wiped and the symbol
                        // is marked invalid. Text that matches a listed item stays, and the symbol
                        // flag keeps its value.
                        if (cboInsNameNSE_O.Items.Contains(cboInsNameNSE_O.Text.Trim()) == false)
                        {
                            cboInsNameNSE_O.Text = "";
                            _data.isValidSymbol = false;
                        }
                        // Whatever the item check found, a mismatch between type and name makes
                        // the data invalid.
                        _data.isValidData = false;
                        // The dialog flag is raised only for a listed item of the wrong kind. For
                        // example, type "O" with listed name "ABC" gives data invalid, symbol
                        // still valid and _showDialog true. Unlisted free text "ABC" instead
                        // clears the combo and raises no flag. Nothing in this method sets
                        // _showDialog back to false.
                        if (_data.isValidSymbol)
                            _showDialog = true;
                    }
                    else if (cboInsTyp.Text.Equals("F") && cboInsNameNSE_F != null && cboInsNameNSE_F.Text.Trim().Length > 0 && cboInsNameNSE_F.Text.StartsWith("F") == false && cboInsNameNSE_F.Text.StartsWith("S") == false)
                    {
                        // Same item check and dialog rule as the options branch above, applied to
                        // cboInsNameNSE_F.
                        if (cboInsNameNSE_F.Items.Contains(cboInsNameNSE_F.Text.Trim()) == false)
                        {
                            cboInsNameNSE_F.Text = "";
                            _data.isValidSymbol = false;
                        }
                        _data.isValidData = false;
                        if (_data.isValidSymbol)
                            _showDialog = true;
                    }
                    else if (cboInsTyp.Text.Equals("F") && cboInsNameCDNSE_F != null && cboInsNameCDNSE_F.Text.Trim().Length > 0 && cboInsNameCDNSE_F.Text.StartsWith("F") == false && cboInsNameCDNSE_F.Text.StartsWith("S") == false)
                    {
                        // Reached only when the NSE futures combo did not trigger, for instance
                        // because it is empty.
                        if (cboInsNameCDNSE_F.Items.Contains(cboInsNameCDNSE_F.Text.Trim()) == false)
                        {
                            cboInsNameCDNSE_F.Text = "";
                            _data.isValidSymbol = false;
                        }
                        _data.isValidData = false;
                        if (_data.isValidSymbol)
                            _showDialog = true;
                    }
                    else if (cboInsTyp.Text.Equals("O") && cboInsNameCDNSE_O != null && cboInsNameCDNSE_O.Text.Trim().Length > 0 && cboInsNameCDNSE_O.Text.StartsWith("O") == false)
                    {
                        // Options test again, this time on the CDNSE options combo, with the same
                        // clear-or-dialog outcome.
                        if (cboInsNameCDNSE_O.Items.Contains(cboInsNameCDNSE_O.Text.Trim()) == false)
                        {
                            cboInsNameCDNSE_O.Text = "";
                            _data.isValidSymbol = false;
                        }
                        _data.isValidData = false;
                        if (_data.isValidSymbol)
                            _showDialog = true;
                    }
                    else if (cboInsTyp.Text.Equals("S") && cboInsNameCDNSE_S != null && cboInsNameCDNSE_S.Text.Trim().Length > 0 && cboInsNameCDNSE_S.Text.StartsWith("U") == false && cboInsNameCDNSE_S.Text.StartsWith("I") == false && cboInsNameCDNSE_S.Text.StartsWith("O") == false)
                    {
                        if (cboInsNameCDNSE_S.Items.Contains(cboInsNameCDNSE_S.Text.Trim()) == false)
                        {
                            cboInsNameCDNSE_S.Text = "";
                            _data.isValidSymbol = false;
                        }
                        _data.isValidData = false;
                        if (_data.isValidSymbol)
                            _showDialog = true;
                    }
                    else if (cboInsTyp.Text.Equals("F") && cboInsNameCDBSE_F != null && cboInsNameCDBSE_F.Text.Trim().Length > 0 && cboInsNameCDBSE_F.Text.StartsWith("F") == false && cboInsNameCDBSE_F.Text.StartsWith("S") == false)
                    {
                        // The CDBSE combos repeat the CDNSE checks letter for letter and are tried
                        // only after all the NSE and CDNSE combos have been passed over.
                        if (cboInsNameCDBSE_F.Items.Contains(cboInsNameCDBSE_F.Text.Trim()) == false)
                        {
                            cboInsNameCDBSE_F.Text = "";
                            _data.isValidSymbol = false;
                        }
                        _data.isValidData = false;
                        if (_data.isValidSymbol)
                            _showDialog = true;
                    }
                    else if (cboInsTyp.Text.Equals("O") && cboInsNameCDBSE_O != null && cboInsNameCDBSE_O.Text.Trim().Length > 0 && cboInsNameCDBSE_O.Text.StartsWith("O") == false)
                    {
                        if (cboInsNameCDBSE_O.Items.Contains(cboInsNameCDBSE_O.Text.Trim()) == false)
                        {
                            cboInsNameCDBSE_O.Text = "";
                            _data.isValidSymbol = false;
                        }
                        _data.isValidData = false;
                        if (_data.isValidSymbol)
                            _showDialog = true;
                    }
                    else if (cboInsTyp.Text.Equals("S") && cboInsNameCDBSE_S != null && cboInsNameCDBSE_S.Text.Trim().Length > 0 && cboInsNameCDBSE_S.Text.StartsWith("U") == false && cboInsNameCDBSE_S.Text.StartsWith("I") == false && cboInsNameCDBSE_S.Text.StartsWith("O") == false)
                    {
                        if (cboInsNameCDBSE_S.Items.Contains(cboInsNameCDBSE_S.Text.Trim()) == false)
                        {
                            cboInsNameCDBSE_S.Text = "";
                            _data.isValidSymbol = false;
                        }
                        _data.isValidData = false;
                        if (_data.isValidSymbol)
                            _showDialog = true;
                    }
                    else if (cboInsTyp.Text.Equals("O") && _data.exchange.Equals("MCXSXEQ") && !string.IsNullOrEmpty(cboInsNameMCXSXEQ.Text.ToString()))
                    {
                        // Reached only when no earlier branch matched. With exchange "MCXSXEQ",
                        // type "O" and a non-empty cboInsNameMCXSXEQ, the data is made valid
                        // regardless of what the switch decided.
                        _data.isValidData = true;
                    }
                }
                else
                {
                    // Child forms get the same leading-letter test on txtInstrumentNameChild, but
                    // a mismatch only sets isValidData to false. The text box is not cleared, and
                    // neither the symbol flag nor _showDialog changes.
                    if (cboInsTyp.Text.Equals("O") && txtInstrumentNameChild != null && txtInstrumentNameChild.Text.Trim().Length > 0 && txtInstrumentNameChild.Text.StartsWith("O") == false)
                    {
                        _data.isValidData = false;
                    }
                    else if (cboInsTyp.Text.Equals("F") && txtInstrumentNameChild != null && txtInstrumentNameChild.Text.Trim().Length > 0 && txtInstrumentNameChild.Text.StartsWith("F") == false && txtInstrumentNameChild.Text.StartsWith("S") == false)
                    {
                        _data.isValidData = false;
                    }
                    else if (cboInsTyp.Text.Equals("S") && txtInstrumentNameChild != null && txtInstrumentNameChild.Text.Trim().Length > 0 && txtInstrumentNameChild.Text.StartsWith("U") == false && txtInstrumentNameChild.Text.StartsWith("I") == false && txtInstrumentNameChild.Text.StartsWith("C") == false)
                    {
                        _data.isValidData = false;
                    }
                }
            }
        }
    }
}
