/*
 * Shows client margin rows from the local ClientMargin table in a read-only virtual grid, filtered
 * by client code, segment account and whether cash was deposited. On load, InitializeView fills
 * the client and segment combos, builds a filter string with QueryGenerator and binds a
 * VirtualGridDataView to the grid. Later Show clicks, dashboard calls and RefreshForm rebuild that
 * string and hand it to the view's ChangeFilter. The Refresh button registers a pending
 * ClientMargin entry on the trade controller and asks the view to refresh the report for one
 * client; while that entry exists, further requests are refused. In dashboard mode the filter
 * panel and border are hidden and the filter comes only from SetFilterFromDashboard. Workspace
 * hashtables save and restore layout and the chosen client, and the grid's context menu opens
 * margin detail (posted as JSON through WebRequestProcessor) or exposure views for the selected
 * row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.Drawing;

using EltaDor.Framework;
using EltaDor.Framework.Views;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Controllers;
using EltaDor.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using EltaDor.Utility;
using EltaDor.DAL;
using EltaDor.Framework.Services;
using Newtonsoft.Json;




namespace EltaDor.UI.Forms.View
{
    public partial class ClientMarginReportForm : BaseForm, EltaDor.Framework.Interfaces.ICustomize, IPrintable, IWorkspace, EltaDor.Framework.Interfaces.IRefreshForm
    {
        /// <summary>
        /// Prefix for the identifiers passed to ErrorLogger.HandleError; each handler appends its
        /// own number, e.g. the load handler uses suffix "1" and the Show button "4".
        /// </summary>
        private string strMessageString = "Forms.View.ClientMarginReportForm.";

        /// <summary>
        /// VirtualGridDataView to Bind the client margin report
        /// </summary>
        private VirtualGridDataView _ClientMarginReportView;

        /// <summary>
        /// Last filter built by QueryGenerator; InitializeView hands it to the view's constructor,
        /// and filterRecords and refreshView rebuild it before each ChangeFilter call.
        /// </summary>
        private string _query = "";
        /// <summary>
        /// Client code supplied by SetFilterFromDashboard and read only by QueryGenerator in
        /// dashboard mode, where an empty value still yields the condition ClientCode = ''.
        /// </summary>
        private string DashBoardClientCode = "";
        /// <summary>
        /// Set by LoadWorkspaceDetails before it calls Show, so the Load handler and InitializeView
        /// skip the default customization, key handler hookup and title-bar menu sync that the
        /// restored settings replace.
        /// </summary>
        private bool _isLoadingFromWorkspace;
        /// <summary>
        /// While true, RefreshSegmentAccount returns without querying; it is raised around
        /// FillCombo so that rebinding the client combo, which can raise SelectedIndexChanged, does
        /// not reload the segment list during initialization.
        /// </summary>
        private bool _isRefreshreport = false;
        /// <summary>
        /// Colour settings node for this form; InitializeView reads it to pick the grid's default
        /// or user-defined colours.
        /// </summary>
        private System.Xml.XmlNode xmlNode = null;        
        /// <summary>
        /// Dashboard mode: hides the filter panel and border, hides the TitleBar menu item, and
        /// makes QueryGenerator filter only on DashBoardClientCode.
        /// </summary>
        private bool _IsThisOpenFromDashBoard = false;

        /// <summary>
        /// Set the Default Constrains and null initialization
        /// </summary>
        public ClientMarginReportForm()
        {
            // Standard construction: the form shows its filter panel and takes its filter from the
            // combos.
            InitializeComponent();
        }

        public ClientMarginReportForm(string strFilterCondition, bool isFromDashBoard)
        {
            // Puts the form in dashboard mode before InitializeComponent; the client code arrives
            // later through SetFilterFromDashboard, so it starts empty.
            _IsThisOpenFromDashBoard = true;
            DashBoardClientCode = "";
            InitializeComponent();
        }

        /// <summary>
        /// Stores the dashboard's client code and, once the view exists, reapplies the filter and
        /// moves to the first data cell. If called before Load it only stores the code, which
        /// InitializeView then uses for the first query.
        /// </summary>
        public void SetFilterFromDashboard(string clientcode)
        {
            try
            {
                // Null and empty both become an empty string, so QueryGenerator can call Replace
                // on it without a null check.
                if (string.IsNullOrEmpty(clientcode))
                {
                    DashBoardClientCode = "";
                }
                else
                {
                    DashBoardClientCode = clientcode;
                }

                // The view is created by InitializeView during Load; before that there is nothing
                // to filter.
                if (_ClientMarginReportView != null)
                {
                    filterRecords();
                    grdClientMarginReport.Select();
                    if (grdClientMarginReport != null && grdClientMarginReport.RowCount > 0)
                    {
                        // Cell (1, 1) is the first data row and column past the headers;
                        // ScrollInView brings it on screen.
                        grdClientMarginReport.CurrentCell.MoveTo(1, 1, Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.ScrollInView);
                    }
                }
            }
            catch (Exception error)
            {
                // Failures here are written to the file log and not shown to the user.
                FileLogger.logMessage("ClientMarginReportForm - SetFilterFromDashboard() " + error.Message + " : " + error.StackTrace);
            }
        }

        /// <summary>
        /// On Form Load
        /// </summary>
        private void ClientMarginReportForm_Load(object sender, EventArgs e)
        {
           
            // Any failure during load goes to ErrorLogger with suffix "1", and the form stays open
            // with whatever was set up before the error.
            try
            {
                // Set the controls visible false if its opening from Dashboard
                if (_IsThisOpenFromDashBoard)
                {
                    // Dashboard forms take their filter from SetFilterFromDashboard, so the combos
                    // and buttons are hidden.
                    pnlFilter.Visible = false;
                }

                // Uncheck the checkbox if clientType is 'A' and ActiveClient is not null or empty.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    // A type "A" dealer with an active client starts with the cash filter off, so
                    // BindClientCombo lists every client rather than only those with CashDeposited
                    // above zero.
                    chkClientWithCash.Checked = false;
                }

                // Set the workspace customize if form is not loaded from workspace.
                if (_isLoadingFromWorkspace != true)
                {
                    // Workspace restores skip this default customization because
                    // LoadWorkspaceDetails applies the saved settings right after Show.
                    formCustomize("Client Margin Report", false);                    

                    _isRefreshreport = true;
                    // CommonUtility.NumericCharTextBox_KeyPress is added alongside the designer's
                    // cboClientCode_KeyPress, so both handlers run for each key press.
                    cboClientCode.KeyPress += new KeyPressEventHandler(CommonUtility.NumericCharTextBox_KeyPress);
                    _isRefreshreport = false;
                    cboSegmentAccount.KeyPress += new KeyPressEventHandler(CommonUtility.NumericCharTextBox_KeyPress);
                }
               
                ApplyTheam(this.Name, Application.OpenForms);
                
                btnRefresh.Visible = true;

                //Initialize the view
                InitializeView();

                // Attached only after InitializeView has filled the client combo, so the Checked
                // change made earlier in this handler does not trigger a second FillCombo pass.
                chkClientWithCash.CheckedChanged += new EventHandler(chkClientWithCash_CheckedChanged);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ClientMarginReportForm_Load", ex, this.strMessageString + "1");
                
            }
        }

        /// <summary>
        /// If Formclosed dispose the view object
        /// </summary>
        private void ClientMarginReportForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (_ClientMarginReportView != null)
                {
                    // Lets the view release what it holds once the form closes; skipped when load
                    // failed before the view was created.
                    _ClientMarginReportView.CloseView();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ClientMarginReportForm_FormClosed", ex, this.strMessageString + "3");
            }
        }


        /// <summary>
        /// Implements the Interface Customize and 
        /// Customizes the View
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            // Reapplies customization under the view's name, then redraws the grid so the new
            // settings show at once.
            formCustomize(_ClientMarginReportView.Name, false);
            _ClientMarginReportView.RefreshGrid();
        }

        /// <summary>
        /// Prints the data displayed on the grid    
        /// </summary>
        public void Print()
        {
            // Printing proceeds only when the grid is bound to a VirtualGridDataView, which
            // InitializeView sets up; otherwise Print does nothing.
            VirtualGridDataView virtualgriddataview = grdClientMarginReport.DataSource as VirtualGridDataView;
            if (virtualgriddataview != null)
                PrintReport.Print(_ClientMarginReportView.GetData(false), _ClientMarginReportView.ColumnHeadings,
                    _ClientMarginReportView.ColCount, _ClientMarginReportView.RowCount,
                    "ClientMarginReportForm", _ClientMarginReportView.ProfileName,
                    _ClientMarginReportView.PortFolioName);
        }
        /// <summary>
        /// Prints Preview the data displayed on the grid    
        /// </summary>
        public void PrintPreview()
        {
        }

        /// <summary>
        /// Saves the work space Details.
        /// </summary>
        /// <returns></returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // These keys must match the ones LoadWorkspaceDetails reads; the client is saved as
            // the combo text, so a typed value is saved even if it was never picked from the list.
            return new Hashtable
						{
							{"CurrentSize", Size},
							{"TitleBar", FormBorderStyle},
							{"Grid", _ClientMarginReportView.ShowGrid},
							{"Top", this.Top},
							{"Left", this.Left},
							{"GridBackColor", _ClientMarginReportView.BackGroundColor},
							{"GridForeColor", _ClientMarginReportView.ForeGroundColor},
							{"SelectedColumns", _ClientMarginReportView.SelectedColumns},
							{"ClientCode", cboClientCode.Text},
						};
        }

        /// <summary>
        /// Load the details saved in the work space.
        /// </summary>
        /// <param name="wspTable"></param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Set before Show, because Show raises Load, and the Load handler must already see the
            // workspace flag.
            _isLoadingFromWorkspace = true;
            string strClientCode = "";
            MdiParent = mainFormInstance;
            // Show runs the Load handler and so InitializeView; the view has to exist before the
            // steps below use it.
            Show();
            // Client Code

            if (wspTable.ContainsKey("ClientCode"))
            {
                strClientCode = wspTable["ClientCode"].ToString();
            }

            // The saved client is applied only when the combo has items and one of them matches
            // exactly, ignoring case (FindStringExact); otherwise the selection made at load
            // stays.
            if ((cboClientCode.Items.Count > 0) & !(cboClientCode.FindStringExact(strClientCode.Trim()) == -1))
            {
                // Existing rows are cleared before the saved client's filter replaces the one
                // built at load.
                _ClientMarginReportView.ClearData();
                cboClientCode.Text = strClientCode.Trim();
                filterRecords();
            }

            if (wspTable.ContainsKey("CurrentSize"))
            {
                // Each saved value is optional and is cast back to the type SaveWorkspaceDetails
                // stored; an entry of another type throws InvalidCastException to the caller,
                // since nothing here catches it.
                Size = (Size)wspTable["CurrentSize"];
            }
            if (wspTable.ContainsKey("Top"))
            {
                Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                Left = Convert.ToInt32(wspTable["Left"]);
            }
            if (wspTable.ContainsKey("TitleBar"))
            {
                FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }
            if (wspTable.ContainsKey("Grid"))
            {
                _ClientMarginReportView.ShowGrid = (bool)wspTable["Grid"];
            }


            if (wspTable.ContainsKey("GridBackColor"))
            {
                _ClientMarginReportView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }
            if (wspTable.ContainsKey("GridForeColor"))
            {
                _ClientMarginReportView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            }
            if (wspTable.ContainsKey("SelectedColumns"))
            {
                _ClientMarginReportView.SelectedColumns = (ArrayList)wspTable["SelectedColumns"];
            }
            // One redraw after all saved settings are applied.
            _ClientMarginReportView.RefreshGrid();
        }


        /// <summary>
        /// Initializes the view.
        /// </summary>
        private void InitializeView()
        {
            // Dashboard mode skips combo filling; its query comes only from DashBoardClientCode.
            if (_IsThisOpenFromDashBoard)
            {
                _query = QueryGenerator();
            }
            else
            {
                _isRefreshreport = true;
                // The client combo is filled with the suppression flag set, so its
                // SelectedIndexChanged does not query segments before FillSegmentCombo below has
                // loaded the full list.
                FillCombo(chkClientWithCash.Checked, true);
                _isRefreshreport = false;
                FillSegmentCombo();
                // The first query reflects whatever client and segment the combos hold after
                // filling.
                _query = QueryGenerator();
                
                if (!EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    // For dealers whose type is not "A", any "1 = 1" text in the filter becomes
                    // the always-false "1 = 2".
                    _query = _query.Replace("1 = 1", "1 = 2");
                }
                else if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    // For type "A", the same swap is made when no specific client is chosen: empty
                    // text or ALL in any case.
                    if (string.IsNullOrEmpty(cboClientCode.Text.Trim()) || cboClientCode.Text.ToUpper().Trim() == "ALL")
                    {
                        _query = _query.Replace("1 = 1", "1 = 2");
                    }
                }
                
            }
            // Create the Virtual data view.
            _ClientMarginReportView = new VirtualGridDataView(grdClientMarginReport, ctxtMenuClientMarginReport, "RS", "Client Margin Report", "ClientMargin^ClientMargin^ClientCode|Ascending", _query, true);

            // set the initial preferences for the grid.
            _ClientMarginReportView.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.FlatBlue;
            // Column moving and sorting are allowed, while row headers, row dragging, deleting and
            // blank-row insertion are off, in line with the grid's read-only setup.
            _ClientMarginReportView.CanMoveColumn = true;
            _ClientMarginReportView.CanShowRowHeader = false;
            // FT Lite
            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
            {
                // Under that trading source the grid-line choice comes from its own preference
                // rather than the general ShowGrid one.
                _ClientMarginReportView.ShowGrid = PreferencesController.FTLiteShowGrid; 
            }
            else
            {
                _ClientMarginReportView.ShowGrid = PreferencesController.ShowGrid; 
            }
            _ClientMarginReportView.CanShowColumnHeader = true;
            _ClientMarginReportView.DeleteKeyEnabled = false;
            _ClientMarginReportView.CanDragRow = false;
            _ClientMarginReportView.CanSort = true;
            _ClientMarginReportView.IsSelectLastRow = false;
            _ClientMarginReportView.CanInsertBlankRow = false;
            // Opening hides the TitleBar item in dashboard mode; user menu clicks go to the margin
            // and exposure detail handler.
            ctxtMenuClientMarginReport.Opening += ctxtMenuClientMarginReport_Opening;
            _ClientMarginReportView.OnUserMenuItemClicked += _ClientMarginReportView_OnUserMenuItemClicked;
           
            //Predefined colors
            string[] strColor;
            char[] separator = { ',' };
            // Reads this form's colour node; the View attribute's default flag chooses which
            // colour pair applies.
            xmlNode = getFormNode("Client Margin Report", CustomizeType.enumColor);
            System.Xml.XmlNode node = xmlNode.SelectSingleNode("Attribute[@name = 'View']");
            if (node != null)
            {
                // A default of "Y" selects the Default child elements, and any other value selects
                // the UserDefined ones.
                string strDefault = node.Attributes.GetNamedItem("default").InnerText;
                if (strDefault == "Y")
                {
                    strDefault = "Default";
                }
                else
                {
                    strDefault = "UserDefined";
                }
                string strBackColor = node.SelectSingleNode("BackgroundColor/" + strDefault).InnerText;
                string strForeColor = node.SelectSingleNode("ForegroundColor/" + strDefault).InnerText;
                // Colours are stored as comma-separated parts that getFormatedColor turns into a
                // Color.
                strColor = strBackColor.Split(separator);
                _ClientMarginReportView.BackGroundColor = getFormatedColor(strColor);
                strColor = strForeColor.Split(separator);
                _ClientMarginReportView.ForeGroundColor = getFormatedColor(strColor);
            }
            else
            {
                // Without a View node the grid falls back to black text on white.
                _ClientMarginReportView.BackGroundColor = Color.White;
                _ClientMarginReportView.ForeGroundColor = Color.Black;
            }
            // set the datasource for the Grid.
            grdClientMarginReport.DataSource = _ClientMarginReportView;

            //Layout
            applyLayout(_ClientMarginReportView.Name);

            // A restored workspace keeps its own title-bar state, so only a fresh form syncs the
            // TitleBar menu check with the TitleBar property.
            if (_isLoadingFromWorkspace != true)
            {
                ((ToolStripMenuItem)ctxtMenuClientMarginReport.Items["TitleBar"]).Checked = TitleBar;
            }
            if (_IsThisOpenFromDashBoard)
            {
                // Dashboard panes show no border or caption.
                this.FormBorderStyle = FormBorderStyle.None;
            }
        }


        

        /// <summary>
        /// Chooses how the client combo is filled from the dealer type and configuration. Every
        /// path except the dynamic "A" one, which returns early, ends in BindClientCombo(false,
        /// ...), so the locked and disabled cases still rebind the list afterwards.
        /// </summary>
        private void FillCombo(bool IsClientWithCash, bool isCalledFromLoad)
        {
            if (ConfigurationService.getTradingSource().Trim().Equals("7") && !EltaDor.Utility.ConfigurationService.MultiLevelClient )
            {
                // With trading source "7" and multi-level clients off, the combo is set to the
                // dealer's own client code and disabled; BindClientCombo below keeps this text as
                // the selection.
                cboClientCode.Text = EltaDorApplication.DealerInfo.ClientCode;
                cboClientCode.Enabled = false;
            }
            else
            {
                if (EltaDorApplication.DealerInfo.ClientType == "A")
                {

                    if (!EltaDor.Utility.ConfigurationService.DynamicDealerAllClientsData)
                    {
                        // Type "A" without dynamic all-clients data: the combo is disabled and
                        // seeded with the active client or, when the list is empty, with ALL.
                        cboClientCode.Enabled = false;
                        if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                        {
                            cboClientCode.Items.Insert(0, new ListItem(EltaDorApplication.DealerInfo.ActiveClient, EltaDorApplication.DealerInfo.ActiveClient));
                            cboClientCode.SelectedIndex = 0;
                        }
                        else if (cboClientCode.Items.Count == 0)
                        {
                            cboClientCode.Items.Insert(0, "ALL");
                            cboClientCode.SelectedIndex = 0;
                        }
                    }
                    else if (EltaDor.Utility.ConfigurationService.DynamicDealerAllClientsData)
                    {
                        // Dynamic dealers bind in dynamic mode and skip the active-client handling
                        // below.
                        BindClientCombo(true, IsClientWithCash, isCalledFromLoad);
                        return;
                    }
                }
            }

            if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
            {
                BindClientCombo(false, IsClientWithCash, isCalledFromLoad);
                // After binding, the active client is put back as the combo text so the report
                // opens on that client.
                cboClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;

            }
            else
            {
                BindClientCombo(false, IsClientWithCash, isCalledFromLoad);
            }
        }

        #region Methods

        /// <summary>
        /// Bind Client Code combo from ClientMargin Table
        /// </summary>
        private void BindClientCombo(bool IsDynamicDealer, bool IsClientWithCash, bool isCalledFromLoad)
        {
            // Loads distinct client codes, puts ALL first and rebinds the combo, keeping the
            // current text as the selection when there was one.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // DoEvents lets the wait cursor paint before the query runs.
                Application.DoEvents();
                // Captured before rebinding, because changing DataSource can change the combo's
                // text and selection.
                string strSelectedclientCode = cboClientCode.Text;
                if (!chkClientWithCash.Visible)
                {
                    // The cash checkbox starts hidden in the designer and appears the first time
                    // the client combo is bound.
                    chkClientWithCash.Visible = true;
                }

                using (OrdersBookDAL ordersDAL = new OrdersBookDAL())
                {
                    string strSql = string.Empty;
                    if (isCalledFromLoad && IsDynamicDealer == true && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                    {
                        // On load, a dynamic dealer with an active client gets an always-false
                        // query, so the list holds only ALL plus, when the combo text was empty,
                        // the active client added below.
                        strSql = "Select DISTINCT ClientCode from ClientMargin  Where 1 = 2";
                    }
                    else
                    {
                        if (IsClientWithCash)
                        {
                            // With the checkbox on, only clients with CashDeposited above zero are
                            // listed.
                            strSql = "Select DISTINCT ClientCode from ClientMargin  Where CashDeposited>0 order by ClientCode";
                        }
                        else
                        {
                            strSql = "Select DISTINCT ClientCode from ClientMargin  order by ClientCode";
                        }
                    }
                    DataTable dtClients = ordersDAL.GetOrdersDetails(strSql, "", "");
                    DataRow drNew = dtClients.NewRow();
                    drNew["ClientCode"] = "ALL";
                    // ALL is inserted at index 0 on every call, so the bound list is never empty,
                    // and picking ALL means no client filter in QueryGenerator.
                    dtClients.Rows.InsertAt(drNew, 0);

                    // The old binding is cleared before the member names and the new table are
                    // set.
                    cboClientCode.DataSource = null;
                    if (dtClients != null && dtClients.Rows.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(strSelectedclientCode))
                        {
                            cboClientCode.ValueMember = "ClientCode";
                            cboClientCode.DisplayMember = "ClientCode";
                            cboClientCode.DataSource = dtClients;

                            if (cboClientCode.Items.Count > 0)
                            {
                                // Restores the text captured before rebinding.
                                cboClientCode.Text = strSelectedclientCode;
                            }

                        }
                        else if (IsDynamicDealer && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                        {
                            DataRow row = dtClients.NewRow();
                            row["ClientCode"] = EltaDorApplication.DealerInfo.ActiveClient;
                            // The active client is appended after the database rows so it can be
                            // selected even though the query returned none.
                            dtClients.Rows.Add(row);

                            cboClientCode.ValueMember = "ClientCode";
                            cboClientCode.DisplayMember = "ClientCode";
                            cboClientCode.DataSource = dtClients;
                            cboClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                        }
                        else
                        {
                            cboClientCode.ValueMember = "ClientCode";
                            cboClientCode.DisplayMember = "ClientCode";
                            cboClientCode.DataSource = dtClients;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                ErrorLogger.HandleError("ClientMarginReportForm > BindClientCombo()", error, this.strMessageString + "6");
            }
            finally
            {
                // The cursor is reset even when the query fails.
                Cursor.Current = Cursors.Default;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// on go button click.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled and relabelled while filtering, and DoEvents paints that
                // state before the blocking filter call.
                btnGo.Enabled = false;
                btnGo.Text = "Wait Processing..";
                Application.DoEvents();

                filterRecords();
            }
            catch (Exception error)
            {
                ErrorLogger.HandleError("btnGo_Click", error, this.strMessageString + "4");

            }
            finally
            {
                // Label and enabled state return in finally, so a failed filter still leaves the
                // button usable.
                btnGo.Text = "Show";
                btnGo.Enabled = true;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Fill the combo of Segment Account.
        /// </summary>
        private void FillSegmentCombo()
        {
            // Fills the segment combo with every distinct segment, prefixed with ALL; an empty
            // result leaves the combo unbound.
            using (OrdersBookDAL ordersDAL = new OrdersBookDAL())
            {
                string strSql = "select DISTINCT SegmentAccount from ClientMargin order by SegmentAccount";
                DataTable dtSegmentAccount = ordersDAL.GetOrdersDetails(strSql, "", "");
                cboSegmentAccount.DataSource = null;
                if (dtSegmentAccount != null && dtSegmentAccount.Rows.Count > 0)
                {
                    DataRow drNew = dtSegmentAccount.NewRow();
                    drNew["SegmentAccount"] = "ALL";
                    dtSegmentAccount.Rows.InsertAt(drNew, 0);
                    cboSegmentAccount.ValueMember = "SegmentAccount";
                    cboSegmentAccount.DisplayMember = "SegmentAccount";
                    cboSegmentAccount.DataSource = dtSegmentAccount;
                }
            }
        }

        /// <summary>
        /// Rebuilds the filter from the current inputs and passes it to the view behind the
        /// ClientMargin prefix; errors are only written to the file log.
        /// </summary>
        private void filterRecords()
        {
            try
            {

                _query = QueryGenerator();
                _ClientMarginReportView.ChangeFilter("ClientMargin^" + _query);
            }
            catch (Exception error)
            {
                FileLogger.logMessage("ClientMarginReportForm - filterRecords() " + error.Message + " : " + error.StackTrace);
            }
        }

        /// <summary>
        /// Builds the filter from the combobox selections.
        /// </summary>
        private string QueryGenerator()
        {
            // Each clause ends with "AND  " (five characters), so the final one can be cut off in
            // a single step at the end.
            string strQuery = string.Empty;

            if (_IsThisOpenFromDashBoard)
            {
                // Dashboard mode filters on the stored code alone; single quotes are doubled so a
                // code containing one stays inside the quoted literal.
                strQuery = "ClientCode = '" + DashBoardClientCode.Replace("'", "''") + "'";
            }
            else
            {
                // A specific client (non-empty text other than ALL, any case) is compared
                // upper-cased, and narrowed by segment unless the segment text is ALL; an empty
                // segment text is not ALL and adds SegmentAccount = ''. Client "ab12" with segment
                // "ALL" gives " ClientCode = 'AB12' " after trimming.
                if (!string.IsNullOrEmpty(cboClientCode.Text.Trim()) && cboClientCode.Text.ToUpper().Trim() != "ALL") 
                {
                    strQuery = strQuery + " ClientCode = '" + cboClientCode.Text.ToUpper().Trim().Replace("'", "''") + "' AND  ";
                    if (cboSegmentAccount.Text.ToUpper().Trim() != "ALL") 
                    {
                        strQuery = strQuery + " SegmentAccount = '" + cboSegmentAccount.Text.ToUpper().Trim().Replace("'", "''") + "' AND  ";
                    }
                }
                else if (!string.IsNullOrEmpty(cboClientCode.Text.Trim()) && cboSegmentAccount.Text.ToUpper().Trim() != "ALL")
                {
                    strQuery = strQuery + "SegmentAccount = '" + cboSegmentAccount.Text.ToUpper().Trim().Replace("'", "''") + "' AND  ";
                }
               
                // The cash condition applies only to the ALL client with the checkbox on. Example:
                // client ALL, segment S1, checked gives "SegmentAccount = 'S1' AND  CashDeposited
                // <> 0 " after trimming.
                if (cboClientCode.Text.ToUpper().Trim().Equals("ALL") && chkClientWithCash.Checked) 
                {
                    strQuery = strQuery + "CashDeposited <> 0 AND  ";
                }

                // Any non-empty query is longer than five characters, so this strips only the
                // trailing "AND  "; an empty query is returned as is and means no filter.
                if (strQuery.Length > 5)
                {
                    strQuery = strQuery.Remove(strQuery.Length - 5, 5);
                }
            }

            return strQuery;
        }
        #endregion

        #region TradeAPI Methods
        /// <summary>
        /// Requests a fresh ClientMargin download for one client. The buttons and checkbox are
        /// disabled for the duration and re-enabled in finally, including after each early return.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                btnGo.Enabled = false;
                btnRefresh.Enabled = false;
                chkClientWithCash.Enabled = false;

                // A ClientMargin entry in RptExtenedProp marks a download still pending; any new
                // request is refused while that entry exists.
                if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("ClientMargin"))
                {
                    MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor", MessageBoxButtons.OK,5000);
                    return;
                }

                // Non-dynamic "A" dealers need an active client, because that code is the one sent
                // with the request below.
                if (EltaDorApplication.DealerInfo.ClientType == "A" && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !EltaDor.Utility.ConfigurationService.DynamicDealerAllClientsData)
                {
                    FileLogger.ShowInfomartion("Please select ActiveClientCode before download.");
                    return;
                }

                if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    if (EltaDor.Utility.ConfigurationService.DynamicDealerAllClientsData)
                    {
                        // Dynamic dealers must first choose a specific client in the combo; the
                        // request below sends DealerInfo.ActiveClient.
                        if (cboClientCode.Text.Equals("ALL")||cboClientCode.Text.Equals(string.Empty))
                        {
                            MessageBox.Show("Please select Client for clientwise refresh.", "EltaDor");
                            return;
                        }
                    }
                    EltaDorApplication.TradeController.IsDownLoadCompleteReport = false;
                    EltaDorApplication.TradeController._isSingleDownload = true;
                    EltaDorApplication.TradeController.IsFromDownloadReportForm = false; 
                    // The entry's last element is the client code being downloaded, and its key is
                    // the one the pending check above looks for.
                    EltaDorApplication.TradeController.RptExtenedProp.Add("ClientMargin", new Object[] { false, false, "", 0, EltaDorApplication.DealerInfo.ActiveClient });
                    _ClientMarginReportView.RefreshReport("ClientMargin", EltaDor.Utility.Enums.ReportDownloadType.ClientWiseWhileDownload, EltaDorApplication.DealerInfo.ActiveClient);
                }
                else
                {
                    // Other dealers refresh the client chosen in the combo, so ALL or an empty
                    // text is refused.
                    if (cboClientCode.Text.Equals("ALL") || cboClientCode.Text.Equals(""))
                    {
                        MessageBox.Show("Please select Client for clientwise refresh.", "EltaDor");
                        return;
                    }
                   
                    EltaDorApplication.TradeController._isSingleDownload = true;
                    EltaDorApplication.TradeController.IsDownLoadCompleteReport = false;
                    EltaDorApplication.TradeController.IsFromDownloadReportForm = false;
                    EltaDorApplication.TradeController.RptExtenedProp.Add("ClientMargin", new Object[] { false, false, "", 0, cboClientCode.Text });
                    _ClientMarginReportView.RefreshReport("ClientMargin", EltaDor.Utility.Enums.ReportDownloadType.ClientWiseWhileDownload, cboClientCode.Text);
                }
            }
            catch (Exception error)
            {
                ErrorLogger.HandleError("btnRefresh_Click", error, this.strMessageString + "5");
            }
            finally
            {
                btnGo.Enabled = true;
                btnRefresh.Enabled = true;
                chkClientWithCash.Enabled = true;
            }
        }

        /// <summary>
        /// Marshals to the UI thread with Invoke when called from another thread, then reapplies
        /// the filter there.
        /// </summary>
        public void RefreshForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(RefreshForm));
                return;
            }
            refreshView();

        }
        private void refreshView()
        {
            try
            {
                _query = QueryGenerator();
                if (!string.IsNullOrEmpty(_query))
                {
                    // A non-empty filter is wrapped in double parentheses before the ClientMargin
                    // prefix; an empty one is passed bare.
                    _query = "((" + _query + "))";
                }
                _ClientMarginReportView.ChangeFilter("ClientMargin^" + _query);
                _ClientMarginReportView.RefreshGrid();
                // The segment list is reloaded only when it holds fewer than two items, such as
                // just ALL or nothing at all.
                if (cboSegmentAccount.Items.Count < 2)
                {
                    RefreshSegmentAccount(Convert.ToString(cboClientCode.Text).ToUpper());
                }
            }
            finally
            {

                // Re-enables the controls the refresh path disables, whether or not the filter
                // update succeeds; with no catch here, errors go on to the caller of RefreshForm.
                btnGo.Enabled = true;
                btnRefresh.Enabled = true;
                chkClientWithCash.Enabled = true;
            }

        }

        private void cboClientCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Upper-cases the selected client before reloading its segments.
            RefreshSegmentAccount(Convert.ToString(cboClientCode.Text).ToUpper());
        }

        /// <summary>
        /// Reloads the segment combo for the chosen client with ALL first. It does nothing while
        /// _isRefreshreport is set, when the client text is empty, or when a specific segment is
        /// already chosen, so an explicit segment survives a client change.
        /// </summary>
        private void RefreshSegmentAccount(string _selectedClient)
        {
            try 
            {
                if (!_isRefreshreport)
                {
                    string strSql = string.Empty;
                    if (!string.IsNullOrEmpty(Convert.ToString(cboClientCode.Text.ToString()).Trim()))
                    {
                        if (cboSegmentAccount.Text.Trim().Equals("ALL") || string.IsNullOrEmpty(cboSegmentAccount.Text.Trim()))
                        {
                            if (Convert.ToString(cboClientCode.Text.ToString()).Trim() != "ALL")
                            {
                                // The union adds ALL with order1 0 so it sorts ahead of the real
                                // segments (order1 1); quotes in the client code are doubled.
                                strSql = strSql + "SELECT SegmentAccount FROM ( select 'ALL' as SegmentAccount, 0 as order1 union select DISTINCT SegmentAccount, 1 as order1 from ClientMargin  WHERE ClientCode = '" + _selectedClient.Trim().Replace("'", "''") + "' ) a order by order1, SegmentAccount";
                            }
                            else
                            {
                                // Client ALL lists the segments of every client.
                                strSql += "SELECT SegmentAccount FROM ( select 'ALL' as SegmentAccount, 0 as order1 union select DISTINCT SegmentAccount, 1 as order1 from ClientMargin) a order by order1, SegmentAccount";
                            }
                            DataTable dtSegmentAccount;
                            using (OrdersBookDAL ordersDAL = new OrdersBookDAL())
                            {
                                dtSegmentAccount = ordersDAL.GetOrdersDetails(strSql, "", "");
                            }
                            // An empty or null result leaves the previous binding in place.
                            if (dtSegmentAccount != null && dtSegmentAccount.Rows.Count > 0)
                            {
                                cboSegmentAccount.DataSource = null;
                                cboSegmentAccount.ValueMember = "SegmentAccount";
                                cboSegmentAccount.DisplayMember = "SegmentAccount";
                                cboSegmentAccount.DataSource = dtSegmentAccount;
                            }
                        }
                    }
                }
            }
            catch { }
           
        }

        private void cboClientCode_Leave(object sender, EventArgs e)
        {
            string strClientCode = string.Empty;
            try
            {
                // FindString matches the first item starting with the typed text, ignoring case,
                // so typing "ab" selects the first item beginning with AB; no match gives -1,
                // which clears the selection.
                string sIndex = Convert.ToString(((ComboBox)sender).Text).ToUpper();
                int selectIndex = cboClientCode.FindString(sIndex);
                cboClientCode.SelectedIndex = selectIndex;
                strClientCode = Convert.ToString(cboClientCode.Text);
            }
            catch
            {
            }
            // Segments reload only when the items collection contains the resulting text as an
            // item.
            if (cboClientCode.Items.Contains(strClientCode))
            {
                RefreshSegmentAccount(strClientCode);
            }
        }

        private void cboClientCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the client combo runs the same path as the Show button.
            if (e.KeyChar == '\r')
            {
                btnGo_Click(sender, e);
            }

        }

        private void chkClientWithCash_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the cash filter rebinds the client list; passing false for isCalledFromLoad
            // means a dynamic dealer's list is queried rather than reduced to ALL.
            FillCombo(chkClientWithCash.Checked,false);
        }

        private void ctxtMenuClientMarginReport_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (_IsThisOpenFromDashBoard)
                {
                    // Dashboard panes have no title bar to toggle.
                    ctxtMenuClientMarginReport.Items["TitleBar"].Visible = false;
                }
            }
            catch (Exception error)
            {
                ErrorLogger.HandleError("ctxtMenuClientMarginReport", error, this.strMessageString + "10");

            }
        }

        void _ClientMarginReportView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                // Menu actions need rows in the grid; with an empty grid the click does nothing.
                if (grdClientMarginReport.RowCount > 0)
                {
                    string strName = ((EltaDorMenuItem)sender).Name;
                    DataRow drClient = _ClientMarginReportView.GetSelectedItem() as DataRow;
                    // The margin detail request carries the dealer's source, session and user plus
                    // the selected row's client and segment, and is serialized to JSON for
                    // WebRequestProcessor.
                    if (strName.Equals("mnuMarginDetail") && drClient != null)
            {
                Dictionary<string, string> marginDetailRequestDO = new Dictionary<string, string>();
                        marginDetailRequestDO.Add("Source",EltaDorApplication.DealerInfo.Source);
                        marginDetailRequestDO.Add("ReportName","ClientBuyingPowerReport");
                        marginDetailRequestDO.Add("SessionNo", EltaDorApplication.DealerInfo.SessionNo);
                        marginDetailRequestDO.Add("ClientCode", drClient["ClientCode"].ToString());
                        marginDetailRequestDO.Add("RequestedBy", EltaDorApplication.DealerInfo.UserID);
                        marginDetailRequestDO.Add("TradingAccount", drClient["SegmentAccount"].ToString());
                        marginDetailRequestDO.Add("Exchange", "Margin");
                string strRequestStrting = JsonConvert.SerializeObject(marginDetailRequestDO);
                        string historyURL = "/TradingAPI/Services.ProcessRequest";
                        WebRequestProcessor webRequestProcessor = new WebRequestProcessor(historyURL, "POST", strRequestStrting, "DownloadReport", "Report");

                // FetchedData is read right after construction; a null result skips straight to
                // opening the detail form with a blank table.
                Dictionary<string, object> outputData = webRequestProcessor.FetchedData;

                        // ClientName is a field; the exposure branch below sets its own title
                        // for the selected row.
                        ClientName = "Margin Details for Client : " + Convert.ToString(drClient["ClientCode"].ToString()) + " Segment : " + Convert.ToString(drClient["SegmentAccount"].ToString());

                        // Six columns hold three label/value pairs side by side.
                        DataTable marginDetailNew = new DataTable();
                        marginDetailNew.Columns.Add("col1");
                        marginDetailNew.Columns.Add("col2");
                        marginDetailNew.Columns.Add("col3");
                        marginDetailNew.Columns.Add("col4");
                        marginDetailNew.Columns.Add("col5");
                        marginDetailNew.Columns.Add("col6");

                // reportTable holds a JSON table; its column names become labels and only its
                // first row supplies values.
                if (outputData != null && !string.IsNullOrEmpty(outputData["reportTable"].ToString()))
                {
                    DataTable marginDetail = JsonConvert.DeserializeObject<DataTable>(outputData["reportTable"].ToString());
                    DataRow dr = null;
                    int rowCount = 0;


                    // rowCount is the source column count divided by six, rounded up, and twice
                    // that many blank rows are added. Example: 14 columns give 14 / 6 = 2
                    // remainder 2, so rowCount 3 and six rows.
                    if ((marginDetail.Columns.Count % 6) != 0)
                    {
                                rowCount = (marginDetail.Columns.Count / 6) + 1;
                    }
                    else
                    {
                                rowCount = (marginDetail.Columns.Count / 6);
                    }

                    for (int cRow = 0; cRow < (2 * rowCount); cRow++)
                    {

                                dr = marginDetailNew.NewRow();
                                marginDetailNew.Rows.Add(dr);
                    }
                            int tableRow = 0;
                    int columnCount = 0;
                            // rowstart is the number of rows just created, and each of the three
                            // pairs takes the next rowstart source columns. With 14 columns and
                            // rowstart 6, pair one shows columns 0-5, pair two 6-11 and pair three
                            // 12-13.
                            int rowstart = marginDetailNew.Rows.Count;
                    for (int i = 0; i < 3; i++)
                    {
                                // tableRow stays 0, so the blocks below fill rows 0 to 13 in turn;
                                // block k fills row k only if the source has column k + rowstart *
                                // i and the table has a row k.
                                tableRow = 0;
                        columnCount = i * 2;
                        if (marginDetail.Columns.Count > (rowstart * i) && rowstart > tableRow)
                        {
                                    // The label is the column name followed by " :", and the value
                                    // comes from the first source row.
                                    marginDetailNew.Rows[tableRow][columnCount] = Convert.ToString(marginDetail.Columns[0 + (rowstart * i)] + " :");
                                    marginDetailNew.Rows[tableRow][columnCount + 1] = Convert.ToString(marginDetail.Rows[0][(rowstart * i) + 0]);
                        }
                        if (marginDetail.Columns.Count > (1 + (rowstart * i)) && rowstart > (tableRow + 1))
                        {
                                    marginDetailNew.Rows[tableRow + 1][columnCount] = Convert.ToString(marginDetail.Columns[1 + (rowstart * i)] + " :");
                                    marginDetailNew.Rows[tableRow + 1][columnCount + 1] = Convert.ToString(marginDetail.Rows[0][(rowstart * i) + 1]);

                        }
                        if (marginDetail.Columns.Count > (2 + (rowstart * i)) && rowstart > (tableRow + 2))
                        {
                                    marginDetailNew.Rows[tableRow + 2][columnCount] = Convert.ToString(marginDetail.Columns[2 + (rowstart * i)] + " :");
                                    marginDetailNew.Rows[tableRow + 2][columnCount + 1] = Convert.ToString(marginDetail.Rows[0][(rowstart * i) + 2]);
                        }
                        if (marginDetail.Columns.Count > (3 + (rowstart * i)) && rowstart > (tableRow + 3))
                        {
                                    marginDetailNew.Rows[tableRow + 3][columnCount] = Convert.ToString(marginDetail.Columns[3 + (rowstart * i)] + " :");
                                    marginDetailNew.Rows[tableRow + 3][columnCount + 1] = Convert.ToString(marginDetail.Rows[0][(rowstart * i) + 3]);
                        }
                        if (marginDetail.Columns.Count > (4 + (rowstart * i)) && rowstart > (tableRow + 4))
                        {
                                    marginDetailNew.Rows[tableRow + 4][columnCount] = Convert.ToString(marginDetail.Columns[4 + (rowstart * i)] + " :");
                                    marginDetailNew.Rows[tableRow + 4][columnCount + 1] = Convert.ToString(marginDetail.Rows[0][(rowstart * i) + 4]);
                        }
                        if (marginDetail.Columns.Count > (5 + (rowstart * i)) && rowstart > (tableRow + 5))
                        {
                                    marginDetailNew.Rows[tableRow + 5][columnCount] = Convert.ToString(marginDetail.Columns[5 + (rowstart * i)] + " :");
                                    marginDetailNew.Rows[tableRow + 5][columnCount + 1] = Convert.ToString(marginDetail.Rows[0][(rowstart * i) + 5]);
                        }
                        if (marginDetail.Columns.Count > (6 + (rowstart * i)) && rowstart > (tableRow + 6))
                        {
                                    marginDetailNew.Rows[tableRow + 6][columnCount] = Convert.ToString(marginDetail.Columns[6 + (rowstart * i)] + " :");
                                    marginDetailNew.Rows[tableRow + 6][columnCount + 1] = Convert.ToString(marginDetail.Rows[0][(rowstart * i) + 6]);
                        }
                        if (marginDetail.Columns.Count > (7 + (rowstart * i)) && rowstart > (tableRow + 7))
                        {
                                    marginDetailNew.Rows[tableRow + 7][columnCount] = Convert.ToString(marginDetail.Columns[7 + (rowstart * i)] + " :");
                                    marginDetailNew.Rows[tableRow + 7][columnCount + 1] = Convert.ToString(marginDetail.Rows[0][(rowstart * i) + 7]);
                        }
                        if (marginDetail.Columns.Count > (8 + (rowstart * i)) && rowstart > (tableRow + 8))
                        {
                                    marginDetailNew.Rows[tableRow + 8][columnCount] = Convert.ToString(marginDetail.Columns[8 + (rowstart * i)] + " :");
                                    marginDetailNew.Rows[tableRow + 8][columnCount + 1] = Convert.ToString(marginDetail.Rows[0][(rowstart * i) + 8]);
                        }
                        if (marginDetail.Columns.Count > (9 + (rowstart * i)) && rowstart > (tableRow + 9))
                        {
                                    marginDetailNew.Rows[tableRow + 9][columnCount] = Convert.ToString(marginDetail.Columns[9 + (rowstart * i)] + " :");
                                    marginDetailNew.Rows[tableRow + 9][columnCount + 1] = Convert.ToString(marginDetail.Rows[0][(rowstart * i) + 9]);
                        }
                        if (marginDetail.Columns.Count > (10 + (rowstart * i)) && rowstart > (tableRow + 10))
                        {
                                    marginDetailNew.Rows[tableRow + 10][columnCount] = Convert.ToString(marginDetail.Columns[10 + (rowstart * i)] + " :");
                                    marginDetailNew.Rows[tableRow + 10][columnCount + 1] = Convert.ToString(marginDetail.Rows[0][(rowstart * i) + 10]);
                        }
                        if (marginDetail.Columns.Count > (11 + (rowstart * i)) && rowstart > (tableRow + 11))
                        {
                                    marginDetailNew.Rows[tableRow + 11][columnCount] = Convert.ToString(marginDetail.Columns[11 + (rowstart * i)] + " :");
                                    marginDetailNew.Rows[tableRow + 11][columnCount + 1] = Convert.ToString(marginDetail.Rows[0][(rowstart * i) + 11]);
                        }
                        if (marginDetail.Columns.Count > (12 + (rowstart * i)) && rowstart > (tableRow + 12))
                        {
                                    marginDetailNew.Rows[tableRow + 12][columnCount] = Convert.ToString(marginDetail.Columns[12 + (rowstart * i)] + " :");
                                    marginDetailNew.Rows[tableRow + 12][columnCount + 1] = Convert.ToString(marginDetail.Rows[0][(rowstart * i) + 12]);
                        }
                        if (marginDetail.Columns.Count > (13 + (rowstart * i)) && rowstart > (tableRow + 13))
                        {
                                    marginDetailNew.Rows[tableRow + 13][columnCount] = Convert.ToString(marginDetail.Columns[13 + (rowstart * i)] + " :");
                                    marginDetailNew.Rows[tableRow + 13][columnCount + 1] = Convert.ToString(marginDetail.Rows[0][(rowstart * i) + 13]);
                        }
                    }
                    // The filled table and the ClientName title go to the main form controller.
                    EltaDorApplication.MainFormController.OpenMarginDetailForm(marginDetailNew, ClientName);
                }
                else
                {
                            // With no data the same form opens showing the blank six-column table.
                            EltaDorApplication.MainFormController.OpenMarginDetailForm(marginDetailNew, ClientName);
                }
            }
                    else if (strName.Equals("mnuExposureDetail") && drClient != null)
                    {
                        // The exposure form receives an empty table; only the title carries the
                        // row's client and segment.
                        DataTable exposureDetailNew = new DataTable();
                        // The title ClientExposureDetails splits on ':' for the row's client and segment
                        ClientName = "Margin Utilization for Client : " + Convert.ToString(drClient["ClientCode"]) + "  Segment : " + Convert.ToString(drClient["SegmentAccount"]);
                        EltaDorApplication.MainFormController.OpenExposureDetailsForm(exposureDetailNew, ClientName);
                    }
            }
        }
            catch (Exception error)
            {
                // Errors are both written to the file log and shown to the user.
                FileLogger.logMessage("ClientMarginReportForm - _ClientMarginReportView_OnUserMenuItemClicked() " + error.Message + " : " + error.StackTrace);
                FileLogger.ShowInfomartion(error.Message);
            }
        }

        /// <summary>
        /// Selects the grid when a dashboard pane gains focus; only the first call also moves to
        /// the first data cell, and later calls keep the user's position.
        /// </summary>
        public void setFocusFromDashboard()
        {
            try
            {
                grdClientMarginReport.Select();
                if (setFocusFromDashboardFirstTime)
                {
                    setFocusFromDashboardFirstTime = false;
                    if (grdClientMarginReport.RowCount > 0)
                    {
                        grdClientMarginReport.CurrentCell.MoveTo(1, 1, Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.ScrollInView);
                    }
                }
            }
            catch { }
        }

        private void cboSegmentAccount_Leave(object sender, EventArgs e)
        {
            // Leaving the segment combo sends focus to the Show button, so Enter or Space next
            // runs the filter.
            btnGo.Focus();
        }
        #endregion
        #region Commented
        /// <summary>
        /// Title shared by the detail handlers; each sets it just before opening its form.
        /// </summary>
        private string ClientName = string.Empty;
        /// <summary>
        /// Cleared by the first setFocusFromDashboard call.
        /// </summary>
        private bool setFocusFromDashboardFirstTime = true;

        /// <summary>
        /// Builds a margin view of the selected row for OpenMarginDetailForm, five fields per row
        /// pair: labels on the even row and values on the odd row beneath.
        /// </summary>
        private void OpenSegmentWiseMarginReport()
        {
            try
            {
                DataTable clientTable = new DataTable();
                DataTable marginTable = new DataTable();
                DataRow drTemp = null;
                int intRows = 0;
                marginTable.Columns.Add("col1");
                marginTable.Columns.Add("col2");
                marginTable.Columns.Add("col3");
                marginTable.Columns.Add("col4");
                marginTable.Columns.Add("col5");

                DataRow drClient = _ClientMarginReportView.GetSelectedItem() as DataRow;
                if (drClient != null)
                {
                    // Clone copies only the schema; the row's values are added as the single row
                    // and ClientName is dropped from the shown fields. A row without that column
                    // throws, and the empty catch ends the method quietly.
                    clientTable = drClient.Table.Clone();
                    clientTable.Rows.Add(drClient.ItemArray);
                    clientTable.Columns.Remove("ClientName");
                    ClientName = string.Empty;

                    // intRows is the column count divided by five, rounded up. Example: 12 columns
                    // give intRows 3 and six rows, where rows 0/1 hold columns 0-4, rows 2/3
                    // columns 5-9 and rows 4/5 columns 10-11.
                    if ((clientTable.Columns.Count % 5) != 0)
                    {
                        intRows = (clientTable.Columns.Count / 5) + 1;
                    }
                    else
                    {
                        intRows = (clientTable.Columns.Count / 5);
                    }
                    for (int cRow = 0; cRow < (2 * intRows); cRow++)
                    {

                        drTemp = marginTable.NewRow();
                        marginTable.Rows.Add(drTemp);
                    }
                    int tableRow = 0;

                    for (int i = 0; i < intRows; i++)
                    {
                        tableRow = i * 2;
                        if (clientTable.Columns.Count > (5 * i))
                        {
                            // A column named IPOCASH, in any case, is labelled "MF Used Cash :"
                            // instead of its own name.
                            if (clientTable.Columns[0 + (5 * i)].ToString().ToUpper().Equals("IPOCASH"))
                            {
                                marginTable.Rows[tableRow][0] = "MF Used Cash :"; ;
                            }
                            else
                            {
                                marginTable.Rows[tableRow][0] = Convert.ToString(clientTable.Columns[0 + (5 * i)] + " :");
                            }
                            marginTable.Rows[tableRow + 1][0] = Convert.ToString(clientTable.Rows[0][0 + (5 * i)]);

                        }
                        if (clientTable.Columns.Count > (1 + (5 * i)))
                        {
                            if (clientTable.Columns[1 + (5 * i)].ToString().ToUpper().Equals("IPOCASH"))
                            {
                                marginTable.Rows[tableRow][1] = "MF Used Cash :"; ;
                            }
                            else
                            {
                                marginTable.Rows[tableRow][1] = Convert.ToString(clientTable.Columns[1 + (5 * i)] + " :");
                            }
                            marginTable.Rows[tableRow + 1][1] = Convert.ToString(clientTable.Rows[0][1 + (5 * i)]);

                        }
                        if (clientTable.Columns.Count > (2 + (5 * i)))
                        {
                            if (clientTable.Columns[2 + (5 * i)].ToString().ToUpper().Equals("IPOCASH"))
                            {
                                marginTable.Rows[tableRow][2] = "MF Used Cash :"; ;
                            }
                            else
                            {
                                marginTable.Rows[tableRow][2] = Convert.ToString(clientTable.Columns[2 + (5 * i)] + " :");
                            }
                            marginTable.Rows[tableRow + 1][2] = Convert.ToString(clientTable.Rows[0][2 + (5 * i)]);

                        }
                        if (clientTable.Columns.Count > (3 + (5 * i)))
                        {
                            if (clientTable.Columns[3 + (5 * i)].ToString().ToUpper().Equals("IPOCASH"))
                            {
                                marginTable.Rows[tableRow][3] = "MF Used Cash :"; ;
                            }
                            else
                            {
                                marginTable.Rows[tableRow][3] = Convert.ToString(clientTable.Columns[3 + (5 * i)] + " :");
                            }
                            marginTable.Rows[tableRow + 1][3] = Convert.ToString(clientTable.Rows[0][3 + (5 * i)]);

                        }
                        if (clientTable.Columns.Count > (4 + (5 * i)))
                        {
                            if (clientTable.Columns[4 + (5 * i)].ToString().ToUpper().Equals("IPOCASH"))
                            {
                                marginTable.Rows[tableRow][4] = "MF Used Cash :"; ;
                            }
                            else
                            {
                                marginTable.Rows[tableRow][4] = Convert.ToString(clientTable.Columns[4 + (5 * i)] + " :");
                            }
                            marginTable.Rows[tableRow + 1][4] = Convert.ToString(clientTable.Rows[0][4 + (5 * i)]);

                        }

                    }
                    // The title carries the client and segment of the selected row.
                    ClientName = "Margin View for Client: " + Convert.ToString(drClient["ClientCode"]) + " Segment: " + Convert.ToString(drClient["SegmentAccount"]);

                    EltaDorApplication.MainFormController.OpenMarginDetailForm(marginTable, ClientName);
                }
            }
            catch
            {

            }
        }
        #endregion
    }
}
