/*
 * Compares the security currently entered in the tool bar's controls with the last looked-up
 * record held in _lookupObject, and reports whether they differ. It first splits on whether the
 * tool bar sits on the main form, where each exchange has its own combo boxes, or on another
 * parent, where one shared set of child text boxes and combos is used. It then branches by
 * exchange and by instrument type or instrument name. Any blank control or any mismatch returns
 * true at once. The method also writes _isToolBarDataChanged: it stays true after a mismatch and
 * is cleared only when every check that applies passes.
 */
using System;
using System.Data;
using System.Windows.Forms;

using EltaDor.Utility;
using EltaDor.UI.Utility;
using EltaDor.UI.CustomControls;
using Syncfusion.Windows.Forms.Grid.Grouping;

using Syncfusion.Windows.Forms;
namespace EltaDor.UI.CustomControls
{
    /// <summary>
    /// Class Name : SecurityToolBar
    /// Purpose    : This Class is for creating a sepcialized control 
    ///              which will act as combination of series of textboxes .
    /// </summary>
    public partial class SecurityToolBar : System.Windows.Forms.UserControl  
    {
        /// <summary>
        /// Returns true when the on-screen security fields no longer match _lookupObject, and false
        /// when every check for the chosen exchange and instrument type passes. Both arguments are
        /// compared as exact, case-sensitive strings. An exchange or type that no case lists runs
        /// no checks and reaches the false result. For example, exchange "OFSNSE" with type "F" on
        /// the main form returns false and clears the flag.
        /// </summary>
        private bool IsLookUpObjectChanged(string exchange, string instrumentType)
        {
            // With no previous lookup there is nothing to compare against, so the data counts as
            // changed. On this path _isToolBarDataChanged is left untouched, unlike every other
            // path.
            if (_lookupObject == null)
            {
                return true;
            }
            // The flag is raised before any check, so every early return of true below leaves it
            // set. Only the closing lines, reached when no check fails, lower it again. Moving
            // this assignment below the switch would leave the flag false after a detected change.
            _isToolBarDataChanged = true;
            // Target of the IsDouble out-parameter in every strike-price check. Its starting zero
            // is never compared, because each use comes after an IsDouble call in the same
            // short-circuited condition.
            double strikePrice = 0;

            // Main-form mode reads the per-exchange combo boxes. The else branch further down
            // reads the shared child controls instead, so a change to one set of controls needs
            // the matching branch updated.
            if (_parentName.Equals(_mainFormName))
            {
                // Exchange labels are matched exactly and case-sensitively. There is no default
                // label, so an exchange not listed here, such as "ACE" in main-form mode, runs no
                // checks and ends with a false result.
                switch (exchange)
                {
                    // BSE uses a chain of separate ifs rather than a nested switch. Because
                    // instrumentType can equal only one of "E", "F", "O" or "I", at most one block
                    // does any work before the break.
                    case "BSE":
                        if (instrumentType.Equals("E"))
                        {
                            // Every check follows the same pattern. A control whose trimmed text
                            // is empty counts as changed. Otherwise the untrimmed text must equal
                            // the stored field's string exactly, so a trailing space or a
                            // different letter case also counts as a change. For BSE equity, the
                            // scrip ID, token, company name and series must all match.
                            if (cboScripID.Text.Trim().Length == 0 || !cboScripID.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                return true;
                            // TOKEN is compared as text, so a scrip code typed with leading zeros
                            // differs from a token whose string form has none.
                            if (cboScripCodeBSE.Text.Trim().Length == 0 || !cboScripCodeBSE.Text.Equals(_lookupObject.GetFieldValue("TOKEN").ToString()))
                                return true;
                            if (cboSecDesc.Text.Trim().Length == 0 || !cboSecDesc.Text.Equals(_lookupObject.GetFieldValue("COMPANYNAME").ToString()))
                                return true;
                            if (cboSecGrp.Text.Trim().Length == 0 || !cboSecGrp.Text.Equals(_lookupObject.GetFieldValue("SERIES").ToString()))
                                return true;
                        }
                        // Futures are checked in order: instrument name, then a symbol chosen by
                        // that name, then expiry. The name must match first, because its text
                        // decides which symbol combo is read.
                        if (instrumentType.Equals("F"))
                        {
                            if (cboInsNameBSE_F.Text.Trim().Length == 0 || !cboInsNameBSE_F.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                return true;
                            // FUTSTK and FUTIDX each have their own symbol combo, and both also
                            // require the selected exchange to equal the record's EXCHANGE. Any
                            // other instrument name that already matched the record skips the
                            // symbol check and goes straight to expiry.
                            if (cboInsNameBSE_F.Text.Equals("FUTSTK"))
                            {
                                if (cboSecSymbolBSE_F_FUTSTK.Text.Trim().Length == 0 || !cboSecSymbolBSE_F_FUTSTK.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                    return true;
                            }
                            else if (cboInsNameBSE_F.Text.Equals("FUTIDX"))
                            {
                                if (cboSecSymbolBSE_F_FUTIDX.Text.Trim().Length == 0 || !cboSecSymbolBSE_F_FUTIDX.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                    return true;
                            }
                            // The stored EXPIRYDATE string is passed through
                            // DateFormatUtility.ConvertRequiredDateFmt with the "ddMMMyyyy"
                            // pattern, and the combo text must equal that result exactly. The
                            // combo must therefore hold dates in that same pattern, and a
                            // different casing of the month counts as a change.
                            if (cboExpDateBSE_F.Text.Trim().Length == 0 || !cboExpDateBSE_F.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                return true;

                        }
                        // Options follow the futures order (name, symbol by name, expiry) and then
                        // add strike price and option type, all read from BSE-specific combos.
                        if (instrumentType.Equals("O"))
                        {
                            if (cboInsNameBSE_O.Text.Trim().Length == 0 || !cboInsNameBSE_O.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                return true;
                            // OPTSTK and OPTIDX pick different symbol combos, and each also
                            // compares the exchange combo. Other option names skip the symbol
                            // step.
                            if (cboInsNameBSE_O.Text.Equals("OPTSTK"))
                            {
                                if (cboSecSymbolBSE_O_OPTSTK.Text.Trim().Length == 0 || !cboSecSymbolBSE_O_OPTSTK.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                    return true;
                            }
                            else if (cboInsNameBSE_O.Text.Equals("OPTIDX"))
                            {
                                if (cboSecSymbolBSE_O_OPTIDX.Text.Trim().Length == 0 || !cboSecSymbolBSE_O_OPTIDX.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                    return true;
                            }
                            if (cboExpDateBSE_O.Text.Trim().Length == 0 || !cboExpDateBSE_O.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                return true;
                            if (cboStrikePriceBSE.Text.Trim().Length == 0 || !IsDouble(cboStrikePriceBSE.Text, out strikePrice) || !strikePrice.Equals(Convert.ToDouble(_lookupObject.GetFieldValue("STRIKEPRICE"))))
                                return true;
                            // Option type is the last field checked for BSE options. A mismatch
                            // here is still reported even when every earlier field matched.
                            if (cboTypBSE.Text.Trim().Length == 0 || !cboTypBSE.Text.Equals(_lookupObject.GetFieldValue("OPTIONTYPE").ToString()))
                                return true;
                        }
                        // Instrument type "I" is always reported as changed, without comparing any
                        // field. Callers therefore always see a change for it.
                        if (instrumentType.Equals("I"))
                        {
                            return true;
                        }
                        break;
                    // MCXSXEQ uses a nested switch, and one symbol combo, cbomcxsxeqsymbolname,
                    // serves equity, futures and options alike.
                    case "MCXSXEQ":
                        switch (instrumentType)
                        {
                            case "E":
                                // MCXSXEQ equity compares symbol, series and company name. Unlike
                                // BSE equity, it does not compare a token.
                                if (cbomcxsxeqsymbolname.Text.Trim().Length == 0 || !cbomcxsxeqsymbolname.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (cbomcxsxeqseries.Text.Trim().Length == 0 || !cbomcxsxeqseries.Text.Equals(_lookupObject.GetFieldValue("SERIES").ToString()))
                                    return true;
                                if (cbomcxsxeqcompname.Text.Trim().Length == 0 || !cbomcxsxeqcompname.Text.Equals(_lookupObject.GetFieldValue("COMPANYNAME").ToString()))
                                    return true;
                                break;
                            case "F":
                                // The instrument name must match the record before the
                                // name-specific symbol checks run.
                                if (cboInsNameMCXSXEQ.Text.Trim().Length == 0 || !cboInsNameMCXSXEQ.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                if (cboInsNameMCXSXEQ.Text.Equals("FUTSTK"))
                                {
                                    // The FUTSTK and FUTIDX branches are identical. Both read the
                                    // shared symbol combo and the exchange combo, so either name
                                    // gets the same symbol and exchange test.
                                    if (cbomcxsxeqsymbolname.Text.Trim().Length == 0 || !cbomcxsxeqsymbolname.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                else if (cboInsNameMCXSXEQ.Text.Equals("FUTIDX"))
                                {
                                    if (cbomcxsxeqsymbolname.Text.Trim().Length == 0 || !cbomcxsxeqsymbolname.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                // Futures and options on this exchange share the CbomcxsxfoEDate
                                // expiry combo. It is compared with the same converted "ddMMMyyyy"
                                // expiry as elsewhere.
                                if (CbomcxsxfoEDate.Text.Trim().Length == 0 || !CbomcxsxfoEDate.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                break;
                            case "O":
                                // Options repeat the futures sequence through expiry, then add
                                // strike price and option type.
                                if (cboInsNameMCXSXEQ.Text.Trim().Length == 0 || !cboInsNameMCXSXEQ.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                if (cboInsNameMCXSXEQ.Text.Equals("OPTSTK"))
                                {
                                    if (cbomcxsxeqsymbolname.Text.Trim().Length == 0 || !cbomcxsxeqsymbolname.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                else if (cboInsNameMCXSXEQ.Text.Equals("OPTIDX"))
                                {
                                    if (cbomcxsxeqsymbolname.Text.Trim().Length == 0 || !cbomcxsxeqsymbolname.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                if (CbomcxsxfoEDate.Text.Trim().Length == 0 || !CbomcxsxfoEDate.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;

                                // Unlike the numeric strike checks, this one compares text. The
                                // stored strike is converted to double and formatted with "0.00",
                                // and the combo text must equal that string. A stored 250.5
                                // becomes "250.50", so typing "250.5" parses through IsDouble yet
                                // still counts as changed. The parsed strikePrice plays no part in
                                // the result.
                                if (CbomcsxfoStricP.Text.Trim().Length == 0 || !IsDouble(CbomcsxfoStricP.Text, out strikePrice) || !CbomcsxfoStricP.Text.Equals(Convert.ToDouble(_lookupObject.GetFieldValue("STRIKEPRICE")).ToString("0.00")))
                                {
                                    return true;
                                }
                                // cboTyp is the same option-type combo read by the NSE option
                                // branch, so both exchanges depend on its text.
                                if (cboTyp.Text.Trim().Length == 0 || !cboTyp.Text.Equals(_lookupObject.GetFieldValue("OPTIONTYPE").ToString()))
                                    return true;
                                break;
                        }


                        break;
                    // OFSNSE lists only equity. Any other instrument type runs no check and ends
                    // with a false result.
                    case "OFSNSE":
                        switch (instrumentType)
                        {
                            case "E":
                                // Symbol, series and company name are compared, with the same
                                // blank-or-exact rule used throughout.
                                if (cboOFSNSESymbol.Text.Trim().Length == 0 || !cboOFSNSESymbol.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (cboOFSNSESeries.Text.Trim().Length == 0 || !cboOFSNSESeries.Text.Equals(_lookupObject.GetFieldValue("SERIES").ToString()))
                                    return true;
                                if (cboOFSNSECompanyName.Text.Trim().Length == 0 || !cboOFSNSECompanyName.Text.Equals(_lookupObject.GetFieldValue("COMPANYNAME").ToString()))
                                    return true;
                                break;
                        }
                        break;
                    // SLBMN mirrors OFSNSE: equity only, with three fields compared against
                    // SHORTNAME, SERIES and COMPANYNAME.
                    case "SLBMN":
                        switch (instrumentType)
                        {
                            case "E":
                                if (cboSLBMNEQSymbol.Text.Trim().Length == 0 || !cboSLBMNEQSymbol.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (cboSLBMNSeries.Text.Trim().Length == 0 || !cboSLBMNSeries.Text.Equals(_lookupObject.GetFieldValue("SERIES").ToString()))
                                    return true;
                                if (cboSLBMNCompanyName.Text.Trim().Length == 0 || !cboSLBMNCompanyName.Text.Equals(_lookupObject.GetFieldValue("COMPANYNAME").ToString()))
                                    return true;
                                break;
                        }
                        break;
                    // NSE uses a nested switch. Equity, futures and options each read their own
                    // NSE combos, and "I" is always reported as changed.
                    case "NSE":
                        switch (instrumentType)
                        {
                            case "E":
                                // NSE equity compares symbol, series and company name, but not a
                                // token.
                                if (cboSecSymbolNSE_E.Text.Trim().Length == 0 || !cboSecSymbolNSE_E.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (cboSecSeries.Text.Trim().Length == 0 || !cboSecSeries.Text.Equals(_lookupObject.GetFieldValue("SERIES").ToString()))
                                    return true;
                                if (cboSecName.Text.Trim().Length == 0 || !cboSecName.Text.Equals(_lookupObject.GetFieldValue("COMPANYNAME").ToString()))
                                    return true;
                                break;
                            case "F":
                                // NSE futures know four instrument names (FUTSTK, FUTIDX, FUTIVX
                                // and SPREAD), each with its own symbol combo plus an exchange
                                // comparison. A matching name outside these four goes straight to
                                // the expiry check.
                                if (cboInsNameNSE_F.Text.Trim().Length == 0 || !cboInsNameNSE_F.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                if (cboInsNameNSE_F.Text.Equals("FUTSTK"))
                                {
                                    if (cboSecSymbolNSE_F_FUTSTK.Text.Trim().Length == 0 || !cboSecSymbolNSE_F_FUTSTK.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                else if (cboInsNameNSE_F.Text.Equals("FUTIDX"))
                                {
                                    if (cboSecSymbolNSE_F_FUTIDX.Text.Trim().Length == 0 || !cboSecSymbolNSE_F_FUTIDX.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                else if (cboInsNameNSE_F.Text.Equals("FUTIVX"))
                                {
                                    if (cboSecSymbolNSE_F_FUTIVX.Text.Trim().Length == 0 || !cboSecSymbolNSE_F_FUTIVX.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                else if (cboInsNameNSE_F.Text.Equals("SPREAD"))
                                {
                                    if (cboSecSymbolNSE_F_SPREAD.Text.Trim().Length == 0 || !cboSecSymbolNSE_F_SPREAD.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                // One NSE futures expiry combo serves all four futures names.
                                if (cboExpDateNSE_F.Text.Trim().Length == 0 || !cboExpDateNSE_F.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                break;
                            case "O":
                                // NSE options check name, then a symbol for OPTSTK or OPTIDX, then
                                // expiry, strike and type.
                                if (cboInsNameNSE_O.Text.Trim().Length == 0 || !cboInsNameNSE_O.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                if (cboInsNameNSE_O.Text.Equals("OPTSTK"))
                                {
                                    if (cboSecSymbolNSE_O_OPTSTK.Text.Trim().Length == 0 || !cboSecSymbolNSE_O_OPTSTK.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                else if (cboInsNameNSE_O.Text.Equals("OPTIDX"))
                                {
                                    if (cboSecSymbolNSE_O_OPTIDX.Text.Trim().Length == 0 || !cboSecSymbolNSE_O_OPTIDX.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                if (cboExpDateNSE_O.Text.Trim().Length == 0 || !cboExpDateNSE_O.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                // Numeric strike comparison, as for BSE: "100" and "100.00" both
                                // match a stored 100. Text that IsDouble rejects counts as
                                // changed.
                                if (cboStrikePrice.Text.Trim().Length == 0 || !IsDouble(cboStrikePrice.Text, out strikePrice) || !strikePrice.Equals(Convert.ToDouble(_lookupObject.GetFieldValue("STRIKEPRICE"))))
                                    return true;
                                if (cboTyp.Text.Trim().Length == 0 || !cboTyp.Text.Equals(_lookupObject.GetFieldValue("OPTIONTYPE").ToString()))
                                    return true;
                                break;
                            // As with BSE, index type "I" always reports a change.
                            case "I":
                                return true;
                        }
                        break;
                    // NCDEX, MCX and COMNSE ignore instrumentType and branch on the instrument
                    // name's text instead. The exchange combo is compared with the record's
                    // EXCHANGE first, using plain string inequality without a blank check.
                    case "NCDEX":
                        if (cboExchange.Text != _lookupObject.GetFieldValue("EXCHANGE").ToString())
                            return true;
                        // The entered instrument name is upper-cased before comparison, so
                        // "futcom" matches a stored "FUTCOM". A stored name that is not upper case
                        // never matches.
                        if (!cboInsNameNCDEX.Text.ToUpper().Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                            return true;
                        // The first letter of the upper-cased name chooses the checks. Names
                        // starting with "F" take the futures blocks, names starting with "C" take
                        // the block below, and anything else is reported as changed.
                        if (cboInsNameNCDEX.Text.ToUpper().StartsWith("F"))
                        {
                            // FUTCOM compares its own symbol combo and the shared NCDEX expiry
                            // combo.
                            if (cboInsNameNCDEX.Text.ToUpper().Equals("FUTCOM"))
                            {
                                if (cboSecSymbolNCDEX_FUTCOM.Text.Trim().Length == 0 || !cboSecSymbolNCDEX_FUTCOM.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (cboExpDateNCDEX_FUTCOM.Text.Trim().Length == 0 || !cboExpDateNCDEX_FUTCOM.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                            }
                            // FUTIDX and SPREAD are separate ifs, not else-ifs, but their names
                            // are distinct, so at most one of the three blocks runs. All three
                            // read the expiry from cboExpDateNCDEX_FUTCOM.
                            if (cboInsNameNCDEX.Text.ToUpper().Equals("FUTIDX"))
                            {
                                if (cboNCDEXFUTIDXSymbol.Text.Trim().Length == 0 || !cboNCDEXFUTIDXSymbol.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (cboExpDateNCDEX_FUTCOM.Text.Trim().Length == 0 || !cboExpDateNCDEX_FUTCOM.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                            }
                            // SPREAD uses its own symbol combo with the same shared expiry combo.
                            // Other "F" names pass after the exchange and instrument-name checks
                            // alone.
                            if (cboInsNameNCDEX.Text.ToUpper().Equals("SPREAD"))
                            {
                                if (cboSecSymbolNCDEX_SPREAD.Text.Trim().Length == 0 || !cboSecSymbolNCDEX_SPREAD.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (cboExpDateNCDEX_FUTCOM.Text.Trim().Length == 0 || !cboExpDateNCDEX_FUTCOM.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                            }
                        }
                        else if (cboInsNameNCDEX.Text.ToUpper().StartsWith("C"))
                        {
                            // This block compares the trimmed instrument name without upper-casing
                            // it. A lower-case entry that passed the upper-cased check above
                            // therefore fails here and counts as changed. No expiry is compared
                            // for this family.
                            if (cboInsNameNCDEX.Text.Trim().Length == 0 || !cboInsNameNCDEX.Text.Trim().Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                return true;
                            if (cboSecSymbolNCDEX_COMDT.Text.Trim().Length == 0 || !cboSecSymbolNCDEX_COMDT.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                return true;
                        }
                        else
                            return true;
                        break;
                    // MCX follows the NCDEX shape: exchange, upper-cased instrument name, then
                    // checks chosen by the first letter of the name. Here the inner name tests use
                    // exact == comparisons on the raw text.
                    case "MCX":
                        if (cboExchange.Text != _lookupObject.GetFieldValue("EXCHANGE").ToString())
                            return true;
                        if (!cboInsNameMCX.Text.ToUpper().Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                            return true;
                        if (cboInsNameMCX.Text.ToUpper().StartsWith("F"))
                        {
                            // FUTCOM and FUTIDX each have a symbol combo and share cboExpDateMCX.
                            // Any other "F" name gets no symbol or expiry check.
                            if (cboInsNameMCX.Text == "FUTCOM")
                            {
                                if (cboSecSymbolMCX_FUTCOM.Text.Trim().Length == 0 || !cboSecSymbolMCX_FUTCOM.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (cboExpDateMCX.Text.Trim().Length == 0 || !cboExpDateMCX.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                            }
                            else if (cboInsNameMCX.Text == "FUTIDX")
                            {
                                if (cboSymbolMCX_FUTIDX.Text.Trim().Length == 0 || !cboSymbolMCX_FUTIDX.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (cboExpDateMCX.Text.Trim().Length == 0 || !cboExpDateMCX.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                            }
                        }
                        else if (cboInsNameMCX.Text.ToUpper().StartsWith("O"))
                        {
                            // OPTCOM, OPTFUT and OPTIDX each pick their own symbol combo. The
                            // expiry, strike and option-type checks after them apply to every name
                            // starting with "O".
                            if (cboInsNameMCX.Text == "OPTCOM")
                            {
                                if (cboMCXOPTCOMSymbol.Text.Trim().Length == 0 || !cboMCXOPTCOMSymbol.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                            }
                            else if (cboInsNameMCX.Text == "OPTFUT")
                            {
                                if (cboMCXOptionSymbol.Text.Trim().Length == 0 || !cboMCXOptionSymbol.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                            }
                            else if (cboInsNameMCX.Text == "OPTIDX")
                            {
                                if (cboMCXOPINDSymbol.Text.Trim().Length == 0 || !cboMCXOPINDSymbol.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                            }
                            if (cboMCXOptionExpiryDate.Text.Trim().Length == 0 || !cboMCXOptionExpiryDate.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                return true;
                            if (cboMCXOptionStrikePrice.Text.Trim().Length == 0 || !IsDouble(cboMCXOptionStrikePrice.Text, out strikePrice) || !strikePrice.Equals(Convert.ToDouble(_lookupObject.GetFieldValue("STRIKEPRICE"))))
                                return true;
                            // Option type is compared as exact text against OPTIONTYPE.
                            if (cboMCXOptionType.Text.Trim().Length == 0 || !cboMCXOptionType.Text.Equals(_lookupObject.GetFieldValue("OPTIONTYPE").ToString()))
                                return true;
                        }
                        else if (cboInsNameMCX.Text.ToUpper().StartsWith("C"))
                        {
                            // Names starting with "C" compare a symbol and the shared
                            // cboExpDateMCX expiry.
                            if (cboSecSymbolMCX_COM.Text.Trim().Length == 0 || !cboSecSymbolMCX_COM.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                return true;

                            if (cboExpDateMCX.Text.Trim().Length == 0 || !cboExpDateMCX.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                return true;
                        }
                        else if (cboInsNameMCX.Text.ToUpper().StartsWith("S"))
                        {
                            // Names starting with "S" compare the spread symbol combo and the same
                            // shared expiry combo. A name with any other first letter is reported
                            // as changed.
                            if (cboSecSymbolMCX_SPREAD.Text.Trim().Length == 0 || !cboSecSymbolMCX_SPREAD.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                return true;
                            if (cboExpDateMCX.Text.Trim().Length == 0 || !cboExpDateMCX.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                return true;
                        }
                        else
                            return true;
                        break;

                    // COMNSE gives full checks only to the exact name "FUTURE". Other names
                    // starting with "F" pass once the exchange and instrument name match, and
                    // names with any other first letter count as changed.
                    case "COMNSE":
                        if (cboExchange.Text != _lookupObject.GetFieldValue("EXCHANGE").ToString())
                            return true;
                        if (!cboInsNameCOMNSE.Text.ToUpper().Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                            return true;
                        if (cboInsNameCOMNSE.Text.ToUpper().StartsWith("F"))
                        {
                            if (cboInsNameCOMNSE.Text == "FUTURE")
                            {
                                if (cboSymbolCOMNSE_FUTCOM.Text.Trim().Length == 0 || !cboSymbolCOMNSE_FUTCOM.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (cboExpDateCOMNSE.Text.Trim().Length == 0 || !cboExpDateCOMNSE.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                            }
                        }
                        else
                            return true;
                        break;

                    // "ANY" ignores instrumentType and compares three code combos with COMMONCODE,
                    // BSECODE and NSECODE. All three must be non-blank and equal their stored
                    // strings.
                    case "ANY":
                        if (cboCommonCode_ANY.Text.Trim().Length == 0 || !cboCommonCode_ANY.Text.Equals(_lookupObject.GetFieldValue("COMMONCODE").ToString()))
                            return true;
                        if (cboBSECode_ANY.Text.Trim().Length == 0 || !cboBSECode_ANY.Text.Equals(_lookupObject.GetFieldValue("BSECODE").ToString()))
                            return true;
                        if (cboNSECode_ANY.Text.Trim().Length == 0 || !cboNSECode_ANY.Text.Equals(_lookupObject.GetFieldValue("NSECODE").ToString()))
                            return true;
                        break;

                    // MCXSX handles futures, options and "S" types in a nested switch. Other types
                    // run no check and end with a false result.
                    case "MCXSX":
                        switch (instrumentType)
                        {
                            case "F":
                                if (cboInsNameMCXSX_F.Text.Trim().Length == 0 || !cboInsNameMCXSX_F.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                // After the instrument name matches, FUTCUR is always reported as
                                // changed. FUTIRF compares its symbol and exchange. Other matching
                                // names go straight to the expiry check.
                                if (cboInsNameMCXSX_F.Text.ToUpper().Equals("FUTCUR"))
                                {
                                    return true;
                                }
                                else if (cboInsNameMCXSX_F.Text.ToUpper().Equals("FUTIRF"))
                                {

                                    if (cboSecSymbolMCXSX_F_FUTIRF.Text.Trim().Length == 0 || !cboSecSymbolMCXSX_F_FUTIRF.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                // Expiry for all MCXSX futures that reach this point, compared
                                // with the converted "ddMMMyyyy" expiry.
                                if (cboExpDateMCXSX_F.Text.Trim().Length == 0 || !cboExpDateMCXSX_F.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                break;
                            case "O":
                                if (cboInsNameMCXSX_O.Text.Trim().Length == 0 || !cboInsNameMCXSX_O.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                // OPTCUR, OPTINT and OPTIRO each read a separate symbol combo and
                                // also compare the exchange.
                                if (cboInsNameMCXSX_O.Text.Equals("OPTCUR"))
                                {
                                    if (cboSecSymbolMCXSX_O_OPTCUR.Text.Trim().Length == 0 || !cboSecSymbolMCXSX_O_OPTCUR.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                else if (cboInsNameMCXSX_O.Text.Equals("OPTINT"))
                                {
                                    if (cboMCXSXSymbolOPTINT.Text.Trim().Length == 0 || !cboMCXSXSymbolOPTINT.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                else if (cboInsNameMCXSX_O.Text.Equals("OPTIRO"))
                                {
                                    if (cboMCXSXSymbolOPTIRO.Text.Trim().Length == 0 || !cboMCXSXSymbolOPTIRO.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                if (cboInsNameMCXSX_O.Text.Trim().Length == 0 || !cboExpDateMCXSX_O.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                // Numeric strike comparison using the MCXSX strike combo. A value
                                // IsDouble rejects counts as changed.
                                if (cboMCXSX_StrikePrice.Text.Trim().Length == 0 || !IsDouble(cboMCXSX_StrikePrice.Text, out strikePrice) || !strikePrice.Equals(Convert.ToDouble(_lookupObject.GetFieldValue("STRIKEPRICE"))))
                                    return true;
                                // Option type for MCXSX options, compared as exact text.
                                if (cboMCXSXTyp.Text.Trim().Length == 0 || !cboMCXSXTyp.Text.Equals(_lookupObject.GetFieldValue("OPTIONTYPE").ToString()))
                                    return true;

                                break;
                            case "S":
                                // The "S" type compares the instrument name. For the name "CUR"
                                // (matched after upper-casing) it also compares symbol and
                                // exchange. Other names stop after the name check.
                                if (cboInsNameMCXSX_S.Text.Trim().Length == 0 || !cboInsNameMCXSX_S.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                if (cboInsNameMCXSX_S.Text.ToUpper().Equals("CUR"))
                                {
                                    if (cboSecSymbolMCXSX_S_CUR.Text.Trim().Length == 0 || !cboSecSymbolMCXSX_S_CUR.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                break;
                        }
                        break;
                    // CDNSE has futures, "S" and options cases. Each case checks the instrument
                    // name first and then a name-specific symbol.
                    case "CDNSE":

                        switch (instrumentType)
                        {
                            case "F":
                                if (cboInsNameCDNSE_F.Text.Trim().Length == 0 || !cboInsNameCDNSE_F.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                // FUTCUR reads cboSecSymbolCDNSE_F_FUTSTK. FUTIRT, FUTIRC and
                                // SPREAD each read their own combo. These are separate ifs, but at
                                // most one can match the single name.
                                if (cboInsNameCDNSE_F.Text.Equals("FUTCUR"))
                                {
                                    if (cboSecSymbolCDNSE_F_FUTSTK.Text.Trim().Length == 0 || !cboSecSymbolCDNSE_F_FUTSTK.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                if (cboInsNameCDNSE_F.Text.Equals("FUTIRT"))
                                {
                                    if (cboSecSymbolCDNSE_F_FUTIRT.Text.Trim().Length == 0 || !cboSecSymbolCDNSE_F_FUTIRT.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                if (cboInsNameCDNSE_F.Text.Equals("FUTIRC"))
                                {
                                    if (cboSecSymbolCDNSE_F_FUTIRC.Text.Trim().Length == 0 || !cboSecSymbolCDNSE_F_FUTIRC.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                if (cboInsNameCDNSE_F.Text.Equals("SPREAD"))
                                {
                                    if (cboSecSymbolCDNSE_F_SPREAD.Text.Trim().Length == 0 || !cboSecSymbolCDNSE_F_SPREAD.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                // Every CDNSE futures name, including ones with no symbol block,
                                // ends with this expiry comparison.
                                if (cboExpDateCDNSE_F.Text.Trim().Length == 0 || !cboExpDateCDNSE_F.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                break;
                            case "S":
                                if (cboInsNameCDNSE_S.Text.Trim().Length == 0 || !cboInsNameCDNSE_S.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                // Five instrument names share one symbol combo,
                                // cboSecSymbolCDNSE_S_USDCUR, together with the exchange check.
                                // Any other matching name stops after the instrument-name check.
                                if (cboInsNameCDNSE_S.Text.Equals("UNDCUR") || cboInsNameCDNSE_S.Text.Equals("INDEX") || cboInsNameCDNSE_S.Text.Equals("UNDIRD") || cboInsNameCDNSE_S.Text.Equals("UNDIRT") || cboInsNameCDNSE_S.Text.Equals("UNDIRC"))
                                {
                                    if (cboSecSymbolCDNSE_S_USDCUR.Text.Trim().Length == 0 || !cboSecSymbolCDNSE_S_USDCUR.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                break;
                            case "O":
                                if (cboInsNameCDNSE_O.Text.Trim().Length == 0 || !cboInsNameCDNSE_O.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                // OPTCUR and OPTIRC pick separate symbol combos, each compared
                                // together with the exchange combo.
                                if (cboInsNameCDNSE_O.Text.Equals("OPTCUR"))
                                {
                                    if (cboSecSymbolCDNSE_O_OPTCUR.Text.Trim().Length == 0 || !cboSecSymbolCDNSE_O_OPTCUR.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                else if (cboInsNameCDNSE_O.Text.Equals("OPTIRC"))
                                {
                                    if (cboSecSymbolCDNSE_O_OPTIRC.Text.Trim().Length == 0 || !cboSecSymbolCDNSE_O_OPTIRC.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                if (cboInsNameCDNSE_O.Text.Trim().Length == 0 || !cboExpDateCDNSE_O.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                if (cboCDNSE_StrikePrice.Text.Trim().Length == 0 || !IsDouble(cboCDNSE_StrikePrice.Text, out strikePrice) || !strikePrice.Equals(Convert.ToDouble(_lookupObject.GetFieldValue("STRIKEPRICE"))))
                                    return true;
                                // Option type closes the CDNSE option checks.
                                if (cboCDNSETyp.Text.Trim().Length == 0 || !cboCDNSETyp.Text.Equals(_lookupObject.GetFieldValue("OPTIONTYPE").ToString()))
                                    return true;

                                break;
                        }
                        break;
                    // CDBSE mirrors CDNSE with its own controls. Its futures names are FUTCUR,
                    // FUTIRD, FUTIRC and SPREAD, and its option names are OPTCUR and OPTIRD.
                    case "CDBSE":
                        switch (instrumentType)
                        {
                            case "F":
                                if (cboInsNameCDBSE_F.Text.Trim().Length == 0 || !cboInsNameCDBSE_F.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                // FUTCUR reads cboSecSymbolCDBSE_F_FUTSTK. As in CDNSE, these are
                                // independent ifs keyed on distinct names.
                                if (cboInsNameCDBSE_F.Text.Equals("FUTCUR"))
                                {
                                    if (cboSecSymbolCDBSE_F_FUTSTK.Text.Trim().Length == 0 || !cboSecSymbolCDBSE_F_FUTSTK.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                if (cboInsNameCDBSE_F.Text.Equals("FUTIRD"))
                                {
                                    if (cboSecSymbolCDBSE_F_FUTIRD.Text.Trim().Length == 0 || !cboSecSymbolCDBSE_F_FUTIRD.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                if (cboInsNameCDBSE_F.Text.Equals("FUTIRC"))
                                {
                                    if (cboSecSymbolCDBSE_F_FUTIRC.Text.Trim().Length == 0 || !cboSecSymbolCDBSE_F_FUTIRC.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                if (cboInsNameCDBSE_F.Text.Equals("SPREAD"))
                                {
                                    if (cboSecSymbolCDBSE_F_SPREAD.Text.Trim().Length == 0 || !cboSecSymbolCDBSE_F_SPREAD.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                // Shared CDBSE futures expiry check, reached by every futures name
                                // that matched the record.
                                if (cboExpDateCDBSE_F.Text.Trim().Length == 0 || !cboExpDateCDBSE_F.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                break;
                            case "S":
                                if (cboInsNameCDBSE_S.Text.Trim().Length == 0 || !cboInsNameCDBSE_S.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                // The same five "S" names as CDNSE share
                                // cboSecSymbolCDBSE_S_USDCUR together with the exchange check.
                                if (cboInsNameCDBSE_S.Text.Equals("UNDCUR") || cboInsNameCDBSE_S.Text.Equals("INDEX") || cboInsNameCDBSE_S.Text.Equals("UNDIRD") || cboInsNameCDBSE_S.Text.Equals("UNDIRT") || cboInsNameCDBSE_S.Text.Equals("UNDIRC"))
                                {
                                    if (cboSecSymbolCDBSE_S_USDCUR.Text.Trim().Length == 0 || !cboSecSymbolCDBSE_S_USDCUR.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                break;
                            case "O":
                                if (cboInsNameCDBSE_O.Text.Trim().Length == 0 || !cboInsNameCDBSE_O.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                if (cboInsNameCDBSE_O.Text.Equals("OPTCUR"))
                                {
                                    if (cboSecSymbolCDBSE_O_OPTCUR.Text.Trim().Length == 0 || !cboSecSymbolCDBSE_O_OPTCUR.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                else if (cboInsNameCDBSE_O.Text.Equals("OPTIRD"))
                                {
                                    if (cboSecSymbolCDBSE_O_OPTIRD.Text.Trim().Length == 0 || !cboSecSymbolCDBSE_O_OPTIRD.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                if (cboInsNameCDBSE_O.Text.Trim().Length == 0 || !cboExpDateCDBSE_O.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                // Numeric strike comparison for CDBSE options.
                                if (cboCDBSE_StrikePrice.Text.Trim().Length == 0 || !IsDouble(cboCDBSE_StrikePrice.Text, out strikePrice) || !strikePrice.Equals(Convert.ToDouble(_lookupObject.GetFieldValue("STRIKEPRICE"))))
                                    return true;
                                if (cboCDBSETyp.Text.Trim().Length == 0 || !cboCDBSETyp.Text.Equals(_lookupObject.GetFieldValue("OPTIONTYPE").ToString()))
                                    return true;

                                break;
                        }
                        break;
                    
                    
                }
            }
            else
            {
                // Outside the main form, one set of child controls serves every exchange. The same
                // txtSymbolChild, txtScripCodeChild, cboExpDateChild and related controls are
                // therefore compared against record fields chosen by exchange and type. There is
                // no default label, so unlisted exchanges end with a false result.
                switch (exchange)
                {
                    case "BSE":
                        switch (instrumentType)
                        {
                            case "E":
                                // Child-mode BSE equity compares symbol, token and series. The
                                // main-form branch compares the company name as well.
                                if (txtSymbolChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (txtScripCodeChild.Text.Trim().Length == 0 || !txtScripCodeChild.Text.Equals(_lookupObject.GetFieldValue("TOKEN").ToString()))
                                    return true;
                                if (txtSeriesChild.Text.Trim().Length == 0 || !txtSeriesChild.Text.Equals(_lookupObject.GetFieldValue("SERIES").ToString()))
                                    return true;
                                break;
                            case "F":
                                // Child-mode futures compare symbol, token, expiry and instrument
                                // name. Unlike main-form mode, no symbol choice depends on the
                                // instrument name.
                                if (txtSymbolChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (txtScripCodeChild.Text.Trim().Length == 0 || !txtScripCodeChild.Text.Equals(_lookupObject.GetFieldValue("TOKEN").ToString()))
                                    return true;
                                if (cboExpDateChild.Text.Trim().Length == 0 || !cboExpDateChild.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                if (txtInstrumentNameChild.Text.Trim().Length == 0 || !txtInstrumentNameChild.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                break;
                            case "O":
                                // Child-mode options add strike price and option type to the
                                // futures fields.
                                if (txtSymbolChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;

                                if (txtScripCodeChild.Text.Trim().Length == 0 || !txtScripCodeChild.Text.Equals(_lookupObject.GetFieldValue("TOKEN").ToString()))
                                    return true;

                                if (cboExpDateChild.Text.Trim().Length == 0 || !cboExpDateChild.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;

                                if (txtInstrumentNameChild.Text.Trim().Length == 0 || !txtInstrumentNameChild.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;


                                // The strike is compared as strings: the parsed double's default
                                // ToString (current culture) against the stored field's string,
                                // both trimmed. Text "250.50" parses to 250.5 and prints as
                                // "250.5", so it matches only if the stored field's string is
                                // "250.5". Formatting differences therefore count as a change
                                // here.
                                if (cboStrikePriceChild.Text.Trim().Length == 0 || !IsDouble(cboStrikePriceChild.Text, out strikePrice) || strikePrice.ToString().Trim() != _lookupObject.GetFieldValue("STRIKEPRICE").ToString().Trim())
                                    return true;

                                // Option type is compared as exact text against OPTIONTYPE.
                                if (cboOptionTypeChild.Text.Trim().Length == 0 || !cboOptionTypeChild.Text.Equals(_lookupObject.GetFieldValue("OPTIONTYPE").ToString()))
                                    return true;
                                break;

                        }
                        break;
                    // NSE in child mode runs the same field sequence as BSE: token, symbol and
                    // series for equity, plus expiry, instrument name, strike and type for
                    // derivatives.
                    case "NSE":
                        switch (instrumentType)
                        {
                            case "E":
                                if (txtSymbolChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (txtScripCodeChild.Text.Trim().Length == 0 || !txtScripCodeChild.Text.Equals(_lookupObject.GetFieldValue("TOKEN").ToString()))
                                    return true;
                                if (txtSeriesChild.Text.Trim().Length == 0 || !txtSeriesChild.Text.Equals(_lookupObject.GetFieldValue("SERIES").ToString()))
                                    return true;
                                break;
                            case "F":
                                if (txtSymbolChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;

                                if (txtScripCodeChild.Text.Trim().Length == 0 || !txtScripCodeChild.Text.Equals(_lookupObject.GetFieldValue("TOKEN").ToString()))
                                    return true;

                                if (cboExpDateChild.Text.Trim().Length == 0 || !cboExpDateChild.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;

                                if (txtInstrumentNameChild.Text.Trim().Length == 0 || !txtInstrumentNameChild.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                break;
                            case "O":
                                if (txtSymbolChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;

                                if (txtScripCodeChild.Text.Trim().Length == 0 || !txtScripCodeChild.Text.Equals(_lookupObject.GetFieldValue("TOKEN").ToString()))
                                    return true;

                                if (cboExpDateChild.Text.Trim().Length == 0 || !cboExpDateChild.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;

                                if (txtInstrumentNameChild.Text.Trim().Length == 0 || !txtInstrumentNameChild.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;

                                // Same string-based strike comparison as for BSE in child mode, so
                                // the record's strike text must match the parsed value's default
                                // formatting.
                                if (cboStrikePriceChild.Text.Trim().Length == 0 || !IsDouble(cboStrikePriceChild.Text, out strikePrice) || strikePrice.ToString().Trim() != _lookupObject.GetFieldValue("STRIKEPRICE").ToString().Trim())
                                    return true;

                                if (cboOptionTypeChild.Text.Trim().Length == 0 || !cboOptionTypeChild.Text.Equals(_lookupObject.GetFieldValue("OPTIONTYPE").ToString()))
                                    return true;
                                break;
                        }
                        break;
                    // Four exchanges share one block through stacked case labels. Token and symbol
                    // are always compared, and expiry is compared for every type except "E".
                    // Instrument name, strike and option type are never compared here.
                    case "NCDEX":
                    case "MCX":
                    case "ACE":
                    case "NSEL":
                        if (txtScripCodeChild.Text.Trim().Length == 0 || !txtScripCodeChild.Text.Equals(_lookupObject.GetFieldValue("TOKEN").ToString()))
                            return true;
                        if (txtSymbolChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                            return true;

                        // The unbraced nested if applies the expiry check only to non-equity
                        // types. Equity records are matched on token and symbol alone.
                        if (instrumentType != "E")
                            if (cboExpDateChild.Text.Trim().Length == 0 || !cboExpDateChild.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                return true;
                        break;
                    // MCXSXEQ runs the same token, symbol and non-equity expiry checks as the
                    // group above, under its own label.
                    case "MCXSXEQ":
                        if (txtScripCodeChild.Text.Trim().Length == 0 || !txtScripCodeChild.Text.Equals(_lookupObject.GetFieldValue("TOKEN").ToString()))
                            return true;
                        if (txtSymbolChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                            return true;

                        if (instrumentType != "E")
                            if (cboExpDateChild.Text.Trim().Length == 0 || !cboExpDateChild.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                return true;
                        break;
                    // MCXSX in child mode handles only "F" and "S". An options type runs no check
                    // and ends with a false result.
                    case "MCXSX":
                        switch (instrumentType)
                        {
                            case "F":
                                // Futures compare symbol, token, expiry and instrument name,
                                // matching the NSE and BSE child futures checks.
                                if (txtSymbolChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (txtScripCodeChild.Text.Trim().Length == 0 || !txtScripCodeChild.Text.Equals(_lookupObject.GetFieldValue("TOKEN").ToString()))
                                    return true;
                                if (cboExpDateChild.Text.Trim().Length == 0 || !cboExpDateChild.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                if (txtInstrumentNameChild.Text.Trim().Length == 0 || !txtInstrumentNameChild.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                break;
                            case "S":
                                // The "S" type compares the instrument name. Only for "CUR" does
                                // it also compare symbol and exchange.
                                if (txtInstrumentNameChild.Text.Trim().Length == 0 || !txtInstrumentNameChild.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                if (txtInstrumentNameChild.Text.Equals("CUR"))
                                {
                                    if (txtSymbolChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                break;
                        }
                        break;
                    // CDNSE in child mode covers futures, "S" and options with the shared child
                    // controls.
                    case "CDNSE":
                        switch (instrumentType)
                        {
                            case "F":
                                if (txtSymbolChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (txtScripCodeChild.Text.Trim().Length == 0 || !txtScripCodeChild.Text.Equals(_lookupObject.GetFieldValue("TOKEN").ToString()))
                                    return true;
                                if (cboExpDateChild.Text.Trim().Length == 0 || !cboExpDateChild.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                if (txtInstrumentNameChild.Text.Trim().Length == 0 || !txtInstrumentNameChild.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                break;
                            case "S":
                                if (txtInstrumentNameChild.Text.Trim().Length == 0 || !txtInstrumentNameChild.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                // Only the name "UNDCUR" gets the symbol and exchange check in
                                // child mode. The main-form branch covers five names for the same
                                // purpose.
                                if (txtInstrumentNameChild.Text.Equals("UNDCUR"))
                                {
                                    if (txtSymbolChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                break;
                            case "O":
                                // Options check the instrument name first, then symbol and
                                // exchange for OPTCUR only, then expiry, strike and option type
                                // for every matching name.
                                if (txtInstrumentNameChild.Text.Trim().Length == 0 || !txtInstrumentNameChild.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                if (txtInstrumentNameChild.Text.Equals("OPTCUR"))
                                {
                                    if (txtScripCodeChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                if (cboExpDateChild.Text.Trim().Length == 0 || !cboExpDateChild.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                // String strike comparison without trimming either side. The
                                // parsed value's default formatting must equal the stored field's
                                // string exactly.
                                if (cboStrikePriceChild.Text.Trim().Length == 0 || !IsDouble(cboStrikePriceChild.Text, out strikePrice) || !strikePrice.ToString().Equals(_lookupObject.GetFieldValue("STRIKEPRICE").ToString()))
                                    return true;
                                // Option type closes the CDNSE child option checks.
                                if (cboOptionTypeChild.Text.Trim().Length == 0 || !cboOptionTypeChild.Text.Equals(_lookupObject.GetFieldValue("OPTIONTYPE").ToString()))
                                    return true;
                                break;

                        }
                        break;
                    // CDBSE in child mode repeats the CDNSE child checks field for field.
                    case "CDBSE":
                        switch (instrumentType)
                        {
                            case "F":
                                if (txtSymbolChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()))
                                    return true;
                                if (txtScripCodeChild.Text.Trim().Length == 0 || !txtScripCodeChild.Text.Equals(_lookupObject.GetFieldValue("TOKEN").ToString()))
                                    return true;
                                if (cboExpDateChild.Text.Trim().Length == 0 || !cboExpDateChild.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                if (txtInstrumentNameChild.Text.Trim().Length == 0 || !txtInstrumentNameChild.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                break;
                            case "S":
                                if (txtInstrumentNameChild.Text.Trim().Length == 0 || !txtInstrumentNameChild.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                if (txtInstrumentNameChild.Text.Equals("UNDCUR"))
                                {
                                    if (txtSymbolChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                break;
                            case "O":
                                if (txtInstrumentNameChild.Text.Trim().Length == 0 || !txtInstrumentNameChild.Text.Equals(_lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                                    return true;
                                if (txtInstrumentNameChild.Text.Equals("OPTCUR"))
                                {
                                    if (txtScripCodeChild.Text.Trim().Length == 0 || !txtSymbolChild.Text.Equals(_lookupObject.GetFieldValue("SHORTNAME").ToString()) || !cboExchange.Text.Equals(_lookupObject.GetFieldValue("EXCHANGE").ToString()))
                                        return true;
                                }
                                if (cboExpDateChild.Text.Trim().Length == 0 || !cboExpDateChild.Text.Equals(DateFormatUtility.ConvertRequiredDateFmt(_lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)))
                                    return true;
                                // As in CDNSE, the strike is compared as the parsed double's
                                // default string against the stored field's string.
                                if (cboStrikePriceChild.Text.Trim().Length == 0 || !IsDouble(cboStrikePriceChild.Text, out strikePrice) || !strikePrice.ToString().Equals(_lookupObject.GetFieldValue("STRIKEPRICE").ToString()))
                                    return true;

                                if (cboOptionTypeChild.Text.Trim().Length == 0 || !cboOptionTypeChild.Text.Equals(_lookupObject.GetFieldValue("OPTIONTYPE").ToString()))
                                    return true;

                                break;
                        }
                        break;
                }
            }
            // This line is reached only when no applicable check failed, including when the
            // exchange or type matched no case. The flag is cleared so it agrees with the false
            // result returned next.
            _isToolBarDataChanged = false;
            return false;
        }
    }
}
