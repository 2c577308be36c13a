/*
 * Handles keyboard, focus and drop-down events for the security toolbar's exchange-specific
 * symbol, expiry and strike controls, and turns user entry into lookups and fetch-values
 * notifications. The Enter, selection and key handlers pass the sender's name and its trimmed,
 * upper-cased text to SetStructureData and record the active control in _controlName. They then
 * call FetchData and, when _isError is not set, raise FireFetchValuesEvent so the host can load
 * values. For the "NSE+BSE" exchange each lookup runs twice, first with exchangeNSEBSE set to
 * "BSE" and then to "NSE", so "NSE" is left set afterwards. Shared flags such as
 * _isToolBarCleared, _isShiftTab, _isKeyPressed and _isTabcboInsTyp coordinate the handlers:
 * PreviewKeyDown handlers set them, and the Enter and Leave handlers read and reset them to steer
 * focus.
 */
namespace EltaDor.UI.CustomControls
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using EltaDor.Framework;
    using EltaDor.UI.Utility;
    using EltaDor.Utility.Logging;
    using EltaDor.DAL;

    /// <summary>
    /// SecurityToolBar
    /// </summary>
    public partial class SecurityToolBar : UserControl
    {
          /// <summary>
        /// cboSecSymbolNSE_E_Enter
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cboSecSymbolNSE_E_Enter(object sender, System.EventArgs e)
        {
            // Any exception raised while entering a control, for example from the casts below, is
            // caught and ignored, so entering a control never throws into the UI.
            try
            {
                // Does nothing while the toolbar is being cleared or is already cleared, so focus
                // changes made by code during a reset do not store values or open lists.
                if (!this._isClearing && !this._isToolBarCleared)
                {
                    // _controlName is shared across these handlers: the Leave handler compares it
                    // against specific control names, and the expiry drop-down handler skips its
                    // preselection when it equals "cboExpDateChild".
                    this._controlName = ((Control)sender).Name;

                    // A non-empty value is re-stored on entry for every control except the
                    // exchange and instrument-type selectors. For example, entering a box holding
                    // " abc " stores "ABC" under that control's name.
                    if ((((Control)sender).Text.Trim().Length > 0) && !this._controlName.Equals("cboExchange") && !this._controlName.Equals("cboInsTyp"))
                    {
                        this.SetStructureData(((Control)sender).Name, ((Control)sender).Text.Trim().ToUpper());
                    }

                    this.isRefreshing = false;

                    // A Shift+Tab flag set by a PreviewKeyDown handler is cleared when focus
                    // arrives here, so only the Leave of the control just exited sees it.
                    if (this._isShiftTab)
                    {
                        this._isShiftTab = false;
                    }

                    // Selects the whole existing text so that typing replaces the value instead of
                    // appending to it; an empty box is left alone.
                    if (sender is TextBox && ((TextBox)sender).Text.Length > 0)
                    {
                        ((TextBox)sender).SelectionStart = 0;
                        ((TextBox)sender).SelectionLength = ((TextBox)sender).Text.Length;
                    }

                    // Does the same select-all for combo boxes, again only when there is text to
                    // select.
                    if (sender is ComboBox && ((ComboBox)sender).Text.Length > 0)
                    {
                        ((ComboBox)sender).SelectionStart = 0;
                        ((ComboBox)sender).SelectionLength = ((ComboBox)sender).Text.Length;
                    }

                    // For the listed symbol, index, name and description combos, entering opens
                    // the list at once so matches are visible. Expiry, strike and type combos are
                    // not in the list and stay closed. The cast assumes each listed name belongs
                    // to a ComboBox.
                    if (this._controlName.Equals("cboSecSymbolNSE_E") || this._controlName.Equals("cboSecSymbolNSE_F_FUTIDX") ||
                        this._controlName.Equals("cboSecSymbolNSE_F_FUTSTK") || this._controlName.Equals("cboSecSymbolNSE_F_FUTIVX") ||
                        this._controlName.Equals("cboSecSymbolNSE_F_SPREAD") || this._controlName.Equals("cboSecSymbolNSE_O_OPTIDX") ||
                        this._controlName.Equals("cboSecSymbolNSE_O_OPTSTK") || this._controlName.Equals("cboSecSymbolNCDEX_FUTCOM") ||
                        this._controlName.Equals("cboSecSymbolNCDEX_COMDT") || this._controlName.Equals("cboSecSymbolNCDEX_SPREAD") ||
                        this._controlName.Equals("cboSecSymbolMCX_FUTCOM") || this._controlName.Equals("cboSymbolMCX_FUTIDX") ||
                        this._controlName.Equals("cboNCDEXFUTIDXSymbol") ||
                        this._controlName.Equals("cboSecSymbolMCX_SPREAD") || this._controlName.Equals("cboSecSymbolMCX_COM") ||
                        this._controlName.Equals("cboSecSymbolCDNSE_F_FUTIRC") || this._controlName.Equals("cboSecSymbolCDNSE_F_FUTIRD") ||
                        this._controlName.Equals("cboSecSymbolCDNSE_F_FUTIRT") || this._controlName.Equals("cboSecSymbolCDNSE_F_FUTSTK") ||
                        this._controlName.Equals("cboSecSymbolCDNSE_F_SPREAD") || this._controlName.Equals("cboSecSymbolCDNSE_O_OPTCUR") ||
                        this._controlName.Equals("cboSecSymbolCDNSE_O_OPTIRC") || this._controlName.Equals("cboSecSymbolCDNSE_S_USDCUR") ||
                        this._controlName.Equals("cboSecSymbolCDBSE_F_FUTIRC") || this._controlName.Equals("cboSecSymbolCDBSE_F_FUTIRD") ||
                        this._controlName.Equals("cboSecSymbolCDBSE_F_FUTIRT") || this._controlName.Equals("cboSecSymbolCDBSE_F_FUTSTK") ||
                        this._controlName.Equals("cboSecSymbolCDBSE_F_SPREAD") || this._controlName.Equals("cboSecSymbolCDBSE_O_OPTCUR") ||
                        this._controlName.Equals("cboSecSymbolCDBSE_O_OPTIRD") ||
                        this._controlName.Equals("cboSecSymbolCDBSE_S_USDCUR") || this._controlName.Equals("cboSecSymbolMCXSX_F_FUTCUR") ||
                        this._controlName.Equals("cboSecSymbolMCXSX_F_FUTIRF") ||
                        this._controlName.Equals("cboSecSymbolMCXSX_O_OPTCUR") ||
                        this._controlName.Equals("cboSecSymbolMCXSX_S_CUR") || this._controlName.Equals("cboScripID") ||
                        this._controlName.Equals("cboSecSymbolBSE_F_FUTIDX") || this._controlName.Equals("cboSecSymbolBSE_F_FUTINT") ||
                        this._controlName.Equals("cboSecSymbolBSE_F_FUTSTK") || this._controlName.Equals("cboSecSymbolBSE_O_OPTIDX") ||
                        this._controlName.Equals("cboSecSymbolBSE_O_OPTSTK") || this._controlName.Equals("cboIndexSymbol") ||
                        this._controlName.Equals("cboComIndex") || this._controlName.Equals("cboSecName") ||
                        this._controlName.Equals("cboSecDesc") || this._controlName.Equals("cboSecSymbolNSEBSE"))
                    {
                        // Opens the list only if it is visible and not already open, so a list
                        // that is already showing is not toggled again.
                        if (!((ComboBox)sender).DroppedDown && ((ComboBox)sender).Visible)
                        {
                            ((ComboBox)sender).DroppedDown = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// cboSecSymbolNSE_E_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cboSecSymbolNSE_E_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Reacts only when the control has focus (a user change) or is hidden. Selection
            // changes made by code on a visible control without focus are ignored here.
            if (((Control)sender).Focused || !((Control)sender).Visible)
            {
                // While lists are being bound or the toolbar is cleared, selection changes store
                // nothing and fetch nothing.
                if (!this._isBindingData && !this._isToolBarCleared)
                {
                    // Marks that the lookup inputs have changed; this handler only sets the flag
                    // and never clears it.
                    if (!this._isLookUpObjectChanged)
                    {
                        this._isLookUpObjectChanged = true;
                    }

                    // The new selection is stored first, then the control is recorded as active,
                    // and FetchData runs after both.
                    this.SetStructureData(((Control)sender).Name, ((Control)sender).Text.Trim().ToUpper());
                    
                    this._controlName = ((Control)sender).Name;
                    
                    // Marks the current data invalid before refetching. cboClntID_KeyDown takes
                    // its direct notify path only when isValidData is true, so a changed selection
                    // cannot reuse earlier results.
                    this._data.isValidData = false;
                    
                    // For the combined exchange the lookup runs once per exchange, BSE then NSE,
                    // and the state left afterwards belongs to the NSE pass.
                    if (this.cboExchange.Text.Equals("NSE+BSE"))
                    {
                        this.exchangeNSEBSE = "BSE";                          
                        this.FetchData(null,false);
                        this.exchangeNSEBSE = "NSE";
                        this.FetchData(null,false);
                    }
                    else
                    {
                        this.FetchData(null,false);
                    }

                    // Only when the toolbar is hosted outside the main form and the fetch set no
                    // error does a change in an expiry, strike or option-type combo notify
                    // listeners at once. Other controls wait for Enter or Leave.
                    if (!this._parentName.Equals(this._mainFormName) && !this._isError)
                    {

                        if (((Control)sender).Name.Equals("cboExpDateChild") || ((Control)sender).Name.Equals("cboExpDateNSE_F") ||
                           ((Control)sender).Name.Equals("cboExpDateNSE_O") || ((Control)sender).Name.Equals("cboExpDateBSE_F") ||
                           ((Control)sender).Name.Equals("cboExpDateBSE_O") || ((Control)sender).Name.Equals("cboStrikePrice") ||
                           ((Control)sender).Name.Equals("cboStrikePriceBSE") || ((Control)sender).Name.Equals("cboStrikePriceChild") ||
                           ((Control)sender).Name.Equals("cboTyp") || ((Control)sender).Name.Equals("cboExpDateMCXSX_O") ||
                           ((Control)sender).Name.Equals("cboOptionTypeChild"))
                        {
                            // The notification is raised once, after the last FetchData, including
                            // for NSE+BSE.
                            this.FireFetchValuesEvent();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the current exchange and instrument use text-box search and that
        /// search box is still empty, which lets cboClntID_KeyDown ignore Enter. Each test checks
        /// the exchange text, then the instrument type and/or instrument-name prefix, then the
        /// matching IsTextBoxSearch flag, and finally the box text. Only the first matching test
        /// decides the result.
        /// </summary>
        private bool OnEnterScripWithBlankTextBox()
        {
            try
            {
                // In NSE the instrument name prefix picks the box. For example, type "F" with a
                // name starting "FUT" checks the futures symbol box, while "F" with "SPRE" checks
                // the spread box.
                if (this.cboExchange.Text.Equals("NSE"))
                {
                    if (this.cboInsTyp.Text.Equals("F") && this.cboInsNameNSE_F.Text.StartsWith("FUT") && this.IsTextBoxSearchNSE_F_Symbol && string.IsNullOrEmpty(this.txtNSE_F_Symbol.Text))
                    {
                        return true;
                    }

                    if (this.cboInsTyp.Text.Equals("O") && this.cboInsNameNSE_O.Text.StartsWith("OPT") && this.IsTextBoxSearchNSE_O_Symbol && string.IsNullOrEmpty(this.txtNSE_O_Symbol.Text))
                    {
                        return true;
                    }

                    // The index and equity rows depend on the type and the search flag only, not
                    // on any instrument name.
                    if (this.cboInsTyp.Text.Equals("I") && this.IsTextBoxSearchNSEIndex && string.IsNullOrEmpty(this.txtNSEIndex.Text))
                    {
                        return true;
                    }

                    if (this.cboInsTyp.Text.Equals("F") && this.cboInsNameNSE_F.Text.StartsWith("SPRE") && this.IsTextBoxSearchNSESpread && string.IsNullOrEmpty(this.txtNSESpread.Text))
                    {
                        return true;
                    }

                    if (this.cboInsTyp.Text.Equals("E") && this.IsTextBoxSearchNSEEQ && string.IsNullOrEmpty(this.txtNSEEQ.Text))
                    {
                        return true;
                    }
                }
                else if (this.cboExchange.Text.Equals("BSE"))
                {
                    // BSE follows the NSE tests for futures, options, equity and index, but has no
                    // spread case.
                    if (this.cboInsTyp.Text.Equals("F") && this.cboInsNameBSE_F.Text.StartsWith("FUT") && this.IsTextBoxSearchBSE_F_Symbol && string.IsNullOrEmpty(this.txtBSE_F_Symbol.Text))
                    {
                        return true;
                    }

                    if (this.cboInsTyp.Text.Equals("O") && this.cboInsNameBSE_O.Text.StartsWith("OPT") && this.IsTextBoxSearchBSE_O_Symbol && string.IsNullOrEmpty(this.txtBSE_O_Symbol.Text))
                    {
                        return true;
                    }

                    if (this.cboInsTyp.Text.Equals("E") && this.IsTextBoxSearchBSEEq && string.IsNullOrEmpty(this.txtBSEEqSymbol.Text))
                    {
                        return true;
                    }

                    if (this.cboInsTyp.Text.Equals("I") && this.IsTextBoxSearchBSEIndex && string.IsNullOrEmpty(this.txtBSEIndex.Text))
                    {
                        return true;
                    }
                }
                else if (this.cboExchange.Text.Equals("NCDEX"))
                {
                    // NCDEX and MCX choose by instrument name alone, trimmed and upper-cased, so "
                    // fut..." still matches "FUT". cboInsTyp is not consulted for these exchanges.
                    if (this.cboInsNameNCDEX.Text.Trim().ToUpper().StartsWith("FUT") && this.IsTextBoxSearchNCDEXFUTSymbol && string.IsNullOrEmpty(this.txtNCDEXFUTSymbol.Text))
                    {
                        return true;
                    }

                    if (this.cboInsNameNCDEX.Text.Trim().ToUpper().StartsWith("OPT") && this.IsTextBoxSearchNCDEXOPTSymbol && string.IsNullOrEmpty(this.txtNCDEXOptionSymbol.Text))
                    {
                        return true;
                    }

                    if (this.cboInsNameNCDEX.Text.Trim().ToUpper().StartsWith("IND") && this.IsTextBoxSearchNCDEXIndex && string.IsNullOrEmpty(this.txtNCDEXIndex.Text))
                    {
                        return true;
                    }

                    if (this.cboInsNameNCDEX.Text.Trim().ToUpper().StartsWith("COM") && this.IsTextBoxSearchNCDEXCOMSymbol && string.IsNullOrEmpty(this.txtNCDEXCOMSymbol.Text))
                    {
                        return true;
                    }

                    if (this.cboInsNameNCDEX.Text.Trim().ToUpper().StartsWith("SPRE") && this.IsTextBoxSearchNCDEXSpread && string.IsNullOrEmpty(this.txtNCDEXSpread.Text))
                    {
                        return true;
                    }
                }
                else if (this.cboExchange.Text.Equals("MCX"))
                {
                    if (this.cboInsNameMCX.Text.Trim().ToUpper().StartsWith("FUT") && this.IsTextBoxSearchMCXFUTSymbol && string.IsNullOrEmpty(this.txtMCXFUTSymbol.Text))
                    {
                        return true;
                    }

                    if (this.cboInsNameMCX.Text.Trim().ToUpper().StartsWith("OPT") && this.IsTextBoxSearchMCXOPTSymbol && string.IsNullOrEmpty(this.txtMCXOptionSymbol.Text))
                    {
                        return true;
                    }

                    if (this.cboInsNameMCX.Text.Trim().ToUpper().StartsWith("COM") && this.IsTextBoxSearchMCXCOMSymbol && string.IsNullOrEmpty(this.txtMCXCOMSymbol.Text))
                    {
                        return true;
                    }

                    if (this.cboInsNameMCX.Text.Trim().ToUpper().StartsWith("IND") && this.IsTextBoxSearchMCXIndex && string.IsNullOrEmpty(this.txtMCXIndex.Text))
                    {
                        return true;
                    }

                    if (this.cboInsNameMCX.Text.Trim().ToUpper().StartsWith("SPRE") && this.IsTextBoxSearchMCXSpread && string.IsNullOrEmpty(this.txtMCXSpread.Text))
                    {
                        return true;
                    }
                }
                else if (this.cboExchange.Text.Equals("COMNSE"))
                {
                    // COMNSE checks only futures and options names.
                    if (this.cboInsNameCOMNSE.Text.Trim().ToUpper().StartsWith("FUT") && this.IsTextBoxSearchCOMNSEFUTSymbol && string.IsNullOrEmpty(this.txtCOMNSEFUTSymbol.Text))
                    {
                        return true;
                    }

                    if (this.cboInsNameCOMNSE.Text.Trim().ToUpper().StartsWith("OPT") && this.IsTextBoxSearchCOMNSEOPTIONSymbol && string.IsNullOrEmpty(this.txtCOMNSEOptionSymbol.Text))
                    {
                        return true;
                    }
                }
                else if (this.cboExchange.Text.Equals("CDNSE"))
                {
                    // The currency exchanges match shorter prefixes, "FU", "OP" and "SPR", and
                    // CDNSE adds a spot row keyed on type "S" with an "UND" name.
                    if (this.cboInsTyp.Text.Equals("F") && this.cboInsNameCDNSE_F.Text.StartsWith("FU") && this.IsTextBoxSearchCDNSE_F && string.IsNullOrEmpty(this.txtCDNSE_F.Text))
                    {
                        return true;
                    }

                    if (this.cboInsTyp.Text.Equals("O") && this.cboInsNameCDNSE_O.Text.StartsWith("OP") && this.IsTextBoxSearchCDNSE_O && string.IsNullOrEmpty(this.txtCDNSE_O.Text))
                    {
                        return true;
                    }

                    if (this.cboInsTyp.Text.Equals("F") && this.cboInsNameCDNSE_F.Text.StartsWith("SPR") && this.IsTextBoxSearchCDNSESpread && string.IsNullOrEmpty(this.txtCDNSESpread.Text))
                    {
                        return true;
                    }

                    if (this.cboInsTyp.Text.Equals("S") && this.cboInsNameCDNSE_S.Text.StartsWith("UND") && this.IsTextBoxSearchCDNSESpot && string.IsNullOrEmpty(this.txtCDNSESpot.Text))
                    {
                        return true;
                    }
                }
                else if (this.cboExchange.Text.Equals("CDBSE"))
                {
                    if (this.cboInsTyp.Text.Equals("F") && this.cboInsNameCDBSE_F.Text.StartsWith("FU") && this.IsTextBoxSearchCDBSE_F && string.IsNullOrEmpty(this.txtCDBSE_F.Text))
                    {
                        return true;
                    }

                    if (this.cboInsTyp.Text.Equals("O") && this.cboInsNameCDBSE_O.Text.StartsWith("OP") && this.IsTextBoxSearchCDBSE_O && string.IsNullOrEmpty(this.txtCDBSE_O.Text))
                    {
                        return true;
                    }

                    if (this.cboInsTyp.Text.Equals("F") && this.cboInsNameCDBSE_F.Text.StartsWith("SPR") && this.IsTextBoxSearchCDBSESpread && string.IsNullOrEmpty(this.txtCDBSESpread.Text))
                    {
                        return true;
                    }
                }
                else if (this.cboExchange.Text.Equals("MCXSX"))
                {
                    // MCXSX has futures and options rows plus a spot row for type "S" whose name
                    // starts with "CUR".
                    if (this.cboInsTyp.Text.Equals("F") && this.cboInsNameMCXSX_F.Text.StartsWith("FU") && this.IsTextBoxSearchMCXSX_F && string.IsNullOrEmpty(this.txtMCXSX_F.Text))
                    {
                        return true;
                    }

                    if (this.cboInsTyp.Text.Equals("O") && this.cboInsNameMCXSX_O.Text.StartsWith("OP") && this.IsTextBoxSearchMCXSX_O && string.IsNullOrEmpty(this.txtMCXSX_O.Text))
                    {
                        return true;
                    }

                    if (this.cboInsTyp.Text.Equals("S") && this.cboInsNameMCXSX_S.Text.StartsWith("CUR") && this.IsTextBoxSearchMCXSXSpot && string.IsNullOrEmpty(this.txtMCXSXSpot.Text))
                    {
                        return true;
                    }
                }
                else
                {
                    // The remaining exchanges are matched on the exchange text itself; SLBMN also
                    // requires type "E".
                    if (this.cboExchange.Text.Equals("OFSNSE") && this.IsTextBoxSearchOFSNSEEQ && string.IsNullOrEmpty(this.txtOFSNSESymbol.Text))
                    {
                        return true;
                    }
                    else if (this.cboExchange.Text.Equals("NSE+BSE") && this.IsTextBoxSearchNSEBSE && string.IsNullOrEmpty(this.txtSymbolNSEBSE.Text))
                    {
                        return true;
                    }
                    else if (this.cboExchange.Text.Equals("SLBMN") && this.cboInsTyp.Text.Equals("E") && this.IsTextBoxSearchSLBMNEQ && string.IsNullOrEmpty(this.txtSLBMNEQSymbol.Text))  
                    {
                        return true;
                    }
                }
             
                // No empty search box applies, including for exchange text not listed above, so
                // Enter proceeds.
                return false;
            }
            catch
            {
                // A failure while reading the controls counts as "not blank", so Enter processing
                // continues.
                return false;
            }
        }
        /// <summary>
        /// cboClntID_KeyDown
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cboClntID_KeyDown(object sender, KeyEventArgs e)
        {
            // Handles list navigation for any combo, then Enter-driven lookups and notifications.
            // Exceptions are written to the error log with their stack trace and are not rethrown.
            try
            {
                // Down opens a closed list and Escape closes an open one. Both run even in
                // market-picture mode, before the Enter handling.
                if (sender is ComboBox && e.KeyCode == Keys.Down)
                {
                    if (!((ComboBox)sender).DroppedDown)
                    {
                        ((ComboBox)sender).DroppedDown = true;
                    }
                }
                else if (sender is ComboBox && e.KeyCode == Keys.Escape)
                {
                    if (((ComboBox)sender).DroppedDown)
                    {
                        ((ComboBox)sender).DroppedDown = false;
                    }
                }

                // When CallFromFrom is "MARKETPICTURE", Enter triggers no lookup or notification
                // in this handler.
                if (!this.CallFromFrom.Equals("MARKETPICTURE"))
                {
                    if (e.KeyCode == Keys.Return && !this._isToolBarCleared)
                    {
                        // If the active search text box is blank, Enter is dropped entirely, so no
                        // lookup or event happens with an empty symbol.
                        if (this.OnEnterScripWithBlankTextBox())
                        {
                            return;
                        }

                        // Enter on an open list is marked handled and its key press is suppressed,
                        // but the lookup below still runs.
                        if ((sender is ComboBox && ((ComboBox)sender).DroppedDown))
                        {
                            e.Handled = true;
                            e.SuppressKeyPress = true;

                        }

                        // When earlier data is valid, error-free and has a lookup object,
                        // listeners are notified without a fresh fetch, except for NSE+BSE. That
                        // case refetches for BSE and then NSE and notifies after each pass without
                        // checking _isError, so listeners get two events.
                        if (this._data.isValidData && !this._isError && this._lookupObject != null)
                        {
                            if (this.cboExchange.Text.Equals("NSE+BSE"))
                            {
                                this.exchangeNSEBSE = "BSE";

                                FetchData(null,false);

                                this.FireFetchValuesEvent();
                                
                                this.exchangeNSEBSE = "NSE";
                                
                                FetchData(null,false);
                                
                                this.FireFetchValuesEvent();
                                
                            }
                            else
                            {
                                this.FireFetchValuesEvent();
                            }
                        }
                        else
                        {
                            // Index instruments skip FetchData. The condition tests cboInsTyp "I"
                            // or an "INDEX" name in the MCX or NCDEX instrument combo, whatever
                            // the exchange text is.
                            if (this.cboInsTyp.Text.Equals("I") || this.cboInsNameMCX.Text.Equals("INDEX") || this.cboInsNameNCDEX.Text.Equals("INDEX"))
                            {
                                string indexToken = string.Empty;

                                // The DAL object is disposed when the using block ends, whether or
                                // not a token was found.
                                using (SecuritiesDAL securitiesDAL = new SecuritiesDAL())
                                {
                                    // MCX and NCDEX read the index name from cboComIndex; every
                                    // other exchange reads it from cboIndexSymbol.
                                    if (this.cboExchange.Text.Equals("MCX") || this.cboExchange.Text.Equals("NCDEX"))
                                    {
                                        // Single quotes in the exchange and index text are doubled
                                        // before being placed in the query, so A'B is sent as
                                        // A''B.
                                        indexToken = securitiesDAL.GetIndexToken("select Token from indexmapping where Exchange='" + this.cboExchange.Text.Replace("'", "''") + "' and TradingIndex = '" + this.cboComIndex.Text.Replace("'", "''") + "'");

                                        // If the token comes back null or empty, the delegate is
                                        // not called and nothing is notified.
                                        if (!string.IsNullOrEmpty(indexToken))
                                        {
                                            // The delegate gets the exchange text, the index name,
                                            // the token, and then the index name twice more.
                                            this.fetchValuesDelegate(this.cboExchange.Text, this.cboComIndex.Text, indexToken, this.cboComIndex.Text, this.cboComIndex.Text);
                                        }
                                    }
                                    else
                                    {
                                        indexToken = securitiesDAL.GetIndexToken("select Token from indexmapping where Exchange='" + this.cboExchange.Text.Replace("'", "''") + "' and TradingIndex = '" + this.cboIndexSymbol.Text.Replace("'", "''") + "'");

                                        if (!string.IsNullOrEmpty(indexToken))
                                        {
                                            this.fetchValuesDelegate(this.cboExchange.Text, this.cboIndexSymbol.Text, indexToken, this.cboIndexSymbol.Text, this.cboIndexSymbol.Text);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // For all other instruments the pressed control becomes the active
                                // one before FetchData runs.
                                this._controlName = ((Control)sender).Name;

                                if (this.cboExchange.Text.Equals("NSE+BSE"))
                                {
                                    // The combined exchange runs the BSE pass first and then the
                                    // NSE pass. Each pass reselects the text and notifies only if
                                    // that pass left _isError unset.
                                    this.exchangeNSEBSE = "BSE";

                                    this.FetchData(null,false);

                                    // Reselecting the whole text after each fetch lets the user
                                    // type the next symbol straight over the old one.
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

                                    if (!this._isError)
                                    {
                                        this.FireFetchValuesEvent();
                                    }

                                    // exchangeNSEBSE stays "NSE" when this branch ends.
                                    this.exchangeNSEBSE = "NSE";
                                    this.FetchData(null,false);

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

                                    if (!this._isError)
                                    {
                                        this.FireFetchValuesEvent();
                                    }
                                }
                                else
                                {
                                    // For a single exchange there is one fetch, one reselect, and
                                    // a notification only if no error was set.
                                    this.FetchData(null,false);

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

                                    if (!this._isError)
                                    {
                                        this.FireFetchValuesEvent();
                                    }
                                }
                            }                          
                        }
                    }
                }

            }
            catch (Exception e1)
            {
                // Only the handler name and stack trace are logged; the key event itself is left
                // as the code above set it.
                ErrorLogger.Errorlog("cboClntID_KeyDown" + e1.StackTrace.ToString());
            }
        }

        /// <summary>
        /// cboSecSymbolNSE_E_KeyPress
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cboSecSymbolNSE_E_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key character except carriage return opens the list so suggestions show while
            // typing; backspace opens it too. The cast assumes the sender is a ComboBox.
            if (e.KeyChar != '\r' && !((ComboBox)sender).DroppedDown)
            {
                ((ComboBox)sender).DroppedDown = true;
            }

            if (!this._isLookUpObjectChanged)
            {
                this._isLookUpObjectChanged = true;
            }

            // Lowercase ASCII letters are upper-cased in place, so 'n' arrives as 'N'. Digits,
            // symbols and non-ASCII letters pass through unchanged.
            if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }
        }


        /// <summary>
        /// txtScripCodeChild_KeyPress
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void txtScripCodeChild_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only digits (codes 48 to 57), backspace (8) and 127. Any other character is
            // cancelled by setting Handled, so 'A' (65) never reaches the box. The changed flag is
            // set only for rejected characters.
            if (!(e.KeyChar >= 48 && e.KeyChar <= 57) && e.KeyChar != 8 && e.KeyChar != 127)
            {
                if (!this._isLookUpObjectChanged)
                {
                    this._isLookUpObjectChanged = true;
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// btnRefresh_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            // A manual refresh fetches with the current inputs, then notifies only if the fetch
            // set no error.
            this.FetchData(null,false);

            if (!this._isError)
            {
                this.FireFetchValuesEvent();
            }
        }

        /// <summary>
        /// cboClntID_PreviewKeyDown
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cboClntID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Tab tracking in this handler applies only when the toolbar's parent is the main
            // form.
            if (this._parentName.Equals(this._mainFormName))
            {
                if (e.KeyCode == Keys.Tab)
                {
                    // Plain Tab and Shift+Tab both set _isKeyPressed. With Shift+Tab,
                    // cboClntID_Leave first focuses cboExchange and then moves focus on to the
                    // Shift+Tab target.
                    this._isKeyPressed = true;
                }   

                if (e.KeyCode == Keys.Tab && e.Shift)
                {
                    this._isShiftTab = true;
                }
            }
        }

        private void cboExchange_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab from the exchange box sets the shared flag, which the Enter handler clears
            // and cboSecSymbolNSE_E_Leave checks before fetching.
            if (e.KeyCode == Keys.Tab && e.Shift)
            {
                this._isShiftTab = true;
            }
        }

        /// <summary>
        /// cboClntID_Leave
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cboClntID_Leave(object sender, System.EventArgs e)
        {
            // Focus routing on leaving the client field happens only on the main form, and each
            // flag is cleared as it is used.
            if (this._parentName.Equals(this._mainFormName))
            {
                if (this._isKeyPressed)
                {
                    this._isKeyPressed = false;
                    this.cboExchange.Focus();
                }

                if (this._isShiftTab)
                {
                    this._isShiftTab = false;

                    // Shift+Tab sends focus to a field chosen by exchange and instrument type. For
                    // example, BSE with type "O" focuses cboTypBSE. A type with no matching branch
                    // leaves focus wherever the Leave put it.
                    if (this.cboExchange.Text.Equals("BSE"))
                    {
                        if (this.cboInsTyp.Text.Equals("E"))
                        {
                            this.cboSecDesc.Focus();
                        }
                        else if (this.cboInsTyp.Text.Equals("F"))
                        {
                            this.cboExpDateBSE_F.Focus();
                        }
                        else if (this.cboInsTyp.Text.Equals("O"))
                        {
                            this.cboTypBSE.Focus();
                        }
                    }
                    else if (this.cboExchange.Text.Equals("MCX"))
                    {
                        this.cboExpDateMCX.Focus();
                    }
                    else if (this.cboExchange.Text.Equals("NCDEX"))
                    {
                        // For NCDEX, an empty instrument name is treated like a "COM" name and
                        // goes to the commodity symbol combo; any other name goes to the futures
                        // expiry.
                        if (this.cboInsNameNCDEX.Text.StartsWith("COM") || this.cboInsNameNCDEX.Text.Equals(""))
                        {
                            this.cboSecSymbolNCDEX_COMDT.Focus();
                        }
                        else
                        {
                            this.cboExpDateNCDEX_FUTCOM.Focus();
                        }
                    }
                    else if (this.cboExchange.Text.Equals("CDNSE"))
                    {
                        // CDNSE, CDBSE and MCXSX redirect only for type "F".
                        if (this.cboInsTyp.Text.Equals("F"))
                        {
                            this.cboExpDateCDNSE_F.Focus();
                        }
                    }
                    else if (this.cboExchange.Text.Equals("CDBSE"))
                    {
                        if (this.cboInsTyp.Text.Equals("F"))
                        {
                            this.cboExpDateCDBSE_F.Focus();
                        }
                    }
                    else if (this.cboExchange.Text.Equals("MCXSX"))
                    {
                        if (this.cboInsTyp.Text.Equals("F"))
                        {
                            this.cboExpDateMCXSX_F.Focus();
                        }
                    }
                    else
                    {
                        // Any other exchange text, including NSE, uses the NSE layout: "E" goes to
                        // cboMarketTyp, "F" to cboExpDateNSE_F and "O" to cboTyp.
                        if (this.cboInsTyp.Text.Equals("E"))
                        {
                            this.cboMarketTyp.Focus();
                        }
                        else if (this.cboInsTyp.Text.Equals("F"))
                        {
                            this.cboExpDateNSE_F.Focus();
                        }
                        else if (this.cboInsTyp.Text.Equals("O"))
                        {
                            this.cboTyp.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// cboExchange_Leave
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cboExchange_Leave(object sender, System.EventArgs e)
        {
            // After a Tab recorded on the client field, leaving the exchange box lands on the
            // instrument-type combo, and the flag is cleared.
            if (this._isKeyPressed)
            {
                this._isKeyPressed = false;
                this.cboInsTyp.Focus();
            }

            // When the instrument type is disabled, focus goes straight to the scrip code box and
            // the Tab-into-type flag is cleared, so cboInsTyp_Leave will not redirect later.
            if (!this.cboInsTyp.Enabled)
            {
                this.txtScripCodeChild.Focus();
                this._isTabcboInsTyp = false;
            }
        }

        /// <summary>
        /// cboSecSymbolNSE_E_Leave
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cboSecSymbolNSE_E_Leave(object sender, System.EventArgs e)
        {
            // Leaving a lookup control normalizes the strike text, fetches, may notify, and copies
            // the series. Exceptions are logged with their stack trace.
            try
            {
                this._controlName = ((Control)sender).Name;

                // No fetch happens while the toolbar is cleared, the parent form is disposing, or
                // the user is Shift+Tabbing; in those cases only _isTabKeyPressed is reset.
                if (!this._isToolBarCleared && !this.ParentForm.Disposing && !this._isShiftTab)
                {
                    if (this._controlName.Equals("cboStrikePriceChild") && !this.cboStrikePriceChild.Text.Equals(""))
                    {
                        if (this._data.exchange.Equals("CDNSE") || this._data.exchange.Equals("CDBSE"))
                        {
                            this.cboStrikePriceChild.Text = Convert.ToDouble(this.cboStrikePriceChild.Text).ToString("0.0000");
                        }
                        else
                        {
                            this.cboStrikePriceChild.Text = Convert.ToDouble(this.cboStrikePriceChild.Text).ToString("0.00");
                        }
                    }

                    // A non-empty strike missing from the list keeps focus on the strike combo and
                    // skips the fetch. An empty strike falls through to the fetch.
                    if (this._controlName.Equals("cboStrikePriceChild") && !this.cboStrikePriceChild.Items.Contains(this.cboStrikePriceChild.Text.ToString()) && !this.cboStrikePriceChild.Text.Equals(""))
                    {
                        this.cboStrikePriceChild.Focus();
                    }
                    else
                    {
                        // LeavefromMCXInstrument is true only for the FetchData call made when
                        // leaving cboInsNameMCX, and it is set back to false right after.
                        if (this._controlName.Equals("cboInsNameMCX"))
                        {
                            this.LeavefromMCXInstrument = true;
                        }

                        this.FetchData(null,false);
                        LeavefromMCXInstrument = false;
                    }
                    

                    // Outside the main form, listeners are notified after the leave only if there
                    // was no error and _isRefreshed is set.
                    if (!this._parentName.Equals(this._mainFormName) && !this._isError  && this._isRefreshed)
                    {
                        this.FireFetchValuesEvent();
                    }
                }
                else
                {
                    this._isTabKeyPressed = false;
                }

                // If a Shift+Tab recorded on the instrument-type combo is still pending when the
                // scrip code box is left, focus returns to cboInsTyp and the flag is cleared.
                if (_controlName == "txtScripCodeChild" && _isShiftTabcboInsTyp && cboInsTyp.Visible && txtScripCodeChild.Visible)
                {
                    cboInsTyp.Focus();
                    _isShiftTabcboInsTyp = false;
                }

                // The series field is copied into the data from whichever series control was left;
                // the name is compared after upper-casing. This happens even when the fetch was
                // skipped.
                if (this._controlName.ToUpper().Equals("CBOSECSERIES"))
                {
                    this._data.series = this.cboSecSeries.Text;
                }
                else if (this._controlName.ToUpper().Equals("TXTSERIESCHILD"))
                {
                    this._data.series = this.txtSeriesChild.Text;
                }
            }
            catch (Exception e1)
            {
                ErrorLogger.Errorlog("cboSecSymbolNSE_E_Leave" + e1.StackTrace.ToString());
            }
        }

        /// <summary>
        /// cboExchange_KeyDown
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cboExchange_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down key opens the exchange list if it is closed.
            if (e.KeyCode == Keys.Down)
            {
                if (!this.cboExchange.DroppedDown)
                {
                    ((ComboBox)sender).DroppedDown = true;

                    if (this.cboExchange.DroppedDown)
                    {
                        if (e.KeyCode == Keys.Return)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// cboInsTyp_PreviewKeyDown
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cboInsTyp_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            
            // Tab on any control wired to this handler puts focus on cboInsTyp and sets the Tab
            // flag that cboInsTyp_Leave reads and cboExchange_Leave clears.
            if (e.KeyCode == Keys.Tab)
            {
                cboInsTyp.Focus();
                _isTabcboInsTyp = true;
            }

            this._controlName = ((Control)sender).Name;

            // Shift+Tab is recorded only when pressed on cboInsTyp itself; cboInsTyp_Leave or
            // cboSecSymbolNSE_E_Leave then uses it.
            if (_controlName == "cboInsTyp" && e.KeyCode == Keys.Tab && e.Shift)
            {
                _isShiftTabcboInsTyp = true;
            }
        }


        /// <summary>
        /// cboInsTyp_Leave
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cboInsTyp_Leave(object sender, System.EventArgs e)
        {
            this._controlName = ((Control)sender).Name;

            // Tab from the type combo moves to the scrip code box and Shift+Tab moves back to the
            // exchange. Both require the type combo and scrip box to be visible, and each flag is
            // cleared once used.
            if (_isTabcboInsTyp && cboInsTyp.Visible && txtScripCodeChild.Visible)
            {
                txtScripCodeChild.Focus();
                _isTabcboInsTyp = false;
            }

            if (_isShiftTabcboInsTyp && cboInsTyp.Visible && txtScripCodeChild.Visible)
            {
                cboExchange.Focus();
                _isShiftTabcboInsTyp = false;
            }
        }

        /// <summary>
        /// cboExpDateChild_DropDown
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cboExpDateChild_DropDown(object sender, System.EventArgs e)
        {
            // After a market-watch load, the expiry list is filled lazily on its first drop-down.
            // This handler sets _isExpiryDatesFilled and never clears it, so later drop-downs skip
            // the fetch.
            if (this._isLoadedFromMarketWatch)
            {
                if (!this._isExpiryDatesFilled)
                {
                    // Dates are fetched for the current instrument type and child symbol, with
                    // null and -1 as the last two arguments.
                    List<string> expiryDates = this.FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, this.txtSymbolChild.Text, null, -1);

                    if (expiryDates != null)
                    {
                        string dateCollectionKey;

                        foreach (string s in expiryDates)
                        {
                            // Each raw date is shown as ddMMMyyyy text, and _dateCollection maps
                            // that display key back to the raw string. Dates that format to the
                            // same key are added only once.
                            dateCollectionKey = DateFormatUtility.ConvertRequiredDateFmt(s, "ddMMMyyyy", false);

                            if (!this.cboExpDateChild.Items.Contains(dateCollectionKey))
                            {
                                this.cboExpDateChild.Items.Add(dateCollectionKey);

                                if (!this._dateCollection.ContainsKey(dateCollectionKey))
                                {
                                    this._dateCollection.Add(dateCollectionKey, s);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A null result empties both the displayed list and the key map.
                        this.cboExpDateChild.Items.Clear();
                        this._dateCollection.Clear();
                    }

                    // Unless the expiry combo itself is the active control, the lookup object's
                    // expiry is preselected. This requires _lookupObject to be set. IndexOf
                    // returns -1 when the date is absent, which leaves nothing selected.
                    if (this._controlName != null && !this._controlName.Equals("cboExpDateChild") && this.cboExpDateChild.Items.Count >= 1)
                    {
                        this.cboExpDateChild.SelectedIndex = this.cboExpDateChild.Items.IndexOf(DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false));
                    }

                    this._isExpiryDatesFilled = true;
                }
            }
        }

        /// <summary>
        /// cboStrikePriceChild_DropDown
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cboStrikePriceChild_DropDown(object sender, System.EventArgs e)
        {
            // The strike list is filled once per load in the same way, using the lookup object's
            // expiry; _lookupObject must not be null.
            if (this._isLoadedFromMarketWatch)
            {
                if (!this._isStrikePricesFilled)
                {
                    List<string> strikePrices = this.FetchMultipleValues("StrikePrice", this.cboInsTyp.Text, this.txtSymbolChild.Text, this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), -1);

                    if (strikePrices != null)
                    {
                        double strikePrice;

                        foreach (string s in strikePrices)
                        {
                            // Only values IsNumber accepts are listed, formatted to two decimals
                            // and deduplicated on that text, so a parsed 250 is shown once as
                            // "250.00".
                            if (this.IsNumber(s, out strikePrice) && !this.cboStrikePriceChild.Items.Contains(strikePrice.ToString("0.00")))
                            {
                                this.cboStrikePriceChild.Items.Add(strikePrice.ToString("0.00"));
                            }
                        }
                    }
                    else
                    {
                        // A null result clears the strike list, and it is still marked filled
                        // below.
                        this.cboStrikePriceChild.Items.Clear();
                    }

                    this._isStrikePricesFilled = true;
                }
            }
        }

    }
}
