using System;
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
    /// Details of a Systematic Investment Plan: the plan's row from the SIP report and the
    /// details the trading server sends for it (SIPDetails request, stored in SIPDetailTable).
    /// Without a row it asks for the details of every plan (SIP code "0", as the SIP report does).
    /// </summary>
    public partial class SystemInvestmentPlanDetails : BaseForm, IRefreshForm
    {
        private readonly string _sipCode = "0";

        public SystemInvestmentPlanDetails() : this("SIPDetails", null) { }

        public SystemInvestmentPlanDetails(string mode, DataRow drRow)
        {
            InitializeComponent();
            if (drRow != null)
            {
                _sipCode = Convert.ToString(drRow["SIPCode"]);
                lblPlan.Text = "SIP " + _sipCode + " (" + Convert.ToString(drRow["SIPName"]) + ") for " + Convert.ToString(drRow["ClientCode"])
                    + ", " + Convert.ToString(drRow["Frequency"]) + " from " + Convert.ToString(drRow["StartDate"]) + " to " + Convert.ToString(drRow["EndDate"]);
            }
            else
                lblPlan.Text = "All plans";
            Text = "Systematic Investment Plan Details";
            RequestDetails();
        }

        private void RequestDetails()
        {
            ReportParams reportParams = new ReportParams();
            reportParams.SIPCODE = _sipCode;
            reportParams.Type = "SIPDetails";
            reportParams.SIPFrequency = -1;
            reportParams.SIPStartDate = reportParams.SIPEndDate = string.Empty;
            lblStatus.Text = "Requested SIP details.";
            EltaDorApplication.ApplicationController.GetTradeReport("SIPDetails", reportParams);
        }

        /// <summary>
        /// Called when SIPDETAILTABLE has been downloaded: shows what the server sent.
        /// </summary>
        public void RefreshForm()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(RefreshForm));
                return;
            }
            try
            {
                using (OrdersBookDAL ordersBookDAL = new OrdersBookDAL())
                    grdDetails.DataSource = ordersBookDAL.GetOrdersDetails("SIPDetailTable", "", "");
                lblStatus.Text = grdDetails.RowCount + " row(s)";
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SystemInvestmentPlanDetails.RefreshForm", ex, "1");
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RequestDetails();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
