using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.TradeAPI.Entity;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.File
{
    /// <summary>
    /// Takes the user id and password and the reports to download after the login, sends the
    /// login request of the dealer to the trading server and closes with OK once the server has
    /// accepted it; a refusal is shown on the form.
    /// </summary>
    public partial class LogOnForm : BaseForm
    {
        /// <summary>
        /// Seconds to wait for the login reply before the form can be used again.
        /// </summary>
        private const int LoginWaitSeconds = 30;

        private DateTime _loginSentAt;

        public LogOnForm()
        {
            InitializeComponent();
            // The second password is sent only for this member on trading source "7".
            bool needsPasswordII = ConfigurationService.getTradingSource().Equals("7")
                && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_MELVATOR);
            lblPasswordII.Visible = txtPasswordII.Visible = needsPasswordII;
            if (EltaDorApplication.DealerInfo != null)
                txtUserId.Text = EltaDorApplication.DealerInfo.UserID;
        }

        /// <summary>
        /// The exchanges the logged-in dealer may trade on, as the login reply gave them.
        /// </summary>
        public List<string> ExchangeList
        {
            get { return EltaDorApplication.DealerInfo.ExchangeList; }
        }

        private void LogOnForm_Load(object sender, EventArgs e)
        {
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            if (!string.IsNullOrEmpty(txtUserId.Text))
                txtPassword.Select();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (txtUserId.Text.Trim().Equals(string.Empty))
            {
                CommonUtility.ShowMessage("User ID should not be empty", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtUserId.Select();
                return;
            }
            if (txtPassword.Text.Equals(string.Empty))
            {
                CommonUtility.ShowMessage("Password should not be empty", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.Select();
                return;
            }

            // Reset drops the session number of an earlier login, so the request is a plain LOGIN.
            EltaDorApplication.DealerInfo.Reset();
            EltaDorApplication.DealerInfo.UserID = txtUserId.Text.Trim();
            EltaDorApplication.DealerInfo.Password = txtPassword.Text;
            EltaDorApplication.DealerInfo.PasswordII = txtPasswordII.Text;
            EltaDorApplication.DealerInfo.NewPassowrd = string.Empty;
            EltaDorApplication.DealerInfo.Source = ConfigurationService.getTradingSource();
            EltaDorApplication.DealerInfo.Action = "LOGIN";
            // The trade manager puts the machine's addresses in place of these two words.
            EltaDorApplication.DealerInfo.IPAddress = "LocalIP-GlobalIP";
            EltaDorApplication.DealerInfo.CurrentVersion = ConfigurationService.ProductVersion;
            EltaDorApplication.DealerInfo.MessageType = TradingType.Login;
            // The terminal's client call, which the report download and the order rules read.
            EltaDorApplication.DealerInfo.ClientCall = EltaDorApplication.DealerInfo.GetClientCall();
            // A refusal of this request comes back as the login message.
            EltaDorApplication.DealerInfo.LoginMessage = string.Empty;

            // The reports of the day that the login downloads (TradeController.StartReportDownload);
            // the login request tells the server whether any are wanted.
            ConfigurationService.IsFullDownload = rdbFullDownload.Checked;
            ConfigurationService.IsIncrementalDownload = rdbIncrementalDownload.Checked;
            ConfigurationService.IsNoDownload = rdbNoDownload.Checked;

            // The connection url of the trading server is built from these on connect.
            EltaDorApplication.TradeManager.UserId = EltaDorApplication.DealerInfo.UserID;
            EltaDorApplication.TradeManager.Password = EltaDorApplication.DealerInfo.Password;
            EltaDorApplication.TradeManager.Server = ConfigurationService.TradingServerIPAddress;
            EltaDorApplication.TradeManager.ServerPort = ConfigurationService.TradingServerPortNumber;
            EltaDorApplication.TradeManager.Encryption = EncryptionType.DES;
            EltaDorApplication.TradeManager.IsCompressionRequired = true;

            SetWaiting(true);
            FileLogger.logMessage("Login request for " + EltaDorApplication.DealerInfo.UserID);
            // Connecting can block, so the request goes out on a pool thread; the timer watches
            // for the reply.
            ThreadPool.QueueUserWorkItem(SendLogin);
        }

        private void SendLogin(object state)
        {
            try
            {
                EltaDorApplication.TradeController.SendRequest(EltaDorApplication.DealerInfo);
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("LogOnForm.SendLogin: " + ex.Message);
                BeginInvoke(new MethodInvoker(delegate
                {
                    SetWaiting(false);
                    lblStatus.Text = "Unable to connect to the trading server.";
                }));
            }
        }

        private void SetWaiting(bool waiting)
        {
            txtUserId.Enabled = txtPassword.Enabled = txtPasswordII.Enabled = grpDownload.Enabled = btnLogin.Enabled = !waiting;
            lblStatus.Text = waiting ? "Logging in, please wait..." : string.Empty;
            _loginSentAt = DateTime.Now;
            tmrLogin.Enabled = waiting;
        }

        private void tmrLogin_Tick(object sender, EventArgs e)
        {
            if (EltaDorApplication.DealerInfo.IsLoginSuccess)
            {
                tmrLogin.Enabled = false;
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.LoginMessage))
            {
                // The server refused the login: its reply ends the wait.
                SetWaiting(false);
                lblStatus.Text = EltaDorApplication.DealerInfo.LoginMessage;
                txtPassword.SelectAll();
                txtPassword.Select();
            }
            else if (DateTime.Now.Subtract(_loginSentAt).TotalSeconds > LoginWaitSeconds)
            {
                SetWaiting(false);
                lblStatus.Text = "No login reply from the trading server.";
                txtPassword.SelectAll();
                txtPassword.Select();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            tmrLogin.Enabled = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
