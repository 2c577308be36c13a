/*
 * Shows an initial margin report in a grid. The user picks an exchange, a symbol and an instrument
 * type, and Refresh posts a JSON request to a trading API on a thread-pool thread. The constructor
 * fills the exchange list from the dealer's exchange search list and loads that exchange's symbols
 * from a scrip master table; picking another exchange reloads the symbols. While a request runs
 * the filter controls are disabled, and BindGrid, marshalled back to the UI thread, binds the
 * returned table and enables them again. The context menu saves the grid as CSV or toggles the
 * title bar, and the workspace methods save and restore the form's position and size.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;
using EltaDor.CustomControls;
using EltaDor.Framework;
using EltaDor.UI.Utility;

using EltaDor.Utility.Logging;
using EltaDor.Framework.Views;
using EltaDor.DAL;
using EltaDor.Framework.Services;
using Newtonsoft.Json;
namespace EltaDor.UI.Forms.View
{
    public partial class InitialMarginReportsForm : BaseForm, EltaDor.Framework.Interfaces.ICustomize, EltaDor.UI.Utility.IWorkspace
    {
        private System.Xml.XmlNode xmlNode;
        /// <summary>
        /// Scratch filter text built by the combo-filling methods and CreateSearchString; both
        /// combo-filling methods reset it to empty when they finish.
        /// </summary>
        string _filterExpression = string.Empty;
        String _currentView = string.Empty;

        /// <summary>
        /// Suffix appended to every error-log message from this form so log lines can be traced to
        /// it.
        /// </summary>
        private String strMessageString = "Forms.Forms.View.InitialMarginReportForm.";
        public InitialMarginReportsForm()
        {
            // The designer controls must exist before the layout is applied and before
            // FillComboBox binds the exchange and symbol combos.
            InitializeComponent();
            applyLayout("InitialMarginReport");
            // Runs before Load, so by the time Load checks the exchange item count the list has
            // already been filled.
            FillComboBox();
        }

        private void InitialMarginReportsForm_Load(object sender, EventArgs e)
        {
            // Detached so that setting the default index below raises no handler call; it is
            // attached again right after.
            cboType.SelectedIndexChanged -= new EventHandler(cboType_SelectedIndexChanged);

            // With no exchanges there is nothing to request, so Refresh stays disabled.
            if (cboBoxExchnage.Items.Count == 0)
            {
                btnRefresh.Enabled = false;
            }

            // Index 1 selects "Future" from the designer's list All, Future, Option, Spread.
            cboType.SelectedIndex = 1;
            cboType.SelectedIndexChanged += new EventHandler(cboType_SelectedIndexChanged);

        }
        /// <summary>
        /// Requests the report for the selected filters in the background.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {            
            // Text is checked rather than SelectedIndex, so a symbol typed into the editable combo
            // is accepted as it stands.
            if (cboBoxExchnage.Text.Equals(""))
            {
                MessageBox.Show("Please select Exchange for initial margin report.", "EltaDor");
                return;
            }

            if (cboBoxScripCode.Text.Equals(""))
            {
                MessageBox.Show("Please select Symbol for initial margin report.", "EltaDor");
                return;
            }
         
            // Each key is added once, so a second Add of the same key would throw; the dictionary
            // is serialized to a flat JSON object.
            Dictionary<String, String> objReq = new Dictionary<string, string>();
            objReq.Add("Source", EltaDorApplication.DealerInfo.Source);
            objReq.Add("ReportName", "InitialMarginReport");
            objReq.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
            objReq.Add("Exchange", cboBoxExchnage.Text.Trim());
            objReq.Add("RequestedBy", EltaDorApplication.DealerInfo.UserID);

            // The symbol is combined with a type marker: "ALL" with Future gives "%~F:%", "ABC"
            // with Option gives "ABC%~O:%". With type All the symbol is sent unchanged.
            string strValue = cboBoxScripCode.Text.Trim();

            // The "ALL" check ignores case through ToUpper, but the type text must match exactly.
            if (strValue.ToUpper().Equals("ALL") && cboType.Text.Equals("Future"))
                strValue = "%~F:%";
            else if (strValue.ToUpper().Equals("ALL") && cboType.Text.Equals("Option"))
                strValue = "%~O:%";
            else if (strValue.ToUpper().Equals("ALL") && cboType.Text.Equals("Spread"))
                strValue = "%~S:%";
            else if (!(strValue.ToUpper().Equals("ALL")) && cboType.Text.Equals("Future"))
                strValue = strValue + "%~F:%";
            else if (!(strValue.ToUpper().Equals("ALL")) && cboType.Text.Equals("Option"))
                strValue = strValue + "%~O:%";
            else if (!(strValue.ToUpper().Equals("ALL")) && cboType.Text.Equals("Spread"))
                strValue = strValue + "%~S:%";

            objReq.Add("Scrip", strValue);

            string strSerialize = JsonConvert.SerializeObject(objReq);
            // Controls are disabled until BindGrid runs, so a second request can't be started
            // while one is pending.
            btnRefresh.Enabled = false;
            cboBoxExchnage.Enabled = false;
            cboBoxScripCode.Enabled = false;
            cboType.Enabled = false;
            lblLoading.Text = "Report Loading ...";
            // BeginInvoke on the delegate runs RefreshClick on a thread-pool thread; no callback
            // is given, so the result comes back only through BindGrid.
            BtnRefreshClick objReportService = new BtnRefreshClick(RefreshClick);
            objReportService.BeginInvoke(strSerialize, null, null);
        }
        /// <summary>
        /// Its parameter receives the serialized JSON request, not a URL.
        /// </summary>
        delegate void BtnRefreshClick(string Url);
        private void RefreshClick(string strSerialize)
        {
            try
            {
                string strUrl = "/TradingAPI/Services.ProcessRequest";
                // The call runs on a thread-pool thread through the delegate's BeginInvoke, so any
                // failure here is logged by the catch, which then calls BindGrid with no table so
                // the filter controls are enabled again.
                WebRequestProcessor reqProcess = new WebRequestProcessor(strUrl, "POST", strSerialize, "DownloadReport", "Report");
                Dictionary<string, object> fetchedData = reqProcess.FetchedData;
                // A missing "reportTable" key throws KeyNotFoundException and ends in the catch
                // below.
                DataTable streamContent = JsonConvert.DeserializeObject<DataTable>(fetchedData["reportTable"].ToString());

                // An empty table is bound as null, which clears the grid instead of showing only
                // headers.
                if (streamContent != null && streamContent.Rows.Count > 0)
                {
                    BindGrid(streamContent);
                }
                else
                {
                    BindGrid(null);
                }
            }
            catch (Exception objEx)
            {
                ErrorLogger.Errorlog("RefreshClick" + objEx.Message + "  " + strMessageString);
                BindGrid(null);
            }
        }
        /// <summary>
        /// Lets BindGrid pass itself to BeginInvoke so the call can be repeated on the UI thread.
        /// </summary>
        delegate void CrossThreading(DataTable dt);
        /// <summary>
        /// Called from the worker thread and from the UI thread; passing null clears the grid and
        /// still re-enables the filter controls.
        /// </summary>
        private void BindGrid(DataTable dt)
        {
            try
            {
                // On the worker thread the call is posted to the grid's UI thread and returns; the
                // queued call then comes back here with InvokeRequired false.
                if (InvokeRequired)
                {
                    this.dgvInitialMargin.BeginInvoke(new CrossThreading(this.BindGrid), dt);
                    return;
                }
                this.dgvInitialMargin.DataSource = dt;
                this.btnRefresh.Enabled = true;
                cboBoxExchnage.Enabled = true;
                cboBoxScripCode.Enabled = true;
                cboType.Enabled = true;
                this.lblLoading.Text = "";
            }
            catch
            { }
        }

        /// <summary>
        /// Returns true only when every character is a letter or digit; null gives false, and an
        /// empty string gives true since the loop never runs.
        /// </summary>
        private static bool IsPlainTableName(string name)
        {
            if (name == null)
                return false;
            foreach (char ch in name)
            {
                if (!char.IsLetterOrDigit(ch))
                    return false;
            }
            return true;
        }
        #region comboBox Event
        /// <summary>
        /// event to set values for cboBoxScripCode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboBoxExchnage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The old report belongs to the previous exchange, so it is cleared at once.
                dgvInitialMargin.DataSource = null;
                _filterExpression = string.Empty;
                // Both handlers are detached so the SelectedIndex and DataSource changes below
                // raise no re-entrant calls; the finally block attaches them again.
                cboBoxExchnage.SelectedIndexChanged -= new EventHandler(cboBoxExchnage_SelectedIndexChanged);
                cboBoxScripCode.SelectedIndexChanged -= new EventHandler(cboBoxScripCode_SelectedIndexChanged);

                string strText = string.Empty;
                // SelectedItem is read only when an item is selected, so nothing is dereferenced
                // with no selection.
                if (cboBoxExchnage.SelectedIndex > -1)
                {
                    //This is done to keep the same Exchange after sorting the combobox items
                    strText = cboBoxExchnage.SelectedItem.ToString();
                }             
                if (strText.Equals(string.Empty))
                {
                    // On an empty exchange list this throws ArgumentOutOfRangeException, which the
                    // catch logs.
                    cboBoxExchnage.SelectedIndex = 0;
                }
                else
                {
                    //no change in index if binding done after sorting combobox items
                    cboBoxExchnage.SelectedIndex = cboBoxExchnage.Items.IndexOf(strText);
                }
                _filterExpression = _filterExpression + " Exchange ='" + cboBoxExchnage.Text.ToString() + "'";
                DataSet scripsDS = new DataSet();
                if (String.IsNullOrEmpty(_filterExpression))
                {
                    _filterExpression = "1=1";
                }
                // The exchange text becomes part of a table name, e.g. "MCX" reads
                // "MCXScripMaster"; any other character skips the query and leaves an empty
                // DataSet, so the symbol list ends up cleared.
                if (IsPlainTableName(cboBoxExchnage.Text))
                {
                    using (TradesDAL objAPI = new TradesDAL())
                    {
                        // These two exchanges list every symbol; all others leave out rows whose
                        // InstrumentName is SPREAD.
                        if (cboBoxExchnage.Text.ToString().Equals("OFSNSE") || cboBoxExchnage.Text.ToString().Equals("OFSBSE"))
                        {
                            // The union puts 'ALL' first through order1 = 0, ahead of the distinct
                            // symbols with order1 = 1.
                            scripsDS = objAPI.GetSquareOffData("select ShortName from (select 'ALL' as ShortName ,0 as order1 union Select distinct ShortName,1 as order1 from " + cboBoxExchnage.Text.ToString() + "ScripMaster ) a order by order1");
                        }
                        else
                        {
                            scripsDS = objAPI.GetSquareOffData("select ShortName from (select 'ALL' as ShortName ,0 as order1 union Select distinct ShortName,1 as order1 from " + cboBoxExchnage.Text.ToString() + "ScripMaster where InstrumentName <> 'SPREAD') a order by order1");
                        }
                    }
                }
                // Cleared before rebinding so DisplayMember can be set on an unbound combo.
                cboBoxScripCode.DataSource = null;
                if (scripsDS != null && scripsDS.Tables.Count > 0 && scripsDS.Tables[0].Rows.Count > 0)
                {
                    cboBoxScripCode.DisplayMember = "ShortName";
                    cboBoxScripCode.DataSource = scripsDS.Tables[0];
                    // The first row is the 'ALL' entry because of the order1 sort, so the symbol
                    // filter resets to ALL.
                    cboBoxScripCode.Text = scripsDS.Tables[0].Rows[0]["ShortName"].ToString();

                }

            }
            catch (Exception objEx)
            {
                ErrorLogger.Errorlog("cboBoxExchnage_SelectedIndexChanged" + objEx.Message + strMessageString);
            }
            finally
            {
                // Runs on success or failure, so the filter text and both handlers are always
                // restored.
                _filterExpression = string.Empty;
                cboBoxExchnage.SelectedIndexChanged += new EventHandler(cboBoxExchnage_SelectedIndexChanged);
                cboBoxScripCode.SelectedIndexChanged += new EventHandler(cboBoxScripCode_SelectedIndexChanged);
            }
        }
        /// <summary>
        /// event to hold values for cboBoxScripCode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboBoxScripCode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event for ComboBox Instrumenet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event to map enter key event with btnRefresh.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboBoxScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter runs the same request path as the Refresh button after clearing the grid;
                // the validation there still applies.
                if (e.KeyCode.Equals(Keys.Return))
                {
                    dgvInitialMargin.DataSource = null;
                    btnRefresh_Click(sender, e);
                }
            }
            catch { }
        }

        private void cboType_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // Same as the symbol combo: Enter clears the grid and requests the report for
                    // the current filters.
                    dgvInitialMargin.DataSource = null;
                    btnRefresh_Click(sender, e);

                }
            }
            catch { }
        }
        #endregion
        #region Event Helpers
        private void OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                string strActionMenuKey = ((EltaDorMenuItem)sender).Name;
                VirtualGridDataView view = e.View as VirtualGridDataView;

                if (((EltaDorMenuItem)sender).Name != null)
                {
                }
            }
            catch { }
        }
        #endregion
        #region Fill Combo
        /// <summary>
        /// Called once from the constructor; it builds the exchange list, picks a default exchange
        /// and loads its symbols with the selection handlers detached.
        /// </summary>
        private void FillComboBox()
        {
            try
            {
                _filterExpression = string.Empty;
                cboBoxExchnage.SelectedIndexChanged -= new EventHandler(cboBoxExchnage_SelectedIndexChanged);
                cboBoxScripCode.SelectedIndexChanged -= new EventHandler(cboBoxScripCode_SelectedIndexChanged);

                string strText = string.Empty;
                if (cboBoxExchnage.SelectedIndex > -1)
                {
                    //This is done to keep the same Exchange after sorting the combobox items
                    strText = cboBoxExchnage.SelectedItem.ToString();
                }
                // Quotes are stripped before splitting, e.g. "'NSE','FONSE','MCX'" becomes NSE,
                // FONSE and MCX.
                List<string> lstExchange = new List<string>(EltaDorApplication.DealerInfo.ExchangeSearchList.Replace("'", "").Split(','));
                // List.Remove drops only the first match, so a name listed twice keeps one copy in
                // the combo.
                if (lstExchange.Contains("BSE"))
                {
                    lstExchange.Remove("BSE");
                }
                if (lstExchange.Contains("NSE"))
                {
                    lstExchange.Remove("NSE");
                }
                if (lstExchange.Contains("NSEL"))
                {
                    lstExchange.Remove("NSEL");
                }
                if (lstExchange.Contains("ACE"))
                {
                    lstExchange.Remove("ACE");
                }
                if (lstExchange.Contains("MCXSXEQ"))
                {
                    lstExchange.Remove("MCXSXEQ");
                }
                if (lstExchange.Contains("MCXSXFO"))
                {
                    lstExchange.Remove("MCXSXFO");
                }
                cboBoxExchnage.DataSource = lstExchange;
                
                if (strText.Equals(string.Empty))
                {
                    // FONSE is the preferred default exchange when present; otherwise the first
                    // entry is selected.
                    if (cboBoxExchnage.Items.Contains("FONSE"))
                    {
                        cboBoxExchnage.SelectedIndex = cboBoxExchnage.Items.IndexOf("FONSE");
                    }
                    else
                    {
                        cboBoxExchnage.SelectedIndex = 0;
                    }
                }
                else
                {
                    //no change in index if binding done after sorting combobox items
                    cboBoxExchnage.SelectedIndex = cboBoxExchnage.Items.IndexOf(strText);
                }
                _filterExpression = _filterExpression + " Exchange ='" + cboBoxExchnage.Text.ToString() + "'";
                try
                {
                    DataSet scripsDS = new DataSet();
                    if (String.IsNullOrEmpty(_filterExpression))
                    {
                        _filterExpression = "1=1";
                    }
                    using (TradesDAL objAPI = new TradesDAL())
                    {
                        // For FONSE, instruments whose name ends in IDX show the TradingIndex from
                        // indexmapping in place of their ShortName; a missing mapping yields a
                        // null name.
                        if (cboBoxExchnage.Text.Equals("FONSE"))
                        {
                            scripsDS = objAPI.GetSquareOffData("select ShortName from (select 'ALL' as ShortName ,0 as order1 union Select Distinct Case When InstrumentName Like '%IDX' Then IM.TradingIndex Else ShortName End as ShortName,1 as order1 FROM FONSESCripMaster FSM Left Outer Join indexmapping IM ON FSM.ShortName = IM.DisplayIndex And InstrumentName Like '%IDX'  where InstrumentName <> 'SPREAD') a order by order1");
                        }
                        else if (IsPlainTableName(cboBoxExchnage.Text))
                        {
                            scripsDS = objAPI.GetSquareOffData("select ShortName from (select 'ALL' as ShortName ,0 as order1 union Select distinct ShortName,1 as order1  from " + cboBoxExchnage.Text.ToString() + "ScripMaster  where InstrumentName <> 'SPREAD') a order by order1");
                        }
                    }
                    cboBoxScripCode.DataSource = null;
                    if (scripsDS != null && scripsDS.Tables.Count > 0 && scripsDS.Tables[0].Rows.Count > 0)
                    {
                        cboBoxScripCode.DisplayMember = "ShortName";
                        cboBoxScripCode.DataSource = scripsDS.Tables[0];
                        // Starts the symbol filter on the 'ALL' row that the order1 sort puts
                        // first.
                        cboBoxScripCode.Text = scripsDS.Tables[0].Rows[0]["ShortName"].ToString();

                    }

                }
                catch (Exception objEx)
                {
                    ErrorLogger.Errorlog("FillComboBox" + objEx.Message + "  " + strMessageString);
                }
                finally
                {
                    _filterExpression = string.Empty;
                }

                // Re-attached only after the selection and symbol list are set, so those
                // assignments raised no selection events.
                cboBoxExchnage.SelectedIndexChanged += new EventHandler(cboBoxExchnage_SelectedIndexChanged);
                cboBoxScripCode.SelectedIndexChanged += new EventHandler(cboBoxScripCode_SelectedIndexChanged);
            }
            catch { }

        }
        #endregion
        #region create search string
        /// <summary>
        /// Appends to _filterExpression: with it empty, exchange FONSE and symbol ABC give "
        /// Exchange ='FONSE' AND ShortName like 'ABC%'". The symbol part is skipped for "all" in
        /// any case or blank text.
        /// </summary>
        private String CreateSearchString(object sender, string currentViewName)
        {

            if (cboBoxExchnage.Text.Trim() != "")
            {
                if (string.IsNullOrEmpty(_filterExpression))
                {
                    _filterExpression = _filterExpression + " Exchange ='" + cboBoxExchnage.Text.ToString() + "'";
                }
                else
                {
                    _filterExpression = _filterExpression + " AND Exchange ='" + cboBoxExchnage.Text.ToString() + "'";
                }
            }
            if (cboBoxScripCode.Text.ToLower().Trim() != "all" && cboBoxScripCode.Text.Trim() != "")
            {
                if (string.IsNullOrEmpty(_filterExpression))
                {
                    _filterExpression = _filterExpression + " ShortName like '" + cboBoxScripCode.Text + "%'";
                }
                else
                {
                    _filterExpression = _filterExpression + " AND ShortName like '" + cboBoxScripCode.Text + "%'";
                }


            }

            return _filterExpression;
        }
        #endregion

        public void Customize(CustomizeDO customizeDO)
        { }

        #region IWorkspace Members

        /// <summary>
        /// Stores position and size under the keys Top, Left, Width and Height, which
        /// LoadWorkspaceDetails reads back.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            Hashtable wspTable = new Hashtable();

            wspTable.Add("Top", this.Top);
            wspTable.Add("Left", this.Left);
            wspTable.Add("Width", this.Size.Width);
            wspTable.Add("Height", this.Size.Height);            

            return wspTable;
        }

        /// <summary>
        /// This method loads the UI with the specified attribute values
        /// </summary>
        /// <param name="wspTable">List of named properties runtime</param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The form is made an MDI child and shown before the saved bounds are applied.
            this.MdiParent = mainFormInstance;
            this.Show();
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            // Size is restored only when both Width and Height are present; a single saved value
            // is ignored.
            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
            {
                this.Size = new Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
            }
            
        }

        #endregion
        #region context menu implementation
        private void cntxMenuInitalMargin_Opening(object sender, CancelEventArgs e)
        {

        }

        private void cntxMenuInitalMargin_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Items are matched by their display text, so renaming a menu item here or in the
                // designer changes which branch runs.
                if (e.ClickedItem.Text.Equals("Save in csv format"))
                {
                    StringBuilder sbInitialMargin = new StringBuilder();
                    string strDataValue = string.Empty;

                    if ((dgvInitialMargin != null) && (dgvInitialMargin.Rows.Count > 0))
                    {
                        int NoofRows = dgvInitialMargin.Rows.Count;
                        for (int i = 0; i < dgvInitialMargin.Columns.Count; i++)
                        {
                            // Each header, like each data cell below, is followed by a comma, so
                            // every line ends with a trailing comma.
                            sbInitialMargin.Append(dgvInitialMargin.Columns[i].HeaderText + ",");
                        }
                        sbInitialMargin.AppendLine();

                        for (int j = 0; j < NoofRows; j++)
                        {
                            for (int k = 0; k < dgvInitialMargin.Columns.Count; k++)
                            {
                                // A cell whose Value is null makes ToString throw; the outer catch
                                // swallows it and no file is written.
                                strDataValue = dgvInitialMargin.Rows[j].Cells[k].Value.ToString();
                                if (strDataValue.Contains(","))
                                {
                                    // Commas inside a value become spaces so columns stay aligned,
                                    // e.g. "1,200.50" is written as "1 200.50".
                                    strDataValue = strDataValue.Replace(",", " ");
                                }
                                sbInitialMargin.Append(strDataValue + ",");
                            }
                            sbInitialMargin.AppendLine();
                        }
                    }
                    // An empty grid leaves the builder empty, so no save dialog is shown.
                    if (sbInitialMargin.Length > 0)
                    {
                        string strSaveOrder = ConfigurationService.getSaveOrders();
                        SaveFileDialog sFileDialog = new SaveFileDialog();
                        sFileDialog.Filter = "Initial Margin Report(*.csv)|*.csv";
                        // The dialog opens in the configured save-orders folder, and
                        // RestoreDirectory puts the working directory back afterwards.
                        sFileDialog.InitialDirectory = strSaveOrder;
                        sFileDialog.RestoreDirectory = true;
                        if (sFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            string strFile = sFileDialog.FileName;
                            if (strFile != "")
                            {
                                using (StreamWriter sWriter = new StreamWriter(strFile))
                                {
                                    sWriter.Write(sbInitialMargin);
                                    sWriter.Close();
                                }
                            }
                        }
                        sFileDialog.Dispose();
                    }
                }
                else if (e.ClickedItem.Text.Equals("Title Bar") == true)
                {
                    // Toggles between a borderless form and a sizable one, keeping TitleBar in
                    // step with the border style.
                    if (this.TitleBar == true)
                    {
                        this.FormBorderStyle = FormBorderStyle.None;
                        this.TitleBar = false;
                    }
                    else
                    {
                        this.FormBorderStyle = FormBorderStyle.Sizable;
                        this.TitleBar = true;
                    }
                }               
            }
            catch
            { }
        }
        #endregion

        private void InitialMarginReportsForm_Activated(object sender, EventArgs e)
        {
            // Every activation moves focus to the symbol combo, so the user can type a symbol and
            // press Enter to refresh.
            cboBoxScripCode.Focus();
        }

    }//END FORM CLASS
}//END NAMESPACE
