/*
 * Resolves the toolbar's current entry to one security lookup record and refreshes the toolbar
 * from that record. FetchData either takes a record handed to it or builds a search from _data, a
 * structure filled from whichever combo boxes and text boxes are visible. When
 * IsLookUpObjectChanged reports nothing new, it stops early. Otherwise it adjusts series,
 * instrument name, option type and strike, queries LookUpService, and retries with some fields
 * blanked until a record turns up or the retries for that exchange run out. The result is kept in
 * _lookupObject, with oldLookUpObject holding the one before. The flags _isError,
 * _isLookUpObjectChanged, _requiredSeries and _isFetching tell the rest of the control what
 * happened. FetchMultipleValues gathers distinct field values for the chosen exchange, and
 * EscapeSqlText doubles single quotes before a symbol is placed into query or filter text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.UI.Utility;

namespace EltaDor.UI.CustomControls
{
	public partial class SecurityToolBar : System.Windows.Forms.UserControl
	{
        #region private methods

        /// <summary>
        /// When scrip is non-null it becomes the record directly and every query step is skipped.
        /// When scrip is null and isValidData is false, _data is first rebuilt from the visible
        /// controls. Any exception is swallowed by the catch at the end, which only sets flags, so
        /// callers learn of failure through _isError and never through a throw.
        /// </summary>
        private void FetchData(Framework.Trading.ExternalFields scrip, bool isValidData)
        {
            try
            {
                // This is copied before anything else, so the NSE+BSE path further down can still
                // reach the previous record's ISIN after _lookupObject has been replaced. It is
                // also copied on the early-return paths, where it simply ends up equal to
                // _lookupObject.
                oldLookUpObject = _lookupObject;

                if (scrip == null)
                {
                    if (!isValidData)
                    {
                        // The exchange comes straight from the combo text, trimmed and
                        // upper-cased, and is marked valid without any further check.
                        _data.exchange = cboExchange.Text.Trim().ToUpper();
                        _data.isValidExchange = true;
                        // An "S" instrument type already in _data survives as long as the type
                        // combo is visible. Otherwise the combo text wins. When the combo is
                        // hidden, instrumentType becomes null.
                        if (_data.instrumentType == "S" && cboInsTyp.Visible)
                        {
                            _data.instrumentType = "S";
                        }
                        else if (cboInsTyp.Visible == true)
                        {
                            _data.instrumentType = cboInsTyp.Text.Trim().ToUpper();
                        }
                        else
                        {
                            _data.instrumentType = null;
                        }

                        // The three commodity-name combos are tested one after another without
                        // else. If more than one is visible, the last visible one wins: NCDEX over
                        // COMNSE over MCX.
                        if (cboInsNameMCX.Visible == true)
                        {
                           _data.instrumentName=cboInsNameMCX.Text;
                        }

                        if (cboInsNameCOMNSE.Visible == true)
                        {
                            _data.instrumentName = cboInsNameCOMNSE.Text;
                        }
                        if (cboInsNameNCDEX.Visible == true)
                        {
                            _data.instrumentName = cboInsNameNCDEX.Text;
                        }

                        // The child text box overrides the name only when the exchange is exactly
                        // "MCX". For any other exchange its text is ignored even when it is
                        // visible.
                        if (txtInstrumentNameChild.Visible == true)
                        {
                            if (_data.exchange.ToString().Equals("MCX"))
                            {
                                _data.instrumentName = txtInstrumentNameChild.Text;
                            }
                        }
                        // Whatever the type combo held, the type is flagged valid here.
                        // ValidateStructureData is skipped entirely while _suppressValidation is
                        // set.
                        _data.isValidInstrumentType = true;
                        if (!_suppressValidation)
                            ValidateStructureData();
                    }

                    // For the combined "NSE+BSE" choice, the change check uses exchangeNSEBSE, the
                    // single exchange underneath, instead of the combo text. Both branches return
                    // early only when nothing changed, a record is already held and no refresh was
                    // asked for. They then clear the changed and error flags, so the call counts
                    // as a no-op and the current record stays in place.
                    if (cboExchange.Text.Equals("NSE+BSE"))
                    {
                        if (!(IsLookUpObjectChanged(exchangeNSEBSE, cboInsTyp.Text)) && _lookupObject != null && !_isRefreshed)
                        {
                            _isLookUpObjectChanged = false;
                            _isError = false;
                            return;
                        }
                    }
                    else if (!(IsLookUpObjectChanged(cboExchange.Text, cboInsTyp.Text)) && _lookupObject != null && !_isRefreshed)
                    {
                        _isLookUpObjectChanged = false;
                        _isError = false;
                        return;
                    }

                    // All three validity flags must be set before any lookup is tried. If any one
                    // is false, control goes to the branch that clears the toolbar and reports
                    // failure.
                    if (_data.isValidData && _data.isValidInstrumentType && _data.isValidExchange)
                    {
                        // The series check below runs only when the toolbar sits on a form other
                        // than the main one. It also needs an NSE or BSE "E" instrument with a
                        // non-blank series, and the triggering control must be the symbol or
                        // series child box.
                        if (!_parentName.Equals(_mainFormName))
                        {
                            if (_data.exchange.Equals("NSE") || _data.exchange.Equals("BSE"))
                            {
                                if (_data.instrumentType.Equals("E") && (_data.series != null && _data.series.Trim().Length > 0))
                                {
                                    if (_controlName.Equals("txtSymbolChild") || _controlName.Equals("txtSeriesChild"))
                                    {
                                        // The distinct series for the symbol are compared with the
                                        // typed series, and a series not in the list is cleared.
                                        // For example, with values ["EQ","BL"] and series "BE",
                                        // the series becomes empty, so the later lookup searches
                                        // without it. An empty or null list leaves the series
                                        // untouched.
                                        System.Collections.Generic.List<string> values = Framework.Services.LookUpService.GetDistictValues(_data.exchange, _data.instrumentType, "Series", _data.symbol, null, -1);
                                        if (values != null && values.Count > 0 && _data.series != null && _data.series.Trim().Length > 0)
                                        {
                                            if (!values.Contains(_data.series))
                                            {
                                                _data.series = string.Empty;

                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Both branches below end by setting _requiredSeries to true, and this
                        // method never sets it false. The else branch therefore runs only on a
                        // call where _requiredSeries arrives already false.
                        if (_requiredSeries)
                        {
                            if (!string.IsNullOrEmpty(_data.exchange))
                            {
                                // The test passes when the selected exchange is "NSE", or when
                                // exchangeNSEBSE is "NSE" whatever the selected exchange is.
                                if ((_data.exchange == "NSE") || exchangeNSEBSE == "NSE")
                                {
                                    if (_data.instrumentType == "E")
                                    {
                                        using (DAL.SecurityMasterDAL securityMasterDAL = new DAL.SecurityMasterDAL())
                                        {
                                            // One query returns every row whose ShortName starts
                                            // with the symbol, and a second returns one row from
                                            // the same match. The Select then counts rows in the
                                            // full set that share that one row's ShortName and
                                            // have Series 'EQ'.
                                            if (IsTextBoxSearchNSEEQ)
                                            {
                                                System.Data.DataTable DT = securityMasterDAL.GetTableFromDB("*", "NSEScripMaster", "Where ShortName LIKE '" + EscapeSqlText(_data.symbol) + "%'", null);
                                                System.Data.DataTable DT1 = securityMasterDAL.GetTableFromDB("TOP 1 *", "NSEScripMaster", "Where ShortName LIKE '" + EscapeSqlText(_data.symbol) + "%'", null);
                                                if (DT.Rows.Count > 0 && DT1.Rows.Count > 0)
                                                {
                                                    // Worked example: symbol "AB" matches ABC/EQ, ABC/BE
                                                    // and ABD/EQ. If DT1's row is ABC, the filter
                                                    // "ShortName= 'ABC'AND Series='EQ'" finds one row,
                                                    // so count is 1 and an EQ series is chosen.
                                                    int count = DT.Select("ShortName= '" + EscapeSqlText(DT1.Rows[0]["ShortName"].ToString()) + "'AND Series='EQ'").Length;
                                                    // The series is never overwritten while the series
                                                    // combo or the series child box has focus, so a user
                                                    // typing a series keeps their text. When no EQ row
                                                    // exists, the series is emptied, again only when
                                                    // neither control has focus.
                                                    if (count > 0 && !cboSecSeries.ContainsFocus && !txtSeriesChild.ContainsFocus)
                                                    {
                                                        if (_lookupObject != null)
                                                        {
                                                            // If a record is already held, its SEREXP field
                                                            // supplies the series. Only without a record is the
                                                            // literal "EQ" used.
                                                            _data.series = _lookupObject.GetFieldValue("SEREXP").ToString();
                                                        }
                                                        else
                                                        {
                                                            _data.series = "EQ";
                                                        }
                                                    }
                                                    else if (!cboSecSeries.ContainsFocus && !txtSeriesChild.ContainsFocus)
                                                    {
                                                        _data.series = string.Empty;

                                                    }
                                                }
                                            }
                                            else
                                            {

                                                // In this search mode, one query joins the EQ rows
                                                // and the non-EQ rows, in that order, both excluding
                                                // MarketType 'A', and keeps a single row. The string
                                                // returned becomes the series directly, with no
                                                // focus check.
                                                _data.series = securityMasterDAL.GetProfileData("select  * from(select Series from nsescripmaster Where Series = 'EQ' and MarketType <> 'A' and ShortName LIKE '" + EscapeSqlText(_data.symbol) + "%' Union All select Series from nsescripmaster Where Series <> 'EQ' and MarketType <> 'A' and ShortName LIKE '" + EscapeSqlText(_data.symbol) + "%') as t limit 1");
                                            }
                                        }
                                    }
                                }
                            }
                            _requiredSeries = true;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(_data.exchange))
                            {
                                if ((_data.exchange == "NSE") || exchangeNSEBSE == "NSE")
                                {
                                    if (_data.instrumentType == "E")
                                    {
                                        using (DAL.SecurityMasterDAL securityMasterDAL = new DAL.SecurityMasterDAL())
                                        {


                                            // Same prefix search and EQ count as the other branch.
                                            // Here, though, a match always yields "EQ", with no
                                            // regard to any held record or to the search-mode
                                            // flag.
                                            System.Data.DataTable DT = securityMasterDAL.GetTableFromDB("*", "NSEScripMaster", "Where ShortName LIKE '" + EscapeSqlText(_data.symbol) + "%'", null);
                                            System.Data.DataTable DT1 = securityMasterDAL.GetTableFromDB("TOP 1 *", "NSEScripMaster", "Where ShortName LIKE '" + EscapeSqlText(_data.symbol) + "%'", null);
                                            if (DT.Rows.Count > 0 && DT1.Rows.Count > 0)
                                            {
                                                int count = DT.Select("ShortName= '" + EscapeSqlText(DT1.Rows[0]["ShortName"].ToString()) + "'AND Series='EQ'").Length;
                                                if (count > 0 && !cboSecSeries.ContainsFocus && !txtSeriesChild.ContainsFocus)
                                                {
                                                    _data.series = "EQ";
                                                }
                                                else if (!cboSecSeries.ContainsFocus && !txtSeriesChild.ContainsFocus)
                                                {
                                                    _data.series = string.Empty;

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            _requiredSeries = true;
                        }


                        // For "E" instruments the name is emptied. With an empty name, the
                        // NSE+BSE-or-other choice below uses the plain lookup rather than the
                        // smart search.
                        if (_data.exchange != null && _data.instrumentType != null && _data.instrumentType.Equals("E"))
                        {
                            _data.instrumentName = string.Empty;
                        }
                        // For MCXSXEQ, the options name and the equity series come from that
                        // exchange's own combos and replace what the shared controls gave.
                        if (_data.exchange.Equals("MCXSXEQ") && _data.instrumentType.Equals("O"))
                        {
                            _data.instrumentName = cboInsNameMCXSXEQ.Text.Trim();
                        }
                        if (_data.exchange.Equals("MCXSXEQ") && _data.instrumentType.Equals("E"))
                        {
                            _data.series = cbomcxsxeqseries.Text;
                        }
                        // The combined choice is looked up on the underlying exchange with an
                        // empty long name. The series is passed as an empty string for BSE and as
                        // "EQ" otherwise.
                        if (_data.exchange.Equals("NSE+BSE"))
                        {
                            if (exchangeNSEBSE.Equals("BSE"))
                            {
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(exchangeNSEBSE, _data.instrumentType, _data.scripCode, _data.symbol, "", "", _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                            }
                            else
                            {
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(exchangeNSEBSE, _data.instrumentType, _data.scripCode, _data.symbol, "EQ", "", _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                            }
                            // These ISIN fallbacks run only when the NSE+BSE symbol box is shown.
                            // If nothing was found but the previous record has the same ShortName
                            // as the symbol, the record is reloaded by the previous ISIN. On BSE,
                            // a found record whose ISIN differs from the previous one is also
                            // replaced by the record for the previous ISIN.
                            if (txtSymbolNSEBSE.Visible == true)
                            {
                                if (_lookupObject == null && oldLookUpObject != null && (oldLookUpObject.GetFieldValue("ShortName").ToString().Equals(_data.symbol)))
                                {
                                    _lookupObject =Framework.Services.LookUpService.GetScripLookupUsingISIN(exchangeNSEBSE, oldLookUpObject.GetFieldValue("ISINCode").ToString());
                                }
                                else if (exchangeNSEBSE.Equals("BSE") && _lookupObject != null && oldLookUpObject != null && !oldLookUpObject.GetFieldValue("ISINCode").ToString().Equals(_lookupObject.GetFieldValue("ISINCode").ToString()))
                                {
                                    _lookupObject = Framework.Services.LookUpService.GetScripLookupUsingISIN(exchangeNSEBSE, oldLookUpObject.GetFieldValue("ISINCode").ToString());
                                }
                            }
                        }
                        else
                        {
                            // With a name present, the smart search is tried first with every
                            // field. If it finds nothing, the triggering control decides whether
                            // to retry. Expiry-date controls retry without strike or option type,
                            // and strike controls retry without option type only. Any other
                            // control leaves the result null for the fallbacks below.
                            if (!(string.IsNullOrEmpty(_data.instrumentName)))
                            {

                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueforSmartSearchSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                if (_lookupObject == null)
                                {
                                    switch (_controlName)
                                    {
                                        case "cboExpDateNSE_O":
                                        case "cboExpDateBSE_O":

                                        case "cboExpDateChild":
                                        case "cboExpDateCDNSE_O":
                                        case "cboExpDateMCXSX_O":
                                        case "CbomcxsxfoEDate":
                                        case "cboExpDateCDBSE_O":
                                        case "cboMCXOptionExpiryDate":
                                        case "cboCOMNSEOptionExpiryDate":
                                        case "cboNCDEXOptionExpDate":
                                        case "cboExpDateCOMNSE":
                                            _lookupObject = Framework.Services.LookUpService.GetLookUpValueforSmartSearchSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, null, null, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                            break;
                                        case "cboStrikePrice":
                                        case "cboStrikePriceChild":
                                        case "cboStrikePriceBSE":
                                        case "cboCDNSE_StrikePrice":
                                        case "cboCDBSE_StrikePrice":
                                        case "cboMCXOptionStrikePrice":
                                        case "cboNCDEXOptionStrikePrice":
                                            _lookupObject = Framework.Services.LookUpService.GetLookUpValueforSmartSearchSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, null, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                            break;

                                    }
                                }
                            }
                            else
                            {
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                            }
                           
                        }

        
                                    
                        // This chain tries further lookups when nothing was found. Because it is
                        // an else-if chain, only the first matching exchange and type pair runs.
                        // Each retry keeps the blanks from the attempt before, so a third attempt
                        // carries neither option type nor strike.
                        if (_lookupObject == null)
                        {
                            // For NSE "E", the series is forced to "EQ" and the name emptied for
                            // the first retry, and the series is emptied for the second.
                            if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "NSE" && _data.instrumentType == "E")
                            {
                                _data.series = "EQ";
                                _data.instrumentName = "";
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                if (_lookupObject == null)
                                {
                                    _data.series = string.Empty;
                                    _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                }
                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "NSE" && _data.instrumentType == "F")
                            {
                                _data.series = "";
                                _data.instrumentName = "F";
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                if (_lookupObject == null)
                                {
                                    _data.series = string.Empty;
                                    _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                }
                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "NSE" && _data.instrumentType == "O")
                            {
                                _data.series = "";
                                _data.instrumentName = "O";
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                if (_lookupObject == null)
                                {
                                    _data.optionType = string.Empty;
                                    _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                }
                                if (_lookupObject == null)
                                {
                                    _data.strikePrice = string.Empty;
                                    _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                }

                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "MCXSXEQ" && _data.instrumentType == "F")
                            {
                                _data.series = "";
                                _data.instrumentName = "F";
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                if (_lookupObject == null)
                                {
                                    _data.strikePrice = string.Empty;
                                    _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                }
                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "MCXSXEQ" && _data.instrumentType == "O")
                            {
                                _data.series = "";
                                _data.instrumentName = "O";
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                if (_lookupObject == null)
                                {
                                    _data.strikePrice = string.Empty;
                                    _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                }
                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "BSE" && _data.instrumentType == "E")
                            {
                                _data.series = string.Empty;
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "BSE" && _data.instrumentType == "F")
                            {
                                _data.series = "";
                                _data.instrumentName = "F";
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                if (_lookupObject == null)
                                {
                                    _data.series = string.Empty;
                                    _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                }
                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange.Equals("BSE") && _data.instrumentType.Equals("O"))
                            {
                                _data.optionType = string.Empty;
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                if (_lookupObject == null)
                                {
                                    _data.strikePrice = string.Empty;
                                    _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                }
                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "CDNSE" && _data.instrumentType == "O")
                            {
                                _data.optionType = string.Empty;
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                if (_lookupObject == null)
                                {
                                    _data.strikePrice = string.Empty;
                                    _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                }
                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "CDNSE" && _data.instrumentType == "F")
                            {
                                _data.instrumentName = "F";
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "CDBSE" && _data.instrumentType == "O")
                            {
                                _data.optionType = string.Empty;
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                if (_lookupObject == null)
                                {
                                    _data.strikePrice = string.Empty;
                                    _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                }
                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "CDBSE" && _data.instrumentType == "F")
                            {
                                _data.instrumentName = "F";
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "MCXSX" && _data.instrumentType == "O")
                            {
                                _data.optionType = string.Empty;
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                if (_lookupObject == null)
                                {
                                    _data.strikePrice = string.Empty;
                                    _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                }


                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "MCX" && _data.instrumentName.StartsWith("OPT"))
                            {
                                // When LeavefromMCXInstrument is set, the option-type attempt is
                                // skipped and the name keeps its "OPT" text. Because _lookupObject
                                // is still null at that point, the blank-strike attempt below runs
                                // at once.
                                if (!LeavefromMCXInstrument)
                                {
                                    _data.optionType = string.Empty;
                                    _data.instrumentName = "O";
                                    _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                }
                                if (_lookupObject == null)
                                {
                                    //With Blank strick price
                                    _data.strikePrice = string.Empty;
                                    _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                }
                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "MCX" && _data.instrumentName.StartsWith("F"))
                            {
                                // Any MCX name starting with "F" is normalised to the letter "F"
                                // before a single query.
                                _data.instrumentName = "F";
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                            }
                            else if (!string.IsNullOrEmpty(_data.exchange) && _data.exchange == "NCDEX" && _data.instrumentName.StartsWith("OPT"))
                            {
                                // NCDEX options keep their name unchanged. Option type is dropped
                                // first, then strike.
                                _data.optionType = string.Empty;
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                if (_lookupObject == null)
                                {
                                    _data.strikePrice = string.Empty;
                                    _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                                }
                            }
                        }


                        // For "ACE", one more plain lookup is made with _data as it now stands,
                        // but only if everything above found nothing.
                        if (_data.exchange != null && _data.exchange.Equals("ACE"))
                        {
                            if (_lookupObject == null)
                            {
                                _lookupObject = Framework.Services.LookUpService.GetLookUpValueSecurityToolBar(_data.exchange, _data.instrumentType, _data.scripCode, _data.symbol, _data.series, _data.longName, _data.instrumentName, _data.expiryDate, _data.strikePrice, _data.optionType, _data.any_commonCode, _data.any_nseCode, _data.any_bseCode);
                            }
                        }
                    }
                    else
                    {
                        // Rejected input clears the toolbar, notifies listeners and flags the
                        // error. The "Failed !" box shows only while _showDialog is set, and
                        // clearing the flag right after means repeated failures do not show it
                        // again until it is set once more.
                        ClearData();
                        FireRefreshValues();
                        _isError = true;
                        _requiredSeries = true;
						if(_showDialog)
						{
							CommonUtility.ShowMessage("Failed !", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							_showDialog = false;
						}
                        return;
                    }
                }
                else
                {
                    // A supplied record is used as is. After RebindStructureData runs, the method
                    // goes straight to the date checks and binding, with no change check and no
                    // queries.
                    _lookupObject = scrip;
                    RebindStructureData();
                }
               
                // This block is entered only for records whose EXCHANGE field reads "NCDEX", since
                // that value already rules out "MCX".
                if(_lookupObject!=null)
                    if (!(_lookupObject.GetFieldValue("EXCHANGE").ToString().Equals("MCX"))&& (_lookupObject.GetFieldValue("EXCHANGE").ToString().Equals("NCDEX")))
                    
                {


                    // A date check runs for an NCDEX record named "FUTCOM" or grouped as "F" or
                    // "O".
                    if (_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString().Equals("FUTCOM") || _lookupObject.GetFieldValue("INSTRUMENTGROUP").ToString().Equals("F") || _lookupObject.GetFieldValue("INSTRUMENTGROUP").ToString().Equals("O"))
                    {
                        CheckForDates();

                    }
                }

                if (_lookupObject != null)
                    if (!(_lookupObject.GetFieldValue("EXCHANGE").ToString().Equals("ACE")) && (_lookupObject.GetFieldValue("EXCHANGE").ToString().Equals("NCDEX")))
                    {                    

                        // The outer test again comes down to EXCHANGE being "NCDEX", with the same
                        // name and group conditions as the block above.
                        if (_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString().Equals("FUTCOM") || _lookupObject.GetFieldValue("INSTRUMENTGROUP").ToString().Equals("F") || _lookupObject.GetFieldValue("INSTRUMENTGROUP").ToString().Equals("O"))
                        {
                            CheckForDates();

                    }
                }

                if (_lookupObject != null)                       
                {
                    // _isFetching is up only for the duration of ClearToolbarControls. Anything
                    // reading it during the clearing therefore sees a fetch in progress, and it is
                    // lowered before binding starts.
                    _isLookUpObjectChanged = true;
                    _isFetching = true;
                    ClearToolbarControls();
                    _isFetching = false;
                    // Only the query path rebinds here, because the supplied-record path already
                    // called RebindStructureData. BindData then fills the controls using the
                    // exchange and type held in _data.
                    if (scrip == null)
                    {
                        RebindStructureData();
                    }
                    BindData(_data.exchange,_data.instrumentType);
                    _data.isValidData = true;
                    _isError = false;
                    
                }
                else if (_lookupObject == null)
                {
                    // When no record was found, the controls are cleared the same way. However,
                    // _isError and _data.isValidData keep whatever values they had before this
                    // point.
                    _isFetching = true;
                    ClearToolbarControls();
                    _isFetching = false;
                }
            }
            catch
            {
                // Any exception above ends the fetch here. _isFetching is lowered in case the
                // throw came from inside ClearToolbarControls, and _isError is raised.
                // _lookupObject keeps whatever was last assigned to it.
                _isFetching = false;
                _isError = true;
            }
        }

        /// <summary>
        /// Returns null unless the field name, instrument type and symbol are all non-blank. The
        /// exchange is read from the combo text rather than from _data, and expiryDate and the
        /// count are passed on unchanged.
        /// </summary>
        private System.Collections.Generic.List<string> FetchMultipleValues(string fieldName, string instrumentType, string symbol, string expiryDate, int numberOfValues)
        {
            System.Collections.Generic.List<string> distinctValues = null;
            if (instrumentType != null && instrumentType.Trim().Length > 0 && symbol != null && symbol.Trim().Length > 0 && fieldName != null && fieldName.Trim().Length > 0)
            {
                distinctValues = Framework.Services.LookUpService.GetSecurityToolBarDistinctValues(cboExchange.Text, instrumentType, fieldName, symbol, expiryDate, numberOfValues);
            }
            return distinctValues;
        }

        /// <summary>
        /// Each single quote is doubled, so "A'B" becomes "A''B", which both the SQL text and
        /// DataTable.Select read as one literal quote inside a quoted value. Null stays null.
        /// Concatenated into a LIKE pattern, null adds nothing, so a null symbol turns the pattern
        /// into '%', which matches every ShortName.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
	}
}
