using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using static EltaDor.Utility.Enums;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Downloads the chosen reports from the trading server again. The main form closes this
    /// dialog, and the windows showing those reports, once the download has finished.
    /// </summary>
    public partial class DownloadReportForm : BaseForm
    {
        /// <summary>
        /// Report key (as the download progress and the main form know it) and the name the
        /// trading server is asked for.
        /// </summary>
        private static readonly string[,] Reports =
        {
            { "OrderHistory", "ClientActivity" }, { "Trade", "TradeLog" }, { "NetPosition", "NetPosition" },
            { "NetPositionToday", "NetPositionToday" }, { "Obligation", "Obligation" }, { "DPHoldingReport", "Assets" },
            { "ClientMargin", "ClientMargin" }, { "DealerClientMap", "DealerClientMap" }
        };
        private bool _isDownloading = false;
        /// <summary>
        /// Set by the main form when the download has finished, so the dialog may close.
        /// </summary>
        public bool CanDownload = false;

        public DownloadReportForm()
        {
            InitializeComponent();
            for (int i = 0; i < Reports.GetLength(0); i++)
                chkLstReports.Items.Add(Reports[i, 0], false);
        }

        /// <summary>
        /// The reports chosen for download, by report key.
        /// </summary>
        public Dictionary<string, bool[]> formcount()
        {
            Dictionary<string, bool[]> reports = new Dictionary<string, bool[]>();
            foreach (object item in chkLstReports.CheckedItems)
                reports[item.ToString()] = new bool[] { true, CanDownload };
            return reports;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (chkLstReports.CheckedItems.Count == 0)
            {
                CommonUtility.ShowMessage("Select the reports to download.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            _isDownloading = true;
            chkLstReports.Enabled = btnDownload.Enabled = false;
            lblStatus.Text = "Download in progress...";
            EltaDorApplication.TradeController.IsFromDownloadReportForm = true;
            Dictionary<string, object[]> progress = EltaDorApplication.TradeController.RptExtenedProp;
            for (int i = 0; i < Reports.GetLength(0); i++)
            {
                if (!chkLstReports.CheckedItems.Contains(Reports[i, 0]))
                    continue;
                if (!progress.ContainsKey(Reports[i, 0]))
                    progress.Add(Reports[i, 0], new object[] { false, false, "", 0, "" });
                EltaDorApplication.MainFormController.SetBroadcastMessage(Reports[i, 0] + " Report Loading...");
                EltaDorApplication.ApplicationController.GetTradeReport(Reports[i, 1], ReportDownloadType.Full, "");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DownloadReportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the reports are still arriving the dialog stays; the main form sets
            // CanDownload before closing it.
            if (_isDownloading && !CanDownload && e.CloseReason == CloseReason.UserClosing)
            {
                lblStatus.Text = "Download in progress, wait for it to complete.";
                e.Cancel = true;
            }
        }
    }
}
