/*
 * Handles the scrip-selection fields of the market picture form: exchange, instrument type, code,
 * ISIN, symbol, instrument name, expiry and strike. Each leave, Enter or selection handler reads
 * and normalises what was typed. It then asks SecurityInformationDataSingleInstance or
 * PopulateBasicInfo to resolve the security, and calls ClearFields when that fails. Most handlers
 * end by copying every field into the _current* snapshot fields, and the next handler compares
 * against these to skip a lookup when nothing changed. MDepthForDifferentScrip checks whether the
 * scrip shown here matches the one selected in the active window or the shared selected packet.
 */
#region Using Directives

using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Utility;

#endregion

namespace EltaDor.UI.Forms.Market {
  public partial class MarketPicture : EltaDor.UI.Forms.Base.BaseForm, EltaDor.UI.Utility.IPrintable, EltaDor.UI.Utility.IWorkspace, EltaDor.Framework.Interfaces.ICustomize, EltaDor.Framework.Interfaces.ISelectedPacket {

    /// <summary>
    /// Returns true only when the trimmed code box equals the code taken from the current
    /// selection, and the exchange's AU suffix agrees with the selected packet's type. Any
    /// exception returns false. For example, code "500123" with a selected packet whose Umc is
    /// "500123", type "AU", and exchange "BSE" fails the suffix check and returns false.
    /// </summary>
    public bool MDepthForDifferentScrip( bool IsOptionChainPutMDepth ) {
      try {
        string Code = txtCodeCI.Text.Trim();
        string Exchange = cboExchangeCI.Text;
        string RowCurrentSelectedDataGridCode = "";
        string activeFormName = "";
        // The name of the active MDI child decides which shared selection supplies the code to
        // compare. It stays empty when the form has no parent or no active child.
        if (this.ParentForm != null) {
          if (this.ParentForm.ActiveMdiChild != null) {
            activeFormName = this.ParentForm.ActiveMdiChild.Name;
          }
        }
        // By operator precedence, the lookup runs when the active form is not one of the three
        // order entry forms, or when the order form packet is null. Otherwise the selected code
        // stays empty.
        if (!activeFormName.Equals("OrderEntry") && !activeFormName.Equals("DerivativeOrderEntry") && !activeFormName.Equals("CommodityOrderEntry") || EltaDorApplication.WatchController.orderFormPacket == null) {
          // Grid-based windows publish their selection through EltaDorApplication.SelectedRow
          // rather than through a packet.
          if (activeFormName.Equals("ClientDashboard") || activeFormName.Equals("OrderHistoryDetailsForm") || activeFormName.Equals("OrdersBookForm") || activeFormName.Equals("TradesForm") || activeFormName.Equals("NetPositionIntegratedForm")) {
            if (EltaDorApplication.SelectedRow != null) {
              DataRow RowCurrentSelected = EltaDorApplication.SelectedRow;
              try {
                // Rows without a "Code" column are read through "UMC". If that column is also
                // missing, the exception is swallowed and the code stays empty, so the comparison
                // below fails unless the code box is empty too.
                if (RowCurrentSelected.Table.Columns.Contains("Code")) {
                  RowCurrentSelectedDataGridCode = RowCurrentSelected["Code"].ToString();
                }
                else {
                  RowCurrentSelectedDataGridCode = RowCurrentSelected["UMC"].ToString();
                }
              }
              catch {
              }
            }
          }
          else {
            // The alert log has its own shared row, and it is used only while the alert log is the
            // active form.
            if (EltaDorApplication.AlertLogSelectedRow != null && activeFormName.Equals("AlertLog")) {
              DataRow RowCurrentSelected = EltaDorApplication.AlertLogSelectedRow;
              try {
                if (!string.IsNullOrEmpty(RowCurrentSelected["Code"].ToString())) {
                  RowCurrentSelectedDataGridCode = RowCurrentSelected["Code"].ToString();
                }
              }
              catch {
              }
            }
            else if (IsOptionChainPutMDepth && EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain != null) {
              string InstrumentType = string.Empty;
              InstrumentType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.InstrumentType);
              // The packet's Umc is taken for the listed instrument types. A packet of type "AU"
              // also supplies its Umc whatever its instrument type, so auction packets still yield
              // a code.
              if (InstrumentType == "I" || InstrumentType == "F" || InstrumentType == "O" || InstrumentType == "E" || InstrumentType == "S" || InstrumentType == "ST" || InstrumentType == "C") {
                RowCurrentSelectedDataGridCode = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.Umc);
              }
              if (EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.PacketType.Equals("AU")) {
                RowCurrentSelectedDataGridCode = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain.Umc);
              }
            }
            else if (EltaDorApplication.ApplicationController.SelectedPacket != null) {
              string InstrumentType = string.Empty;

              InstrumentType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);

              if (InstrumentType == "I" || InstrumentType == "F" || InstrumentType == "O" || InstrumentType == "E" || InstrumentType == "S" || InstrumentType == "ST" || InstrumentType == "C") {
                RowCurrentSelectedDataGridCode = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
              }
              if (EltaDorApplication.ApplicationController.SelectedPacket.PacketType.Equals("AU")) {
                RowCurrentSelectedDataGridCode = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
              }
            }
          }
        }
        // An empty code box with no selection also passes this test, because both sides are empty
        // strings.
        if (!Code.Equals(RowCurrentSelectedDataGridCode)) {
          return false;
        }
        // The next two checks require the selected packet's "AU" type and the exchange name's "AU"
        // suffix to agree in both directions. When no packet is selected, both checks are skipped.
        if (EltaDorApplication.ApplicationController.SelectedPacket != null && EltaDorApplication.ApplicationController.SelectedPacket.PacketType.Equals("AU") && !Exchange.EndsWith("AU")) {
          return false;
        }
        if (EltaDorApplication.ApplicationController.SelectedPacket != null && !EltaDorApplication.ApplicationController.SelectedPacket.PacketType.Equals("AU") && Exchange.EndsWith("AU")) {
          return false;
        }
        return true;
      }
      catch {
        return false;
      }
    }

    public void SetFocusToSymbol() {
      txtSymbolCI.Focus();
    }

    /// <summary>
    /// On leaving the code box, this pads short BSE codes and resolves the security by code alone
    /// when the upper-cased text differs from the last snapshot. An empty box clears the
    /// code-related fields.
    /// </summary>
    private void txtCodeCI_Leave(object sender, System.EventArgs e) {
      try {
        if (txtCodeCI.Text.Trim().Length > 0) {
          if (!txtCodeCI.Text.ToUpper().Equals(_currentCode)) {
            // BSE codes shorter than six characters are left-padded to six with a leading "5" and
            // zeros. For example, "123" gives code = 6 - (3 + 1) = 2, so "500" + "123" becomes
            // "500123". Five characters skip the length test, leaving code at 0, so "12345"
            // becomes "512345".
            if (cboExchangeCI.Text.ToUpper().Equals("BSE") && txtCodeCI.Text.Length < 6) {
              int code = 0;
              if (txtCodeCI.Text.Length <= 4) {
                code = 6 - (Convert.ToInt32(txtCodeCI.Text.Length) + 1);
              }
              if (code == 0) {
                txtCodeCI.Text = "5" + txtCodeCI.Text;
              }
              else if (code == 1) {
                txtCodeCI.Text = "50" + txtCodeCI.Text;
              }
              else if (code == 2) {
                txtCodeCI.Text = "500" + txtCodeCI.Text;
              }
              else if (code == 3) {
                txtCodeCI.Text = "5000" + txtCodeCI.Text;
              }
              else if (code == 4) {
                txtCodeCI.Text = "50000" + txtCodeCI.Text;
              }
            }
            // Only exchange, instrument type and code are passed, so the lookup is keyed on the
            // code and ignores whatever the ISIN and symbol boxes hold.
            bool status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, txtCodeCI.Text.Trim(), null, null, null, null, null, null, null, false);
            if (!status) {
              ClearFields(MarketPicture.enumControlName.Code, true);
            }
          }
        }
        else {
          ClearFields(MarketPicture.enumControlName.Code, true);
        }
        // The snapshot is refreshed even after a failed lookup, so leaving the box again with the
        // same text does not repeat the query.
        _currentCode = txtCodeCI.Text.Trim();
        _currentISINNo = txtISINNo.Text.Trim();
        _currentSymbol = txtSymbolCI.Text.Trim();
        _currentInstrumentName = txtInstrNameCI.Text.Trim();
        _CurrentSeries = txtSeriesSI.Text.Trim();
        _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
      }
      catch (Exception ex) {
        EltaDor.Utility.Logging.ErrorLogger.HandleError("txtCodeCI_Leave", ex, strMessageString);
      }
    }

    /// <summary>
    /// Resolves the security from the ISIN together with the current symbol and instrument name. An
    /// empty ISIN clears the ISIN-related fields unless the exchange is NSEAU, where an empty ISIN
    /// is left alone.
    /// </summary>
    private void txtISINNo_Leave(object sender, EventArgs e) {
      try {
        if (txtISINNo.Text.Trim().Length > 0) {
          if (!txtISINNo.Text.ToUpper().Equals(_currentISINNo)) {
            bool status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text, txtSymbolCI.Text, txtInstrNameCI.Text.Trim(), null, null, null, null, false);
            if (!status) {
              ClearFields(MarketPicture.enumControlName.ISINNo, true);
            }
          }
        }
        else if (!cboExchangeCI.Text.Equals("NSEAU")) {
          ClearFields(MarketPicture.enumControlName.ISINNo, true);
        }
        _currentCode = txtCodeCI.Text.Trim();
        _currentISINNo = txtISINNo.Text.Trim();
        _currentSymbol = txtSymbolCI.Text.Trim();
        _currentInstrumentName = txtInstrNameCI.Text.Trim();
        _CurrentSeries = txtSeriesSI.Text.Trim();
        _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
      }
      catch (Exception ex) {
        EltaDor.Utility.Logging.ErrorLogger.HandleError("txtISINNo_Leave", ex, strMessageString);
      }
    }

    /// <summary>
    /// Returns the ShortName of the scrip master row whose CompanyName equals the given name, or an
    /// empty string for instruments other than EQUITY. Any failure is swallowed and also yields
    /// whatever umc held, normally empty.
    /// </summary>
    private string GetShortName(string exch, string instrument, string companyname) {

      string umc = string.Empty;
      try {
        if (!instrument.ToUpper().Equals("EQUITY"))
          return "";

        string scripMaster = string.Empty;
        string sqlQuery = string.Empty;
        // The table name is built from the exchange text, so "NSE" reads NSEScripMaster. Single
        // quotes in the company name are doubled so an apostrophe stays inside the string literal.
        scripMaster = exch + "ScripMaster";
        sqlQuery = "select ShortName from " + scripMaster + " where CompanyName = '" + companyname.Replace("'", "''") + "'";
        using (ScripMappingDAL objScrip = new ScripMappingDAL()) {
          umc = objScrip.GetUMCDetails(sqlQuery);
        }
      }
      catch {
      }
      return umc;

    }

    /// <summary>
    /// On leaving the symbol box, this splits composite entries into a symbol and an optional
    /// series, maps company names with spaces to short names, and resolves the security. It then
    /// trims the text back to the bare symbol.
    /// </summary>
    private void txtSymbolCI_Leave(object sender, System.EventArgs e) {
      try {
        string symbol = string.Empty, series = null;
        string Sym11;
        // Sym11 keeps the text exactly as typed, and that raw text, not the parsed symbol, is what
        // the lookups below receive.
        Sym11 = txtSymbolCI.Text;

        // With smart search on symbol, any dash splits the text. "ABC-EQ" gives symbol "ABC" and
        // series "EQ", while for three or more parts the second part is the series. A series
        // shorter than two characters, as in "ABC-B-X", is dropped to null.
        if (EltaDor.Framework.Controllers.PreferencesController.IsSmartSearchOnSymbol) {
          if (txtSymbolCI.Text.Contains("-") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD")) {
            if (txtSymbolCI.Text.Split('-').Length > 1) {
              int symbolCount = txtSymbolCI.Text.Split('-').Length;
              symbol = txtSymbolCI.Text.Split('-')[0];
              if (symbolCount > 1) {
                if (symbolCount.Equals(2))
                  series = txtSymbolCI.Text.Split('-')[symbolCount - 1];
                else
                  series = txtSymbolCI.Text.Split('-')[1];
              }
              if (series.Length < 2) {
                series = null;
              }
            }
          }
          else {
            symbol = txtSymbolCI.Text;
          }
        }
        else {
          // Without smart search, at least three parts are needed. "ABC-EQ-NSE" gives symbol "ABC"
          // and series from the second-to-last part, "EQ". With tildes, "A~B~C" takes the third
          // part "C" as the symbol and "B" as the series. SPREAD instruments are never split.
          if (txtSymbolCI.Text.Contains("-") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD") && txtSymbolCI.Text.Split('-').Length > 2) {
            int symbolCount = txtSymbolCI.Text.Split('-').Length;
            symbol = txtSymbolCI.Text.Split('-')[0];
            if (symbolCount > 2) {
              series = txtSymbolCI.Text.Split('-')[symbolCount - 2];
            }
          }
          else if (txtSymbolCI.Text.Contains("~") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD") && txtSymbolCI.Text.Split('~').Length > 2) {
            int symbolCount = txtSymbolCI.Text.Split('~').Length;
            symbol = txtSymbolCI.Text.Split('~')[2];
            if (symbolCount > 2) {
              series = txtSymbolCI.Text.Split('~')[symbolCount - 2];
            }
          }
          else {
            symbol = txtSymbolCI.Text;
          }
        }
        if (symbol.Trim().Length > 0 || txtSymbolCI.Text.Trim().Length > 0) {
          if (symbol.Trim().Length > 0 && !symbol.ToUpper().Equals(_currentSymbol)) {
            // A symbol containing a space under EQUITY is treated as a company name and replaced
            // by its ShortName when one is found. Otherwise the dash-separated third part, or the
            // first tilde part, is tried as the name.
            if (symbol.Trim().Contains(" ") && cboInstrTypeCI.Text.ToUpper().Equals("EQUITY")) {
              string company = string.Empty;
              company = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, symbol);
              if (string.IsNullOrEmpty(company) && txtSymbolCI.Text.Contains("-") && txtSymbolCI.Text.Split('-').Length > 2) {
                // The fallback reads the third dash part, only when there are at least three
                // parts.
                company = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('-')[2]);
              }
              else if (string.IsNullOrEmpty(company) && txtSymbolCI.Text.Contains("~")) {
                company = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('~')[0]);
              }
              if (!string.IsNullOrEmpty(company)) {
                txtSymbolCI.Text = company;
              }
            }
            else if (txtSymbolCI.Text.Contains("-") || txtSymbolCI.Text.Contains("~")) {
              txtSymbolCI.Text = symbol;
            }
            // With smart search off, an NSE equity symbol matching several scrips by prefix gets
            // series "EQ" when the first prefix match also has an EQ row. The Select filter counts
            // rows with that exact ShortName and Series 'EQ'.
            if (!EltaDor.Framework.Controllers.PreferencesController.IsSmartSearchOn && cboExchangeCI.Text.Equals("NSE") && cboInstrTypeCI.Text.Equals("EQUITY")) {
              using (SecurityMasterDAL objSecMaster = new SecurityMasterDAL()) {
                DataTable dtScripMaster = objSecMaster.GetTableFromDB("*", "NSEScripMaster", "Where ShortName LIKE '" + txtSymbolCI.Text.Replace("'", "''") + "%'", null);
                DataTable TopScripMaster = objSecMaster.GetTableFromDB("TOP 1 *", "NSEScripMaster", "Where ShortName LIKE '" + txtSymbolCI.Text.Replace("'", "''") + "%'", null);
                if (dtScripMaster.Rows.Count > 0 && TopScripMaster.Rows.Count > 0) {
                  int seriesCount = dtScripMaster.Select("ShortName= '" + TopScripMaster.Rows[0]["ShortName"].ToString().Replace("'", "''") + "'AND Series='EQ'").Length;
                  if (seriesCount > 0) {
                    series = "EQ";
                  }
                }
              }
            }
            // A failed lookup is retried without the instrument name, in case that field holds a
            // value left over from a previous scrip. Only if both attempts fail are the
            // symbol-related fields cleared.
            bool status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text, Sym11, txtInstrNameCI.Text.Trim(), series, null, null, null, false);
            if (!status) {
              status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text, Sym11, null, series, null, null, null, false);
            }
            if (!status) {
              ClearFields(MarketPicture.enumControlName.Symbol, true);
            }
          }
          // After the lookup, text that still carries more than one dash, or contains "-EQ", is
          // reset to the parsed symbol so the box shows the bare name.
          if (Regex.Matches(txtSymbolCI.Text, "[-]").Count > 1 || txtSymbolCI.Text.Contains("-EQ")) {
            txtSymbolCI.Text = symbol;
          }
        }
        else {
          ClearFields(MarketPicture.enumControlName.Symbol, true);
        }
        _currentCode = txtCodeCI.Text.Trim();
        _currentISINNo = txtISINNo.Text.Trim();
        _currentSymbol = txtSymbolCI.Text.Trim();
        _currentInstrumentName = txtInstrNameCI.Text.Trim();
        _CurrentSeries = txtSeriesSI.Text.Trim();
        _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
      }
      catch (Exception ex) {
        EltaDor.Utility.Logging.ErrorLogger.HandleError("txtSymbolCI_Leave", ex, strMessageString);
      }
    }

    /// <summary>
    /// Pressing Enter runs the same symbol resolution as leaving the box. Backspace and Delete set
    /// isBackSpace, and every other key clears that flag before anything else runs.
    /// </summary>
    private void txtSymbolCI_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e) {
      try {
        isBackSpace = false;
        if (e.KeyCode.Equals(Keys.Return)) {
          string symbol = string.Empty, series = null;
          string Sym11;
          Sym11 = txtSymbolCI.Text;

          #region to support different symbols in NSE,BSE,MCX and NCDEX
          if (EltaDor.Framework.Controllers.PreferencesController.IsSmartSearchOnSymbol) {
            if (txtSymbolCI.Text.Contains("-") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD")) {
              if (txtSymbolCI.Text.Split('-').Length > 1) {
                int symbolCount = txtSymbolCI.Text.Split('-').Length;
                symbol = txtSymbolCI.Text.Split('-')[0];
                if (symbolCount > 1) {
                  if (symbolCount.Equals(2))
                    series = txtSymbolCI.Text.Split('-')[symbolCount - 1];
                  else
                    series = txtSymbolCI.Text.Split('-')[1];
                }
                if (series.Length < 2) {
                  series = null;
                }
              }
            }
            else {
              symbol = txtSymbolCI.Text;
            }
          }
          else {
            if (txtSymbolCI.Text.Contains("-") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD") && txtSymbolCI.Text.Split('-').Length > 2) {
              int symbolCount = txtSymbolCI.Text.Split('-').Length;
              symbol = txtSymbolCI.Text.Split('-')[0];
              if (symbolCount > 2) {
                series = txtSymbolCI.Text.Split('-')[symbolCount - 2];
              }
            }
            else if (txtSymbolCI.Text.Contains("~") && !txtInstrNameCI.Text.Equals("SPREAD") && !cboInstrTypeCI.Text.Equals("SPREAD") && txtSymbolCI.Text.Split('~').Length > 2) {
              int symbolCount = txtSymbolCI.Text.Split('~').Length;
              symbol = txtSymbolCI.Text.Split('~')[2];
              if (symbolCount > 2) {
                series = txtSymbolCI.Text.Split('~')[symbolCount - 2];
              }
            }
            else {
              symbol = txtSymbolCI.Text;
            }
          }

          #endregion

          // Unlike the leave handler, multi-dash text is cut back to the symbol before the lookup,
          // and only when the symbol is not treated as a company name.
          if (symbol.Trim().Length > 0 || txtSymbolCI.Text.Trim().Length > 0) {
            if (symbol.Trim().Length > 0 && !symbol.ToUpper().Equals(_currentSymbol)) {
              if (symbol.Trim().Contains(" ") && cboInstrTypeCI.Text.ToUpper().Equals("EQUITY")) {
                string company = string.Empty;
                company = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, symbol);
                if (string.IsNullOrEmpty(company) && txtSymbolCI.Text.Contains("-") && txtSymbolCI.Text.Split('-').Length > 2) {
                  company = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('-')[2]);
                }
                else if (string.IsNullOrEmpty(company) && txtSymbolCI.Text.Contains("~")) {
                  company = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('~')[0]);
                }
                if (!string.IsNullOrEmpty(company)) {
                  txtSymbolCI.Text = company;
                }
              }
              else if (Regex.Matches(txtSymbolCI.Text, "[-]").Count > 1 || txtSymbolCI.Text.Contains("-EQ")) {
                txtSymbolCI.Text = symbol;
              }
              if (!EltaDor.Framework.Controllers.PreferencesController.IsSmartSearchOn && cboExchangeCI.Text.Equals("NSE") && cboInstrTypeCI.Text.Equals("EQUITY")) {
                using (SecurityMasterDAL objSecMaster = new SecurityMasterDAL()) {
                  DataTable dtScripMaster = objSecMaster.GetTableFromDB("*", "NSEScripMaster", "Where ShortName LIKE '" + txtSymbolCI.Text.Replace("'", "''") + "%'", null);
                  DataTable TopScripMaster = objSecMaster.GetTableFromDB("TOP 1 *", "NSEScripMaster", "Where ShortName LIKE '" + txtSymbolCI.Text.Replace("'", "''") + "%'", null);
                  if (dtScripMaster.Rows.Count > 0 && TopScripMaster.Rows.Count > 0) {
                    int seriesCount = dtScripMaster.Select("ShortName= '" + TopScripMaster.Rows[0]["ShortName"].ToString().Replace("'", "''") + "'AND Series='EQ'").Length;
                    if (seriesCount > 0) {
                      series = "EQ";
                    }
                  }
                }
              }

              bool status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text, Sym11, txtInstrNameCI.Text.Trim(), series, null, null, null, false);
              if (!status) {
                status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text, Sym11, null, series, null, null, null, false);
              }
              if (!status) {
                ClearFields(MarketPicture.enumControlName.Symbol, true);
              }
            }
            else if (txtSymbolCI.Text.Trim().Length > 0 && !txtSymbolCI.Text.ToUpper().Equals(_currentSymbol)) {
              if (txtSymbolCI.Text.Trim().Contains(" ") && cboInstrTypeCI.Text.ToUpper().Equals("EQUITY")) {
                string company = string.Empty;
                company = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text);
                if (string.IsNullOrEmpty(company) && txtSymbolCI.Text.Contains("-") && txtSymbolCI.Text.Split('-').Length > 2) {
                  company = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('-')[2]);
                }
                else if (string.IsNullOrEmpty(company) && txtSymbolCI.Text.Contains("~")) {
                  company = GetShortName(cboExchangeCI.Text, cboInstrTypeCI.Text, txtSymbolCI.Text.Split('~')[0]);
                }
                if (!string.IsNullOrEmpty(company)) {
                  txtSymbolCI.Text = company;
                }
              }
              bool status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text, txtSymbolCI.Text, txtInstrNameCI.Text.Trim(), series, null, null, null, false);
              if (!status) {
                status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text, txtSymbolCI.Text, null, series, null, null, null, false);
              }
              if (!status) {
                ClearFields(MarketPicture.enumControlName.Symbol, true);
              }
            }
          }
          else {
            ClearFields(MarketPicture.enumControlName.Symbol, true);
          }
          // The snapshot is taken only on Enter, so Backspace and Delete leave the last resolved
          // values in place.
          _currentCode = txtCodeCI.Text.Trim();
          _currentISINNo = txtISINNo.Text.Trim();
          _currentSymbol = txtSymbolCI.Text.Trim();
          _currentInstrumentName = txtInstrNameCI.Text.Trim();
          _CurrentSeries = txtSeriesSI.Text.Trim();
          _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
        }
        else if (e.KeyCode.Equals(Keys.Back)) {
          isBackSpace = true;
        }
        else if (Keys.Delete.Equals(e.KeyCode)) {
          isBackSpace = true;
        }
      }
      catch (Exception ex) {
        EltaDor.Utility.Logging.ErrorLogger.HandleError("txtSymbolCI_PreviewKeyDown", ex, strMessageString);
      }
    }

    /// <summary>
    /// A lookup by instrument name runs only when the name fits the selected type: an F prefix with
    /// an F type, an O prefix with an O type, NSEL, SPREAD, a CUR prefix, COM or COMDTY. Any other
    /// non-empty name clears the instrument-name fields.
    /// </summary>
    private void txtInstrNameCI_Leave(object sender, System.EventArgs e) {
      try {
        if (txtInstrNameCI.Text.Trim().Length > 0) {
          if ((txtInstrNameCI.Text.StartsWith("F") && cboInstrTypeCI.Text.StartsWith("F")) || (txtInstrNameCI.Text.StartsWith("O") && cboInstrTypeCI.Text.StartsWith("O")) || cboExchangeCI.Text.Equals("NSEL") || txtInstrNameCI.Text.Equals("SPREAD") || txtInstrNameCI.Text.StartsWith("CUR") || txtInstrNameCI.Text.Equals("COM") || txtInstrNameCI.Text.Equals("COMDTY")) {
            // The comparison is case-insensitive here, and an empty or null snapshot always forces
            // the lookup.
            if (_currentInstrumentName == null ||  _currentInstrumentName.Trim().Length <= 0 || !txtInstrNameCI.Text.ToUpper().Equals(_currentInstrumentName.ToUpper())) {
              bool status = SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, null, null, null, txtInstrNameCI.Text.Trim(), null, null, null, null, false);
              if (!status) {
                ClearFields(MarketPicture.enumControlName.InstrumentName, true);
              }
            }
          }
          else {
            ClearFields(MarketPicture.enumControlName.InstrumentName, true);
          }
        }
        _currentCode = txtCodeCI.Text.Trim();
        _currentISINNo = txtISINNo.Text.Trim();
        _currentSymbol = txtSymbolCI.Text.Trim();
        _currentInstrumentName = txtInstrNameCI.Text.Trim();
        _CurrentSeries = txtSeriesSI.Text.Trim();
        _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
      }
      catch (Exception ex) {
        EltaDor.Utility.Logging.ErrorLogger.HandleError("txtInstrNameCI_Leave", ex, strMessageString);
      }
    }

    /// <summary>
    /// Changing the instrument type normally clears all fields. On NSE or BSE, switching among
    /// EQUITY, FUTURES and OPTIONS with a symbol entered keeps the symbol and re-resolves it under
    /// the new type.
    /// </summary>
    private void cboInstrTypeCI_SelectionChanged(object sender, System.EventArgs e) {
      try {

        bool clearAll = true;
        _longName = "";
        if (cboExchangeCI.Text.Equals("NSE") || cboExchangeCI.Text.Equals("BSE")) {
          if (cboInstrTypeCI.Text.Equals("EQUITY") || cboInstrTypeCI.Text.Equals("FUTURES") || cboInstrTypeCI.Text.Equals("OPTIONS")) {
            if (!string.IsNullOrEmpty(txtSymbolCI.Text) && !InstName.Equals(cboInstrTypeCI.Text)) {
              clearAll = false;
            }
          }
        }
        // InstName must be updated before the next selection change, because it is the previous
        // type that the test above compares against.
        InstName = cboInstrTypeCI.Text;
        ClearFields(MarketPicture.enumControlName.InstrumentType, clearAll);
        EnableDisableOnInstrumentTypeChange();
        // The re-lookup runs only when the combo has focus, so selection changes set from code do
        // not trigger a query.
        if (cboInstrTypeCI.Focused && !clearAll) {
          Thread.Sleep(1);
          SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text, txtSymbolCI.Text, txtInstrNameCI.Text.Trim(), null, null, null, null, false);
        }
        // The autocomplete list is not rebuilt while the form is serving the auction watch.
        if (string.IsNullOrEmpty(_fromAuctionWatch)) {
          LoadAutoCompleteForScrip();
        }
      }
      catch (Exception ex) {
        EltaDor.Utility.Logging.ErrorLogger.HandleError("cboInstrTypeCI_SelectionChanged", ex, strMessageString);
      }
    }

    /// <summary>
    /// Changing the exchange switches the form between its normal and auction titles, clears or
    /// keeps the fields, re-resolves by ISIN when kept, and relabels the quantity captions.
    /// </summary>
    private void cboExchangeCI_SelectionChanged(object sender, System.EventArgs e) {
      try {
        // The ISIN is read before ClearFields runs, so the lookup below uses the value shown when
        // the exchange changed.
        string isin = txtISINNo.Text;

        _longName = "";

        // An exchange name ending in "AU" marks the auction market. Leaving it resets the auction
        // flag and title, and entering it sets them only if the flag was not already set.
        if (_formName.ToUpper().Contains("AUCTION") && !cboExchangeCI.Text.EndsWith("AU")) {
          _fromAuctionWatch = string.Empty;
          _formName = "Market Picture ( Best Five ) - ";
        }
        else if (cboExchangeCI.Text.EndsWith("AU") && string.IsNullOrEmpty(_fromAuctionWatch)) {
          _fromAuctionWatch = "NSE Auction Watch";
          _formName = "Market Picture ( Best Five for Auction Market) - ";
        }

        bool clearAll = true;
        _longName = "";
        // Fields are kept only for an NSE or BSE equity with a symbol, when the new exchange
        // differs from _Exchange. The security is then re-resolved by ISIN alone on the new
        // exchange.
        if (cboExchangeCI.Text.Equals("NSE") || cboExchangeCI.Text.Equals("BSE")) {
          if (!string.IsNullOrEmpty(txtSymbolCI.Text) && !_Exchange.Equals(cboExchangeCI.Text) && cboInstrTypeCI.Text.Equals("EQUITY")) {
            clearAll = false;
          }
        }
        ClearFields(MarketPicture.enumControlName.Exchange, clearAll);
        EnableDisableOnExchangeChange();
        EnableDisableOnInstrumentTypeChange();
        InstName = cboInstrTypeCI.Text;
        if (!clearAll) {
          Thread.Sleep(1);
          SecurityInformationDataSingleInstance(cboExchangeCI.Text, cboInstrTypeCI.Text, null, isin, null, null, null, null, null, null, false);
        }

        // NCDEX shows quantities or lots depending on the configuration flag, while MCX, COMNSE
        // and COMBSE always show lots.
        if (cboExchangeCI.Text.Equals("NCDEX")) {
          if (ConfigurationService.IsQty_ForNCDEX) {
            lblQty.Text = "Qty:";
            label2.Text = "Pending BuyQty:";
            label6.Text = "Pending SellQty:";
          }
          else {
            lblQty.Text = "Lot:";
            label2.Text = "Pending BuyLot:";
            label6.Text = "Pending SellLot:";
          }
        }
        else if (cboExchangeCI.Text.Equals("MCX") || cboExchangeCI.Text.Equals("COMNSE") || cboExchangeCI.Text.Equals("COMBSE")) {
          lblQty.Text = "Lot:";
          label2.Text = "Pending BuyLot:";
          label6.Text = "Pending SellLot:";
        }
        else {
          lblQty.Text = "Qty:";
          label2.Text = "Pending BuyQty:";
          label6.Text = "Pending SellQty:";
        }
      }
      catch (Exception ex) {
        EltaDor.Utility.Logging.ErrorLogger.HandleError("cboExchangeCI_SelectionChanged", ex, strMessageString);
      }
    }

    /// <summary>
    /// Acts only when _expiryDateIndexChange allows it and both the instrument type and the expiry
    /// are non-empty. The lookup itself runs only for a user change, that is, while the combo has
    /// focus.
    /// </summary>
    private void cboExpiryDateCI_SelectionChanged(object sender, System.EventArgs e) {
      try {
        if (_expiryDateIndexChange && cboInstrTypeCI.Text.Trim().Length > 0 && cboExpiryDateCI.Text.Trim().Length > 0) {
          if (cboExpiryDateCI.Focused) {
            if (cboInstrTypeCI.Text.Substring(0, 1).Equals("O") || cboInstrTypeCI.Text.Substring(0, 1).Equals("F")) {
              bool status = false;
              // Option instruments first refill the strike and option-type lists for the new
              // expiry, then resolve with all three values. Other futures or options resolve
              // without strike and option type, and clear the expiry-related fields on failure.
              if (txtInstrNameCI.Text.Contains("OPT")) {
                PopulateStrikePrice(cboExchangeCI.Text, cboInstrTypeCI.Text, cboStrikePriceCI.Text.Trim());
                PopulateOptionType(cboExchangeCI.Text, cboInstrTypeCI.Text, cboOptTypeCI.Text.Trim());
                status = PopulateBasicInfo(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text, txtSymbolCI.Text, txtInstrNameCI.Text.Trim(), txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text.Trim().ToString(), cboStrikePriceCI.Text, cboOptTypeCI.Text, false);
              }
              else  {
                status = PopulateBasicInfo(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text, txtSymbolCI.Text, txtInstrNameCI.Text.Trim(), txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text.Trim().ToString(), null, null, false);
                if (!status) {
                  ClearFields(MarketPicture.enumControlName.ExpiryDate, true);
                }
              }
            }
          }
          // For futures, strike and option type are blanked whether or not the combo had focus,
          // since they do not apply.
          if (cboInstrTypeCI.Text.Substring(0, 1).Equals("F")) {
            cboOptTypeCI.Text = string.Empty;
            cboStrikePriceCI.Text = string.Empty;
          }
        }
      }
      catch (Exception ex) {
        EltaDor.Utility.Logging.ErrorLogger.HandleError("cboExpiryDateCI_SelectedIndexChanged", ex, strMessageString);
      }
    }

    /// <summary>
    /// A user change of strike refills the option types and resolves the full contract. The strike
    /// snapshot is updated on every call, even when the guard fails.
    /// </summary>
    private void cboStrikePriceCI_SelectionChanged(object sender, System.EventArgs e) {
      try {
        if (_strikePriceIndexChange && cboStrikePriceCI.Text.Trim().Length > 0 && cboInstrTypeCI.Text.Trim().Length > 0) {
          string instrName = txtInstrNameCI.Text.Trim();
          // A CDBSE SPREAD contract is resolved with "SP" as its instrument name instead of the
          // text in the box.
          if (cboInstrTypeCI.Text.Equals("SPREAD") && cboExchangeCI.Text.Equals("CDBSE")) {
            instrName = "SP";
          }
          if (cboStrikePriceCI.Focused) {
            PopulateOptionType(cboExchangeCI.Text, cboInstrTypeCI.Text, cboOptTypeCI.Text.Trim());
            PopulateBasicInfo(cboExchangeCI.Text, cboInstrTypeCI.Text, null, txtISINNo.Text, txtSymbolCI.Text, instrName, txtSeriesSI.Text.Trim(), cboExpiryDateCI.Text.Trim().ToString(), cboStrikePriceCI.Text, cboOptTypeCI.Text, false);
          }
        }
        _CurrentStrikePrice = cboStrikePriceCI.Text.Trim();
      }
      catch (Exception ex) {
        EltaDor.Utility.Logging.ErrorLogger.HandleError("cboStrikePriceCI_SelectedIndexChanged", ex, strMessageString);
      }
    }
  }
}
