/*
 * Builds a strike-by-strike open-interest table for the NSE options of one symbol and expiry. The
 * symbol box autocompletes from the derivative master, and leaving it fills the expiry list. Show
 * reads the matching contracts from the database, fetches their open interest from the feed API by
 * token, and then groups and totals the results. The contract token is the link between the
 * database rows and the quote response.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Open interest of an NSE option chain by strike: call and put open interest, their ratio,
    /// and the strikes with the largest call (resistance) and put (support) open interest.
    /// </summary>
    public partial class OpenInterestAnalysis : BaseForm
    {
        public OpenInterestAnalysis()
        {
            InitializeComponent();
        }

        private static DataTable Query(string sql, params object[] nameValues)
        {
            using (DatabaseHelper dbHelper = new DatabaseHelper())
            {
                for (int i = 0; i < nameValues.Length; i += 2)
                    dbHelper.AddParameter((string)nameValues[i], nameValues[i + 1]);
                return dbHelper.ExecuteDataSet(sql, CommandType.Text).Tables[0];
            }
        }

        private void OpenInterestAnalysis_Load(object sender, EventArgs e)
        {
            AutoCompleteStringCollection symbols = new AutoCompleteStringCollection();
            // Fills the autocomplete list with each distinct option symbol once, in name order.
            foreach (DataRow row in Query("select distinct ShortName from FONSEScripMaster where InstrumentName like 'OPT%' order by ShortName").Rows)
                symbols.Add(row[0].ToString());
            txtSymbol.AutoCompleteCustomSource = symbols;
        }

        private void txtSymbol_Leave(object sender, EventArgs e)
        {
            // Clears the list first so that expiries of a previous symbol never remain. The
            // query's order by ExpiryDate sets the order of the list.
            cboExpiry.Items.Clear();
            foreach (DataRow row in Query("select distinct ExpiryDate from FONSEScripMaster where ShortName = @ShortName and InstrumentName like 'OPT%' order by ExpiryDate",
                "@ShortName", txtSymbol.Text.Trim().ToUpper()).Rows)
                cboExpiry.Items.Add(row[0].ToString());
            // With no expiries the list stays empty and nothing is selected.
            if (cboExpiry.Items.Count > 0)
                cboExpiry.SelectedIndex = 0;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable contracts = Query("select Token, StrikePrice, OptionType from FONSEScripMaster where ShortName = @ShortName and ExpiryDate = @ExpiryDate and InstrumentName like 'OPT%'",
                    "@ShortName", txtSymbol.Text.Trim().ToUpper(), "@ExpiryDate", cboExpiry.Text);
                // Stops here on an empty result, because ShowAnalysis needs at least one strike
                // row for its First() calls.
                if (contracts.Rows.Count == 0)
                {
                    CommonUtility.ShowMessage("No option contracts for this symbol and expiry.", "Open Interest Analysis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                ShowAnalysis(contracts, GetOpenInterest(contracts));
            }
            catch (Exception ex)
            {
                // Database errors and errors from the quote request both end here.
                ErrorLogger.HandleError("OpenInterestAnalysis - Show", ex, "Forms.Market.OpenInterestAnalysis.1");
            }
        }

        /// <summary>
        /// Open interest of each contract by token, from the feed API's quote service.
        /// </summary>
        private static Dictionary<string, double> GetOpenInterest(DataTable contracts)
        {
            // Each token becomes a "FONSE." ticker, for example tokens 101 and 102 give
            // "FONSE.101,FONSE.102", sent as one URL-encoded query value.
            string tickers = string.Join(",", contracts.Rows.Cast<DataRow>().Select(r => "FONSE." + r["Token"]).ToArray());
            string url = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?Tickers=" + System.Web.HttpUtility.UrlEncode(tickers) + "&Columns=Token,OpenInterest";
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // The "data" entry of the response is itself a JSON string, so it is deserialized a
            // second time below.
            Dictionary<string, string> response = serializer.Deserialize<Dictionary<string, string>>(new WebRequestProcessor(url).GetResponse());
            Dictionary<string, double> openInterest = new Dictionary<string, double>();
            if (response != null && response.ContainsKey("data"))
            {
                foreach (Dictionary<string, string> quote in serializer.Deserialize<List<Dictionary<string, string>>>(response["data"]))
                {
                    double value;
                    // Skips quotes that lack a token or whose open interest does not parse. A
                    // repeated token keeps its last value.
                    if (quote.ContainsKey("Token") && quote.ContainsKey("OpenInterest") && double.TryParse(quote["OpenInterest"], out value))
                        openInterest[quote["Token"]] = value;
                }
            }
            return openInterest;
        }

        /// <summary>
        /// One row per strike, in strike order, and the chain totals below.
        /// </summary>
        private void ShowAnalysis(DataTable contracts, Dictionary<string, double> openInterest)
        {
            DataTable analysis = new DataTable("OpenInterest");
            analysis.Columns.Add("Strike", typeof(double));
            analysis.Columns.Add("Call OI", typeof(double));
            analysis.Columns.Add("Put OI", typeof(double));
            analysis.Columns.Add("PCR", typeof(double));
            // Groups the contracts by numeric strike and sorts ascending, so each strike gives one
            // row even when it has both a call and a put.
            foreach (var strike in contracts.Rows.Cast<DataRow>().GroupBy(r => Convert.ToDouble(r["StrikePrice"])).OrderBy(g => g.Key))
            {
                double call = 0, put = 0, oi;
                foreach (DataRow contract in strike)
                {
                    // A contract with no quote adds nothing, so its side counts as zero.
                    if (!openInterest.TryGetValue(contract["Token"].ToString(), out oi))
                        continue;
                    // Any option type not starting with P is counted as a call.
                    if (contract["OptionType"].ToString().ToUpper().StartsWith("P")) put += oi; else call += oi;
                }
                // PCR is put over call, rounded to two places, for example 2400 / 1500 = 1.6. It
                // is 0 when call open interest is 0, which avoids dividing by zero.
                analysis.Rows.Add(strike.Key, call, put, call == 0 ? 0 : Math.Round(put / call, 2));
            }
            grdOpenInterest.DataSource = analysis;
            double totalCall = analysis.Rows.Cast<DataRow>().Sum(r => (double)r["Call OI"]);
            double totalPut = analysis.Rows.Cast<DataRow>().Sum(r => (double)r["Put OI"]);
            // The descending sort is stable, so on a tie the lowest strike is reported.
            DataRow maxCall = analysis.Rows.Cast<DataRow>().OrderByDescending(r => (double)r["Call OI"]).First();
            DataRow maxPut = analysis.Rows.Cast<DataRow>().OrderByDescending(r => (double)r["Put OI"]).First();
            lblSummary.Text = "Call OI " + totalCall + "   Put OI " + totalPut + "   PCR " + (totalCall == 0 ? 0 : Math.Round(totalPut / totalCall, 2))
                + "   Resistance (max call OI) " + maxCall["Strike"] + "   Support (max put OI) " + maxPut["Strike"];
        }
    }
}
