using System;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Shows a page of the web server (the client cash flow of the order forms) in an embedded
    /// browser.
    /// </summary>
    public partial class frmBrowser : BaseForm
    {
        private readonly string _url;
        /// <summary>
        /// Set when the form is hosted by a dashboard; Escape then does not close it.
        /// </summary>
        private readonly bool _isFromDashBoard;

        public frmBrowser(string url, bool isFromDashBoard)
        {
            InitializeComponent();
            _url = url;
            _isFromDashBoard = isFromDashBoard;
        }

        private void frmBrowser_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_url))
                webBrowser1.Navigate(_url);
        }

        private void webBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && !_isFromDashBoard)
                this.Close();
        }
    }
}
