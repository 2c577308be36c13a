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
    /// sends it to the trading server and closes with OK once the server has accepted it.
    /// </summary>
    public partial class TradePasswordValidation : BaseForm
    {
        /// <summary>
        /// Seconds to wait for the reply before the form can be used again.
        /// </summary>
        private const int ReplyWaitSeconds = 30;

        private DateTime _sentAt;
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
            EltaDorApplication.DealerInfo.Action = "TRADEPASSWORD";
            EltaDorApplication.DealerInfo.TradePassowrd = txtTradePassword.Text;
            EltaDorApplication.DealerInfo.Source = ConfigurationService.getTradingSource();
            EltaDorApplication.DealerInfo.IsTradeLoginSuccess = false;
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
                BeginInvoke(new MethodInvoker(delegate
                {
                    SetWaiting(false);
                    lblStatus.Text = "Unable to send the trade password.";
                }));
            }
        }

        private void SetWaiting(bool waiting)
        {
            txtTradePassword.Enabled = btnOK.Enabled = !waiting;
            lblStatus.Text = waiting ? "Validating trade password..." : string.Empty;
            _sentAt = DateTime.Now;
            tmrReply.Enabled = waiting;
        }

        private void tmrReply_Tick(object sender, EventArgs e)
        {
            if (EltaDorApplication.DealerInfo.IsTradeLoginSuccess)
            {
                tmrReply.Enabled = false;
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (DateTime.Now.Subtract(_sentAt).TotalSeconds > ReplyWaitSeconds)
            {
                SetWaiting(false);
                lblStatus.Text = "Trade password not accepted.";
                txtTradePassword.SelectAll();
                txtTradePassword.Select();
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
