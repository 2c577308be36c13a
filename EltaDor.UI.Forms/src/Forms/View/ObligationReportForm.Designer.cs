namespace EltaDor.UI.Forms.View
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;


    using EltaDor.DAL;
    using EltaDor.CustomControls;
    using EltaDor.Framework;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Services;
    using EltaDor.Framework.Views;

    using EltaDor.UI.CustomControls;
    using EltaDor.UI.Forms.Base;
    using EltaDor.UI.Utility;

    using EltaDor.Utility;
    using EltaDor.Utility.Logging;

    using Syncfusion.Windows.Forms.Grid;
    using Syncfusion.Windows.Forms.Tools;
    using Syncfusion.Windows.Forms;

    public class ObligationReportForm : BaseForm, ICustomize, IWorkspace, IPrintable
    {
        #region Private Variables

        private IContainer components;  //the designer variable
        private ContextMenuStrip ctxtReport;
        private Panel pnlFilter;
        private VirtualGridDataView _ObligationReportView;
        private VirtualGrid _gridObligationReport;
        private string strMessageString = "Forms.View.ObligationReportForm.";
        private Label lblClientCode;
        private ComboBox cboClientCode;
        private Button btnGo;
        private Button btnRefresh;
        private string _query = "";
        private bool _isLoadingFromWorkspace;
        
       
        private bool _IsThisOpenFromDashBoard;
        string DashBoardClientCode = "";
        bool setFocusFromDashboardFirstTime = true;
        #endregion

        #region Constructor
        public ObligationReportForm()
        {
            InitializeComponent();
        }

        public ObligationReportForm(string strFilterCondition,bool isFromDashBoard)
        {
            _IsThisOpenFromDashBoard = true;
            DashBoardClientCode = "";
            InitializeComponent();
        }

        #endregion

        #region FormEvents And Overridden Methods

     public void SetFilterFromDashboard(string clientcode)
        {
            try
            {
               
                if (string.IsNullOrEmpty(clientcode))
                {
                    DashBoardClientCode = "";
                }
                else
                {
                    DashBoardClientCode = clientcode;
                }

                if(_ObligationReportView!=null)
                { 
                filterRecords();

                 _gridObligationReport.Select();
             if (_gridObligationReport != null && _gridObligationReport.RowCount > 0)
             {
                 _gridObligationReport.CurrentCell.MoveTo(1, 1,
                        Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.ScrollInView);
              }
                }
              
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("ClientMarginReportForm - SetFilterFromDashboard() " + ex.Message + " : " + ex.StackTrace);
            }

        }
  
        private void ObligationReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (_IsThisOpenFromDashBoard)
                {
                  
                    pnlFilter.Visible = false;
                   
                }

                InitializeView();

                if (!_isLoadingFromWorkspace)
                {
                    formCustomize(this._ObligationReportView.Name, false);

                    ((ToolStripMenuItem)this.ctxtReport.Items["TitleBar"]).Checked = TitleBar;
                }


                this.ApplyTheam(this.Name, Application.OpenForms);

                if (_IsThisOpenFromDashBoard)
                {
                    FormBorderStyle = FormBorderStyle.None;
                }


            }
            catch(Exception ex)
            {
                ErrorLogger.HandleError("ObligationReportForm_Load", ex, strMessageString+"1");
            }

        }

        /// <summary>
        /// A method wherein all the initializations are present related to 
        /// grid,probable usercontrols like filterBar etc is present
        /// </summary>
        private void InitializeView()
        {
            if (_IsThisOpenFromDashBoard)
            {
                _query = QueryGenerator();


            }
            else
            {
                FillCombo();
                _query = QueryGenerator();
                if (EltaDorApplication.DealerInfo.ClientType != "A")
                {
                    _query = _query.Replace("1 = 1", "1 = 2");
                }
            }
                       

            _ObligationReportView = new VirtualGridDataView(_gridObligationReport, ctxtReport, "RS", "Obligation", _query,"");
            _ObligationReportView.DefaultGridBorderStyle = GridBorderStyle.FlatBorders;
            _ObligationReportView.CanShowRowHeader = false;
            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
            {
                _ObligationReportView.ShowGrid = PreferencesController.FTLiteShowGrid;
            }
            else
            { 
                //For All
            _ObligationReportView.ShowGrid = PreferencesController.ShowGrid;
            }
            _gridObligationReport.DataSource = _ObligationReportView;

            _ObligationReportView.CanShowColumnHeader = true;
            _ObligationReportView.DeleteKeyEnabled = false;
            _ObligationReportView.CanDragRow = false;
            _ObligationReportView.CanSort=true;
            _ObligationReportView.IsSelectLastRow = false;
            _ObligationReportView.CanInsertBlankRow = false;

            this.ctxtReport.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtReport_Opening);

            ctxtReport.Items["menuNseSell"].Click += new EventHandler(ObligationReportForm_Click);
            ctxtReport.Items["menuBseSell"].Click += new EventHandler(ObligationReportForm_Click);
            this.ctxtReport.Items["menuMCXSXEQSell"].Click += new EventHandler(this.ObligationReportForm_Click);
            ctxtReport.Items["SaveinExcel"].Click += new EventHandler(ObligationReportForm_Click);

            /* Set the column settings of the grid if option is stored previously for this window */
            applyLayout(_ObligationReportView.Name);
        }
        private void FillCombo()
        {
            cboClientCode.Items.Clear();

            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
            {

                this.cboClientCode.Items.Insert(0, new EltaDor.Framework.ListItem(
                       EltaDorApplication.DealerInfo.ClientCode, EltaDorApplication.DealerInfo.ClientCode));

                this.cboClientCode.Text = EltaDorApplication.DealerInfo.ClientCode;

                if (ConfigurationService.getTradingSource().Trim().Equals("7") && !ConfigurationService.MultiLevelClient)
                {
                    cboClientCode.Enabled = false;
                }
            }
            else
            {
                if (EltaDorApplication.DealerInfo.ClientType == "A")
                {
                    if (!ConfigurationService.DynamicDealerAllClientsData)
                    {
                        this.cboClientCode.Enabled = false;

                        if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                        {
                            this.cboClientCode.Items.Insert(0, new EltaDor.Framework.ListItem(
                                EltaDorApplication.DealerInfo.ActiveClient,
                            EltaDorApplication.DealerInfo.ActiveClient));

                            this.cboClientCode.SelectedIndex = 0;
                        }
                        else
                        {
                            if (cboClientCode.Items.Count == 0)
                            {
                                this.cboClientCode.Items.Insert(0, "ALL");
                                this.cboClientCode.SelectedIndex = 0;
                            }
                        }
                    }
                    else if (ConfigurationService.DynamicDealerAllClientsData)
                    {
                        using (OrdersBookDAL ordersDAL = new OrdersBookDAL())
                        {
                            DataTable dt = ordersDAL.GetOrdersDetails("SELECT DISTINCT ClientCode FROM Obligation", "", "");

                            if (PreferencesController.IsShowAllOptionInReports)
                            {
                                this.cboClientCode.Items.Insert(0, new EltaDor.Framework.ListItem("ALL", "ALL"));
                            }

                            this.cboClientCode.ValueMember = "ClientCode";
                            this.cboClientCode.DisplayMember = "ClientCode";

                            for (int iLoop = 0; iLoop < dt.Rows.Count; iLoop++)
                            {
                                this.cboClientCode.Items.Add(dt.Rows[iLoop][0]);
                            }

                            if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                            {
                                this.cboClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                            }
                            else if (cboClientCode.Items.Count > 0)
                            {
                                this.cboClientCode.SelectedIndex = 0;
                            }

                        }
                    }

                }
                else
                {
                    using (OrdersBookDAL ordersDAL = new OrdersBookDAL())
                    {
                        DataTable dt = ordersDAL.GetOrdersDetails("SELECT DISTINCT ClientCode FROM Obligation", "", "");
                        if (PreferencesController.IsShowAllOptionInReports)
                        {
                            this.cboClientCode.Items.Insert(0, new EltaDor.Framework.ListItem("ALL", "ALL"));
                        }

                        this.cboClientCode.ValueMember = "ClientCode";
                        this.cboClientCode.DisplayMember = "ClientCode";


                        for (int iLoop = 0; iLoop < dt.Rows.Count; iLoop++)
                        {

                            this.cboClientCode.Items.Add(dt.Rows[iLoop][0]);
                        }

                        if (cboClientCode.Items.Count > 0)
                        {

                            if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                            {
                                this.cboClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                            }
                            else
                            {
                                this.cboClientCode.SelectedIndex = 0;
                            }
                        }
                    }
                }
            }
        }
        private void filterRecords()
        {
            _query = QueryGenerator();

            _ObligationReportView.ChangeFilter(_query + "^");
        }

        private string QueryGenerator()
        {
            string query = string.Empty;
            string queryComponents = string.Empty;

            if (_IsThisOpenFromDashBoard)
            {
                query = "select obligationId,Exchange,Scrip,ClientCode,OpenQuantity,ClientName,TradingAccount,PendingQuantity,TradedQuantity,AvailableQuantity,ISINNo,MarketValue as CalcMarketValue from obligation where ClientCode = '" + DashBoardClientCode.Replace("'", "''") + "'";
            }
            else
            {
                cboClientCode.Text = cboClientCode.Text.ToUpper();

                queryComponents = "select obligationId,Exchange,Scrip,ClientCode,OpenQuantity,ClientName,TradingAccount,PendingQuantity,TradedQuantity,AvailableQuantity,ISINNo,MarketValue as CalcMarketValue from obligation where 1 = 1 and ";

                if (!string.IsNullOrEmpty(this.cboClientCode.Text.Trim()) && cboClientCode.Text.ToUpper().Trim() != "ALL")
                {
                    query = queryComponents + " ClientCode = '" + this.cboClientCode.Text.ToUpper().Trim().Replace("'", "''") + "' AND ";
                  
                }
                else
                {
                    query = queryComponents;
                }

                if (query.Length > 5)
                {
                    query = query.Remove(query.Length - 5, 5);
                }

            }

            return query;
           
        }

        private void FilterRecords()
        {
            _query = QueryGenerator();

            _ObligationReportView.ChangeFilter(_query + "^");
        }

        void ObligationReportForm_Click(object sender, EventArgs e)
        {
            EltaDorMenuItem item = (EltaDorMenuItem)sender;

            DataRow row = _ObligationReportView.GetSelectedItem() as DataRow;

            if (row != null)
            {
                if (row["Exchange"].ToString().ToUpper().Equals("BSE") ||
                    row["Exchange"].ToString().ToUpper().Trim().Equals("NSE") ||
                    row["Exchange"].ToString().ToUpper().Trim().Equals("MCXSXEQ"))
                {
                    switch (item.Name)
                    {
                        case "menuNseSell":
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(EltaDor.Utility.Enums.CommandContextSender.OBL, EltaDor.Utility.Enums.Commands.NEW_ORDER, EltaDor.Utility.Enums.BuyOrSellType.SELL, row));
                                break;

                        case "menuBseSell":
                            EltaDorApplication.TradeAdaptor.ProcessCommand(new TradingCommandContext(EltaDor.Utility.Enums.CommandContextSender.OBL_BSE, EltaDor.Utility.Enums.Commands.NEW_ORDER, EltaDor.Utility.Enums.BuyOrSellType.SELL, row));
                            break;

                    }
                }
                else if (!item.Name.Equals("SaveinExcel"))
                {
                    CommonUtility.ShowMessage("Record should have the Correct Exchange...");
                }
            }
            try
            {
                if (item.Name.Equals("SaveinExcel"))
                {
                    StringBuilder stringBuffer = new StringBuilder();
                    string fieldValue = string.Empty;

                    if (_ObligationReportView != null && _ObligationReportView.RowCount > 0)
                    {
                        int rowCount = _ObligationReportView.RowCount;

                        for (int i = 0; i < _ObligationReportView.SelectedColumns.Count; i++)
                        {
                            stringBuffer.Append(_ObligationReportView.SelectedColumns[i] + ",");
                        }
                        stringBuffer.AppendLine();
                        string[][] data = _ObligationReportView.GetFullData(false);

                        for (int j = 1; j <= rowCount; j++)
                        {
                            for (int i = 0; i < _ObligationReportView.SelectedColumns.Count; i++)
                            {
                                fieldValue = data[j][i];
                                if (fieldValue.Contains(","))
                                {
                                    fieldValue = fieldValue.Replace(",", " ");
                                }
                                stringBuffer.Append(fieldValue + ",");
                            }
                            stringBuffer.AppendLine();
                        }

                    }
                    if (stringBuffer.Length > 0)
                    {
                        string filePath = ConfigurationService.getSaveOrders();
                        SaveFileDialog saveFileDialog = new SaveFileDialog();
                        saveFileDialog.Filter = "Obligation Report(*.csv)|*.csv";
                        saveFileDialog.InitialDirectory = filePath;
                        saveFileDialog.RestoreDirectory = true;
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            string fileName = saveFileDialog.FileName;
                            if (fileName != "")
                            {
                                using (StreamWriter sw = new StreamWriter(fileName))
                                {
                                    sw.Write(stringBuffer);
                                    sw.Close();
                                }
                            }
                        }
                        saveFileDialog.Dispose();

                    }
                }

            }
            catch (Exception ex)
            {
                FileLogger.logMessage("ObligationReportForm - ObligationReportForm_Click() " + ex.Message + " : " + ex.StackTrace);
                CommonUtility.ShowMessage(ex.Message);
            }

        }

        private void ctxtReport_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                DataRow Currentrow;
                if (_IsThisOpenFromDashBoard)
                {
                    this.ctxtReport.Items["TitleBar"].Visible = false;
                }

                if (_ObligationReportView.ShowGrid)
                {
                    ((ToolStripMenuItem)this.ctxtReport.Items["mnuGrid"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)this.ctxtReport.Items["mnuGrid"]).Checked = false;
                }

                ctxtReport.Items["SizeToFitColumn"].Enabled = true;

                if (_ObligationReportView.RowCount == 0)
                {
                    ctxtReport.Items["SaveinExcel"].Enabled = false;
                    ctxtReport.Items["menuNseSell"].Enabled = false;
                    ctxtReport.Items["menuBseSell"].Enabled = false;
                    ctxtReport.Items["menuMCXSXEQSell"].Enabled = false;
                    
                }
                else
                {
                    Currentrow = _ObligationReportView.GetSelectedItem() as DataRow;
                    if (Currentrow == null)
                    {
                        ctxtReport.Items["menuNseSell"].Enabled = false;
                        ctxtReport.Items["menuBseSell"].Enabled = false;
                        this.ctxtReport.Items["menuMCXSXEQSell"].Enabled = false;
                    }
                    else if (Currentrow["Exchange"].Equals("NSE"))
                    {
                        ctxtReport.Items["menuNseSell"].Enabled = true;
                        ctxtReport.Items["menuBseSell"].Enabled = false;

                            this.ctxtReport.Items["menuMCXSXEQSell"].Enabled = false;

                    }

                    else if (Currentrow["Exchange"].Equals("BSE"))
                    {
                        ctxtReport.Items["menuNseSell"].Enabled = false;
                        ctxtReport.Items["menuBseSell"].Enabled = true;

                        this.ctxtReport.Items["menuMCXSXEQSell"].Enabled = false;

                    }
                        // Enabling the context menus for MCXSXEQ EXCHANGE
                        else if (Currentrow["Exchange"].Equals("MCXSXEQ"))
                        {
                            ctxtReport.Items["menuNseSell"].Enabled = false;
                            ctxtReport.Items["menuBseSell"].Enabled = false;
                            this.ctxtReport.Items["menuMCXSXEQSell"].Enabled = true;

                        }
                ctxtReport.Items["SaveinExcel"].Enabled = true;

                }

            }
            catch (Exception err)
            {
                ErrorLogger.HandleError("ctxtReport_Opening", err, strMessageString + "2");
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (EltaDorApplication.TradeController.RptExtenedProp.ContainsKey("Obligation"))
                {
                    MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                    return;
                }

                if (EltaDorApplication.DealerInfo.ClientType == "A" && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData)
                {
                    FileLogger.ShowInfomartion("Please select ActiveClientCode before download.");
                    return;
                }

                if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    if (ConfigurationService.DynamicDealerAllClientsData)
                    {


                        if (cboClientCode.Text.Equals("ALL") || cboClientCode.Text.Equals(""))
                        {
                            MessageBox.Show("Please select Client for clientwise refresh..", "EltaDor");
                            return;
                        }

                    }


                    lock (this)
                    {
                        EltaDorApplication.TradeController.IsDownLoadCompleteReport = false;
                        EltaDorApplication.TradeController._isSingleDownload = true;
                        EltaDorApplication.TradeController.IsFromDownloadReportForm = false;
                        EltaDorApplication.TradeController.RptExtenedProp.Add("Obligation", new object[] { false, false, string.Empty, 0, EltaDorApplication.DealerInfo.ActiveClient });
                        _ObligationReportView.RefreshReport("Obligation", EltaDor.Utility.Enums.ReportDownloadType.CustomReport, EltaDorApplication.DealerInfo.ActiveClient);
                    }

                    _query = QueryGenerator();
                    _query = "((" + _query + "))";

                    _ObligationReportView.ChangeFilter(_query + "^");
                }
                else
                {


                    if (cboClientCode.Text.Equals("ALL") || cboClientCode.Text.Equals(""))
                    {
                        MessageBox.Show("Please select Client for clientwise refresh..", "EltaDor");
                        return;
                    }

                    lock (this)
                    {
                        EltaDorApplication.TradeController.IsDownLoadCompleteReport = false;
                        EltaDorApplication.TradeController._isSingleDownload = true;
                        EltaDorApplication.TradeController.IsFromDownloadReportForm = false;
                        EltaDorApplication.TradeController.RptExtenedProp.Add("Obligation", new object[] { false, false, string.Empty, 0, cboClientCode.Text });
                        _ObligationReportView.RefreshReport("Obligation", EltaDor.Utility.Enums.ReportDownloadType.CustomReport, cboClientCode.Text);
                    }
                    if (!cboClientCode.Text.Equals("ALL") && !cboClientCode.Text.Equals(""))
                    {
                        _query = QueryGenerator();
                        _query = "((" + _query + "))";
                    }
                    else {
                        _query = "select obligationId,Exchange,Scrip,ClientCode,OpenQuantity,ClientName,TradingAccount,PendingQuantity,TradedQuantity,AvailableQuantity,ISINNo,MarketValue as CalcMarketValue from obligation where 1 = 2";
                    }
                    _ObligationReportView.ChangeFilter(_query + "^");
                }


            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnRefresh_Click", ex, strMessageString + "4");
            }
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                EltaDorApplication.TradeController._isSingleDownload = true;
                FilterRecords();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnGo_Click", ex, strMessageString + "4");
            }
        }

        private void cboClientCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                btnGo_Click(sender, e);
            }
        }

        private void ObligationReportForm_Activated(object sender, EventArgs e)
        {

            cboClientCode.Focus();
          

        }



        private void ObligationReportForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

                if (_ObligationReportView != null)
                {
                    _ObligationReportView.CloseView();
                }

                EltaDorApplication.OBLSelectedRow = null;

            }
            catch(Exception ex)
            {
                ErrorLogger.HandleError("ObligationReportForm_FormClosed", ex, strMessageString+"3");
            }
        }

        public void setFocusFromDashboard()
        {
            try
            {

               
                  
                _gridObligationReport.Select();
                if(setFocusFromDashboardFirstTime)
                {
                    setFocusFromDashboardFirstTime = false;
                     if (_gridObligationReport.RowCount > 0)
                    {
                        _gridObligationReport.CurrentCell.MoveTo(1, 1,
                               Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.ScrollInView);
                    }
                }
                 
             
            }
            catch
            {

                //Do Nothing
            }
        }

        #endregion

        #region IPrintable Members

        public void Print()
        {
            PrintReport.Print(_ObligationReportView.GetData(false), _ObligationReportView.ColumnHeadings, _ObligationReportView.ColCount, _ObligationReportView.RowCount, _ObligationReportView.Name, _ObligationReportView.ProfileName, _ObligationReportView.PortFolioName);
        }

        public void PrintPreview()
        {
            PrintReport.PrintPreview(_ObligationReportView.GetData(false), _ObligationReportView.ColumnHeadings, _ObligationReportView.ColCount, _ObligationReportView.RowCount, _ObligationReportView.FormName, _ObligationReportView.ProfileName, _ObligationReportView.PortFolioName);
        }
        #endregion

        #region ICustomize Members
        /// <summary>
        /// IF User does any customization then this function called by the services to update this window
        /// </summary>
        /// <param name="customizeDO"></param>
        public void Customize(EltaDor.Framework.Trading.CustomizeDO customizeDO)
        {
            formCustomize(_ObligationReportView.Name, false);
            _ObligationReportView.RefreshGrid();
        }
        #endregion

        #region IWorkspace Members

        public Hashtable SaveWorkspaceDetails()
        {
            Hashtable workspaceTable = new Hashtable();
            workspaceTable.Add("CurrentSize", this.Size);
            workspaceTable.Add("TitleBar", this.FormBorderStyle);
            workspaceTable.Add("Grid", _ObligationReportView.ShowGrid);
            workspaceTable.Add("GridBackColor", _ObligationReportView.BackGroundColor);
            workspaceTable.Add("GridForeColor", _ObligationReportView.ForeGroundColor);
            workspaceTable.Add("SelectedColumns", _ObligationReportView.SelectedColumns);
            return workspaceTable;
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            _isLoadingFromWorkspace = true;

            this.MdiParent = mainFormInstance;
            this.Show();

            if (wspTable.ContainsKey("CurrentSize"))
            {
                Size modifiedSize = (Size)wspTable["CurrentSize"];
                this.Size = modifiedSize;
            }
            if (wspTable.ContainsKey("Grid"))
            {
                _ObligationReportView.ShowGrid = (bool)wspTable["Grid"];
            }

            if (wspTable.ContainsKey("TitleBar"))
            {
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }

            if (wspTable.ContainsKey("GridBackColor"))
            {
                _ObligationReportView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }

            if (wspTable.ContainsKey("GridForeColor"))
            {
                _ObligationReportView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            }

            if (wspTable.ContainsKey("SelectedColumns"))
            {
                _ObligationReportView.SelectedColumns = (ArrayList)wspTable["SelectedColumns"];
            }

            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)this.ctxtReport.Items["TitleBar"]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)this.ctxtReport.Items["TitleBar"]).Checked = true;
            }
        }

        #endregion
        /// <summary>
        /// Writes a DataTable to a file in CSV format
        /// </summary>
        /// <param name="dt">DataTable to be written in CSV format</param>
        /// <param name="strFilePath">Path of the CSV file</param>
        public void CreateCSVFile(DataTable dt, string strFilePath)
        {
            // Create the CSV file to which grid data will be exported.
            StreamWriter sw = new StreamWriter(strFilePath, false);
            // First we will write the headers.
            int iColCount = dt.Columns.Count;
            for (int i = 0; i < iColCount; i++)
            {
                sw.Write(dt.Columns[i]);
                if (i < iColCount - 1)
                {
                    sw.Write(",");
                }
            }
            sw.Write(sw.NewLine);
            // Now write all the rows.
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < iColCount; i++)
                {
                    if (!Convert.IsDBNull(dr[i]))
                    {
                        sw.Write(dr[i].ToString());
                    }
                    if (i < iColCount - 1)
                    {
                        sw.Write(",");
                    }
                }
                sw.Write(sw.NewLine);
            }
            sw.Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.ctxtReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._gridObligationReport = new EltaDor.CustomControls.VirtualGrid();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.cboClientCode = new System.Windows.Forms.ComboBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._gridObligationReport)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctxtReport
            // 
            this.ctxtReport.Name = "ctxtReport";
            this.ctxtReport.Size = new System.Drawing.Size(61, 4);
            // 
            // _gridObligationReport
            // 
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Font.Bold = true;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle2.Name = "Standard";
            gridBaseStyle2.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Row Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            this._gridObligationReport.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this._gridObligationReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._gridObligationReport.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this._gridObligationReport.DataSource = null;
            this._gridObligationReport.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.FlatBorders;
            this._gridObligationReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridObligationReport.HScrollPixel = true;
            this._gridObligationReport.IsParentFormActive = false;
            this._gridObligationReport.Location = new System.Drawing.Point(0, 39);
            this._gridObligationReport.Name = "_gridObligationReport";
            this._gridObligationReport.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this._gridObligationReport.Size = new System.Drawing.Size(711, 201);
            this._gridObligationReport.SmartSizeBox = false;
            this._gridObligationReport.TabIndex = 2;
            this._gridObligationReport.TabStop = false;
            this._gridObligationReport.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.FlatBorders;
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.lblClientCode);
            this.pnlFilter.Controls.Add(this.cboClientCode);
            this.pnlFilter.Controls.Add(this.btnGo);
            this.pnlFilter.Controls.Add(this.btnRefresh);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(711, 39);
            this.pnlFilter.TabIndex = 6;
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.lblClientCode.Location = new System.Drawing.Point(34, 14);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(61, 13);
            this.lblClientCode.TabIndex = 7;
            this.lblClientCode.Text = "&Client Code";
            // 
            // cboClientCode
            // 
            this.cboClientCode.FormattingEnabled = true;
            this.cboClientCode.Location = new System.Drawing.Point(101, 9);
            this.cboClientCode.Name = "cboClientCode";
            this.cboClientCode.Size = new System.Drawing.Size(126, 21);
            this.cboClientCode.TabIndex = 8;
            this.cboClientCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboClientCode_KeyPress);
            // 
            // btnGo
            // 
            this.btnGo.BackColor = System.Drawing.SystemColors.Control;
            this.btnGo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGo.Location = new System.Drawing.Point(243, 9);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(117, 23);
            this.btnGo.TabIndex = 9;
            this.btnGo.Text = "&Show";
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefresh.Location = new System.Drawing.Point(366, 9);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(116, 23);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ObligationReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(711, 240);
            this.Controls.Add(this._gridObligationReport);
            this.Controls.Add(this.pnlFilter);
            this.MaximizeBox = false;
            this.Name = "ObligationReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Obligation Report ( T+1 Holdings )";
            this.Activated += new System.EventHandler(this.ObligationReportForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ObligationReportForm_FormClosed);
            this.Load += new System.EventHandler(this.ObligationReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this._gridObligationReport)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }

}
