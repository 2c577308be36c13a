/*
 * Shows a filterable grid of readjustment records and lets the user narrow it by client, exchange
 * and buy/sell side. The constructor builds a VirtualGridDataView over the designer grid, and
 * QueryGenerator turns the three combo texts into a SQL SELECT that becomes the view's filter when
 * Show is pressed. Whenever the view reports changed data, PopulateComboBox rebuilds the combo
 * lists from distinct table values and reselects the last applied choices kept in _clientCode,
 * _nseCode and _buySell. Refresh downloads one client's data and then empties the grid until Show
 * is pressed again. Context menu actions export the rows to CSV or send the selected row to the
 * trade adaptor.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.IO;



using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.Framework.Services;
using EltaDor.Framework;
using EltaDor.UI.Utility;
using EltaDor.DAL;
using EltaDor.CustomControls;
using EltaDor.UI.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility.Logging;
using static EltaDor.Utility.Enums;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Summary description for Readjustment Report.  
    /// </summary>
    public partial class ReAdjustmentReport : BaseForm,ICustomize,IPrintable,IWorkspace
    {
      #region local variables
        /// <summary>
        /// The last filter choices applied by Show, or reset to "ALL" by Refresh; PopulateComboBox
        /// reads them to reselect the same entries after it clears and refills the combos.
        /// </summary>
        string _buySell = string.Empty;
        string _clientCode = string.Empty;
        string _nseCode = string.Empty;
        /// <summary>
        /// The most recent SQL text built by QueryGenerator, or the empty query set by Refresh.
        /// </summary>
        string _query = string.Empty;
        /// <summary>
        /// Static, so a single lock is shared by every open instance of this form, and their combo
        /// rebuilds run one at a time.
        /// </summary>
        private static readonly object lockObject = new object();
        /// <summary>
        /// Matches PopulateComboBox's signature so that method can re-invoke itself on the UI
        /// thread.
        /// </summary>
        private delegate void crossThreadDataChangeDelegate();
        /// <summary>
        /// Prefix for error codes; each handler appends its own digit, so
        /// "Forms.View.ReAdjustmentReport.4" identifies a failure in btnGo_Click.
        /// </summary>
        string strMessageString = "Forms.View.ReAdjustmentReport.";
        /// <summary>
        /// The data view behind the grid; filtering, selection, export data, printing and workspace
        /// colours all go through it.
        /// </summary>
        EltaDor.Framework.Views.VirtualGridDataView _reAdjustmentReport;
        /// <summary>
        /// Set by LoadWorkspaceDetails; InitializeView skips its customize-and-refresh step when it
        /// is true.
        /// </summary>
        private bool _isLoadingFromWorkspace = false;
      #endregion local variables
        
        /// <summary>
        /// InitializeComponent has to run first because InitializeView reads and fills the designer
        /// controls.
        /// </summary>
        public ReAdjustmentReport() {
            InitializeComponent();
            InitializeView();
            applyLayout("ReAdjustment Report");
        }

        private void ReAdjustmentReport_Load(object sender, EventArgs e)
        {
            // Attaches the shared key filter to all three combos, which limits what can be typed
            // into them.
            cboBuySell.KeyPress +=new KeyPressEventHandler(CommonUtility.NumericCharTextBox_KeyPress);
            cboClientCode.KeyPress+=new KeyPressEventHandler(CommonUtility.NumericCharTextBox_KeyPress);
            cboExchange.KeyPress+=new KeyPressEventHandler(CommonUtility.NumericCharTextBox_KeyPress);
            ApplyTheam(this.Name, Application.OpenForms);
            // With dynamic all-clients data, a dealer of client type "A" who has an active client
            // starts with that client typed in, so Show filters on it right away.
            if (ConfigurationService.DynamicDealerAllClientsData && EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)) { 
                    cboClientCode.Text=EltaDorApplication.DealerInfo.ActiveClient;
            }
        }

        private void ctxtMenuReAdjustmentReport_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The grid's DataSource is the same view object stored in _reAdjustmentReport by
                // InitializeView, so this check also guards the GetSelectedItem call.
                EltaDor.Framework.Views.VirtualGridDataView virtualDataView = grdReAdjustmentReport.DataSource;
                if (virtualDataView != null)
                {
                    DataRow dR = (DataRow)_reAdjustmentReport.GetSelectedItem();
                    if (dR != null)
                    {
                        // A row whose AllowReadjustment value trims to "0" disables the
                        // ReAdjustment item; any other value, blank included, enables it. If no
                        // row is selected the item keeps its previous state.
                        if (Convert.ToString(dR["AllowReadjustment"]).Trim().Equals("0"))
                        {
                            ctxtMenuReadjustment.Items["ReAdjustment"].Enabled = false;
                        }
                        else
                        {
                            ctxtMenuReadjustment.Items["ReAdjustment"].Enabled = true;
                        }
                    }
                }
                // Keeps the grid-lines menu tick in step with the view's current ShowGrid setting
                // each time the menu opens.
                if (_reAdjustmentReport.ShowGrid)
                    ((ToolStripMenuItem)(ctxtMenuReadjustment.Items["mnuGrid"])).Checked = true;
                else
                    ((ToolStripMenuItem)(ctxtMenuReadjustment.Items["mnuGrid"])).Checked = false;
            }
            catch (Exception ex)
            {
                // A missing menu item by either name makes the indexer return null, and the
                // resulting exception ends up here and is logged instead of stopping the menu.
                ErrorLogger.HandleError("ctxtMenuReAdjustmentReport_Opening", ex, strMessageString + "2");
            }
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                // The filter is built from whatever text the combos show now, typed text included,
                // not only list selections.
                _query = QueryGenerator();
                _query = "(" + _query + ")";
                // At construction the view receives "ReAdjustmentReport^(query)", while here it
                // receives "(query)^"; both forms pass through ChangeFilter unchanged.
                _reAdjustmentReport.ChangeFilter(_query + "^");
                // Saved after the filter is applied so later combo rebuilds reselect exactly the
                // values this filter used.
                _clientCode = cboClientCode.Text;
                _nseCode = cboExchange.Text;
                _buySell = cboBuySell.Text;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnGo_Click", ex, strMessageString + "4");
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // A client-wise refresh needs one specific client, so "ALL", "(ALL)" and blank
                // are rejected before any download starts.
                if (this.cboClientCode.Text.Equals("(ALL)") || this.cboClientCode.Text.Equals("ALL") || this.cboClientCode.Text.Equals(""))
                {
                    MessageBox.Show("Please select Client for clientwise refresh.", "EltaDor");
                    return;
                }
                // Flags the next download as a single-client download on the shared trade
                // controller before the report refresh is requested.
                EltaDorApplication.TradeController._isSingleDownload = true;       
                EltaDorApplication.TradeController.RptExtenedProp.Add("READJUSTMENTREPORT", new object[5] { false, false, "", 0, "" });
                // Downloads the report for the one client typed in the combo; the checks above
                // make sure that text is a specific client.
                _reAdjustmentReport.RefreshReport("READJUSTMENTREPORT", ReportDownloadType.ClientWise, cboClientCode.Text);

                // All three saved choices go back to "ALL", so the rebuild below selects the first
                // entry of each combo.
                _clientCode = "ALL";
                _nseCode = "ALL";
                _buySell = "ALL";

                PopulateComboBox();
                // The condition 1 = 2 matches no row, so the grid is empty after a refresh until
                // the user presses Show.
                _query = "Select * FROM ReAdjustmentReport where 1 = 2";
                _reAdjustmentReport.ChangeFilter(_query + "^");
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnRefresh_Click", ex, strMessageString + "5");
            }
        }

        void _reAdjustmentReport_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                DataRow dr;
                string selectedSymbol = null;

                // Read before the branch because non-save menu items act on the currently selected
                // row.
                dr = _reAdjustmentReport.GetSelectedItem() as DataRow;
                BuyOrSellType mode;
                if (((EltaDorMenuItem)sender).Name == "mnuSave")
                {
                    StringBuilder sb = new StringBuilder();
                    string dynamicColumn = string.Empty;

                    if (_reAdjustmentReport != null)
                    {
                        if (_reAdjustmentReport.RowCount > 0)
                        {

                            int intRows = _reAdjustmentReport.RowCount;
                            // The header line lists the view's selected column names, each
                            // followed by a comma, so every CSV line ends with a trailing comma.
                            for (int j = 0; j < _reAdjustmentReport.SelectedColumns.Count; j++)
                            {
                                sb.Append(_reAdjustmentReport.SelectedColumns[j] + ",");
                            }
                            sb.AppendLine();
                            // Rows are read from index 1 up to RowCount inclusive, so the array
                            // must hold RowCount + 1 rows.
                            string[][] myarrData = _reAdjustmentReport.GetFullData(false);
                            
                            for (int i = 1; i <= intRows; i++)
                            {
                                for (int j = 0; j < _reAdjustmentReport.SelectedColumns.Count; j++)
                                {                                    
                                    dynamicColumn = myarrData[i][j];
                                    // Commas inside a cell become spaces so the cell doesn't split
                                    // into extra CSV columns; for example "1,000" is written as "1
                                    // 000".
                                    if (dynamicColumn.Contains(","))
                                    {
                                        dynamicColumn = dynamicColumn.Replace(",", " ");
                                    }                                    
                                    sb.Append(dynamicColumn + ",");
                                }
                                sb.AppendLine();
                            }
                        }
                    }
                    // Nothing is written and no dialog appears when the view is null or has no
                    // rows, since the builder is then still empty.
                    if (sb.Length > 0)
                    {
                        // The configured save folder is only the dialog's starting directory;
                        // RestoreDirectory puts the process's current directory back after the
                        // dialog closes.
                        string savePath = ConfigurationService.getSaveOrders();

                        SaveFileDialog fileDialog = new SaveFileDialog();
                        fileDialog.Filter = "Readjustment Report(*.csv)|*.csv";
                        fileDialog.InitialDirectory = savePath;
                        fileDialog.RestoreDirectory = true;
                        if (fileDialog.ShowDialog() == DialogResult.OK)
                        {
                            string fileName = fileDialog.FileName;
                            if (fileName != "")
                            {
                                // StreamWriter(fileName) creates the file or overwrites an
                                // existing one.
                                using (StreamWriter sw = new StreamWriter(fileName))
                                {
                                    sw.Write(sb);
                                    sw.Close();
                                }
                            }
                        }
                        fileDialog.Dispose();
                    }
                }
                else if (dr != null)
                {
                    // A trimmed "B" means Buy; every other value, blank included, is treated as
                    // Sell.
                    selectedSymbol = dr["BuySellIndicator"].ToString().Trim();
                    mode = selectedSymbol.Equals("B") ? BuyOrSellType.Buy : BuyOrSellType.Sell;
                    if (dr != null)
                    {
                        // Passes the whole row, the side and the AccountInfo command to the trade
                        // adaptor, tagged as coming from this form.
                        EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(CommandContextSender.ReAdjustmentReportForm, Commands.AccountInfo, mode, dr));
                         
                    }
                }
            }
          
            catch (Exception ex)
            {
                ErrorLogger.HandleError("_reAdjustmentReport_OnUserMenuItemClicked", ex, strMessageString + "6");
            }
        }


        private void Combo_KeyDown(object sender,KeyEventArgs e)
        {
            // Down arrow on a closed combo opens its list instead of moving to the next item.
            if (sender is ComboBox && e.KeyCode == Keys.Down && !((ComboBox)sender).DroppedDown)
            {
                ((ComboBox)sender).DroppedDown = true;
            }
        }

        private void btnRefresh_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Tab from Refresh selects the first data row, so keyboard focus lands on grid
            // content; with no rows nothing is selected.
            if ((e.KeyCode == Keys.Tab) && grdReAdjustmentReport.RowCount > 0)
            {
                grdReAdjustmentReport.SelectRow(1);

            }
        }

        private void grdReAdjustmentReport_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Tab wraps focus from the grid back to the first filter combo.
            if (e.KeyCode == Keys.Tab)
            {
                this.cboClientCode.Focus();
            }
            // Shift+Tab also meets the first check, so focus goes briefly to the client combo and
            // then ends on Refresh.
            if (e.KeyCode == Keys.Tab && e.Shift)
            {
                this.btnRefresh.Focus();
            }
        }

        private void ReAdjustmentReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Saves the form's size and position under the view's name so applyLayout can
                // restore them next time.
                CustomizeUserInterface.WriteLayoutXMLAfterClose(_reAdjustmentReport.Name, this.Size, this.Top, this.Left);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ReAdjustmentReport_FormClosed", ex, strMessageString + "3");
            }
        }



        #region Methods


        private void InitializeView()
        {
            // FillCombos must run first so each combo shows its first entry and QueryGenerator has
            // text to read; with "ALL" everywhere the first query is "Select * FROM
            // ReAdjustmentReport WHERE 1=1".
            FillCombos();
            _query = QueryGenerator();
            _query = "ReAdjustmentReport^(" + _query + ")";
            // The view is bound to the grid and the context menu and starts with the query built
            // above.
            _reAdjustmentReport = new EltaDor.Framework.Views.VirtualGridDataView(grdReAdjustmentReport, ctxtMenuReadjustment, "RS", "ReAdjustment Report", _query, string.Empty);
            _reAdjustmentReport.CanMoveColumn = true;
            _reAdjustmentReport.CanShowRowHeader = false;
            _reAdjustmentReport.ShowGrid = PreferencesController.ShowGrid;
            // Setting the form's ContextMenuStrip lets the same menu open anywhere on the form,
            // not only on the grid.
            this.ContextMenuStrip = ctxtMenuReadjustment;
            _reAdjustmentReport.Name = "ReAdjustment Report";
            grdReAdjustmentReport.DataSource = _reAdjustmentReport;
            // Only on a normal start are saved customizations applied and the grid drawn at once.
            if (!_isLoadingFromWorkspace)
            {
                this.formCustomize(_reAdjustmentReport.Name, false);
                _reAdjustmentReport.RefreshGrid();
            }

            // Handlers are attached after the initial refresh; the PopulateComboBox call that
            // follows fills the combos for the first time.
            ctxtMenuReadjustment.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtMenuReAdjustmentReport_Opening);
            _reAdjustmentReport.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(_reAdjustmentReport_OnUserMenuItemClicked);
            _reAdjustmentReport.OnViewDataChanged += new ViewDataChanged(this._reAdjustmentReport_OnViewDataChanged);
            PopulateComboBox();
        }

        /// <summary>
        /// Data changes can arrive from a background download, which is why PopulateComboBox checks
        /// InvokeRequired.
        /// </summary>
        private void _reAdjustmentReport_OnViewDataChanged(object sender, VirtualGridDataChangedEventArgs e)
        {
            PopulateComboBox();
        }


        /// <summary>
        /// To Populate the Comboboxes 
        /// </summary>
        private void FillCombos() {
            // For source "7" the dealer's own client code replaces "ALL" as the first client
            // entry, so the client filter is never "all clients" at startup.
            if (EltaDorApplication.DealerInfo.Source == "7")
            {
                cboClientCode.Items.Add(EltaDor.Framework.EltaDorApplication.DealerInfo.ClientCode);
            }
            else
            {
            cboClientCode.Items.Add("ALL");
            }
            cboExchange.Items.Add("ALL");
            cboBuySell.Items.Add("ALL");

            // Every combo has exactly one item at this point, so index 0 is always valid.
            cboClientCode.SelectedIndex = 0;
            cboExchange.SelectedIndex = 0;
            cboBuySell.SelectedIndex = 0;
        }

        private void PopulateComboBox()
        {
            try
            {
                // Invoke runs the same method on the UI thread and waits for it to finish, so the
                // rebuild below only ever runs on the thread that owns the combos.
                if (this.InvokeRequired)
                {
                    crossThreadDataChangeDelegate del = new crossThreadDataChangeDelegate(PopulateComboBox);
                    this.Invoke(del);
                }
                else
                {
                    lock (lockObject)
                    {
                        // Clearing and refilling through FillCombos keeps "ALL" (or the dealer's
                        // client) at index 0 of each combo.
                        cboClientCode.Items.Clear();
                        cboExchange.Items.Clear();
                        cboBuySell.Items.Clear();
                        FillCombos();
                        OrdersBookDAL _orderBookDAL = new OrdersBookDAL();

                        // Source "7" skips the client list entirely, leaving only the dealer's own
                        // code from FillCombos.
                        if (EltaDorApplication.DealerInfo.Source != "7")
                        {
                            if (!ConfigurationService.DynamicDealerAllClientsData)
                            {
                                // Without dynamic all-clients data, an active client is put first
                                // and the combo is locked, so the user cannot pick another client.
                                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                                {
                                    cboClientCode.Items.Insert(0, new ListItem(EltaDorApplication.DealerInfo.ActiveClient, EltaDorApplication.DealerInfo.ActiveClient));
                                    cboClientCode.SelectedIndex = 0;
                                    cboClientCode.Enabled = false;
                                }
                                // Distinct client codes come from the report table itself, so the
                                // list shows only clients that have rows.
                                DataTable ClientCodeDetails = _orderBookDAL.GetOrdersDetails("(SELECT DISTINCT ClientCode FROM ReAdjustmentReport)", string.Empty, string.Empty);
                                for (Int32 i = 0; i < ClientCodeDetails.Rows.Count; i++)
                                {
                                    try
                                    {
                                        cboClientCode.Items.Add(ClientCodeDetails.Rows[i][0]).ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                        // A row that fails is logged with its index and the total
                                        // count, and the loop goes on with the next row.
                                        ErrorLogger.Errorlog("PopulateComboBox(cboClientCode:ClientCodeDetails.Rows.Count(i)" + ClientCodeDetails.Rows.Count + "(" + i + ")");
                                        ErrorLogger.Errorlog("PopulateComboBox(Message:" + ex.Message + "(StackTrace:" + ex.StackTrace + ")");
                                    }
                                }
                            }
                            else
                            {
                                DataTable clientCodeDetails = _orderBookDAL.GetOrdersDetails("(SELECT DISTINCT ClientCode FROM ReAdjustmentReport)", string.Empty, string.Empty);
                                for (Int32 i = 0; i < clientCodeDetails.Rows.Count; i++)
                                {
                                    try
                                    {
                                        cboClientCode.Items.Add(clientCodeDetails.Rows[i][0]).ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorLogger.Errorlog("PopulateComboBox(cboClientCode:ClientCodeDetails.Rows.Count(i)" + clientCodeDetails.Rows.Count + "(" + i + ")");
                                        ErrorLogger.Errorlog("PopulateComboBox(Message:" + ex.Message + "(StackTrace:" + ex.StackTrace + ")");
                                    }
                                }
                                // In the dynamic case the active client is only pre-typed; the
                                // combo stays enabled.
                                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                                {
                                    cboClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                                }
                            }    
                        }
                        // Exchange choices are built from the table's distinct Exchange values for
                        // every source.
                        DataTable NseCodeDetails = _orderBookDAL.GetOrdersDetails("(SELECT DISTINCT Exchange FROM ReAdjustmentReport)", string.Empty, string.Empty);
                        for (Int32 i = 0; i < NseCodeDetails.Rows.Count; i++)
                        {
                            try
                            {
                                cboExchange.Items.Add(NseCodeDetails.Rows[i][0]).ToString();
                            }
                            catch (Exception ex)
                            {
                                ErrorLogger.Errorlog("PopulateComboBox(cboNseCode:NseCodeDetails.Rows.Count(i)" + NseCodeDetails.Rows.Count + "(" + i + ")");
                                ErrorLogger.Errorlog("PopulateComboBox(Message:" + ex.Message + "(StackTrace:" + ex.StackTrace + ")");
                            }
                        }

                        cboBuySell.Items.Add("BUY");
                        cboBuySell.Items.Add("SELL");
                        // With no saved client, the active client wins if there is one; otherwise
                        // the first entry is selected.
                        if (string.IsNullOrEmpty(_clientCode) || _clientCode.ToUpper().Equals("ALL"))
                        {
                            if (string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                            {
                                cboClientCode.SelectedIndex = 0;
                            }
                            else
                            {
                                cboClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                            {
                                cboClientCode.Text = _clientCode;
                            }
                            else
                            {
                                // IndexOf returns -1 when the saved client is no longer listed,
                                // which leaves the combo with no selection.
                                cboClientCode.SelectedIndex = cboClientCode.Items.IndexOf(_clientCode);
                            }
                        }

                        if (string.IsNullOrEmpty(_nseCode) || _nseCode.ToUpper().Equals("ALL"))
                        {
                            cboExchange.SelectedIndex = 0;
                        }
                        else
                        {
                            // A saved exchange that no longer appears in the table gets index -1
                            // in the same way.
                            cboExchange.SelectedIndex = cboExchange.Items.IndexOf(_nseCode);
                        }

                        if (string.IsNullOrEmpty(_buySell) || _buySell.ToUpper().Equals("ALL"))
                        {
                            cboBuySell.SelectedIndex = 0;
                        }
                        else
                        {
                            // Only "BUY" and "SELL" can match here, because those are the only
                            // items added after "ALL".
                            cboBuySell.SelectedIndex = cboBuySell.Items.IndexOf(_buySell);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure during the rebuild is only logged, so the combos may stay half
                // filled.
                ErrorLogger.Errorlog("PopulateComboBox(OuterSide)" + ex.Message + "(" + ex.StackTrace + ")");
            }
        }


        /// <summary>
        /// Forms the query 
        /// </summary>
        private string QueryGenerator()
        {
            // Each active filter adds a condition followed by " AND "; the last five characters
            // are cut off at the end.
            string strWhereClause = string.Empty;
            string strTable = "Select * FROM ReAdjustmentReport" + " WHERE ";
            if (cboExchange.Text.Trim() != "ALL")
            {
                // Single quotes are doubled so the text stays inside the SQL string literal; for
                // example O'K becomes 'O''K'.
                strWhereClause += "Exchange= '" + cboExchange.Text.Trim().Replace("'", "''") + "' AND ";
            }
            if (cboClientCode.Text.Trim() != "ALL")
            {
                strWhereClause += "ClientCode= '" + cboClientCode.Text.Trim().Replace("'", "''") + "' AND ";
            }         
            // "BUY" maps to 'B' and any other text except "ALL", including "SELL" and blank, maps
            // to 'S'.
            if (cboBuySell.Text.Trim() != "ALL")
            {
                if (cboBuySell.Text.Trim() == "BUY")
                {
                    strWhereClause += "BuySellIndicator= " + "'B'" + " AND ";
                }
                else
                {
                    strWhereClause += "BuySellIndicator= " + "'S'" + " AND ";
                }
            }           
          
            // Example: exchange "ABC", client "ALL", side "BUY" builds "Exchange= 'ABC' AND
            // BuySellIndicator= 'B' AND "; dropping the trailing five characters gives "Select *
            // FROM ReAdjustmentReport WHERE Exchange= 'ABC' AND BuySellIndicator= 'B'".
            if (!string.IsNullOrEmpty(strWhereClause))
            {
                strWhereClause = strTable + strWhereClause;
                // Any non-empty clause here already includes the table prefix, so it is always
                // longer than five characters.
                if (strWhereClause.Length > 5)
                    strWhereClause = strWhereClause.Remove(strWhereClause.Length - 5, 5);
                
            }
            else
                strWhereClause = strTable + "1=1";
            return strWhereClause;
        }
        #endregion Methods

        #region ICustomize Members

        /// <summary>
        /// Runs the same customize-and-refresh step used at startup so changed settings show at
        /// once.
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            this.formCustomize(_reAdjustmentReport.Name, false);
            _reAdjustmentReport.RefreshGrid();    
        }

        #endregion

        #region IPrintable Members

        public void Print()
        {
            // Print sends GetData() and the view Name as the title, while PrintPreview sends
            // GetData(false) and FormName.
            PrintReport.Print(_reAdjustmentReport.GetData(), _reAdjustmentReport.ColumnHeadings, _reAdjustmentReport.ColCount, _reAdjustmentReport.RowCount, _reAdjustmentReport.Name, _reAdjustmentReport.ProfileName, _reAdjustmentReport.PortFolioName);

        }

        public void PrintPreview()
        {
            PrintReport.PrintPreview(_reAdjustmentReport.GetData(false), _reAdjustmentReport.ColumnHeadings, _reAdjustmentReport.ColCount, _reAdjustmentReport.RowCount, _reAdjustmentReport.FormName, _reAdjustmentReport.ProfileName, _reAdjustmentReport.PortFolioName);
        }
        #endregion

        #region IWorkspace Members

        public Hashtable SaveWorkspaceDetails()
        {
            // These keys are exactly the ones LoadWorkspaceDetails reads back.
            Hashtable wspace_Table = new Hashtable();
            wspace_Table.Add("CurrentSize", this.Size);
            wspace_Table.Add("TitleBar", this.FormBorderStyle);
            wspace_Table.Add("Top", this.Top);
            wspace_Table.Add("Left", this.Left);
            wspace_Table.Add("GridBackColor", _reAdjustmentReport.BackGroundColor);
            wspace_Table.Add("GridForeColor", _reAdjustmentReport.ForeGroundColor);
            wspace_Table.Add("SelectedColumns", _reAdjustmentReport.SelectedColumns);
            return wspace_Table;
        }

        public void LoadWorkspaceDetails(System.Collections.Hashtable wspTable, Form mainFormInstance)
        {
            // The flag is set before the form is shown and sized; each key below is optional, and
            // a missing one keeps the current value.
            _isLoadingFromWorkspace = true;
            // The form becomes an MDI child of the given main form and is shown before its saved
            // size and position are applied.
            this.MdiParent = mainFormInstance;
            this.Show();
            if (wspTable.ContainsKey("CurrentSize"))
                this.Size = (System.Drawing.Size)wspTable["CurrentSize"];
            if (wspTable.ContainsKey("Top"))
                this.Top = Convert.ToInt32(wspTable["Top"]);
            if (wspTable.ContainsKey("Left"))
                this.Left = Convert.ToInt32(wspTable["Left"]);
            if (wspTable.ContainsKey("TitleBar"))
                this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)wspTable["TitleBar"];
            if (wspTable.ContainsKey("GridBackColor"))
                _reAdjustmentReport.BackGroundColor = (System.Drawing.Color)wspTable["GridBackColor"];
            if (wspTable.ContainsKey("GridForeColor"))
                _reAdjustmentReport.ForeGroundColor = (System.Drawing.Color)wspTable["GridForeColor"];
            // Restores the saved column choice, which also drives the CSV header and the columns
            // exported.
            if (wspTable.ContainsKey("SelectedColumns"))
                _reAdjustmentReport.SelectedColumns = (System.Collections.ArrayList)wspTable["SelectedColumns"];
        }

        #endregion
    }
}
