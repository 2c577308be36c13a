/*
 * Keeps the market picture form's contract-selection controls consistent with the chosen exchange
 * and instrument type, and loads a scrip into the form from typed text, the security toolbar, or a
 * row or packet selected in another form. The exchange and instrument-type handlers enable,
 * disable, hide and reposition the input controls. The text-change handlers compare each box with
 * its cached _current value and, unless _isToolBarCleared is set, empty that cache and call
 * ClearBindData to blank the quote and chart. BindOnTextChange parses the symbol box, resolves the
 * scrip through SecurityInformationDataSingleInstance and resyncs the caches that the change
 * handlers compare against. The AddScrip overloads route outside selections into the same lookup,
 * and LoadChart clears the chart before fetching new data asynchronously.
 */
#region Using directives

using System;
using System.Data;
using System.Windows.Forms;
using System.Xaml;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.DAL;
using EltaDor.UI.Controllers;
using EltaDor.UI.Utility;
using EltaDor.DataFeed;
using EltaDor.Utility.Logging;
using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.Framework;
using System.Drawing;
#endregion Using directives

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Creates an MarketPicture form
    /// </summary>
    public partial class MarketPicture : BaseForm, IPrintable, IWorkspace, ICustomize, ISelectedPacket
    {
        #region Enabling and Disabling the control

        /// <summary>
        /// On cboInstrType_selected index change method enable or disable label and combo based on instrument type.
        /// </summary>
        private void EnableDisableOnExchangeChange()
        {
            // BindInstrument runs before any branch below, so the enable flags and the default
            // instrument type are applied on top of the list it leaves in place; any exception
            // goes to ErrorLogger.HandleError instead of reaching the event that called this
            // method.
            try
            {
                BindInstrument();
                // Exchange names are matched by exact, case-sensitive equality on the combo text,
                // and a name that matches none of the five listed exchanges falls into the final
                // else branch.
                if (cboExchangeCI.Text.Equals("MCX"))
                {
                    this.cboInstrTypeCI.Enabled = true;
                    this.txtInstrNameCI.Enabled = true;
                    this.cboStrikePriceCI.Enabled = false;
                    this.cboOptTypeCI.Enabled = false;
                    this.txtInstrNameCI.Text = string.Empty;

                    // The commodity exchanges default the instrument type to FUTURES and keep
                    // strike price, option type and series disabled.
                    this.cboInstrTypeCI.Text = "FUTURES";
                    this.txtSeriesSI.Enabled = false;
                }
                else if (cboExchangeCI.Text.Equals("NCDEX"))
                {
                    this.cboInstrTypeCI.Enabled = true;
                    this.txtInstrNameCI.Enabled = true;
                    this.cboStrikePriceCI.Enabled = false;
                    this.cboOptTypeCI.Enabled = false;
                    this.txtInstrNameCI.Text = string.Empty;
                    this.txtSeriesSI.Enabled = false;
                    this.cboInstrTypeCI.Text = "FUTURES";
                }
                else if (cboExchangeCI.Text.Equals("MCXSX"))
                {
                    this.cboInstrTypeCI.Enabled = true;
                    // MCXSX differs from MCX and NCDEX only in leaving the instrument name box
                    // disabled.
                    this.txtInstrNameCI.Enabled = false;
                    this.cboStrikePriceCI.Enabled = false;
                    this.cboOptTypeCI.Enabled = false;
                    this.txtInstrNameCI.Text = string.Empty;
                    this.txtSeriesSI.Enabled = false;
                    this.cboInstrTypeCI.Text = "FUTURES";
                }
                else if (cboExchangeCI.Text.Equals("CDNSE"))
                {
                    this.cboInstrTypeCI.Enabled = true;
                    this.txtInstrNameCI.Enabled = true;
                    this.cboStrikePriceCI.Enabled = false;
                    this.cboOptTypeCI.Enabled = false;
                    // The currency exchanges CDNSE and CDBSE also enable expiry date explicitly,
                    // which the MCX, NCDEX and MCXSX branches leave in its previous state.
                    this.cboExpiryDateCI.Enabled = true;
                    this.txtInstrNameCI.Text = string.Empty;
                    this.txtSeriesSI.Enabled = false;
                    this.cboInstrTypeCI.Text = "FUTURES";
                }
                else if (cboExchangeCI.Text.Equals("CDBSE"))
                {
                    this.cboInstrTypeCI.Enabled = true;
                    this.txtInstrNameCI.Enabled = true;
                    this.cboStrikePriceCI.Enabled = false;
                    this.cboOptTypeCI.Enabled = false;
                    this.cboExpiryDateCI.Enabled = true;
                    this.txtInstrNameCI.Text = string.Empty;
                    this.txtSeriesSI.Enabled = false;
                    this.cboInstrTypeCI.Text = "FUTURES";
                }
                else
                {
                    // For any other exchange the controls start from an equity-like state in which
                    // only instrument type and series are enabled, and the instrument type already
                    // selected then decides whether the derivative fields open up.
                    this.cboInstrTypeCI.Enabled = true;
                    this.txtInstrNameCI.Enabled = false;
                    this.cboStrikePriceCI.Enabled = false;
                    this.cboOptTypeCI.Enabled = false;
                    this.cboExpiryDateCI.Enabled = false;
                    this.txtSeriesSI.Enabled = true;
                    // Unlike the branches above, this branch does not reset the instrument type
                    // text, so the current selection is kept; for example an exchange such as NSE
                    // with OPTIONS selected ends with name, expiry, strike and option type enabled
                    // and series disabled.
                    if (this.cboInstrTypeCI.Text.Equals("FUTURES"))
                    {
                        this.txtInstrNameCI.Enabled = true;
                        this.cboExpiryDateCI.Enabled = true;
                        this.cboStrikePriceCI.Enabled = false;
                        this.cboOptTypeCI.Enabled = false;
                        this.txtSeriesSI.Enabled = false;
                    }
                    else if (this.cboInstrTypeCI.Text.Equals("OPTIONS"))
                    {
                        this.txtInstrNameCI.Enabled = true;
                        this.cboExpiryDateCI.Enabled = true;
                        this.cboStrikePriceCI.Enabled = true;
                        this.cboOptTypeCI.Enabled = true;
                        this.txtSeriesSI.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are reported under this method's name together with strMessageString,
                // and control states set before the exception stay as they are.
                ErrorLogger.HandleError("EnableDisableOnExchangeChange", ex, strMessageString);
            }
        }

        /// <summary>
        /// Performs binding on selected Instrument Type change
        /// </summary>
        private void EnableDisableOnInstrumentTypeChange()
        {
            // The whole method is skipped while _InstrumentTypeIndexChange is false.
            if (_InstrumentTypeIndexChange)
            {
                try
                {
                    // Each pass first restores the full derivative layout (strike, expiry and
                    // option-type combos and their labels visible, the narrower symbol box, and
                    // the series, ISIN and market-type controls at their derivative positions);
                    // only the EQUITY branch undoes it.
                    cboStrikePriceCI.Visible = true;
                    cboExpiryDateCI.Visible = true;
                    cboOptTypeCI.Visible = true;
                    label9.Visible = true;
                    label10.Visible = true;
                    label11.Visible = true;
                    txtSymbolCI.Width = 179;
                    label12.Location = new Point(431, 1);
                    label14.Location = new Point(484, 1);
                    txtSeriesSI.Location = new Point(428, 15);
                    txtISINNo.Location = new Point(470, 15);
                    lblMarketType.Location = new Point(758, 16);

                    // SelectedItem is compared with Equals against string literals, so a branch
                    // matches only when the selected item is a string equal to that literal; a
                    // null SelectedItem throws here and lands in the catch below.
                    if (this.cboInstrTypeCI.SelectedItem.Equals("OPTIONS"))
                    {

                        this.txtInstrNameCI.Enabled = true;
                        this.cboStrikePriceCI.Enabled = true;
                        this.cboExpiryDateCI.Enabled = true;
                        this.cboOptTypeCI.Enabled = true;
                        this.txtSeriesSI.Enabled = false;
                        this.txtISINNo.Enabled = false;
                    }
                    else if (this.cboInstrTypeCI.SelectedItem.Equals("FUTURES"))
                    {

                        this.txtInstrNameCI.Enabled = true;
                        this.cboStrikePriceCI.Enabled = false;
                        this.cboExpiryDateCI.Enabled = true;
                        this.cboOptTypeCI.Enabled = false;
                        this.txtSeriesSI.Enabled = false;
                        this.txtISINNo.Enabled = false;
                    }
                    else if (this.cboInstrTypeCI.SelectedItem.Equals("EQUITY"))
                    {
                        // EQUITY hides the derivative fields and their labels, widens the symbol
                        // box from 179 to 260 and moves the series, ISIN and market-type controls
                        // into the freed space, then makes series and ISIN editable.
                        txtInstrNameCI.Enabled = false;
                        cboStrikePriceCI.Visible = false;
                        cboExpiryDateCI.Visible = false;
                        cboOptTypeCI.Visible = false;
                        label9.Visible = false;
                        label10.Visible = false;
                        label11.Visible = false;
                        txtSymbolCI.Width = 260;
                        label12.Location = new Point(510, 1);
                        label14.Location = new Point(560, 1);
                        txtSeriesSI.Location = new Point(509, 15);
                        txtISINNo.Location = new Point(550, 15);
                        lblMarketType.Location = new Point(630, 16);
                        this.txtSeriesSI.Enabled = true;
                        this.txtISINNo.Enabled = true;
                        // On the OFSNSE exchange the ISIN box is disabled again even for equity.
                        if (cboExchangeCI.Text.Equals("OFSNSE"))
                        {
                            this.txtISINNo.Enabled = false;
                        }
                        else
                        {
                            this.txtISINNo.Enabled = true;
                        }
                    }
                    else if (this.cboInstrTypeCI.SelectedItem.Equals("SPREAD"))
                    {
                        // SPREAD gets the same states as FUTURES: name and expiry open, strike and
                        // option type closed.
                        this.txtInstrNameCI.Enabled = true;
                        this.cboStrikePriceCI.Enabled = false;
                        this.cboExpiryDateCI.Enabled = true;
                        this.cboOptTypeCI.Enabled = false;
                        this.txtSeriesSI.Enabled = false;
                        this.txtISINNo.Enabled = false;
                    }
                    else if (this.cboInstrTypeCI.SelectedItem.Equals("SPOT"))
                    {
                        // SPOT leaves only the instrument name editable.
                        this.txtInstrNameCI.Enabled = true;
                        this.cboStrikePriceCI.Enabled = false;
                        this.cboExpiryDateCI.Enabled = false;
                        this.cboOptTypeCI.Enabled = false;
                        this.txtSeriesSI.Enabled = false;
                        this.txtISINNo.Enabled = false;
                    }
                    else if (this.cboInstrTypeCI.SelectedItem.ToString().Equals("COM") || this.cboInstrTypeCI.SelectedItem.ToString().Equals("COMDTY"))
                    {
                        this.txtInstrNameCI.Enabled = true;
                        this.cboStrikePriceCI.Enabled = false;
                        this.cboExpiryDateCI.Enabled = false;
                        this.cboOptTypeCI.Enabled = false;
                        this.txtSeriesSI.Enabled = false;
                        this.txtISINNo.Enabled = false;
                    }
                    // The cached instrument name is refreshed from the box, so
                    // txtInstrNameCI_TextChanged compares later edits against the value present
                    // after this layout pass.
                    _currentInstrumentName = this.txtInstrNameCI.Text.Trim();
                }
                catch (Exception exception)
                {
                    ErrorLogger.HandleError("EnableDisableOnInstrumentTypeChange", exception, strMessageString);
                }
            }
        }

        /// <summary>
        /// on strikeprice leave check wether the old strikeprice and new striceprice has been changed.
        /// if it has been changed then populate the option type according to the new strikeprice
        /// else do nothing
        /// </summary>
        private void cboStrikePriceCI_Leave(object sender, EventArgs e)
        {
            try
            {
                double strikePrice;
                int index = 0;
                // _CurrentStrikePrice holds the trimmed text from the last handled leave or bind,
                // so leaving the combo without a change skips both the reselection and the
                // option-type reload.
                if (!this.cboStrikePriceCI.Text.Trim().Equals(_CurrentStrikePrice))
                {
                    // Reselection is tried only when the list has items and the text parses
                    // through IsNumber; otherwise the typed text is kept as it stands.
                    if (cboStrikePriceCI.Items.Count > 0 && IsNumber(cboStrikePriceCI.Text.Trim(), out strikePrice))
                    {
                        // For CDNSE, CDBSE and MCXSX the parsed number is looked up with four
                        // decimals, elsewhere with two, using the current culture's formatting;
                        // for example typed 72.5 is searched as 72.5000 on CDNSE and as 72.50 on
                        // other exchanges.
                        if (cboExchangeCI.Text.Equals("CDNSE") || cboExchangeCI.Text.Equals("CDBSE") || cboExchangeCI.Text.Equals("MCXSX"))
                        {
                            index = this.cboStrikePriceCI.Items.IndexOf(strikePrice.ToString("0.0000"));
                        }
                        else
                        {
                            index = this.cboStrikePriceCI.Items.IndexOf(strikePrice.ToString("0.00"));
                        }
                        if (index > -1)
                        {
                            this.cboStrikePriceCI.SelectedIndex = index;
                        }
                        else
                        {
                            // A number not found in the list moves the selection to the first item
                            // instead of leaving free text.
                            this.cboStrikePriceCI.SelectedIndex = 0;
                        }
                    }
                    // The cache is updated before PopulateOptionType, so a second leave with the
                    // same value is ignored; option types are then reloaded for the current
                    // exchange, instrument type and shown option type.
                    _CurrentStrikePrice = this.cboStrikePriceCI.Text.Trim();
                    PopulateOptionType(cboExchangeCI.Text, cboInstrTypeCI.Text, this.cboOptTypeCI.Text.Trim());
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("cboStrikePriceCI_Leave", ex, strMessageString);
            }
        }
        #endregion Enabling and Disabling the control

        #region Binding events on Text change

        /// <summary>
        /// on symbol text changed binds data
        /// </summary>
        private void txtSymbolCI_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The upper-cased text is compared with _currentSymbol; when they differ and the
                // toolbar is not already cleared, the cached symbol is emptied and the quote,
                // chart and ISIN box are cleared, so a displayed quote is dropped as soon as its
                // symbol is edited.
                if (!this.txtSymbolCI.Text.ToUpper().Equals(_currentSymbol))
                {
                    // ClearBindData sets _isToolBarCleared, so after the first edit further
                    // keystrokes skip this clearing until the flag is reset.
                    if (!_isToolBarCleared)
                    {

                        _currentSymbol = "";

                        ClearBindData();
                        // Emptying the ISIN box raises txtISINNo_TextChanged, which finds
                        // _isToolBarCleared already true and so does not empty the symbol box in
                        // return.
                        this.txtISINNo.Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Resolves the symbol typed in txtSymbolCI to a scrip, splitting off a series suffix,
        /// trying the lookup with and then without the instrument name, and clearing the symbol
        /// fields when neither finds it. SymbolOnSmartSelection is true while the lookup runs, and
        /// the cached _current values are resynced from the boxes at the end.
        /// </summary>
        private void BindOnTextChange()
        {
            try
            {

                SymbolOnSmartSelection = true;
                string shortName = string.Empty;
                string symbol = string.Empty;
                string series = null;
                string checkForScriptwiseQty = "";
                // The raw, unsplit text kept in checkForScriptwiseQty is what both lookups
                // receive; the parsed symbol and series only steer the checks before them, and
                // series is also passed on.
                checkForScriptwiseQty = txtSymbolCI.Text;
                bool IsScripAvailable = true;
                // With smart search on symbol, hyphenated text splits into a first part used as
                // symbol and a last part used as series, which is dropped when shorter than two
                // characters; for example ABC-EQ gives symbol ABC and series EQ, while ABC-E gives
                // a null series. Spread entries keep the whole text as symbol.
                if (PreferencesController.IsSmartSearchOnSymbol)
                {
                    if (txtSymbolCI.Text.Contains("-") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD"))
                    {
                        if (txtSymbolCI.Text.Split('-').Length > 1)
                        {
                            int length = txtSymbolCI.Text.Split('-').Length;
                            symbol = txtSymbolCI.Text.Split('-')[0];
                            if (length > 1)
                            {
                                series = txtSymbolCI.Text.Split('-')[length - 1];
                            }
                            if (series.Length < 2)
                            {
                                series = null;
                            }
                        }
                        else
                        {
                            symbol = txtSymbolCI.Text;
                        }
                    }
                    else
                    {
                        symbol = txtSymbolCI.Text;
                    }
                }
                else
                {
                    // Without smart search, hyphenated text needs at least three parts, and takes
                    // the first as symbol and the second-to-last as series; for example A-B-C
                    // gives symbol A and series B.
                    if (txtSymbolCI.Text.Contains("-") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD") && txtSymbolCI.Text.Split('-').Length > 2)
                    {
                        int length = txtSymbolCI.Text.Split('-').Length;
                        symbol = txtSymbolCI.Text.Split('-')[0];
                        if (length > 2)
                        {
                            series = txtSymbolCI.Text.Split('-')[length - 2];
                        }
                    }
                    else if (txtSymbolCI.Text.Contains("~") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD") && txtSymbolCI.Text.Split('~').Length > 2)
                    {
                        // Tilde-separated text with at least three parts takes its third part as
                        // symbol and its second-to-last as series; for example X~Y~Z gives symbol
                        // Z and series Y.
                        int length = txtSymbolCI.Text.Split('~').Length;
                        symbol = txtSymbolCI.Text.Split('~')[2];
                        if (length > 2)
                        {
                            series = txtSymbolCI.Text.Split('~')[length - 2];
                        }
                    }
                    else
                    {
                        symbol = txtSymbolCI.Text;
                    }
                }

                // The lookup runs only for a non-blank parsed symbol that differs from
                // _currentSymbol; text that parses to a blank symbol does nothing here, while an
                // empty box clears the symbol fields.
                if (symbol.Trim().Length != 0 || txtSymbolCI.Text.Trim().Length != 0)
                {
                    if (symbol.Trim().Length != 0)
                    {
                        if (!symbol.ToUpper().Equals(_currentSymbol))
                        {
                            // On EQUITY, a symbol containing a space is first mapped to a short
                            // name through GetShortName; when that yields nothing, the third
                            // hyphen part or the first tilde part of the raw text is tried
                            // instead.
                            if (symbol.Trim().Contains(" "))
                            {
                                if (cboInstrTypeCI.Text.ToUpper().Equals("EQUITY"))
                                {
                                    shortName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, symbol);
                                    if (string.IsNullOrEmpty(shortName))
                                    {
                                        if (txtSymbolCI.Text.Contains("-") && txtSymbolCI.Text.Split('-').Length > 2)
                                        {
                                            shortName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('-')[2]);
                                        }
                                        else if (txtSymbolCI.Text.Contains("~"))
                                        {
                                            shortName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('~')[0]);
                                        }
                                    }
                                }
                            }
                            // With smart search off, an NSE equity symbol is checked against
                            // NSEScripMaster by ShortName prefix, and series is forced to EQ when
                            // the first matching short name also has an EQ row.
                            if (!PreferencesController.IsSmartSearchOn)
                            {
                                if (cboExchangeCI.Text.Equals("NSE"))
                                {
                                    if (cboInstrTypeCI.Text.Equals("EQUITY"))
                                    {

                                        using (SecurityMasterDAL nsescripObj = new SecurityMasterDAL())
                                        {
                                            // The short name from GetShortName is preferred over
                                            // the typed symbol, and its quotes are doubled because
                                            // it is concatenated into the LIKE clause.
                                            string prefix = EscapeSqlLiteral(string.IsNullOrEmpty(shortName) ? symbol.Trim() : shortName);
                                            DataTable nseScripTable = nsescripObj.GetTableFromDB("*", "NSEScripMaster", "Where ShortName LIKE '" + prefix + "%'", null);
                                            // The TOP 1 query supplies the reference short name,
                                            // and the DataTable.Select filter then counts rows of
                                            // the full prefix result that have exactly that name
                                            // and series EQ.
                                            DataTable tbl = nsescripObj.GetTableFromDB("TOP 1 *", "NSEScripMaster", "Where ShortName LIKE '" + prefix + "%'", null);

                                            if (nseScripTable.Rows.Count > 0 && tbl.Rows.Count > 0)
                                            {
                                                int equityFoundinNSE = nseScripTable.Select("ShortName= '" + EscapeSqlLiteral(tbl.Rows[0]["ShortName"].ToString()) + "'AND Series='EQ'").Length;
                                                if (equityFoundinNSE > 0)
                                                {
                                                    series = "EQ";
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The first lookup includes the instrument name; if it finds no scrip
                            // the second repeats it with a null instrument name, and only when
                            // both fail are the symbol fields cleared.
                            IsScripAvailable = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, null, this.txtISINNo.Text, checkForScriptwiseQty, txtInstrNameCI.Text.Trim(), series, null, null, null, false);
                            if (!IsScripAvailable)
                            {
                                IsScripAvailable = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, null, this.txtISINNo.Text, checkForScriptwiseQty, null, series, null, null, null, false);
                            }
                            if (!IsScripAvailable)
                            {
                                ClearFields(enumControlName.Symbol, true);
                            }
                        }
                    }
                }
                else
                {
                    ClearFields(enumControlName.Symbol, true);
                }
                // Whatever the lookup outcome, the caches are reset from the boxes, so the
                // text-change handlers compare later edits against what the lookup left on screen.
                _currentCode = txtCodeCI.Text.Trim();
                _currentISINNo = txtISINNo.Text.Trim();
                _currentInstrumentName = txtInstrNameCI.Text.Trim();
                _CurrentSeries = txtSeriesSI.Text.Trim();
                _CurrentStrikePrice = this.cboStrikePriceCI.Text.Trim();
                SymbolOnSmartSelection = false;
            }
            catch (Exception ex)
            {
                // Errors from this method are logged under the name txtSymbolCI_Leave.
                ErrorLogger.HandleError("txtSymbolCI_Leave", ex, strMessageString);
            }

        }

        /// <summary>
        /// on isin text changed binds data
        /// </summary>
        private void txtISINNo_TextChanged(object sender, EventArgs e)
        {
            // Works like the symbol handler for the ISIN box: an edit that differs from
            // _currentISINNo clears the bound data and then empties the symbol box, whose own
            // handler is then held back by _isToolBarCleared.
            if (!this.txtISINNo.Text.ToUpper().Equals(_currentISINNo))
            {
                if (!_isToolBarCleared)
                {

                    _currentISINNo = "";

                    ClearBindData();
                    this.txtSymbolCI.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// on code text changed binds data
        /// </summary>
        private void txtCodeCI_TextChanged(object sender, EventArgs e)
        {
            // The code box follows the same rule against _currentCode but empties no other box.
            if (!this.txtCodeCI.Text.ToUpper().Equals(_currentCode))
            {
                if (!_isToolBarCleared)
                {

                    _currentCode = "";

                    ClearBindData();
                }
            }
        }

        /// <summary>
        /// on instrument text changed binds data
        /// </summary>
        private void txtInstrNameCI_TextChanged(object sender, EventArgs e)
        {
            // Instrument name edits clear the bound data in the same way; the box text is
            // upper-cased before the comparison, while the cache is stored trimmed as it was in
            // the box.
            if (!this.txtInstrNameCI.Text.ToUpper().Equals(_currentInstrumentName))
            {
                if (!_isToolBarCleared)
                {

                    _currentInstrumentName = "";
                    ClearBindData();
                }
            }
        }

        /// <summary>
        /// Series edits follow the same pattern against _CurrentSeries.
        /// </summary>
        private void txtSeriesSI_TextChanged(object sender, EventArgs e)
        {
            if (!this.txtSeriesSI.Text.ToUpper().Equals(_CurrentSeries))
            {
                if (!_isToolBarCleared)
                {

                    _CurrentSeries = "";
                    ClearBindData();
                }
            }
        }
        #endregion Binding events on Text change

        /// <summary>
        /// Escapes single quotes in a value used inside a quoted SQL or filter literal.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Each single quote is doubled, so A'B becomes A''B and stays inside its quoted
            // literal; null becomes an empty string, so callers can concatenate the result
            // directly.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Clear the Data 
        /// </summary>
        private void ClearBindData()
        {
            try
            {
                // The flag is set first, so text boxes changed during or after the clearing skip
                // their own ClearBindData calls.
                _isToolBarCleared = true;
                // The current caption is saved in HeaderText before the title reverts to Market
                // Picture.
                HeaderText = this.Text;
                this.Text = "Market Picture";
                BindData("", "", "", "", "", "", "", "", "");
                // Points are removed from each series before the series collection itself is
                // emptied, leaving chart1 without series until new data is charted; any exception
                // in the clearing is swallowed.
                foreach (var series in chart1.Series)
                {
                    series.Points.Clear();
                }
                chart1.Series.Clear();

            }
            catch { }
        }

        #region Add Scrip to MarketPicture from Charts.

        /// <summary>
        /// Add Scrip from the Chart to Market Picture.
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="scripCode"></param>
        /// <param name="Umc"></param>
        /// <param name="shortName"></param>
        /// <param name="longName"></param>
        /// <param name="InstrumentType"></param>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName, string InstrumentType)
        {
            try
            {

                // A null or empty instrument type is taken from the InstrumentGroup field of the
                // main form's security toolbar lookup before the scrip is resolved by Umc and
                // short name; any exception is swallowed.
                if (string.IsNullOrEmpty(InstrumentType))
                {
                    InstrumentType = MainFormController._mainForm.securityToolbar1.LookUpObject.GetFieldValue("InstrumentGroup").ToString();
                }
                SecurityInformationDataSingleInstance(sourceName, InstrumentType, Umc, null, shortName, "", null, null, null, null, true);
            }
            catch
            { }
        }
        #endregion

        #region Add Scrip to MarketPicture
        /// <summary>
        /// Add Scrip to MarketPicture
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="scripCode"></param>
        /// <param name="Umc"></param>
        /// <param name="shortName"></param>
        /// <param name="longName"></param>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            try
            {
                // Runs only when the MDI parent's security toolbar has a lookup object; the ISIN
                // box and both views are cleared first, and the instrument group and short name
                // passed to the lookup come from that toolbar object.
                if (((MainForm)MdiParent).securityToolbar1.LookUpObject != null)
                {
                    txtISINNo.Text = "";
                    _marketPictureView.ClearData();
                    _bestBuySell.ClearData();
                    string instrumentType = ((MainForm)MdiParent).securityToolbar1.LookUpObject.GetFieldValue("InstrumentGroup").ToString();
                    string ShortName = ((MainForm)MdiParent).securityToolbar1.LookUpObject.GetFieldValue("ShortName").ToString();
                    SecurityInformationDataSingleInstance(sourceName, instrumentType, Umc, txtISINNo.Text, ShortName, "", null, null, null, null, true);
                    // Focus is put on the symbol box after the lookup.
                    this.txtSymbolCI.Focus();
                }
            }
            catch
            { }

        }
        #endregion Add Scrip to MarketPicture
        #region Add scrip - Add Selected scrip from the OrderBook/Trades etc

        /// <summary>
        /// Add Selected scrip from the OrderBook/Trades etc
        /// </summary>
        public void AddScrip()
        {
            try
            {
                // _isClearData decides whether the ISIN box and both views are reset before the
                // new scrip is loaded.
                if (_isClearData)
                {
                    txtISINNo.Text = "";
                    _marketPictureView.ClearDataMarketPicture();
                    _bestBuySell.ClearDataMarketPicture();
                }
                // A parent whose active child's title contains AUCTION WATCH, in any case,
                // switches this form to the auction caption and keeps that title in
                // _fromAuctionWatch for the exchange choice below.
                if (MdiParent != null && this.ParentForm.ActiveMdiChild != null && this.ParentForm.ActiveMdiChild.Text.ToUpper().Contains("AUCTION WATCH"))
                {
                    _formName = "Market Picture ( Best Five for Auction Market) - ";
                    _fromAuctionWatch = this.ParentForm.ActiveMdiChild.Text;
                    this.Text = _formName;
                }
                else
                {
                    _formName = "Market Picture ( Best Five ) - ";
                    _fromAuctionWatch = string.Empty;
                }
                string sourceName = string.Empty, scripCode = string.Empty,
                    instrumentType = string.Empty, umc = string.Empty, series = string.Empty;
                string ActiveFormName = "";
                //Line added to compare the form name
                if (MdiParent != null && this.ParentForm.ActiveMdiChild != null)
                {
                    // The active child's Name is recorded only when more than one MDI child is
                    // open; otherwise ActiveFormName stays empty, none of the form-name checks
                    // below match, and the selected-packet path is taken.
                    if (MdiParent.MdiChildren.Length > 1)
                    {
                        ActiveFormName = this.ParentForm.ActiveMdiChild.Name;
                    }
                }
                //if form is opened from another form check if form is Auction and then populate auction exchanges
                if (_fromAuctionWatch.Contains("Auction"))
                {
                    // An auction source reloads the exchange list with auction exchanges and picks
                    // NSEAU when the title names NSE Auction, else BSEAU; any other source loads
                    // the contract-info exchange list with the preferred exchange selected.
                    cboExchangeCI.DataSource = ListService.GetListValue("AuctionExchange");
                    if (_fromAuctionWatch.Contains("NSE Auction"))
                    {
                        cboExchangeCI.SelectedItem = "NSEAU";
                    }
                    else
                    {
                        cboExchangeCI.SelectedItem = "BSEAU";
                    }
                }
                //else populate CommExchange
                else
                {
                    cboExchangeCI.DataSource = ListService.GetListValue("CommContractInfoExchange");
                    cboExchangeCI.SelectedItem = PreferencesController.PreferredExchange;
                }
                // The instrument type is reset to the first list item before any source-specific
                // values are applied.
                cboInstrTypeCI.SelectedItem = cboInstrTypeCI.Items[0];
                // Obligation report and order entry rows are handled first: the row in
                // OBLSelectedRow is resolved to a token and the method returns without trying the
                // other sources.
                if (EltaDorApplication.OBLSelectedRow != null)
                {
                    if (ActiveFormName.Equals("ObligationReportForm") || ActiveFormName.Equals("OrderEntry"))//Check added for the Obligation only
                    {
                        string scripExchange = string.Empty;
                        DataRow _rowData = EltaDorApplication.OBLSelectedRow;
                        scripExchange = _rowData["Exchange"].ToString();

                        try
                        {
                            string IndexToken = string.Empty, ScripID = string.Empty;
                            if (!string.IsNullOrEmpty(_rowData["Exchange"].ToString()))
                            {
                                if (_rowData["Exchange"].ToString().ToUpper().Equals("NSE"))
                                {
                                    // For NSE the last two characters of the scrip value are
                                    // removed before the ShortName lookup, so a five-character
                                    // value keeps its first three; a value shorter than two
                                    // characters throws and is swallowed by the inner catch.
                                    ScripID = _rowData["Scrip"].ToString().Substring(0, _rowData["Scrip"].ToString().Length - 2);
                                }
                                else
                                {
                                    ScripID = _rowData["Scrip"].ToString();
                                }
                                using (SecuritiesDAL securityObj = new SecuritiesDAL())
                                {
                                    // The table name is formed by appending ScripMaster to the
                                    // row's exchange, the returned token goes into the code box,
                                    // and the instrument type for this path is always E.
                                    IndexToken = securityObj.GetIndexToken("Select Token from " + _rowData["Exchange"].ToString()
                                           + "ScripMaster Where ShortName = '" + EscapeSqlLiteral(ScripID) + "'");
                                }
                            }
                            string instType = "E";

                            this.cboExchangeCI.Text = scripExchange;
                            this.txtCodeCI.Text = IndexToken;

                            SecurityInformationDataSingleInstance(cboExchangeCI.Text, instType, txtCodeCI.Text, "", "", "", "", "", "", "", true);
                        }
                        catch { }
                        return;
                    }
                }
                if (EltaDorApplication.SelectedRow != null)
                {
                    // Put-call ratio rows always resolve against FONSE, first with the row's
                    // symbol and expiry among instruments whose name starts with F, then with the
                    // symbol alone when that returns nothing.
                    if (ActiveFormName.Equals("PutCallRatio"))
                    {
                        string scripExchange = string.Empty;
                        DataRow _rowData = EltaDorApplication.SelectedRow;
                        scripExchange = "FONSE";

                        try
                        {
                            string IndexToken = string.Empty;
                            string strInstType = null;
                            using (SecuritiesDAL securityObj = new SecuritiesDAL())
                            {
                                // The query returns the token and instrument name joined by a
                                // comma, and the expiry is formatted as yyyy/MM/dd for the
                                // expirydate comparison.
                                IndexToken = securityObj.GetIndexToken("Select concat(cast(Token as char),',', InstrumentName) as token  from "
                                     + scripExchange + "ScripMaster Where ShortName = '" + EscapeSqlLiteral(_rowData["Symbol"].ToString()) + "' and InstrumentName like 'F%' and expirydate='" + Convert.ToDateTime(_rowData["ExpiryDate"]).ToString("yyyy/MM/dd") + "'");
                                if (String.IsNullOrEmpty(IndexToken))
                                    IndexToken = securityObj.GetIndexToken("Select concat(cast(Token as char),',', InstrumentName) as token  from "
                                     + scripExchange + "ScripMaster Where ShortName = '" + EscapeSqlLiteral(_rowData["Symbol"].ToString()) + "' and InstrumentName like 'F%'");
                            }
                            // A result such as 12345,FX splits into token 12345 and instrument
                            // type FX; an empty result leaves the code box empty and the
                            // instrument type falls back to F.
                            if (!string.IsNullOrEmpty(IndexToken))
                            {
                                strInstType = IndexToken.Split(',')[1];
                                IndexToken = IndexToken.Split(',')[0];
                            }
                            if (string.IsNullOrEmpty(strInstType))
                                strInstType = "F";
                            this.cboExchangeCI.Text = scripExchange;
                            this.txtCodeCI.Text = IndexToken;
                            LoadAutoCompleteForScrip();
                            SecurityInformationDataSingleInstance(cboExchangeCI.Text, strInstType, txtCodeCI.Text, "", "", "", "", "", "", "", true);
                        }
                        catch { }
                        return;
                    }
                }

                // Rows from the listed forms map FONSE to NSE, FOBSE to BSE and MCXSXFO to MCXSXEQ
                // before loading, and any other exchange passes through unchanged.
                if (ActiveFormName.Equals("ClientDashboard") || ActiveFormName.Equals("OrderHistoryDetailsForm")
                    || ActiveFormName.Equals("OrdersBookForm") || ActiveFormName.Equals("TradesForm") || ActiveFormName.Equals("NetPositionIntegratedForm"))
                {
                    if (EltaDorApplication.SelectedRow != null)
                    {
                        string scripExchange = null;
                        DataRow _rowData = EltaDorApplication.SelectedRow;
                        if (_rowData["Exchange"].ToString().Equals("FONSE"))
                        {
                            scripExchange = "NSE";
                        }
                        else if (_rowData["Exchange"].ToString().Equals("FOBSE"))
                        {
                            scripExchange = "BSE";
                        }
                        else if (_rowData["Exchange"].ToString().Equals("MCXSXFO"))
                        {
                            scripExchange = "MCXSXEQ";
                        }
                        else
                        {
                            scripExchange = _rowData["Exchange"].ToString();
                        }
                        try
                        {

                            string code = null;
                            // The code comes from a Code column when the row's table has one,
                            // otherwise from UMC.
                            if (_rowData.Table.Columns.Contains("Code"))
                            {
                                code = _rowData["Code"].ToString();
                            }
                            else
                            {
                                code = _rowData["UMC"].ToString();
                            }

                            string instType = null;

                            this.cboExchangeCI.Text = scripExchange;
                            this.txtCodeCI.Text = code;
                            // SetInstrumentType converts the row's InstrumentType text into the
                            // type handed to the lookup, and the autocomplete list is loaded after
                            // the exchange text is set.
                            instType = SetInstrumentType(_rowData["InstrumentType"].ToString());
                            LoadAutoCompleteForScrip();

                            SecurityInformationDataSingleInstance(cboExchangeCI.Text, instType, txtCodeCI.Text, "", "", "", "", "", "", "", true);
                        }
                        catch { }
                    }
                }
                else
                {
                    //for orderbook,trades (PL Mini Form)details
                    if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                    {
                        // For any other active form the application's selected packet is used, and
                        // its fields fill the exchange and lookup values only for the listed
                        // instrument type codes or when the source is OFSNSE.
                        string instType = string.Empty;
                        instType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);

                        if (instType == "I" || instType == "F" ||
                            instType == "O" || instType == "E" ||
                            instType == "S" || instType == "ST" ||
                            instType == "C" ||
                            EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals("OFSNSE"))
                        {
                            sourceName = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                            cboExchangeCI.Text = sourceName;
                            umc = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                            scripCode = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ScripCode);
                            instrumentType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                            string LongName = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.LongName);
                            series = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Series);
                            string ShortName = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ShortName);

                        }
                        // Auction packets with PacketType AU switch the form to auction exchanges
                        // when needed, choose NSEAU or BSEAU from _fromAuctionWatch and rewrite it
                        // to the full watch title, then copy the packet's source, Umc and short
                        // name into the boxes; an empty instrument type becomes E.
                        if (EltaDorApplication.ApplicationController.SelectedPacket.PacketType.Equals("AU"))
                        {
                            if (!cboExchangeCI.Text.Equals("NSEAU") && !cboExchangeCI.Text.Equals("BSEAU"))
                            {
                                //if form is opened from another form check if form is Auction and then populate auction exchanges
                                cboExchangeCI.DataSource = ListService.GetListValue("AuctionExchange");
                                if (_fromAuctionWatch.Contains("NSE Auction"))
                                {
                                    cboExchangeCI.SelectedItem = "NSEAU";
                                    _fromAuctionWatch = "NSE Auction Watch";
                                }
                                else
                                {
                                    cboExchangeCI.SelectedItem = "BSEAU";
                                    _fromAuctionWatch = "BSE Auction Watch";
                                }
                                _formName = "Market Picture ( Best Five for Auction Market) - ";
                                this.Text = _formName;
                            }

                            sourceName = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                            umc = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                            scripCode = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ScripCode);
                            instrumentType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                            string LongName = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.LongName);
                            series = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Series);
                            string ShortName = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ShortName);

                            this.cboExchangeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                            this.txtCodeCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                            this.txtSymbolCI.Text = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ShortName);
                            if (string.IsNullOrEmpty(instrumentType))
                                instrumentType = "E";
                        }
                        // EnableOrDisableControls is reached only when source, scrip code and Umc
                        // are all present, after the autocomplete list is loaded and
                        // MarketPicQuantity is reset to 0; a non-AU packet with an unlisted type
                        // leaves them empty and stops here.
                        if (!string.IsNullOrEmpty(sourceName) && !string.IsNullOrEmpty(scripCode) && !string.IsNullOrEmpty(umc))
                        {
                            LoadAutoCompleteForScrip();

                            if (EltaDorApplication.ApplicationController.SelectedPacket.PacketType.Equals("AU"))
                            {
                                string Exchange = sourceName.Substring(0, 3);
                            }

                            EltaDorApplication.MarketPicQuantity = 0;
                            EnableOrDisableControls(sourceName, instrumentType, series);
                        }
                    }
                    else
                        LoadAutoCompleteForScrip();
                }

            }
            catch
            { }
        }


        #endregion

        /// <summary>
        /// this event is for capturing instrument name for CALL/PUT cases
        /// </summary>
        private void cboInstrTypeCI_Enter(object sender, EventArgs e)
        {
            // The instrument type shown when the combo gains focus is kept in InstName.
            InstName = this.cboInstrTypeCI.Text;
        }

        private void txtSymbolCI_Enter(object sender, EventArgs e)
        {
            // Selecting all text on entry lets the next keystroke replace the whole symbol.
            this.txtSymbolCI.SelectAll();
        }
        /// <summary>
        /// F1 or the Add key opens a buy order and F2 or Subtract a sell order only when the form
        /// has no MDI parent, with the key press suppressed so it is not also typed; Escape closes
        /// the form in either case.
        /// </summary>
        private void MarketPicture_KeyDown(object sender, KeyEventArgs e)
        {
            if (MdiParent == null)
            {
                if (e.KeyCode.Equals(Keys.F1) || e.KeyCode.Equals(Keys.Add))
                {
                    e.SuppressKeyPress = true;
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceBuyOrders");
                }
                else if (e.KeyCode.Equals(Keys.F2) || e.KeyCode.Equals(Keys.Subtract))
                {
                    e.SuppressKeyPress = true;
                    EltaDorApplication.MainFormController.OrderFormInvoke("mnuPlaceSellOrders");
                }
            }
            if (e.KeyCode.Equals(Keys.Escape))
                this.Close();
        }



        private void panel8_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking the panel moves focus to the form itself.
            this.Focus();
        }

        /// <summary>
        /// Clears every point and series from chart1 and, for a non-empty scrip on any exchange
        /// other than OFSNSE, starts GetScripData on a thread-pool thread through the delegate's
        /// BeginInvoke; an empty scrip only leaves the chart cleared.
        /// </summary>
        private void LoadChart(string exchange, string scrip)
        {
            try
            {
                if (string.IsNullOrEmpty(scrip))
                {

                    foreach (var series in chart1.Series)
                    {
                        series.Points.Clear();
                    }
                    chart1.Series.Clear();
                }
                else
                {
                    foreach (var series in chart1.Series)
                    {
                        series.Points.Clear();
                    }
                    chart1.Series.Clear();

                    if (!exchange.Equals("OFSNSE"))
                    {
                        // BeginInvoke returns at once with no callback or state object, so any
                        // chart drawing is left to GetScripData, and exceptions raised there are
                        // not caught by this try block.
                        delGetScripData GetScripDataDel = new delGetScripData(GetScripData);
                        GetScripDataDel.BeginInvoke(exchange, scrip, null, null);
                    }


                }

            }
            catch { }
        }
    }
}
