using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Stays on top while the trading connection is logged in again after a drop; the main
    /// window closes it when the login succeeds. Closing or minimising all windows leaves it
    /// alone.
    /// </summary>
    public class ReloginMessagePopper : BaseForm
    {
        public ReloginMessagePopper(string message)
        {
            Label lblMessage = new Label();
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.Text = message;
            this.Controls.Add(lblMessage);
            this.Name = "ReloginMessagePopper";
            this.Text = "EltaDor";
            this.ClientSize = new Size(320, 80);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
        }
    }
}
