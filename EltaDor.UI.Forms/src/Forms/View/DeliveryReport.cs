/*
 * Shows a delivery report in a read-only virtual grid with a client-code filter, refresh, print
 * and a context menu, and persists its layout as a workspace. The constructor builds the designer
 * controls first, then a VirtualGridDataView over the grid and context menu for the
 * "DeliveryReport" query, fills the client combo and wires events. Refresh starts the download on
 * a thread-pool thread, while Go only re-filters the rows already held by the view. Context-menu
 * items dispatch modify or cancel trading commands for the selected row. When the form is restored
 * from a workspace, a flag makes the Load handler skip its usual setup.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;

using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;

using EltaDor.Framework.Trading;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Controllers;
using EltaDor.CustomControls;
using EltaDor.Framework.Views;
using EltaDor.Framework;
using EltaDor.Framework.Services;

using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;

using EltaDor.DAL;

namespace EltaDor.UI.Forms.View
{
    /// <summary> 
    /// Delivery Instruction Form
    /// </summary>
    public class DeliveryReport : BaseForm, IPrintable, ICustomize, IWorkspace
    {
        #region Private Members

        /// <summary>
        /// Prefix for error-log codes; each handler appends its own digit, "1" to "5", so a logged
        /// error names the handler that failed.
        /// </summary>
        private string _strMessageString = "Forms.Forms.View.DeliveryReport.";
        private OrdersBookDAL _ordersbookDal;

        /// <summary>
        /// Set to "DeliveryReport" in InitilizeView and passed to the view as its query.
        /// </summary>
        private string _query = "";
        private EltaDor.Framework.Views.VirtualGridDataView _deliveryReportView;

        /// <summary>
        /// Set by LoadWorkspaceDetails before the form is shown, so DeliveryReport_Load skips
        /// theming, customization and the first grid refresh.
        /// </summary>
        private bool _isLoadingFromWorkspace;


        #endregion
        #region Component designer variables

        private delegate void DelRefreshReport();
        /// <summary>
        /// Kept in a field so the asynchronous RefreshReport call started by btnRefresh_Click has a
        /// delegate instance to run on.
        /// </summary>
        private DelRefreshReport delRefreshReport;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip cxtDeliveryReport;
        internal EltaDor.CustomControls.VirtualGrid grdDeliveryReport;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ComboBox cboClientCode;
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.Panel panel2;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public DeliveryReport()
        {
            // Must run first: it creates grdDeliveryReport and cxtDeliveryReport, which
            // InitilizeView passes to the view's constructor.
            InitializeComponent();
            InitilizeView();
        }

        #endregion

        #region Form Events
        private void DeliveryReport_Load(object sender, System.EventArgs e)
        {
            try
            {
                // On a workspace restore, none of this runs, including the numeric key filter on
                // the client combo.
                if (!_isLoadingFromWorkspace)
                {
                    cboClientCode.KeyPress += new KeyPressEventHandler(CommonUtility.NumericCharTextBox_KeyPress);
                    // Applies the saved customization for this view by name before the grid is
                    // first refreshed.
                    formCustomize(_deliveryReportView.Name, false);
                    _deliveryReportView.RefreshGrid();

                    // Apply Theam
                    ApplyTheam(this.Name, Application.OpenForms);
                }

            }
            catch (Exception ex)
            {
                // Logged with code suffix "1"; the form still opens even if setup fails.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("DeliveryReport_Load", ex, _strMessageString + "1");
            }
        }
 

        /// <summary>
        /// Method to Register Events
        /// </summary>
        private void EventsRegistering()
        {
            // Subscribes only after InitilizeView has created _deliveryReportView, which the
            // second subscription needs.
            this.cxtDeliveryReport.Opening += new System.ComponentModel.CancelEventHandler(cxtDeliveryReport_Opening);
            
            // Routes the view's custom menu items to DeliveryReport_OnUserMenuItemClicked, which
            // handles modify and cancel.
            this._deliveryReportView.OnUserMenuItemClicked +=new EltaDorContextMenuItemClickHandler(DeliveryReport_OnUserMenuItemClicked);
        }
        #endregion

        #region Button Events
        /// <summary>
        /// btnRefresh Event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            //if condition is added to validate refresh before downloading check activeclient
            if (EltaDorApplication.DealerInfo.ClientType == "A"
                 && String.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
            {
                // An account of type "A" must have an active client before downloading, because
                // FillCombox has no code to list for it otherwise.
                FileLogger.ShowInfomartion("Please select ActiveClientCode before download.");
                return;
            }

            // Set before the download starts so the controller treats this as a single-report
            // download, and the report is entered among those pending (for all clients), as the
            // controller looks it up when the reply comes.
            EltaDorApplication.TradeController._isSingleDownload = true;
            EltaDorApplication.TradeController.RptExtenedProp["DeliveryReport"] = new object[] { false, false, "", 0, "" };
            // BeginInvoke runs RefreshReport on a thread-pool thread, so the click returns without
            // waiting for the download.
            delRefreshReport = new DelRefreshReport(RefreshReport);
            delRefreshReport.BeginInvoke(null, null);
            // Runs at once on the UI thread, before the download finishes, so the combo shows the
            // client codes stored at the time of the click.
            this.FillCombox();            
        }

        /// <summary>
        /// Handles the modify and cancel delivery intention menu items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeliveryReport_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                
                        // The switch below picks the action by the menu item's Name, not by its
                        // text.
                        string menuName = ((EltaDorMenuItem)sender).Name;
                        VirtualGridDataView selectedView = e.View as VirtualGridDataView;
                        if (((EltaDorMenuItem)sender).Name != null && selectedView != null)
                        {
                            // Acts on the row selected in this form's own view, not on the view
                            // passed in the event arguments.
                            DataRow drSelectedRow = _deliveryReportView.GetSelectedItem() as DataRow;

                            if (drSelectedRow == null)
                                return;

                                switch (menuName)
                                {
                                    case "mnuModifyDelInt":

                                        // Only rows whose status is "DELIVERED" (any case,
                                        // trimmed) can be modified; other rows get an information
                                        // message and no command is sent.
                                        if (drSelectedRow["ORDERSTATUS"].ToString().ToUpper().Trim().Equals("DELIVERED"))
                                        {
                                            // Hands the whole DataRow to the trade adaptor as a
                                            // ModifyOrder command from the DeliveryReport sender.
                                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(EltaDor.Utility.Enums.CommandContextSender.DeliveryReport, EltaDor.Utility.Enums.Commands.ModifyOrder, EltaDor.Utility.Enums.BuyOrSellType.None, drSelectedRow));
                                        }

                                        else
                                        {

                                            CommonUtility.ShowMessage("Only Delivered Intention Order can be modified or cancelled", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);


                                        }
                                        
                                        break;

                                    case "mnuCancelDelInt":

                                        // The user must confirm first; the status check runs only
                                        // after OK, so a non-delivered row still shows the prompt
                                        // before the refusal message.
                                        if (CommonUtility.ShowMessage("Do you want to cancel the order", "EltaDor", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                                        {

                                            if (drSelectedRow["OrderStatus"].ToString().ToUpper().Trim() == "DELIVERED")
                                            {
                                                // Uses the DeliveryReportCancel sender, not
                                                // DeliveryReport, so the command can be told apart
                                                // from a modify.
                                                EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(EltaDor.Utility.Enums.CommandContextSender.DeliveryReportCancel, EltaDor.Utility.Enums.Commands.CancelOrder, EltaDor.Utility.Enums.BuyOrSellType.None, drSelectedRow));
                                            }
                                            else
                                            {

                                                CommonUtility.ShowMessage("Only Delivered Intention Order can be modified or cancelled", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                            }
                                        }
                                        break;

                                }
                        }
                
            }
            catch (Exception ex)
            {
                // Logged with code suffix "5"; a failed command leaves the form open.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("DeliveryReport_OnUserMenuItemClicked", ex, _strMessageString + "5");
            }
        }

        /// <summary>
        /// btn Print Event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no rows, the button is disabled and nothing is printed; with rows, Print
                // sends the view's data to the print helper.
                if (this.grdDeliveryReport.RowCount == 0)
                    this.btnPrint.Enabled = false;
                else
                    this.Print();                   
            }
            catch(Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("btnPrint_Click", ex, _strMessageString + "2");
            }
        }
        /// <summary>
        /// btn Go Event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void btnGo_Click(object sender, System.EventArgs e)
        {
            try
            {
                string filter = string.Empty;
                // The check ignores case, so "(ALL)" and "(all)" both clear the filter. An empty
                // filter string shows every row.
                if (cboClientCode.Text.Trim().ToUpper() != "(ALL)")
                {
                    // Doubling single quotes keeps a code with a quote inside the string literal:
                    // AB'1 becomes ClientCode = 'AB''1'.
                    filter += " ClientCode = '" + cboClientCode.Text.Trim().Replace("'", "''") + "'";
                }
                // Filters the rows already in the view; no new download is made.
                this._deliveryReportView.ChangeFilter(filter);
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("btnGo_Click", ex, _strMessageString + "3");
            }
        }
        #endregion
        #region ContextMenu Events
        /// <summary>
        /// Method for Context Menu Open 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cxtDeliveryReport_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The exchange sell items and the status-bar item are turned off every time the
                // menu opens, whatever row is selected.
                cxtDeliveryReport.Items["mnuNseSell"].Enabled = false;
                cxtDeliveryReport.Items["mnuBseSell"].Enabled = false;
                cxtDeliveryReport.Items["mnuStatusBar"].Visible = false;

                // Modify and cancel start hidden and are shown below only for a qualifying row.
                // Any missing item name throws and is logged with code suffix "4".
                cxtDeliveryReport.Items["mnuModifyDelInt"].Visible = false;
                cxtDeliveryReport.Items["mnuCancelDelInt"].Visible = false;

                //Logic to display Modify and Cancel option in Right-Click
                VirtualGridDataView _virtualGridDataView = this.grdDeliveryReport.DataSource;

                if (_virtualGridDataView != null)
                {
                    DataRow selecteddrwrow = (DataRow)_deliveryReportView.GetSelectedItem();
                    // Shown only when the selected row's ExerciseType is exactly "Delivery
                    // Intention"; the status check for DELIVERED happens later, in the click
                    // handler.
                    if (selecteddrwrow != null && selecteddrwrow["ExerciseType"].ToString().Equals("Delivery Intention"))
                    {
                        cxtDeliveryReport.Items["mnuModifyDelInt"].Visible = true;
                        cxtDeliveryReport.Items["mnuCancelDelInt"].Visible = true;
                    }
                    else
                    {
                        cxtDeliveryReport.Items["mnuModifyDelInt"].Visible = false;
                        cxtDeliveryReport.Items["mnuCancelDelInt"].Visible = false;
                    }

                }


                // Keeps the Grid menu item's check mark in step with the view's ShowGrid setting.
                if (_deliveryReportView.ShowGrid == true)
                    ((EltaDorMenuItem)cxtDeliveryReport.Items["mnuGrid"]).Checked = true;
                else
                    ((EltaDorMenuItem)cxtDeliveryReport.Items["mnuGrid"]).Checked = false;
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("cxtDeliveryReport_Opening", ex, _strMessageString + "4"); ;
            }
        }

        #endregion

        /// <summary>
        /// Pressing Down on a closed combo opens its list; other keys and controls are ignored, and
        /// any error is swallowed.
        /// </summary>
        private void Combo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender is ComboBox)
                    if (e.KeyCode == Keys.Down)
                        if (((ComboBox)sender).DroppedDown == false)
                        {
                            ((ComboBox)sender).DroppedDown = true;
                        }
            }
            catch
            {
            }
        }



        #region IPrintable Members

        /// <summary>
        /// Method for Print
        /// </summary>
        public void Print()
        {
            // Passes the view's data from GetData(false), with its headings, column and row
            // counts, and its name, profile and portfolio, to the shared print routine.
            EltaDor.UI.Utility.PrintReport.Print(this._deliveryReportView.GetData(false),this._deliveryReportView.ColumnHeadings, this._deliveryReportView.ColCount, this._deliveryReportView.RowCount, this._deliveryReportView.Name, this._deliveryReportView.ProfileName, this._deliveryReportView.PortFolioName);
        }

        /// <summary>
        /// Method for Print Preview
        /// </summary>
        public void PrintPreview()
        {
        }

        #endregion
        #region ICustomize Members

        /// <summary>
        /// Customize Method
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            // The customizeDO argument is not read; the saved customization for this view is
            // re-applied by name, then the grid is redrawn.
            formCustomize(this._deliveryReportView.Name, false);
            this._deliveryReportView.RefreshGrid();
        }

        #endregion

        #region IWorkspace Members

        /// <summary>A method to save the rich client specific workspace properties.
        /// </summary>
        /// <returns>Hashtable with all the key value pairs, which are to be persisted</returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // Writes the same keys that LoadWorkspaceDetails reads back. The grid colours are
            // stored as Color and the border style as a FormBorderStyle value, because the loader
            // casts them directly.
            Hashtable workspaceProperties = new Hashtable();
            workspaceProperties.Add("GridBackColor", _deliveryReportView.BackGroundColor);
            workspaceProperties.Add("GridForeColor", _deliveryReportView.ForeGroundColor);
            workspaceProperties.Add("SizeWidth", Size.Width);
            workspaceProperties.Add("SizeHeight", Size.Height);
            workspaceProperties.Add("GridWidth", this.grdDeliveryReport.Width);
            workspaceProperties.Add("GridHeight", this.grdDeliveryReport.Height);
            workspaceProperties.Add("Top", this.Top);
            workspaceProperties.Add("Left", this.Left);
            workspaceProperties.Add("TitleBar", this.FormBorderStyle);            
            return workspaceProperties;
            
        }

        /// <summary>
        /// A method to load the rich client specific workspace properties 
        /// </summary>
        /// <param name="wspTable">Hashtable Object containing workspace Properties</param>
        /// <param name="mainFormInstance">window form instance</param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Must be set before Show: showing the form for the first time raises Load, which
            // checks this flag.
            this._isLoadingFromWorkspace = true;
            this.MdiParent = mainFormInstance;
            this.Show();
            //To load Grid Property
            if (wspTable.ContainsKey("GridBackColor"))
                this._deliveryReportView.BackGroundColor = (Color)wspTable["GridBackColor"];
            // Each key is optional; a missing key leaves the default from the designer or the
            // view.
            if (wspTable.ContainsKey("GridForeColor"))
                this._deliveryReportView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            // The size is restored only when both width and height are present, and the same holds
            // for the grid size below.
            if ((wspTable.ContainsKey("SizeWidth")) && (wspTable.ContainsKey("SizeHeight")))
                this.Size = new Size(Convert.ToInt32(wspTable["SizeWidth"]), Convert.ToInt32(wspTable["SizeHeight"]));
            if (wspTable.ContainsKey("Top"))
                this.Top = Convert.ToInt32(wspTable["Top"]);
            if (wspTable.ContainsKey("Left"))
                this.Left = Convert.ToInt32(wspTable["Left"]);            
            if ((wspTable.ContainsKey("GridWidth")) && (wspTable.ContainsKey("GridHeight")))
                this.grdDeliveryReport.Size = new Size(Convert.ToInt32(wspTable["GridWidth"]), Convert.ToInt32(wspTable["GridHeight"]));
            // A stored value of any type other than FormBorderStyle would throw at this cast.
            if (wspTable.ContainsKey("TitleBar"))
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            // The Title Bar check mark follows the restored border style: unchecked only for
            // FormBorderStyle.None.
            if (this.FormBorderStyle == FormBorderStyle.None)
                ((EltaDorMenuItem)this.cxtDeliveryReport.Items["mnuTitleBar"]).Checked = false;
            else
                ((EltaDorMenuItem)this.cxtDeliveryReport.Items["mnuTitleBar"]).Checked = true;

        }
        #endregion
   

        #region Initilizing the Grid
        /// <summary>
        /// Method to intialize the Grid Properties
        /// </summary>

        private void InitilizeView()
        {
            // Creating the Grid
            this._query = "DeliveryReport";
            // The grid and context menu from InitializeComponent are handed to the view, which
            // takes over data display and menu items for them.
            this._deliveryReportView = new EltaDor.Framework.Views.VirtualGridDataView(this.grdDeliveryReport, this.cxtDeliveryReport, "RS", "Delivery Report", this._query, "");
            this._deliveryReportView.CanMoveColumn = false;
            this._deliveryReportView.CanShowRowHeader = false;
            this._deliveryReportView.CanMoveColumn = true;
            // The initial grid-line setting comes from the user's preferences.
            this._deliveryReportView.ShowGrid = PreferencesController.ShowGrid;
            // FillCombox also sets the grid's DataSource to the view, so it must run after the
            // view is created.
            FillCombox();
            this.EventsRegistering();
            applyLayout("Delivery Report");
        }
        #endregion

        private void RefreshReport()
        {
            // Runs off the UI thread when called from btnRefresh_Click, and asks the view for a
            // single-report download of "DeliveryReport".
            this._deliveryReportView.RefreshReport("DeliveryReport", ReportDownloadType.SingleDownload, "");
        }

        /// <summary>
        /// Method to Add the Items to the Client Code Combo
        /// </summary>
        private void FillCombox()
        {
            //clear items first if Active Subaccount becomes EmptyString
            this.cboClientCode.Items.Clear();

            // Source "7" locks the combo to the dealer's own client code, selected and disabled.
            if ("7" == EltaDorApplication.DealerInfo.Source)
            {
                this.cboClientCode.Items.Insert(0, new ListItem(EltaDorApplication.DealerInfo.ClientCode, EltaDorApplication.DealerInfo.ClientCode));
                this.cboClientCode.SelectedIndex = 0;
                cboClientCode.Enabled = false;
            }
            else
            {

                // Type "A" accounts see only their active client. If none is set, the combo stays
                // empty and disabled, which is why Refresh refuses to run.
                if (EltaDorApplication.DealerInfo.ClientType == "A")
                {
                    if (!String.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                    {
                        this.cboClientCode.Items.Insert(0, new ListItem(EltaDorApplication.DealerInfo.ActiveClient, EltaDorApplication.DealerInfo.ActiveClient));
                        this.cboClientCode.SelectedIndex = 0;
                    }
                    // Stays disabled even with no active client, so the user can't type a code.
                    cboClientCode.Enabled = false;
                }
                else
                {
                    _ordersbookDal = new OrdersBookDAL();
                    // "(ALL)" is added first, ahead of the codes, only when the preference allows
                    // it; btnGo_Click treats it as no filter.
                    if (PreferencesController.IsShowAllOptionInReports)
                        this.cboClientCode.Items.Add("(ALL)");
                    // Lists each client code found in the locally stored DeliveryReport rows, so
                    // the list reflects data from the last download.
                    DataTable dt = _ordersbookDal.GetOrdersDetails(@"(SELECT DISTINCT ClientCode FROM DeliveryReport)", "", "");

                    this.cboClientCode.ValueMember = "ClientCode";
                    this.cboClientCode.DisplayMember = "ClientCode";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        this.cboClientCode.Items.Add(dt.Rows[i][0]).ToString();
                    }
                    // No code is preselected, so Go filters only after the user picks or types
                    // one.
                    cboClientCode.SelectedIndex = -1;
                }
                
            }
            // Runs in every branch, binding the grid to the view again each time the combo is
            // refilled.
            grdDeliveryReport.DataSource = this._deliveryReportView;
        }

        /// <summary>
        /// Form Closing Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeliveryReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Lets the view close its resources when the form closes, whether the user closes it
            // or the MDI parent does.
            this._deliveryReportView.CloseView();
        }



        /// <summary>
        /// Disposes the designer container, which owns the context menu, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle HeaderBaseStyle = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle StandardBaseStyle = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle Column_HeaderBaseStyle = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle Row_HeaderBaseStyle = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.cxtDeliveryReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdDeliveryReport = new EltaDor.CustomControls.VirtualGrid();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnGo = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cboClientCode = new System.Windows.Forms.ComboBox();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.grdDeliveryReport)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cxtDeliveryReport
            // 
            this.cxtDeliveryReport.Name = "cxtDeliveryReport";
            this.cxtDeliveryReport.Size = new System.Drawing.Size(61, 4);
            // 
            // HeaderBaseStyle
            // 
            HeaderBaseStyle.Name = "Header";
            HeaderBaseStyle.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            HeaderBaseStyle.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            HeaderBaseStyle.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            HeaderBaseStyle.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            HeaderBaseStyle.StyleInfo.CellType = "Header";
            HeaderBaseStyle.StyleInfo.Font.Bold = true;
            HeaderBaseStyle.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); ;
            HeaderBaseStyle.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            // 
            // StandardBaseStyle
            // 
            StandardBaseStyle.Name = "Standard";
            StandardBaseStyle.StyleInfo.Font.Facename = "Tahoma";
            StandardBaseStyle.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            // 
            // Column_HeaderBaseStyle
            // 
            Column_HeaderBaseStyle.Name = "Column Header";
            Column_HeaderBaseStyle.StyleInfo.BaseStyle = "Header";
            Column_HeaderBaseStyle.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            Column_HeaderBaseStyle.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))));
            // 
            // Row_HeaderBaseStyle
            // 
            Row_HeaderBaseStyle.Name = "Row Header";
            Row_HeaderBaseStyle.StyleInfo.BaseStyle = "Header";
            Row_HeaderBaseStyle.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            Row_HeaderBaseStyle.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            // 
            // grdDeliveryReport
            // 
            this.grdDeliveryReport.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            HeaderBaseStyle,
            StandardBaseStyle,
            Column_HeaderBaseStyle,
            Row_HeaderBaseStyle});
            this.grdDeliveryReport.ColCount = 29;
            this.grdDeliveryReport.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdDeliveryReport.DataSource = null;
            this.grdDeliveryReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDeliveryReport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdDeliveryReport.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.grdDeliveryReport.IsParentFormActive = false;
            this.grdDeliveryReport.Location = new System.Drawing.Point(0, 65);
            this.grdDeliveryReport.Name = "grdDeliveryReport";
            this.grdDeliveryReport.Properties.ForceImmediateRepaint = false;
            this.grdDeliveryReport.Properties.GridLineColor = System.Drawing.SystemColors.Control;
            this.grdDeliveryReport.Properties.MarkColHeader = false;
            this.grdDeliveryReport.Properties.MarkRowHeader = false;
            this.grdDeliveryReport.ReadOnly = true;
            this.grdDeliveryReport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdDeliveryReport.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdDeliveryReport.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grdDeliveryReport.Size = new System.Drawing.Size(762, 257);
            this.grdDeliveryReport.SmartSizeBox = false;
            this.grdDeliveryReport.TabIndex = 0;
            this.grdDeliveryReport.TabStop = false;
            this.grdDeliveryReport.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dotted;
            this.grdDeliveryReport.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefresh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRefresh.Location = new System.Drawing.Point(418, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(117, 23);
            this.btnRefresh.TabIndex = 0x6;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnGo
            // 
            this.btnGo.BackColor = System.Drawing.SystemColors.Control;
            this.btnGo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGo.Location = new System.Drawing.Point(541, 34);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(185, 23);
            this.btnGo.TabIndex = 0x8;
            this.btnGo.Text = "&Go";
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPrint.Location = new System.Drawing.Point(541, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(185, 23);
            this.btnPrint.TabIndex = 0x7;
            this.btnPrint.Text = "&Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // cboClientCode
            // 
            this.cboClientCode.FormattingEnabled = true;
            this.cboClientCode.Location = new System.Drawing.Point(266, 25);
            this.cboClientCode.Name = "cboClientCode";
            this.cboClientCode.Size = new System.Drawing.Size(126, 21);
            this.cboClientCode.TabIndex = 0x5;
            this.cboClientCode.KeyDown += new System.Windows.Forms.KeyEventHandler(Combo_KeyDown);
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblClientCode.Location = new System.Drawing.Point(292, 5);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(61, 13);
            this.lblClientCode.TabIndex = 0x4;
            this.lblClientCode.Text = "C&lient Code";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.lblClientCode);
            this.panel2.Controls.Add(this.cboClientCode);
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.btnGo);
            this.panel2.Controls.Add(this.btnRefresh);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(762, 65);
            this.panel2.TabIndex = 0;
            // 
            // DeliveryReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(762, 322);
            this.ContextMenuStrip = this.cxtDeliveryReport;
            this.Controls.Add(this.grdDeliveryReport);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.Name = "DeliveryReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Delivery Report";
            this.FormClosing += new FormClosingEventHandler(DeliveryReport_FormClosing);
            this.Load += new System.EventHandler(this.DeliveryReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdDeliveryReport)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
