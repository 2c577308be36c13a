/*
 * The partial SecurityToolBar control reacts to changes of the COMNSE instrument-name combo box by
 * switching which symbol, expiry, strike and option-type pickers are visible, and by refreshing
 * the toolbar's shared selection data. The handler exits at once while _isToolBarCleared is set.
 * When the combo box lacks focus it only rearranges the layout. When it has focus it stores the
 * instrument in _data through SetStructureData, preselects the first symbol of the chosen type,
 * and for INDEX loads trading indices through SecuritiesDAL. It then marks _data valid and calls
 * FetchData with _suppressValidation raised around that call.
 */
namespace EltaDor.UI.CustomControls
{
    #region USING DIRECTIVES
    using System;
    using System.Data;
    using System.Resources;
    using System.Windows.Forms;
    using EltaDor.DAL;
    #endregion

    /// <summary>
    /// Custom control for symbol search.
    /// </summary>
    public partial class SecurityToolBar : UserControl
    {
        #region INITIALIZATION

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Managed resource to dispose if true.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer may create no components container, so the null check prevents a
            // NullReferenceException, and managed cleanup runs only when disposing is true.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // The base call runs on every path so the UserControl still releases its own resources
            // after the components container is handled.
            base.Dispose(disposing);
        }

        #endregion

        #region EVENTHANDLER

        /// <summary>
        /// Event handler to maintain the instrument name and based on the 
        /// instrumentname get other parameter values (expiry date/option type/
        /// strikeprice) for the respective instrument symbol.
        /// </summary>
        /// <param name="sender">Control which has raised the event.</param>
        /// <param name="e">Arguments sent alongwith event.</param>
        private void cboInsNameCOMNSE_SelectedIndexChanged(object sender, EventArgs e)
        {

            // While the toolbar is being cleared this event can fire as the combo box is reset;
            // returning here keeps the reset from repopulating _data or triggering a fetch.
            if (_isToolBarCleared)
                return;

            // Without focus the change was made by code rather than the user, so this branch only
            // adjusts which controls are shown; the return at its end leaves _data untouched and
            // skips FetchData.
            if (cboInsNameCOMNSE.Focused == false)
            {
                // Every branch test trims and upper-cases the text, so " future " matches FUTURE;
                // text matching none of the four values leaves the layout unchanged.
                if (cboInsNameCOMNSE.Text.Trim().ToUpper().Equals("FUTURE"))
                {
                    // FUTURE needs only a symbol and the futures expiry list, so all
                    // option-specific pickers and the COM symbol combo are hidden.
                    this.DisplayTextBoxComboBox(txtCOMNSEFUTSymbol, cboSymbolCOMNSE_FUTCOM);
                    this.cboExpDateCOMNSE.Visible = true;
                    this.cboSymbolCOMNSE_COM.Visible = false;
                    this.cboCOMNSEOptionSymbol.Visible = false;
                    this.cboCOMNSEOptionExpiryDate.Visible = false;
                    this.cboCOMNSE_StrikePrice.Visible = false;
                    this.cboCOMNSEOptionType.Visible = false;
                }
                else if (cboInsNameCOMNSE.Text.Trim().ToUpper().Equals("OPTION"))
                {
                    // OPTION shows its own expiry, strike and option-type pickers and hides the
                    // futures expiry plus the COM and futures symbol combos.
                    this.DisplayTextBoxComboBox(txtCOMNSEOptionSymbol, cboCOMNSEOptionSymbol);
                    this.cboCOMNSEOptionExpiryDate.Visible = true;
                    this.cboCOMNSE_StrikePrice.Visible = true;
                    this.cboCOMNSEOptionType.Visible = true;

                    this.cboExpDateCOMNSE.Visible = false;
                    this.cboSymbolCOMNSE_COM.Visible = false;
                    this.cboSymbolCOMNSE_FUTCOM.Visible = false;
                }
                else if (cboInsNameCOMNSE.Text.Trim().ToUpper().Equals("COM"))
                {
                    // COM is a plain symbol with no expiry, strike or option type, so every other
                    // picker is hidden.
                    this.DisplayTextBoxComboBox(txtSymbolCOMNSE_COM, cboSymbolCOMNSE_COM);
                    this.cboSymbolCOMNSE_FUTCOM.Visible = false;
                    this.cboExpDateCOMNSE.Visible = false;
                    this.cboCOMNSEOptionSymbol.Visible = false;
                    this.cboCOMNSEOptionExpiryDate.Visible = false;
                    this.cboCOMNSE_StrikePrice.Visible = false;
                    this.cboCOMNSEOptionType.Visible = false;
                }
                else if (cboInsNameCOMNSE.Text.Trim().ToUpper().Equals("INDEX"))
                {
                    // Besides being hidden, the symbol text boxes and option pickers are pushed
                    // back in z-order so they cannot sit on top of the index pair shown below.
                    txtCOMNSEFUTSymbol.SendToBack();
                    txtSymbolCOMNSE_COM.SendToBack();
                    txtCOMNSEOptionSymbol.SendToBack();
                    cboCOMNSEOptionSymbol.SendToBack();
                    cboCOMNSEOptionExpiryDate.SendToBack();
                    cboCOMNSE_StrikePrice.SendToBack();
                    cboCOMNSEOptionType.SendToBack();

                
                     this.cboSymbolCOMNSE_COM.Visible = false;
                     this.cboSymbolCOMNSE_FUTCOM.Visible = false;
                     this.cboExpDateCOMNSE.Visible = false;
                     this.cboCOMNSEOptionSymbol.Visible = false;
                     this.cboCOMNSEOptionExpiryDate.Visible = false;
                     this.cboCOMNSE_StrikePrice.Visible = false;
                     this.cboCOMNSEOptionType.Visible = false;
                     this.DisplayTextBoxComboBox(txtMCXIndex, cboComIndex);
                }
                return;
            }
            else
            {
                // Both index combos are hidden up front; only the INDEX branch below passes
                // cboComIndex to DisplayTextBoxComboBox again.
                cboIndexSymbol.Visible = false;
                cboComIndex.Visible = false;

                // Stays empty when the chosen symbol list has no items, so SetStructureData then
                // receives an empty symbol.
                string indexSymbol = string.Empty;

                // If _data already holds this series with a non-blank symbol, the selection is
                // current and the handler stops without refetching; this comparison uses the
                // untrimmed text and is case-sensitive, unlike the branch tests.
                if (_data.instrumentName != null && _data.series.Equals(cboInsNameCOMNSE.Text.ToString()) &&
                    _data.symbol != null && _data.symbol.Trim().Length > 0)
                    return;

                // _controlName first names the sender for the instrument update, then each symbol
                // branch reassigns it to the symbol combo's name before its own SetStructureData
                // call.
                _controlName = ((Control)sender).Name;
                this.SetStructureData("cboInsNameCOMNSE", cboInsNameCOMNSE.Text.Trim().ToUpper());

                if (cboInsNameCOMNSE.Text.Trim().ToUpper().Equals("FUTURE"))
                {
                    this.DisplayTextBoxComboBox(txtCOMNSEFUTSymbol, cboSymbolCOMNSE_FUTCOM);
                    this.cboExpDateCOMNSE.Visible = true;
                    this.cboSymbolCOMNSE_COM.Visible = false;
                    this.cboCOMNSEOptionSymbol.Visible = false;
                    this.cboCOMNSEOptionExpiryDate.Visible = false;
                    this.cboCOMNSE_StrikePrice.Visible = false;
                    this.cboCOMNSEOptionType.Visible = false;
                    // With items present, the first is selected and its SelectedValue becomes the
                    // symbol, and then the visible text is blanked; for a first value "ABC" this
                    // stores "ABC" while the box looks empty.
                    if (cboSymbolCOMNSE_FUTCOM.Items.Count > 0)
                    {
                        cboSymbolCOMNSE_FUTCOM.SelectedItem = cboSymbolCOMNSE_FUTCOM.Items[0];
                        indexSymbol = Convert.ToString(cboSymbolCOMNSE_FUTCOM.SelectedValue);
                        cboSymbolCOMNSE_FUTCOM.Text = string.Empty;
                    }
                    else
                    {
                        cboSymbolCOMNSE_FUTCOM.Text = string.Empty;
                        // Removing from the last index down keeps the remaining indices stable
                        // during RemoveAt, so the stale expiry dates of the previous symbol are
                        // all cleared.
                        for (int j = cboExpDateCOMNSE.Items.Count - 1; j >= 0; j--)
                        {
                            cboExpDateCOMNSE.Items.RemoveAt(j);
                        }
                        cboExpDateCOMNSE.Text = string.Empty;
                    }
                    _controlName = "cboSymbolCOMNSE_FUTCOM";
                    this.SetStructureData("cboSymbolCOMNSE_FUTCOM", indexSymbol);
                }
                else if (cboInsNameCOMNSE.Text.Trim().ToUpper().Equals("OPTION"))
                {
                    this.DisplayTextBoxComboBox(txtCOMNSEOptionSymbol, cboCOMNSEOptionSymbol);
                    this.cboCOMNSEOptionExpiryDate.Visible = true;
                    this.cboCOMNSE_StrikePrice.Visible = true;
                    this.cboCOMNSEOptionType.Visible = true;

                    this.cboExpDateCOMNSE.Visible = false;
                    this.cboSymbolCOMNSE_COM.Visible = false;
                    this.cboSymbolCOMNSE_FUTCOM.Visible = false;
                    // Same pattern as the futures branch, but the option expiry list is the one
                    // cleared when no option symbols exist.
                    if (cboCOMNSEOptionSymbol.Items.Count > 0)
                    {
                        cboCOMNSEOptionSymbol.SelectedItem = cboCOMNSEOptionSymbol.Items[0];
                        indexSymbol = Convert.ToString(cboCOMNSEOptionSymbol.SelectedValue);
                        cboCOMNSEOptionSymbol.Text = string.Empty;
                    }
                    else
                    {
                        cboCOMNSEOptionSymbol.Text = string.Empty;
                        for (int j = cboCOMNSEOptionExpiryDate.Items.Count - 1; j >= 0; j--)
                        {
                            cboCOMNSEOptionExpiryDate.Items.RemoveAt(j);
                        }
                        cboCOMNSEOptionExpiryDate.Text = string.Empty;
                    }
                    _controlName = "cboCOMNSEOptionSymbol";
                    this.SetStructureData("cboCOMNSEOptionSymbol", indexSymbol);
                }
                else if (cboInsNameCOMNSE.Text.Trim().ToUpper().Equals("COM"))
                {
                    this.DisplayTextBoxComboBox(txtSymbolCOMNSE_COM, cboSymbolCOMNSE_COM);
                    this.cboSymbolCOMNSE_FUTCOM.Visible = false;
                    this.cboExpDateCOMNSE.Visible = false;
                    this.cboCOMNSEOptionSymbol.Visible = false;
                    this.cboCOMNSEOptionExpiryDate.Visible = false;
                    this.cboCOMNSE_StrikePrice.Visible = false;
                    this.cboCOMNSEOptionType.Visible = false;

                    // Unlike the FUTURE and OPTION branches, the preselected COM symbol keeps its
                    // visible text.
                    if ((cboSymbolCOMNSE_COM.Items.Count) > 0)
                    {
                        cboSymbolCOMNSE_COM.SelectedItem = cboSymbolCOMNSE_COM.Items[0];
                        indexSymbol = Convert.ToString(cboSymbolCOMNSE_COM.SelectedValue);
                    }
                    else
                    {
                        cboSymbolCOMNSE_COM.Text = string.Empty;
                    }
                    _controlName = "cboSymbolCOMNSE_COM";
                    this.SetStructureData("cboSymbolCOMNSE_COM", indexSymbol);
                }
                else if (cboInsNameCOMNSE.Text.Trim().ToUpper().Equals("INDEX"))
                {
                    txtCOMNSEFUTSymbol.SendToBack();
                    txtSymbolCOMNSE_COM.SendToBack();
                    txtCOMNSEOptionSymbol.SendToBack();
                    cboCOMNSEOptionSymbol.SendToBack();
                    cboCOMNSEOptionExpiryDate.SendToBack();
                    cboCOMNSE_StrikePrice.SendToBack();
                    cboCOMNSEOptionType.SendToBack();

                
                     this.cboSymbolCOMNSE_COM.Visible = false;
                     this.cboSymbolCOMNSE_FUTCOM.Visible = false;
                     this.cboExpDateCOMNSE.Visible = false;
                     this.cboCOMNSEOptionSymbol.Visible = false;
                     this.cboCOMNSEOptionExpiryDate.Visible = false;
                     this.cboCOMNSE_StrikePrice.Visible = false;
                     this.cboCOMNSEOptionType.Visible = false;
                     this.DisplayTextBoxComboBox(txtMCXIndex, cboComIndex);
                     // The INDEX branch stores nothing through SetStructureData; it only rebinds
                     // the index list for the current exchange.
                     DataTable dt = null;
                     try
                     {
                         // Unbinding first ensures that the indices of a previous exchange do not
                         // remain when the query below returns no rows or fails.
                         cboComIndex.DataSource = null;
                         cboComIndex.Text = string.Empty;
                         using (SecuritiesDAL dalCom = new SecuritiesDAL())
                         {
                             // Single quotes in the exchange text are doubled so it stays inside
                             // the SQL string literal; an exchange typed as O'X is sent as O''X,
                             // and the query returns distinct TradingIndex values in ascending
                             // order.
                             dt = dalCom.GetIndexDetail("select distinct TradingIndex from indexmapping where Exchange='" + cboExchange.Text.Replace("'", "''") + "' Order by TradingIndex Asc");
                             if (dt != null)
                             {
                                 if (dt.Rows.Count > 0)
                                 {
                                     // Both members name the single column the query returns; the
                                     // table is bound only when it has at least one row.
                                     cboComIndex.ValueMember = "TradingIndex";
                                     cboComIndex.DisplayMember = "TradingIndex";
                                     cboComIndex.DataSource = dt;
                                 }
                             }
                         }
                     }
                     catch (Exception ex)
                     {
                         // On a data-access failure the message is shown and the handler returns
                         // before the validity flags are set and before FetchData runs.
                         MessageBox.Show(ex.Message);
                         return;
                     }
                }
            }

            // These flags are set only after a user-driven change has passed the early returns
            // above.
            _data.isValidInstrumentType = true;
            _data.isValidExchange = true;
            _data.isValidData = true;

            // Validation is suppressed just for this FetchData call and re-enabled right after it,
            // so later calls validate normally.
            this._suppressValidation = true;
            FetchData(null, false);
            this._suppressValidation = false;
        }

        #endregion
    }
}
