/*
 * Empties the security-selection toolbar at logout. ClearControls calls ClearData and then
 * ClearToolbarControls, which picks one of two paths by comparing _parentName with _mainFormName.
 * On the main form it switches on the exchange box text and then on the instrument type or
 * instrument name text, so only the boxes for the current exchange and instrument are touched.
 * _isFetching decides whether symbol and name text is kept, and _controlName names one box whose
 * item list is to be kept. On any other parent it blanks the child text boxes and combos, sparing
 * the one named by _controlName, while _isClearing stays true.
 */
using System;
using System.Windows.Forms;

namespace EltaDor.UI.CustomControls
{
    public partial class SecurityToolBar : UserControl
    {
        /// <summary>
        /// At logout the stored selections and the toolbar's boxes are emptied.
        /// </summary>
        public void ClearControls()
        {
            // ClearData runs first, so ClearToolbarControls reads _parentName, _controlName and
            // _isFetching as they stand after it returns; any change ClearData makes to them
            // steers which boxes get emptied.
            ClearData();
            // Empties boxes according to the exchange and instrument type shown in the toolbar at
            // the moment of the call, not according to any stored selection.
            ClearToolbarControls();
        }

        #region Private methods

        /// <summary>
        ///  Clears combo boxes of the control
        /// </summary>        
        private void ClearToolbarControls()
        {
            // _requiredSeries is set to true on every call, on both the main-form path and the
            // child path, and nothing in this method sets it back to false.
            _requiredSeries = true;
            // _isClearing stays true for the whole body and is lowered only at the end. Anything
            // that reads it while the Text assignments below run, such as handlers of the change
            // events those assignments can raise, sees that a clear is under way.
            _isClearing = true;
            // One counter serves every backward removal loop below. Each loop starts at
            // Items.Count - 1 and stops after index 0, so a list that is already empty runs the
            // loop zero times.
            int itemCount;
            // Equals is called on _parentName itself, so it must not be null here. Any parent name
            // that differs from _mainFormName, even only in letter case, takes the child path in
            // the else branch.
            if (_parentName.Equals(_mainFormName))
            {
                #region Clearing Items
                // A switch on a string matches exactly and case-sensitively, so exchange text that
                // is not one of the listed cases, empty text included, leaves every box as it is.
                switch (cboExchange.Text)
                {
                    case "NSE":
                        // Within NSE the instrument type box picks E, F or O; any other value
                        // clears nothing for this exchange.
                        switch (cboInsTyp.Text)
                        {
                            case "E":
                                {
                                    // While _isFetching is true the equity boxes keep their text.
                                    // Both branches end the inner case with break, which leaves
                                    // only the instrument-type switch; the outer break after it
                                    // then leaves the exchange switch.
                                    if (_isFetching == false)
                                    {
                                        cboSecSymbolNSE_E.Text = string.Empty;
                                        cboSecSeries.Text = string.Empty;
                                        cboSecName.Text = string.Empty;
                                        cboMarketTyp.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            // Futures: the expiry list is handled apart from the name and symbol
                            // boxes, because its items may have to survive.
                            case "F":
                                {
                                    if (_isFetching == false)
                                    {
                                        // The expiry list and its text are spared when
                                        // _controlName names this expiry box, and also when
                                        // _controlName is null, because the null test fails first.
                                        // Example: "cboSecSymbolNSE_F_FUTSTK" empties the list,
                                        // while "cboExpDateNSE_F" or null keeps it.
                                        if (_controlName != null && _controlName.Equals("cboExpDateNSE_F") == false)
                                        {
                                            // Removing from the last index downward keeps the
                                            // indexes still to be visited from shifting. With
                                            // three items it removes at 2, then 1, then 0.
                                            for (itemCount = cboExpDateNSE_F.Items.Count - 1; itemCount >= 0; itemCount--)
                                            {
                                                //REMOVE ITEMS FROM ExpDate COMBO
                                                cboExpDateNSE_F.Items.RemoveAt(itemCount);
                                            }
                                            cboExpDateNSE_F.Text = string.Empty;
                                        }
                                        // The instrument name and all five futures symbol boxes
                                        // are blanked on every pass outside a fetch, whatever
                                        // _controlName holds.
                                        cboInsNameNSE_F.Text = string.Empty;
                                        cboSecSymbolNSE_F_FUTIDX.Text = string.Empty;
                                        cboSecSymbolNSE_F_FUTINT.Text = string.Empty;
                                        cboSecSymbolNSE_F_FUTSTK.Text = string.Empty;
                                        cboSecSymbolNSE_F_FUTIVX.Text = string.Empty;
                                        cboSecSymbolNSE_F_SPREAD.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        // During a fetch only the expiry items are removed, with
                                        // the same exception for _controlName. The _isFetching
                                        // test repeats what the else branch already implies, and
                                        // the expiry text is left as it stands.
                                        if (_isFetching && _controlName != null && _controlName.Equals("cboExpDateNSE_F") == false)
                                        {
                                            for (itemCount = cboExpDateNSE_F.Items.Count - 1; itemCount >= 0; itemCount--)
                                            {
                                                //REMOVE ITEMS FROM ExpDate COMBO
                                                cboExpDateNSE_F.Items.RemoveAt(itemCount);
                                            }
                                        }
                                        break;
                                    }
                                }
                            // Options: expiry, strike price and option type each have item lists,
                            // and the first two can be kept depending on _controlName.
                            case "O":
                                {
                                    if (_isFetching == false)
                                    {
                                        // The expiry list is kept when _controlName is either the
                                        // expiry box or the strike-price box, and the strike list
                                        // below is kept only for the strike-price box. With
                                        // "cboExpDateNSE_O" the expiry items survive and the
                                        // strike items go; with "cboStrikePrice" or null both
                                        // survive.
                                        if (_controlName != null && _controlName.Equals("cboExpDateNSE_O") == false && _controlName.Equals("cboStrikePrice") == false)
                                        {
                                            for (itemCount = cboExpDateNSE_O.Items.Count - 1; itemCount >= 0; itemCount--)
                                            {
                                                //REMOVE ITEMS FROM ExpDate COMBO
                                                cboExpDateNSE_O.Items.RemoveAt(itemCount);
                                            }
                                        }
                                        if (_controlName != null && _controlName.Equals("cboStrikePrice") == false)
                                        {
                                            for (itemCount = cboStrikePrice.Items.Count - 1; itemCount >= 0; itemCount--)
                                            {
                                                //REMOVE ITEMS FROM SP COMBO
                                                cboStrikePrice.Items.RemoveAt(itemCount);
                                            }
                                        }
                                        // The option-type list is emptied with Items.Clear and its
                                        // text blanked regardless of _controlName.
                                        cboTyp.Items.Clear();
                                        cboTyp.Text = string.Empty;
                                        cboInsNameNSE_O.Text = string.Empty;
                                        cboSecSymbolNSE_O_OPTIDX.Text = string.Empty;
                                        cboSecSymbolNSE_O_OPTSTK.Text = string.Empty;
                                        // Expiry and strike text are blanked even when their item
                                        // lists were kept above.
                                        cboExpDateNSE_O.Text = string.Empty;
                                        cboStrikePrice.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        // A fetch leaves every NSE option box untouched, item
                                        // lists included.
                                        break;
                                    }
                                }
                        }
                        break;
                    case "BSE":
                        // BSE follows the NSE layout with its own set of boxes; the same E, F and
                        // O rules and the same _isFetching and _controlName tests apply.
                        switch (cboInsTyp.Text)
                        {
                            case "E":
                                {
                                    if (_isFetching == false)
                                    {
                                        // Besides the four equity boxes, the four Tmp boxes and
                                        // cboTyp are also blanked outside a fetch.
                                        cboScripCodeBSE.Text = string.Empty;
                                        cboScripID.Text = string.Empty;
                                        cboSecGrp.Text = string.Empty;
                                        cboSecDesc.Text = string.Empty;
                                        cboTmpScripCodeBSE.Text = string.Empty;
                                        cboTmpScripID.Text = string.Empty;
                                        cboTmpSecDesc.Text = string.Empty;
                                        cboTmpSecGrp.Text = string.Empty;
                                        cboTyp.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            case "F":
                                {
                                    if (_isFetching == false)
                                    {
                                        // As in the NSE futures case, the BSE expiry list and text
                                        // are kept when _controlName names cboExpDateBSE_F or is
                                        // null.
                                        if (_controlName != null && _controlName.Equals("cboExpDateBSE_F") == false)
                                        {
                                            for (itemCount = cboExpDateBSE_F.Items.Count - 1; itemCount >= 0; itemCount--)
                                            {
                                                //REMOVE ITEMS FROM ExpDate COMBO
                                                cboExpDateBSE_F.Items.RemoveAt(itemCount);
                                            }
                                            cboExpDateBSE_F.Text = string.Empty;
                                        }
                                        // The BSE futures name and its three symbol boxes are
                                        // blanked whatever _controlName holds.
                                        cboInsNameBSE_F.Text = string.Empty;
                                        cboSecSymbolBSE_F_FUTIDX.Text = string.Empty;
                                        cboSecSymbolBSE_F_FUTINT.Text = string.Empty;
                                        cboSecSymbolBSE_F_FUTSTK.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        // During a fetch only the BSE futures expiry items are
                                        // removed, unless _controlName names that box or is null.
                                        if (_isFetching && _controlName != null && _controlName.Equals("cboExpDateBSE_F") == false)
                                        {
                                            for (itemCount = cboExpDateBSE_F.Items.Count - 1; itemCount >= 0; itemCount--)
                                            {
                                                //REMOVE ITEMS FROM ExpDate COMBO
                                                cboExpDateBSE_F.Items.RemoveAt(itemCount);
                                            }
                                        }
                                        break;
                                    }
                                }
                            case "O":
                                {
                                    if (_isFetching == false)
                                    {
                                        // The BSE expiry list is kept for either cboExpDateBSE_O
                                        // or cboStrikePriceBSE, the strike list only for
                                        // cboStrikePriceBSE; a null _controlName keeps both.
                                        if (_controlName != null && _controlName.Equals("cboExpDateBSE_O") == false && _controlName.Equals("cboStrikePriceBSE") == false)
                                        {
                                            for (itemCount = cboExpDateBSE_O.Items.Count - 1; itemCount >= 0; itemCount--)
                                            {
                                                //REMOVE ITEMS FROM ExpDate COMBO
                                                cboExpDateBSE_O.Items.RemoveAt(itemCount);
                                            }
                                        }
                                        if (_controlName != null && _controlName.Equals("cboStrikePriceBSE") == false)
                                        {
                                            for (itemCount = cboStrikePriceBSE.Items.Count - 1; itemCount >= 0; itemCount--)
                                            {
                                                //REMOVE ITEMS FROM SP COMBO
                                                cboStrikePriceBSE.Items.RemoveAt(itemCount);
                                            }
                                        }
                                        // The BSE option-type box has its own list, emptied
                                        // unconditionally here.
                                        cboTypBSE.Items.Clear();
                                        cboTypBSE.Text = string.Empty;
                                        cboInsNameBSE_O.Text = string.Empty;
                                        cboSecSymbolBSE_O_OPTIDX.Text = string.Empty;
                                        cboSecSymbolBSE_O_OPTSTK.Text = string.Empty;
                                        cboExpDateBSE_O.Text = string.Empty;
                                        cboStrikePriceBSE.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                        }
                        break;
                    case "MCXSXEQ":
                        // MCXSXEQ has no instrument-type switch: outside a fetch all seven of its
                        // boxes are blanked at once and no item lists are removed.
                        if (_isFetching == false)
                        {
                            cboInsNameMCXSXEQ.Text = string.Empty;
                            CbomcxsxfoEDate.Text = string.Empty;
                            CboMcxsxfoOptionT.Text = string.Empty;
                            CbomcsxfoStricP.Text = string.Empty;
                            cbomcxsxeqseries.Text = string.Empty;
                            cbomcxsxeqcompname.Text = string.Empty;
                            cbomcxsxeqsymbolname.Text = string.Empty;
                        }
                        break;
                    case "SLBMN":
                        // For SLBMN only instrument type E clears anything, and only outside a
                        // fetch; any other type leaves the boxes as they are.
                        if (_isFetching == false)
                        {
                            switch (cboInsTyp.Text)
                            {
                                case "E":
                                    {
                                        cboSLBMNEQSymbol.Text = string.Empty;
                                        cboSLBMNSeries.Text = string.Empty;
                                        cboSLBMNCompanyName.Text = string.Empty;
                                        break;
                                    }
                            }
                        }
                        break;
                    case "OFSNSE":
                        // OFSNSE follows the SLBMN rule: only type E outside a fetch blanks the
                        // symbol, series and company name boxes.
                        if (_isFetching == false)
                        {
                            switch (cboInsTyp.Text)
                            {
                                case "E":
                                    {
                                        cboOFSNSESymbol.Text = string.Empty;
                                        cboOFSNSESeries.Text = string.Empty;
                                        cboOFSNSECompanyName.Text = string.Empty;
                                        break;
                                    }
                            }
                        }
                        break;
                    case "NCDEX":
                        // NCDEX branches on the instrument name box rather than on cboInsTyp.
                        // FUTCOM, FUTIDX and SPREAD share the expiry list cboExpDateNCDEX_FUTCOM,
                        // OPTFUT uses its own option expiry list, and a name matching none of the
                        // four clears nothing.
                        if (_isFetching == false)
                        {
                            // Inside a switch section, break leaves the whole exchange switch. The
                            // FUTIDX branch has no break of its own but falls to the break after
                            // the if chain, with the same effect.
                            if (cboInsNameNCDEX.Text.Equals("FUTCOM"))
                            {
                                cboSecSymbolNCDEX_FUTCOM.Text = string.Empty;
                                // Only the item list is removed here; no NCDEX branch blanks the
                                // expiry box text.
                                for (itemCount = cboExpDateNCDEX_FUTCOM.Items.Count - 1; itemCount >= 0; itemCount--)
                                {
                                    //REMOVE ITEMS FROM ExpDate COMBO
                                    cboExpDateNCDEX_FUTCOM.Items.RemoveAt(itemCount);
                                }
                                break;
                            }
                            else if (cboInsNameNCDEX.Text.Equals("FUTIDX"))
                            {
                                cboNCDEXFUTIDXSymbol.Text = string.Empty;
                                for (itemCount = cboExpDateNCDEX_FUTCOM.Items.Count - 1; itemCount >= 0; itemCount--)
                                {
                                    //REMOVE ITEMS FROM ExpDate COMBO
                                    cboExpDateNCDEX_FUTCOM.Items.RemoveAt(itemCount);
                                }
                            }
                            else if (cboInsNameNCDEX.Text.Equals("SPREAD"))
                            {
                                cboSecSymbolNCDEX_SPREAD.Text = string.Empty;
                                for (itemCount = cboExpDateNCDEX_FUTCOM.Items.Count - 1; itemCount >= 0; itemCount--)
                                {
                                    //REMOVE ITEMS FROM ExpDate COMBO
                                    cboExpDateNCDEX_FUTCOM.Items.RemoveAt(itemCount);
                                }
                                break;
                            }
                            else if (cboInsNameNCDEX.Text.Equals("OPTFUT"))
                            {
                                // OPTFUT blanks the option symbol box and removes every item from
                                // cboNCDEXOptionExpDate.
                                cboNCDEXOptionSymbol.Text = string.Empty;
                                for (itemCount = cboNCDEXOptionExpDate.Items.Count - 1; itemCount >= 0; itemCount--)
                                {
                                    //REMOVE ITEMS FROM ExpDate COMBO
                                    cboNCDEXOptionExpDate.Items.RemoveAt(itemCount);
                                }
                                cboInsNameMCX.Text = string.Empty;
                            }
                        }
                        else
                        {
                            // During a fetch the shared futures expiry list is emptied whichever
                            // NCDEX instrument name is selected, unless _controlName names it or
                            // is null; the option expiry list is not touched.
                            if (_isFetching && _controlName != null && _controlName.Equals("cboExpDateNCDEX_FUTCOM") == false)
                            {
                                for (itemCount = cboExpDateNCDEX_FUTCOM.Items.Count - 1; itemCount >= 0; itemCount--)
                                {
                                    //REMOVE ITEMS FROM ExpDate COMBO
                                    cboExpDateNCDEX_FUTCOM.Items.RemoveAt(itemCount);
                                }
                            }
                        }
                        break;
                    case "MCX":

                        // Outside a fetch the branch is chosen by the MCX instrument name; a name
                        // matching none of the listed values clears nothing.
                        if (_isFetching == false)
                        {
                            // COM breaks out at once and clears nothing. Every other listed name
                            // blanks its own symbol box, empties the matching expiry list and
                            // finally blanks cboInsNameMCX itself.
                            if (cboInsNameMCX.Text.Equals("COM"))
                            {
                                break;
                            }
                            else if (cboInsNameMCX.Text.Equals("FUTCOM"))
                            {
                                // FUTCOM, FUTIDX and SPREAD share cboExpDateMCX; the three option
                                // names share cboMCXOptionExpiryDate.
                                cboSecSymbolMCX_FUTCOM.Text = string.Empty;
                                for (itemCount = cboExpDateMCX.Items.Count - 1; itemCount >= 0; itemCount--)
                                {
                                    //REMOVE ITEMS FROM ExpDate COMBO
                                    cboExpDateMCX.Items.RemoveAt(itemCount);
                                }
                                // Because the instrument name is blanked last, a second call
                                // outside a fetch finds empty text, matches none of the names and
                                // leaves the MCX boxes alone.
                                cboInsNameMCX.Text = string.Empty;
                                break;
                            }
                            else if (cboInsNameMCX.Text.Equals("FUTIDX"))
                            {
                                cboSymbolMCX_FUTIDX.Text = string.Empty;
                                for (itemCount = cboExpDateMCX.Items.Count - 1; itemCount >= 0; itemCount--)
                                {
                                    //REMOVE ITEMS FROM ExpDate COMBO
                                    cboExpDateMCX.Items.RemoveAt(itemCount);
                                }
                                cboInsNameMCX.Text = string.Empty;
                            }
                            else if (cboInsNameMCX.Text.Equals("OPTFUT"))
                            {
                                // The option branches differ only in which symbol box is blanked;
                                // each removes every item of the shared option expiry list.
                                cboMCXOptionSymbol.Text = string.Empty;
                                for (itemCount = cboMCXOptionExpiryDate.Items.Count - 1; itemCount >= 0; itemCount--)
                                {
                                    //REMOVE ITEMS FROM ExpDate COMBO
                                    cboMCXOptionExpiryDate.Items.RemoveAt(itemCount);
                                }
                                cboInsNameMCX.Text = string.Empty;
                            }
                            else if (cboInsNameMCX.Text.Equals("OPTCOM"))
                            {
                                cboMCXOPTCOMSymbol.Text = string.Empty;
                                for (itemCount = cboMCXOptionExpiryDate.Items.Count - 1; itemCount >= 0; itemCount--)
                                {
                                    //REMOVE ITEMS FROM ExpDate COMBO
                                    cboMCXOptionExpiryDate.Items.RemoveAt(itemCount);
                                }
                                cboInsNameMCX.Text = string.Empty;
                            }
                            else if (cboInsNameMCX.Text.Equals("OPTIDX"))
                            {
                                cboMCXOPINDSymbol.Text = string.Empty;
                                for (itemCount = cboMCXOptionExpiryDate.Items.Count - 1; itemCount >= 0; itemCount--)
                                {
                                    //REMOVE ITEMS FROM ExpDate COMBO
                                    cboMCXOptionExpiryDate.Items.RemoveAt(itemCount);
                                }
                                cboInsNameMCX.Text = string.Empty;
                            }
                            else if (cboInsNameMCX.Text.Equals("SPREAD"))
                            {
                                cboSecSymbolMCX_SPREAD.Text = string.Empty;
                                for (itemCount = cboExpDateMCX.Items.Count - 1; itemCount >= 0; itemCount--)
                                {
                                    //REMOVE ITEMS FROM ExpDate COMBO
                                    cboExpDateMCX.Items.RemoveAt(itemCount);
                                }
                                cboInsNameMCX.Text = string.Empty;
                            }
                        }
                        else
                        {
                            // During a fetch only cboExpDateMCX is emptied, never the option
                            // expiry list, and only when _controlName is set and does not name it.
                            if (_isFetching && _controlName != null && _controlName.Equals("cboExpDateMCX") == false)
                            {
                                for (itemCount = cboExpDateMCX.Items.Count - 1; itemCount >= 0; itemCount--)
                                {
                                    //REMOVE ITEMS FROM ExpDate COMBO
                                    cboExpDateMCX.Items.RemoveAt(itemCount);
                                }
                            }
                        }
                        break;
                    case "COMNSE":
                        // COMNSE follows the MCX pattern with two names: COM clears nothing,
                        // FUTURE blanks the symbol, empties cboExpDateCOMNSE and blanks the
                        // instrument name. Any other name clears nothing.
                        if (_isFetching == false)
                        {
                            if (cboInsNameCOMNSE.Text.Equals("COM"))
                            {
                                break;
                            }
                            else if (cboInsNameCOMNSE.Text.Equals("FUTURE"))
                            {
                                cboSymbolCOMNSE_FUTCOM.Text = string.Empty;
                                for (itemCount = cboExpDateCOMNSE.Items.Count - 1; itemCount >= 0; itemCount--)
                                {
                                    //REMOVE ITEMS FROM ExpDate COMBO
                                    cboExpDateCOMNSE.Items.RemoveAt(itemCount);
                                }
                                cboInsNameCOMNSE.Text = string.Empty;
                            }
                        }
                        else
                        {
                            // During a fetch cboExpDateCOMNSE is emptied unless _controlName names
                            // it or is null.
                            if (_isFetching && _controlName != null && _controlName.Equals("cboExpDateCOMNSE") == false)
                            {
                                for (itemCount = cboExpDateCOMNSE.Items.Count - 1; itemCount >= 0; itemCount--)
                                {
                                    //REMOVE ITEMS FROM ExpDate COMBO
                                    cboExpDateCOMNSE.Items.RemoveAt(itemCount);
                                }
                            }
                        }
                        break;
                    case "ANY":
                        // The ANY exchange blanks its ISIN label and three code boxes outside a
                        // fetch and touches nothing during one.
                        if (_isFetching == false)
                        {
                            lblISINCode_ANY.Text = string.Empty;
                            cboNSECode_ANY.Text = string.Empty;
                            cboBSECode_ANY.Text = string.Empty;
                            cboCommonCode_ANY.Text = string.Empty;
                        }
                        break;
                    case "MCXSX":
                        // MCXSX handles types F, S and O; E or any other type clears nothing for
                        // this exchange.
                        switch (cboInsTyp.Text)
                        {
                            case "F":
                                {
                                    if (_isFetching == false)
                                    {
                                        // The expiry list and text are kept when _controlName
                                        // names cboExpDateMCXSX_F or is null.
                                        if (_controlName != null && _controlName.Equals("cboExpDateMCXSX_F") == false)
                                        {
                                            for (itemCount = cboExpDateMCXSX_F.Items.Count - 1; itemCount >= 0; itemCount--)
                                            {
                                                //REMOVE ITEMS FROM ExpDate COMBO
                                                cboExpDateMCXSX_F.Items.RemoveAt(itemCount);
                                            }
                                            cboExpDateMCXSX_F.Text = string.Empty;
                                        }
                                        // Only the symbol box for the current instrument name,
                                        // FUTCUR or FUTIRF, is blanked. The name has to be read
                                        // before it is blanked below, which is why that step comes
                                        // last.
                                        if (cboInsNameMCXSX_F.Text.Equals("FUTCUR"))
                                        {
                                            cboSecSymbolMCXSX_F_FUTCUR.Text = string.Empty;
                                        }
                                        else if (cboInsNameMCXSX_F.Text.Equals("FUTIRF"))
                                        {
                                            cboSecSymbolMCXSX_F_FUTIRF.Text = string.Empty;
                                        }
                                        cboInsNameMCXSX_F.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        // During a fetch only the MCXSX futures expiry items are
                                        // removed, with the same exception for _controlName.
                                        if (_isFetching && _controlName != null && _controlName.Equals("cboExpDateMCXSX_F") == false)
                                        {
                                            for (itemCount = cboExpDateMCXSX_F.Items.Count - 1; itemCount >= 0; itemCount--)
                                            {
                                                //REMOVE ITEMS FROM ExpDate COMBO
                                                cboExpDateMCXSX_F.Items.RemoveAt(itemCount);
                                            }
                                        }
                                        break;
                                    }
                                }
                            case "S":
                                {
                                    if (_isFetching == false)
                                    {
                                        // The spot type has no item lists; outside a fetch its
                                        // name and symbol boxes are blanked.
                                        cboInsNameMCXSX_S.Text = string.Empty;
                                        cboSecSymbolMCXSX_S_CUR.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            case "O":
                                {
                                    if (_isFetching == false)
                                    {
                                        // Items.Clear empties the list in one call, with the same
                                        // outcome as the backward loops elsewhere. Unlike the NSE
                                        // and BSE option cases, the expiry list here is kept only
                                        // when _controlName names the expiry box itself or is
                                        // null, not when it names the strike-price box.
                                        if (_controlName != null && _controlName.Equals("cboExpDateMCXSX_O") == false)
                                        {
                                            cboExpDateMCXSX_O.Items.Clear();
                                        }
                                        if (_controlName != null && _controlName.Equals("cboMCXSX_StrikePrice") == false)
                                        {
                                            cboMCXSX_StrikePrice.Items.Clear();
                                        }
                                        // Setting DataSource to null detaches the option-type box
                                        // from any list it was bound to before its text is
                                        // blanked.
                                        cboMCXSXTyp.DataSource = null;
                                        cboMCXSXTyp.Text = string.Empty;

                                        // The symbol box is picked from the instrument name,
                                        // OPTCUR, OPTINT or OPTIRO, so the name is blanked only
                                        // afterwards; any other name blanks no symbol box.
                                        if (cboInsNameMCXSX_O.Text.Equals("OPTCUR"))
                                        {
                                            cboSecSymbolMCXSX_O_OPTCUR.Text = string.Empty;
                                        }
                                        else if (cboInsNameMCXSX_O.Text.Equals("OPTINT"))
                                        {
                                            cboMCXSXSymbolOPTINT.Text = string.Empty;
                                        }
                                        else if (cboInsNameMCXSX_O.Text.Equals("OPTIRO"))
                                        {
                                            cboMCXSXSymbolOPTIRO.Text = string.Empty;
                                        }
                                        // Name, expiry and strike text are blanked even when the
                                        // expiry or strike items were kept above.
                                        cboInsNameMCXSX_O.Text = string.Empty;
                                        cboExpDateMCXSX_O.Text = string.Empty;
                                        cboMCXSX_StrikePrice.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                        }
                        break;
                    case "CDNSE":
                        // CDNSE repeats the MCXSX F, S and O handling with its own boxes.
                        switch (cboInsTyp.Text)
                        {
                            case "F":
                                {
                                    if (_isFetching == false)
                                    {
                                        // The CDNSE futures expiry list and text are kept when
                                        // _controlName names cboExpDateCDNSE_F or is null; the
                                        // name and symbol boxes are always blanked outside a
                                        // fetch.
                                        if (_controlName != null && _controlName.Equals("cboExpDateCDNSE_F") == false)
                                        {
                                            for (itemCount = cboExpDateCDNSE_F.Items.Count - 1; itemCount >= 0; itemCount--)
                                            {
                                                //REMOVE ITEMS FROM ExpDate COMBO
                                                cboExpDateCDNSE_F.Items.RemoveAt(itemCount);
                                            }
                                            cboExpDateCDNSE_F.Text = string.Empty;
                                        }
                                        cboInsNameCDNSE_F.Text = string.Empty;
                                        cboSecSymbolCDNSE_F_FUTSTK.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        // During a fetch only the CDNSE futures expiry items are
                                        // removed, with the same exception for _controlName.
                                        if (_isFetching && _controlName != null && _controlName.Equals("cboExpDateCDNSE_F") == false)
                                        {
                                            for (itemCount = cboExpDateCDNSE_F.Items.Count - 1; itemCount >= 0; itemCount--)
                                            {
                                                //REMOVE ITEMS FROM ExpDate COMBO
                                                cboExpDateCDNSE_F.Items.RemoveAt(itemCount);
                                            }
                                        }
                                        break;
                                    }
                                }
                            case "S":
                                {
                                    if (_isFetching == false)
                                    {
                                        cboInsNameCDNSE_S.Text = string.Empty;
                                        cboSecSymbolCDNSE_S_USDCUR.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            case "O":
                                {
                                    if (_isFetching == false)
                                    {
                                        // Expiry and strike lists are each kept only when
                                        // _controlName names that box itself or is null.
                                        if (_controlName != null && _controlName.Equals("cboExpDateCDNSE_O") == false)
                                        {
                                            cboExpDateCDNSE_O.Items.Clear();
                                        }
                                        if (_controlName != null && _controlName.Equals("cboCDNSE_StrikePrice") == false)
                                        {
                                            cboCDNSE_StrikePrice.Items.Clear();
                                        }
                                        // The option-type box is unbound by a null DataSource,
                                        // then its text is blanked.
                                        cboCDNSETyp.DataSource = null;
                                        cboCDNSETyp.Text = string.Empty;
                                        // Only OPTCUR and OPTIRC have option symbol boxes here,
                                        // and the name is read before it is blanked.
                                        if (cboInsNameCDNSE_O.Text.Equals("OPTCUR"))
                                        {
                                            cboSecSymbolCDNSE_O_OPTCUR.Text = string.Empty;
                                        }
                                        else if (cboInsNameCDNSE_O.Text.Equals("OPTIRC"))
                                        {
                                            cboSecSymbolCDNSE_O_OPTIRC.Text = string.Empty;
                                        }
                                        cboInsNameCDNSE_O.Text = string.Empty;
                                        cboExpDateCDNSE_O.Text = string.Empty;
                                        cboCDNSE_StrikePrice.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                        }
                        break;
                    case "CDBSE":
                        // CDBSE repeats the same pattern again with its own boxes.
                        switch (cboInsTyp.Text)
                        {
                            case "F":
                                {
                                    if (_isFetching == false)
                                    {
                                        // The CDBSE futures expiry list and text are kept when
                                        // _controlName names cboExpDateCDBSE_F or is null.
                                        if (_controlName != null && _controlName.Equals("cboExpDateCDBSE_F") == false)
                                        {
                                            for (itemCount = cboExpDateCDBSE_F.Items.Count - 1; itemCount >= 0; itemCount--)
                                            {
                                                //REMOVE ITEMS FROM ExpDate COMBO
                                                cboExpDateCDBSE_F.Items.RemoveAt(itemCount);
                                            }
                                            cboExpDateCDBSE_F.Text = string.Empty;
                                        }
                                        cboInsNameCDBSE_F.Text = string.Empty;
                                        cboSecSymbolCDBSE_F_FUTSTK.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        // During a fetch only the CDBSE futures expiry items are
                                        // removed, unless _controlName names that box or is null.
                                        if (_isFetching && _controlName != null && _controlName.Equals("cboExpDateCDBSE_F") == false)
                                        {
                                            for (itemCount = cboExpDateCDBSE_F.Items.Count - 1; itemCount >= 0; itemCount--)
                                            {
                                                //REMOVE ITEMS FROM ExpDate COMBO
                                                cboExpDateCDBSE_F.Items.RemoveAt(itemCount);
                                            }
                                        }
                                        break;
                                    }
                                }
                            case "S":
                                {
                                    if (_isFetching == false)
                                    {
                                        cboInsNameCDBSE_S.Text = string.Empty;
                                        cboSecSymbolCDBSE_S_USDCUR.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            case "O":
                                {
                                    if (_isFetching == false)
                                    {
                                        // Expiry and strike lists are each kept only when
                                        // _controlName names that box itself or is null; the
                                        // option-type box is unbound either way.
                                        if (_controlName != null && _controlName.Equals("cboExpDateCDBSE_O") == false)
                                        {
                                            cboExpDateCDBSE_O.Items.Clear();
                                        }
                                        if (_controlName != null && _controlName.Equals("cboCDBSE_StrikePrice") == false)
                                        {
                                            cboCDBSE_StrikePrice.Items.Clear();
                                        }
                                        cboCDBSETyp.DataSource = null;
                                        cboCDBSETyp.Text = string.Empty;
                                        // The option names with symbol boxes here are OPTCUR and
                                        // OPTIRD; the name is blanked only after the matching
                                        // symbol box.
                                        if (cboInsNameCDBSE_O.Text.Equals("OPTCUR"))
                                        {
                                            cboSecSymbolCDBSE_O_OPTCUR.Text = string.Empty;
                                        }
                                        else if (cboInsNameCDBSE_O.Text.Equals("OPTIRD"))
                                        {
                                            cboSecSymbolCDBSE_O_OPTIRD.Text = string.Empty;
                                        }
                                        cboInsNameCDBSE_O.Text = string.Empty;
                                        cboExpDateCDBSE_O.Text = string.Empty;
                                        cboCDBSE_StrikePrice.Text = string.Empty;
                                        break;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                        }
                        break;
                }
                #endregion
            }
            else
            {
                // This path calls Equals directly on _controlName, so _controlName must be set
                // before it runs. The scrip-code box keeps its text only when it is the named
                // control and also has focus: with _controlName "txtScripCodeChild" and focus
                // elsewhere, it is still blanked.
                if (_controlName.Equals("txtScripCodeChild") == false || txtScripCodeChild.Focused == false)
                {
                    txtScripCodeChild.Text = string.Empty;
                }
                // The instrument name box is spared whenever it is the named control, focused or
                // not.
                if (_controlName.Equals("txtInstrumentNameChild") == false)
                {
                    txtInstrumentNameChild.Text = string.Empty;
                }
                // The symbol box follows the scrip-code rule: kept only when it is named and
                // focused.
                if (_controlName.Equals("txtSymbolChild") == false || txtSymbolChild.Focused == false)
                {
                    txtSymbolChild.Text = string.Empty;
                }
                // The series box is spared whenever it is the named control.
                if (_controlName.Equals("txtSeriesChild") == false)
                {
                    txtSeriesChild.Text = string.Empty;
                }
                // The expiry list is kept when the named control is the expiry box or the
                // strike-price box, the same nesting as the main-form NSE options. Here the expiry
                // text is blanked only together with its items.
                if (_controlName.Equals("cboExpDateChild") == false && _controlName.Equals("cboStrikePriceChild") == false)
                {
                    // The Count check only skips a loop that would run zero times anyway.
                    if (cboExpDateChild.Items.Count > 0)
                    {
                        for (itemCount = cboExpDateChild.Items.Count - 1; itemCount >= 0; itemCount--)
                        {
                            cboExpDateChild.Items.RemoveAt(itemCount);
                        }
                    }
                    cboExpDateChild.Text = string.Empty;
                }
                // The strike list and text are spared only when the strike-price box is the named
                // control.
                if (_controlName.Equals("cboStrikePriceChild") == false)
                {
                    if (cboStrikePriceChild.Items.Count > 0)
                    {
                        for (itemCount = cboStrikePriceChild.Items.Count - 1; itemCount >= 0; itemCount--)
                        {
                            cboStrikePriceChild.Items.RemoveAt(itemCount);
                        }
                    }
                    cboStrikePriceChild.Text = string.Empty;
                }
                // The option-type list and text are spared only when the option-type box is the
                // named control.
                if (_controlName.Equals("cboOptionTypeChild") == false)
                {
                    if (cboOptionTypeChild.Items.Count > 0)
                    {
                        for (itemCount = cboOptionTypeChild.Items.Count - 1; itemCount >= 0; itemCount--)
                        {
                            cboOptionTypeChild.Items.RemoveAt(itemCount);
                        }
                    }
                    cboOptionTypeChild.Text = string.Empty;
                }

                // The same test as above is applied again to the instrument name box, with the
                // same result.
                if (_controlName.Equals("txtInstrumentNameChild") == false)
                {
                    txtInstrumentNameChild.Text = string.Empty;
                }
                // The market-type box is blanked on every child-path call, with no exception for
                // _controlName.
                txtMarketTypeChild.Text = string.Empty;
            }
            // Both paths reach this line, which lowers _isClearing again after every box for the
            // chosen case has been handled.
            _isClearing = false;
        }
        #endregion
    }
}
