using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.UI;
using EltaDor.DataFeed;
using Syncfusion.GridHelperClasses;
using Syncfusion.Drawing;
using EltaDor.UI.CustomControls;
using System.Data.SqlClient;
using System.Data;
using EltaDor.DAL;
using EltaDor.TradeAPI;



namespace EltaDor.UI.CustomControls
{
    public partial class SecurityToolBar : UserControl
    {
        /// <summary>
        /// Doubles every single quote so the value stays inside the '...' literal it is pasted into
        /// in the WHERE texts below; for example AB'C becomes AB''C, which SQL reads back as AB'C.
        /// A null input becomes the empty string, so the clause then compares the column with ''
        /// instead of failing on a null concatenation.
        /// </summary>
        private static string ToSqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns the strike text shown in a combo into a SQL numeric literal. It parses with the
        /// current culture, the same culture that the "0.00" and "0.0000" formatting further down
        /// writes with, so a listed strike reads back as the number it came from. It then writes
        /// invariant text so the decimal separator in the SQL is always a point. Example: "1250.00"
        /// parses to 1250 and is written as 1250; "97.50" becomes 97.5.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            double number;
            // NumberStyles.Float accepts a leading sign, a decimal point, an exponent and
            // surrounding white space, but no group separators. So under a culture that uses ','
            // for thousands the text "1,250.00" fails to parse and falls through to the NULL
            // literal below, while "1250.00" succeeds.
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            // Empty, null and unparsable text all end here. The literal goes back without quotes,
            // so a caller's clause reads StrikePrice=NULL in place of a number.
            return "NULL";
        }

        /// <summary>
        /// Both arguments are read only on some paths. The main-form branch takes its exchange from
        /// cboExchange.Text and uses instrumentType only for BSE, where it is compared with
        /// InstrumentType enum member names. The child branch switches on exchange and, for most
        /// exchanges, on instrumentType as a short code such as E, F, O, S or SP.
        /// </summary>
        private void BindData(string exchange, string instrumentType)
        {
            // With no record to copy the method returns before _isBindingData is raised, so no
            // control, list or flag changes on this call.
            if (this._lookupObject == null)
            {
                return;
            }
            // Raised for the whole binding and lowered only by the last statement of the method,
            // so it reads true while the assignments below raise the change events of the controls
            // they touch.
            _isBindingData = true;
            // arrList is reused for every fetch and query below, so each use reads only the result
            // of the most recent call; i is the shared counter for the backward removal loops.
            List<string> arrList;
            int i;

            // The main-form toolbar has its own set of inputs for each exchange and instrument
            // type. Any other parent uses a single set of child inputs (the txt...Child boxes,
            // cboExpDateChild, cboStrikePriceChild and cboOptionTypeChild) for every exchange.
            if (_parentName.Equals(_mainFormName))
            {
                // This switch reads the exchange combo's text, not the exchange argument. Text
                // matched by no case binds nothing in this branch, and _isBindingData is still
                // lowered at the end.
                switch (cboExchange.Text)
                {
                    case "BSE":
                        // BSE is the only exchange in this switch tested against the
                        // instrumentType argument instead of a combo's text; it is compared with
                        // the enum member names EQUITY, FUTURE and OPTION, and a value matching
                        // none of them binds nothing for BSE.
                        if (instrumentType.Equals(EltaDor.Utility.Enums.InstrumentType.EQUITY.ToString()))
                        {
                            // Scrip code, scrip ID and description come straight from the record.
                            // The ShortName is also written into txtBSEEqSymbol, but only while
                            // that box is visible.
                            cboScripCodeBSE.Text = this._lookupObject.GetFieldValue("Token").ToString();
                            cboScripID.Text = this._lookupObject.GetFieldValue("ShortName").ToString();
                            if (txtBSEEqSymbol.Visible)
                                this.txtBSEEqSymbol.Text = this._lookupObject.GetFieldValue("ShortName").ToString();
                            cboSecDesc.Text = this._lookupObject.GetFieldValue("CompanyName").ToString();
                            // The series list is rebuilt from scratch unless the series combo
                            // itself started this binding. In that case its items, and the pick
                            // the user has just made there, are left as they are.
                            if (!_controlName.Equals("cboSecGrp"))
                            {
                                if (cboSecGrp.Items.Count > 0)
                                {
                                    // Removing from the last index down keeps the indices of the
                                    // items still to be removed unchanged, so the loop empties the
                                    // list one item at a time with the same end result as
                                    // Items.Clear.
                                    for (i = cboSecGrp.Items.Count - 1; i >= 0; i--)
                                    {
                                        cboSecGrp.Items.RemoveAt(i);
                                    }
                                }
                                // Series values are fetched for the instrument-type text and the
                                // scrip ID written a few lines above, so this call relies on
                                // cboScripID being set first.
                                arrList = FetchMultipleValues("Series", cboInsTyp.Text, cboScripID.Text, null, 0 - 1);
                                if (arrList != null && arrList.Count > 0)
                                {
                                    foreach (string strSeries in arrList)
                                        cboSecGrp.Items.Add(strSeries);
                                }
                            }
                            // Assigned only after the list is rebuilt, so that when the record's
                            // series is among the fetched values the text lines up with an
                            // existing item.
                            cboSecGrp.Text = this._lookupObject.GetFieldValue("Series").ToString();
                        }
                        else if (instrumentType.Equals(EltaDor.Utility.Enums.InstrumentType.FUTURE.ToString()))
                        {
                            // Futures: the expiry list is rebuilt only when the BSE futures expiry
                            // combo did not start the binding. The record's expiry, instrument
                            // name, symbol and market type are then applied.
                            string strShortName = this._lookupObject.GetFieldValue("ShortName").ToString();
                            if (_controlName != null && !_controlName.Equals("cboExpDateBSE_F"))
                            {
                                arrList = FetchMultipleValues("ExpiryDate", cboInsTyp.Text, strShortName, null, 0 - 1);
                                // The old expiry items are dropped only when both the combo and
                                // _dateCollection already hold entries. Otherwise the existing
                                // items stay and the loop below appends only texts not yet
                                // present.
                                if (cboExpDateBSE_F != null && cboExpDateBSE_F.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0
                                   )
                                {
                                    cboExpDateBSE_F.Items.Clear();
                                }
                                if (arrList != null)
                                {
                                    foreach (string strFDate in arrList)
                                    {
                                        // Each fetched value is shown in the ddMMMyyyy pattern:
                                        // two-digit day, abbreviated month name, four-digit year.
                                        // _dateCollection maps that display text back to the
                                        // fetched text, and the ContainsKey test keeps the first
                                        // fetched value when two of them display the same way.
                                        string strExpDate = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                        if (!_dateCollection.ContainsKey(strExpDate))
                                        {
                                            _dateCollection.Add(strExpDate, strFDate);
                                        }
                                        if (!cboExpDateBSE_F.Items.Contains(strExpDate))
                                        {
                                            cboExpDateBSE_F.Items.Add(strExpDate);
                                        }
                                    }
                                }
                                else
                                {
                                    // A null result empties both the combo and the whole shared
                                    // _dateCollection, so fetched values recorded for any other
                                    // expiry combo go as well.
                                    cboExpDateBSE_F.Items.Clear();
                                    _dateCollection.Clear();
                                }
                                // The first expiry becomes a default selection; the block just
                                // below replaces it with the record's own expiry when that text is
                                // in the list.
                                if (cboExpDateBSE_F.Items.Count > 0)
                                {
                                    cboExpDateBSE_F.SelectedIndex = 0;
                                }
                            }
                            // Same trigger test as above plus a non-empty list, so a choice the
                            // user just made in the expiry combo is not overwritten. IndexOf
                            // returns -1 when the record's converted expiry is absent, and -1
                            // leaves no item selected.
                            if (_controlName != null && !_controlName.Equals("cboExpDateBSE_F") && cboExpDateBSE_F.Items.Count > 0)
                            {
                                cboExpDateBSE_F.SelectedIndex = cboExpDateBSE_F.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false));
                            }
                            // The record's instrument name decides which symbol combo receives the
                            // ShortName; names other than FUTIDX, FUTINT and FUTSTK write no
                            // symbol at all.
                            cboInsNameBSE_F.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                            if (cboInsNameBSE_F.Text.Equals("FUTIDX"))
                            {
                                cboSecSymbolBSE_F_FUTIDX.Text = strShortName;
                            }
                            else if (cboInsNameBSE_F.Text.Equals("FUTINT"))
                            {
                                cboSecSymbolBSE_F_FUTINT.Text = strShortName;
                            }
                            else if (cboInsNameBSE_F.Text.Equals("FUTSTK"))
                            {
                                cboSecSymbolBSE_F_FUTSTK.Text = strShortName;
                            }
                            // The market type is written last, whichever futures symbol combo was
                            // chosen.
                            cboMarketTyp.Text = this._lookupObject.GetFieldValue("MarketType").ToString();
                        }
                        else if (instrumentType.Equals(EltaDor.Utility.Enums.InstrumentType.OPTION.ToString()))
                        {
                            // Options: ShortName and the raw ExpiryDate are read once. The raw
                            // expiry, not its display form, is what the strike-price fetch further
                            // down receives.
                            string strShortName = this._lookupObject.GetFieldValue("ShortName").ToString();
                            string strExpDate = this._lookupObject.GetFieldValue("ExpiryDate").ToString();
                            // Unlike the futures path, expiry values are fetched on every call;
                            // only the clearing of the old items depends on which control started
                            // the binding.
                            arrList = FetchMultipleValues("ExpiryDate", cboInsTyp.Text, strShortName, null, 0 - 1);
                            // Clearing is skipped when either the expiry combo or the strike combo
                            // started the binding, so a strike change keeps the expiry list and
                            // its selection.
                            if (_controlName != null && !_controlName.Equals("cboExpDateBSE_O") && !_controlName.Equals("cboStrikePriceBSE"))
                            {
                                if (cboExpDateBSE_O != null && cboExpDateBSE_O.Items.Count > 0 &&
                                   _dateCollection != null && _dateCollection.Count > 0)
                                {
                                    cboExpDateBSE_O.Items.Clear();
                                }
                            }
                            // Additions run whatever the trigger. When the clear above was
                            // skipped, the Contains test keeps the existing items and appends only
                            // expiry texts that are new.
                            if (arrList != null)
                            {
                                foreach (string strODate in arrList)
                                {
                                    string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strODate, "ddMMMyyyy", false);
                                    if (!cboExpDateBSE_O.Items.Contains(strExpDateinCombo))
                                    {
                                        cboExpDateBSE_O.Items.Add(strExpDateinCombo);
                                    }
                                    if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                    {
                                        _dateCollection.Add(strExpDateinCombo, strODate);
                                    }
                                }
                            }
                            else
                            {
                                _dateCollection.Clear();
                                cboExpDateBSE_O.Items.Clear();
                            }
                            // Strike prices are fetched for the record's own raw expiry, not for
                            // whatever expiry the combo currently shows.
                            arrList = FetchMultipleValues("StrikePrice", cboInsTyp.Text, strShortName, strExpDate, 0 - 1);
                            // The strike list is emptied unless the strike combo is the trigger,
                            // which keeps the user's strike pick intact.
                            if (_controlName != null && !_controlName.Equals("cboStrikePriceBSE"))
                            {
                                if (cboStrikePriceBSE != null && cboStrikePriceBSE.Items.Count > 0)
                                {
                                    cboStrikePriceBSE.Items.Clear();
                                }
                            }
                            if (arrList != null)
                            {
                                double dblStrikePrice = 0;

                                // Only text that IsNumber accepts is added, written with two
                                // decimals under the current culture; for example 1250 becomes
                                // "1250.00" and 97.5 becomes "97.50". Other text is skipped.
                                foreach (string strStrikePrice in arrList)
                                {
                                    if (_controlName != null && !_controlName.Equals("cboStrikePriceBSE"))
                                    {
                                        if (!cboStrikePriceBSE.Items.Contains(strStrikePrice))
                                        {
                                            if (IsNumber(strStrikePrice, out dblStrikePrice))
                                            {
                                                cboStrikePriceBSE.Items.Add(dblStrikePrice.ToString("0.00"));
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A null result empties the strike list even when the strike combo
                                // is the trigger.
                                cboStrikePriceBSE.Items.Clear();
                            }
                            // Reselects the record's expiry after both lists are in place, except
                            // when the expiry combo started the binding; a date missing from the
                            // list gives index -1 and no selection.
                            if (_controlName != null && !_controlName.Equals("cboExpDateBSE_O") && cboExpDateBSE_O.Items.Count > 0
                                )
                            {
                                cboExpDateBSE_O.SelectedIndex = (cboExpDateBSE_O.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                            }
                            cboMarketTyp.Text = this._lookupObject.GetFieldValue("MarketType").ToString();
                            // _isToolBarCleared is saved, forced to true for the instrument-name
                            // assignment only, and restored afterwards. Any handler reading it
                            // while that assignment raises its change events sees true, and the
                            // caller's value survives the call.
                            bool blIsToolBarCleared = _isToolBarCleared;
                            _isToolBarCleared = true;
                            cboInsNameBSE_O.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                            _isToolBarCleared = blIsToolBarCleared;
                            // OPTSTK and OPTIDX each have their own symbol combo; any other option
                            // instrument name writes no symbol.
                            if (cboInsNameBSE_O.Text.ToString().Equals("OPTSTK"))
                            {
                                cboSecSymbolBSE_O_OPTSTK.Text = this._lookupObject.GetFieldValue("ShortName").ToString();
                            }
                            else if (cboInsNameBSE_O.Text.ToString().Equals("OPTIDX"))
                            {
                                cboSecSymbolBSE_O_OPTIDX.Text = this._lookupObject.GetFieldValue("ShortName").ToString();
                            }
                            // The record's strike is formatted with the same "0.00" pattern used
                            // when the list was filled, so 1250 is looked up as "1250.00". A
                            // strike missing from the list gives -1. The step is skipped when the
                            // strike combo is the trigger.
                            double dblStrkPrice = 0;
                            if (_controlName != null && !_controlName.Equals("cboStrikePriceBSE"))
                            {
                                if (cboStrikePriceBSE.Items.Count > 0 && IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                {
                                    cboStrikePriceBSE.SelectedIndex = (cboStrikePriceBSE.Items.IndexOf(dblStrkPrice.ToString("0.00")));
                                }
                            }
                            // && binds tighter than ||, so this block runs either when the trigger
                            // is not cboTypBSE and the combo exists, or whenever the option-type
                            // list is empty, whatever the trigger.
                            if (_controlName != null && !_controlName.Equals("cboTypBSE") && this.cboTypBSE != null
                                || this.cboTypBSE.Items.Count == 0)
                            {
                                // The text is blanked together with the items so no earlier option
                                // type stays visible while the new list is being queried.
                                if (cboTypBSE.Items.Count > 0)
                                {
                                    cboTypBSE.Items.Clear();
                                    cboTypBSE.Text = string.Empty;
                                }
                                // The using block disposes the DAL object once the option types
                                // have been read, including when the query throws.
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    // The WHERE text joins the symbol, the record's expiry as
                                    // yyyy-MM-dd, the strike combo's current text and the option
                                    // instrument name. With symbol ABC, strike text "1250.00" and
                                    // name OPTSTK it ends: StrikePrice=1250 AND InstrumentName =
                                    // 'OPTSTK' ORDER BY OptionType ASC. The strike text comes from
                                    // the selection made just above, so that step must precede
                                    // this query. An expiry that does not convert to DateTime
                                    // throws before any query runs.
                                    arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                          "FOBSEScripMaster",
                                                          "WHERE Shortname='" + ToSqlText(strShortName) + "' AND ExpiryDate='" +
                                                          System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                          "' AND StrikePrice=" + ToSqlNumber(cboStrikePriceBSE.Text) + " AND InstrumentName = '" + ToSqlText(cboInsNameBSE_O.Text) + "' " +
                                                          "ORDER BY OptionType ASC");
                                    if (arrList != null)
                                    {
                                        foreach (string strOptionType in arrList)
                                        {
                                            cboTypBSE.Items.Add(strOptionType);
                                        }
                                    }
                                }
                            }
                            // The record's option type is applied only when the fetched list
                            // contains it.
                            if (cboTypBSE.Items.Contains(this._lookupObject.GetFieldValue("OptionType").ToString()))
                            {
                                cboTypBSE.Text = this._lookupObject.GetFieldValue("OptionType").ToString();
                            }
                            else if (cboTypBSE.Items.Count > 0)
                            {
                                // Falls back to the first entry when the query above returned
                                // any; an empty list keeps no selection.
                                cboTypBSE.SelectedIndex = 0;
                            }
                        }
                        break;

                    // OFSNSE binds only when the instrument-type combo reads E; any other text
                    // leaves every OFSNSE input untouched.
                    case "OFSNSE":
                        if (cboInsTyp.Text.Equals("E"))
                        {
                            string strShortName = this._lookupObject.GetFieldValue("ShortName").ToString();
                            // The series list is rebuilt unless cboOFSNSESeries is the trigger: it
                            // is emptied first and then refilled from FetchMultipleValues for the
                            // instrument type and the record's ShortName.
                            if (!_controlName.Equals("cboOFSNSESeries"))
                            {

                                if (cboOFSNSESeries.Items.Count > 0)
                                {
                                    for (i = cboOFSNSESeries.Items.Count - 1; i >= 0; i--)
                                    {
                                        cboOFSNSESeries.Items.RemoveAt(i);
                                    }
                                }

                                arrList = FetchMultipleValues("Series", cboInsTyp.Text, strShortName, null, 0 - 1);
                                if (arrList != null)
                                {
                                    foreach (string strSeries in arrList)
                                    {
                                        cboOFSNSESeries.Items.Add(strSeries);
                                    }
                                }
                                else
                                {
                                    cboOFSNSESeries.Items.Clear();
                                }
                            }
                            // Record values are written after the list work. The ShortName goes
                            // into the symbol combo and, while it is visible, into the symbol text
                            // box as well.
                            cboOFSNSESeries.Text = this._lookupObject.GetFieldValue("Series").ToString();
                            cboOFSNSESymbol.Text = strShortName;
                            if (txtOFSNSESymbol.Visible)
                                this.txtOFSNSESymbol.Text = strShortName;
                            cboOFSNSECompanyName.Text = this._lookupObject.GetFieldValue("CompanyName").ToString();
                        }
                        break;

                    // SLBMN also binds only type E, but reads its series with a direct query on
                    // NSEScripMaster instead of calling FetchMultipleValues.
                    case "SLBMN":
                        if (cboInsTyp.Text.Equals("E"))
                        {

                            string strShortName = this._lookupObject.GetFieldValue("ShortName").ToString();
                            // Skipped when the SLBMN series combo is the trigger, so its current
                            // items and selection stay.
                            if (!_controlName.Equals("cboSLBMNSeries"))
                            {

                                if (cboSLBMNSeries.Items.Count > 0)
                                {
                                    for (i = cboSLBMNSeries.Items.Count - 1; i >= 0; i--)
                                    {
                                        cboSLBMNSeries.Items.RemoveAt(i);
                                    }
                                }
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    // For symbol ABC the query reads: SELECT DISTINCT Series FROM
                                    // NSEScripMaster Where ShortName='ABC' and MarketType <> 'A'
                                    // ORDER BY Series. A series found only on rows with market
                                    // type A is therefore not listed.
                                    arrList = securityMasterDAL.GetListData("SELECT DISTINCT Series FROM NSEScripMaster " +
                                                                    " Where ShortName='" + ToSqlText(strShortName) + "' and MarketType <> 'A' ORDER BY Series");
                                    if (arrList != null)
                                    {
                                        foreach (string strSeries in arrList)
                                        {
                                            cboSLBMNSeries.Items.Add(strSeries);
                                        }
                                    }
                                    else
                                    {
                                        cboSLBMNSeries.Items.Clear();
                                    }
                                }
                            }
                            // The record's series, symbol and company name are written whether or
                            // not the list was rebuilt.
                            cboSLBMNSeries.Text = this._lookupObject.GetFieldValue("Series").ToString();
                            cboSLBMNEQSymbol.Text = strShortName;
                            if (txtSLBMNEQSymbol.Visible)
                                this.txtSLBMNEQSymbol.Text = strShortName;
                            cboSLBMNCompanyName.Text = this._lookupObject.GetFieldValue("CompanyName").ToString();
                        }
                        break;

                    // NSE switches on the instrument-type combo text; E, F and O each bind their
                    // own inputs, and any other text binds nothing for NSE.
                    case "NSE":
                        switch (cboInsTyp.Text)
                        {
                            case "E":
                                string strShortName = this._lookupObject.GetFieldValue("ShortName").ToString();
                                // The equity series list is rebuilt unless cboSecSeries started
                                // the binding.
                                if (!_controlName.Equals("cboSecSeries"))
                                {
                                    if (cboSecSeries.Items.Count > 0)
                                    {
                                        for (i = cboSecSeries.Items.Count - 1; i >= 0; i--)
                                        {
                                            cboSecSeries.Items.RemoveAt(i);
                                        }
                                    }
                                    using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                    {
                                        // Same series query as SLBMN with an added Series <> 'BL'.
                                        // For symbol ABC the list holds the distinct series of ABC
                                        // outside market type A and outside series BL, in
                                        // ascending order.
                                        arrList = securityMasterDAL.GetListData("SELECT DISTINCT Series FROM NSEScripMaster " +
                                                                        " Where ShortName='" + ToSqlText(strShortName) + "' and MarketType <> 'A' and Series <> 'BL' ORDER BY Series");
                                        if (arrList != null)
                                        {
                                            foreach (string strSeries in arrList)
                                            {
                                                cboSecSeries.Items.Add(strSeries);
                                            }
                                        }
                                        else
                                        {
                                            cboSecSeries.Items.Clear();
                                        }
                                    }
                                }
                                // The record's series is written into the combo text even when the
                                // filter above kept it out of the list.
                                cboSecSeries.Text = this._lookupObject.GetFieldValue("Series").ToString();
                                cboSecSymbolNSE_E.Text = strShortName;
                                if (txtNSEEQ.Visible)
                                    this.txtNSEEQ.Text = strShortName;
                                cboSecName.Text = this._lookupObject.GetFieldValue("CompanyName").ToString();
                                cboMarketTyp.Text = this._lookupObject.GetFieldValue("MarketType").ToString();
                                break;

                            // NSE futures follow the BSE futures steps, with FUTIVX and SPREAD
                            // symbol combos in addition to FUTIDX, FUTINT and FUTSTK.
                            case "F":
                                string strShortName1 = this._lookupObject.GetFieldValue("ShortName").ToString();
                                // Skipped when the NSE futures expiry combo started the binding.
                                // Within it, the old items are dropped only when both the combo
                                // and _dateCollection already hold entries.
                                if (_controlName != null && !_controlName.Equals("cboExpDateNSE_F"))
                                {
                                    arrList = FetchMultipleValues("ExpiryDate", cboInsTyp.Text, strShortName1, null, 0 - 1);
                                    if (cboExpDateNSE_F != null && cboExpDateNSE_F.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                                    {
                                        cboExpDateNSE_F.Items.Clear();
                                    }
                                    if (arrList != null)
                                    {
                                        foreach (string strFDate in arrList)
                                        {
                                            // Display texts are mapped back to the fetched values
                                            // in _dateCollection; a text already present keeps its
                                            // first mapping.
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                            if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                            {
                                                _dateCollection.Add(strExpDateinCombo, strFDate);
                                            }
                                            if (!cboExpDateNSE_F.Items.Contains(strExpDateinCombo))
                                            {
                                                cboExpDateNSE_F.Items.Add(strExpDateinCombo);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        cboExpDateNSE_F.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    // The first expiry is a default; the block below swaps in the
                                    // record's expiry when it is listed.
                                    if (cboExpDateNSE_F.Items.Count > 0)
                                    {
                                        cboExpDateNSE_F.SelectedIndex = 0;
                                    }
                                }
                                // Reselects the record's expiry when present; otherwise IndexOf
                                // gives -1 and the box is left with no selection.
                                if (_controlName != null && !_controlName.Equals("cboExpDateNSE_F") && cboExpDateNSE_F.Items.Count > 0
                                    )
                                {
                                    cboExpDateNSE_F.SelectedIndex = (cboExpDateNSE_F.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }
                                // The record's instrument name picks the symbol combo that
                                // receives the ShortName; an unlisted name writes no symbol.
                                cboInsNameNSE_F.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                if (cboInsNameNSE_F.Text.Equals("FUTIDX"))
                                {
                                    cboSecSymbolNSE_F_FUTIDX.Text = strShortName1;
                                }
                                else if (cboInsNameNSE_F.Text.Equals("FUTINT"))
                                {
                                    cboSecSymbolNSE_F_FUTINT.Text = strShortName1;
                                }
                                else if (cboInsNameNSE_F.Text.Equals("FUTSTK"))
                                {
                                    cboSecSymbolNSE_F_FUTSTK.Text = strShortName1;
                                }
                                else if (cboInsNameNSE_F.Text.Equals("FUTIVX"))
                                {
                                    cboSecSymbolNSE_F_FUTIVX.Text = strShortName1;
                                }
                                else if (cboInsNameNSE_F.Text.Equals("SPREAD"))
                                {
                                    cboSecSymbolNSE_F_SPREAD.Text = strShortName1;
                                }
                                if (_lookupObject != null)
                                {
                                    cboMarketTyp.Text = this._lookupObject.GetFieldValue("MarketType").ToString();
                                }
                                break;

                            // NSE options: expiry values are fetched on every call, and only the
                            // clearing of the old items depends on the trigger. That clear is
                            // skipped for both the expiry combo and the strike combo.
                            case "O":
                                string strShortName2 = this._lookupObject.GetFieldValue("ShortName").ToString();
                                string strExpDate = this._lookupObject.GetFieldValue("ExpiryDate").ToString();
                                arrList = FetchMultipleValues("ExpiryDate", cboInsTyp.Text, strShortName2, null, 0 - 1);
                                if (_controlName != null && !_controlName.Equals("cboExpDateNSE_O") && !_controlName.Equals("cboStrikePrice"))
                                {
                                    if (cboExpDateNSE_O != null && cboExpDateNSE_O.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                                    {
                                        cboExpDateNSE_O.Items.Clear();
                                    }
                                }
                                // Appends only texts not already present, so when the clear was
                                // skipped the existing list is kept and any new expiries are added
                                // at its end.
                                if (arrList != null)
                                {
                                    foreach (string strODate in arrList)
                                    {

                                        string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strODate, "ddMMMyyyy", false);
                                        if (!cboExpDateNSE_O.Items.Contains(strExpDateinCombo))
                                        {
                                            cboExpDateNSE_O.Items.Add(strExpDateinCombo);
                                        }
                                        if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                        {
                                            _dateCollection.Add(strExpDateinCombo, strODate);
                                        }
                                    }
                                }
                                else
                                {
                                    _dateCollection.Clear();
                                    cboExpDateNSE_O.Items.Clear();
                                }
                                // The strike list is rebuilt only when the strike combo is not the
                                // trigger. It is emptied first and then refilled from the strikes
                                // fetched for the record's raw expiry.
                                if (_controlName != null && !_controlName.Equals("cboStrikePrice") && cboStrikePrice != null)
                                {
                                    arrList = FetchMultipleValues("StrikePrice", cboInsTyp.Text, strShortName2, strExpDate, 0 - 1);
                                    cboStrikePrice.Items.Clear();
                                    if (arrList != null)
                                    {
                                        double dblStrikePrice = 0;

                                        foreach (string strStrikePrice in arrList)
                                        {
                                            if (_controlName != null && !_controlName.Equals("cboStrikePrice") && !cboStrikePrice.Items.Contains(strStrikePrice))
                                            {
                                                // Only numeric strikes are added, in "0.00" form, so
                                                // 50 is listed as "50.00".
                                                if (IsNumber(strStrikePrice, out dblStrikePrice))
                                                {
                                                    cboStrikePrice.Items.Add(dblStrikePrice.ToString("0.00"));
                                                }
                                            }
                                        }
                                    }
                                    else if (cboStrikePrice.Items.Count > 0)
                                    {
                                        cboStrikePrice.Items.Clear();
                                    }
                                }
                                // Reselects the record's expiry unless the expiry combo or the
                                // strike combo is the trigger.
                                if (_controlName != null && !_controlName.Equals("cboExpDateNSE_O") && cboExpDateNSE_O.Items.Count > 0
                                    && !_controlName.Equals("cboStrikePrice"))
                                {
                                    cboExpDateNSE_O.SelectedIndex = (cboExpDateNSE_O.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }
                                cboMarketTyp.Text = this._lookupObject.GetFieldValue("MarketType").ToString();
                                // The record's instrument name is written before the switch so the
                                // symbol combo is chosen from it; names other than OPTSTK and
                                // OPTIDX write no symbol.
                                cboInsNameNSE_O.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                switch (cboInsNameNSE_O.Text.ToString())
                                {
                                    case "OPTSTK":
                                        cboSecSymbolNSE_O_OPTSTK.Text = this._lookupObject.GetFieldValue("ShortName").ToString();
                                        break;

                                    case "OPTIDX":
                                        cboSecSymbolNSE_O_OPTIDX.Text = this._lookupObject.GetFieldValue("ShortName").ToString();
                                        break;
                                }
                                // Matches the record's strike in its "0.00" form, 50 as "50.00",
                                // and leaves -1 when it is missing. Skipped when the strike combo
                                // is the trigger.
                                double dblStrkPrice = 0;
                                if (_controlName != null && !_controlName.Equals("cboStrikePrice"))
                                {
                                    if (cboStrikePrice.Items.Count > 0 && IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                    {
                                        cboStrikePrice.SelectedIndex = (cboStrikePrice.Items.IndexOf(dblStrkPrice.ToString("0.00")));
                                    }
                                }
                                // Because && binds before ||, the option types are rebuilt
                                // whenever cboTyp is empty, and otherwise only when cboTyp is not
                                // the trigger.
                                if (_controlName != null && !_controlName.Equals("cboTyp") && this.cboTyp != null
                                    || this.cboTyp.Items.Count == 0)
                                {
                                    if (cboTyp.Items.Count > 0)
                                    {
                                        cboTyp.Items.Clear();
                                        cboTyp.Text = string.Empty;
                                    }
                                    using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                    {
                                        // Queries FONSEScripMaster with the NSE strike combo's
                                        // current text, which the step above has just set; "50.00"
                                        // becomes StrikePrice=50. The symbol and instrument name
                                        // pass through ToSqlText.
                                        arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                          "FONSEScripMaster",
                                                          "WHERE Shortname='" + ToSqlText(strShortName2) + "' AND ExpiryDate='" +
                                                          System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                          "' AND StrikePrice=" + ToSqlNumber(cboStrikePrice.Text) + " AND InstrumentName = '" + ToSqlText(cboInsNameNSE_O.Text) + "' " +
                                                          "ORDER BY OptionType ASC ");
                                        if (arrList != null)
                                        {
                                            foreach (string strOptionType in arrList)
                                            {
                                                cboTyp.Items.Add(strOptionType);
                                            }
                                        }
                                    }
                                }
                                // The record's option type is taken when the list contains it; the
                                // fallback below applies otherwise.
                                if (cboTyp.Items.Contains(this._lookupObject.GetFieldValue("OptionType").ToString()))
                                {
                                    cboTyp.Text = this._lookupObject.GetFieldValue("OptionType").ToString();
                                }
                                else if (cboTyp.Items.Count > 0)
                                {
                                    // The first option type is the fallback when the list has
                                    // any; an empty list keeps no selection.
                                    cboTyp.SelectedIndex = 0;
                                }
                                break;
                        }
                        break;

                    // NCDEX picks its path from _data.instrumentName: anything starting with F
                    // first, then exactly SPREAD, then exactly COMDTY. Otherwise the
                    // instrument-name combo's text decides, matching OPTFUT in any case. The F
                    // test comes first, so FUTCOM and FUTIDX both take the first path.
                    case "NCDEX":
                        // The record's SHORTNAME and raw ExpiryDate are read once here and reused
                        // by each NCDEX path.
                        string strName = this._lookupObject.GetFieldValue("SHORTNAME").ToString();
                        string strExpDateNCD = this._lookupObject.GetFieldValue("ExpiryDate").ToString();
                        if (_data.instrumentName.StartsWith("F"))
                        {
                            // The instrument-name combo is filled from _data only when empty. Its
                            // text is then the type argument of FetchMultipleValues, where most
                            // other exchanges pass cboInsTyp.Text.
                            if (string.IsNullOrEmpty(this.cboInsNameNCDEX.Text))
                            {
                                this.cboInsNameNCDEX.Text = _data.instrumentName;
                            }
                            arrList = FetchMultipleValues("ExpiryDate", this.cboInsNameNCDEX.Text, strName, null, 0 - 1);
                            // Old expiry items are dropped only when the FUTCOM expiry combo is
                            // not the trigger and both it and _dateCollection hold entries;
                            // otherwise new texts are appended to what is already there.
                            if (_controlName != null && !_controlName.Equals("cboExpDateNCDEX_FUTCOM") && this.cboExpDateNCDEX_FUTCOM != null
                                && this.cboExpDateNCDEX_FUTCOM.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                            {
                                this.cboExpDateNCDEX_FUTCOM.Items.Clear();
                            }
                            if (arrList != null)
                            {
                                foreach (string strODate in arrList)
                                {
                                    // Display text goes to the combo if new, and its fetched value
                                    // goes into _dateCollection if that key is not yet present.
                                    string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strODate, "ddMMMyyyy", false);
                                    if (!this.cboExpDateNCDEX_FUTCOM.Items.Contains(strExpDateinCombo))
                                    {
                                        this.cboExpDateNCDEX_FUTCOM.Items.Add(strExpDateinCombo);
                                    }
                                    if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                    {
                                        _dateCollection.Add(strExpDateinCombo, strODate);
                                    }
                                }
                            }
                            else
                            {
                                this.cboExpDateNCDEX_FUTCOM.Items.Clear();
                                _dateCollection.Clear();
                            }
                            // Selection runs when _controlName is set and the list has entries,
                            // unless the trigger is named cboExpDateNCDEX; a missing expiry leaves
                            // index -1.
                            if (_controlName != null && !_controlName.Equals("cboExpDateNCDEX") && this.cboExpDateNCDEX_FUTCOM != null
                                && this.cboExpDateNCDEX_FUTCOM.Items.Count > 0)
                            {
                                this.cboExpDateNCDEX_FUTCOM.SelectedIndex = (this.cboExpDateNCDEX_FUTCOM.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                            }
                            // FUTCOM and FUTIDX names each have their own symbol combo; other F
                            // names write no symbol. The instrument-name text is then set from
                            // _data in every case, replacing whatever the combo held.
                            if (_data.instrumentName.StartsWith("FUTCOM"))
                            {
                                cboSecSymbolNCDEX_FUTCOM.Text = strName;
                            }
                            else if (_data.instrumentName.StartsWith("FUTIDX"))
                            {
                                cboNCDEXFUTIDXSymbol.Text = strName;
                            }
                            this.cboInsNameNCDEX.Text = _data.instrumentName;
                        }
                        else if (_data.instrumentName.Equals("SPREAD"))
                        {
                            if (string.IsNullOrEmpty(this.cboInsNameNCDEX.Text))
                            {
                                this.cboInsNameNCDEX.Text = _data.instrumentName;
                            }
                            arrList = FetchMultipleValues("ExpiryDate", this.cboInsNameNCDEX.Text, strName, null, 0 - 1);
                            if (_controlName != null && !_controlName.Equals("cboExpDateNCDEX_FUTCOM") && this.cboExpDateNCDEX_FUTCOM != null
                                && this.cboExpDateNCDEX_FUTCOM.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                            {
                                this.cboExpDateNCDEX_FUTCOM.Items.Clear();
                            }
                            if (arrList != null)
                            {
                                foreach (string strODate in arrList)
                                {
                                    string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strODate, "ddMMMyyyy", false);
                                    if (!this.cboExpDateNCDEX_FUTCOM.Items.Contains(strExpDateinCombo))
                                    {
                                        this.cboExpDateNCDEX_FUTCOM.Items.Add(strExpDateinCombo);
                                    }
                                    if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                    {
                                        _dateCollection.Add(strExpDateinCombo, strODate);
                                    }
                                }
                            }
                            else
                            {
                                this.cboExpDateNCDEX_FUTCOM.Items.Clear();
                                _dateCollection.Clear();
                            }
                            if (_controlName != null && !_controlName.Equals("cboExpDateNCDEX") && cboExpDateNCDEX_FUTCOM != null
                                && cboExpDateNCDEX_FUTCOM.Items.Count > 0)
                            {
                                this.cboExpDateNCDEX_FUTCOM.SelectedIndex = (this.cboExpDateNCDEX_FUTCOM.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                            }
                            this.cboSecSymbolNCDEX_SPREAD.Text = strName;
                            this.cboInsNameNCDEX.Text = _data.instrumentName;
                        }
                        else if (_data.instrumentName.Equals("COMDTY"))
                        {
                            this.cboInsNameNCDEX.Text = _data.instrumentName;
                            this.cboSecSymbolNCDEX_COMDT.Text = strName;
                        }
                        else if (this.cboInsNameNCDEX.Text.ToUpper().Equals("OPTFUT"))
                        {

                            // With Sorted off, the expiries keep the order in which they are added
                            // below. A text sort would order the ddMMMyyyy strings by day number
                            // first, mixing months and years.
                            cboNCDEXOptionExpDate.Sorted = false;
                            if (string.IsNullOrEmpty(this.cboInsNameNCDEX.Text) &&
                                !string.IsNullOrEmpty(this._lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                            {
                                this.cboInsNameNCDEX.Text = this._lookupObject.GetFieldValue("INSTRUMENTNAME").ToString();
                            }
                            // Expiries are fetched on every call; the old items are cleared only
                            // when the option expiry combo is not the trigger and both it and
                            // _dateCollection hold entries.
                            arrList = FetchMultipleValues("ExpiryDate", this.cboInsNameNCDEX.Text, strName, null, 0 - 1);
                            if (_controlName != null && !_controlName.Equals("cboNCDEXOptionExpDate") && this.cboNCDEXOptionExpDate != null
                                && this.cboNCDEXOptionExpDate.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                            {
                                this.cboNCDEXOptionExpDate.Items.Clear();
                            }
                            if (arrList != null)
                            {
                                foreach (string strExpDate in arrList)
                                {
                                    string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strExpDate, "ddMMMyyyy", false);
                                    if (!this.cboNCDEXOptionExpDate.Items.Contains(strExpDateinCombo))
                                    {
                                        this.cboNCDEXOptionExpDate.Items.Add(strExpDateinCombo);
                                    }
                                    if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                    {
                                        _dateCollection.Add(strExpDateinCombo, strExpDate);
                                    }
                                }
                            }
                            else
                            {
                                this.cboNCDEXOptionExpDate.Items.Clear();
                                _dateCollection.Clear();
                            }
                            // This first selection does not exclude the expiry combo as trigger; a
                            // missing expiry gives -1.
                            if (_controlName != null && cboNCDEXOptionExpDate != null
                           && cboNCDEXOptionExpDate.Items.Count > 0)
                            {
                                this.cboNCDEXOptionExpDate.SelectedIndex = (this.cboNCDEXOptionExpDate.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));

                                // When the record's expiry matched no item and its SERIES is COM,
                                // the empty string is assigned as the selected item.
                                if (cboNCDEXOptionExpDate.SelectedIndex == -1 && this._lookupObject.GetFieldValue("SERIES").ToString().Equals("COM"))
                                    cboNCDEXOptionExpDate.SelectedItem = "";
                            }
                            // The option symbol is written before the strike list work.
                            this.cboNCDEXOptionSymbol.Text = strName;

                            // The NCDEX strike list is rebuilt unless the NCDEX strike combo is
                            // the trigger; the null test here is on cboStrikePrice.
                            if (_controlName != null && !_controlName.Equals("cboNCDEXOptionStrikePrice")
                                && cboStrikePrice != null)
                            {
                                // Strikes are fetched for the raw expiry read at the top of the
                                // NCDEX case, not for the combo's current selection.
                                arrList = FetchMultipleValues("StrikePrice", this.cboInsNameNCDEX.Text, strName, strExpDateNCD, 0 - 1);
                                this.cboNCDEXOptionStrikePrice.Items.Clear();
                                if (arrList != null)
                                {
                                    double dblStrikePrice = 0;

                                    foreach (string strStrikePrice in arrList)
                                    {
                                        if (_controlName != null && !_controlName.Equals("cboNCDEXOptionStrikePrice")
                                            && !this.cboNCDEXOptionStrikePrice.Items.Contains(strStrikePrice))
                                        {
                                            if (IsNumber(strStrikePrice, out dblStrikePrice))
                                            {
                                                // Numeric strikes are listed in "0.00" form, so 3500
                                                // appears as "3500.00".
                                                this.cboNCDEXOptionStrikePrice.Items.Add(dblStrikePrice.ToString("0.00"));
                                            }
                                        }
                                    }
                                }
                                else if (cboNCDEXOptionStrikePrice.Items.Count > 0)
                                {
                                    cboNCDEXOptionStrikePrice.Items.Clear();
                                }
                            }
                            // A second expiry selection, this time skipped when the expiry or the
                            // strike combo is the trigger; the first one above has already run
                            // either way.
                            if (_controlName != null && !_controlName.Equals("cboNCDEXOptionExpDate") && this.cboNCDEXOptionExpDate.Items.Count > 0
                                && !_controlName.Equals("cboNCDEXOptionStrikePrice"))
                            {
                                this.cboNCDEXOptionExpDate.SelectedIndex = (this.cboNCDEXOptionExpDate.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                            }
                            // Option type, instrument name and symbol are then written from the
                            // record; the instrument name written here is the one the option-type
                            // query below embeds.
                            this.cboNCDEXOptionType.Text = this._lookupObject.GetFieldValue("OptionType").ToString();
                            this.cboInsNameNCDEX.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();

                            cboNCDEXOptionSymbol.Text = this._lookupObject.GetFieldValue("ShortName").ToString();
                            double dblStrkPrice = 0;
                            // Selects the record's strike by its "0.00" text, leaving -1 when it
                            // is missing; skipped for a strike-combo trigger.
                            if (_controlName != null && !_controlName.Equals("cboNCDEXOptionStrikePrice"))
                            {
                                if (this.cboNCDEXOptionStrikePrice.Items.Count > 0 && IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                {
                                    this.cboNCDEXOptionStrikePrice.SelectedIndex = (this.cboNCDEXOptionStrikePrice.Items.IndexOf(dblStrkPrice.ToString("0.00")));
                                }
                            }
                            // With && binding before ||, the option types are rebuilt when the
                            // NCDEX option-type combo is empty, or when it is not the trigger and
                            // cboTyp exists.
                            if (_controlName != null && !_controlName.Equals("cboNCDEXOptionType") && this.cboTyp != null
                                || this.cboNCDEXOptionType.Items.Count == 0)
                            {
                                if (cboNCDEXOptionType.Items.Count > 0)
                                {
                                    cboNCDEXOptionType.Items.Clear();
                                    cboNCDEXOptionType.Text = string.Empty;
                                }
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    // With a strike in the box the query narrows to that strike;
                                    // with the box empty it omits the StrikePrice term and lists
                                    // every option type for the symbol, expiry and instrument
                                    // name. For symbol ABC, strike text "3500.00" and name OPTFUT
                                    // the first form ends: StrikePrice=3500 AND InstrumentName =
                                    // 'OPTFUT' ORDER BY OptionType ASC.
                                    if (!string.IsNullOrEmpty(cboNCDEXOptionStrikePrice.Text.ToString()))
                                    {
                                        arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                           "NCDEXScripMaster",
                                                           "WHERE ShortName='" + ToSqlText(strName) + "' AND ExpiryDate='" +
                                                           System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                           "' AND StrikePrice=" + ToSqlNumber(cboNCDEXOptionStrikePrice.Text) + " AND InstrumentName = '" + ToSqlText(cboInsNameNCDEX.Text) + "' " +
                                                           "ORDER BY OptionType ASC");
                                    }
                                    else
                                    {
                                        arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                           "NCDEXScripMaster",
                                                           "WHERE Shortname='" + ToSqlText(strName) + "' AND ExpiryDate='" +
                                                           System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                           "' AND InstrumentName = '" + ToSqlText(cboInsNameNCDEX.Text) + "' " +
                                                           "ORDER BY OptionType ASC");
                                    }
                                    if (arrList != null)
                                    {
                                        foreach (string strOptionType in arrList)
                                        {
                                            cboNCDEXOptionType.Items.Add(strOptionType);
                                        }
                                    }
                                }
                            }
                            // The record's OPTIONTYPE is applied when it is listed; otherwise the
                            // first entry is selected.
                            if (cboNCDEXOptionType.Items.Contains(this._lookupObject.GetFieldValue("OPTIONTYPE").ToString()))
                            {
                                cboNCDEXOptionType.Text = this._lookupObject.GetFieldValue("OPTIONTYPE").ToString();
                            }
                            else
                            {
                                cboNCDEXOptionType.SelectedIndex = 0;
                            }
                        }
                        break;

                    // MCXSXEQ and MCXSXFO share one set of inputs and switch on the
                    // instrument-type combo text.
                    case "MCXSXEQ":
                    case "MCXSXFO":
                        switch (this.cboInsTyp.Text)
                        {
                            case "E":
                                // The current series text is captured before the list is rebuilt
                                // so the user's series survives the rebuild when it is still
                                // offered. Example: with ins holding X and the new list containing
                                // X, X stays; if the list lacks X, the record's Series is shown.
                                string ins = cbomcxsxeqseries.Text.ToString();
                                string strScripName = this._lookupObject.GetFieldValue("ShortName").ToString();
                                // The series list is rebuilt unless the series combo itself is the
                                // trigger.
                                if (!_controlName.Equals("cbomcxsxeqseries"))
                                {
                                    if (cbomcxsxeqseries.Items.Count > 0)
                                    {
                                        for (i = cbomcxsxeqseries.Items.Count - 1; i >= 0; i--)
                                        {
                                            cbomcxsxeqseries.Items.RemoveAt(i);
                                        }
                                    }
                                    arrList = FetchMultipleValues("Series", this.cboInsTyp.Text, strScripName, null, 0 - 1);
                                    if (arrList != null)
                                    {
                                        foreach (string strSeries in arrList)
                                        {
                                            cbomcxsxeqseries.Items.Add(strSeries);
                                        }
                                    }
                                    else
                                    {
                                        cbomcxsxeqseries.Items.Clear();
                                    }
                                }
                                // The captured series wins over the record's series whenever the
                                // rebuilt list still contains it.
                                if (cbomcxsxeqseries.Items.Contains(ins))
                                {
                                    cbomcxsxeqseries.Text = ins;
                                }
                                else
                                {
                                    cbomcxsxeqseries.Text = this._lookupObject.GetFieldValue("Series").ToString();
                                }
                                cbomcxsxeqsymbolname.Text = strScripName;
                                cbomcxsxeqcompname.Text = this._lookupObject.GetFieldValue("CompanyName").ToString();
                                cboMarketTyp.Text = this._lookupObject.GetFieldValue("MarketType").ToString();
                                // isInsName is raised only around the instrument-name assignment,
                                // so anything reading it during the change events that assignment
                                // raises sees true; it is lowered straight afterwards.
                                isInsName = true;
                                this.cboInsNameMCXSXEQ.Text = this._lookupObject.GetFieldValue("INSTRUMENTNAME").ToString();
                                isInsName = false;
                                break;

                            // MCXSX futures: the expiry list is rebuilt only when CbomcxsxfoEDate
                            // is not the trigger, and its first entry becomes the default
                            // selection.
                            case "F":
                                string strShortName = this._lookupObject.GetFieldValue("ShortName").ToString();
                                if (_controlName != null && !_controlName.Equals("CbomcxsxfoEDate"))
                                {
                                    arrList = FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, strShortName, null, 0 - 1);
                                    if (this.CbomcxsxfoEDate != null && this.CbomcxsxfoEDate.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                                    {
                                        this.CbomcxsxfoEDate.Items.Clear();
                                    }
                                    if (arrList != null)
                                    {
                                        foreach (string strFDate in arrList)
                                        {
                                            // Display text is recorded in _dateCollection before
                                            // being added to the combo; both steps skip texts
                                            // already present.
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                            if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                            {
                                                _dateCollection.Add(strExpDateinCombo, strFDate);
                                            }
                                            if (!this.CbomcxsxfoEDate.Items.Contains(strExpDateinCombo))
                                            {
                                                this.CbomcxsxfoEDate.Items.Add(strExpDateinCombo);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.CbomcxsxfoEDate.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    if (this.CbomcxsxfoEDate.Items.Count > 0)
                                    {
                                        this.CbomcxsxfoEDate.SelectedIndex = 0;
                                    }
                                }
                                // Whatever the trigger, the combo text is then overwritten with
                                // the record's expiry in ddMMMyyyy form, replacing the default
                                // first entry.
                                this.CbomcxsxfoEDate.Text = (EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false));
                                this.cboInsNameMCXSXEQ.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                // FUTIDX, FUTINT, FUTSTK and SPREAD all write the ShortName into
                                // the same symbol combo, making it visible first; any other name
                                // leaves the symbol untouched.
                                if (this.cboInsNameMCXSXEQ.Text.Equals("FUTIDX"))
                                {
                                    if (!(cbomcxsxeqsymbolname.Visible))
                                        cbomcxsxeqsymbolname.Visible = true;
                                    cbomcxsxeqsymbolname.Text = strShortName;
                                }
                                else if (this.cboInsNameMCXSXEQ.Text.Equals("FUTINT"))
                                {
                                    if (!(cbomcxsxeqsymbolname.Visible))
                                        cbomcxsxeqsymbolname.Visible = true;
                                    cbomcxsxeqsymbolname.Text = strShortName;
                                }
                                else if (this.cboInsNameMCXSXEQ.Text.Equals("FUTSTK"))
                                {
                                    if (!(cbomcxsxeqsymbolname.Visible))
                                        cbomcxsxeqsymbolname.Visible = true;
                                    cbomcxsxeqsymbolname.Text = strShortName;
                                }
                                else if (this.cboInsNameMCXSXEQ.Text.Equals("SPREAD"))
                                {
                                    if (!(cbomcxsxeqsymbolname.Visible))
                                        cbomcxsxeqsymbolname.Visible = true;
                                    cbomcxsxeqsymbolname.Text = strShortName;
                                }
                                break;

                            // MCXSX options: expiries are fetched on every call and old items are
                            // cleared unless the expiry or strike combo is the trigger; the first
                            // expiry is then selected as a default.
                            case "O":
                                string strShortName3 = this._lookupObject.GetFieldValue("ShortName").ToString();
                                string strExpDate = this._lookupObject.GetFieldValue("ExpiryDate").ToString();
                                arrList = FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, strShortName3, null, 0 - 1);
                                if (_controlName != null && !_controlName.Equals("CbomcxsxfoEDate") && !_controlName.Equals("CbomcsxfoStricP"))
                                {
                                    if (this.CbomcxsxfoEDate != null && this.CbomcxsxfoEDate.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                                    {
                                        this.CbomcxsxfoEDate.Items.Clear();
                                    }
                                }
                                if (arrList != null)
                                {
                                    foreach (string strODate in arrList)
                                    {
                                        string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strODate, "ddMMMyyyy", false);
                                        if (!this.CbomcxsxfoEDate.Items.Contains(strExpDateinCombo))
                                        {
                                            this.CbomcxsxfoEDate.Items.Add(strExpDateinCombo);
                                        }
                                        if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                        {
                                            _dateCollection.Add(strExpDateinCombo, strODate);
                                        }
                                    }
                                }
                                else
                                {
                                    _dateCollection.Clear();
                                    this.CbomcxsxfoEDate.Items.Clear();
                                }
                                if (this.CbomcxsxfoEDate.Items.Count > 0)
                                {
                                    this.CbomcxsxfoEDate.SelectedIndex = 0;
                                }
                                // Strikes are rebuilt for the record's raw expiry unless
                                // CbomcsxfoStricP is the trigger; the list is emptied before
                                // refilling.
                                if (_controlName != null && !_controlName.Equals("CbomcsxfoStricP") && this.CbomcsxfoStricP != null)
                                {
                                    arrList = FetchMultipleValues("StrikePrice", this.cboInsTyp.Text, strShortName3, strExpDate, 0 - 1);
                                    this.CbomcsxfoStricP.Items.Clear();
                                    if (arrList != null)
                                    {
                                        double dblStrikePrice = 0;

                                        foreach (string strStrikePrice in arrList)
                                        {
                                            if (_controlName != null && !_controlName.Equals("CbomcsxfoStricP") && !this.CbomcsxfoStricP.Items.Contains(strStrikePrice))
                                            {
                                                if (IsNumber(strStrikePrice, out dblStrikePrice))
                                                {
                                                    this.CbomcsxfoStricP.Items.Add(dblStrikePrice.ToString("0.00"));
                                                }
                                            }
                                        }
                                    }
                                    else if (this.CbomcsxfoStricP.Items.Count > 0)
                                    {
                                        this.CbomcsxfoStricP.Items.Clear();
                                    }
                                }
                                // Reselects the record's expiry unless the expiry or strike combo
                                // is the trigger; the next statement writes the same text into the
                                // combo regardless of the trigger.
                                if (_controlName != null && !_controlName.Equals("CbomcxsxfoEDate") && CbomcxsxfoEDate.Items.Count > 0
                                    && !_controlName.Equals("CbomcsxfoStricP"))
                                {
                                    CbomcxsxfoEDate.SelectedIndex = (CbomcxsxfoEDate.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }
                                this.CbomcxsxfoEDate.Text = (EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false));
                                cboMarketTyp.Text = this._lookupObject.GetFieldValue("MarketType").ToString();
                                // As in the equity path, isInsName is true only while the
                                // instrument name is assigned.
                                isInsName = true;
                                this.cboInsNameMCXSXEQ.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                isInsName = false;
                                // OPTSTK and OPTIDX both fill the shared symbol combo; other names
                                // leave it as it was.
                                switch (this.cboInsNameMCXSXEQ.Text.ToString())
                                {
                                    case "OPTSTK":
                                        cbomcxsxeqsymbolname.Text = this._lookupObject.GetFieldValue("ShortName").ToString();

                                        break;

                                    case "OPTIDX":
                                        cbomcxsxeqsymbolname.Text = this._lookupObject.GetFieldValue("ShortName").ToString();
                                        break;
                                }
                                double dblStrkPrice = 0;
                                // Matches the record's strike as "0.00" text unless the strike
                                // combo is the trigger.
                                if (_controlName != null && !_controlName.Equals("CbomcsxfoStricP"))
                                {
                                    if (this.CbomcsxfoStricP.Items.Count > 0 && IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                    {
                                        this.CbomcsxfoStricP.SelectedIndex = (this.CbomcsxfoStricP.Items.IndexOf(dblStrkPrice.ToString("0.00")));
                                    }
                                }
                                // The option-type list is cleared and re-queried on every call in
                                // this path with no trigger test, so a choice made in
                                // CboMcxsxfoOptionT is replaced by the record's option type.
                                if (this.CboMcxsxfoOptionT.Items.Count > 0)
                                {
                                    this.CboMcxsxfoOptionT.Items.Clear();
                                    this.CboMcxsxfoOptionT.Text = string.Empty;
                                }
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    // With a strike selected, MCXSXFOScripMaster is filtered on
                                    // it; with the box empty every option type for the symbol,
                                    // expiry and instrument name is listed.
                                    if (!string.IsNullOrEmpty(this.CbomcsxfoStricP.Text.ToString()))
                                    {
                                        arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                              "MCXSXFOScripMaster",
                                                              "WHERE ShortName='" + ToSqlText(strShortName3) + "' AND ExpiryDate='" +
                                                              System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                              "' AND StrikePrice=" + ToSqlNumber(this.CbomcsxfoStricP.Text) + " AND InstrumentName = '" + ToSqlText(this.cboInsNameMCXSXEQ.Text) + "' " +
                                                              "ORDER BY OptionType ASC");
                                    }
                                    else
                                    {
                                        arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                             "MCXSXFOScripMaster",
                                                             "WHERE Shortname='" + ToSqlText(strShortName3) + "' AND ExpiryDate='" +
                                                             System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                             "' AND InstrumentName = '" + ToSqlText(this.cboInsNameMCXSXEQ.Text) + "' " +
                                                             "ORDER BY OptionType ASC");
                                    }
                                    if (arrList != null)
                                    {
                                        foreach (string strOptionType in arrList)
                                        {
                                            this.CboMcxsxfoOptionT.Items.Add(strOptionType);
                                        }
                                    }
                                }
                                // The record's option type is written into the text directly,
                                // whether or not the query returned it.
                                this.CboMcxsxfoOptionT.Text = this._lookupObject.GetFieldValue("OptionType").ToString();
                                break;
                        }
                        break;

                    // MCX splits on the current instrument-name combo text: OPTFUT, OPTCOM and
                    // OPTIDX in any case take the option path, and anything else, an empty box
                    // included, takes the futures, spread and commodity path.
                    case "MCX":
                        string strName1 = this._lookupObject.GetFieldValue("SHORTNAME").ToString();
                        string strExpDateMCX = this._lookupObject.GetFieldValue("ExpiryDate").ToString();
                        if ((cboInsNameMCX.Text.ToUpper().Equals("OPTFUT") || cboInsNameMCX.Text.ToUpper().Equals("OPTCOM")
                            || cboInsNameMCX.Text.ToUpper().Equals("OPTIDX")))
                        {
                            // Sorted is off so the option expiries keep their insertion order
                            // rather than a day-first text order.
                            cboMCXOptionExpiryDate.Sorted = false;
                            if (string.IsNullOrEmpty(cboInsNameMCX.Text) && !string.IsNullOrEmpty(this._lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                            {
                                this.cboInsNameMCX.Text = this._lookupObject.GetFieldValue("INSTRUMENTNAME").ToString();
                            }
                            // As in NCDEX, the instrument-name combo text is the type argument of
                            // the expiry fetch.
                            arrList = FetchMultipleValues("ExpiryDate", this.cboInsNameMCX.Text, strName1, null, 0 - 1);
                            // Old items are cleared only when the MCX option expiry combo is not
                            // the trigger and both it and _dateCollection hold entries.
                            if (_controlName != null && !_controlName.Equals("cboMCXOptionExpiryDate") && this.cboMCXOptionExpiryDate != null
                                && this.cboMCXOptionExpiryDate.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                            {
                                this.cboMCXOptionExpiryDate.Items.Clear();
                            }
                            if (arrList != null)
                            {
                                foreach (string strExpDate in arrList)
                                {
                                    string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strExpDate, "ddMMMyyyy", false);
                                    if (!this.cboMCXOptionExpiryDate.Items.Contains(strExpDateinCombo))
                                    {
                                        this.cboMCXOptionExpiryDate.Items.Add(strExpDateinCombo);
                                    }
                                    if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                    {
                                        _dateCollection.Add(strExpDateinCombo, strExpDate);
                                    }
                                }
                            }
                            else
                            {
                                this.cboMCXOptionExpiryDate.Items.Clear();
                                _dateCollection.Clear();
                            }
                            // Selects the record's expiry whenever _controlName is set and the
                            // list has entries. For a COM-series record whose expiry matched
                            // nothing, the empty string is then assigned as the selected item.
                            if (_controlName != null && cboMCXOptionExpiryDate != null
                            && cboMCXOptionExpiryDate.Items.Count > 0)
                            {
                                this.cboMCXOptionExpiryDate.SelectedIndex = (this.cboMCXOptionExpiryDate.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));

                                if (cboMCXOptionExpiryDate.SelectedIndex == -1 && this._lookupObject.GetFieldValue("SERIES").ToString().Equals("COM"))
                                    cboMCXOptionExpiryDate.SelectedItem = "";
                            }

                            // The symbol combo is first chosen from the instrument name in the
                            // box; after the record's instrument name is written further down, the
                            // same choice is made again from that name.
                            if (this.cboInsNameMCX.Text.Equals("OPTFUT"))
                            {
                                cboMCXOptionSymbol.Text = strName1;
                            }
                            else if (this.cboInsNameMCX.Text.Equals("OPTCOM"))
                            {
                                cboMCXOPTCOMSymbol.Text = strName1;
                            }
                            else if (this.cboInsNameMCX.Text.Equals("OPTIDX"))
                            {
                                cboMCXOPINDSymbol.Text = strName1;
                            }

                            // MCX option strikes are rebuilt unless the MCX strike combo is the
                            // trigger; the null test here is on cboStrikePrice.
                            if (_controlName != null && !_controlName.Equals("cboMCXOptionStrikePrice")
                                && cboStrikePrice != null)
                            {
                                // Strikes come from the raw expiry read at the top of the MCX
                                // case.
                                arrList = FetchMultipleValues("StrikePrice", this.cboInsNameMCX.Text, strName1, strExpDateMCX, 0 - 1);
                                this.cboMCXOptionStrikePrice.Items.Clear();
                                if (arrList != null)
                                {
                                    double dblStrikePrice = 0;

                                    foreach (string strStrikePrice in arrList)
                                    {
                                        if (_controlName != null && !_controlName.Equals("cboMCXOptionStrikePrice") && !this.cboMCXOptionStrikePrice.Items.Contains(strStrikePrice))
                                        {
                                            if (IsNumber(strStrikePrice, out dblStrikePrice))
                                            {
                                                this.cboMCXOptionStrikePrice.Items.Add(dblStrikePrice.ToString("0.00"));
                                            }
                                        }
                                    }
                                }
                                else if (cboMCXOptionStrikePrice.Items.Count > 0)
                                {
                                    cboMCXOptionStrikePrice.Items.Clear();
                                }
                            }
                            // Second expiry selection, skipped when the expiry or strike combo is
                            // the trigger.
                            if (_controlName != null && !_controlName.Equals("cboMCXOptionExpiryDate") && this.cboMCXOptionExpiryDate.Items.Count > 0
                              && !_controlName.Equals("cboMCXOptionStrikePrice"))
                            {
                                this.cboMCXOptionExpiryDate.SelectedIndex = (this.cboMCXOptionExpiryDate.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                            }
                            // Option type and instrument name come from the record; the switch
                            // then writes the ShortName into the symbol combo for that name and
                            // leaves the symbols for any other name unchanged.
                            cboMCXOptionType.Text = this._lookupObject.GetFieldValue("OptionType").ToString();
                            this.cboInsNameMCX.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();

                            switch (this.cboInsNameMCX.Text.ToString())
                            {
                                case "OPTFUT":
                                    cboMCXOptionSymbol.Text = this._lookupObject.GetFieldValue("ShortName").ToString();

                                    break;

                                case "OPTCOM":
                                    cboMCXOPTCOMSymbol.Text = this._lookupObject.GetFieldValue("ShortName").ToString();
                                    break;
                                case "OPTIDX": cboMCXOPINDSymbol.Text = this._lookupObject.GetFieldValue("ShortName").ToString();
                                    break;
                            }
                            double dblStrkPrice = 0;
                            // Selects the record's strike by its "0.00" text, -1 when absent;
                            // skipped for a strike-combo trigger.
                            if (_controlName != null && !_controlName.Equals("cboMCXOptionStrikePrice"))
                            {
                                if (this.cboMCXOptionStrikePrice.Items.Count > 0 && IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                {
                                    this.cboMCXOptionStrikePrice.SelectedIndex = (this.cboMCXOptionStrikePrice.Items.IndexOf(dblStrkPrice.ToString("0.00")));
                                }
                            }
                            // && before || makes this run whenever the MCX option-type combo is
                            // empty, or when it is not the trigger and cboTyp exists.
                            if (_controlName != null && !_controlName.Equals("cboMCXOptionType") && this.cboTyp != null
                                || this.cboMCXOptionType.Items.Count == 0)
                            {
                                if (cboMCXOptionType.Items.Count > 0)
                                {
                                    cboMCXOptionType.Items.Clear();
                                    cboMCXOptionType.Text = string.Empty;
                                }
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    // Two query forms against MCXScripMaster: with strike text the
                                    // StrikePrice term is added, so "250.00" gives
                                    // StrikePrice=250; without it every option type for the
                                    // symbol, expiry and instrument name is listed.
                                    if (!string.IsNullOrEmpty(cboMCXOptionStrikePrice.Text.ToString()))
                                    {
                                        arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                           "MCXScripMaster",
                                                           "WHERE ShortName='" + ToSqlText(strName1) + "' AND ExpiryDate='" +
                                                           System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                           "' AND StrikePrice=" + ToSqlNumber(cboMCXOptionStrikePrice.Text) + " AND InstrumentName = '" + ToSqlText(cboInsNameMCX.Text) + "' " +
                                                           "ORDER BY OptionType ASC");
                                    }
                                    else
                                    {
                                        arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                           "MCXScripMaster",
                                                           "WHERE Shortname='" + ToSqlText(strName1) + "' AND ExpiryDate='" +
                                                           System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                           "' AND InstrumentName = '" + ToSqlText(cboInsNameMCX.Text) + "' " +
                                                           "ORDER BY OptionType ASC");
                                    }
                                    if (arrList != null)
                                    {
                                        foreach (string strOptionType in arrList)
                                        {
                                            cboMCXOptionType.Items.Add(strOptionType);
                                        }
                                    }
                                }
                            }
                            // The record's OPTIONTYPE is applied when listed; otherwise the first
                            // entry is selected.
                            if (cboMCXOptionType.Items.Contains(this._lookupObject.GetFieldValue("OPTIONTYPE").ToString()))
                            {
                                cboMCXOptionType.Text = this._lookupObject.GetFieldValue("OPTIONTYPE").ToString();
                            }
                            else
                            {
                                cboMCXOptionType.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            // Futures, spread and commodity: Sorted is off so the expiries keep
                            // their insertion order.
                            cboExpDateMCX.Sorted = false;
                            // The record's INSTRUMENTNAME replaces the combo text when it is not
                            // empty; that text then drives both the expiry fetch and the symbol
                            // choice below.
                            if (!string.IsNullOrEmpty(this._lookupObject.GetFieldValue("INSTRUMENTNAME").ToString()))
                            {
                                this.cboInsNameMCX.Text = this._lookupObject.GetFieldValue("INSTRUMENTNAME").ToString();
                            }
                            arrList = FetchMultipleValues("ExpiryDate", this.cboInsNameMCX.Text, strName1, null, 0 - 1);
                            // Old items are cleared only when the MCX expiry combo is not the
                            // trigger and both it and _dateCollection hold entries.
                            if (_controlName != null && !_controlName.Equals("cboExpDateMCX") && this.cboExpDateMCX != null
                                && this.cboExpDateMCX.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                            {
                                this.cboExpDateMCX.Items.Clear();
                            }
                            if (arrList != null)
                            {
                                foreach (string strExpDate in arrList)
                                {
                                    string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strExpDate, "ddMMMyyyy", false);
                                    if (!this.cboExpDateMCX.Items.Contains(strExpDateinCombo))
                                    {
                                        this.cboExpDateMCX.Items.Add(strExpDateinCombo);
                                    }
                                    if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                    {
                                        _dateCollection.Add(strExpDateinCombo, strExpDate);
                                    }
                                }
                            }
                            else
                            {
                                this.cboExpDateMCX.Items.Clear();
                                _dateCollection.Clear();
                            }
                            // No trigger exclusion here: the record's expiry is selected whenever
                            // the list has entries, with the COM-series empty-item assignment when
                            // nothing matched.
                            if (_controlName != null && cboExpDateMCX != null
                             && cboExpDateMCX.Items.Count > 0)
                            {
                                this.cboExpDateMCX.SelectedIndex = (this.cboExpDateMCX.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));

                                if (cboExpDateMCX.SelectedIndex == -1 && this._lookupObject.GetFieldValue("SERIES").ToString().Equals("COM"))
                                    cboExpDateMCX.SelectedItem = "";
                            }

                            // The first letter picks the symbol combo: F names go to FUTCOM or
                            // FUTIDX (other F names write nothing), S names to the spread combo,
                            // and any other name to the commodity combo. FUTCOM fills
                            // cboSecSymbolMCX_FUTCOM and COM fills cboSecSymbolMCX_COM.
                            if (this.cboInsNameMCX.Text.ToUpper().StartsWith("F"))
                            {
                                if (this.cboInsNameMCX.Text.Equals("FUTCOM"))
                                {
                                    this.cboSecSymbolMCX_FUTCOM.Text = strName1;
                                }
                                else if (this.cboInsNameMCX.Text.Equals("FUTIDX"))
                                {
                                    this.cboSymbolMCX_FUTIDX.Text = strName1;
                                }
                            }
                            else if (this.cboInsNameMCX.Text.ToUpper().StartsWith("S"))
                            {
                                this.cboSecSymbolMCX_SPREAD.Text = strName1;
                            }
                            else
                            {
                                this.cboSecSymbolMCX_COM.Text = strName1;
                            }
                            // For instrument name COM the expiry list filled and selected above is
                            // emptied again; _dateCollection keeps the entries added for it.
                            if (this.cboInsNameMCX.Text.Equals("COM"))
                            {
                                cboExpDateMCX.Items.Clear();
                            }
                        }
                        break;
                    // COMNSE reads the INSTRUMENTTYPE field and filters on an InstrumentType
                    // column, where the other exchanges use InstrumentName.
                    case "COMNSE":
                        string strNameC = this._lookupObject.GetFieldValue("SHORTNAME").ToString();
                        string strExpDateCOMNSE = this._lookupObject.GetFieldValue("ExpiryDate").ToString();
                        // The option path runs only when the combo text equals OPTION ignoring
                        // case.
                        if ((cboInsNameCOMNSE.Text.ToUpper().Equals("OPTION")))
                        {

                            cboCOMNSEOptionExpiryDate.Sorted = false;
                            if (string.IsNullOrEmpty(cboInsNameCOMNSE.Text) && !string.IsNullOrEmpty(this._lookupObject.GetFieldValue("INSTRUMENTTYPE").ToString()))
                            {
                                this.cboInsNameCOMNSE.Text = this._lookupObject.GetFieldValue("INSTRUMENTTYPE").ToString().Substring(0, this._lookupObject.GetFieldValue("INSTRUMENTTYPE").ToString().Length - 1);
                            }
                            // Expiries are fetched for the instrument-name combo text and the
                            // record's SHORTNAME on every call.
                            arrList = FetchMultipleValues("ExpiryDate", this.cboInsNameCOMNSE.Text, strNameC, null, 0 - 1);
                            // Old items are cleared only when the COMNSE option expiry combo is
                            // not the trigger and both it and _dateCollection hold entries.
                            if (_controlName != null && !_controlName.Equals("cboCOMNSEOptionExpiryDate") && this.cboCOMNSEOptionExpiryDate != null
                                && this.cboCOMNSEOptionExpiryDate.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                            {
                                this.cboCOMNSEOptionExpiryDate.Items.Clear();
                            }
                            if (arrList != null)
                            {
                                foreach (string strExpDate in arrList)
                                {
                                    string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strExpDate, "ddMMMyyyy", false);
                                    if (!this.cboCOMNSEOptionExpiryDate.Items.Contains(strExpDateinCombo))
                                    {
                                        this.cboCOMNSEOptionExpiryDate.Items.Add(strExpDateinCombo);
                                    }
                                    if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                    {
                                        _dateCollection.Add(strExpDateinCombo, strExpDate);
                                    }
                                }
                            }
                            else
                            {
                                this.cboCOMNSEOptionExpiryDate.Items.Clear();
                                _dateCollection.Clear();
                            }
                            // The record's expiry is selected whenever the list has entries,
                            // followed by the COM-series empty-item assignment when nothing
                            // matched.
                            if (_controlName != null && cboCOMNSEOptionExpiryDate != null
                            && cboCOMNSEOptionExpiryDate.Items.Count > 0)
                            {
                                this.cboCOMNSEOptionExpiryDate.SelectedIndex = (this.cboCOMNSEOptionExpiryDate.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                if (cboCOMNSEOptionExpiryDate.SelectedIndex == -1 && this._lookupObject.GetFieldValue("SERIES").ToString().Equals("COM"))
                                    cboCOMNSEOptionExpiryDate.SelectedItem = "";
                            }

                            cboCOMNSEOptionSymbol.Text = strNameC;

                            // COMNSE strikes are rebuilt unless cboCOMNSE_StrikePrice is the
                            // trigger; the null test here is on cboStrikePrice.
                            if (_controlName != null && !_controlName.Equals("cboCOMNSE_StrikePrice")
                                && cboStrikePrice != null)
                            {
                                // Strikes are fetched for the raw expiry read at the top of the
                                // COMNSE case.
                                arrList = FetchMultipleValues("StrikePrice", this.cboInsNameCOMNSE.Text, strNameC, strExpDateCOMNSE, 0 - 1);
                                this.cboCOMNSE_StrikePrice.Items.Clear();
                                if (arrList != null)
                                {
                                    double dblStrikePrice = 0;

                                    foreach (string strStrikePrice in arrList)
                                    {
                                        if (_controlName != null && !_controlName.Equals("cboCOMNSE_StrikePrice") && !this.cboCOMNSE_StrikePrice.Items.Contains(strStrikePrice))
                                        {
                                            if (IsNumber(strStrikePrice, out dblStrikePrice))
                                            {
                                                this.cboCOMNSE_StrikePrice.Items.Add(dblStrikePrice.ToString("0.00"));
                                            }
                                        }
                                    }
                                }
                                else if (cboCOMNSE_StrikePrice.Items.Count > 0)
                                {
                                    cboCOMNSE_StrikePrice.Items.Clear();
                                }
                            }
                            // Second expiry selection, skipped when the expiry or strike combo is
                            // the trigger.
                            if (_controlName != null && !_controlName.Equals("cboCOMNSEOptionExpiryDate") && this.cboCOMNSEOptionExpiryDate.Items.Count > 0
                              && !_controlName.Equals("cboCOMNSE_StrikePrice"))
                            {
                                this.cboCOMNSEOptionExpiryDate.SelectedIndex = (this.cboCOMNSEOptionExpiryDate.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                            }
                            cboCOMNSEOptionType.Text = this._lookupObject.GetFieldValue("OptionType").ToString();

                            // The combo receives the record's InstrumentType minus its last
                            // character, so a six-character value keeps its first five; this is
                            // the text the option-type query below embeds.
                            this.cboInsNameCOMNSE.Text = this._lookupObject.GetFieldValue("InstrumentType").ToString().Substring(0, this._lookupObject.GetFieldValue("InstrumentType").ToString().Length - 1);

                            cboCOMNSEOptionSymbol.Text = this._lookupObject.GetFieldValue("ShortName").ToString();

                            double dblStrkPrice = 0;
                            // Selects the record's strike by its "0.00" text, -1 when absent.
                            if (_controlName != null && !_controlName.Equals("cboCOMNSE_StrikePrice"))
                            {
                                if (this.cboCOMNSE_StrikePrice.Items.Count > 0 && IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                {
                                    this.cboCOMNSE_StrikePrice.SelectedIndex = (this.cboCOMNSE_StrikePrice.Items.IndexOf(dblStrkPrice.ToString("0.00")));
                                }
                            }
                            // && before || makes this run whenever the COMNSE option-type combo is
                            // empty, or when it is not the trigger and cboTyp exists.
                            if (_controlName != null && !_controlName.Equals("cboCOMNSEOptionType") && this.cboTyp != null
                                || this.cboCOMNSEOptionType.Items.Count == 0)
                            {
                                if (cboCOMNSEOptionType.Items.Count > 0)
                                {
                                    cboCOMNSEOptionType.Items.Clear();
                                    cboCOMNSEOptionType.Text = string.Empty;
                                }
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    // COMNSEScripMaster is filtered on InstrumentType using the
                                    // trimmed combo text; the strike term is included only when
                                    // the strike box has text.
                                    if (!string.IsNullOrEmpty(cboCOMNSE_StrikePrice.Text.ToString()))
                                    {
                                        arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                           "COMNSEScripMaster",
                                                           "WHERE ShortName='" + ToSqlText(strNameC) + "' AND ExpiryDate='" +
                                                           System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                           "' AND StrikePrice=" + ToSqlNumber(cboCOMNSE_StrikePrice.Text) + " AND InstrumentType = '" + ToSqlText(cboInsNameCOMNSE.Text) + "' " +
                                                           "ORDER BY OptionType ASC");
                                    }
                                    else
                                    {
                                        arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                           "COMNSEScripMaster",
                                                           "WHERE Shortname='" + ToSqlText(strNameC) + "' AND ExpiryDate='" +
                                                           System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                           "' AND InstrumentType = '" + ToSqlText(cboInsNameCOMNSE.Text) + "' " +
                                                           "ORDER BY OptionType ASC");
                                    }
                                    if (arrList != null)
                                    {
                                        foreach (string strOptionType in arrList)
                                        {
                                            cboCOMNSEOptionType.Items.Add(strOptionType);
                                        }
                                    }
                                }
                            }
                            // The record's OPTIONTYPE is applied when listed; otherwise the first
                            // entry is selected.
                            if (cboCOMNSEOptionType.Items.Contains(this._lookupObject.GetFieldValue("OPTIONTYPE").ToString()))
                            {
                                cboCOMNSEOptionType.Text = this._lookupObject.GetFieldValue("OPTIONTYPE").ToString();
                            }
                            else
                            {
                                cboCOMNSEOptionType.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            // Non-option COMNSE instruments: Sorted is off so the expiries keep
                            // their insertion order.
                            cboExpDateCOMNSE.Sorted = false;
                            if (!string.IsNullOrEmpty(this._lookupObject.GetFieldValue("INSTRUMENTTYPE").ToString()))
                            {
                                // INSTRUMENTTYPE values starting with FU in any case lose their
                                // last character before going into the combo; others are written
                                // whole. An empty value leaves the combo text as it was.
                                if (!this._lookupObject.GetFieldValue("INSTRUMENTTYPE").ToString().ToUpper().StartsWith("FU"))
                                    this.cboInsNameCOMNSE.Text = this._lookupObject.GetFieldValue("INSTRUMENTTYPE").ToString();
                                else
                                    this.cboInsNameCOMNSE.Text = this._lookupObject.GetFieldValue("INSTRUMENTTYPE").ToString().Substring(0, this._lookupObject.GetFieldValue("INSTRUMENTTYPE").ToString().Length - 1);
                            }
                            // The resulting combo text is the type argument of the expiry fetch.
                            arrList = FetchMultipleValues("ExpiryDate", this.cboInsNameCOMNSE.Text, strNameC, null, 0 - 1);
                            if (_controlName != null && !_controlName.Equals("cboExpDateCOMNSE") && this.cboExpDateCOMNSE != null
                                && this.cboExpDateCOMNSE.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                            {
                                this.cboExpDateCOMNSE.Items.Clear();
                            }
                            if (arrList != null)
                            {
                                foreach (string strExpDate in arrList)
                                {
                                    string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strExpDate, "ddMMMyyyy", false);
                                    if (!this.cboExpDateCOMNSE.Items.Contains(strExpDateinCombo))
                                    {
                                        this.cboExpDateCOMNSE.Items.Add(strExpDateinCombo);
                                    }
                                    if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                    {
                                        _dateCollection.Add(strExpDateinCombo, strExpDate);
                                    }
                                }
                            }
                            else
                            {
                                this.cboExpDateCOMNSE.Items.Clear();
                                _dateCollection.Clear();
                            }
                            // The record's expiry is selected whenever the list has entries, with
                            // the COM-series empty-item assignment when nothing matched.
                            if (_controlName != null && cboExpDateCOMNSE != null
                             && cboExpDateCOMNSE.Items.Count > 0)
                            {
                                this.cboExpDateCOMNSE.SelectedIndex = (this.cboExpDateCOMNSE.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                if (cboExpDateCOMNSE.SelectedIndex == -1 && this._lookupObject.GetFieldValue("SERIES").ToString().Equals("COM"))
                                    cboExpDateCOMNSE.SelectedItem = "";
                            }

                            // Only names starting with F get a symbol, always in the FUTCOM symbol
                            // combo.
                            if (this.cboInsNameCOMNSE.Text.ToUpper().StartsWith("F"))
                            {
                                this.cboSymbolCOMNSE_FUTCOM.Text = strNameC;
                            }
                        }
                        break;

                    case "ANY":
                        // ANY selects the record's common, BSE and NSE codes in their combos by
                        // exact text; a code missing from a combo's items gives index -1 and
                        // clears that selection. The ISIN is shown as label text.
                        cboCommonCode_ANY.SelectedIndex = cboCommonCode_ANY.Items.IndexOf(this._lookupObject.GetFieldValue("COMMONCODE").ToString());
                        cboBSECode_ANY.SelectedIndex = cboBSECode_ANY.Items.IndexOf(this._lookupObject.GetFieldValue("BSECODE").ToString());
                        cboNSECode_ANY.SelectedIndex = cboNSECode_ANY.Items.IndexOf(this._lookupObject.GetFieldValue("NSECODE").ToString());
                        lblISINCode_ANY.Text = this._lookupObject.GetFieldValue("ISIN_No").ToString();
                        break;

                    case "MCXSX":
                        // MCXSX switches on the instrument-type combo: F, S and O each bind their
                        // own inputs, and other text binds nothing.
                        switch (this.cboInsTyp.Text)
                        {
                            case "F":
                                string strShortName = this._lookupObject.GetFieldValue("ShortName").ToString();
                                // Futures expiries are rebuilt only when cboExpDateMCXSX_F is not
                                // the trigger, with the first entry as a default selection.
                                if (_controlName != null && !_controlName.Equals("cboExpDateMCXSX_F"))
                                {
                                    arrList = FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, strShortName, null, 0 - 1);
                                    if (this.cboExpDateMCXSX_F != null && this.cboExpDateMCXSX_F.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                                    {
                                        this.cboExpDateMCXSX_F.Items.Clear();
                                    }
                                    if (arrList != null)
                                    {
                                        foreach (string strFDate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                            if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                            {
                                                _dateCollection.Add(strExpDateinCombo, strFDate);
                                            }
                                            if (!this.cboExpDateMCXSX_F.Items.Contains(strExpDateinCombo))
                                            {
                                                this.cboExpDateMCXSX_F.Items.Add(strExpDateinCombo);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateMCXSX_F.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    if (this.cboExpDateMCXSX_F.Items.Count > 0)
                                    {
                                        this.cboExpDateMCXSX_F.SelectedIndex = 0;
                                    }
                                }
                                // Reselects the record's expiry unless the expiry combo is the
                                // trigger; -1 when it is not listed.
                                if (_controlName != null && !_controlName.Equals("cboExpDateMCXSX_F") && this.cboExpDateMCXSX_F.Items.Count > 0)
                                {
                                    this.cboExpDateMCXSX_F.SelectedIndex = (this.cboExpDateMCXSX_F.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }
                                this.cboInsNameMCXSX_F.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                // FUTCUR and FUTIRF each fill their own symbol combo and hide the
                                // other one; other names write no symbol.
                                if (this.cboInsNameMCXSX_F.Text.Equals("FUTCUR"))
                                {
                                    this.cboSecSymbolMCXSX_F_FUTCUR.Text = strShortName;
                                    this.cboSecSymbolMCXSX_F_FUTIRF.Visible = false;
                                }
                                else if (this.cboInsNameMCXSX_F.Text.Equals("FUTIRF"))
                                {
                                    this.cboSecSymbolMCXSX_F_FUTIRF.Text = strShortName;
                                    this.cboSecSymbolMCXSX_F_FUTCUR.Visible = false;
                                }
                                break;

                            case "S":
                                // Type S binds no lists: the instrument name, the CUR symbol when
                                // the name is CUR, and the market type.
                                string strShortName1 = this._lookupObject.GetFieldValue("ShortName").ToString();
                                this.cboInsNameMCXSX_S.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                if (this.cboInsNameMCXSX_S.Text.Equals("CUR"))
                                {
                                    this.cboSecSymbolMCXSX_S_CUR.Text = strShortName1;
                                }
                                cboMarketTyp.Text = this._lookupObject.GetFieldValue("MarketType").ToString();
                                break;

                            case "O":
                                // MCXSX options: expiries are fetched on every call and old items
                                // are cleared unless the expiry or strike combo is the trigger.
                                string strShortName2 = this._lookupObject.GetFieldValue("ShortName").ToString();
                                string strExpDate = this._lookupObject.GetFieldValue("ExpiryDate").ToString();
                                arrList = FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, strShortName2, null, 0 - 1);
                                if (_controlName != null && !_controlName.Equals("cboExpDateMCXSX_O") && !_controlName.Equals("cboMCXSX_StrikePrice"))
                                {
                                    if (this.cboExpDateMCXSX_O != null && this.cboExpDateMCXSX_O.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                                    {
                                        this.cboExpDateMCXSX_O.Items.Clear();
                                    }
                                }
                                if (arrList != null)
                                {
                                    foreach (string strODate in arrList)
                                    {
                                        string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strODate, "ddMMMyyyy", false);
                                        if (!this.cboExpDateMCXSX_O.Items.Contains(strExpDateinCombo))
                                        {
                                            this.cboExpDateMCXSX_O.Items.Add(strExpDateinCombo);
                                        }
                                        if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                        {
                                            _dateCollection.Add(strExpDateinCombo, strODate);
                                        }
                                    }
                                }
                                else
                                {
                                    _dateCollection.Clear();
                                    this.cboExpDateMCXSX_O.Items.Clear();
                                }
                                // The strike combo is emptied before the fetch unless it is the
                                // trigger.
                                if (_controlName != null && !_controlName.Equals("cboMCXSX_StrikePrice")
                                    && this.cboMCXSX_StrikePrice != null)
                                {
                                    this.cboMCXSX_StrikePrice.Items.Clear();
                                    arrList = FetchMultipleValues("StrikePrice", this.cboInsTyp.Text, strShortName2, strExpDate, 0 - 1);
                                    if (arrList != null)
                                    {
                                        double dblStrikePrice = 0;

                                        foreach (string strStrikePrice in arrList)
                                        {
                                            if (_controlName != null && !_controlName.Equals("cboMCXSX_StrikePrice") && !this.cboMCXSX_StrikePrice.Items.Contains(strStrikePrice))
                                            {
                                                if (IsNumber(strStrikePrice, out dblStrikePrice))
                                                {
                                                    // MCXSX strikes use four decimals, so 74.25 is
                                                    // listed as "74.2500"; the selection below uses the
                                                    // same pattern so the texts match.
                                                    this.cboMCXSX_StrikePrice.Items.Add(dblStrikePrice.ToString("0.0000"));
                                                }
                                            }
                                        }
                                    }
                                    else if (this.cboMCXSX_StrikePrice.Items.Count > 0)
                                    {
                                        this.cboMCXSX_StrikePrice.Items.Clear();
                                    }
                                }
                                // Reselects the record's expiry unless the expiry or strike combo
                                // is the trigger.
                                if (_controlName != null && !_controlName.Equals("cboExpDateMCXSX_O") && this.cboExpDateMCXSX_O.Items.Count > 0
                                    && !_controlName.Equals("cboMCXSX_StrikePrice"))
                                {
                                    this.cboExpDateMCXSX_O.SelectedIndex = (this.cboExpDateMCXSX_O.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }
                                cboInsNameMCXSX_O.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                double dblStrkPrice = 0;
                                if (_controlName != null && !_controlName.Equals("cboMCXSX_StrikePrice"))
                                {
                                    // Looks up the record's strike in "0.0000" form, -1 when
                                    // absent.
                                    if (this.cboMCXSX_StrikePrice.Items.Count > 0 && IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                    {
                                        this.cboMCXSX_StrikePrice.SelectedIndex = (this.cboMCXSX_StrikePrice.Items.IndexOf(dblStrkPrice.ToString("0.0000")));
                                    }
                                }
                                // The symbol combo is chosen from the instrument name after
                                // ToUpper: OPTCUR, OPTINT or OPTIRO; other names write no symbol.
                                if (this.cboInsNameMCXSX_O.Text.ToUpper().Equals("OPTCUR"))
                                {
                                    this.cboSecSymbolMCXSX_O_OPTCUR.Text = strShortName2;
                                }
                                else if (this.cboInsNameMCXSX_O.Text.ToUpper().Equals("OPTINT"))
                                {
                                    this.cboMCXSXSymbolOPTINT.Text = strShortName2;
                                }
                                else if (this.cboInsNameMCXSX_O.Text.ToUpper().Equals("OPTIRO"))
                                {
                                    this.cboMCXSXSymbolOPTIRO.Text = strShortName2;
                                }
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    // This query always includes the strike term; with an empty
                                    // strike box ToSqlNumber puts StrikePrice=NULL into the text.
                                    // With strike text "74.2500" the term reads StrikePrice=74.25.
                                    arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                          "MCXSXScripMaster",
                                                          "WHERE Shortname='" + ToSqlText(strShortName2) + "' AND ExpiryDate='" +
                                                          System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                          "' AND StrikePrice=" + ToSqlNumber(this.cboMCXSX_StrikePrice.Text) + " AND InstrumentName = '" + ToSqlText(this.cboInsNameMCXSX_O.Text) + "' " +
                                                          "ORDER BY OptionType ASC");
                                    if (arrList != null)
                                    {
                                        // The fetched list becomes the combo's DataSource,
                                        // replacing its items, and the text is blanked so the
                                        // record's option type is applied next. A null result
                                        // leaves the previous items in place.
                                        this.cboMCXSXTyp.DataSource = arrList;
                                        this.cboMCXSXTyp.Text = string.Empty;
                                    }
                                }
                                // The record's option type is applied when listed; otherwise the
                                // first entry is selected.
                                if (this.cboMCXSXTyp.Items.Contains(this._lookupObject.GetFieldValue("OptionType").ToString()))
                                {
                                    this.cboMCXSXTyp.Text = this._lookupObject.GetFieldValue("OptionType").ToString();
                                }
                                else
                                {
                                    this.cboMCXSXTyp.SelectedIndex = 0;
                                }
                                break;
                        }
                        break;

                    case "CDNSE":
                        // CDNSE switches on the instrument-type combo: F, S and O each bind their
                        // own inputs.
                        switch (this.cboInsTyp.Text)
                        {
                            case "F":
                                string strShortName = this._lookupObject.GetFieldValue("ShortName").ToString();
                                // Futures expiries are rebuilt only when cboExpDateCDNSE_F is not
                                // the trigger, with the first entry as a default selection.
                                if (_controlName != null && !_controlName.Equals("cboExpDateCDNSE_F"))
                                {
                                    arrList = FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, strShortName, null, 0 - 1);
                                    if (this.cboExpDateCDNSE_F != null && this.cboExpDateCDNSE_F.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                                    {
                                        this.cboExpDateCDNSE_F.Items.Clear();
                                    }
                                    if (arrList != null)
                                    {
                                        foreach (string strFDate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                            if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                            {
                                                _dateCollection.Add(strExpDateinCombo, strFDate);
                                            }
                                            if (!this.cboExpDateCDNSE_F.Items.Contains(strExpDateinCombo))
                                            {
                                                this.cboExpDateCDNSE_F.Items.Add(strExpDateinCombo);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateCDNSE_F.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    if (this.cboExpDateCDNSE_F.Items.Count > 0)
                                    {
                                        this.cboExpDateCDNSE_F.SelectedIndex = 0;
                                    }
                                }
                                // Reselects the record's expiry unless the expiry combo is the
                                // trigger.
                                if (_controlName != null && !_controlName.Equals("cboExpDateCDNSE_F") && this.cboExpDateCDNSE_F.Items.Count > 0)
                                {
                                    this.cboExpDateCDNSE_F.SelectedIndex = (this.cboExpDateCDNSE_F.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }
                                this.cboInsNameCDNSE_F.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                // Each futures name shows its symbol in one combo and hides the
                                // other four; FUTCUR uses the FUTSTK combo. None of these combos
                                // is made visible again in this path.
                                if (this.cboInsNameCDNSE_F.Text.Equals("FUTCUR"))
                                {
                                    this.cboSecSymbolCDNSE_F_FUTIRD.Visible = false;
                                    this.cboSecSymbolCDNSE_F_SPREAD.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTIRT.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTIRC.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTSTK.Text = strShortName;
                                }
                                else if (this.cboInsNameCDNSE_F.Text.Equals("FUTIRD"))
                                {
                                    this.cboSecSymbolCDNSE_F_FUTSTK.Visible = false;
                                    this.cboSecSymbolCDNSE_F_SPREAD.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTIRT.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTIRC.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTIRD.Text = strShortName;
                                }
                                else if (this.cboInsNameCDNSE_F.Text.Equals("FUTIRT"))
                                {
                                    this.cboSecSymbolCDNSE_F_FUTSTK.Visible = false;
                                    this.cboSecSymbolCDNSE_F_SPREAD.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTIRD.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTIRC.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTIRT.Text = strShortName;
                                }
                                else if (this.cboInsNameCDNSE_F.Text.Equals("SPREAD"))
                                {
                                    this.cboSecSymbolCDNSE_F_FUTSTK.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTIRD.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTIRT.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTIRC.Visible = false;
                                    this.cboSecSymbolCDNSE_F_SPREAD.Text = strShortName;
                                }
                                else if (this.cboInsNameCDNSE_F.Text.Equals("FUTIRC"))
                                {
                                    this.cboSecSymbolCDNSE_F_FUTSTK.Visible = false;
                                    this.cboSecSymbolCDNSE_F_SPREAD.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTIRD.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTIRT.Visible = false;
                                    this.cboSecSymbolCDNSE_F_FUTIRC.Text = strShortName;
                                }
                                cboMarketTyp.Text = this._lookupObject.GetFieldValue("MarketType").ToString();
                                break;

                            case "S":
                                // Type S keeps any instrument name already in the box and fills it
                                // from the record only when empty; UNDCUR and UNDIRC both put the
                                // ShortName into the USDCUR symbol combo.
                                string strShortName1 = this._lookupObject.GetFieldValue("ShortName").ToString();
                                if (string.IsNullOrEmpty(cboInsNameCDNSE_S.Text))
                                {
                                    this.cboInsNameCDNSE_S.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                }
                                if (this.cboInsNameCDNSE_S.Text.Equals("UNDCUR"))
                                {
                                    this.cboSecSymbolCDNSE_S_USDCUR.Text = strShortName1;
                                }
                                else if (this.cboInsNameCDNSE_S.Text.Equals("UNDIRC"))
                                {
                                    this.cboSecSymbolCDNSE_S_USDCUR.Text = strShortName1;
                                }
                                cboMarketTyp.Text = this._lookupObject.GetFieldValue("MarketType").ToString();
                                break;

                            case "O":
                                // CDNSE options: expiries are fetched on every call and old items
                                // are cleared unless the expiry or strike combo is the trigger.
                                string strShortName2 = this._lookupObject.GetFieldValue("ShortName").ToString();
                                string strExpDate = this._lookupObject.GetFieldValue("ExpiryDate").ToString();
                                arrList = FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, strShortName2, null, 0 - 1);
                                if (_controlName != null && !_controlName.Equals("cboExpDateCDNSE_O") && !_controlName.Equals("cboCDNSE_StrikePrice"))
                                {
                                    if (this.cboExpDateCDNSE_O != null && this.cboExpDateCDNSE_O.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                                    {
                                        this.cboExpDateCDNSE_O.Items.Clear();
                                    }
                                }
                                if (arrList != null)
                                {
                                    foreach (string strODate in arrList)
                                    {
                                        string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strODate, "ddMMMyyyy", false);
                                        if (!this.cboExpDateCDNSE_O.Items.Contains(strExpDateinCombo))
                                        {
                                            this.cboExpDateCDNSE_O.Items.Add(strExpDateinCombo);
                                        }
                                        if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                        {
                                            _dateCollection.Add(strExpDateinCombo, strODate);
                                        }
                                    }
                                }
                                else
                                {
                                    _dateCollection.Clear();
                                    this.cboExpDateCDNSE_O.Items.Clear();
                                }
                                // The strike combo is emptied and refilled for the record's raw
                                // expiry unless it is the trigger.
                                if (_controlName != null && !_controlName.Equals("cboCDNSE_StrikePrice")
                                    && this.cboCDNSE_StrikePrice != null)
                                {
                                    this.cboCDNSE_StrikePrice.Items.Clear();
                                    arrList = FetchMultipleValues("StrikePrice", this.cboInsTyp.Text, strShortName2, strExpDate, 0 - 1);
                                    if (arrList != null)
                                    {
                                        double dblStrikePrice = 0;

                                        foreach (string strStrikePrice in arrList)
                                        {
                                            if (_controlName != null && !_controlName.Equals("cboCDNSE_StrikePrice") && !this.cboCDNSE_StrikePrice.Items.Contains(strStrikePrice))
                                            {
                                                if (IsNumber(strStrikePrice, out dblStrikePrice))
                                                {
                                                    // Four decimals as in MCXSX, so 82.5 becomes
                                                    // "82.5000".
                                                    this.cboCDNSE_StrikePrice.Items.Add(dblStrikePrice.ToString("0.0000"));
                                                }
                                            }
                                        }
                                    }
                                    else if (this.cboCDNSE_StrikePrice.Items.Count > 0)
                                    {
                                        this.cboCDNSE_StrikePrice.Items.Clear();
                                    }
                                }
                                // Reselects the record's expiry unless the expiry or strike combo
                                // is the trigger.
                                if (_controlName != null && !_controlName.Equals("cboExpDateCDNSE_O") && this.cboExpDateCDNSE_O.Items.Count > 0
                                    && !_controlName.Equals("cboCDNSE_StrikePrice"))
                                {
                                    this.cboExpDateCDNSE_O.SelectedIndex = (this.cboExpDateCDNSE_O.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }
                                cboInsNameCDNSE_O.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                double dblStrkPrice = 0;
                                if (_controlName != null && !_controlName.Equals("cboCDNSE_StrikePrice"))
                                {
                                    // Looks up the record's strike in "0.0000" form, -1 when
                                    // absent.
                                    if (this.cboCDNSE_StrikePrice.Items.Count > 0 && IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                    {
                                        this.cboCDNSE_StrikePrice.SelectedIndex = (this.cboCDNSE_StrikePrice.Items.IndexOf(dblStrkPrice.ToString("0.0000")));
                                    }
                                }
                                // OPTCUR and OPTIRC each have a symbol combo, compared after
                                // ToUpper; other names write no symbol.
                                if (this.cboInsNameCDNSE_O.Text.ToUpper().Equals("OPTCUR"))
                                {
                                    this.cboSecSymbolCDNSE_O_OPTCUR.Text = strShortName2;
                                }
                                else if (this.cboInsNameCDNSE_O.Text.ToUpper().Equals("OPTIRC"))
                                {
                                    this.cboSecSymbolCDNSE_O_OPTIRC.Text = strShortName2;
                                }
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    // CDNSEScripMaster is always queried with the strike term,
                                    // taken from the strike combo's text as selected above.
                                    arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                          "CDNSEScripMaster",
                                                          "WHERE Shortname='" + ToSqlText(strShortName2) + "' AND ExpiryDate='" +
                                                          System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                          "' AND StrikePrice=" + ToSqlNumber(this.cboCDNSE_StrikePrice.Text) + " AND InstrumentName = '" + ToSqlText(this.cboInsNameCDNSE_O.Text) + "' " +
                                                          "ORDER BY OptionType ASC");
                                    if (arrList != null)
                                    {
                                        // ValueMember and DisplayMember are set before the
                                        // DataSource is assigned, and the text is blanked so the
                                        // option type is applied afterwards; a null result keeps
                                        // the existing items.
                                        this.cboCDNSETyp.ValueMember = "OptionType";
                                        this.cboCDNSETyp.DisplayMember = "OptionType";
                                        this.cboCDNSETyp.DataSource = arrList;
                                        this.cboCDNSETyp.Text = string.Empty;
                                    }
                                }
                                // The record's option type is applied when listed; otherwise the
                                // first entry is selected.
                                if (this.cboCDNSETyp.Items.Contains(this._lookupObject.GetFieldValue("OptionType").ToString()))
                                {
                                    this.cboCDNSETyp.Text = this._lookupObject.GetFieldValue("OptionType").ToString();
                                }
                                else
                                {
                                    this.cboCDNSETyp.SelectedIndex = 0;
                                }
                                break;
                        }
                        break;

                    case "CDBSE":
                        // CDBSE mirrors CDNSE with its own combos: F, S and O each bind their own
                        // inputs.
                        switch (this.cboInsTyp.Text)
                        {
                            case "F":
                                string strShortName = this._lookupObject.GetFieldValue("ShortName").ToString();
                                // Futures expiries are rebuilt only when cboExpDateCDBSE_F is not
                                // the trigger, with the first entry as a default selection.
                                if (_controlName != null && !_controlName.Equals("cboExpDateCDBSE_F"))
                                {
                                    arrList = FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, strShortName, null, 0 - 1);
                                    if (this.cboExpDateCDBSE_F != null && this.cboExpDateCDBSE_F.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                                    {
                                        this.cboExpDateCDBSE_F.Items.Clear();
                                    }
                                    if (arrList != null)
                                    {
                                        foreach (string strFDate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                            if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                            {
                                                _dateCollection.Add(strExpDateinCombo, strFDate);
                                            }
                                            if (!this.cboExpDateCDBSE_F.Items.Contains(strExpDateinCombo))
                                            {
                                                this.cboExpDateCDBSE_F.Items.Add(strExpDateinCombo);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateCDBSE_F.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    if (this.cboExpDateCDBSE_F.Items.Count > 0)
                                    {
                                        this.cboExpDateCDBSE_F.SelectedIndex = 0;
                                    }
                                }
                                // Reselects the record's expiry unless the expiry combo is the
                                // trigger.
                                if (_controlName != null && !_controlName.Equals("cboExpDateCDBSE_F") && this.cboExpDateCDBSE_F.Items.Count > 0)
                                {
                                    this.cboExpDateCDBSE_F.SelectedIndex = (this.cboExpDateCDBSE_F.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }
                                this.cboInsNameCDBSE_F.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                // Each futures name shows its symbol in one combo and hides the
                                // other four; FUTCUR uses the FUTSTK combo.
                                if (this.cboInsNameCDBSE_F.Text.Equals("FUTCUR"))
                                {
                                    this.cboSecSymbolCDBSE_F_FUTIRD.Visible = false;
                                    this.cboSecSymbolCDBSE_F_SPREAD.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTIRT.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTIRC.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTSTK.Text = strShortName;
                                }
                                else if (this.cboInsNameCDBSE_F.Text.Equals("FUTIRD"))
                                {
                                    this.cboSecSymbolCDBSE_F_FUTSTK.Visible = false;
                                    this.cboSecSymbolCDBSE_F_SPREAD.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTIRT.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTIRC.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTIRD.Text = strShortName;
                                }
                                else if (this.cboInsNameCDBSE_F.Text.Equals("FUTIRT"))
                                {
                                    this.cboSecSymbolCDBSE_F_FUTSTK.Visible = false;
                                    this.cboSecSymbolCDBSE_F_SPREAD.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTIRD.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTIRC.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTIRT.Text = strShortName;
                                }
                                else if (this.cboInsNameCDBSE_F.Text.Equals("SPREAD"))
                                {
                                    this.cboSecSymbolCDBSE_F_FUTSTK.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTIRD.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTIRT.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTIRC.Visible = false;
                                    this.cboSecSymbolCDBSE_F_SPREAD.Text = strShortName;
                                }
                                else if (this.cboInsNameCDBSE_F.Text.Equals("FUTIRC"))
                                {
                                    this.cboSecSymbolCDBSE_F_FUTSTK.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTIRD.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTIRT.Visible = false;
                                    this.cboSecSymbolCDBSE_F_SPREAD.Visible = false;
                                    this.cboSecSymbolCDBSE_F_FUTIRC.Text = strShortName;
                                }
                                cboMarketTyp.Text = this._lookupObject.GetFieldValue("MarketType").ToString();
                                break;

                            case "S":
                                // CDBSE type S reads the Symbol field where every other path reads
                                // ShortName.
                                string strShortName1 = this._lookupObject.GetFieldValue("Symbol").ToString();
                                if (string.IsNullOrEmpty(cboInsNameCDBSE_S.Text))
                                {
                                    this.cboInsNameCDBSE_S.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                }
                                // For UNDCUR or UNDIRC the USDCUR symbol combo is made visible
                                // before the symbol is written; other names write nothing.
                                if (this.cboInsNameCDBSE_S.Text.Equals("UNDCUR"))
                                {

                                    if (!(cboSecSymbolCDBSE_S_USDCUR.Visible))
                                        cboSecSymbolCDBSE_S_USDCUR.Visible = true;


                                    this.cboSecSymbolCDBSE_S_USDCUR.Text = strShortName1;
                                }
                                else if (this.cboInsNameCDBSE_S.Text.Equals("UNDIRC"))
                                {
                                    if (!(cboSecSymbolCDBSE_S_USDCUR.Visible))
                                        cboSecSymbolCDBSE_S_USDCUR.Visible = true;
                                    this.cboSecSymbolCDBSE_S_USDCUR.Text = strShortName1;
                                }
                                cboMarketTyp.Text = this._lookupObject.GetFieldValue("MarketType").ToString();
                                break;

                            case "O":
                                // CDBSE options: expiries are fetched on every call and old items
                                // are cleared unless the expiry or strike combo is the trigger.
                                string strShortName2 = this._lookupObject.GetFieldValue("ShortName").ToString();
                                string strExpDate = this._lookupObject.GetFieldValue("ExpiryDate").ToString();
                                arrList = FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, strShortName2, null, 0 - 1);
                                if (_controlName != null && !_controlName.Equals("cboExpDateCDBSE_O") && !_controlName.Equals("cboCDBSE_StrikePrice"))
                                {
                                    if (this.cboExpDateCDBSE_O != null && this.cboExpDateCDBSE_O.Items.Count > 0 && _dateCollection != null && _dateCollection.Count > 0)
                                    {
                                        this.cboExpDateCDBSE_O.Items.Clear();
                                    }
                                }
                                if (arrList != null)
                                {
                                    foreach (string strODate in arrList)
                                    {
                                        string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strODate, "ddMMMyyyy", false);
                                        if (!this.cboExpDateCDBSE_O.Items.Contains(strExpDateinCombo))
                                        {
                                            this.cboExpDateCDBSE_O.Items.Add(strExpDateinCombo);
                                        }
                                        if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                        {
                                            _dateCollection.Add(strExpDateinCombo, strODate);
                                        }
                                    }
                                }
                                else
                                {
                                    _dateCollection.Clear();
                                    this.cboExpDateCDBSE_O.Items.Clear();
                                }
                                // The strike combo is emptied and refilled with "0.0000" strikes
                                // for the record's raw expiry unless it is the trigger.
                                if (_controlName != null && !_controlName.Equals("cboCDBSE_StrikePrice")
                                    && this.cboCDBSE_StrikePrice != null)
                                {
                                    this.cboCDBSE_StrikePrice.Items.Clear();
                                    arrList = FetchMultipleValues("StrikePrice", this.cboInsTyp.Text, strShortName2, strExpDate, 0 - 1);
                                    if (arrList != null)
                                    {
                                        double dblStrikePrice = 0;

                                        foreach (string strStrikePrice in arrList)
                                        {
                                            if (_controlName != null && !_controlName.Equals("cboCDBSE_StrikePrice") && !this.cboCDBSE_StrikePrice.Items.Contains(strStrikePrice))
                                            {
                                                if (IsNumber(strStrikePrice, out dblStrikePrice))
                                                {
                                                    this.cboCDBSE_StrikePrice.Items.Add(dblStrikePrice.ToString("0.0000"));
                                                }
                                            }
                                        }
                                    }
                                    else if (this.cboCDBSE_StrikePrice.Items.Count > 0)
                                    {
                                        this.cboCDBSE_StrikePrice.Items.Clear();
                                    }
                                }
                                // Reselects the record's expiry unless the expiry or strike combo
                                // is the trigger.
                                if (_controlName != null && !_controlName.Equals("cboExpDateCDBSE_O") && this.cboExpDateCDBSE_O.Items.Count > 0
                                    && !_controlName.Equals("cboCDBSE_StrikePrice"))
                                {
                                    this.cboExpDateCDBSE_O.SelectedIndex = (this.cboExpDateCDBSE_O.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }
                                cboInsNameCDBSE_O.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                double dblStrkPrice = 0;
                                if (_controlName != null && !_controlName.Equals("cboCDBSE_StrikePrice"))
                                {
                                    // Looks up the record's strike in "0.0000" form, -1 when
                                    // absent.
                                    if (this.cboCDBSE_StrikePrice.Items.Count > 0 && IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                    {
                                        this.cboCDBSE_StrikePrice.SelectedIndex = (this.cboCDBSE_StrikePrice.Items.IndexOf(dblStrkPrice.ToString("0.0000")));
                                    }
                                }
                                // OPTCUR and OPTIRD each have a symbol combo, compared after
                                // ToUpper.
                                if (this.cboInsNameCDBSE_O.Text.ToUpper().Equals("OPTCUR"))
                                {
                                    this.cboSecSymbolCDBSE_O_OPTCUR.Text = strShortName2;
                                }
                                else if (this.cboInsNameCDBSE_O.Text.ToUpper().Equals("OPTIRD"))
                                {
                                    this.cboSecSymbolCDBSE_O_OPTIRD.Text = strShortName2;
                                }
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    // CDBSE passes the expiry through
                                    // SqlDateTypeConvertFromMMDDYYYY after formatting it as
                                    // MM/dd/yyyy, where the other tables embed a yyyy-MM-dd text
                                    // directly. In a .NET custom format '/' is replaced by the
                                    // current culture's date separator, so under a culture using
                                    // '.' the helper receives MM.dd.yyyy text.
                                    if (!string.IsNullOrEmpty(this.cboCDBSE_StrikePrice.Text.ToString()))
                                    {
                                        arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                              "CDBSEScripMaster",
                                                              "WHERE Shortname='" + ToSqlText(strShortName2) + "' AND ExpiryDate='" +
                                                              EltaDor.Utility.ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("MM/dd/yyyy")) +
                                                              "' AND StrikePrice=" + ToSqlNumber(this.cboCDBSE_StrikePrice.Text) + " AND InstrumentName = '" + ToSqlText(this.cboInsNameCDBSE_O.Text) + "' " +
                                                              "ORDER BY OptionType ASC");
                                    }
                                    else
                                    {
                                        arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                             "CDBSEScripMaster",
                                                             "WHERE Shortname='" + ToSqlText(strShortName2) + "' AND ExpiryDate='" +
                                                             EltaDor.Utility.ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("MM/dd/yyyy")) +
                                                             "' AND InstrumentName = '" + ToSqlText(this.cboInsNameCDBSE_O.Text) + "' " +
                                                             "ORDER BY OptionType ASC");
                                    }
                                    if (arrList != null)
                                    {

                                        // The fetched list replaces the combo's items via
                                        // DataSource and the text is blanked; a null result keeps
                                        // the old items.
                                        this.cboCDBSETyp.DataSource = arrList;
                                        this.cboCDBSETyp.Text = string.Empty;

                                    }
                                }
                                // The record's option type is applied when listed; otherwise the
                                // first entry is selected.
                                if (this.cboCDBSETyp.Items.Contains(this._lookupObject.GetFieldValue("OptionType").ToString()))
                                {
                                    this.cboCDBSETyp.Text = this._lookupObject.GetFieldValue("OptionType").ToString();
                                }
                                else
                                {
                                    this.cboCDBSETyp.SelectedIndex = 0;
                                }
                                break;
                        }
                        break;
                }
            }
            else
            {
                // Child toolbars always show the record's TOKEN, SHORTNAME and MARKETTYPE before
                // any exchange-specific work.
                this.txtScripCodeChild.Text = this._lookupObject.GetFieldValue("TOKEN").ToString();
                this.txtSymbolChild.Text = this._lookupObject.GetFieldValue("SHORTNAME").ToString();
                txtMarketTypeChild.Text = this._lookupObject.GetFieldValue("MARKETTYPE").ToString();
                // The raw EXPIRYDATE text is kept for the strike-price fetches of the option paths
                // below.
                string strExpDate = this._lookupObject.GetFieldValue("EXPIRYDATE").ToString();
                // && binds before ||, so the test is (type differs and is listed and exchange is
                // set and not MCX) || exchange is not ACE. For any exchange other than ACE the
                // instrument-type combo is therefore set to instrumentType; for ACE only when the
                // first group holds.
                if ((!this.cboInsTyp.Text.Equals(instrumentType) && this.cboInsTyp.Items.Contains(instrumentType)
                  && ((this._data.exchange != null) && (!this._data.exchange.Equals("MCX"))))
                  || !this._data.exchange.Equals("ACE"))
                {
                    this.cboInsTyp.SelectedItem = instrumentType;
                }
                // The child branch switches on the exchange argument; BSEAU and NSEAU show only
                // the series.
                switch (exchange)
                {
                    case "BSEAU":
                        this.txtSeriesChild.Text = this._lookupObject.GetFieldValue("Series").ToString();
                        break;

                    case "BSE":
                        // BSE in the child switches on instrumentType: E shows the series, F and O
                        // bind the shared expiry and strike combos.
                        switch (instrumentType)
                        {
                            case "E":
                                this.txtSeriesChild.Text = this._lookupObject.GetFieldValue("Series").ToString();
                                break;

                            case "F":
                                // BSE futures: the instrument name goes to its text box, and
                                // _isLoadedFromMarketWatch then chooses between the full expiry
                                // list and a single entry taken from the record.
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                if (!this._isLoadedFromMarketWatch)
                                {

                                    // Full path: every expiry for the instrument-type combo text
                                    // and the symbol is appended. The list is not cleared
                                    // beforehand, so expiries from an earlier binding stay unless
                                    // the fetch returns null.
                                    arrList = FetchMultipleValues("ExpiryDate", cboInsTyp.Text, this.txtSymbolChild.Text, null, 0 - 1);
                                    if (arrList != null)
                                    {
                                        foreach (string strFDate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                            // _dateCollection gets an entry only when its text is
                                            // newly added to the combo, so a text already listed
                                            // keeps whatever fetched value was stored for it
                                            // before.
                                            if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo))
                                            {
                                                this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                                if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                                {
                                                    _dateCollection.Add(strExpDateinCombo, strFDate);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateChild.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    // The record's expiry is selected unless the expiry combo is
                                    // the trigger, with -1 when it is not listed.
                                    if (_controlName != null && !_controlName.Equals("cboExpDateChild") && this.cboExpDateChild.Items.Count >= 1)
                                    {
                                        this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                    }
                                    // Lowering the flag means the next binding takes the full path
                                    // unless the flag is raised again.
                                    _isLoadedFromMarketWatch = false;

                                }
                                else
                                {
                                    // Market-watch path: when _isExpiryDatesFilled is false and
                                    // the expiry combo is not the trigger, only the record's
                                    // expiry is appended and index 0 is selected, which is that
                                    // date only when the list was empty before. When
                                    // _isExpiryDatesFilled is already true nothing here changes
                                    // and both flags keep their values.
                                    if (!_isExpiryDatesFilled)
                                    {
                                        if (_controlName != null && !_controlName.Equals("cboExpDateChild"))
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false);
                                            this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                            this.cboExpDateChild.SelectedIndex = 0;
                                        }
                                        _isExpiryDatesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                // The strike and option-type texts are blanked after a futures
                                // binding; the strike box blanked is cboStrikePrice, not
                                // cboStrikePriceChild.
                                this.cboStrikePrice.Text = string.Empty;
                                this.cboOptionTypeChild.Text = string.Empty;
                                break;

                            case "O":
                                // BSE options in the child: expiries and then strikes are each
                                // either fully fetched or taken from the record, followed by
                                // selection of the record's strike and expiry and a rebuild of the
                                // option types.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    // On the full path the strike list is emptied only when the
                                    // binding came from the expiry combo or the instrument-name
                                    // box.
                                    if (_controlName.Equals("cboExpDateChild") || _controlName.Equals("txtInstrumentNameChild"))
                                    {
                                        if (!_controlName.Equals("cboStrikePriceChild"))
                                        {

                                            for (i = cboStrikePriceChild.Items.Count - 1; i >= 0; i--)
                                            {
                                                cboStrikePriceChild.Items.RemoveAt(i);
                                            }
                                        }
                                    }
                                    // Expiries are fetched for the instrument-type combo text and
                                    // the child symbol.
                                    arrList = FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, this.txtSymbolChild.Text, null, 0 - 1);
                                    if (arrList != null)
                                    {
                                        foreach (string strODate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strODate, "ddMMMyyyy", false);
                                            // Expiry texts are appended only when the expiry combo
                                            // is not the trigger, so that list is left as it is
                                            // when the user has just used it.
                                            if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo) && !_controlName.Equals("cboExpDateChild"))
                                            {
                                                this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                                if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                                {
                                                    _dateCollection.Add(strExpDateinCombo, strODate);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateChild.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    // Both flags are lowered after the full fetch.
                                    _isExpiryDatesFilled = false;
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    // Market-watch path for expiries: the record's own date is
                                    // appended and index 0 selected, under the same conditions as
                                    // in the futures case.
                                    if (!_isExpiryDatesFilled)
                                    {

                                        if (_controlName != null && !_controlName.Equals("cboExpDateChild"))
                                        {
                                            this.cboExpDateChild.Items.Add(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false));
                                            this.cboExpDateChild.SelectedIndex = 0;
                                        }
                                        _isExpiryDatesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                // This test reads the flag after the expiry step, which may have
                                // lowered it. Trace: with _isLoadedFromMarketWatch true and
                                // _isExpiryDatesFilled false, the expiry step appends the record's
                                // date and lowers the flag, so strikes take the full fetch here;
                                // only when _isExpiryDatesFilled is true does the flag stay raised
                                // and the single-strike branch run.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    // The strike fetch is keyed on the instrumentType argument and
                                    // the raw expiry; all additions are skipped when the strike
                                    // combo is the trigger.
                                    arrList = FetchMultipleValues("StrikePrice", instrumentType, this.txtSymbolChild.Text, strExpDate, 0 - 1);
                                    if (arrList != null)
                                    {
                                        double dblStrikePrice = 0;
                                        foreach (string strStrikePrice in arrList)
                                        {
                                            if (IsNumber(strStrikePrice, out dblStrikePrice))
                                            {
                                                // Duplicates are tested on the "0.00" text, so 1250
                                                // and 1250.0 from the fetch both map to "1250.00"
                                                // and are listed once.
                                                if (!this.cboStrikePriceChild.Items.Contains(dblStrikePrice.ToString("0.00")) && !_controlName.Equals("cboStrikePriceChild"))
                                                {
                                                    this.cboStrikePriceChild.Items.Add(dblStrikePrice.ToString("0.00"));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboStrikePriceChild.Items.Clear();
                                    }
                                    _isExpiryDatesFilled = false;
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    // Single-strike path: when _isStrikePricesFilled is false, the
                                    // record's STRIKEPRICE is appended in "0.00" form if new and
                                    // the strike combo is not the trigger, and index 0 is
                                    // selected; the strike flag and the market-watch flag are then
                                    // lowered.
                                    if (!_isStrikePricesFilled)
                                    {
                                        double dblStrikePrice = 0;
                                        if (IsNumber(this._lookupObject.GetFieldValue("STRIKEPRICE").ToString(), out dblStrikePrice))
                                        {
                                            if (!this.cboStrikePriceChild.Items.Contains(dblStrikePrice.ToString("0.00")) && !_controlName.Equals("cboStrikePriceChild"))
                                            {
                                                this.cboStrikePriceChild.Items.Add(dblStrikePrice.ToString("0.00"));
                                                this.cboStrikePriceChild.SelectedIndex = 0;
                                            }
                                        }

                                        _isStrikePricesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                // The record's instrument name is written again after the list
                                // work, so the option-type query below uses it.
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                double dblStrkPrice = 0;
                                // No trigger test here: whatever started the binding, the record's
                                // strike is selected, or -1 when it is not listed.
                                if (this.cboStrikePriceChild.Items.Count > 0)
                                {
                                    if (IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                    {
                                        this.cboStrikePriceChild.SelectedIndex = (this.cboStrikePriceChild.Items.IndexOf(dblStrkPrice.ToString("0.00")));
                                    }
                                }
                                // Likewise the record's expiry is selected with no trigger test,
                                // or -1 when it is absent.
                                if (this.cboExpDateChild != null && this.cboExpDateChild.Items.Count > 0)
                                {
                                    this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }
                                // && before || makes this run whenever the child option-type combo
                                // is empty, or when it is not the trigger and exists.
                                if (_controlName != null && !_controlName.Equals("cboOptionTypeChild") && this.cboOptionTypeChild != null
                                    || this.cboOptionTypeChild.Items.Count == 0)
                                {
                                    if (cboOptionTypeChild.Items.Count > 0)
                                    {
                                        cboOptionTypeChild.Items.Clear();
                                        cboOptionTypeChild.Text = string.Empty;
                                    }
                                    using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                    {
                                        // FOBSEScripMaster is queried with the child symbol and
                                        // instrument-name texts and the strike text as just
                                        // selected; "1250.00" becomes StrikePrice=1250.
                                        arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                             "FOBSEScripMaster",
                                                             "WHERE Shortname='" + ToSqlText(this.txtSymbolChild.Text) + "' AND ExpiryDate='" +
                                                             System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                              "' AND StrikePrice=" + ToSqlNumber(this.cboStrikePriceChild.Text) + " AND InstrumentName = '" + ToSqlText(this.txtInstrumentNameChild.Text) + "' " +
                                                             "ORDER BY OptionType ASC");
                                        if (arrList != null)
                                        {
                                            foreach (string strOptionType in arrList)
                                            {
                                                cboOptionTypeChild.Items.Add(strOptionType);
                                            }
                                        }
                                    }
                                }

                                // The record's option type is written into the text whether or not
                                // the query returned it.
                                cboOptionTypeChild.Text = this._lookupObject.GetFieldValue("OptionType").ToString();
                                break;
                        }
                        break;

                    case "NSEAU":
                        this.txtSeriesChild.Text = this._lookupObject.GetFieldValue("Series").ToString();
                        break;

                    // NSEL shows INSTRUMENTNAME and empties the expiry combo and the shared
                    // _dateCollection without refilling them.
                    case "NSEL":
                        this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("INSTRUMENTNAME").ToString();
                        this.cboExpDateChild.Items.Clear();
                        _dateCollection.Clear();
                        if (_controlName != null && !_controlName.Equals("cboExpDateChild") && this.cboExpDateChild.Items.Count > 0)
                        {
                            this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                        }
                        if (this.cboExpDateChild.SelectedIndex == -1 && this.cboExpDateChild.Items.Count > 0 && this._lookupObject.GetFieldValue("EXPIRYDATE") != null && this._lookupObject.GetFieldValue("EXPIRYDATE").ToString().Length == 0)
                        {
                            this.cboExpDateChild.SelectedIndex = 0;
                        }

                        // The strike and option-type texts are blanked, and a COM instrument name
                        // empties the expiry list once more.
                        this.cboStrikePrice.Text = string.Empty;
                        this.cboOptionTypeChild.Text = string.Empty;
                        if (this.txtInstrumentNameChild.Text.Equals("COM"))
                        {
                            this.cboExpDateChild.Items.Clear();
                        }
                        break;

                    case "NSE":
                        // NSE in the child: E shows the series, F and S share one expiry path, and
                        // O binds expiries, strikes and option types.
                        switch (instrumentType)
                        {
                            case "E":
                                this.txtSeriesChild.Text = this._lookupObject.GetFieldValue("Series").ToString();
                                break;

                            case "F":
                            case "S":
                                // F and S show the instrument name and then take either the full
                                // expiry fetch or the single record date, depending on
                                // _isLoadedFromMarketWatch.
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                if (!_isLoadedFromMarketWatch)
                                {
                                    // Full path: expiries for the instrument-type combo text and
                                    // the child symbol are appended without clearing first.
                                    arrList = FetchMultipleValues("ExpiryDate", cboInsTyp.Text, this.txtSymbolChild.Text, null, 0 - 1);
                                    if (arrList != null)
                                    {
                                        foreach (string strFDate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                            if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo))
                                            {
                                                this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                                if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                                {
                                                    _dateCollection.Add(strExpDateinCombo, strFDate);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateChild.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    // The record's expiry is selected unless the expiry combo is
                                    // the trigger.
                                    if (_controlName != null && !_controlName.Equals("cboExpDateChild") && this.cboExpDateChild.Items.Count >= 1)
                                    {
                                        this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                    }
                                    _isLoadedFromMarketWatch = false;

                                }
                                else
                                {
                                    // Market-watch path: the record's date is appended and index 0
                                    // selected only while _isExpiryDatesFilled is false and the
                                    // expiry combo is not the trigger.
                                    if (!_isExpiryDatesFilled)
                                    {
                                        if (_controlName != null && !_controlName.Equals("cboExpDateChild"))
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false);
                                            this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                            this.cboExpDateChild.SelectedIndex = 0;
                                        }
                                        _isExpiryDatesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                // Strike and option-type texts are blanked after the NSE futures
                                // binding.
                                this.cboStrikePrice.Text = string.Empty;
                                this.cboOptionTypeChild.Text = string.Empty;
                                break;

                            case "O":
                                // NSE options in the child follow the same expiry, strike and flag
                                // sequence as BSE options, querying FONSEScripMaster for the
                                // option types.
                                if (!_isLoadedFromMarketWatch)
                                {

                                    // On the full path the strike list is emptied only when the
                                    // expiry combo or the instrument-name box started the binding.
                                    if (_controlName.Equals("cboExpDateChild") || _controlName.Equals("txtInstrumentNameChild"))
                                    {

                                        if (!_controlName.Equals("cboStrikePriceChild"))
                                        {

                                            for (i = cboStrikePriceChild.Items.Count - 1; i >= 0; i--)
                                            {
                                                cboStrikePriceChild.Items.RemoveAt(i);
                                            }
                                        }
                                    }
                                    arrList = FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, this.txtSymbolChild.Text, null, 0 - 1);
                                    if (arrList != null)
                                    {
                                        foreach (string strODate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strODate, "ddMMMyyyy", false);
                                            // New expiry texts are appended only when the expiry
                                            // combo is not the trigger.
                                            if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo) && !_controlName.Equals("cboExpDateChild"))
                                            {
                                                this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                                if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                                {
                                                    _dateCollection.Add(strExpDateinCombo, strODate);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateChild.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    _isExpiryDatesFilled = false;
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    if (!_isExpiryDatesFilled)
                                    {
                                        if (_controlName != null && !_controlName.Equals("cboExpDateChild"))
                                        {
                                            this.cboExpDateChild.Items.Add(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false));
                                            this.cboExpDateChild.SelectedIndex = 0;
                                        }
                                        _isExpiryDatesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                // Reads the flag after the expiry step; with _isExpiryDatesFilled
                                // false, that step has already lowered it, so the full strike
                                // fetch runs.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    // Strikes are fetched for the instrumentType argument, the
                                    // child symbol and the raw expiry.
                                    arrList = FetchMultipleValues("StrikePrice", instrumentType, this.txtSymbolChild.Text, strExpDate, 0 - 1);
                                    if (arrList != null)
                                    {
                                        double dblStrikePrice = 0;
                                        foreach (string strStrikePrice in arrList)
                                        {
                                            if (IsNumber(strStrikePrice, out dblStrikePrice))
                                            {
                                                // Listed in "0.00" form and deduplicated on that
                                                // text; nothing is added when the strike combo is
                                                // the trigger.
                                                if (!this.cboStrikePriceChild.Items.Contains(dblStrikePrice.ToString("0.00")) && !_controlName.Equals("cboStrikePriceChild"))
                                                {
                                                    this.cboStrikePriceChild.Items.Add(dblStrikePrice.ToString("0.00"));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboStrikePriceChild.Items.Clear();
                                    }
                                    _isExpiryDatesFilled = false;
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    // Single-strike path, used only when the flag is still raised:
                                    // the record's strike is appended and index 0 selected if it
                                    // is new and the strike combo is not the trigger.
                                    if (!_isStrikePricesFilled)
                                    {
                                        double dblStrikePrice = 0;
                                        if (IsNumber(this._lookupObject.GetFieldValue("STRIKEPRICE").ToString(), out dblStrikePrice))
                                        {
                                            if (!this.cboStrikePriceChild.Items.Contains(dblStrikePrice.ToString("0.00")) && !_controlName.Equals("cboStrikePriceChild"))
                                            {
                                                this.cboStrikePriceChild.Items.Add(dblStrikePrice.ToString("0.00"));
                                                this.cboStrikePriceChild.SelectedIndex = 0;
                                            }
                                        }

                                        _isStrikePricesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                double dblStrkPrice = 0;
                                // The record's strike and expiry are selected with no trigger
                                // test; -1 when absent.
                                if (this.cboStrikePriceChild.Items.Count > 0)
                                {
                                    if (IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                    {
                                        this.cboStrikePriceChild.SelectedIndex = (this.cboStrikePriceChild.Items.IndexOf(dblStrkPrice.ToString("0.00")));
                                    }
                                }

                                if (this.cboExpDateChild != null && this.cboExpDateChild.Items.Count > 0)
                                {
                                    this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }
                                // && before || makes this run whenever the child option-type combo
                                // is empty, or when it is not the trigger and exists.
                                if (_controlName != null && !_controlName.Equals("cboOptionTypeChild") && this.cboOptionTypeChild != null
                                    || this.cboOptionTypeChild.Items.Count == 0)
                                {
                                    if (cboOptionTypeChild.Items.Count > 0)
                                    {
                                        cboOptionTypeChild.Items.Clear();
                                        cboOptionTypeChild.Text = string.Empty;
                                    }
                                    using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                    {
                                        // FONSEScripMaster is filtered on the child symbol, the
                                        // record's expiry as yyyy-MM-dd, the selected strike and
                                        // the instrument name.
                                        arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                             "FONSEScripMaster",
                                                             "WHERE Shortname='" + ToSqlText(this.txtSymbolChild.Text) + "' AND ExpiryDate='" +
                                                             System.Convert.ToDateTime(
                                                             this._lookupObject.GetFieldValue("ExpiryDate")).
                                                             ToString("yyyy-MM-dd") +
                                                             "' AND StrikePrice=" + ToSqlNumber(this.cboStrikePriceChild.Text) + " AND InstrumentName = '" + ToSqlText(this.txtInstrumentNameChild.Text) + "' " +
                                                             "ORDER BY OptionType ASC");
                                        if (arrList != null)
                                        {
                                            foreach (string strOptionType in arrList)
                                            {
                                                cboOptionTypeChild.Items.Add(strOptionType);
                                            }
                                        }
                                    }
                                }
                                // The record's option type is written into the text whether or not
                                // the query returned it.
                                cboOptionTypeChild.Text = this._lookupObject.GetFieldValue("OptionType").ToString();
                                break;
                        }
                        break;

                    case "MCXSXEQ":
                    case "MCXSXFO":
                        // MCXSXEQ and MCXSXFO in the child: E shows LONGINSTRUMENTTYPE as the
                        // instrument name plus the series; F and S share the expiry path; O binds
                        // expiries, strikes and option types.
                        switch (instrumentType)
                        {
                            case "E":
                                this.txtInstrumentNameChild.Text = (this._lookupObject.GetFieldValue("LONGINSTRUMENTTYPE")).ToString();
                                this.txtSeriesChild.Text = this._lookupObject.GetFieldValue("Series").ToString();
                                break;

                            case "F":
                            case "S":
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                // Full or single-date expiry handling for F and S, chosen by
                                // _isLoadedFromMarketWatch as in the NSE child.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    arrList = FetchMultipleValues("ExpiryDate", cboInsTyp.Text, this.txtSymbolChild.Text, null, 0 - 1);
                                    if (arrList != null)
                                    {
                                        foreach (string strFDate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                            if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo))
                                            {
                                                this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                                if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                                {
                                                    _dateCollection.Add(strExpDateinCombo, strFDate);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateChild.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    // The record's expiry is selected unless the expiry combo is
                                    // the trigger.
                                    if (_controlName != null && !_controlName.Equals("cboExpDateChild") && this.cboExpDateChild.Items.Count >= 1)
                                    {
                                        this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                    }
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    // Market-watch path: the record's date is appended and index 0
                                    // selected while _isExpiryDatesFilled is false and the expiry
                                    // combo is not the trigger.
                                    if (!_isExpiryDatesFilled)
                                    {
                                        if (_controlName != null && !_controlName.Equals("cboExpDateChild"))
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false);
                                            this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                            this.cboExpDateChild.SelectedIndex = 0;
                                        }
                                        _isExpiryDatesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                // Strike and option-type texts are blanked after the futures
                                // binding.
                                this.cboStrikePrice.Text = string.Empty;
                                this.cboOptionTypeChild.Text = string.Empty;
                                break;

                            case "O":
                                // MCXSX options in the child follow the same expiry and strike
                                // sequence as the BSE and NSE child paths.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    if (_controlName.Equals("cboExpDateChild") || _controlName.Equals("txtInstrumentNameChild"))
                                    {
                                        if (!_controlName.Equals("cboStrikePriceChild"))
                                        {
                                            for (i = cboStrikePriceChild.Items.Count - 1; i >= 0; i--)
                                            {
                                                cboStrikePriceChild.Items.RemoveAt(i);
                                            }
                                        }
                                    }
                                    arrList = FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, this.txtSymbolChild.Text, null, 0 - 1);
                                    if (arrList != null)
                                    {
                                        foreach (string strODate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strODate, "ddMMMyyyy", false);
                                            if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo) && !_controlName.Equals("cboExpDateChild"))
                                            {
                                                this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                                if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                                {
                                                    _dateCollection.Add(strExpDateinCombo, strODate);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateChild.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    _isExpiryDatesFilled = false;
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    if (!_isExpiryDatesFilled)
                                    {
                                        if (_controlName != null && !_controlName.Equals("cboExpDateChild"))
                                        {
                                            this.cboExpDateChild.Items.Add(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false));
                                            this.cboExpDateChild.SelectedIndex = 0;
                                        }
                                        _isExpiryDatesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                // Reads the flag after the expiry step, so a lowered flag sends
                                // the strikes to the full fetch.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    arrList = FetchMultipleValues("StrikePrice", instrumentType, this.txtSymbolChild.Text, strExpDate, 0 - 1);
                                    if (arrList != null)
                                    {
                                        double dblStrikePrice = 0;
                                        foreach (string strStrikePrice in arrList)
                                        {
                                            if (IsNumber(strStrikePrice, out dblStrikePrice))
                                            {
                                                // Strikes are listed in "0.00" form and deduplicated
                                                // on that text.
                                                if (!this.cboStrikePriceChild.Items.Contains(dblStrikePrice.ToString("0.00")) && !_controlName.Equals("cboStrikePriceChild"))
                                                {
                                                    this.cboStrikePriceChild.Items.Add(dblStrikePrice.ToString("0.00"));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboStrikePriceChild.Items.Clear();
                                    }
                                    _isExpiryDatesFilled = false;
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    // Single-strike path when the flag is still raised: the
                                    // record's strike is appended and index 0 selected if new.
                                    if (!_isStrikePricesFilled)
                                    {
                                        double dblStrikePrice = 0;
                                        if (IsNumber(this._lookupObject.GetFieldValue("STRIKEPRICE").ToString(), out dblStrikePrice))
                                        {
                                            if (!this.cboStrikePriceChild.Items.Contains(dblStrikePrice.ToString("0.00")) && !_controlName.Equals("cboStrikePriceChild"))
                                            {
                                                this.cboStrikePriceChild.Items.Add(dblStrikePrice.ToString("0.00"));
                                                this.cboStrikePriceChild.SelectedIndex = 0;
                                            }
                                        }

                                        _isStrikePricesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                double dblStrkPrice = 0;
                                // The record's strike and expiry are selected with no trigger
                                // test; -1 when absent.
                                if (this.cboStrikePriceChild.Items.Count > 0)
                                {
                                    if (IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                    {
                                        this.cboStrikePriceChild.SelectedIndex = (this.cboStrikePriceChild.Items.IndexOf(dblStrkPrice.ToString("0.00")));
                                    }
                                }
                                if (this.cboExpDateChild != null && this.cboExpDateChild.Items.Count > 0)
                                {
                                    this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }

                                // Unlike the BSE and NSE child paths, the option-type list here is
                                // emptied and re-queried whatever the trigger.
                                if (cboOptionTypeChild.Items.Count > 0)
                                {
                                    cboOptionTypeChild.Items.Clear();
                                    cboOptionTypeChild.Text = string.Empty;
                                }
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    // MCXSXFOScripMaster is filtered on the child symbol, the
                                    // record's expiry as yyyy-MM-dd, the selected strike and the
                                    // instrument name.
                                    arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                         "MCXSXFOScripMaster",
                                                         "WHERE Shortname='" + ToSqlText(this.txtSymbolChild.Text) + "' AND ExpiryDate='" +
                                                         System.Convert.ToDateTime(
                                                         this._lookupObject.GetFieldValue("ExpiryDate")).
                                                         ToString("yyyy-MM-dd") +
                                                         "' AND StrikePrice=" + ToSqlNumber(this.cboStrikePriceChild.Text) + " AND InstrumentName = '" + ToSqlText(this.txtInstrumentNameChild.Text) + "' " +
                                                         "ORDER BY OptionType ASC");
                                    if (arrList != null)
                                    {
                                        foreach (string strOptionType in arrList)
                                        {
                                            cboOptionTypeChild.Items.Add(strOptionType);
                                        }
                                    }
                                }
                                // The record's option type is written into the text whether or not
                                // it was listed.
                                cboOptionTypeChild.Text = this._lookupObject.GetFieldValue("OptionType").ToString();
                                break;
                        }
                        break;

                    case "NCDEX":
                        // NCDEX in the child does not read the market-watch flags: it always
                        // fetches expiries, passing the instrument-name text as the type argument,
                        // and appends only new texts.
                        this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("INSTRUMENTNAME").ToString();
                        arrList = FetchMultipleValues("ExpiryDate", this.txtInstrumentNameChild.Text, this.txtSymbolChild.Text, null, 0 - 1);
                        if (arrList != null)
                        {
                            foreach (string strFDate in arrList)
                            {
                                string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo))
                                {
                                    this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                    if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                    {
                                        _dateCollection.Add(strExpDateinCombo, strFDate);
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.cboExpDateChild.Items.Clear();
                            _dateCollection.Clear();
                        }
                        // The record's expiry is selected unless the expiry combo is the trigger;
                        // strike and option-type texts are then blanked.
                        if (_controlName != null && !_controlName.Equals("cboExpDateChild") && this.cboExpDateChild.Items.Count > 0)
                        {
                            this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                        }
                        this.cboStrikePrice.Text = string.Empty;
                        this.cboOptionTypeChild.Text = string.Empty;
                        break;

                    case "MCX":
                        // MCX in the child always fetches expiries with the fixed type F, whatever
                        // the record's instrument name.
                        this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("INSTRUMENTNAME").ToString();
                        arrList = FetchMultipleValues("ExpiryDate", "F", this.txtSymbolChild.Text, null, 0 - 1);
                        if (arrList != null)
                        {
                            foreach (string strFDate in arrList)
                            {
                                string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo))
                                {
                                    this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                    if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                    {
                                        _dateCollection.Add(strExpDateinCombo, strFDate);
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.cboExpDateChild.Items.Clear();
                            _dateCollection.Clear();
                        }
                        // The record's expiry is selected unless the expiry combo is the trigger.
                        if (_controlName != null && !_controlName.Equals("cboExpDateChild") && this.cboExpDateChild.Items.Count > 0)
                        {
                            this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                        }
                        // When no entry matched and the record's EXPIRYDATE text is empty, the
                        // first entry becomes the selection.
                        if (this.cboExpDateChild.SelectedIndex == -1 && this.cboExpDateChild.Items.Count > 0 && this._lookupObject.GetFieldValue("EXPIRYDATE") != null && this._lookupObject.GetFieldValue("EXPIRYDATE").ToString().Length == 0)
                        {
                            this.cboExpDateChild.SelectedIndex = 0;
                        }

                        this.cboStrikePrice.Text = string.Empty;
                        this.cboOptionTypeChild.Text = string.Empty;
                        // A COM instrument name empties the expiry list after it was filled and
                        // selected.
                        if (this.txtInstrumentNameChild.Text.Equals("COM"))
                        {
                            this.cboExpDateChild.Items.Clear();
                        }
                        break;

                    case "ACE":
                        // ACE follows the MCX child steps exactly: fixed type F for the fetch, the
                        // empty-expiry fallback to the first entry, and the COM clear.
                        this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("INSTRUMENTNAME").ToString();
                        arrList = FetchMultipleValues("ExpiryDate", "F", this.txtSymbolChild.Text, null, 0 - 1);
                        if (arrList != null)
                        {
                            foreach (string strFDate in arrList)
                            {
                                string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo))
                                {
                                    this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                    if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                    {
                                        _dateCollection.Add(strExpDateinCombo, strFDate);
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.cboExpDateChild.Items.Clear();
                            _dateCollection.Clear();
                        }
                        if (_controlName != null && !_controlName.Equals("cboExpDateChild") && this.cboExpDateChild.Items.Count > 0)
                        {
                            this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                        }
                        // Falls back to the first entry when nothing matched and EXPIRYDATE is
                        // empty.
                        if (this.cboExpDateChild.SelectedIndex == -1 && this.cboExpDateChild.Items.Count > 0 && this._lookupObject.GetFieldValue("EXPIRYDATE") != null && this._lookupObject.GetFieldValue("EXPIRYDATE").ToString().Length == 0)
                        {
                            this.cboExpDateChild.SelectedIndex = 0;
                        }

                        this.cboStrikePrice.Text = string.Empty;
                        this.cboOptionTypeChild.Text = string.Empty;
                        if (this.txtInstrumentNameChild.Text.Equals("COM"))
                        {
                            this.cboExpDateChild.Items.Clear();
                        }
                        break;

                    case "MCXSX":
                        // MCXSX in the child: F binds expiries, O binds expiries, strikes and
                        // option types, and S only shows the instrument name.
                        switch (instrumentType)
                        {
                            case "F":
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                // Full or single-date expiry handling, chosen by
                                // _isLoadedFromMarketWatch.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    arrList = FetchMultipleValues("ExpiryDate", cboInsTyp.Text, this.txtSymbolChild.Text, null, 0 - 1);
                                    if (arrList != null)
                                    {
                                        foreach (string strFDate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                            if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo))
                                            {
                                                this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                                if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                                {
                                                    _dateCollection.Add(strExpDateinCombo, strFDate);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateChild.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    // The record's expiry is selected unless the expiry combo is
                                    // the trigger.
                                    if (_controlName != null && !_controlName.Equals("cboExpDateChild") && this.cboExpDateChild.Items.Count >= 1)
                                    {
                                        this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                    }
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    if (!_isExpiryDatesFilled)
                                    {
                                        if (_controlName != null && !_controlName.Equals("cboExpDateChild"))
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false);
                                            this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                            this.cboExpDateChild.SelectedIndex = 0;
                                        }
                                        _isExpiryDatesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                // MCXSX futures end here without blanking the strike and
                                // option-type texts.
                                break;

                            case "O":
                                // MCXSX options in the child follow the shared expiry, strike and
                                // flag sequence, querying MCXSXScripMaster for the option types.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    if (_controlName.Equals("cboExpDateChild") || _controlName.Equals("txtInstrumentNameChild"))
                                    {
                                        if (!_controlName.Equals("cboStrikePriceChild"))
                                        {
                                            for (i = cboStrikePriceChild.Items.Count - 1; i >= 0; i--)
                                            {
                                                cboStrikePriceChild.Items.RemoveAt(i);
                                            }
                                        }
                                    }
                                    arrList = FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, this.txtSymbolChild.Text, null, 0 - 1);
                                    if (arrList != null)
                                    {
                                        foreach (string strODate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strODate, "ddMMMyyyy", false);
                                            if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo) && !_controlName.Equals("cboExpDateChild"))
                                            {
                                                this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                                if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                                {
                                                    _dateCollection.Add(strExpDateinCombo, strODate);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateChild.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    _isExpiryDatesFilled = false;
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    if (!_isExpiryDatesFilled)
                                    {
                                        if (_controlName != null && !_controlName.Equals("cboExpDateChild"))
                                        {
                                            this.cboExpDateChild.Items.Add(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false));
                                            this.cboExpDateChild.SelectedIndex = 0;
                                        }
                                        _isExpiryDatesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                // Reads the flag after the expiry step; the full strike fetch runs
                                // unless the flag is still raised.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    arrList = FetchMultipleValues("StrikePrice", instrumentType, this.txtSymbolChild.Text, strExpDate, 0 - 1);
                                    if (arrList != null)
                                    {
                                        double dblStrikePrice = 0;
                                        foreach (string strStrikePrice in arrList)
                                        {
                                            if (IsNumber(strStrikePrice, out dblStrikePrice))
                                            {
                                                // Strikes are listed in "0.00" form here, not in the
                                                // four-decimal form the main-form MCXSX path uses.
                                                if (!this.cboStrikePriceChild.Items.Contains(dblStrikePrice.ToString("0.00")) && !_controlName.Equals("cboStrikePriceChild"))
                                                {
                                                    this.cboStrikePriceChild.Items.Add(dblStrikePrice.ToString("0.00"));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboStrikePriceChild.Items.Clear();
                                    }
                                    _isExpiryDatesFilled = false;
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    if (!_isStrikePricesFilled)
                                    {
                                        double dblStrikePrice = 0;
                                        if (IsNumber(this._lookupObject.GetFieldValue("STRIKEPRICE").ToString(), out dblStrikePrice))
                                        {
                                            if (!this.cboStrikePriceChild.Items.Contains(dblStrikePrice.ToString("0.00")) && !_controlName.Equals("cboStrikePriceChild"))
                                            {
                                                this.cboStrikePriceChild.Items.Add(dblStrikePrice.ToString("0.00"));
                                                this.cboStrikePriceChild.SelectedIndex = 0;
                                            }
                                        }

                                        _isStrikePricesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                double dblStrkPrice = 0;
                                // The record's strike and expiry are selected with no trigger
                                // test; -1 when absent.
                                if (this.cboStrikePriceChild.Items.Count > 0)
                                {
                                    if (IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                    {
                                        this.cboStrikePriceChild.SelectedIndex = (this.cboStrikePriceChild.Items.IndexOf(dblStrkPrice.ToString("0.00")));
                                    }
                                }
                                if (this.cboExpDateChild != null && this.cboExpDateChild.Items.Count > 0)
                                {
                                    this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }
                                // The option-type list is emptied and re-queried whatever the
                                // trigger.
                                if (cboOptionTypeChild.Items.Count > 0)
                                {
                                    cboOptionTypeChild.Items.Clear();
                                    cboOptionTypeChild.Text = string.Empty;
                                }
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    // MCXSXScripMaster is filtered on the child symbol, the
                                    // record's expiry as yyyy-MM-dd, the selected strike and the
                                    // instrument name.
                                    arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                         "MCXSXScripMaster",
                                                         "WHERE Shortname='" + ToSqlText(this.txtSymbolChild.Text) + "' AND ExpiryDate='" +
                                                         System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                         "' AND StrikePrice=" + ToSqlNumber(this.cboStrikePriceChild.Text) + " AND InstrumentName = '" + ToSqlText(this.txtInstrumentNameChild.Text) + "' " +
                                                         "ORDER BY OptionType ASC");
                                    if (arrList != null)
                                    {
                                        foreach (string strOptionType in arrList)
                                        {
                                            cboOptionTypeChild.Items.Add(strOptionType);
                                        }
                                    }
                                }
                                cboOptionTypeChild.Text = this._lookupObject.GetFieldValue("OptionType").ToString();
                                break;

                            case "S":
                                // Type S only shows the instrument name.
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                break;
                        }
                        break;

                    case "CDNSE":
                        // CDNSE in the child: F and SP share the expiry path, O binds expiries,
                        // strikes and option types, and S only shows the instrument name.
                        switch (instrumentType)
                        {
                            case "F":
                            case "SP":
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                // Full or single-date expiry handling, chosen by
                                // _isLoadedFromMarketWatch.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    arrList = FetchMultipleValues("ExpiryDate", cboInsTyp.Text, this.txtSymbolChild.Text, null, 0 - 1);
                                    if (arrList != null)
                                    {
                                        foreach (string strFDate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                            if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo))
                                            {
                                                this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                                if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                                {
                                                    _dateCollection.Add(strExpDateinCombo, strFDate);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateChild.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    // The record's expiry is selected unless the expiry combo is
                                    // the trigger.
                                    if (_controlName != null && !_controlName.Equals("cboExpDateChild") && this.cboExpDateChild.Items.Count >= 1)
                                    {
                                        this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                    }
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    if (!_isExpiryDatesFilled)
                                    {
                                        if (_controlName != null && !_controlName.Equals("cboExpDateChild"))
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false);
                                            this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                            this.cboExpDateChild.SelectedIndex = 0;
                                        }
                                        _isExpiryDatesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                // Strike and option-type texts are blanked after the futures
                                // binding.
                                this.cboStrikePrice.Text = string.Empty;
                                this.cboOptionTypeChild.Text = string.Empty;
                                break;

                            case "O":
                                // CDNSE options in the child follow the shared expiry, strike and
                                // flag sequence, with four-decimal strikes.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    if (_controlName.Equals("cboExpDateChild") || _controlName.Equals("txtInstrumentNameChild"))
                                    {
                                        if (!_controlName.Equals("cboStrikePriceChild"))
                                        {
                                            for (i = cboStrikePriceChild.Items.Count - 1; i >= 0; i--)
                                            {
                                                cboStrikePriceChild.Items.RemoveAt(i);
                                            }
                                        }
                                    }
                                    arrList = FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, this.txtSymbolChild.Text, null, 0 - 1);
                                    if (arrList != null)
                                    {
                                        foreach (string strODate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strODate, "ddMMMyyyy", false);
                                            if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo) && !_controlName.Equals("cboExpDateChild"))
                                            {
                                                this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                                if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                                {
                                                    _dateCollection.Add(strExpDateinCombo, strODate);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateChild.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    _isExpiryDatesFilled = false;
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    if (!_isExpiryDatesFilled)
                                    {
                                        if (_controlName != null && !_controlName.Equals("cboExpDateChild"))
                                        {
                                            this.cboExpDateChild.Items.Add(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false));
                                            this.cboExpDateChild.SelectedIndex = 0;
                                        }
                                        _isExpiryDatesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                // Reads the flag after the expiry step; the full strike fetch runs
                                // unless the flag is still raised.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    arrList = FetchMultipleValues("StrikePrice", instrumentType, this.txtSymbolChild.Text, strExpDate, 0 - 1);
                                    if (arrList != null)
                                    {
                                        double dblStrikePrice = 0;
                                        foreach (string strStrikePrice in arrList)
                                        {
                                            if (IsNumber(strStrikePrice, out dblStrikePrice))
                                            {
                                                // Strikes use "0.0000", so 82.5 is listed and
                                                // matched as "82.5000".
                                                if (!this.cboStrikePriceChild.Items.Contains(dblStrikePrice.ToString("0.0000")) && !_controlName.Equals("cboStrikePriceChild"))
                                                {
                                                    this.cboStrikePriceChild.Items.Add(dblStrikePrice.ToString("0.0000"));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboStrikePriceChild.Items.Clear();
                                    }
                                    _isExpiryDatesFilled = false;
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    // Single-strike path: the record's strike is appended in
                                    // four-decimal form and index 0 selected if it is new.
                                    if (!_isStrikePricesFilled)
                                    {
                                        double dblStrikePrice = 0;
                                        if (IsNumber(this._lookupObject.GetFieldValue("STRIKEPRICE").ToString(), out dblStrikePrice))
                                        {
                                            if (!this.cboStrikePriceChild.Items.Contains(dblStrikePrice.ToString("0.0000")) && !_controlName.Equals("cboStrikePriceChild"))
                                            {
                                                this.cboStrikePriceChild.Items.Add(dblStrikePrice.ToString("0.0000"));
                                                this.cboStrikePriceChild.SelectedIndex = 0;
                                            }
                                        }

                                        _isStrikePricesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                double dblStrkPrice = 0;
                                // The record's strike and expiry are selected with no trigger
                                // test; -1 when absent.
                                if (this.cboStrikePriceChild.Items.Count > 0)
                                {
                                    if (IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                    {
                                        this.cboStrikePriceChild.SelectedIndex = (this.cboStrikePriceChild.Items.IndexOf(dblStrkPrice.ToString("0.0000")));
                                    }
                                }
                                if (this.cboExpDateChild != null && this.cboExpDateChild.Items.Count > 0)
                                {
                                    this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }
                                // The option-type list is emptied and re-queried whatever the
                                // trigger.
                                if (cboOptionTypeChild.Items.Count > 0)
                                {
                                    cboOptionTypeChild.Items.Clear();
                                    cboOptionTypeChild.Text = string.Empty;
                                }
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    // CDNSEScripMaster is filtered on the child symbol, the
                                    // record's expiry as yyyy-MM-dd, the selected strike and the
                                    // instrument name; "82.5000" becomes StrikePrice=82.5.
                                    arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                         "CDNSEScripMaster",
                                                         "WHERE Shortname='" + ToSqlText(this.txtSymbolChild.Text) + "' AND ExpiryDate='" +
                                                        System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("yyyy-MM-dd") +
                                                          "' AND StrikePrice=" + ToSqlNumber(this.cboStrikePriceChild.Text) + " AND InstrumentName = '" + ToSqlText(this.txtInstrumentNameChild.Text) + "' " +
                                                          "ORDER BY OptionType ASC");
                                    if (arrList != null)
                                    {
                                        foreach (string strOptionType in arrList)
                                        {
                                            cboOptionTypeChild.Items.Add(strOptionType);
                                        }
                                    }
                                }
                                cboOptionTypeChild.Text = this._lookupObject.GetFieldValue("OptionType").ToString();
                                break;

                            case "S":
                                // Type S only shows the instrument name.
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                break;
                        }
                        break;

                    case "CDBSE":
                        // CDBSE in the child mirrors CDNSE: F and SP share the expiry path, O
                        // binds expiries, strikes and option types, S only shows the instrument
                        // name.
                        switch (instrumentType)
                        {
                            case "F":
                            case "SP":
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                // Full or single-date expiry handling, chosen by
                                // _isLoadedFromMarketWatch.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    arrList = FetchMultipleValues("ExpiryDate", cboInsTyp.Text, this.txtSymbolChild.Text, null, 0 - 1);
                                    if (arrList != null)
                                    {
                                        foreach (string strFDate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strFDate, "ddMMMyyyy", false);
                                            if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo))
                                            {
                                                this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                                if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                                {
                                                    _dateCollection.Add(strExpDateinCombo, strFDate);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateChild.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    // The record's expiry is selected unless the expiry combo is
                                    // the trigger.
                                    if (_controlName != null && !_controlName.Equals("cboExpDateChild") && this.cboExpDateChild.Items.Count >= 1)
                                    {
                                        this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                    }
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    if (!_isExpiryDatesFilled)
                                    {
                                        if (_controlName != null && !_controlName.Equals("cboExpDateChild"))
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false);
                                            this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                            this.cboExpDateChild.SelectedIndex = 0;
                                        }
                                        _isExpiryDatesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                // Strike and option-type texts are blanked after the futures
                                // binding.
                                this.cboStrikePrice.Text = string.Empty;
                                this.cboOptionTypeChild.Text = string.Empty;
                                break;

                            case "O":
                                // CDBSE options in the child follow the shared expiry, strike and
                                // flag sequence, with four-decimal strikes.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    if (_controlName.Equals("cboExpDateChild") || _controlName.Equals("txtInstrumentNameChild"))
                                    {
                                        if (!_controlName.Equals("cboStrikePriceChild"))
                                        {
                                            for (i = cboStrikePriceChild.Items.Count - 1; i >= 0; i--)
                                            {
                                                cboStrikePriceChild.Items.RemoveAt(i);
                                            }
                                        }
                                    }
                                    arrList = FetchMultipleValues("ExpiryDate", this.cboInsTyp.Text, this.txtSymbolChild.Text, null, 0 - 1);
                                    if (arrList != null)
                                    {
                                        foreach (string strODate in arrList)
                                        {
                                            string strExpDateinCombo = EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(strODate, "ddMMMyyyy", false);
                                            if (!this.cboExpDateChild.Items.Contains(strExpDateinCombo) && !_controlName.Equals("cboExpDateChild"))
                                            {
                                                this.cboExpDateChild.Items.Add(strExpDateinCombo);
                                                if (!_dateCollection.ContainsKey(strExpDateinCombo))
                                                {
                                                    _dateCollection.Add(strExpDateinCombo, strODate);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboExpDateChild.Items.Clear();
                                        _dateCollection.Clear();
                                    }
                                    _isExpiryDatesFilled = false;
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    if (!_isExpiryDatesFilled)
                                    {
                                        if (_controlName != null && !_controlName.Equals("cboExpDateChild"))
                                        {
                                            this.cboExpDateChild.Items.Add(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false));
                                            this.cboExpDateChild.SelectedIndex = 0;
                                        }
                                        _isExpiryDatesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                // Reads the flag after the expiry step; the full strike fetch runs
                                // unless the flag is still raised.
                                if (!_isLoadedFromMarketWatch)
                                {
                                    arrList = FetchMultipleValues("StrikePrice", instrumentType, this.txtSymbolChild.Text, strExpDate, 0 - 1);
                                    if (arrList != null)
                                    {
                                        double dblStrikePrice = 0;
                                        foreach (string strStrikePrice in arrList)
                                        {
                                            if (IsNumber(strStrikePrice, out dblStrikePrice))
                                            {
                                                // Strikes are listed in "0.0000" form and
                                                // deduplicated on that text.
                                                if (!this.cboStrikePriceChild.Items.Contains(dblStrikePrice.ToString("0.0000")) && !_controlName.Equals("cboStrikePriceChild"))
                                                {
                                                    this.cboStrikePriceChild.Items.Add(dblStrikePrice.ToString("0.0000"));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.cboStrikePriceChild.Items.Clear();
                                    }
                                    _isExpiryDatesFilled = false;
                                    _isLoadedFromMarketWatch = false;
                                }
                                else
                                {
                                    // Single-strike path: the record's strike is appended in
                                    // four-decimal form and index 0 selected if it is new.
                                    if (!_isStrikePricesFilled)
                                    {
                                        double dblStrikePrice = 0;
                                        if (IsNumber(this._lookupObject.GetFieldValue("STRIKEPRICE").ToString(), out dblStrikePrice))
                                        {
                                            if (!this.cboStrikePriceChild.Items.Contains(dblStrikePrice.ToString("0.0000")) && !_controlName.Equals("cboStrikePriceChild"))
                                            {
                                                this.cboStrikePriceChild.Items.Add(dblStrikePrice.ToString("0.0000"));
                                                this.cboStrikePriceChild.SelectedIndex = 0;
                                            }
                                        }

                                        _isStrikePricesFilled = false;
                                        _isLoadedFromMarketWatch = false;
                                    }
                                }
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                double dblStrkPrice = 0;
                                // The record's strike and expiry are selected with no trigger
                                // test; -1 when absent.
                                if (this.cboStrikePriceChild.Items.Count > 0)
                                {
                                    if (IsNumber(this._lookupObject.GetFieldValue("StrikePrice").ToString(), out dblStrkPrice))
                                    {
                                        this.cboStrikePriceChild.SelectedIndex = (this.cboStrikePriceChild.Items.IndexOf(dblStrkPrice.ToString("0.0000")));
                                    }
                                }
                                if (this.cboExpDateChild != null && this.cboExpDateChild.Items.Count > 0)
                                {
                                    this.cboExpDateChild.SelectedIndex = (this.cboExpDateChild.Items.IndexOf(EltaDor.UI.Utility.DateFormatUtility.ConvertRequiredDateFmt(this._lookupObject.GetFieldValue("EXPIRYDATE").ToString(), "ddMMMyyyy", false)));
                                }
                                // The option-type list is emptied and re-queried whatever the
                                // trigger.
                                if (cboOptionTypeChild.Items.Count > 0)
                                {
                                    cboOptionTypeChild.Items.Clear();
                                    cboOptionTypeChild.Text = string.Empty;
                                }
                                using (SecurityMasterDAL securityMasterDAL = new SecurityMasterDAL())
                                {
                                    // As in the main-form CDBSE path, the expiry is formatted as
                                    // MM/dd/yyyy with the culture's date separator and passed
                                    // through SqlDateTypeConvertFromMMDDYYYY before it goes into
                                    // the WHERE text.
                                    arrList = securityMasterDAL.GetDataSource("DISTINCT OptionType",
                                                       "CDBSEScripMaster",
                                                      "WHERE Shortname='" + ToSqlText(this.txtSymbolChild.Text) + "' AND ExpiryDate='" +
                                                      EltaDor.Utility.ConversionUtility.SqlDateTypeConvertFromMMDDYYYY(
                                                       System.Convert.ToDateTime(this._lookupObject.GetFieldValue("ExpiryDate")).ToString("MM/dd/yyyy"))
                                                       + "' AND StrikePrice=" + ToSqlNumber(this.cboStrikePriceChild.Text) + " AND InstrumentName = '" + ToSqlText(this.txtInstrumentNameChild.Text) + "' " +
                                                      "ORDER BY OptionType ASC");
                                    if (arrList != null)
                                    {
                                        foreach (string strOptionType in arrList)
                                        {
                                            cboOptionTypeChild.Items.Add(strOptionType);
                                        }
                                    }
                                }
                                cboOptionTypeChild.Text = this._lookupObject.GetFieldValue("OptionType").ToString();
                                break;

                            case "S":
                                // Type S only shows the instrument name.
                                this.txtInstrumentNameChild.Text = this._lookupObject.GetFieldValue("InstrumentName").ToString();
                                break;
                        }
                        break;
                }
                // A disabled instrument-type combo has its text blanked after binding, so it shows
                // nothing even when an item was selected in it above.
                if (!this.cboInsTyp.Enabled)
                {
                    this.cboInsTyp.Text = string.Empty;
                }
            }
            // Lowered only here, after whichever path ran has finished.
            _isBindingData = false;
        }
    }
}
