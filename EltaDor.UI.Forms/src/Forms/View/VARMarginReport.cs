/*
 * Shows a VAR margin report in a read-only grid for one exchange and symbol. The constructor
 * builds the exchange list from the dealer's exchange search list and loads that exchange's
 * symbols from its scrip master table through TradesDAL. A refresh packs dealer details and
 * "exchange~symbol" into JSON and sends it to the report service on a thread-pool thread. The
 * result comes back to the UI thread through BindGrid, which also re-enables the inputs. The combo
 * handlers detach and reattach SelectedIndexChanged around their own changes so that filling one
 * list does not fire a refresh. A context menu exports the grid to CSV or toggles the title bar,
 * and the workspace methods save and restore position and size.
 */
using System;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Interfaces;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using EltaDor.Framework;
using EltaDor.UI.Utility;
using EltaDor.DataFeed;
using EltaDor.Utility.Logging;
using System.Collections;

using EltaDor.TradeAPI;
using EltaDor.Utility;
using EltaDor.Framework.Views;
using EltaDor.DAL;
using EltaDor.CustomControls;
using EltaDor.Framework.Trading;
using Newtonsoft.Json;
using System.Drawing;
using EltaDor.Framework.Services;
using System.Web.Script.Serialization;

namespace EltaDor.UI.Forms.View
{
    public partial class VARMarginReport : BaseForm, ICustomize, IWorkspace
    {
        /// <summary>
        /// Built as " Exchange ='X'" while the combos are filled, then reset to empty in the
        /// finally blocks, so it only holds a value during those fills.
        /// </summary>
        private string _filterExpression = string.Empty;
        string _currentView = string.Empty;
        /// <summary>
        /// Suffix appended to error log entries so they can be traced to this form.
        /// </summary>
        string strMessageString = "Forms.Forms.View.VARMarginReport.";

        /// <summary>
        /// Lets RefreshClick run asynchronously through BeginInvoke so the web request does not
        /// block the UI thread.
        /// </summary>
        private delegate void BtnRefreshClick(string Url);
        /// <summary>
        /// Lets BindGrid marshal itself back onto the UI thread when a worker thread calls it.
        /// </summary>
        private delegate void CrossThreading(DataTable dt);

        /// <summary>
        /// InitializeComponent must run first, because applyLayout and FillComboBox use the
        /// controls it creates; both combos are filled before the Load event fires.
        /// </summary>
        public VARMarginReport()
        {
            InitializeComponent();
            applyLayout("VarMarginReport");
            FillComboBox();
        }
       
        #region FormLoad,Events

        void VARMarginReport_Load(object sender, EventArgs e)
        {
            // An empty exchange list leaves nothing to query, so refresh stays disabled.
            if (cboBoxExchnage.Items.Count == 0)
            {
                btnRefresh.Enabled = false;
            }
        }

        /// <summary>
        /// Also called by the symbol change and Enter key handlers, so the validation here applies
        /// to every refresh path.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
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

                // The inputs stay disabled until BindGrid runs on the UI thread, which prevents a
                // second request while one is in flight.
                btnRefresh.Enabled = false;
                cboBoxExchnage.Enabled = false;
                cboBoxScripCode.Enabled = false;
                lblLoading.Text = "Report Loading ...";
                Dictionary<string, string> dicData = new Dictionary<string, string>();
                dicData.Add("Source", EltaDorApplication.DealerInfo.Source);
                dicData.Add("ReportName", "VarMarginReport");
                dicData.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                // Exchange and symbol travel in a single field joined by a tilde, e.g. exchange
                // NSE with symbol ALL gives "NSE~ALL".
                dicData.Add("Exchange", cboBoxExchnage.Text.Trim() + "~" + cboBoxScripCode.Text.Trim());
                dicData.Add("RequestedBy", EltaDorApplication.DealerInfo.UserID);
                JavaScriptSerializer jser = new JavaScriptSerializer();
                // Gives a JSON object with five string properties: Source, ReportName, SessionNo,
                // Exchange and RequestedBy.
                string jsonText = jser.Serialize(dicData);
                BtnRefreshClick objRefreshClick = new BtnRefreshClick(RefreshClick);
                // BeginInvoke queues RefreshClick on a thread-pool thread with no completion
                // callback; the result reaches the form only through BindGrid.
                objRefreshClick.BeginInvoke(jsonText, null,null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs off the UI thread, so it must not touch controls directly and hands every outcome
        /// to BindGrid.
        /// </summary>
        private void RefreshClick(string strSerialize)
        {
            try
            {

                string RelativeUrl = "/TradingAPI/Services.ProcessRequest";
                // POSTs the JSON to the relative service URL; FetchedData holds the parsed
                // response, whose "reportTable" entry holds the table as JSON.
                WebRequestProcessor objWebReqProcessor = new WebRequestProcessor(RelativeUrl, "POST", strSerialize, "DownloadReport", "Report");
                Dictionary<string, object> objDict = objWebReqProcessor.FetchedData;
                // Json.NET's DataTable converter rebuilds columns and rows from the JSON array of
                // row objects.
                System.Data.DataTable dt = JsonConvert.DeserializeObject<System.Data.DataTable>(objDict["reportTable"].ToString());
                if (dt != null && dt.Rows.Count > 0)
                {
                    BindGrid(dt);
                }
                else
                {
                    // An empty or missing table clears the grid instead of leaving the previous
                    // report visible.
                    BindGrid(null);
                }
            }
            catch
            {
                // A failed request or parse also ends in BindGrid(null), so the disabled controls
                // are re-enabled whatever happens.
                BindGrid(null);
            }
        }

        private void BindGrid(DataTable dt)
        {
            try
            {
                // When called from the worker thread, it re-posts itself through the grid's
                // BeginInvoke; that second call runs on the UI thread and takes the else branch.
                if (this.InvokeRequired)
                {
                    dgvInitialMargin.BeginInvoke(new CrossThreading(BindGrid), dt);
                }
                else
                {
                    // A null DataSource empties the grid; a table replaces its columns and rows.
                    dgvInitialMargin.DataSource = dt;
                    btnRefresh.Enabled = true;
                    cboBoxExchnage.Enabled = true;
                    cboBoxScripCode.Enabled = true;
                    lblLoading.Text = "";
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reloads the symbol list for the newly chosen exchange and clears the current report.
        /// </summary>
        void cboBoxExchnage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    

                    dgvInitialMargin.DataSource = null;

                    this._filterExpression = string.Empty;



                    // Both handlers are detached so that the SelectedIndex and DataSource changes
                    // below do not re-enter this method or start a refresh through the symbol
                    // handler; the finally block reattaches them.
                    this.cboBoxExchnage.SelectedIndexChanged -= new EventHandler(this.cboBoxExchnage_SelectedIndexChanged);
                    this.cboBoxScripCode.SelectedIndexChanged -= new EventHandler(cboBoxScripCode_SelectedIndexChanged);

                    string sText = string.Empty;
                    if (this.cboBoxExchnage.SelectedIndex > -1)
                    {
                        sText = this.cboBoxExchnage.SelectedItem.ToString();
                    }
                    if (sText.Equals(string.Empty))
                    {
                        // With nothing selected the first exchange is chosen; on an empty list
                        // this assignment throws and the catch logs it.
                        this.cboBoxExchnage.SelectedIndex = 0;
                        
                    }
                    else
                    {
                        this.cboBoxExchnage.SelectedIndex = this.cboBoxExchnage.Items.IndexOf(sText);
                    }
                    
                    this._filterExpression = _filterExpression + " Exchange ='" + cboBoxExchnage.Text.ToString() + "'";

                    DataSet ds = new DataSet();

                    if (string.IsNullOrEmpty(_filterExpression))
                    {
                        _filterExpression = "1=1";
                    }
                    // The exchange text becomes part of a table name (e.g. "NSE" queries
                    // NSEScripMaster), so names with other characters are not queried and the
                    // symbol list is cleared.
                    if (IsSafeTableName(cboBoxExchnage.Text))
                    {
                        using (TradesDAL objDAL = new TradesDAL())
                        {
                            // OFSNSE, OFSBSE, NSE and BSE load every instrument; any other
                            // exchange excludes rows whose InstrumentName is 'SPREAD'.
                            if (cboBoxExchnage.Text.ToString().Equals("OFSNSE") || cboBoxExchnage.Text.ToString().Equals("OFSBSE") || cboBoxExchnage.Text.ToString().Equals("NSE") || cboBoxExchnage.Text.ToString().Equals("BSE"))
                            {
                                // The literal 'ALL' row has order1 0 and the distinct names have
                                // order1 1, so 'ALL' always sorts first.
                                ds = objDAL.GetSquareOffData("select ShortName from (select 'ALL' as ShortName ,0 as order1 union Select distinct ShortName,1 as order1 from " + cboBoxExchnage.Text.ToString() + "ScripMaster ) a order by order1");
                            }
                            else
                            {
                                ds = objDAL.GetSquareOffData("select ShortName from (select 'ALL' as ShortName ,0 as order1 union Select distinct ShortName,1 as order1 from " + cboBoxExchnage.Text.ToString() + "ScripMaster where InstrumentName <> 'SPREAD') a order by order1");
                            }
                        }
                    }
                    // Clearing the old binding first lets DisplayMember be set before the new
                    // table is bound.
                    cboBoxScripCode.DataSource = null;
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            cboBoxScripCode.DisplayMember = "ShortName";
                            cboBoxScripCode.DataSource = ds.Tables[0];

                            // Selects the first row, which the query's ordering makes 'ALL'.
                            cboBoxScripCode.Text = ds.Tables[0].Rows[0]["ShortName"].ToString();

                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    ErrorLogger.Errorlog("cboBoxExchnage_SelectedIndexChanged" + ex.Message + this.strMessageString);
                }

            }
            finally
            {
                this._filterExpression = string.Empty;




                // Reattached in finally so that user selections fire the handlers again after both
                // the success and the error path.
                cboBoxExchnage.SelectedIndexChanged += cboBoxExchnage_SelectedIndexChanged;
                cboBoxScripCode.SelectedIndexChanged += cboBoxScripCode_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// A new symbol clears the grid and requests the report for it right away.
        /// </summary>
        void cboBoxScripCode_SelectedIndexChanged(object sender, EventArgs e)
        {
          
            try
            {
                dgvInitialMargin.DataSource = null;
                btnRefresh_Click(sender, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same behaviour as the symbol handler: clear the grid and request a new report.
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                dgvInitialMargin.DataSource = null;
                btnRefresh_Click(sender, e);
            }
            catch
            {
            }
        }
        

        /// <summary>
        /// The symbol combo is editable, so Enter lets a typed symbol be used without choosing it
        /// from the list.
        /// </summary>
        void cboBoxScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Enter))
                {
                    dgvInitialMargin.DataSource = null;
                    btnRefresh_Click(sender, e);
                }
            }
            catch
            {
            }
        }

        void OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                string itemName = ((System.Windows.Forms.ToolStripItem)(EltaDorMenuItem)sender).Name;

                VirtualGridDataView _objVGDV = e.View as VirtualGridDataView;

                if (((System.Windows.Forms.ToolStripItem)(EltaDorMenuItem)sender).Name != null)
                {

                }
            }
            catch
            {
            }
        }

        #endregion

        #region UserDefine Methods

        /// <summary>
        /// Accepts only non-empty names made of letters, digits or underscores;
        /// char.IsLetterOrDigit also accepts non-ASCII letters, e.g. "NSE" passes and "NSE;" fails.
        /// </summary>
        private static bool IsSafeTableName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            foreach (char ch in name)
            {
                if (!char.IsLetterOrDigit(ch) && ch != '_')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs once from the constructor to populate both combos; its steps mirror the exchange
        /// change handler.
        /// </summary>
        private void FillComboBox()
        {
            try
            {


                this._filterExpression = string.Empty;

                this.cboBoxExchnage.SelectedIndexChanged -= new EventHandler(this.cboBoxExchnage_SelectedIndexChanged);
                this.cboBoxScripCode.SelectedIndexChanged -= new EventHandler(cboBoxScripCode_SelectedIndexChanged);

                string sText = string.Empty;
                if (this.cboBoxExchnage.SelectedIndex > -1)
                {
                    sText = this.cboBoxExchnage.SelectedItem.ToString();
                }

                // The search list is comma separated with quoted codes, e.g. "'NSE','BSE'" becomes
                // ["NSE", "BSE"].
                List<string> exchMCXOptionFO = new List<string>(EltaDorApplication.DealerInfo.ExchangeSearchList.Replace("'", "").Split(','));
                // These five exchange codes are removed so they are not offered in this report;
                // Remove drops only the first match.
                if (exchMCXOptionFO.Contains("FOBSE"))
                {
                    exchMCXOptionFO.Remove("FOBSE");
                }
                if (exchMCXOptionFO.Contains("FONSE"))
                {
                    exchMCXOptionFO.Remove("FONSE");
                }
                if (exchMCXOptionFO.Contains("CDNSE"))
                {
                    exchMCXOptionFO.Remove("CDNSE");
                }
                if (exchMCXOptionFO.Contains("CDBSE"))
                {
                    exchMCXOptionFO.Remove("CDBSE");
                }
                if (exchMCXOptionFO.Contains("MCXSX"))
                {
                    exchMCXOptionFO.Remove("MCXSX");
                }


                // Binding changes the selection, which would fire the handlers if they had not
                // been detached above.
                cboBoxExchnage.DataSource = exchMCXOptionFO;
                


                if (sText.Equals(string.Empty))
                {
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
                    // IndexOf returns -1 if the earlier selection is missing from the new list,
                    // which leaves no item selected.
                    cboBoxExchnage.SelectedIndex = cboBoxExchnage.Items.IndexOf(sText);
                }

                this._filterExpression = _filterExpression + " Exchange ='" + cboBoxExchnage.Text.ToString() + "'";
                
                try
                {
                    try
                    {


                        DataSet ds = new DataSet();
                        if (string.IsNullOrEmpty(_filterExpression))
                        {
                            _filterExpression = "1=1";
                        }
                        if (IsSafeTableName(cboBoxExchnage.Text))
                        {
                            using (TradesDAL objDAL = new TradesDAL())
                            {
                                // Unlike the exchange handler, only NSE and BSE load every
                                // instrument here; OFSNSE and OFSBSE also have SPREAD rows
                                // excluded.
                                if (cboBoxExchnage.Text.Equals("NSE") || cboBoxExchnage.Text.Equals("BSE"))
                                {
                                    ds = objDAL.GetSquareOffData("select ShortName from (select 'ALL' as ShortName ,0 as order1 union Select distinct ShortName,1 as order1  from " + cboBoxExchnage.Text.ToString() + "ScripMaster) a order by order1");
                                }
                                else
                                {
                                    ds = objDAL.GetSquareOffData("select ShortName from (select 'ALL' as ShortName ,0 as order1 union Select distinct ShortName,1 as order1  from " + cboBoxExchnage.Text.ToString() + "ScripMaster  where InstrumentName <> 'SPREAD') a order by order1");
                                }
                            }
                        }
                        cboBoxScripCode.DataSource = null;
                        if (ds != null && ds.Tables.Count > 0)
                        {
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                cboBoxScripCode.DisplayMember = "ShortName";
                                cboBoxScripCode.DataSource = ds.Tables[0];

                                cboBoxScripCode.Text = ds.Tables[0].Rows[0]["ShortName"].ToString();

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Errorlog("FillComboBox" + ex.Message + "  " + this.strMessageString);
                    }
                }
                finally
                {
                    this._filterExpression = string.Empty;
                }


                // Reattached only once both lists are filled, so later user selections drive the
                // refresh.
                this.cboBoxExchnage.SelectedIndexChanged += new EventHandler(this.cboBoxExchnage_SelectedIndexChanged);
                this.cboBoxScripCode.SelectedIndexChanged += new EventHandler(cboBoxScripCode_SelectedIndexChanged);
            }
            catch
            {

            }
        }

        #endregion

        #region ICustomize Members

        public void Customize(CustomizeDO customizeDO)
        {

        }

        #endregion

        #region IWorkspace Members

        /// <summary>
        /// Stores position and size under the keys that LoadWorkspaceDetails reads back.
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            Hashtable wspTable = new Hashtable();
            wspTable["Top"] = this.Top;
            wspTable["Left"] = this.Left;
            wspTable["Width"] = this.Size.Width;
            wspTable["Height"] = this.Size.Height;
            return wspTable;
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, System.Windows.Forms.Form mainFormInstance)
        {
            // The form is made an MDI child and shown before the saved values are applied, so the
            // bounds set below are the ones kept.
            this.MdiParent = mainFormInstance;
            this.Show();
            if (wspTable.ContainsKey("Top"))
            {
                int top = Convert.ToInt32(wspTable["Top"]);
                this.Top = top;
            }
            if (wspTable.ContainsKey("Left"))
            {
                int left = Convert.ToInt32(wspTable["Left"]);
                this.Left = left;
            }
            // Width and Height are applied together, and only if both were saved.
            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
            {
                this.Size = new Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
            }
        }

        #endregion

        private void cntxMenuInitalMargin_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        /// <summary>
        /// Menu items are matched by their display text, so renaming an item's Text changes which
        /// branch runs.
        /// </summary>
        private void cntxMenuInitalMargin_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Text .Equals("Save in csv format"))
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    string cellText = string.Empty;
                    if (dgvInitialMargin != null && dgvInitialMargin.Rows.Count > 0)
                    {
                        int nooforders = dgvInitialMargin.Rows.Count;
                        int i = 0;
                        // Writes the header row; every line, header included, ends with a trailing
                        // comma.
                        for (; i < dgvInitialMargin.Columns.Count; ++i)
                        {
                            sb.Append(dgvInitialMargin.Columns[i].HeaderText + ",");
                        }
                        sb.AppendLine();
                        for (int j = 0; j < nooforders; ++j)
                        {
                            i = 0;
                            for (; i < dgvInitialMargin.Columns.Count; ++i)
                            {
                                // Cell values are assumed non-null; a null cell throws and the
                                // catch below aborts the export with a message.
                                cellText = dgvInitialMargin.Rows[j].Cells[i].Value.ToString();
                                if (cellText.Contains(","))
                                {
                                    // Fields are not quoted, so commas become spaces to keep the
                                    // columns aligned, e.g. "1,234.50" is written as "1 234.50".
                                    cellText = cellText.Replace(",", " ");
                                }
                                sb.Append(cellText + ",");
                            }
                            sb.AppendLine();
                        }
                    }
                    // With no grid rows the builder stays empty and no save dialog appears.
                    if (sb.Length > 0)
                    {
                        // The dialog opens in the configured folder; RestoreDirectory puts the
                        // working directory back after it closes.
                        string path = ConfigurationService.getSaveOrders();
                        SaveFileDialog sdialog = new SaveFileDialog();
                        sdialog.Filter = "VAR Margin Report(*.csv)|*.csv";
                        sdialog.InitialDirectory = path;
                        sdialog.RestoreDirectory = true;
                        if (sdialog.ShowDialog() == DialogResult.OK)
                        {
                            string myfile = sdialog.FileName;
                            if (myfile != "")
                            {
                                using (StreamWriter fs = new StreamWriter(myfile))
                                {
                                    fs.Write(sb);
                                    fs.Close();
                                }
                            }
                        }
                        sdialog.Dispose();

                    }
                }
                else if (e.ClickedItem.Text == "Title Bar")
                {
                    // Toggles between a borderless and a sizable window, and keeps TitleBar in
                    // step with the checked menu item.
                    if (TitleBar == true)
                    {
                        FormBorderStyle = FormBorderStyle.None;
                        TitleBar = false;
                    }
                    else
                    {
                        FormBorderStyle = FormBorderStyle.Sizable;
                        TitleBar = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including a null cell during export, reaches the user as this
                // message.
                MessageBox.Show("Unable to save the report: " + ex.Message, "EltaDor");
            }

        }
    }
}
