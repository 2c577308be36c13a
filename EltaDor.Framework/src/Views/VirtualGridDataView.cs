/*
 * Wraps an IVirtualGrid and the form it returns into a view over a list data source, holding the
 * column profile, the capability switches, the colors and the trend images for that grid. Every
 * constructor that takes a grid funnels into the full one. It initializes the grid, wires the
 * context menu, picks and fills a column profile, fetches report counts for "RS" sources, binds
 * data through setDataSource and then freezes columns. Most capability getters AND a local switch
 * with what the bound data reports, so they read false until data is set. Color setters either
 * push the value straight to the grid or rebuild a recolored trend image.
 */
#region Namespaces

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using Syncfusion.Windows.Forms.Grid;
#endregion Namespaces

namespace EltaDor.Framework.Views
{
	public partial class VirtualGridDataView : IView, IBaseView, ITradeMessageView, IDisposable
    {
        #region  Member Variables

        /// <summary>
        /// Explicit view name; when null or empty, Name falls back to the form's Name.
        /// </summary>
        private string _name;
        private string _portfolioName;
        private string _dataSourceType;
        /// <summary>
        /// Set to 25 only by the full constructor; the two-string constructor leaves it at 0.
        /// </summary>
        private int _minColumnWidth;
        private bool _isPaused;

        private bool _disposed;

        /// <summary>
        /// Host form returned by _grid.InitializeGrid; the trend color setters test its Name.
        /// </summary>
        private Form _form;
        /// <summary>
        /// Border style captured from the form right after grid initialization.
        /// </summary>
        private FormBorderStyle _currentFormBorderStyle;

        private IVirtualGrid _grid;

        private ContextMenuStrip _contextMenu;
        /// <summary>
        /// A SectionProfile when the source type is "SA", otherwise a plain ColumnProfile.
        /// </summary>
        private ColumnProfile _viewColumnProfile;

        /// <summary>
        /// The capability switches here are only half of each answer: CanDragRow, CanSort,
        /// DeleteKeyEnabled and CanInsertBlankRow also require _listData to allow the action.
        /// </summary>
        private bool _canDragRow = true;
        private bool _canMoveColumn = true;
        private bool _canSort = true;
        private bool _canShowColumnHeader = true;
        private bool _canShowRowHeader = true;
        private bool _canDeleteRow = true;
        private bool _canAlternateRowColor = false;

        private bool _canInsertBlankRow = true;
        private bool _showGridLines = false;
        private ColumnDefinition sortColumnDef;
        System.ComponentModel.ListSortDirection sortDirection;
        private string _category;

        /// <summary>
        /// While null, RowCount and ColCount-independent getters fall back: RowCount is 0, the
        /// combined capability getters are false, and GetSelectedItem and GetAllItem return null.
        /// </summary>
        private IListViewData _listData;
        /// <summary>
        /// Passed to InitializeGrid in the full constructor, so the grid starts black unless
        /// BackGroundColor is set later.
        /// </summary>
        private Color _backGroundColor = Color.Black;
        private Color _foreGroundColor = Color.White;
        private Color _sellForeGroundColor = Color.White;
        private Color _alternativeRowColor = Color.White;
        private Color _alternativeRowForeColor = Color.Black;

        private Color _trendUpBackColor = Color.LawnGreen;
        private Color _trendDownBackColor = Color.Tomato;
        private Color _trendUpForeColor = Color.Black;
        private Color _trendDownForeColor = Color.Black;
        private bool _bPortFolioBackColor;

        private bool _canSelectFullGrid;
        private object _columnProfileMenuItem;
        private bool _fromSecurity;
        private bool _isMultipleRowSelectOn;
        /// <summary>
        /// The second attribute argument is false, so uses give a compiler warning rather than an
        /// error.
        /// </summary>
        [Obsolete("Will Get Deleted After Sprint five. Use OnMenuItemClicked instade user MenuItemClicked", false)]
        public event ToolStripItemClickedEventHandler UserMenuClicked;
        private int _sortColumnIndex;
        /// <summary>
        /// Trend images are replaced by recolored copies whenever a trend color setter runs, and
        /// AddImages is called after each replacement.
        /// </summary>
        private Image _trendUpImage;
        private Image _trendDownImage;
        private Image _trendEqualImage;
        private ImageList _trendImageList;
        /// <summary>
        /// Looked up by key; the constructor unchecks the "Maximize" entry when that key is
        /// present.
        /// </summary>
        private Hashtable _toolStripMenus = new Hashtable();

        private bool _canSelectDeactiveGrid;
        private bool _isSelectLastRow = true;

        private ArrayList _existingScripCode = new ArrayList();
        private object _lock = new object();
        public event GridCellClickHandler OnGridCellClicked;
        public event EltaDorContextMenuItemClickHandler OnUserMenuItemClicked;
        public event EltaDorContextMenuItemClickHandler OnCommonMenuItemClicked;
        public event LastUpdatedTime onLastUpDatedTime;
        public event RowColorChange onRowColorChange;
        public event ViewDataChanged OnViewDataChanged;
        public event ViewDataChanged OnGridAdd;
        public event ViewDataChanged OnViewDataDeleted;
        public event ViewDataChanged OnPortfolioSaved;
        private string _marketPictureViewname;
        private bool _categoryChanged;
        private int _marketPictureRowIndex;
        public bool RightClick;
        public double ImpliedVolatility;
        public double _ltpFromHistory;
        private double _UnderlyingPrice;
        private int _iCounter;
        public string MarketPictureViewname
        {
            get { return _marketPictureViewname; }
            set { _marketPictureViewname = value; }
        }

        #endregion Member Variables

        #region Constructor

        /// <summary>
        /// Sets only the name and source type, leaving the grid, form and column profile unset.
        /// </summary>
        public VirtualGridDataView(string viewName, string datasource)
        {
            _name = viewName;
            _dataSourceType = datasource;
        }
        /// <summary>
        /// Defaults the source type to "QP" with no view name.
        /// </summary>
        public VirtualGridDataView(IVirtualGrid grid, ContextMenuStrip contextMenu)
            : this(grid, contextMenu, "QP", null)
        {
        }

        /// <summary>
        /// Chains with an empty report name, a null filter and single-row selection.
        /// </summary>
        public VirtualGridDataView(IVirtualGrid grid, ContextMenuStrip contextMenu, string dataSourceType, string viewName)
            : this(grid, contextMenu, dataSourceType, viewName, "", null, false)
        {
        }

        public VirtualGridDataView(IVirtualGrid grid, ContextMenuStrip contextMenu, string dataSourceType, string viewName, bool multipleRowSelection)
            : this(grid, contextMenu, dataSourceType, viewName, "", null, multipleRowSelection)
        {
        }

        /// <summary>
        /// Same as the seven-argument form with multiple-row selection off.
        /// </summary>
        public VirtualGridDataView(IVirtualGrid grid, ContextMenuStrip contextMenu,
            string dataSourceType, string viewName, string reportName, string filterCondition)
            : this(grid, contextMenu, dataSourceType, viewName, reportName, filterCondition, false)
        {
        }

        /// <summary>
        /// Passes external field data through with multiple-row selection off.
        /// </summary>
        public VirtualGridDataView(IVirtualGrid grid, ContextMenuStrip contextMenu,
            string dataSourceType, string viewName, string reportName, string filterCondition, ExternalFields[] data)
            : this(grid, contextMenu, dataSourceType, viewName, reportName, filterCondition, false, data)
        {
        }

        /// <summary>
        /// Chains with no external field data.
        /// </summary>
        public VirtualGridDataView(IVirtualGrid grid, ContextMenuStrip contextMenu, string dataSourceType, string viewName,
            string reportName, string filterCondition, bool multipleRowSelection)
            : this(grid, contextMenu, dataSourceType, viewName, reportName, filterCondition, multipleRowSelection, null)
        {
        }

        /// <summary>
        /// Order matters here: the form must exist before menus and the column profile are loaded,
        /// and the profile must be filled before data is bound and columns are frozen.
        /// </summary>
        public VirtualGridDataView(IVirtualGrid grid, ContextMenuStrip contextMenu, string dataSourceType, string viewName,
            string reportName, string filterCondition, bool multipleRowSelection, ExternalFields[] data)
        {
            _name = viewName;
            _isMultipleRowSelectOn = multipleRowSelection;
            _dataSourceType = dataSourceType;
            // Minimum column width shared by this view, exposed through MinColumnWitdth.
            _minColumnWidth = 25;


            _grid = grid;
            // Initializes the grid with the current background color and selection mode; the
            // returned form is used for the rest of construction.
            _form = _grid.InitializeGrid(_backGroundColor, multipleRowSelection);
            _currentFormBorderStyle = _form.FormBorderStyle;
            _contextMenu = contextMenu;
            // Menu wiring only happens when a menu is supplied: the mapper fills menus for the
            // form, then BindToContextMenu and MenuEventHandler run, and finally Maximize is shown
            // unchecked.
            if (_contextMenu != null)
            {
                EltaDorApplication.ContextMenuMapper.GetMenus(_form, this);
                BindToContextMenu();
                MenuEventHandler();
                if (_toolStripMenus.ContainsKey("Maximize"))
                {
                    ((ToolStripMenuItem)_toolStripMenus["Maximize"]).Checked = false;
                }
            }

            // String comparison is case-sensitive, so "sa" gets a plain ColumnProfile.
            if (dataSourceType.Equals("SA"))
            {
                _viewColumnProfile = new SectionProfile();
            }
            else
            {
                _viewColumnProfile = new ColumnProfile();
            }
            // Forms are matched by their full type name as a string, so a renamed or moved form
            // class would take the stored-profile branch instead of the dynamic one.
            if (DataSourceType == "NP" || _form.GetType().ToString() == "EltaDor.UI.Forms.View.BhavCopyForm"
                || _form.GetType().ToString() == "EltaDor.UI.Forms.Market.TopGainersAndLosersForm"
                || _form.GetType().ToString() == "EltaDor.UI.Forms.Market.MostActiveSecuritiesForm"
                || _form.GetType().ToString() == "EltaDor.UI.Forms.Market.Day52WeekHighLow"
                || _form.GetType().ToString() == "EltaDor.UI.Forms.Market.PutCallRatio"
                || _form.GetType().ToString() == "EltaDor.UI.Forms.View.MarketStrategy")
            {
                _viewColumnProfile.IsDynamic = true;
                // The listed forms may save their dynamic profile; an "NP" source may not.
                if (DataSourceType != "NP")
                    _viewColumnProfile.IsDynamicSaveProfile = true;
                else
                    _viewColumnProfile.IsDynamicSaveProfile = false;
            }
            else
            {
                // Loads any stored profile for this form into the view before defaults are
                // considered.
                ColumnProfile.PopulateViewColumnProfile(_form, this);
                // With no profile stored yet, the view starts with the columns its source gives.
                if (_viewColumnProfile.SelectedColumnList.Count == 0)
                    _viewColumnProfile.PopulateDefaultColumns(dataSourceType, reportName, string.IsNullOrEmpty(_name) ? _form.Name : _name);
                // Section setup runs after the column lists are filled, whether they came from a
                // stored profile or from the defaults.
                if (dataSourceType.Equals("SA"))
                {
                    ((SectionProfile)_viewColumnProfile).InitializeSectionProfile();
                }
            }
            // Only "RS" sources fetch counts from the report cache; reportName is split into
            // report, table, header and default profile, and only the table name is used here.
            if (dataSourceType.Equals("RS"))
            {

                string strReportName, strTableName, strReportHeader, strDefaultProfile;
                splitTableName(reportName, out strReportName, out strTableName, out strReportHeader,
                    out strDefaultProfile);
                // For BulkOrder the cache is asked for the table itself instead of a count.
                if (reportName == "BulkOrder")
                {
                    DataTable dt = EltaDorApplication.ReportDataCache.GetDataTable(reportName);
                }
                else if (reportName.Contains("DPHoldingReportView") || reportName.ToUpper().Contains("ASSETREPORTVIEW") || reportName.ToUpper().Contains("MESSAGELOG^"))
                {
                    EltaDorApplication.ReportDataCache.GetDataCount(strTableName.ToUpper(), "");
                }
                else
                {
                    // ORDERSLICING is bound before its count is fetched; every other report is
                    // bound after this block, so each report is bound once for an "RS" source.
                    if (reportName.Equals("ORDERSLICING"))
                    {
                        setDataSource(reportName, filterCondition, data);
                    }
                    EltaDorApplication.ReportDataCache.GetDataCount(strTableName.ToUpper(), "");
                }
            }

            // Skips ORDERSLICING because the "RS" branch above binds it.
            if (!reportName.Equals("ORDERSLICING"))
            {
                setDataSource(reportName, filterCondition, data);
            }
            SetImages();
            // Freezes up to the FreezeTill column by its position in the selected list; for
            // example, if FreezeTill is the third selected column, index 2 is passed, and a column
            // not in the list gives IndexOf's -1.
            if (ViewColumnProfile.FreezeTill != null)
            {
                FreezeColumnsTill(_viewColumnProfile.SelectedColumnList.IndexOf(_viewColumnProfile.FreezeTill));

            }
        }
        #endregion Constructor
        #region Properties
        public string PortFolioName
        {
            get { return _portfolioName; }
        }
        /// <summary>
        /// Minimum column width used to decide width of the column
        /// </summary>
        public int MinColumnWitdth
        {
            get { return _minColumnWidth; }
        }
        /// <summary>
        /// Total Count of Rows
        /// </summary>
        public int RowCount
        {
            // Delegates to the bound data, giving 0 while nothing is bound.
            get
            {
                if (_listData != null)
                    return _listData.RowCount;
                return 0;
            }
        }
        /// <summary>
        /// Counts selected columns, not the columns available from the source.
        /// </summary>
        public int ColCount {
            get {
                if (_viewColumnProfile != null)
                {
                    return _viewColumnProfile.SelectedColumnList.Count;
                }
                return 0;
            }
        }
        /// <summary>
        /// Uses the form's Tag text, or an empty string when there is no form or tag.
        /// </summary>
        public string FormName
        {
            get
            {
                if (_form != null && _form.Tag != null)
                {
                    return _form.Tag.ToString();
                }
                return "";
            }
        }

        /// Name of profile given by the user
        public string ProfileName
        {
            get
            {
                if (_viewColumnProfile != null)
                {
                    return _viewColumnProfile.ColumnProfileName;
                }
                return "";
            }
        }

        /// <summary>
        /// Joins the display texts of the selected columns with commas; for example, columns
        /// "Symbol" and "LTP" give "Symbol,LTP".
        /// </summary>
        public string ColumnHeadings
        {
            get
            {
                string strCols = "";

                if (_viewColumnProfile != null && _viewColumnProfile.SelectedColumnList.Count > 0)
                {
                    foreach (ColumnDefinition cd in _viewColumnProfile.SelectedColumnList)
                    {
                        // While the result is still blank, the next text replaces it rather than
                        // being appended, so a leading blank heading followed by "LTP" yields
                        // "LTP" with no leading comma.
                        if (strCols.Trim().Length == 0)
                            strCols = cd.DisplayText;
                        else
                            strCols = strCols + "," + cd.DisplayText;
                    }
                }
                return strCols;
            }
        }
        /// <summary>
        /// True when at least one handler is subscribed to onRowColorChange.
        /// </summary>
        public bool RowColorChange
        {
            get
            {
                if (onRowColorChange != null)
                    return true;
                else
                    return false;
            }
        }
        public string DataSourceType
        {
            get { return _dataSourceType; }
        }
        /// <summary>
        /// Needs the constructor's selection flag and bound data that allows multiple-row
        /// selection.
        /// </summary>
        public bool IsMultipleRowSelectOn
        {
            get { return _isMultipleRowSelectOn && _listData != null && _listData.CanSelectMultipleRows; }
        }
        /// <summary>
        /// Gets/sets whether A new row should be selected after deleting a row or not
        /// </summary>
        public bool IsSelectLastRow
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _isSelectLastRow; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { _isSelectLastRow = value; }
        }
        public bool CanSelectDeactiveGrid
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _canSelectDeactiveGrid; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { _canSelectDeactiveGrid = value; }
        }
        public bool CanSelectFullGrid
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _canSelectFullGrid; }
            [System.Diagnostics.DebuggerStepThrough()]
            set { _canSelectFullGrid = value; }
        }

        /// <summary>
        /// The setter stores only the local switch; the getter stays false until bound data allows
        /// dragging.
        /// </summary>
        public bool CanDragRow
        {
            get { return _canDragRow && _listData != null && _listData.CanDragItem; }
            set { _canDragRow = value; }
        }

        public bool CanMoveColumn
        {
            get { return _canMoveColumn; }
            set { _canMoveColumn = value; }
        }

        /// <summary>
        /// Sorting needs both this view's switch and the data source's consent.
        /// </summary>
        public bool CanSort
        {
            get { return _canSort && _listData != null && _listData.CanSort; }
            set { _canSort = value; }
        }
        public bool CanShowColumnHeader
        {
            get { return _canShowColumnHeader; }
            set { _canShowColumnHeader = value; }
        }
        public bool CanShowRowHeader
        {
            get { return _canShowRowHeader; }
            set { _canShowRowHeader = value; }
        }
        /// <summary>
        /// Deleting by key needs both the local switch and data that allows deleting items.
        /// </summary>
        public bool DeleteKeyEnabled
        {
            get { return _canDeleteRow && _listData != null && _listData.CanDeleteItem; }
            set { _canDeleteRow = value; }
        }
        public bool AlternateRowColorRequired
        {
            get { return _canAlternateRowColor; }
            set { _canAlternateRowColor = value; }
        }
        /// <summary>
        /// Blank rows need the local switch and the data source's permission.
        /// </summary>
        public bool CanInsertBlankRow
        {
            get { return _canInsertBlankRow && _listData != null && _listData.CanInsertBlankRow; }
            set { _canInsertBlankRow = value; }
        }
        public bool ShowGrid
        {
            get { return _showGridLines; }
            set { _showGridLines = value; ; }
        }

        /// <summary>
        /// The setter pushes the color to the grid immediately instead of waiting for a repaint.
        /// </summary>
        public Color BackGroundColor
        {
            get { return _backGroundColor; }
            set
            {
                _backGroundColor = value;
                _grid.SetBackColor(_backGroundColor);
            }
        }
        /// <summary>
        /// Like BackGroundColor, the new color goes straight to the grid.
        /// </summary>
        public Color ForeGroundColor
        {
            get { return _foreGroundColor; }
            set
            {
                _foreGroundColor = value;
                _grid.SetForeColor(_foreGroundColor);
            }
        }
        /// <summary>
        /// Stored only; nothing here pushes it to the grid.
        /// </summary>
        public Color SellForeGroundColor
        {
            get { return _sellForeGroundColor; }
            set { _sellForeGroundColor = value; }
        }
        public Color AlternativeRowColor
        {
            get { return _alternativeRowColor; }
            set { _alternativeRowColor = value; }
        }
        public Color AlternativeRowForeColor
        {
            get { return _alternativeRowForeColor; }
            set { _alternativeRowForeColor = value; }
        }
        /// <summary>
        /// On forms not named DATAWINDOW (case-insensitive), the back color recolors the up image
        /// by mapping black to the new color; Transparent leaves the image untouched.
        /// </summary>
        public Color TrendUpBackColor
        {
            get { return _trendUpBackColor; }
            set
            {
                _trendUpBackColor = value;
                if (value != Color.Transparent && !_form.Name.ToUpper().Equals("DATAWINDOW"))
                {
                    ImageAttributes img = GetTranslationColorMatrix(Color.Black, value);
                    _trendUpImage = GetImage(_trendUpImage, img);

                    AddImages();
                }
            }
        }
        /// <summary>
        /// Mirrors TrendUpBackColor for the down image, with the same DATAWINDOW and Transparent
        /// exclusions.
        /// </summary>
        public Color TrendDownBackColor
        {
            get { return _trendDownBackColor; }
            set
            {
                _trendDownBackColor = value;
                if (value != Color.Transparent && !_form.Name.ToUpper().Equals("DATAWINDOW"))
                {
                    ImageAttributes img = GetTranslationColorMatrix(Color.Black, value);
                    _trendDownImage = GetImage(_trendDownImage, img);

                    AddImages();
                }
            }
        }
        /// <summary>
        /// Only on a DATAWINDOW form does the fore color recolor the up image; elsewhere the value
        /// is just stored, so back and fore setters never both recolor on the same form.
        /// </summary>
        public Color TrendUpForeColor
        {
            get { return _trendUpForeColor; }
            set
            {
                _trendUpForeColor = value;
                if (_form.Name.ToUpper().Equals("DATAWINDOW"))
                {
                    ImageAttributes img = GetTranslationColorMatrix(Color.Black, value);
                    _trendUpImage = GetImage(_trendUpImage, img);

                    AddImages();
                }
            }
        }
        /// <summary>
        /// Recolors the down image only on a DATAWINDOW form, with no Transparent check.
        /// </summary>
        public Color TrendDownForeColor
        {
            get { return _trendDownForeColor; }
            set
            {
                _trendDownForeColor = value;
                if (_form.Name.ToUpper().Equals("DATAWINDOW"))
                {
                    ImageAttributes img = GetTranslationColorMatrix(Color.Black, value);
                    _trendDownImage = GetImage(_trendDownImage, img);

                    AddImages();
                }
            }
        }

        /// <summary>
        /// Write-only; recolors the up image on any form, skipping only Transparent.
        /// </summary>
        public Color TrendImageUpColor
        {
            set
            {
                if (value != Color.Transparent)
                {
                    ImageAttributes img = GetTranslationColorMatrix(Color.Black, value);
                    _trendUpImage = GetImage(_trendUpImage, img);

                    AddImages();
                }
            }
        }
        /// <summary>
        /// Write-only counterpart for the down image, with the same Transparent exclusion.
        /// </summary>
        public Color TrendImageDownColor
        {
            set
            {
                if (value != Color.Transparent)
                {
                    ImageAttributes img = GetTranslationColorMatrix(Color.Black, value);
                    _trendDownImage = GetImage(_trendDownImage, img);

                    AddImages();
                }
            }
        }
        /// <summary>
        /// The getter reports None when no grid exists; the setter writes to the grid directly.
        /// </summary>
        public GridBorderStyle DefaultGridBorderStyle
        {
            get { if (_grid != null) return _grid.VirtualGridBorderStyle; else return GridBorderStyle.None; }
            set { _grid.VirtualGridBorderStyle = value; }
        }

        /// <summary>
        /// Write-only; the value is forwarded only when the bound data is QuotePacketData and is
        /// otherwise dropped.
        /// </summary>
        public string DerivativeInstrumentType
        {
            set
            {
                if (_listData != null && _listData is QuotePacketData)
                {
                    ((QuotePacketData)_listData).DerivativeInstrumentType = value;
                }
            }
        }
        #region IView Members
        /// <summary>
        /// Form Name
        /// </summary>
        public string Name
        {
            // Prefers the explicit view name, then the form's Name, then an empty string.
            get
            {
                if (!string.IsNullOrEmpty(_name))
                    return _name;

                if (_form != null)
                    return _form.Name;
                return "";
            }
            set { _name = value; }
        }
        public ContextMenuStrip ContextMenu
        {
            get { return _contextMenu; }
        }
        /// <summary>
        /// Pass-through to the column profile, so setting it replaces the profile's list itself.
        /// </summary>
        public ArrayList AvailableColumns
        {
            set
            {
                _viewColumnProfile.AvailableColumnList = value;
            }
            get
            {
                return _viewColumnProfile.AvailableColumnList;
            }
        }
        /// <summary>
        /// Reads and writes the profile's selected list, the same list ColCount and ColumnHeadings
        /// use.
        /// </summary>
        public ArrayList SelectedColumns
        {
            set
            {
                _viewColumnProfile.SelectedColumnList = value;
            }
            get
            {
                return _viewColumnProfile.SelectedColumnList;
            }
        }
        public ColumnProfile ViewColumnProfile
        {
            get
            {
                return _viewColumnProfile;
            }
        }
        #endregion IView Members

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Returns whatever the bound data returns for its selection, or null when nothing is
        /// bound.
        /// </summary>
        public object GetSelectedItem()
        {
            if (_listData != null)
                return _listData.GetSelectedItems();
            return null;
        }

        /// <summary>
        /// Used in dynamic connections
        /// </summary>
        /// <returns>Entire list of data from list view in an array</returns>
        public ArrayList GetAllItem()
        {
            // Null means no data is bound, which callers must tell apart from an empty list.
            if (_listData != null)
                return _listData.GetData();
            return null;
        }
        #endregion Public Methods
    }

}
