/*
 * Shows a small grid of market indices through a VirtualGridDataView that wraps the designer's
 * grid and context menu. The constructor builds that view and fills it from the saved index
 * portfolio, or from the default indices when nothing is saved. On load, the form is placed, sized
 * and themed. Menu commands add, inspect and delete rows, and toggle an always-on-top mode.
 * _tblIndexes is a table copy of the listed indices: InsertScrip adds rows to it,
 * DeleteSelectedRow removes them, and FormClosed writes it back through PortfolioDAL, so only
 * changes recorded in that table survive a restart.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using EltaDor.CustomControls;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;

using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

using EltaDor.Utility;
using EltaDor.Utility.Logging;

using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.View
{
    public partial class IndexViewForm : EltaDor.UI.Forms.Base.BaseForm , EltaDor.Framework.Interfaces.ICustomize
    {
        #region Constructor & Events

        /// <summary>
        /// Created in the designer's InitializeComponent, so it stays null until that has run.
        /// </summary>
        private VirtualGrid _gridIndex;
        /// <summary>
        /// Holds the listed indices with Exchange, TradingIndex, Token and DisplayIndex columns.
        /// AddToTheView replaces this instance with the table the DAL returns.
        /// </summary>
        private System.Data.DataTable  _tblIndexes = new System.Data.DataTable ();
        public VirtualGridDataView _indexView;
        private System.Data.DataSet _dsIndex;
        /// <summary>
        /// Single SetIndexForm that AddIndex reuses while it is still open.
        /// </summary>
        private SetIndexForm setIndexes;
        /// <summary>
        /// Prefix for error codes. Each handler appends its own digit, so code "…IndexViewForm.1"
        /// points to the Load handler.
        /// </summary>
        string strMessageString = "Forms.View.IndexViewForm.";
        /// <summary>
        /// Tells SetHeight which sizing rule to use: "Load" for the first layout, "Insert" after a
        /// row is added.
        /// </summary>
        String setParam = "";

        public IndexViewForm()
        {
            // Must come first, because InitializeView uses _gridIndex and CMenuIndexView, which
            // the designer code creates.
            InitializeComponent();            
            InitializeView();

        }

        private void IndexViewForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The icon is looked for two folders above the executing assembly, in Images. If
                // the file is missing, the default icon is kept.
                string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
                FileInfo objFileInfo = new FileInfo(path);
                String directory = objFileInfo.DirectoryName + System.IO.Path.DirectorySeparatorChar;

                String iconPath = directory + "\\..\\..\\Images\\IconIndex.ico";
                if (System.IO.File.Exists(iconPath))
                {
                    this.Icon = new System.Drawing.Icon(iconPath);
                }
                 
                // Puts the form 250 px left of the primary screen's working-area right edge and 19
                // px down. StartPosition is Manual in the designer, so this location is used as
                // set.
                System.Drawing.Point location = new System.Drawing.Point((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right - 250), 19);
                this.Location = location;

                // Order matters here: customization first, then height (from the row count), then
                // width (from the column definitions), then the saved layout and the theme.
                formCustomize(_indexView.Name, true);

                setParam = "Load";
                SetHeight(setParam);
                SetWidth();
              
                applyLayout(_indexView.Name);

                ApplyTheam(this.Name, Application.OpenForms);


            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed step leaves the form open with
                // whatever was set before it.
                ErrorLogger.HandleError("IndexViewForm_Load", ex, strMessageString + "1");
            }
        }

        public int LeftVal
        {
            get { return this.Left; }
        }

        /// <summary>
        /// Adds the index to the view, then records it in _tblIndexes unless a row with the same
        /// Token text exists. The int token is what gets stored. Only Token, Exchange and
        /// DisplayIndex are filled.
        /// </summary>
        public void InsertScrip(int token, string exchangeName, string scripCode, string Token, string shortName, string longName)
        {
            _indexView.AddScrip(exchangeName, scripCode, Token, shortName, longName);
            _indexView.RefreshGrid();
            // The single quote is doubled for the filter syntax: Token "12'3" becomes Token
            // ='12''3'.
            System.Data.DataRow[] dr = _tblIndexes.Select("Token ='" + Token.Trim().Replace("'", "''") + "'");

            if (dr.Length == 0)
            {
                System.Data.DataRow indexRow = _tblIndexes.NewRow();
                indexRow["Token"] = token;
                indexRow["Exchange"] = exchangeName;
                indexRow["DisplayIndex"] = shortName;
                _tblIndexes.Rows.Add(indexRow);                
            }

            // Grows the form only while the list is short; see the "Insert" branch of SetHeight.
            setParam = "Insert";
            SetHeight(setParam);

        }

        /// <summary>
        /// Runs each time the menu opens. It first closes any open IndexDetailsForm, so a details
        /// window opened earlier does not stay behind. Items are looked up by key; a missing key
        /// yields null and the resulting exception is logged.
        /// </summary>
        private void CMenuIndexView_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                //Close window IndexDetailsForm if it is open
                CloseWindow("IndexDetailsForm");

                // Details, delete and graph need a row to act on, so they are enabled only when
                // the view has rows.
                if (_indexView.RowCount > 0)
                {
                    CMenuIndexView.Items["mnuIndexDetails"].Enabled = true;
                    CMenuIndexView.Items["mnuDelete"].Enabled = true;
                    CMenuIndexView.Items["mnuGraph"].Enabled = true;
                }
                else
                {
                    CMenuIndexView.Items["mnuIndexDetails"].Enabled = false;
                    CMenuIndexView.Items["mnuDelete"].Enabled = false;
                    CMenuIndexView.Items["mnuGraph"].Enabled = false;
                }
                // The check mark is re-read from the preference on every opening, not kept on the
                // item itself.
                var mItem=(System.Windows.Forms.ToolStripMenuItem)CMenuIndexView.Items["mnuIndexAboveAll"];
              
                if (PreferencesController.IsIndexViewAboveAll)
                {                
                      mItem.Checked = true;
                }
                else
                {                   
                     mItem.Checked = false;
                }              
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("CMenuIndexView_Opening", ex, strMessageString + "2");
            }
        }

        /// <summary>
        /// Dispatches on the menu item ID. IDs not listed here are ignored.
        /// </summary>
        private void indexView_OnUserMenuItemClicked(object sender, EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                PreferencesDAL portfDAL;
               
                switch (e.MnuDesc.ID)
                {
                    case "mnuAddIndex":
                        AddIndex();
                        break;
                    case "mnuIndexDetails":
                        IndexDetails();
                        break;
                    case "mnuDelete":
                        DeleteSelectedRow();
                        break;
                    // Toggles always-on-top mode and saves the new value through PreferencesDAL,
                    // so a new instance starts in the same mode.
                    case "mnuIndexAboveAll":                       
                        if (PreferencesController.IsIndexViewAboveAll)
                        {
                            PreferencesController.IsIndexViewAboveAll = false;
                            var mItem = (System.Windows.Forms.ToolStripMenuItem)CMenuIndexView.Items["mnuIndexAboveAll"];
                            mItem.Checked = false;
                            // When turning the mode off, the form is hidden and detached from any
                            // MDI parent, then shown again owned by the main form, which is itself
                            // made not topmost.
                            Visible = false;
                            ShowInTaskbar = false;
                            MdiParent = null;
                            Show(MainFormController._mainForm);
                            this.BringToFront();
                            MainFormController._mainForm.TopMost = false;

                            using (portfDAL = new PreferencesDAL())
                            {
                                portfDAL.UpdateIndexViewAboveAll(false);
                            }

                        }
                        else
                        {
                            PreferencesController.IsIndexViewAboveAll = true;
                            var mItem = (System.Windows.Forms.ToolStripMenuItem)CMenuIndexView.Items["mnuIndexAboveAll"];
                            mItem.Checked = true;
                            // Closing first fires FormClosed, which saves _tblIndexes. The new
                            // instance's constructor then reloads that saved list, so the current
                            // indices carry over to the topmost copy.
                            Close();
                            IndexViewForm frm = new IndexViewForm();
                            frm.ShowInTaskbar = false;
                            frm.MdiParent = null;
                            frm.BringToFront();
                            frm.TopMost = true;
                            frm.Show();
                            using (portfDAL = new PreferencesDAL())
                            {
                                portfDAL.UpdateIndexViewAboveAll(true);
                            }
                            
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("Menu_Handler", ex, strMessageString + "4");

            }
        }



        /// <summary>
        /// KeyPreview is set in the designer, so Escape closes the form even while the grid has
        /// focus.
        /// </summary>
        private void IndexViewForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Runs after the form closes: it returns focus to the owner, closes related windows, saves
        /// the index list and then closes the view.
        /// </summary>
        private void IndexViewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (Owner != null)
                 Owner.Focus();
          
                //Close all index view related windows.
                CloseWindow("All");
                // The only place the list is saved. Rows added by InsertScrip and removed by
                // DeleteSelectedRow are persisted here.
                using (PortfolioDAL portfolioDAL = new PortfolioDAL())
                {
                    portfolioDAL.SaveIndexPortFolio(_tblIndexes);
                }

                _indexView.CloseView();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("IndexViewForm_FormClosed", ex, strMessageString + "6");
            }
        }
        #endregion


        #region ICustomize Members

        /// <summary>
        /// Reapplies the form customization (with false, where Load passes true) and redraws the
        /// grid.
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            formCustomize(_indexView.Name, false);
            _indexView.RefreshGrid();
        }

        public void GetColors()
        {            
        }

        public void GetFonts()
        {           
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Wraps the grid and menu in the view, subscribes to its menu clicks and to the menu's
        /// Opening event, and hides both headers. It then binds the grid to the view, sets the
        /// trend colours (falling red, rising blue) and loads the indices.
        /// </summary>
        private void InitializeView()
        {
            this._indexView = new VirtualGridDataView(_gridIndex, CMenuIndexView, "QP", "INDEX");
            _indexView.OnUserMenuItemClicked += new EltaDorContextMenuItemClickHandler(indexView_OnUserMenuItemClicked);
            CMenuIndexView.Opening += new System.ComponentModel.CancelEventHandler(CMenuIndexView_Opening);

            _indexView.Name = "IndexView";
            _indexView.CanShowColumnHeader = false;
            _indexView.CanShowRowHeader = false;
            _indexView.ShowGrid = true;
            _indexView.DeleteKeyEnabled = false;
            _indexView.BackGroundColor = Color.White;
            _indexView.ForeGroundColor = Color.Black;         
            _indexView.AlternateRowColorRequired = true;
            _indexView.AlternativeRowColor = Color.White;
            _indexView.AlternativeRowForeColor = Color.Black;
            _indexView.IsSelectLastRow = false;
            _indexView.CanDragRow = false;

            _gridIndex.DataSource = _indexView;

            this._indexView.TrendDownBackColor = System.Drawing.Color.Transparent;
            this._indexView.TrendDownForeColor = System.Drawing.Color.Red;
            this._indexView.TrendUpBackColor = System.Drawing.Color.Transparent;            
            this._indexView.TrendUpForeColor = System.Drawing.Color.Blue;
            this._indexView.TrendImageUpColor = Color.Blue;
            this._indexView.TrendImageDownColor = Color.Red;
            AddToTheView();

        }

        /// <summary>
        /// Loads the saved portfolio for the listed exchanges and falls back to the default indices
        /// when nothing comes back. Each row becomes five strings: exchange, trading index, token,
        /// display index, and the display index again. These strings are passed to the view, first
        /// as a whole array and then one by one in upper case.
        /// </summary>
        private void AddToTheView()
        {
            using (PortfolioDAL portfDAL = new PortfolioDAL())
            {
                String[][] _indexArray = null;
                String[] _indexStr;
                int _tblIndex = 0;
                string scripFields = string.Empty;
                

                // Builds the exchange list as comma-separated quoted names, for example
                // 'BSE','FONSE',…, for the DAL calls.
                scripFields = "'BSE'" + "," + "'FONSE'" + "," + "'MCX'" + "," + "'NCDEX'" + "," + "'NSE'"; 

                _tblIndexes = portfDAL.LoadIndexPortFolio(scripFields);  
                
                if (_tblIndexes == null || _tblIndexes.Rows.Count == 0)
                    _tblIndexes = portfDAL.LoadDefaultIndices(scripFields);  
     

                 if(_tblIndexes.Rows.Count >0)  {
                  // One array entry per row; _tblIndex is the next free slot.
                  _indexArray = new String[_tblIndexes.Rows.Count][];

                    foreach (System.Data.DataRow dr in _tblIndexes.Rows)
                    {
                        _indexStr = new String[5];
                        _indexStr[0] = dr["Exchange"].ToString().Trim();
                        _indexStr[1] = dr["TradingIndex"].ToString().Trim();
                        _indexStr[2] = dr["Token"].ToString().Trim();
                        _indexStr[3] = dr["DisplayIndex"].ToString().Trim();

                        // The ContainsKey guard adds each display name to ScripsRows only once,
                        // even when two rows share it.
                        if (!ConfigurationService.ScripsRows.ContainsKey(_indexStr[3]))
                           ConfigurationService.ScripsRows.Add(_indexStr[3].ToString(), _indexStr[3].ToString());

                        _indexStr[4] = dr["DisplayIndex"].ToString().Trim();
                        _indexArray[_tblIndex] = _indexStr;
                        _tblIndex++;
                    }
                    _indexView.AddScrips(_indexArray);
                 }
           
                // _indexArray stays null when no rows were found, which skips this loop.
                if (_indexArray != null && _indexArray.Length > 0)
                {
                    for (int i = 0; i < _indexArray.Length; i++)
                    {
                        // All five values are upper-cased, so "nse" is passed as "NSE".
                        _indexView.AddScrip(_indexArray[i][0].ToString().ToUpper(), _indexArray[i][1].ToString().ToUpper(), _indexArray[i][2].ToString().ToUpper(), _indexArray[i][3].ToString().ToUpper(), _indexArray[i][4].ToString().ToUpper());
                    }
                }

            }
        }


        /// <summary>
        /// Height is rows × DefaultRowHeight (19 in the designer), plus 35 unless the form has no
        /// border. Example: 3 rows give 57, or 92 with a border. If the grid is shorter than the
        /// row total, it is stretched to the form height.
        /// </summary>
        private void SetHeight(string sender)
        {
            if (sender.Equals("Load"))
            {
                // This check uses the view's row count, while the height uses the table's row
                // count.
                if (_indexView.RowCount <= 5)
                {
                    int height = _gridIndex.DefaultRowHeight * (_tblIndexes.Rows.Count);
                    if (this.FormBorderStyle == FormBorderStyle.None)
                        this.Height = height;
                    else this.Height = height + 35;

                    if (this._gridIndex.Height < height)
                        this._gridIndex.Height = this.Height;
                }
                else
                {
                    // Load caps the visible rows at five: 95 px, or 130 px with a border. More
                    // rows need scrolling.
                    int height = _gridIndex.DefaultRowHeight * 5;
                    this.Height = height;
                    if (this.FormBorderStyle == FormBorderStyle.None)
                        this.Height = height;
                    else this.Height = height + 35;

                    if (this._gridIndex.Height < height)
                        this._gridIndex.Height = this.Height;
                }


            }

            // After an insert the form grows only while there are at most 5 rows and it is no
            // taller than 120 px. Example with a border: 4 rows give 111, so the fifth still
            // resizes to 130; the sixth fails the row check.
            if (sender.Equals("Insert"))
            {
                if (_tblIndexes.Rows.Count <= 5 && this.Height <= 120)
                {
                    int height = _gridIndex.DefaultRowHeight * (_tblIndexes.Rows.Count);
                    if (this.FormBorderStyle == FormBorderStyle.None)
                        this.Height = height;
                    else this.Height = height + 35;

                    if (this._gridIndex.Height < height)
                        this._gridIndex.Height = this.Height;

                }
            }
        }

        /// <summary>
        /// SelectedColumns entry i maps to grid column i + 1, because column 0 is the row-header
        /// column (35 px in the designer). A width of -1 leaves that column unchanged. The form is
        /// then made 5 px wider than the grid.
        /// </summary>
        private void SetWidth()
        {
            for (int i = 0; i < _indexView.SelectedColumns.Count; i++)
            {
                int width = ((ColumnDefinition)_indexView.SelectedColumns[i]).Width;
                if (width != -1)
                    _gridIndex.SetColumnWidth(i + 1, width);
            }

            this.Width = _gridIndex.Width + 5;
        }

        /// <summary>
        /// Looks for the open form named "MainForm" and opens, or brings forward, one SetIndexForm
        /// as its topmost MDI child. Without a MainForm, nothing happens.
        /// </summary>
        private void AddIndex()
        {
            System.Windows.Forms.FormCollection openForms = Application.OpenForms;
            if (openForms.Count > 0)
            {
                foreach (Form frm in openForms)
                {
                    string formName = frm.Name;
                    if (formName == "MainForm")
                    {
                        MainForm mainWindow = (MainForm)frm;
                        // IsDisposed catches a SetIndexForm the user has closed since its last
                        // use; a new one is then created.
                        if (setIndexes == null || setIndexes.IsDisposed == true)
                        {
                            setIndexes = null;
                            setIndexes = new SetIndexForm();
                            setIndexes.TopMost = true;
                            setIndexes.MdiParent = (System.Windows.Forms.Form)mainWindow;
                            setIndexes.Show();
                        }
                        else
                        {
                            setIndexes.TopMost = true;
                            setIndexes.MdiParent = (System.Windows.Forms.Form)mainWindow;
                            setIndexes.BringToFront();
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens a details window only when the selected item is a QuotePacket. It passes this
        /// form's width and left edge, plus a vertical position from GetHeight, and makes the
        /// window owned by this form's Owner.
        /// </summary>
        private void IndexDetails()
        {
            if (_indexView.RowCount > 0)
            {
                int selectedRow = _gridIndex.CurrentCell.RowIndex;
                QuotePacket packetData = _indexView.GetSelectedItem() as QuotePacket;

                if (packetData != null)
                {
                    int height = GetHeight(selectedRow);
                    //only one Index details window will be opened with a selected row.
                    //Even if multiple rows are invoked.
                    IndexDetailsForm indDetailsForm = new IndexDetailsForm(packetData, this.Width, this.Left, height);
                    indDetailsForm.ShowInTaskbar = false;
                    indDetailsForm.TopMost = false;
                    indDetailsForm.Show(this.Owner);
                }
            }
        }

        /// <summary>
        /// Removes the selected row from the grid and the matching rows from _tblIndexes, so the
        /// deletion is saved on close. If the ScripCode is blank, only the grid row goes.
        /// </summary>
        private void DeleteSelectedRow()
        {
            if (_indexView.RowCount > 0)
            {
                int selectedRow = _gridIndex.CurrentCell.RowIndex;
                QuotePacket packetData = _indexView.GetSelectedItem() as QuotePacket;
                if (packetData != null)
                {
                    // The code is taken before the row is removed from the view.
                    string _temp = packetData.ScripCode;
                    _indexView.DeleteRow(selectedRow);

                    if (!_temp.Trim().ToString().Equals(""))
                    {
                        // Rows are matched on DisplayIndex, where InsertScrip keeps the code, or on
                        // the TradingIndex of a loaded row. The single quote is doubled because it
                        // is the escape character in a DataTable filter string.
                        System.Data.DataRow[] dr = _tblIndexes.Select("DisplayIndex ='" + _temp.Trim().Replace("'", "''") + "' OR TradingIndex ='" + _temp.Trim().Replace("'", "''") + "'");

                        if (dr.Length >= 0)
                        {
                            // Select returns a separate array, so rows can be removed from the
                            // table while looping over it.
                            foreach (System.Data.DataRow _dr in dr)
                            {
                                _tblIndexes.Rows.Remove(_dr);
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Gives a screen Y for the details window: Top plus an offset for the row. Example: Top
        /// 19, row 2, row height 19 gives 19 + 3×19 = 76 for a sizable border, or 19 + 2×19 = 57
        /// otherwise. Returns 0 when there are no row height entries.
        /// </summary>
        private int GetHeight(int rowIndex)
        {
            int height = 0;
            if (_gridIndex.RowHeightEntries != null)
            {
                if (_gridIndex.RowHeightEntries.Count > 0)
                {
                    if (this.FormBorderStyle == FormBorderStyle.Sizable)
                        height = this.Top + ((rowIndex + 1) * _gridIndex.RowHeights[rowIndex]);
                    else
                        height = this.Top + (rowIndex * _gridIndex.RowHeights[rowIndex]);
                }
            }
            return height;
        }

        /// <summary>
        /// "All" closes every index-related window, walking OpenForms from the end because each
        /// Close removes a form and shifts the later indexes. Any other name closes the first form
        /// with that name and stops, since the collection changes once a form closes.
        /// </summary>
        private void CloseWindow(string formName)
        {
            System.Windows.Forms.FormCollection openForms = Application.OpenForms;
            int formsCount = openForms.Count;

            if (formName == "All")
            {
                for (; formsCount != 0; formsCount--)
                {
                    if (openForms[formsCount - 1].Name == "IndexDetailsForm" || openForms[formsCount - 1].Name == "SetIndexForm" || openForms[formsCount - 1].Name == "IndexDetailsForm" || openForms[formsCount - 1].Name == "AllIndexesForm")
                        openForms[formsCount - 1].Close();
                }
            }
            else
            {
                if (formsCount != 0)
                {
                    foreach (Form form in openForms)
                    {
                        if (formName == form.Name)
                        {
                            Form frmWindow = form;
                            frmWindow.Close();
                            break;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
