/*
 * Resolves a security from the market picture toolbar fields through LookUpService and writes the
 * result back into those controls, the T_ and _current cache fields and the caption.
 * PopulateBasicInfo and BindSecurityToolBarControl do the lookup and fill the controls. The
 * dependent combo lists are then rebuilt in the order expiry, strike, option type, because each
 * step reads the text the previous one selected, and the expiry text is mapped back through
 * _hashTableDate. Event handlers re-run the lookup when the series box is left or the option type
 * changes. On a failed lookup, ClearFields resets the controls that depend on the control that
 * triggered it.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.UI.Forms.Market;
using System.Data;
using System.Drawing.Drawing2D;
using EltaDor.DAL;

using System.Collections.Generic;
using EltaDor.TradeAPI;
using Syncfusion.Windows.Forms;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Summary description for MarketPicture.
    /// </summary>
    public partial class MarketPicture : BaseForm, IPrintable, IWorkspace, ICustomize, ISelectedPacket
    {
        #region Other private methods
        /// <summary>
        /// Indicates option type changed event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOptTypeCI_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs only when all of these hold: the option list is not being refilled
                // (PopulateOptionType clears _optionTypeIndexChange while it fills); the combo has
                // focus, so the change came from the user and not from code; the combo has items;
                // and an instrument type is chosen.
                if (_optionTypeIndexChange && cboOptTypeCI.Focused && cboOptTypeCI.Items.Count > 0 && cboInstrTypeCI.Text.Trim().Length > 0)
                {
                    // The scrip code is passed as null, so the lookup is driven by the ISIN,
                    // symbol, name, series, expiry, strike and option type currently on the
                    // toolbar.
                    bool PopulateSuccess = false;
                    // The data on combo box change need to be poulated again. 
                    PopulateSuccess = PopulateBasicInfo(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text, txtSymbolCI.Text, txtInstrNameCI.Text, txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text.Trim().ToString(), cboStrikePriceCI.Text, cboOptTypeCI.Text, false);
                    if (PopulateSuccess == false)
                    {
                        // ClearFields with OptionType only blanks the strike text and rebinds
                        // empty data; the other toolbar fields keep their values.
                        ClearFields(enumControlName.OptionType, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are reported through ErrorLogger instead of propagating out of the
                // event handler.
                ErrorLogger.HandleError("cboOptTypeCI_SelectedIndexChanged", ex, strMessageString);
            }
        }
        /// <summary>
        /// TEXT BOX LEAVE EVENT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSeriesSI_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // An empty series skips the lookup but still falls through to refresh the cached
                // fields below.
                if (txtSeriesSI.Text.Trim().Length != 0)
                {
                    // Looks up only when no series is cached or the typed series differs from the
                    // cache ignoring case. For example, cache "EQ" and typed "eq" compare equal,
                    // so nothing is reloaded.
                    if (_CurrentSeries == null || _CurrentSeries.Trim().Length <= 0 || !txtSeriesSI.Text.ToUpper().Equals(_CurrentSeries.ToUpper()))
                    {

                        bool PopulateSuccess = false;
                        // The symbol is sent only when the box has text. Scrip code, ISIN, expiry,
                        // strike and option type are null, so the series, name and symbol alone
                        // select the security.
                        if (txtSymbolCI.Text == "")
                        {
                            PopulateSuccess = PopulateBasicInfo(cboExchangeCI.Text, cboInstrTypeCI.Text, null, null, null, txtInstrNameCI.Text, txtSeriesSI.Text.Trim(), null, null, null, false);
                        }
                        else
                        {
                            PopulateSuccess = PopulateBasicInfo(cboExchangeCI.Text, cboInstrTypeCI.Text, null, null, txtSymbolCI.Text.Trim(), txtInstrNameCI.Text, txtSeriesSI.Text.Trim(), null, null, null, false);
                        }
                        if (PopulateSuccess == false)
                        {
                            // On failure only the series box is emptied, through the Series case
                            // of ClearFields.
                            ClearFields(enumControlName.Series, true);
                        }
                    }
                }

                // Runs on every leave, so the caches mirror the controls afterwards, including
                // values PopulateBasicInfo just wrote. A later leave with the same series then
                // does no lookup.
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

        #region ISelectedPacket Members

        public void GetColors()
        {

        }

        public void GetFonts()
        {

        }

        #endregion

        #region "Toolbar methods present in Market Picture"

        /// <summary>
        /// Call From TU to display both toolbar and marketpicture on same form.
        /// </summary>
        /// <param name="Exchange"></param>
        /// <param name="InstrumentType"></param>
        /// <param name="ScripCode"></param>
        /// <param name="ISINNo"></param>
        /// <param name="Symbol"></param>
        /// <param name="InstrumentName"></param>
        /// <param name="Series"></param>
        /// <param name="ExpiryDate"></param>
        /// <param name="StrikePrice"></param>
        /// <param name="OptionType"></param>
        /// <param name="OnLoad"></param>
        /// <returns></returns>
        private bool SecurityInformationDataSingleInstance(string Exchange, string InstrumentType, string ScripCode, string ISINNo,
         string Symbol, string InstrumentName, string Series, string ExpiryDate, string StrikePrice, string OptionType,
         bool OnLoad)
        {
            try
            {
                // Reduces the type to its short code first. PopulateBasicInfo repeats this, which
                // changes nothing, because codes of one or two characters pass through
                // SetInstrumentType unchanged.
                InstrumentType = SetInstrumentType(InstrumentType);

                bool PopulateSuccess = PopulateBasicInfo(Exchange, InstrumentType, ScripCode, ISINNo, Symbol, InstrumentName, Series, ExpiryDate, StrikePrice, OptionType, OnLoad);
                if (PopulateSuccess)
                {
                    // Equity (code "E") gets no expiry list. For other types the expiry combo is
                    // rebuilt from the T_ fields that PopulateBasicInfo just stored.
                    if (!string.IsNullOrEmpty(InstrumentType.ToString()) && !InstrumentType.ToString().Equals("E"))
                    {
                        PopulateExpiryDate(Exchange, InstrumentType, T_InstrumentName, T_ExpiryDate);
                    }

                    // Strike must follow expiry and option type must follow strike:
                    // PopulateStrikePrice reads the selected expiry, and PopulateOptionType reads
                    // both the expiry and strike texts.
                    if (T_InstrumentName.Contains("OPT"))
                    {
                        PopulateStrikePrice(Exchange, InstrumentType, T_StrikePrice);
                        PopulateOptionType(Exchange, InstrumentType, T_OptionType);
                    }
                    return true;
                }
                return false;

            }
            catch
            {
                // Any exception becomes a false result, including one from PopulateOptionType,
                // which has no handler of its own.
                return false;
            }
        }

        /// <summary>
        /// Maps a long instrument type name to a short code. "SPREAD" gives "S" and "SPOT" gives
        /// "ST", so the two do not share "S". Any other name longer than two characters gives its
        /// first letter, e.g. "EQUITY" gives "E". Null, empty and one- or two-character strings are
        /// returned as they are, so applying it again to its own result changes nothing.
        /// </summary>
        private string SetInstrumentType(string InstrumentType)
        {
            if (!string.IsNullOrEmpty(InstrumentType) && InstrumentType.Length > 2)
            {

                if (InstrumentType.Equals("SPREAD"))
                {
                    return "S";
                }
                else if (InstrumentType.Equals("SPOT"))
                {
                    return "ST";
                }
                return InstrumentType.Substring(0, 1);

            }

            return InstrumentType;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal it is
        /// concatenated into, e.g. A'B becomes A''B; null stays null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only letters and digits, so an exchange name spliced into a table name can add
        /// nothing else, e.g. "CD-NSE" becomes "CDNSE". Null stays null, and a string with no
        /// letters or digits becomes empty.
        /// </summary>
        private static string SanitizeSqlIdentifier(string value)
        {
            if (value == null)
            {
                return null;
            }
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (char ch in value)
            {
                if (char.IsLetterOrDigit(ch))
                {
                    builder.Append(ch);
                }
            }
            return builder.ToString();
        }


        /// <summary>
        /// Resolves one security from the given fields, fills the toolbar, the T_ fields, the
        /// caches, the long name and the chart, then calls BindData. Returns false when the index
        /// token or the lookup yields nothing, or when anything throws; controls written before
        /// that point keep their values. The Exchange parameter drives the lookup and the auction
        /// suffix, while the index and spread token queries read the exchange combo and symbol box
        /// instead.
        /// </summary>
        private bool PopulateBasicInfo(string Exchange, string InstrumentType, string ScripCode, string ISINNo, string Symbol, string InstrumentName, string Series, string ExpiryDate, string StrikePrice, string OptionType, bool OnLoad)
        {
            try
            {
                string ShortNamenew = string.Empty;

                string Shortname = "";

                // Splits a composite symbol. With smart search on symbol, "A-B" keeps "A". In both
                // modes "X~Y~Z" gives short name "X" and symbol "Z", and a tilde form with fewer
                // than three parts is left untouched. A symbol containing a dash never reaches the
                // tilde branch.
                if (PreferencesController.IsSmartSearchOnSymbol)
                {
                    //Default to shortname
                    if (!string.IsNullOrEmpty(Symbol) && Symbol.Contains("-"))
                    {
                        if (Symbol.Split('-').Length > 1)
                        {
                            Symbol = Symbol.Split('-')[0];
                        }
                    }
                    else if (!string.IsNullOrEmpty(Symbol) && Symbol.Contains("~"))
                    {
                        if (Symbol.Split('~').Length > 2)
                        {
                            Shortname = Symbol.Split('~')[0];
                            Symbol = Symbol.Split('~')[2];
                        }
                    }
                }
                else
                {
                    //Default to DFC
                    if (!string.IsNullOrEmpty(Symbol) && Symbol.Contains("-") && Symbol.Split('-').Length > 2)
                    {
                        // Without smart search a dash form needs at least three parts: "A-B-C"
                        // gives short name "C" and symbol "A". "A-B" matches neither branch and is
                        // used whole.
                        Shortname = Symbol.Split('-')[2];
                        Symbol = Symbol.Split('-')[0];
                    }
                    else if (!string.IsNullOrEmpty(Symbol) && Symbol.Contains("~"))
                    {
                        if (Symbol.Split('~').Length > 2)
                        {
                            Shortname = Symbol.Split('~')[0];
                            Symbol = Symbol.Split('~')[2];
                        }
                    }
                }


                // An index ("I") with no scrip code needs its token first. The token query runs
                // only when the exchange combo shows MCX or NCDEX, so an index on any other
                // exchange without a code ends in false.
                InstrumentType = SetInstrumentType(InstrumentType);

                if (InstrumentType.Equals("I") && string.IsNullOrEmpty(ScripCode))
                {
                    using (SecuritiesDAL objSecurities = new SecuritiesDAL())
                    {
                        if (cboExchangeCI.Text.Equals("MCX") || cboExchangeCI.Text.Equals("NCDEX"))
                        {
                            // Exchange and symbol are escaped before being placed inside the
                            // quoted literals of the indexmapping query.
                            ScripCode = objSecurities.GetIndexToken("select Token from indexmapping where Exchange='" + EscapeSqlValue(cboExchangeCI.Text) + "' and DisplayIndex = '" + EscapeSqlValue(Symbol) + "'");
                        }

                    }
                    if (string.IsNullOrEmpty(ScripCode))
                    {
                        return false;
                    }
                }

                // A spread with no scrip code is resolved by short name when the symbol box holds
                // at least three dash- or tilde-separated parts. NSE and BSE read their FO tables;
                // any other exchange reads <exchange>ScripMaster, e.g. "CDBSE" gives
                // CDBSEScripMaster. With fewer parts ScripCode stays empty and the lookup below
                // runs without it.
                if (cboInstrTypeCI.Text.Equals("SPREAD") && string.IsNullOrEmpty(ScripCode))
                {
                    string strQuery = string.Empty;

                    if ((txtSymbolCI.Text.Contains("-") && cboInstrTypeCI.Text.Equals("SPREAD") && txtSymbolCI.Text.Split('-').Length > 2) || (txtSymbolCI.Text.Contains("~") && cboInstrTypeCI.Text.Equals("SPREAD") && txtSymbolCI.Text.Split('~').Length > 2))
                    {
                        if (cboExchangeCI.Text.Equals("NSE"))
                        {
                            strQuery = "Select Token from FONSEScripMaster where ShortName = '" + EscapeSqlValue(txtSymbolCI.Text) + "'";
                        }
                        else if (cboExchangeCI.Text.Equals("BSE"))
                        {
                            strQuery = "Select Token from FOBSEScripMaster where ShortName = '" + EscapeSqlValue(txtSymbolCI.Text) + "'";
                        }
                        else
                        {
                            strQuery = "Select Token from " + SanitizeSqlIdentifier(cboExchangeCI.Text) + "ScripMaster where ShortName = '" + EscapeSqlValue(txtSymbolCI.Text) + "'";
                        }

                        using (SecuritiesDAL objSecurities = new SecuritiesDAL())
                        {
                            ScripCode = objSecurities.GetIndexToken(strQuery);
                        }
                    }
                }


                EltaDor.Framework.Trading.ExternalFields ElementObject = null;

                // Strike and option type go to the lookup only when at least one is non-empty;
                // otherwise both are sent as null rather than as empty strings.
                if (!string.IsNullOrEmpty(StrikePrice) || !string.IsNullOrEmpty(OptionType))
                {
                    ElementObject = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode,
                        ISINNo, Symbol, Series, Shortname, InstrumentName, ExpiryDate, StrikePrice, OptionType, true);
                }
                else
                {

                    ElementObject = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode,
                         ISINNo, Symbol, Series, Shortname, InstrumentName, ExpiryDate, null, null, true);
                }

                // No match marks the toolbar as cleared and returns false; the series and option
                // handlers then call ClearFields.
                if (ElementObject == null)
                {
                    _isToolBarCleared = true;
                    return false;
                }
                // The exchange combo is set from the lookup result, which can differ from the
                // Exchange parameter.
                cboExchangeCI.SelectedItem = ElementObject.GetFieldValue("EXCHANGE").ToString();

                // EnableDisableOnExchangeChange is called only on the load path, after the
                // exchange combo has been set from the lookup.
                if (OnLoad)
                {
                    EnableDisableOnExchangeChange();
                }

                string ActualInstType = ElementObject.GetFieldValue("INSTRUMENTTYPE").ToString();

                // EQUITIES from the lookup is renamed so it matches the EQUITY entry of the
                // instrument combo.
                if (ActualInstType.Equals("EQUITIES"))
                {
                    ActualInstType = "EQUITY";
                }

                //For inserting value in unknown way we need to check for SPREAD scenario
                if (Exchange.Equals("CDBSE") && ElementObject.GetFieldValue("INSTRUMENTNAME").ToString().Equals("SPREAD"))
                {
                    // For CDBSE spreads the combo selects the instrument name SPREAD instead of
                    // the instrument type.
                    cboInstrTypeCI.SelectedItem = ElementObject.GetFieldValue("INSTRUMENTNAME").ToString();
                }
                else
                {
                    cboInstrTypeCI.SelectedItem = ActualInstType;
                }

                txtCodeCI.Text = ElementObject.GetFieldValue("TOKEN").ToString();
                txtInstrNameCI.Text = ElementObject.GetFieldValue("InstrumentName").ToString();
                txtISINNo.Text = ElementObject.GetFieldValue("ISINCode").ToString();
                // With SymbolOnSmartSelection the symbol box keeps the user's text and only
                // ShortNamenew takes the looked-up short name; otherwise both get it through the
                // chained assignment.
                if (SymbolOnSmartSelection)
                {
                    ShortNamenew = ElementObject.GetFieldValue("ShortName").ToString();
                }
                else
                {
                    ShortNamenew = txtSymbolCI.Text = ElementObject.GetFieldValue("ShortName").ToString();
                }

                txtInstrNameCI.Text = ElementObject.GetFieldValue("InstrumentName").ToString();


                txtSeriesSI.Text = ElementObject.GetFieldValue("SERIES").ToString();

                // The T_ fields hold the matched contract's raw expiry, strike, option type, DFC
                // scrip code and instrument name. The expiry, strike and option populate methods
                // read them after this returns.
                T_ExpiryDate = ElementObject.GetFieldValue("EXPIRYDATE").ToString();
                T_StrikePrice = ElementObject.GetFieldValue("StrikePrice").ToString();
                T_OptionType = ElementObject.GetFieldValue("OPTIONTYPE").ToString();
                T_DfcScipcode = ElementObject.GetFieldValue("DFCSCRIPCODE").ToString();
                T_InstrumentName = ElementObject.GetFieldValue("InstrumentName").ToString();
                _currentCode = txtCodeCI.Text.Trim();
                string Code = txtCodeCI.Text;
                string CompanyName = ElementObject.GetFieldValue("COMPANYNAME").ToString();


                // InstType is the short code of the looked-up type, e.g. "EQUITY" gives "E", and
                // is what BindData receives.
                string InstType = SetInstrumentType(ActualInstType);
                string Series1 = ElementObject.GetFieldValue("SERIES").ToString();
                _isToolBarCleared = false;
                InstName = cboInstrTypeCI.Text;

                // When opened from an auction watch (any case of "AUCTION" in _fromAuctionWatch),
                // the exchange gets an "AU" suffix once, e.g. "NSE" becomes "NSEAU". The combo is
                // switched to BSEAU or NSEAU; other exchanges keep their combo selection.
                if (_fromAuctionWatch.ToUpper().Contains("AUCTION"))
                {
                    if (!Exchange.EndsWith("AU"))
                    {
                        Exchange = Exchange + "AU";
                    }
                    if (Exchange.StartsWith("BSE"))
                    {
                        cboExchangeCI.SelectedItem = "BSEAU";
                    }
                    else
                        if (Exchange.StartsWith("NSE"))
                        {
                            cboExchangeCI.SelectedItem = "NSEAU";
                        }
                }

                // Read after the auction switch, so _Exchange holds the auction exchange name
                // where one was selected.
                _Exchange = cboExchangeCI.Text;
                if (ElementObject != null)
                {
                    // For OPTFUT the long name is the DFC scrip code; every other instrument uses
                    // the company name.
                    if (ElementObject.GetFieldValue("INSTRUMENTNAME").ToString().Equals("OPTFUT"))
                    {
                        _longName = ElementObject.GetFieldValue("DFCSCRIPCODE").ToString();
                    }
                    else
                    {
                        _longName = ElementObject.GetFieldValue("COMPANYNAME").ToString();
                    }
                    // Instrument names containing OPT also get the matched strike written into the
                    // strike combo text.
                    if (ElementObject.GetFieldValue("INSTRUMENTNAME").ToString().Contains("OPT"))
                    {
                        cboStrikePriceCI.Text = T_StrikePrice;
                    }
                    // The chart is shown and loaded only when the preference is on, using the
                    // possibly auction-suffixed exchange and the DFC scrip code; otherwise it is
                    // hidden.
                    if (PreferencesController.ViewChartInMarketPicture)
                    {
                        if (!chart1.Visible)
                            chart1.Visible = true;
                        LoadChart(Exchange, T_DfcScipcode);
                    }
                    else if (chart1.Visible)
                        chart1.Visible = false;

                }
                else
                    _longName = "";

                // The DFC scrip code is passed both first and third. The symbol passed is
                // ShortNamenew, which is the looked-up short name even when the symbol box kept
                // the user's text.
                BindData(T_DfcScipcode, Exchange, T_DfcScipcode, Code, txtISINNo.Text, ShortNamenew, CompanyName, InstType, Series1);

                // Updated last, so the cached symbol changes only when every step above succeeded.
                _currentSymbol = ShortNamenew.Trim();
                return true;
            }


            catch
            {
                // Any exception becomes a false result; controls already written above keep their
                // new values.
                return false;
            }
        }

        /// <summary>
        /// populate toolbar value
        /// </summary>
        /// <param name="Exchange"></param>
        /// <param name="InstrumentType"></param>
        /// <param name="ScripCode"></param>
        /// <param name="ISINNo"></param>
        /// <param name="Symbol"></param>
        /// <param name="InstrumentName"></param>
        /// <param name="Series"></param>
        /// <param name="ExpiryDate"></param>
        /// <param name="StrikePrice"></param>
        /// <param name="OptionType"></param>
        /// <param name="OnLoad"></param>
        private void PopulateScripToolBarInfo(string Exchange, string InstrumentType, string ScripCode, string ISINNo,
         string Symbol, string InstrumentName, string Series, string ExpiryDate, string StrikePrice, string OptionType,
         bool OnLoad)
        {
            try
            {
                // Unlike PopulateBasicInfo, this path does not split a composite symbol or resolve
                // spreads by short name. It sends an empty short name and returns nothing, so a
                // failed lookup goes unreported to the caller.
                InstrumentType = SetInstrumentType(InstrumentType);


                // Same index token rule as PopulateBasicInfo: only MCX and NCDEX indices get a
                // token from indexmapping, and without one the method stops before the lookup.
                if (InstrumentType.Equals("I") && string.IsNullOrEmpty(ScripCode))
                {
                    using (SecuritiesDAL objSecurities = new SecuritiesDAL())
                    {
                        if (cboExchangeCI.Text.Equals("MCX") || cboExchangeCI.Text.Equals("NCDEX"))
                        {
                            ScripCode = objSecurities.GetIndexToken("select Token from indexmapping where Exchange='" + EscapeSqlValue(cboExchangeCI.Text) + "' and DisplayIndex = '" + EscapeSqlValue(Symbol) + "'");
                        }

                    }

                    if (string.IsNullOrEmpty(ScripCode))
                    {
                        return;
                    }
                }
                EltaDor.Framework.Trading.ExternalFields ElementObject = null;

                if (!string.IsNullOrEmpty(StrikePrice) || !string.IsNullOrEmpty(OptionType))
                {
                    ElementObject = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode,
                        ISINNo, Symbol, Series, "", InstrumentName, ExpiryDate, StrikePrice, OptionType, true);
                }
                else
                {

                    ElementObject = LookUpService.GetLookUpValue(Exchange, InstrumentType, ScripCode,
                         ISINNo, Symbol, Series, "", InstrumentName, ExpiryDate, null, null, true);
                }

                // A failed lookup only sets _isToolBarCleared; the controls are left as they were.
                if (ElementObject == null)
                {
                    _isToolBarCleared = true;
                    return;
                }

                // All control updates and the dependent combo lists are filled by
                // BindSecurityToolBarControl.
                BindSecurityToolBarControl(ElementObject, Exchange);
            }
            catch
            {

            }

        }

        /// <summary>
        /// Writes a lookup result into the toolbar the way PopulateBasicInfo does, but always
        /// overwrites the symbol box and does not call BindData or LoadChart. It also rebuilds the
        /// expiry, strike and option lists, refreshes the caption and the instrument-type enabling,
        /// and selects the symbol text. Any exception is swallowed, which can leave the toolbar
        /// partly filled.
        /// </summary>
        private void BindSecurityToolBarControl(EltaDor.Framework.Trading.ExternalFields ElementObject, string Exchange)
        {
            try
            {
                cboExchangeCI.SelectedItem = ElementObject.GetFieldValue("EXCHANGE").ToString();
                string ActualInstType = ElementObject.GetFieldValue("INSTRUMENTTYPE").ToString();

                // The lookup says EQUITIES, but the instrument list item is EQUITY.
                if (ActualInstType.Equals("EQUITIES"))
                {
                    ActualInstType = "EQUITY";
                }

                //For inserting value in unknown way we need to check for SPREAD scenario
                if (Exchange.Equals("CDBSE") && ElementObject.GetFieldValue("INSTRUMENTNAME").ToString().Equals("SPREAD"))
                {
                    cboInstrTypeCI.SelectedItem = ElementObject.GetFieldValue("INSTRUMENTNAME").ToString();
                }
                else
                {
                    cboInstrTypeCI.SelectedItem = ActualInstType;
                }
                txtCodeCI.Text = ElementObject.GetFieldValue("TOKEN").ToString();
                txtInstrNameCI.Text = ElementObject.GetFieldValue("InstrumentName").ToString();
                txtISINNo.Text = ElementObject.GetFieldValue("ISINCode").ToString();

          

                txtSymbolCI.Text = ElementObject.GetFieldValue("ShortName").ToString();

                txtInstrNameCI.Text = ElementObject.GetFieldValue("InstrumentName").ToString();


                txtSeriesSI.Text = ElementObject.GetFieldValue("SERIES").ToString();

                T_ExpiryDate = ElementObject.GetFieldValue("EXPIRYDATE").ToString();
                T_StrikePrice = ElementObject.GetFieldValue("StrikePrice").ToString();
                T_OptionType = ElementObject.GetFieldValue("OPTIONTYPE").ToString();
                T_DfcScipcode = ElementObject.GetFieldValue("DFCSCRIPCODE").ToString();
                T_InstrumentName = ElementObject.GetFieldValue("InstrumentName").ToString();
                _currentCode = txtCodeCI.Text.Trim();
                string Code = txtCodeCI.Text;
                string CompanyName = ElementObject.GetFieldValue("COMPANYNAME").ToString();


                string InstType = SetInstrumentType(ActualInstType);
                string Series1 = ElementObject.GetFieldValue("SERIES").ToString();
                _isToolBarCleared = false;
                InstName = cboInstrTypeCI.Text;

                // Same auction rule as in PopulateBasicInfo. The suffixed Exchange is what the
                // populate calls below receive.
                if (_fromAuctionWatch.ToUpper().Contains("AUCTION"))
                {
                    if (!Exchange.EndsWith("AU"))
                    {
                        Exchange = Exchange + "AU";
                    }
                    if (Exchange.StartsWith("BSE"))
                    {
                        cboExchangeCI.SelectedItem = "BSEAU";
                    }
                    else
                        if (Exchange.StartsWith("NSE"))
                        {
                            cboExchangeCI.SelectedItem = "NSEAU";
                        }
                }

                if (ElementObject != null)
                {
                    if (ElementObject.GetFieldValue("INSTRUMENTNAME").ToString().Equals("OPTFUT"))
                    {
                        _longName = ElementObject.GetFieldValue("DFCSCRIPCODE").ToString();
                    }
                    else
                    {
                        _longName = ElementObject.GetFieldValue("COMPANYNAME").ToString();
                    }
                }
                else
                    _longName = "";

                // The short code comes from the instrument combo as just selected, so the lists
                // follow the looked-up type rather than the type the caller passed.
                string InstrumentType = SetInstrumentType(cboInstrTypeCI.Text);

                // Expiry comes before strike, and strike before option type, because each later
                // list is filtered by the text the earlier one selected.
                if (!string.IsNullOrEmpty(InstrumentType.ToString()) && !InstrumentType.ToString().Equals("E"))
                {
                    PopulateExpiryDate(Exchange, InstrumentType, T_InstrumentName, T_ExpiryDate);
                }

                if (T_InstrumentName.Contains("OPT"))
                {
                    PopulateStrikePrice(Exchange, InstrumentType, T_StrikePrice);
                    PopulateOptionType(Exchange, InstrumentType, T_OptionType);
                }
                // The caption is refreshed after all combos are set, so it includes the selected
                // expiry, strike and option type.
                DisplayText();
                EnableDisableOnInstrumentTypeChange();
                // The cache takes the symbol box value, which here is the looked-up short name
                // written above.
                _currentSymbol = txtSymbolCI.Text.Trim();
                txtSymbolCI.SelectAll();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Populating ExpiryDate value present in MarketPicture toolbar (cboExpiryDate)
        /// </summary>
        /// <param name="Exchange"></param>
        /// <param name="InstrumentType"></param>
        /// <param name="InstrumentName"></param>
        /// <param name="tExpiryDate"></param>
        private void PopulateExpiryDate(string Exchange, string InstrumentType, string InstrumentName, string tExpiryDate)
        {
            try
            {
                InstrumentType = SetInstrumentType(InstrumentType);

                // _expiryDateIndexChange is false while the list is rebuilt. It is set true again
                // at the end, unless an exception skips that line.
                _expiryDateIndexChange = false;
                cboExpiryDateCI.Items.Clear();
                List<string> DistinctExpiryDate = null;
                // Equity ("E") or an empty type gets no query, so DistinctExpiryDate stays null
                // and the list stays empty. The query filters on the symbol box text.
                if (!string.IsNullOrEmpty(InstrumentType.ToString()) && !InstrumentType.ToString().Equals("E"))
                {
                    DistinctExpiryDate = LookUpService.GetSecurityToolBarDistinctValues(Exchange,
                              InstrumentType.ToString(), "ExpiryDate", txtSymbolCI.Text, null, -1);
                }

                // A null instrument name leaves the list empty and the date map untouched.
                if (InstrumentName != null)
                {
                    // _hashTableDate maps each displayed ddMMMyyyy date back to the raw value from
                    // the lookup. PopulateStrikePrice uses it to turn the selected text into its
                    // query value.
                    _hashTableDate.Clear();
                    if (DistinctExpiryDate != null)
                    {
                        foreach (string ExpiryDate in DistinctExpiryDate)
                        {
                            string displayDate = DateFormatUtility.ConvertRequiredDateFmt(ExpiryDate, "ddMMMyyyy", false);
                            // Only instrument names containing FUT, OPT or SPR get dates. Distinct
                            // raw values that format to the same display text appear once in the
                            // list.
                            if (InstrumentName.Contains("FUT") || InstrumentName.Contains("OPT") || InstrumentName.Contains("SPR"))
                            {
                                if (!cboExpiryDateCI.Items.Contains(displayDate))
                                {
                                    cboExpiryDateCI.Items.Add(displayDate);
                                    if (!_hashTableDate.Contains(ExpiryDate))
                                    {
                                        _hashTableDate.Add(displayDate, ExpiryDate);
                                    }
                                }
                            }

                        }

                        // The contract's own expiry, formatted the same way, is selected when
                        // present; otherwise the first date is selected.
                        if (cboExpiryDateCI.Items.Count > 0)
                        {
                            int index = 0;
                            index = cboExpiryDateCI.Items.IndexOf(DateFormatUtility.ConvertRequiredDateFmt(tExpiryDate, "ddMMMyyyy", false));
                            if (index > -1)
                            {
                                cboExpiryDateCI.SelectedIndex = index;
                            }
                            else
                            {
                                cboExpiryDateCI.SelectedIndex = 0;
                            }
                        }
                    }
                }
                _expiryDateIndexChange = true;

            }
            catch
            {
            }
        }
        /// <summary>
        /// Populating StrikePrirce value present in MarketPicture toolbar (cboStrikePrice)
        /// </summary>
        /// <param name="Exchange"></param>
        /// <param name="InstrumentType"></param>
        /// <param name="ElementObject_StrikePrice"></param>
        private void PopulateStrikePrice(string Exchange, string InstrumentType, string ElementObject_StrikePrice)
        {
            try
            {
                InstrumentType = SetInstrumentType(InstrumentType);

                // _strikePriceIndexChange is false while the list is rebuilt and is set true only
                // at the end of a full run.
                _strikePriceIndexChange = false;
                cboStrikePriceCI.Items.Clear();

                // With no expiry selected, the strike list stays empty and _strikePriceIndexChange
                // stays false.
                if (string.IsNullOrEmpty(cboExpiryDateCI.Text))
                {
                    return;
                }

                // The selected expiry text is converted back to its raw value through
                // _hashTableDate before it filters the strike query.
                List<string> DistinctStrikePrice = LookUpService.GetDistictValues(Exchange, InstrumentType.ToString(), "StrikePrice", txtSymbolCI.Text, _hashTableDate[cboExpiryDateCI.Text.Trim().ToString()].ToString());

                foreach (string StrikePr in DistinctStrikePrice)
                {
                    // Each value is parsed as a double and reformatted: CDNSE, CDBSE and MCXSX
                    // show four decimals, others two. For example, 72.5 becomes "72.5000" or
                    // "72.50".
                    double StrikePrice = Convert.ToDouble(StrikePr);

                    if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE") || Exchange.Equals("MCXSX"))
                    {
                        cboStrikePriceCI.Items.Add(StrikePrice.ToString("0.0000"));
                    }
                    else
                    {
                        cboStrikePriceCI.Items.Add(StrikePrice.ToString("0.00"));
                    }
                }

                double tmpStrikePrice;


                // The contract's strike is matched using the same format, so "72.5" finds "72.50".
                // If IsNumber rejects it, nothing is selected; a numeric strike that is not in the
                // list selects the first entry.
                if (cboStrikePriceCI.Items.Count > 0 && IsNumber(ElementObject_StrikePrice, out tmpStrikePrice))
                {
                    int index = 0;
                    if (Exchange.Equals("CDNSE") || Exchange.Equals("CDBSE") || Exchange.Equals("MCXSX"))
                    {
                        index = cboStrikePriceCI.Items.IndexOf(tmpStrikePrice.ToString("0.0000"));
                    }
                    else
                    {
                        index = cboStrikePriceCI.Items.IndexOf(tmpStrikePrice.ToString("0.00"));
                    }

                    if (index > -1)
                    {
                        cboStrikePriceCI.SelectedIndex = index;
                    }
                    else
                    {
                        cboStrikePriceCI.SelectedIndex = 0;
                    }
                }
                _strikePriceIndexChange = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Populating OptionType present in MarketPicture toolbar (cboOptType)
        /// </summary>
        /// <param name="Exchange"></param>
        /// <param name="InstrumentType"></param>
        /// <param name="ElementObject_OPTIONTYPE"></param>
        private void PopulateOptionType(string Exchange, string InstrumentType, string ElementObject_OPTIONTYPE)
        {

            // This method has no try/catch, so an exception propagates to the caller's handler and
            // _optionTypeIndexChange then stays false.
            InstrumentType = SetInstrumentType(InstrumentType);
            _optionTypeIndexChange = false;
            cboOptTypeCI.Items.Clear();

            // Option types are filtered by the symbol, expiry and strike texts, so the strike
            // combo must already be filled.
            List<string> DistinctOptionTypes = LookUpService.GetDistictOptionType(Exchange, InstrumentType.ToString(), "OptionType", txtSymbolCI.Text, cboExpiryDateCI.Text, cboStrikePriceCI.Text);

            // A null result leaves the list empty and _optionTypeIndexChange false, so
            // cboOptTypeCI_SelectionChanged ignores selections until the next successful fill.
            if (DistinctOptionTypes == null)
            {
                return;
            }

            foreach (string OptionType in DistinctOptionTypes)
            {
                cboOptTypeCI.Items.Add(OptionType);
            }
            // A single option type is selected outright. Otherwise the contract's own type is
            // looked for, and an IndexOf result of -1 leaves nothing selected.
            if (DistinctOptionTypes.Count == 1)
            {
                cboOptTypeCI.SelectedIndex = 0;
            }
            else 
            {
                cboOptTypeCI.SelectedIndex = cboOptTypeCI.Items.IndexOf(ElementObject_OPTIONTYPE);
            }
            _optionTypeIndexChange = true;
        }

        /// <summary>
        /// Method to clear the textboxes and combo boxes in MarketPicture toolbar
        /// </summary>
        /// <param name="CallFrom"></param>
        /// <param name="IsSymbolClear"></param>
        private void ClearFields(enumControlName CallFrom, bool IsSymbolClear)
        {
            // Monitor.Enter with lockTaken lets the finally block release _lockObj only when it
            // was actually acquired.
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_lockObj, ref lockTaken);
                try
                {
                    // The strike text is blanked for every caller, including the Series,
                    // ExpiryDate, StrikePrice and OptionType cases that otherwise clear little or
                    // nothing.
                    cboStrikePriceCI.Text = "";
                    switch (CallFrom)
                    {
                        // Exchange and InstrumentType clear every field and list and also reset
                        // the _current caches. InstrumentType additionally blanks the three combo
                        // texts.
                        case enumControlName.Exchange:
                            txtCodeCI.Text = string.Empty;
                            txtInstrNameCI.Text = string.Empty;
                            txtISINNo.Text = string.Empty;
                            if (IsSymbolClear)
                            {
                                txtSymbolCI.Text = string.Empty;
                            }
                            txtSeriesSI.Text = string.Empty;
                            cboExpiryDateCI.Items.Clear();
                            cboStrikePriceCI.Items.Clear();
                            cboOptTypeCI.Items.Clear();

                            _currentCode = string.Empty;

                            _currentInstrumentName = string.Empty;
                            _CurrentSeries = string.Empty;
                            _currentISINNo = string.Empty;
                            _currentSymbol = string.Empty;
                            _CurrentStrikePrice = string.Empty;
                            break;
                        case enumControlName.InstrumentType:
                            txtCodeCI.Text = string.Empty;
                            txtInstrNameCI.Text = string.Empty;
                            txtISINNo.Text = string.Empty;
                            if (IsSymbolClear)
                            {
                                txtSymbolCI.Text = string.Empty;
                            }
                            txtSeriesSI.Text = string.Empty;
                            cboExpiryDateCI.Items.Clear();
                            cboStrikePriceCI.Items.Clear();
                            cboOptTypeCI.Items.Clear();
                            cboExpiryDateCI.Text = string.Empty;
                            cboStrikePriceCI.Text = string.Empty;
                            cboOptTypeCI.Text = string.Empty;

                            _currentCode = string.Empty;

                            _currentInstrumentName = string.Empty;
                            _CurrentSeries = string.Empty;
                            _currentISINNo = string.Empty;
                            _currentSymbol = string.Empty;
                            _CurrentStrikePrice = string.Empty;
                            break;
                        // Code, InstrumentName, ISINNo and Symbol clear the controls but leave the
                        // _current caches unchanged. Code also leaves the instrument name box
                        // filled.
                        case enumControlName.Code:
                            txtCodeCI.Text = string.Empty;
                            txtISINNo.Text = string.Empty;
                            if (IsSymbolClear)
                            {
                                txtSymbolCI.Text = string.Empty;
                            }
                            txtSeriesSI.Text = string.Empty;
                            cboExpiryDateCI.Items.Clear();
                            cboStrikePriceCI.Items.Clear();
                            cboOptTypeCI.Items.Clear();
                            break;
                        case enumControlName.InstrumentName:
                            txtInstrNameCI.Text = string.Empty;
                            txtCodeCI.Text = string.Empty;
                            txtISINNo.Text = string.Empty;
                            if (IsSymbolClear)
                            {
                                txtSymbolCI.Text = string.Empty;
                            }
                            txtSeriesSI.Text = string.Empty;
                            cboExpiryDateCI.Items.Clear();
                            cboStrikePriceCI.Items.Clear();
                            cboOptTypeCI.Items.Clear();
                            break;
                        // ISINNo and Symbol always clear the symbol box, whatever IsSymbolClear
                        // says.
                        case enumControlName.ISINNo:
                            txtCodeCI.Text = string.Empty;
                            txtISINNo.Text = string.Empty;
                            txtSymbolCI.Text = string.Empty;
                            txtSeriesSI.Text = string.Empty;
                            cboExpiryDateCI.Items.Clear();
                            cboStrikePriceCI.Items.Clear();
                            cboOptTypeCI.Items.Clear();
                            break;
                        case enumControlName.Symbol:
                            txtCodeCI.Text = string.Empty;
                            txtISINNo.Text = string.Empty;
                            txtSymbolCI.Text = string.Empty;
                            txtSeriesSI.Text = string.Empty;
                            cboExpiryDateCI.Items.Clear();
                            cboStrikePriceCI.Items.Clear();
                            cboOptTypeCI.Items.Clear();
                            break;
                        case enumControlName.Series:
                            txtSeriesSI.Text = string.Empty;
                            break;
                        case enumControlName.ExpiryDate:
                            break;
                        case enumControlName.StrikePrice:
                            break;
                        case enumControlName.OptionType:
                            break;

                    }
                    // Every case ends by binding empty values, so BindData is reset even when only
                    // a few controls were cleared.
                    BindData("", "", "", "", "", "", "", "", "");
                }
                catch
                {
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(_lockObj);
                }
            }
        }

        /// <summary>
        /// Builds the caption from the trimmed exchange, instrument type, instrument name, symbol,
        /// series, expiry, strike and option type texts, in that order, while holding _lockObjCap.
        /// </summary>
        private void DisplayText()
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_lockObjCap, ref lockTaken);
                SetCaption(
                    cboExchangeCI.Text.Trim(),
                    cboInstrTypeCI.Text.ToString().Trim(),
                    txtInstrNameCI.Text.ToString().Trim(),
                    txtSymbolCI.Text.ToString().Trim(),
                    txtSeriesSI.Text.ToString().Trim(),
                    cboExpiryDateCI.Text.ToString().Trim(),
                    cboStrikePriceCI.Text.ToString().Trim(),
                    cboOptTypeCI.Text.ToString().Trim());
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(_lockObjCap);
                }
            }
        }

        private void BindInstrument()
        {
            try
            {
                // The instrument-type list is chosen from the exchange combo text while
                // _InstrumentTypeIndexChange is false.
                _InstrumentTypeIndexChange = false;
                if (cboExchangeCI.Text.Equals("MCX") || cboExchangeCI.Text.Equals("COMNSE"))
                {
                    cboInstrTypeCI.DataSource = ListService.GetListValue("ComContractInfoInstrument");
                }
                else if (cboExchangeCI.Text.Equals("NCDEX"))
                {
                    cboInstrTypeCI.DataSource = ListService.GetListValue("ComdtyContractInfoInstrument");
                }
                else if (cboExchangeCI.Text.Equals("CDBSE") || cboExchangeCI.Text.Equals("CDNSE") || cboExchangeCI.Text.Equals("MCXSX"))
                {
                    cboInstrTypeCI.DataSource = ListService.GetListValue("CurContractInfoInstrument");
                }
                else if (cboExchangeCI.Text.Equals("BSEAU") || cboExchangeCI.Text.Equals("NSEAU") || cboExchangeCI.Text.Equals("OFSNSE"))
                {
                    cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForEquity");
                }
                else
                {
                    // Other exchanges get the full list first, then the checks below may replace
                    // it, and later checks win. For NSE, a dealer list with NSE but not FONSE gets
                    // the equity list. FONSE but not NSE gets the derivative list, neither also
                    // ends on the derivative list, and both keep the full list. BSE follows the
                    // same rule with BSE and FOBSE.
                    cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrument");
                    if (cboExchangeCI.Text.Equals("NSE") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                    {
                        cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForEquity");
                    }
                    if (cboExchangeCI.Text.Equals("BSE") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("FOBSE"))
                    {
                        cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForEquity");
                    }
                    if (cboExchangeCI.Text.Equals("NSE") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE"))
                    {
                        cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForDerivative");
                    }
                    if (cboExchangeCI.Text.Equals("BSE") && !EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                    {
                        cboInstrTypeCI.DataSource = ListService.GetListValue("ContractInfoInstrumentForDerivative");
                    }
                }
                _InstrumentTypeIndexChange = true;
            }
            catch (Exception ex)
            {
                // The error is logged, and _InstrumentTypeIndexChange stays false because the line
                // that resets it is skipped.
                ErrorLogger.HandleError("BindInstrument", ex, strMessageString);
            }
        }

        #endregion
    }

}
