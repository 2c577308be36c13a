/*
 * Shows a brokerage report in a virtual grid and exports it as pipe-separated text. On Load,
 * InitializeView builds the grid's data view, wires the menu and key handlers, and works out the
 * path of today's CSV in the bhav-copy folder. It then calls RefreshReport with report parameters
 * for a batch or single-client download. RefreshForm reads that CSV on the UI thread, splits it
 * into a DataTable and hands it to the view. Export runs on a background thread, and the
 * iAsyncResult field, guarded by _exportLock, disables the export menu item while one is running.
 */
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using EltaDor.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Web;
using EltaDor.CustomControls;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// BrokerageView
    /// </summary>
    public class BrokerageView : BaseForm, ICustomize, IWorkspace, IPrintable,IRefreshForm
    {

       #region Variable Declaration

        private IContainer components;        
        /// <summary>
        /// Context menu shared with the data view; this form looks up its items such as Grid,
        /// TitleBar, Unfreeze and ConvertToTextFormat by name.
        /// </summary>
        private ContextMenuStrip ctxtMenuBrokerageView;
        /// <summary>
        /// Created in InitializeView during Load and null until then, so members that use it
        /// without a check, such as SaveWorkspaceDetails and Print, need the form to be loaded
        /// first.
        /// </summary>
        private VirtualGridDataView _brokerageView = null;
        private VirtualGrid grdBrokerageView;
        /// <summary>
        /// Shows the downloading text while the report is fetched; hidden once the CSV has been
        /// turned into grid rows.
        /// </summary>
        private Label lblBrokerageStatus;
        /// <summary>
        /// Non-null while a text export started by SaveToTextFile is running; ContextMenu_Opened
        /// reads it and TextHelperMethod clears it when done.
        /// </summary>
        IAsyncResult iAsyncResult;
        /// <summary>
        /// Guards writes to iAsyncResult from both the UI thread and the export thread.
        /// </summary>
        private readonly object _exportLock = new object();
        /// <summary>
        /// Set by LoadWorkspaceDetails before Show, so InitializeView skips the form's default
        /// customization.
        /// </summary>
        private bool _isLoadingFromWorkspace;
        /// <summary>
        /// Prefix for the error codes passed to ErrorLogger; handlers append a number such as "1"
        /// or "5".
        /// </summary>
        String strMessageString = "Forms.View.BrokerageView.";
        /// <summary>
        /// Buffer reused by every text export and emptied at the start of each.
        /// </summary>
        StringBuilder dataText = new StringBuilder();
        private delegate void DelSaveToTextFormat(string fileName);
        /// <summary>
        /// Today's CSV path, set by IsDownloadBrokerageReport and read by RefreshForm.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// Folder set by IsDownloadBrokerageReport and reused by DownloadReport, so that method
        /// must run first.
        /// </summary>
        System.IO.DirectoryInfo dirInfo;
        /// <summary>
        /// Base name of the CSV file; today's date in ddMMyyyy form is appended to it.
        /// </summary>
        private string _strbvfileName;
        /// <summary>
        /// Empty means the report is downloaded in batch; otherwise only for this client.
        /// </summary>
        private string _clientCode = string.Empty;
        #endregion


        /// <summary>
        /// BrokerageView
        /// </summary>
        public BrokerageView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// BrokerageView
        /// </summary>
        /// <param name="ClientCode"></param>
        public BrokerageView(string ClientCode)
        {
            InitializeComponent();          
            // A non-empty code makes DownloadReport request a single-client report.
            this._clientCode = ClientCode;
        }
        #region BrokerageView_Load
        /// <summary>
        /// BrokerageView_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
      
        private void BrokerageView_Load(object sender, EventArgs e)
        {
            try
            {
                // Errors during view setup are logged rather than thrown, so the form still opens.
                InitializeView();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("BrokerageView_Load", ex, strMessageString + "1");
            }
        }

        #endregion

        #region UserMenuClicked
        /// <summary>
        /// UserMenuClicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserMenuClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                string strMenuItemName = e.MnuDesc.ID;

              
                // Only the export item is handled here; every other item falls through to the
                // default branch.
                switch (strMenuItemName)
                
                {
                    case "ConvertToTextFormat":
                        SaveToTextFile();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("UserMenuClicked", ex, strMessageString + "3");
            }
        }
        #endregion

        #region BrokerageView_KeyDown
        /// <summary>
        /// BrokerageView_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrokerageView_KeyDown(object sender, KeyEventArgs e)
        {
            // The form gets this key before the focused grid because KeyPreview is set; the
            // handler is attached in InitializeView.
            if (e.KeyCode.Equals(Keys.Escape))
            {
                this.Close();
            }
        }
        #endregion

        #region BrokerageView_FormClosed
        /// <summary>
        /// BrokerageView_FormClosed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrokerageView_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (_brokerageView != null)
                {
                    // Releases the data view when the window closes, if Load had built it.
                    _brokerageView.CloseView();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("BrokerageView_FormClosed", ex, strMessageString + "5");
            }
        }
        #endregion

        #region ICustomize Members
        /// <summary>
        /// Customize
        /// </summary>
        /// <param name="customizeDO"></param>
        public void Customize(CustomizeDO customizeDO)
        {
            // Does nothing before Load has built the view; otherwise reapplies the view's saved
            // customization and repaints the grid.
            if (_brokerageView != null)
            {
                this.formCustomize(_brokerageView.Name, false);
                this.grdBrokerageView.RefreshGrid();
            }
        }
        #endregion


        #region IWorkspace Members

        /// <summary>
        /// GetColors
        /// </summary>
        public void GetColors()
        {
        }

        /// <summary>
        /// GetFonts
        /// </summary>
        public void GetFonts()
        {
        }

        /// <summary>
        /// SaveWorkspaceDetails
        /// </summary>
        /// <returns></returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // The keys written here are the ones LoadWorkspaceDetails looks for; ShowGrid stores
            // the Grid menu item's checked state.
            Hashtable wsphTable = new Hashtable();
            wsphTable.Add("Name", this.Text);
            wsphTable.Add("GridBackColor", _brokerageView.BackGroundColor);
            wsphTable.Add("ShowGrid", ((ToolStripMenuItem)this.ctxtMenuBrokerageView.Items["Grid"]).Checked);
            wsphTable.Add("Top", this.Top);
            wsphTable.Add("Left", this.Left);
            wsphTable.Add("Width", Size.Width);
            wsphTable.Add("Height", Size.Height);
            wsphTable.Add("TitleBar", this.FormBorderStyle);

            return wsphTable;
        }

        /// <summary>
        /// LoadWorkspaceDetails
        /// </summary>
        /// <param name="wspTable"></param>
        /// <param name="mainFormInstance"></param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Set before Show, because Show raises Load, which runs InitializeView and reads this
            // flag.
            _isLoadingFromWorkspace = true;
            MdiParent = mainFormInstance;

            if (wspTable.ContainsKey("Name"))
                this.Text = wspTable["Name"].ToString();

            // Showing the form runs Load, which creates _brokerageView; the grid color below needs
            // that object, so this call must stay before it.
            this.Show();

            if (wspTable.ContainsKey("GridBackColor"))
                _brokerageView.BackGroundColor = (Color)wspTable["GridBackColor"];

            if (wspTable.ContainsKey("ShowGrid"))
            {
                // A stored bool comes back through ToString as "True" or "False", hence the
                // case-insensitive comparison with "true".
                if (wspTable["ShowGrid"].ToString().Equals("true", StringComparison.OrdinalIgnoreCase))
                    ((ToolStripMenuItem)this.ctxtMenuBrokerageView.Items["Grid"]).Checked = true;
                else
                    ((ToolStripMenuItem)this.ctxtMenuBrokerageView.Items["Grid"]).Checked = false;
            }

            if (wspTable.ContainsKey("TitleBar"))
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];

            if (wspTable.ContainsKey("Top"))
                this.Top = Convert.ToInt32(wspTable["Top"]);

            if (wspTable.ContainsKey("Left"))
                this.Left = Convert.ToInt32(wspTable["Left"]);

            // The size is restored only when both width and height are present.
            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
                Size = new Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
        }

        /// <summary>
        /// Print
        /// </summary>
        public void Print()
        {
            // The view's data from GetData(false), its headings, counts and names are passed to
            // PrintReport; PrintPreview below passes the same arguments.
            PrintReport.Print(_brokerageView.GetData(false), _brokerageView.ColumnHeadings, _brokerageView.ColCount, _brokerageView.RowCount, _brokerageView.Name, _brokerageView.ProfileName, _brokerageView.PortFolioName);
        }

        /// <summary>
        /// PrintPreview
        /// </summary>
        public void PrintPreview()
        {
            PrintReport.PrintPreview(_brokerageView.GetData(false), _brokerageView.ColumnHeadings, _brokerageView.ColCount, _brokerageView.RowCount, _brokerageView.Name, _brokerageView.ProfileName, _brokerageView.PortFolioName);
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// InitializeComponent
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridRowHeight gridRowHeight1 = new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth1 = new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35);
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.ctxtMenuBrokerageView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdBrokerageView = new EltaDor.CustomControls.VirtualGrid();
            this.lblBrokerageStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdBrokerageView)).BeginInit();
            this.SuspendLayout();
            // 
            // ctxtMenuBrokerageView
            // 
            this.ctxtMenuBrokerageView.Name = "ctxtMenuBrokerageView";
            this.ctxtMenuBrokerageView.Size = new System.Drawing.Size(61, 4);
            // 
            // grdBrokerageView
            // 
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle2.Name = "Column Header";
            gridBaseStyle2.StyleInfo.BaseStyle = "Header";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle3.Name = "Standard";
            gridBaseStyle3.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle4.Name = "Header";
            gridBaseStyle4.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard);
            gridBaseStyle4.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard);
            gridBaseStyle4.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard);
            gridBaseStyle4.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard);
            gridBaseStyle4.StyleInfo.CellType = "Header";
            gridBaseStyle4.StyleInfo.Font.Bold = true;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.ForwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle4.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.grdBrokerageView.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdBrokerageView.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            gridColWidth1});
            this.grdBrokerageView.DataSource = null;
            this.grdBrokerageView.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdBrokerageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBrokerageView.IsParentFormActive = false;
            this.grdBrokerageView.Location = new System.Drawing.Point(0, 0);
            this.grdBrokerageView.Name = "grdBrokerageView";
            this.grdBrokerageView.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            gridRowHeight1});
            this.grdBrokerageView.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeIntoCode;
            this.grdBrokerageView.Size = new System.Drawing.Size(729, 214);
            this.grdBrokerageView.SmartSizeBox = false;
            this.grdBrokerageView.TabIndex = 1;
            this.grdBrokerageView.Text = "virtualGrid1";
            this.grdBrokerageView.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            // 
            // lblBrokerageStatus
            // 
            this.lblBrokerageStatus.AutoSize = true;
            this.lblBrokerageStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblBrokerageStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBrokerageStatus.Location = new System.Drawing.Point(37, 23);
            this.lblBrokerageStatus.Name = "lblBrokerageStatus";
            this.lblBrokerageStatus.Size = new System.Drawing.Size(115, 17);
            this.lblBrokerageStatus.TabIndex = 2;
            this.lblBrokerageStatus.Text = "Downloading...";
            // 
            // BrokerageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(729, 214);
            this.Controls.Add(this.lblBrokerageStatus);
            this.Controls.Add(this.grdBrokerageView);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "View Brokerage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load +=  new EventHandler(BrokerageView_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BrokerageView_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.grdBrokerageView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region CreateViews
        /// <summary>
        /// InitializeView
        /// </summary>
        /// 
        private void InitializeView()
        {
            string strViewDescriptionID = null;

              this.Text = "View Brokerage";
              strViewDescriptionID = this.Text;
              _strbvfileName = "BrokerageView";
              this.Tag = this.Text + "^grdBrokerageView"; // The tag will have the scroll group name and the virtualgrid name


            if (!string.IsNullOrEmpty(_strbvfileName) && !string.IsNullOrEmpty(strViewDescriptionID))
            {
                // Builds the data view over the grid and its context menu; every step below uses
                // it.
                _brokerageView = new VirtualGridDataView(grdBrokerageView, ctxtMenuBrokerageView, @"DS",
                                                             strViewDescriptionID);

                if (_brokerageView != null)
                {
                    this.KeyDown += new KeyEventHandler(BrokerageView_KeyDown);

                    _brokerageView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(UserMenuClicked);

                    _brokerageView.ContextMenu.Opened += new EventHandler(ContextMenu_Opened);
                    _brokerageView.CanShowRowHeader = false;
                    _brokerageView.CanShowColumnHeader = true;
                    _brokerageView.BackGroundColor = System.Drawing.Color.White;
                    _brokerageView.ForeGroundColor = System.Drawing.Color.Black;
                    _brokerageView.ShowGrid = PreferencesController.ShowGrid;
                    // From here the grid reads its rows from the data view.
                    grdBrokerageView.DataSource = _brokerageView;
                    ctxtMenuBrokerageView.Items["Unfreeze"].Visible = false;

                    // When loading from a workspace, LoadWorkspaceDetails applies the saved
                    // settings instead of these defaults.
                    if (!_isLoadingFromWorkspace)
                    {
                         formCustomize(_brokerageView.Name, false);
                        ((ToolStripMenuItem)ctxtMenuBrokerageView.Items["TitleBar"]).Checked = TitleBar;
                    }

                    applyLayout(_brokerageView.Name);
                    
                }

                // This call also sets dirInfo and _filePath, which both branches use.
                if (IsDownloadBrokerageReport(_strbvfileName))
                {
                    lblBrokerageStatus.Visible = true;
                    DownloadReport("BrokerageView",true);
                }                       
                else
                {
                    lblBrokerageStatus.Hide();
                    this.processBrokerageCVS(this._filePath);
                }
            }
        }

        /// <summary>
        /// IsDownloadBrokerageReport
        /// </summary>
        /// <param name="bvfileName"></param>
        /// <returns></returns>

        private bool IsDownloadBrokerageReport(string bvfileName)
        {
            // The method returns this initial value; its other work is setting dirInfo and
            // _filePath for today's file.
            bool isDownload = true;
            dirInfo = new DirectoryInfo(ConfigurationService.GetBhavCopyFolder());
            FileInfo[] files = dirInfo.GetFiles("*.csv");
            FileInfo[] file = dirInfo.GetFiles(bvfileName + DateTime.Today.ToString("ddMMyyyy") + ".csv");


            // A base name of BrokerageView gives BrokerageView, then the day, month and four-digit
            // year, then .csv, inside the configured folder.
            this._filePath = dirInfo.FullName + "\\" + bvfileName + DateTime.Today.ToString("ddMMyyyy") + ".csv";

            return isDownload;
        }

        /// <summary>
        /// DownloadReport
        /// </summary>
        /// <param name="bvfileName"></param>
        
        private void DownloadReport(string bvfileName,bool isExplicitDownload)
        {
            try
            {
                
                    // An explicit download first deletes today's CSV if one exists.
                    if (isExplicitDownload)
                    {
                        lblBrokerageStatus.Visible = true;
                        FileInfo[] file = dirInfo.GetFiles(bvfileName + System.DateTime.Today.ToString("ddMMyyyy") + ".csv");
                        if (file.Length > 0)
                            file[0].Delete();
                    }
                    // Shared flag on the trade controller, set on every download from this form.
                    EltaDorApplication.TradeController._isSingleDownload = true;
                    ReportParams objReportParams = default(ReportParams);
                    objReportParams.ReportName = "TradeLogHistory";
                    // The file base name is carried in the Exchange field.
                    objReportParams.Exchange = bvfileName;

                    // An empty client code asks for a batch download; otherwise a single-client
                    // download with that code.
                    if (string.IsNullOrEmpty(_clientCode))
                    {
                        objReportParams.ReportDownloadType = ReportDownloadType.Batch;
                    }
                    else
                    {
                        objReportParams.ReportDownloadType = ReportDownloadType.Single;
                        objReportParams.ClientCode = _clientCode;
                    }

                    // Hands the parameters to the data view under the report key
                    // BrokerageViewReport.
                    _brokerageView.RefreshReport("BrokerageViewReport", objReportParams);

               
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("BrokerageView_DownloadReport", ex, strMessageString);
            }
        }

 


        #endregion


        #region ContextMenu_Opened
        /// <summary>
        /// ContextMenu_Opened
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMenu_Opened(object sender, EventArgs e)
        {
            // While an export is running the export item is disabled, so a second export can't
            // start on the shared buffer.
            if (iAsyncResult != null)
            {
                ((ToolStripMenuItem)this.ctxtMenuBrokerageView.Items["ConvertToTextFormat"]).Enabled = false;
            }
            else
            {
                iAsyncResult = null;
                ((ToolStripMenuItem)this.ctxtMenuBrokerageView.Items["ConvertToTextFormat"]).Enabled = true;
            }
        }
        #endregion

        #region ProcessCVS
        /// <summary>
        /// CreateBrokerageViewTable
        /// </summary>
        /// <param name="fileName"></param>

        private delegate void processCVS(string fileName);
        private void CreateBrokerageViewTable(string fileName)
        {
            // When called off the UI thread, Invoke reruns this method synchronously on the UI
            // thread, since parsing ends by updating the grid and label.
            if (this.InvokeRequired)
            {
                processCVS processCSV = new processCVS(this.CreateBrokerageViewTable);
                this.Invoke(processCSV, new object[] { fileName });
            }
            else
                this.processBrokerageCVS(fileName);
        }

        #endregion

        #region processCSV
        /// <summary>
        /// processCSV
        /// </summary>
        /// <param name="FileName"></param>

        private void processBrokerageCVS(string FileName)
        {
            // A missing file gives an empty string, which is passed on to the parser as it is.
            string strParsedValue = this.ParseCSVFile(FileName);
            DataTable brokerageTable;


            // The row separator is chosen from the text: "A,B\r\n1,2" contains a CRLF pair and is
            // split on "\r\n", while "A,B\n1,2" is split on "\n".
            if (strParsedValue.Contains("\r\n"))
            {
                brokerageTable = EltaDor.Framework.EltaDorApplication.ProcessCSVFile.ParseCSVFile(strParsedValue, "\r\n", ",", false);
            }
            else
            {
                brokerageTable = EltaDor.Framework.EltaDorApplication.ProcessCSVFile.ParseCSVFile(strParsedValue, "\n", ",", false);
            }
            // Hands the table to the data view, then reapplies the font settings for the view.
            _brokerageView.AddCompleted(brokerageTable);
            fontCustomize(_brokerageView.Name);

            // Selects the first row only when the grid has rows.
            if (this.grdBrokerageView.RowCount > 0)
                this.grdBrokerageView.SelectRow(1);

            lblBrokerageStatus.Hide();

        }

        /// <summary>
        /// processFont
        /// </summary>
        /// <param name="ViewName"></param>
        private delegate void processFont(string ViewName);
        private void fontCustomize(string ViewName)
        {
            // Checks the grid's thread; when another thread calls, the method reruns itself
            // through Invoke.
            if (this.grdBrokerageView.InvokeRequired)
            {
                processFont setFont = new processFont(this.fontCustomize);
                this.Invoke(setFont, new object[] { ViewName });
            }
            else
            {
                this.applyFont(ViewName);
            }
        }
        #endregion

        #region ParseCSVFile
        /// <summary>
        /// Method to read a CSV file and 
        /// return its whole contents
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string ParseCSVFile(string fileName)
        {
            string strFileContents = "";
            FileInfo objFileInfo = new FileInfo(fileName);

            // When the file does not exist, an empty string is returned instead of an exception.
            if (objFileInfo.Exists == true)
            {
                using (StreamReader objStreamReader = new StreamReader(fileName))
                {
                    strFileContents = objStreamReader.ReadToEnd();
                }
            }

            return strFileContents;
        }
        #endregion
        /// <summary>
        /// SaveToTextFile
        /// </summary>
        private void SaveToTextFile()
        {
            try
            {
                // The save dialog opens in the same folder that holds the downloaded CSV.
                string filePath = ConfigurationService.GetBhavCopyFolder();

                SaveFileDialog SaveText = new SaveFileDialog();
                SaveText.Filter = "Brokerage File(*.txt)|*.txt";
                // The default name is the current hour, minutes, day, short month name and year,
                // followed by Brokerage.txt.
                SaveText.FileName = DateTime.Now.ToString("HmmddMMMyyyy") + "Brokerage.txt";
                SaveText.InitialDirectory = filePath;
                SaveText.RestoreDirectory = true;

                DelSaveToTextFormat delStatusBar;

                if (SaveText.ShowDialog() == DialogResult.OK)
                {
                    delStatusBar = new DelSaveToTextFormat(TextHelperMethod);
                    lock (_exportLock)
                    {
                        // BeginInvoke runs TextHelperMethod on a thread-pool thread; the handle is
                        // stored under the lock so ContextMenu_Opened sees an export is running.
                        iAsyncResult = delStatusBar.BeginInvoke(SaveText.FileName, null, null);
                    }
                }

                SaveText.Dispose();
            }
            catch (Exception e)
            {
                e.Message.ToString();
            }
        }
        /// <summary>
        /// TextHelperMethod
        /// </summary>
        /// <param name="fileName"></param>
        private void TextHelperMethod(string fileName)
        {
            try
            {
            // The buffer is a field, so it is emptied before each export.
            dataText.Length = 0;
            string[][] data = this._brokerageView.GetData();
            if (data != null && data.Length > 0)
            {
                // Rows are written from index 1 to the last index, so data[0] is not written, and
                // the header line comes from the selected columns instead; with three arrays in
                // data, row is 2 and rows 1 and 2 are written.
                int row = data.Length - 1;
                // The column count comes from the selected columns, so only the first col cells of
                // each row are written.
                int col = this._brokerageView.SelectedColumns.Count;

                for (int headeritem = 0; headeritem < col; headeritem++)
                {
                    dataText.AppendFormat("{0}|", ((ColumnDefinition)this._brokerageView.SelectedColumns[headeritem]).DisplayText);
                }

                // Drops the trailing "|" of the header line; with no selected columns the buffer
                // is empty, Remove throws, and the catch logs it without writing a file.
                dataText.Remove(dataText.Length - 1, 1);
                dataText.Append("\r\n");

                for (int i = 1; i <= row; i++)
                {
                        for (int j = 0; j < col; j++)
                        {
                            dataText.AppendFormat("{0}|", data[i][j]);
                        }
                        dataText.Append("\r\n");
                }
            }

            // An empty file name skips writing, but finally still clears the busy handle.
            if (fileName != "")
            {
                using (StreamWriter sw = new StreamWriter(fileName))
                {
                    sw.Write(dataText);
                }
            }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("TextHelperMethod", ex, strMessageString);
            }
            finally
            {
                // Cleared in finally, so the export item is enabled again even when the export
                // fails.
                lock (_exportLock)
                {
                    iAsyncResult = null;
                }
            }
        }

        #region IRefreshForm Members

        public void RefreshForm()
        {
            // Rebuilds the grid from the CSV path that IsDownloadBrokerageReport set during Load.
            this.CreateBrokerageViewTable(_filePath);
        }

        #endregion
    }
}
