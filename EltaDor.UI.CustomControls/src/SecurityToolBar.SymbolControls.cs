/*
 * Switches which symbol, expiry and option-detail combo boxes of the security toolbar are visible,
 * and separately resets the toolbar's per-exchange data holders. ShowHideSymbolControls decides
 * from three inputs: an exchange code, an instrument type code and the text already in that
 * exchange's instrument-name combo. It changes nothing but Visible flags, so the instrument-name
 * combo must hold its new text before the call. Within most segments it shows the picker matching
 * the chosen name and hides the sibling pickers. ClearData swaps every ToolBarData field for a
 * fresh instance and sets _requiredSeries back to true.
 */
using System;
using System.Windows.Forms;

namespace EltaDor.UI.CustomControls
{
    /// <summary>
    ///     It performs operation related to specific symbol activity
    /// </summary>
    public partial class SecurityToolBar : UserControl
    {
        #region Controls

        /// <summary>
        ///     to show and hide controls according to exchange and segment
        /// </summary>
        private void ShowHideSymbolControls(string exchange, string instrumentType)
        {
            // An exchange code that matches no case leaves every control unchanged, and so does
            // null, because a switch on a null string matches no case label. The exchange and
            // instrumentType comparisons are exact and case-sensitive, so "bse" or "f" also change
            // nothing.
            switch (exchange)
            {
                // For BSE, equity (E) changes nothing, while futures (F) and options (O) each
                // choose a symbol combo from their own instrument-name combo.
                case "BSE":
                    // An instrumentType other than E, F or O reaches the outer break with no
                    // change.
                    switch (instrumentType)
                    {
                        // Equity needs no switching here, so the case only exits.
                        case "E":

                            break;
                        case "F":
                            // Instrument names are upper-cased before comparing, so "futstk" in
                            // lower case still matches. A name matching none of FUTSTK, FUTIDX and
                            // FUTINT leaves all three combos as they are.
                            if (cboInsNameBSE_F.Text.ToUpper().Equals("FUTSTK"))
                            {
                                // The combo is shown only when it is hidden and the free-text
                                // symbol box txtBSE_F_Symbol is also hidden. While the text box is
                                // on screen the combo is not brought back, so this path never puts
                                // both on screen together. If the combo is already visible,
                                // nothing needs doing.
                                if (!cboSecSymbolBSE_F_FUTSTK.Visible && !txtBSE_F_Symbol.Visible)
                                {
                                    cboSecSymbolBSE_F_FUTSTK.Visible = true;
                                }

                                // Sibling combos are hidden only when visible. Setting Visible to
                                // false on an already hidden control gives the same end state, so
                                // the check only skips a redundant set. The text box blocks the
                                // show step but never this hide step.
                                if (cboSecSymbolBSE_F_FUTINT.Visible)
                                {
                                    cboSecSymbolBSE_F_FUTINT.Visible = false;
                                }

                                if (cboSecSymbolBSE_F_FUTIDX.Visible)
                                {
                                    cboSecSymbolBSE_F_FUTIDX.Visible = false;
                                }
                            }
                            else if (cboInsNameBSE_F.Text.ToUpper().Equals("FUTIDX"))
                            {
                                // Example: cboInsNameBSE_F.Text "futidx" upper-cases to "FUTIDX".
                                // With both the FUTIDX combo and txtBSE_F_Symbol hidden, the
                                // FUTIDX combo is shown, and then FUTINT and FUTSTK are hidden if
                                // they were showing.
                                if (!cboSecSymbolBSE_F_FUTIDX.Visible && !txtBSE_F_Symbol.Visible)
                                {
                                    cboSecSymbolBSE_F_FUTIDX.Visible = true;
                                }

                                if (cboSecSymbolBSE_F_FUTINT.Visible)
                                {
                                    cboSecSymbolBSE_F_FUTINT.Visible = false;
                                }

                                if (cboSecSymbolBSE_F_FUTSTK.Visible)
                                {
                                    cboSecSymbolBSE_F_FUTSTK.Visible = false;
                                }
                            }
                            else if (cboInsNameBSE_F.Text.ToUpper().Equals("FUTINT"))
                            {
                                // FUTINT follows the same pattern: it is shown unless the text box
                                // is in use, then the FUTIDX and FUTSTK pickers are hidden.
                                if (!cboSecSymbolBSE_F_FUTINT.Visible && !txtBSE_F_Symbol.Visible)
                                {
                                    cboSecSymbolBSE_F_FUTINT.Visible = true;
                                }

                                if (cboSecSymbolBSE_F_FUTIDX.Visible)
                                {
                                    cboSecSymbolBSE_F_FUTIDX.Visible = false;
                                }

                                if (cboSecSymbolBSE_F_FUTSTK.Visible)
                                {
                                    cboSecSymbolBSE_F_FUTSTK.Visible = false;
                                }
                            }

                            break;
                        case "O":
                            // BSE options have two pickers, OPTSTK and OPTIDX, and choosing one
                            // hides the other. Any other option name leaves both untouched.
                            if (cboInsNameBSE_O.Text.ToUpper().Equals("OPTSTK"))
                            {
                                // As with futures, a visible txtBSE_O_Symbol keeps the OPTSTK
                                // combo from reappearing.
                                if (!cboSecSymbolBSE_O_OPTSTK.Visible && !txtBSE_O_Symbol.Visible)
                                {
                                    cboSecSymbolBSE_O_OPTSTK.Visible = true;
                                }

                                if (cboSecSymbolBSE_O_OPTIDX.Visible)
                                {
                                    cboSecSymbolBSE_O_OPTIDX.Visible = false;
                                }
                            }
                            else if (cboInsNameBSE_O.Text.ToUpper().Equals("OPTIDX"))
                            {
                                if (!cboSecSymbolBSE_O_OPTIDX.Visible && !txtBSE_O_Symbol.Visible)
                                {
                                    cboSecSymbolBSE_O_OPTIDX.Visible = true;
                                }

                                // Choosing OPTIDX hides OPTSTK even while txtBSE_O_Symbol is
                                // visible, because the text box blocks only the show step.
                                if (cboSecSymbolBSE_O_OPTSTK.Visible)
                                {
                                    cboSecSymbolBSE_O_OPTSTK.Visible = false;
                                }
                            }

                            break;
                    }

                    break;
                // NSE follows the BSE pattern but has four futures pickers, plus a SPREAD picker
                // reached through the same futures instrument-name combo.
                case "NSE":
                    switch (instrumentType)
                    {
                        case "E":

                            break;
                        // Type codes F and S share one body, so both read cboInsNameNSE_F to
                        // decide which picker to show.
                        case "F":
                        case "S":
                            if (cboInsNameNSE_F.Text.ToUpper().Equals("FUTSTK"))
                            {
                                // This condition tests only the combo's own visibility, so FUTSTK
                                // is shown even when txtNSE_F_Symbol is visible. The FUTIDX,
                                // FUTINT, SPREAD and FUTIVX branches below also require the text
                                // box to be hidden.
                                if (!cboSecSymbolNSE_F_FUTSTK.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTSTK.Visible = true;
                                }

                                // The other three futures pickers, FUTINT, FUTIDX and FUTIVX, are
                                // hidden so that FUTSTK is the one left showing among them.
                                if (cboSecSymbolNSE_F_FUTINT.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTINT.Visible = false;
                                }

                                if (cboSecSymbolNSE_F_FUTIDX.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTIDX.Visible = false;
                                }

                                if (cboSecSymbolNSE_F_FUTIVX.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTIVX.Visible = false;
                                }
                            }
                            else if (cboInsNameNSE_F.Text.ToUpper().Equals("FUTIDX"))
                            {
                                // FUTIDX is shown only while both it and txtNSE_F_Symbol are
                                // hidden. After that, FUTINT, FUTSTK and FUTIVX are hidden whether
                                // or not the show step ran.
                                if (!cboSecSymbolNSE_F_FUTIDX.Visible && !txtNSE_F_Symbol.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTIDX.Visible = true;
                                }

                                if (cboSecSymbolNSE_F_FUTINT.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTINT.Visible = false;
                                }

                                if (cboSecSymbolNSE_F_FUTSTK.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTSTK.Visible = false;
                                }

                                if (cboSecSymbolNSE_F_FUTIVX.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTIVX.Visible = false;
                                }
                            }
                            else if (cboInsNameNSE_F.Text.ToUpper().Equals("FUTINT"))
                            {
                                // FUTINT hides FUTIDX, FUTSTK and FUTIVX in the same way.
                                if (!cboSecSymbolNSE_F_FUTINT.Visible && !txtNSE_F_Symbol.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTINT.Visible = true;
                                }

                                if (cboSecSymbolNSE_F_FUTIDX.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTIDX.Visible = false;
                                }

                                if (cboSecSymbolNSE_F_FUTSTK.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTSTK.Visible = false;
                                }

                                if (cboSecSymbolNSE_F_FUTIVX.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTIVX.Visible = false;
                                }
                            }
                            else if (cboInsNameNSE_F.Text.ToUpper().Equals("SPREAD"))
                            {
                                // Choosing SPREAD shows the spread picker and hides all four
                                // futures pickers: FUTINT, FUTIDX, FUTSTK and FUTIVX.
                                if (!cboSecSymbolNSE_F_SPREAD.Visible && !txtNSE_F_Symbol.Visible)
                                {
                                    cboSecSymbolNSE_F_SPREAD.Visible = true;
                                }

                                if (cboSecSymbolNSE_F_FUTINT.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTINT.Visible = false;
                                }

                                if (cboSecSymbolNSE_F_FUTIDX.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTIDX.Visible = false;
                                }

                                if (cboSecSymbolNSE_F_FUTSTK.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTSTK.Visible = false;
                                }

                                if (cboSecSymbolNSE_F_FUTIVX.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTIVX.Visible = false;
                                }
                            }
                            else if (cboInsNameNSE_F.Text.ToUpper().Equals("FUTIVX"))
                            {
                                // FUTIVX hides FUTINT, FUTSTK and FUTIDX. A name matching none of
                                // the five values changes nothing.
                                if (!cboSecSymbolNSE_F_FUTIVX.Visible && !txtNSE_F_Symbol.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTIVX.Visible = true;
                                }

                                if (cboSecSymbolNSE_F_FUTINT.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTINT.Visible = false;
                                }

                                if (cboSecSymbolNSE_F_FUTSTK.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTSTK.Visible = false;
                                }

                                if (cboSecSymbolNSE_F_FUTIDX.Visible)
                                {
                                    cboSecSymbolNSE_F_FUTIDX.Visible = false;
                                }
                            }

                            break;
                        case "O":
                            // NSE options follow the BSE options logic, with txtNSE_O_Symbol as
                            // the text box that blocks the show step.
                            if (cboInsNameNSE_O.Text.ToUpper().Equals("OPTSTK"))
                            {
                                if (!cboSecSymbolNSE_O_OPTSTK.Visible && !txtNSE_O_Symbol.Visible)
                                {
                                    cboSecSymbolNSE_O_OPTSTK.Visible = true;
                                }

                                if (cboSecSymbolNSE_O_OPTIDX.Visible)
                                {
                                    cboSecSymbolNSE_O_OPTIDX.Visible = false;
                                }
                            }
                            else if (cboInsNameNSE_O.Text.ToUpper().Equals("OPTIDX"))
                            {
                                if (!cboSecSymbolNSE_O_OPTIDX.Visible && !txtNSE_O_Symbol.Visible)
                                {
                                    cboSecSymbolNSE_O_OPTIDX.Visible = true;
                                }

                                if (cboSecSymbolNSE_O_OPTSTK.Visible)
                                {
                                    cboSecSymbolNSE_O_OPTSTK.Visible = false;
                                }
                            }

                            break;
                    }

                    break;
                // NCDEX does not read instrumentType. It branches only on the first letter of
                // cboInsNameNCDEX's upper-cased text: F for the futures-type names and C for the
                // commodity picker. Text starting with any other letter, or empty text, changes
                // nothing.
                case "NCDEX":
                    if (cboInsNameNCDEX.Text.ToUpper().StartsWith("F"))
                    {
                        // These blocks are separate ifs compared with == on the raw text. The text
                        // equals at most one value, so at most one block runs. Each block sets
                        // visibility outright instead of checking it first.
                        if (cboInsNameNCDEX.Text == "FUTCOM")
                        {
                            cboSecSymbolNCDEX_COMDT.Visible = false;
                            cboSecSymbolNCDEX_FUTCOM.Visible = true;
                            cboNCDEXFUTIDXSymbol.Visible = false;
                            // Both FUTCOM and FUTIDX show the shared expiry combo
                            // cboExpDateNCDEX_FUTCOM, so an expiry can be picked for either.
                            cboExpDateNCDEX_FUTCOM.Visible = true;
                        }

                        if (cboInsNameNCDEX.Text == "FUTIDX")
                        {
                            cboSecSymbolNCDEX_COMDT.Visible = false;
                            cboSecSymbolNCDEX_FUTCOM.Visible = false;
                            cboNCDEXFUTIDXSymbol.Visible = true;
                            cboExpDateNCDEX_FUTCOM.Visible = true;
                        }

                        if (cboInsNameNCDEX.Text == "SPREAD")
                        {
                            cboSecSymbolNCDEX_COMDT.Visible = false;
                            cboSecSymbolNCDEX_FUTCOM.Visible = false;
                            cboNCDEXFUTIDXSymbol.Visible = false;
                            cboSecSymbolNCDEX_SPREAD.Visible = true;
                            cboExpDateNCDEX_FUTCOM.Visible = true;
                        }
                    }
                    else if (cboInsNameNCDEX.Text.ToUpper().StartsWith("C"))
                    {
                        // The commodity picker is shown, and the futures, index, spread and expiry
                        // combos are all hidden. Switching from a futures-type name to a C name
                        // therefore hides every one of them in a single call.
                        cboSecSymbolNCDEX_COMDT.Visible = true;
                        cboSecSymbolNCDEX_FUTCOM.Visible = false;
                        cboExpDateNCDEX_FUTCOM.Visible = false;
                        cboNCDEXFUTIDXSymbol.Visible = false;
                        cboSecSymbolNCDEX_SPREAD.Visible = false;
                    }

                    break;
                // MCXSXEQ shows its single symbol combo for F, S and O without reading any
                // instrument name, and never hides it here. E and any other code change nothing.
                case "MCXSXEQ":
                    switch (instrumentType)
                    {
                        case "E":

                            break;
                        case "F":
                        case "S":
                        case "O":
                            cbomcxsxeqsymbolname.Visible = true;
                            break;
                    }

                    break;
                // MCX uses the same first-letter scheme as NCDEX, with cboExpDateMCX as the shared
                // expiry combo. Here the FUTCOM and FUTIDX blocks also hide the spread picker.
                case "MCX":
                    if (cboInsNameMCX.Text.ToUpper().StartsWith("F"))
                    {
                        if (cboInsNameMCX.Text == "FUTCOM")
                        {
                            cboSecSymbolMCX_COM.Visible = false;
                            cboSecSymbolMCX_FUTCOM.Visible = true;
                            cboSymbolMCX_FUTIDX.Visible = false;
                            cboSecSymbolMCX_SPREAD.Visible = false;
                            cboExpDateMCX.Visible = true;
                        }

                        if (cboInsNameMCX.Text == "FUTIDX")
                        {
                            cboSecSymbolMCX_COM.Visible = false;
                            cboSymbolMCX_FUTIDX.Visible = true;
                            cboSecSymbolMCX_FUTCOM.Visible = false;
                            cboSecSymbolMCX_SPREAD.Visible = false;
                            cboExpDateMCX.Visible = true;
                        }

                        if (cboInsNameMCX.Text == "SPREAD")
                        {
                            cboSecSymbolMCX_COM.Visible = false;
                            cboSecSymbolMCX_FUTCOM.Visible = false;
                            cboSymbolMCX_FUTIDX.Visible = false;
                            cboSecSymbolMCX_SPREAD.Visible = true;
                            cboExpDateMCX.Visible = true;
                        }
                    }
                    else if (cboInsNameMCX.Text.ToUpper().StartsWith("C"))
                    {
                        // A C name shows only the commodity picker and hides the futures, index,
                        // spread and expiry combos.
                        cboSecSymbolMCX_COM.Visible = true;
                        cboSecSymbolMCX_FUTCOM.Visible = false;
                        cboSymbolMCX_FUTIDX.Visible = false;
                        cboSecSymbolMCX_SPREAD.Visible = false;
                        cboExpDateMCX.Visible = false;
                    }

                    break;
                // MCXSX branches only ever show a picker and none of them hides another. A picker
                // shown by an earlier call is not hidden by this method when the name changes.
                case "MCXSX":
                    switch (instrumentType)
                    {
                        case "E":

                            break;
                        case "F":
                            // FUTCUR and FUTIRF are checked with else-if, so one call shows at
                            // most one of the two futures pickers. Any other name changes nothing.
                            if (cboInsNameMCXSX_F.Text.ToUpper().Equals("FUTCUR"))
                            {
                                if (!cboSecSymbolMCXSX_F_FUTCUR.Visible)
                                {
                                    cboSecSymbolMCXSX_F_FUTCUR.Visible = true;
                                }
                            }
                            else if (cboInsNameMCXSX_F.Text.ToUpper().Equals("FUTIRF"))
                            {
                                if (!cboSecSymbolMCXSX_F_FUTIRF.Visible)
                                {
                                    cboSecSymbolMCXSX_F_FUTIRF.Visible = true;
                                }
                            }

                            break;
                        case "O":
                            // Options may be OPTCUR, OPTINT or OPTIRO, each with its own picker.
                            // OPTINT and OPTIRO use differently named combos but the same
                            // show-if-hidden step.
                            if (cboInsNameMCXSX_O.Text.ToUpper().Equals("OPTCUR"))
                            {
                                if (!cboSecSymbolMCXSX_O_OPTCUR.Visible)
                                {
                                    cboSecSymbolMCXSX_O_OPTCUR.Visible = true;
                                }
                            }
                            else if (cboInsNameMCXSX_O.Text.ToUpper().Equals("OPTINT"))
                            {
                                if (!cboMCXSXSymbolOPTINT.Visible)
                                {
                                    cboMCXSXSymbolOPTINT.Visible = true;
                                }
                            }
                            else if (cboInsNameMCXSX_O.Text.ToUpper().Equals("OPTIRO"))
                            {
                                if (!cboMCXSXSymbolOPTIRO.Visible)
                                {
                                    cboMCXSXSymbolOPTIRO.Visible = true;
                                }
                            }

                            break;
                        case "S":
                            // The S type reads its own instrument-name combo, cboInsNameMCXSX_S,
                            // and reacts only to CUR.
                            if (cboInsNameMCXSX_S.Text.ToUpper().Equals("CUR"))
                            {
                                if (!cboSecSymbolMCXSX_S_CUR.Visible)
                                {
                                    cboSecSymbolMCXSX_S_CUR.Visible = true;
                                }
                            }

                            break;
                    }

                    break;
                // CDNSE has no E case, so equity calls change nothing. F reads cboInsNameCDNSE_F,
                // while S and ST both read cboInsNameCDNSE_S.
                case "CDNSE":
                    switch (instrumentType)
                    {
                        case "F":
                            // The four name checks are independent ifs, but the text equals at
                            // most one of FUTCUR, SPREAD, FUTIRT and FUTIRC, so each call shows at
                            // most one picker. A FUTCUR name shows the combo named
                            // cboSecSymbolCDNSE_F_FUTSTK.
                            if (cboInsNameCDNSE_F.Text.ToUpper().Equals("FUTCUR"))
                            {
                                if (!cboSecSymbolCDNSE_F_FUTSTK.Visible)
                                {
                                    cboSecSymbolCDNSE_F_FUTSTK.Visible = true;
                                }
                            }

                            if (cboInsNameCDNSE_F.Text.ToUpper().Equals("SPREAD"))
                            {
                                if (!cboSecSymbolCDNSE_F_SPREAD.Visible)
                                {
                                    cboSecSymbolCDNSE_F_SPREAD.Visible = true;
                                }
                            }

                            if (cboInsNameCDNSE_F.Text.ToUpper().Equals("FUTIRT"))
                            {
                                if (!cboSecSymbolCDNSE_F_FUTIRT.Visible)
                                {
                                    cboSecSymbolCDNSE_F_FUTIRT.Visible = true;
                                }
                            }

                            if (cboInsNameCDNSE_F.Text.ToUpper().Equals("FUTIRC"))
                            {
                                if (!cboSecSymbolCDNSE_F_FUTIRC.Visible)
                                {
                                    cboSecSymbolCDNSE_F_FUTIRC.Visible = true;
                                }
                            }

                            break;
                        case "S":
                            // Only the name UNDCUR shows this picker, and any other text leaves it
                            // as it is.
                            if (cboInsNameCDNSE_S.Text.ToUpper().Equals("UNDCUR"))
                            {
                                if (!cboSecSymbolCDNSE_S_USDCUR.Visible)
                                {
                                    cboSecSymbolCDNSE_S_USDCUR.Visible = true;
                                }
                            }

                            break;
                        case "ST":
                            // ST runs the same check as S against the same name combo and picker,
                            // so the two codes behave identically.
                            if (cboInsNameCDNSE_S.Text.ToUpper().Equals("UNDCUR"))
                            {
                                if (!cboSecSymbolCDNSE_S_USDCUR.Visible)
                                {
                                    cboSecSymbolCDNSE_S_USDCUR.Visible = true;
                                }
                            }

                            break;
                    }

                    break;
                // CDBSE matches CDNSE for F and S but uses its own CDBSE controls. It has no ST
                // case, so an ST code changes nothing here.
                case "CDBSE":
                    switch (instrumentType)
                    {
                        case "F":
                            if (cboInsNameCDBSE_F.Text.ToUpper().Equals("FUTCUR"))
                            {
                                if (!cboSecSymbolCDBSE_F_FUTSTK.Visible)
                                {
                                    cboSecSymbolCDBSE_F_FUTSTK.Visible = true;
                                }
                            }

                            if (cboInsNameCDBSE_F.Text.ToUpper().Equals("SPREAD"))
                            {
                                if (!cboSecSymbolCDBSE_F_SPREAD.Visible)
                                {
                                    cboSecSymbolCDBSE_F_SPREAD.Visible = true;
                                }
                            }

                            if (cboInsNameCDBSE_F.Text.ToUpper().Equals("FUTIRT"))
                            {
                                if (!cboSecSymbolCDBSE_F_FUTIRT.Visible)
                                {
                                    cboSecSymbolCDBSE_F_FUTIRT.Visible = true;
                                }
                            }

                            if (cboInsNameCDBSE_F.Text.ToUpper().Equals("FUTIRC"))
                            {
                                if (!cboSecSymbolCDBSE_F_FUTIRC.Visible)
                                {
                                    cboSecSymbolCDBSE_F_FUTIRC.Visible = true;
                                }
                            }

                            break;
                        case "S":
                            if (cboInsNameCDBSE_S.Text.ToUpper().Equals("UNDCUR"))
                            {
                                if (!cboSecSymbolCDBSE_S_USDCUR.Visible)
                                {
                                    cboSecSymbolCDBSE_S_USDCUR.Visible = true;
                                }
                            }

                            break;
                    }

                    break;
                case "COMNSE":
                    // COMNSE, like NCDEX and MCX, ignores instrumentType and branches on the name
                    // combo's first letter: F or O enter the first block and C enters the second.
                    // The two are separate ifs, but no text starts with both letters, so at most
                    // one runs.
                    if (cboInsNameCOMNSE.Text.ToUpper().StartsWith("F") || cboInsNameCOMNSE.Text.ToUpper().StartsWith("O"))
                    {
                        // FUTURE hides the commodity picker and all four option-detail combos
                        // (symbol, expiry, strike price and option type), then shows the futures
                        // symbol and expiry combos.
                        if (cboInsNameCOMNSE.Text == "FUTURE")
                        {
                            cboSymbolCOMNSE_COM.Visible = false;
                            cboCOMNSEOptionSymbol.Visible = false;
                            cboCOMNSEOptionExpiryDate.Visible = false;
                            cboCOMNSE_StrikePrice.Visible = false;
                            cboCOMNSEOptionType.Visible = false;
                            cboSymbolCOMNSE_FUTCOM.Visible = true;
                            cboExpDateCOMNSE.Visible = true;
                        }

                        // OPTION is the reverse: it shows the four option-detail combos and hides
                        // the futures symbol, futures expiry and commodity pickers. A name
                        // starting with F or O that is neither of these exact strings changes
                        // nothing.
                        if (cboInsNameCOMNSE.Text == "OPTION")
                        {
                            cboCOMNSEOptionSymbol.Visible = true;
                            cboCOMNSEOptionExpiryDate.Visible = true;
                            cboCOMNSE_StrikePrice.Visible = true;
                            cboCOMNSEOptionType.Visible = true;
                            cboSymbolCOMNSE_FUTCOM.Visible = false;
                            cboExpDateCOMNSE.Visible = false;
                            cboSymbolCOMNSE_COM.Visible = false;
                        }
                    }

                    // A C name hides every futures and option combo and shows only the commodity
                    // symbol picker.
                    if (cboInsNameCOMNSE.Text.ToUpper().StartsWith("C"))
                    {
                        cboCOMNSEOptionSymbol.Visible = false;
                        cboCOMNSEOptionExpiryDate.Visible = false;
                        cboCOMNSE_StrikePrice.Visible = false;
                        cboCOMNSEOptionType.Visible = false;
                        cboSymbolCOMNSE_FUTCOM.Visible = false;
                        cboExpDateCOMNSE.Visible = false;
                        cboSymbolCOMNSE_COM.Visible = true;
                    }

                    break;
            }
        }

        #endregion

        /// <summary>
        /// Replaces the combined holder _data and each per-exchange and per-segment ToolBarData
        /// field with a new instance, so holders filled by earlier selections are dropped in one
        /// step. It touches no control, so visibility set by ShowHideSymbolControls stays as it
        /// was. _requiredSeries is set back to true after the holders are replaced.
        /// </summary>
        private void ClearData()
        {
            _data = new ToolBarData();

            _dataBSE = new ToolBarData();

            _dataNSEBSE = new ToolBarData();

            _dataNCDEXE = new ToolBarData();

            _dataNCDEXF = new ToolBarData();

            _dataNSEE = new ToolBarData();

            _dataNSEF = new ToolBarData();

            _dataNSEO = new ToolBarData();

            _dataNSEI = new ToolBarData();

            _dataBSEI = new ToolBarData();

            _dataBSEF = new ToolBarData();

            _dataBSEO = new ToolBarData();

            _dataCDNSE = new ToolBarData();

            _dataCDNSES = new ToolBarData();

            _dataCDNSEO = new ToolBarData();

            _dataMCXSX = new ToolBarData();

            _dataMCXSXEQ = new ToolBarData();

            _dataCDBSE = new ToolBarData();

            _dataCDBSES = new ToolBarData();

            _dataCDBSEO = new ToolBarData();

            _requiredSeries = true;
        }
    }
}
