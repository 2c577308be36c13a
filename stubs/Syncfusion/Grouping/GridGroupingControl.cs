// Stands in for Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl: shows a DataTable as
// a grid with a header row, an optional filter bar, sorting by header click, grouping with
// collapsible captions and summary rows, built on this replacement's GridControlBase. Written from
// what the EltaDor code sets and calls; no vendor code recalled.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public delegate void GridTableCellStyleInfoEventHandler(object sender, GridTableCellStyleInfoEventArgs e);

    /// <summary>Where a cell of the grouping grid lies: its kind, row, column and record.</summary>
    public class GridTableCellStyleInfoIdentity
    {
        internal GridTableCellStyleInfoIdentity(GridTableCellType type, int rowIndex, int colIndex, GridColumnDescriptor column, DataRow record)
        {
            TableCellType = type; RowIndex = rowIndex; ColIndex = colIndex; Column = column; Record = record;
        }
        public GridTableCellType TableCellType { get; private set; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public GridColumnDescriptor Column { get; private set; }
        public DataRow Record { get; private set; }
    }

    public class GridTableCellStyleInfoEventArgs : EventArgs
    {
        public GridTableCellStyleInfoEventArgs(GridStyleInfo style, GridTableCellStyleInfoIdentity identity) { Style = style; TableCellIdentity = identity; }
        public GridStyleInfo Style { get; private set; }
        public GridTableCellStyleInfoIdentity TableCellIdentity { get; private set; }
    }

    /// <summary>The grid model of the grouping grid: rows and cells come from the table's layout.</summary>
    public class GridTableModel : GridModel
    {
        readonly GridGroupingControl _owner;
        internal GridTableModel(GridGroupingControl owner) { _owner = owner; }

        protected override void OnQueryRowCount(GridRowColCountEventArgs e) { e.Count = _owner.LayoutRowCount; e.Handled = true; }
        protected override void OnQueryColCount(GridRowColCountEventArgs e) { e.Count = _owner.VisibleColumns.Count; e.Handled = true; }
        protected override void OnQueryCellInfo(GridQueryCellInfoEventArgs e) { _owner.FillCell(e.RowIndex, e.ColIndex, e.Style); e.Handled = true; }
        protected override void OnQueryCoveredRange(GridQueryCoveredRangeEventArgs e) { _owner.CoverCaption(e); }
    }

    /// <summary>The expand and collapse commands of the table's groups.</summary>
    public class GridTable
    {
        readonly GridGroupingControl _owner;
        internal GridTable(GridGroupingControl owner) { _owner = owner; }
        public void ExpandAllGroups() { _owner.SetAllGroups(true); }
        public void CollapseAllGroups() { _owner.SetAllGroups(false); }
        /// <summary>The records that pass the filter bar, in display order.</summary>
        public IList<DataRow> FilteredRecords { get { return _owner.FilteredRows(); } }
    }

    class GridTableControl : GridControlBase
    {
        public GridTableControl(GridModel model) : base(model) { }
    }

    public class GridGroupingControl : Control, ISupportInitialize
    {
        enum Kind { Record, Caption, Summary }

        class Element
        {
            public Kind Kind;
            public DataRow Row;
            public string GroupKey, Caption;
            public int Depth;
            public List<DataRow> Rows;
            public GridSummaryRowDescriptor Summary;
        }

        readonly GridTableModel _model;
        readonly GridTableControl _grid;
        readonly FlowLayoutPanel _dropArea = new FlowLayoutPanel();
        readonly Splitter _splitter = new Splitter();
        readonly List<Element> _elements = new List<Element>();
        readonly HashSet<string> _collapsed = new HashSet<string>();
        readonly Dictionary<string, string> _filters = new Dictionary<string, string>();
        object _dataSource;
        DataTable _table;
        string _sortColumn;
        bool _sortAscending = true, _dirty = true;
        int _builtSummaryCount;
        ComboBox _filterEditor;

        public GridGroupingControl()
        {
            _model = new GridTableModel(this);
            _grid = new GridTableControl(_model) { Dock = DockStyle.Fill };
            _model.Options.NumberedColHeaders = false;
            _model.Options.NumberedRowHeaders = false;
            _model.ColWidths[0] = 18;
            _dropArea.Dock = DockStyle.Top;
            _dropArea.Height = 28;
            _dropArea.AllowDrop = true;
            _dropArea.BackColor = SystemColors.ControlDark;
            _dropArea.Visible = false;
            _dropArea.DragEnter += (s, e) => e.Effect = e.Data.GetDataPresent(typeof(GridColumnDescriptor)) ? DragDropEffects.Move : DragDropEffects.None;
            _dropArea.DragDrop += (s, e) => TableDescriptor.GroupedColumns.Add(((GridColumnDescriptor)e.Data.GetData(typeof(GridColumnDescriptor))).Name);
            _splitter.Dock = DockStyle.Top;
            _splitter.Visible = false;
            TableOptions = new GridTableOptions();
            TableDescriptor = new GridTableDescriptor(TableOptions);
            TopLevelGroupOptions = new GridGroupOptions();
            Table = new GridTable(this);
            TableOptions.Changed += (s, e) => ApplyOptions();
            TopLevelGroupOptions.Changed += (s, e) => Rebuild();
            TableDescriptor.GroupedColumns.Changed += (s, e) => { Rebuild(); ShowGroupedColumns(); };
            _grid.CellClick += GridCellClick;
            _grid.MouseMove += GridMouseMove;
            Controls.Add(_grid);
            Controls.Add(_splitter);
            Controls.Add(_dropArea);
            ApplyOptions();
        }

        #region properties
        /// <summary>The data shown: a DataTable, or a DataView or DataSet whose first table is shown.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                // A DataView is replaced by its whole Table, so the view's RowFilter and Sort are
                // not applied. Syncfusion binds to the view itself and shows only its rows, in its
                // order.
                _table = value as DataTable ?? (value is DataView ? ((DataView)value).Table : value is DataSet && ((DataSet)value).Tables.Count > 0 ? ((DataSet)value).Tables[0] : null);
                SyncColumns();
                Rebuild();
            }
        }

        public GridTableDescriptor TableDescriptor { get; private set; }
        public GridTableOptions TableOptions { get; private set; }
        public GridGroupOptions TopLevelGroupOptions { get; private set; }
        public GridTableModel TableModel { get { return _model; } }
        public GridControlBase TableControl { get { return _grid; } }
        public GridTable Table { get; private set; }
        public Splitter Splitter { get { return _splitter; } }
        public bool ThemesEnabled { get { return _grid.ThemesEnabled; } set { _grid.ThemesEnabled = value; } }
        /// <summary>
        /// This property and the three after it are only stored, and nothing in this control reads
        /// them. In Syncfusion's control, they change engine optimizations, caption freezing,
        /// scroll bars and drawing.
        /// </summary>
        public Syncfusion.Grouping.EngineOptimizations AllowedOptimizations { get; set; }
        public bool FreezeCaption { get; set; }
        public OfficeScrollBars GridOfficeScrollBars { get; set; }
        public bool UseDefaultsForFasterDrawing { get; set; }
        public string VersionInfo { get; set; }

        /// <summary>Shows the area above the grid where a column header can be dropped to group by it.</summary>
        public bool ShowGroupDropArea
        {
            get { return _dropArea.Visible; }
            set { _dropArea.Visible = _splitter.Visible = value; ShowGroupedColumns(); }
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            get { return base.ContextMenuStrip; }
            set { base.ContextMenuStrip = value; _grid.ContextMenuStrip = value; }
        }
        #endregion

        public event GridTableCellStyleInfoEventHandler QueryCellStyleInfo;

        public void BeginInit() { _grid.BeginUpdate(); }
        public void EndInit() { _grid.EndUpdate(true); }
        public void BeginUpdate() { _grid.BeginUpdate(); }
        public void EndUpdate(bool invalidate) { _grid.EndUpdate(invalidate); }
        public void EndUpdate() { _grid.EndUpdate(true); }

        void ApplyOptions()
        {
            _grid.ListBoxSelectionMode = TableOptions.ListBoxSelectionMode;
            _grid.GridVisualStyles = TableOptions.GridVisualStyles;
            if (TableOptions.GridLineBorder != null)
            {
                _model.Properties.GridLineColor = TableOptions.GridLineBorder.Color;
                _model.Options.DefaultGridBorderStyle = TableOptions.GridLineBorder.Style;
            }
            _model.RowHeights.DefaultSize = TableOptions.RecordRowHeight;
            _model.RowHeights[0] = TableOptions.ColumnHeaderRowHeight;
            _grid.Invalidate();
        }

        void SyncColumns()
        {
            if (_table == null)
                return;
            GridColumnDescriptorCollection cols = TableDescriptor.Columns;
            bool same = cols.Count == _table.Columns.Count;
            for (int i = 0; same && i < cols.Count; i++)
                same = cols[i].MappingName == _table.Columns[i].ColumnName;
            if (same)
                return;
            cols.Clear();
            foreach (DataColumn c in _table.Columns)
                cols.Add(new GridColumnDescriptor(c.ColumnName) { HeaderText = string.IsNullOrEmpty(c.Caption) ? c.ColumnName : c.Caption });
            _filters.Clear();
        }

        internal List<GridColumnDescriptor> VisibleColumns
        {
            get
            {
                List<GridColumnDescriptor> list = new List<GridColumnDescriptor>();
                foreach (GridColumnDescriptor c in TableDescriptor.Columns)
                    if (_table == null || _table.Columns.Contains(c.MappingName))
                        list.Add(c);
                return list;
            }
        }

        /// <summary>
        /// Only the column header row and the filter bar are laid out above the records.
        /// ShowCaption is never read, so no caption bar appears, unlike Syncfusion, which shows one
        /// while ShowCaption is true.
        /// </summary>
        int HeaderRows { get { return TopLevelGroupOptions.ShowFilterBar ? 2 : 1; } }

        internal int LayoutRowCount
        {
            get { EnsureBuilt(); return HeaderRows - 1 + _elements.Count; }
        }

        void Rebuild()
        {
            _dirty = true;
            _model.Rows.FrozenCount = HeaderRows - 1;
            _model.ResetVolatileData();
            _grid.Invalidate();
        }

        void EnsureBuilt()
        {
            if (!_dirty && _builtSummaryCount == TableDescriptor.SummaryRows.Count)
                return;
            _dirty = false;
            _builtSummaryCount = TableDescriptor.SummaryRows.Count;
            _elements.Clear();
            List<DataRow> rows = FilteredRows();
            AddGroup(rows, 0, "");
            foreach (GridSummaryRowDescriptor s in TableDescriptor.SummaryRows)
                _elements.Add(new Element { Kind = Kind.Summary, Rows = rows, Summary = s });
        }

        void AddGroup(List<DataRow> rows, int depth, string parentKey)
        {
            SortColumnDescriptorCollection groups = TableDescriptor.GroupedColumns;
            if (depth >= groups.Count)
            {
                foreach (DataRow r in rows)
                    _elements.Add(new Element { Kind = Kind.Record, Row = r, Depth = depth });
                return;
            }
            string column = groups[depth];
            List<string> order = new List<string>();
            Dictionary<string, List<DataRow>> byKey = new Dictionary<string, List<DataRow>>();
            foreach (DataRow r in rows)
            {
                string k = _table.Columns.Contains(column) ? Convert.ToString(r[column], CultureInfo.CurrentCulture) : "";
                List<DataRow> list;
                if (!byKey.TryGetValue(k, out list))
                {
                    byKey[k] = list = new List<DataRow>();
                    order.Add(k);
                }
                list.Add(r);
            }
            foreach (string k in order)
            {
                string key = parentKey + "\u0001" + k;
                List<DataRow> list = byKey[k];
                string items = LocalizationProvider.GetText("Items", "Items", this);
                _elements.Add(new Element { Kind = Kind.Caption, GroupKey = key, Depth = depth, Rows = list, Caption = column + ": " + k + " - " + list.Count + " " + items });
                if (_collapsed.Contains(key))
                    continue;
                AddGroup(list, depth + 1, key);
                foreach (GridSummaryRowDescriptor s in TableDescriptor.SummaryRows)
                    _elements.Add(new Element { Kind = Kind.Summary, Rows = list, Summary = s, Depth = depth + 1 });
            }
        }

        /// <summary>The table's rows that pass the filter bar, sorted by the grouped columns, then the sort column.</summary>
        internal List<DataRow> FilteredRows()
        {
            List<DataRow> rows = new List<DataRow>();
            if (_table == null)
                return rows;
            foreach (DataRow r in _table.Rows)
                if (r.RowState != DataRowState.Deleted && PassesFilters(r))
                    rows.Add(r);
            List<string> keys = new List<string>(TableDescriptor.GroupedColumns.Names);
            if (_sortColumn != null)
                keys.Add(_sortColumn);
            keys.RemoveAll(k => !_table.Columns.Contains(k));
            if (keys.Count > 0)
            {
                List<DataRow> sorted = new List<DataRow>(rows);
                Comparison<DataRow> cmp = (a, b) =>
                {
                    foreach (string k in keys)
                    {
                        int c = CompareValues(a[k], b[k]);
                        if (k == _sortColumn && !_sortAscending)
                            c = -c;
                        if (c != 0)
                            return c;
                    }
                    return rows.IndexOf(a).CompareTo(rows.IndexOf(b));
                };
                sorted.Sort(cmp);
                rows = sorted;
            }
            return rows;
        }

        static int CompareValues(object a, object b)
        {
            bool na = a == null || a == DBNull.Value, nb = b == null || b == DBNull.Value;
            if (na || nb)
                return na.CompareTo(nb) * -1;
            IComparable ca = a as IComparable;
            if (ca != null && a.GetType() == b.GetType())
                return ca.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        bool PassesFilters(DataRow r)
        {
            foreach (KeyValuePair<string, string> f in _filters)
                if (_table.Columns.Contains(f.Key) && !FilterMatches(r[f.Key], f.Value))
                    return false;
            return true;
        }

        /// <summary>
        /// With a dynamic filter wired, the text may start with one of its compare operators
        /// (=, &lt;&gt;, &gt;, &gt;=, &lt;, &lt;=, Like); otherwise it must equal the value.
        /// </summary>
        bool FilterMatches(object value, string filter)
        {
            string text = Convert.ToString(value, CultureInfo.CurrentCulture);
            if (DynamicFilter == null)
                return string.Equals(text, filter, StringComparison.CurrentCultureIgnoreCase);
            foreach (string op in DynamicFilter.CompareOperators)
            {
                if (!filter.StartsWith(op, StringComparison.OrdinalIgnoreCase))
                    continue;
                string operand = filter.Substring(op.Length).Trim();
                double a, b;
                bool numeric = double.TryParse(text, out a) & double.TryParse(operand, out b);
                int c = numeric ? a.CompareTo(b) : string.Compare(text, operand, StringComparison.CurrentCultureIgnoreCase);
                switch (op.Trim().ToUpperInvariant())
                {
                    case "=": return c == 0;
                    case "<>": return c != 0;
                    case ">": return c > 0;
                    case ">=": return c >= 0;
                    case "<": return c < 0;
                    case "<=": return c <= 0;
                    case "LIKE": return text.IndexOf(operand, StringComparison.CurrentCultureIgnoreCase) >= 0;
                }
            }
            return text.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <summary>Set by GridDynamicFilter.WireGrid: gives the filter bar its compare operators.</summary>
        internal Syncfusion.GridHelperClasses.GridDynamicFilter DynamicFilter { get; set; }

        internal void SetAllGroups(bool expand)
        {
            _collapsed.Clear();
            if (!expand)
                CollectKeys(FilteredRows(), 0, "");
            Rebuild();
        }

        /// <summary>Adds the key of every group and nested group of the rows to the collapsed set.</summary>
        void CollectKeys(List<DataRow> rows, int depth, string parentKey)
        {
            if (depth >= TableDescriptor.GroupedColumns.Count)
                return;
            string column = TableDescriptor.GroupedColumns[depth];
            Dictionary<string, List<DataRow>> byKey = new Dictionary<string, List<DataRow>>();
            foreach (DataRow r in rows)
            {
                string k = _table.Columns.Contains(column) ? Convert.ToString(r[column], CultureInfo.CurrentCulture) : "";
                if (!byKey.ContainsKey(k))
                    byKey[k] = new List<DataRow>();
                byKey[k].Add(r);
            }
            foreach (KeyValuePair<string, List<DataRow>> kv in byKey)
            {
                string key = parentKey + "\u0001" + kv.Key;
                _collapsed.Add(key);
                CollectKeys(kv.Value, depth + 1, key);
            }
        }

        void ShowGroupedColumns()
        {
            _dropArea.Controls.Clear();
            if (TableDescriptor.GroupedColumns.Count == 0)
            {
                _dropArea.Controls.Add(new Label { AutoSize = true, ForeColor = SystemColors.ControlLightLight, Margin = new Padding(4, 7, 0, 0), Text = LocalizationProvider.GetText("GroupDropAreaText", "Drag a column header here to group by that column", this) });
                return;
            }
            foreach (string name in TableDescriptor.GroupedColumns)
            {
                Button b = new Button { Text = name, AutoSize = true, FlatStyle = FlatStyle.Flat, BackColor = SystemColors.Control };
                string column = name;
                b.Click += (s, e) => TableDescriptor.GroupedColumns.Remove(column);
                _dropArea.Controls.Add(b);
            }
        }

        /// <summary>Fills the style of a layout cell, then lets QueryCellStyleInfo handlers change it.</summary>
        internal void FillCell(int row, int col, GridStyleInfo style)
        {
            EnsureBuilt();
            List<GridColumnDescriptor> cols = VisibleColumns;
            GridColumnDescriptor column = col >= 1 && col <= cols.Count ? cols[col - 1] : null;
            GridTableDescriptorAppearance a = TableDescriptor.Appearance;
            style.ModifyStyle(a.AnyCell);
            GridTableCellType type;
            DataRow record = null;
            if (row == 0)
            {
                type = col == 0 ? GridTableCellType.EmptyCell : GridTableCellType.ColumnHeaderCell;
                style.CellType = GridCellTypeName.Header;
                style.ModifyStyle(a.ColumnHeaderCell);
                if (column != null)
                {
                    style.CellValue = column.HeaderText;
                    if (column.Name == _sortColumn)
                    {
                        style.CellType = "ColumnHeaderCell";
                        style.Tag = _sortAscending ? ListSortDirection.Ascending : ListSortDirection.Descending;
                    }
                }
            }
            else if (row == 1 && HeaderRows == 2)
            {
                type = GridTableCellType.FilterBarCell;
                style.Interior = new Syncfusion.Drawing.BrushInfo(SystemColors.Info);
                style.ModifyStyle(a.FilterBarCell);
                string f;
                style.CellValue = column != null && _filters.TryGetValue(column.MappingName, out f) ? f : "";
            }
            else
            {
                int index = row - HeaderRows;
                Element e = index >= 0 && index < _elements.Count ? _elements[index] : null;
                if (e == null)
                    type = GridTableCellType.EmptyCell;
                else if (e.Kind == Kind.Caption)
                {
                    type = col == 0 ? GridTableCellType.GroupCaptionPlusMinusCell : GridTableCellType.GroupCaption;
                    style.ModifyStyle(a.AnyGroupCell);
                    style.ModifyStyle(a.GroupCaptionCell);
                    style.CellValue = col == 0 ? (_collapsed.Contains(e.GroupKey) ? "+" : "-") : col == 1 ? new string(' ', e.Depth * 2) + e.Caption : "";
                    if (col == 0)
                        style.HorizontalAlignment = GridHorizontalAlignment.Center;
                }
                else if (e.Kind == Kind.Summary)
                {
                    type = col == 0 ? GridTableCellType.SummaryRowHeaderCell : GridTableCellType.SummaryFieldCell;
                    style.ModifyStyle(a.AnySummaryCell);
                    style.ModifyStyle(e.Summary.Appearance.AnyCell);
                    style.CellValue = col == 1 && !SummarisesColumn(e.Summary, column) ? e.Summary.Title : SummaryText(e, column);
                }
                else
                {
                    record = e.Row;
                    type = col == 0 ? GridTableCellType.RecordRowHeaderCell : GridTableCellType.RecordFieldCell;
                    style.ModifyStyle(a.AnyRecordFieldCell);
                    if (column != null)
                    {
                        style.ModifyStyle(column.Appearance);
                        style.CellValue = record[column.MappingName];
                    }
                }
            }
            if (col == 0 && type != GridTableCellType.GroupCaptionPlusMinusCell)
                style.CellValue = "";
            if (QueryCellStyleInfo != null)
                QueryCellStyleInfo(this, new GridTableCellStyleInfoEventArgs(style, new GridTableCellStyleInfoIdentity(type, row, col, column, record)));
        }

        /// <summary>A group caption spans every column after the plus-minus cell.</summary>
        internal void CoverCaption(GridQueryCoveredRangeEventArgs e)
        {
            int index = e.RowIndex - HeaderRows;
            if (e.ColIndex != 1 || index < 0 || index >= _elements.Count || _elements[index].Kind != Kind.Caption)
                return;
            e.Range = GridRangeInfo.Cells(e.RowIndex, 1, e.RowIndex, VisibleColumns.Count);
            e.Handled = true;
        }

        static bool SummarisesColumn(GridSummaryRowDescriptor s, GridColumnDescriptor column)
        {
            return column != null && s.SummaryColumns.Exists(c => c.DataMember == column.MappingName);
        }

        string SummaryText(Element e, GridColumnDescriptor column)
        {
            if (column == null)
                return "";
            GridSummaryColumnDescriptor sc = e.Summary.SummaryColumns.Find(c => c.DataMember == column.MappingName);
            if (sc == null || !_table.Columns.Contains(sc.DataMember))
                return "";
            List<object> values = new List<object>();
            foreach (DataRow r in e.Rows)
                values.Add(r[sc.DataMember]);
            return sc.GetText(values);
        }

        /// <summary>The texts of every shown row (header, captions, records, summaries) for export.</summary>
        internal List<string[]> DisplayedTexts(bool includeCaptions)
        {
            List<string[]> lines = new List<string[]>();
            int cols = VisibleColumns.Count;
            for (int row = 0; row <= LayoutRowCount; row++)
            {
                if (row == 1 && HeaderRows == 2)
                    continue;
                int index = row - HeaderRows;
                if (!includeCaptions && index >= 0 && index < _elements.Count && _elements[index].Kind == Kind.Caption)
                    continue;
                string[] line = new string[cols];
                for (int c = 1; c <= cols; c++)
                    line[c - 1] = _model.GetCellInfo(row, c).Text;
                lines.Add(line);
            }
            return lines;
        }

        void GridCellClick(object sender, GridCellClickEventArgs e)
        {
            if (e.MouseEventArgs.Button != MouseButtons.Left)
                return;
            List<GridColumnDescriptor> cols = VisibleColumns;
            GridColumnDescriptor column = e.ColIndex >= 1 && e.ColIndex <= cols.Count ? cols[e.ColIndex - 1] : null;
            if (e.RowIndex == 0 && column != null && column.AllowSort)
            {
                _sortAscending = _sortColumn == column.Name ? !_sortAscending : true;
                _sortColumn = column.Name;
                Rebuild();
            }
            else if (e.RowIndex == 1 && HeaderRows == 2 && column != null && column.AllowFilter)
                ShowFilterEditor(e.RowIndex, e.ColIndex, column);
            else
            {
                int index = e.RowIndex - HeaderRows;
                if (index >= 0 && index < _elements.Count && _elements[index].Kind == Kind.Caption)
                {
                    string key = _elements[index].GroupKey;
                    if (!_collapsed.Remove(key))
                        _collapsed.Add(key);
                    Rebuild();
                }
            }
        }

        void GridMouseMove(object sender, MouseEventArgs e)
        {
            int row, col;
            if (e.Button != MouseButtons.Left || !_dropArea.Visible || !_grid.PointToRowCol(e.Location, out row, out col) || row != 0)
                return;
            List<GridColumnDescriptor> cols = VisibleColumns;
            if (col >= 1 && col <= cols.Count)
                _grid.DoDragDrop(cols[col - 1], DragDropEffects.Move);
        }

        /// <summary>An editable drop-down over the filter cell: "(All)" clears the filter; a value or typed text filters.</summary>
        void ShowFilterEditor(int row, int col, GridColumnDescriptor column)
        {
            CloseFilterEditor();
            Rectangle r = _grid.RangeInfoToRectangle(GridRangeInfo.Cell(row, col));
            if (r.IsEmpty)
                return;
            string all = LocalizationProvider.GetText("FilterBarAll", "(All)", this);
            // The list holds only "(All)" and the column's distinct values. Syncfusion's filter
            // bar also offers a custom filter entry, which this stub lacks.
            ComboBox box = new ComboBox { Bounds = r, DropDownStyle = DynamicFilter == null ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown };
            box.Items.Add(all);
            SortedSet<string> values = new SortedSet<string>();
            foreach (DataRow d in _table.Rows)
                if (d.RowState != DataRowState.Deleted)
                    values.Add(Convert.ToString(d[column.MappingName], CultureInfo.CurrentCulture));
            foreach (string v in values)
                box.Items.Add(v);
            string current;
            if (_filters.TryGetValue(column.MappingName, out current))
                box.Text = current;
            Action apply = () =>
            {
                string text = box.Text;
                if (string.IsNullOrEmpty(text) || text == all)
                    _filters.Remove(column.MappingName);
                else
                    _filters[column.MappingName] = text;
                CloseFilterEditor();
                Rebuild();
            };
            box.SelectionChangeCommitted += (s, e) => { box.Text = (string)box.SelectedItem; apply(); };
            box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) apply(); else if (e.KeyCode == Keys.Escape) CloseFilterEditor(); };
            box.Leave += (s, e) => CloseFilterEditor();
            _filterEditor = box;
            _grid.Controls.Add(box);
            box.Focus();
            box.DroppedDown = true;
        }

        void CloseFilterEditor()
        {
            ComboBox box = _filterEditor;
            _filterEditor = null;
            if (box != null && !box.IsDisposed)
            {
                _grid.Controls.Remove(box);
                box.BeginInvoke(new Action(box.Dispose));
            }
        }
    }
}
