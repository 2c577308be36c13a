/*
 * Handles a change of instrument name in the CDBSE spread combo box. When the user makes the
 * change, it records the name and resets the symbol combo. For exchange CDBSE with instrument type
 * S, it also reloads the symbols from the scrip master, sorted by short name. It then records the
 * first symbol, marks the structure data valid and fetches data. When the combo lacks focus, only
 * the display is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaDor.DAL;

namespace EltaDor.UI.CustomControls
{
    public partial class SecurityToolBar : UserControl
    {
        private void cboInsNameCDBSE_S_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the toolbar is being cleared, selection changes are ignored, so a reset never
            // starts a lookup or fetch.
            if (this._isToolBarCleared)
                return;
            // Without focus, only the text box and symbol combo display is refreshed, with no
            // lookup, structure update or fetch.
            if (!this.cboInsNameCDBSE_S.Focused)
            {
                this.DisplayTextBoxComboBox(this.txtCDBSESpread, this.cboSecSymbolCDBSE_S_USDCUR);
            }
            else
            {
                string firstSymbol = string.Empty;
                if (!this._isLookUpObjectChanged)
                    this._isLookUpObjectChanged = true;
                this._controlName = ((Control)sender).Name;
                this.SetStructureData("cboInsNameCDBSE_S", this.cboInsNameCDBSE_S.Text.Trim().ToUpper());
                this.DisplayTextBoxComboBox(this.txtCDBSESpread, this.cboSecSymbolCDBSE_S_USDCUR);

                if (this.cboSecSymbolCDBSE_S_USDCUR.Items.Count > 0)
                {
                    this.cboSecSymbolCDBSE_S_USDCUR.SelectedItem = this.cboSecSymbolCDBSE_S_USDCUR.Items[0];
                    // The reload below replaces this with the first symbol of the new instrument's
                    // list.
                    firstSymbol = Convert.ToString(this.cboSecSymbolCDBSE_S_USDCUR.SelectedValue);
                }
                else
                    this.cboSecSymbolCDBSE_S_USDCUR.Text = string.Empty;

                string selectedExchange = Convert.ToString(this.cboExchange.SelectedItem);
                // The symbol list is reloaded only for this exchange and instrument type pair;
                // otherwise the first existing item's value stays as the symbol.
                if (!string.IsNullOrEmpty(selectedExchange) && selectedExchange.Equals("CDBSE") && Convert.ToString(this.cboInsTyp.SelectedItem).Equals("S"))
                {
                    try
                    {
                        using (SecurityMasterDAL securityMasterDal = new SecurityMasterDAL())
                        {
                            // Doubling single quotes keeps a name with an apostrophe inside the
                            // quoted literal, so O'X is sent as O''X.
                            List<string> dataSource = securityMasterDal.GetDataSource("DISTINCT ShortName", "CDBSEScripMaster", "WHERE InstrumentName='" + Convert.ToString(this.cboInsNameCDBSE_S.SelectedValue).Replace("'", "''") + "' ORDER BY ShortName ASC");
                            if (dataSource != null)
                            {
                                this.cboSecSymbolCDBSE_S_USDCUR.DataSource = dataSource;
                                this.cboSecSymbolCDBSE_S_USDCUR.Text = string.Empty;
                                // The symbol comes from the list itself, since the combo's text
                                // was just cleared; an empty list gives an empty symbol.
                                firstSymbol = dataSource.Count > 0 ? dataSource[0] : string.Empty;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                this._controlName = "cboSecSymbolCDBSE_S_USDCUR";
                // The instrument is recorded before the symbol, so both are in the structure data
                // when the fetch runs.
                this.SetStructureData("cboSecSymbolCDBSE_S_USDCUR", firstSymbol);
                this._data.instrumentType = this.cboInsTyp.Text.ToUpper();
                this._data.isValidData = true;
                this.FetchData(null, false);
            }
        }
    }
}
