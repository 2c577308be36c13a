/*
 * Handles the events of the toolbar's instrument controls: the instrument type combo, the
 * per-exchange instrument name combos and the symbol or code controls. A handler usually writes
 * the control's value into the toolbar structure through SetStructureData, shows the matching
 * symbol combo through DisplayTextBoxComboBox, and clears dependent expiry or option type lists.
 * It then calls FetchData, which reads shared fields that the handlers set first, such as
 * _controlName, _data, exchangeNSEBSE and LeavefromMCXInstrument. When the toolbar sits on a form
 * other than the main one (_parentName differs from _mainFormName), the host is told through
 * FireRefreshValues or FireFetchValuesEvent. Flags such as _isToolBarCleared, _isClearing and
 * _isBindingData stop the handlers from storing values or fetching while the toolbar is being
 * reset or filled.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using System.Data;
using EltaDor.Utility;
using EltaDor.DAL;

#endregion

namespace EltaDor.UI.CustomControls
{
    #region Public Class SecurityToolBar

    /// <summary>
    /// This class act as a wrapper for the Securities Tool Bar
    /// which is used to perform various functionalities of application.
    /// </summary>
    public partial class SecurityToolBar : System.Windows.Forms.UserControl
    {
        #region Properties
        #endregion

        #region Events Of Other Control inside the Tool Bar

        /// <summary>
        /// Handles a change of instrument type. It stores the new type, redisplays the controls for
        /// the current exchange and type, and marks the cached data invalid. For type "I" it also
        /// loads the list of trading indexes for the selected exchange.
        /// </summary>
        private void cboInsTyp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only a change made by the user on an enabled, focused combo is acted on. Any other
            // change, such as one made in code or while disabled, is kept but not acted on. A
            // change while the toolbar is cleared blanks the instrument type instead.
            if (cboInsTyp.Focused == false || _isToolBarCleared == true || cboInsTyp.Enabled == false)
            {
                if (_isToolBarCleared == true)
                {
                    cboInsTyp.Text = string.Empty;
                }
                return;
            }

            // The new type is written into the structure only after GetPreservedData has run.
            // DisplayControls then uses the exchange and this type to decide which controls are
            // shown.
            GetPreservedData();
            SetStructureData("cboInsTyp", cboInsTyp.Text);

            DisplayControls(cboExchange.Text, cboInsTyp.Text, true);
            // Focus goes back to the type combo after the redisplay. The check at the top of this
            // handler needs Focused to be true, so without this the next change might be ignored.
            cboInsTyp.Focus();

            // Marks the lookup data as not matching the toolbar. The NSE options handler sets this
            // flag to true before it fetches, while both futures handlers set it to false.
            _data.isValidData = false;

            // Only MCXSXEQ rebuilds its instrument name list here. The type passed on is the
            // sender's text trimmed and upper-cased, so " f " becomes "F" and gives the futures
            // names.
            if (cboExchange.Text.ToString().Equals("MCXSXEQ"))
            {
                FillInsName(cboExchange.Text.ToString(), ((Control)sender).Text.Trim().ToUpper());
            }

            // For a host other than the main form, clearing _isRefreshed means a later Tab in the
            // key handler raises FireFetchValuesEvent only when the data changed without an error.
            if (_parentName.Equals(_mainFormName) == false)
            {
                _isRefreshed = false;
                FireRefreshValues();
            }

            // The exchange decides which index text box is paired with cboIndexSymbol, BSE or NSE.
            // For any other exchange the current pairing stays as it is, but the index list is
            // still reloaded.
            if (cboInsTyp.Text.Equals("I"))
            {
                DataTable dt = null;
                try
                {
                    if (cboExchange.Text.Equals("BSE"))
                    {
                        DisplayTextBoxComboBox(txtBSEIndex, cboIndexSymbol);
                    }
                    else if (cboExchange.Text.Equals("NSE"))
                    {
                        DisplayTextBoxComboBox(txtNSEIndex, cboIndexSymbol);
                    }

                    // The old binding and text are cleared before the query. If the query fails or
                    // returns no rows, the combo is left empty instead of showing the previous
                    // exchange's indexes.
                    cboIndexSymbol.DataSource = null;
                    cboIndexSymbol.Text = string.Empty;

                    // The DAL object is disposed when the using block ends. Single quotes in the
                    // exchange text are doubled so the value stays inside the quoted SQL literal;
                    // for example, A'B becomes A''B.
                    using (SecuritiesDAL securitiesDAL = new EltaDor.DAL.SecuritiesDAL())
                    {
                        dt = securitiesDAL.GetIndexDetail("select distinct TradingIndex from indexmapping where Exchange='" + cboExchange.Text.Replace("'", "''") + "' Order by TradingIndex Asc");
                        // The result is bound only when rows come back. A null result or an empty
                        // table leaves the combo cleared.
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // The value and display members are set before DataSource, so the
                            // TradingIndex column is used for both as soon as the binding happens.
                            cboIndexSymbol.ValueMember = "TradingIndex";
                            cboIndexSymbol.DisplayMember = "TradingIndex";
                            cboIndexSymbol.DataSource = dt;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any error from the query or the binding is shown to the user in a message
                    // box, and the handler ends.
                    MessageBox.Show(ex.Message);
                }
            }
        }


        #endregion

        #region Events Of TextBox and ComboBox inside the Tool Bar

        /// <summary>
        /// Scrip Code Child Preview Key Down Tab Event 
        /// </summary>
        /// <param name="sender">Events Sender</param>
        /// <param name="e">Event Data</param>
        private void cboSecSymbolNSE_E_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // F1, F2, or a plain Tab while the toolbar holds data all commit the typed value and
            // run a lookup. Any other key only updates the tab flag. Every exception in this
            // handler is caught and ignored, so a failed lookup does not block key handling.
            try
            {
                if (e.KeyCode == Keys.F1 || e.KeyCode == Keys.F2 || (e.KeyCode == Keys.Tab && e.Shift == false && _isToolBarCleared == false))
                {
                    // _controlName records which control the lookup started from. It is a shared
                    // field that the other handlers also overwrite.
                    _isTabKeyPressed = true;
                    _controlName = ((Control)sender).Name;
                    SetStructureData(_controlName, ((Control)sender).Text.Trim().ToUpper());

                    
                    // Leaving the child scrip code clears _requiredSeries before the fetch runs.
                    if (_controlName == "txtScripCodeChild")
                    {
                        _requiredSeries = false;
                    }

                    // For the combined NSE+BSE exchange, the lookup runs twice: first with
                    // exchangeNSEBSE set to BSE, then to NSE. Each pass reselects the text and may
                    // notify the host, so one key press can raise FireFetchValuesEvent twice.
                    // exchangeNSEBSE is left at NSE afterwards.
                    if (cboExchange.Text.Equals("NSE+BSE"))
                    {
                        exchangeNSEBSE = "BSE";
                        FetchData(null, false);

                        // The whole text is selected after the fetch so the next typed value
                        // replaces it. Empty text is left unselected.
                        if (sender is TextBox && ((TextBox)sender).Text.Length > 0)
                        {
                            ((TextBox)sender).SelectionStart = 0;
                            ((TextBox)sender).SelectionLength = ((TextBox)sender).Text.Length;
                        }
                        else if (sender is ComboBox && ((ComboBox)sender).Text.Length > 0)
                        {
                            ((ComboBox)sender).SelectionStart = 0;
                            ((ComboBox)sender).SelectionLength = ((ComboBox)sender).Text.Length;
                        }

                        // The host is notified only when it is not the main form and either the
                        // toolbar data changed with no error or a refresh has taken place.
                        if (_parentName.Equals(this._mainFormName) == false && ((_isError == false && _isToolBarDataChanged == true) || _isRefreshed == true))
                        {
                            FireFetchValuesEvent();
                        }

                        // The NSE pass runs second, so exchangeNSEBSE still holds NSE when this
                        // handler returns.
                        exchangeNSEBSE = "NSE";
                        FetchData(null, false);

                        if (sender is TextBox && ((TextBox)sender).Text.Length > 0)
                        {
                            ((TextBox)sender).SelectionStart = 0;
                            ((TextBox)sender).SelectionLength = ((TextBox)sender).Text.Length;
                        }
                        else if (sender is ComboBox && ((ComboBox)sender).Text.Length > 0)
                        {
                            ((ComboBox)sender).SelectionStart = 0;
                            ((ComboBox)sender).SelectionLength = ((ComboBox)sender).Text.Length;
                        }

                        if (_parentName.Equals(this._mainFormName) == false && ((_isError == false && _isToolBarDataChanged == true) || _isRefreshed == true))
                        {
                            FireFetchValuesEvent();
                        }
                    }
                    else 
                    {
                        // LeavefromMCXInstrument is true only while this FetchData call runs, and
                        // it is reset straight after. Fetches started from other controls
                        // therefore see it as false.
                        if (_controlName.Equals("cboInsNameMCX"))
                        {
                            LeavefromMCXInstrument = true;
                        }
                        FetchData(null, false); 
                        LeavefromMCXInstrument = false;

                    // The same select-all and host notification as in each NSE+BSE pass, done once
                    // for a single exchange.
                    if (sender is TextBox && ((TextBox)sender).Text.Length > 0)
                       {
                        ((TextBox)sender).SelectionStart = 0;
                            ((TextBox)sender).SelectionLength = ((TextBox)sender).Text.Length;
                       }
                        else if (sender is ComboBox && ((ComboBox)sender).Text.Length > 0)
                        {
                            ((ComboBox)sender).SelectionStart = 0;
                            ((ComboBox)sender).SelectionLength = ((ComboBox)sender).Text.Length;
                       }

                        if (_parentName.Equals(this._mainFormName) == false && ((_isError == false && _isToolBarDataChanged == true) || _isRefreshed == true))
                    {
                        FireFetchValuesEvent();
                    }
                }
                    
                }
                else if (e.KeyCode != Keys.Tab)
                {
                    _isTabKeyPressed = false;
                }
                else
                {
                    _isTabKeyPressed = true;
                }

                // Any key press, handled or not, marks the lookup object as changed.
                if (_isLookUpObjectChanged == false)
                {
                    _isLookUpObjectChanged = true;
                }
                 
                // Shift+Tab never enters the first branch, so _controlName is not updated by this
                // key press. The test therefore compares against the control named by an earlier
                // commit.
                if (_controlName == "txtScripCodeChild" && e.KeyCode == Keys.Tab && e.Shift == true)
                {
                    this._isShiftTabcboInsTyp = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles the NSE options instrument name, OPTIDX or OPTSTK. It shows the matching symbol
        /// combo, rebuilds the option type list, preselects the first symbol, and fetches with the
        /// data marked valid. Any exception is caught and ignored.
        /// </summary>
        private void cboInsNameNSE_O_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Nothing is stored or shown while the toolbar is cleared.
                if (_isToolBarCleared == true)
                {
                    return;
                }

                // A change not made by the user only pairs the matching symbol combo with the
                // symbol text box. Nothing is stored or fetched.
                if (this.cboInsNameNSE_O.Focused == false)
                {
                    if (this.cboInsNameNSE_O.Text.Trim().ToUpper().Equals("OPTIDX"))
                    {
                        DisplayTextBoxComboBox(txtNSE_O_Symbol, cboSecSymbolNSE_O_OPTIDX);
                    }
                    else if (this.cboInsNameNSE_O.Text.Trim().ToUpper().Equals("OPTSTK"))
                    {
                        DisplayTextBoxComboBox(txtNSE_O_Symbol, cboSecSymbolNSE_O_OPTSTK);
                    }

                    return;
                }

                // securityCode stays empty when the chosen symbol list has no items, so an empty
                // symbol value is stored.
                string securityCode = string.Empty;
                if (_isLookUpObjectChanged == false)
                {
                    _isLookUpObjectChanged = true;
                }

                SetStructureData("cboInsNameNSE_O", cboInsNameNSE_O.Text.Trim().ToUpper());

                if (this.cboInsNameNSE_O.Text.Trim().ToUpper().Equals("OPTIDX"))
                {
                    DisplayTextBoxComboBox(txtNSE_O_Symbol, cboSecSymbolNSE_O_OPTIDX);

                    cboSecSymbolNSE_O_OPTSTK.Visible = false;

                    // The type list is emptied, back to front, whenever it has items but no "CE".
                    // For example, the CA and PA left by OPTSTK are removed and then replaced by
                    // CE and PE. If CE is already present, the list is kept.
                    if (cboTyp.Items != null && cboTyp.Items.Count > 0 && cboTyp.Items.Contains("CE") == false)
                    {
                        for (int i = cboTyp.Items.Count - 1; i >= 0; i--)
                        {
                            cboTyp.Items.RemoveAt(i);
                        }
                    }

                    // Items are added only when the list is empty or still lacks CE, so choosing
                    // OPTIDX again does not duplicate entries.
                    if (cboTyp.Items.Count == 0 || cboTyp.Items.Contains("CE") == false)
                    {
                        cboTyp.Items.Add("CE");
                        cboTyp.Items.Add("PE");
                    }

                    // The first symbol is selected and its SelectedValue taken as the code. With
                    // no symbols, the symbol text and every expiry item are cleared so no expiry
                    // from a previous symbol remains.
                    if (cboSecSymbolNSE_O_OPTIDX.Items.Count > 0)
                    {
                        cboSecSymbolNSE_O_OPTIDX.SelectedItem = cboSecSymbolNSE_O_OPTIDX.Items[0];
                        securityCode = Convert.ToString(cboSecSymbolNSE_O_OPTIDX.SelectedValue);
                    }
                    else
                    {
                        cboSecSymbolNSE_O_OPTIDX.Text = string.Empty;
                        for (int i = cboExpDateNSE_O.Items.Count - 1; i >= 0; i--)
                        {
                            cboExpDateNSE_O.Items.RemoveAt(i);
                        }

                        cboExpDateNSE_O.Text = string.Empty;
                    }

                    // The symbol is stored after the instrument name, so the structure holds both
                    // before the fetch below.
                    SetStructureData("cboSecSymbolNSE_O_OPTIDX", securityCode);
                }
                else if (this.cboInsNameNSE_O.Text.Trim().ToUpper().Equals("OPTSTK"))
                {
                    DisplayTextBoxComboBox(txtNSE_O_Symbol, cboSecSymbolNSE_O_OPTSTK);
                    cboSecSymbolNSE_O_OPTIDX.Visible = false;

                    // Mirrors the OPTIDX branch, with CA and PA as the option types and the OPTSTK
                    // symbol combo.
                    if (cboTyp.Items != null && cboTyp.Items.Count > 0 && cboTyp.Items.Contains("CA") == false)
                    {
                        for (int i = cboTyp.Items.Count - 1; i >= 0; i--)
                        {
                            cboTyp.Items.RemoveAt(i);
                        }
                    }

                    if (cboTyp.Items.Count == 0 || cboTyp.Items.Contains("CA") == false)
                    {
                        cboTyp.Items.Add("CA");
                        cboTyp.Items.Add("PA");
                    }

                    if (cboSecSymbolNSE_O_OPTSTK.Items.Count > 0)
                    {
                        cboSecSymbolNSE_O_OPTSTK.SelectedItem = cboSecSymbolNSE_O_OPTSTK.Items[0];
                        securityCode = Convert.ToString(cboSecSymbolNSE_O_OPTSTK.SelectedValue);
                    }
                    else
                    {
                        cboSecSymbolNSE_O_OPTSTK.Text = string.Empty;
                        for (int i = cboExpDateNSE_O.Items.Count - 1; i >= 0; i--)
                        {
                            cboExpDateNSE_O.Items.RemoveAt(i);
                        }

                        cboExpDateNSE_O.Text = string.Empty;
                    }

                    SetStructureData("cboSecSymbolNSE_O_OPTSTK", securityCode);
                }

                // The instrument type is copied into _data and the data marked valid before
                // fetching, unlike the futures handlers, which mark it invalid.
                _data.instrumentType = this.cboInsTyp.Text.ToUpper();
                _data.isValidData = true;
                FetchData(null, false);

                // When the fetch leaves no lookup object, strike prices and option types are
                // emptied, so the selection below has nothing to pick.
                if (null == _lookupObject)
                {
                    cboStrikePrice.Items.Clear();
                    cboTyp.Items.Clear();
                    cboStrikePrice.Text = string.Empty;
                    cboTyp.Text = string.Empty;
                }

                // Otherwise the first option type is selected. This is CE or CA when the list
                // built above is still in place.
                if (cboTyp.Items.Count > 0)
                {
                    cboTyp.SelectedIndex = 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles the currency futures instrument name. Each of FUTCUR, FUTIRD, FUTIRT, FUTIRC and
        /// SPREAD shows its own symbol combo and hides the other four, preselects the first symbol,
        /// and stores its value. FUTCUR uses the combo suffixed FUTSTK, and SPREAD pairs with the
        /// spread text box.
        /// </summary>
        private void cboInsNameCDNSE_F_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_isToolBarCleared == true)
            {
                return;
            }


            // A change not made by the user only pairs the right symbol combo with its text box;
            // nothing is stored or fetched.
            if (this.cboInsNameCDNSE_F.Focused == false)
            {
                if (this.cboInsNameCDNSE_F.Text.Trim().ToUpper().Equals("FUTCUR"))
                {
                    DisplayTextBoxComboBox(txtCDNSE_F, cboSecSymbolCDNSE_F_FUTSTK);
                }
                else if (this.cboInsNameCDNSE_F.Text.Trim().ToUpper().Equals("FUTIRD"))
                {
                    DisplayTextBoxComboBox(txtCDNSE_F, cboSecSymbolCDNSE_F_FUTIRD);
                }
                else if (this.cboInsNameCDNSE_F.Text.Trim().ToUpper().Equals("FUTIRT"))
                {
                    DisplayTextBoxComboBox(txtCDNSE_F, cboSecSymbolCDNSE_F_FUTIRT);
                }
                else if (this.cboInsNameCDNSE_F.Text.Trim().ToUpper().Equals("FUTIRC"))
                {
                    DisplayTextBoxComboBox(txtCDNSE_F, cboSecSymbolCDNSE_F_FUTIRC);
                }
                else if (this.cboInsNameCDNSE_F.Text.Trim().ToUpper().Equals("SPREAD"))
                {
                    DisplayTextBoxComboBox(txtCDNSESpread, cboSecSymbolCDNSE_F_SPREAD);
                }

                return;
            }


            // id stays empty when the shown symbol list has no items.
            string id = string.Empty;
            if (_isLookUpObjectChanged == false)
            {
                _isLookUpObjectChanged = true;
            }

            // _controlName first takes the sender's name. Each branch below then overwrites it
            // with the preselected symbol combo's name. If the instrument name matches no branch,
            // it keeps the sender's name.
            this._controlName = ((Control)sender).Name;

            SetStructureData("cboInsNameCDNSE_F", cboInsNameCDNSE_F.Text.Trim().ToUpper());

            if (this.cboInsNameCDNSE_F.Text.Trim().ToUpper().Equals("FUTCUR"))
            {
                cboSecSymbolCDNSE_F_FUTIRD.Visible = false;
                cboSecSymbolCDNSE_F_SPREAD.Visible = false;
                cboSecSymbolCDNSE_F_FUTIRT.Visible = false;
                DisplayTextBoxComboBox(txtCDNSE_F, cboSecSymbolCDNSE_F_FUTSTK);
                cboSecSymbolCDNSE_F_FUTIRC.Visible = false;

                // With symbols, the first is selected and its SelectedValue converted to a string.
                // With none, the shared expiry combo is emptied back to front and its text
                // cleared.
                if (cboSecSymbolCDNSE_F_FUTSTK.Items.Count > 0)
                {
                    cboSecSymbolCDNSE_F_FUTSTK.SelectedItem = cboSecSymbolCDNSE_F_FUTSTK.Items[0];
                    id = Convert.ToString(cboSecSymbolCDNSE_F_FUTSTK.SelectedValue);
                }
                else
                {
                    cboSecSymbolCDNSE_F_FUTSTK.Text = string.Empty;
                    for (int i = cboExpDateCDNSE_F.Items.Count - 1; i >= 0; i--)
                    {
                        cboExpDateCDNSE_F.Items.RemoveAt(i);
                    }

                    cboExpDateCDNSE_F.Text = string.Empty;
                }

                _controlName = "cboSecSymbolCDNSE_F_FUTSTK";
                SetStructureData("cboSecSymbolCDNSE_F_FUTSTK", id);
            }
            else if (this.cboInsNameCDNSE_F.Text.Trim().ToUpper().Equals("FUTIRD"))
            {
                cboSecSymbolCDNSE_F_FUTSTK.Visible = false;
                cboSecSymbolCDNSE_F_SPREAD.Visible = false;
                cboSecSymbolCDNSE_F_FUTIRT.Visible = false;
                DisplayTextBoxComboBox(txtCDNSE_F, cboSecSymbolCDNSE_F_FUTIRD);
                cboSecSymbolCDNSE_F_FUTIRC.Visible = false;

                // Same preselect-or-clear step as FUTCUR, for the FUTIRD symbols and the shared
                // expiry combo.
                if (cboSecSymbolCDNSE_F_FUTIRD.Items.Count > 0)
                {
                    cboSecSymbolCDNSE_F_FUTIRD.SelectedItem = cboSecSymbolCDNSE_F_FUTIRD.Items[0];
                    id = Convert.ToString(cboSecSymbolCDNSE_F_FUTIRD.SelectedValue);
                }
                else
                {
                    cboSecSymbolCDNSE_F_FUTIRD.Text = string.Empty;
                    for (int i = cboExpDateCDNSE_F.Items.Count - 1; i >= 0; i--)
                    {
                        cboExpDateCDNSE_F.Items.RemoveAt(i);
                    }

                    cboExpDateCDNSE_F.Text = string.Empty;
                }

                _controlName = "cboSecSymbolCDNSE_F_FUTIRD";
                SetStructureData("cboSecSymbolCDNSE_F_FUTIRD", id);
            }
            else if (this.cboInsNameCDNSE_F.Text.Trim().ToUpper().Equals("FUTIRT"))
            {
                cboSecSymbolCDNSE_F_FUTSTK.Visible = false;
                cboSecSymbolCDNSE_F_SPREAD.Visible = false;
                cboSecSymbolCDNSE_F_FUTIRD.Visible = false;
                DisplayTextBoxComboBox(txtCDNSE_F, cboSecSymbolCDNSE_F_FUTIRT);
                cboSecSymbolCDNSE_F_FUTIRC.Visible = false;

                // Same preselect-or-clear step, for the FUTIRT symbols.
                if (cboSecSymbolCDNSE_F_FUTIRT.Items.Count > 0)
                {
                    cboSecSymbolCDNSE_F_FUTIRT.SelectedItem = cboSecSymbolCDNSE_F_FUTIRT.Items[0];
                    id = Convert.ToString(cboSecSymbolCDNSE_F_FUTIRT.SelectedValue);
                }
                else
                {
                    cboSecSymbolCDNSE_F_FUTIRT.Text = string.Empty;
                    for (int i = cboExpDateCDNSE_F.Items.Count - 1; i >= 0; i--)
                    {
                        cboExpDateCDNSE_F.Items.RemoveAt(i);
                    }

                    cboExpDateCDNSE_F.Text = string.Empty;
                }

                _controlName = "cboSecSymbolCDNSE_F_FUTIRT";
                SetStructureData("cboSecSymbolCDNSE_F_FUTIRT", id);
            }
            else if (this.cboInsNameCDNSE_F.Text.Trim().ToUpper().Equals("SPREAD"))
            {
                cboSecSymbolCDNSE_F_FUTSTK.Visible = false;
                cboSecSymbolCDNSE_F_FUTIRD.Visible = false;
                cboSecSymbolCDNSE_F_FUTIRT.Visible = false;
                // SPREAD pairs its combo with the spread text box, not txtCDNSE_F.
                DisplayTextBoxComboBox(txtCDNSESpread, cboSecSymbolCDNSE_F_SPREAD);
                cboSecSymbolCDNSE_F_FUTIRC.Visible = false;

                if (cboSecSymbolCDNSE_F_SPREAD.Items.Count > 0)
                {
                    cboSecSymbolCDNSE_F_SPREAD.SelectedItem = cboSecSymbolCDNSE_F_SPREAD.Items[0];
                    id = Convert.ToString(cboSecSymbolCDNSE_F_SPREAD.SelectedValue);
                }
                else
                {
                    cboSecSymbolCDNSE_F_SPREAD.Text = string.Empty;
                    for (int i = cboExpDateCDNSE_F.Items.Count - 1; i >= 0; i--)
                    {
                        cboExpDateCDNSE_F.Items.RemoveAt(i);
                    }

                    cboExpDateCDNSE_F.Text = string.Empty;
                }

                _controlName = "cboSecSymbolCDNSE_F_SPREAD";
                SetStructureData("cboSecSymbolCDNSE_F_SPREAD", id);
            }
            else if (this.cboInsNameCDNSE_F.Text.Trim().ToUpper().Equals("FUTIRC"))
            {
                cboSecSymbolCDNSE_F_FUTSTK.Visible = false;
                cboSecSymbolCDNSE_F_SPREAD.Visible = false;
                cboSecSymbolCDNSE_F_FUTIRD.Visible = false;
                cboSecSymbolCDNSE_F_FUTIRT.Visible = false;
                DisplayTextBoxComboBox(txtCDNSE_F, cboSecSymbolCDNSE_F_FUTIRC);

                // Same preselect-or-clear step, for the FUTIRC symbols.
                if (cboSecSymbolCDNSE_F_FUTIRC.Items.Count > 0)
                {
                    cboSecSymbolCDNSE_F_FUTIRC.SelectedItem = cboSecSymbolCDNSE_F_FUTIRC.Items[0];
                    id = Convert.ToString(cboSecSymbolCDNSE_F_FUTIRC.SelectedValue);
                }
                else
                {
                    cboSecSymbolCDNSE_F_FUTIRC.Text = string.Empty;
                    for (int i = cboExpDateCDNSE_F.Items.Count - 1; i >= 0; i--)
                    {
                        cboExpDateCDNSE_F.Items.RemoveAt(i);
                    }

                    cboExpDateCDNSE_F.Text = string.Empty;
                }

                _controlName = "cboSecSymbolCDNSE_F_FUTIRC";
                SetStructureData("cboSecSymbolCDNSE_F_FUTIRC", id);
            }

            // The data is marked invalid and a fetch runs. This happens even when the name matched
            // none of the branches above.
            _data.isValidData = false;
            FetchData(null, false);
        }

        /// <summary>
        /// Same pattern for NSE futures, with FUTIDX, FUTSTK, FUTIVX, FUTINT and SPREAD. There is
        /// no Focused check here, so a change made in code also stores values and fetches.
        /// </summary>
        private void cboInsNameNSE_F_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_isToolBarCleared == true)
            {
                return;
            }

            string id = string.Empty;
            if (_isLookUpObjectChanged == false)
            {
                _isLookUpObjectChanged = true;
            }

            this._controlName = ((Control)sender).Name;

            SetStructureData("cboInsNameNSE_F", cboInsNameNSE_F.Text.Trim().ToUpper());

            // Each branch shows one symbol combo through DisplayTextBoxComboBox, hides the other
            // four, then preselects the first symbol or clears the shared expiry combo.
            if (this.cboInsNameNSE_F.Text.Trim().ToUpper().Equals("FUTIDX"))
            {
                DisplayTextBoxComboBox(txtNSE_F_Symbol, cboSecSymbolNSE_F_FUTIDX);
                cboSecSymbolNSE_F_FUTSTK.Visible = false;
                cboSecSymbolNSE_F_FUTIVX.Visible = false;
                cboSecSymbolNSE_F_FUTINT.Visible = false;
                cboSecSymbolNSE_F_SPREAD.Visible = false;

                if (cboSecSymbolNSE_F_FUTIDX.Items.Count > 0)
                {
                    cboSecSymbolNSE_F_FUTIDX.SelectedItem = cboSecSymbolNSE_F_FUTIDX.Items[0];
                    id = Convert.ToString(cboSecSymbolNSE_F_FUTIDX.SelectedValue);
                }
                else
                {
                    cboSecSymbolNSE_F_FUTIDX.Text = string.Empty;
                    for (int i = cboExpDateNSE_F.Items.Count - 1; i >= 0; i--)
                    {
                        cboExpDateNSE_F.Items.RemoveAt(i);
                    }

                    cboExpDateNSE_F.Text = string.Empty;
                }

                // _controlName is set to the symbol combo's name just before that symbol is
                // stored.
                _controlName = "cboSecSymbolNSE_F_FUTIDX";
                SetStructureData("cboSecSymbolNSE_F_FUTIDX", id);
            }
            else if (this.cboInsNameNSE_F.Text.Trim().ToUpper().Equals("FUTSTK"))
            {
                DisplayTextBoxComboBox(txtNSE_F_Symbol, cboSecSymbolNSE_F_FUTSTK);
                cboSecSymbolNSE_F_FUTIDX.Visible = false;
                cboSecSymbolNSE_F_FUTINT.Visible = false;
                cboSecSymbolNSE_F_FUTIVX.Visible = false;
                cboSecSymbolNSE_F_SPREAD.Visible = false;

                if (cboSecSymbolNSE_F_FUTSTK.Items.Count > 0)
                {
                    cboSecSymbolNSE_F_FUTSTK.SelectedItem = cboSecSymbolNSE_F_FUTSTK.Items[0];
                    id = Convert.ToString(cboSecSymbolNSE_F_FUTSTK.SelectedValue);
                }
                else
                {
                    cboSecSymbolNSE_F_FUTSTK.Text = string.Empty;
                    for (int i = cboExpDateNSE_F.Items.Count - 1; i >= 0; i--)
                    {
                        cboExpDateNSE_F.Items.RemoveAt(i);
                    }

                    cboExpDateNSE_F.Text = string.Empty;
                }

                _controlName = "cboSecSymbolNSE_F_FUTSTK";
                SetStructureData("cboSecSymbolNSE_F_FUTSTK", id);
            }
            else if (cboInsNameNSE_F.Text.Trim().ToUpper().Equals("FUTIVX"))
            {
                cboSecSymbolNSE_F_FUTSTK.Visible = false;
                cboSecSymbolNSE_F_FUTIDX.Visible = false;
                cboSecSymbolNSE_F_FUTINT.Visible = false;
                DisplayTextBoxComboBox(txtNSE_F_Symbol, cboSecSymbolNSE_F_FUTIVX);
                cboSecSymbolNSE_F_SPREAD.Visible = false;

                if (cboSecSymbolNSE_F_FUTIVX.Items.Count > 0)
                {
                    cboSecSymbolNSE_F_FUTIVX.SelectedItem = cboSecSymbolNSE_F_FUTIVX.Items[0];
                    id = Convert.ToString(cboSecSymbolNSE_F_FUTIVX.SelectedValue);
                }
                else
                {
                    cboSecSymbolNSE_F_FUTIVX.Text = string.Empty;
                    for (int i = cboExpDateNSE_F.Items.Count - 1; i >= 0; i--)
                    {
                        cboExpDateNSE_F.Items.RemoveAt(i);
                    }

                    cboExpDateNSE_F.Text = string.Empty;
                }

                _controlName = "cboSecSymbolNSE_F_FUTIVX";
                SetStructureData("cboSecSymbolNSE_F_FUTIVX", id);
            }
            else if (cboInsNameNSE_F.Text.Trim().ToUpper().Equals("FUTINT"))
            {
                DisplayTextBoxComboBox(txtNSE_F_Symbol, cboSecSymbolNSE_F_FUTINT);
                cboSecSymbolNSE_F_FUTIDX.Visible = false;
                cboSecSymbolNSE_F_FUTSTK.Visible = false;
                cboSecSymbolNSE_F_FUTIVX.Visible = false;
                cboSecSymbolNSE_F_SPREAD.Visible = false;

                if (cboSecSymbolNSE_F_FUTINT.Items.Count > 0)
                {
                    cboSecSymbolNSE_F_FUTINT.SelectedItem = cboSecSymbolNSE_F_FUTINT.Items[0];
                    id = Convert.ToString(cboSecSymbolNSE_F_FUTINT.SelectedValue);
                }
                else
                {
                    cboSecSymbolNSE_F_FUTINT.Text = string.Empty;
                    for (int i = cboExpDateNSE_F.Items.Count - 1; i >= 0; i--)
                    {
                        cboExpDateNSE_F.Items.RemoveAt(i);
                    }

                    cboExpDateNSE_F.Text = string.Empty;
                }

                _controlName = "cboSecSymbolNSE_F_FUTINT";
                SetStructureData("cboSecSymbolNSE_F_FUTINT", id);
            }
            else if (cboInsNameNSE_F.Text.Trim().ToUpper().Equals("SPREAD"))
            {
                cboSecSymbolNSE_F_FUTINT.Visible = false;
                cboSecSymbolNSE_F_FUTIDX.Visible = false;
                cboSecSymbolNSE_F_FUTSTK.Visible = false;
                cboSecSymbolNSE_F_FUTIVX.Visible = false;
                // SPREAD pairs its combo with the spread text box instead of txtNSE_F_Symbol.
                DisplayTextBoxComboBox(this.txtNSESpread, this.cboSecSymbolNSE_F_SPREAD);

                if (cboSecSymbolNSE_F_SPREAD.Items.Count > 0)
                {
                    cboSecSymbolNSE_F_SPREAD.SelectedItem = cboSecSymbolNSE_F_SPREAD.Items[0];
                    id = Convert.ToString(cboSecSymbolNSE_F_SPREAD.SelectedValue);
                }
                else
                {
                    cboSecSymbolNSE_F_SPREAD.Text = string.Empty;
                    for (int i = cboExpDateNSE_F.Items.Count - 1; i >= 0; i--)
                    {
                        cboExpDateNSE_F.Items.RemoveAt(i);
                    }

                    cboExpDateNSE_F.Text = string.Empty;
                }

                _controlName = "cboSecSymbolNSE_F_SPREAD";
                SetStructureData("cboSecSymbolNSE_F_SPREAD", id);
            }

            // The data is marked invalid and a fetch runs, even when the name matched no branch.
            _data.isValidData = false;
            FetchData(null, false);
        }

        /// <summary>
        /// Scrip Code Child Text Changed Tab Event 
        /// </summary>
        /// <param name="sender">Events Sender</param>
        /// <param name="e">Event Data</param>
        private void cboSecSymbolNSE_E_TextChanged(object sender, System.EventArgs e)
        {
            // A text change counts only when the control has focus or is hidden. A visible control
            // changed in code while unfocused is ignored. Clearing, binding, or a cleared toolbar
            // also stop any action.
            if (((Control)sender).Focused || ((Control)sender).Visible == false)
            {
                if (_isClearing == false && _isBindingData == false && _isToolBarCleared == false)
                {
                    _controlName = ((Control)sender).Name;
                    if (_isLookUpObjectChanged == false)
                    {
                        _isLookUpObjectChanged = true;
                    }

                    // The text is stored trimmed and upper-cased; for example, " abc " is stored
                    // as "ABC".
                    SetStructureData(((Control)sender).Name, ((Control)sender).Text.Trim().ToUpper());
                    // A non-main host is refreshed once, and further changes are skipped while
                    // isRefreshing stays true. Changes to the exchange, instrument type or series
                    // child refresh each time. isRefreshing is set before the event fires.
                    if (_parentName.Equals(this._mainFormName) == false && (this.isRefreshing == false || _controlName.Equals("cboExchange") || _controlName.Equals("cboInsTyp") || _controlName.Equals("txtSeriesChild")))
                    {
                        this.isRefreshing = true;
                        FireRefreshValues();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the MCXSXEQ instrument name list for a type letter: E gives EQUITY, F gives FUTSTK
        /// and FUTIDX, and O gives OPTSTK and OPTIDX. Each name is passed to UpdateSymbolName right
        /// after it is added. It also sets which expiry, option type, strike price and equity
        /// detail combos are visible. Other sources do nothing, and any exception is ignored.
        /// </summary>
        private void FillInsName(string Source, string insType)
        {
            try
            {
                if (Source.Equals("MCXSXEQ") && insType.Equals("E"))
                {
                    // The name list is cleared before it is refilled, so switching type does not
                    // mix names from two types.
                    if (this.cboInsNameMCXSXEQ.Items.Count > 0)
                    {
                        this.cboInsNameMCXSXEQ.Items.Clear();
                    }
                    this.cboInsNameMCXSXEQ.Items.Add("EQUITY");
                    UpdateSymbolName("EQUITY");
                    this.CbomcxsxfoEDate.Visible = false;
                    this.CboMcxsxfoOptionT.Visible = false;
                    this.CbomcsxfoStricP.Visible = false;
                    this.cbomcxsxeqcompname.Visible = true;
                    this.cbomcxsxeqseries.Visible = true;
                    this.cbomcxsxeqsymbolname.Visible = true;
                }
                if (Source.Equals("MCXSXEQ") && insType.Equals("F"))
                {
                    if (this.cboInsNameMCXSXEQ.Items.Count > 0)
                    {
                        this.cboInsNameMCXSXEQ.Items.Clear();
                    }
                    cboInsNameMCXSXEQ.Items.Add("FUTSTK");
                    UpdateSymbolName("FUTSTK");
                    cboInsNameMCXSXEQ.Items.Add("FUTIDX");
                    UpdateSymbolName("FUTIDX");
                    // Futures show only the expiry combo among the derivative fields. The symbol
                    // name combo is not touched, so it keeps its previous visibility.
                    this.CbomcxsxfoEDate.Visible = true;
                    this.CboMcxsxfoOptionT.Visible = false;
                    this.CbomcsxfoStricP.Visible = false;
                    this.cbomcxsxeqseries.Visible = false;
                    this.cbomcxsxeqcompname.Visible = false;
                }
                if (Source.Equals("MCXSXEQ") && insType.Equals("O"))
                {
                    if (this.cboInsNameMCXSXEQ.Items.Count > 0)
                    {
                        this.cboInsNameMCXSXEQ.Items.Clear();
                    }
                    cboInsNameMCXSXEQ.Items.Add("OPTSTK");
                    UpdateSymbolName("OPTSTK");
                    cboInsNameMCXSXEQ.Items.Add("OPTIDX");
                    UpdateSymbolName("OPTIDX");
                    // Options show expiry, option type and strike price. The series and company
                    // name combos are hidden.
                    this.CbomcxsxfoEDate.Visible = true;
                    this.CboMcxsxfoOptionT.Visible = true;
                    this.CbomcsxfoStricP.Visible = true;
                    this.cbomcxsxeqseries.Visible = false;
                    this.cbomcxsxeqcompname.Visible = false;
                }
                // An empty type leaves the name list unchanged. It restores the equity layout and
                // also shows the instrument type combo.
                if (Source.Equals("MCXSXEQ") && string.IsNullOrEmpty(insType))
                {
                    this.CbomcxsxfoEDate.Visible = false;
                    this.CboMcxsxfoOptionT.Visible = false;
                    this.CbomcsxfoStricP.Visible = false;
                    this.cbomcxsxeqcompname.Visible = true;
                    this.cbomcxsxeqseries.Visible = true;
                    this.cbomcxsxeqsymbolname.Visible = true;
                    this.cboInsTyp.Visible = true;
                }
            }
            catch
            {
            }
        }
    }

    #endregion
    #endregion
}
