/*
 * Moves the form's "other preferences" between a one-row DataTable and its controls.
 * PopulatePortfolioDetails and PopulateDerivativeDetails read the first row of a table into combo
 * boxes, check boxes, track bars, text boxes and radio buttons, skipping DBNull and most
 * non-positive values. SaveOtherPreferenceDetails works the other way: it builds a fresh table
 * from CreateOtherPreferencesDetailTable and adds one row holding the current control state. The
 * column names in these methods have to match exactly, because every read and write indexes the
 * row by string. DealerType links the BOTH/PRO/CLI radio buttons to the enabled state and
 * selection of cboProCli.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using Syncfusion.Windows.Forms;

namespace EltaDor.UI.Forms.Tools
{
 public partial class PreferencesForm:ThemeBaseForm
 {

    #region Private Methods
    /// <summary>
    /// Populates the market watch, ticker and refresh preferences.
    /// </summary>
    /// <param name="otherPreferencesDetailTable">The other preferences detail table.</param>
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Not a issue")]
    private void PopulatePortfolioDetails(System.Data.DataTable otherPreferencesDetailTable)
    {
      // If any step throws, the remaining controls are not populated and controls already set keep
      // their new values. This covers an unboxing cast on a column of another type, a missing
      // column name, or a control rejecting a value.
      try
      {
        // Only row 0 is read. A null or empty table leaves every control as it was.
        if (otherPreferencesDetailTable != null && otherPreferencesDetailTable.Rows != null && otherPreferencesDetailTable.Rows.Count > 0)
        {
          DataRow otherPreferencesDetaillDataRow = otherPreferencesDetailTable.Rows[0];

          if (otherPreferencesDetaillDataRow != null)
          {
            // The (int) cast unboxes and needs the column to hold an Int32. An id of zero or less
            // leaves the current selection unchanged.
            if (otherPreferencesDetaillDataRow["MarketWatchID"] != DBNull.Value && (int)otherPreferencesDetaillDataRow["MarketWatchID"] > 0)
            {
              cboMarketWatch.SelectedValue = Convert.ToInt32(otherPreferencesDetaillDataRow["MarketWatchID"].ToString());
            }
            // Falls back to the first item when nothing is selected. This happens, for example,
            // when the stored id was DBNull or 0, or when setting SelectedValue matched no item.
            // An empty list is left alone.
            if (cboMarketWatch.SelectedIndex < 0 && cboMarketWatch.Items.Count > 0)
            {
                cboMarketWatch.SelectedIndex = 0;
            }

            if (otherPreferencesDetaillDataRow["IsSymbolTrendColor"] != DBNull.Value)
            {
              // The value is unboxed as bool, so the column must hold a Boolean. A DBNull leaves
              // the check box unchanged.
              chkSymbolTrendColor.Checked = (bool)otherPreferencesDetaillDataRow["IsSymbolTrendColor"];
            }

            if (otherPreferencesDetaillDataRow["IsIncludeUnderlying"] != DBNull.Value)
            {
              chkIncludeUnderlying.Checked = (bool)otherPreferencesDetaillDataRow["IsIncludeUnderlying"];
            }

            if (otherPreferencesDetaillDataRow["IsIncludeOther"] != DBNull.Value)
            {
              chkIncludeOther.Checked = (bool)otherPreferencesDetaillDataRow["IsIncludeOther"];
            }

            // Ticker ids are skipped when they are DBNull or render as an empty string. A
            // non-numeric value makes Convert.ToInt32 throw FormatException, which the catch below
            // reports.
            if (otherPreferencesDetaillDataRow["EquityTicker"] != DBNull.Value && !string.IsNullOrEmpty(otherPreferencesDetaillDataRow["EquityTicker"].ToString()))
            {
                cboEquityTicker.SelectedValue = Convert.ToInt32(otherPreferencesDetaillDataRow["EquityTicker"].ToString());
            }

            // Same fallback as for the market watch: with no match, the first ticker entry is
            // selected.
            if (cboEquityTicker.SelectedIndex < 0 && cboEquityTicker.Items.Count > 0)
            {
                cboEquityTicker.SelectedIndex = 0;
            }

            // A speed is applied only when positive, so a saved 0 keeps the track bar's current
            // position. A value the control rejects as out of range ends population at this point.
            if (otherPreferencesDetaillDataRow["EquityTickerSpeed"] != DBNull.Value && (int)otherPreferencesDetaillDataRow["EquityTickerSpeed"] > 0)
            {
              trkEquityTicker.Value = (int)otherPreferencesDetaillDataRow["EquityTickerSpeed"];
            }

            if (otherPreferencesDetaillDataRow["DerivativesTicker"] != DBNull.Value && !string.IsNullOrEmpty(otherPreferencesDetaillDataRow["DerivativesTicker"].ToString()))
            {
                cboDerivativesTicker.SelectedValue = Convert.ToInt32(otherPreferencesDetaillDataRow["DerivativesTicker"].ToString());
            }

            if (cboDerivativesTicker.SelectedIndex < 0 && cboDerivativesTicker.Items.Count > 0)
            {
                cboDerivativesTicker.SelectedIndex = 0;
            }

            if (otherPreferencesDetaillDataRow["DerivativesTickerSpeed"] != DBNull.Value && (int)otherPreferencesDetaillDataRow["DerivativesTickerSpeed"] > 0)
            {
              trkDerivativesTicker.Value = (int)otherPreferencesDetaillDataRow["DerivativesTickerSpeed"];
            }

            if (otherPreferencesDetaillDataRow["IntegratedTicker"] != DBNull.Value && !string.IsNullOrEmpty(otherPreferencesDetaillDataRow["IntegratedTicker"].ToString()))
            {
                cboIntegratedTicker.SelectedValue = Convert.ToInt32(otherPreferencesDetaillDataRow["IntegratedTicker"].ToString());
            }

            if (cboIntegratedTicker.SelectedIndex < 0 && cboIntegratedTicker.Items.Count > 0)
            {
                cboIntegratedTicker.SelectedIndex = 0;
            }

            if (otherPreferencesDetaillDataRow["IntegratedTickerSpeed"] != DBNull.Value && (int)otherPreferencesDetaillDataRow["IntegratedTickerSpeed"] > 0)
            {
              trkIntegratedTicker.Value = (int)otherPreferencesDetaillDataRow["IntegratedTickerSpeed"];
            }

            // The refresh flag and interval are read independently, so the interval text can be
            // filled even when the check box ends up unchecked.
            if (otherPreferencesDetaillDataRow["IsRefreshAfterFixedInterval"] != DBNull.Value)
            {
              chkRefresh.Checked = (bool)otherPreferencesDetaillDataRow["IsRefreshAfterFixedInterval"];
            }

            // The interval is shown only when positive. Otherwise txtSeconds keeps its existing
            // text, which the save method later parses as an integer.
            if (otherPreferencesDetaillDataRow["RefreshInterval"] != DBNull.Value && (int)otherPreferencesDetaillDataRow["RefreshInterval"] > 0)
            {
              txtSeconds.Text = otherPreferencesDetaillDataRow["RefreshInterval"].ToString();
            }
          }
        }
      }
      catch (Exception ex)
      {
        // The error is only shown and the method returns normally, so the caller cannot tell that
        // population stopped early.
        CommonUtility.ShowMessage(ex.Message);
      }
    }

    /// <summary>
    /// Populates the derivative details.
    /// </summary>
    /// <param name="otherPreferencesDetailTable">The other preferences detail table.</param>
    private void PopulateDerivativeDetails(System.Data.DataTable otherPreferencesDetailTable)
    {
      try
      {
        // As in PopulatePortfolioDetails, only the first row is used, and a null or empty table
        // changes nothing.
        if (otherPreferencesDetailTable != null && otherPreferencesDetailTable.Rows != null && otherPreferencesDetailTable.Rows.Count > 0)
        {
          DataRow otherPreferencesDetaillDataRow = otherPreferencesDetailTable.Rows[0];
          if (otherPreferencesDetaillDataRow != null)
          {
            // The (double) cast unboxes and needs a boxed Double. A DBNull, zero or negative value
            // shows "00.00" instead.
            if (otherPreferencesDetaillDataRow["InterestRate"] != DBNull.Value && (double)otherPreferencesDetaillDataRow["InterestRate"] > 0)
            {
                txtInterestRate.Text = FormatIntoDecimal(otherPreferencesDetaillDataRow["InterestRate"].ToString());
            }
            else
            {
              txtInterestRate.Text = "00.00";
            }

            if (otherPreferencesDetaillDataRow["Dividend"] != DBNull.Value && (double)otherPreferencesDetaillDataRow["Dividend"] > 0)
            {
                txtDividend.Text = FormatIntoDecimal(otherPreferencesDetaillDataRow["Dividend"].ToString());
            }
            else
            {
              txtDividend.Text = "00.00";
            }

            if (otherPreferencesDetaillDataRow["Volatility"] != DBNull.Value && (double)otherPreferencesDetaillDataRow["Volatility"] > 0)
            {
                txtVolatility.Text = FormatIntoDecimal(otherPreferencesDetaillDataRow["Volatility"].ToString());
            }
            else
            {
              txtVolatility.Text = "00.00";
            }

            // Each radio button is set only from its own column, so a DBNull in one column leaves
            // that button as it was.
            if (otherPreferencesDetaillDataRow["IsUnderlyingPriceEquities"] != DBNull.Value)
            {
              rdbUnderlyingPriceEquities.Checked = (bool)otherPreferencesDetaillDataRow["IsUnderlyingPriceEquities"];
            }

            if (otherPreferencesDetaillDataRow["IsUnderlyingPriceFutures"] != DBNull.Value)
            {
              rdbUnderlyingPriceFutures.Checked = (bool)otherPreferencesDetaillDataRow["IsUnderlyingPriceFutures"];
            }
          }
        }
      }
      catch (Exception ex)
      {
        // The exception message is shown and the remaining derivative fields stay unchanged.
        CommonUtility.ShowMessage(ex.Message);
      }
    }

    /// <summary>
    /// Saves the other preferences details.
    /// </summary>
    /// <returns>DataTable</returns>
    private DataTable SaveOtherPreferenceDetails()
    {
      try
      {
        // Starts from a new schema-only table on each call, so the returned table holds exactly
        // one row when the method succeeds.
        System.Data.DataTable otherPrefencesDetailTable = this.CreateOtherPreferencesDetailTable();

        if (otherPrefencesDetailTable != null)
        {
          DataRow otherPrefencesDetailDataRow = otherPrefencesDetailTable.NewRow();
          
          // The (int) unbox needs the combo's values to be Int32. For example, a selected id of 5
          // is stored as 5, while no selection or an id of 0 or less is stored as 0.
          if (cboMarketWatch.SelectedValue != null && (int)cboMarketWatch.SelectedValue > 0)
          {
            otherPrefencesDetailDataRow["MarketWatchID"] = cboMarketWatch.SelectedValue;
          }
          else
          {
            otherPrefencesDetailDataRow["MarketWatchID"] = 0;
          }

          otherPrefencesDetailDataRow["IsSymbolTrendColor"] = chkSymbolTrendColor.Checked;
          otherPrefencesDetailDataRow["IsIncludeUnderlying"] = chkIncludeUnderlying.Checked;
          otherPrefencesDetailDataRow["IsIncludeOther"] = chkIncludeOther.Checked;

          // Ticker choices are stored as SelectedValue; a missing selection is stored as DBNull.
          otherPrefencesDetailDataRow["EquityTicker"] = cboEquityTicker.SelectedValue ?? DBNull.Value;
          // Track bar values are stored as they are, including 0. On reload, the populate method
          // ignores a 0 speed.
          otherPrefencesDetailDataRow["EquityTickerSpeed"] = trkEquityTicker.Value;
          otherPrefencesDetailDataRow["DerivativesTicker"] = cboDerivativesTicker.SelectedValue ?? DBNull.Value;
          otherPrefencesDetailDataRow["DerivativesTickerSpeed"] = trkDerivativesTicker.Value;
          otherPrefencesDetailDataRow["IntegratedTicker"] = cboIntegratedTicker.SelectedValue ?? DBNull.Value;
          otherPrefencesDetailDataRow["IntegratedTickerSpeed"] = trkIntegratedTicker.Value;

          otherPrefencesDetailDataRow["IsRefreshAfterFixedInterval"] = chkRefresh.Checked;
          // The interval is saved only while refresh is checked. For example, checked with " 30 "
          // stores 30, while unchecked or blank stores 0. Non-numeric text throws FormatException,
          // which the catch reports.
          if (chkRefresh.Checked && !string.IsNullOrEmpty(txtSeconds.Text.Trim()))
          {
            otherPrefencesDetailDataRow["RefreshInterval"] = Convert.ToInt32(txtSeconds.Text.Trim());
          }
          else
          {
            otherPrefencesDetailDataRow["RefreshInterval"] = 0;
          }

          // The interest rate is stored only when it parses above zero. For example, the "00.00"
          // placeholder parses to 0 and is stored as 0. Parsing uses the current culture's decimal
          // separator.
          if (!string.IsNullOrEmpty(txtInterestRate.Text.Trim()) && (Convert.ToDecimal(txtInterestRate.Text.Trim().ToString()) > 0))
          {
              otherPrefencesDetailDataRow["InterestRate"] = Convert.ToDecimal(txtInterestRate.Text.Trim().ToString());
          }
          else
          {
              otherPrefencesDetailDataRow["InterestRate"] = Convert.ToDecimal("0.00");
          }

          // Unlike the interest rate, the dividend is only checked for blank text, so a negative
          // number is stored as parsed.
          if (!string.IsNullOrEmpty(txtDividend.Text.Trim()))
          {
              otherPrefencesDetailDataRow["Dividend"] = Convert.ToDecimal(txtDividend.Text.Trim());
          }
          else
          {
              otherPrefencesDetailDataRow["Dividend"] = Convert.ToDecimal("0.00");
          }

          // Volatility follows the dividend rule: blank stores 0, and any other parsable text is
          // stored as is.
          if (!string.IsNullOrEmpty(txtVolatility.Text.Trim()))
          {
              otherPrefencesDetailDataRow["Volatility"] = Convert.ToDecimal(txtVolatility.Text.Trim());
          }
          else
          {
              otherPrefencesDetailDataRow["Volatility"] = Convert.ToDecimal("0.00");
          }

          otherPrefencesDetailDataRow["IsUnderlyingPriceEquities"] = rdbUnderlyingPriceEquities.Checked;
          otherPrefencesDetailDataRow["IsUnderlyingPriceFutures"] = rdbUnderlyingPriceFutures.Checked;

          // The row is added only after every column is set. PreferencesID is never assigned here,
          // so it stays DBNull in the returned row.
          otherPrefencesDetailTable.Rows.Add(otherPrefencesDetailDataRow);

          return otherPrefencesDetailTable;
        }
        return null;
      }
      catch(Exception ex)
      {
        // Any failure is reported and null is returned, so callers must treat null as a failed
        // save.
        CommonUtility.ShowMessage(ex.Message);
        return null; ;
      }
    }

    /// <summary>
    /// Creates the other Preferences detail table.
    /// </summary>
    /// <returns>DataTable</returns>
    private System.Data.DataTable CreateOtherPreferencesDetailTable()
    {
      try
      {
        // These column types are the ones the save method's values are converted to when assigned.
        // The names must match the strings that both populate methods read.
        System.Data.DataTable otherPreferencesDetailTable = new System.Data.DataTable()
        {
            TableName = "OtherPreferences",
            Columns = 
            {
                { "PreferencesID", Type.GetType("System.Int32") }, 
                { "MarketWatchID", Type.GetType("System.Int32") }, 
                { "IsSymbolTrendColor", Type.GetType("System.Boolean") }, 
                { "IsIncludeUnderlying", Type.GetType("System.Boolean") }, 
                { "IsIncludeOther", Type.GetType("System.Boolean") }, 
                { "EquityTicker", Type.GetType("System.Int32") }, 
                { "EquityTickerSpeed", Type.GetType("System.Int32") }, 
                { "DerivativesTicker", Type.GetType("System.Int32") }, 
                { "DerivativesTickerSpeed", Type.GetType("System.Int32") }, 
                { "IntegratedTicker", Type.GetType("System.Int32") }, 
                { "IntegratedTickerSpeed", Type.GetType("System.Int32") }, 
                { "IsRefreshAfterFixedInterval", Type.GetType("System.Boolean") }, 
                { "RefreshInterval", Type.GetType("System.Int32") }, 
                { "InterestRate", Type.GetType("System.Decimal") }, 
                { "Dividend", Type.GetType("System.Decimal") }, 
                { "Volatility", Type.GetType("System.Decimal") }, 
                { "IsUnderlyingPriceEquities", Type.GetType("System.Boolean") }, 
                { "IsUnderlyingPriceFutures", Type.GetType("System.Boolean") }
            }
        };

        return otherPreferencesDetailTable;
      }
      catch (NullReferenceException ex)
      {
        // Only a NullReferenceException is caught here. Any other exception reaches the caller.
        CommonUtility.ShowMessage(ex.Message);
        return null;
      }
    }
    /// <summary>
    /// Handles the CheckedChanged event of the rdbDealerType control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void rdbDealerType_CheckedChanged(object sender, EventArgs e)
    {
      // Removes the '&' mnemonic marker so the text can match the switch labels. For example,
      // "&PRO" becomes " PRO" and then "PRO" after trimming. Passing false for isFromTable keeps
      // the sender from being checked again.
      string dealerType = ((RadioButton)sender).Text.Replace('&', ' ').Trim();
      DealerType(dealerType, ((RadioButton)sender).Checked, false);
    }

    /// <summary>
    /// Applies the selected dealer type to the PRO/CLI selection.
    /// </summary>
    /// <param name="dealerType">The dealer type.</param>
    /// <param name="isChecked">Whether the dealer type is selected.</param>
    /// <param name="isFromTable">Whether the dealer type comes from stored preferences.</param>
    private void DealerType(string dealerType, bool isChecked, bool isFromTable)
    {
      // The match is case-sensitive. Text other than BOTH, PRO or CLI falls to the default case
      // and changes nothing.
      switch (dealerType)
      {
        case "BOTH":
          // When the radio is being unchecked, cboProCli is left alone. The newly checked radio's
          // own call sets the combo state.
          if (isChecked)
          {
            // BOTH re-enables the combo without changing which item is selected.
            this.cboProCli.Enabled = true;
          }

          if (isFromTable)
          {
            // Setting Checked raises CheckedChanged only when the state actually changes. If the
            // handler above is attached to this radio, that causes a second DealerType call with
            // isFromTable false.
            this.rdbBoth.Checked = true;
          }

          break;

        case "PRO":
          if (isChecked)
          {
            // PRO selects index 1 and locks the combo, which needs the combo to hold at least two
            // items in this order. CLI uses index 0.
            this.cboProCli.SelectedIndex = 1;
            this.cboProCli.Enabled = false;
          }

          if (isFromTable)
          {
            this.rdbPRO.Checked = true;
          }

          break;
        case "CLI":
          if (isChecked)
          {
            this.cboProCli.SelectedIndex = 0;
            this.cboProCli.Enabled = false;
          }

          if (isFromTable)
          {
            this.rdbCLI.Checked = true;
          }

          break;
        default:
          break;
      }
    }
    #endregion
    #region Base Class Overridden Methods/Events
    /// <summary>
    /// Releases unmanaged and - optionally - managed resources
    /// </summary>
    /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      // Designer components are disposed only on an explicit Dispose, not during finalization.
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      // The base form's cleanup runs for both values of disposing.
      base.Dispose(disposing);
    }
    #endregion

 }

}
