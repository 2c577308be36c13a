/*
 * Event handlers for the instrument-lookup fields of the market picture form: symbol, instrument
 * name, instrument type, exchange, expiry, strike, option type and series. Each handler reads the
 * current control texts and resolves an instrument through SecurityInformationDataSingleInstance
 * or PopulateBasicInfo. SecurityInformationDataSingleInstance turns the instrument type into a
 * short code with SetInstrumentType, loads the basic info, then fills the expiry, strike and
 * option-type lists from the T_ fields. When a lookup fails, ClearFields resets the controls that
 * depend on the field that was edited. After a lookup, the handlers copy the field texts into the
 * _current snapshot fields, and later events compare against these so an unchanged entry is not
 * looked up again.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Microsoft.Win32;
using System.Linq;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility.Logging;
using EltaDor.Utility;
using EltaDor.UI.Forms.Market;
using EltaDor.DAL;
using enumControlName = EltaDor.UI.Forms.Market.MarketPicture.enumControlName;

namespace EltaDor.UI.Forms.Market
{
    public partial class AdvanceMarketPicture : BaseForm, IPrintable, IWorkspace, ICustomize, ISelectedPacket
    {
        #region "CONTROLS"

        /// <summary>
        /// Input controls that the handlers below read, and sometimes rewrite, to pick out one
        /// instrument.
        /// </summary>
        private TextBox txtISINNo;
        private TextBox txtSeriesSI;
        private ComboBox cboExchangeCI;
        private ComboBox cboStrikePriceCI;
        private ComboBox cboOptTypeCI;
        private TextBox txtInstrNameCI;
        private TextBox txtSymbolCI;
        private TextBox txtCodeCI;
        private ComboBox cboInstrTypeCI;
        private ComboBox cboExpiryDateCI; 
        
        #endregion
     
        #region "Private Events"

            /// <summary>
            /// Resolves a typed or picked symbol when the field loses focus. The text is split on
            /// '-' or '~' to find a symbol part and a series part. Long equity names are swapped
            /// for short names, and the lookup is tried twice before the fields are cleared. The
            /// Enter-key handler below repeats this logic, so a change here usually has to be made
            /// there too.
            /// </summary>
            private void txtSymbolCI_Leave(object sender, EventArgs e)
            {
                try
                {
                    // symbolName receives the part of the text used for comparison and lookup.
                    // series stays null unless the text has three or more parts, or the NSE equity
                    // check below sets it.
                    string symbolName = string.Empty;
                    string series = null;
                    // Holds the text exactly as entered, because txtSymbolCI may be rewritten
                    // further down. The first-branch lookups use this original text.
                    string selectedScrip = "";
                    selectedScrip = txtSymbolCI.Text;

                     // With '-' and three or more parts, part 0 is the symbol and the
                     // second-to-last part is the series. For example, "ABC-EQ-NSE" gives symbol
                     // "ABC" and series "EQ". Spread instruments are left out, so their names are
                     // kept whole.
                     if (txtSymbolCI.Text.Contains("-") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD") && txtSymbolCI.Text.Split('-').Length > 2)
                    {
                        int scriParts = txtSymbolCI.Text.Split('-').Length;
                        symbolName = txtSymbolCI.Text.Split('-')[0];
                        if (scriParts > 2)
                            series = txtSymbolCI.Text.Split('-')[scriParts - 2];
                    }
                    else if (txtSymbolCI.Text.Contains("~") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD") && txtSymbolCI.Text.Split('~').Length > 2)
                    {
                        int scriParts = txtSymbolCI.Text.Split('~').Length;
                        symbolName = txtSymbolCI.Text.Split('~')[2];
                        if (scriParts > 2)
                            series = txtSymbolCI.Text.Split('~')[scriParts - 2];
                    }
                    else
                        symbolName = txtSymbolCI.Text;

                    // Goes on if either the parsed symbol or the raw text has content; otherwise
                    // the symbol-dependent fields are cleared.
                    if (symbolName.Trim().Length != 0 || txtSymbolCI.Text.Trim().Length != 0)
                    {
                        // Runs only when the parsed symbol, in upper case, differs from the
                        // snapshot taken after the last lookup, so leaving an unchanged field does
                        // no work.
                        if (symbolName.Trim().Length != 0 && !symbolName.ToUpper().Equals(_currentSymbol))
                        {
                            // Flag raised whenever a new symbol is being resolved through this
                            // branch or the one below.
                            AddScripinNPView = true;
                            // An equity entry with a space is taken as a long name and swapped for
                            // its short name. If that fails, the code retries with the '-' part at
                            // index 2 (only when there are at least three parts) or the '~' part
                            // at index 0.
                            if (symbolName.Trim().Contains(" ") && cboInstrTypeCI.Text.ToUpper().Equals("EQUITY"))
                            {
                                string tempSymbolName = string.Empty;
                                tempSymbolName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, symbolName);
                                if (string.IsNullOrEmpty(tempSymbolName) && txtSymbolCI.Text.Contains("-") && txtSymbolCI.Text.Split('-').Length > 2)
                                    tempSymbolName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('-')[2]);
                                else if (string.IsNullOrEmpty(tempSymbolName) && txtSymbolCI.Text.Contains("~"))
                                    tempSymbolName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('~')[0]);

                                if (!string.IsNullOrEmpty(tempSymbolName))
                                    txtSymbolCI.Text = tempSymbolName;

                            }
                            else if (Regex.Matches(txtSymbolCI.Text, "[-]").Count > 1 || txtSymbolCI.Text.Contains("-EQ"))
                                txtSymbolCI.Text = symbolName;

                            // With smart search off on NSE equity, the scrip master is queried for
                            // short names beginning with the current text. If the first match's
                            // short name has a row with series EQ, series is forced to "EQ". Any
                            // failure in this query is swallowed, and series keeps its parsed
                            // value.
                            if (PreferencesController.IsSmartSearchOn==false && cboExchangeCI.Text.Equals("NSE") && cboInstrTypeCI.Text.Equals("EQUITY"))
                            {
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    try
                                    {
                                        // Single quotes are doubled so the text stays inside the
                                        // SQL literal. The trailing % makes it a prefix match.
                                        DataTable scripTable = securityMasterDAL.GetTableFromDB("*", "NSEScripMaster", "Where ShortName LIKE '" + txtSymbolCI.Text.Replace("'", "''") + "%'", null);
                                        DataTable topScripTable = securityMasterDAL.GetTableFromDB("TOP 1 *", "NSEScripMaster", "Where ShortName LIKE '" + txtSymbolCI.Text.Replace("'", "''") + "%'", null);
                                        if (scripTable.Rows.Count > 0 && topScripTable.Rows.Count > 0)
                                        {
                                            // Filters the full result to rows whose short name
                                            // equals the first match's and whose series is EQ. A
                                            // count above zero means an EQ listing exists.
                                            int cont = scripTable.Select("ShortName= '" + topScripTable.Rows[0]["ShortName"].ToString() + "'AND Series='EQ'").Length;
                                            if (cont > 0)
                                                series = "EQ";
                                        }
                                    }
                                    catch { }
                                }
                            }

                            // The first attempt includes the instrument name. The retry passes
                            // null for it, so a leftover name from an earlier instrument cannot
                            // block a symbol that is otherwise valid.
                            bool Status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text,
                               null, txtISINNo.Text, selectedScrip, txtInstrNameCI.Text.Trim(), series, null, null, null, false);

                            if (!Status)
                                Status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text,
                                 null, txtISINNo.Text,selectedScrip, null, series, null, null, null, false);
                             
                            // Both attempts failed, so the fields that depend on the symbol are
                            // reset.
                            if (!Status)
                                ClearFields(enumControlName.Symbol, true);
                        }
                        else if (!txtSymbolCI.Text.ToUpper().Equals(_currentSymbol))
                        {
                            // Reached when the parsed symbol is blank or already equals the
                            // snapshot, but the raw text differs. For example, "-X-Y" parses to an
                            // empty symbol. Here the lookups use the current textbox text instead
                            // of the original entry.
                            AddScripinNPView = true;
                            string tempSymbolName = string.Empty;
                            if (txtSymbolCI.Text.Trim().Contains(" ") && cboInstrTypeCI.Text.ToUpper().Equals("EQUITY"))
                            {
                                tempSymbolName = string.Empty;
                                tempSymbolName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text);
                                if (string.IsNullOrEmpty(tempSymbolName) && txtSymbolCI.Text.Contains("-") && txtSymbolCI.Text.Split('-').Length > 2)
                                    tempSymbolName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('-')[2]);
                                else if (string.IsNullOrEmpty(tempSymbolName) && txtSymbolCI.Text.Contains("~"))
                                    tempSymbolName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('~')[0]);

                                if (!string.IsNullOrEmpty(tempSymbolName))
                                    txtSymbolCI.Text = tempSymbolName;
                            }

                            // Same two-step lookup as above, with and then without the instrument
                            // name, but no series is derived here beyond what the parsing
                            // produced.
                            bool Status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text,
                               null, txtISINNo.Text, txtSymbolCI.Text, txtInstrNameCI.Text.Trim(), series, null, null, null, false);

                            if (!Status)
                                Status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text,
                                 null, txtISINNo.Text, txtSymbolCI.Text, null, series, null, null, null, false);
                           
                            if (!Status)
                                ClearFields(enumControlName.Symbol, true);
                        }
                    }
                    else
                        ClearFields(enumControlName.Symbol, true);

                    // The snapshots are taken whatever the outcome, including the rewritten short
                    // name, so the next Leave or Enter compares against what is now shown.
                    _currentCode = txtCodeCI.Text.Trim();
                    _currentISINNo = txtISINNo.Text.Trim();
                    _currentSymbol = txtSymbolCI.Text.Trim();
                    _currentInstrumentName = txtInstrNameCI.Text.Trim();
                    _CurrentSeries = txtSeriesSI.Text.Trim();
                    _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
                }
                catch (Exception ex)
                {
                    // Logs with the handler name and the form's message string. The snapshot
                    // update above is skipped when an exception occurs.
                    ErrorLogger.HandleError("txtSymbolCI_Leave", ex, strMessageString);
                }
            }

            /// <summary>
            /// Same resolution as txtSymbolCI_Leave, started by Enter instead of by leaving the
            /// field. It differs in two ways: it does not raise AddScripinNPView, and its second
            /// branch also requires non-blank text.
            /// </summary>
            private void txtSymbolCI_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
            {
                try
                {
                    // Only Enter triggers a lookup; other keys pass through untouched.
                    if (e.KeyCode.Equals(Keys.Enter))
                    {
                        string symbolName = string.Empty;
                        string series = null;
                        string selectedScrip = "";
                        selectedScrip = txtSymbolCI.Text;

                        if (txtSymbolCI.Text.Contains("-") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD") && txtSymbolCI.Text.Split('-').Length > 2)
                        {
                            int scriParts = txtSymbolCI.Text.Split('-').Length;
                            symbolName = txtSymbolCI.Text.Split('-')[0];
                            if (scriParts > 2)
                                series = txtSymbolCI.Text.Split('-')[scriParts - 2];
                        }
                        else if (txtSymbolCI.Text.Contains("~") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD") && txtSymbolCI.Text.Split('~').Length > 2)
                        {
                            int scriParts = txtSymbolCI.Text.Split('~').Length;
                            symbolName = txtSymbolCI.Text.Split('~')[2];
                            if (scriParts > 2)
                                series = txtSymbolCI.Text.Split('~')[scriParts - 2];
                        }
                        else
                            symbolName = txtSymbolCI.Text;

                        if (symbolName.Trim().Length != 0 || txtSymbolCI.Text.Trim().Length != 0)
                        {
                            // Parsed symbol present and changed from the snapshot: normalise the
                            // text, possibly force the EQ series, then try the two lookups.
                            if (symbolName.Trim().Length != 0 && !symbolName.ToUpper().Equals(_currentSymbol))
                            {
                                if (symbolName.Trim().Contains(" ") && cboInstrTypeCI.Text.ToUpper().Equals("EQUITY"))
                                {
                                    string tempSymbolName = string.Empty;
                                    tempSymbolName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, symbolName);
                                    if (string.IsNullOrEmpty(tempSymbolName) && txtSymbolCI.Text.Contains("-") && txtSymbolCI.Text.Split('-').Length > 2)
                                        tempSymbolName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('-')[2]);
                                    else if (string.IsNullOrEmpty(tempSymbolName) && txtSymbolCI.Text.Contains("~"))
                                        tempSymbolName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('~')[0]);

                                    if (!string.IsNullOrEmpty(tempSymbolName))
                                        txtSymbolCI.Text = tempSymbolName;
                                }
                                else if (Regex.Matches(txtSymbolCI.Text,"[-]").Count>1 || txtSymbolCI.Text.Contains("-EQ"))
                                    txtSymbolCI.Text = symbolName;

                                // Same NSE equity EQ-series check as in the Leave handler; query
                                // errors are ignored.
                                if (PreferencesController.IsSmartSearchOn == false && cboExchangeCI.Text.Equals("NSE") && cboInstrTypeCI.Text.Equals("EQUITY"))
                                {
                                    using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                    {
                                        try
                                        {
                                            DataTable scripTable = securityMasterDAL.GetTableFromDB("*", "NSEScripMaster", "Where ShortName LIKE '" + txtSymbolCI.Text.Replace("'", "''") + "%'", null);
                                            DataTable topScripTable = securityMasterDAL.GetTableFromDB("TOP 1 *", "NSEScripMaster", "Where ShortName LIKE '" + txtSymbolCI.Text.Replace("'", "''") + "%'", null);
                                            if (scripTable.Rows.Count > 0 && topScripTable.Rows.Count > 0)
                                            {
                                                int cont = scripTable.Select("ShortName= '" + topScripTable.Rows[0]["ShortName"].ToString() + "'AND Series='EQ'").Length;
                                                if (cont > 0)
                                                    series = "EQ";
                                            }
                                        }
                                        catch { }
                                    }
                                }

                                // Lookup with the original entry and the instrument name, then
                                // again without the name.
                                bool Status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text,
                                   null, txtISINNo.Text, selectedScrip, txtInstrNameCI.Text.Trim(), series, null, null, null, false);

                                if (!Status)
                                    Status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text,
                                     null, txtISINNo.Text, selectedScrip, null, series, null, null, null, false);

                              
                                if (!Status)
                                    ClearFields(enumControlName.Symbol, true);
                            }
                            else if (txtSymbolCI.Text.Trim().Length != 0 && !txtSymbolCI.Text.ToUpper().Equals(_currentSymbol))
                            {
                                string tempSymbolName = string.Empty;
                                if (txtSymbolCI.Text.Trim().Contains(" ") && cboInstrTypeCI.Text.ToUpper().Equals("EQUITY"))
                                {
                                    tempSymbolName = string.Empty;
                                    tempSymbolName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text);
                                    if (string.IsNullOrEmpty(tempSymbolName) && txtSymbolCI.Text.Contains("-") && txtSymbolCI.Text.Split('-').Length > 2)
                                        tempSymbolName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('-')[2]);
                                    else if (string.IsNullOrEmpty(tempSymbolName) && txtSymbolCI.Text.Contains("~"))
                                        tempSymbolName = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('~')[0]);

                                    if (!string.IsNullOrEmpty(tempSymbolName))
                                        txtSymbolCI.Text = tempSymbolName;
                                }

                                bool Status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text,
                                   null, txtISINNo.Text, txtSymbolCI.Text, txtInstrNameCI.Text.Trim(), series, null, null, null, false);

                                if (!Status)
                                    Status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text,
                                     null, txtISINNo.Text, txtSymbolCI.Text, null, series, null, null, null, false);

                              
                                if (!Status)
                                    ClearFields(enumControlName.Symbol, true);

                            }
                        }
                        else
                            ClearFields(enumControlName.Symbol, true);

                        // Refreshes every snapshot after an Enter, whether the lookup succeeded,
                        // failed or was skipped.
                        _currentCode = txtCodeCI.Text.Trim();
                        _currentISINNo = txtISINNo.Text.Trim();
                        _currentSymbol = txtSymbolCI.Text.Trim();
                        _currentInstrumentName = txtInstrNameCI.Text.Trim();
                        _CurrentSeries = txtSeriesSI.Text.Trim();
                        _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.HandleError("txtSymbolCI_PreviewKeyDown", ex, strMessageString);
                }
            }

            /// <summary>
            /// Validates and resolves an instrument name when its field loses focus. The lookup
            /// passes only exchange, type and name, with no symbol or ISIN.
            /// </summary>
            private void txtInstrNameCI_Leave(object sender, EventArgs e)
            {
                try
                {
                    // A blank name skips validation, but the snapshots below are still refreshed.
                    if (txtInstrNameCI.Text.Trim().Length != 0)
                    {
                        // Accepts a name whose first letter matches the type's first letter for F
                        // and O types. It also accepts any name on NSEL, and names that are
                        // SPREAD, start with CUR, or equal COM or COMDTY. For example, "FUTIDX"
                        // with type "FUTURES" passes, while "OPTSTK" with "FUTURES" is cleared.
                        if ((txtInstrNameCI.Text.StartsWith("F") && cboInstrTypeCI.Text.StartsWith("F")) || (txtInstrNameCI.Text.StartsWith("O") && cboInstrTypeCI.Text.StartsWith("O")) || (cboExchangeCI.Text.Equals("NSEL") || txtInstrNameCI.Text.Equals("SPREAD") || txtInstrNameCI.Text.StartsWith("CUR") || txtInstrNameCI.Text.Equals("COM") || txtInstrNameCI.Text.Equals("COMDTY")))
                        {
                            // Looks up only if there is no snapshot or the name differs from it,
                            // ignoring case.
                            if ((_currentInstrumentName == null || _currentInstrumentName.Trim().Length <= 0 || !txtInstrNameCI.Text.ToUpper().Equals(_currentInstrumentName.ToUpper())))
                            {
                                bool Status = SecurityInformationDataSingleInstance(
                                   cboExchangeCI.Text, cboInstrTypeCI.Text, null, null,
                                   null, txtInstrNameCI.Text.Trim(), null, null, null, null, false);
                                if (!Status)
                                    ClearFields(enumControlName.InstrumentName, true);
                            }
                        }
                        else
                        {
                            // A name that does not fit the type is cleared, not looked up.
                            ClearFields(enumControlName.InstrumentName, true);
                        }
                    }

                    _currentCode = txtCodeCI.Text.Trim();
                    _currentISINNo = txtISINNo.Text.Trim();
                    _currentSymbol = txtSymbolCI.Text.Trim();
                    _currentInstrumentName = txtInstrNameCI.Text.Trim();
                    _CurrentSeries = txtSeriesSI.Text.Trim();
                    _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
                }
                catch (Exception ex)
                {
                    ErrorLogger.HandleError("txtInstrNameCI_Leave", ex, strMessageString);
                }
            }

            /// <summary>
            /// Resets dependent fields when the instrument type changes. On NSE or BSE it may keep
            /// the symbol and resolve it again under the new type.
            /// </summary>
            private void cboInstrTypeCI_SelectionChanged(object sender, EventArgs e)
            {
                try
                {
                    // clearSymbol is true for a full clear. On NSE or BSE it turns false when a
                    // symbol is present and the type really changed between EQUITY, FUTURES and
                    // OPTIONS. The symbol is then kept and re-resolved under the new type.
                    bool clearSymbol = true;
                    // Clears the long name, since it belongs to the previously resolved
                    // instrument.
                    _longName = "";
                    if (cboExchangeCI.Text.Equals("NSE") || cboExchangeCI.Text.Equals("BSE"))
                    {
                        if (cboInstrTypeCI.Text.Equals("EQUITY") || cboInstrTypeCI.Text.Equals("FUTURES") || cboInstrTypeCI.Text.Equals("OPTIONS"))
                        {
                            // InstName holds the previous type. It must be set after this
                            // comparison; a null previous type counts as a change.
                            if (!string.IsNullOrEmpty(txtSymbolCI.Text) && !string.Equals(InstName, cboInstrTypeCI.Text))
                                clearSymbol = false;
                        }
                    }

                    InstName = cboInstrTypeCI.Text;
                    // Runs before EnableDisableOnInstrumentTypeChange, so controls are switched on
                    // or off against the already-cleared fields.
                    ClearFields(enumControlName.InstrumentType, clearSymbol);
                    EnableDisableOnInstrumentTypeChange();
                    // Resolves again only when the combo has focus, meaning the user changed it;
                    // programmatic changes only clear the fields. SelectionChangeControl records
                    // which control started this lookup.
                    if (cboInstrTypeCI.Focused && clearSymbol==false)
                    {
                        SelectionChangeControl = "cboInstrTypeCI";
                        Thread.Sleep(1);
                        SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text,
                            null, txtISINNo.Text, txtSymbolCI.Text, txtInstrNameCI.Text.Trim(), null, null, null, null, false);
                    }

                    // The symbol autocomplete list is reloaded only outside auction-watch mode,
                    // where _fromAuctionWatch is empty.
                    if (string.IsNullOrEmpty(_fromAuctionWatch))
                        LoadAutoCompleteForScrip();
                }
                catch (Exception ex)
                {
                    ErrorLogger.HandleError("cboInstrTypeCI_SelectionChanged", ex, strMessageString);
                }

            }

            /// <summary>
            /// Handles an exchange change. It switches auction-watch mode on or off, clears
            /// dependent fields, may look the equity up again by ISIN on the new exchange, and then
            /// relabels or hides the analysis tabs for the chosen exchange group.
            /// </summary>
            private void cboExchangeCI_SelectionChanged(object sender, EventArgs e)
            {
                _longName = "";

                // Leaving auction mode: the title prefix contains AUCTION, but the new exchange
                // does not end in "AU". The auction marker is cleared and the normal title prefix
                // restored. Entering an exchange ending in "AU" sets both the other way.
                if (_formName.ToUpper().Contains("AUCTION") && !cboExchangeCI.Text.EndsWith("AU"))
                {
                    _fromAuctionWatch = string.Empty;
                    _formName = "Market Picture ( Best Five ) - ";
                }
                else if (cboExchangeCI.Text.EndsWith("AU") && string.IsNullOrEmpty(_fromAuctionWatch))
                {
                    _fromAuctionWatch = "NSE Auction Watch";
                    _formName = "Market Picture ( Best Five for Auction Market) - ";
                }


                try
                {
                    // The ISIN is saved before ClearFields runs. The later lookup uses this saved
                    // value, so it is the ISIN as it stood before the fields were cleared.
                    string isin = txtISINNo.Text;
                    bool clearSymbol = true;
                    _longName = "";
                    if (cboExchangeCI.Text.Equals("NSE") || cboExchangeCI.Text.Equals("BSE"))
                    {
                        // The symbol is kept only for an equity with a symbol present, when the
                        // new NSE or BSE exchange differs from _Exchange.
                        if (!string.IsNullOrEmpty(txtSymbolCI.Text) && !_Exchange.Equals(cboExchangeCI.Text) && cboInstrTypeCI.Text.Equals("EQUITY"))
                            clearSymbol = false;
                    }

                    ClearFields(enumControlName.Exchange, clearSymbol);
                    EnableDisableOnExchangeChange();
                    EnableDisableOnInstrumentTypeChange();
                    // Syncs InstName with the current type, so the type handler's change check
                    // compares against it.
                    InstName = cboInstrTypeCI.Text;
                    if (clearSymbol == false)
                    {
                        Thread.Sleep(1);
                        // Looks the instrument up by ISIN alone under the new exchange; ISIN
                        // identifies a security independently of where it trades.
                        SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, null, isin, null, null, null, null, null, null, false);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.HandleError("cboExchangeCI_SelectionChanged", ex, strMessageString);
                }
                // Runs after the try block, so tab labels follow the exchange even if the lookup
                // threw. Currency exchanges rename two tabs and hide three. Commodity exchanges
                // hide two tabs, and relabel or show the others only when market-analysis data is
                // enabled. When that preference is off in the last branch, the tabs keep their
                // earlier state.
                if (cboExchangeCI.Text.Equals("CDNSE") || cboExchangeCI.Text.Equals("CDBSE") || cboExchangeCI.Text.Equals("MCXSX"))
                {
                    tabPageAdvCompareStock.Text = "Daily Turnover";
                    tabPageAdvNews.Text = "Historical Price";
                    tabPageAdvCompanyResult.TabVisible = false;
                    tabPageAdvStockHistory.TabVisible = false;
                    tabPageAdvFinancialData.TabVisible = false;
                }
                else if (cboExchangeCI.Text.Equals("MCX") || cboExchangeCI.Text.Equals("NCDEX") || cboExchangeCI.Text.Equals("COMNSE"))
                {
                    if (!PreferencesController.F6WithOutMarketAnalysisData)
                    {
                        tabPageAdvCompanyResult.TabVisible = true;
                        tabPageAdvCompareStock.Text = "Advance Declines";
                        tabPageAdvCompanyResult.Text = "Market Breadth";
                        tabPageAdvNews.Text = "News";
                    }
                    tabPageAdvStockHistory.TabVisible = false;
                    tabPageAdvFinancialData.TabVisible = false;
                }
                else
                {
                    if (!PreferencesController.F6WithOutMarketAnalysisData)
                    {
                        tabPageAdvCompanyResult.Text = "Company Result";
                        tabPageAdvCompareStock.Text = "Compare Stock";
                        tabPageAdvNews.Text = "News";

                        tabPageAdvCompanyResult.TabVisible = true;
                        tabPageAdvStockHistory.TabVisible = true;
                        tabPageAdvFinancialData.TabVisible = true;
                    }
                }
            }

            /// <summary>
            /// Reacts to a new expiry by filling the basic info for futures and options. It works
            /// only while _expiryDateIndexChange is set and both the type and the expiry are
            /// non-blank; the blank checks also make Substring(0, 1) safe.
            /// </summary>
            private void cboExpiryDateCI_SelectionChanged(object sender, EventArgs e)
            {
                try
                {
                    if (_expiryDateIndexChange == true && cboInstrTypeCI.Text.Trim().Length != 0 && cboExpiryDateCI.Text.Trim().Length != 0)
                    {
                        // Populates only on a user change, when the combo has focus. The futures
                        // clearing further down does not depend on focus.
                        if (cboExpiryDateCI.Focused)
                        {
                            if (cboInstrTypeCI.Text.Substring(0, 1).Equals("O") || cboInstrTypeCI.Text.Substring(0, 1).Equals("F"))
                            {
                                SelectionChangeControl = "cboExpiryDateCI";

                                // Option names, those containing OPT, refresh the strike and
                                // option-type lists before the lookup and pass the current strike
                                // and option type. Futures pass null for both.
                                if (txtInstrNameCI.Text.Contains("OPT"))
                                {
                                    PopulateStrikePrice(cboExchangeCI.Text, cboInstrTypeCI.Text, cboStrikePriceCI.Text.Trim());
                                    PopulateOptionType(cboExchangeCI.Text, cboInstrTypeCI.Text, cboOptTypeCI.Text.Trim());

                                    PopulateBasicInfo(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text,
                                       txtSymbolCI.Text, txtInstrNameCI.Text.Trim(), txtSeriesSI.Text.Trim(),
                                       cboExpiryDateCI.Text.Trim().ToString(), cboStrikePriceCI.Text,
                                       cboOptTypeCI.Text, false);
                                }
                                else
                                {
                                    PopulateBasicInfo(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text,
                                       txtSymbolCI.Text, txtInstrNameCI.Text.Trim(), txtSeriesSI.Text.Trim(),
                                       cboExpiryDateCI.Text.Trim().ToString(), null, null, false);
                                }
                            }
                        }

                        // A futures contract has no strike or option type, so any leftover text in
                        // those combos is blanked.
                        if (cboInstrTypeCI.Text.Substring(0, 1).Equals("F"))
                        {
                            cboOptTypeCI.Text = string.Empty;
                            cboStrikePriceCI.Text = string.Empty;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.HandleError("cboExpiryDateCI_SelectedIndexChanged", ex, strMessageString);
                }
            }

            /// <summary>
            /// Re-resolves the contract for a newly chosen strike, when _strikePriceIndexChange is
            /// set and the strike is non-blank.
            /// </summary>
            private void cboStrikePriceCI_SelectionChanged(object sender, EventArgs e)
            {
                try
                {
                    if (_strikePriceIndexChange == true && cboStrikePriceCI.Text.Trim().Length != 0)
                    {
                        if (cboInstrTypeCI.Text.Trim().Length > 0)
                        {
                            string tempInstrName = txtInstrNameCI.Text.Trim();
                            // On CDBSE, a spread is looked up with "SP" as the instrument name in
                            // place of the field's text.
                            if (cboInstrTypeCI.Text.Equals("SPREAD") && cboExchangeCI.Text.Equals("CDBSE"))
                                tempInstrName = "SP";

                            // Refreshes the option-type list, then looks the contract up with the
                            // new strike; this happens only when the user changed the strike.
                            if (cboStrikePriceCI.Focused)
                            {
                                PopulateOptionType(cboExchangeCI.Text, cboInstrTypeCI.Text, cboOptTypeCI.Text.Trim());

                                SelectionChangeControl = "cboStrikePriceCI";

                                PopulateBasicInfo(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text,
                                   txtSymbolCI.Text, tempInstrName, txtSeriesSI.Text.Trim(),
                                   cboExpiryDateCI.Text.Trim().ToString(), cboStrikePriceCI.Text,
                                   cboOptTypeCI.Text, false);
                            }
                        }
                    }

                    // The strike snapshot is updated whether or not a lookup ran.
                    _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
                }
                catch (Exception ex)
                {
                    ErrorLogger.HandleError("cboStrikePriceCI_SelectedIndexChanged", ex, strMessageString);
                }
            }

            /// <summary>
            /// Re-resolves the contract for a chosen option type. It acts only when the flag is
            /// set, the combo has focus and items, and a type is present. Unlike the strike
            /// handler, it passes the instrument name untrimmed.
            /// </summary>
            private void cboOptTypeCI_SelectionChanged(object sender, EventArgs e)
            {
                try
                {
                    if (_optionTypeIndexChange == true && cboOptTypeCI.Focused && cboOptTypeCI.Items.Count > 0 && cboInstrTypeCI.Text.Trim().Length > 0)
                    {
                        SelectionChangeControl = "cboOptTypeCI";

                        PopulateBasicInfo(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text,
                           txtSymbolCI.Text, txtInstrNameCI.Text, txtSeriesSI.Text.Trim(),
                           cboExpiryDateCI.Text.Trim().ToString(), cboStrikePriceCI.Text,
                           cboOptTypeCI.Text, false);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.HandleError("cboOptTypeCI_SelectedIndexChanged", ex, strMessageString);
                }
            }

            /// <summary>
            /// Resolves the instrument when the series field loses focus with a changed value. The
            /// symbol is included when one is present, and on failure the series-dependent fields
            /// are cleared.
            /// </summary>
            private void txtSeriesSI_Leave(object sender, EventArgs e)
            {
                try
                {
                    if (txtSeriesSI.Text.Trim().Length != 0)
                    {
                        // Looks up when there is no series snapshot or the series differs from it,
                        // ignoring case.
                        if ((_CurrentSeries == null || _CurrentSeries.Trim().Length <= 0 || !txtSeriesSI.Text.ToUpper().Equals(_CurrentSeries.ToUpper())))
                        {
                            bool status = false;

                            // With no symbol, the lookup relies on the instrument name and series;
                            // otherwise the trimmed symbol is added.
                            if (txtSymbolCI.Text == "")
                            {
                                status = PopulateBasicInfo(cboExchangeCI.Text, cboInstrTypeCI.Text,
                                        null, null, null, txtInstrNameCI.Text, txtSeriesSI.Text.Trim(),
                                        null, null, null, false);
                            }
                            else
                            {
                                status = PopulateBasicInfo(cboExchangeCI.Text, cboInstrTypeCI.Text,
                                     null, null, txtSymbolCI.Text.Trim(), txtInstrNameCI.Text, txtSeriesSI.Text.Trim(),
                                     null, null, null, false);
                            }

                            if (!status)
                            {
                                ClearFields(enumControlName.Series, true);
                            }
                        }
                    }

                    // Refreshes the snapshots except the ISIN, which this handler never changes.
                    _currentCode = txtCodeCI.Text.Trim();
                    _currentSymbol = txtSymbolCI.Text.Trim();
                    _currentInstrumentName = txtInstrNameCI.Text.Trim();
                    _CurrentSeries = txtSeriesSI.Text.Trim();
                    _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
                }
                catch (Exception ex)
                {
                    ErrorLogger.HandleError("txtSeriesSI_Leave", ex, strMessageString);
                }
            }
        #endregion

        #region Public Events
            /// <summary>
            /// Empty body; calling it has no effect.
            /// </summary>
            public void GetColors()
            {
            }

            /// <summary>
            /// Empty body; calling it has no effect.
            /// </summary>
            public void GetFonts()
            {
            }

        #endregion

        #region "Private Methods"
               /// <summary>
               /// Resolves one instrument and fills its dependent lists. The type is reduced to a
               /// code, then PopulateBasicInfo runs. On success the expiry list is filled for any
               /// code other than "E" (equity), and the strike and option-type lists when
               /// T_InstrumentName contains OPT. For example, "FUTURES" becomes "F", so expiries
               /// load but strikes do not. Any exception returns false, which callers treat as not
               /// found.
               /// </summary>
               private bool SecurityInformationDataSingleInstance(string Exchange, string InstrumentType, string ScripCode, string ISINNo,
                                                                string Symbol, string InstrumentName, string Series, string ExpiryDate,
                                                                    string StrikePrice, string OptionType, bool OnLoad)
                {
                    try
                    {
                        // The type is converted before PopulateBasicInfo, so the lookup and the
                        // expiry check both see the short code.
                        InstrumentType = SetInstrumentType(InstrumentType);
                     
                        bool status = PopulateBasicInfo(Exchange, InstrumentType, ScripCode, ISINNo, Symbol,
                                    InstrumentName, Series, ExpiryDate, StrikePrice, OptionType, OnLoad);

                        if (status == true)
                        {
                            if (!string.IsNullOrEmpty(InstrumentType.ToString()) && !InstrumentType.ToString().Equals("E"))
                            {
                                // Uses T_InstrumentName and T_ExpiryDate as they stand after
                                // PopulateBasicInfo returns, to pick the list contents and the
                                // selected expiry.
                                PopulateExpiryDate(Exchange, InstrumentType, T_InstrumentName, T_ExpiryDate);
                            }

                            if (T_InstrumentName.Contains("OPT"))
                            {
                                PopulateStrikePrice(Exchange, InstrumentType, T_StrikePrice);
                                PopulateOptionType(Exchange, InstrumentType, T_OptionType);
                            }

                            return true;
                        }
                        else
                            return false;
                    }
                    catch
                    {
                        return false;
                    }
                }

               /// <summary>
               /// Maps a full type name to its code: "SPREAD" becomes "S", "SPOT" becomes "ST", and
               /// any other name longer than two characters becomes its first letter, as "EQUITY"
               /// becomes "E" and "OPTIONS" becomes "O". Null, empty and strings of at most two
               /// characters come back unchanged, so a code such as "ST" passes through again.
               /// </summary>
               private string SetInstrumentType(string InstrumentType)
               {
                   if (!string.IsNullOrEmpty(InstrumentType) && InstrumentType.Length > 2)
                   {
                       if (InstrumentType.Equals("SPREAD"))
                           return "S";
                       if (InstrumentType.Equals("SPOT"))
                           return "ST";
                       return InstrumentType.Substring(0, 1);
                   }
                   return InstrumentType;
               }
        #endregion

        #region "PRIVATE VARIABLES"

            /// <summary>
            /// Gates for the expiry, strike and option-type handlers. While a flag is false, its
            /// handler does nothing, except that the strike handler still records the strike
            /// snapshot.
            /// </summary>
            bool _expiryDateIndexChange = false;
            bool _strikePriceIndexChange = false;
            bool _optionTypeIndexChange = false;
           
            /// <summary>
            /// Analysis tabs that the exchange handler relabels, shows or hides.
            /// </summary>
            private TabPageAdv tabPageAdvNews;
            private TabPageAdv tabPageAdvCompareStock;
            private TabPageAdv tabPageAdvCompanyResult;
            private TabPageAdv tabPageAdvFinancialData;
            private TabPageAdv tabPageAdvStockHistory;
           
            /// <summary>
            /// Passed to ErrorLogger with every error these handlers catch.
            /// </summary>
            private string strMessageString;
            /// <summary>
            /// Title prefix, switched between the normal and the auction wording by the exchange
            /// handler; a prefix containing AUCTION marks auction mode.
            /// </summary>
            public string _formName;

            

            /// <summary>
            /// Last instrument type seen, compared by the type handler to tell a real change from a
            /// repeat.
            /// </summary>
            private string InstName;
            private string _longName;
            /// <summary>
            /// Non-empty while in auction-watch mode; it suppresses the autocomplete reload on type
            /// changes.
            /// </summary>
            private string _fromAuctionWatch;
            private bool AddScripinNPView;
            /// <summary>
            /// Compared with the newly selected exchange to decide whether an equity symbol is kept
            /// across an exchange change.
            /// </summary>
            private string _Exchange;

            /// <summary>
            /// Field values as of the last lookup. Handlers compare new input against them to skip
            /// unchanged entries.
            /// </summary>
            private string _currentCode;
            private string _currentSymbol;
            private string _CurrentSeries;
            private string _CurrentStrikePrice;
            private string _currentISINNo;
            private string _currentInstrumentName;

            /// <summary>
            /// Contract details read after PopulateBasicInfo to fill and select the expiry, strike
            /// and option-type lists.
            /// </summary>
            private string T_ExpiryDate;
            private string T_StrikePrice;
            private string T_OptionType;

            private string T_InstrumentName;

            /// <summary>
            /// Name of the combo whose user change started the current population.
            /// </summary>
            private string SelectionChangeControl;

        #endregion
    }

}
