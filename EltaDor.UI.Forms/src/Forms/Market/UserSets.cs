/*
 * Shows a dialog listing user set names fetched from the feed API for the chosen exchange and
 * category, and on OK loads the chosen set's tickers into the form that opened it. Load binds both
 * combo boxes, requests the names, and only then sets IsPageload, so the combo change handlers
 * only request names again once loading has ended. OK posts a request for the set's tickers.
 * FindTickersScrip applies the scrip limit, resolves the tickers against the scrip master tables
 * when the provider is MySQL, and passes the resulting rows to the calling MarketWatchForm or
 * HeatMap through AddScrips. BuildURLForUserSetsandTickerDownloads and ReadDataURL separately fill
 * a URL template and return the downloaded text through UrlData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using EltaDor.Framework;
using EltaDor.Utility;
using EltaDor.UI.Forms.Base;
using EltaDor.DataFeed;
using EltaDor.Framework.Services;
using EltaDor.Utility.Logging;
using EltaDor.UI.Utility;
using EltaDor.TradeAPI.Manager;

namespace EltaDor.UI.Forms.Market
{
	/// <summary>
	/// This form lists the User Set Names in the listbox.
	/// The tickers of the selected user set are added to the calling Market watch or Heat Map.
	/// </summary>
	public class UserSets : BaseForm
	{
        /// <summary>
        /// Holds the last text returned by ReadDataURL, exposed read-only through UrlData; it is
        /// set to empty when that call fails.
        /// </summary>
        private string _urlData;
		public string UrlData
		{
			get
			{
				return _urlData;
			}
		}
        
      
		/// <summary>
		/// Exchange and category last read from the combo boxes by Load, both change handlers and
		/// OK; GetUserSetHeatMap overwrites them with fixed values, and FindTickersScrip uses
		/// SelectedE to choose the scrip master table.
		/// </summary>
		private string SelectedE = string.Empty;
		/// <summary>
		/// Set in OK to lbTicker.SelectedValue, which BindUsers maps to the UserSetName column, so
		/// it holds the chosen set's name.
		/// </summary>
		public string SelectedTicker = string.Empty;
		
        private string Exchange = string.Empty;
        private string SelectedInd = string.Empty;
        
        
        /// <summary>
        /// Stays false until Load ends, whether it succeeds or fails; both combo change handlers
        /// skip the name request while it is false.
        /// </summary>
        private bool IsPageload = false;
        /// <summary>
        /// Result of the scrip master lookup; OK resets it to null so an earlier table is not
        /// handed to the caller again when the lookup branch does not run.
        /// </summary>
        private DataTable dtAnyScrip;


        /// <summary>
        /// Replaced on every ReadDataURL call.
        /// </summary>
        public DataURL _dataURL;
        /// <summary>
        /// The form that opened the dialog; its runtime type (MarketWatchForm or HeatMap) decides
        /// the limit message and which AddScrips receives results, and any other form type receives
        /// nothing.
        /// </summary>
        private Form _callingForm;
        #region Constructor
		/// <summary>
		/// Stores the caller before the controls are created, so every later handler can reach it.
		/// </summary>
		public UserSets(System.Windows.Forms.Form formname)
		{
			_callingForm = formname;
			InitializeComponent();
        }
        #endregion

        #region Form Events

        #region UI Events

        private System.ComponentModel.IContainer components;
        private Label lblSelectTicker;
        private Label lblExchange;
        private ComboBox cboExchange;
        private ListBox lbTicker;
        private Label lblSearchBy;
        private ComboBox cboIndices;
        private Button btnOK;
        private Button btnCancel;
        private Button btnPrevious;
        private Button btnNext;
        private Button btnFind;
        private TextBox txtFind;
        /// <summary>
        /// Form Load event
        /// </summary>
        private void UserSets_Load(object sender, EventArgs e)
		{
            try
            {
                // Binding runs while IsPageload is still false, so change events raised by setting
                // the data sources do not send name requests.
                BindComboBox();
                SelectedE = Convert.ToString(cboExchange.SelectedItem);
                SelectedInd = Convert.ToString(cboIndices.SelectedItem);
                // Placeholder text; SelectAll below selects it so the first keystroke replaces it.
                txtFind.Text = "Please Enter the text to be searched";

                if ((SelectedE != null) && (SelectedInd != null))
                {
					// Asks for up to 10000 set names for the selected category and exchange,
					// identified by the dealer's client code, session number and trading source.
					string data = "Category=" + SelectedInd + "&MaxRows=" + 10000 + "&Exchange=" + SelectedE + "&userID=" + EltaDorApplication.DealerInfo.ClientCode + "&SessionNo=" + EltaDorApplication.DealerInfo.SessionNo + "&Source="+ConfigurationService.getTradingSource();
                    JavaScriptSerializer ser = new JavaScriptSerializer();
                    
                    string strUrl=ConfigurationService.GetAPIServerDetail()+"/FeedAPI/Services.getUsersetNames?" + data;
                    WebRequestProcessor _http = new WebRequestProcessor(strUrl);
                    string res=_http.GetResponse();

                    // Expects a JSON object whose "data" member is itself a JSON string holding
                    // the table. A response without "data" throws KeyNotFoundException, which the
                    // catch absorbs, so the list keeps its old contents.
                    Dictionary<string, string> results = ser.Deserialize<Dictionary<string, string>>(res);
                    string status = string.Empty;
                    if (results != null)
                    {                        
                        // The inner JSON becomes a table whose UserSetName column BindUsers shows.
                        DataTable dtusersets = JsonConvert.DeserializeObject<DataTable>(results["data"].ToString());
                        BindUsers(dtusersets);
                    }
                }
                txtFind.SelectAll();
                // Set only after the initial fetch, so the combo handlers start requesting from
                // here on.
                IsPageload = true;
				ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            }
            catch
            {
                IsPageload = true;
                // The theme is applied on the failure path as well; a second failure here is
                // ignored and the form stays open.
                try
                {
                    ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Display and value members are both UserSetName, so the display text and SelectedValue
        /// are the same name; a new DataSource replaces the whole list.
        /// </summary>
        private void BindUsers(DataTable dt)
        {
            lbTicker.DisplayMember = "UserSetName";
            lbTicker.ValueMember = "UserSetName";
            lbTicker.DataSource = dt;
            lbTicker.Focus();
        }

       private void BindComboBox()
        {
            bindIt(cboExchange, cboIndices);
        }

        /// <summary>
        /// The first combo gets the "Exchange" list and the second the "INDICES" list from
        /// ListService.
        /// </summary>
        private void bindIt(ComboBox b, ComboBox c)
        {
          
            b.DataSource = ListService.GetListValue("Exchange");
            c.DataSource = ListService.GetListValue("INDICES");
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // The raw text must be non-empty, but matching uses the trimmed text as a
                // case-insensitive prefix, and the first match from the top wins; text of only
                // spaces trims to empty, which every name starts with, so it selects item 0.
                if (txtFind.Text != "")
                {
                    string ticker = string.Empty;
                    bool b = false;
                    for (int i = 0; i < lbTicker.Items.Count; i++)
                    {
                        ticker = lbTicker.GetItemText(lbTicker.Items[i]);
                        if ((ticker.StartsWith(txtFind.Text.Trim(), StringComparison.InvariantCultureIgnoreCase)) == true)
                        {
                            lbTicker.SelectedIndex = i;
                            b = true;
                            break;
                        }
                        else
                        {
                            b = false;
                        }
                    }
                    // No prefix matched any item: the box is cleared so the user can type again.
                    if (b == false)
                    {
                        MessageBox.Show("Please enter the valid Name.", "EltaDor");
                        txtFind.Text = string.Empty;
                        txtFind.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("Please Enter the text to be searched.", "EltaDor");
                    txtFind.Focus();
                }
            }
            catch
            {
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                int val = lbTicker.SelectedIndex;
                // Wraps around: with 5 items, index 4 goes to 0; with nothing selected (-1) it
                // goes to 0 as well.
                if (Convert.ToInt32(lbTicker.Items.Count - 1) != val)
                {
                    lbTicker.SelectedIndex = val = val + 1;
                }
                else
                {
                    lbTicker.SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                int val = lbTicker.SelectedIndex;
                // Wraps the other way: with 5 items, index 0 goes to 4.
                if (val != 0)
                {
                    lbTicker.SelectedIndex = val = val - 1;
                }
                else
                {

                    lbTicker.SelectedIndex = Convert.ToInt32(lbTicker.Items.Count - 1);
                }
            }
            catch
            {
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            
            try
            {
                // The button shows progress and both buttons are disabled, then the dialog is
                // closed and pending messages are processed before the request below.
                btnOK.Text = "Loading..";
                btnOK.Enabled = false;
                btnCancel.Enabled = false;
                Close();
                Application.DoEvents();

                // Raised while the set loads and lowered in finally, so it is reset even when the
                // request or lookup throws.
                EltaDorApplication.DealerInfo.RefreshFullGrid = true;
                dtAnyScrip = null;
                
                
                // The selections are read again here, after Close, because FindTickersScrip
                // depends on SelectedE.
                SelectedE = Convert.ToString(cboExchange.SelectedItem);
                SelectedInd = Convert.ToString(cboIndices.SelectedItem);
                
                SelectedTicker = Convert.ToString(lbTicker.SelectedValue);

                #region New Market watch
                Dictionary<string, string> reqParams = new Dictionary<string, string>();
                reqParams.Add("Exchange", SelectedE);
                reqParams.Add("Category", cboIndices.Text);
                reqParams.Add("UsersetName",SelectedTicker);
                // Up to 500 rows with no column filter and an uncompressed reply; the dictionary
                // is serialised to JSON and posted to ProcessRequest.
                reqParams.Add("NumRow","500");
                reqParams.Add("Columns", string.Empty);
                reqParams.Add("compressed", "false");

                JavaScriptSerializer ser = new JavaScriptSerializer();
                string data = ser.Serialize(reqParams);
                string strUrl = "/FeedAPI/Services.ProcessRequest";
                WebRequestProcessor _http = new WebRequestProcessor(strUrl, "POST", data, "LoadMWatchFromUserset", "Mwatch");
                Dictionary<string, object> results = _http.FetchedData;
                string status = string.Empty;
                if (results != null)
                {
                    // Indexing a missing "data" key throws; the catch logs it and the caller gets
                    // nothing.
                    if (results["data"] != null)
                    {
                        DataTable dt = JsonConvert.DeserializeObject<DataTable>(results["data"].ToString());
                        FindTickersScrip(dt);
                    }
                }
                #endregion
                
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("UserSets-btnOK_Click", ex, "1");
            }
            finally
            {
                EltaDorApplication.DealerInfo.RefreshFullGrid = false;
            }
        }

        /// <summary>
        /// Loads tickers for the caller with fixed NSE and Indices values; the dealer's client code
        /// is sent as the set name, with 20 rows and only the Shortname column. It does not reset
        /// dtAnyScrip, and every error is swallowed without logging.
        /// </summary>
        public void GetUserSetHeatMap() //this will be used for adding users tickers into heatmap
        {
            try
            {
                SelectedE = "NSE";
                SelectedInd = "Indices";
                SelectedTicker = "NIFTY 50";
                string strcolumns = "Shortname";
                #region New Market watch
                Dictionary<string, string> reqParams = new Dictionary<string, string>();
                reqParams.Add("Exchange", SelectedE);
                reqParams.Add("Category", SelectedInd);
                reqParams.Add("UsersetName",EltaDorApplication.DealerInfo.ClientCode);
                reqParams.Add("Source", EltaDorApplication.DealerInfo.Source);
                reqParams.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                reqParams.Add("NumRow", "20");
                reqParams.Add("Columns", strcolumns);
                reqParams.Add("compressed", "false");

                JavaScriptSerializer ser = new JavaScriptSerializer();
                string data = ser.Serialize(reqParams);
                string strUrl = "/FeedAPI/Services.ProcessRequest";
                WebRequestProcessor _http = new WebRequestProcessor(strUrl, "POST", data, "LoadMWatchFromUserset", "Mwatch");
                Dictionary<string, object> results = _http.FetchedData;
                string status = string.Empty;
                if (results != null)
                {
                    // Unlike OK, there is no null check on "data" before it is deserialised.
                    DataTable dt = JsonConvert.DeserializeObject<DataTable>(results["data"].ToString());
                    FindTickersScrip(dt);
                }
                #endregion
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds each row's Token, ShortName and CompanyName through AddScrip, and only when the
        /// caller is a MarketWatchForm; an exception ends the loop, and rows already added stay
        /// added.
        /// </summary>
        private void AddScipinMarketWatch(DataTable dtScrip, string sourceName, string scripCode)
        {
            try
            {
                for (int i = 0; i < dtScrip.Rows.Count; i++)
                {
                    {
                        if (this._callingForm is MarketWatchForm)
                        {
                            ((MarketWatchForm)(this._callingForm)).AddScrip(sourceName, scripCode, Convert.ToString(dtScrip.Rows[i]["Token"]), Convert.ToString(dtScrip.Rows[i]["ShortName"]), Convert.ToString(dtScrip.Rows[i]["CompanyName"]));
                        }
                        
                    }
                }
            }
            catch
            {
            }
        }

        private void FindTickersScrip(DataTable dt)
        {
            try
            {
                int noOfScrip = 0;
                // Only a MarketWatchForm reports a count. For a HeatMap caller the count stays 0,
                // so the limit check there stops only when ScripLimit is 0 or negative but not -1.
                if (this._callingForm is MarketWatchForm)
                {
                    noOfScrip = ((MarketWatchForm)(this._callingForm)).NoOfScripAdded();
                }

                // A value of -1 turns the limit off. The check compares what is already added, not
                // what this set would add: with limit 50, 50 added stops here, while 49 added lets
                // a 30-ticker set through.
                if (ConfigurationService.ScripLimit != -1)
                {
                    if (noOfScrip >= ConfigurationService.ScripLimit)
                    {
                        {
                            if (this._callingForm is HeatMap)
                            {
                                CommonUtility.ShowMessage("Specified limit of number of scrips per Heat Map(" + Convert.ToString(ConfigurationService.ScripLimit) + ") is already over for this Heat Map.", "EltaDor");
                            }
                            else if(this._callingForm is MarketWatchForm)
                            {
                                CommonUtility.ShowMessage("Specified limit of number of scrips per Market Watch(" + Convert.ToString(ConfigurationService.ScripLimit) + ") is already over for this Market Watch.", "EltaDor");
                            }                            
                           
                        }
                        return;
                    }
                }

                // Tickers are joined with commas, so rows "A" and "B" give "A,B", the list form
                // FIND_IN_SET expects.
                string strScrip = "";
                string exchange=SelectedE;
                
                // Tickers are only resolved for a MySQL provider; otherwise dtAnyScrip stays null
                // after OK and nothing is added.
                if (ConfigurationService.IsDataBaseProviderMySql)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (string.IsNullOrEmpty(strScrip))
                            strScrip = dr["ticker"].ToString();
                        else
                            strScrip = strScrip + "," + dr["ticker"].ToString();
                    }
                    // Doubles backslashes and single quotes so the list can be placed inside the
                    // single-quoted MySQL literal below.
                    string safeScrip = strScrip.Replace("\\", "\\\\").Replace("'", "''");
                    using (DAL.SecurityMasterDAL _objDALScrip = new  DAL.SecurityMasterDAL())
                    {
                        // NSE rows match on trimmed ShortName joined with the series, so ShortName
                        // "ABC " with series "EQ" must appear as "ABCEQ"; BSE rows match on
                        // trimmed ShortName alone, and other exchanges leave dtAnyScrip unchanged.
                        if (exchange == "NSE")
							dtAnyScrip = _objDALScrip.GetTableFromDB("Select 'NSE' As ExchangeCode, 'EQUITIES' As InstrumentType, ''As InstrumentName,Token,RTrim(ShortName) as symbol,Concat(RTrim(ShortName),LTrim(Series))As ExpiryText, 'FALSE' as isBlankRow From NSEScripMaster Where  IFNull(ShortName,'') != '' And  FIND_IN_SET(Concat(RTrim(ShortName), LTrim(Series)), '" + safeScrip + "') ;");
                        else if (exchange == "BSE")
							dtAnyScrip = _objDALScrip.GetTableFromDB("Select 'BSE' As ExchangeCode, 'EQUITIES' As InstrumentType, ''As InstrumentName,Token,RTrim(ShortName) as symbol,Concat(RTrim(ShortName),LTrim(Series))As ExpiryText, 'FALSE' as isBlankRow From BSEScripMaster Where  IFNull(ShortName,'') != '' And  FIND_IN_SET(RTrim(ShortName), '" + safeScrip + "') ;");
                    }
                   
                }

                // The rows carry ExchangeCode, InstrumentType, InstrumentName, Token, symbol,
                // ExpiryText and isBlankRow, and the caller's AddScrips receives them as one
                // table.
                if (dtAnyScrip != null && dtAnyScrip.Rows.Count > 0)
                {
                    
                    if (this._callingForm is HeatMap)
                    {
                        ((HeatMap)(this._callingForm)).AddScrips(dtAnyScrip);
                    }
                    else if (this._callingForm is MarketWatchForm)
                    {
                        ((MarketWatchForm)(this._callingForm)).AddScrips(dtAnyScrip);
                    }
                }
                // Processes pending messages so the caller can repaint after the rows are added.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("UserSets-FindTickersScrip", ex, "2");
            }
        }


        /// <summary>
        /// Sends the same name request as Load, once loading has ended; any failure is swallowed
        /// and the list keeps its old contents.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SelectedE = Convert.ToString(cboExchange.SelectedItem);
                SelectedInd = Convert.ToString(cboIndices.SelectedItem);
                if (IsPageload)
                {
					string data = "Category=" + SelectedInd + "&MaxRows=" + 10000 + "&Exchange=" + SelectedE + "&userID=" + EltaDorApplication.DealerInfo.ClientCode + "&SessionNo=" + EltaDorApplication.DealerInfo.SessionNo + "&Source="+ConfigurationService.getTradingSource();
                    JavaScriptSerializer ser = new JavaScriptSerializer();
                    string strUrl=ConfigurationService.GetAPIServerDetail()+"/FeedAPI/Services.getUsersetNames?" + data;
                    WebRequestProcessor _http = new WebRequestProcessor(strUrl);
                    string res=_http.GetResponse();

                    Dictionary<string, string> results = ser.Deserialize<Dictionary<string, string>>(res);
                    string status = string.Empty;
                    if (results != null)
                    {                        
                        DataTable dtusersets = JsonConvert.DeserializeObject<DataTable>(results["data"].ToString());
                        BindUsers(dtusersets);
                    }
                }
            }
            catch
            {
            } 
        }

        /// <summary>
        /// Same as the exchange handler: both selections are read again and the name list is
        /// rebuilt.
        /// </summary>
        private void cboIndices_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SelectedE = Convert.ToString(cboExchange.SelectedItem);
                SelectedInd = Convert.ToString(cboIndices.SelectedItem);
                if (IsPageload)
                {
					string data = "Category=" + SelectedInd + "&MaxRows=" + 10000 + "&Exchange=" + SelectedE + "&userID=" + EltaDorApplication.DealerInfo.ClientCode + "&SessionNo=" + EltaDorApplication.DealerInfo.SessionNo + "&Source=" + ConfigurationService.getTradingSource();
                    JavaScriptSerializer ser = new JavaScriptSerializer();
                    
                    string strUrl=ConfigurationService.GetAPIServerDetail()+"/FeedAPI/Services.getUsersetNames?" + data;
                    WebRequestProcessor _http = new WebRequestProcessor(strUrl);
                    string res=_http.GetResponse();

                    Dictionary<string, string> results = ser.Deserialize<Dictionary<string, string>>(res);
                    string status = string.Empty;
                    if (results != null)
                    {
                        DataTable dtusersets = JsonConvert.DeserializeObject<DataTable>(results["data"].ToString());
                        BindUsers(dtusersets);
                    }
                }
               
            }
            catch
            {
            } 
        }

        /// <summary>
        /// Fills a configured template by group: "AddUserSets" replaces the exchange and search-by
        /// markers, and "AddUserTicker" also inserts the set name, with "&amp;" turned into "%26".
        /// Any other group leaves the URL empty but still sends it to ReadDataURL. The returned
        /// value is the downloaded text, not the URL.
        /// </summary>
        public string BuildURLForUserSetsandTickerDownloads(string UserGroup, string SelectedTicker, string Indices, string SExchange)
        {
             string newURl = string.Empty;
             //1. Create blank url based on group
            try
            {
                {
                    switch (UserGroup)
                    {
                        case "AddUserSets":
                            newURl = ConfigurationService.getDataURLForAddUserSets();
                            newURl = newURl.Replace("$Exchange$", SExchange);
                            newURl = newURl.Replace("$SearchBy$", Indices);
                            break;
                        case "AddUserTicker":
                            newURl = ConfigurationService.getDataURLForUsersetTickers();
                            newURl = newURl.Replace("$Exchange$", SExchange);
                            newURl = newURl.Replace("$Userset$", SelectedTicker.Contains("&") ? SelectedTicker.Replace("&", "%26") : SelectedTicker);
                            newURl = newURl.Replace("$SearchBy$", Indices);
                            break;
                    }

                    string strdataURL = string.Empty;
                    {
                        // The URL is replaced by the downloaded text, which is what the caller
                        // receives; on an exception the caller gets whatever newURl held at that
                        // point.
                        strdataURL = ReadDataURL(newURl, SelectedTicker);
                        newURl = strdataURL;
                    }                    
                }
            }
            catch
            {
            }
            return newURl;
        }

        /// <summary>
        /// Downloads the URL through DataURL with the application's proxy credentials. With an
        /// empty UserTicker the raw reply is returned; otherwise a non-empty reply is passed
        /// through UserSetsTickerManager and its Response is returned. Any exception gives an empty
        /// string.
        /// </summary>
        public string ReadDataURL(string urlToRead, string UserTicker)
        {
            try
            {
                _dataURL = new DataURL(urlToRead, null, EltaDorApplication.ProxyCredientials);

                if (UserTicker == "")
                {
                    _urlData = _dataURL.ExecuteUrl(false);
                }
                else
                {
                    _urlData = _dataURL.ExecuteUrl(false);

                    if (_urlData.Equals(string.Empty) == false)
                    {
                        
                        UserSetsTickerManager objManager = new UserSetsTickerManager();
                        objManager.GetResponseString(_urlData);                       
                        _urlData = objManager.Response;
                    }
                }
            }
            catch
            {
                _urlData = string.Empty;
            }
            return _urlData;

        }
        /// <summary>
        /// Closes the dialog; the designer also sets this button as CancelButton with
        /// DialogResult.Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wired to MouseClick and MouseDoubleClick; selecting all lets typing replace the
        /// placeholder or the previous search.
        /// </summary>
        private void txtFind_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                txtFind.SelectAll();
            }
            catch
            {
            }
        }
       #endregion

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, when one exists, before the base form
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSelectTicker = new System.Windows.Forms.Label();
			this.lblExchange = new System.Windows.Forms.Label();
			this.cboExchange = new System.Windows.Forms.ComboBox();
			this.lbTicker = new System.Windows.Forms.ListBox();
			this.lblSearchBy = new System.Windows.Forms.Label();
			this.cboIndices = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnPrevious = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnFind = new System.Windows.Forms.Button();
			this.txtFind = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblSelectTicker
			// 
			this.lblSelectTicker.AutoSize = true;
			this.lblSelectTicker.Location = new System.Drawing.Point(0, 9);
			this.lblSelectTicker.Name = "lblSelectTicker";
			this.lblSelectTicker.Size = new System.Drawing.Size(70, 13);
			this.lblSelectTicker.TabIndex = 0;
			this.lblSelectTicker.Text = "Select Ticker";
			// 
			// lblExchange
			// 
			this.lblExchange.AutoSize = true;
			this.lblExchange.Location = new System.Drawing.Point(76, 9);
			this.lblExchange.Name = "lblExchange";
			this.lblExchange.Size = new System.Drawing.Size(55, 13);
			this.lblExchange.TabIndex = 1;
			this.lblExchange.Text = "Exchange";
			// 
			// cboExchange
			// 
			this.cboExchange.BackColor = System.Drawing.SystemColors.Window;
			this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboExchange.FormattingEnabled = true;
			this.cboExchange.Location = new System.Drawing.Point(137, 6);
			this.cboExchange.Name = "cboExchange";
			this.cboExchange.Size = new System.Drawing.Size(183, 21);
			this.cboExchange.TabIndex = 2;
			this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
			// 
			// lbTicker
			// 
			this.lbTicker.FormattingEnabled = true;
			this.lbTicker.Location = new System.Drawing.Point(3, 33);
			this.lbTicker.Name = "lbTicker";
			this.lbTicker.Size = new System.Drawing.Size(317, 186);
			this.lbTicker.TabIndex = 3;
			// 
			// lblSearchBy
			// 
			this.lblSearchBy.AutoSize = true;
			this.lblSearchBy.Location = new System.Drawing.Point(0, 223);
			this.lblSearchBy.Name = "lblSearchBy";
			this.lblSearchBy.Size = new System.Drawing.Size(59, 13);
			this.lblSearchBy.TabIndex = 4;
			this.lblSearchBy.Text = "Search By:";
			// 
			// cboIndices
			// 
			this.cboIndices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIndices.FormattingEnabled = true;
			this.cboIndices.Location = new System.Drawing.Point(76, 220);
			this.cboIndices.Name = "cboIndices";
			this.cboIndices.Size = new System.Drawing.Size(244, 21);
			this.cboIndices.TabIndex = 5;
			this.cboIndices.SelectedIndexChanged += new System.EventHandler(this.cboIndices_SelectedIndexChanged);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(329, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(329, 28);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnPrevious
			// 
			this.btnPrevious.Location = new System.Drawing.Point(329, 196);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new System.Drawing.Size(75, 23);
			this.btnPrevious.TabIndex = 8;
			this.btnPrevious.Text = "Previous";
			this.btnPrevious.UseVisualStyleBackColor = true;
			this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(329, 219);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 23);
			this.btnNext.TabIndex = 9;
			this.btnNext.Text = "Next";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnFind
			// 
			this.btnFind.Location = new System.Drawing.Point(329, 242);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(75, 23);
			this.btnFind.TabIndex = 10;
			this.btnFind.Text = "Find";
			this.btnFind.UseVisualStyleBackColor = true;
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// txtFind
			// 
			this.txtFind.Location = new System.Drawing.Point(1, 244);
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(319, 20);
			this.txtFind.TabIndex = 11;
			this.txtFind.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtFind_MouseEnter);
			this.txtFind.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtFind_MouseEnter);
			// 
			// UserSets
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(404, 266);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.btnFind);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPrevious);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.cboIndices);
			this.Controls.Add(this.lblSearchBy);
			this.Controls.Add(this.lbTicker);
			this.Controls.Add(this.cboExchange);
			this.Controls.Add(this.lblExchange);
			this.Controls.Add(this.lblSelectTicker);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserSets";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "User Sets";
			this.Load += new System.EventHandler(this.UserSets_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
    }
}
