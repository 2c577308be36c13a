/*
 * Lets the trader pick exchanges and fetches their security masters on a worker thread. The click
 * turns the checked items into one request string, disables the controls and starts Download.
 * Download calls the FTP download, unpacks every Security*.zip found in the download folder and
 * builds a status line. That line returns to the UI thread through BeginInvoke to ShowStatus,
 * which shows it and re-enables the controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Fetches the security master files (Security&lt;exchange&gt;.zip, or Security.zip for all)
    /// from the configured FTP server into the download folder and unpacks them there.
    /// </summary>
    public partial class ManuallyDownloadMaster : BaseForm
    {
        private delegate void StatusDelegate(string message, bool finished);

        public ManuallyDownloadMaster()
        {
            InitializeComponent();
            // ALL comes first; when DealerInfo or its exchange list is null it is the only item.
            chkLstExchanges.Items.Add("ALL", false);
            if (EltaDorApplication.DealerInfo != null && EltaDorApplication.DealerInfo.ExchangeList != null)
            {
                foreach (string exchange in EltaDorApplication.DealerInfo.ExchangeList)
                    chkLstExchanges.Items.Add(exchange, false);
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            List<string> exchanges = new List<string>();
            foreach (object item in chkLstExchanges.CheckedItems)
                exchanges.Add(item.ToString());
            if (exchanges.Count == 0)
            {
                CommonUtility.ShowMessage("Select the masters to download.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // "ALL" stands for the one combined file, so it replaces any single exchange.
            string exchangeList = exchanges.Contains("ALL") ? "ALL" : string.Join(",", exchanges.ToArray());
            // Kept disabled while the thread runs so a second download cannot start; ShowStatus
            // turns them back on.
            btnDownload.Enabled = chkLstExchanges.Enabled = false;
            lblStatus.Text = "Downloading...";
            // A background thread keeps the window responsive and does not hold the process open
            // on exit.
            new Thread(() => Download(exchangeList)) { IsBackground = true }.Start();
        }

        private void Download(string exchangeList)
        {
            string message;
            try
            {
                DownLoadFile downLoadFile = new DownLoadFile();
                downLoadFile.DownLoadFtpFile(exchangeList);
                string folder = ConfigurationService.getDownLoadFolder();
                int unpacked = 0;
                // Counts each zip in the folder that unpacks, including ones left from earlier
                // runs; two successes give "2 master file(s) downloaded to ...".
                foreach (string zip in Directory.GetFiles(folder, "Security*.zip"))
                {
                    if (downLoadFile.UnZipFile(zip, folder))
                        unpacked++;
                }
                message = unpacked > 0 ? unpacked + " master file(s) downloaded to " + folder + ". Restart to load them." : "No master file was downloaded.";
            }
            catch (Exception ex)
            {
                // Any exception from the download or unpacking ends the run here with its message.
                message = "Download failed: " + ex.Message;
            }
            if (!this.IsDisposed)
                this.BeginInvoke(new StatusDelegate(ShowStatus), message, true);
        }

        private void ShowStatus(string message, bool finished)
        {
            lblStatus.Text = message;
            btnDownload.Enabled = chkLstExchanges.Enabled = finished;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
