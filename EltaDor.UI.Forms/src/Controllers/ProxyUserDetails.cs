using System;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Asks for the proxy server's user, password and domain when the connection needs them. The
    /// values shown are the ones stored; OK writes the entered ones back into the settings.
    /// </summary>
    public partial class ProxyUserDetails : BaseForm
    {
        private readonly ProxySettings _proxySettings;

        public ProxyUserDetails(ProxySettings proxySettings)
        {
            _proxySettings = proxySettings;
            InitializeComponent();
            txtUserId.Text = proxySettings.UserId;
            txtPassword.Text = proxySettings.Password;
            txtDomain.Text = proxySettings.Domain;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtUserId.Text.Trim().Equals(string.Empty))
            {
                CommonUtility.ShowMessage("User Id should not be empty", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtUserId.Select();
                return;
            }
            _proxySettings.UserId = txtUserId.Text.Trim();
            _proxySettings.Password = txtPassword.Text;
            _proxySettings.Domain = txtDomain.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
