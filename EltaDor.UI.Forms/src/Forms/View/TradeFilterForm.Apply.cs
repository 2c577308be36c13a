/*
 * Validates the trade filter dialog's inputs and sends the resulting filter to the form that
 * opened it. ValidationForApply runs its checks in a fixed order and stops at the first failure.
 * Only if it passes does btnApply_Click call SearchCriteria, derive exchange, stock-type and
 * buy/sell codes from the checkboxes, and pick the receiving form by strFormName. For each
 * receiving form, when rdbAll is ticked, GetSearchString adds field clauses to filterQuery,
 * escaping each value with EscapeFilterValue. State shared with the rest of the class includes
 * filterQuery, instanceFormName, strFormName, _count, _exchange and the underlying-check flags.
 */
using System;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.UI.Forms.Orders;
using System.ServiceModel;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Tools;



namespace EltaDor.UI.Forms.View
{
    public partial class TradeFilterForm : BaseForm, IWorkspace
    {
        /// <summary>
        /// Runs the checks top to bottom and stops at the first one that fails. A failure shows a
        /// warning, sometimes clears the offending box, and returns false, so the form stays open.
        /// It returns true only when every check passes, and only then does btnApply_Click build
        /// and send the filter.
        /// </summary>
        private bool ValidationForApply()
        {
            try
            {
                // An enabled, checked remarks box with empty text always fails here. The message
                // differs: if the underlying-security box is also checked with an empty symbol,
                // the symbol problem is reported instead of the missing remarks.
                if (chkUserRemarks.Enabled && chkUserRemarks.Checked && txtUserRemarks.Text.Equals(string.Empty))
                {
                    if (chkUnderLyingSecurity.Checked && txtSymbol.Text == string.Empty)
                    {
                        CommonUtility.ShowMessage("Symbol Required", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    else
                    {
                        CommonUtility.ShowMessage("User Remarks Required", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }

                // Trim makes a symbol of only spaces count as empty. The box is then cleared so
                // those spaces are gone on the next attempt.
                if (chkUnderLyingSecurity.Checked && txtSymbol.Text.Trim().Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("Symbol Required", "EltaDor", MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    txtSymbol.Text = string.Empty;
                    return false;
                }

                if (chkOrderNo.Checked && txtOrderNo.Text.Trim().Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("Order No. Required !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                if (chkUnderLyingSecurity.Enabled && chkUnderLyingSecurity.Checked && txtSymbol.Text.Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("Symbol Required", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // A client (CLI) filter needs either a client or an SBId; either one alone passes.
                // The client text is not trimmed here, so spaces alone pass this check but not the
                // one at the end of the method.
                if (cboProCli.Text.Equals("CLI") && txtClient.Text.Equals(string.Empty) && txtSBId.Text.Trim().Equals(String.Empty))
                {
                    CommonUtility.ShowMessage("Client Required !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                if (chkUnderLyingSecurity.Checked && chkOrderNo.Checked && chkUserRemarks.Checked && chkOrderNo.Text.Trim().Length == 0)
                {
                    CommonUtility.ShowMessage("Order No Required", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // Unless chkAll is checked, this fails when FindCheckCount reports no ticked box
                // in pnlInstrumentType.
                if (!chkAll.Checked)
                {
                    if (FindCheckCount(pnlInstrumentType) == 0 || chkOrderNo.Checked)
                    {
                        CommonUtility.ShowMessage("Instrument Type Required !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }

                // Contract-level checks run only in security/contract mode and while _count is
                // below 2. Each ticked segment then needs its own fields: NSE equity needs symbol,
                // series and code, while NCDEX futures need only an expiry.
                if (_count < 2 && rdbSecurityContract.Checked)
                {
                    if (chkNSEEq.Checked)
                    {
                        if (txtSymbol.Text.Trim().Equals(string.Empty) || txtSeries.Text.Trim().Equals(string.Empty))
                        {
                            CommonUtility.ShowMessage("Security Symbol and Series Required", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        // IsNullOrEmpty does not trim, so a code of only spaces passes this NSE
                        // check, unlike the trimmed BSE code check below.
                        if (String.IsNullOrEmpty(txtCode.Text))
                        {
                            CommonUtility.ShowMessage("Scrip Code Required", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }

                    if (chkBSEEq.Checked)
                    {
                        if (txtCode.Text.Trim().Equals(string.Empty))
                        {
                            CommonUtility.ShowMessage("Scrip Code Required", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        if (txtSymbol.Text.Trim().Equals(string.Empty))
                        {
                            CommonUtility.ShowMessage("Symbol Required", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }

                    // These five futures and options segments share one rule: both the instrument
                    // name and the symbol must be filled in.
                    if (chkNSEFut.Checked || chkNSEOpt.Checked || chkBSEFut.Checked || chkBSEOpt.Checked || chkCDNSEOpt.Checked)
                    {
                        if ((txtInstrName.Text.Trim().Equals(string.Empty) || txtSymbol.Text.Trim().Equals(string.Empty)))
                        {
                            CommonUtility.ShowMessage("Please Enter Contract Details", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }

                    // This commodity segment and the ones after it need a symbol plus an expiry.
                    // Each has its own message, so the user can see which ticked segment is
                    // incomplete.
                    if (chkMCXFut.Checked)
                    {
                        if ((txtSymbol.Text.Trim().Equals(string.Empty) || cboExpiry.Text.Trim().Equals(string.Empty)))
                        {
                            CommonUtility.ShowMessage("Please Enter MCX Contract Details", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }

                    if (chkCOMNSE.Checked)
                    {
                        if ((txtSymbol.Text.Trim().Equals(string.Empty) || cboExpiry.Text.Trim().Equals(string.Empty)))
                        {
                            CommonUtility.ShowMessage("Please Enter COMNSE Contract Details", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }

                    if (chkCOMBSE.Checked)
                    {
                        if ((txtSymbol.Text.Trim().Equals(string.Empty) || cboExpiry.Text.Trim().Equals(string.Empty)))
                        {
                            CommonUtility.ShowMessage("Please Enter COMBSE Contract Details", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }

                    // NCDEX futures are checked on expiry alone; no symbol is required here.
                    if (chkNCDEXFut.Checked)
                    {
                        if (cboExpiry.Text.Trim().Equals(string.Empty))
                        {
                            CommonUtility.ShowMessage("Please Enter NCDEX Contract Details", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }

                    if (chkACE.Checked)
                    {
                        if ((txtSymbol.Text.Trim().Equals(string.Empty) || cboExpiry.Text.Trim().Equals(string.Empty)))
                        {
                            CommonUtility.ShowMessage("Please Enter ACE Contract Details", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }

                    // MCXSX equity has no expiry, so only the symbol is required.
                    if (chkMCXSXEQ.Checked)
                    {
                        if (txtSymbol.Text.Trim().Equals(string.Empty))
                        {
                            CommonUtility.ShowMessage("Please Enter MCXSX Contract Details", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                    if (ckhMCXSXFOFut.Checked)
                    {
                        if ((txtSymbol.Text.Trim().Equals(string.Empty) || cboExpiry.Text.Trim().Equals(string.Empty)))
                        {
                            CommonUtility.ShowMessage("Please Enter MCXSX Equity Contract Details", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                    if (chkMCXSXFOOpt.Checked)
                    {

                        if ((txtSymbol.Text.Trim().Equals(string.Empty) || cboExpiry.Text.Trim().Equals(string.Empty)))
                        {
                            CommonUtility.ShowMessage("Please Enter MCXSX Option Contract Details", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                    if (chkMCXSXFut.Checked)
                    {
                        if ((txtSymbol.Text.Trim().Equals(string.Empty) || cboExpiry.Text.Trim().Equals(string.Empty)))
                        {
                            CommonUtility.ShowMessage("Please Enter MCXSX Future Contract Details", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }

                    // BSE equity is checked again with both fields in one condition. Because the
                    // earlier BSE block already returned for either empty field, this one passes
                    // whenever that one did.
                    if (chkBSEEq.Checked)
                    {
                        if (txtSymbol.Text.Trim().Equals(string.Empty) || txtCode.Text.Trim().Equals(string.Empty))
                        {
                            CommonUtility.ShowMessage("Scrip Code Required", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                    }

                    // Runs only when an enabled series box has text. The symbol and series are
                    // looked up for _exchange through LookUpService, and a null result means the
                    // pair is unknown: the series is cleared and apply is refused. If the lookup
                    // throws, the catch below turns that into false.
                    if (txtSeries.Enabled && (txtSeries.Text != string.Empty))
                    {
                        ExternalFields externalFields = LookUpService.GetLookUpValue(_exchange, null, txtSymbol.Text.Trim(), txtSeries.Text.Trim(), false);
                        if (externalFields == null)
                        {
                            CommonUtility.ShowMessage("Series is Wrong", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtSeries.Clear();
                            return false;
                        }
                    }
                }

                // Same client rule as above, but the client text is trimmed here, so a client of
                // only spaces with no SBId now fails.
                if (cboProCli.Text.Equals("CLI") && txtClient.Text.Trim().Equals(String.Empty) && txtSBId.Text.Trim().Equals(String.Empty))
                {
                    CommonUtility.ShowMessage("Client Required !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }            
            catch (Exception ex)
            {
                // Any exception raised inside the checks is logged, and the method reports
                // false.
                ErrorLogger.HandleError("TradeFilterForm_Validation", ex, strMessageString + "3");
                return false;
            }
            // Reached only when every check above has passed.
            return true;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the single-quoted literal of a
        /// filter clause; for example, A'B becomes A''B. Calling Replace on null would throw, which
        /// is why callers pass trimmed control text.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Extends the caller's filter with one Field = 'value' clause for each non-empty box, in
        /// this order: series, symbol, code, expiry, strike, option type, instrument name. Clauses
        /// are joined with " and ". Example: an empty query with series EQ and symbol ABC becomes
        /// Series = 'EQ' and Symbol = 'ABC'. If every box is empty, the input is returned
        /// unchanged, null included.
        /// </summary>
        private string GetSearchString(string filterQuery)
        {
            try
            {
                // Each block checks whether the query is still empty, so the first clause gets no
                // leading " and ".
                if (!string.IsNullOrEmpty(txtSeries.Text.Trim()))
                {
                    if (string.IsNullOrEmpty(filterQuery))
                    {
                        filterQuery = "Series = '" + EscapeFilterValue(txtSeries.Text.Trim()) + "'";
                    }
                    else
                    {
                        filterQuery = filterQuery + " and Series = '" + EscapeFilterValue(txtSeries.Text.Trim()) + "'";
                    }
                }

                if (!string.IsNullOrEmpty(txtSymbol.Text.Trim()))
                {
                    if (string.IsNullOrEmpty(filterQuery))
                    {
                        filterQuery = "Symbol = '" + EscapeFilterValue(txtSymbol.Text.Trim()) + "'";
                    }
                    else
                    {
                        filterQuery = filterQuery + " and Symbol = '" + EscapeFilterValue(txtSymbol.Text.Trim()) + "'";
                    }
                }

                if (!string.IsNullOrEmpty(txtCode.Text.Trim()))
                {
                    if (string.IsNullOrEmpty(filterQuery))
                    {
                        filterQuery = "Code = '" + EscapeFilterValue(txtCode.Text.Trim()) + "'";
                    }
                    else
                    {
                        filterQuery = filterQuery + " and Code = '" + EscapeFilterValue(txtCode.Text.Trim()) + "'";
                    }
                }

                // Expiry text can be stored in more than one form, so the clause ORs three
                // comparisons: the text as typed, and the parsed date formatted as ddMMMyyyy and
                // as dd-MMM-yyyy, both upper-cased. The parentheses keep the OR group intact when
                // it is ANDed with earlier clauses.
                if (!string.IsNullOrEmpty(cboExpiry.Text.Trim()))
                {
                    string strExpiry = cboExpiry.Text.Trim();
                    // Convert.ToDateTime throws on text it cannot parse. The catch below
                    // passes that error on to the caller.
                    DateTime ExpiryDate =
                        Convert.ToDateTime(strExpiry);

                    if (string.IsNullOrEmpty(filterQuery))
                    {
                        // Month abbreviations in the two formatted forms come from the current
                        // culture, as does the parsing by Convert.ToDateTime above.
                        filterQuery = " (Expirydate = '" + EscapeFilterValue(cboExpiry.Text.Trim()) + "' Or ExpiryDate = '" +
                                      ExpiryDate.ToString("ddMMMyyyy").ToUpper() +
                                      "' Or ExpiryDate = '" + ExpiryDate.ToString("dd-MMM-yyyy").ToUpper() + "' )";
                    }
                    else
                    {
                        filterQuery = filterQuery + " and (Expirydate = '" + EscapeFilterValue(cboExpiry.Text.Trim()) +
                                      "' Or ExpiryDate = '" +
                                      ExpiryDate.ToString("ddMMMyyyy").ToUpper() + "' Or ExpiryDate = '" +
                                      ExpiryDate.ToString("dd-MMM-yyyy").ToUpper() + "' )";
                    }
                }

                // Strike price and option type are written as quoted text, like the other fields,
                // so the text must match what the filtered data holds.
                if (!string.IsNullOrEmpty(cboStrike.Text.Trim()))
                {
                    if (string.IsNullOrEmpty(filterQuery))
                    {
                        filterQuery = "StrikePrice = '" + EscapeFilterValue(cboStrike.Text.Trim()) + "'";
                    }
                    else
                    {
                        filterQuery = filterQuery + " and StrikePrice = '" + EscapeFilterValue(cboStrike.Text.Trim()) + "'";
                    }
                }

                if (!string.IsNullOrEmpty(cboOptType.Text.Trim()))
                {
                    if (string.IsNullOrEmpty(filterQuery))
                    {
                        filterQuery = "OptionType = '" + EscapeFilterValue(cboOptType.Text.Trim()) + "'";
                    }
                    else
                    {
                        filterQuery = filterQuery + " and OptionType = '" + EscapeFilterValue(cboOptType.Text.Trim()) + "'";
                    }
                }

                if (!string.IsNullOrEmpty(txtInstrName.Text.Trim()))
                {
                    if (string.IsNullOrEmpty(filterQuery))
                    {
                        filterQuery = "InstrumentName = '" + EscapeFilterValue(txtInstrName.Text.Trim()) + "'";
                    }
                    else
                    {
                        filterQuery = filterQuery + " and InstrumentName = '" + EscapeFilterValue(txtInstrName.Text.Trim()) + "'";
                    }
                }
            }
            catch
            {
                throw;
            }
            // Any failure is passed on to the caller instead of returning a partial query.
            return filterQuery;
        }

        /// <summary>
        /// Nothing is applied unless ValidationForApply passes; otherwise the form stays open for
        /// correction. On success it derives the codes, hands them to the form chosen by
        /// strFormName, and closes with OK. Any exception is logged, and the form stays open
        /// because Close is never reached.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidationForApply())
                {
                    string strOrderStatus = string.Empty, strExchange = string.Empty;
                    string strStockType, strStockType1, strStockType2, strStockType3;
                    string strInstructionType = string.Empty;
                    string strStockNo = string.Empty;
                    string strBuySell = string.Empty;
                    // Called before the per-form dispatch below, which reads and may extend the
                    // filterQuery field.
                    SearchCriteria();
                    // The exchange, stock-type and buy/sell codes are derived only when there is a
                    // form to receive them.
                    if (instanceFormName != null)
                    {
                        // Index 0 gives B and index 1 gives S. Any other index, including -1 when
                        // nothing is selected, gives Both.
                        if (cboBuySell.SelectedIndex == 0)
                            strBuySell = "B";
                        else if (cboBuySell.SelectedIndex == 1)
                            strBuySell = "S";
                        else
                            strBuySell = "Both";

                        // Each ticked commodity segment overwrites strExchange and sets strStockNo
                        // to F or O. When several are ticked, the last one in this sequence wins;
                        // for example, NCDEX futures plus MCX options leaves MCX and O.
                        if (chkNCDEXFut.Checked)
                        {
                            strExchange = "NCDEX";
                            strStockNo = "F";
                        }

                        if (chkNCDEXOpt.Checked)
                        {
                            strExchange = "NCDEX";
                            strStockNo = "O";
                        }

                        if (chkMCXFut.Checked)
                        {
                            strExchange = "MCX";
                            strStockNo = "F";
                        }

                        if (chkCOMNSE.Checked)
                        {
                            strExchange = "COMNSE";
                            strStockNo = "F";
                        }

                        if (chkCOMBSE.Checked)
                        {
                            strExchange = "COMBSE";
                            strStockNo = "F";
                        }

                        if (chkMCXOpt.Checked)
                        {
                            strExchange = "MCX";
                            strStockNo = "O";

                        }

                        if (chkACE.Checked)
                        {
                            strExchange = "ACE";
                            strStockNo = "F";

                        }

                        // NSE, CDNSE and MCXSX likewise replace whatever exchange was set above.
                        if (chkNSEEq.Checked || chkNSEFut.Checked || chkNSEOpt.Checked)
                        {
                            strStockType1 = "NSE";
                            strExchange = strStockType1;
                        }

                        if (chkCDNSEFut.Checked)
                        {
                            strStockType2 = "CDNSE";
                            strExchange = strStockType2;
                        }

                        if (chkMCXSXFut.Checked)
                        {
                            strStockType3 = "MCXSX";
                            strExchange = strStockType3;
                        }


                        // BSE is the only exchange that is appended rather than replaced. With NSE
                        // equity and BSE equity both ticked, the result is NSE+BSE; with BSE
                        // alone, it is BSE.
                        if (chkBSEEq.Checked || chkBSEFut.Checked || chkBSEOpt.Checked)
                        {
                            strStockType = "BSE";
                            if (strExchange.Trim().Length != 0)
                            {
                                strExchange = strExchange + "+" + strStockType;
                            }
                            else
                            {
                                strExchange = strStockType;
                            }
                        }

                        //BOTH
                        if (chkAll.Checked)
                        {
                            // (ALL) can still be changed by the NSE blocks below; for example, a
                            // ticked NSE equity box replaces it with E.
                            strStockNo = "(ALL)";
                        }

                        if (chkNSEEq.Checked)
                        {
                            strStockType1 = "E";
                            strStockNo = strStockType1;
                        }

                        // Futures are appended to any existing value: E followed by F gives E+F,
                        // and an empty value gives just F.
                        if (chkNSEFut.Checked)
                        {
                            strStockType2 = "F";
                            if (strStockNo != string.Empty)
                            {
                                strStockNo = strStockNo + "+" + strStockType2;
                            }
                            else
                            {
                                strStockNo = strStockType2;
                            }
                        }

                        // The length of the value decides the options case. A three-character
                        // value such as E+F (equity and futures ticked) becomes (ALL). A single
                        // letter such as F becomes F+O. An empty value becomes O. Any other
                        // length, such as (ALL), is left unchanged.
                        if (chkNSEOpt.Checked)
                        {
                            strStockType3 = "O";
                            if (strStockNo != string.Empty && strStockNo.Length == 3)
                            {
                                strStockNo = "(ALL)";
                            }
                            else if (strStockNo != string.Empty && strStockNo.Length == 1)
                            {
                                strStockNo = strStockNo + "+" + strStockType3;
                            }
                            else if (strStockNo == string.Empty)
                            {
                                strStockNo = strStockType3;
                            }
                        }

                        // CDNSE futures and then MCXSX futures each append +F the same way, or set
                        // F when nothing is set yet.
                        if (chkCDNSEFut.Checked)
                        {
                            strStockType2 = "F";
                            if (strStockNo != string.Empty)
                            {
                                strStockNo = strStockNo + "+" + strStockType2;
                            }
                            else
                            {
                                strStockNo = strStockType2;
                            }
                        }

                        if (chkMCXSXFut.Checked)
                        {
                            strStockType2 = "F";
                            if (strStockNo != string.Empty)
                            {
                                strStockNo = strStockNo + "+" + strStockType2;
                            }
                            else
                            {
                                strStockNo = strStockType2;
                            }
                        }


                        // Any ticked BSE segment replaces the whole stock-type value with (All),
                        // in this mixed case, discarding what the NSE blocks built.
                        if (chkBSEEq.Checked || chkBSEOpt.Checked || chkBSEFut.Checked)
                        {
                            strStockNo = "(All)";
                        }
                        // The remaining blocks overwrite strExchange outright, including any
                        // NSE+BSE combination built above, and leave strStockNo as it is.
                        if (chkNSELFut.Checked)
                        {
                            strStockType = "NSEL";
                            strExchange = strStockType;
                        }
                        if (chkNSELEq.Checked)
                        {
                            strStockType = "NSEL";
                            strExchange = strStockType;
                        }


                        if (chkMCXSXFOOpt.Checked)
                        {
                            strStockType = "MCXSXFO";
                            strExchange = strStockType;
                        }
                        if (ckhMCXSXFOFut.Checked)
                        {
                            strStockType = "MCXSXFO";
                            strExchange = strStockType;
                        }
                        if (chkMCXSXEQ.Checked)
                        {
                            strStockType = "MCXSXEQ";
                            strExchange = strStockType;
                        }

                        //********************* NSECURENCY///
                        if (chkCDNSEOpt.Checked)
                        {
                            strStockType = "CDNSE";
                            strExchange = strStockType;
                        }
                        //******************************//
                    }


                    // strFormName selects the receiving form type, and instanceFormName is cast to
                    // that type. A mismatch throws InvalidCastException, which the outer catch
                    // logs. A name that matches no branch sends nothing.
                    if (instanceFormName != null)
                    {
                        if (strFormName.Equals("OrdersBookForm"))
                        {
                            // With rdbAll ticked, the field clauses from GetSearchString are added
                            // to filterQuery. Otherwise filterQuery is passed on as it already
                            // stands, which applies to each branch below.
                            if (rdbAll.Checked)
                            {
                                filterQuery = GetSearchString(filterQuery);
                            }
                            // Sets the shared dealer OrderId to 0 before the orders book receives
                            // the filter, which also carries the AMO checkbox state.
                            EltaDorApplication.DealerInfo.OrderId = 0;
                            ((OrdersBookForm)instanceFormName).SetFilterExpression(strExchange, cboOrderType.Text,
                                                                                   strBuySell, cboProCli.Text, strStockNo, filterQuery,
                                                                                   txtSymbol.Text.Trim(),
                                                                                   txtSeries.Text.Trim(), chkAMO.Checked);
                        }
                        else if (strFormName.Equals("TradesForm"))
                        {
                            if (rdbAll.Checked)
                            {
                                filterQuery = GetSearchString(filterQuery);
                            }
                            // Builds a space-separated list from the checked boxes in
                            // pnlInstrumentType. Each box name loses its first three characters
                            // and any & becomes a space; for example, a checked box named
                            // chkNSEFut contributes NSEFut followed by a space.
                            foreach (Control control in pnlInstrumentType.Controls)
                            {
                                if (control is CheckBox)
                                {
                                    strInstructionType = control.Name.ToString().Substring(3);
                                    if (((CheckBox)control).Checked)
                                    {
                                        strOrderStatus = strOrderStatus + strInstructionType.Replace('&', ' ') + " ";
                                    }
                                }
                            }
                            if (strFormName.Equals("TradesForm"))
                            {
                                // The trades form receives the filter with every occurrence of
                                // OrderCategory in the text replaced by OrderType, including any
                                // inside quoted values.
                                if (filterQuery.Contains("OrderCategory"))
                                {
                                    filterQuery = filterQuery.Replace("OrderCategory", "OrderType");
                                }
                                ((TradesForm)instanceFormName).SetFilterExpression(strExchange, cboOrderType.Text,
                                                                                       strBuySell, cboProCli.Text, strStockNo, filterQuery,
                                                                                       txtSymbol.Text.Trim(),
                                                                                       txtSeries.Text.Trim());
                            }
                        }
                        else if (strFormName.Equals("OrderHistoryDetailsForm"))
                        {
                            if (rdbAll.Checked)
                            {
                                filterQuery = GetSearchString(filterQuery);
                            }

                            // Builds the same status list as in the trades branch; here the
                            // trimmed list, the order type and the buy/sell code are passed on.
                            foreach (Control control in pnlInstrumentType.Controls)
                            {
                                if (control is CheckBox)
                                {
                                    strInstructionType = control.Name.ToString().Substring(3);
                                    if (((CheckBox)control).Checked)
                                    {
                                        strOrderStatus = strOrderStatus + strInstructionType.Replace('&', ' ') + " ";
                                    }
                                }
                            }

                            ((OrderHistoryDetailsForm)instanceFormName).SetFilterExpression(filterQuery,
                                                                                          txtSymbol.Text.Trim(),
                                                                                          txtSeries.Text.Trim(), cboOrderType.Text.Trim(),
                                                                                          strOrderStatus.Trim(), strBuySell);

                        }
                        else if (strFormName.Equals("TradeHistoryDetailsForm"))
                        {
                            if (rdbAll.Checked)
                            {
                                filterQuery = GetSearchString(filterQuery);
                            }
                            // The trade history entry is cast to TradeModifyReport and receives
                            // the same arguments as the order history form.
                            foreach (Control control in pnlInstrumentType.Controls)
                            {
                                if (control is CheckBox)
                                {
                                    strInstructionType = control.Name.ToString().Substring(3);
                                    if (((CheckBox)control).Checked)
                                    {
                                        strOrderStatus = strOrderStatus + strInstructionType.Replace('&', ' ') + " ";
                                    }
                                }
                            }
                            ((TradeModifyReport)instanceFormName).SetFilterExpression(filterQuery,
                                                                                          txtSymbol.Text.Trim(),
                                                                                          txtSeries.Text.Trim(), cboOrderType.Text.Trim(),
                                                                                          strOrderStatus.Trim(), strBuySell);

                        }
                        // Both flags are cleared unless the underlying-security box is ticked, and
                        // this happens before the dialog closes.
                        if (!chkUnderLyingSecurity.Checked)
                        {
                            _externalCheck = false;
                            _underlyingCheck = false;

                        }
                    }
                    // Set only after validation passes, and reached even when instanceFormName is
                    // null or strFormName matched no branch.
                    DialogResult = DialogResult.OK;
                    Close();
                }

            }
            catch (Exception ex)
            {
                // The tag and strMessageString with suffix 4 identify this handler in the log;
                // validation failures from exceptions use suffix 3.
                ErrorLogger.HandleError("TradeFilterForm_btnApply", ex, strMessageString + "4");
            }
        }
    }
}
