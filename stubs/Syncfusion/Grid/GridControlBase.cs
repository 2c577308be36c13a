// Stands in for Syncfusion.Windows.Forms.Grid.GridControlBase and GridControl: a grid drawn by
// itself on a WinForms Control, with frozen header rows and columns, scrolling, a current cell,
// row selection, column resizing and moving. Written from what the EltaDor grids set, call,
// handle and override; no vendor code recalled.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridVisualStyles { SystemTheme, Office2007Blue, Office2010Blue, Metro, Office2016White }

    public class GridControlBase : Control, ISupportInitialize
    {
        internal struct Band
        {
            public int Index, Pos, Size;
            public Band(int index, int pos, int size) { Index = index; Pos = pos; Size = size; }
        }

        GridModel _model;
        readonly VScrollBar _vbar = new VScrollBar();
        readonly HScrollBar _hbar = new HScrollBar();
        int _topRow = 1, _hOffset, _updateLevel;
        int _downRow = -1, _downCol = -1, _resizeCol = -1, _resizeWidth, _moveCol = -1, _moveTarget = -1, _anchorRow = -1;
        Point _downPoint;
        bool _dragStarted, _hThumbDragging;
        int _hoverRow = -1, _hoverCol = -1;

        public GridControlBase() : this(new GridModel()) { }

        public GridControlBase(GridModel model)
        {
            _model = model;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            CurrentCell = new GridCurrentCell(this);
            ViewLayout = new GridViewLayout(this);
            _vbar.Dock = DockStyle.Right;
            _hbar.Dock = DockStyle.Bottom;
            _vbar.Visible = _hbar.Visible = false;
            _vbar.ValueChanged += (s, e) => { _topRow = FrozenRows + 1 + _vbar.Value; Invalidate(); };
            _hbar.ValueChanged += (s, e) => { if (!_hThumbDragging) { _hOffset = _hbar.Value; Invalidate(); } };
            _hbar.Scroll += (s, e) =>
            {
                _hThumbDragging = !HorizontalThumbTrack && e.Type == ScrollEventType.ThumbTrack;
                if (!_hThumbDragging) { _hOffset = e.NewValue; Invalidate(); }
            };
            Controls.Add(_vbar);
            Controls.Add(_hbar);
            HScrollIncrement = 20;
            Initialize();
        }

        /// <summary>Wires the model's query and selection events to this grid.</summary>
        public virtual void Initialize()
        {
            _model.QueryRowCount -= ModelQueryRowCount; _model.QueryRowCount += ModelQueryRowCount;
            _model.QueryColCount -= ModelQueryColCount; _model.QueryColCount += ModelQueryColCount;
            _model.QueryCellInfo -= ModelQueryCellInfo; _model.QueryCellInfo += ModelQueryCellInfo;
            _model.SaveCellInfo -= ModelSaveCellInfo; _model.SaveCellInfo += ModelSaveCellInfo;
            _model.QueryCoveredRange -= ModelQueryCoveredRange; _model.QueryCoveredRange += ModelQueryCoveredRange;
            _model.SelectionChanging -= ModelSelectionChanging; _model.SelectionChanging += ModelSelectionChanging;
            _model.SelectionChanged -= ModelSelectionChanged; _model.SelectionChanged += ModelSelectionChanged;
            _model.Changed -= ModelChanged; _model.Changed += ModelChanged;
        }

        void ModelQueryRowCount(object s, GridRowColCountEventArgs e) { OnQueryRowCount(e); }
        void ModelQueryColCount(object s, GridRowColCountEventArgs e) { OnQueryColCount(e); }
        void ModelQueryCellInfo(object s, GridQueryCellInfoEventArgs e) { OnQueryCellInfo(e); }
        void ModelSaveCellInfo(object s, GridSaveCellInfoEventArgs e) { OnSaveCellInfo(e); }
        void ModelQueryCoveredRange(object s, GridQueryCoveredRangeEventArgs e) { OnQueryCoveredRange(e); }
        void ModelSelectionChanging(object s, GridSelectionChangingEventArgs e) { OnSelectionChanging(e); }
        void ModelSelectionChanged(object s, GridSelectionChangedEventArgs e) { OnSelectionChanged(e); }
        void ModelChanged(object s, EventArgs e) { if (_updateLevel == 0) Invalidate(); }

        #region model and settings
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridModel Model
        {
            get { return _model; }
            set { _model = value ?? new GridModel(); Initialize(); Invalidate(); }
        }
        public GridStyleInfo this[int rowIndex, int colIndex] { get { return _model[rowIndex, colIndex]; } set { _model[rowIndex, colIndex] = value; } }
        public GridModelProperties Properties { get { return _model.Properties; } }
        public GridModelSelections Selections { get { return _model.Selections; } }
        public GridModelRowColOperations Rows { get { return _model.Rows; } }
        public GridModelRowColOperations Cols { get { return _model.Cols; } }
        public GridModelRowColSizeIndexer ColWidths { get { return _model.ColWidths; } }
        public GridModelRowColSizeIndexer RowHeights { get { return _model.RowHeights; } }
        public GridModelHideRowColsIndexer HideRows { get { return _model.HideRows; } }
        public GridModelHideRowColsIndexer HideCols { get { return _model.HideCols; } }
        public GridCellModelCollection CellModels { get { return _model.CellModels; } }
        public GridStyleInfo TableStyle { get { return _model.TableStyle; } }
        public GridBaseStylesMap BaseStylesMap { get { return _model.BaseStylesMap; } }
        public GridColWidthsCollection ColWidthEntries { get { return _model.ColWidthEntries; } }
        public GridRowHeightsCollection RowHeightEntries { get { return _model.RowHeightEntries; } }
        public GridRangeStyleCollection RangeStyles { get { return _model.RangeStyles; } }
        /// <summary>How the designer stored the cells; they are kept in the model either way.</summary>
        public GridSerializeCellsBehavior SerializeCellsBehavior { get; set; }
        /// <summary>Fills the corner between the two scroll bars.</summary>
        public bool SmartSizeBox { get; set; } = true;
        /// <summary>When false, dragging the horizontal thumb scrolls only when it is let go.</summary>
        public bool HorizontalThumbTrack { get; set; } = true;
        public GridScrollbarMode VScrollBehavior { get; set; }
        public GridScrollbarMode HScrollBehavior { get; set; }
        /// <summary>Colour laid over selected cells.</summary>
        public Color AlphaBlendSelectionColor { get; set; } = Color.FromArgb(64, SystemColors.Highlight);

        /// <summary>The styles the cells of the range are shown with, row by row.</summary>
        public GridStyleInfo[] GetCellsInfo(GridRangeInfo range)
        {
            List<GridStyleInfo> list = new List<GridStyleInfo>();
            GridRangeInfo r = range.ExpandRange(0, 0, _model.RowCount, _model.ColCount);
            for (int row = r.Top; row <= r.Bottom; row++)
                for (int col = r.Left; col <= r.Right; col++)
                    list.Add(_model.GetCellInfo(row, col));
            return list.ToArray();
        }

        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(true); }
        public int RowCount { get { return _model.RowCount; } set { _model.RowCount = value; } }
        public int ColCount { get { return _model.ColCount; } set { _model.ColCount = value; } }
        public int DefaultRowHeight { get { return _model.Rows.DefaultSize; } set { _model.Rows.DefaultSize = value; } }
        public int DefaultColWidth { get { return _model.Cols.DefaultSize; } set { _model.Cols.DefaultSize = value; } }
        public bool NumberedColHeaders { get { return _model.Options.NumberedColHeaders; } set { _model.Options.NumberedColHeaders = value; } }
        public bool NumberedRowHeaders { get { return _model.Options.NumberedRowHeaders; } set { _model.Options.NumberedRowHeaders = value; } }
        BorderStyle _borderStyle = BorderStyle.Fixed3D;

        /// <summary>The border around the grid: none, a single line or a sunken edge.</summary>
        public BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; if (IsHandleCreated) RecreateHandle(); }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                const int WS_BORDER = 0x00800000, WS_EX_CLIENTEDGE = 0x00000200;
                CreateParams cp = base.CreateParams;
                if (_borderStyle == BorderStyle.FixedSingle)
                    cp.Style |= WS_BORDER;
                else if (_borderStyle == BorderStyle.Fixed3D)
                    cp.ExStyle |= WS_EX_CLIENTEDGE;
                return cp;
            }
        }

        /// <summary>Whether an editing text box may grow; cells here are not edited in place, so it is only kept.</summary>
        public bool AllowTextBoxAutoSize { get; set; } = true;
        public bool ReadOnly { get { return _model.Options.ReadOnly; } set { _model.Options.ReadOnly = value; } }
        public bool AllowDragSelectedRows { get { return _model.Options.AllowDragSelectedRows; } set { _model.Options.AllowDragSelectedRows = value; } }
        public SelectionMode ListBoxSelectionMode { get { return _model.Options.ListBoxSelectionMode; } set { _model.Options.ListBoxSelectionMode = value; } }
        public MouseButtons SelectCellsMouseButtonsMask { get { return _model.Options.SelectCellsMouseButtonsMask; } set { _model.Options.SelectCellsMouseButtonsMask = value; } }
        public GridResizeCellsBehavior ResizeRowsBehavior { get { return _model.Options.ResizeRowsBehavior; } set { _model.Options.ResizeRowsBehavior = value; } }
        public GridResizeCellsBehavior ResizeColsBehavior { get { return _model.Options.ResizeColsBehavior; } set { _model.Options.ResizeColsBehavior = value; } }
        public GridBorderStyle DefaultGridBorderStyle { get { return _model.Options.DefaultGridBorderStyle; } set { _model.Options.DefaultGridBorderStyle = value; Invalidate(); } }
        public GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get; set; } = GridShowCurrentCellBorder.AlwaysVisible;
        public GridRefreshCurrentCellBehavior RefreshCurrentCellBehavior { get; set; } = GridRefreshCurrentCellBehavior.RefreshCell;
        /// <summary>Header cells are drawn with a soft gradient when set.</summary>
        public bool ThemesEnabled { get; set; }
        public GridVisualStyles GridVisualStyles { get; set; }
        public GridCurrentCell CurrentCell { get; private set; }
        public GridViewLayout ViewLayout { get; private set; }
        public HScrollBar HScrollBar { get { return _hbar; } }
        public VScrollBar VScrollBar { get { return _vbar; } }
        /// <summary>Pixels a horizontal scroll step moves.</summary>
        public int HScrollIncrement { get; set; }
        /// <summary>True while the vertical scroll bar is shown.</summary>
        public bool VScroll { get { return _vbar.Visible; } }
        public bool HScroll { get { return _hbar.Visible; } }
        /// <summary>Whether vertical scrolling goes by pixels (the grid scrolls whole rows either way).</summary>
        public bool VScrollPixel { get; set; }
        /// <summary>Whether horizontal scrolling goes by pixels (it always does here).</summary>
        public bool HScrollPixel { get; set; } = true;
        public int TopRowIndex { get { return _topRow; } }
        #endregion

        #region events
        public event GridRowColCountEventHandler QueryRowCount;
        public event GridRowColCountEventHandler QueryColCount;
        public event GridQueryCellInfoEventHandler QueryCellInfo;
        public event GridSaveCellInfoEventHandler SaveCellInfo;
        public event GridQueryCoveredRangeEventHandler QueryCoveredRange;
        public event GridPrepareViewStyleInfoEventHandler PrepareViewStyleInfo;
        public event GridCellClickEventHandler CellClick;
        public event GridCellClickEventHandler CellDoubleClick;
        public event EventHandler CurrentCellActivated;
        public event GridCurrentCellDeactivatedEventHandler CurrentCellDeactivated;
        public event GridCurrentCellMovingEventHandler CurrentCellMoving;
        public event KeyEventHandler CurrentCellKeyDown;
        public event GridRangeMovingEventHandler ColsMoving;
        public event GridRangeMovedEventHandler ColsMoved;
        public event GridResizingColumnsEventHandler ResizingColumns;
        public event GridRowColSizeChangingEventHandler ColWidthsChanging;
        public event GridSelectionChangingEventHandler SelectionChanging;
        public event GridSelectionChangedEventHandler SelectionChanged;
        public event GridCellMouseEventHandler CellMouseHoverEnter;
        public event GridCellMouseEventHandler CellMouseHoverLeave;
        public event GridCellCursorEventHandler CellCursor;

        protected virtual void OnQueryRowCount(GridRowColCountEventArgs e) { if (QueryRowCount != null) QueryRowCount(this, e); }
        protected virtual void OnQueryColCount(GridRowColCountEventArgs e) { if (QueryColCount != null) QueryColCount(this, e); }
        protected virtual void OnQueryCellInfo(GridQueryCellInfoEventArgs e) { if (QueryCellInfo != null) QueryCellInfo(this, e); }
        protected virtual void OnSaveCellInfo(GridSaveCellInfoEventArgs e) { if (SaveCellInfo != null) SaveCellInfo(this, e); }
        protected virtual void OnQueryCoveredRange(GridQueryCoveredRangeEventArgs e) { if (QueryCoveredRange != null) QueryCoveredRange(this, e); }
        protected virtual void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e) { if (PrepareViewStyleInfo != null) PrepareViewStyleInfo(this, e); }
        protected virtual void OnCellClick(GridCellClickEventArgs e) { if (CellClick != null) CellClick(this, e); }
        protected virtual void OnCellDoubleClick(GridCellClickEventArgs e) { if (CellDoubleClick != null) CellDoubleClick(this, e); }
        protected virtual void OnCurrentCellActivated(EventArgs e) { if (CurrentCellActivated != null) CurrentCellActivated(this, e); }
        protected virtual void OnCurrentCellDeactivated(GridCurrentCellDeactivatedEventArgs e) { if (CurrentCellDeactivated != null) CurrentCellDeactivated(this, e); }
        protected virtual void OnCurrentCellMoving(GridCurrentCellMovingEventArgs e) { if (CurrentCellMoving != null) CurrentCellMoving(this, e); }
        public virtual void OnCurrentCellKeyDown(KeyEventArgs e) { if (CurrentCellKeyDown != null) CurrentCellKeyDown(this, e); }
        protected virtual void OnColsMoving(GridRangeMovingEventArgs e) { if (ColsMoving != null) ColsMoving(this, e); }
        protected virtual void OnColsMoved(GridRangeMovedEventArgs e) { if (ColsMoved != null) ColsMoved(this, e); }
        protected virtual void OnResizingColumns(GridResizingColumnsEventArgs e) { if (ResizingColumns != null) ResizingColumns(this, e); }
        protected virtual void OnColWidthsChanging(GridRowColSizeChangingEventArgs e) { if (ColWidthsChanging != null) ColWidthsChanging(this, e); }
        protected virtual void OnSelectionChanging(GridSelectionChangingEventArgs e) { if (SelectionChanging != null) SelectionChanging(this, e); }
        protected virtual void OnSelectionChanged(GridSelectionChangedEventArgs e) { if (SelectionChanged != null) SelectionChanged(this, e); }
        protected virtual void OnCellMouseHoverEnter(GridCellMouseEventArgs e) { if (CellMouseHoverEnter != null) CellMouseHoverEnter(this, e); }
        protected virtual void OnCellMouseHoverLeave(GridCellMouseEventArgs e) { if (CellMouseHoverLeave != null) CellMouseHoverLeave(this, e); }
        protected virtual void OnCellCursor(GridCellCursorEventArgs e) { if (CellCursor != null) CellCursor(this, e); }
        /// <summary>Called at the start of every paint.</summary>
        protected virtual void OnBeforePaint(EventArgs e) { }

        internal void RaiseCurrentCellMoving(GridCurrentCellMovingEventArgs e) { OnCurrentCellMoving(e); }
        internal void RaiseCurrentCellDeactivated(GridCurrentCellDeactivatedEventArgs e) { OnCurrentCellDeactivated(e); }
        internal void RaiseCurrentCellActivated() { OnCurrentCellActivated(EventArgs.Empty); }
        #endregion

        #region updating and refreshing
        /// <summary>
        /// May be called from any thread, as a window is invalidated in Windows: a view refreshed by the feed asks it from
        /// the feed's threads, and Mono's WinForms draws safely only on the grid's own thread, where the call is passed.
        /// </summary>
        public new virtual void Invalidate()
        {
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
                return;
            }
            base.Invalidate(true);
        }

        public void BeginUpdate() { _updateLevel++; }
        public void EndUpdate() { EndUpdate(true); }
        public void EndUpdate(bool invalidate)
        {
            if (_updateLevel > 0)
                _updateLevel--;
            if (_updateLevel == 0 && invalidate)
            {
                UpdateScrollBars();
                Invalidate();
            }
        }

        /// <summary>Forgets the row and column counts, so the query events are asked again.</summary>
        public void ResetVolatileData() { _model.ResetVolatileData(); }

        public void RefreshRange(GridRangeInfo range) { RefreshRange(range, GridRangeOptions.None); }

        /// <summary>Repaints the cells of the range that are in view.</summary>
        public void RefreshRange(GridRangeInfo range, GridRangeOptions options)
        {
            if (range == null || range.IsEmpty || !IsHandleCreated)
                return;
            Rectangle r = RangeInfoToRectangle(range, options);
            if (r.IsEmpty)
                return;
            base.Invalidate(r);
            if (_model.Properties.ForceImmediateRepaint)
                Update();
        }

        /// <summary>The client rectangle of the cells of the range that are in view.</summary>
        public Rectangle RangeInfoToRectangle(GridRangeInfo range, GridRangeOptions options)
        {
            // The options argument is not read in this stub, so the rectangle covers only the
            // listed rows and columns in view; in Syncfusion, GridRangeOptions can widen the
            // result to take in covered or merged cells.
            Rectangle result = Rectangle.Empty;
            if (range == null || range.IsEmpty)
                return result;
            List<Band> rows = Layout(true), cols = Layout(false);
            foreach (Band r in rows)
            {
                if (r.Index < range.Top || r.Index > range.Bottom)
                    continue;
                foreach (Band c in cols)
                {
                    if (c.Index < range.Left || c.Index > range.Right)
                        continue;
                    Rectangle cell = new Rectangle(c.Pos, r.Pos, c.Size, r.Size);
                    result = result.IsEmpty ? cell : Rectangle.Union(result, cell);
                }
            }
            return result;
        }

        public Rectangle RangeInfoToRectangle(GridRangeInfo range) { return RangeInfoToRectangle(range, GridRangeOptions.None); }

        /// <summary>The row and column under a client point; false when no cell is there.</summary>
        public bool PointToRowCol(Point pt, out int rowIndex, out int colIndex)
        {
            rowIndex = colIndex = -1;
            foreach (Band r in Layout(true))
                if (pt.Y >= r.Pos && pt.Y < r.Pos + r.Size) { rowIndex = r.Index; break; }
            foreach (Band c in Layout(false))
                if (pt.X >= c.Pos && pt.X < c.Pos + c.Size) { colIndex = c.Index; break; }
            return rowIndex >= 0 && colIndex >= 0;
        }

        public bool PointToRowCol(Point pt, out int rowIndex, out int colIndex, int allowOutside)
        {
            // allowOutside is ignored in this stub, so a point beyond the cells still gives false
            // with -1 indexes, unlike Syncfusion, where this argument decides how points outside
            // the cell area are resolved.
            return PointToRowCol(pt, out rowIndex, out colIndex);
        }
        #endregion

        #region layout and scrolling
        int FrozenRows { get { return Math.Max(_model.Rows.HeaderCount, _model.Rows.FrozenCount); } }
        int FrozenCols { get { return Math.Max(_model.Cols.HeaderCount, _model.Cols.FrozenCount); } }

        Rectangle GridArea
        {
            get
            {
                Rectangle r = ClientRectangle;
                if (_vbar.Visible) r.Width -= _vbar.Width;
                if (_hbar.Visible) r.Height -= _hbar.Height;
                return r;
            }
        }

        /// <summary>The rows (or columns) in view with their client positions: frozen ones first, then the scrolled ones.</summary>
        internal List<Band> Layout(bool rows)
        {
            List<Band> list = new List<Band>();
            int count = rows ? _model.RowCount : _model.ColCount;
            int frozen = Math.Min(rows ? FrozenRows : FrozenCols, count);
            GridModelHideRowColsIndexer hidden = rows ? _model.HideRows : _model.HideCols;
            GridModelRowColSizeIndexer sizes = rows ? _model.RowHeights : _model.ColWidths;
            Rectangle area = GridArea;
            int limit = rows ? area.Height : area.Width;
            int pos = 0;
            for (int i = 0; i <= frozen; i++)
                if (!hidden[i] && sizes[i] > 0)
                {
                    list.Add(new Band(i, pos, sizes[i]));
                    pos += sizes[i];
                }
            if (rows)
            {
                for (int i = Math.Max(_topRow, frozen + 1); i <= count && pos < limit; i++)
                    if (!hidden[i] && sizes[i] > 0)
                    {
                        list.Add(new Band(i, pos, sizes[i]));
                        pos += sizes[i];
                    }
            }
            else
            {
                int scrolled = 0;
                for (int i = frozen + 1; i <= count && pos + scrolled - _hOffset < limit; i++)
                {
                    if (hidden[i] || sizes[i] <= 0)
                        continue;
                    if (scrolled + sizes[i] > _hOffset)
                        list.Add(new Band(i, pos + scrolled - _hOffset, sizes[i]));
                    scrolled += sizes[i];
                }
            }
            return list;
        }

        internal int ScrollableVisibleRows()
        {
            int frozen = FrozenRows;
            return Layout(true).FindAll(b => b.Index > frozen).Count;
        }

        /// <summary>Shows or hides the scroll bars and sets their ranges from the row and column sizes.</summary>
        public void UpdateScrollBars()
        {
            int rows = _model.RowCount, cols = _model.ColCount;
            int frozenRows = Math.Min(FrozenRows, rows), frozenCols = Math.Min(FrozenCols, cols);
            int fixedHeight = _model.RowHeights.GetTotal(0, frozenRows), fixedWidth = _model.ColWidths.GetTotal(0, frozenCols);
            int scrollHeight = _model.RowHeights.GetTotal(frozenRows + 1, rows), scrollWidth = _model.ColWidths.GetTotal(frozenCols + 1, cols);
            bool needV = fixedHeight + scrollHeight > ClientSize.Height;
            bool needH = fixedWidth + scrollWidth > ClientSize.Width - (needV ? _vbar.Width : 0);
            needV = fixedHeight + scrollHeight > ClientSize.Height - (needH ? _hbar.Height : 0);
            needV = VScrollBehavior == GridScrollbarMode.Enabled || (needV && VScrollBehavior != GridScrollbarMode.Disabled);
            needH = HScrollBehavior == GridScrollbarMode.Enabled || (needH && HScrollBehavior != GridScrollbarMode.Disabled);
            _vbar.Visible = needV;
            _hbar.Visible = needH;
            int scrollRows = Math.Max(0, rows - frozenRows);
            int perPage = Math.Max(1, (GridArea.Height - fixedHeight) / Math.Max(1, _model.RowHeights.DefaultSize));
            _vbar.Minimum = 0;
            _vbar.LargeChange = perPage;
            _vbar.SmallChange = 1;
            _vbar.Maximum = Math.Max(0, scrollRows - 1);
            if (!needV)
                _vbar.Value = 0;
            else if (_vbar.Value > Math.Max(0, _vbar.Maximum - perPage + 1))
                _vbar.Value = Math.Max(0, _vbar.Maximum - perPage + 1);
            _topRow = frozenRows + 1 + _vbar.Value;
            int view = Math.Max(1, GridArea.Width - fixedWidth);
            _hbar.Minimum = 0;
            _hbar.LargeChange = view;
            _hbar.SmallChange = HScrollIncrement;
            _hbar.Maximum = Math.Max(0, scrollWidth);
            if (!needH)
                _hbar.Value = 0;
            else if (_hbar.Value > Math.Max(0, scrollWidth - view))
                _hbar.Value = Math.Max(0, scrollWidth - view);
            _hOffset = _hbar.Value;
        }

        /// <summary>Scrolls so the cell is fully in view.</summary>
        public void ScrollCellInView(int rowIndex, int colIndex)
        {
            UpdateScrollBars();
            int frozenRows = FrozenRows;
            if (rowIndex > frozenRows && _vbar.Visible)
            {
                int value = _vbar.Value;
                if (rowIndex < _topRow)
                    value = rowIndex - frozenRows - 1;
                else
                {
                    int fixedHeight = _model.RowHeights.GetTotal(0, frozenRows);
                    int height = GridArea.Height - fixedHeight;
                    int top = _topRow;
                    while (top < rowIndex && _model.RowHeights.GetTotal(top, rowIndex) > height)
                        top++;
                    value = top - frozenRows - 1;
                }
                _vbar.Value = Math.Max(_vbar.Minimum, Math.Min(value, _vbar.Maximum));
            }
            int frozenCols = FrozenCols;
            if (colIndex > frozenCols && _hbar.Visible)
            {
                int left = _model.ColWidths.GetTotal(frozenCols + 1, colIndex - 1);
                int width = _model.ColWidths[colIndex];
                int view = GridArea.Width - _model.ColWidths.GetTotal(0, frozenCols);
                int value = _hbar.Value;
                if (left < value)
                    value = left;
                else if (left + width > value + view)
                    value = left + width - view;
                _hbar.Value = Math.Max(0, Math.Min(value, _hbar.Maximum));
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBars();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!_vbar.Visible)
                return;
            int value = _vbar.Value - Math.Sign(e.Delta) * SystemInformation.MouseWheelScrollLines;
            _vbar.Value = Math.Max(0, Math.Min(value, Math.Max(0, _vbar.Maximum - _vbar.LargeChange + 1)));
        }
        #endregion

        #region painting
        /// <summary>
        /// The style a cell is drawn with: the model's style (stored values and QueryCellInfo)
        /// then what PrepareViewStyleInfo changes.
        /// </summary>
        public GridStyleInfo GetViewStyleInfo(int rowIndex, int colIndex)
        {
            GridStyleInfo style = _model.GetCellInfo(rowIndex, colIndex);
            if (ThemesEnabled && style.CellType == "Header")
                style.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, SystemColors.ControlLightLight, SystemColors.Control);
            OnPrepareViewStyleInfo(new GridPrepareViewStyleInfoEventArgs(rowIndex, colIndex, style));
            return style;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            OnBeforePaint(EventArgs.Empty);
            _model.ResetVolatileData();
            UpdateScrollBars();
            Graphics g = e.Graphics;
            Rectangle area = GridArea;
            using (SolidBrush back = new SolidBrush(_model.Properties.BackgroundColor.IsEmpty ? BackColor : _model.Properties.BackgroundColor))
                g.FillRectangle(back, area);
            List<Band> rows = Layout(true), cols = Layout(false);
            int frozenCols = FrozenCols;
            int frozenWidth = 0;
            foreach (Band c in cols)
                if (c.Index <= frozenCols) frozenWidth = c.Pos + c.Size;
            GridBorder gridLine = GridLineFor(_model.Options.DefaultGridBorderStyle, _model.Properties.GridLineColor);
            bool showCurrent = ShowCurrentCellBorderBehavior == GridShowCurrentCellBorder.AlwaysVisible
                || (ShowCurrentCellBorderBehavior == GridShowCurrentCellBorder.WhenGridActive && ContainsFocus)
                || ShowCurrentCellBorderBehavior == GridShowCurrentCellBorder.GrayWhenLostFocus;
            foreach (Band r in rows)
                for (int i = 0; i < cols.Count; i++)
                {
                    Band c = cols[i];
                    Rectangle cell = new Rectangle(c.Pos, r.Pos, c.Size, r.Size);
                    GridRangeInfo covered = _model.GetCoveredRange(r.Index, c.Index);
                    if (!covered.IsEmpty && covered.Right > c.Index)
                        while (i + 1 < cols.Count && cols[i + 1].Index <= covered.Right)
                        {
                            i++;
                            cell.Width = cols[i].Pos + cols[i].Size - cell.X;
                        }
                    if (!cell.IntersectsWith(e.ClipRectangle))
                        continue;
                    Rectangle clip = c.Index > frozenCols ? Rectangle.FromLTRB(frozenWidth, area.Top, area.Right, area.Bottom) : area;
                    g.SetClip(Rectangle.Intersect(cell, clip));
                    PaintCell(g, cell, r.Index, c.Index, gridLine, showCurrent);
                    g.ResetClip();
                }
            if (_resizeCol >= 0 || _moveTarget >= 0)
                PaintDragMark(g, cols);
            if (SmartSizeBox && _vbar.Visible && _hbar.Visible)
                g.FillRectangle(SystemBrushes.Control, _vbar.Left, _hbar.Top, _vbar.Width, _hbar.Height);
        }

        /// <summary>The line drawn between cells for a grid border style: dotted and dashed kinds as named, WhiteBar white, FlatBlue blue, the rest solid.</summary>
        static GridBorder GridLineFor(GridBorderStyle style, Color color)
        {
            switch (style)
            {
                case GridBorderStyle.None: return null;
                case GridBorderStyle.Dotted: case GridBorderStyle.Dashed: case GridBorderStyle.DashDot: case GridBorderStyle.DashDotDot:
                    return new GridBorder(style, color);
                case GridBorderStyle.WhiteBar: return new GridBorder(GridBorderStyle.Solid, Color.White);
                case GridBorderStyle.FlatBlue: return new GridBorder(GridBorderStyle.Solid, Color.SteelBlue);
                case GridBorderStyle.Flat3DLight: return new GridBorder(GridBorderStyle.Solid, SystemColors.ControlLight);
                default: return new GridBorder(GridBorderStyle.Solid, color);
            }
        }

        void PaintCell(Graphics g, Rectangle cell, int row, int col, GridBorder gridLine, bool showCurrent)
        {
            GridStyleInfo style = GetViewStyleInfo(row, col);
            GridPainter.DrawCell(g, cell, row, col, style, _model);
            bool header = row <= _model.Rows.HeaderCount || col <= _model.Cols.HeaderCount;
            if (!header && _model.Selections.Ranges.AnyRangeContains(row, col))
                using (SolidBrush sel = new SolidBrush(AlphaBlendSelectionColor.A == 255 ? Color.FromArgb(64, AlphaBlendSelectionColor) : AlphaBlendSelectionColor))
                    g.FillRectangle(sel, cell);
            GridPainter.DrawBorders(g, cell, style, gridLine, _model.Properties.DisplayHorzLines, _model.Properties.DisplayVertLines);
            if (showCurrent && CurrentCell.HasCurrentCellAt(row, col) && ListBoxSelectionMode == SelectionMode.None)
                using (Pen pen = new Pen(ContainsFocus ? SystemColors.WindowText : SystemColors.GrayText, 2))
                    g.DrawRectangle(pen, cell.X + 1, cell.Y + 1, cell.Width - 2, cell.Height - 2);
        }

        void PaintDragMark(Graphics g, List<Band> cols)
        {
            int x = -1;
            if (_resizeCol >= 0)
            {
                Band b = cols.Find(c => c.Index == _resizeCol);
                x = b.Pos + _resizeWidth;
            }
            else
            {
                Band b = cols.Find(c => c.Index == _moveTarget);
                x = _moveTarget > _moveCol ? b.Pos + b.Size - 1 : b.Pos;
            }
            using (Pen pen = new Pen(SystemColors.ControlDarkDark, 2))
                g.DrawLine(pen, x, 0, x, GridArea.Height);
        }
        #endregion

        #region mouse and keyboard
        int ResizeColAt(Point pt)
        {
            if (!_model.Options.HasControllerOption(GridControllerOptions.ResizeCols) || ResizeColsBehavior == GridResizeCellsBehavior.None)
                return -1;
            List<Band> rows = Layout(true);
            if (rows.Count == 0 || rows[0].Index > _model.Rows.HeaderCount || pt.Y >= rows[0].Pos + rows[0].Size)
                return -1;
            foreach (Band c in Layout(false))
                if (Math.Abs(pt.X - (c.Pos + c.Size)) <= 3)
                    return c.Index;
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused)
                Focus();
            _downPoint = e.Location;
            _dragStarted = false;
            _resizeCol = e.Button == MouseButtons.Left ? ResizeColAt(e.Location) : -1;
            if (_resizeCol >= 0)
            {
                _resizeWidth = _model.ColWidths[_resizeCol];
                return;
            }
            int row, col;
            if (!PointToRowCol(e.Location, out row, out col))
            {
                _downRow = _downCol = -1;
                return;
            }
            _downRow = row;
            _downCol = col;
            if (row <= _model.Rows.HeaderCount)
            {
                if (col > _model.Cols.HeaderCount && e.Button == MouseButtons.Left && _model.Options.HasControllerOption(GridControllerOptions.MoveCols))
                    _moveCol = col;
                return;
            }
            if ((SelectCellsMouseButtonsMask & e.Button) == 0)
                return;
            SelectOnMouseDown(row, Math.Max(col, _model.Cols.HeaderCount + 1));
        }

        void SelectOnMouseDown(int row, int col)
        {
            SelectionMode mode = ListBoxSelectionMode;
            bool multi = mode == SelectionMode.MultiExtended || mode == SelectionMode.MultiSimple;
            if (!multi)
            {
                CurrentCell.MoveTo(row, col, GridSetCurrentCellOptions.ScrollInView);
                _anchorRow = row;
                return;
            }
            GridRangeInfo range = GridRangeInfo.Row(row);
            if ((ModifierKeys & Keys.Control) != 0 || mode == SelectionMode.MultiSimple)
            {
                if (_model.Selections.Ranges.Contains(range))
                    _model.Selections.Remove(range);
                else
                    _model.Selections.Add(range);
                _anchorRow = row;
            }
            else if ((ModifierKeys & Keys.Shift) != 0 && _anchorRow > 0)
            {
                GridRangeInfo block = GridRangeInfo.Rows(_anchorRow, row);
                _model.Selections.Change(block, GridSelectionReason.MouseDown, () => { _model.Selections.Ranges.Clear(); _model.Selections.Ranges.Add(block); });
            }
            else if (!_model.Selections.Ranges.AnyRangeIntersectsRow(row))
            {
                if (_model.Selections.Clear(true))
                    _model.Selections.Add(range);
                _anchorRow = row;
            }
            CurrentCell.MoveTo(row, col, GridSetCurrentCellOptions.ScrollInView, false);
        }

        /// <summary>Makes the row the only selected range.</summary>
        internal void SelectOnlyRow(int row)
        {
            GridRangeInfo range = GridRangeInfo.Row(row);
            GridRangeInfoList ranges = _model.Selections.Ranges;
            if (ranges.Count == 1 && ranges[0].Equals(range))
                return;
            _model.Selections.Change(range, GridSelectionReason.SetCurrentCell, () => { ranges.Clear(); ranges.Add(range); });
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_resizeCol >= 0 && e.Button == MouseButtons.Left)
            {
                Band b = Layout(false).Find(c => c.Index == _resizeCol);
                GridResizingColumnsEventArgs args = new GridResizingColumnsEventArgs(GridRangeInfo.Col(_resizeCol), Math.Max(0, e.X - b.Pos), GridResizeCellsReason.MouseMove);
                OnResizingColumns(args);
                if (!args.Cancel)
                    _resizeWidth = args.Width;
                base.Invalidate();
                return;
            }
            int hr, hc;
            PointToRowCol(e.Location, out hr, out hc);
            if (hr != _hoverRow || hc != _hoverCol)
            {
                if (_hoverRow >= 0 && _hoverCol >= 0)
                    OnCellMouseHoverLeave(new GridCellMouseEventArgs(_hoverRow, _hoverCol, e));
                _hoverRow = hr; _hoverCol = hc;
                if (hr >= 0 && hc >= 0)
                    OnCellMouseHoverEnter(new GridCellMouseEventArgs(hr, hc, e));
            }
            Cursor cursor = ResizeColAt(e.Location) >= 0 ? Cursors.VSplit : Cursors.Default;
            if (hr >= 0 && hc >= 0)
            {
                GridCellCursorEventArgs ce = new GridCellCursorEventArgs(hr, hc, cursor);
                OnCellCursor(ce);
                if (ce.Cancel)
                    cursor = ce.Cursor;
            }
            Cursor = cursor;
            if (e.Button != MouseButtons.Left || _downRow < 0)
                return;
            bool moved = Math.Abs(e.X - _downPoint.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - _downPoint.Y) > SystemInformation.DragSize.Height;
            if (_moveCol >= 0 && moved)
            {
                int row, col;
                PointToRowCol(new Point(e.X, _downPoint.Y), out row, out col);
                _moveTarget = col > _model.Cols.HeaderCount ? col : -1;
                base.Invalidate();
            }
            else if (moved && !_dragStarted && AllowDragSelectedRows && AllowDrop && _downRow > _model.Rows.HeaderCount)
            {
                _dragStarted = true;
                DoDragDrop(new DataObject(), DragDropEffects.Move);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_resizeCol >= 0)
            {
                int col = _resizeCol;
                _resizeCol = -1;
                GridResizingColumnsEventArgs args = new GridResizingColumnsEventArgs(GridRangeInfo.Col(col), _resizeWidth, GridResizeCellsReason.MouseUp);
                OnResizingColumns(args);
                if (!args.Cancel)
                {
                    GridRowColSizeChangingEventArgs changing = new GridRowColSizeChangingEventArgs(col, col, new[] { args.Width });
                    OnColWidthsChanging(changing);
                    if (!changing.Cancel)
                        _model.ColWidths[col] = changing.Values[0];
                }
                UpdateScrollBars();
                Invalidate();
                return;
            }
            if (_moveCol >= 0 && _moveTarget >= 0 && _moveTarget != _moveCol)
            {
                int from = _moveCol, target = _moveTarget;
                _moveCol = _moveTarget = -1;
                GridRangeMovingEventArgs moving = new GridRangeMovingEventArgs(from, 1, target);
                OnColsMoving(moving);
                if (!moving.Cancel)
                {
                    _model.Cols.MoveRange(from, 1, moving.Target);
                    OnColsMoved(new GridRangeMovedEventArgs(from, 1, moving.Target));
                }
                Invalidate();
                return;
            }
            bool wasMove = _moveTarget >= 0;
            _moveCol = _moveTarget = -1;
            if (wasMove)
                base.Invalidate();
            int row, c;
            if (_downRow >= 0 && PointToRowCol(e.Location, out row, out c) && row == _downRow && c == _downCol)
                OnCellClick(new GridCellClickEventArgs(row, c, e, IsOverImage(row, c, e.Location)));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int row, col;
            if (PointToRowCol(e.Location, out row, out col))
                OnCellDoubleClick(new GridCellClickEventArgs(row, col, e, IsOverImage(row, col, e.Location)));
        }

        bool IsOverImage(int row, int col, Point pt)
        {
            Rectangle cell = RangeInfoToRectangle(GridRangeInfo.Cell(row, col));
            return GridPainter.ImageBounds(cell, _model.GetCellInfo(row, col)).Contains(pt);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>Key downs reach the current cell (OnCurrentCellKeyDown) before OnKeyDown.</summary>
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
            if ((m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN) && CurrentCell.HasCurrentCell)
            {
                KeyEventArgs e = new KeyEventArgs((Keys)(int)(long)m.WParam | ModifierKeys);
                OnCurrentCellKeyDown(e);
                if (e.Handled)
                    return true;
            }
            return base.ProcessKeyEventArgs(ref m);
        }

        /// <summary>Arrow, page, Home and End keys move the current cell; with Shift in a multiple selection mode they extend the row selection.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            int row = CurrentCell.RowIndex, col = CurrentCell.ColIndex;
            if (row < 0)
                row = _model.Rows.HeaderCount;
            int page = Math.Max(1, ScrollableVisibleRows());
            switch (e.KeyCode)
            {
                case Keys.Up: row--; break;
                case Keys.Down: row++; break;
                case Keys.Left: col--; break;
                case Keys.Right: col++; break;
                case Keys.PageUp: row -= page; break;
                case Keys.PageDown: row += page; break;
                case Keys.Home: row = _model.Rows.HeaderCount + 1; break;
                case Keys.End: row = _model.RowCount; break;
                default: return;
            }
            bool multi = ListBoxSelectionMode == SelectionMode.MultiExtended;
            if (multi && e.Shift && _anchorRow > 0)
            {
                CurrentCell.MoveTo(row, col, GridSetCurrentCellOptions.ScrollInView, false);
                GridRangeInfo block = GridRangeInfo.Rows(_anchorRow, CurrentCell.RowIndex);
                _model.Selections.Change(block, GridSelectionReason.ArrowKey, () => { _model.Selections.Ranges.Clear(); _model.Selections.Ranges.Add(block); });
            }
            else
            {
                CurrentCell.MoveTo(row, col, GridSetCurrentCellOptions.ScrollInView);
                _anchorRow = CurrentCell.RowIndex;
            }
            e.Handled = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (_hoverRow >= 0 && _hoverCol >= 0)
                OnCellMouseHoverLeave(new GridCellMouseEventArgs(_hoverRow, _hoverCol, new MouseEventArgs(MouseButtons.None, 0, -1, -1, 0)));
            _hoverRow = _hoverCol = -1;
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        #endregion
    }

    /// <summary>The grid control placed on forms.</summary>
    public class GridControl : GridControlBase
    {
        public GridControl() { }
        public GridControl(GridModel model) : base(model) { }
    }
}
