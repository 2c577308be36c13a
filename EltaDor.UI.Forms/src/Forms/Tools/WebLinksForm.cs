using System;
using System.Diagnostics;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.WebLinks
{
    /// <summary>
    /// Opens a web link: an exchange or regulator site named by its key ("NSE", "BSE", "SEBI",
    /// "MCX", "NCDEX", "Home Page") or an address from the WebLink settings, whose $ClientCode$,
    /// $SessionNo$ and $LoginName$ are filled in. Fund transfer, withdrawal, back office,
    /// third-party and MF/IPO links open inside the terminal or in the default browser as their
    /// settings say; the others open inside.
    /// </summary>
    public partial class WebLinksForm : BaseForm
    {
        private readonly string _url;
        private readonly bool _insideFrame;

        public WebLinksForm(string webLinkTag, string caption)
        {
            InitializeComponent();
            this.Text = caption == null ? string.Empty : caption.Replace("&", "");
            _url = ResolveUrl(webLinkTag);
            string upper = this.Text.ToUpper();
            _insideFrame = upper.Contains("FUND WITHDRAWAL") ? ConfigurationService.FundWithdrawalInSideFrame()
                : upper.Contains("FUND TRANSFER") ? ConfigurationService.FundTransferInSideFrame()
                : upper.Contains("BACK OFFICE") ? ConfigurationService.BackOfficeInSideFrame()
                : upper.Contains("THIRDPARTY LINK") ? ConfigurationService.ThirdPartyLinkInSideFrame()
                : upper.Contains("MUTUAL FUND") || upper.Contains("IPO") ? ConfigurationService.MFIPOLinkInSideFrame()
                : true;
        }

        /// <summary>
        /// The address a link tag stands for.
        /// </summary>
        public static string ResolveUrl(string webLinkTag)
        {
            switch ((webLinkTag ?? string.Empty).Trim().ToUpper())
            {
                case "NSE": return ConfigurationService.GetNSEURL();
                case "BSE": return ConfigurationService.GetBSEURL();
                case "SEBI": return ConfigurationService.GetSEBIURL();
                case "MCX": return ConfigurationService.GetMCXURL();
                case "NCDEX": return ConfigurationService.GetNCDEXURL();
                case "HOME PAGE": return ConfigurationService.GetHomePageURL();
            }
            string url = webLinkTag ?? string.Empty;
            if (EltaDorApplication.DealerInfo != null)
            {
                string clientCode = string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) ? EltaDorApplication.DealerInfo.ClientCode : EltaDorApplication.DealerInfo.ActiveClient;
                url = url.Replace("$ClientCode$", Uri.EscapeDataString(clientCode ?? string.Empty))
                    .Replace("$SessionNo$", Uri.EscapeDataString(EltaDorApplication.DealerInfo.SessionNo ?? string.Empty))
                    .Replace("$LoginName$", Uri.EscapeDataString(EltaDorApplication.DealerInfo.UserID ?? string.Empty));
            }
            return url;
        }

        /// <summary>
        /// Shows the page in this window, or hands the address to the default browser.
        /// </summary>
        public void ShowMe()
        {
            if (string.IsNullOrEmpty(_url))
                return;
            if (_insideFrame)
            {
                webBrowser.Navigate(_url);
                this.Show();
                this.BringToFront();
            }
            else
            {
                Process.Start(_url);
                this.Close();
            }
        }

        private void webBrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
