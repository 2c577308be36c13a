using System;
using System.Reflection;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// The about window (Help, About): the product the trading source names, its version and the member
    /// it is set up for.
    /// </summary>
    public partial class AboutBox : BaseForm
    {
        public AboutBox()
        {
            InitializeComponent();
            string product = ConfigurationService.getTradingSource().Trim().Equals("7") ? "Market Pulse" : "EltaDor";
            this.Text = "About " + product;
            lblProduct.Text = product;
            // The build the main window's title shows, the assembly's version.
            lblVersion.Text = "Version: " + Assembly.GetExecutingAssembly().GetName().Version;
            lblMember.Text = ConfigurationService.GetMemberName();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
