/*
 * Fills and reads the security and exchange-segment parts of the trade filter form. Security
 * lookups go through LookUpService. For futures and options, the symbol, token and instrument-name
 * boxes are filled and the expiry, strike and option-type combos are rebuilt; a shared hashtable,
 * _htTableDate, maps each displayed expiry back to its raw string. For equities, only the symbol,
 * code and series are filled. Key and Leave handlers copy trimmed box text into the _current*
 * fields. The exchange checklist is built from the dealer's exchange list, read back as a
 * comma-joined string, and can be preset from a market-watch filter string, which may in turn call
 * the derivative lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Utility;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using EltaDor.UI.Forms.Base;
using System.Linq;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Represents the TradeFilter Class.
    /// </summary>
    public partial class TradeFilterForm : BaseForm,IWorkspace
    {
        /// <summary>
        /// Represents the security details.
        /// </summary>
        /// <param name="Exchange">The exchange.</param>
        /// <param name="InstrumentType">The instrument type.</param>
        /// <param name="ScripCode">The scrip code.</param>
        /// <param name="Symbol">The symbol.</param>
        /// <param name="InstrumentName">The instrument name.</param>
        /// <param name="ExpiryDate">The expiry date.</param>
        /// <param name="StrikePrice">The strike price.</param>
        /// <param name="OptionType">The option type.</param>
        /// <param name="OnLoad">True if the form is loaded otherwise false.</param>
        private bool SecurityInformationDataSingleInstance(string Exchange, string InstrumentType,
                                            string ScripCode, string Symbol,
                                            string InstrumentName, string ExpiryDate,
                                            string StrikePrice, string OptionType, bool OnLoad)
        {
            // Shared by the strike loop and the scrip's own strike check below, so its value at
            // any point depends on which of those ran last.
            double result;
            // Both indexes hold IndexOf results, where -1 means the wanted entry is not in the
            // combo.
            int intIndex = 0;
            int intIdx = 0;
            ExternalFields scrip;
            List<string> datev, strke, optiontpe;
            string strDate;

            try
            {
                // When OnLoad is false, the caller passes the expiry as shown in the combo, e.g.
                // "26JUN2014", so it is turned back into the raw string through _htTableDate. A
                // display date that is not a key gives null from the Hashtable indexer, and
                // ToString then throws; the catch below logs that and the method returns false.
                if (OnLoad == false)
                {
                    if (InstrumentType != null && InstrumentType.Trim().Length > 0)
                    {
                        // Only the first character of the instrument type is passed to the
                        // lookups, e.g. "FUTIDX" becomes "F".
                        InstrumentType = InstrumentType.Substring(0, 1);
                    }

                    if (_htTableDate != null && _htTableDate.Count > 0)
                    {
                        ExpiryDate = _htTableDate[ExpiryDate].ToString();
                    }
                }
                else
                {
                    // On load the date map is emptied, so display-to-raw pairs left from an
                    // earlier security cannot be used for this one.
                    if (_htTableDate != null && _htTableDate.Count > 0)
                    {
                        _htTableDate.Clear();
                    }
                }

                // Repeats the truncation so that the OnLoad path gets it too. On the other path
                // the value is already one character long, so nothing changes; an empty string is
                // left as it is.
                if (InstrumentType != null)
                {
                    if (InstrumentType.Length > 0)
                    {
                        InstrumentType = InstrumentType.Substring(0, 1);
                    }
                }

                // The series and the following argument are passed as empty strings, so the match
                // rests on exchange, type, code, symbol, name, expiry, strike and option type. A
                // null result skips to the clearing block at the end of the try.
                scrip = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, "", "", InstrumentName, ExpiryDate, StrikePrice, OptionType, false);

                if (scrip != null)
                {
                    // The boxes take the found security's short name, token and instrument name.
                    // InstrumentName is then overwritten, so the FUT/OPT tests below follow the
                    // security that was found rather than the caller's argument.
                    txtSymbol.Text = scrip.GetFieldValue("ShortName").ToString();
                    txtCode.Text = scrip.GetFieldValue("TOKEN").ToString();
                    txtInstrName.Text = scrip.GetFieldValue("INSTRUMENTNAME").ToString();
                    InstrumentName = txtInstrName.Text;

                    // The three derivative combos are emptied first, so entries from the
                    // previously shown security cannot stay mixed with the new ones.
                    cboExpiry.Items.Clear();
                    cboOptType.Items.Clear();
                    cboStrike.Items.Clear();

                    // Fetches the distinct raw expiry strings for this exchange, one-letter type
                    // and symbol; the null and -1 arguments are passed as they stand.
                    datev = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "ExpiryDate", txtSymbol.Text.ToString(), null, -1);

                    if (InstrumentName != null)
                    {
                        // The map is rebuilt from scratch to match the combo that is about to be
                        // filled.
                        if (_htTableDate != null)
                        {
                            _htTableDate.Clear();
                        }

                        // Each raw date is converted to ddMMMyyyy for display. Entries are added
                        // only when the instrument name contains FUT or OPT, so any other name
                        // leaves the expiry combo empty. A display string that already exists is
                        // skipped, which keeps the combo and the map one-to-one.
                        foreach (string expDate in datev)
                        {
                            strDate = DateFormatUtility.ConvertRequiredDateFmt(expDate, "ddMMMyyyy", false);

                            if (InstrumentName.Contains("FUT") || InstrumentName.Contains("OPT"))
                            {
                                if (!cboExpiry.Items.Contains(strDate))
                                {
                                    cboExpiry.Items.Add(strDate);
                                    // The map is keyed by the display string and holds the raw
                                    // date as its value, e.g. "26JUN2014" maps to the lookup's own
                                    // form. It is created on first use if the field is still null.
                                    if (_htTableDate != null)
                                    {
                                        if (!_htTableDate.Contains(expDate))
                                        {
                                            _htTableDate.Add(strDate, expDate);
                                        }
                                    }
                                    if (_htTableDate == null)
                                    {
                                        _htTableDate = new Hashtable();

                                        _htTableDate.Add(strDate, expDate);
                                    }
                                }
                            }
                        }

                        // The three index-change flags are fields shared with the rest of the
                        // class. They are lowered while this method sets combo selections and
                        // raised again afterwards: the expiry flag just after its selection, and
                        // the other two near the end.
                        _expiryDateIndexChange = false;
                        _strikePriceIndexChange = false;
                        _optionTypeIndexChange = false;

                        // The scrip's own expiry is converted to the same display format so that
                        // IndexOf compares like with like. If it is not listed, the first entry is
                        // chosen. When the combo is empty, setting SelectedIndex to 0 throws
                        // ArgumentOutOfRangeException, which the catch below logs before the
                        // method returns false.
                        intIndex = cboExpiry.Items.IndexOf(DateFormatUtility.ConvertRequiredDateFmt(scrip.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false));
                        if (intIndex > -1)
                        {
                            cboExpiry.SelectedIndex = intIndex;
                        }
                        else
                        {
                            cboExpiry.SelectedIndex = 0;
                        }
                        _expiryDateIndexChange = true;

                        // A name starting with FUT has no strikes or option types, so only code
                        // and series are blanked. A name starting with OPT goes on to fill the
                        // strike and option-type combos.
                        if (InstrumentName.StartsWith("FUT"))
                        {
                            txtCode.Text = "";
                            txtSeries.Text = "";
                        }
                        else if (InstrumentName.StartsWith("OPT"))
                        {
                            // cboExpiry.Text is the displayed date, so the map turns it back into
                            // the raw expiry before strikes and option types are asked for under
                            // that expiry.
                            strke = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "StrikePrice", txtSymbol.Text.ToString(), _htTableDate[cboExpiry.Text.ToString()].ToString());
                            optiontpe = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "OptionType", txtSymbol.Text.ToString(), _htTableDate[cboExpiry.Text.ToString()].ToString());

                            foreach (string expDate in strke)
                            {
                                result = Convert.ToDouble(expDate);
                                //this condition is placed because nse currency has more than 2 decimal for strike price
                                if (Exchange.Equals("CDNSE") || Exchange.Equals("MCXSX"))
                                {
                                    cboStrike.Items.Add(result.ToString("0.0000"));
                                }
                                else
                                {
                                    cboStrike.Items.Add(result.ToString("0.00"));
                                }
                            }

                            // Option types are added as returned, without formatting or removal of
                            // duplicates.
                            foreach (string OptTypes in optiontpe)
                            {
                                cboOptType.Items.Add(OptTypes);
                            }

                            if (cboStrike.Items.Count > 0)
                            {
                                // The scrip's strike is formatted by the same exchange rule, so
                                // "1500" becomes "1500.00" and matches the combo text exactly. If
                                // no entry matches, the first strike is chosen. If the value is
                                // not numeric, no strike is selected.
                                if (IsNumber(scrip.GetFieldValue("StrikePrice").ToString(), out result))
                                {
                                    intIdx = cboStrike.Items.IndexOf(result.ToString((Exchange.Equals("CDNSE") || Exchange.Equals("MCXSX")) ? "0.0000" : "0.00"));
                                    if (intIdx > -1)
                                    {
                                        cboStrike.SelectedIndex = intIdx;
                                    }
                                    else
                                    {
                                        cboStrike.SelectedIndex = 0;
                                    }
                                }
                            }

                            // IndexOf gives -1 when the scrip's option type is not in the list,
                            // and a SelectedIndex of -1 simply leaves the combo with no selection.
                            cboOptType.SelectedIndex = cboOptType.Items.IndexOf(scrip.GetFieldValue("OPTIONTYPE").ToString());
                        }
                    }

                    // These two flags are raised on every successful path, including when
                    // InstrumentName was null and no combos were filled.
                    _strikePriceIndexChange = true;
                    _optionTypeIndexChange = true;

                    // Code and series are blanked after every successful lookup, so the token
                    // written into txtCode above does not stay on screen. The caller receives
                    // true.
                    txtSeries.Text = "";
                    txtCode.Text = "";
                    return true;
                }

                // No security matched: the text boxes and the three combos are emptied and false
                // is returned. txtSeries is left as it was on this path.
                txtSymbol.Text = string.Empty;
                txtCode.Text = string.Empty;
                txtInstrName.Text = string.Empty;
                cboExpiry.Items.Clear();
                cboOptType.Items.Clear();
                cboStrike.Items.Clear();
                return false;
            }
            catch (Exception ex)
            {
                // Any exception is logged under this context name with "11" appended to the
                // message string, and control falls through to return false.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("TradeFilterForm_SecurityInformationData", ex, strMessageString + "11");
            }
            return false;
        }

        /// <summary>
        /// Determines whether the number
        /// </summary>
        /// <param name="valueToCheck">The v.</param>
        /// <param name="result">The result.</param>
        /// <returns>
        ///   <c>true</c> if [is number] [the specified v]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsNumber(string valueToCheck, out double result)
        {
            try
            {
                result = Convert.ToDouble(valueToCheck);
                return true;
            }
            catch
            {
                result = 0;
                return false;
            }
        }

        /// <summary>
        /// Represents the security information data eq.
        /// </summary>
        /// <param name="Exchange">The exchange.</param>
        /// <param name="InstrumentType">The instrument type.</param>
        /// <param name="ScripCode">The scrip code.</param>
        /// <param name="Symbol">The symbol.</param>
        /// <param name="Series">The series.</param>
        /// <param name="InstrumentName">The instrument name.</param>
        /// <param name="ExpiryDate">The expiry date.</param>
        /// <param name="StrikePrice">The strike price.</param>
        /// <param name="OptionType">Type of the option.</param>
        private bool SecurityInformationDataEq(string Exchange, string InstrumentType,
                                            string ScripCode, string Symbol, string Series,
                                            string InstrumentName, string ExpiryDate,
                                            string StrikePrice, string OptionType)
        {
            try
            {
                // The instrument type is cut to its first character, as in the derivative lookup.
                // A null type passes through unchanged here, and then makes the ToString call
                // below throw when a scrip is found; the catch handles that.
                if (InstrumentType != null && InstrumentType.Trim().Length > 0)
                {
                    InstrumentType = InstrumentType.Substring(0, 1);
                }

                // Unlike the derivative path, the series is passed through to the lookup and no
                // expiry translation is done.
                ExternalFields scrip = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode, Symbol, Series, null, InstrumentName, ExpiryDate, StrikePrice, OptionType, false);
                if (scrip != null)
                {
                    // The found scrip's InstrumentGroup must equal the one-letter instrument type.
                    // A scrip from another group is treated as not found, and every field and
                    // combo is cleared.
                    string strScripExchangeSegment = scrip.GetFieldValue("InstrumentGroup").ToString();

                    if (InstrumentType.ToString().Equals(strScripExchangeSegment))
                    {
                        // The symbol, token and series/group values fill the boxes. The
                        // instrument-name box is not touched on this path.
                        txtSymbol.Text = scrip.GetFieldValue("ShortName").ToString();
                        txtCode.Text = scrip.GetFieldValue("TOKEN").ToString();
                        txtSeries.Text = scrip.GetFieldValue("SERIES").ToString();
                        txtSeries.Text = scrip.GetFieldValue("GROUP").ToString();

                        // An equity has no expiry, strike or option type, so the derivative combos
                        // are emptied before true is returned.
                        cboExpiry.Items.Clear();
                        cboOptType.Items.Clear();
                        cboStrike.Items.Clear();
                        return true;
                    }
                    else
                    {
                        txtSymbol.Text = string.Empty;
                        txtCode.Text = string.Empty;
                        txtInstrName.Text = string.Empty;
                        txtSeries.Text = string.Empty;
                        cboExpiry.Items.Clear();
                        cboOptType.Items.Clear();
                        cboStrike.Items.Clear();
                        return false;
                    }
                }

                // Nothing was found: the four text boxes are cleared, but the three combos keep
                // whatever they held before.
                txtSymbol.Text = string.Empty;
                txtCode.Text = string.Empty;
                txtInstrName.Text = string.Empty;
                txtSeries.Text = string.Empty;

                return false;
            }
            catch (Exception ex)
            {
                // Logged with "10" appended to the message string; the method then returns false.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("TradeFilterForm_SecurityInformationDataEq", ex, strMessageString + "10");
            }
            return false;
        }

        /// <summary>
        /// Handles the Leave event of the txtInstrName control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtInstrName_Leave(object sender, EventArgs e)
        {
            // Leaving the instrument-name box stores its trimmed text and the current code, so
            // both fields match what is on screen at the moment focus moves away.
            _currentInstrumentName = txtInstrName.Text.Trim();
            _currentCode = txtCode.Text.Trim();
        }

        /// <summary>
        /// Handles the KeyDown event of the txtInstrName control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void txtInstrName_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown is raised before the pressed key changes the text, so this stores the text
            // as it stood before the current keystroke.
            _currentInstrumentName = txtInstrName.Text.Trim();
        }

        /// <summary>
        /// Handles the KeyDown event of the txtCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Like the other KeyDown handlers, this captures the text before the keystroke that
            // raised it.
            _currentCode = txtCode.Text.Trim();
        }

        /// <summary>
        /// Handles the Leave event of the txtCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtCode_Leave(object sender, EventArgs e)
        {
            // Leaving the code box refreshes all three of code, symbol and series, not just the
            // code.
            _currentCode = txtCode.Text.Trim();
            _currentSymbol = txtSymbol.Text.Trim();
            _currentSeries = txtSeries.Text.Trim();
        }

        /// <summary>
        /// Handles the Leave event of the txtSymbol control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtSymbol_Leave(object sender, EventArgs e)
        {
            // The same three-field refresh as the code and series Leave handlers, so any of these
            // boxes losing focus brings all three fields up to date.
            _currentCode = txtCode.Text.Trim();
            _currentSymbol = txtSymbol.Text.Trim();
            _currentSeries = txtSeries.Text.Trim();
        }


        /// <summary>
        /// Handles the KeyDown event of the txtSymbol control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // Captures the symbol as it stood before the current keystroke.
            _currentSymbol = txtSymbol.Text.Trim();
        }

        /// <summary>
        /// Handles the KeyDown event of the txtSeries control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void txtSeries_KeyDown(object sender, KeyEventArgs e)
        {
            // Captures the series as it stood before the current keystroke.
            _currentSeries = txtSeries.Text.Trim();
        }

        /// <summary>
        /// Handles the Leave event of the txtSeries control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtSeries_Leave(object sender, EventArgs e)
        {
            // Refreshes code, symbol and series from their boxes when focus leaves the series box.
            _currentCode = txtCode.Text.Trim();
            _currentSymbol = txtSymbol.Text.Trim();
            _currentSeries = txtSeries.Text.Trim();
        }

        /// <summary>
        /// Saves the workspace details.
        /// </summary>
        /// <returns></returns>
        public System.Collections.Hashtable SaveWorkspaceDetails()
        {
            // Returns null, so this form contributes nothing when workspace details are saved.
            return null;
        }

        /// <summary>
        /// Loads the workspace details.
        /// </summary>
        /// <param name="wspTable">The WSP table.</param>
        /// <param name="mainFormInstance">The main form instance.</param>
        public void LoadWorkspaceDetails(System.Collections.Hashtable wspTable, Form mainFormInstance)
        {
            // Both arguments are ignored; no workspace state is restored into this form.
            return;
        }

        /// <summary>
        /// Handles the KeyPress event of the cboOrderType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void cboOrderType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled keeps typed characters out of the combo, so an
            // order type can only be picked from the list.
            e.Handled = true;
        }

        /// <summary>
        /// Handles the KeyDown event of the cboOrderType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void cboOrderType_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete does not raise KeyPress, so it is blocked here to stop the combo text from
            // being erased.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the cboProductType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void cboProductType_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocks Delete, which the KeyPress handler does not see.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the cboProductType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void cboProductType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Stops typed characters, so the product type can only be chosen from the list.
            e.Handled = true;
        }

        /// <summary>
        /// Handles the KeyDown event of the cboProCli control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void cboProCli_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocks Delete, which KeyPress does not cover.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the cboProCli control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void cboProCli_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Stops typed characters in this combo.
            e.Handled = true;
        }

        /// <summary>
        /// return the value of client
        /// </summary>
        /// <returns></returns>
        public string GetOrderPlacedByValue()
        {
            // Returns the box text as it stands, without trimming.
            return this.txtOrderPlacedBy.Text;
        }

        /// <summary>
        /// return the client code value.
        /// </summary>
        /// <returns></returns>
        public string GetClientCodeValue()
        {
            // Returns the client box text untrimmed; an empty box gives an empty string.
            return this.txtClient.Text;
        }

        /// <summary>
        /// Set the ordere placed by value.
        /// </summary>
        public void SetOrderPlacedByValue()
        {
            // The box is filled with the dealer's client code and then disabled, so the user
            // cannot change who the order is shown as placed by.
            txtOrderPlacedBy.Text = EltaDorApplication.DealerInfo.ClientCode;
            txtOrderPlacedBy.Enabled = false;
        }

        /// <summary>
        /// Order Type Selection.
        /// </summary>
        private void OrderTypeSelection()
        {
            // The order-type list is changed only when the dealer's Source is "7"; for any other
            // source the combo keeps its current data source.
            if (EltaDorApplication.DealerInfo.Source == "7")
            {
                // The NSE-specific list is used only when at least one of the NSE Eq, NSE Fut, NSE
                // Opt, CDNSE Fut or MCXSX Fut boxes is ticked and none of the listed other boxes
                // is. For example, NSE Fut together with BSE Eq gives the general list. Boxes
                // named in neither test do not affect the choice.
                if (chkNSEEq.Checked || chkNSEFut.Checked || chkNSEOpt.Checked || chkCDNSEFut.Checked
                    || chkMCXSXFut.Checked)
                {
                    if (!chkAll.Checked && !chkBSEEq.Checked && !chkBSEFut.Checked && !chkBSEOpt.Checked && !chkMCXFut.Checked &&
                        !chkNCDEXFut.Checked && !chkACE.Checked && !chkMCXOpt.Checked && !chkNCDEXOpt.Checked && !chkOFSNSE.Checked)
                        cboOrderType.DataSource = ListService.GetListValue("TradesFilterOrderTypeListNSE");
                    else
                        cboOrderType.DataSource = ListService.GetListValue("TradesFilterOrderTypeList");
                }
                else
                {
                    cboOrderType.DataSource = ListService.GetListValue("TradesFilterOrderTypeList");
                }
            }
        }

        /// <summary>
        /// Fills the product type.
        /// </summary>
        private void FillProductType()
        {
            DataSet dsGetProductType;
            ArrayList productTypeData = new ArrayList();
            ListItem item;
            string RecordType = string.Empty;

            try
            {
                // The record type passed to the data layer depends on the host form's name. Any
                // other name leaves it as an empty string.
                if (this.strFormName.Equals("OrdersBookForm") || this.strFormName.Equals("OrderHistoryDetailsForm"))
                {
                    RecordType = "OrderHistory";
                }
                else if (this.strFormName.Equals("TradesForm"))
                {
                    RecordType = "Trade";
                }
                else if (this.strFormName.Equals("TradeHistoryDetailsForm"))
                {
                    RecordType = "TRADEMODIFYLOG";
                }

                // The data-access object is disposed as soon as the product types have been read.
                using (EltaDor.DAL.TradesDAL tdTrades = new EltaDor.DAL.TradesDAL())
                {
                    dsGetProductType = tdTrades.GetProductType(RecordType);
                }

                // If no DataSet or no table comes back, the combo keeps its previous data source.
                if (dsGetProductType != null && dsGetProductType.Tables != null && dsGetProductType.Tables.Count > 0)
                {
                    // "(ALL)" goes first with the same text and value, followed by the first
                    // column of every row in the first table, again used as both text and value.
                    item = new ListItem("(ALL)", "(ALL)");

                    productTypeData.Add(item);

                    for (int i = 0; i < dsGetProductType.Tables[0].Rows.Count; i++)
                    {
                        item = new ListItem(dsGetProductType.Tables[0].Rows[i][0].ToString(), dsGetProductType.Tables[0].Rows[i][0].ToString());
                        productTypeData.Add(item);
                    }

                    cboProductType.DataSource = productTypeData;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged; the combo is left as it was before the failure.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("TradeFilterForm_FillProductType", ex, strMessageString);
            }
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the txtSeries control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void txtSeries_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Tab is a navigation key, and it is seen here before focus moves on, so SeriesLeave
            // runs while the series box still has focus.
            if (e.KeyCode == Keys.Tab)
            {
                SeriesLeave();
            }
        }

        /// <summary>
        /// Uses SelectedItem as the item that was just clicked. Any exception raised while
        /// adjusting ticks is swallowed.
        /// </summary>
        private void chkExchangeList_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkExchangeList.SelectedItem != null)
                {
                    // Clicking "ALL" unticks every other item, leaving "ALL" as the click set
                    // it. Clicking any other item unticks "ALL" at index 0, so "ALL" and
                    // single segments are never kept ticked together.
                    if (chkExchangeList.SelectedItem.ToString().Contains("ALL"))
                    {
                        // LoadExchangeList adds "ALL" first, so it sits at index 0 and the loop
                        // starts at 1.
                        for (int index = 1; index < chkExchangeList.Items.Count; index++)
                        {
                            chkExchangeList.SetItemChecked(index, false);
                        }
                    }
                    else if (!chkExchangeList.SelectedItem.ToString().Contains("ALL"))
                    {
                        chkExchangeList.SetItemChecked(0, false);
                    }
                }
            }
            catch
            {
            }
        }

        private string SelectedExchange()
        {

            chkExchangeList.Refresh();
            string strSelectedExchangeSegment = string.Empty;

            // When called from a thread other than the one that owns the checklist, the method
            // runs itself on that thread through Invoke and returns the result. The calling thread
            // waits until it does.
            if (!this.chkExchangeList.InvokeRequired)
            {
                // A ticked "ALL" gives "ALL". Otherwise the ticked segment names are
                // joined with commas, e.g. "NSE Eq,NSE Fut".
                if (!chkExchangeList.CheckedItems.Contains("ALL"))
                {
                    // A comma is placed between names but not after the last one. If nothing is
                    // ticked, the result is an empty string.
                    for (int count = 0; count < chkExchangeList.CheckedItems.Count; count++)
                    {
                        if (count != chkExchangeList.CheckedItems.Count - 1)
                        {
                            strSelectedExchangeSegment = strSelectedExchangeSegment + chkExchangeList.CheckedItems[count].ToString() + ",";
                        }
                        else
                        {
                            strSelectedExchangeSegment = strSelectedExchangeSegment + chkExchangeList.CheckedItems[count].ToString();
                        }
                    }
                }
                else
                {
                    strSelectedExchangeSegment = "ALL";
                }
            }
            else
            {
                SelectExchangeHandler exchangeInvoke = new SelectExchangeHandler(SelectedExchange);
                strSelectedExchangeSegment = (string)this.Invoke(exchangeInvoke);
            }
            return strSelectedExchangeSegment;

        }

        /// <summary>
        /// A list with more than one item counts as already built, so the method returns before
        /// FillValueFromMWFilter runs again.
        /// </summary>
        private void LoadExchangeList()
        {
            try
            {
                if (chkExchangeList.Items.Count > 1)
                {
                    return;
                }
                chkExchangeList.Items.Clear();

                // "ALL" is always added at index 0, which both the click handler and the
                // market-watch preset rely on.
                chkExchangeList.Items.Add("ALL");

                if (EltaDorApplication.DealerInfo.ExchangeList != null)
                {
                    // Each dealer exchange code maps to one or two segment entries, e.g. "FONSE"
                    // adds "NSE Fut" and "NSE Opt". An unrecognised code is added as it stands.
                    // The Fut/Opt suffixes must match the segment names built in
                    // FillValueFromMWFilter for a preset to tick anything.
                    for (int ExchangeIndex = 0; ExchangeIndex < EltaDorApplication.DealerInfo.ExchangeList.Count; ExchangeIndex++)
                    {
                        if (EltaDorApplication.DealerInfo.ExchangeList[ExchangeIndex].ToString() == "FONSE")
                        {
                            chkExchangeList.Items.Add("NSE Fut");
                            chkExchangeList.Items.Add("NSE Opt");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[ExchangeIndex].ToString() == "FOBSE")
                        {
                            chkExchangeList.Items.Add("BSE Fut");
                            chkExchangeList.Items.Add("BSE Opt");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[ExchangeIndex].ToString() == "NSEL")
                        {
                            chkExchangeList.Items.Add("NSEL Eq");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[ExchangeIndex].ToString() == "NSE")
                        {
                            chkExchangeList.Items.Add("NSE Eq");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[ExchangeIndex].ToString() == "BSE")
                        {
                            chkExchangeList.Items.Add("BSE Eq");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[ExchangeIndex].ToString() == "CDNSE")
                        {
                            chkExchangeList.Items.Add("CDNSE Fut");
                            chkExchangeList.Items.Add("CDNSE Opt");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[ExchangeIndex].ToString() == "CDBSE")
                        {
                            chkExchangeList.Items.Add("CDBSE Fut");
                            chkExchangeList.Items.Add("CDBSE Opt");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[ExchangeIndex].ToString() == "MCXSX")
                        {
                            chkExchangeList.Items.Add("MCXSX Fut");
                            chkExchangeList.Items.Add("MCXSX Opt");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[ExchangeIndex].ToString() == "MCX")
                        {
                            chkExchangeList.Items.Add("MCX Fut");
                            chkExchangeList.Items.Add("MCX Opt");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[ExchangeIndex].ToString() == "NCDEX")
                        {
                            chkExchangeList.Items.Add("NCDEX Fut");
                            chkExchangeList.Items.Add("NCDEX Opt");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[ExchangeIndex].ToString() == "MCXSXEQ")
                        {
                            chkExchangeList.Items.Add("MCXSXEQ");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[ExchangeIndex].ToString() == "MCXSXFO")
                        {
                            chkExchangeList.Items.Add("MCXSXFO Fut");
                            chkExchangeList.Items.Add("MCXSXFO Opt");
                        }
                        else if (EltaDorApplication.DealerInfo.ExchangeList[ExchangeIndex].ToString() == "OFSNSE")
                        {
                            // OFSNSE is offered only when the host form's name, trimmed and
                            // upper-cased, is ORDERSBOOKFORM.
                            if (this.strFormName.ToUpper().Trim().Equals("ORDERSBOOKFORM"))
                            {
                                chkExchangeList.Items.Add("OFSNSE");
                            }
                        }
                        else
                        {
                            chkExchangeList.Items.Add(Convert.ToString(EltaDorApplication.DealerInfo.ExchangeList[ExchangeIndex]));
                        }
                    }
                }
                // Called only once the list has been built, so the preset below can find its
                // segment entry.
                FillValueFromMWFilter();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Presets the exchange segment and security from the market-watch filter string, when one
        /// is set.
        /// </summary>
        private void FillValueFromMWFilter()
        {
            try
            {
                DataTable Scrip = new DataTable();
                string strExchange = string.Empty;
                string Token = string.Empty;
                string strExchangeSegment = string.Empty;
                //This Condition is for Fill Filter Value From MarketWatch.
                if (!string.IsNullOrEmpty(this.marketWatchfilter))
                {
                    // The filter is split on the upper-case word "AND". A part mentioning EXCHANGE
                    // or CODE, in any case, takes the text after its first '=' with quotes
                    // removed. For example, "Exchange = 'FONSE' AND Code = '35001'" gives "FONSE"
                    // and "35001". A matching part with no '=' throws, which the catch below
                    // handles.
                    string[] strNewFilterConditionSplit = this.marketWatchfilter.Split(new string[] { "AND" }, StringSplitOptions.None);
                    foreach (string strNewFilterCondition in strNewFilterConditionSplit)
                    {
                        if (strNewFilterCondition.ToUpper().Contains("EXCHANGE"))
                        {
                            string[] splitexch = strNewFilterCondition.Split(new char[] { '=' });
                            strExchange = splitexch[1].Replace("'", "").Trim().ToUpper();
                        }
                        else if (strNewFilterCondition.ToUpper().Contains("CODE"))
                        {
                            string[] splitToken = strNewFilterCondition.Split(new char[] { '=' });
                            Token = splitToken[1].Replace("'", "").Trim();
                        }
                    }
                    using (EltaDor.DAL.SecuritiesDAL dalSecurity = new EltaDor.DAL.SecuritiesDAL())
                    {
                        // The exchange text becomes part of the table name, e.g. "FONSE" gives
                        // FONSEScripMaster. It is used only if it consists of capital letters and
                        // digits; otherwise Scrip is null and nothing is preset.
                        if (System.Text.RegularExpressions.Regex.IsMatch(strExchange, "^[A-Z0-9]*$"))
                        {
                            Scrip = dalSecurity.GetIndexDetail("select * from " + strExchange + "ScripMaster where Token = '" + Token.Replace("'", "''") + "'");
                        }
                        else
                        {
                            Scrip = null;
                        }
                        // The segment comes from the exchange and the first letter of the
                        // instrument name, where F means Fut and O means Opt. NSE, BSE and OFSNSE
                        // map regardless of the name. For example, FONSE with "OPTIDX" gives "NSE
                        // Opt".
                        if (Scrip != null && Scrip.Rows.Count > 0)
                        {
                            if (strExchange.Equals("NSE"))
                            {
                                strExchangeSegment = "NSE Eq";
                            }
                            else if (strExchange.Equals("BSE"))
                            {
                                strExchangeSegment = "BSE Eq";
                            }
                            else if (strExchange.Equals("FONSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                            {
                                strExchangeSegment = "NSE Fut";
                            }
                            else if (strExchange.Equals("FONSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("O"))
                            {
                                strExchangeSegment = "NSE Opt";
                            }
                            else if (strExchange.Equals("FOBSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                            {
                                strExchangeSegment = "BSE Fut";
                            }
                            else if (strExchange.Equals("FOBSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("O"))
                            {
                                strExchangeSegment = "BSE Opt";
                            }
                            else if (strExchange.Equals("CDNSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                            {
                                strExchangeSegment = "CDNSE Fut";
                            }
                            else if (strExchange.Equals("CDNSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("O"))
                            {
                                strExchangeSegment = "CDNSE Opt";
                            }
                            else if (strExchange.Equals("CDBSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                            {
                                strExchangeSegment = "CDBSE Fut";
                            }
                            else if (strExchange.Equals("CDBSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("O"))
                            {
                                strExchangeSegment = "CDBSE Opt";
                            }
                            else if (strExchange.Equals("MCXSX") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("O"))
                            {
                                strExchangeSegment = "MCXSX Opt";
                            }
                            else if (strExchange.Equals("MCXSX") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                            {
                                strExchangeSegment = "MCXSX Fut";
                            }
                            else if (strExchange.Equals("MCX") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                            {
                                strExchangeSegment = "MCX Fut";
                            }
                            else if (strExchange.Equals("NCDEX") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                            {
                                strExchangeSegment = "NCDEX Fut";
                            }
                            else if (strExchange.Equals("NCDEX") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("O"))
                            {
                                strExchangeSegment = "NCDEX Opt";
                            }
                            else if (strExchange.Equals("MCX") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("O"))
                            {
                                strExchangeSegment = "MCX Opt";
                            }
                            else if (strExchange.Equals("OFSNSE"))
                            {
                                strExchangeSegment = "OFSNSE";
                            }
                            // An exchange or letter with no mapping leaves the segment empty. The
                            // all-records radio button is then checked and the method returns
                            // without ticking any checklist item.
                            if (string.IsNullOrEmpty(strExchangeSegment))
                            {
                                this.rdbAll.Checked = true;
                                return;
                            }
                            // The first checklist entry equal to the segment, ignoring case, is
                            // ticked. The matching per-segment checkbox is ticked too, and the
                            // loop stops after that first match.
                            for (int strExchangeCount = 0; strExchangeCount < chkExchangeList.Items.Count; strExchangeCount++)
                            {
                                string strExchangeValue = this.chkExchangeList.Items[strExchangeCount].ToString();
                                if (strExchangeSegment.ToUpper().Equals(strExchangeValue.ToUpper()))
                                {
                                    this.chkExchangeList.SetItemChecked(strExchangeCount, true);

                                    if (strExchange.Equals("NSE"))
                                    {
                                        this.chkNSEEq.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("BSE"))
                                    {
                                        this.chkBSEEq.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("FONSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                                    {
                                        this.chkNSEFut.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("FONSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("O"))
                                    {
                                        this.chkNSEOpt.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("FOBSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                                    {
                                        this.chkBSEFut.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("FOBSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("O"))
                                    {
                                        this.chkBSEOpt.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("CDNSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                                    {
                                        this.chkCDNSEFut.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("CDNSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("O"))
                                    {
                                        this.chkCDNSEOpt.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("CDBSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                                    {
                                        this.chkCDBSEFut.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("CDBSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("O"))
                                    {
                                        this.chkCDBSEOpt.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("MCXSX") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("O"))
                                    {
                                        this.chkMCXSXOpt.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("MCXSX") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                                    {
                                        this.chkMCXSXFut.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("MCX") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                                    {
                                        this.chkMCXFut.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("NCDEX") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                                    {
                                        this.chkNCDEXFut.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("MCX") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("O"))
                                    {
                                        this.chkMCXOpt.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("NCDEX") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("O"))
                                    {
                                        this.chkNCDEXOpt.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("OFSNSE"))
                                    {
                                        this.chkOFSNSE.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("COMNSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                                    {
                                        this.chkCOMNSE.Checked = true;
                                        break;
                                    }
                                    if (strExchange.Equals("COMBSE") && Scrip.Rows[0]["InstrumentName"].ToString().StartsWith("F"))
                                    {
                                        this.chkCOMBSE.Checked = true;
                                        break;
                                    }
                                    break;
                                }
                            }
                            // A found security switches the form to filtering by a single security
                            // or contract.
                            this.rdbSecurityContract.Checked = true;

                            // For derivative exchanges, the full lookup runs with OnLoad true and
                            // no expiry, strike or option type. It uses the form's _exchange and
                            // _instrumentType fields together with the row's token, short name and
                            // instrument name. For NSE, BSE and OFSNSE, the boxes are filled
                            // directly from the row.
                            if (!strExchange.Equals("NSE") && !strExchange.Equals("BSE") && !strExchange.Equals("OFSNSE"))
                            {
                                SecurityInformationDataSingleInstance(this._exchange, this._instrumentType, Scrip.Rows[0]["Token"].ToString(), Scrip.Rows[0]["ShortName"].ToString(),
                               Scrip.Rows[0]["InstrumentName"].ToString(), null, null, null, true);
                            }
                            else
                            {
                                this.txtCode.Text = Scrip.Rows[0]["Token"].ToString();
                                this.txtSymbol.Text = Scrip.Rows[0]["ShortName"].ToString();
                                this.txtSeries.Text = Scrip.Rows[0]["Series"].ToString();
                            }

                            // The all-segments box is cleared so that it does not stay on
                            // alongside the segment preset above.
                            this.chkAll.Checked = false;
                        }
                    }
                }
                else
                {
                    // With no market-watch filter, "ALL" is ticked as the default.
                    this.chkExchangeList.SetItemChecked(0, true);
                }
            }
            catch (Exception ex)
            {
                // Any failure during the preset also falls back to ticking "ALL" before the error
                // is logged.
                this.chkExchangeList.SetItemChecked(0, true);
                EltaDor.Utility.Logging.ErrorLogger.HandleError("FillValueFromMWFilter", ex, strMessageString);
            }
        }
    }
}
