/*
 * Shows put/call ratios by volume and open interest for one symbol and expiry. On load, BindSymbol
 * fills the symbol box's autocomplete list from FONSEScripMaster and copies in any symbol given to
 * the constructor. BindExpiry then fills the expiry combo for that symbol. SetCategory asks the
 * API server's GetCallPutRatio service for the data, adds a fixed header line in front of it, and
 * passes it to AddData, which builds a DataTable and hands it to the VirtualGridDataView behind
 * the grid. The field _symbol records which symbol the expiries were loaded for, so they are
 * fetched again only when the text changes. Keyboard navigation sets flags in PreviewKeyDown
 * handlers, and btnRefresh_Leave acts on them.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using System.Collections.Generic;
using System.Web;
using System.Web.Script.Serialization;



using System.IO;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Views;
using EltaDor.DAL;
using EltaDor.Utility;
using EltaDor.Framework.Services;
using EltaDor.CustomControls;
using EltaDor.UI.Utility;
using EltaDor.UI.Controllers;
using EltaDor.Utility.Logging;
using DAL = EltaDor.DAL;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework;

namespace EltaDor.UI.Forms.Market
{
   public partial class PutCallRatio : BaseForm
    {
        /// <summary>
        /// Passed as the source to each ErrorLogger.HandleError call here; ReadUrl adds "3" to it
        /// and AddData adds "4".
        /// </summary>
        readonly string strerrormsg = "EltaDor.UI.Forms.Market.PutCallRatio";
        private static Dictionary<string, object> preLoadedSymbol = new Dictionary<string, object>();

        /// <summary>
        /// Only the second constructor sets these. With both empty, Load skips the first fetch and
        /// puts focus in the symbol box instead.
        /// </summary>
        string mktsymbol = string.Empty;
        string mktexpiry = string.Empty;

        /// <summary>
        /// The symbol text the expiry list was last built for; the Leave handlers compare the box
        /// against it.
        /// </summary>
        string _symbol = string.Empty;

        System.Windows.Forms.ContextMenu _contextMenu = new System.Windows.Forms.ContextMenu();

        /// <summary>
        /// Links the grid to the data. AddData fills it, and FormClosed closes it.
        /// </summary>
        private VirtualGridDataView _viewPutCall;

        /// <summary>
        /// Opens the form with nothing selected; the user types a symbol and refreshes.
        /// </summary>
        public PutCallRatio()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because it wraps the grid and context menu
            // created there.
            this._viewPutCall = new VirtualGridDataView((EltaDor.Framework.Interfaces.IVirtualGrid)grdPutCallRatio, this.ctxtMenuPutCall, "DS", "PutCallRatio");
            this.ctxtMenuPutCall.Opening += new CancelEventHandler(this.ctxtMenuPutCall_Opening);
            this._viewPutCall.OnUserMenuItemClicked += new EltaDor.Framework.Views.EltaDorContextMenuItemClickHandler(view_OnUserMenuItemClicked);
            this._viewPutCall.CanShowRowHeader = false;
            this._viewPutCall.ShowGrid = true;
            this._viewPutCall.CanSort = true;
            this.ContextMenuStrip = ctxtMenuPutCall;
            // Replaces the null DataSource that the designer assigns.
            this.grdPutCallRatio.DataSource = _viewPutCall;
        }

        /// <summary>
        /// Opens the form preset to a symbol and expiry. The expiry is applied by setting
        /// cboExpiry.Text, so it takes effect only if it matches one of BindExpiry's upper-case
        /// dd-MMM-yyyy entries.
        /// </summary>
        public PutCallRatio(string symbol, string expirydate)
        {
            InitializeComponent();
            mktsymbol = symbol;
            mktexpiry = expirydate;
            this._viewPutCall = new VirtualGridDataView((EltaDor.Framework.Interfaces.IVirtualGrid)grdPutCallRatio, this.ctxtMenuPutCall, "DS", "PutCallRatio");
            this.ctxtMenuPutCall.Opening += new CancelEventHandler(this.ctxtMenuPutCall_Opening);
            this._viewPutCall.OnUserMenuItemClicked += new EltaDor.Framework.Views.EltaDorContextMenuItemClickHandler(view_OnUserMenuItemClicked);
            this._viewPutCall.CanShowRowHeader = false;
            this._viewPutCall.ShowGrid = true;
            this._viewPutCall.CanSort = true;
            this.ContextMenuStrip = ctxtMenuPutCall;
            this.grdPutCallRatio.DataSource = _viewPutCall;
        }

        #region Events

        /// <summary>
        /// Both branches show the buy and sell items whatever the row count. If the view has not
        /// added items with those keys, the lookup by key returns null, and the resulting exception
        /// is logged.
        /// </summary>
        private void ctxtMenuPutCall_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (grdPutCallRatio.RowCount > 0)
                {
                    this.ctxtMenuPutCall.Items["mnuBuyOrder"].Visible = true;
                    this.ctxtMenuPutCall.Items["mnuSellOrder"].Visible = true;
                }
                else
                {
                    this.ctxtMenuPutCall.Items["mnuBuyOrder"].Visible = true;
                    this.ctxtMenuPutCall.Items["mnuSellOrder"].Visible = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ctxtMenuPutCall_Opening", ex, strerrormsg);
            }
        }

        /// <summary>
        /// The item name is upper-cased before matching, so the case of menu names does not matter.
        /// Items other than these two are ignored.
        /// </summary>
        private void view_OnUserMenuItemClicked(object sender, EltaDor.Framework.Views.EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                switch (((EltaDorMenuItem)sender).Name.ToUpper())
                {
                    case "MNUBUYORDER":
                        MainFormController._mainForm.OpenOrderForm("mnuPlaceBuyOrders");
                        break;
                    case "MNUSELLORDER":
                        MainFormController._mainForm.OpenOrderForm("mnuPlaceSellOrders");
                        break;

                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("view_OnUserMenuItemClicked", ex, strerrormsg);
            }
        }


        /// <summary>
        /// SetCategory catches its own errors, so the time label updates even when the fetch fails.
        /// "hh" is a 12-hour clock with no AM/PM, so 14:05:09 shows as 02:05:09.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                SetCategory();
                lblcallput.Text = "[ Last Refresh Time : " + DateTime.Now.ToString("hh:mm:ss") + " ]";
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnRefresh_Click", ex, strerrormsg);
            }
        }

        /// <summary>
        /// BindSymbol must run first, because it copies mktsymbol into txtSymbol and sets _symbol
        /// to match.
        /// </summary>
        private void PutCallRatio_Load(object sender, EventArgs e)
        {
                BindSymbol();
                _viewPutCall.RefreshGrid();
            
                if (!string.IsNullOrEmpty(mktsymbol))
                {
                    // Straight after BindSymbol, _symbol equals the box text, so this branch is
                    // skipped and the call below loads the expiries.
                    if (!_symbol.Equals(txtSymbol.Text))
                         {
                                BindExpiry();
                         }
                       _symbol = txtSymbol.Text;
                    BindExpiry();
                    // Fetches using the expiry selection BindExpiry has just made.
                    SetCategory();
                    lblcallput.Text = "[ Last Refresh Time : " + DateTime.Now.ToString("hh:mm:ss") + " ]";
                }
                else
                {
                    txtSymbol.Focus();
                }

                // The designer has already subscribed this handler, so each leave runs it twice.
                // The second run finds _symbol equal to the text and does nothing.
                txtSymbol.Leave += new EventHandler(txtSymbol_Leave);

                // Selects the only item the designer adds; the shown query code does not read it.
                cboExchange.SelectedIndex = 0;

                this.applyLayout("PutCallRatio");

                this.formCustomize(this._viewPutCall.Name, false);

                ApplyTheam(this.Name, Application.OpenForms);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The query returns a blank entry first (order1 = 0), then every distinct futures
        /// ShortName in sorted order. For rows ' ', 'A', 'B', the suggestions are blank, A, B. Any
        /// failure is logged and leaves the box without suggestions.
        /// </summary>
        private void BindSymbol()
        {
            try
            {
                DataTable dtGridColumn = new DataTable();
                System.Windows.Forms.AutoCompleteStringCollection MyCollection = new System.Windows.Forms.AutoCompleteStringCollection();

                using (SecuritiesDAL dalSecurities = new SecuritiesDAL())
                {
                    dtGridColumn = dalSecurities.GetIndexDetail("select ShortName from (select ' ' as ShortName ,0 as order1 union select distinct ShortName,1 as order1 from FONSEScripMaster where InstrumentName like 'Fut%') a order by order1, ShortName");
                }

                foreach (DataRow dr in dtGridColumn.Rows)
                {
                    MyCollection.Add(dr["ShortName"].ToString());
                }

                if (MyCollection != null)
                {
                    txtSymbol.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    txtSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtSymbol.AutoCompleteCustomSource = MyCollection;
                }

                // A preset symbol goes into the box, and _symbol records it so a later Leave does
                // not reload the expiries until the text changes.
                if (!string.IsNullOrEmpty(mktsymbol))
                {
                    txtSymbol.Text = mktsymbol;
                }
                _symbol = txtSymbol.Text;

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("BindSymbol", ex, strerrormsg);
            }
        }

        /// <summary>
        /// Builds the expiry list for the symbol in the box. The backslashes and quotes are doubled
        /// because the name is placed inside an SQL string literal; for example O'X becomes O''X.
        /// The dates are sorted by the actual ExpiryDate column, not by their dd/mm/yyyy text, so
        /// the list comes out in date order.
        /// </summary>
        private void BindExpiry()
        {
            try
            {
                List<string> lstExpiry;

                string shortName = txtSymbol.Text.Trim().Replace("\\", "\\\\").Replace("'", "''");

                using (SecurityMasterDAL dalSecurityMaster = new SecurityMasterDAL())
                {
                    lstExpiry = dalSecurityMaster.GetListData("select distinct DATE_FORMAT(ExpiryDate, '%d/%m/%Y') as ExpiryDate from FONSEScripMaster  where ShortName = '" + shortName + "' order by FONSEScripMaster.ExpiryDate ");
                }

                // Cleared first, so expiries from the previous symbol do not remain.
                cboExpiry.Items.Clear();

                if (lstExpiry != null && lstExpiry.Count > 0)
                {
                    // The sentinel entry that SetCategory turns into an empty expiry filter; it is
                    // always placed first.
                    cboExpiry.Items.Add("All Expiry");
                    string strExpiry;
                    foreach (string expiryDate in lstExpiry)
                    {
                        // Skips a literal "All Expiry" in the results, so the sentinel appears
                        // only once.
                        if (!expiryDate.Equals("All Expiry"))
                        {
                            // Dates come back as dd/MM/yyyy, whatever the culture's date order,
                            // and are shown as dd-MMM-yyyy. Duplicates left after reformatting are
                            // dropped.
                            strExpiry = DateTime.ParseExact(expiryDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture).ToString("dd-MMM-yyyy").ToUpper();
                            if (!cboExpiry.Items.Contains(strExpiry))
                            {
                                cboExpiry.Items.Add(strExpiry);
                            }
                        }
                    }

                }

                // No expiries means the symbol was not found. The box is then cleared, and the
                // Leave handler sets _symbol to "".
                if (cboExpiry.Items.Count > 0)
                {
                    // The preset expiry is used only while the box still holds the preset symbol,
                    // compared without regard to case. Otherwise index 0 ("All Expiry") is chosen.
                    if (!string.IsNullOrEmpty(mktexpiry) && !string.IsNullOrEmpty(mktsymbol) && txtSymbol.Text.ToUpper().Equals(mktsymbol.ToUpper()))
                    {
                        cboExpiry.Text = mktexpiry;
                    }
                    else
                    {
                        cboExpiry.SelectedIndex = 0;
                    }
                }
                else
                {
                    txtSymbol.Text = "";
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("BindExpiry", ex, strerrormsg);
            }
        }


        /// <summary>
        /// Fetches and shows the ratios for the current symbol and expiry. Choosing "All Expiry"
        /// sends an empty EXPIRYDATE; any other choice sends the combo text as BindExpiry formatted
        /// it. The symbol is URL-encoded and the expiry is not, so a request can look like
        /// SYMBOL=ABC&amp;EXPIRYDATE=. Any failure, including the network call, is swallowed by the
        /// outer catch, and the grid keeps its old contents.
        /// </summary>
        private void SetCategory()
        {
            try
            {
                string expiry = string.Empty;
                if (!cboExpiry.Text.ToUpper().Trim().Equals("ALL EXPIRY"))
                {
                    expiry = cboExpiry.Text.Trim();
                }

                string valueToPost = "SYMBOL=" + HttpUtility.UrlEncode(txtSymbol.Text.Trim()) + "&EXPIRYDATE=" + expiry;

                JavaScriptSerializer ser = new JavaScriptSerializer();

                string url = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetCallPutRatio?" + valueToPost;

                var webRequestProcessor = new WebRequestProcessor(url);
                string _response = webRequestProcessor.GetResponse();

                // The cast yields null when the reply is not a JSON object; the grid is then left
                // unchanged.
                Dictionary<string, object> o = ser.DeserializeObject(_response) as Dictionary<string, object>;

                if (o != null)
                {
                    try
                    {
                        // A missing "data" or "ErrorCode" key throws KeyNotFoundException, which
                        // the inner catch logs.
                        if (o["data"] != null)
                        {
                            if (Convert.ToInt32(o["ErrorCode"].ToString()).Equals(0))
                            {
                                // The header line and '#' are added in front so that AddData finds
                                // the column names as the first record. Only ErrorCode 0 updates
                                // the grid.
                                AddData("Symbol,ExpiryDate,VOLPut,VOLCall,VOLTotal,VOLRatio,OIPut,OICall,OITotal,OIRatio#" + o["data"].ToString());
                            }
                        }
                    }
                    catch (Exception ex1)
                    {
                        ErrorLogger.Errorlog("SetMarketStatusLoginTime " + ex1 + ex1.StackTrace);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns at once for a null or empty array, and downloads only the first URL. It sends
        /// the default proxy with the logged-on user's credentials, then passes the text to
        /// AddData. Any failure throws the result away without touching the grid.
        /// </summary>
        private void GetMessages(string[] readUrl)
        {
            string msg = String.Empty;
            if (null == readUrl || readUrl.Length == 0)
                return;

            try
            {
                IWebProxy defaultWebProxy = WebRequest.DefaultWebProxy;
                defaultWebProxy.Credentials = CredentialCache.DefaultCredentials;

                WebClient myWebClient = new WebClient();
                myWebClient.Proxy = defaultWebProxy;
                msg = myWebClient.DownloadString(readUrl[0]);
                AddData(msg);

            }
            catch 
            {
                msg = String.Empty;
            }
        }

        /// <summary>
        /// Has the shape of a wait-or-timeout callback. When it is called with timedOut true, it
        /// aborts the WebRequest passed as state.
        /// </summary>
        private void ScanTimeoutCallback(Object state, bool timedOut)
        {
            if (timedOut)
            {
                WebRequest request = (WebRequest)state;
                if (request != null)
                {
                    request.Abort();
                }
            }
        }

        /// <summary>
        /// Lets ReadUrl marshal AddData onto the UI thread through BeginInvoke.
        /// </summary>
        private delegate void AddDatatoGrid(string UrlData);

        /// <summary>
        /// An async response callback. If the reply came from a host other than the one requested,
        /// it shows a message and returns without touching the grid. On any other error msg becomes
        /// empty, and AddData then fills the grid with an empty table.
        /// </summary>
        private void ReadUrl(IAsyncResult result)
        {
            string msg;
            try
            {
                HttpWebRequest request = (HttpWebRequest)result.AsyncState;
                using (HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(result))
                {

                    if (request.RequestUri.Host != response.ResponseUri.Host)
                    {
                        CommonUtility.ShowMessage("Couldn't able to read from Url, Check Network connection");
                        return;
                    }

                    using (Stream responseStream = response.GetResponseStream())
                    {
                        StreamReader sr = new StreamReader(responseStream);
                        msg = sr.ReadToEnd();
                        sr.Close();
                    }
                }
            }
            catch (WebException)
            {
                msg = String.Empty;
            }
            catch (Exception ex)
            {
                msg = String.Empty;
                ErrorLogger.HandleError("GetIndianMarketsURL", ex, strerrormsg + "3");
            }

            //delegate the population of the grid to main thread
            if (this.InvokeRequired)
            {
                // The callback runs off the UI thread, and grid updates must run on the thread
                // that created the form.
                this.BeginInvoke(new AddDatatoGrid(AddData), new object[] { msg }); // Thread-safe GUI update.
                return;
            }
            else
            {
                AddData(msg);
            }
        }

        /// <summary>
        /// Parses text made of records separated by '#', with the first record holding
        /// comma-separated headers. Line breaks are turned into spaces first, so in practice only
        /// '#' splits records. Example: "Symbol,ExpiryDate,VOLPut,...#ABC,ALL,10,...#" gives
        /// records[0] as the headers, records[1] as a row, and records[2] as "".
        /// </summary>
        private void AddData(string UrlData)
        {
            try
            {
                DataTable dtPutCallRatio = new DataTable("PutCallRatio");

                if (!string.IsNullOrEmpty(UrlData) && UrlData.Contains("#"))
                {
                    UrlData = UrlData.Replace("\r\n", " ").Replace('\n', ' ');

                    string[] records = UrlData.Split(new char[] { '\n', '#' });

                    string[] fields;

                    string[] strHeaders = records[0].Split(new char[] { ',' });
                    int nHeaderLength = strHeaders.Length;

                    // In both branches, Symbol and ExpiryDate become string columns and every
                    // other header becomes a double column.
                    if (!records.Equals(string.Empty) && records.Length > 0)
                    {
                        if (records.Length > 3)
                        {
                            for (int nIndex = 0; nIndex < nHeaderLength; nIndex++)
                            {
                                if (strHeaders[nIndex].Equals("Symbol") || strHeaders[nIndex].Equals("ExpiryDate"))
                                {
                                    dtPutCallRatio.Columns.Add(strHeaders[nIndex], typeof(string));
                                }
                                else
                                {
                                    dtPutCallRatio.Columns.Add(strHeaders[nIndex], typeof(double));
                                }
                            }

                        }
                        else
                        {
                            for (int nIndex = 0; nIndex < nHeaderLength; nIndex++)
                            {
                                if (strHeaders[nIndex].Equals("Symbol") || strHeaders[nIndex].Equals("ExpiryDate"))
                                {
                                    dtPutCallRatio.Columns.Add(strHeaders[nIndex], typeof(string));
                                }
                                else
                                {
                                    dtPutCallRatio.Columns.Add(strHeaders[nIndex], typeof(double));
                                }
                            }
                        }

                        if (!records.Equals(string.Empty) && records.Length > 0)
                        {
                            string strcolumnname = string.Empty;

                            // The last element is never read, so a record counts only when a '#'
                            // follows it.
                            for (int nIndex = 1; nIndex < records.Length - 1; nIndex++)
                            {
                                fields = records[nIndex].Split(new char[] { ',' });

                                // Records whose field count differs from the header count are
                                // skipped; for example, a blank record has 1 field against 10
                                // headers.
                                if (fields.Length == nHeaderLength)
                                {
                                    DataRow newRow = dtPutCallRatio.NewRow();

                                    for (int i = 0; i < fields.Length; i++)
                                    {
                                        strcolumnname = dtPutCallRatio.Columns[i].ToString();
                                        if (strcolumnname.Equals("Symbol") || strcolumnname.Equals("ExpiryDate"))
                                        {
                                            newRow[i] = fields[i];
                                        }
                                        else
                                        {
                                            newRow[i] = Convert.ToDouble(fields[i]);
                                        }
                                    }

                                    dtPutCallRatio.Rows.Add(newRow);
                                }
                            }
                        }
                    }
                }


                // Both column lists are cleared so the view rebuilds its columns from the new
                // table's headers.
                _viewPutCall.AvailableColumns.Clear();
                _viewPutCall.SelectedColumns.Clear();
                _viewPutCall.AddCompleted(dtPutCallRatio);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("AddData() PutCallRatio", ex, strerrormsg + "4");
            }
        }

        /// <summary>
        /// Splits the text on '^'. Each URL containing "&amp;Date=" is cut from that point, and
        /// everything after it is dropped, including any later parameters. Today's date is then
        /// added as ddMMyyyy. For example, "x?a=1&amp;Date=01012000&amp;b=2" becomes
        /// "x?a=1&amp;Date=" plus today's date.
        /// </summary>
        private string[] FormatURL(string ReadURl)
        {
            string[] urlList = null;
            if (!String.IsNullOrEmpty(ReadURl))
            {
                urlList = ReadURl.Split(new char[] { '^' });
                for (int i = 0; i < urlList.Length; i++)
                {
                    if (urlList[i].Contains("&Date="))
                    {
                        int lastindex = urlList[i].IndexOf("&Date=");
                        urlList[i] = urlList[i].Remove(lastindex);
                        if (!urlList[i].Contains("&Date="))
                            urlList[i] = urlList[i].Insert(lastindex, "&Date=" + System.DateTime.Today.ToString("ddMMyyyy"));
                    }
                }
            }
            return urlList;
        }

        /// <summary>
        /// Builds a GET request using HTTP/1.1 and a 10-second timeout, with the caller's
        /// keep-alive setting and the application's proxy and proxy credentials.
        /// </summary>
        private HttpWebRequest GetWebRequest(Uri uriToConnect, bool keepAlive)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uriToConnect);
            req.Method = "GET";
            req.KeepAlive = keepAlive;
            req.ProtocolVersion = HttpVersion.Version11;
            req.Timeout = 10000;
            req.Accept = "*/*";
            req.Headers.Add("Accept-Language", "us-en");
            req.UserAgent = "Mozilla/4.0 (compatible; MSIE 5.5; Windows NT 4.0)";

            req.Proxy = EltaDorApplication.ProxyCredientials.GetProxy();
            req.Proxy.Credentials = EltaDorApplication.ProxyCredientials.GetProxyUserCredentials();

            return req;
        }

        /// <summary>
        /// Codes 97 to 122 are ASCII 'a' to 'z'. Only these Latin lowercase letters are
        /// upper-cased; all other keys pass through unchanged.
        /// </summary>
        private void cboSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= 97 && e.KeyChar <= 122)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
            }
        }

        #endregion

        /// <summary>
        /// Enter moves focus to the expiry combo instead of being handled by the box. Leaving the
        /// box runs txtSymbol_Leave, so the expiry list is rebuilt before the user picks from it.
        /// </summary>
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Return))
            {
                e.Handled = true;
                cboExpiry.Focus();
            }
        }

        /// <summary>
        /// Set in btnRefresh_PreviewKeyDown and acted on, then all reset, in btnRefresh_Leave. At
        /// most one is set per key press.
        /// </summary>
        private bool setfocusonExpiry = false;
        private bool setfocusonGrid = false;
        private bool setfocusonSymbol = false;

        /// <summary>
        /// Equals(Keys.Shift) is true only when Shift is the sole modifier held. Tab goes to the
        /// grid when it has rows and wraps to the symbol box when it has none.
        /// </summary>
        private void btnRefresh_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (ModifierKeys.Equals(Keys.Shift) && e.KeyCode.Equals(Keys.Tab))
                {
                    setfocusonExpiry = true;
                }
                else if (!ModifierKeys.Equals(Keys.Shift) && e.KeyCode.Equals(Keys.Tab) && grdPutCallRatio.RowCount > 0)
                {
                    setfocusonGrid = true;
                }
                else if (!ModifierKeys.Equals(Keys.Shift) && e.KeyCode.Equals(Keys.Tab) && grdPutCallRatio.RowCount == 0)
                {
                    setfocusonSymbol = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shift+Tab goes back to Refresh. Tab wraps round to the symbol box with its text selected
        /// from the current caret position.
        /// </summary>
        private void grdPutCallRatio_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (ModifierKeys.Equals(Keys.Shift) && e.KeyCode.Equals(Keys.Tab))
            {
                btnRefresh.Focus();
            }
            else if (e.KeyCode.Equals(Keys.Tab))
            {
                this.ActiveControl = txtSymbol;
                txtSymbol.SelectionLength = txtSymbol.Text.Length;
                txtSymbol.Focus();
            }
        }

        /// <summary>
        /// Enter fetches in the same way as the Refresh button; Shift+Tab returns to the symbol
        /// box.
        /// </summary>
        private void cboExpiry_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    SetCategory();
                    lblcallput.Text = "[ Last Refresh Time : " + DateTime.Now.ToString("hh:mm:ss") + " ]";
                }
                else if (ModifierKeys.Equals(Keys.Shift) && e.KeyCode.Equals(Keys.Tab))
                {
                    this.txtSymbol.Focus();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("cboExpiry_PreviewKeyDown", ex, strerrormsg);
            }
        }


        /// <summary>
        /// Expiries are reloaded only when the text has changed since the last bind. _symbol is
        /// updated afterwards, even when BindExpiry has cleared the box.
        /// </summary>
        private void txtSymbol_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!_symbol.Equals(txtSymbol.Text))
                {
                    BindExpiry();
                }
                _symbol = txtSymbol.Text;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("cboSymbol_SelectedIndexChanged", ex, strerrormsg);
            }
        }

        /// <summary>
        /// Runs the same check-and-reload as txtSymbol_Leave, for calls made without event
        /// arguments.
        /// </summary>
        private void txtSymbolLeave()
        {
            try
                {
                if (!_symbol.Equals(txtSymbol.Text))
                {
                    BindExpiry();
                }
                _symbol = txtSymbol.Text;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("cboSymbol_SelectedIndexChanged", ex, strerrormsg);
            }
        }

        /// <summary>
        /// Removes one of the two Leave subscriptions and closes the grid's view.
        /// </summary>
        private void PutCallRatio_FormClosed(object sender, FormClosedEventArgs e)
        {
            txtSymbol.Leave -= new EventHandler(txtSymbol_Leave);
            _viewPutCall.CloseView();
        }

        /// <summary>
        /// Escape in the symbol box closes the whole form.
        /// </summary>
        private void txtSymbol_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Escape))
            {
                this.Close();
            }
        }

        private void txtSymbol_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Moves focus as chosen by the last Tab press on Refresh. All three flags are then
        /// cleared, so leaving Refresh later by mouse does not redirect focus.
        /// </summary>
        private void btnRefresh_Leave(object sender, EventArgs e)
        {
            try
            {
                if (setfocusonExpiry)
                {
                    cboExpiry.Focus();
                }
                else if (setfocusonGrid)
                {
                    grdPutCallRatio.SelectRow(1);
                }
                else if (setfocusonSymbol)
                {
                    txtSymbol.Focus();
                    txtSymbol.SelectionLength = txtSymbol.Text.Length;
                    txtSymbol.SelectAll();
                }

                setfocusonExpiry = false;
                setfocusonGrid = false;
                setfocusonSymbol = false;
            }
            catch
            {
            }
        }
        
   }
}
