/*
 * Lists the SIP frequencies from the local SIPFrequencyMaster table, sorted by their number of
 * days. The list is loaded when the form opens and again whenever RefreshForm is called after the
 * table has been downloaded again. The Refresh button only sends the request.
 */
using System;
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
    /// The SIP frequencies (SIPFrequencyMaster: id, name, number of days). Refresh asks the server
    /// for them again (the ClientList request, whose reply fills SIPFrequencyMaster).
    /// </summary>
    public partial class SystematicInvestmentPlanFrequency : BaseForm, IRefreshForm
    {
        public SystematicInvestmentPlanFrequency()
        {
            InitializeComponent();
            // Shows what is already stored locally before any request goes out.
            LoadFrequencies();
        }

        private void LoadFrequencies()
        {
            try
            {
                using (OrdersBookDAL ordersBookDAL = new OrdersBookDAL())
                    grdFrequency.DataSource = ordersBookDAL.GetOrdersDetails("SELECT FrequencyID, Name, NoOfDays FROM SIPFrequencyMaster ORDER BY NoOfDays", "", "");
                // The grid adds no blank row, so RowCount is the number of bound rows.
                lblStatus.Text = grdFrequency.RowCount + " frequency(ies)";
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SystematicInvestmentPlanFrequency.LoadFrequencies", ex, "1");
            }
        }

        /// <summary>
        /// Called when SIPFREQUENCYMASTER has been downloaded.
        /// </summary>
        public void RefreshForm()
        {
            // BeginInvoke runs the reload on the UI thread without holding up the caller.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(LoadFrequencies));
            else
                LoadFrequencies();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            lblStatus.Text = "Requested SIP frequencies.";
            // Only sends the request; the grid changes when RefreshForm runs.
            EltaDorApplication.ApplicationController.GetTradeReport("ClientList", new ReportParams());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
