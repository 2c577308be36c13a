using System;
using System.Globalization;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Option calculator: the Black-Scholes price and greeks of a call or put (Black-76 for
    /// commodity options) and the volatility a market premium implies.
    /// </summary>
    public partial class OptionsCalulator : BaseForm
    {
        public OptionsCalulator()
        {
            InitializeComponent();
            cboCallPut.Items.AddRange(new object[] { "Call", "Put" });
            cboCallPut.SelectedIndex = 0;
            txtInterestRate.Text = "10";
            txtDividend.Text = "0";
            txtVolatility.Text = "20";
        }

        /// <summary>
        /// Starts from the option contract selected in an option watch: its underlying price,
        /// strike, days to expiry, side and last traded premium.
        /// </summary>
        public OptionsCalulator(QuotePacket packet) : this()
        {
            txtSpotPrice.Text = packet.getFieldValue("UnderlyingPrice");
            txtStrikePrice.Text = packet.getFieldValue("StrikePrice");
            txtMarketPrice.Text = packet.getFieldValue("LTP");
            cboCallPut.SelectedIndex = packet.getFieldValue("OptionType").ToUpper().StartsWith("P") ? 1 : 0;
            DateTime expiry;
            if (DateTime.TryParse(packet.getFieldValue("ExpiryDate"), out expiry))
                txtDaysToExpiry.Text = Math.Max(0, (expiry.Date - DateTime.Today).Days).ToString();
            chkCommodity.Checked = packet.SourceName == "MCX" || packet.SourceName == "NCDEX" || packet.SourceName == "COMNSE";
        }

        /// <summary>
        /// Closes the calculator; the main form calls it before opening a new one.
        /// </summary>
        public void FormClose()
        {
            this.Close();
            this.Dispose();
        }

        private static double Read(TextBox box, string name)
        {
            double value;
            if (!double.TryParse(box.Text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                throw new FormatException("Enter a number for " + name + ".");
            return value;
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                double spot = Read(txtSpotPrice, "the spot price"), strike = Read(txtStrikePrice, "the strike price");
                double days = Read(txtDaysToExpiry, "the days to expiry"), volatility = Read(txtVolatility, "the volatility");
                if (spot <= 0 || strike <= 0 || days <= 0 || volatility <= 0)
                    throw new FormatException("Spot, strike, days to expiry and volatility must be above zero.");
                double marketPrice = txtMarketPrice.Text.Trim().Length == 0 ? 0 : Read(txtMarketPrice, "the market premium");
                // Days are taken as a fraction of a year; rates and volatility are entered in percent.
                BlackScholes option = new BlackScholes(spot, strike, days / 365.0, volatility / 100.0,
                    Read(txtInterestRate, "the interest rate") / 100.0, Read(txtDividend, "the dividend yield") / 100.0, marketPrice, chkCommodity.Checked);
                char callPut = cboCallPut.SelectedIndex == 1 ? 'p' : 'c';
                lblTheoreticalPrice.Text = option.CalculateTheoritical(callPut).ToString("0.00");
                lblDelta.Text = option.CalculateDelta(callPut).ToString("0.0000");
                lblGamma.Text = option.CalculateGamma(callPut).ToString("0.0000");
                lblVega.Text = option.CalculateVega(callPut).ToString("0.0000");
                lblTheta.Text = option.CalculateTheta(callPut).ToString("0.0000");
                lblRho.Text = option.CalculateRho(callPut).ToString("0.0000");
                lblImpliedVolatility.Text = marketPrice > 0 ? option.CalculateImpliedVol(callPut) : "-";
            }
            catch (FormatException ex)
            {
                CommonUtility.ShowMessage(ex.Message, "Option Calculator", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
