/*
 * Fills the derivative-pricing preference controls from key/value rows. Numeric interest rate,
 * dividend and volatility values go into text boxes, and an integer code picks one
 * underlying-price radio button. Rows are applied in table order, so a later row with the same key
 * overwrites an earlier one. An IsUnderlyingPriceFutures row can also change the futures
 * first-month button that an IsUnderlyingPriceEquities row set. Any conversion failure ends the
 * loop and is reported as a message.
 */
namespace EltaDor.UI.Forms.Tools
{
    using System;
    using System.Data;
    using EltaDor.UI.Utility;
    using System.Windows.Forms;
    using EltaDor.UI.Forms.Base;

    public partial class PTPreferences : ThemeBaseForm
    {
        /// <summary>
        /// PopulateDerivativeDetails
        /// </summary>
        /// <param name="otherPreferencesDetailTable"></param>
        private void PopulateDerivativeDetails(DataTable otherPreferencesDetailTable)
        {
            try
            {
                if (otherPreferencesDetailTable != null)
                {
                    // A null table or one with no rows leaves every control as it was.
                    if (otherPreferencesDetailTable.Rows != null && otherPreferencesDetailTable.Rows.Count > 0)
                    {
                        //Populate Underlying Price Details
                        foreach (DataRow row in otherPreferencesDetailTable.Rows)
                        {
                            if (row != null)
                            {
                                // Keys must match exactly, including case; any other key falls to
                                // default and the row is skipped.
                                switch (row["PreferenceKey"].ToString())
                                {
                                    case "InterestRate":
                                        // For example, "0" or "-1.5" gives the placeholder
                                        // "00.00", while a positive value is passed as text to
                                        // FormatIntoDecimal. A DBNull or non-numeric value throws
                                        // here and jumps to the catch.
                                        if( Convert.ToDouble(row["PreferenceValue"]) > 0)
                                        {
                                            txtInterestRate.Text = FormatIntoDecimal(row["PreferenceValue"].ToString());
                                        }
                                        else
                                        {
                                            txtInterestRate.Text = "00.00";
                                        }
                                        // Inside the switch, continue moves straight to the next
                                        // row; it works like break here.
                                        continue;
                                    case "Dividend":
                                        if (Convert.ToDouble(row["PreferenceValue"]) > 0)
                                        {
                                            txtDividend.Text = FormatIntoDecimal(row["PreferenceValue"].ToString());
                                        }
                                        else
                                        {
                                            txtDividend.Text = "00.00";
                                        }
                                        continue;
                                    case "Volatility":
                                        if (Convert.ToDouble(row["PreferenceValue"]) > 0)
                                        {
                                            txtVolatility.Text = FormatIntoDecimal(row["PreferenceValue"].ToString());
                                        }
                                        else
                                        {
                                            txtVolatility.Text = "00.00";
                                        }
                                        continue;
                                    case "IsUnderlyingPriceEquities":
                                        // Code 1 selects equities, 2 selects futures first month,
                                        // and any other integer, such as 0 or 3, selects futures
                                        // current month.
                                        if (Convert.ToInt32(row["PreferenceValue"]).Equals(1))
                                        {
                                            rdbUnderlyingPriceEquities.Checked = true;
                                        }
                                        else if (Convert.ToInt32(row["PreferenceValue"]).Equals(2))
                                        {
                                            rdbUnderlyingPriceFuturesIstMonth.Checked = true;
                                        }
                                        else 
                                        {
                                            rdbUnderlyingPriceFuturesCurrentMonth.Checked = true;
                                        }
                                        continue;
                                    case "IsUnderlyingPriceFutures":
                                        // A value of 0 or less unchecks this button without
                                        // checking another one; a positive value checks it.
                                        rdbUnderlyingPriceFuturesIstMonth.Checked = Convert.ToInt32(row["PreferenceValue"]) > 0;
                                        continue;
                                        
                                    default:
                                        continue;
                                }
                                
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Rows after the failing one are not applied, and controls set by earlier rows
                // keep their new values.
                CommonUtility.ShowMessage(exp.Message);
            }
        }
    }
}
