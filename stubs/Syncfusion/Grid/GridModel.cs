// Stands in for Syncfusion.Windows.Forms.Grid.GridModel and its parts (sizes, hidden rows and
// columns, selections, options, properties): written from what the EltaDor code does with them;
// no vendor code recalled.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    [Flags]
    public enum GridControllerOptions { None = 0, ClickCells = 1, ResizeRows = 2, ResizeCols = 4, SelectCells = 8, MoveRows = 16, MoveCols = 32, DragSelectRowOrColumn = 64, OleDataSource = 128, OleDropTarget = 256, ExcelLikeSelection = 512, All = 1023 }

    [Flags]
    public enum GridResizeToFitOptions { None = 0, NoShrinkSize = 1, IncludeHeaders = 2, IncludeFooters = 4, IncludeCellsWithLongText = 8, ResizeCoveredCells = 16 }

    public enum GridResizeCellsBehavior { None, ResizeSingle, ResizeAll, InsideGrid, OutlineHeaders }
    public enum GridShowCurrentCellBorder { AlwaysVisible, HideAlways, WhenGridActive, GrayWhenLostFocus }
    public enum GridRefreshCurrentCellBehavior { None, RefreshCell, RefreshRow }

    /// <summary>Header and frozen counts, default size and moves of the rows or the columns.</summary>
    public class GridModelRowColOperations
    {
        readonly GridModel _model;
        readonly bool _rows;
        internal GridModelRowColOperations(GridModel model, bool rows) { _model = model; _rows = rows; DefaultSize = rows ? 20 : 65; }

        /// <summary>Index of the last header row or column (0: only the first is a header).</summary>
        public int HeaderCount { get; set; }
        /// <summary>Index of the last row or column that does not scroll.</summary>
        public int FrozenCount { get; set; }
        public int DefaultSize { get; set; }

        /// <summary>Moves count rows or columns from 'from' to 'target' with their sizes and stored styles.</summary>
        public void MoveRange(int from, int count, int target)
        {
            _model.MoveRowCols(_rows, from, count, target);
        }
    }

    /// <summary>Row heights or column widths; unset entries have the default size.</summary>
    public class GridModelRowColSizeIndexer
    {
        readonly GridModel _model;
        readonly bool _rows;
        internal readonly Dictionary<int, int> Sizes = new Dictionary<int, int>();
        internal GridModelRowColSizeIndexer(GridModel model, bool rows) { _model = model; _rows = rows; }

        public int this[int index]
        {
            get { int v; return Sizes.TryGetValue(index, out v) ? v : DefaultSize; }
            set { Sizes[index] = Math.Max(0, value); _model.RaiseChanged(); }
        }

        public int DefaultSize
        {
            get { return (_rows ? _model.Rows : _model.Cols).DefaultSize; }
            set { (_rows ? _model.Rows : _model.Cols).DefaultSize = value; }
        }

        public void SetSize(int index, int size) { this[index] = size; }
        public int GetSize(int index) { return this[index]; }

        /// <summary>Sum of the sizes from..to, hidden ones left out.</summary>
        public int GetTotal(int from, int to)
        {
            int total = 0;
            for (int i = from; i <= to; i++)
                if (!(_rows ? _model.HideRows : _model.HideCols)[i])
                    total += this[i];
            return total;
        }

        /// <summary>Sizes each row or column of the range to the text of its cells in the range.</summary>
        public void ResizeToFit(GridRangeInfo range, GridResizeToFitOptions options)
        {
            if (range == null || range.IsEmpty)
                return;
            int rowCount = _model.RowCount, colCount = _model.ColCount;
            GridRangeInfo r = range.ExpandRange(0, 0, rowCount, colCount);
            int first = _rows ? r.Top : r.Left, last = _rows ? r.Bottom : r.Right;
            for (int i = first; i <= last; i++)
            {
                int best = 0;
                int from = _rows ? r.Left : r.Top, to = _rows ? r.Right : r.Bottom;
                for (int j = from; j <= to; j++)
                {
                    GridStyleInfo style = _rows ? _model.GetCellInfo(i, j) : _model.GetCellInfo(j, i);
                    using (Font font = style.GdipFont)
                    {
                        Size s = TextRenderer.MeasureText(style.Text.Length == 0 ? " " : style.Text, font);
                        int imageWidth = style.ImageList != null && style.ImageIndex >= 0 ? style.ImageList.ImageSize.Width + 2 : 0;
                        best = Math.Max(best, _rows ? s.Height + 6 : s.Width + imageWidth + 8);
                    }
                }
                // NoShrinkSize is the only option this stub acts on, and header cells in the range
                // are measured like any others; the library's ResizeToFit also acts on the other
                // flags, such as IncludeHeaders.
                if ((options & GridResizeToFitOptions.NoShrinkSize) != 0)
                    best = Math.Max(best, this[i]);
                Sizes[i] = best;
            }
            _model.RaiseChanged();
        }

        public void ResizeToFit(GridRangeInfo range) { ResizeToFit(range, GridResizeToFitOptions.None); }

        internal void Move(int from, int count, int target) { GridModel.MoveKeys(Sizes, from, count, target); }
    }

    /// <summary>Which rows or columns are hidden: those hidden here, and the header rows (columns) when the properties show no column (row) headers.</summary>
    public class GridModelHideRowColsIndexer
    {
        readonly GridModel _model;
        readonly bool _rows;
        internal readonly HashSet<int> Hidden = new HashSet<int>();
        internal GridModelHideRowColsIndexer(GridModel model, bool rows) { _model = model; _rows = rows; }

        public bool this[int index]
        {
            get
            {
                return Hidden.Contains(index) || index <= (_rows ? _model.Rows : _model.Cols).HeaderCount
                    && !(_rows ? _model.Properties.ColHeaders : _model.Properties.RowHeaders);
            }
            set
            {
                if (value) Hidden.Add(index); else Hidden.Remove(index);
                _model.RaiseChanged();
            }
        }

        public void SetRange(int from, int to, bool hide)
        {
            for (int i = from; i <= to; i++)
                if (hide) Hidden.Add(i); else Hidden.Remove(i);
            _model.RaiseChanged();
        }
    }

    /// <summary>How the grid draws and prints.</summary>
    public class GridModelProperties
    {
        public bool DisplayHorzLines { get; set; } = true;
        public bool DisplayVertLines { get; set; } = true;
        public bool ForceImmediateRepaint { get; set; }
        public Color GridLineColor { get; set; } = SystemColors.ControlLight;
        public Color BackgroundColor { get; set; } = SystemColors.AppWorkspace;
        public bool PrintHorzLines { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
        public bool PrintFrame { get; set; } = true;
        public bool PrintColHeader { get; set; } = true;
        public bool PrintRowHeader { get; set; } = true;
        public bool ColHeaders { get; set; } = true;
        public bool RowHeaders { get; set; } = true;
        public bool MarkColHeader { get; set; }
        public bool MarkRowHeader { get; set; }
    }

    /// <summary>What the user may do with the mouse and how selections and borders behave.</summary>
    public class GridModelOptions
    {
        public GridControllerOptions ControllerOptions { get; set; } = GridControllerOptions.All & ~GridControllerOptions.MoveRows & ~GridControllerOptions.MoveCols;

        public void SetControllerOption(GridControllerOptions option, bool value)
        {
            ControllerOptions = value ? ControllerOptions | option : ControllerOptions & ~option;
        }

        public bool HasControllerOption(GridControllerOptions option) { return (ControllerOptions & option) == option; }

        public GridBorderStyle DefaultGridBorderStyle { get; set; } = GridBorderStyle.Solid;
        public bool ExcelLikeCurrentCell { get; set; }
        public bool ExcelLikeSelectionFrame { get; set; }
        public SelectionMode ListBoxSelectionMode { get; set; } = SelectionMode.None;
        public MouseButtons SelectCellsMouseButtonsMask { get; set; } = MouseButtons.Left;
        public bool AllowDragSelectedRows { get; set; }
        public GridResizeCellsBehavior ResizeRowsBehavior { get; set; } = GridResizeCellsBehavior.ResizeSingle;
        public GridResizeCellsBehavior ResizeColsBehavior { get; set; } = GridResizeCellsBehavior.ResizeSingle;
        public bool NumberedColHeaders { get; set; } = true;
        public bool NumberedRowHeaders { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    /// <summary>The selected ranges; changes are announced through the model's selection events.</summary>
    public class GridModelSelections
    {
        readonly GridModel _model;
        internal GridModelSelections(GridModel model) { _model = model; }

        public GridRangeInfoList Ranges { get; } = new GridRangeInfoList();
        public int Count { get { return Ranges.Count; } }

        /// <summary>Selects the range unless a SelectionChanging handler cancels.</summary>
        public bool Add(GridRangeInfo range) { return Change(range, GridSelectionReason.SelectRange, () => Ranges.Add(range)); }

        public bool Remove(GridRangeInfo range) { return Change(range, GridSelectionReason.SelectRange, () => Ranges.Remove(range)); }

        public void SelectRange(GridRangeInfo range, bool select) { if (select) Add(range); else Remove(range); }

        public void Clear() { Clear(true); }

        /// <summary>Clears every range; with notify the change can be cancelled by a handler.</summary>
        public bool Clear(bool notify)
        {
            if (!notify)
            {
                Ranges.Clear();
                _model.RaiseChanged();
                return true;
            }
            return Change(GridRangeInfo.Empty, GridSelectionReason.Clear, Ranges.Clear);
        }

        internal bool Change(GridRangeInfo range, GridSelectionReason reason, Action apply)
        {
            GridSelectionChangingEventArgs e = new GridSelectionChangingEventArgs(range, reason);
            _model.OnSelectionChanging(e);
            if (e.Cancel)
                return false;
            apply();
            _model.OnSelectionChanged(new GridSelectionChangedEventArgs(range, reason));
            _model.RaiseChanged();
            return true;
        }

        /// <summary>The selected ranges, with the current cell when nothing else is selected and considerCurrentCell is set.</summary>
        public void GetSelectedRanges(out GridRangeInfoList ranges, bool considerCurrentCell)
        {
            ranges = new GridRangeInfoList();
            foreach (GridRangeInfo r in Ranges)
                ranges.Add(r);
            if (ranges.Count == 0 && considerCurrentCell && _model.CurrentCellRow > 0)
                ranges.Add(GridRangeInfo.Cell(_model.CurrentCellRow, _model.CurrentCellCol));
            if (ranges.Count > 0)
                ranges.ActiveRange = Ranges.ActiveRange.IsEmpty ? ranges[ranges.Count - 1] : Ranges.ActiveRange;
        }

        /// <summary>Whole-row ranges covering every row that has a selected cell.</summary>
        public GridRangeInfoList GetSelectedRows(bool considerRangeList, bool considerCurrentCell)
        {
            GridRangeInfoList rows = new GridRangeInfoList();
            if (considerRangeList)
                foreach (GridRangeInfo r in Ranges)
                    rows.Add(GridRangeInfo.Rows(r.Top, Math.Min(r.Bottom, _model.RowCount)));
            if (rows.Count == 0 && considerCurrentCell && _model.CurrentCellRow > 0)
                rows.Add(GridRangeInfo.Row(_model.CurrentCellRow));
            return rows;
        }
    }

    /// <summary>Draws cells of one cell type; registered in CellModels under the type's name.</summary>
    public abstract class GridCellModelBase
    {
        protected GridCellModelBase(GridModel model) { Model = model; }
        public GridModel Model { get; private set; }
        public abstract void Draw(Graphics g, Rectangle bounds, int rowIndex, int colIndex, GridStyleInfo style);
    }

    /// <summary>A header cell that shows the sort direction kept in the style's Tag as an arrow.</summary>
    public class GridSortColumnHeaderCellModel : GridCellModelBase
    {
        public GridSortColumnHeaderCellModel(GridModel model) : base(model) { }

        public override void Draw(Graphics g, Rectangle bounds, int rowIndex, int colIndex, GridStyleInfo style)
        {
            GridPainter.DrawText(g, new Rectangle(bounds.X, bounds.Y, Math.Max(0, bounds.Width - 12), bounds.Height), style);
            if (!(style.Tag is ListSortDirection))
                return;
            int cx = bounds.Right - 8, cy = bounds.Top + bounds.Height / 2;
            Point[] arrow = (ListSortDirection)style.Tag == ListSortDirection.Ascending
                ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 3) }
                : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) };
            using (SolidBrush b = new SolidBrush(style.TextColor))
                g.FillPolygon(b, arrow);
        }
    }

    public class GridCellModelCollection : Dictionary<string, GridCellModelBase> { }

    /// <summary>
    /// Rows, columns, stored cell styles and the query events of a grid. Row 0 and column 0 are
    /// headers; RowCount and ColCount count the rows and columns after them. A handler of
    /// QueryRowCount, QueryColCount or QueryCellInfo makes the grid virtual.
    /// </summary>
    public class GridModel
    {
        readonly Dictionary<long, GridStyleInfo> _cells = new Dictionary<long, GridStyleInfo>();
        int _rowCount, _colCount;
        int? _cachedRowCount, _cachedColCount;

        public GridModel()
        {
            Rows = new GridModelRowColOperations(this, true);
            Cols = new GridModelRowColOperations(this, false);
            RowHeights = new GridModelRowColSizeIndexer(this, true);
            ColWidths = new GridModelRowColSizeIndexer(this, false);
            HideRows = new GridModelHideRowColsIndexer(this, true);
            HideCols = new GridModelHideRowColsIndexer(this, false);
            Selections = new GridModelSelections(this);
            BaseStylesMap = new GridBaseStylesMap(this);
            ColWidthEntries = new GridColWidthsCollection(this);
            RowHeightEntries = new GridRowHeightsCollection(this);
        }

        public GridBaseStylesMap BaseStylesMap { get; private set; }
        public GridColWidthsCollection ColWidthEntries { get; private set; }
        public GridRowHeightsCollection RowHeightEntries { get; private set; }
        public GridRangeStyleCollection RangeStyles { get; } = new GridRangeStyleCollection();

        public event GridRowColCountEventHandler QueryRowCount;
        public event GridRowColCountEventHandler QueryColCount;
        public event GridQueryCellInfoEventHandler QueryCellInfo;
        public event GridSaveCellInfoEventHandler SaveCellInfo;
        public event GridQueryCoveredRangeEventHandler QueryCoveredRange;
        public event GridSelectionChangingEventHandler SelectionChanging;
        public event GridSelectionChangedEventHandler SelectionChanged;
        /// <summary>Raised when anything shown changed, so views can repaint.</summary>
        public event EventHandler Changed;

        public GridModel Model { get { return this; } }
        public GridModelRowColOperations Rows { get; private set; }
        public GridModelRowColOperations Cols { get; private set; }
        public GridModelRowColSizeIndexer RowHeights { get; private set; }
        public GridModelRowColSizeIndexer ColWidths { get; private set; }
        public GridModelHideRowColsIndexer HideRows { get; private set; }
        public GridModelHideRowColsIndexer HideCols { get; private set; }
        public GridModelSelections Selections { get; private set; }
        public GridModelProperties Properties { get; } = new GridModelProperties();
        public GridModelOptions Options { get; } = new GridModelOptions();
        public GridCellModelCollection CellModels { get; } = new GridCellModelCollection();
        /// <summary>Style every cell starts from.</summary>
        public GridStyleInfo TableStyle { get; } = new GridStyleInfo();
        /// <summary>Style header cells start from, laid over TableStyle.</summary>
        public GridStyleInfo HeaderStyle { get; } = NewHeaderStyle();
        public bool EnableLegacyStyle { get; set; } = true;
        internal int CurrentCellRow { get; set; } = -1;
        internal int CurrentCellCol { get; set; } = -1;

        static GridStyleInfo NewHeaderStyle()
        {
            GridStyleInfo s = new GridStyleInfo();
            s.Interior = new Syncfusion.Drawing.BrushInfo(SystemColors.Control);
            s.CellType = "Header";
            s.HorizontalAlignment = GridHorizontalAlignment.Center;
            return s;
        }

        /// <summary>Rows after the header; asked of QueryRowCount handlers first.</summary>
        public int RowCount
        {
            get
            {
                // read once: another thread's ResetVolatileData may clear the cache meanwhile
                int? count = _cachedRowCount;
                if (!count.HasValue)
                {
                    GridRowColCountEventArgs e = new GridRowColCountEventArgs(_rowCount);
                    OnQueryRowCount(e);
                    _cachedRowCount = count = e.Handled ? e.Count : _rowCount;
                }
                return count.Value;
            }
            set { _rowCount = value; _cachedRowCount = null; RaiseChanged(); }
        }

        /// <summary>Columns after the header; asked of QueryColCount handlers first.</summary>
        public int ColCount
        {
            get
            {
                // read once: another thread's ResetVolatileData may clear the cache meanwhile
                int? count = _cachedColCount;
                if (!count.HasValue)
                {
                    GridRowColCountEventArgs e = new GridRowColCountEventArgs(_colCount);
                    OnQueryColCount(e);
                    _cachedColCount = count = e.Handled ? e.Count : _colCount;
                }
                return count.Value;
            }
            set { _colCount = value; _cachedColCount = null; RaiseChanged(); }
        }

        /// <summary>
        /// The style a cell is shown with (as GetCellInfo); what is set on it is stored with the
        /// cell and announced through SaveCellInfo.
        /// </summary>
        public GridStyleInfo this[int rowIndex, int colIndex]
        {
            get
            {
                long key = Key(rowIndex, colIndex);
                GridStyleInfo stored;
                if (!_cells.TryGetValue(key, out stored))
                    _cells[key] = stored = new GridStyleInfo();
                GridStyleInfo shown = GetCellInfo(rowIndex, colIndex);
                shown.BindStore(stored, () =>
                {
                    OnSaveCellInfo(new GridSaveCellInfoEventArgs(rowIndex, colIndex, stored));
                    RaiseChanged();
                });
                return shown;
            }
            set
            {
                _cells[Key(rowIndex, colIndex)] = value;
                OnSaveCellInfo(new GridSaveCellInfoEventArgs(rowIndex, colIndex, value));
                RaiseChanged();
            }
        }

        /// <summary>
        /// The style a cell is shown with: the table style, the header style for header cells, the
        /// stored style, then what QueryCellInfo handlers fill in.
        /// </summary>
        public GridStyleInfo GetCellInfo(int rowIndex, int colIndex)
        {
            GridStyleInfo style = new GridStyleInfo();
            BaseStylesMap.Apply("Standard", style, 0);
            style.ModifyStyle(TableStyle);
            bool header = rowIndex <= Rows.HeaderCount || colIndex <= Cols.HeaderCount;
            if (header)
            {
                style.ModifyStyle(HeaderStyle);
                BaseStylesMap.Apply("Header", style, 0);
                BaseStylesMap.Apply(rowIndex <= Rows.HeaderCount ? "Column Header" : "Row Header", style, 0);
                if (rowIndex == 0 && colIndex > 0 && Options.NumberedColHeaders)
                    style.CellValue = ColumnLetters(colIndex);
                else if (colIndex == 0 && rowIndex > 0 && Options.NumberedRowHeaders)
                    style.CellValue = rowIndex;
            }
            RangeStyles.Apply(rowIndex, colIndex, style);
            GridStyleInfo stored;
            if (_cells.TryGetValue(Key(rowIndex, colIndex), out stored))
                style.ModifyStyle(stored);
            OnQueryCellInfo(new GridQueryCellInfoEventArgs(rowIndex, colIndex, style));
            return style;
        }

        static string ColumnLetters(int col)
        {
            string s = "";
            for (; col > 0; col = (col - 1) / 26)
                s = (char)('A' + (col - 1) % 26) + s;
            return s;
        }

        /// <summary>Forgets counts asked of the query events, so they are asked again.</summary>
        public void ResetVolatileData()
        {
            _cachedRowCount = null;
            _cachedColCount = null;
        }

        public void ClearCells() { _cells.Clear(); RaiseChanged(); }

        protected virtual void OnQueryRowCount(GridRowColCountEventArgs e) { if (QueryRowCount != null) QueryRowCount(this, e); }
        protected virtual void OnQueryColCount(GridRowColCountEventArgs e) { if (QueryColCount != null) QueryColCount(this, e); }
        protected virtual void OnQueryCellInfo(GridQueryCellInfoEventArgs e) { if (QueryCellInfo != null) QueryCellInfo(this, e); }
        protected virtual void OnQueryCoveredRange(GridQueryCoveredRangeEventArgs e) { if (QueryCoveredRange != null) QueryCoveredRange(this, e); }

        /// <summary>The block of cells in one row drawn as one cell starting at this cell, or Empty.</summary>
        public GridRangeInfo GetCoveredRange(int rowIndex, int colIndex)
        {
            GridQueryCoveredRangeEventArgs e = new GridQueryCoveredRangeEventArgs(rowIndex, colIndex);
            OnQueryCoveredRange(e);
            return e.Handled && e.Range != null ? e.Range : GridRangeInfo.Empty;
        }

        protected virtual void OnSaveCellInfo(GridSaveCellInfoEventArgs e) { if (SaveCellInfo != null) SaveCellInfo(this, e); }
        internal void OnSelectionChanging(GridSelectionChangingEventArgs e) { if (SelectionChanging != null) SelectionChanging(this, e); }
        internal void OnSelectionChanged(GridSelectionChangedEventArgs e) { if (SelectionChanged != null) SelectionChanged(this, e); }
        internal void RaiseChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        static long Key(int row, int col) { return ((long)row << 32) | (uint)col; }

        internal void MoveRowCols(bool rows, int from, int count, int target)
        {
            (rows ? RowHeights : ColWidths).Move(from, count, target);
            Dictionary<long, GridStyleInfo> moved = new Dictionary<long, GridStyleInfo>();
            foreach (KeyValuePair<long, GridStyleInfo> kv in _cells)
            {
                int r = (int)(kv.Key >> 32), c = (int)(uint)kv.Key;
                int i = MovedIndex(rows ? r : c, from, count, target);
                moved[rows ? Key(i, c) : Key(r, i)] = kv.Value;
            }
            _cells.Clear();
            foreach (KeyValuePair<long, GridStyleInfo> kv in moved)
                _cells[kv.Key] = kv.Value;
            RaiseChanged();
        }

        /// <summary>Where index ends up when count entries at from move so they start at target.</summary>
        internal static int MovedIndex(int index, int from, int count, int target)
        {
            if (index >= from && index < from + count)
                return target + index - from;
            if (target > from && index >= from + count && index < target + count)
                return index - count;
            if (target < from && index >= target && index < from)
                return index + count;
            return index;
        }

        internal static void MoveKeys(Dictionary<int, int> map, int from, int count, int target)
        {
            Dictionary<int, int> moved = new Dictionary<int, int>();
            foreach (KeyValuePair<int, int> kv in map)
                moved[MovedIndex(kv.Key, from, count, target)] = kv.Value;
            map.Clear();
            foreach (KeyValuePair<int, int> kv in moved)
                map[kv.Key] = kv.Value;
        }
    }
}
