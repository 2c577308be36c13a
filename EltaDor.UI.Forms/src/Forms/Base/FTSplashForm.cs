using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net;
using System.Windows.Forms;
using EltaDor.Framework.Services;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.Base
{
    /// <summary>
    /// Splash window. Built without arguments it fetches the patch named in the config file
    /// (HTTP, or FTP with AutoPatchFromFTP), unpacks it over the installed files and lets the
    /// start go on. Built with a caller name it covers a login in progress and closes when
    /// the login process is completed.
    /// </summary>
    public partial class FTSplashForm : Form
    {
        /// <summary>
        /// Set when the login (or the report download after it) is over.
        /// </summary>
        public static bool isLoginProcessCompleted = false;

        private readonly bool _isPatchUpdate;

        public FTSplashForm()
        {
            InitializeComponent();
            _isPatchUpdate = true;
            lblMessage.Text = "Downloading latest patch, please wait...";
        }

        public FTSplashForm(string callingForm)
        {
            InitializeComponent();
            lblMessage.Text = "Logging in, please wait...";
            tmrLogin.Enabled = true;
        }

        private void FTSplashForm_Shown(object sender, EventArgs e)
        {
            if (_isPatchUpdate)
                bgwPatch.RunWorkerAsync();
        }

        private void tmrLogin_Tick(object sender, EventArgs e)
        {
            if (isLoginProcessCompleted)
            {
                tmrLogin.Enabled = false;
                Close();
            }
        }

        private void bgwPatch_DoWork(object sender, DoWorkEventArgs e)
        {
            string appPath = Path.GetDirectoryName(Application.ExecutablePath);
            string patchFolder = Path.Combine(appPath, "LatestPatch");
            bool fromFtp = "true".Equals(ConfigurationManager.AppSettings["AutoPatchFromFTP"], StringComparison.OrdinalIgnoreCase);
            string url = (ConfigurationManager.AppSettings[fromFtp ? "DownloadPatchFromServerFTP" : "DownloadPatchFromServerURL"] ?? string.Empty).Trim();
            string zipFile = Path.Combine(patchFolder, Path.GetFileName(new Uri(url).AbsolutePath));
            ErrorLoggerForAutoUpdate.Errorlog("Patch download from " + url);
            using (WebClient webClient = new WebClient())
            {
                // WebClient takes ftp:// urls through FtpWebRequest.
                if (fromFtp)
                    webClient.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["FTPUserId"], ConfigurationManager.AppSettings["FTPPassword"]);
                webClient.DownloadFile(url, zipFile);
            }
            if (!new DownLoadFile().UnZipFile(zipFile, appPath + Path.DirectorySeparatorChar))
                throw new InvalidDataException("The patch " + zipFile + " could not be unpacked.");
            ErrorLoggerForAutoUpdate.Errorlog("Patch applied from " + zipFile);
        }

        private void bgwPatch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // The start goes on with the installed files, as when the update fails earlier.
                ErrorLoggerForAutoUpdate.Errorlog("There is some problem in auto patch updation : " + e.Error.Message);
                MessageBox.Show("There is some problem in auto patch updation. Please contact Admin for latest patch.", ConfigurationService.getTradingSource().Equals("7") ? "Market Pulse" : "EltaDor");
            }
            ConfigurationService.bStartEltaDor = true;
            Close();
        }
    }
}
