/*
 * Lets the user pick a portfolio from a list filled either from the local store through
 * PortfolioDAL or from the server market-watch service, then on Apply loads its securities into a
 * DataTable that the caller reads through the public properties. LoadPortFolioComboBox rebuilds
 * the list on load, on a source switch, on the profile checkbox and after the create or modify
 * dialog closes, while LoadPortPolioDetails runs on Apply. The radio buttons pick the source for
 * both steps, and the calling form decides which local query runs and whether a column profile
 * loads. Server entries tagged as system are listed after a separator and refused by Modify.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System.Collections;

namespace EltaDor.UI.Forms.Market
{
    public class PortFolioSelectionForm : BaseForm
    {
        #region Private Members

        /// <summary>
        /// Mirrors the list text on each selection change, except that the BLANK entry is stored as
        /// an empty string, so callers can tell "no portfolio" from a real name.
        /// </summary>
        private string _selectedPortfolioName;
        /// <summary>
        /// Replaced on every Apply, first by an empty table named after the selection, so callers
        /// get a non-null table even when the lookup finds nothing or fails.
        /// </summary>
        private DataTable _dtSelectedSecurities;
        /// <summary>
        /// Grid information for a local portfolio, as returned by PortfolioDAL.GetGridInfo; a
        /// server load does not change it.
        /// </summary>
        private string _IsGrid;
        /// <summary>
        /// Null when the parameterless constructor is used; a SpreadArbitrageWatchForm switches the
        /// form to arbitrage mode, and the name "MarketWatchForm" enables column-profile loading.
        /// </summary>
        private Form _callingForm;
        /// <summary>
        /// Set only for a local load with a MarketWatchForm caller, or cleared by a server load;
        /// other local loads leave the previous value in place.
        /// </summary>
        private ColumnProfile _columnProfile;
        /// <summary>
        /// Copy of the global ConfigurationService flag taken when the form loads; while true,
        /// LoadPortFolioComboBox puts a BLANK entry at the head of the list.
        /// </summary>
        private bool portfolioSelectionOpenOnMarketWatchLoad;
        /// <summary>
        /// Prefix for the message keys passed to ErrorLogger.HandleError; each handler appends its
        /// own digit.
        /// </summary>
        private string strMessageString = "Forms.Forms.Market.PortFolioSelectionForm.";
        /// <summary>
        /// Reset to false at the start of every Apply and set to true only when the server branch
        /// runs, so the caller knows which source the securities came from.
        /// </summary>
        public bool IsServerPortfolio = false;
        /// <summary>
        /// Upper-cased, trimmed names of server entries whose system tag is 1; it is not cleared
        /// between reloads, only on Cancel, and the Contains checks keep it free of duplicates.
        /// </summary>
        private ArrayList systemportfolio = new ArrayList();
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the SelectedSecurities.
        /// </summary>
        public DataTable SelectedSecurities
        {
            // Null until Apply has run, because the table is created only in LoadPortPolioDetails.
            get { return _dtSelectedSecurities; }
        }

        /// <summary>
        /// Gets the IsGrid.
        /// </summary>
        public string IsGrid
        {
            get { return _IsGrid; }
        }

        /// <summary>
        /// Gets the selected portfolio name
        /// </summary>
        public string SelectedPortfolioName
        {
            get { return _selectedPortfolioName; }
        }

        public ColumnProfile ColumnProfile
        {
            get { return _columnProfile; }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PortFolioSelectionForm"/> class.
        /// </summary>
        public PortFolioSelectionForm()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PortFolioSelectionForm"/> class.
        /// </summary>
        /// <param name="callingForm"></param>
        public PortFolioSelectionForm(Form callingForm)
        {
            InitializeComponent();
            // Stored after InitializeComponent; the Load handler reads it to choose the arbitrage
            // or market-watch wording and list query.
            _callingForm = callingForm;
        }
        #endregion

        #region Events

        /// <summary>
        /// Handles the Load event of the PortFolioSelectionForm control.
        /// PortFolioSelectionForm_Load
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void PortFolioSelectionForm_Load(object sender, EventArgs e)
        {
            // The global flag is read and then reset, so only this open of the dialog sees it as
            // true; a later open shows no BLANK entry unless something sets the flag again.
            portfolioSelectionOpenOnMarketWatchLoad = ConfigurationService.portfolioSelectionOpenOnMarketWatchLoad;
            ConfigurationService.portfolioSelectionOpenOnMarketWatchLoad = false;
            try
            {
                // Starts on the source chosen in preferences; before this neither radio button is
                // checked, because the designer code sets no Checked value.
                if (PreferencesController.IsServerSidePortfolio)
                {
                    rdbserver.Checked = true;
                }
                else
                {
                    rdblocal.Checked = true;
                }

                // In arbitrage mode, Modify stays off until the profile checkbox is ticked,
                // because the unticked list holds arbitrage portfolios from GetArbitragePortFolio.
                if (_callingForm != null && _callingForm is SpreadArbitrageWatchForm)
                {
                    lblNote.Text = "Select a Portfolio For \n Arbitrage Watch";
                    chkMarketWatchProfile.Visible = true;
                    btnModify.Enabled = false;
                }
                else
                {
                    lblNote.Text = "Select a portfolio for Market Watch/Ticker. A portfolio can be modified by selecting from the list and clicking Modify.";
                    chkMarketWatchProfile.Visible = false;
                }

                ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
                LoadPortFolioComboBox();
                // Subscribed only after the radio button is set and the list is filled, so the
                // initial Checked assignment does not trigger a second reload; from here on, each
                // switch fires this once, since rdbserver changes state whichever button the user
                // clicks.
                rdbserver.CheckedChanged += new EventHandler(rdbserver_CheckedChanged);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("PortfolioSelectionForm_Load", ex, strMessageString + "1");
            }
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// btnCancel_Click
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing systemportfolio means the next server reload rebuilds the system names
                // from scratch.
                this.Close();
                systemportfolio.Clear();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnCancel_Click", ex, strMessageString + "2");
            }
        }

        /// <summary>
        /// Handles the Click event of the btnApply control.
        /// btnApply_Click
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Choosing the BLANK entry loads nothing and just closes the dialog, leaving
                // SelectedPortfolioName as an empty string.
                if (lstPortfolioName.Text == "BLANK")
                {
                    btnCancel_Click(sender, e);
                    return;
                }
                LoadPortPolioDetails();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnApply_Click", ex, strMessageString + "3");
            }
        }

        /// <summary>
        /// Handles the Click event of the btnModify control.
        /// btnModify_Click
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                // BLANK is not a real portfolio, so it cannot be edited.
                if (lstPortfolioName.Text.Equals("BLANK"))
                {
                    CommonUtility.ShowMessage("This is a system defined portfolio name. Please select other portfolio to modify.", "EltaDor",
                              MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // System entries are stored upper-cased and listed exactly as stored, so
                // SelectedValue matches them directly; a user entry that differs only in case is
                // not blocked.
                if (systemportfolio.Contains(lstPortfolioName.SelectedValue))
                {
                    CommonUtility.ShowMessage("This is a system defined portfolio name. Please select other portfolio to modify.", "EltaDor",
                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (lstPortfolioName.SelectedValue != null)
                {
                    // The editor opens the portfolio from the same source the list came from,
                    // local or server.
                    bool IsServer = false;
                    if (rdbserver.Checked)
                    {
                        IsServer = true;
                    }
                    string PortfolioName = lstPortfolioName.Text;
                    PortFolioForm portFolioForm = new PortFolioForm(PortfolioName, IsServer);
                    portFolioForm.ShowDialog();
                    portFolioForm.Dispose();
                }
                // Reloads even when nothing was edited, so renames or deletions made in the editor
                // show up at once.
                LoadPortFolioComboBox();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnModify_Click", ex, strMessageString + "4");
            }
        }

        /// <summary>
        /// Handles the Click event of the btnCreatePortfolio control.
        /// btnCreatePortfolio_Click
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnCreatePortfolio_Click(object sender, EventArgs e)
        {
            try
            {
                // The parameterless editor creates a new portfolio; the list is reloaded after the
                // modal dialog closes so the new name appears.
                PortFolioForm portFolioForm = new PortFolioForm();
                portFolioForm.ShowDialog();
                portFolioForm.Dispose();
                LoadPortFolioComboBox();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnCreatePortfolio_Click", ex, strMessageString + "4");
            }

        }

        /// <summary>
        /// PortFolioSelectionIndexChanged
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lstPortfolioName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This string is the separator row placed between user and system server entries,
                // so neither Apply nor Modify may act on it.
                if (lstPortfolioName.Text.Equals("*************************"))
                {
                    btnApply.Enabled = false;
                    btnModify.Enabled = false;
                }
                else
                {
                    btnApply.Enabled = true;
                    btnModify.Enabled = true;

                }

                // BLANK is turned into an empty name and blocks Modify, but Apply stays enabled so
                // that it can close the dialog.
                _selectedPortfolioName = lstPortfolioName.Text;
                if (lstPortfolioName.Text == "BLANK")
                {
                    _selectedPortfolioName = "";
                    btnModify.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("lstPortfolioName_SelectedIndexChanged", ex, strMessageString + "5");
            }
        }

        /// <summary>
        /// Checked change of the market watch portfoilp
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void chkMarketWatchProfile_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Reloads first so that the checkbox sets Modify last, after any selection change
                // raised by the reload has re-enabled it; in local mode, ticking switches the
                // query from arbitrage portfolios to ordinary ones.
                LoadPortFolioComboBox();
                if (chkMarketWatchProfile.Checked)
                {
                    btnModify.Enabled = true;
                }
                else
                {
                    btnModify.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("chkMarketWatchProfile_CheckedChanged", ex, strMessageString + "6");
            }

        }

        private void rdbserver_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Fires both when the server button is checked and when it is unchecked, so one
                // handler covers switching in either direction.
                LoadPortFolioComboBox();
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("rdbserver_CheckedChanged" + ex.Message);
            }
        }
        #endregion

        #region Methods

        private void LoadPortFolioComboBox()
        {
            // The DataSource has to be detached before Items.Clear, because a ListBox does not
            // allow its Items to be changed while it is bound.
            lstPortfolioName.DataSource = null;
            lstPortfolioName.Items.Clear();
            ArrayList portfolioNameList = new ArrayList();

            // BLANK is added before either source fills the list, so it is always the first row
            // when present.
            if (portfolioSelectionOpenOnMarketWatchLoad)
            {
                portfolioNameList.Add("BLANK");
            }
            #region loal PortFolio Creation
            if (rdblocal.Checked)
            {
                DataSet dsPortFolios = null;
                using (PortfolioDAL portfolioDAL = new PortfolioDAL())
                {
                    // Arbitrage portfolios are listed only for an arbitrage-watch caller with the
                    // profile box unticked; every other case lists ordinary portfolios.
                    if (_callingForm != null && _callingForm is SpreadArbitrageWatchForm && !chkMarketWatchProfile.Checked)
                    {
                        dsPortFolios = portfolioDAL.GetArbitragePortFolio();
                    }
                    else
                    {
                        dsPortFolios = portfolioDAL.GetPortFolio();
                    }
                }

                if (dsPortFolios != null && dsPortFolios.Tables.Count > 0 && dsPortFolios.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dsPortFolios.Tables[0].Rows)
                    {
                        // Only the first table's "portfolioname" column is used, and rows are
                        // listed in the order the query returns them.
                        portfolioNameList.Add(dr["portfolioname"]);
                    }
                }

                lstPortfolioName.DataSource = portfolioNameList;
            }
            #endregion

            #region server Portfolio creation
            else
            {
                // The ListMWatches request identifies the dealer by client code, source and
                // session number, sent as a JSON object.
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("UserId", EltaDorApplication.DealerInfo.ClientCode);
                parameters.Add("Source", EltaDorApplication.DealerInfo.Source);
                parameters.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                var jsonObject = new JavaScriptSerializer();
                var jsonSerializer = jsonObject.Serialize(parameters);
                String ServiceName = "/FeedAPI/Services.ProcessRequest";
                WebRequestProcessor webRequestProcessor = new WebRequestProcessor(ServiceName, "POST", jsonSerializer, "ListMWatches", "Mwatch");
                Dictionary<string, object> keyValues = webRequestProcessor.FetchedData;
                String MWatchNames = string.Empty;
                if (keyValues != null)
                {
                    try
                    {
                        // A missing "data" key or a non-zero ErrorCode leaves MWatchNames empty,
                        // and the list then shows only BLANK, if present, plus system names kept
                        // from earlier loads.
                        if (keyValues.TryGetValue("data", out object objectData))
                        {
                            int ErrorCode = Convert.ToInt32(keyValues["ErrorCode"]);
                            if (ErrorCode == 0)
                            {
                                string templateName = string.Empty;
                                string defaultMarketWatch = string.Empty;
                                string systemTag = string.Empty;
                                // Each server item becomes "name,default,tag", with items joined
                                // by '^'. For example, items A (default 1, tag 0) and B (tag 1, no
                                // default) give "A,1,0^B,0,1".
                                List<Dictionary<String, String>> colums = jsonObject.Deserialize<List<Dictionary<String, String>>>(objectData.ToString());
                                foreach (Dictionary<string, string> item in colums)
                                {
                                    templateName = string.Empty;
                                    defaultMarketWatch = string.Empty;
                                    systemTag = string.Empty;
                                    if (!string.IsNullOrEmpty(MWatchNames))
                                    {
                                        MWatchNames += "^";
                                    }
                                    if (item.TryGetValue("Template_Name", out templateName) && !string.IsNullOrEmpty(templateName))
                                    {
                                        MWatchNames += templateName + ",";
                                    }
                                    // When the key is absent, TryGetValue leaves
                                    // defaultMarketWatch null, so the else branch still writes
                                    // "0,"; every item therefore gets a second field.
                                    if (item.TryGetValue("Default_marketWatch", out defaultMarketWatch) && !string.IsNullOrEmpty(defaultMarketWatch))
                                    {
                                        MWatchNames += defaultMarketWatch + ",";
                                    }
                                    else if (string.IsNullOrEmpty(defaultMarketWatch))
                                    {
                                        MWatchNames += "0,";
                                    }
                                    if (item.TryGetValue("SystemTag", out systemTag) && !string.IsNullOrEmpty(systemTag))
                                    {
                                        MWatchNames += systemTag;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog("SetMarketStatusLoginTime " + ex + ex.StackTrace);
                    }
                }
                // The list is walked from last to first, so names appear in reverse server order.
                // For "A,1,0^B,0,1^C,0,0", C and then A are listed and B goes to systemportfolio,
                // giving C, A, the separator, B.
                string[] mwatches = MWatchNames.Split('^');
                for (int i = mwatches.Length - 1; i >= 0; i--)
                {
                    // An entry needs at least three comma fields and a non-empty tag; entries
                    // without a template name or without a tag are skipped, and a tag that is not
                    // a number throws to the calling handler.
                    if (!string.IsNullOrEmpty(Convert.ToString(mwatches[i])) && mwatches[i].Split(',').Length > 2 && !string.IsNullOrEmpty(mwatches[i].Split(',')[2]))
                    {
                        if (!portfolioNameList.Contains(mwatches[i].Split(',')[0]))
                        {
                            if (Convert.ToInt32(mwatches[i].Split(',')[2]) == 0)
                            {
                                portfolioNameList.Add(mwatches[i].Split(',')[0]);
                            }
                        }
                        // A tag-1 name already listed as a user entry is not also recorded as a
                        // system name.
                        if (!portfolioNameList.Contains(mwatches[i].Split(',')[0]))
                        {
                            if (Convert.ToInt32(mwatches[i].Split(',')[2]) == 1)
                            {
                                if (!systemportfolio.Contains(mwatches[i].Split(',')[0].ToUpper().Trim()))
                                {
                                    systemportfolio.Add(mwatches[i].Split(',')[0].ToUpper().Trim());
                                }
                            }
                        }
                    }
                }
                // The separator appears only when both groups have entries; a lone BLANK row
                // counts as an entry here.
                if(systemportfolio.Count > 0 && portfolioNameList.Count > 0)
                {
                    portfolioNameList.Add("*************************");
                }
                
                foreach (string item in systemportfolio)
                {
                    portfolioNameList.Add(item);
                }
                if (portfolioNameList.Count > 0)
                {
                    // When nothing was collected the list stays unbound and empty, because the
                    // earlier Clear already emptied it.
                    lstPortfolioName.DataSource = portfolioNameList;
                }
            }
            #endregion

        }


        private void LoadPortPolioDetails()
        {
            // Every piece of Apply output is reset or replaced here, except _IsGrid and, for local
            // loads from a caller other than MarketWatchForm, _columnProfile.
            IsServerPortfolio = false;
            string selectedPortName = lstPortfolioName.Text;
            _dtSelectedSecurities = new DataTable(selectedPortName);
            try
            {
                if (lstPortfolioName.Items.Count > 0)
                {
                    // Lets pending window messages run before the blocking database or web calls
                    // below.
                    Application.DoEvents();
                    string callingFormName = string.Empty;
                    if (rdblocal.Checked)
                    {
                        Cursor = Cursors.WaitCursor;
                        using (PortfolioDAL portfolioDAL = new PortfolioDAL())
                        {
                            // An ID of zero or below means no such portfolio, and leaves the empty
                            // table created above as the result.
                            int portFolioID = portfolioDAL.GetPortFoiloID(lstPortfolioName.Text.ToString());
                            if (portFolioID > 0)
                            {
                                if (_callingForm != null && !string.IsNullOrEmpty(_callingForm.Name))
                                {
                                    callingFormName = _callingForm.Name;
                                }
                                // The calling form's name is passed so the DAL can shape the
                                // details for it; an empty string is sent when there is no caller.
                                _dtSelectedSecurities = portfolioDAL.GetPortfolioDetails(portFolioID, EltaDorApplication.DealerInfo.ExchangeNameList, PreferencesController.IsExpiryScripMonthWiseInPortfolio, callingFormName);

                                // The DAL returns its own table, so the selected name is set on it
                                // again for callers that read TableName.
                                _dtSelectedSecurities.TableName = selectedPortName;
                                _IsGrid = portfolioDAL.GetGridInfo(portFolioID);

                                if (_callingForm != null && _callingForm.Name == "MarketWatchForm")
                                {
                                    string strColumnProfile = portfolioDAL.GetPortFolioColumnProfile(portFolioID);
                                    if (string.IsNullOrEmpty(strColumnProfile))
                                    {
                                        _columnProfile = null;
                                    }
                                    else
                                    {
                                        // An empty stored profile yields null, which callers take
                                        // to mean that no column profile came with the portfolio.
                                        _columnProfile = (ColumnProfile)ColumnProfile.ColumnProfileDeSerializer(strColumnProfile);
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // Apply is disabled while the server request runs and is enabled again
                        // only after the details table has been built.
                        btnApply.Enabled = false;
                        IsServerPortfolio = true;
                        string mwatchName = lstPortfolioName.Text;
                        if (!PreferencesController.IsExpiryScripMonthWiseInPortfolio)
                        {
                            // When expiry is not month-wise, the template name carries a
                            // "^ExpiryDateWiseMWatch=1" suffix, so the server receives, for
                            // example, "Nifty^ExpiryDateWiseMWatch=1".
                            mwatchName = lstPortfolioName.Text + "^ExpiryDateWiseMWatch=1";
                        }
                        Dictionary<string, string> parameters = new Dictionary<string, string>();
                        parameters.Add("UserId", EltaDorApplication.DealerInfo.ClientCode);
                        parameters.Add("Source", EltaDorApplication.DealerInfo.Source);
                        parameters.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                        parameters.Add("TemplateName", mwatchName);
                        parameters.Add("Columns", string.Empty);
                        parameters.Add("compressed", "false");
                        parameters.Add("withFeed", string.Empty);
                        var jsonObject = new JavaScriptSerializer();
                        var jsonSerializer = jsonObject.Serialize(parameters);
                        String ServiceName = "/FeedAPI/Services.ProcessRequest";
                        WebRequestProcessor webRequestProcessor = new WebRequestProcessor(ServiceName, "POST", jsonSerializer, "LoadMWatch", "Mwatch");
                        Dictionary<string, object> keyValues = webRequestProcessor.FetchedData;
                        String MWatchNames = string.Empty;
                        if (keyValues != null)
                        {
                            try
                            {
                                if (keyValues["TickerList"] != null)
                                {
                                    if (Convert.ToInt32(keyValues["ErrorCode"].ToString()).Equals(0))
                                    {
                                        string exchangeInstrument = string.Empty;
                                        string ticker = string.Empty;
                                        // Each ticker item becomes "exchange.ticker", with items
                                        // joined by '^'; for example, {X, T1} and {Y, T2} give
                                        // "X.T1^Y.T2".
                                        List<Dictionary<String, String>> colums = jsonObject.Deserialize<List<Dictionary<String, String>>>(keyValues["TickerList"].ToString());
                                        foreach (Dictionary<string, string> item in colums)
                                        {
                                            exchangeInstrument = string.Empty;
                                            ticker = string.Empty;
                                            if (item.TryGetValue("exchange", out exchangeInstrument) && !string.IsNullOrEmpty(exchangeInstrument))
                                            {
                                                if (string.IsNullOrEmpty(MWatchNames))
                                                {
                                                    MWatchNames = exchangeInstrument + ".";
                                                }
                                                else
                                                {
                                                    MWatchNames = MWatchNames + "^" + exchangeInstrument + ".";
                                                }
                                            }
                                            // The ticker is appended to whatever string has been
                                            // built so far, so an item without an exchange joins
                                            // its ticker onto the previous entry.
                                            if (item.TryGetValue("ticker", out ticker) && !string.IsNullOrEmpty(ticker))
                                            {
                                                MWatchNames += ticker;
                                            }
                                        }

                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                ErrorLogger.Errorlog("SetMarketStatusLoginTime " + ex + ex.StackTrace);
                            }
                        }

                        // Keeps only the text before the first '|', which is the whole string when
                        // none is present; an empty response gives an array holding one empty
                        // string.
                        string mWatchNameInstruments = MWatchNames.Split('|')[0];
                        string[] arrMwatchNameInstruments = mWatchNameInstruments.Split('^');

                        using (PortfolioDAL portfolioDAL = new PortfolioDAL())
                        {
                            // Server portfolios have no stored column profile, so the profile is
                            // cleared after the table is built.
                            _dtSelectedSecurities = portfolioDAL.GetServerPortfolioDetails(arrMwatchNameInstruments, EltaDorApplication.DealerInfo.ExchangeNameList, PreferencesController.IsExpiryScripMonthWiseInPortfolio);
                            _dtSelectedSecurities.TableName = selectedPortName;
                        }
                        _columnProfile = null;
                        btnApply.Enabled = true;

                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("Server side PortfolioData " + ex.Message + ex.StackTrace);
            }
            finally
            { Cursor = Cursors.Default; }
        }
        #endregion Methods

        #region Dispose
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components is not assigned by InitializeComponent here, so this disposal runs only
            // if something else fills it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Label lblNote;
        /// <summary>
        /// Bound to an ArrayList of names, so Text and SelectedValue both hold the chosen name
        /// string.
        /// </summary>
        private System.Windows.Forms.ListBox lstPortfolioName;
        private System.Windows.Forms.CheckBox chkMarketWatchProfile;
        private System.Windows.Forms.Button btnCreatePortfolio;
        /// <summary>
        /// Both radio buttons sit directly on the form, which makes them one mutually exclusive
        /// group.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbserver;
        private System.Windows.Forms.RadioButton rdblocal;

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.lblNote = new System.Windows.Forms.Label();
            this.lstPortfolioName = new System.Windows.Forms.ListBox();
            this.chkMarketWatchProfile = new System.Windows.Forms.CheckBox();
            this.btnCreatePortfolio = new System.Windows.Forms.Button();
            this.rdbserver = new System.Windows.Forms.RadioButton();
            this.rdblocal = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            //
            // btnApply
            //
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnApply.Location = new System.Drawing.Point(138, 31);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(70, 23);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(138, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnModify
            //
            this.btnModify.Location = new System.Drawing.Point(138, 85);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(70, 23);
            this.btnModify.TabIndex = 3;
            this.btnModify.Text = "&Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            //
            // lblNote
            //
            this.lblNote.Location = new System.Drawing.Point(8, 139);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(200, 53);
            this.lblNote.TabIndex = 4;
            this.lblNote.Text = "Select a portfolio for Market Watch/Ticker. A portfolio can be modified by select" +
    "ing from the list and clicking Modify.";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lstPortfolioName
            //
            this.lstPortfolioName.FormattingEnabled = true;
            this.lstPortfolioName.HorizontalScrollbar = true;
            this.lstPortfolioName.Location = new System.Drawing.Point(9, 28);
            this.lstPortfolioName.Name = "lstPortfolioName";
            this.lstPortfolioName.ScrollAlwaysVisible = true;
            this.lstPortfolioName.Size = new System.Drawing.Size(123, 108);
            this.lstPortfolioName.TabIndex = 5;
            this.lstPortfolioName.SelectedIndexChanged += new System.EventHandler(this.lstPortfolioName_SelectedIndexChanged);
            //
            // chkMarketWatchProfile
            //
            this.chkMarketWatchProfile.AutoSize = true;
            this.chkMarketWatchProfile.Location = new System.Drawing.Point(31, 194);
            this.chkMarketWatchProfile.Name = "chkMarketWatchProfile";
            this.chkMarketWatchProfile.Size = new System.Drawing.Size(153, 17);
            this.chkMarketWatchProfile.TabIndex = 6;
            this.chkMarketWatchProfile.Text = "Load Market Watch Profile";
            this.chkMarketWatchProfile.UseVisualStyleBackColor = true;
            this.chkMarketWatchProfile.Visible = false;
            this.chkMarketWatchProfile.CheckedChanged += new System.EventHandler(this.chkMarketWatchProfile_CheckedChanged);
            //
            // btnCreatePortfolio
            //
            this.btnCreatePortfolio.Location = new System.Drawing.Point(138, 58);
            this.btnCreatePortfolio.Name = "btnCreatePortfolio";
            this.btnCreatePortfolio.Size = new System.Drawing.Size(70, 23);
            this.btnCreatePortfolio.TabIndex = 7;
            this.btnCreatePortfolio.Text = "&New";
            this.btnCreatePortfolio.UseVisualStyleBackColor = true;
            this.btnCreatePortfolio.Click += new System.EventHandler(this.btnCreatePortfolio_Click);
            //
            // rdbserver
            //
            this.rdbserver.AutoSize = true;
            this.rdbserver.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbserver.Location = new System.Drawing.Point(13, 2);
            this.rdbserver.Name = "rdbserver";
            this.rdbserver.Size = new System.Drawing.Size(92, 19);
            this.rdbserver.TabIndex = 9;
            this.rdbserver.TabStop = true;
            this.rdbserver.Text = "From Server";
            this.rdbserver.UseVisualStyleBackColor = true;
            // 
            // rdblocal
            // 
            this.rdblocal.AutoSize = true;
            this.rdblocal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdblocal.Location = new System.Drawing.Point(115, 2);
            this.rdblocal.Name = "rdblocal";
            this.rdblocal.Size = new System.Drawing.Size(87, 19);
            this.rdblocal.TabIndex = 8;
            this.rdblocal.TabStop = true;
            this.rdblocal.Text = "From Local";
            this.rdblocal.UseVisualStyleBackColor = true;
            // 
            // PortFolioSelectionForm
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(214, 214);
            this.ControlBox = false;
            this.Controls.Add(this.rdbserver);
            this.Controls.Add(this.rdblocal);
            this.Controls.Add(this.btnCreatePortfolio);
            this.Controls.Add(this.chkMarketWatchProfile);
            this.Controls.Add(this.lstPortfolioName);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PortFolioSelectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Portfolio";
            this.Load += new System.EventHandler(this.PortFolioSelectionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
