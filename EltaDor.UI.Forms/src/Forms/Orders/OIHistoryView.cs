/*
 * Shows an OI history report for one order in a virtual grid. On Load it wraps the designer's grid
 * and context menu in a VirtualGridDataView, works out today's CSV path in the folder from
 * ConfigurationService.GetBhavCopyFolder, and requests the report through RefreshReport, passing
 * the order id given to the constructor. When a CSV is processed, its text is split into a
 * DataTable, handed to the view with AddCompleted, and the status label is hidden. The form also
 * saves and restores its layout through workspace tables, prints through PrintReport, and exports
 * the grid to a pipe-delimited text file on a thread-pool thread. Most members assume Load has
 * run, since _OIHistoryView, dirInfo and _filePath are only set then.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Data;

using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OIHistoryView : BaseForm,ICustomize,IWorkspace,IPrintable,IRefreshForm
    {
        #region Members

        /// <summary>
        /// Context prefix passed to ErrorLogger.HandleError; some handlers append a digit so each
        /// call site logs a distinct context.
        /// </summary>
        private string strMessageString = "Forms.Orders.OIHistoryView";
        /// <summary>
        /// Shared buffer for the text export and also its lock object, so overlapping exports
        /// cannot interleave their output.
        /// </summary>
        private StringBuilder dataText = new StringBuilder();
        private Framework.Views.VirtualGridDataView _OIHistoryView;
        private bool _isLoadingFromWorkspace = false;
        /// <summary>
        /// Non-null while a text export started by SaveToTextFile is still pending.
        /// </summary>
        IAsyncResult iAsyncResult;
        private delegate void DelSaveToTextFormat(string fileName);
        private string _filePath;
        DirectoryInfo dirInfo;
        private string _strbvfileName;
        /// <summary>
        /// Order id sent in the report request as both faOrderID and ClientCode; it stays empty
        /// when the parameterless constructor is used.
        /// </summary>
        private string _FAOrderId = string.Empty;
        #endregion

        #region Constructor
        public OIHistoryView()
        {
            InitializeComponent();
        }

        public OIHistoryView(string FAOrderId)
        {
            InitializeComponent();
            _FAOrderId = FAOrderId;
        }

        #endregion

        #region Private Method

        //It inilialize the brokerage view
        private void OIHistoryView_Load(object sender, EventArgs e)
        {
            try
            {
                // InitializeView creates _OIHistoryView, so everything that touches the view
                // depends on Load having completed.
                InitializeView();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OIHistoryView_Load", ex, strMessageString + "1");
            }
        }

        /// <summary>
        /// MDIMain_MenuItemClicked Handeler Method For Custom Menu Item of Foreground Grid 
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EltaDorMenuItemClickEventArgs</param>
        private void UserMenuClicked(object sender, EltaDor.Framework.Views.EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                // Only the "ConvertToTextFormat" menu id is handled; any other id is ignored.
                string strClicked = e.MnuDesc.ID;
                switch (strClicked)
                {
                    case "ConvertToTextFormat":
                        {
                            SaveToTextFile();
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("UserMenuClicked", ex, strMessageString + "3");
            }
        }

        /// <summary>
        /// KeyDown event handler, closes the form on Escape
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgs</param>
        private void OIHistoryView_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so Escape closes the form even while the grid has
            // focus.
            if (e.KeyCode.Equals(Keys.Escape))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Form Closed Event Handler
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">FormClosedEventArgs</param>
        private void OIHistoryView_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // CloseView runs when the title is "OIHistoryView" or the "OI History View" set by
                // InitializeView.
                if (_OIHistoryView != null)
                    if (this.Text.Equals("OIHistoryView") || this.Text.Equals("OI History View"))
                        _OIHistoryView.CloseView();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OIHistoryView_FormClosed", ex, strMessageString + "5");
            }
        }

        /// <summary>
        /// To downlaod and write the brokerage file
        /// </summary>
        private void DownloadReport(string bvfileName, bool isExplicitDownload)
        {
            // Precondition: dirInfo must already be set by IsDownloadBrokerageReport, or GetFiles
            // throws and the error is only logged.
            try
            {
                //Checking whether report is begin downloaded by user request(explicit actions for download, it may be through menu item or any others)
                //If explicit download action the Same Report Should be downloaded again
                if (isExplicitDownload)
                {
                    lblOIHistoryStatus.Visible = true;
                    // Today's file is named bvfileName followed by the date as ddMMyyyy and
                    // ".csv". Deleting it forces a new copy instead of reusing the old one.
                    FileInfo[] Arr = dirInfo.GetFiles(bvfileName + DateTime.Today.ToString("ddMMyyyy") + ".csv");
                    if (Arr.Length > 0)
                        Arr[0].Delete();
                }
                EltaDorApplication.TradeController._isSingleDownload = true;

                ReportParams rp = new ReportParams();
                rp.ReportName = "OIHistory";
                rp.faOrderID = _FAOrderId;
                rp.Exchange = bvfileName;
                // The order id is sent in two fields, and the report's file name prefix is sent as
                // Exchange.
                rp.ClientCode = _FAOrderId;
                rp.ReportDownloadType = EltaDor.Utility.Enums.ReportDownloadType.OIHistory;
                _OIHistoryView.RefreshReport("OIHistory", rp);
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("OIHistoryView_DownloadReport", ex, strMessageString);
            }
        }

        void ContextMenu_Opened(object sender, EventArgs e)
        {
            if (iAsyncResult != null)
                return;
            // This clears a field that the check above has already shown is null, so opening the
            // menu changes no state.
            iAsyncResult = null;
        }

        //To creat the brokerage view table.
        private delegate void processCVS(string fileName);
        private void CreateBrokerageViewTable(string fileName)
        {
            // To invoke the new thread
            if (this.InvokeRequired)
            {

                // When called off the UI thread (for example through RefreshForm), the call is
                // sent back to the UI thread with Invoke and waits there, because it updates the
                // grid and the label.
                processCVS process = new processCVS(CreateBrokerageViewTable);
                this.Invoke(process, new object[] { fileName });
                return;

            }
            processBrokerageCVS(fileName);
        }

        //To Process the brokerage view CVS file.
        private void processBrokerageCVS(string FileName)
        {

            // A missing file gives an empty string rather than an exception, and that empty text
            // is still parsed.
            string tempFileValue = ParseCSVFile(FileName);
            DataTable dataTable;
            // The row separator is picked from the content. Text with any "\r\n" is split on it;
            // otherwise it is split on "\n", so files with either line ending parse.
            if (tempFileValue.Contains("\r\n"))
                dataTable = EltaDorApplication.ProcessCSVFile.ParseCSVFile(tempFileValue, "\r\n", ",", true);
            else
                dataTable = EltaDorApplication.ProcessCSVFile.ParseCSVFile(tempFileValue, "\n", ",", true);

            _OIHistoryView.AddCompleted(dataTable);
            fontCustomize(_OIHistoryView.Name);
            //To Set the first tick symbol for the grid at initial look.
            if (grdOIHistoryView.RowCount > 0)
                this.grdOIHistoryView.SelectRow(1);
            lblOIHistoryStatus.Hide();
        }

        //To cstomize the font.
        private delegate void processFont(string ViewName);
        private void fontCustomize(string ViewName)
        {
            // To invoke the new thread
            if (grdOIHistoryView.InvokeRequired)
            {

                processFont process = new processFont(fontCustomize);
                this.Invoke(process, new object[] { ViewName });
                return;

            }
            applyFont(ViewName);
        }

        /// <summary>
        /// method to parse the csv file to string
        /// </summary>
        private string ParseCSVFile(string fileName)
        {
            string fileName1 = "";

            // file.Exists gives false instead of throwing when the file is absent, but a null
            // fileName still throws in the FileInfo constructor.
            FileInfo file = new FileInfo(fileName);

            if (file.Exists)
            {
                using (StreamReader myFile = new StreamReader(fileName))
                {

                    fileName1 = myFile.ReadToEnd();
                }
            }
            return fileName1;
        }

        #endregion

        #region ICustomize Members

        /// <summary>
        /// Applies the customization to the grid
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            // Customization before Load is silently skipped because the view does not exist yet.
            if (_OIHistoryView != null)
            {
                formCustomize(_OIHistoryView.Name,false);
                grdOIHistoryView.RefreshGrid();
            }
        }

        public void GetColors()
        {
            //Cancelling the get Colors For Theme Changes            
        }

        public void GetFonts()
        {
        }        

        #endregion

        #region IWorkspace Members

        public Hashtable SaveWorkspaceDetails()
        {
            // Precondition: Load must have run, since _OIHistoryView is read and the context menu
            // needs an item named "Grid"; without that item the cast gives null and .Checked
            // throws.
            Hashtable workspaceDetails = new Hashtable();
            workspaceDetails.Add("Name", this.Text);
            workspaceDetails.Add("GridBackColor", _OIHistoryView.BackGroundColor);
            workspaceDetails.Add("ShowGrid", ((ToolStripMenuItem)ctxtMenuOIHistoryView.Items["Grid"]).Checked);
            workspaceDetails.Add("Top", this.Top);
            workspaceDetails.Add("Left", this.Left);
            workspaceDetails.Add("Width", this.Size.Width);
            workspaceDetails.Add("Height", this.Size.Height);
            workspaceDetails.Add("TitleBar", this.FormBorderStyle);
            return workspaceDetails;
        }

        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Setting this flag makes InitializeView skip formCustomize, so the restored settings
            // below are not replaced by it.
            _isLoadingFromWorkspace = true;
            this.MdiParent = mainFormInstance;
            if (wspTable.ContainsKey("Name"))
                this.Text = wspTable["Name"].ToString();
            // On first display, Show raises Load, which runs InitializeView and creates
            // _OIHistoryView. Show must stay before the GridBackColor step, and InitializeView
            // then sets the title to "OI History View" again.
            this.Show();
            if (wspTable.ContainsKey("GridBackColor"))
                _OIHistoryView.BackGroundColor = (Color)wspTable["GridBackColor"];
            if (wspTable.ContainsKey("ShowGrid"))
            {
                // The saved value comes from a bool, whose text is "True" or "False", so the
                // comparison ignores case.
                if (wspTable["ShowGrid"].ToString().Equals("true", StringComparison.OrdinalIgnoreCase))
                    ((ToolStripMenuItem)ctxtMenuOIHistoryView.Items["Grid"]).Checked = true;
                else
                    ((ToolStripMenuItem)ctxtMenuOIHistoryView.Items["Grid"]).Checked = false;
            }
            if (wspTable.ContainsKey("TitleBar"))
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            if (wspTable.ContainsKey("Top"))
                this.Top = Convert.ToInt32(wspTable["Top"]);
            if (wspTable.ContainsKey("Left"))
                this.Left = Convert.ToInt32(wspTable["Left"]);
            // Size is restored only when both Width and Height are present, so a table with just
            // one of them keeps the current size.
            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
                this.Size = new Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
        }

        #endregion

        #region IPrintable Members
        #region Brokerage View
        /// <summary>
        /// Printing the Brokerage Selecting View data
        /// </summary>
        public void Print()
        {
            PrintReport.Print(_OIHistoryView.GetData(false), _OIHistoryView.ColumnHeadings, _OIHistoryView.ColCount, _OIHistoryView.RowCount, _OIHistoryView.Name, _OIHistoryView.ProfileName, _OIHistoryView.PortFolioName);
        }

        /// <summary>
        /// To show the print preview of Brokerage Selecting View data
        /// </summary>
        public void PrintPreview()
        {
            PrintReport.PrintPreview(_OIHistoryView.GetData(false), _OIHistoryView.ColumnHeadings, _OIHistoryView.ColCount, _OIHistoryView.RowCount, _OIHistoryView.Name, _OIHistoryView.ProfileName, _OIHistoryView.PortFolioName);
        }
        #endregion
        #endregion

        #region IRefreshForm Members

        public void RefreshForm()
        {
            // Rereads today's CSV at _filePath; before Load sets it the path is null and the
            // FileInfo constructor throws.
            CreateBrokerageViewTable(_filePath);
        }

        #endregion

        #region ExcelExport
        /// <summary>
        /// Initializes the grid view
        /// </summary>
        private void InitializeView()
        {
            string filePath = null;
            this.Text = "OI History View";
            // The title doubles as the last argument of the VirtualGridDataView constructor.
            filePath = this.Text;
            _strbvfileName = "OIHistoryView";
            // Tag is the title and grid name joined by "^", for example "OI History
            // View^grdOIHistoryView".
            this.Tag = this.Text + "^" + grdOIHistoryView.Name;
            if (!string.IsNullOrEmpty(_strbvfileName) && !string.IsNullOrEmpty(filePath))
            {
                _OIHistoryView = new EltaDor.Framework.Views.VirtualGridDataView((EltaDor.Framework.Interfaces.IVirtualGrid)this.grdOIHistoryView, this.ctxtMenuOIHistoryView, "DS", filePath);
                if (_OIHistoryView != null)
                {
                    this.KeyDown += new KeyEventHandler(OIHistoryView_KeyDown);
                    _OIHistoryView.OnUserMenuItemClicked += new EltaDor.Framework.Views.EltaDorContextMenuItemClickHandler(UserMenuClicked);
                    _OIHistoryView.ContextMenu.Opened += new EventHandler(ContextMenu_Opened);
                    _OIHistoryView.CanShowRowHeader = false;
                    _OIHistoryView.CanShowColumnHeader = true;
                    _OIHistoryView.BackGroundColor = Color.White;
                    _OIHistoryView.ForeGroundColor = Color.Black;
                    _OIHistoryView.ShowGrid = PreferencesController.ShowGrid;
                    grdOIHistoryView.DataSource = _OIHistoryView;
                    // Skipped while restoring a workspace, so saved settings are not overwritten
                    // during Load.
                    if (!_isLoadingFromWorkspace)
                        formCustomize(_OIHistoryView.Name, false);
                    applyLayout(_OIHistoryView.Name);

                }
                // IsDownloadBrokerageReport also sets dirInfo and _filePath, which DownloadReport
                // and processBrokerageCVS both need.
                if (IsDownloadBrokerageReport(_strbvfileName))
                {
                    lblOIHistoryStatus.Visible = true;
                    DownloadReport("OIHistoryView", true);
                }
                else
                {
                    lblOIHistoryStatus.Hide();
                    processBrokerageCVS(_filePath);
                }
            }
        }

        //To check the brokerage report whether it is downloaded or not
        private bool IsDownloadBrokerageReport(string bvfileName)
        {
            // status never changes, so the method returns true. Its real effect is setting dirInfo
            // and _filePath for today's file.
            bool status = true;
            dirInfo = new DirectoryInfo(ConfigurationService.GetBhavCopyFolder());
            FileInfo[] Files = dirInfo.GetFiles("*.csv");//get all files
            FileInfo[] fi = dirInfo.GetFiles(bvfileName + DateTime.Today.ToString("ddMMyyyy") + ".csv"); //get our specific file
            // The path is built even if the file does not exist yet, so later reads can use it
            // once the download writes it.
            _filePath = dirInfo.FullName + "\\" + bvfileName + DateTime.Today.ToString("ddMMyyyy") + ".csv";
            return status;
        }

        //To Store the brokerage selecting view data as text format
        private void SaveToTextFile()
        {
            try
            {
                string sPath = ConfigurationService.GetBhavCopyFolder();
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Brokerage File(*.txt)|*.txt";
                // The suggested name is the current hour (no leading zero), minutes, day,
                // abbreviated month and year, followed by "Brokerage.txt".
                saveFileDialog.FileName = DateTime.Now.ToString("HmmddMMMyyyy") + "Brokerage.txt";
                saveFileDialog.InitialDirectory = sPath;
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    DelSaveToTextFormat delWriteToTextFormat = new DelSaveToTextFormat(TextHelperMethod);
                    // The file is written on a thread-pool thread via BeginInvoke. iAsyncResult
                    // stays set until TextHelperMethod clears it at the end, or until the
                    // completion callback clears it after a failure.
                    iAsyncResult = delWriteToTextFormat.BeginInvoke(saveFileDialog.FileName, new AsyncCallback(TextExportCompleted), delWriteToTextFormat);
                }
                // Disposing the dialog here does not affect the export, because only the file name
                // string was passed to the background call.
                saveFileDialog.Dispose();
            }
            catch (Exception e)
            {
                ErrorLogger.HandleError("SaveToTextFile", e, strMessageString);
            }
        }

        private void TextExportCompleted(IAsyncResult ar)
        {
            try
            {
                ((DelSaveToTextFormat)ar.AsyncState).EndInvoke(ar);
            }
            catch (Exception ex)
            {
                iAsyncResult = null;
                ErrorLogger.HandleError("TextHelperMethod", ex, strMessageString);
            }
        }

        private void TextHelperMethod(string fileName)
        {
            lock (dataText)
            {
                // Reset before each export, so the buffer holds only this run's text.
                dataText.Length = 0;
                string[][] data = _OIHistoryView.GetData();
                if (data != null && data.Length > 0)
                {
                    // Row 0 of data is skipped. With 4 rows and 3 selected columns, the output is
                    // one header line "A|B|C" and rows 1..3, each written as "x|y|z|" with the
                    // trailing pipe kept.
                    int count_SelRows = data.Length - 1;
                    int count_SelCols = _OIHistoryView.SelectedColumns.Count;
                    for (int i = 0; i < count_SelCols; i++)
                    {
                        dataText.AppendFormat("{0}|", ((EltaDor.Framework.ColumnDefinition)_OIHistoryView.SelectedColumns[i]).DisplayText);
                    }
                    if (dataText.Length > 0)
                        dataText.Remove(dataText.Length - 1, 1);
                    dataText.Append("\r\n");
                    for (int j = 1; j <= count_SelRows; j++)
                    {
                        for (int i = 0; i < count_SelCols; i++)
                        {
                            dataText.AppendFormat("{0}|", data[j][i]);
                        }
                        dataText.Append("\r\n");
                    }
                }
                // An empty file name builds the text but writes no file.
                if (!fileName.Equals(""))
                {
                    using (StreamWriter sr = new StreamWriter(fileName))
                    {
                        sr.Write(dataText);
                    }
                }
                iAsyncResult = null;
            }
        }
        #endregion
    }
}
