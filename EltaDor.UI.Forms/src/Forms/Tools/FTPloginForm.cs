using System;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// FTP sign-in for the RPF download: server, user and password, filled from the configured
    /// FTP settings. OK hands them to the caller; No means the entry was incomplete.
    /// </summary>
    public partial class FTPloginForm : BaseForm
    {
        public string FTPServerIP
        {
            get { return txtServer.Text.Trim(); }
        }

        public string FTPUserID
        {
            get { return txtUserID.Text.Trim(); }
        }

        public string FTPPassword
        {
            get { return txtPassword.Text; }
        }

        public FTPloginForm()
        {
            InitializeComponent();
            txtServer.Text = ConfigurationService.FTPServer;
            txtUserID.Text = ConfigurationService.FTPUserID;
            txtPassword.Text = ConfigurationService.FTPPassword;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = FTPServerIP.Length == 0 || FTPUserID.Length == 0 ? DialogResult.No : DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
