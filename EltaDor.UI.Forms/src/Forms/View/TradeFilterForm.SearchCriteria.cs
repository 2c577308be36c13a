/*
 * This code turns the trade filter form's controls into a filter expression stored in filterQuery,
 * and runs security lookups as the user fills in the instrument, code, symbol, expiry, strike and
 * option type fields. SearchCriteria collects the ticked instrument boxes and the field values
 * into a Hashtable and passes them to QueryBuilder.BuildQuery, which returns a template with
 * $Name$ placeholders. It then appends AU and spread conditions, fills the placeholders from the
 * controls, rewrites some order-type terms, and finally resolves the scrip through TradesDAL. The
 * key and selection handlers share _instrumentType, _exchange, _htTableDate, the _current* values
 * and the index-change flags with SearchCriteria, so the expiry values it reads depend on the most
 * recent symbol or instrument lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using EltaDor.UI.CustomControls;
using EltaDor.Utility.Logging;
using EltaDor.UI.Utility;
using EltaDor.Framework;
using EltaDor.DataFeed;
using EltaDor.DAL;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.UI.Forms.Base;


namespace EltaDor.UI.Forms.View
{
    public partial class TradeFilterForm : BaseForm, IWorkspace
    {
        #region Private Methods
              
        /// <summary>
        /// Builds filterQuery in a fixed order: template, then AU, then spread, then placeholder
        /// substitution, then the scrip lookup. Any failure outside the scrip lookup is logged and
        /// rethrown to the caller.
        /// </summary>
        private void SearchCriteria()
        {
            try
            {
                // Collects the name of each ticked checkbox on the instrument panel as " & Name".
                // For example, boxes named chkNSEEq and chkNSEOpt give " & NSEEq & NSEOpt".
                // GetExchangeList and the spread branch search for these exact tokens.
                string strInstrumentType = "";
                bool isUnderlyingSecurity = false;
                bool isTrades = false;
                bool isAll = false;
                int checkedCount = 0;
                foreach (Control ctrl in pnlInstrumentType.Controls)
                {
                    if (ctrl is CheckBox)
                    {
                        // Drops the first three characters of the control name, so the box naming
                        // is what defines the token.
                        string _InstrType = ctrl.Name.ToString().Substring(3);
                        if (((CheckBox)ctrl).Checked)
                        {
                            strInstrumentType = strInstrumentType + " & " + _InstrType;
                            checkedCount++;
                        }
                    }
                }
                // Any ticked instrument box at all marks the query as a trades query.
                if (checkedCount >= 1)
                {
                    isTrades = true;
                }
                // Every path below only sets the flag to true, so any one of these conditions is
                // enough to make it true.
                if (chkUnderLyingSecurity.Checked || chkOrderNo.Checked)
                {
                    isUnderlyingSecurity = true;
                }
                if (rdbSecurityContract.Checked)
                {
                    isUnderlyingSecurity = true;
                }
                if (chkAll.Enabled && chkUnderLyingSecurity.Checked && chkAll.Checked == false)
                {
                    isUnderlyingSecurity = true;
                }
                // isAll is true only when the All box is enabled and ticked while the
                // underlying-security box is unticked.
                if (chkAll.Enabled && chkUnderLyingSecurity.Checked == false && chkAll.Checked == true)
                {
                    isUnderlyingSecurity = true;
                    isAll = true;
                }
                // Keys in this table are the names BuildQuery reads. Keys are added only for
                // enabled or filled controls, apart from AMO.
                Hashtable htFilterValues = new Hashtable();

                // Each cast assumes the combo holds ListItem objects with a selection. A null or
                // different item throws, and the outer handler logs and rethrows it.
                if (cboProductType.Enabled)
                    htFilterValues.Add("ProductType", ((ListItem)cboProductType.SelectedItem).Value.ToUpper());
                if (cboProCli.Enabled)
                    htFilterValues.Add("ProOrCli", ((ListItem)cboProCli.SelectedItem).Value.ToUpper());
                if (cboOrderType.Enabled)
                    htFilterValues.Add("OrderType", ((ListItem)cboOrderType.SelectedItem).Value.ToUpper());
                // The raw text, not the trimmed text, is checked, so a value with surrounding
                // spaces fails IsValidNumber. An invalid ID becomes "-1" and the box is cleared.
                if (txtTraderID.Text.Trim().Length != 0)
                {
                    if (IsValidNumber(txtTraderID.Text))
                        htFilterValues.Add("TraderId", txtTraderID.Text);
                    else
                    {
                        htFilterValues.Add("TraderId", "-1");
                        txtTraderID.Text = "";
                    }
                }

                if (txtOrderNo.Text.Trim().Length != 0)
                {
                    htFilterValues.Add("OrderNumber", txtOrderNo.Text);
                }
                // The symbol is sent as the underlying security only in security-contract or
                // underlying-security mode.
                if (rdbSecurityContract.Checked || chkUnderLyingSecurity.Checked)
                {
                    if (txtSymbol.Text.Trim().Length != 0)
                    {
                        htFilterValues.Add("UnderlyingSecurity", txtSymbol.Text.ToUpper());
                    }
                }
                if (chkUserRemarks.Checked && txtUserRemarks.Text.Trim().Length != 0)
                {
                    htFilterValues.Add("UserRemarks", txtUserRemarks.Text.ToUpper());
                }
                if (chkOrderPlacedBy.Checked && txtOrderPlacedBy.Text.Trim().Length != 0)
                {
                    htFilterValues.Add("OrderPlacedBy", txtOrderPlacedBy.Text.ToUpper());
                }
                if (txtClient.Text.Trim().Length != 0)
                {
                    htFilterValues.Add("ClientCode", txtClient.Text.ToUpper());
                }
                // AMO is always present, as true or false, unlike the optional keys.
                htFilterValues.Add("AMO", chkAMO.Checked);
                if (cboBuySell.Enabled)
                {
                    // Adds the selected item object itself, not its Value string as the other
                    // combos do.
                    htFilterValues.Add("BS", cboBuySell.SelectedItem);
                }
                // Both CDNSE keys carry the same upper-cased symbol. Each is keyed on its own
                // checkbox, so both can be present.
                if (rdbSecurityContract.Checked && txtSymbol.Text.Trim().Length != 0 && chkCDNSEOpt.Checked)
                {
                    htFilterValues.Add("CDNSEOPT", txtSymbol.Text.ToUpper());
                }
                if (rdbSecurityContract.Checked && txtSymbol.Text.Trim().Length != 0 && chkCDNSEFut.Checked)
                {
                    htFilterValues.Add("CDNSEFUT", txtSymbol.Text.ToUpper());
                }
                 // The returned text still holds $...$ placeholders, which are replaced further
                 // down.
                 filterQuery = QueryBuilder.BuildQuery(strInstrumentType,htFilterValues, isUnderlyingSecurity, isTrades, isAll);
                if (chkAU.Checked)
                {
                    // The trades view tests OrderType, while the other views test MarketSegment.
                    string _AUCondition = this.strFormName.ToUpper().Equals("TRADESFORM") ? "OrderType = 'AU'" : "MarketSegment = 'AU'";
                    if (filterQuery != "")
                    {
                        // When instrument checkboxes are ticked, the exchange list plus the AU
                        // condition is added to the query built by QueryBuilder.
                        if (strInstrumentType != "")
                        {
                            string _ExchangeList = GetExchangeList(strInstrumentType);
                            if (_ExchangeList != "")
                                _AUCondition = _ExchangeList + " AND " + _AUCondition;
                        }
                        // For example, a built query X with NSEEq ticked becomes "(X) AND Exchange
                        // in('NSE') AND OrderType = 'AU'" on the trades view.
                        filterQuery = "(" + filterQuery + ") AND " + _AUCondition;
                    }
                    else
                    {
                        // This branch runs only when filterQuery is empty, so it leaves just the
                        // bare AU condition.
                        filterQuery = _AUCondition;
                    }
                }
                // Adds a SPREAD instrument-name condition. When instrument boxes are ticked, it is
                // combined with their exchange list.
                if (chkSpread.Checked)
                {
                    if (filterQuery != "")
                    {
                        if (strInstrumentType != "")
                        {
                            string _ExchangeList = GetExchangeList(strInstrumentType);
                            if (_ExchangeList == "")
                                _ExchangeList = "InstrumentName = 'SPREAD'";
                            else
                                _ExchangeList = _ExchangeList + " AND InstrumentName = 'SPREAD'";
                            // With NSE options ticked but not NSE futures, the spread is further
                            // limited to FONSE rows whose InstrumentType starts with O.
                            if (strInstrumentType.Contains("& NSEOpt") && !strInstrumentType.Contains("& NSEFut"))
                            {
                                _ExchangeList = "(" + _ExchangeList + ") AND (Exchange in('FONSE') AND InstrumentType LIKE 'O%')";
                            }
                            // As with AU, the built query is extended, so an AU condition added
                            // above is kept.
                            filterQuery = "(" + filterQuery + ") AND " + _ExchangeList;
                        }
                        else
                        {
                            filterQuery = "(" + filterQuery + ") AND InstrumentName = 'SPREAD'";
                        }
                    }
                    else
                    {
                        // filterQuery is empty here, so the result is just the bare SPREAD
                        // condition.
                        filterQuery = filterQuery + "InstrumentName = 'SPREAD'";
                    }
                }

                #region Concatenate
                // Each placeholder is replaced only when its field has text. An empty field leaves
                // the $...$ text in the query, except that the SBId clause is removed further
                // down.
                if (txtInstrName.Text.Trim().Length != 0)
                {
                    filterQuery = filterQuery.Replace("$InstrumentName$", EscapeQueryValue(txtInstrName.Text.ToUpper()));
                }
                if (txtClient.Text.Trim().Length != 0)
                {
                    filterQuery = filterQuery.Replace("$ClientId$", EscapeQueryValue(txtClient.Text.ToUpper()));
                }
                if (txtSBId.Text.Trim().Length != 0)
                {
                    filterQuery = filterQuery.Replace("$SBId$", EscapeQueryValue(txtSBId.Text.ToUpper()));
                }
                if (txtCode.Text.Trim().Length != 0 && txtCode.Enabled)
                {
                    filterQuery = filterQuery.Replace("$Code$", EscapeQueryValue(txtCode.Text.ToUpper()));
                }
                if (txtSeries.Text.Trim().Length != 0)
                {
                    filterQuery = filterQuery.Replace("$Series$", EscapeQueryValue(txtSeries.Text.ToUpper()));
                }
                // _htTableDate maps the expiry text shown in the combo to a stored value whose
                // string form may carry a time part after a space.
                if (cboExpiry.Enabled && _htTableDate != null)
                {
                    if (cboExpiry.Text != null && !cboExpiry.Text.Equals(string.Empty))
                    {
                        // An expiry text that is missing from the table yields null here. The
                        // resulting exception is logged and rethrown by the outer handler.
                        int _intSpaceIndex = _htTableDate[cboExpiry.Text].ToString().IndexOf(' ');
                        string strDate = string.Empty;
                        string strFormatedDate = string.Empty;
                        // Only the part before the first space is kept as the date to parse.
                        if (_intSpaceIndex > 0)
                        {
                            strDate = _htTableDate[cboExpiry.Text].ToString().Substring(0, _intSpaceIndex);
                            if (_instrumentType.Equals("FUTURES"))
                            {
                              // The futures and options replacements search for different spacing
                              // before "=" (one space versus two). Each expands only an exact text
                              // match into three alternative expiry formats.
                              filterQuery=  filterQuery.Replace("ExpiryDate = '$ExpiryDate$'", "(ExpiryDate = '$ExpiryDate$' OR ExpiryDate = '$ExpiryDate1$'OR ExpiryDate = '$ExpiryDate2$')");
                            }
                            else if (_instrumentType.Equals("OPTIONS"))
                            {
                                filterQuery = filterQuery.Replace("ExpiryDate  = '$ExpiryDate$'", "(ExpiryDate = '$ExpiryDate$' OR ExpiryDate = '$ExpiryDate1$'OR ExpiryDate = '$ExpiryDate2$')");
                            }
                                    
                            // $ExpiryDate$ must be substituted after the OR-expansion above,
                            // because the expansion searches for the literal placeholder text. It
                            // takes the expiry as the view holds it (the combo's text), which the
                            // parsed date's culture text need not match.
                            filterQuery = filterQuery.Replace("$ExpiryDate$", cboExpiry.Text);
                              
                            // Parsing uses the current culture. The date is written as day,
                            // upper-cased month abbreviation and four-digit year, without hyphens
                            // for $ExpiryDate1$ and with hyphens for $ExpiryDate2$.
                            DateTime objDate = Convert.ToDateTime(strDate);
                            strFormatedDate = objDate.ToString("ddMMMyyyy").ToUpper();
                            filterQuery = filterQuery.Replace("$ExpiryDate1$", strFormatedDate);
                            strFormatedDate = objDate.ToString("dd-MMM-yyyy").ToUpper();

                            filterQuery = filterQuery.Replace("$ExpiryDate2$", strFormatedDate);
                        }
                        else
                        {
                            // With no space in the stored value, the stored string itself fills
                            // $ExpiryDate$ and is also parsed for the two other formats.
                            strDate = _htTableDate[cboExpiry.Text].ToString();
                            if (_instrumentType.Equals("FUTURES"))
                            {
                                 filterQuery = filterQuery.Replace("ExpiryDate = '$ExpiryDate$'", "(ExpiryDate = '$ExpiryDate$' OR ExpiryDate = '$ExpiryDate1$'OR ExpiryDate = '$ExpiryDate2$')");
                            }
                            else if (_instrumentType.Equals("OPTIONS"))
                            {
                                filterQuery = filterQuery.Replace("ExpiryDate  = '$ExpiryDate$'", "(ExpiryDate = '$ExpiryDate$' OR ExpiryDate = '$ExpiryDate1$'OR ExpiryDate = '$ExpiryDate2$')");

                            }
                            filterQuery = filterQuery.Replace("$ExpiryDate$", strDate);

                            DateTime objDate = Convert.ToDateTime(strDate);
                            strFormatedDate = objDate.ToString("ddMMMyyyy").ToUpper();
                            filterQuery = filterQuery.Replace("$ExpiryDate1$", strFormatedDate);

                            strFormatedDate = objDate.ToString("dd-MMM-yyyy").ToUpper();

                            filterQuery = filterQuery.Replace("$ExpiryDate2$", strFormatedDate);
                        }
                    }
                }
            

                // The strike text is escaped and upper-cased before it replaces $StrikePrice$.
                if (cboStrike.Enabled && cboStrike.Text.Trim().Length != 0)
                {
                    filterQuery = filterQuery.Replace("$StrikePrice$", EscapeQueryValue(cboStrike.Text.ToUpper()));
                }

                if (cboOptType.Enabled && cboOptType.Text.Trim().Length != 0)
                {
                    // The match includes the surrounding quotes, so only a quoted $OptionType$
                    // placeholder is replaced.
                    filterQuery = filterQuery.Replace("'$OptionType$'", "'" + EscapeQueryValue(cboOptType.Text.ToUpper()) + "'");
                }

                // Strips every caret in the finished text, including any that came from
                // substituted user input.
                if (filterQuery.Contains("^"))
                {
                    filterQuery = filterQuery.Replace("^", "");
                }

                // The match is case-sensitive on "Ordertype", so the "OrderType = 'AU'" condition
                // added above is not rewritten.
                if (filterQuery.Contains("Ordertype = 'SL'"))
                {
                    filterQuery = filterQuery.Replace("Ordertype = 'SL'", "OrderCategory = 'STOPLOSS'");
                }
                if (filterQuery.Contains("Ordertype = 'MKT'"))
                {
                    filterQuery = filterQuery.Replace("Ordertype = 'MKT'", "OrderCategory = 'MARKET'");
                }
                // An SBId placeholder still present means no SBId was typed, so its " AND" clause
                // is dropped.
                if (filterQuery.Contains("SBId = '$SBId$'"))
                {
                    filterQuery = filterQuery.Replace(" AND SBId = '$SBId$'", "");
                }
                #endregion Concatenate
                // The scrip lookup runs only for an enabled, non-empty symbol when the All option
                // is not selected.
                if (txtSymbol.Text.Trim().Length != 0 && txtSymbol.Enabled && !rdbAll.Checked)
                {
                    try
                    {
                        // A copy of the query is used for the lookup, with the Scrip clause turned
                        // into a Symbol clause. filterQuery itself keeps $Scrip$ until the end.
                        string strFilterQuery = filterQuery;
                        strFilterQuery = strFilterQuery.Replace("Scrip = '$Scrip$'", "Symbol = '$Symbol$'");
                        strFilterQuery = strFilterQuery.Replace("$Symbol$", EscapeQueryValue(txtSymbol.Text.ToUpper()));
                        string selectQuery = string.Empty;
                        // The using block disposes the data-access object even when the lookup
                        // throws.
                        using (TradesDAL tradedAL = new TradesDAL())
                        {
                            if (this.strFormName.Equals("OrdersBookForm"))
                            {
                                // On an OFSNSE order book, a typed code is added as a condition
                                // when the query has no Code clause yet.
                                if (!strFilterQuery.Contains("Code =") && _exchange.Equals("OFSNSE") && !string.IsNullOrEmpty(txtCode.Text)) // For OFS Order Book
                                {
                                    strFilterQuery = strFilterQuery + " and Code = '" + EscapeQueryValue(txtCode.Text) + "'";
                                }
                                selectQuery = "Select Scrip From OrdersBookQuery where "
                                           + strFilterQuery;

                                // The view queried depends on the exact form name. Scrip is a
                                // member, so for any other form name it keeps its value from an
                                // earlier call.
                                Scrip = tradedAL.GetScripFromOrderTrade(selectQuery);
                            }
                            else if (strFormName.Equals("TradesForm"))
                            {
                                selectQuery = "Select Scrip From tradedetails where "
                                          + strFilterQuery;
                                Scrip = tradedAL.GetScripFromOrderTrade(selectQuery);
                            }
                            else if (this.strFormName.Equals("OrderHistoryDetailsForm"))
                            {
                                selectQuery = "Select Scrip From orderdetailsquery where "
                                          + strFilterQuery;
                                Scrip = tradedAL.GetScripFromOrderTrade(selectQuery);
                            }
                            // When the lookup returns nothing, the trimmed typed symbol is used as
                            // the scrip.
                            if (string.IsNullOrEmpty(Scrip))
                            {
                                Scrip = txtSymbol.Text.Trim();

                            }
                        }
                        // If the scrip lookup fails, the failure is logged and the typed symbol
                        // is used as the scrip.
                        filterQuery = filterQuery.Replace("$Scrip$", EscapeQueryValue(Scrip.ToUpper()));
                    }
                    catch (Exception exScrip)
                    {
                        // Errors from the lookup are logged but not rethrown, so the search still
                        // completes with the typed symbol.
                        ErrorLogger.HandleError("TradeFilterForm_SearchCriteria", exScrip, strMessageString + "5");
                        filterQuery = filterQuery.Replace("$Scrip$", EscapeQueryValue(txtSymbol.Text.Trim().ToUpper()));
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so the caller also sees it.
                ErrorLogger.HandleError("TradeFilterForm_SearchCriteria", ex, strMessageString + "5");
                throw;
            }
        }

        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted literal, for example
        /// A'B becomes A''B. Null is returned unchanged.
        /// </summary>
        private string EscapeQueryValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns instrument tokens into an Exchange in(...) condition. For example, " &amp; NSEEq
        /// &amp; NSEOpt" gives "Exchange in('NSE','FONSE')". Several tokens can map to one
        /// exchange, and that exchange is then listed once.
        /// </summary>
        private string GetExchangeList(string _ExchangeList)
        {
            string QueryString = "";

            // The "& " prefix in each test stops "NSEFut" from matching inside "CDNSEFut".
            if (_ExchangeList.Contains("& NSEEq"))
            {
                QueryString += "'NSE',";
            }
            if (_ExchangeList.Contains("& CDNSEFut") || _ExchangeList.Contains("& CDNSEOpt"))
            {
                QueryString += "'CDNSE',";
            }
            if (_ExchangeList.Contains("& NSEOpt") || _ExchangeList.Contains("& NSEFut"))
            {
                QueryString += "'FONSE',";
            }
            if (_ExchangeList.Contains("& NCDEXFut"))
            {
                QueryString += "'NCDEX',";
            }
            if (_ExchangeList.Contains("& MCXFut"))
            {
                QueryString += "'MCX',";
            }
            if (_ExchangeList.Contains("& BSEEq"))
            {
                QueryString += "'BSE',";
            }
            if (_ExchangeList.Contains("& ACE"))
            {
                QueryString += "'ACE',";
            }
            // Each match adds a trailing comma, and this removes the last one.
            QueryString = QueryString.Remove(QueryString.Length - 1, 1);
            QueryString = "Exchange in(" + QueryString + ")";
            return QueryString;

        }

        /// <summary>
        /// Returns true only if every character satisfies Char.IsDigit, which also accepts
        /// non-ASCII Unicode decimal digits. An empty string returns true.
        /// </summary>
        private bool IsValidNumber(string Value)
        {
            foreach (char CH in Value)
            {
                if (!Char.IsDigit(CH))
                {
                    return false;
                }
            }
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only the Tab key triggers the instrument lookup.
        /// </summary>
        private void txtInstrName_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                InstrumentLeave(); 
            }
        }

        /// <summary>
        /// Checks that the typed instrument name starts with the same character as _instrumentType.
        /// A match triggers a lookup by name; a mismatch clears every security field. Exceptions
        /// are logged and swallowed.
        /// </summary>
        private void InstrumentLeave()
        {
            string _instrReverseString = null;
            try
            {
                if (_instrumentType.Trim().Length != 0)
                {
                    // For futures, the strike and option-type boxes are cleared; for options, the
                    // series and code boxes are cleared. Other instrument types leave the name
                    // unset and do nothing.
                    if (_instrumentType.StartsWith("F"))
                    {
                        if (txtInstrName.Text.Trim().Length != 0)
                            _instrReverseString = txtInstrName.Text.Trim();
                        cboStrike.Text = "";
                        cboOptType.Text = "";
                    }
                    else if (_instrumentType.StartsWith("O"))
                    {
                        if (txtInstrName.Text.Trim().Length != 0)
                            _instrReverseString = txtInstrName.Text.Trim();
                        txtSeries.Text = "";
                        txtCode.Text = "";
                    }
                    if (_instrReverseString != null)
                    {
                        // The comparison is case-sensitive, so a lower-case first letter counts as
                        // a mismatch and clears the fields.
                        if (_instrReverseString.Substring(0, 1).Equals(
                            _instrumentType.ToCharArray()[0].ToString()))
                        {
                            txtInstrName.Text = _instrReverseString;
                            if (_instrReverseString != null &&
                                _instrReverseString.Trim().Length > 0
                                && txtInstrName.Text.ToUpper().Equals(_instrReverseString.ToUpper()))
                            {
                                // A fresh table replaces the expiry map before the lookup, so
                                // expiry entries from an earlier instrument are not kept.
                                _htTableDate = new Hashtable();
                                bool returnValue = this.SecurityInformationDataSingleInstance(_exchange, _instrumentType, null, null, _instrReverseString, null, null, null, true);
                                // A failed lookup clears the name and series. A successful one
                                // moves the focus to the symbol box.
                                if (!returnValue)
                                {
                                    txtInstrName.Text = string.Empty;
                                    txtSeries.Text = string.Empty;
                                }
                                else
                                {
                                    txtSymbol.Focus();
                                }
                            }
                        }
                        else
                        {
                            // On a mismatch, the text and list items of all dependent controls are
                            // reset and the focus returns to the instrument name.
                            txtSymbol.Text = string.Empty;
                            txtCode.Text = string.Empty;
                            txtInstrName.Text = string.Empty;
                            txtSeries.Text = string.Empty;
                            cboExpiry.Text = string.Empty;
                            cboOptType.Text = string.Empty;
                            cboStrike.Text = string.Empty;

                            cboExpiry.Items.Clear();
                            cboOptType.Items.Clear();
                            cboStrike.Items.Clear();
                            txtInstrName.Focus();
                            txtInstrName.Select();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("TradeFilterForm_InstrumentLeave", ex, strMessageString + "7");
            }
        }

        /// <summary>
        /// Only the Tab key triggers the code lookup.
        /// </summary>
        private void txtCode_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                CodeLeave(); 
            }
        }


        /// <summary>
        /// Looks up a security by code for futures, options or equity. The lookup is skipped when
        /// the code and symbol both equal the cached _currentCode and _currentSymbol.
        /// </summary>
        private void CodeLeave()
        {

            // The instrument name box is what gets passed as the series argument of the lookup.
            string tempSeries = txtInstrName.Text.Trim();
            try
            {
                // A lookup is attempted only when an instrument type is set and a code has been
                // typed.
                if (_instrumentType.Length != 0 && txtCode.Text.Trim().Length != 0)
                {
                    if (_instrumentType.StartsWith("F") ||
                        _instrumentType.StartsWith("O"))
                    {
                        // A null or blank cached value forces a lookup, and so does a
                        // case-insensitive difference from the text.
                        if (_currentCode == null || _currentCode.Trim().Length <= 0
                            || !txtCode.Text.ToUpper().Equals(_currentCode.ToUpper())
                            || _currentSymbol == null || _currentSymbol.Trim().Length <= 0
                            || !txtSymbol.Text.ToUpper().Equals(_currentSymbol.ToUpper())
                            )
                        {
                            bool returnValue = this.SecurityInformationDataSingleInstance(_exchange, _instrumentType, txtCode.Text.Trim(), tempSeries, null, null, null, null, true);
                            if (!returnValue)
                            {
                                txtInstrName.Text = string.Empty;
                                txtSeries.Text = string.Empty;
                            }
                        }
                    }
                    else if (_instrumentType.StartsWith("E"))
                    {
                        if (_currentCode == null || _currentCode.Trim().Length <= 0
                            || !txtCode.Text.ToUpper().Equals(_currentCode.ToUpper())
                            || _currentSymbol == null || _currentSymbol.Trim().Length <= 0
                            || !txtSymbol.Text.ToUpper().Equals(_currentSymbol.ToUpper()))
                        {
                            // Equity types use the separate equity lookup. Other leading letters
                            // perform no lookup.
                            bool returnValue = this.SecurityInformationDataEq(_exchange, _instrumentType, txtCode.Text.Trim(), tempSeries, null, null, null, null, null);
                            if (!returnValue)
                            {
                                txtInstrName.Text = string.Empty;
                                txtSeries.Text = string.Empty;
                            }
                        }
                    }
                }
                else
                {
                    // Without an instrument type or a code, the focus is returned to the code box.
                    txtCode.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("TradeFilterForm_CodeLeave", ex, strMessageString + "8");
            }
        }

        /// <summary>
        /// With the underlying-security box ticked, Tab does no lookup. Backspace or Delete clears
        /// every security field, not just one character.
        /// </summary>
        private void txtSymbol_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && !chkUnderLyingSecurity.Checked)
            {
                SymbolLeave(); return;
            }
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                ClearFields(); return;
            }
        }

        /// <summary>
        /// Resets all security fields and empties the list items of the expiry, option-type and
        /// strike combos.
        /// </summary>
        private void ClearFields()
        {
            txtInstrName.Text = "";
            txtCode.Text = "";
            txtSymbol.Text = "";
            txtSeries.Text = "";
            cboExpiry.Items.Clear();
            cboExpiry.Text = "";
            cboOptType.Items.Clear();
            cboOptType.Text = "";
            cboStrike.Items.Clear();
            cboStrike.Text = "";
        }

        /// <summary>
        /// Looks up a security by symbol, with an empty series argument. The lookup is skipped when
        /// the symbol and series both equal the cached _currentSymbol and _currentSeries.
        /// </summary>
        private void SymbolLeave()
        {
            try
            {
                string tempSeries = string.Empty;
                if (txtSymbol.Text.Trim().Length != 0 && _instrumentType.Length != 0)
                {
                    if (_instrumentType.StartsWith("F") ||
                        _instrumentType.StartsWith("O"))
                    {
                        // A null or blank cached value forces a lookup, and so does a
                        // case-insensitive difference from the text.
                        if (_currentSymbol == null || _currentSymbol.Trim().Length <= 0
                        || !txtSymbol.Text.ToUpper().Equals(_currentSymbol.ToUpper())
                        || _currentSeries == null || _currentSeries.Trim().Length <= 0
                        || !txtSeries.Text.ToUpper().Equals(_currentSeries.ToUpper())
                        )
                        {
                            // Replacing the expiry map first means SearchCriteria never reads
                            // expiries left from a previous symbol.
                            _htTableDate = new Hashtable();
                            bool returnValue = this.SecurityInformationDataSingleInstance(_exchange, _instrumentType, null, txtSymbol.Text.Trim(), tempSeries, null, null, null, true);
                            // The flag is raised after the lookup call. While it is false,
                            // cboExpiry_SelectedIndexChanged does nothing.
                            _expiryDateIndexChange = true;
                            if (!returnValue)
                            {
                                txtInstrName.Text = string.Empty;
                                txtSeries.Text = string.Empty;
                            }
                        }
                    }
                    else if (_instrumentType.StartsWith("E"))
                    {
                        if (_currentSymbol == null || _currentSymbol.Trim().Length <= 0
                        || !txtSymbol.Text.ToUpper().Equals(_currentSymbol.ToUpper())
                        || _currentSeries == null || _currentSeries.Trim().Length <= 0
                        || !txtSeries.Text.ToUpper().Equals(_currentSeries.ToUpper()))
                        {
                            _htTableDate = new Hashtable();
                            bool returnValue = this.SecurityInformationDataEq(_exchange, _instrumentType, null, txtSymbol.Text.Trim(), tempSeries, null, null, null, null);
                            if (!returnValue)
                            {
                                txtInstrName.Text = string.Empty;
                                txtSeries.Text = string.Empty;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                ErrorLogger.HandleError("TradeFilterForm_SymbolLeave", ex, strMessageString + "9");
            }
        }

        /// <summary>
        /// Works like SymbolLeave but needs a code as well as a symbol. For equities it passes the
        /// series text and then the empty string as separate arguments.
        /// </summary>
        private void SeriesLeave()
        {
            try
            {
                string tempSeries = string.Empty;
                // A lookup is attempted only when a code, a symbol and an instrument type are all
                // present.
                if (txtCode.Text.Trim().Length != 0 && txtSymbol.Text.Trim().Length != 0 && _instrumentType.Length != 0)
                {
                    if (_instrumentType.StartsWith("F") ||
                    _instrumentType.StartsWith("O"))
                    {
                        if (_currentSymbol == null || _currentSymbol.Trim().Length <= 0
                        || !txtSymbol.Text.ToUpper().Equals(_currentSymbol.ToUpper())
                        || _currentSeries == null || _currentSeries.Trim().Length <= 0
                        || !txtSeries.Text.ToUpper().Equals(_currentSeries.ToUpper())
                        )
                        {
                            _htTableDate = new Hashtable();
                            bool returnValue = this.SecurityInformationDataSingleInstance(_exchange, _instrumentType, null, txtSymbol.Text.Trim(), tempSeries, null, null, null, true);
                            _expiryDateIndexChange = true;
                            if (!returnValue)
                            {
                                txtInstrName.Text = string.Empty;
                                txtSeries.Text = string.Empty;
                            }
                        }
                    }
                    else if (_instrumentType.StartsWith("E"))
                    {
                        if (_currentSymbol == null || _currentSymbol.Trim().Length <= 0
                        || !txtSymbol.Text.ToUpper().Equals(_currentSymbol.ToUpper())
                        || _currentSeries == null || _currentSeries.Trim().Length <= 0
                        || !txtSeries.Text.ToUpper().Equals(_currentSeries.ToUpper()))
                        {
                            _htTableDate = new Hashtable();
                            bool returnValue = this.SecurityInformationDataEq(_exchange, _instrumentType, null, txtSymbol.Text.Trim(), txtSeries.Text, tempSeries, null, null, null);
                            if (!returnValue)
                            {
                                txtInstrName.Text = string.Empty;
                                txtSeries.Text = string.Empty;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Errors are logged under the same tag and suffix as SymbolLeave.
                ErrorLogger.HandleError("TradeFilterForm_SymbolLeave", ex, strMessageString + "9");
            }
        }
        /// <summary>
        /// After a symbol lookup, an expiry change narrows the lookup by expiry. This happens only
        /// when the instrument name contains "OPT", so futures names are not refined here.
        /// </summary>
        private void cboExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_expiryDateIndexChange)
            {
                string tempSymbol = txtSymbol.Text;
                string tempSeries = txtInstrName.Text;
                string expiryDate = cboExpiry.Text;
                // Both the instrument name and the symbol must be non-empty before the refined
                // lookup is called.
                if (txtInstrName.Text.Trim().Length > 0 && tempSymbol.Trim().Length > 0 && txtInstrName.Text.Contains("OPT"))
                {
                    bool returnValue = SecurityInformationDataSingleInstance(_exchange, _instrumentType, txtCode.Text.Trim(), tempSymbol, tempSeries, expiryDate, null, null, false);
                    if (!returnValue)
                    {
                        txtInstrName.Text = string.Empty;
                        txtSeries.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// When enabled by its flag, a strike change repeats the lookup with the expiry and strike.
        /// A failed lookup clears the name and series.
        /// </summary>
        private void cboStrike_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_strikePriceIndexChange)
            {
                string tempSymbol = txtSymbol.Text;
                string tempSeries = txtInstrName.Text;
                string expiryDate = cboExpiry.Text;
                string tempStrike = cboStrike.Text;
                if (txtInstrName.Text.Trim().Length > 0 && tempSymbol.Trim().Length > 0)
                {
                    bool returnValue = this.SecurityInformationDataSingleInstance(_exchange, _instrumentType, txtCode.Text.Trim(), tempSymbol, tempSeries, expiryDate, tempStrike, null, false);
                    if (!returnValue)
                    {
                        txtInstrName.Text = string.Empty;
                        txtSeries.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// When enabled by its flag, an option-type change repeats the lookup with the expiry,
        /// strike and option type. A failed lookup clears the name and series.
        /// </summary>
        private void cboOptType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_optionTypeIndexChange)
            {
                string tempSymbol = txtSymbol.Text;
                string tempSeries = txtInstrName.Text;
                string expiryDate = cboExpiry.Text;
                string tempStrike = cboStrike.Text;
                string tempOptType = cboOptType.Text;
                if (txtInstrName.Text.Trim().Length > 0 && tempSymbol.Trim().Length > 0)
                {
                    bool returnValue = this.SecurityInformationDataSingleInstance(_exchange, _instrumentType, txtCode.Text.Trim(), tempSymbol, tempSeries, expiryDate, tempStrike, tempOptType, false);
                    if (!returnValue)
                    {
                        txtInstrName.Text = string.Empty;
                        txtSeries.Text = string.Empty;
                    }
                }
            }
        }

        #endregion Private Methods

    }


}
