/*
 * Drives the currency and interest-rate segments of the security toolbar. When an instrument-name
 * combo changes, the handler shows the symbol combo for that market type, picks its first symbol,
 * and writes both choices into the shared lookup structure through SetStructureData before calling
 * FetchData. Each handler returns at once while _isToolBarCleared is set. A change raised on an
 * unfocused combo only redisplays the matching symbol combo and fetches nothing. For MCXSX
 * equities the symbol list is instead rebuilt from the scrip master tables, using a query built by
 * GetDataTableSource with the instrument name passed through EscapeSqlLiteral.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.UI.Utility;

namespace EltaDor.UI.CustomControls
{
    public partial class SecurityToolBar : UserControl
    {
        #region Private Methods

        /// <summary>
        /// Gets the data table source.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="conditionString">The condition string.</param>
        /// <returns></returns>
        private DataTable GetDataTableSource(string fieldName, string tableName, string conditionString)
        {
            // Any failure, from creating the data access object to running the query, is caught
            // and turned into a null table, so callers must accept null; no exception reaches
            // them.
            try
            {
                // The data access object is disposed when the return leaves the using block, so
                // each call opens and releases its own instance.
                using (SecurityMasterDAL objSecurityMasterDAL = new EltaDor.DAL.SecurityMasterDAL())
                {
                    // The parts are joined with single spaces and nothing else, so fieldName and
                    // tableName go into the SQL exactly as given, and conditionString must carry
                    // its own WHERE and ORDER BY keywords and already-escaped literals. For
                    // example ("DISTINCT ShortName", "MCXSXEQScripMaster", "WHERE InstrumentName =
                    // 'X' ORDER BY ShortName ASC") gives "Select DISTINCT ShortName from
                    // MCXSXEQScripMaster WHERE InstrumentName = 'X' ORDER BY ShortName ASC".
                    return (objSecurityMasterDAL.GetTableFromDB("Select " + fieldName + " from " + tableName + " " + conditionString));
                }
            }
            catch
            {
                // A null table is the only failure signal; binding it as a DataSource leaves the
                // combo with no rows.
                return null;
            }
        }

        /// <summary>
        /// Escapes a value so that it can be placed inside a quoted SQL literal.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string EscapeSqlLiteral(string value)
        {
            // SQL embeds a single quote inside a quoted literal by doubling it, so AB'C becomes
            // AB''C and the quote no longer ends the literal. Only quotes are changed, and the
            // caller must still add the surrounding quotes. Null is returned as null, and
            // concatenating null into the condition adds nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Gets the data table source.
        /// </summary>
        /// <param name="Query">The query.</param>
        /// <returns></returns>
        private DataTable GetDataTableSource(string Query)
        {
            // This overload takes a complete query and hands it to the application-wide
            // ReportDataCache instead of opening a SecurityMasterDAL of its own.
            try
            {
                return (EltaDorApplication.ReportDataCache.GetSecurityDataTableNSEBSE(Query));
            }
            catch
            {
                // Failures are swallowed here as well, so the result is either the cached table or
                // null.
                return null;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboInsNameCDNSE_O control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboInsNameCDNSE_O_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While _isToolBarCleared is set, index changes on this combo are ignored: no symbol
            // combo is shown, nothing is stored and no fetch runs.
            if (this._isToolBarCleared)
            {
                return;
            }
            else
            {
                // A change raised while the combo lacks focus only redisplays the text box and
                // symbol combo for the current market type. It then returns without touching
                // _controlName, the lookup structure or FetchData.
                if (cboInsNameCDNSE_O.Focused == false)
                {
                    // Names are compared after Trim and ToUpper, so " optcur" matches OPTCUR. Any
                    // name other than OPTCUR or OPTIRC displays nothing.
                    if (cboInsNameCDNSE_O.Text.Trim().ToUpper().Equals("OPTCUR") == true)
                    {
                        //Displays the required controls for Exchange CDNSE and 
                        //Market type Currency options.
                        DisplayTextBoxComboBox(txtCDNSE_O, cboSecSymbolCDNSE_O_OPTCUR);
                    }
                    else if (cboInsNameCDNSE_O.Text.Trim().ToUpper().Equals("OPTIRC") == true)
                    {
                        //Displays the required controls for Exchange CDNSE and 
                        //Market type IRC Option.
                        DisplayTextBoxComboBox(txtCDNSE_O, cboSecSymbolCDNSE_O_OPTIRC);
                    }
                    // Because of this return, the code after the if/else, including FetchData and
                    // the type-combo reset, runs only on the focused path.
                    return;
                }
                else
                {
                    // symbolToSet stays empty unless the chosen symbol combo has at least one
                    // item.
                    string symbolToSet = string.Empty;

                    // The check never clears the flag, so after this step _isLookUpObjectChanged
                    // is true whatever its earlier value.
                    if (!this._isLookUpObjectChanged)
                    {
                        this._isLookUpObjectChanged = true;
                    }

                    // _controlName names the instrument combo here and is reassigned to the symbol
                    // combo's name further down. At each SetStructureData call it therefore names
                    // the same control as the key being passed.
                    this._controlName = ((Control)sender).Name;

                    // The instrument name is stored trimmed and upper-cased, the same form the
                    // comparisons below use.
                    SetStructureData("cboInsNameCDNSE_O", cboInsNameCDNSE_O.Text.Trim().ToUpper());

                    // For OPTCUR the OPTIRC symbol combo is hidden first, and the OPTCUR one is
                    // then displayed with txtCDNSE_O.
                    if (cboInsNameCDNSE_O.Text.Trim().ToUpper().Equals("OPTCUR") == true)
                    {
                        //Displays the required controls for Exchange CDNSE and 
                        //Market type Currency options.
                        this.cboSecSymbolCDNSE_O_OPTIRC.Visible = false;
                        DisplayTextBoxComboBox(txtCDNSE_O, cboSecSymbolCDNSE_O_OPTCUR);

                        // When symbols are loaded, the first one is selected and its SelectedValue
                        // becomes the symbol. Convert.ToString turns a null SelectedValue into an
                        // empty string, so symbolToSet is never null.
                        if (this.cboSecSymbolCDNSE_O_OPTCUR.Items.Count > 0)
                        {
                            // Assigning SelectedItem can raise the symbol combo's own
                            // SelectedIndexChanged event before SelectedValue is read on the next
                            // line.
                            this.cboSecSymbolCDNSE_O_OPTCUR.SelectedItem = this.cboSecSymbolCDNSE_O_OPTCUR.Items[0];
                            symbolToSet = System.Convert.ToString(this.cboSecSymbolCDNSE_O_OPTCUR.SelectedValue);
                        }
                        else
                        {
                            // With no symbols loaded, the symbol text and every expiry date are
                            // cleared, so no earlier expiry is left to pick. symbolToSet stays
                            // empty.
                            this.cboSecSymbolCDNSE_O_OPTCUR.Text = string.Empty;

                            // Items are removed from the last index down to 0, so each RemoveAt
                            // leaves the indexes still to be visited in place. With 3 items it
                            // removes index 2, then 1, then 0, ending with an empty list.
                            for (int index = (this.cboExpDateCDNSE_O.Items.Count - 1); index >= 0; index--)
                            {
                                this.cboExpDateCDNSE_O.Items.RemoveAt(index);
                            }
                            // The text is cleared separately because removing items does not by
                            // itself blank an edited combo text.
                            this.cboExpDateCDNSE_O.Text = string.Empty;
                        }

                        // From here on _controlName names the symbol combo rather than the
                        // instrument combo.
                        this._controlName = "cboSecSymbolCDNSE_O_OPTCUR";

                        // The symbol is passed even when empty, so SetStructureData receives an
                        // empty string instead of a symbol from the other market type.
                        SetStructureData("cboSecSymbolCDNSE_O_OPTCUR", symbolToSet);
                    }
                    else if (cboInsNameCDNSE_O.Text.Trim().ToUpper().Equals("OPTIRC") == true)
                    {
                        //Displays the required controls for Exchange CDNSE and 
                        //Market type IRC Option.
                        this.cboSecSymbolCDNSE_O_OPTCUR.Visible = false;
                        // The OPTIRC branch mirrors the OPTCUR one with the two symbol combos
                        // swapped. Both branches share cboExpDateCDNSE_O for expiry dates.
                        DisplayTextBoxComboBox(txtCDNSE_O, cboSecSymbolCDNSE_O_OPTIRC);

                        if (this.cboSecSymbolCDNSE_O_OPTIRC.Items.Count > 0)
                        {
                            this.cboSecSymbolCDNSE_O_OPTIRC.SelectedItem = this.cboSecSymbolCDNSE_O_OPTIRC.Items[0];
                            symbolToSet = System.Convert.ToString(this.cboSecSymbolCDNSE_O_OPTIRC.SelectedValue);
                        }
                        else
                        {
                            this.cboSecSymbolCDNSE_O_OPTIRC.Text = string.Empty;

                            for (int index = (this.cboExpDateCDNSE_O.Items.Count - 1); index >= 0; index--)
                            {
                                this.cboExpDateCDNSE_O.Items.RemoveAt(index);
                            }
                            this.cboExpDateCDNSE_O.Text = string.Empty;
                        }

                        this._controlName = "cboSecSymbolCDNSE_O_OPTIRC";

                        SetStructureData("cboSecSymbolCDNSE_O_OPTIRC", symbolToSet);
                    }
                }

                // instrumentType comes from the separate instrument-type combo, upper-cased, not
                // from the instrument name chosen here.
                _data.instrumentType = cboInsTyp.Text.ToUpper();
                // The data is marked valid before the fetch, even when neither OPTCUR nor OPTIRC
                // matched and only the instrument name was stored.
                _data.isValidData = true;

                // FetchData runs with a null first argument and false, the same form used by every
                // handler in this file.
                FetchData(null, false);
                // After the fetch, the first CDNSE type entry is reselected when the list has any.
                // The Items check keeps SelectedIndex 0 from throwing on an empty list.
                if (cboCDNSETyp.Items.Count > 0)
                {
                    cboCDNSETyp.SelectedIndex = 0;
                }
            }
        }

        #region Keypress Event handler

        /// <summary>
        /// Registers the text box key press.
        /// </summary>
        private void RegisterTextBoxKeyPress()
        {
            //for txtSymbolChild
            txtSymbolChild.KeyPress += new KeyPressEventHandler(CommonUtility.txtSymbolChild_KeyPress);
        }

        #endregion

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboInsNameMCXSX_F control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboInsNameMCXSX_F_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard as the other handlers: a cleared toolbar ignores the change completely.
            if (this._isToolBarCleared)
            {
                return;
            }
            else
            {
                // When unfocused, the handler only redisplays the FUTCUR or FUTIRF symbol combo
                // with txtMCXSX_F and returns.
                if (cboInsNameMCXSX_F.Focused == false)
                {
                    if (cboInsNameMCXSX_F.Text.Trim().ToUpper().Equals("FUTCUR") == true)
                    {
                        //Displays the required controls for Exchange MCXSX and 
                        //Market type Currency futures.
                        DisplayTextBoxComboBox(txtMCXSX_F, cboSecSymbolMCXSX_F_FUTCUR);
                    }
                    else if (cboInsNameMCXSX_F.Text.Trim().ToUpper().Equals("FUTIRF") == true)
                    {
                        //Displays the required controls for Exchange MCXSX  and 
                        //Market type IRF futures.
                        DisplayTextBoxComboBox(txtMCXSX_F, cboSecSymbolMCXSX_F_FUTIRF);
                    }
                    // Only the focused path below reaches FetchData.
                    return;
                }
                else
                {
                    // symbolToSet starts empty and is filled only from a non-empty symbol combo.
                    string symbolToSet = string.Empty;

                    // Leaves _isLookUpObjectChanged true in every case.
                    if (!this._isLookUpObjectChanged)
                    {
                        this._isLookUpObjectChanged = true;
                    }

                    // Unlike the option handlers, this path does not record the sender in
                    // _controlName and does not store the instrument name. Only the symbol is
                    // passed to SetStructureData.
                    if (cboInsNameMCXSX_F.Text.Trim().ToUpper().Equals("FUTCUR") == true)
                    {
                        //Displays the required controls for Exchange MCXSX and 
                        //Market type Currency futures.
                        this.cboSecSymbolMCXSX_F_FUTIRF.Visible = false;
                        // For FUTCUR the FUTIRF combo is hidden before FUTCUR is displayed with
                        // txtMCXSX_F.
                        DisplayTextBoxComboBox(txtMCXSX_F, cboSecSymbolMCXSX_F_FUTCUR);

                        // The first symbol is selected when any exist, and an empty SelectedValue
                        // becomes an empty string.
                        if (this.cboSecSymbolMCXSX_F_FUTCUR.Items.Count > 0)
                        {
                            this.cboSecSymbolMCXSX_F_FUTCUR.SelectedItem = this.cboSecSymbolMCXSX_F_FUTCUR.Items[0];
                            symbolToSet = System.Convert.ToString(this.cboSecSymbolMCXSX_F_FUTCUR.SelectedValue);
                        }
                        else
                        {
                            this.cboSecSymbolMCXSX_F_FUTCUR.Text = string.Empty;

                            // Removes expiry dates back to front so that every index stays valid
                            // while the list shrinks.
                            for (int index = (this.cboExpDateMCXSX_F.Items.Count - 1); index >= 0; index--)
                            {
                                this.cboExpDateMCXSX_F.Items.RemoveAt(index);
                            }
                            this.cboExpDateMCXSX_F.Text = string.Empty;
                        }

                        // _controlName is set to the symbol combo just before its value is stored.
                        this._controlName = "cboSecSymbolMCXSX_F_FUTCUR";

                        // Stores the first FUTCUR symbol, or an empty string when the list is
                        // empty.
                        SetStructureData("cboSecSymbolMCXSX_F_FUTCUR", symbolToSet);
                    }
                    else if (cboInsNameMCXSX_F.Text.Trim().ToUpper().Equals("FUTIRF") == true)
                    {
                        //Displays the required controls for Exchange MCXSX and 
                        //Market type IRF futures.
                        DisplayTextBoxComboBox(txtMCXSX_F, cboSecSymbolMCXSX_F_FUTIRF);
                        // In this branch the FUTCUR combo is hidden after FUTIRF is displayed, the
                        // reverse of the order in the FUTCUR branch.
                        this.cboSecSymbolMCXSX_F_FUTCUR.Visible = false;

                        if (this.cboSecSymbolMCXSX_F_FUTIRF.Items.Count > 0)
                        {
                            /* futures symbol */
                            this.cboSecSymbolMCXSX_F_FUTIRF.SelectedItem = this.cboSecSymbolMCXSX_F_FUTIRF.Items[0];
                            // As in the other branches, a null SelectedValue becomes an empty
                            // string.
                            symbolToSet = System.Convert.ToString(this.cboSecSymbolMCXSX_F_FUTIRF.SelectedValue);
                        }
                        else
                        {
                            /* making futures symbol as blank */
                            this.cboSecSymbolMCXSX_F_FUTIRF.Text = string.Empty;

                            // Clears every expiry date from the last index down to the first when
                            // no FUTIRF symbols are loaded.
                            for (int index = (this.cboExpDateMCXSX_F.Items.Count - 1); index >= 0; index--)
                            {
                                this.cboExpDateMCXSX_F.Items.RemoveAt(index);
                            }
                            this.cboExpDateMCXSX_F.Text = string.Empty;
                        }

                        // Names the FUTIRF symbol combo as the current control before its symbol
                        // is stored.
                        this._controlName = "cboSecSymbolMCXSX_F_FUTIRF";

                        SetStructureData("cboSecSymbolMCXSX_F_FUTIRF", symbolToSet);
                    }
                }

                // This handler marks the data as not valid before fetching. It sets no
                // instrumentType and does not reset a type combo, unlike the option handlers in
                // this file.
                this._data.isValidData = false;
                // The fetch runs after the symbol has been stored, or after nothing was stored if
                // the name matched neither type.
                FetchData(null, false);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboInsNameMCXSX_S control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboInsNameMCXSX_S_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns at once while the toolbar is in its cleared state.
            if (_isToolBarCleared)
            {
                return;
            }
            else
            {
                // When unfocused, this handler returns without redisplaying anything.
                if (cboInsNameMCXSX_S.Focused == false)
                {
                    return;
                }
                else
                {
                    string symbolToSet = string.Empty;

                    if (!this._isLookUpObjectChanged)
                    {
                        this._isLookUpObjectChanged = true;
                    }

                    // The sender's name is recorded before the instrument name is stored.
                    this._controlName = ((Control)sender).Name;

                    // The instrument name is stored trimmed and upper-cased.
                    SetStructureData("cboInsNameMCXSX_S", cboInsNameMCXSX_S.Text.Trim().ToUpper());

                    // The CUR symbol combo is made visible whatever the instrument name is; this
                    // handler has no market-type check.
                    cboSecSymbolMCXSX_S_CUR.Visible = true;

                    // The first symbol is selected when any exist. Otherwise only the symbol text
                    // is cleared, since this handler has no expiry combo to empty.
                    if (this.cboSecSymbolMCXSX_S_CUR.Items.Count > 0)
                    {
                        this.cboSecSymbolMCXSX_S_CUR.SelectedItem = this.cboSecSymbolMCXSX_S_CUR.Items[0];
                        symbolToSet = System.Convert.ToString(this.cboSecSymbolMCXSX_S_CUR.SelectedValue);
                    }
                    else
                    {
                        this.cboSecSymbolMCXSX_S_CUR.Text = string.Empty;
                    }

                    // Switches _controlName to the symbol combo before the symbol is stored.
                    this._controlName = "cboSecSymbolMCXSX_S_CUR";

                    // Stores the first CUR symbol, or an empty string.
                    SetStructureData("cboSecSymbolMCXSX_S_CUR", symbolToSet);
                }

                // Like the option handlers, it copies the instrument type and marks the data valid
                // before fetching, but it resets no type combo afterwards.
                _data.instrumentType = cboInsTyp.Text.ToUpper();
                _data.isValidData = true;

                FetchData(null, false);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboInsNameMCXSX_O control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboInsNameMCXSX_O_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared toolbar makes this handler do nothing.
            if (this._isToolBarCleared)
            {
                return;
            }
            else
            {

                // The MCXSX options segment has three market types, OPTCUR, OPTINT and OPTIRO,
                // each with its own symbol combo. All three share cboExpDateMCXSX_O and
                // txtMCXSX_O.
                if (cboInsNameMCXSX_O.Focused == false)
                {
                    if (cboInsNameMCXSX_O.Text.Trim().ToUpper().Equals("OPTCUR") == true)
                    {
                        //Displays the required controls for Exchange MCXSX and 
                        //Market type Currency options.
                        DisplayTextBoxComboBox(txtMCXSX_O, cboSecSymbolMCXSX_O_OPTCUR);
                    }
                    else if (cboInsNameMCXSX_O.Text.Trim().ToUpper().Equals("OPTINT") == true)
                    {
                        //Displays the required controls for Exchange MCXSX and 
                        //Market type OPTINT.
                        DisplayTextBoxComboBox(txtMCXSX_O, cboMCXSXSymbolOPTINT);
                    }
                    else if (cboInsNameMCXSX_O.Text.Trim().ToUpper().Equals("OPTIRO") == true)
                    {
                        //Displays the required controls for Exchange MCXSX and 
                        //Market type OPTIRO.
                        DisplayTextBoxComboBox(txtMCXSX_O, cboMCXSXSymbolOPTIRO);
                    }
                    // Unfocused changes stop here after redisplaying; nothing is stored or
                    // fetched.
                    return;
                }
                else
                {
                    string symbolToSet = string.Empty;

                    // The flag ends up true whatever its earlier value.
                    if (!this._isLookUpObjectChanged)
                    {
                        this._isLookUpObjectChanged = true;
                    }

                    // Records the instrument combo as the current control before its value is
                    // stored.
                    this._controlName = ((Control)sender).Name;

                    // The instrument name is stored trimmed and upper-cased, as it is compared
                    // below.
                    SetStructureData("cboInsNameMCXSX_O", cboInsNameMCXSX_O.Text.Trim().ToUpper());

                    // Each branch displays its own symbol combo and hides the other two.
                    if (cboInsNameMCXSX_O.Text.Trim().ToUpper().Equals("OPTCUR") == true)
                    {
                        //Displays the required controls for Exchange MCXSX and 
                        //Market type Currency options.
                        DisplayTextBoxComboBox(txtMCXSX_O, cboSecSymbolMCXSX_O_OPTCUR);
                        this.cboMCXSXSymbolOPTINT.Visible = false;
                        this.cboMCXSXSymbolOPTIRO.Visible = false;

                        // Selects the first OPTCUR symbol if any; a null SelectedValue becomes an
                        // empty string.
                        if (this.cboSecSymbolMCXSX_O_OPTCUR.Items.Count > 0)
                        {
                            this.cboSecSymbolMCXSX_O_OPTCUR.SelectedItem = this.cboSecSymbolMCXSX_O_OPTCUR.Items[0];
                            symbolToSet = System.Convert.ToString(this.cboSecSymbolMCXSX_O_OPTCUR.SelectedValue);
                        }
                        else
                        {
                            this.cboSecSymbolMCXSX_O_OPTCUR.Text = string.Empty;

                            // No OPTCUR symbols: expiry dates are removed from the last index
                            // down, then the expiry text is blanked.
                            for (int index = (this.cboExpDateMCXSX_O.Items.Count - 1); index >= 0; index--)
                            {
                                this.cboExpDateMCXSX_O.Items.RemoveAt(index);
                            }
                            this.cboExpDateMCXSX_O.Text = string.Empty;
                        }

                        // _controlName now names the OPTCUR symbol combo.
                        this._controlName = "cboSecSymbolMCXSX_O_OPTCUR";

                        // The symbol is stored even when it is empty.
                        SetStructureData("cboSecSymbolMCXSX_O_OPTCUR", symbolToSet);
                    }
                    else if (cboInsNameMCXSX_O.Text.Trim().ToUpper().Equals("OPTINT") == true)
                    {
                        //Displays the required controls for Exchange MCXSX and 
                        //Market type OPTINT.
                        DisplayTextBoxComboBox(txtMCXSX_O, cboMCXSXSymbolOPTINT);
                        this.cboMCXSXSymbolOPTIRO.Visible = false;
                        this.cboSecSymbolMCXSX_O_OPTCUR.Visible = false;

                        // Same first-item rule for OPTINT symbols.
                        if (this.cboMCXSXSymbolOPTINT.Items.Count > 0)
                        {
                            this.cboMCXSXSymbolOPTINT.SelectedItem = this.cboMCXSXSymbolOPTINT.Items[0];
                            symbolToSet = System.Convert.ToString(this.cboMCXSXSymbolOPTINT.SelectedValue);
                        }
                        else
                        {
                            this.cboMCXSXSymbolOPTINT.Text = string.Empty;

                            // Back-to-front removal empties the shared expiry combo when there are
                            // no OPTINT symbols.
                            for (int index = (this.cboExpDateMCXSX_O.Items.Count - 1); index >= 0; index--)
                            {
                                this.cboExpDateMCXSX_O.Items.RemoveAt(index);
                            }
                            this.cboExpDateMCXSX_O.Text = string.Empty;
                        }

                        // The control name for this market type lacks the SecSymbol prefix, so the
                        // key passed below is cboMCXSXSymbolOPTINT.
                        this._controlName = "cboMCXSXSymbolOPTINT";

                        SetStructureData("cboMCXSXSymbolOPTINT", symbolToSet);
                    }
                    else if (cboInsNameMCXSX_O.Text.Trim().ToUpper().Equals("OPTIRO") == true)
                    {
                        //Displays the required controls for Exchange MCXSX and 
                        //Market type OPTIRO.
                        DisplayTextBoxComboBox(txtMCXSX_O, cboMCXSXSymbolOPTIRO);
                        this.cboMCXSXSymbolOPTINT.Visible = false;
                        this.cboSecSymbolMCXSX_O_OPTCUR.Visible = false;

                        // Same first-item rule for OPTIRO symbols.
                        if (this.cboMCXSXSymbolOPTIRO.Items.Count > 0)
                        {
                            this.cboMCXSXSymbolOPTIRO.SelectedItem = this.cboMCXSXSymbolOPTIRO.Items[0];
                            symbolToSet = System.Convert.ToString(this.cboMCXSXSymbolOPTIRO.SelectedValue);
                        }
                        else
                        {
                            this.cboMCXSXSymbolOPTIRO.Text = string.Empty;

                            // Empties the shared expiry combo when there are no OPTIRO symbols.
                            for (int index = (this.cboExpDateMCXSX_O.Items.Count - 1); index >= 0; index--)
                            {
                                this.cboExpDateMCXSX_O.Items.RemoveAt(index);
                            }
                            this.cboExpDateMCXSX_O.Text = string.Empty;
                        }

                        // As for OPTINT, the key is the cboMCXSXSymbolOPTIRO control name.
                        this._controlName = "cboMCXSXSymbolOPTIRO";

                        SetStructureData("cboMCXSXSymbolOPTIRO", symbolToSet);
                    }
                }

                // Reached only on the focused path. instrumentType is taken from the
                // instrument-type combo, upper-cased.
                _data.instrumentType = cboInsTyp.Text.ToUpper();
                _data.isValidData = true;

                // Fetches with the data marked valid, even if no market type matched and only the
                // instrument name was stored.
                FetchData(null, false);
                // After the fetch, the MCXSX type combo goes back to its first entry when it has
                // one. The guard keeps SelectedIndex 0 from throwing on an empty list.
                if (cboMCXSXTyp.Items.Count > 0)
                {
                    cboMCXSXTyp.SelectedIndex = 0;
                }
            }
        }

        #region cboInsNameMCXSXEQ_SelectedIndexChanged Event-To display data in toolstrip

        /// <summary>
        /// updating combobox's underlying datatable
        /// </summary>
        /// <param name="InsName"></param>
        private void UpdateSymbolName(string InsName)
        {
            // Any exception is swallowed, so a failed lookup leaves the symbol combo in whatever
            // state it had reached.
            try
            {
                DataTable dtNames = null;

                using (SecurityMasterDAL objSecurityMasterDAL = new SecurityMasterDAL())
                {
                    // Unbinding first makes the combo repopulate from the start. It happens only
                    // when the combo has items.
                    if (this.cbomcxsxeqsymbolname.Items.Count > 0)
                    {
                        this.cbomcxsxeqsymbolname.DataSource = null;
                    }

                    // Only the MCXSXEQ exchange is rebuilt. For any other exchange the combo may
                    // have been unbound above, and its text is left as it was.
                    if (cboExchange.Text.ToString().Equals("MCXSXEQ"))
                    {
                        // Instrument type E reads the equity scrip master, and F or O read the FO
                        // scrip master. Any other type binds nothing but still clears the text.
                        if (this.cboInsTyp.Text.Equals("E"))
                        {
                            // For InsName AB'C the condition becomes WHERE InstrumentName =
                            // 'AB''C' ORDER BY ShortName ASC, giving each short name once, in
                            // ascending order.
                            dtNames = GetDataTableSource("DISTINCT ShortName", "MCXSXEQScripMaster", "WHERE InstrumentName = '" + EscapeSqlLiteral(InsName) + "' ORDER BY ShortName ASC");
                            // ValueMember and DisplayMember are set before DataSource, so the
                            // binding uses the ShortName column for both. A null table from a
                            // failed query binds no rows.
                            cbomcxsxeqsymbolname.ValueMember = "ShortName";
                            cbomcxsxeqsymbolname.DisplayMember = "ShortName";
                            cbomcxsxeqsymbolname.DataSource = dtNames;
                        }
                        else if (this.cboInsTyp.Text.Equals("F") || cboInsTyp.Text.Equals("O"))
                        {
                            dtNames = GetDataTableSource("DISTINCT ShortName", "MCXSXFOScripMaster", "WHERE InstrumentName = '" + EscapeSqlLiteral(InsName) + "' ORDER BY ShortName ASC");
                            cbomcxsxeqsymbolname.ValueMember = "ShortName";
                            cbomcxsxeqsymbolname.DisplayMember = "ShortName";
                            cbomcxsxeqsymbolname.DataSource = dtNames;
                        }
                        // Clears the text after the rebind, so no symbol is shown as chosen
                        // whatever row the binding left selected.
                        cbomcxsxeqsymbolname.Text = "";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboInsNameMCXSXEQ control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboInsNameMCXSXEQ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The whole handler runs inside a try with an empty catch, so any failure here is
            // silent.
            try
            {
                // A cleared toolbar skips the rebuild entirely.
                if (this._isToolBarCleared)
                {
                    return;
                }
                else if (isInsName == true)
                {
                    // While isInsName is set, the change is ignored: nothing is rebuilt, stored or
                    // fetched.
                    return;
                }
                else
                {
                    DataTable dtNames = null;

                    using (SecurityMasterDAL objSecurityMasterDAL = new SecurityMasterDAL())
                    {

                        //Added so that the combobox always get populated from beginning
                        //when combobox data changes from one market type to another.

                        if (this.cbomcxsxeqsymbolname.Items.Count > 0)
                        {
                            // The symbol and series combos are both unbound so that they start
                            // empty for the new instrument. Only the symbol combo is bound again
                            // below.
                            this.cbomcxsxeqsymbolname.DataSource = null;
                        }

                        if (this.cbomcxsxeqseries.Items.Count > 0)
                        {
                            this.cbomcxsxeqseries.DataSource = null;
                        }

                        if (this.cbomcxsxeqseries.Items.Count > 0)
                        {
                            this.cbomcxsxeqseries.DataSource = null;
                        }

                        // This uses the same table choice as UpdateSymbolName, but the name comes
                        // from this combo's trimmed, upper-cased text, and the symbol text is not
                        // cleared afterwards.
                        if (cboExchange.Text.ToString().Equals("MCXSXEQ"))
                        {
                            if (this.cboInsTyp.Text.Equals("E"))
                            {
                                // The instrument name is escaped before it is placed inside the
                                // quoted literal.
                                dtNames = GetDataTableSource("DISTINCT ShortName", "MCXSXEQScripMaster", "WHERE InstrumentName = '" + EscapeSqlLiteral(cboInsNameMCXSXEQ.Text.Trim().ToUpper()) + "' ORDER BY ShortName ASC");
                                cbomcxsxeqsymbolname.ValueMember = "ShortName";
                                cbomcxsxeqsymbolname.DisplayMember = "ShortName";
                                // Binding after setting both members makes ShortName the shown and
                                // returned value.
                                cbomcxsxeqsymbolname.DataSource = dtNames;
                            }
                            else if (this.cboInsTyp.Text.Equals("F") || cboInsTyp.Text.Equals("O"))
                            {
                                dtNames = GetDataTableSource("DISTINCT ShortName", "MCXSXFOScripMaster", "WHERE InstrumentName = '" + EscapeSqlLiteral(cboInsNameMCXSXEQ.Text.Trim().ToUpper()) + "' ORDER BY ShortName ASC");
                                cbomcxsxeqsymbolname.ValueMember = "ShortName";
                                cbomcxsxeqsymbolname.DisplayMember = "ShortName";
                                cbomcxsxeqsymbolname.DataSource = dtNames;
                            }
                        }
                    }

                    // The sender's name is recorded only after the symbol list has been rebuilt.
                    this._controlName = ((Control)sender).Name;

                    // Stores the instrument name in the same trimmed, upper-cased form used for
                    // the query.
                    SetStructureData("cboInsNameMCXSXEQ", cboInsNameMCXSXEQ.Text.Trim().ToUpper());

                    // All three validity flags are set true whatever the query returned.
                    this._data.isValidInstrumentType = true;
                    this._data.isValidExchange = true;
                    this._data.isValidData = true;
                    // _suppressValidation is true only while FetchData runs and is set back to
                    // false right after it returns.
                    this._suppressValidation = true;
                    FetchData(null, false);
                    this._suppressValidation = false;
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Handles the Leave event of the cboExpDateMCX control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboExpDateMCX_Leave(object sender, EventArgs e)
        {
            // Leaving the expiry combo moves focus through SetFocus only when the toolbar's parent
            // is not the main form; under the main form nothing happens.
            if (!(_parentName.Equals(_mainFormName)))
            {
                SetFocus();
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboInsNameCDBSE_O control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboInsNameCDBSE_O_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared toolbar makes this handler do nothing.
            if (this._isToolBarCleared)
            {
                return;
            }
            else
            {
                // When unfocused, the handler only redisplays the OPTCUR or OPTIRD symbol combo
                // with txtCDBSE_O.
                if (cboInsNameCDBSE_O.Focused == false)
                {
                    if (cboInsNameCDBSE_O.Text.Trim().ToUpper().Equals("OPTCUR") == true)
                    {
                        //Displays the required controls for Exchange CDBSE and 
                        //Market type Currency options.
                        DisplayTextBoxComboBox(txtCDBSE_O, cboSecSymbolCDBSE_O_OPTCUR);
                    }
                    else if (cboInsNameCDBSE_O.Text.Trim().ToUpper().Equals("OPTIRD") == true)
                    {
                        //Displays the required controls for Exchange CDBSE and 
                        //Market type Ird Option.
                        DisplayTextBoxComboBox(txtCDBSE_O, cboSecSymbolCDBSE_O_OPTIRD);
                    }
                    // Only the focused path continues past here.
                    return;
                }
                else
                {
                    string symbolToSet = string.Empty;

                    // The flag ends up true whatever its earlier value.
                    if (!this._isLookUpObjectChanged)
                    {
                        this._isLookUpObjectChanged = true;
                    }

                    // Records the instrument combo as the current control before the instrument
                    // name is stored.
                    this._controlName = ((Control)sender).Name;

                    // The name is stored trimmed and upper-cased, the same form compared below.
                    SetStructureData("cboInsNameCDBSE_O", cboInsNameCDBSE_O.Text.Trim().ToUpper());

                    // This mirrors the CDNSE handler, with OPTIRD in place of OPTIRC and
                    // cboExpDateCDBSE_O as the shared expiry list.
                    if (cboInsNameCDBSE_O.Text.Trim().ToUpper().Equals("OPTCUR") == true)
                    {
                        //Displays the required controls for Exchange CDBSE and 
                        //Market type Currency options.
                        this.cboSecSymbolCDBSE_O_OPTIRD.Visible = false;
                        DisplayTextBoxComboBox(txtCDBSE_O, cboSecSymbolCDBSE_O_OPTCUR);

                        // Selects the first OPTCUR symbol when any exist; otherwise the symbol
                        // text and expiries are cleared and the symbol stays empty.
                        if (this.cboSecSymbolCDBSE_O_OPTCUR.Items.Count > 0)
                        {
                            this.cboSecSymbolCDBSE_O_OPTCUR.SelectedItem = this.cboSecSymbolCDBSE_O_OPTCUR.Items[0];
                            symbolToSet = System.Convert.ToString(this.cboSecSymbolCDBSE_O_OPTCUR.SelectedValue);
                        }
                        else
                        {
                            this.cboSecSymbolCDBSE_O_OPTCUR.Text = string.Empty;

                            // Removes expiry dates from the last index down so that no item is
                            // skipped.
                            for (int index = (this.cboExpDateCDBSE_O.Items.Count - 1); index >= 0; index--)
                            {
                                this.cboExpDateCDBSE_O.Items.RemoveAt(index);
                            }
                            this.cboExpDateCDBSE_O.Text = string.Empty;
                        }

                        this._controlName = "cboSecSymbolCDBSE_O_OPTCUR";

                        SetStructureData("cboSecSymbolCDBSE_O_OPTCUR", symbolToSet);
                    }
                    else if (cboInsNameCDBSE_O.Text.Trim().ToUpper().Equals("OPTIRD") == true)
                    {
                        //Displays the required controls for Exchange CDBSE and 
                        //Market type Ird Option.
                        this.cboSecSymbolCDBSE_O_OPTCUR.Visible = false;
                        DisplayTextBoxComboBox(txtCDBSE_O, cboSecSymbolCDBSE_O_OPTIRD);

                        // Same first-item rule for OPTIRD symbols.
                        if (this.cboSecSymbolCDBSE_O_OPTIRD.Items.Count > 0)
                        {
                            this.cboSecSymbolCDBSE_O_OPTIRD.SelectedItem = this.cboSecSymbolCDBSE_O_OPTIRD.Items[0];
                            symbolToSet = System.Convert.ToString(this.cboSecSymbolCDBSE_O_OPTIRD.SelectedValue);
                        }
                        else
                        {
                            this.cboSecSymbolCDBSE_O_OPTIRD.Text = string.Empty;

                            // Empties the expiry list when there are no OPTIRD symbols.
                            for (int index = (this.cboExpDateCDBSE_O.Items.Count - 1); index >= 0; index--)
                            {
                                this.cboExpDateCDBSE_O.Items.RemoveAt(index);
                            }
                            this.cboExpDateCDBSE_O.Text = string.Empty;
                        }

                        this._controlName = "cboSecSymbolCDBSE_O_OPTIRD";

                        SetStructureData("cboSecSymbolCDBSE_O_OPTIRD", symbolToSet);
                    }
                }

                // Copies the instrument type and marks the data valid before the fetch.
                _data.instrumentType = cboInsTyp.Text.ToUpper();
                _data.isValidData = true;

                FetchData(null, false);
                // Returns the CDBSE type combo to its first entry when it has one; an empty list
                // is left alone.
                if (cboCDBSETyp.Items.Count > 0)
                {
                    cboCDBSETyp.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboInsNameCDBSE_F control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboInsNameCDBSE_F_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared toolbar makes this handler do nothing.
            if (this._isToolBarCleared)
            {
                return;
            }
            else
            {
                if (cboInsNameCDBSE_F.Focused == false)
                {
                    // Five market types are handled. FUTCUR is shown with the combo named
                    // cboSecSymbolCDBSE_F_FUTSTK, and SPREAD is the only type paired with
                    // txtCDBSESpread instead of txtCDBSE_F.
                    if (cboInsNameCDBSE_F.Text.Trim().ToUpper().Equals("FUTCUR") == true)
                    {
                        //Displays the required controls for Exchange CDBSE and 
                        //Market type Currency futures.
                        DisplayTextBoxComboBox(txtCDBSE_F, cboSecSymbolCDBSE_F_FUTSTK);
                    }
                    else if (cboInsNameCDBSE_F.Text.Trim().ToUpper().Equals("FUTIRD") == true)
                    {
                        //Displays the required controls for Exchange CDBSE  and 
                        //Market type IRD futures.
                        DisplayTextBoxComboBox(txtCDBSE_F, cboSecSymbolCDBSE_F_FUTIRD);
                    }
                    else if (cboInsNameCDBSE_F.Text.Trim().ToUpper().Equals("FUTIRT") == true)
                    {
                        //Displays the required controls for Exchange CDBSE  and 
                        //Market type IRT futures.
                        DisplayTextBoxComboBox(txtCDBSE_F, cboSecSymbolCDBSE_F_FUTIRT);
                    }
                    else if (cboInsNameCDBSE_F.Text.Trim().ToUpper().Equals("FUTIRC") == true)
                    {
                        //Displays the required controls for Exchange CDBSE  and 
                        //Market type IRC futures.
                        DisplayTextBoxComboBox(txtCDBSE_F, cboSecSymbolCDBSE_F_FUTIRC);
                    }
                    else if (cboInsNameCDBSE_F.Text.Trim().ToUpper().Equals("SPREAD") == true)
                    {
                        //Displays the required controls for Exchange CDBSE  and 
                        //Market type SPREAD futures.
                        DisplayTextBoxComboBox(txtCDBSESpread, cboSecSymbolCDBSE_F_SPREAD);
                    }
                    // Unfocused changes stop after redisplaying, before anything is stored or
                    // fetched.
                    return;
                }
                else
                {
                    string symbolToSet = string.Empty;

                    // The flag ends up true whatever its earlier value.
                    if (!this._isLookUpObjectChanged)
                    {
                        this._isLookUpObjectChanged = true;
                    }

                    // Unlike MCXSX_F, this futures handler records the sender and stores the
                    // instrument name before handling the symbol.
                    this._controlName = ((Control)sender).Name;

                    SetStructureData("cboInsNameCDBSE_F", cboInsNameCDBSE_F.Text.Trim().ToUpper());

                    // Each branch hides the other four symbol combos and then works with its own.
                    // All five share cboExpDateCDBSE_F.
                    if (cboInsNameCDBSE_F.Text.Trim().ToUpper().Equals("FUTCUR") == true)
                    {
                        //Displays the required controls for Exchange CDBSE and 
                        //Market type Currency futures.
                        this.cboSecSymbolCDBSE_F_FUTIRD.Visible = false;
                        this.cboSecSymbolCDBSE_F_SPREAD.Visible = false;
                        this.cboSecSymbolCDBSE_F_FUTIRT.Visible = false;
                        this.cboSecSymbolCDBSE_F_FUTIRC.Visible = false;
                        DisplayTextBoxComboBox(txtCDBSE_F, cboSecSymbolCDBSE_F_FUTSTK);

                        // Selects the first FUTSTK symbol when any exist; a null SelectedValue
                        // becomes an empty string.
                        if (this.cboSecSymbolCDBSE_F_FUTSTK.Items.Count > 0)
                        {
                            this.cboSecSymbolCDBSE_F_FUTSTK.SelectedItem = this.cboSecSymbolCDBSE_F_FUTSTK.Items[0];
                            symbolToSet = System.Convert.ToString(this.cboSecSymbolCDBSE_F_FUTSTK.SelectedValue);
                        }
                        else
                        {
                            this.cboSecSymbolCDBSE_F_FUTSTK.Text = string.Empty;

                            // Back-to-front removal empties the shared expiry list when the list
                            // of FUTCUR symbols is empty.
                            for (int index = (this.cboExpDateCDBSE_F.Items.Count - 1); index >= 0; index--)
                            {
                                this.cboExpDateCDBSE_F.Items.RemoveAt(index);
                            }
                            this.cboExpDateCDBSE_F.Text = string.Empty;
                        }

                        // The key stored for FUTCUR is the FUTSTK combo's name.
                        this._controlName = "cboSecSymbolCDBSE_F_FUTSTK";

                        SetStructureData("cboSecSymbolCDBSE_F_FUTSTK", symbolToSet);
                    }
                    else if (cboInsNameCDBSE_F.Text.Trim().ToUpper().Equals("FUTIRD") == true)
                    {
                        //Displays the required controls for Exchange CDBSE and 
                        //Market type IRD futures.
                        this.cboSecSymbolCDBSE_F_FUTSTK.Visible = false;
                        this.cboSecSymbolCDBSE_F_SPREAD.Visible = false;
                        this.cboSecSymbolCDBSE_F_FUTIRT.Visible = false;
                        this.cboSecSymbolCDBSE_F_FUTIRC.Visible = false;
                        DisplayTextBoxComboBox(txtCDBSE_F, cboSecSymbolCDBSE_F_FUTIRD);

                        // Same first-item rule for FUTIRD symbols.
                        if (this.cboSecSymbolCDBSE_F_FUTIRD.Items.Count > 0)
                        {
                            this.cboSecSymbolCDBSE_F_FUTIRD.SelectedItem = this.cboSecSymbolCDBSE_F_FUTIRD.Items[0];
                            symbolToSet = System.Convert.ToString(this.cboSecSymbolCDBSE_F_FUTIRD.SelectedValue);
                        }
                        else
                        {
                            this.cboSecSymbolCDBSE_F_FUTIRD.Text = string.Empty;

                            // Empties the expiry list when no FUTIRD symbols are loaded.
                            for (int index = (this.cboExpDateCDBSE_F.Items.Count - 1); index >= 0; index--)
                            {
                                this.cboExpDateCDBSE_F.Items.RemoveAt(index);
                            }
                            this.cboExpDateCDBSE_F.Text = string.Empty;
                        }

                        this._controlName = "cboSecSymbolCDBSE_F_FUTIRD";

                        SetStructureData("cboSecSymbolCDBSE_F_FUTIRD", symbolToSet);
                    }
                    else if (cboInsNameCDBSE_F.Text.Trim().ToUpper().Equals("FUTIRT") == true)
                    {
                        //Displays the required controls for Exchange CDBSE and 
                        //Market type IRT futures.
                        this.cboSecSymbolCDBSE_F_FUTSTK.Visible = false;
                        this.cboSecSymbolCDBSE_F_SPREAD.Visible = false;
                        this.cboSecSymbolCDBSE_F_FUTIRD.Visible = false;
                        this.cboSecSymbolCDBSE_F_FUTIRC.Visible = false;
                        DisplayTextBoxComboBox(txtCDBSE_F, cboSecSymbolCDBSE_F_FUTIRT);

                        // Same first-item rule for FUTIRT symbols.
                        if (this.cboSecSymbolCDBSE_F_FUTIRT.Items.Count > 0)
                        {
                            this.cboSecSymbolCDBSE_F_FUTIRT.SelectedItem = this.cboSecSymbolCDBSE_F_FUTIRT.Items[0];
                            symbolToSet = System.Convert.ToString(this.cboSecSymbolCDBSE_F_FUTIRT.SelectedValue);
                        }
                        else
                        {
                            this.cboSecSymbolCDBSE_F_FUTIRT.Text = string.Empty;

                            // Empties the expiry list when no FUTIRT symbols are loaded.
                            for (int index = (this.cboExpDateCDBSE_F.Items.Count - 1); index >= 0; index--)
                            {
                                this.cboExpDateCDBSE_F.Items.RemoveAt(index);
                            }
                            this.cboExpDateCDBSE_F.Text = string.Empty;
                        }

                        this._controlName = "cboSecSymbolCDBSE_F_FUTIRT";

                        SetStructureData("cboSecSymbolCDBSE_F_FUTIRT", symbolToSet);
                    }
                    else if (cboInsNameCDBSE_F.Text.Trim().ToUpper().Equals("SPREAD") == true)
                    {
                        //Displays the required controls for Exchange CDBSE and 
                        //Market type SPREAD futures.
                        this.cboSecSymbolCDBSE_F_FUTSTK.Visible = false;
                        this.cboSecSymbolCDBSE_F_FUTIRD.Visible = false;
                        this.cboSecSymbolCDBSE_F_FUTIRT.Visible = false;
                        this.cboSecSymbolCDBSE_F_FUTIRC.Visible = false;
                        // The SPREAD symbol combo is displayed with the spread text box rather
                        // than txtCDBSE_F.
                        DisplayTextBoxComboBox(txtCDBSESpread, cboSecSymbolCDBSE_F_SPREAD);

                        if (this.cboSecSymbolCDBSE_F_SPREAD.Items.Count > 0)
                        {
                            this.cboSecSymbolCDBSE_F_SPREAD.SelectedItem = this.cboSecSymbolCDBSE_F_SPREAD.Items[0];
                            symbolToSet = System.Convert.ToString(this.cboSecSymbolCDBSE_F_SPREAD.SelectedValue);
                        }
                        else
                        {
                            this.cboSecSymbolCDBSE_F_SPREAD.Text = string.Empty;

                            // Empties the expiry list when no SPREAD symbols are loaded.
                            for (int index = (this.cboExpDateCDBSE_F.Items.Count - 1); index >= 0; index--)
                            {
                                this.cboExpDateCDBSE_F.Items.RemoveAt(index);
                            }
                            this.cboExpDateCDBSE_F.Text = string.Empty;
                        }

                        this._controlName = "cboSecSymbolCDBSE_F_SPREAD";

                        SetStructureData("cboSecSymbolCDBSE_F_SPREAD", symbolToSet);
                    }
                    else if (cboInsNameCDBSE_F.Text.Trim().ToUpper().Equals("FUTIRC") == true)
                    {
                        //Displays the required controls for Exchange CDBSE and 
                        //Market type IRC futures.
                        this.cboSecSymbolCDBSE_F_FUTSTK.Visible = false;
                        this.cboSecSymbolCDBSE_F_FUTIRD.Visible = false;
                        this.cboSecSymbolCDBSE_F_FUTIRT.Visible = false;
                        DisplayTextBoxComboBox(txtCDBSE_F, cboSecSymbolCDBSE_F_FUTIRC);
                        // In this branch the SPREAD combo is hidden after FUTIRC has been
                        // displayed.
                        this.cboSecSymbolCDBSE_F_SPREAD.Visible = false;

                        if (this.cboSecSymbolCDBSE_F_FUTIRC.Items.Count > 0)
                        {
                            this.cboSecSymbolCDBSE_F_FUTIRC.SelectedItem = this.cboSecSymbolCDBSE_F_FUTIRC.Items[0];
                            symbolToSet = System.Convert.ToString(this.cboSecSymbolCDBSE_F_FUTIRC.SelectedValue);
                        }
                        else
                        {
                            this.cboSecSymbolCDBSE_F_FUTIRC.Text = string.Empty;

                            // Empties the expiry list when no FUTIRC symbols are loaded.
                            for (int index = (this.cboExpDateCDBSE_F.Items.Count - 1); index >= 0; index--)
                            {
                                this.cboExpDateCDBSE_F.Items.RemoveAt(index);
                            }
                            this.cboExpDateCDBSE_F.Text = string.Empty;
                        }

                        this._controlName = "cboSecSymbolCDBSE_F_FUTIRC";

                        SetStructureData("cboSecSymbolCDBSE_F_FUTIRC", symbolToSet);
                    }
                }

                // Like the MCXSX futures handler, this one marks the data as not valid and sets no
                // instrumentType before fetching.
                _data.isValidData = false;

                // The fetch runs without resetting any type combo afterwards.
                FetchData(null, false);
            }
        }

        #endregion Private Methods
    }
}
