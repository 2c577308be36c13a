/*
 * Shows a web page chosen by a menu code inside an embedded browser control, or a placeholder when
 * content is not configured. SetWebUrl turns a menu code, a server base address and an escaped
 * scrip code into a URL. As a side effect it stores the page title in _WebLinkName, which the Load
 * handler and ReloadUrl copy to the title bar. The three-argument constructor builds the URL and
 * navigates once, at creation. The one-argument constructor prepares the form for repeated
 * ReloadUrl calls, which may arrive from other threads and are re-posted to the UI thread through
 * _delDashBoard.
 */
using System;
using System.Web;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using System.ServiceModel;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.CustomControls;
using EltaDor.DAL;
using EltaDor.Utility;
using EltaDor.DataFeed;

using System.Diagnostics;
using System.Runtime.InteropServices;

namespace EltaDor.UI.Forms.Tools
{
    public partial class WebForm : BaseForm
    {
        #region Private Variables
        private string urlLink = string.Empty;
        /// <summary>
        /// Last URL built by SetWebUrl, set by the three-argument constructor and by a ReloadUrl
        /// call that reaches Navigate.
        /// </summary>
        private string formText = string.Empty;

        /// <summary>
        /// Page title chosen by SetWebUrl. An unknown menu code leaves the previous title in place,
        /// and with the default constructor it stays empty, which the Load handler then writes to
        /// the title bar.
        /// </summary>
        private string _WebLinkName = string.Empty;
        /// <summary>
        /// Starts true and nothing here changes it, so OpenUrl navigates the embedded control and
        /// ShowMe shows the form.
        /// </summary>
        private bool shouldOpenInsideFrame = true;
        /// <summary>
        /// Set only by the one-argument constructor; when true, Escape inside the browser no longer
        /// closes the form.
        /// </summary>
        private bool _IsThisOpenFromDashBoard = false;

        //Delegate method to reload the url for the scrip dashboard.
        private DelScripDashBoard _delDashBoard = null;
        #endregion

        #region Public Constructors
        /// <summary>
        /// Creates the window with nothing loaded; because _WebLinkName stays empty, the Load
        /// handler blanks the title bar.
        /// </summary>
        public WebForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares a dashboard-hosted window: no page is loaded here, and _delDashBoard is bound
        /// to ReloadUrl so later reloads from other threads can be marshalled back.
        /// </summary>
        public WebForm(string ScripDashBoard)
        {
            _IsThisOpenFromDashBoard = true;
            InitializeComponent();
            _delDashBoard = new DelScripDashBoard(ReloadUrl);
        }
        /// <summary>
        /// Builds the URL and navigates straight away. InitializeComponent must come first because
        /// Navigate needs webBrowser1 to exist; any exception is swallowed, leaving a blank form.
        /// </summary>
        public WebForm(string formTextClicked, string ApiServerDetail, string Scrip)
        {
            try
            {
                InitializeComponent();
                formText = SetWebUrl(formTextClicked, ApiServerDetail, Scrip);
                InitializeView(formText);
            }
            catch { }
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Reads or stores urlLink only; setting it does not navigate the browser.
        /// </summary>
        public string UrlLink
        {
            get
            {
                return urlLink;
            }
            set
            {
                urlLink = value;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Despite the parameter name, receives the full URL returned by SetWebUrl.
        /// </summary>
        private void InitializeView(string formText)
        {
            // To Open page inside application - uses windows browser control.
            OpenUrl(formText);
        }

        private void OpenUrl(string UrlLink)
        {
            try
            {
                // An empty URL, from an unknown or empty menu code, leaves the browser untouched.
                if (!string.IsNullOrEmpty(UrlLink))
                {
                    if (shouldOpenInsideFrame)
                    {
                        webBrowser1.Navigate(UrlLink);
                    }
                    else
                    {
                        // Hands the URL to the operating system shell, which opens it with the
                        // default external handler.
                        Process.Start(UrlLink);
                    }
                }
            }

            catch
            { }
        }
        #endregion

        /// <summary>
        /// Shows the form modelessly, and only when pages are opened inside the embedded control.
        /// </summary>
        public void ShowMe()
        {
            if (shouldOpenInsideFrame)
            {
                this.Show();
            }
        }

        #region Events
        /// <summary>
        /// Runs after the constructor, so the title reflects whatever SetWebUrl stored; ApplyTheam
        /// from the base form receives this form's name and the collection of open forms.
        /// </summary>
        private void WebLinksForm_Load(object sender, EventArgs e)
        {
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            this.Text = _WebLinkName;
        }

        /// <summary>
        /// Raises the window above others once it is first displayed.
        /// </summary>
        private void WebLinksForm_Shown(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        #endregion

        /// <summary>
        /// Wired to the browser control's key events so Escape is seen while the page has focus;
        /// dashboard-hosted windows ignore it.
        /// </summary>
        private void webBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Escape) && !_IsThisOpenFromDashBoard)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Reloads a dashboard window for a new menu code or scrip. With a known code, a non-empty
        /// server address and an integration setting other than empty or "0", it navigates and
        /// updates the title; otherwise it shows a fixed placeholder or, for an unknown code, does
        /// nothing.
        /// </summary>
        public void ReloadUrl(string formTextClicked, string ApiServerDetail, string Scrip)
        {
            try
            {
                string FormText = "";
                // Computed before the thread check, so a call from another thread builds the URL
                // and title on both the calling thread and the UI thread.
                FormText = SetWebUrl(formTextClicked, ApiServerDetail, Scrip);
                // The browser control may only be touched on the thread that created it. A call
                // from another thread is re-posted through _delDashBoard, which points back at
                // this method, so the second pass runs with InvokeRequired false and reaches
                // the placeholder or Navigate.
                if (webBrowser1.InvokeRequired)
                {
                    webBrowser1.BeginInvoke(_delDashBoard, formTextClicked, ApiServerDetail, Scrip);
                    return;
                }
                // Checked before the empty-URL case, so an unconfigured setting or missing server
                // address shows the placeholder even for an unknown menu code.
                if (string.IsNullOrEmpty(ConfigurationService.GetIsContentUrlIntegrated()) || ConfigurationService.GetIsContentUrlIntegrated().Equals("0") || string.IsNullOrEmpty(ApiServerDetail))
                {
                    this.Text = _WebLinkName;
                    webBrowser1.DocumentText = "Content not Integrated.";
                    return;
                }
                // Unknown or empty menu code: the current page and title bar are left as they
                // were.
                if (string.IsNullOrEmpty(FormText))
                {
                    return;
                }
                // Stored only once integration is enabled and the URL is known to be non-empty.
                this.formText = FormText;
                this.Text = _WebLinkName;
                webBrowser1.Navigate(FormText);
            }
            catch { }


        }

        /// <summary>
        /// Returns an empty string for a null or empty menu code, an unknown code, or any
        /// exception; otherwise the base address followed by the page path. Example: with Scrip
        /// "M&amp;M", MNUNEWS appends "/taw/market/Taw-Company-News.aspx?companycode=M%26M" to
        /// ApiServerDetail and sets the title "Equity Company News". A null ApiServerDetail
        /// concatenates as empty, leaving only the path.
        /// </summary>
        private string SetWebUrl(string formTextClicked, string ApiServerDetail, string Scrip)
        {
            try
            {
                string urlString = string.Empty;
                // The code goes into a query string, so reserved characters such as "&" are escaped.
                Scrip = Uri.EscapeDataString(Scrip ?? string.Empty);

                if (!string.IsNullOrEmpty(formTextClicked))
                {
                    // String switch matching is exact and case-sensitive, so codes must arrive in
                    // upper case exactly as listed.
                    switch (formTextClicked)
                    {
                        case "MNUMARKETSUMMARY":
                            _WebLinkName = "Equity Market Outlook";
                            urlString = ApiServerDetail + "/TAW/market/Taw-Market.aspx";
                            break;
                        case "MNUMARKETOVERVIEW":
                            _WebLinkName = "Equity Market Overview";
                            urlString = ApiServerDetail + "/market/gainers";
                            break;
                        case "MNUMARKETNEWS":
                            _WebLinkName = "Equity Market News/Commentry";
                            urlString = ApiServerDetail + "/news/marketcommentry";
                            break;
                        case "MNUTOPGAINERS":
                            _WebLinkName = "Equity Top Gainers";
                            urlString = ApiServerDetail + "/TAW/Market/Taw-Market-Gainers.aspx";
                            break;
                        case "MNUTOPLOSERS":
                            _WebLinkName = "Equity Top Losers";
                            urlString = ApiServerDetail + "/TAW/Market/Taw-Market-Losers.aspx";
                            break;
                        case "MNUTOPVOLUME":
                            _WebLinkName = "Equity Top Volume";
                            urlString = ApiServerDetail + "/TAW/Market/Taw-Market-Volume.aspx";
                            break;
                        case "MNUMARKETSCREENER":
                            _WebLinkName = "Equity Market Screener";
                            urlString = ApiServerDetail + "/MarketScreener/Stock-Screener.aspx";
                            break;
                        // The stock overview passes the scrip as exchangecode; the company pages
                        // below pass it as companycode. Cases without a query string ignore Scrip.
                        case "MNUOVERVIEW":
                            _WebLinkName = "Equity Stock Over View";
                            urlString = ApiServerDetail + "/TAW/Overlay.aspx?exchangecode=" + Scrip;
                            break;
                        case "MNUNEWS":
                            _WebLinkName = "Equity Company News";
                            urlString = ApiServerDetail + "/taw/market/Taw-Company-News.aspx?companycode=" + Scrip;
                            break;
                        case "MNUCOMPARESTOCK":
                            _WebLinkName = "Equity Compare Stock";
                            urlString = ApiServerDetail + "/taw/market/Taw-Compare-Stock.aspx?companycode=" + Scrip;
                            break;
                        case "MNUFINANCIALDATA":
                            _WebLinkName = "Equity Company Financial Data";
                            urlString = ApiServerDetail + "/taw/market/Taw-Financial-Data.aspx?companycode=" + Scrip;
                            break;
                        case "MNUSTOCKHISTORY":
                            _WebLinkName = "Equity Stock History";
                            urlString = ApiServerDetail + "/taw/market/Taw-History-Price.aspx?companycode=" + Scrip;
                            break;
                        case "MNUCOMPANYRESULT":
                            _WebLinkName = "Equity Company Result";
                            urlString = ApiServerDetail + "/taw/market/Taw-Company-Results.aspx?companycode=" + Scrip;
                            break;
                        case "MNUCHARTDATA":
                            _WebLinkName = "Equity Stock Chart";
                            urlString = ApiServerDetail + "/taw/market/Taw-Technical-Charting.aspx?companycode=" + Scrip;
                            break;
                        case "MNUCOMPANYINFO":
                            _WebLinkName = "Equity Company Info";
                            urlString = ApiServerDetail + "/fundamental/csearch?companycode=" + Scrip;
                            break;

                        #region Commodity

                        // The commodity and currency pages take no scrip, only the base address.
                        case "MNUCOMTOPGAINERS":
                            _WebLinkName = "Commodity Top Gainers";
                            urlString = ApiServerDetail + "/TAW/commodity/Top-gainers.aspx";
                            break;
                        case "MNUCOMTOPLOSERS":
                            _WebLinkName = "Commodity Top Losers";
                            urlString = ApiServerDetail + "/TAW/commodity/Top-Losers.aspx";
                            break;
                        case "MNUCOMTOPVOLUME":
                            _WebLinkName = "Commodity Top Volume";
                            urlString = ApiServerDetail + "/TAW/commodity/Top-Volume.aspx";
                            break;
                        case "MNUCOMHIGHLOWOI":
                            _WebLinkName = "Commodity Highest/Lowest In OI";
                            urlString = ApiServerDetail + "/TAW/commodity/EODOI.aspx";
                            break;
                        case "MNUCOMDECREASEINOI":
                            _WebLinkName = "Commodity Decrease In OI";
                            urlString = ApiServerDetail + "/TAW/commodity/EODDecrease.aspx";
                            break;
                        case "MNUCOMINCREASEINOI":
                            _WebLinkName = "Commodity Increase In OI";
                            urlString = ApiServerDetail + "/TAW/commodity/EODIncrease.aspx";
                            break;
                        case "MNUCOMSPOTGAINERSLOSERS":
                            _WebLinkName = "Commodity Spot Gainers Losers";
                            urlString = ApiServerDetail + "/TAW/commodity/EODSpotTopGainers.aspx";
                            break;
                        case "MNUCOMADVANCEDECLINES":
                            _WebLinkName = "Commodity Advance Declines";
                            urlString = ApiServerDetail + "/TAW/commodity/AdvDec.aspx";
                            break;
                        case "MNUCOMMARKETBREADTH":
                            _WebLinkName = "Commodity Market Breadth";
                            urlString = ApiServerDetail + "/TAW/commodity/MarketBreadth.aspx";
                            break;
                        case "MNUCOMNEWS":
                            _WebLinkName = "Commodity News";
                            urlString = ApiServerDetail + "/TAW/commodity/CommodityNews.aspx";
                            break;
                        case "MNUCOMCLOSINGPRICE":
                            _WebLinkName = "Commodity Closing Price";
                            urlString = ApiServerDetail + "/TAW/commodity/ClosingPrice.aspx ";
                            break;
                        case "MNUCOMCOMMODITYSEARCH":
                            _WebLinkName = "Commodity Commodity Search";
                            urlString = ApiServerDetail + "/TAW/commodity/CompanySearch.aspx";
                            break;
                        case "MNUCOMINDICES":
                            _WebLinkName = "Commodity Indices";
                            urlString = ApiServerDetail + "/Taw/commodity/CommodityIndices.aspx";
                            break;

                        #endregion

                        #region Currency

                        case "MNUDAILYTURNOVER":
                            _WebLinkName = "Currency Daily Turnover";
                            urlString = ApiServerDetail + "/TAW/currency/Daily-TurnOver.aspx";
                            break;
                        case "MNUCONTRACTDETAILS":
                            _WebLinkName = "Currency Contract Details";
                            urlString = ApiServerDetail + "/TAW/currency/Contract-Details.aspx";
                            break;
                        case "MNUHISTORICALPRICES":
                            _WebLinkName = "Currency Historical Prices";
                            urlString = ApiServerDetail + "/TAW/currency/Historical-Prices.aspx";
                            break;
                        case "MNUPRICEWATCH":
                            _WebLinkName = "Currency Price Watch";
                            urlString = ApiServerDetail + "/TAW/currency/price-watch.aspx ";
                            break;

                        #endregion

                        // Unknown code: urlString stays empty and _WebLinkName keeps its previous
                        // value.
                        default:
                            break;
                    }

                    return urlString;
                }
            }
            catch
            {
                // Any exception while building the URL yields an empty string, which callers treat
                // as nothing to load.
                return "";
            }
            // Reached only when the menu code is null or empty.
            return "";
        }


        //Delegate method to reload the url for the scrip dashboard.
        private delegate void DelScripDashBoard(string formTextClicked, string ApiServerDetail, string Scrip);

    }

}
