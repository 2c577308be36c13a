/*
 * Reacts to a change of the NCDEX instrument-type combo box by showing the symbol, expiry and
 * option controls that belong to the chosen type (FUTCOM, FUTIDX, OPTFUT, COMDTY, SPREAD or INDEX)
 * and hiding the others. When the combo does not have focus, the handler only switches that layout
 * and returns. When it has focus, the handler first skips work already reflected in _data.
 * Otherwise it records the type and a first symbol through SetStructureData, and for INDEX it
 * loads index names through SecuritiesDAL. It then marks _data valid and calls FetchData with
 * _suppressValidation raised around the call, sharing _isToolBarCleared, _data, _controlName and
 * _suppressValidation with the rest of the partial class.
 */
using System;
using System.Data;
using System.Web;
using System.Windows.Forms;

using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Utility;
using EltaDor.UI.Utility;
using EltaDor.TradeAPI;

using EltaDor.DAL;

using EltaDor.UI.CustomControls;

namespace EltaDor.UI.CustomControls
{
    public partial class SecurityToolBar : UserControl
    {
        /// <summary>
        /// Each test below trims and upper-cases the combo text, so " futcom" selects the FUTCOM
        /// branch, while text matching no type changes nothing.
        /// </summary>
        private void cboInsNameNCDEX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While _isToolBarCleared is true, the handler leaves every control and _data
            // untouched.
            if (_isToolBarCleared == true)
                return;

            // An unfocused combo means the index changed without the user on this control, so only
            // visibility is adjusted here and no data is stored or fetched.
            if (this.cboInsNameNCDEX.Focused == false)
            {
                if (this.cboInsNameNCDEX.Text.Trim().ToUpper().Equals("FUTCOM"))
                {
                    // FUTCOM and FUTIDX both hand txtNCDEXFUTSymbol to DisplayTextBoxComboBox,
                    // each with its own symbol combo, and both keep the shared futures expiry
                    // combo visible.
                    DisplayTextBoxComboBox(this.txtNCDEXFUTSymbol, this.cboSecSymbolNCDEX_FUTCOM);
                    this.cboExpDateNCDEX_FUTCOM.Visible = true;
                    this.cboSecSymbolNCDEX_COMDT.Visible = false;
                    this.cboSecSymbolNCDEX_SPREAD.Visible = false;
                    this.cboNCDEXOptionSymbol.Visible = false;
                    this.cboNCDEXOptionExpDate.Visible = false;
                    this.cboNCDEXOptionStrikePrice.Visible = false;
                    this.cboNCDEXOptionType.Visible = false;
                    this.cboNCDEXFUTIDXSymbol.Visible = false;
                }
                else if (this.cboInsNameNCDEX.Text.Trim().ToUpper().Equals("FUTIDX"))
                {
                    DisplayTextBoxComboBox(this.txtNCDEXFUTSymbol, this.cboNCDEXFUTIDXSymbol);
                    this.cboExpDateNCDEX_FUTCOM.Visible = true;
                    this.cboSecSymbolNCDEX_COMDT.Visible = false;
                    this.cboSecSymbolNCDEX_SPREAD.Visible = false;
                    this.cboNCDEXOptionSymbol.Visible = false;
                    this.cboNCDEXOptionExpDate.Visible = false;
                    this.cboNCDEXOptionStrikePrice.Visible = false;
                    this.cboNCDEXOptionType.Visible = false;
                    this.cboSecSymbolNCDEX_FUTCOM.Visible = false;
                }
                else if (this.cboInsNameNCDEX.Text.Trim().ToUpper().Equals("OPTFUT"))
                {
                    // OPTFUT is the only type that shows the option expiry, strike and type
                    // combos, and it also leaves the futures expiry combo visible.
                    DisplayTextBoxComboBox(this.txtNCDEXOptionSymbol, this.cboNCDEXOptionSymbol);
                    this.cboNCDEXOptionExpDate.Visible = true;
                    this.cboNCDEXOptionStrikePrice.Visible = true;
                    this.cboNCDEXOptionType.Visible = true;
                    this.cboExpDateNCDEX_FUTCOM.Visible = true;
                    this.cboSecSymbolNCDEX_COMDT.Visible = false;
                    this.cboSecSymbolNCDEX_SPREAD.Visible = false;
                    this.cboNCDEXFUTIDXSymbol.Visible = false;
                }
                else if (this.cboInsNameNCDEX.Text.Trim().ToUpper().Equals("COMDTY"))
                {
                    // COMDTY hides every expiry combo, since it uses a single symbol combo only.
                    DisplayTextBoxComboBox(this.txtNCDEXCOMSymbol, this.cboSecSymbolNCDEX_COMDT);
                    this.cboSecSymbolNCDEX_FUTCOM.Visible = false;
                    this.cboExpDateNCDEX_FUTCOM.Visible = false;
                    this.cboSecSymbolNCDEX_SPREAD.Visible = false;
                    this.cboNCDEXOptionSymbol.Visible = false;
                    this.cboNCDEXOptionExpDate.Visible = false;
                    this.cboNCDEXOptionStrikePrice.Visible = false;
                    this.cboNCDEXOptionType.Visible = false;
                    this.cboNCDEXFUTIDXSymbol.Visible = false;
                }
                else if (this.cboInsNameNCDEX.Text.Trim().ToUpper().Equals("SPREAD"))
                {
                    // Both text boxes are pushed to the back of the z-order, so they sit beneath
                    // the controls brought up for the spread.
                    this.txtNCDEXCOMSymbol.SendToBack();
                    this.txtNCDEXFUTSymbol.SendToBack();
                    DisplayTextBoxComboBox(this.txtNCDEXSpread, this.cboSecSymbolNCDEX_SPREAD);
                    this.cboExpDateNCDEX_FUTCOM.Visible = true;
                    this.cboSecSymbolNCDEX_COMDT.Visible = false;
                    this.cboSecSymbolNCDEX_FUTCOM.Visible = false;
                    this.cboNCDEXOptionSymbol.Visible = false;
                    this.cboNCDEXOptionExpDate.Visible = false;
                    this.cboNCDEXOptionStrikePrice.Visible = false;
                    this.cboNCDEXOptionType.Visible = false;
                    this.cboNCDEXFUTIDXSymbol.Visible = false;
                }
                else if (this.cboInsNameNCDEX.Text.Trim().ToUpper().Equals("INDEX"))
                {
                    // INDEX hides every NCDEX symbol and expiry combo before handing its own text
                    // box and cboComIndex to DisplayTextBoxComboBox.
                    this.txtNCDEXCOMSymbol.SendToBack();
                    this.txtNCDEXFUTSymbol.SendToBack();
                    this.cboSecSymbolNCDEX_COMDT.Visible = false;
                    this.cboSecSymbolNCDEX_FUTCOM.Visible = false;
                    this.cboExpDateNCDEX_FUTCOM.Visible = false;
                    this.cboSecSymbolNCDEX_SPREAD.Visible = false;
                    this.cboNCDEXOptionSymbol.Visible = false;
                    this.cboNCDEXOptionExpDate.Visible = false;
                    this.cboNCDEXOptionStrikePrice.Visible = false;
                    this.cboNCDEXOptionType.Visible = false;
                    this.cboNCDEXFUTIDXSymbol.Visible = false;
                    DisplayTextBoxComboBox(this.txtNCDEXIndex, this.cboComIndex);
                }
                // The unfocused path ends here, so none of the storing, loading or fetching below
                // runs for it.
                return;
            }

            // Both index combos are hidden up front; only the INDEX branch hands cboComIndex to
            // DisplayTextBoxComboBox again.
            this.cboIndexSymbol.Visible = false;
            this.cboComIndex.Visible = false;

            // Stays empty when the chosen list has no items, and always for SPREAD, so an empty
            // symbol is then recorded.
            string strsymbolCode = string.Empty;
            // With instrumentName "FUTCOM", a non-blank symbol and combo text "FUTCOM", the
            // handler returns at once; unlike the later tests, this one compares the raw,
            // untrimmed text with exact case.
            if (this._data.instrumentName != null && this._data.instrumentName.Equals(this.cboInsNameNCDEX.Text) && this._data.symbol != null && this._data.symbol.Trim().Length > 0)
            {
                return;
            }

            // _controlName is set to the sender's name before the first SetStructureData call and
            // reassigned to the symbol combo's name before the second, so each call runs with the
            // matching name in _controlName.
            this._controlName = ((Control)sender).Name;
            SetStructureData("cboInsNameNCDEX", this.cboInsNameNCDEX.Text.Trim().ToUpper());

            if (this.cboInsNameNCDEX.Text.Trim().ToUpper().Equals("FUTCOM"))
            {
                DisplayTextBoxComboBox(this.txtNCDEXFUTSymbol, this.cboSecSymbolNCDEX_FUTCOM);
                this.cboExpDateNCDEX_FUTCOM.Visible = true;

                this.cboSecSymbolNCDEX_COMDT.Visible = false;
                this.cboSecSymbolNCDEX_SPREAD.Visible = false;

                this.cboNCDEXOptionSymbol.Visible = false;
                this.cboNCDEXOptionExpDate.Visible = false;
                this.cboNCDEXOptionStrikePrice.Visible = false;
                this.cboNCDEXOptionType.Visible = false;
                this.cboNCDEXFUTIDXSymbol.Visible = false;

                if (this.cboSecSymbolNCDEX_FUTCOM.Items.Count > 0)
                {
                    // The first listed symbol becomes the default; Convert.ToString turns a null
                    // SelectedValue into an empty string.
                    this.cboSecSymbolNCDEX_FUTCOM.SelectedItem = this.cboSecSymbolNCDEX_FUTCOM.Items[0];
                    strsymbolCode = Convert.ToString(this.cboSecSymbolNCDEX_FUTCOM.SelectedValue);
                }
                else
                {
                    this.cboSecSymbolNCDEX_FUTCOM.Text = string.Empty;
                    // Removal runs from the last index down so the remaining indices stay valid,
                    // e.g. three expiries are removed at 2, 1, then 0.
                    for (int index = this.cboExpDateNCDEX_FUTCOM.Items.Count - 1; index >= 0; index--)
                    {
                        this.cboExpDateNCDEX_FUTCOM.Items.RemoveAt(index);
                    }
                    // The displayed text is blanked as well, so no stale expiry remains shown once
                    // the list is empty.
                    this.cboExpDateNCDEX_FUTCOM.Text = string.Empty;
                }

                // The symbol combo's name is stored before SetStructureData records the chosen
                // symbol.
                this._controlName = "cboSecSymbolNCDEX_FUTCOM";

                SetStructureData("cboSecSymbolNCDEX_FUTCOM", strsymbolCode);
            }
            else if (this.cboInsNameNCDEX.Text.Trim().ToUpper().Equals("FUTIDX"))
            {
                DisplayTextBoxComboBox(this.txtNCDEXFUTSymbol, this.cboNCDEXFUTIDXSymbol);
                this.cboExpDateNCDEX_FUTCOM.Visible = true;

                this.cboSecSymbolNCDEX_COMDT.Visible = false;
                this.cboSecSymbolNCDEX_SPREAD.Visible = false;

                this.cboNCDEXOptionSymbol.Visible = false;
                this.cboNCDEXOptionExpDate.Visible = false;
                this.cboNCDEXOptionStrikePrice.Visible = false;
                this.cboNCDEXOptionType.Visible = false;

                this.cboSecSymbolNCDEX_FUTCOM.Visible = false;

                if (this.cboNCDEXFUTIDXSymbol.Items.Count > 0)
                {
                    this.cboNCDEXFUTIDXSymbol.SelectedItem = this.cboNCDEXFUTIDXSymbol.Items[0];
                    strsymbolCode = Convert.ToString(this.cboNCDEXFUTIDXSymbol.SelectedValue);
                }
                else
                {
                    // FUTIDX shares cboExpDateNCDEX_FUTCOM with FUTCOM, so an empty index-future
                    // list empties that same expiry list.
                    this.cboNCDEXFUTIDXSymbol.Text = string.Empty;
                    for (int index = this.cboExpDateNCDEX_FUTCOM.Items.Count - 1; index >= 0; index--)
                    {
                        this.cboExpDateNCDEX_FUTCOM.Items.RemoveAt(index);
                    }
                    this.cboExpDateNCDEX_FUTCOM.Text = string.Empty;
                }

                this._controlName = "cboNCDEXFUTIDXSymbol";

                SetStructureData("cboNCDEXFUTIDXSymbol", strsymbolCode);
            }
            else if (this.cboInsNameNCDEX.Text.Trim().ToUpper().Equals("OPTFUT"))
            {
                DisplayTextBoxComboBox(this.txtNCDEXOptionSymbol, this.cboNCDEXOptionSymbol);
                this.cboNCDEXOptionExpDate.Visible = true;
                this.cboNCDEXOptionStrikePrice.Visible = true;
                this.cboNCDEXOptionType.Visible = true;
                this.cboExpDateNCDEX_FUTCOM.Visible = true;

                this.cboSecSymbolNCDEX_COMDT.Visible = false;
                this.cboSecSymbolNCDEX_SPREAD.Visible = false;
                this.cboNCDEXFUTIDXSymbol.Visible = false;

                if (this.cboNCDEXOptionSymbol.Items.Count > 0)
                {
                    this.cboNCDEXOptionSymbol.SelectedItem = this.cboNCDEXOptionSymbol.Items[0];
                    strsymbolCode = Convert.ToString(this.cboNCDEXOptionSymbol.SelectedValue);
                    // The symbol value has already been captured, so the text is cleared after
                    // selecting the first option symbol.
                    this.cboNCDEXOptionSymbol.Text = string.Empty;
                }
                else
                {
                    this.cboNCDEXOptionSymbol.Text = string.Empty;
                    // OPTFUT empties its own option expiry list rather than the futures expiry
                    // combo.
                    for (int index = this.cboNCDEXOptionExpDate.Items.Count - 1; index >= 0; index--)
                    {
                        this.cboNCDEXOptionExpDate.Items.RemoveAt(index);
                    }
                    this.cboNCDEXOptionExpDate.Text = string.Empty;

                }
                this._controlName = "cboNCDEXOptionSymbol";

                SetStructureData("cboNCDEXOptionSymbol", strsymbolCode);
            }
            else if (this.cboInsNameNCDEX.Text.Trim().ToUpper().Equals("COMDTY"))
            {
                DisplayTextBoxComboBox(this.txtNCDEXCOMSymbol, this.cboSecSymbolNCDEX_COMDT);
                this.cboSecSymbolNCDEX_FUTCOM.Visible = false;
                this.cboExpDateNCDEX_FUTCOM.Visible = false;
                this.cboSecSymbolNCDEX_SPREAD.Visible = false;
                this.cboNCDEXOptionSymbol.Visible = false;
                this.cboNCDEXOptionExpDate.Visible = false;
                this.cboNCDEXOptionStrikePrice.Visible = false;
                this.cboNCDEXOptionType.Visible = false;
                this.cboNCDEXFUTIDXSymbol.Visible = false;
                // COMDTY has no expiry list, so an empty symbol list only blanks the symbol text.
                if (this.cboSecSymbolNCDEX_COMDT.Items.Count > 0)
                {
                    this.cboSecSymbolNCDEX_COMDT.SelectedItem = this.cboSecSymbolNCDEX_COMDT.Items[0];
                    strsymbolCode = Convert.ToString(this.cboSecSymbolNCDEX_COMDT.SelectedValue);
                }
                else
                {
                    this.cboSecSymbolNCDEX_COMDT.Text = string.Empty;
                }
                this._controlName = "cboSecSymbolNCDEX_COMDT";

                SetStructureData("cboSecSymbolNCDEX_COMDT", strsymbolCode);
            }
            else if (this.cboInsNameNCDEX.Text.Trim().ToUpper().Equals("SPREAD"))
            {
                this.txtNCDEXCOMSymbol.SendToBack();
                this.txtNCDEXFUTSymbol.SendToBack();
                DisplayTextBoxComboBox(this.txtNCDEXSpread, this.cboSecSymbolNCDEX_SPREAD);
                this.cboExpDateNCDEX_FUTCOM.Visible = true;

                this.cboSecSymbolNCDEX_COMDT.Visible = false;
                this.cboSecSymbolNCDEX_FUTCOM.Visible = false;
                this.cboNCDEXOptionSymbol.Visible = false;
                this.cboNCDEXOptionExpDate.Visible = false;
                this.cboNCDEXOptionStrikePrice.Visible = false;
                this.cboNCDEXOptionType.Visible = false;
                this.cboNCDEXFUTIDXSymbol.Visible = false;

                // SPREAD never preselects an item, so strsymbolCode stays empty here even when
                // spreads are listed.
                if (this.cboSecSymbolNCDEX_SPREAD.Items.Count <= 0)
                {
                    this.cboSecSymbolNCDEX_SPREAD.Text = string.Empty;

                    for (int index = this.cboExpDateNCDEX_FUTCOM.Items.Count - 1; index >= 0; index--)
                    {
                        this.cboExpDateNCDEX_FUTCOM.Items.RemoveAt(index);
                    }
                    this.cboExpDateNCDEX_FUTCOM.Text = string.Empty;
                }

                this._controlName = "cboSecSymbolNCDEX_SPREAD";

                // The spread combo's name and an empty symbol are recorded for SPREAD.
                SetStructureData("cboSecSymbolNCDEX_SPREAD", strsymbolCode);

            }
            else if (this.cboInsNameNCDEX.Text.Trim().ToUpper().Equals("INDEX"))
            {

                this.txtNCDEXCOMSymbol.SendToBack();
                this.txtNCDEXFUTSymbol.SendToBack();
                this.cboSecSymbolNCDEX_COMDT.Visible = false;
                this.cboSecSymbolNCDEX_FUTCOM.Visible = false;
                this.cboExpDateNCDEX_FUTCOM.Visible = false;
                this.cboSecSymbolNCDEX_SPREAD.Visible = false;
                this.cboNCDEXOptionSymbol.Visible = false;
                this.cboNCDEXOptionExpDate.Visible = false;
                this.cboNCDEXOptionStrikePrice.Visible = false;
                this.cboNCDEXOptionType.Visible = false;
                this.cboNCDEXFUTIDXSymbol.Visible = false;
                DisplayTextBoxComboBox(this.txtNCDEXIndex, this.cboComIndex);

                // The INDEX branch records no symbol through SetStructureData; it only reloads the
                // index list.
                DataTable dtableIndexSymbol = null;
                try
                {
                    // Unbinding first clears any earlier list, so the combo stays empty if the
                    // query yields nothing or throws.
                    this.cboComIndex.DataSource = null;
                    this.cboComIndex.Text = string.Empty;
                    using (SecuritiesDAL securitiesDAL = new SecuritiesDAL())
                    {
                        // Null exchange text becomes empty, and each single quote is doubled so
                        // the name stays inside the SQL literal, e.g. A'B becomes A''B.
                        string exchange = (this.cboExchange.Text ?? string.Empty).Replace("'", "''");
                        // The query returns each TradingIndex mapped to the exchange once, in
                        // ascending order.
                        dtableIndexSymbol = securitiesDAL.GetIndexDetail("select distinct TradingIndex from indexmapping where Exchange='" + exchange + "' Order by TradingIndex Asc");
                        if (dtableIndexSymbol != null)
                        {
                            // A null table or zero rows leave cboComIndex unbound and empty.
                            if (dtableIndexSymbol.Rows.Count > 0)
                            {
                                this.cboComIndex.ValueMember = "TradingIndex";
                                this.cboComIndex.DisplayMember = "TradingIndex";
                                this.cboComIndex.DataSource = dtableIndexSymbol;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On any failure the message is shown and the handler returns before the
                    // validity flags are set and before FetchData runs.
                    MessageBox.Show(ex.Message);
                    return;
                }
            }

            // The three validity flags are set to true just before the fetch, for every type that
            // reaches this point.
            this._data.isValidInstrumentType = true;
            this._data.isValidExchange = true;
            this._data.isValidData = true;
            // _suppressValidation is true only for the duration of FetchData(null, false) and is
            // reset as soon as that call returns.
            this._suppressValidation = true;
            this.FetchData(null, false);
            this._suppressValidation = false;
        }

    }
}
