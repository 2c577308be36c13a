using System;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.File
{
    /// <summary>
    /// Asks for the one-time password the trading server sent at login and checks it through
    /// LoginValidationUtility; the form closes with OK only for a password the server accepts.
    /// Resend OTP has a new one generated and sent in place of the first.
    /// </summary>
    public partial class ValidateOTP : BaseForm
    {
        private readonly string _clientCode;

        public ValidateOTP(string clientCode)
        {
            _clientCode = clientCode;
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtOTP.Text.Trim().Equals(string.Empty))
            {
                CommonUtility.ShowMessage("OTP should not be empty", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtOTP.Select();
                return;
            }
            // A rejected OTP has already been reported to the user by the validation call.
            if (new LoginValidationUtility().isValidOTP(_clientCode, txtOTP.Text))
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            txtOTP.SelectAll();
            txtOTP.Select();
        }

        private void btnRegenerate_Click(object sender, EventArgs e)
        {
            // A refusal has already been reported to the user by the call.
            if (new LoginValidationUtility().RegenerateOTP(_clientCode, EltaDorApplication.DealerInfo.UserID, ConfigurationService.getTradingSource(), "1"))
                txtOTP.Clear();
            txtOTP.Select();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
