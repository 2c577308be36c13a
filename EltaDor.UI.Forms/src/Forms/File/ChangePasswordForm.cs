using System;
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
    /// Changes the login password of the logged-in user on the trading server. The request is
    /// the dealer's login request with the change-after-login flag set, so it carries the new
    /// password and the session number.
    /// </summary>
    public partial class ChangePasswordForm : BaseForm
    {
        /// <summary>
        /// Seconds to wait for the reply before the form can be used again.
        /// </summary>
        private const int ReplyWaitSeconds = 30;

        private DateTime _sentAt;
        /// <summary>
        /// The password the dealer logged in with, kept while the request carries the old password typed.
        /// </summary>
        private string _password;
        /// <summary>
        /// Set at the first tick after the reply: a change the server accepted is taken up by then.
        /// </summary>
        private bool _replied;

        public ChangePasswordForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Why a new password typed with its confirmation cannot replace the old one; empty when it can.
        /// </summary>
        internal static string NewPasswordRefusal(string oldPassword, string newPassword, string confirmPassword)
        {
            if (!newPassword.Equals(confirmPassword))
                return "New Password and Confirm Password do not match";
            if (newPassword.Equals(oldPassword))
                return "New Password should differ from Old Password";
            return string.Empty;
        }

        private void ChangePasswordForm_Load(object sender, EventArgs e)
        {
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            txtUserId.Text = EltaDorApplication.DealerInfo.UserID;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string message = string.Empty;
            if (txtOldPassword.Text.Equals(string.Empty))
                message = "Old Password should not be empty";
            else if (txtNewPassword.Text.Equals(string.Empty))
                message = "New Password should not be empty";
            else
                message = NewPasswordRefusal(txtOldPassword.Text, txtNewPassword.Text, txtConfirmPassword.Text);
            if (message.Length > 0)
            {
                CommonUtility.ShowMessage(message, "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The trading server's reply to this request clears the flag again.
            ConfigurationService._changePasswordAfterLogin = true;
            _password = EltaDorApplication.DealerInfo.Password;
            EltaDorApplication.DealerInfo.Password = txtOldPassword.Text;
            EltaDorApplication.DealerInfo.NewPassowrd = txtNewPassword.Text;
            EltaDorApplication.DealerInfo.Action = "CHANGEPASSWORD";
            // With the session number of this login and the flag set, the dealer's login request
            // turns itself into the password reset.
            EltaDorApplication.DealerInfo.MessageType = TradingType.Login;
            SetWaiting(true);
            ThreadPool.QueueUserWorkItem(SendChangePassword);
        }

        private void SendChangePassword(object state)
        {
            try
            {
                EltaDorApplication.ApplicationController.ProcessTradingRequest(EltaDorApplication.DealerInfo);
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("ChangePasswordForm.SendChangePassword: " + ex.Message);
                ConfigurationService._changePasswordAfterLogin = false;
            }
        }

        private void SetWaiting(bool waiting)
        {
            txtOldPassword.Enabled = txtNewPassword.Enabled = txtConfirmPassword.Enabled = btnOK.Enabled = !waiting;
            lblStatus.Text = waiting ? "Changing password..." : string.Empty;
            _sentAt = DateTime.Now;
            _replied = false;
            tmrReply.Enabled = waiting;
        }

        private void tmrReply_Tick(object sender, EventArgs e)
        {
            if (!ConfigurationService._changePasswordAfterLogin)
            {
                // The reply has come and the server's message has been shown to the user. A change it accepted
                // leaves no new password pending: from now on the dealer logs in with the new one.
                if (EltaDorApplication.DealerInfo.NewPassowrd.Length == 0)
                {
                    tmrReply.Enabled = false;
                    EltaDorApplication.DealerInfo.Password = txtNewPassword.Text;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else if (_replied)
                {
                    // Refused: the dealer keeps the password of the login.
                    EltaDorApplication.DealerInfo.Password = _password;
                    EltaDorApplication.DealerInfo.NewPassowrd = string.Empty;
                    SetWaiting(false);
                    lblStatus.Text = "Password not changed.";
                }
                else
                    _replied = true;
            }
            else if (DateTime.Now.Subtract(_sentAt).TotalSeconds > ReplyWaitSeconds)
            {
                ConfigurationService._changePasswordAfterLogin = false;
                EltaDorApplication.DealerInfo.Password = _password;
                EltaDorApplication.DealerInfo.NewPassowrd = string.Empty;
                SetWaiting(false);
                lblStatus.Text = "No reply from the trading server.";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            tmrReply.Enabled = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
