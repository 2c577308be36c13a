/*
 * Enters, edits, assigns or only shows a Systematic Investment Plan and sends it to the trading
 * server. The constructor fills the side and frequency lists, copies a report row into the fields,
 * loads the plan's scrips from the local SIPTransactionDetails table, then enables or hides
 * controls by mode. The view modes also ask the server for the scrips, and RefreshForm reloads
 * them when they arrive. On submit the fields are checked, packed into ReportParams (with the
 * grid's scrips for a new plan) and sent as SIPADD or SIPModify.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Systematic Investment Plan entry. With no row it creates a plan. With a row of the SIP
    /// report the mode decides: "SIPModify" edits the plan, "DefaultSIP" assigns a copy of the
    /// default plan to a client, "ViewPortfolio" and "DefaultViewPortfolio" only show the plan's
    /// scrips (SIPTransactionDetails). Plans go to the trading server as SIPADD / SIPModify.
    /// </summary>
    public partial class SystematicInvestmentPlan : BaseForm, IRefreshForm
    {
        /// <summary>
        /// Never null, and compared as an exact string, so any mode other than SIPModify submits as
        /// a new plan.
        /// </summary>
        private readonly string _mode;
        /// <summary>
        /// Code sent with each request; it is empty for a new plan and for DefaultSIP, so an
        /// assigned copy goes out without the default plan's code.
        /// </summary>
        private readonly string _sipCode = string.Empty;
        /// <summary>
        /// Frequency master rows (id and name) kept for FrequencyName; null if the query returned
        /// nothing.
        /// </summary>
        private DataTable _frequencies;

        public SystematicInvestmentPlan() : this(string.Empty, null) { }

        public SystematicInvestmentPlan(string mode, DataRow drRow)
        {
            InitializeComponent();
            _mode = mode ?? string.Empty;
            cboSIPType.Items.AddRange(new object[] { "BUY", "SELL" });
            cboSIPType.SelectedIndex = 0;
            dtpStartDate.CustomFormat = dtpEndDate.CustomFormat = "dd/MM/yyyy";
            // Must run before the row is copied, because FrequencyName looks up these rows when
            // the frequency field is set.
            FillFrequency();
            if (drRow != null)
            {
                // DefaultSIP clears the code and the client, so the copy is submitted as a new
                // plan for a client the user enters, while the name and other terms are kept.
                _sipCode = _mode.Equals("DefaultSIP") ? string.Empty : Convert.ToString(drRow["SIPCode"]);
                txtSIPName.Text = Convert.ToString(drRow["SIPName"]);
                txtClientCode.Text = _mode.Equals("DefaultSIP") ? string.Empty : Convert.ToString(drRow["ClientCode"]);
                cboSIPType.Text = Convert.ToString(drRow["SIPType"]);
                // The list items are names, so an id coming from the row is turned into its name
                // first.
                cboFrequency.Text = FrequencyName(Convert.ToString(drRow["Frequency"]));
                txtAmount.Text = Convert.ToString(drRow["Amount"]);
                txtQuantity.Text = Convert.ToString(drRow["Quantity"]);
                // A date that does not parse leaves the picker at its current value.
                SetDate(dtpStartDate, Convert.ToString(drRow["StartDate"]));
                SetDate(dtpEndDate, Convert.ToString(drRow["EndDate"]));
                // Uses the row's own code rather than _sipCode, so DefaultSIP still shows the
                // default plan's scrips, and those grid rows are what submit sends as the new
                // plan's scrips.
                LoadScrips(Convert.ToString(drRow["SIPCode"]));
            }
            // EndsWith matches both ViewPortfolio and DefaultViewPortfolio.
            bool view = _mode.EndsWith("ViewPortfolio");
            Text = view ? "SIP Portfolio - " + txtSIPName.Text : _mode.Equals("SIPModify") ? "Systematic Investment Plan - Modify" : "Systematic Investment Plan";
            foreach (Control control in new Control[] { txtSIPName, cboSIPType, cboFrequency, dtpStartDate, dtpEndDate, txtAmount, txtQuantity })
                control.Enabled = !view;
            // The client of an existing plan cannot be changed on modify.
            txtClientCode.Enabled = !view && !_mode.Equals("SIPModify");
            // Only a new plan takes its scrips from the grid; modify and assign keep the plan's own.
            grdScrips.ReadOnly = view || drRow != null;
            // A read-only grid gets no blank entry row.
            grdScrips.AllowUserToAddRows = !grdScrips.ReadOnly;
            btnSubmit.Visible = !view;
            if (view)
            {
                // The server sends the plan's scrips again; RefreshForm shows them when they land.
                ReportParams reportParams = new ReportParams();
                reportParams.SIPCODE = _sipCode;
                reportParams.Type = "SIPTransaction";
                reportParams.SIPStartDate = reportParams.SIPEndDate = string.Empty;
                EltaDorApplication.ApplicationController.GetTradeReport("SIPTransaction", reportParams);
            }
        }

        private void FillFrequency()
        {
            using (OrdersBookDAL ordersBookDAL = new OrdersBookDAL())
            {
                // DISTINCT drops repeated id-name pairs, and the list comes out sorted by name.
                _frequencies = ordersBookDAL.GetOrdersDetails("SELECT DISTINCT FrequencyID, Name FROM SIPFrequencyMaster ORDER BY Name", "", "");
                if (_frequencies != null)
                    foreach (DataRow row in _frequencies.Rows)
                        cboFrequency.Items.Add(Convert.ToString(row["Name"]));
            }
        }

        /// <summary>
        /// A plan row holds its frequency by name (V_SIPDetailMaster) or by id (SIPDetailMaster).
        /// </summary>
        private string FrequencyName(string frequency)
        {
            // Example: if the master has id "2" named "Weekly", "2" gives "Weekly", while "Weekly"
            // matches no id and comes back unchanged.
            if (_frequencies != null)
                foreach (DataRow row in _frequencies.Rows)
                    if (Convert.ToString(row["FrequencyID"]) == frequency)
                        return Convert.ToString(row["Name"]);
            return frequency;
        }

        private static void SetDate(DateTimePicker picker, string value)
        {
            DateTime date;
            // TryParse reads the text in the current culture, so the row's date must be written in
            // that culture's format to be taken.
            if (DateTime.TryParse(value, out date))
                picker.Value = date;
        }

        /// <summary>
        /// Shows the scrips of the plan from SIPTransactionDetails.
        /// </summary>
        private void LoadScrips(string sipCode)
        {
            // Cleared first so a repeat call replaces the rows instead of adding to them; an empty
            // code leaves the grid empty.
            grdScrips.Rows.Clear();
            if (string.IsNullOrEmpty(sipCode))
                return;
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    dbHelper.AddParameter("@SIPCode", sipCode);
                    // The columns come in the grid's column order (Exchange, Scrip, B/S, Weighted
                    // %, Quantity), and the rows are sorted by Priority.
                    DataSet ds = dbHelper.ExecuteDataSet("SELECT Exchange, Scrip, BuySellIndicator, WeightedPercent, Quantity FROM SIPTransactionDetails WHERE SIPCode = @SIPCode ORDER BY Priority", CommandType.Text);
                    if (ds != null && ds.Tables.Count > 0)
                        foreach (DataRow row in ds.Tables[0].Rows)
                            grdScrips.Rows.Add(row["Exchange"], row["Scrip"], row["BuySellIndicator"], row["WeightedPercent"], row["Quantity"]);
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the grid keeps whatever rows were added
                // before it.
                ErrorLogger.HandleError("SystematicInvestmentPlan.LoadScrips", ex, "1");
            }
        }

        /// <summary>
        /// Called when the plan's scrips (SIPTRANSACTIONDETAILS) have been downloaded.
        /// </summary>
        public void RefreshForm()
        {
            // The reply can arrive off the UI thread, so BeginInvoke queues the reload on that
            // thread without making the caller wait.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(RefreshForm));
            else
                LoadScrips(_sipCode);
        }

        /// <summary>
        /// The scrips of the grid as the plan's detail: one "Exchange,Scrip,B/S,Weight,Quantity"
        /// entry per row, entries separated by ';'.
        /// </summary>
        private string ScripDetails()
        {
            List<string> rows = new List<string>();
            // The blank entry row of an editable grid is skipped. Example: two rows give
            // "EX,SCRIP1,B,60,10;EX,SCRIP2,B,40,5", and an empty cell becomes an empty field.
            foreach (DataGridViewRow row in grdScrips.Rows)
                if (!row.IsNewRow)
                    rows.Add(string.Join(",", new[] { Convert.ToString(row.Cells[0].Value), Convert.ToString(row.Cells[1].Value), Convert.ToString(row.Cells[2].Value), Convert.ToString(row.Cells[3].Value), Convert.ToString(row.Cells[4].Value) }));
            return string.Join(";", rows.ToArray());
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            double amount;
            int quantity;
            // An amount or quantity that does not parse counts as zero.
            double.TryParse(txtAmount.Text, out amount);
            int.TryParse(txtQuantity.Text, out quantity);
            // The checks run in order and only the first one that fails is shown.
            if (string.IsNullOrEmpty(txtSIPName.Text.Trim()) || string.IsNullOrEmpty(txtClientCode.Text.Trim()) || string.IsNullOrEmpty(cboFrequency.Text))
                lblStatus.Text = "Enter the SIP name, client code and frequency.";
            else if (amount <= 0 && quantity <= 0)
                lblStatus.Text = "Enter an amount or a quantity.";
            else if (dtpEndDate.Value.Date < dtpStartDate.Value.Date)
                lblStatus.Text = "End Date should not be Less than Start Date";
            else
            {
                bool modify = _mode.Equals("SIPModify");
                ReportParams reportParams = new ReportParams();
                reportParams.SIPCODE = _sipCode;
                reportParams.SIPName = txtSIPName.Text.Trim();
                reportParams.ClientCode = txtClientCode.Text.Trim();
                reportParams.SIPType = cboSIPType.Text;
                using (OrdersBookDAL ordersBookDAL = new OrdersBookDAL())
                    reportParams.SIPFrequency = ordersBookDAL.GetSIPFrequency(cboFrequency.Text);
                // Dates are sent as yyyy-MM-dd whatever the picker shows.
                reportParams.SIPStartDate = dtpStartDate.Value.ToString("yyyy-MM-dd");
                reportParams.SIPEndDate = dtpEndDate.Value.ToString("yyyy-MM-dd");
                reportParams.Amount = amount.ToString();
                reportParams.SIPQuantity = quantity;
                reportParams.WeightedPercent = 100;
                // "M" modifies a plan (as the SIP report sends it), "N" creates one.
                reportParams.OrderType = modify ? "M" : "N";
                // A modify sends no scrips, while a new or assigned plan sends the grid's rows
                // through ScripDetails.
                reportParams.SIPDataSet = modify ? string.Empty : ScripDetails();
                // The first trigger is the start date.
                reportParams.NextTriggerDate = reportParams.SIPStartDate;
                EltaDorApplication.ApplicationController.GetTradeReport(modify ? "SIPModify" : "SIPADD", reportParams);
                lblStatus.Text = "Request sent for " + reportParams.SIPName + ".";
                // On a modal form, setting DialogResult closes it with OK; a modeless form stays
                // open and shows the status.
                if (Modal)
                    DialogResult = DialogResult.OK;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
