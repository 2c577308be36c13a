/*
 * Implements keyboard handling for the security toolbar's symbol entry. As the user types in a
 * symbol text box, ScripTextBoxKeyDown picks the matching symbol combo box and copies the typed
 * text into it. The choice depends on which text box raised the event and on the current text of
 * the related instrument-name combo. On Enter or Tab it resolves cash-equity and NSE+BSE symbols
 * through LookUpService, then passes the combo to DisplayScripdetails and ControlKeyDown. Those
 * two methods record the selection, call FetchData and raise the fetch-values event, or for
 * indexes call fetchValuesDelegate with a token read through SecuritiesDAL. The methods share
 * state through _lookupObject, _controlName, _isError, _data.isValidData, _isToolBarCleared and
 * exchangeNSEBSE.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.Framework.Services;
using EltaDor.Utility;
using EltaDor.Framework.Trading;
using EltaDor.DataFeed;
using EltaDor.UI.Utility;
using EltaDor.DAL;

namespace EltaDor.UI.CustomControls
{
    public partial class SecurityToolBar : UserControl
    {
        #region EventHanlers
        /// <summary>
        /// Handles the text box modification
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScripTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // The catch below is empty, so any exception raised while routing or looking up a
            // symbol ends the handler silently. Combo boxes updated before the exception keep
            // their new text.
            try
            {
                // Cleared on every key press, including Escape. ControlKeyDown's direct-fire path
                // needs a non-null _lookupObject, so that path is only available after a
                // successful lookup made during this same Enter or Tab press.
                _lookupObject = null;
                // Escape leaves every combo box untouched. Any other key, including ordinary
                // characters, mirrors the text box into its combo box below.
                if (!e.KeyCode.Equals(Keys.Escape))
                {
                    // Stays null when no branch matches, for example when the instrument-name
                    // combo holds a value that the sender's branch does not list. In that case
                    // nothing after the routing runs.
                    ComboBox comboBox = null;
                    //NSE Security
                    if (sender == txtNSEEQ)
                    {
                        comboBox = cboSecSymbolNSE_E;
                    }
                    else if (sender == txtSLBMNEQSymbol)
                    {
                        comboBox = cboSLBMNEQSymbol;
                    }
                    else if (sender == txtNSEIndex)
                    {
                        // The NSE and BSE index text boxes both feed the same cboIndexSymbol
                        // combo.
                        comboBox = cboIndexSymbol;
                    }
                    //BSE Security
                    else if (sender == txtBSEEqSymbol)
                    {
                        comboBox = cboScripID;
                    }
                    else if (sender == txtBSEIndex)
                    {
                        comboBox = cboIndexSymbol;
                    }
                    //NSE FUTURE Security
                    else if (sender == txtNSE_F_Symbol || sender == txtNSESpread)
                    {
                        //Future - Index
                        if (cboInsNameNSE_F.Text.Trim().Length == 0 || cboInsNameNSE_F.Text.Equals("FUTIDX"))
                        {
                            // An empty instrument name is treated as FUTIDX, so an unset
                            // instrument combo routes the symbol to the index-futures list. The
                            // other comparisons in this block use the untrimmed text with
                            // case-sensitive Equals.
                            comboBox = cboSecSymbolNSE_F_FUTIDX;
                        }
                        //Future - Interest Rate
                        else if (cboInsNameNSE_F.Text.Equals("FUTINT"))
                        {
                            comboBox = cboSecSymbolNSE_F_FUTINT;
                        }
                        //Future - Spread
                        else if (cboInsNameNSE_F.Text.Equals("SPREAD"))
                        {
                            comboBox = cboSecSymbolNSE_F_SPREAD;
                        }
                        //Future - Volatality Index
                        else if (cboInsNameNSE_F.Text.Equals("FUTIVX"))
                        {
                            comboBox = cboSecSymbolNSE_F_FUTIVX;
                        }
                        //Future - Stock
                        else if (cboInsNameNSE_F.Text.Equals("FUTSTK"))
                        {
                            comboBox = cboSecSymbolNSE_F_FUTSTK;
                        }
                        //Spread
                        else if (cboInsNameNSE_F.Text.Equals("SPREAD"))
                        {
                            comboBox = cboSecSymbolNSE_F_SPREAD;
                        }
                    }
                    //NSE Option Security Name
                    else if (sender == txtNSE_O_Symbol)
                    {
                        //Option Type - OPTIDX
                        if (cboInsNameNSE_O.Text.Trim().Length == 0 || cboInsNameNSE_O.Text.Trim().Equals("OPTIDX"))
                        {
                            // Option routing trims the instrument name before comparing, and an
                            // empty name falls back to OPTIDX.
                            comboBox = cboSecSymbolNSE_O_OPTIDX;
                        }
                        //Option Type - OPTSTK
                        else if (cboInsNameNSE_O.Text.Trim().Equals("OPTSTK"))
                        {
                            comboBox = cboSecSymbolNSE_O_OPTSTK;
                        }
                    }
                    //BSE Future Security Symbol
                    else if (sender == txtBSE_F_Symbol)
                    {
                        //Future Index
                        if (cboInsNameBSE_F.Text.Trim().Length == 0 || cboInsNameBSE_F.Text.Equals("FUTIDX"))
                        {
                            // BSE futures follow the same rule: an empty instrument name selects
                            // the FUTIDX combo, otherwise FUTINT or FUTSTK must match exactly.
                            comboBox = cboSecSymbolBSE_F_FUTIDX;
                        }
                        //Future Interest Rate
                        else if (cboInsNameBSE_F.Text.Equals("FUTINT"))
                        {
                            comboBox = cboSecSymbolBSE_F_FUTINT;
                        }
                        //Future
                        else if (cboInsNameBSE_F.Text.Equals("FUTSTK"))
                        {
                            comboBox = cboSecSymbolBSE_F_FUTSTK;
                        }
                    }
                    //BSE Option Security
                    else if (sender == txtBSE_O_Symbol)
                    {
                        //Option Type - OPTIDX
                        if (cboInsNameBSE_O.Text.Trim().Length == 0 || cboInsNameBSE_O.Text.Trim().Equals("OPTIDX"))
                        {
                            comboBox = cboSecSymbolBSE_O_OPTIDX;
                        }
                        //Option Type - OPTSTK
                        else if (cboInsNameBSE_O.Text.Trim().Equals("OPTSTK"))
                        {
                            comboBox = cboSecSymbolBSE_O_OPTSTK;
                        }
                    }
                    else if (sender == txtMCXFUTSymbol)
                    {
                        // The MCX futures box defaults to FUTCOM when the MCX instrument name is
                        // empty. Only the FUTIDX comparison here is trimmed.
                        if (cboInsNameMCX.Text.Trim().Length == 0 || cboInsNameMCX.Text.Equals("FUTCOM"))
                        {
                            comboBox = cboSecSymbolMCX_FUTCOM;
                        }
                        else if (cboInsNameMCX.Text.Trim().Equals("FUTIDX"))
                        {
                            comboBox = cboSymbolMCX_FUTIDX;
                        }
                    }
                    else if (sender == txtMCXOptionSymbol)
                    {
                        // The checks cascade in order, so an empty instrument name always matches
                        // this first condition and selects the OPTFUT combo. The later branches
                        // are reached only by an exact OPTCOM or OPTIDX.
                        if (cboInsNameMCX.Text.Trim().Length == 0 || cboInsNameMCX.Text.Equals("OPTFUT"))
                        {
                            comboBox = cboMCXOptionSymbol;
                        }
                        else if (cboInsNameMCX.Text.Trim().Length == 0 || cboInsNameMCX.Text.Equals("OPTCOM"))
                        {
                            comboBox = cboMCXOPTCOMSymbol;
                        }
                        else if (cboInsNameMCX.Text.Trim().Length == 0 || cboInsNameMCX.Text.Equals("OPTIDX"))
                        {
                            comboBox = cboMCXOPINDSymbol;
                        }
                    }
                    else if (sender == txtMCXCOMSymbol)
                    {
                        if (cboInsNameMCX.Text.Trim().Length == 0 || cboInsNameMCX.Text.Equals("COM"))
                        {
                            comboBox = cboSecSymbolMCX_COM;
                        }
                    }
                    else if (sender == txtMCXSpread)
                    {
                        if (cboInsNameMCX.Text.Trim().Length == 0 || cboInsNameMCX.Text.Equals("SPREAD"))
                        {
                            comboBox = cboSecSymbolMCX_SPREAD;
                        }
                    }
                    else if (sender == txtNCDEXFUTSymbol)
                    {
                        if (cboInsNameNCDEX.Text.Trim().Length == 0 || cboInsNameNCDEX.Text.Equals("FUTCOM"))
                        {
                            comboBox = cboSecSymbolNCDEX_FUTCOM;
                        }
                        else if (cboInsNameNCDEX.Text.Trim().Equals("FUTIDX"))
                        {
                            comboBox = cboNCDEXFUTIDXSymbol;
                        }
                    }
                    else if (sender == txtNCDEXOptionSymbol)
                    {
                        if (cboInsNameNCDEX.Text.Trim().Length == 0 || cboInsNameNCDEX.Text.Equals("OPTFUT"))
                        {
                            comboBox = cboNCDEXOptionSymbol;
                        }
                    }
                    else if (sender == txtNCDEXCOMSymbol)
                    {
                        // ToUpper makes this comparison case-insensitive, so "comdty" and "COMDTY"
                        // both select the commodity combo.
                        if (cboInsNameNCDEX.Text.Trim().Length == 0 || cboInsNameNCDEX.Text.Trim().ToUpper().Equals("COMDTY"))
                        {
                            comboBox = cboSecSymbolNCDEX_COMDT;
                        }
                    }
                    else if (sender == txtNCDEXSpread)
                    {
                        if (cboInsNameNCDEX.Text.Trim().Length == 0 || cboInsNameNCDEX.Text.Trim().ToUpper().Equals("SPREAD"))
                        {
                            comboBox = cboSecSymbolNCDEX_SPREAD;
                        }
                    }
                    else if (sender == txtMCXIndex)
                    {
                        // MCX and NCDEX index text boxes share cboComIndex, which the index path
                        // in ControlKeyDown reads for those two exchanges.
                        comboBox = cboComIndex;
                    }
                    else if (sender == txtNCDEXIndex)
                    {
                        comboBox = cboComIndex;
                    }
                    /*CURRENCY - NSE*/
                    else if (sender == txtCDNSE_F || sender == txtCDNSESpread)
                    {
                        //Future - USDCUR
                        if (cboInsNameCDNSE_F.Text.Trim().Length == 0 || cboInsNameCDNSE_F.Text.Trim().Equals("FUTCUR"))
                        {
                            // An empty currency-futures instrument name, or FUTCUR, routes to the
                            // combo named ..._FUTSTK.
                            comboBox = cboSecSymbolCDNSE_F_FUTSTK;
                        }
                        else if (cboInsNameCDNSE_F.Text.Equals("FUTIRD"))
                        {
                            comboBox = cboSecSymbolCDNSE_F_FUTIRD;
                        }
                        //Spread
                        else if (cboInsNameCDNSE_F.Text.Equals("SPREAD"))
                        {
                            comboBox = cboSecSymbolCDNSE_F_SPREAD;
                        }
                        //Future - Interest Rate
                        else if (cboInsNameCDNSE_F.Text.Equals("FUTIRT"))
                        {
                            comboBox = cboSecSymbolCDNSE_F_FUTIRT;
                        }
                        //Future - Interest Rate Ten Year
                        else if (cboInsNameCDNSE_F.Text.Equals("FUTIRC"))
                        {
                            comboBox = cboSecSymbolCDNSE_F_FUTIRC;
                        }

                    }
                    else if (sender == txtCDNSE_O)
                    {
                        //Option Type - OPTCUR
                        if (cboInsNameCDNSE_O.Text.Trim().Length == 0 || cboInsNameCDNSE_O.Text.Trim().Equals("OPTCUR"))
                        {
                            comboBox = cboSecSymbolCDNSE_O_OPTCUR;
                        }
                        //Option Type - OPTIRC
                        else if (cboInsNameCDNSE_O.Text.Trim().Equals("OPTIRC"))
                        {
                            comboBox = cboSecSymbolCDNSE_O_OPTIRC;
                        }

                    }
                    else if (sender == txtCDNSESpot)
                    {
                        //Spread - USDINR
                        if (cboInsNameCDNSE_S.Text.Trim().Length == 0 || cboInsNameCDNSE_S.Text.StartsWith("U"))
                        {
                            // Any instrument text that starts with "U" is accepted here, as is an
                            // empty one, and selects the USDCUR combo.
                            comboBox = cboSecSymbolCDNSE_S_USDCUR;
                        }

                    }
                    /*CURRENCY - BSE*/
                    //BSE Future Security Symbol
                    else if (sender == txtCDBSE_F)
                    {
                        //Future
                        if (cboInsNameCDBSE_F.Text.Trim().Length == 0 || cboInsNameCDBSE_F.Text.Trim().Equals("FUTCUR"))
                        {
                            comboBox = cboSecSymbolCDBSE_F_FUTSTK;
                        }
                        else if (cboInsNameCDBSE_F.Text.Equals("FUTIRD"))
                        {
                            comboBox = cboSecSymbolCDBSE_F_FUTIRD;
                        }
                        //Future - Interest Rate
                        else if (cboInsNameCDBSE_F.Text.Equals("FUTIRT"))
                        {
                            comboBox = cboSecSymbolCDBSE_F_FUTIRT;
                        }
                        //Future - Interest Rate Ten Year
                        else if (cboInsNameCDBSE_F.Text.Equals("FUTIRC"))
                        {
                            comboBox = cboSecSymbolCDBSE_F_FUTIRC;
                        }

                    }
                    //BSE Option Security
                    else if (sender == txtCDBSE_O)
                    {
                        //Option Type - OPTCUR
                        if (cboInsNameCDBSE_O.Text.Trim().Length == 0 || cboInsNameCDBSE_O.Text.Trim().Equals("OPTCUR"))
                        {
                            comboBox = cboSecSymbolCDBSE_O_OPTCUR;
                        }
                        //Option Type - OPTIRD
                        else if (cboInsNameCDBSE_O.Text.Trim().Equals("OPTIRD"))
                        {
                            comboBox = cboSecSymbolCDBSE_O_OPTIRD;
                        }
                    }
                    else if (sender == txtCDBSESpread)
                    {
                        // The BSE currency spread box reads the futures instrument combo
                        // cboInsNameCDBSE_F rather than a separate spread instrument combo.
                        if (cboInsNameCDBSE_F.Text.Trim().Length == 0 || cboInsNameCDBSE_F.Text.Equals("SPREAD"))
                        {
                            comboBox = cboSecSymbolCDBSE_F_SPREAD;
                        }
                    }
                    /*CURRENCY - MCXSX*/
                    else if (sender == txtMCXSX_F)
                    {
                        //Future - USDCUR
                        if (cboInsNameMCXSX_F.Text.Trim().Length == 0 || cboInsNameMCXSX_F.Text.Trim().Equals("FUTCUR"))
                        {
                            comboBox = cboSecSymbolMCXSX_F_FUTCUR;
                        }
                        else if (cboInsNameMCXSX_F.Text.Equals("FUTIRF"))
                        {
                            comboBox = cboSecSymbolMCXSX_F_FUTIRF;
                        }
                    }
                    else if (sender == txtMCXSX_O)
                    {
                        //Option Type - OPTCUR
                        if (cboInsNameMCXSX_O.Text.Trim().Length == 0 || cboInsNameMCXSX_O.Text.Equals("OPTCUR"))
                        {
                            // Only the first MCXSX option comparison trims the text. An empty name
                            // falls back to OPTCUR, while OPTINT must match exactly.
                            comboBox = cboSecSymbolMCXSX_O_OPTCUR;
                        }
                        else if (cboInsNameMCXSX_O.Text.Equals("OPTINT"))
                        {
                            comboBox = cboMCXSXSymbolOPTINT;
                        }
                        //Option Type - OPTIRO
                        else if (cboInsNameMCXSX_O.Text.Trim().Equals("OPTIRO"))
                        {
                            comboBox = cboMCXSXSymbolOPTIRO;
                        }
                    }
                    else if (sender == txtMCXSXSpot)
                    {
                        //Spread - USDINR
                        if (cboInsNameMCXSX_S.Text.Trim().Length == 0 || cboInsNameMCXSX_S.Text.Trim().Equals("CUR"))
                        {
                            comboBox = cboSecSymbolMCXSX_S_CUR;
                        }
                    }
                    //OFS NSE
                    else if (sender == txtOFSNSESymbol)
                    {
                        // OFS and the NSE+BSE symbol box map to fixed combos whatever the
                        // instrument name.
                        comboBox = cboOFSNSESymbol;
                    }
                    //DVR NSE+BSE
                    else if (sender == txtSymbolNSEBSE)
                    {
                        comboBox = cboSecSymbolNSEBSE;
                    }
                    //Commodity NSE
                    else if (sender == txtCOMNSEFUTSymbol)
                    {
                        // NSE commodity boxes use the literal names FUTURE, OPTION and COM, and
                        // each falls back to its combo when the instrument name is empty.
                        if (cboInsNameCOMNSE.Text.Trim().Length == 0 || cboInsNameCOMNSE.Text.Equals("FUTURE"))
                        {
                            comboBox = cboSymbolCOMNSE_FUTCOM;
                        }
                    }
                    else if (sender == txtCOMNSEOptionSymbol)
                    {
                        if (cboInsNameCOMNSE.Text.Trim().Length == 0 || cboInsNameCOMNSE.Text.Equals("OPTION"))
                        {
                            comboBox = cboCOMNSEOptionSymbol;
                        }
                    }
                    else if (sender == txtSymbolCOMNSE_COM)
                    {
                        if (cboInsNameCOMNSE.Text.Trim().Length == 0 || cboInsNameCOMNSE.Text.Equals("COM"))
                        {
                            comboBox = cboSymbolCOMNSE_COM;
                        }
                    }
                    // The combo text is overwritten on every non-Escape key, so the combo tracks
                    // the text box character by character before Enter or Tab is handled.
                    if (comboBox != null)
                    {
                        // sender is cast to TextBox throughout. A non-TextBox sender throws, and
                        // the exception is swallowed by the outer catch.
                        comboBox.Text = ((TextBox)sender).Text;
                        //Enter
                        if (e.KeyCode.Equals(Keys.Enter) || e.KeyCode.Equals(Keys.Tab))
                        {
                            //NSEBSE
                            if (sender == txtSymbolNSEBSE)
                            {
                                // The NSE+BSE symbol is resolved here so the combo can show the
                                // short name returned by the lookup instead of the raw typed text.
                                ExternalFields objLookUp = null;
                                // Text with at least three hyphen-separated parts passes them in
                                // order as the fifth, sixth and seventh lookup arguments. For
                                // example, "ABC-EQ-1" splits into ABC, EQ and 1.
                                if (((TextBox)sender).Text.Contains("-") && ((TextBox)sender).Text.Split('-').Length > 2)
                                {
                                    objLookUp = LookUpService.GetLookUpValue(cboExchange.Text, InstrumentType, null, null, ((TextBox)sender).Text.Split('-')[0], ((TextBox)sender).Text.Split('-')[1], ((TextBox)sender).Text.Split('-')[2], null, null, null, null, true);
                                }
                                else if (((TextBox)sender).Text.Contains("~") && ((TextBox)sender).Text.Split('~').Length > 2)
                                {
                                    // The tilde form is read in reverse order. "1~EQ~ABC" passes
                                    // ABC, EQ and 1 in the same argument positions as "ABC-EQ-1".
                                    objLookUp = LookUpService.GetLookUpValue(cboExchange.Text, InstrumentType, null, null, ((TextBox)sender).Text.Split('~')[2], ((TextBox)sender).Text.Split('~')[1], ((TextBox)sender).Text.Split('~')[0], null, null, null, null, true);
                                }
                                //BSE Cash
                                else if (sender == txtBSEEqSymbol)
                                {
                                    objLookUp = LookUpService.GetLookUpValue(cboExchange.Text, InstrumentType, null, null, ((TextBox)sender).Text.Split('-')[0], cboSecGrp.Text, "", null, null, null, null, true);
                                }
                                else
                                {
                                    // Shorter text uses only the part before the first hyphen, or
                                    // the whole text if there is no hyphen, together with the
                                    // series combo. "ABC-EQ" has two parts, so it arrives here as
                                    // ABC plus cboSecSeries.Text.
                                    objLookUp = LookUpService.GetLookUpValue(cboExchange.Text, InstrumentType, null, null, ((TextBox)sender).Text.Split('-')[0], cboSecSeries.Text, "", null, null, null, null,true);
                                }
                                // A null result leaves the combo holding the raw typed text, and
                                // _lookupObject stays null from the reset at the top.
                                if (objLookUp != null)
                                {
                                    // Caching the lookup lets ControlKeyDown fire the fetch-values
                                    // event directly, provided _data.isValidData is set and
                                    // _isError is clear.
                                    _lookupObject = objLookUp;
                                    comboBox.Text = objLookUp.GetFieldValue("SHORTNAME").ToString();
                                }
                            }
                            else if (sender == txtNSEEQ || sender == txtBSEEqSymbol || sender == txtSLBMNEQSymbol)
                            {
                                // Same parsing for the cash-equity boxes. The two-part fallback
                                // takes its series from cboSecGrp for BSE, from cboSLBMNSeries for
                                // SLBM and from cboSecSeries for NSE.
                                ExternalFields objLookUp = null;
                                if (((TextBox)sender).Text.Contains("-") && ((TextBox)sender).Text.Split('-').Length > 2)
                                {
                                    objLookUp = LookUpService.GetLookUpValue(cboExchange.Text, InstrumentType, null, null, ((TextBox)sender).Text.Split('-')[0], ((TextBox)sender).Text.Split('-')[1], ((TextBox)sender).Text.Split('-')[2], null, null, null, null, true);
                                }
                                else if (((TextBox)sender).Text.Contains("~") && ((TextBox)sender).Text.Split('~').Length > 2)
                                {
                                    objLookUp = LookUpService.GetLookUpValue(cboExchange.Text, InstrumentType, null, null, ((TextBox)sender).Text.Split('~')[2], ((TextBox)sender).Text.Split('~')[1], ((TextBox)sender).Text.Split('~')[0], null, null, null, null, true);
                                }
                                //BSE Cash
                                else if (sender == txtBSEEqSymbol)
                                {
                                    objLookUp = LookUpService.GetLookUpValue(cboExchange.Text, InstrumentType, null, null, ((TextBox)sender).Text.Split('-')[0], cboSecGrp.Text, "", null, null, null, null, true);
                                }
                                else if (sender == txtSLBMNEQSymbol)
                                {
                                    objLookUp = LookUpService.GetLookUpValue(cboExchange.Text, InstrumentType, null, null, ((TextBox)sender).Text.Split('-')[0], cboSLBMNSeries.Text, "", null, null, null, null, true);
                                }
                                else
                                {
                                    // Reached by txtNSEEQ when the text has fewer than three
                                    // hyphen or tilde parts.
                                    objLookUp = LookUpService.GetLookUpValue(cboExchange.Text, InstrumentType, null, null, ((TextBox)sender).Text.Split('-')[0], cboSecSeries.Text, "", null, null, null, null, true);

                                }
                                if (objLookUp != null)
                                {
                                    _lookupObject = objLookUp;
                                    // The combo shows the SHORTNAME field of the lookup result,
                                    // which can differ from the typed text. That difference
                                    // triggers the Enter block further down.
                                    comboBox.Text = objLookUp.GetFieldValue("SHORTNAME").ToString();
                                }
                            }
                            else
                            {
                                //For rest
                                comboBox.Text = ((TextBox)sender).Text;
                            }
                            // Runs after the combo text is final, because DisplayScripdetails
                            // reads the combo's Name and Text. The combo, not the text box, is
                            // passed on together with the original key arguments.
                            DisplayScripdetails(comboBox);
                            // Reusing e means that when ControlKeyDown marks Enter as handled for
                            // an open drop-down, the text box's own key event is suppressed too.
                            // ControlKeyDown acts only on Enter, so Tab stops after updating the
                            // display.
                            ControlKeyDown(comboBox, e);
                            ((TextBox)sender).SelectAll();
                        }
                        // A second pass for Enter only, taken when the combo no longer matches the
                        // text box, for example after the lookup replaced "abc-eq" with a short
                        // name. It makes the two controls agree again.
                        if (e.KeyCode.Equals(Keys.Enter) && (((TextBox)sender).Text != comboBox.Text))
                        {
                            if (sender == txtNSEEQ || sender == txtBSEEqSymbol || sender == txtSLBMNEQSymbol)
                            {
                                ExternalFields objLookUp = null;
                                // This lookup passes only the symbol part, with a null series,
                                // unlike the series-qualified lookups above. A null result leaves
                                // the combo text as it was, and that text is then copied into the
                                // text box.
                                objLookUp = LookUpService.GetLookUpValue(cboExchange.Text, InstrumentType, null, null, ((TextBox)sender).Text.Split('-')[0], null, "", null, null, null, null, true);
                                if (objLookUp != null)
                                {
                                    comboBox.Text = objLookUp.GetFieldValue("SHORTNAME").ToString();
                                }
                            }
                            else
                            {
                                //For rest
                                comboBox.Text = ((TextBox)sender).Text;
                            }
                            ((TextBox)sender).Text = comboBox.Text;
                            ((TextBox)sender).SelectAll();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Displays the scrip details in the windows form when we hit enter on scrip bars
        /// </summary>
        /// <param name="sender">Sender can be any control of windows form</param>
        private void DisplayScripdetails(object sender)
        {
            // The catch is empty, so a failure in FetchData or in the event firing is not reported
            // from here.
            try
            {
                // Runs when the control has focus or is hidden, so a visible control without focus
                // is ignored.
                if (((Control)sender).Focused || !((Control)sender).Visible)
                {
                    // Skipped while data is being bound or after the toolbar has been cleared.
                    // Neither flag is changed here.
                    if (!_isBindingData && !_isToolBarCleared)
                    {
                        // The net effect is that _isLookUpObjectChanged is always true from this
                        // point on.
                        if (!_isLookUpObjectChanged)
                        {
                            _isLookUpObjectChanged = true;
                        }

                        // Stores the control name with its trimmed, upper-cased text. A combo
                        // holding " abc " is recorded as "ABC".
                        SetStructureData(((Control)sender).Name, (((Control)sender).Text.Trim()).ToUpper());
                        _controlName = ((Control)sender).Name;
                        // The valid flag is cleared before FetchData, so it is true afterwards
                        // only if the fetch sets it again. ControlKeyDown reads this flag to
                        // choose its direct-fire path.
                        _data.isValidData = false;
                        FetchData(null, false);
                        // Immediate firing is limited to a toolbar whose parent is not the main
                        // form, and to the expiry, strike-price and option-type controls listed
                        // below. None of the symbol combos chosen in ScripTextBoxKeyDown are in
                        // the list, so for them firing is left to ControlKeyDown.
                        if (!_parentName.Equals(_mainFormName))
                        {
                            if (!_isError)
                            {
                            if (((Control)sender).Name.Equals("cboExpDateChild")
                                || ((Control)sender).Name.Equals("cboExpDateNSE_F")
                                || ((Control)sender).Name.Equals("cboExpDateNSE_O")
                                || ((Control)sender).Name.Equals("cboExpDateBSE_F")
                                || ((Control)sender).Name.Equals("cboExpDateBSE_O")
                                || ((Control)sender).Name.Equals("cboStrikePrice")
                                || ((Control)sender).Name.Equals("cboStrikePriceBSE")
                                || ((Control)sender).Name.Equals("cboStrikePriceChild")
                                || ((Control)sender).Name.Equals("cboTyp")
                                || ((Control)sender).Name.Equals("cboExpDateMCXSX_O")
                                || ((Control)sender).Name.Equals("cboOptionTypeChild"))
                            {
                                FireFetchValuesEvent();
                            }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires the event if the drop down list is down and the key pressed is enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // When CallFromFrom is "MARKETPICTURE", Enter is never handled here, and no fetch
                // or event happens for that caller.
                if (!CallFromFrom.Equals("MARKETPICTURE"))
                {
                    // Only Enter is acted on, and nothing happens after the toolbar has been
                    // cleared.
                    if (e.KeyCode == Keys.Enter && !_isToolBarCleared)
                    {
                        // With the drop-down open, Enter is consumed, so the key is not processed
                        // further as a key press. Processing then continues below, so the fetch
                        // still happens.
                        if ((sender is ComboBox) && ((ComboBox)sender).DroppedDown)
                        {
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                        }

                        //For updating data on press of enter key for ONLY NSE+BSE Exchange

                        if (cboExchange.Text.Equals("NSE+BSE"))
                        {
                            // The combined exchange is fetched twice, BSE first and then NSE. The
                            // event fires after each fetch that leaves _isError false, and
                            // exchangeNSEBSE is left as "NSE" when this method returns.
                            exchangeNSEBSE = "BSE";
                            // _controlName is set before each FetchData call because the fetch
                            // works from the last control recorded.
                            _controlName = ((Control)sender).Name;
                            FetchData(null,false);
                            //to select all the text in the field
                            if (sender is TextBox)
                            {
                                ((TextBox)sender).SelectionStart = 0;
                                ((TextBox)sender).SelectionLength = ((TextBox)sender).Text.Length;
                            }
                            else if (sender is ComboBox)
                            {
                                ((ComboBox)sender).SelectionStart = 0;
                                ((ComboBox)sender).SelectionLength = ((ComboBox)sender).Text.Length;
                            }
                            // A BSE failure does not stop the NSE pass: _isError only decides
                            // whether this first event is fired.
                            if (!_isError)
                            {
                                FireFetchValuesEvent();
                            }
                            exchangeNSEBSE = "NSE";
                            // Set again to the same name, so the NSE fetch sees the same control
                            // as the BSE fetch.
                            _controlName = ((Control)sender).Name;
                            FetchData(null, false);
                            //to select all the text in the field
                            if (sender is TextBox)
                            {
                                ((TextBox)sender).SelectionStart = 0;
                                ((TextBox)sender).SelectionLength = ((TextBox)sender).Text.Length;
                            }
                            else if (sender is ComboBox)
                            {
                                ((ComboBox)sender).SelectionStart = 0;
                                ((ComboBox)sender).SelectionLength = ((ComboBox)sender).Text.Length;
                            }
                            if (!_isError)
                            {
                                FireFetchValuesEvent();
                            }
                        }
                        else
                            if (_data.isValidData && !_isError && _lookupObject != null)
                            {
                                // Fast path: when a lookup result is cached, the last fetch left
                                // valid data and there is no error, the event fires without
                                // refetching.
                                FireFetchValuesEvent();
                            }
                            else
                            {
                                // Index path, taken when the instrument type is "I" or the MCX or
                                // NCDEX instrument name is "INDEX". It bypasses FetchData and
                                // resolves the index token from the indexmapping table.
                                if (cboInsTyp.Text.Equals("I") || cboInsNameMCX.Text.Equals("INDEX") || cboInsNameNCDEX.Text.Equals("INDEX"))
                                {
                                    string _indexToken = string.Empty;
                                // The using block disposes the SecuritiesDAL instance once the
                                // token query and the delegate call have finished.
                                using(SecuritiesDAL objSecurities=new SecuritiesDAL())
                                {
                                    // MCX and NCDEX read the index name from cboComIndex, and
                                    // every other exchange reads it from cboIndexSymbol.
                                    if (cboExchange.Text.Equals("MCX") || cboExchange.Text.Equals("NCDEX"))
                                {
                                        // Single quotes in the exchange and index names are
                                        // doubled inside the SQL literal, so an index named O'X is
                                        // sent as O''X.
                                        _indexToken = objSecurities.GetIndexToken("select Token from indexmapping where Exchange='" + cboExchange.Text.Replace("'", "''") + "' and TradingIndex = '" + cboComIndex.Text.Replace("'", "''") + "'");
                                        if (!string.IsNullOrEmpty(_indexToken))
                                        {
                                            // Fires only when a non-empty token comes back,
                                            // passing the exchange, the index name, the token and
                                            // then the index name twice more.
                                            fetchValuesDelegate(cboExchange.Text, cboComIndex.Text, _indexToken, cboComIndex.Text, cboComIndex.Text);
                                        }
                                    }
                                    else
                                    {
                                        // Non-commodity exchanges, for example NSE or BSE, look up
                                        // the token by the text of cboIndexSymbol.
                                        _indexToken = objSecurities.GetIndexToken("select Token from indexmapping where Exchange='" + cboExchange.Text.Replace("'", "''") + "' and TradingIndex = '" + cboIndexSymbol.Text.Replace("'", "''") + "'");

                                        if (!string.IsNullOrEmpty(_indexToken))
                                        {
                                            fetchValuesDelegate(cboExchange.Text, cboIndexSymbol.Text, _indexToken, cboIndexSymbol.Text, cboIndexSymbol.Text);
                                        }
                                    }
                                }
                                }
                                else
                                {
                                    // General path for non-index instruments without a usable
                                    // cached lookup: it refetches for this control, selects its
                                    // text and fires if the fetch reported no error.
                                    _controlName = ((Control)sender).Name;
                                    FetchData(null, false);
                                    //to select all the text in the field
                                    if (sender is TextBox)
                                    {
                                        ((TextBox)sender).SelectionStart = 0;
                                        ((TextBox)sender).SelectionLength = ((TextBox)sender).Text.Length;
                                    }
                                    else if (sender is ComboBox)
                                    {
                                        ((ComboBox)sender).SelectionStart = 0;
                                        ((ComboBox)sender).SelectionLength = ((ComboBox)sender).Text.Length;
                                    }
                                    if (!_isError)
                                    {
                                        FireFetchValuesEvent();
                                    }
                                }
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers here, failures are shown to the user. When this method
                // is called from ScripTextBoxKeyDown, the message box appears and that method's
                // own catch is never reached.
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Selects all the text in the given text box.Handles the Enter event of the textBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSymbol_Enter(object sender, EventArgs e)
        {
            // Selecting the whole symbol when the text box gains focus lets the next typed
            // character replace it. The cast and the call sit inside a try whose catch is empty,
            // so any failure is ignored.
            try
            {
                ((TextBox)sender).SelectAll();
            }
            catch
            {
            }
        }
        
        #endregion
    }
}
