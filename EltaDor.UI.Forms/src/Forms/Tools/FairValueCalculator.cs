/*
 * Reads spot, rate, dividend yield and days to expiry, has ExpressionEvaluator.calculateFairValue
 * price the future, and shows the fair value and its cost of carry over spot, plus the premium
 * when a futures price is given. Each box goes through Read; the first FormatException ends the
 * click with a message, and labels already written by then keep their new values.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Fair value of a future by cost of carry, F = S * e^((r - q) * t) as ExpressionEvaluator
    /// computes it for the watch columns. Against a quoted futures price it shows the premium
    /// over fair value.
    /// </summary>
    public partial class FairValueCalculator : BaseForm
    {
        public FairValueCalculator()
        {
            InitializeComponent();
            // Rate and yield start at 10 and 0; spot and days stay blank, so Calculate reports
            // them until they are filled.
            txtInterestRate.Text = "10";
            txtDividend.Text = "0";
        }

        private static double Read(TextBox box, string name)
        {
            double value;
            // Blank, non-numeric or negative text throws; zero passes, and the decimal separator
            // is the current culture's.
            if (!double.TryParse(box.Text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out value) || value < 0)
                throw new FormatException("Enter a number for " + name + ".");
            return value;
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                double spot = Read(txtSpotPrice, "the spot price");
                double fairValue = ExpressionEvaluator.calculateFairValue(spot, Read(txtInterestRate, "the interest rate"), Read(txtDividend, "the dividend yield"), Read(txtDaysToExpiry, "the days to expiry"));
                lblFairValue.Text = fairValue.ToString("0.00");
                lblCostOfCarry.Text = (fairValue - spot).ToString("0.00");
                if (txtFuturesPrice.Text.Trim().Length > 0)
                {
                    double futures = Read(txtFuturesPrice, "the futures price");
                    lblPremium.Text = (futures - fairValue).ToString("0.00");
                    // Example: futures 102 against a fair value of 100 gives 2.00 and 2.00
                    // percent.
                    lblPremiumPercent.Text = ((futures - fairValue) / fairValue * 100).ToString("0.00");
                }
                else
                {
                    // A dash replaces any earlier premium figures.
                    lblPremium.Text = lblPremiumPercent.Text = "-";
                }
            }
            catch (FormatException ex)
            {
                CommonUtility.ShowMessage(ex.Message, "Fair Value Calculator", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
