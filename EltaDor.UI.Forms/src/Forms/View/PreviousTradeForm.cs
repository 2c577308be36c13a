/*
 * Shows past trades in a read-only virtual grid and totals buy and sell quantity, value and
 * average trade price in the status bar. Load builds the grid view and applies the saved layout.
 * Shown opens the modal filter dialog, and on OK the form sends a TradeLogHistory report request
 * built from its filter fields. RefreshForm later parses TradeLogHistory.csv from the configured
 * folder into previousTradeData, loads the grid and recomputes the totals, while IsDownloaded
 * picks the empty-grid message. Context-menu handlers cover filtering, refresh, status-bar
 * toggling, CSV and pipe-separated exports and online backup, and the workspace methods save and
 * restore size, position and colours.
 */
#region NameSpaces


using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using EltaDor.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework;
using static EltaDor.Framework.EltaDorApplication;
using System.Diagnostics;
using EltaDor.Framework.Controllers;
using System.Drawing.Printing;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Utility;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Services;
using Syncfusion.Windows.Forms.Grid;
using EltaDor.Framework.Views;
using static EltaDor.Utility.Enums;
using EltaDor.UI.CustomControls;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Drawing;

#endregion

namespace EltaDor.UI.Forms.View
{
    public partial class PreviousTradeForm : BaseForm, ICustomize, IWorkspace, IPrintable, IWin32Window, IRefreshForm
    {
        #region variables

        /// <summary>
        /// Starts as a single space, not an empty string. The all-accounts branch in DownloadReport
        /// tests for an empty string, so it runs only after a caller sets ClientCode to "". A null
        /// or empty code is sent as a single space.
        /// </summary>
        private string _clientCode = " ";


        /// <summary>
        /// components fill the PreviousTrade grid form
        /// </summary>
        private VirtualGridDataView _previousTradeView;

        /// <summary>
        /// sets PreviousTrade grid form's show grid property
        /// </summary>
        private bool _showGrid;

        /// <summary>
        /// Set by LoadWorkspaceDetails before Show. While it is true, PreviousTradeForm_Load skips
        /// profile formatting and the grid refresh, because the saved workspace values replace
        /// them.
        /// </summary>
        private bool _isLoadingFromWorkspace;

        /// <summary>
        /// Row filter in DataTable.Select expression syntax, stored through SetFilterExpression. An
        /// empty value means every row of _dtPreviousTrades is shown.
        /// </summary>
        private string _queryString;

        /// <summary>
        /// Start of the report range. DownloadReport sends it as dd/MM/yyyy, and CreateFilterForm
        /// puts it in the window title.
        /// </summary>
        private DateTime _fromDate;

        private DateTime _toDate;

        /// <summary>
        /// Exchange sent with the report request; CreateFilterForm passes it to DownloadReport.
        /// </summary>
        private String _exchange;

        /// <summary>
        /// Passed unchanged into the report request as its buy/sell value.
        /// </summary>
        private string _buysell;

        /// <summary>
        /// DownloadReport may replace this with AllExcludeProAccount for dealers of client type A
        /// whose client code is empty.
        /// </summary>
        private ReportDownloadType _reportDownloadType;

        private string _orderNumber;

        private string _scrip;

        /// <summary>
        /// True after the filter dialog was cancelled. The next CreateFilterForm call then builds a
        /// fresh filter form instead of reusing the old one.
        /// </summary>
        private bool bIsCancel;

        private PreviousTradeFilterForm _previousTradeFilterForm;

        /// <summary>
        /// Holds the rows of _dtPreviousTrades that match _queryString, in the same column schema,
        /// so they can be displayed.
        /// </summary>
        private DataTable _dtPreviousTradesQueried;

        /// <summary>
        /// Source table that CreateFilterForm filters; it is cleared once the filtered copy has
        /// been built.
        /// </summary>
        private DataTable _dtPreviousTrades;

        /// <summary>
        /// Table parsed from the trade log file. StatusBarDataDisplay sums its B/S, Quantity and
        /// Amount columns, so the file must supply those headings.
        /// </summary>
        private DataTable previousTradeData;

        /// <summary>
        /// Full path of TradeLogHistory.csv in the bhav copy folder. IsDownloadPreviousTradeReport
        /// sets it, and RefreshForm and CreateFilterForm read it.
        /// </summary>
        private string _filePath;

        /// <summary>
        /// Chooses the empty-grid text: true shows "No Data Found." and false shows "Downloading
        /// Data ...". It is reset to false when a new filter is accepted, and set to true by
        /// RefreshForm, a cancelled filter or a failed request.
        /// </summary>
        private bool IsDownloaded;

        /// <summary>
        /// Bhav copy folder, assigned in IsDownloadPreviousTradeReport. DownloadReport reads it, so
        /// that method must run first.
        /// </summary>
        private DirectoryInfo dirInfo;

        /// <summary>
        /// Written by SetFilterExpression; CreateFilterForm uses the value to filter
        /// _dtPreviousTrades.
        /// </summary>
        public string QueryString
        {
            get { return _queryString; }
            set { _queryString = value; }
        }

        public DateTime FromDate
        {
            get { return _fromDate; }
            set { _fromDate = value; }
        }

        public DateTime ToDate
        {
            get { return _toDate; }
            set { _toDate = value; }
        }

        public bool IsLoadingFromWorkspace
        {
            get { return _isLoadingFromWorkspace; }
            set { _isLoadingFromWorkspace = value; }
        }

        public String Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }

        public String buysell
        {
            get { return _buysell; }
            set { _buysell = value; }
        }

        public string ClientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }

        /// <summary>
        /// DownloadReport may overwrite this value before it sends the request.
        /// </summary>
        public ReportDownloadType ReportDownloadType
        {
            get { return _reportDownloadType; }
            set { _reportDownloadType = value; }
        }

        public string OrderNumber
        {
            get { return _orderNumber; }
            set { _orderNumber = value; }
        }

        public string Scrip
        {
            get { return _scrip; }
            set { _scrip = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Only builds the designer controls. The grid view is created later in
        /// PreviousTradeForm_Load, so members that use _previousTradeView depend on Load having
        /// run.
        /// </summary>
        public PreviousTradeForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// This method intializes the PreviousTrade grid view
        /// </summary>
        ///
        private void InitializeTradeView()
        {
            // Any failure in this setup, including a menu index that does not exist, is logged,
            // and the form keeps loading.
            try
            {
                // Creates the data view that feeds grdPreviousTrades and works with
                // ctxtPreviousTrades. All grid content and menu actions below go through it.
                _previousTradeView = new VirtualGridDataView(grdPreviousTrades, ctxtPreviousTrades, "DS", "Previous Trades");
                // Routes every context-menu click to _previousTradeView_OnUserMenuItemClicked.
                _previousTradeView.OnUserMenuItemClicked += _previousTradeView_OnUserMenuItemClicked;
                // This name is the key that applyLayout and formCustomize use to look up saved
                // settings, so Load and Customize set the same string.
                _previousTradeView.Name = "Previous Trades";
                //Setting the defaults for the View
                _previousTradeView.DefaultGridBorderStyle = GridBorderStyle.Standard;
                _previousTradeView.CanShowRowHeader = false;
                _previousTradeView.BackGroundColor = Color.White;
                _previousTradeView.ForeGroundColor = Color.Black;
                // sets the previousTrade grid form's show grid property from preferences
                _previousTradeView.ShowGrid = PreferencesController.ShowGrid;
                // From this point the grid reads its rows and styles from the view.
                grdPreviousTrades.DataSource = _previousTradeView;
                // These items are disabled by position, so adding or reordering menu entries
                // changes which items these lines affect. An index past the end of the menu
                // throws, and the catch logs it.
                ctxtPreviousTrades.Items[8].Enabled = false;
                ctxtPreviousTrades.Items[13].Enabled = false;
                ctxtPreviousTrades.Items[19].Enabled = false;
                ctxtPreviousTrades.Items[20].Enabled = false;
                // Grouping is turned off by item name rather than by position.
                ctxtPreviousTrades.Items["mnuGroupBy"].Enabled = false;
                // sets the mnu items width and checkbox of the menu
                if (_previousTradeView.ShowGrid)
                {
                    ((ToolStripMenuItem)ctxtPreviousTrades.Items["Grid"]).Checked = true;

                }
                else
                {
                    ((ToolStripMenuItem)ctxtPreviousTrades.Items["Grid"]).Checked = false;

                }

                //Applying previous layout if any
                applyLayout(_previousTradeView.Name);

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("PreviousTradesDetailsFormOpen", ex, "Forms.View.PreviousTradesForm." + "1");
            }

        }

        /// <summary>
        /// This method intializes the PreviousTrade view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviousTradeForm_Load(object sender, EventArgs e)
        {
            // Load runs once, before the form is first displayed. The steps are guarded, so a
            // failure is logged instead of stopping the form from opening.
            try
            {
                // Must come first, because every later step reads _previousTradeView.
                InitializeTradeView();
                _previousTradeView.Name = "Previous Trades";
                // Enables the text export that SaveToTextFile handles.
                ctxtPreviousTrades.Items["mnuConvertToText"].Enabled = true;

                // Forms opened from a workspace get their colours and layout from
                // LoadWorkspaceDetails, so profile formatting is applied only on a normal open.
                if (!_isLoadingFromWorkspace)
                {
                    //Formatting the View based on Profile/Window/Save Preferences
                    formCustomize(_previousTradeView.Name, false);
                    _previousTradeView.RefreshGrid();
                }
                //For the menus
                //if the status bar is visible, set StatusBar's check property to true
                if (statusBarPreviousTrades.Visible)
                {
                    ((ToolStripMenuItem)ctxtPreviousTrades.Items["StatusBar"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)ctxtPreviousTrades.Items["StatusBar"]).Checked = false;
                }
                //if the title bar is visible, set TitleBar's check property to true
                if (FormBorderStyle == FormBorderStyle.None)
                {
                    ((ToolStripMenuItem)ctxtPreviousTrades.Items["TitleBar"]).Checked = false;
                }
                else
                {
                    ((ToolStripMenuItem)ctxtPreviousTrades.Items["TitleBar"]).Checked = true;
                }

                //method to apply the theam to the form
                ApplyTheam(this.Name, Application.OpenForms);

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("PreviousTradeForm_Load", ex, "Forms.View.PreviousTradesForm." + "1");
            }
        }

        /// <summary>
        /// Dispatches context-menu clicks by the menu item's Name. Names not listed below fall
        /// through and do nothing.
        /// </summary>
        private void _previousTradeView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            //Check for specific menu Item and make related functionality
            if (((EltaDorMenuItem)sender).Name != null)
            {
                String item = ((EltaDorMenuItem)sender).Name;

                switch (item)
                {
                    case "menuFilter":
                        {
                            CreateFilterForm();
                            break;
                        }
                    // Backup runs only when the grid has rows. The user's Yes/No answer is handed
                    // to OnlineBackUP together with the view.
                    case "mnuOnlineBackup":
                        {
                            if (grdPreviousTrades.RowCount != 0)
                            {
                                DialogResult result = CommonUtility.ShowMessage("Do you want to take Online Backup ", "OnlineBackup", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                CommonUtility.OnlineBackUP("PreviousTrades", _previousTradeView, result, this);
                            }
                            else
                            {
                                CommonUtility.ShowMessage("No records to be generated", "OnlineBackup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            break;
                        }
                    case "mnuConvertToText":
                        {
                            SaveToTextFile();

                            break;
                        }
                    case "mnuRefresh":
                        {
                            _previousTradeView.RefreshGrid();

                            break;
                        }
                    // Toggles the bottom status bar and keeps the StatusBar check mark matched to
                    // its visibility, which SaveWorkspaceDetails also records.
                    case "StatusBar":
                        {
                            if (statusBarPreviousTrades.Visible)
                            {
                                statusBarPreviousTrades.Visible = false;
                                ((ToolStripMenuItem)ctxtPreviousTrades.Items["StatusBar"]).Checked = false;
                                // Fill docking lets the grid panel take over the space the hidden
                                // bar gave up.
                                pnlGrid.Dock = DockStyle.Fill;
                            }
                            else
                            {
                                statusBarPreviousTrades.Visible = true;
                                ((ToolStripMenuItem)ctxtPreviousTrades.Items["StatusBar"]).Checked = true;
                            }
                            break;
                        }

                    // Exports the selected columns as comma-separated text: a header line of
                    // column names, then one line per row, with each value followed by a comma.
                    case "mnuSave":
                        {
                            StringBuilder _strData = new StringBuilder();
                            string strData = string.Empty;

                            if (_previousTradeView != null && _previousTradeView.RowCount > 0)
                            {
                                // Row 0 of GetFullData is skipped and rows 1 through RowCount are
                                // read, so the result must hold RowCount + 1 rows. For 3 rows,
                                // indexes 1, 2 and 3 are written.
                                int noOfRows = _previousTradeView.RowCount;
                                int noOfCols = _previousTradeView.SelectedColumns.Count;
                                for (int j = 0; j < noOfCols; j++)
                                {
                                    _strData.Append(_previousTradeView.SelectedColumns[j] + ",");
                                }
                                _strData.AppendLine();
                                string[][] result = _previousTradeView.GetFullData(false);
                                for (int i = 1; i <= noOfRows; i++)
                                {
                                    for (int j = 0; j < noOfCols; j++)
                                    {
                                        strData = result[i][j];
                                        // A comma inside a value would split it into extra fields,
                                        // so commas become spaces; "1,250.00" is written as "1
                                        // 250.00".
                                        if (strData.Contains(","))
                                        {
                                            strData = strData.Replace(",", " ");
                                        }
                                        _strData.Append(strData + ",");
                                    }

                                    _strData.AppendLine();
                                }

                            }

                            // When the view has no rows nothing was appended, so no dialog opens
                            // and no file is written.
                            if (_strData.Length > 0)
                            {
                                string selectedPath = ConfigurationService.getSaveOrders();

                                SaveFileDialog _saveFileDialog = new SaveFileDialog();
                                _saveFileDialog.Filter = "Readjustment Report(*.csv)|*.csv";
                                _saveFileDialog.InitialDirectory = selectedPath;
                                _saveFileDialog.RestoreDirectory = true;

                                if (_saveFileDialog.ShowDialog() == DialogResult.OK)
                                {
                                    string _strFileNameToSave = _saveFileDialog.FileName;
                                    if (_strFileNameToSave != "")
                                    {
                                        // StreamWriter creates the file, or overwrites it if it
                                        // already exists.
                                        using (StreamWriter _objSw = new StreamWriter(_strFileNameToSave))
                                        {
                                            _objSw.Write(_strData);
                                            _objSw.Close();
                                        }
                                    }
                                }

                                _saveFileDialog.Dispose();

                            }

                            break;
                        }
                }
            }

        }

        /// <summary>
        /// gets called upon load of a previous Trades form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviousTradeForm_Shown(object sender, EventArgs e)
        {
            //process the filter expression
            _previousTradeView.RefreshGrid();
            //Display the filter screen.
            CreateFilterForm();
        }

        /// <summary>
        /// Customizes the Previous Trade grid
        /// </summary>
        /// <param name="customizeDO">CustomizeDO</param>
        public void Customize(CustomizeDO customizeDO)
        {
            // Reapplies profile formatting under the same view name used at load, then redraws the
            // grid.
            _previousTradeView.Name = "Previous Trades";
            //Formatting the View based on Profile/Window/Save Preferences
            formCustomize(_previousTradeView.Name, false);
            _previousTradeView.RefreshGrid();
        }

        /// <summary>
        /// saves the height,width and backcolor of grid to workspace
        /// </summary>
        /// <returns>gridproperties</returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // LoadWorkspaceDetails reads back the keys written here. Colours are stored as Color
            // values and TitleBar as the FormBorderStyle enum, and both are cast back directly on
            // load.
            Hashtable gridProperties = new Hashtable();
            gridProperties.Add("GridBackColor", _previousTradeView.BackGroundColor);
            gridProperties.Add("GridForeColor", _previousTradeView.ForeGroundColor);
            gridProperties.Add("SizeWidth", Size.Width);
            gridProperties.Add("SizeHeight", Size.Height);
            gridProperties.Add("GridWidth", grdPreviousTrades.Width);
            gridProperties.Add("GridHeight", grdPreviousTrades.Height);
            gridProperties.Add("Top", Top);
            gridProperties.Add("Left", Left);
            gridProperties.Add("TitleBar", FormBorderStyle);
            gridProperties.Add("StatusBar", statusBarPreviousTrades.Visible);
            return gridProperties;
        }

        /// <summary>
        /// Loads the Previous Trade Workspace 
        /// </summary>
        /// <param name="wspTable">wspTable</param>
        /// <param name="mainFormInstance">Main Form Instance</param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Set before Show so that the Load event Show raises skips profile formatting; the
            // saved values below take its place.
            _isLoadingFromWorkspace = true;
            MdiParent = mainFormInstance;
            // Show raises Load, which creates _previousTradeView. The colour assignments below
            // depend on it.
            Show();

            // Each key is optional. A missing key leaves the designer or profile value in place.
            if (wspTable.ContainsKey("GridBackColor"))
            {
                _previousTradeView.BackGroundColor = (System.Drawing.Color)wspTable["GridBackColor"];
            }
            if (wspTable.ContainsKey("GridForeColor"))
            {
                _previousTradeView.ForeGroundColor = (System.Drawing.Color)wspTable["GridForeColor"];
            }
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight"))
            {
                // Convert.ToInt32 accepts the boxed int saved by SaveWorkspaceDetails as well as
                // numeric strings.
                this.Size = new System.Drawing.Size(Convert.ToInt32(wspTable["SizeWidth"]), Convert.ToInt32(wspTable["SizeHeight"]));
            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }
            if (wspTable.ContainsKey("GridWidth") && wspTable.ContainsKey("GridHeight"))
            {
                grdPreviousTrades.Size = new System.Drawing.Size(Convert.ToInt32(wspTable["GridWidth"]), Convert.ToInt32(wspTable["GridHeight"]));
            }

            if (wspTable.ContainsKey("StatusBar"))
            {
                statusBarPreviousTrades.Visible = (bool)wspTable["StatusBar"];
            }

            if (wspTable.ContainsKey("TitleBar"))
            {
                FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }

            // Matches the TitleBar and StatusBar check marks to the restored state, as Load does
            // for a normal open.
            if (FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)ctxtPreviousTrades.Items["TitleBar"]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)ctxtPreviousTrades.Items["TitleBar"]).Checked = true;
            }

            if (statusBarPreviousTrades.Visible)
            {
                ((ToolStripMenuItem)ctxtPreviousTrades.Items["StatusBar"]).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)ctxtPreviousTrades.Items["StatusBar"]).Checked = false;
            }
        }

        /// <summary>
        /// Prints the Previous Trade Report
        /// </summary>
        public void Print()
        {
            // Sends the view's current data, headings, counts and names to the shared print
            // routine. PrintPreview passes the same arguments.
            PrintReport.Print(_previousTradeView.GetData(), _previousTradeView.ColumnHeadings, _previousTradeView.ColCount, _previousTradeView.RowCount, _previousTradeView.FormName, _previousTradeView.ProfileName, _previousTradeView.PortFolioName);
        }

        /// <summary>
        /// Prints the Previous Trade Report Preview
        /// </summary>
        public void PrintPreview()
        {
            PrintReport.PrintPreview(_previousTradeView.GetData(), _previousTradeView.ColumnHeadings, _previousTradeView.ColCount, _previousTradeView.RowCount, _previousTradeView.FormName, _previousTradeView.ProfileName, _previousTradeView.PortFolioName);
        }

        /// <summary>
        /// Shows the previous trade filter
        /// </summary>
        public void CreateFilterForm()
        {
            try
            {

                // After a cancel, bIsCancel is set and the filter form is replaced. Otherwise the
                // same instance, with its earlier entries, is reused.
                if (_previousTradeFilterForm == null || bIsCancel)
                {
                    _previousTradeFilterForm = new PreviousTradeFilterForm(this, this.Name);
                }

                _fromDate = FromDate;
                _toDate = ToDate;

                // Blocks until the filter dialog closes; its DialogResult chooses the path below.
                _previousTradeFilterForm.ShowDialog(this);

                if (_previousTradeFilterForm.DialogResult == DialogResult.OK)
                {
                    // A new request is starting, so the empty-grid message reads "Downloading Data
                    // ..." until RefreshForm or a failure sets IsDownloaded.
                    IsDownloaded = false;
                    _queryString = QueryString;
                    Text = "";
                    // The MMMM dd, yyyy pattern gives the full month name, a two-digit day and a
                    // four-digit year for each end of the range, in the current culture.
                    Text = "Previous Trades from " + _fromDate.ToString("MMMM dd, yyyy") + " To " + _toDate.ToString("MMMM dd, yyyy");
                    bIsCancel = false;

                    // IsDownloadPreviousTradeReport returns true on every call, so this branch is
                    // the one taken: the label shows and a report request is sent instead of the
                    // file being read now. The call also sets _filePath and dirInfo, which are
                    // used later.
                    if (IsDownloadPreviousTradeReport(Exchange))
                    {
                        lblPreviousTradesStatus.Visible = true;
                        DownloadReport(Exchange, false);
                    }
                    else
                    {
                        lblPreviousTradesStatus.Hide();
                        ProcessPreviousTradeCSV(_filePath);
                    }

                }

                else if (_previousTradeFilterForm.DialogResult == DialogResult.Cancel)
                {
                    bIsCancel = true;
                    IsDownloaded = true; // This else part happens when the user opens a Previous Trade window and then closes it. This will prevent further download request while the new Previous Trade window shows up.
                }

                // When _dtPreviousTrades holds rows, _queryString is applied locally: matching
                // rows are copied into a clone with the same columns, and the source is then
                // cleared. Without a query, the queried copy is emptied and the full table is
                // shown.
                if (_dtPreviousTrades != null && _dtPreviousTrades.Rows.Count > 0)
                {
                    IsDownloaded = true;
                    if (!string.IsNullOrEmpty(_queryString) && _queryString.Length > 0)
                    {
                        _dtPreviousTradesQueried = _dtPreviousTrades.Clone();
                        // DataTable.Select parses the expression. An invalid expression throws,
                        // and the catch below logs it.
                        DataRow[] result = _dtPreviousTrades.Select(_queryString);
                        foreach (DataRow row in result)
                        {
                            _dtPreviousTradesQueried.ImportRow(row);
                        }
                        if (_dtPreviousTrades != null && _dtPreviousTrades.Rows.Count > 0)
                        {
                            _dtPreviousTrades.Clear();
                        }
                        _previousTradeView.AddCompleted(_dtPreviousTradesQueried);
                    }
                    else
                    {
                        if (_dtPreviousTradesQueried != null && _dtPreviousTradesQueried.Rows.Count > 0)
                        {
                            _dtPreviousTradesQueried.Clear();
                        }
                        _previousTradeView.AddCompleted(_dtPreviousTrades);
                    }
                }

                // Runs on every path, so the status bar and the empty-grid text reflect how this
                // dialog ended.
                StatusBarDataDisplay();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("PreviousTradesForm_CreateFilterForm", ex, "Forms.View.PreviousTradesForm." + "2");
            }
        }

        /// <summary>
        /// Clears grid on form closing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviousTradeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _previousTradeView.CloseView();
        }

        /// <summary>
        /// Displays the BuySell,Symbol,Series and Instrument name 
        /// throught the status message.
        /// </summary>
        /// <param name="Symbol">Symbol</param>
        /// <param name="Series">Series</param>
        /// <param name="instrumentName">Instrument name</param>
        /// <param name="BuySell">Buy/Sell</param>
        private void DisplayStatusMessage(string Symbol, string Series, string instrumentName, string BuySell)
        {
            // "BOTH" in any letter case becomes a blank, so no side is named. After that, "B"
            // gives " Buy " and any other non-blank value gives " Sell ".
            string BS = (BuySell.ToUpper().Equals("BOTH")) ? " " : BuySell;
            if (BS.Trim().Length > 0)
            {
                BS = BS.Equals("B") ? " Buy " : " Sell ";
            }

            // Example: symbol XYZ, series EQ, no instrument and side B give "All  Buy Orders for
            // XYZ EQ for All ". An empty symbol gives " All Securities " instead.
            string S = (Symbol.Length > 0) ? " " + Symbol + " " + Series + " " : " All Securities ";
            string IN = (instrumentName.Length > 0) ? " " + instrumentName + " " : " All ";
            string message = "All " + BS + "Orders for" + S + "for" + IN;

            statusBarMessage.Text = message;
        }

        /// <summary>
        /// This method calculates the data for the various fields of the 
        /// status bar.
        /// </summary>
        private void StatusBarDataDisplay()
        {
            // Quantities and values are summed as double, so fractional amounts in the file are
            // kept.
            double totalCountOfBuyQuantity = 0;
            double totalCountOfSellQuantity = 0;
            double totalValueOfBuyQuantity = 0;
            double totalValueOfSellQuantity = 0;
            double atpBuy = 0;
            double atpSell = 0;

            // The view's RowCount decides between showing totals and the empty state, while the
            // sums themselves are read from previousTradeData.
            if (_previousTradeView.RowCount > 0)
            {
                txtError.Visible = false;
                if (previousTradeData.Rows.Count > 0)
                {
                    foreach (DataRow Row in previousTradeData.Rows)
                    {
                        // Only rows whose trimmed B/S is exactly "B" or "S" count; any other value
                        // is left out of both totals.
                        if (Row["B/S"].ToString().Trim().Equals("B"))
                        {
                            // getValidData turns empty cells into 0. Text that is not a number
                            // throws FormatException.
                            totalCountOfBuyQuantity = totalCountOfBuyQuantity + getValidData(Row["Quantity"].ToString());
                            totalValueOfBuyQuantity = totalValueOfBuyQuantity + getValidData(Row["Amount"].ToString());
                        }
                        else if (Row["B/S"].ToString().Trim().Equals("S"))
                        {
                            totalCountOfSellQuantity = totalCountOfSellQuantity + getValidData(Row["Quantity"].ToString());
                            totalValueOfSellQuantity = totalValueOfSellQuantity + getValidData(Row["Amount"].ToString());
                        }
                    }
                    statusBarBuyQuantity.Text = "BQ: " + Convert.ToString(totalCountOfBuyQuantity);
                    statusBarSellQuantity.Text = "SQ: " + Convert.ToString(totalCountOfSellQuantity);
                    // N2 adds group separators and two decimals according to the current culture.
                    statusBarBuyValue.Text = "Buy Val: " + Convert.ToString(totalValueOfBuyQuantity.ToString("N2"));
                    statusBarSellValue.Text = "Sell Val: " + Convert.ToString(totalValueOfSellQuantity.ToString("N2"));

                    // Average trade price is value divided by quantity. Buys of 10 at amount 1000
                    // and 30 at 3600 give BQ 40, Buy Val 4,600.00 and Buy ATP 115.00. The check
                    // rounds the total to int, so a total of 0.5 or less leaves ATP at 0.00 and
                    // skips the division.
                    if (Convert.ToInt32(totalCountOfSellQuantity) != 0)
                    {
                        atpSell = Convert.ToDouble(totalValueOfSellQuantity) / Convert.ToDouble(totalCountOfSellQuantity);
                    }
                    // Convert.ToInt32 throws OverflowException for a total beyond the int range,
                    // and the exception leaves this method.
                    if (Convert.ToInt32(totalCountOfBuyQuantity) != 0)
                    {
                        atpBuy = Convert.ToDouble(totalValueOfBuyQuantity) / Convert.ToDouble(totalCountOfBuyQuantity);
                    }
                    statusBarBuyATP.Text = "Buy ATP: " + atpBuy.ToString("N2");
                    statusBarSellATP.Text = "Sell ATP: " + atpSell.ToString("N2");
                }
            }
            else
            {
                // An empty view shows txtError and resets every total.
                txtError.Visible = true;
                statusBarBuyQuantity.Text = "BQ: 0";
                statusBarSellQuantity.Text = "SQ: 0";
                statusBarBuyValue.Text = "Buy Val: 0.00";
                statusBarSellValue.Text = "Sell Val: 0";
                statusBarBuyATP.Text = "Buy ATP: 0.00";
                statusBarSellATP.Text = "Sell ATP: 0.00";

                // IsDownloaded separates a finished empty result from a request that is still
                // pending.
                if (IsDownloaded)
                {
                    lblPreviousTradesStatus.Text = "No Data Found.";
                }
                else
                {
                    lblPreviousTradesStatus.Text = "Downloading Data ...";
                }
            }
            statusBarRowCount.Text = _previousTradeView.RowCount.ToString();
        }

        /// <summary>
        /// Treats null or empty text as 0. Other text is parsed with the current culture, so "12.5"
        /// reads as 12.5 only where the period is the decimal separator.
        /// </summary>
        private double getValidData(String val)
        {
            if (val == null || val.Length == 0)
            {
                return 0;
            }

            return Convert.ToDouble(val);

        }

        /// <summary>
        /// This method sets the filter expression string to the filterExp
        /// </summary>
        /// <param name="queryString">Expression</param>
        internal void SetFilterExpression(string queryString, string Symbol, string Series, string instrumentName, string BuySell)
        {
            // Updates the status text immediately. QueryString takes effect the next time
            // CreateFilterForm filters _dtPreviousTrades.
            DisplayStatusMessage(Symbol, Series, instrumentName, BuySell);
            QueryString = queryString;
        }

        #region Method to download and process Previous Trades
        /// <summary>
        /// Locates the bhav copy folder and points _filePath at TradeLogHistory.csv inside it. The
        /// method returns true on every call, so callers take the download branch. If the folder is
        /// missing, GetFiles throws DirectoryNotFoundException.
        /// </summary>
        private bool IsDownloadPreviousTradeReport(string exchange)
        {
            if (string.IsNullOrEmpty(exchange))
            {
                exchange = "NSE";
            }
            dirInfo = new DirectoryInfo(ConfigurationService.GetBhavCopyFolder());
            FileInfo[] csvFiles = dirInfo.GetFiles("*.csv");

            FileInfo[] PreviousTradeFile = dirInfo.GetFiles("TradeLogHistory.csv");

            // The path is built whether or not the file exists; for a missing file, ParseCSVFile
            // later returns empty text.
            _filePath = dirInfo.FullName + "\\" + "TradeLogHistory.csv";

            return true;
        }

        /// <summary>
        /// Display the progress of the particular exchange in the trade downloper form
        /// </summary>
        /// <param name="Exchange">exchange</param>
        /// <param name="isExplicitDownload">isExplicitDownload</param>
        private void DownloadReport(string Exchange, bool isExplicitDownload)
        {
            // Builds the report request from the form's filter fields and hands it to the view.
            // Any failure sets IsDownloaded, so the grid shows "No Data Found." instead of
            // "Downloading Data ...".
            try
            {
                FileInfo[] PreviousTradeFile;
                // An explicit download first deletes today's local copy, named TradeLogHistory,
                // then the exchange, then ddMMyyyy, then .csv, such as TradeLogHistoryNSE followed
                // by the date digits. The call from CreateFilterForm passes false and skips this
                // step.
                if (isExplicitDownload)
                {
                    lblPreviousTradesStatus.Visible = true;

                    PreviousTradeFile = dirInfo.GetFiles("TradeLogHistory" + Exchange + DateTime.Today.ToString("ddMMyyyy") + ".csv");

                    if (PreviousTradeFile.Length > 0)
                    {
                        PreviousTradeFile[0].Delete();
                    }
                }


                //Setting the flag to be true
                EltaDorApplication.TradeController._isSingleDownload = true;

                ReportParams nselist = new ReportParams();

                nselist.ReportName = "TradeLogHistory";
                nselist.Exchange = Exchange;
                // Dealers of client type A with an empty client code request all accounts except
                // the pro account. Because _clientCode starts as a single space, this needs an
                // explicitly empty ClientCode.
                if (EltaDorApplication.DealerInfo.ClientType == "A" && _clientCode.Equals(""))
                {
                    _reportDownloadType = ReportDownloadType.AllExcludeProAccount;
                }
                nselist.ReportDownloadType = _reportDownloadType; // Previous_Trade_Filter_Form.Popup
                // An empty client code is sent as a single space, the same placeholder used below
                // for scrip and order number.
                nselist.ClientCode = string.IsNullOrEmpty(_clientCode) ? " " : _clientCode; // Previous_Trade_Filter_Form.Popup
                nselist.Scrip = string.IsNullOrEmpty(_scrip) ? " " : _scrip; // Previous_Trade_Filter_Form.Popup

                // Dates are sent as dd/MM/yyyy; day 7 of month 3 becomes 07/03/ followed by the
                // year. The slashes are literal, so the culture's date separator does not apply.
                nselist.FromDate = string.Format("{0}/{1}/{2}", _fromDate.ToString("dd"), _fromDate.ToString("MM"), _fromDate.Year);
                nselist.ToDate = string.Format("{0}/{1}/{2}", _toDate.ToString("dd"), _toDate.ToString("MM"), _toDate.Year);
                nselist.buysell = buysell;

                if (string.IsNullOrEmpty(_orderNumber))
                {
                    nselist.OrderNumber = " ";
                }
                else
                {
                    nselist.OrderNumber = _orderNumber.ToString();
                }

                //Sending the request
                _previousTradeView.RefreshReport("TradeLogHistory", nselist);
            }
            catch (Exception ex)
            {
                IsDownloaded = true;
                ErrorLogger.HandleError("PreviousTradesForm_DownloadReport", ex, strMessageString + "3");
            }
        }

        /// <summary>
        /// Process the csv file to be displyed in the grid view
        /// </summary>
        /// <param name="FileName">FileName</param>
        private void ProcessPreviousTradeCSV(string FileName)
        {
            // A missing file yields empty text rather than an exception.
            string prevtrade = ParseCSVFile(FileName);
            previousTradeData = new DataTable();
            // Chooses the line separator from the content: any CRLF means Windows line endings;
            // otherwise LF is used.
            if (prevtrade.Contains("\r\n"))
            {
                previousTradeData = EltaDorApplication.ProcessCSVFile.ParseCSVFile(prevtrade, "\r\n", ",", true);
            }
            else
            {
                previousTradeData = EltaDorApplication.ProcessCSVFile.ParseCSVFile(prevtrade, "\n", ",", true);
            }
            // Loads the parsed rows into the grid, then selects row 1, the first data row, because
            // grid row 0 holds the column headers.
            _previousTradeView.AddCompleted(previousTradeData);
            if (grdPreviousTrades.RowCount > 0)
            {
                grdPreviousTrades.SelectRow(1);
            }
            lblPreviousTradesStatus.Hide();

            if (previousTradeData == null)
            {
                _previousTradeView.ClearData();
                lblPreviousTradesStatus.Text = "No Records Found";
            }

            // Recomputes the totals from the new previousTradeData.
            StatusBarDataDisplay();
        }

        /// <summary>
        /// Delegate types used with Control.Invoke to move file processing and font changes onto
        /// the UI thread.
        /// </summary>
        private delegate void processCVS(String fileName);
        private delegate void processFont(String ViewName);

        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-invokes itself through Invoke, so
        /// applyFont always runs on the thread that owns grdPreviousTrades.
        /// </summary>
        private void fontCustomize(String ViewName)
        {
            if (grdPreviousTrades.InvokeRequired)
            {
                processFont method = fontCustomize;
                Invoke(method, new object[] { ViewName });
            }
            else
            {
                applyFont(ViewName);
            }
        }

        /// <summary>
        /// Read the csv file in the specifed file Path
        /// </summary>
        /// <param name="fileName">FileName</param>
        private string ParseCSVFile(string fileName)
        {
            // Reads the whole file into memory as a single string; the caller splits it into
            // lines.
            string completedata = "";
            FileInfo _prevtradefileInfo = new FileInfo(fileName);
            if (_prevtradefileInfo.Exists)
            {
                using (StreamReader streamReader = new StreamReader(fileName))
                {
                    completedata = streamReader.ReadToEnd();
                }
            }
            return completedata;
        }

        #endregion

        #region Save to text file

        //delegate to save online backup file
        private delegate void DelOnlineBackUp(string fileName, VirtualGridDataView _view, DialogResult result, IWin32Window win);

        /// <summary>
        /// Asks for a target file and writes the grid as pipe-separated text. Errors from the
        /// dialog or from the write are logged.
        /// </summary>
        private void SaveToTextFile()
        {
            try
            {
                string selectedPath = ConfigurationService.GetPreviousTrade();
                SaveFileDialog _saveFileDialog = new SaveFileDialog();
                _saveFileDialog.Filter = "Previous Trades(*.txt)|*.txt";

                // Default name: the hour without padding, two-digit minute, two-digit day,
                // abbreviated month name and year, then Prevtrades.txt. At 9:05 the name begins
                // with 905.
                _saveFileDialog.FileName = System.DateTime.Now.ToString("HmmddMMMyyyy") + "Prevtrades.txt";
                _saveFileDialog.InitialDirectory = selectedPath;
                _saveFileDialog.RestoreDirectory = true;

                if (_saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // TextHelperMethod runs on the UI thread, so the file is written before the
                    // dialog is disposed.
                    TextHelperMethod(_saveFileDialog.FileName);
                }
                _saveFileDialog.Dispose();
            }
            catch (Exception ex)
            {
                String _strMessage = ex.Message.ToString();
                ErrorLogger.HandleError("PreviousTradesForm_SaveToTextFile", ex, strMessageString + "4");
            }
        }

        /// <summary>
        /// Prefix for log locations; each catch appends its own number to it.
        /// </summary>
        String strMessageString = "Forms.View.PreviousTradesForm.";
        /// <summary>
        /// Shared buffer for TextHelperMethod. It is emptied at the end of each export so that runs
        /// do not accumulate.
        /// </summary>
        StringBuilder dataText = new StringBuilder();

        /// <summary>
        /// Writes the grid data to the given file as pipe separated text
        /// </summary>
        /// <param name="fileName"></param>
        private void TextHelperMethod(string fileName)
        {
            // get grid data
            string[][] totalData = _previousTradeView.GetData();

            if (totalData != null && totalData.Length > 0)
            {
                // Index 0 of GetData is skipped, so the data rows run from 1 to Length - 1; a
                // result of length 4 writes 3 rows.
                int rows = totalData.Length - 1;
                int cols = _previousTradeView.SelectedColumns.Count;
                for (int Colheaders = 0; Colheaders < cols; Colheaders++)
                {
                    // Header cells carry each column's DisplayText. The Remove below drops the
                    // trailing pipe from the header line only, so data lines still end with a
                    // pipe.
                    dataText.AppendFormat("{0}|", ((ColumnDefinition)_previousTradeView.SelectedColumns[Colheaders]).DisplayText);
                }
                dataText.Remove(dataText.Length - 1, 1);

                dataText.Append("\r\n");
                // get data for rows
                for (int Increment = 1; Increment <= rows; Increment++)
                {
                    // Get the values from each amount index
                    for (int Column_Increment = 0; Column_Increment < cols; Column_Increment++)
                    {
                        dataText.AppendFormat("{0}|", totalData[Increment][Column_Increment]);
                    }
                    dataText.Append("\r\n");
                }
            }
            //Saving the Opened file as .txt file 
            if (fileName != "")
            {
                // Writes even when no data was built, which leaves an empty file; an existing file
                // is overwritten.
                using (StreamWriter _objSw = new StreamWriter(fileName))
                {
                    _objSw.Write(dataText);
                }
            }
            // Empties the shared buffer for the next export.
            dataText.Remove(0, dataText.Length);
        }

        #endregion

        /// <summary>
        /// Marks the download as finished before reading, so an empty file shows "No Data Found.".
        /// Processing updates controls, so a call from off the UI thread is marshalled through
        /// Invoke.
        /// </summary>
        public void RefreshForm()
        {
            IsDownloaded = true;
            if (InvokeRequired)
            {
                processCVS method = ProcessPreviousTradeCSV;
                Invoke(method, new object[] { _filePath });
            }
            else
            {
                ProcessPreviousTradeCSV(_filePath);
            }
        }

        /// <summary>
        /// Explicit IWin32Window implementation that returns the form's own window handle, so the
        /// form can be passed wherever an owner window is expected.
        /// </summary>
        IntPtr IWin32Window.Handle
        {
            get
            {
                return Handle;
            }
        }
        #endregion
    }
}
