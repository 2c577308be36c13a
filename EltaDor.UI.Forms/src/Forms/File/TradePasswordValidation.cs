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
    /// After the login of trading source "7", takes the trade password of the logged-in dealer,
    /// sends it to the trading server and closes with OK once the server has accepted it. With a
    /// new trade password filled in (Change Trading Password) it changes the trade password
    /// instead, by the change-after-login request, and closes with OK once the server has done it.
    /// </summary>
    public partial class TradePasswordValidation : BaseForm
    {
        /// <summary>
        /// Seconds to wait for the reply before the form can be used again.
        /// </summary>
        private const int ReplyWaitSeconds = 30;

        private DateTime _sentAt;
        /// <summary>
        /// A change of the trade password is waiting for its reply; the trade password it replaces.
        /// </summary>
        private bool _changing;
        private string _tradePassword;
        /// <summary>
        /// Set at the first tick after the reply to a change: a change the server accepted is taken up by then.
        /// </summary>
        private bool _replied;
        private List<string> _exchangeList = new List<string>();

        public TradePasswordValidation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The exchanges the trade password opens, as the login gave them.
        /// </summary>
        public List<string> ExchangeList
        {
            get { return _exchangeList; }
            set { _exchangeList = value ?? new List<string>(); }
        }

        private void TradePasswordValidation_Load(object sender, EventArgs e)
        {
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            if (_exchangeList.Count == 0 && EltaDorApplication.DealerInfo != null)
                _exchangeList = EltaDorApplication.DealerInfo.ExchangeList;
            lblUser.Text = "User ID: " + EltaDorApplication.DealerInfo.UserID;
            lblExchanges.Text = "Exchanges: " + string.Join(", ", _exchangeList.ToArray());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtTradePassword.Text.Equals(string.Empty))
            {
                CommonUtility.ShowMessage("Trade Password should not be empty", "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtTradePassword.Select();
                return;
            }
            _changing = txtNewTradePassword.Text.Length > 0;
            if (_changing)
            {
                string message = ChangePasswordForm.NewPasswordRefusal(txtTradePassword.Text, txtNewTradePassword.Text, txtConfirmTradePassword.Text);
                if (message.Length > 0)
                {
                    CommonUtility.ShowMessage(message, "Market Pulse", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The trading server's reply to this request clears the flag again.
                ConfigurationService._changeTradePasswordAfterLogin = true;
                _tradePassword = EltaDorApplication.DealerInfo.TradePassowrd;
                EltaDorApplication.DealerInfo.TradePassowrd = txtTradePassword.Text;
                EltaDorApplication.DealerInfo.NewTradePassowrd = txtNewTradePassword.Text;
                EltaDorApplication.DealerInfo.Action = "CHANGEPASSWORD";
                // With the session number of this login and the flag set, the dealer's login
                // request turns itself into the trade password reset.
                EltaDorApplication.DealerInfo.MessageType = TradingType.Login;
                SetWaiting(true);
                ThreadPool.QueueUserWorkItem(SendTradePassword);
                return;
            }
            EltaDorApplication.DealerInfo.Action = "TRADEPASSWORD";
            EltaDorApplication.DealerInfo.TradePassowrd = txtTradePassword.Text;
            EltaDorApplication.DealerInfo.Source = ConfigurationService.getTradingSource();
            EltaDorApplication.DealerInfo.IsTradeLoginSuccess = false;
            EltaDorApplication.DealerInfo.TradePasswordMessage = string.Empty;
            // The dealer's TRADINGPASSWORD request: user, session and trade password.
            EltaDorApplication.DealerInfo.MessageType = TradingType.TradePassword;
            SetWaiting(true);
            ThreadPool.QueueUserWorkItem(SendTradePassword);
        }

        private void SendTradePassword(object state)
        {
            try
            {
                EltaDorApplication.ApplicationController.LoginWithTradePassword(EltaDorApplication.DealerInfo);
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("TradePasswordValidation.SendTradePassword: " + ex.Message);
                // A change not sent is refused at the next tick, which puts the old trade password back.
                ConfigurationService._changeTradePasswordAfterLogin = false;
                if (!_changing)
                    BeginInvoke(new MethodInvoker(delegate
                    {
                        SetWaiting(false);
                        lblStatus.Text = "Unable to send the trade password.";
                    }));
            }
        }

        private void SetWaiting(bool waiting)
        {
            txtTradePassword.Enabled = txtNewTradePassword.Enabled = txtConfirmTradePassword.Enabled = btnOK.Enabled = !waiting;
            lblStatus.Text = waiting ? (_changing ? "Changing trade password..." : "Validating trade password...") : string.Empty;
            _sentAt = DateTime.Now;
            _replied = false;
            tmrReply.Enabled = waiting;
        }

        private void tmrReply_Tick(object sender, EventArgs e)
        {
            if (_changing)
                ChangeReplied();
            else if (EltaDorApplication.DealerInfo.IsTradeLoginSuccess)
            {
                tmrReply.Enabled = false;
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (EltaDorApplication.DealerInfo.TradePasswordMessage.Length > 0 || DateTime.Now.Subtract(_sentAt).TotalSeconds > ReplyWaitSeconds)
            {
                SetWaiting(false);
                lblStatus.Text = "Trade password not accepted.";
                txtTradePassword.SelectAll();
                txtTradePassword.Select();
            }
        }

        /// <summary>
        /// The reply to a change has come once the flag is clear, and the server's message has been shown to the
        /// user. A change it accepted leaves no new trade password pending; a refused one leaves the old one in place.
        /// </summary>
        private void ChangeReplied()
        {
            bool timedOut = DateTime.Now.Subtract(_sentAt).TotalSeconds > ReplyWaitSeconds;
            if (ConfigurationService._changeTradePasswordAfterLogin && !timedOut)
                return;
            if (EltaDorApplication.DealerInfo.NewTradePassowrd.Length == 0)
            {
                tmrReply.Enabled = false;
                EltaDorApplication.DealerInfo.TradePassowrd = txtNewTradePassword.Text;
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (_replied || timedOut)
            {
                ConfigurationService._changeTradePasswordAfterLogin = false;
                EltaDorApplication.DealerInfo.TradePassowrd = _tradePassword;
                EltaDorApplication.DealerInfo.NewTradePassowrd = string.Empty;
                SetWaiting(false);
                lblStatus.Text = "Trade password not changed.";
            }
            else
                _replied = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            tmrReply.Enabled = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
