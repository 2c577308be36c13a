/*
 * Shows a read-only list of ticks or filtered quotes in a virtual grid, driven by a
 * VirtualGridDataView that InitializeView builds over the designer's grid and context menu. When
 * the form is opened normally, the Shown handler asks first for a portfolio and then for a filter
 * condition. OpenConditionDialog sets the filter and display expressions, and setFormText turns
 * them into the caption. Clicks on the view's menu lead to clearing the grid, choosing a condition
 * or exporting to a pipe-separated text file. Workspace save and load carry colours, fonts, layout
 * and the scrip list between sessions. On close, the user is offered an export if the row count
 * has moved away from the stored baseline.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using EltaDor.CustomControls;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// window for tick watch/ filter watch
    /// </summary>
    public partial class TickWatchForm : BaseForm, ICustomize, IPrintable, IWorkspace
    {
        #region Variables
        /// <summary>
        /// The single data view behind the grid, created in InitializeView during construction;
        /// every handler and interface method reads it.
        /// </summary>
        private VirtualGridDataView _tickWatchView;
        /// <summary>
        /// Copied from preferences before InitializeView runs, because InitializeView passes it to
        /// the view's ShowGrid.
        /// </summary>
        private bool _showGrid;
        /// <summary>
        /// Set only by LoadWorkspaceDetails, before it calls Show, so that the Shown handler skips
        /// the portfolio and condition dialogs.
        /// </summary>
        private bool _isLoadingFromWorkspace;
        /// <summary>
        /// Baseline row count for the save prompt on close. It is taken after the portfolio dialog
        /// or restored from a workspace.
        /// </summary>
        private int _rowcount;
        /// <summary>
        /// An empty value makes OpenConditionDialog skip ApplyFilter and leaves the portfolio out
        /// of the caption.
        /// </summary>
        private string _portFolioName = string.Empty;
        /// <summary>
        /// Built by joining the pieces of the condition dialog's KeyValue. It is rebuilt only when
        /// that value contains a '|'.
        /// </summary>
        private string _filterExpression = string.Empty;
        /// <summary>
        /// Readable form of the chosen condition, shown in the caption between braces and saved
        /// with the workspace.
        /// </summary>
        private string _displayExpression = string.Empty;
        /// <summary>
        /// Prefix for error-log message keys; each handler appends its own digit.
        /// </summary>
        private string strMessageString = "Forms.Forms.Market.TickWatchForm.";
        /// <summary>
        /// Ends up as either "Filter Watch" or "Tick Watch" once InitializeView has run, and it
        /// picks the caption base in setFormText.
        /// </summary>
        private string _viewName = "";

        #endregion Variables
        #region Properity
        /// <summary>
        /// Return view instance
        /// </summary>
        public VirtualGridDataView ViewInstance
        {
            get { return this._tickWatchView; }
        }
        /// <summary>
        /// Return RowCount
        /// </summary>
        public int RowCount
        {
            // Reads and writes the same baseline that the close handler compares against, so
            // setting it changes whether closing prompts for a save.
            get { return _rowcount; }
            set { _rowcount = value; }
        }
        /// <summary>
        /// Return Portfolio name
        /// </summary>
        public string PortFolioName
        {
            // Shares its backing field with _portFolioName, so setFormText's assignment also
            // changes whether OpenConditionDialog applies the filter.
            get { return _portFolioName; }
            set { _portFolioName = value; }
        }

        #endregion Properity

        /// <summary>
        /// _viewName stays empty here, so InitializeView turns this into a plain Tick Watch.
        /// </summary>
        public TickWatchForm()
        {
           
            // Must run first, because InitializeView needs the grid and the context menu it
            // creates.
            InitializeComponent();
            this._showGrid = PreferencesController.ShowGrid;
            InitializeView();
        }
        /// <summary>
        /// A viewName of "Filter Watch" gives the filtered view; any other value, including
        /// null-free text such as "abc", becomes "Tick Watch".
        /// </summary>
        public TickWatchForm(string viewName)
        {
            // Must be stored before InitializeView, which reads it to pick the view name and the
            // caption.
            _viewName = viewName;
            InitializeComponent();
            this._showGrid = PreferencesController.ShowGrid;
            InitializeView();
        }
        #region Event Handler

        /// <summary>
        /// Occurs before the form is displayed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TickWatchForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Applies the stored customisation under the view's name. LoadWorkspaceDetails
                // renames the view before calling Show for this reason, so restored windows use
                // their own settings.
                this.formCustomize(_tickWatchView.Name, false);
                ((ToolStripMenuItem)CMenuTickWatch.Items["mnuTitleBar"]).Checked = this.TitleBar;
                // Hooked here so the item states are recomputed each time the menu opens, not only
                // once.
                this.CMenuTickWatch.Opening += new System.ComponentModel.CancelEventHandler(CMenuTickWatch_Opening);
                this.ApplyTheam(this.Name, Application.OpenForms);
            }
            catch (Exception ex)
            {
                // Errors are logged and the form stays open even if the menu or theme setup failed
                // partway.
                ErrorLogger.HandleError("TickWatchForm_Load", ex, strMessageString + "1");
            }
        }
        /// <summary>
        /// Occurs when form is first displayed. 
        /// </summary>
        void TickWatchForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // A form restored from a workspace already has its portfolio, condition and rows,
                // so neither dialog is shown.
                if (!this._isLoadingFromWorkspace)
                { 
                    CommonServiceUtility.OpenSelectPortfolioDialog(true, _tickWatchView, this);
                    // The baseline is taken right after the portfolio is chosen. Ticks that arrive
                    // later raise RowCount above it, and that is what makes closing prompt for a
                    // save.
                    _rowcount = _tickWatchView.RowCount;
                    OpenConditionDialog();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("TickWatchForm_Shown", ex, strMessageString + "2");
            }
        }
        /// <summary>
        /// Occurs before the form is closed
        /// </summary>
        private void TickWatchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                //Store the size and location of the window when the user closes it
                CustomizeUserInterface.WriteLayoutXMLAfterClose(this._tickWatchView.Name, this.Size, this.Top, this.Left);
                // The prompt appears only when rows exist and the count differs from the baseline:
                // with a baseline of 10, closing at 25 prompts, while closing at 10 or at 0 does
                // not.
                if (_tickWatchView.RowCount > 0 && _tickWatchView.RowCount != _rowcount)//tickWatch Row count 
                {
                    DialogResult result = CommonUtility.ShowMessage("Do you want to store the data", "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.Yes)
                    {
                        // The save result is ignored here; the view is closed whether the export
                        // succeeded, was cancelled or failed.
                        this.SaveToTextFile();
                    }
                }
                // Comes after the optional export because SaveToTextFile reads its data from this
                // view.
                _tickWatchView.CloseView();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("TickWatchForm_FormClosed", ex, strMessageString + "3");
            }
        }
        /// <summary>
        /// Occurs before the context menu is displayed
        /// </summary>
        private void CMenuTickWatch_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Save-portfolio is always off and Cut is always on in this window, whatever the
                // state of the view.
                this.CMenuTickWatch.Items["mnuSavePortFolio"].Enabled = false;
                this.CMenuTickWatch.Items["Cut"].Enabled = true;
                // Export and Clear need at least one row, since both act on the grid's contents.
                if (_tickWatchView.RowCount > 0)
                {
                    this.CMenuTickWatch.Items["mnuSaveToText"].Enabled = true;
                    this.CMenuTickWatch.Items["mnuClear"].Enabled = true;
                }
                else
                {
                    this.CMenuTickWatch.Items["mnuSaveToText"].Enabled = false;
                    this.CMenuTickWatch.Items["mnuClear"].Enabled = false;
                }
                // Keeps the Grid check mark in step with the view's current border setting, which
                // the user or a workspace may have changed.
                if (_tickWatchView.ShowGrid) // It is used to show the horizontal and vertical cell borders. 
                    ((ToolStripMenuItem)CMenuTickWatch.Items["mnuGrid"]).Checked = true;
                else
                    ((ToolStripMenuItem)CMenuTickWatch.Items["mnuGrid"]).Checked = false;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("CMenuTickWatch_Opening", ex, strMessageString + "5");
            }
        }
        /// <summary>
        /// User Event
        /// </summary>
        private void _tickWatchView_UserMenuClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The sender is cast to EltaDorMenuItem, so any other item type throws and is
                // logged by the catch below.
                if (((EltaDorMenuItem)sender).Name != null)
                {
                    // Only these three item names are acted on here; any other name falls through
                    // with no action in this form.
                    switch (((EltaDorMenuItem)sender).Name)
                    {
                        case "mnuClear":
                            ClearGrid();
                            break;
                        case "mnuCondition":
                            this.OpenConditionDialog();
                            break;
                        case "mnuSaveToText":
                            SaveToTextFile();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("_tickWatchView_UserMenuClicked", ex, strMessageString + "6");
            }
        }
        #endregion Event Handler
        #region Public Methods
        /// <summary>
        /// This Function Supports Dynamic Setting of Form Text depending 
        /// on the Name of Porfolio Selected by the User
        /// </summary>
        /// <param name="portFolioName">Porfolio Name</param>
        public void setFormText(string portFolioName)
        {
            // Pause is turned on and Continue off only when both the filter and the portfolio are
            // non-blank; otherwise both items keep their current state.
            if ((_filterExpression != null) && portFolioName != null
                && (!_filterExpression.Trim().Equals(string.Empty)))
            {
                if (!portFolioName.Trim().Equals(string.Empty))
                {
                    CMenuTickWatch.Items["mnuPause"].Enabled = true;
                    CMenuTickWatch.Items["mnuContinue"].Enabled = false;
                }
            }
            string strFormText = string.Empty;
            // The name is trimmed and compared exactly, so "Filter Watch" or any other value gives
            // "Filtered Market Watch".
            if (_viewName.Trim().Equals("Tick Watch"))
                strFormText = "Tick Watch"; 
            else 
               strFormText = "Filtered Market Watch";
            // Stored even when null or empty, which then keeps OpenConditionDialog from applying a
            // filter.
            this.PortFolioName=portFolioName;
            // For example, with portfolio "P1" on a Tick Watch, the caption is "Tick Watch - P1 -
            // { LTP > 100 }", or "Tick Watch - P1 - {No Condition}" when the expression is blank.
            // A null expression leaves just "Tick Watch".
            if (portFolioName != null && !portFolioName.Equals(string.Empty))
            {
                if (this._displayExpression != null)
                {
                    if (this._displayExpression.Trim().Equals(string.Empty))
                    {
                        strFormText = strFormText + " - " + this.PortFolioName + " - {No Condition}";
                    }
                    else
                        strFormText = strFormText + " - " + this.PortFolioName + " - { " + this._displayExpression.Trim() + " }";
                }
            }
            else
                if (this._displayExpression != null)
                {
                    if (this._displayExpression.Trim().Equals(String.Empty))
                    {
                        // With no portfolio the caption shows only the condition, such as
                        // "Filtered Market Watch - {No Condition}".
                        strFormText += " - {No Condition}";
                    }
                    else
                        strFormText += " - { " + this._displayExpression.Trim() + " }";
                }
            this.Text = strFormText;
        }

        #endregion Public Methods
        #region ICustomize Interface

        /// <summary>
        /// Need to implement for the interface
        /// </summary>
        /// <param name="customizeDO"></param>
        public void Customize(CustomizeDO customizeDO)
        {
            // Re-reads the customisation for this view's name and then redraws the grid, so
            // changed settings show at once.
            this.formCustomize(this._tickWatchView.Name, false);
            _tickWatchView.RefreshGrid();
        }

        /// <summary>
        /// Need to implement for the interface
        /// </summary>
        public void GetColors()
        {

        }
        /// <summary>
        /// Need to implement for the interface
        /// </summary>
        public void GetFonts()
        {

        }

        #endregion ICustomize Interface

        #region IWorkspace Members
        /// <summary>
        /// Create Hashtable and returns the values in the hash table
        /// </summary>
        /// <returns></returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // Every key written here is read back in LoadWorkspaceDetails. "Size" holds the
            // Standard style's font size, while "CurrentSize" holds the window size. "TitleBar"
            // stores the border style, and "Data" may be null when the view has no quote data.
            Hashtable table = new Hashtable() { 
            {"CurrentLocation",this.Location}, 
            {"CurrentSize",this.Size}, 
            {"TrendDownBack",this._tickWatchView.TrendDownBackColor}, 
            {"GridBackColor",this._tickWatchView.BackGroundColor}, 
            {"GridForeColor",this._tickWatchView.ForeGroundColor}, 
            {"TrendUPBack",this._tickWatchView.TrendUpBackColor}, 
            {"TrendUPFore",this._tickWatchView.TrendUpForeColor}, 
            {"TrendDownFore",this._tickWatchView.TrendDownForeColor},
            {"Data",
            this.GetViewPortFolio()}, 
            {"SelectedColumns",this._tickWatchView.SelectedColumns},
            {"DisplayExpression",_displayExpression},
            {"Portfolio",_portFolioName}, 
            {"TitleBar",this.FormBorderStyle},
            {"Grid",this._tickWatchView.ShowGrid},
            {"Text",this.Text},
            {"ViewName", this._tickWatchView.Name},
            {"RowCount", this._tickWatchView.RowCount},
            {"Facename", this._grdTickWatch.BaseStylesMap["Standard"].StyleInfo.Font.Facename},
            {"FontStyle", _grdTickWatch.BaseStylesMap["Standard"].StyleInfo.Font.FontStyle},
            {"Size", this._grdTickWatch.BaseStylesMap["Standard"].StyleInfo.Font.Size}
            };
            return table;
        }
        /// <summary>
        /// Loads the saves the workspace details
        /// </summary>
        /// <param name="wspTable"></param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            this.MdiParent = mainFormInstance;
            // Must be set before Show below, because Show raises the Shown handler, which tests
            // this flag.
            this._isLoadingFromWorkspace = true;//set to true since the form is loaded from the workspace
            this.MdiParent = mainFormInstance;
            if (wspTable.ContainsKey("ViewName"))
            {
                // Renamed before Show so that the Load handler customises the form under the
                // restored view's name.
                _tickWatchView.Name = (string)wspTable["ViewName"];
                _viewName = (string)wspTable["ViewName"];
            }
            // Show runs the Load and Shown handlers first, and the restored values below are
            // assigned after them. A missing key leaves the current value, and a value of another
            // type makes its cast throw, since this method has no catch.
            this.Show();// First display the form then assign the valu
            if (wspTable.ContainsKey("CurrentSize"))
            {
                this.Size = (Size)wspTable["CurrentSize"];
            }
            if (wspTable.ContainsKey("CurrentLocation"))
            {
                this.Location = (Point)wspTable["CurrentLocation"];
            }
            if (wspTable.ContainsKey("RowCount"))
            {
                // The restored count becomes the new baseline, so closing prompts only if the
                // count later moves away from it.
                _rowcount = (int)wspTable["RowCount"];
            }
            if (wspTable.ContainsKey("TrendDownBack"))
            {
                _tickWatchView.TrendDownBackColor = (Color)wspTable["TrendDownBack"];
            }
            if (wspTable.ContainsKey("TrendDownFore"))
            {
                _tickWatchView.TrendDownForeColor = (Color)wspTable["TrendDownFore"];
            }
            if (wspTable.ContainsKey("TrendUPBack"))
            {
                _tickWatchView.TrendUpBackColor = (Color)wspTable["TrendUPBack"];
            }
            if (wspTable.ContainsKey("TrendUPFore"))
            {
                _tickWatchView.TrendUpForeColor = (Color)wspTable["TrendUPFore"];
            }
            if (wspTable.ContainsKey("GridBackColor"))
            {
                _tickWatchView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }
            if (wspTable.ContainsKey("GridForeColor"))
            {
                _tickWatchView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            }
            if (wspTable.ContainsKey("SelectedColumns"))
            {
                // Restores the column set that SaveToTextFile later uses for the export header and
                // column count.
                _tickWatchView.SelectedColumns = (System.Collections.ArrayList)wspTable["SelectedColumns"];
            }
            if (wspTable.ContainsKey("DisplayExpression"))
            {
                _displayExpression = (string)wspTable["DisplayExpression"];
            }
            
            if (wspTable.ContainsKey("Facename"))
            {
                this._grdTickWatch.BaseStylesMap["Standard"].StyleInfo.Font.Facename = (string)wspTable["Facename"];
            }
            if (wspTable.ContainsKey("FontStyle"))
            {
                this._grdTickWatch.BaseStylesMap["Standard"].StyleInfo.Font.FontStyle = (FontStyle)wspTable["FontStyle"];
            }
            if (wspTable.ContainsKey("Size"))
            {
                // The value is cast straight to float, matching the font size that
                // SaveWorkspaceDetails stores.
                this._grdTickWatch.BaseStylesMap["Standard"].StyleInfo.Font.Size = (float)wspTable["Size"];
            }          
            if (wspTable.ContainsKey("Text"))
            {
                // The caption is restored as saved rather than rebuilt with setFormText from the
                // portfolio and expression.
                this.Text = (string)wspTable["Text"];
            }
            if (wspTable.ContainsKey("Portfolio"))
            {
                // Restoring the name lets a later condition choice apply its filter without asking
                // for a portfolio again.
                _portFolioName = (string)wspTable["Portfolio"];
            }
            if (wspTable.ContainsKey("TitleBar"))
            {
                // The check mark is set through the item at index 14, which is taken here to be
                // the title-bar toggle that other methods look up by the name "mnuTitleBar".
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
                if (this.FormBorderStyle == FormBorderStyle.None)
                    ((ToolStripMenuItem)CMenuTickWatch.Items[14]).Checked = false;
                else
                    ((ToolStripMenuItem)CMenuTickWatch.Items[14]).Checked = true;
            }
            if (wspTable.ContainsKey("Grid"))
            {
                _tickWatchView.ShowGrid = (bool)wspTable["Grid"];
            }
            // Existing rows are cleared first, then the five-field scrip rows built by
            // GetViewPortFolio are added back. A null entry leaves the grid as it is.
            if (wspTable.ContainsKey("Data") && (wspTable["Data"] != null))
            {
                _tickWatchView.ClearData();
                _tickWatchView.AddScrips((string[][])wspTable["Data"]);
            }
        }

        #endregion IWorkspace Members

        #region IPrintable Members

        /// <summary>
        /// Prints the tick watch data
        /// </summary>
        public void Print()
        {
            // Sends all of the view's data, with its own column and row counts and names, to the
            // print helper.
            PrintReport.Print(this._tickWatchView.GetData(), this._tickWatchView.ColumnHeadings,
                this._tickWatchView.ColCount, this._tickWatchView.RowCount, this._tickWatchView.FormName,
                this._tickWatchView.ProfileName, this._tickWatchView.PortFolioName);
        }
        /// <summary>
        /// Shows the print preview of the tick watch data
        /// </summary>
        public void PrintPreview()
        {
            // Takes the same inputs as Print, but opens a preview instead of printing.
            PrintReport.PrintPreview(this._tickWatchView.GetData(), this._tickWatchView.ColumnHeadings,
                this._tickWatchView.ColCount, this._tickWatchView.RowCount, this._tickWatchView.FormName,
                this._tickWatchView.ProfileName, this._tickWatchView.PortFolioName);
        }
        #endregion IPrintable Members
        #region private methods
        /// <summary>
        /// view initialization
        /// </summary>
        private void InitializeView()
        {
            // The comparison is exact and untrimmed; every other value, empty included, is changed
            // to "Tick Watch", and the designer's caption is kept.
            if (_viewName == "Filter Watch")
            {
                this.Text = "Filtered Market Watch";
            }
            else
                _viewName = "Tick Watch";  
            // The view's Name, taken from _viewName, is used later as the key for customisation,
            // layout and the saved-on-close window size.
            _tickWatchView = new VirtualGridDataView(this._grdTickWatch, this.CMenuTickWatch, "TW", _viewName);
            this._tickWatchView.CanShowRowHeader = false;
            // Menu clicks reach _tickWatchView_UserMenuClicked through this event rather than
            // straight from the menu.
            this._tickWatchView.UserMenuClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._tickWatchView_UserMenuClicked);
            // Deleting, sorting and selecting the last row are all turned off, so ticks keep their
            // arrival order and cannot be removed one by one.
            this._tickWatchView.DeleteKeyEnabled = false;
            this._tickWatchView.CanSort = false;
            this._tickWatchView.ShowGrid = this._showGrid;
            this._tickWatchView.IsSelectLastRow = false;
            this._tickWatchView.DefaultGridBorderStyle = GridBorderStyle.DashDot;
            // The grid is bound only after the view is fully set up, so its first draw already
            // uses these settings.
            this._grdTickWatch.DataSource = _tickWatchView;
            // Pause and Continue both start disabled; they are enabled only once a filter and a
            // portfolio are both in place.
            CMenuTickWatch.Items["mnuContinue"].Enabled = false;
            CMenuTickWatch.Items["mnuPause"].Enabled = false;
            // Applies the saved layout for this view's name at the end of construction.
            this.applyLayout(_tickWatchView.Name);
        }
        /// <summary>
        /// This method Returns the  Scrip Code, Exchange, TradingSymbol,
        /// LargestTradeableUnit, TradingSymbolName;
        /// </summary>
        /// <returns></returns>
        private string[][] GetViewPortFolio()
        {
            // A null list makes the method return null, which SaveWorkspaceDetails stores under
            // "Data"; otherwise there is one array per packet.
            System.Collections.ArrayList tickWatchData = _tickWatchView.GetQuotePacketData();
            string[][] tickWatchView = null;
            if (tickWatchData != null)
            {
                string[] tickWatchPacketData;
                tickWatchView = new string[tickWatchData.Count][];
                int count = 0;
                // Each element is cast to IPacket, so any other element type throws.
                foreach (EltaDor.DataFeed.IPacket quoteobj in tickWatchData)
                {
                    // LoadWorkspaceDetails passes these rows back to AddScrips, so this field
                    // order (source, scrip code, Umc, short name, long name) is what a restored
                    // workspace supplies.
                    tickWatchPacketData = new string[5];
                    tickWatchPacketData[0] = quoteobj.SourceName;
                    tickWatchPacketData[1] = quoteobj.ScripCode;
                    tickWatchPacketData[2] = quoteobj.Umc;
                    tickWatchPacketData[3] = quoteobj.ShortName;
                    tickWatchPacketData[4] = quoteobj.LongName;
                    tickWatchView[count] = tickWatchPacketData;
                    count++;
                }
            }
            return tickWatchView;
        }
        /// <summary>
        /// Saving the tickWatch data to text file
        /// </summary>
        private bool SaveToTextFile()
        {
            try
            {
                // Row 0 of the returned array describes columns, so only rows 1 and up are written
                // as data.
                string[][] tickWatchData = _tickWatchView.GetData(); ;
                StringBuilder textContent = new StringBuilder();
                if (tickWatchData != null && tickWatchData.Length > 0)
                {
                    int count = tickWatchData.Length - 1;//Since first position is used to store selected columns (Hiddern columns)
                    // Column order and count come from SelectedColumns, and each data row is read
                    // only up to that count. A row shorter than the selected column count throws,
                    // and the catch below then reports the error instead of exporting.
                    for (int columnCount = 0; columnCount < _tickWatchView.SelectedColumns.Count; columnCount++)
                    {
                        // Writes the header from each selected column's DisplayText; the trailing
                        // '|' is then removed.
                        textContent.AppendFormat("{0}|",
                            ((ColumnDefinition)_tickWatchView.SelectedColumns[columnCount]).DisplayText);
                    }
                    textContent.Remove(textContent.Length - 1, 1);
                    textContent.Append("\r\n");
                    // With 2 selected columns and a data array of length 3, this writes "A|B" and
                    // then two rows such as "x|y|", each keeping its trailing '|'.
                    for (int rowCount = 1; rowCount <= count; rowCount++)
                    {
                        for (int columnCount = 0; columnCount < _tickWatchView.SelectedColumns.Count; columnCount++)
                        {
                            textContent.AppendFormat("{0}|",
                                tickWatchData[rowCount][columnCount]);
                        }
                        textContent.Append("\r\n");
                    }
                }
                // An empty builder means there was no data, so no dialog is shown and the method
                // returns true.
                if (textContent.Length > 0)
                {
                    string path = ConfigurationService.WorkSpacePath;
                    SaveFileDialog saveFile = new SaveFileDialog();
                    saveFile.Filter = "Ticks Store File(*.txt)|*.txt";
                    // The default name is built from the current hour, minutes, day, short month
                    // name and year, followed by "TkStr.txt".
                    saveFile.FileName = DateTime.Now.ToString("HmmddMMMyyyy") + "TkStr.txt";
                    saveFile.InitialDirectory = path;
                    saveFile.RestoreDirectory = true;
                    // Cancelling writes nothing but still returns true, so ClearGrid goes on to
                    // clear the rows.
                    if (saveFile.ShowDialog() == DialogResult.OK)
                    {
                        string fileName = saveFile.FileName;
                        if (fileName != "")
                        {
                            // This StreamWriter overload replaces any existing file with the same
                            // name.
                            StreamWriter mySW = new StreamWriter(fileName);
                            mySW.Write(textContent);
                            mySW.Close();
                        }
                    }
                    saveFile.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and reported as false, which stops ClearGrid
                // from clearing.
                CommonUtility.ShowMessage("The data could not be stored: " + ex.Message, "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Clears the message in the grid
        /// </summary>
        private void ClearGrid()
        {
            // The user is offered a save before clearing, and the rows are cleared unless the
            // save failed.
            DialogResult result = CommonUtility.ShowMessage("Do you want to store the data", "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            // Answering No clears without saving. Answering Yes clears after a successful or
            // cancelled save, and keeps the rows only when the export throws.
            if (result == DialogResult.Yes && !this.SaveToTextFile())
            {
                return;
            }
            _tickWatchView.ClearData();
        }
        /// <summary>
        /// Dispalys the Apply conditions form
        /// </summary>
        private void OpenConditionDialog()
        {
            // Shown as a modal dialog owned by this form, so the form waits for the user's choice.
            SelectConditionForm _selectDialog = new SelectConditionForm();
            _selectDialog.ShowInTaskbar = false;

            DialogResult result = _selectDialog.ShowDialog(this);
            // Cancelling, or confirming with a null expression, keeps the previous filter and
            // display expressions.
            if (result == DialogResult.OK && _selectDialog.SelectedExpression != null)
            {
                _displayExpression = _selectDialog.SelectedExpression;
                string strkeyValue = _selectDialog.KeyValue;
                // The pieces are joined with no separator, so "a|b|c" becomes "abc". A KeyValue
                // without any '|' leaves the previous _filterExpression in place.
                if (strkeyValue.IndexOf('|') != -1)
                {
                    _filterExpression = string.Empty;
                    string[] splitValues = strkeyValue.Split('|');
                    for (int count = 0; count < splitValues.Length; count++)
                    {
                        _filterExpression += splitValues[count];
                    }
                }
                // Without a portfolio the condition is only remembered and shown in the caption,
                // not applied to the view.
                if (_portFolioName != string.Empty)
                {
                    _tickWatchView.ApplyFilter(_filterExpression, _displayExpression, _tickWatchView.Name);
                }
            }
            // Follows the same rule as setFormText: both values must be non-blank before Pause is
            // enabled.
            if ((_filterExpression != null) && _portFolioName != null
                && (!_filterExpression.Trim().Equals(string.Empty)) && (!_portFolioName.Trim().Equals(string.Empty)))
            {
                CMenuTickWatch.Items["mnuPause"].Enabled = true;
                CMenuTickWatch.Items["mnuContinue"].Enabled = false;
            }
            // The caption is rebuilt even after a cancelled dialog, so it always reflects the
            // current portfolio and expression.
            this.setFormText(this.PortFolioName);
        }
        /// <summary>
        /// This Method is to restore the form size , the location , it brings back the
        /// TitleBar related menu when the form is reopened       
        /// </summary>
        private void SetLayout()
        {
            // Nothing is changed unless a stored layout exists; otherwise size, position and
            // border are left as they are.
            if (!string.IsNullOrEmpty(CustomizeUserInterface.LayoutDefaultValue))
            {                
                this.Size = CustomizeUserInterface.SizeValue;
                this.Top = CustomizeUserInterface.TopValue;
                this.Left = CustomizeUserInterface.LeftValue;
                
                // Only the exact string "True" keeps the sizable title bar; any other value
                // removes the border and clears the menu check.
                if (CustomizeUserInterface.TitleBarChecked.Equals("True"))
                {
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                    ((ToolStripMenuItem)CMenuTickWatch.Items["mnuTitleBar"]).Checked = true;
                }
                else
                {
                    this.FormBorderStyle = FormBorderStyle.None;
                    ((ToolStripMenuItem)CMenuTickWatch.Items["mnuTitleBar"]).Checked = false;
                }
            }
        }

        #endregion private methods
    }
}
