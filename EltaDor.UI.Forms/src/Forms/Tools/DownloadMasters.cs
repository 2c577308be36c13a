using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using static EltaDor.Utility.Enums;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Downloads the scrip masters of the chosen exchanges from the trading server again. The
    /// main form closes this dialog once the masters are loaded and the menus rebuilt.
    /// </summary>
    public partial class DownloadMasters : BaseForm
    {
        public DownloadMasters()
        {
            InitializeComponent();
            if (EltaDorApplication.DealerInfo != null && EltaDorApplication.DealerInfo.ExchangeList != null)
            {
                foreach (string exchange in EltaDorApplication.DealerInfo.ExchangeList)
                    chkLstExchanges.Items.Add(exchange, true);
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (chkLstExchanges.CheckedItems.Count == 0)
            {
                CommonUtility.ShowMessage("Select the exchanges whose masters are to be downloaded.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            chkLstExchanges.Enabled = btnDownload.Enabled = false;
            lblStatus.Text = "Download in progress...";
            EltaDorApplication.TradeController.IsFromDownloadMasterForm = true;
            EltaDorApplication.TradeController.IsDownloadScripMaster = true;
            Dictionary<string, object[]> progress = EltaDorApplication.TradeController.RptExtenedProp;
            // Every report is entered among those pending before the first is asked for: the replies' thread removes
            // each from the same dictionary as it completes, and ends the download when none is left.
            using (TradeReportsDAL tradeReportsDAL = new TradeReportsDAL())
            {
                foreach (object item in chkLstExchanges.CheckedItems)
                {
                    string reportName = item + "ScripMaster";
                    // The old master rows go first, so the download does not add to them.
                    tradeReportsDAL.TruncateReport(reportName, "");
                    if (!progress.ContainsKey(reportName))
                        progress.Add(reportName, new object[] { false, false, "", 0, "" });
                }
            }
            if (!progress.ContainsKey("IndexMapping"))
                progress.Add("IndexMapping", new object[] { false, false, "", 0, "" });
            foreach (object item in chkLstExchanges.CheckedItems)
            {
                EltaDorApplication.MainFormController.SetBroadcastMessage(item + "ScripMaster Report Loading...");
                EltaDorApplication.ApplicationController.GetTradeReport(item.ToString(), ReportDownloadType.ExchangeWise, "");
            }
            EltaDorApplication.ApplicationController.GetTradeReport("IndexMapping", ReportDownloadType.Full, "");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
