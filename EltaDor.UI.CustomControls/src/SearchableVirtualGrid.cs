/*
 * Shows the result of a report query in a Syncfusion grouping grid, with a record-count label,
 * Refresh and Fetch-from-server buttons, and a right-click menu for export, column sizing,
 * grouping and window actions. The constructor stores the report settings and builds the controls.
 * GridGroupingSettings then binds the grid to GetData, which runs the query through OrdersBookDAL
 * and writes the row count, and PrepareSummary adds a totals row. Fetching disables both buttons
 * and asks the application controllers for a download; RefreshGridAfterReportDownload restores the
 * fetch button text, and RefreshGrid re-enables both buttons. Server payloads on the API-server
 * path are Base64 text, decompressed and deserialized into a DataTable through a binder that
 * admits only a fixed set of types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EltaDor.DAL;
using Syncfusion.Drawing;
using Syncfusion.GridHelperClasses;
using Syncfusion.GroupingGridExcelConverter;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms;
using EltaDor.Framework;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using System.Net;
using Syncfusion.Grouping;
using EltaDor.TradeAPI.Manager;
using EltaDor.TradeAPI.Util;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;


namespace EltaDor.UI.CustomControls
{
    /// <summary>
    /// User control whose grid content comes entirely from _ReportQry (local refresh) or from the
    /// report download or API-server paths, all of which replace gridGroupingControl1.DataSource
    /// wholesale.
    /// </summary>
    public class SearchableVirtualGrid : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingControl1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTotalNoOfRecord;
        private System.Windows.Forms.ComboBox cboExport;
        private System.Windows.Forms.Button btnExport;
        private System.ComponentModel.IContainer components;
        private FieldChooser fchooser;
        /// <summary>
        /// Only the constructor sets this to false, and only when its showRefreshButton argument
        /// reads "FALSE".
        /// </summary>
        private bool _ShowRefreshButton = true;
        /// <summary>
        /// A non-blank value makes the Fetch-from-server button visible and decides which report
        /// FetchReportFromServer requests.
        /// </summary>
        private string _ReportNameForReportDownload = "";
        private string _ReportName = "";
        private string _ReportDesc = "";
        /// <summary>
        /// Query text handed unchanged to OrdersBookDAL.GetDatatable on every local load and
        /// refresh.
        /// </summary>
        private string _ReportQry = "";
        private Button btnFetchFromServer;
        /// <summary>
        /// Holds the fetch button's caption while a download runs, so
        /// RefreshGridAfterReportDownload can put it back after the button shows "Fetching...".
        /// </summary>
        private string prevTextOfbtnFetchFromServer = "";
        /// <summary>
        /// Prefix for error-log sources; the method name is appended, e.g. this prefix followed by
        /// "RefreshGrid()".
        /// </summary>
        string strMessageString = "EltaDor.UI.Forms.View.SearchableVirtualGrid.";
        /// <summary>
        /// Raised directly by the Maximize menu item; the host form decides what maximizing means.
        /// </summary>
        public event MaximizeClick SearchableVirtualGrid_MaximizeClick = null;
        public event AttachDetachClick SearchableVirtualGrid_AttachDetachClick = null;
        /// <summary>
        /// Dynamic filter helper; it is wired to the grid in GridGroupingSettings and loads its
        /// compare operators when the control's Load event fires.
        /// </summary>
        GridDynamicFilter filter = new GridDynamicFilter();

        /// <summary>
        /// All string arguments must be non-null, because each is trimmed or upper-cased before
        /// use.
        /// </summary>
        public SearchableVirtualGrid(string showRefreshButton, string ReportNameForReportDownload, string ReportName, string ReportDesc, string ReportQry, string sumColsName)
        {
            // The comparison ignores case and surrounding spaces, so " false " hides the button,
            // while any other text, including an empty string, keeps it shown.
            if (showRefreshButton.ToUpper().Trim().Equals("FALSE"))
            {
                this._ShowRefreshButton = false;
            }
            this._ReportNameForReportDownload = ReportNameForReportDownload;
            this._ReportName = ReportName;
            this._ReportDesc = ReportDesc;
            this._ReportQry = ReportQry;

            // Controls are created only here, so the fields above are set first and everything
            // below can touch the buttons and the grid.
            InitializeComponent();

            // The fetch button is hidden by design-time settings and becomes visible only when a
            // download report name is given.
            if (!string.IsNullOrEmpty(ReportNameForReportDownload.Trim()))
            {
                this.btnFetchFromServer.Visible = true;
            }
            btnRefresh.Visible = this._ShowRefreshButton;
            // This binds data and runs the first query, so constructing the control already hits
            // the database.
            GridGroupingSettings();    
            PrepareSummary(sumColsName.Trim());
        }

        /// <summary>
        /// Takes a '^'-separated list of column names and adds one bold, right-aligned "Total"
        /// summary row that sums each listed column; an empty string adds nothing.
        /// </summary>
        private void PrepareSummary(string sumColsName)
        {
            try
            {
                if (!string.IsNullOrEmpty(sumColsName))
                {
                    //To Display Summary as Sum
                    string[] sumCols = sumColsName.Split('^');
                    // For "Qty^Value", two descriptors are built, each named after its column,
                    // aggregating that column as a double and displaying the {Sum} value.
                    GridSummaryColumnDescriptor[] SummaryColumnDescs = new GridSummaryColumnDescriptor[sumCols.Length];
                    for (int i = 0; i < sumCols.Length; i++)
                    {

                        SummaryColumnDescs[i] = new GridSummaryColumnDescriptor
                            (sumCols[i], SummaryType.DoubleAggregate, sumCols[i], "{Sum}");

                    }
                    GridSummaryRowDescriptor SummaryRowDesc1 = new GridSummaryRowDescriptor("Total", "Total", SummaryColumnDescs);
                    SummaryRowDesc1.Appearance.AnyCell.HorizontalAlignment = GridHorizontalAlignment.Right;
                    SummaryRowDesc1.Appearance.AnyCell.Font.Bold = true;
                    // Any exception while building or adding the row is swallowed, so the grid
                    // then has no totals row and no error is shown.
                    gridGroupingControl1.TableDescriptor.SummaryRows.Add(SummaryRowDesc1);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Binds the first data set, applies the visual style, turns on the filter bar and the
        /// floating filter, hooks the cell-style and button handlers, and builds the context menu;
        /// the constructor calls it once.
        /// </summary>
        private void GridGroupingSettings()
        {
            //Setting Localization provider.
            GridGroupingLocalizer GridTestLocalizer = new GridGroupingLocalizer();

            // The provider is assigned through the type, i.e. a static property, so it applies
            // beyond this one grid instance.
            Syncfusion.Windows.Forms.LocalizationProvider.Provider = GridTestLocalizer;

            // bind the grid to the GetData function
            this.gridGroupingControl1.DataSource = GetData();

            // Enable theming on the gridGroupingControl1.
            this.gridGroupingControl1.ThemesEnabled = true;

            // Set the visual style to Metro.
            this.gridGroupingControl1.TableOptions.GridVisualStyles = GridVisualStyles.Metro;
            this.gridGroupingControl1.TableOptions.GridLineBorder = new GridBorder(GridBorderStyle.Solid, Color.FromArgb(208, 215, 229), GridBorderWeight.Medium);
            this.gridGroupingControl1.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.gridGroupingControl1.TopLevelGroupOptions.ShowCaption = false;
            this.gridGroupingControl1.TableModel.TableStyle.Font.Facename = "Verdana";
            
            this.BackColor = Color.FromArgb(223, 227, 239);

            //Show the filter bar
            this.gridGroupingControl1.TopLevelGroupOptions.ShowFilterBar = true;
            // Runs after the DataSource is bound, so the column descriptors exist to be marked
            // filterable; if GetData returned null the loop has nothing to visit.
            for (int i = 0; i < this.gridGroupingControl1.TableDescriptor.Columns.Count; i++)
            {
                this.gridGroupingControl1.TableDescriptor.Columns[i].AllowFilter = true;
            }
            this.gridGroupingControl1.TableModel.EnableLegacyStyle = false;
            //floating filter row
            filter.WireGrid(this.gridGroupingControl1);

            //Handling Grid Events.
            gridGroupingControl1.QueryCellStyleInfo += new GridTableCellStyleInfoEventHandler(gridGroupingControl1_QueryCellStyleInfo);
            this.btnRefresh.Click += new EventHandler(btnRefresh_Click);
            this.btnExport.Click += new EventHandler(btnExport_Click);
            
            // To Show Button Name always Refresh in One Word.
            btnRefresh.Width = 100;

             gridGroupingControl1.Splitter.BackColor = Color.LightGray;
            // change selection mode to single after all settings of grid is done.
            this.gridGroupingControl1.TableOptions.ListBoxSelectionMode = SelectionMode.One;
            // Preselects the first export type ("Excel"), so cboExport.Text is never empty when
            // btnExport_Click reads it.
            cboExport.SelectedIndex = 0;
            // The menu item names created there are the keys that contextMenu_Click and
            // ctxmnu_Opening look up, so they must stay in step.
            AddContextMenu();
        }

        /// <summary>
        /// Runs for each cell as it is drawn: text is forced to black, which overrides the grey set
        /// on the table descriptor; group captions stay enabled so they can still be expanded or
        /// collapsed, and every other cell is read-only.
        /// </summary>
        private void gridGroupingControl1_QueryCellStyleInfo(object sender, GridTableCellStyleInfoEventArgs e)
        {
            e.Style.TextColor = Color.Black;
            if (e.TableCellIdentity.TableCellType == GridTableCellType.GroupCaption)
            {
                e.Style.Enabled = true;
            }
            else
            {
                e.Style.ReadOnly = true;

            }
        }

        /// <summary>
        /// Change the fieldchooser caption.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_FieldChooserShowing(object sender, FieldChooserShowingEventArgs e)
        {
            // Only the window caption is changed; the chooser's field list is left as the grid
            // supplies it.
            e.Caption = "Field Selector";
        }

        /// <summary>
        /// Add the contextmenuitems to the grid.
        /// </summary>
        private void AddContextMenu()
        {
            // Each row of the table below is a (Name, Text) pair; Name is what contextMenu_Click
            // switches on, Text is what the user sees.
            ContextMenuStrip ctxmnu = new ContextMenuStrip();
            ToolStripMenuItem menu;

            //List of contextMenu Items.
            string[,] mnuItems =
                                {
                                    {"mnuDetachReportGallery","Detach Report Gallery"},
                                    {"mnuAttachReportGallery","Attach Report Gallery"},
                                    {"mnuExportToCSV","Save To CSV (All Data)"},
                                    {"mnuExportFilteredToCSV","Save To CSV (Filtered Data)"},
                                    {"SEPERATOR","SEPERATOR"},
                                    {"mnuSizeToFitByData","Size To Fit (By Data Size)"},
                                    {"mnuSizeToFitByHeader","Size To Fit (By Header Size)"},
                                    {"SEPERATOR","SEPERATOR"},
                                    {"mnuExpandAllGroup","Expand All Group"},
                                    {"mnuCollapseAllGroup","Collapse All Group"},
                                    {"SEPERATOR","SEPERATOR"},
                                    {"mnuClearAllGroup","Clear All Group"},
                                    {"mnuMaximize","Maximize"}
                            };

            //Generating contextmenu.
            for (int iXL = 0; iXL < (mnuItems.Length / 2); iXL++)
            {
                // mnuItems.Length counts every cell, so 13 rows give 26 elements and the loop runs
                // 26 / 2 = 13 times; rows named "SEPERATOR" become separators and are not
                // clickable.
                if (mnuItems[iXL, 0].Equals("SEPERATOR"))
                    ctxmnu.Items.Add(new ToolStripSeparator());
                else
                {
                    menu = new ToolStripMenuItem(mnuItems[iXL, 1]);
                    menu.Name = mnuItems[iXL, 0];
                    menu.Click += new EventHandler(contextMenu_Click);
                    // Only the Maximize item gets a keyboard shortcut, built by OR-ing several
                    // Keys flags with Control.
                    if (mnuItems[iXL, 0].Equals("mnuMaximize"))
                    {
                        menu.ShortcutKeys = ((Keys)((((Keys.LButton | Keys.ShiftKey) | Keys.Space) | Keys.Control)));
                    }
                    ctxmnu.Items.Add(menu);
                }
            }

            //Associate with the grid.
            this.gridGroupingControl1.ContextMenuStrip = ctxmnu;

            //Handled opening event for enabling or disabling certain menuitems.
            ctxmnu.Opening += new CancelEventHandler(ctxmnu_Opening);

        }

        /// <summary>
        /// Rebinds the grid from the local query; it does not contact the server.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        /// <summary>
        /// Puts back the caption saved in btnFetchFromServer_Click and repaints it before
        /// reloading; RefreshGrid's finally block is what re-enables the buttons that the fetch
        /// click disabled.
        /// </summary>
        public void RefreshGridAfterReportDownload()
        {
            btnFetchFromServer.Text = this.prevTextOfbtnFetchFromServer;
            Application.DoEvents();
            RefreshGrid();
        }

        /// <summary>
        /// Re-runs the report query and rebinds the grid; any failure is logged and the buttons are
        /// restored in every case.
        /// </summary>
        public void RefreshGrid()
        {
            string prevTextOfbtnRefresh = btnRefresh.Text;
            try
            {
                // Both buttons are disabled so a second load or fetch cannot start while the query
                // runs.
                btnRefresh.Text = "Refreshing...";
                btnRefresh.Enabled = false;
                btnFetchFromServer.Enabled = false;
                lblTotalNoOfRecord.Text = "..";
                // Pumps pending messages so the "Refreshing..." caption and ".." count are painted
                // before GetData blocks the UI thread.
                Application.DoEvents();
                // GetData overwrites the ".." with the new row count, or leaves "0" if the query
                // returns null.
                gridGroupingControl1.DataSource = GetData();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "RefreshGrid()", ex, "1");
            }
            finally
            {
                // Runs on success and failure alike, so the buttons never stay disabled after a
                // refresh.
                Application.DoEvents();
                btnRefresh.Text = prevTextOfbtnRefresh;
                btnRefresh.Enabled = true;
                btnFetchFromServer.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the query result named after _ReportDesc, or null when the DAL returns none; the
        /// count label shows the row count, or "0" when nothing comes back.
        /// </summary>
        private DataTable GetData()
        {
            lblTotalNoOfRecord.Text = "0";            
            DataTable dt = null;
            using (OrdersBookDAL ordDal = new OrdersBookDAL())
            {
                lblTotalNoOfRecord.Text = "0";
                // The DAL is disposed when the using block ends, but the returned DataTable
                // remains usable as the grid's source.
                dt = ordDal.GetDatatable(_ReportQry);                
                if (dt != null)
                {
                    dt.TableName = _ReportDesc;
                    lblTotalNoOfRecord.Text = dt.Rows.Count.ToString();
                }
            }
            return dt;
        }

        /// <summary>
        /// Function to handle the Menuitems on right click of the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Menu item names are the ones assigned in AddContextMenu; any exception from a
                // handled action is logged under contextMenu_Click().
                if (((System.Windows.Forms.ToolStripMenuItem)(sender)).Name != null)
                {
                    //Switch case to handle the ContextMenuItems.
                    switch (((System.Windows.Forms.ToolStripMenuItem)(sender)).Name)
                    {
                        //Case to handle Size To Fit as per Cell values
                        case "mnuSizeToFitByData":
                            try
                            {
                                // Shrinks each column to width 1, then grows it to its content
                                // with NoShrinkSize, so the result fits the data even when it is
                                // narrower than before; the data range starts at row 2, past the
                                // header rows covered by header sizing.
                                this.gridGroupingControl1.BeginUpdate();
                                for (int index = 0; index < gridGroupingControl1.TableModel.ColCount; ++index)
                                    gridGroupingControl1.TableModel.Model.ColWidths[index] = 1;
                                gridGroupingControl1.TableModel.ColWidths.ResizeToFit(GridRangeInfo.Cells(2, 0, gridGroupingControl1.TableModel.RowCount, gridGroupingControl1.TableModel.ColCount), GridResizeToFitOptions.NoShrinkSize);
                                this.gridGroupingControl1.EndUpdate(true);
                            }
                            catch { }
                            finally { }
                            break;

                        //Case to handle Size To Fit as per Header values
                        case "mnuSizeToFitByHeader":
                            try
                            {
                                gridGroupingControl1.BeginUpdate();
                                for (int index = 0; index < gridGroupingControl1.TableModel.ColCount; ++index)
                                    gridGroupingControl1.TableModel.Model.ColWidths[index] = 1;
                                // Same shrink-then-grow approach, but measured only over rows 0
                                // and 1, so widths follow header text rather than cell values.
                                gridGroupingControl1.TableModel.ColWidths.ResizeToFit(GridRangeInfo.Cells(0, 0, 1, gridGroupingControl1.TableModel.ColCount), GridResizeToFitOptions.NoShrinkSize);
                                this.gridGroupingControl1.EndUpdate(true);
                            }
                            catch { }
                            finally { }
                            break;

                        //case to handle Export Option.
                        case "mnuExportToExcel":
                            ExportReport("EXCEL", ".xls");
                            break;

                        case "mnuExportToCSV":
                            ExportReport("CSV", ".csv"); // this will prepare report in the csv format
                            break;

                        // The below will prepare report in the csv format from filtered data and not the entire datatable.
                        case "mnuExportFilteredToCSV":
                            ExportReportFiltered("CSV", ".csv");
                            break;

                        //Case to handle clearance of grouping effected on the gird.
                        case "mnuClearAllGroup":
                            // Removing all grouped columns returns the grid to a flat list of
                            // records.
                            gridGroupingControl1.TableDescriptor.GroupedColumns.Clear();
                            break;

                        case "mnuExpandAllGroup":
                            gridGroupingControl1.Table.ExpandAllGroups();
                            break;

                        case "mnuCollapseAllGroup":
                            gridGroupingControl1.Table.CollapseAllGroups();
                            break;


                        case "mnuDetachReportGallery":
                            // false is sent for Detach and true for Attach; the host decides where
                            // the control is re-parented.
                            SearchableVirtualGrid_AttachDetachClick(false);
                            break;

                        case "mnuAttachReportGallery":
                            SearchableVirtualGrid_AttachDetachClick(true);
                            break;

                        case "mnuMaximize":
                            SearchableVirtualGrid_MaximizeClick();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "contextMenu_Click()", ex, "1");
            }
            finally { }
        }

        /// <summary>
        /// Picks the extension from the combo text, compared in upper case: "EXCEL" gives ".xls",
        /// "CSV" gives ".csv", and any other text does nothing.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                string fileType = cboExport.Text.ToUpper();
                if (fileType.Equals("EXCEL"))
                {
                    ExportReport(fileType, ".xls");
                }
                else if(fileType.Equals("CSV"))
                {
                    ExportReport(fileType, ".csv");
                }
            }
            catch(Exception ex)
            {
                ErrorLogger.HandleError(strMessageString + "btnExport_Click()", ex, "1");
            }
            finally
            {
            }
        }

        /// <summary>
        /// Exports what the grid currently shows, including its filter and grouping, through the
        /// Syncfusion converter, rather than reading the underlying DataTable.
        /// </summary>
        private void ExportReportFiltered(string FileType, string FileExt)
        {
            SaveFileDialog SFDialog = new SaveFileDialog();
            SFDialog.Filter = "Files(*" + FileExt + ")|*" + FileExt;
            SFDialog.AddExtension = true;
            SFDialog.DefaultExt = FileExt;
            // Nothing is written if the dialog is cancelled.
            if (SFDialog.ShowDialog() == DialogResult.OK && SFDialog.CheckPathExists)
            {
                // Cell styles are not exported, but the group expand/collapse markers are; the
                // converter is disposed once the file is written.
                GroupingGridExcelConverterControl grdExcelConv = new GroupingGridExcelConverterControl();
                grdExcelConv.ExportStyle = false;
                grdExcelConv.ExportGroupPlusMinus = true;
                Syncfusion.GridExcelConverter.ConverterOptions convdefaultOpt =
                    Syncfusion.GridExcelConverter.ConverterOptions.None;
                grdExcelConv.GroupingGridToExcel(this.gridGroupingControl1, SFDialog.FileName, convdefaultOpt);
                grdExcelConv.Dispose();
                if (System.Windows.Forms.MessageBox.Show("Do you wish to open the " + FileType + " file now?",
                    "Export to " + FileType, System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = SFDialog.FileName;
                    process.Start();
                }
            }
        }

        /// <summary>
        /// Builds a comma-separated text from every row of the bound DataTable, ignoring any grid
        /// filter, sort or grouping, then asks where to save it.
        /// </summary>
        private void ExportReport(string FileType, string FileExt)
        {
            StringBuilder sb = new StringBuilder();
            // A DataSource of another type would throw an InvalidCastException here; both callers
            // catch and log it.
            DataTable dt = (DataTable)gridGroupingControl1.DataSource;
            string dataValue = string.Empty;

            //get columns headers
            if (dt != null && dt.Columns.Count > 0)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Each header and each value is followed by a comma, so every line ends with a
                    // trailing comma.
                    sb.Append(dt.Columns[i].ColumnName + ",");
                }
                sb.AppendLine();
            }

            //get data rows
            if (dt != null && dt.Rows.Count > 0)
            {
                int totalRows = dt.Rows.Count;
                int totalCols = dt.Columns.Count;
                for (int i = 0; i < totalRows; i++)
                {
                    for (int j = 0; j < totalCols; j++)
                    {
                        // Commas inside a value become spaces, so "1,234.50" is written as "1
                        // 234.50" and does not split into two fields.
                        dataValue = Convert.ToString(dt.Rows[i][j]);
                        if (dataValue.Contains(","))
                        {
                            dataValue = dataValue.Replace(",", " ");
                        }
                        sb.Append(dataValue + ",");
                    }
                    sb.AppendLine();
                }
            }

            //write to file
            if (sb.Length > 0)
            {
                // The dialog opens only when something was built, so a null or column-less table
                // produces no dialog.
                SaveFileDialog saveDlg = new SaveFileDialog();
                saveDlg.Filter = "Report(*.csv)|*.csv";
                saveDlg.RestoreDirectory = true;
                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    var selectedFileName = saveDlg.FileName;
                    // Once the file is written the user may open it; the path is handed to
                    // Process.Start.
                    if (selectedFileName != string.Empty)
                    {
                        using (var objFile = new StreamWriter(selectedFileName))
                        {
                            objFile.Write(sb);
                            objFile.Close();
                        }

                        if (System.Windows.Forms.MessageBox.Show("Do you wish to open the file now?",
                            "Export to " + FileType, System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            System.Diagnostics.Process process = new System.Diagnostics.Process();
                            process.StartInfo.FileName = selectedFileName;
                            process.Start();
                        }
                    }
                }

                saveDlg.Dispose();
            }
        }

        /// <summary>
        /// Only the base class disposal runs here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: a 28-pixel toolbar panel docked to the top holds the label, count and
        /// buttons, and a fill panel holds the grid. The fetch button, export button and export
        /// combo all start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnFetchFromServer = new System.Windows.Forms.Button();
            this.cboExport = new System.Windows.Forms.ComboBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.lblTotalNoOfRecord = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridGroupingControl1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Controls.Add(this.btnFetchFromServer);
            this.panel1.Controls.Add(this.cboExport);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.lblTotalNoOfRecord);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(751, 28);
            this.panel1.TabIndex = 4;
            // 
            // btnFetchFromServer
            // 
            this.btnFetchFromServer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFetchFromServer.Location = new System.Drawing.Point(338, 3);
            this.btnFetchFromServer.Name = "btnFetchFromServer";
            this.btnFetchFromServer.Size = new System.Drawing.Size(131, 23);
            this.btnFetchFromServer.TabIndex = 7;
            this.btnFetchFromServer.Text = "&Fetch from server";
            this.btnFetchFromServer.UseVisualStyleBackColor = true;
            this.btnFetchFromServer.Visible = false;
            this.btnFetchFromServer.Click += new System.EventHandler(this.btnFetchFromServer_Click);
            // 
            // cboExport
            // 
            this.cboExport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExport.FormattingEnabled = true;
            this.cboExport.Items.AddRange(new object[] {
            "Excel",
            "CSV"});
            this.cboExport.Location = new System.Drawing.Point(657, 3);
            this.cboExport.Name = "cboExport";
            this.cboExport.Size = new System.Drawing.Size(70, 21);
            this.cboExport.TabIndex = 6;
            this.cboExport.Visible = false;
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(587, 2);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(70, 23);
            this.btnExport.TabIndex = 5;
            this.btnExport.Text = "&Export To";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Visible = false;
            // 
            // lblTotalNoOfRecord
            // 
            this.lblTotalNoOfRecord.AutoSize = true;
            this.lblTotalNoOfRecord.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalNoOfRecord.Location = new System.Drawing.Point(130, 8);
            this.lblTotalNoOfRecord.Name = "lblTotalNoOfRecord";
            this.lblTotalNoOfRecord.Size = new System.Drawing.Size(14, 13);
            this.lblTotalNoOfRecord.TabIndex = 2;
            this.lblTotalNoOfRecord.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Total No. Of Record :";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(219, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridGroupingControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 28);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(751, 394);
            this.panel2.TabIndex = 5;
            // 
            // gridGroupingControl1
            // 
            this.gridGroupingControl1.AllowedOptimizations = ((Syncfusion.Grouping.EngineOptimizations)((((Syncfusion.Grouping.EngineOptimizations.SortOptimize | Syncfusion.Grouping.EngineOptimizations.ColumnMapping) 
            | Syncfusion.Grouping.EngineOptimizations.SortDisplayInfo) 
            | Syncfusion.Grouping.EngineOptimizations.GridDisplayInfo)));
            this.gridGroupingControl1.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGroupingControl1.FreezeCaption = false;
            this.gridGroupingControl1.GridOfficeScrollBars = Syncfusion.Windows.Forms.OfficeScrollBars.Standard;
            this.gridGroupingControl1.Location = new System.Drawing.Point(0, 0);
            this.gridGroupingControl1.Name = "gridGroupingControl1";
            this.gridGroupingControl1.ShowGroupDropArea = true;
            this.gridGroupingControl1.Size = new System.Drawing.Size(751, 394);
            this.gridGroupingControl1.TabIndex = 4;
            // 
            // gridGroupingControl1.TableDescriptor
            // 
            this.gridGroupingControl1.TableDescriptor.AllowNew = false;
            this.gridGroupingControl1.TableDescriptor.Appearance.AnyCell.Font.Facename = "Segoe UI";
            this.gridGroupingControl1.TableDescriptor.Appearance.AnyCell.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.gridGroupingControl1.TableDescriptor.Appearance.AnyGroupCell.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234))))), Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            this.gridGroupingControl1.TableDescriptor.Appearance.AnyGroupCell.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234))))), Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            this.gridGroupingControl1.TableDescriptor.Appearance.AnyGroupCell.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235))))));
            this.gridGroupingControl1.TableDescriptor.Appearance.AnyGroupCell.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(138)))), ((int)(((byte)(138)))));
            this.gridGroupingControl1.TableDescriptor.Appearance.AnyRecordFieldCell.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234))))), Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            this.gridGroupingControl1.TableDescriptor.Appearance.AnyRecordFieldCell.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234))))), Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            this.gridGroupingControl1.TableDescriptor.Appearance.AnySummaryCell.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208))))), Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            this.gridGroupingControl1.TableDescriptor.Appearance.AnySummaryCell.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208))))), Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            this.gridGroupingControl1.TableDescriptor.Appearance.AnySummaryCell.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208))))));
            this.gridGroupingControl1.TableDescriptor.Appearance.ColumnHeaderCell.Font.Bold = true;
            this.gridGroupingControl1.TableDescriptor.Appearance.GroupCaptionCell.CellType = "ColumnHeader";
            this.gridGroupingControl1.TableDescriptor.TableOptions.ColumnHeaderRowHeight = 25;
            
            this.gridGroupingControl1.TableDescriptor.TableOptions.RecordRowHeight = 20;
            this.gridGroupingControl1.Text = "gridGroupingControl1";
            this.gridGroupingControl1.UseDefaultsForFasterDrawing = true;
            this.gridGroupingControl1.VersionInfo = "4.201.0.37";
            // 
            // SearchableVirtualGrid
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(750, 300);
            this.Name = "SearchableVirtualGrid";
            this.Size = new System.Drawing.Size(751, 422);
            this.Load += new System.EventHandler(this.SearchableVirtualGrid_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Attaches the Refresh tooltip and loads the dynamic filter's compare operators once the
        /// control is loaded.
        /// </summary>
        private void SearchableVirtualGrid_Load(object sender, EventArgs e)
        {
            ToolTip btnRefreshToopTip = new ToolTip();
            btnRefreshToopTip.SetToolTip(this.btnRefresh, "Fetch from local");
            if (filter != null)
            {
                this.filter.LoadCompareOperator();
            }
        }

        /// <summary>
        /// Adjusts the menu each time it opens: Attach or Detach depending on the parent form's
        /// title, Maximize's check state, and whether data sizing makes sense.
        /// </summary>
        private void ctxmnu_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip ctxmnu = (ContextMenuStrip)sender;
            // Exactly one of Attach and Detach is visible; a parent form titled "Report Gallery"
            // means the grid is attached, so Detach is offered.
            if (ParentForm.Text.Equals("Report Gallery"))
            {
                ctxmnu.Items["mnuAttachReportGallery"].Visible = false;
                ctxmnu.Items["mnuDetachReportGallery"].Visible = true;
                
            }
            else
            {
                ctxmnu.Items["mnuDetachReportGallery"].Visible = false;
                ctxmnu.Items["mnuAttachReportGallery"].Visible = true;
            }
            try
            {
                // Maximize's check mark mirrors a "lblMaximize" label found under the form three
                // parents up, whose Text is parsed as a boolean; if the lookup or parse fails, the
                // check is left unchanged.
                Control[] c = ((Form)(this.Parent.Parent.Parent)).TopLevelControl.Controls.Find("lblMaximize", true);
                ((System.Windows.Forms.ToolStripMenuItem)(ctxmnu.Items["mnuMaximize"])).Checked = Convert.ToBoolean(c[0].Text);
            }
            catch { }
            try
            {
                // Data sizing measures from row 2 onward, so with fewer than 3 rows there is no
                // data to measure and the item is disabled.
                if (gridGroupingControl1.TableModel.RowCount < 3)
                {
                    ctxmnu.Items["mnuSizeToFitByData"].Enabled = false;
                }
                else
                {
                    ctxmnu.Items["mnuSizeToFitByData"].Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Saves the caption, disables both buttons and shows "Fetching..." before starting the
        /// download; these are undone only by RefreshGridAfterReportDownload.
        /// </summary>
        private void btnFetchFromServer_Click(object sender, EventArgs e)
        {
            this.prevTextOfbtnFetchFromServer = this.btnFetchFromServer.Text;
            btnRefresh.Enabled = false;
            btnFetchFromServer.Enabled = false;
            this.btnFetchFromServer.Text = "Fetching...";
            // Pumps messages so the disabled buttons and new caption are painted before the
            // download call runs.
            Application.DoEvents();
            FetchReportFromServer(this._ReportNameForReportDownload);
           
        }

        /// <summary>
        /// Requests a report from the configured API server and binds the decoded table; on any
        /// failure, or a non-"0" status, the grid is left as it was or bound to an empty table.
        /// </summary>
        private void FetchReportFromServerWithAPIServer(string ReportName)
        {
            DataTable dtMISReport = new DataTable();
            try
            {
                string strInputParams = "";
                // Parameters are "key#value|" pairs, e.g.
                // "SessionNo#S1|Source#W|RequestedBy#C1|ClientCode#ALL|".
                strInputParams = strInputParams + "SessionNo" + "#" + EltaDorApplication.DealerInfo.SessionNo + "|";
                strInputParams = strInputParams + "Source" + "#" + EltaDorApplication.DealerInfo.Source + "|";
                strInputParams = strInputParams + "RequestedBy" + "#" + EltaDorApplication.DealerInfo.ClientCode + "|";
                strInputParams = strInputParams + "ClientCode" + "#" + "ALL" + "|";

                // The system default proxy is used with the current Windows credentials.
                System.Net.IWebProxy webProxy = System.Net.WebRequest.DefaultWebProxy;
                webProxy.Credentials = CredentialCache.DefaultCredentials;
                WebClient client = new WebClient { Proxy = webProxy };

                String data = strInputParams;
                string ResponseFromAPIServer = "";
                string[] ArrayResponseFromAPIServer;
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(data);
                // The parameter string is UTF-8 encoded, Base64 encoded, then URL-encoded into the
                // query string.
                string encodedText = Convert.ToBase64String(byteArray);
                string urlToConnect = EltaDor.Utility.ConfigurationService.GetAPIServerDetail();


                // Without a configured server address, the user is told and nothing is requested
                // or rebound.
                if (string.IsNullOrEmpty(urlToConnect))
                {
                    CommonUtility.ShowMessage("API Server Detail is missing..  Please check..", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                urlToConnect = urlToConnect + "/TradingAPI/Services.DownloadMISReport?ServiceName=" + ReportName + "&ParameterList=" + System.Web.HttpUtility.UrlEncode(encodedText);
                ResponseFromAPIServer = client.DownloadString(urlToConnect);


                // The response is '^'-separated: element 0 is a status, and when it is "0",
                // element 1 is the Base64 of the compressed, serialized table.
                ArrayResponseFromAPIServer = (ResponseFromAPIServer).Split('^');


                // Any other status keeps dtMISReport as the empty table created above, and that
                // empty table is still bound below.
                if (ArrayResponseFromAPIServer[0].Equals("0"))
                {

                    byte[] compressedArray = System.Convert.FromBase64String(ArrayResponseFromAPIServer[1]);
                    dtMISReport = DecompressDTSService(compressedArray);
                }


                // The count label is set to ".." and not recomputed on this path.
                lblTotalNoOfRecord.Text = "..";
                Application.DoEvents();
                gridGroupingControl1.DataSource = dtMISReport;
            }
            catch { }
        }


        /// <summary>
        /// Returns an empty DataTable for a null input or for any failure during decompression or
        /// deserialization, so callers always get a non-null table.
        /// </summary>
        public DataTable DecompressDTSService(byte[] btArray)
        {
            DataTable dt = new DataTable();

            try
            {

                if (btArray != null)
                {
                    // The bytes are decompressed by TradeHelper.Decompress before deserializing.
                    byte[] DeCompressedByteArray = TradeHelper.Decompress(btArray);

                    MemoryStream memStream = new MemoryStream(DeCompressedByteArray);
                    BinaryFormatter bformatter = new BinaryFormatter();
                    bformatter.Binder = new DataTableBinder();
                    memStream.Position = 0;
                    // The DataTableBinder rejects any serialized type outside its allowed set, and
                    // the SerializationException that results ends up in the catch below.
                    dt = (DataTable)bformatter.Deserialize(memStream);
                }

            }
            catch (Exception)
            {

            }
            return dt;
        }

        /// <summary>
        /// Resolves each serialized type name and allows only System.Data types from DataTable's
        /// assembly, primitives, enums, a fixed list of value and collection types, and arrays of
        /// any of these.
        /// </summary>
        private sealed class DataTableBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // throwOnError is false, so a name that cannot be resolved yields null, which
                // fails the check below and is rejected.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                Type checkType = type;
                // Arrays are unwrapped to their innermost element type, so int[][] is checked as
                // int.
                while (checkType != null && checkType.IsArray)
                    checkType = checkType.GetElementType();
                bool allowed = checkType != null
                    && ((checkType.Assembly == typeof(DataTable).Assembly && checkType.Namespace == "System.Data")
                        || checkType.IsPrimitive || checkType.IsEnum
                        || checkType == typeof(string) || checkType == typeof(decimal) || checkType == typeof(DateTime)
                        || checkType == typeof(DateTimeOffset) || checkType == typeof(TimeSpan) || checkType == typeof(Guid)
                        || checkType == typeof(DBNull) || checkType == typeof(System.Collections.ArrayList)
                        || checkType == typeof(System.Collections.Hashtable) || checkType == typeof(System.Collections.BitArray));
                // The exception message carries only the rejected type name, not the assembly.
                if (!allowed)
                    throw new System.Runtime.Serialization.SerializationException("Type is not allowed: " + typeName);
                return type;
            }
        }


        #region fetch report from the server
        /// <summary>
        /// Marks the download as a single report-gallery download in shared controller state,
        /// registers a default extended-property entry for each report it requests, and asks the
        /// application controller for an automatic download.
        /// </summary>
        private void FetchReportFromServer(string reportName)
        {
            // This static setting and the TradeController flags are shared application state; they
            // are set before GetTradeReport is called.
            EltaDor.Utility.ConfigurationService.IsFromReportGalleryRptName = _ReportNameForReportDownload;
            EltaDorApplication.TradeController._isSingleDownload = true;
            EltaDorApplication.TradeController.IsDownLoadCompleteReport = false;
            EltaDorApplication.TradeController.IsFromDownloadReportForm = false;

            // Names are matched in upper case: ORDERSBOOKQUERY or ORDERHISTORY request
            // "ClientActivity", TRADE requests "TradeLog", and NETPOSITIONQUERY requests
            // "NetPosition". Each entry gets the same five-element default array.
            if ((_ReportNameForReportDownload.ToUpper().Equals("ORDERSBOOKQUERY"))
                || (_ReportNameForReportDownload.ToUpper().Equals("ORDERHISTORY"))) // download order and trade report
            {
                EltaDorApplication.TradeController.RptExtenedProp.Add("OrderHistory", new object[5] { false, false, string.Empty, 0, string.Empty });
                EltaDorApplication.ApplicationController.GetTradeReport("ClientActivity", ReportDownloadType.Automatic, "");
            }
            else if (_ReportNameForReportDownload.ToUpper().Equals("TRADE")) // download trade report
            {
                EltaDorApplication.TradeController.RptExtenedProp.Add("Trade", new object[5] { false, false, string.Empty, 0, string.Empty });
                EltaDorApplication.ApplicationController.GetTradeReport("TradeLog", ReportDownloadType.Automatic, "");
            }
            else if (_ReportNameForReportDownload.ToUpper().Equals("NETPOSITIONQUERY")) // download net position report
            {
                EltaDorApplication.TradeController.RptExtenedProp.Add("NetPosition", new object[5] { false, false, string.Empty, 0, string.Empty });
                // The configuration answer is compared as the string "True"; only then is the
                // same-day net position also registered and requested.
                if (EltaDor.Utility.ConfigurationService.HasNetPosition().Equals("True"))
                {
                    EltaDorApplication.TradeController.RptExtenedProp.Add("NetPositionToday", new object[5] { false, false, string.Empty, 0, string.Empty });
                }
                EltaDorApplication.ApplicationController.GetTradeReport("NetPosition", ReportDownloadType.Automatic, "");
                if (EltaDor.Utility.ConfigurationService.HasNetPosition().Equals("True"))
                {
                    EltaDorApplication.ApplicationController.GetTradeReport("NetPositionToday", ReportDownloadType.Automatic, "");
                }
            }
            else
            {
                // For any other name the gallery marker is cleared, and the report is requested
                // under the reportName argument itself.
                EltaDor.Utility.ConfigurationService.IsFromReportGalleryRptName = string.Empty;
                EltaDorApplication.TradeController.RptExtenedProp.Add(reportName, new object[5] { false, false, string.Empty, 0, string.Empty });
                EltaDorApplication.ApplicationController.GetTradeReport(reportName, ReportDownloadType.Automatic, "");
            }
        }
        #endregion
    }
}
