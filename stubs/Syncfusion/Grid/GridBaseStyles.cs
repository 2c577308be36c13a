// Stands in for the designer-stored parts of Syncfusion's GridControl (base styles, column width
// and row height entries): written from what the EltaDor designer code sets; no vendor code recalled.
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>A named style cells are based on: "Standard" for every cell, "Header", "Column Header" and "Row Header" for headers.</summary>
    public class GridBaseStyle
    {
        public GridBaseStyle() { StyleInfo = new GridStyleInfo(); }
        public GridBaseStyle(string name, GridStyleInfo style) { Name = name; StyleInfo = style ?? new GridStyleInfo(); }
        public string Name { get; set; }
        public GridStyleInfo StyleInfo { get; set; }
    }

    /// <summary>The base styles of a grid by name.</summary>
    public class GridBaseStylesMap
    {
        readonly GridModel _model;
        readonly Dictionary<string, GridBaseStyle> _styles = new Dictionary<string, GridBaseStyle>();
        internal GridBaseStylesMap(GridModel model) { _model = model; }

        public GridBaseStyle this[string name] { get { GridBaseStyle s; return _styles.TryGetValue(name, out s) ? s : null; } }
        public int Count { get { return _styles.Count; } }
        public void Add(GridBaseStyle style) { _styles[style.Name] = style; _model.RaiseChanged(); }
        public void AddRange(GridBaseStyle[] styles) { foreach (GridBaseStyle s in styles) _styles[s.Name] = s; _model.RaiseChanged(); }

        /// <summary>Lays the named base style over style, after the base style it names in turn.</summary>
        internal void Apply(string name, GridStyleInfo style, int depth)
        {
            GridBaseStyle b = this[name];
            if (b == null || depth > 8)
                return;
            string parent = b.StyleInfo.BaseStyle;
            if (!string.IsNullOrEmpty(parent) && parent != name)
                Apply(parent, style, depth + 1);
            style.ModifyStyle(b.StyleInfo);
        }
    }

    public class GridColWidth
    {
        public GridColWidth() { }
        public GridColWidth(int index, int width) { Index = index; Width = width; }
        public int Index { get; set; }
        public int Width { get; set; }
    }

    public class GridRowHeight
    {
        public GridRowHeight() { }
        public GridRowHeight(int index, int height) { Index = index; Height = height; }
        public int Index { get; set; }
        public int Height { get; set; }
    }

    /// <summary>Column widths as the designer stores them; adding sets the grid's widths.</summary>
    public class GridColWidthsCollection
    {
        readonly GridModel _model;
        internal GridColWidthsCollection(GridModel model) { _model = model; }
        public void Add(GridColWidth w) { _model.ColWidths[w.Index] = w.Width; }
        public void AddRange(GridColWidth[] widths) { foreach (GridColWidth w in widths) Add(w); }
    }

    /// <summary>Row heights as the designer stores them; adding sets the grid's heights.</summary>
    public class GridRowHeightsCollection
    {
        readonly GridModel _model;
        internal GridRowHeightsCollection(GridModel model) { _model = model; }
        public void Add(GridRowHeight h) { _model.RowHeights[h.Index] = h.Height; }
        /// <summary>Number of rows whose height was set.</summary>
        public int Count { get { return _model.RowHeights.Sizes.Count; } }
        public void AddRange(GridRowHeight[] heights) { foreach (GridRowHeight h in heights) Add(h); }
    }

    /// <summary>A style laid over every cell of a range.</summary>
    public class GridRangeStyle
    {
        public GridRangeStyle() { Range = GridRangeInfo.Empty; StyleInfo = new GridStyleInfo(); }
        public GridRangeStyle(GridRangeInfo range, GridStyleInfo style) { Range = range; StyleInfo = style ?? new GridStyleInfo(); }
        public GridRangeInfo Range { get; set; }
        public GridStyleInfo StyleInfo { get; set; }
    }

    /// <summary>The range styles of a grid, applied in the order added.</summary>
    public class GridRangeStyleCollection : List<GridRangeStyle>
    {
        public new void AddRange(IEnumerable<GridRangeStyle> styles) { base.AddRange(styles); }

        internal void Apply(int row, int col, GridStyleInfo style)
        {
            foreach (GridRangeStyle r in this)
                if (r.Range != null && r.Range.Contains(row, col))
                    style.ModifyStyle(r.StyleInfo);
        }
    }

    [System.Flags]
    public enum GridSerializeCellsBehavior
    {
        None = 0, SerializeIntoCode = 1, SerializeAsRangeStylesIntoCode = 2, SerializeIntoResource = 4, SerializeValues = 8,
        SerializeAsString = 16, SerializeStyles = 32, SerializeDisplayText = 64, SerializeDisplayElements = 128, SerializeDataSource = 256,
        SerializeData = 512, SerializeCurrentCellsOnly = 1024, SerializeColumns = 2048, SerializeAsFormattedText = 4096, IncludeValues = 8192,
        IncludeStaticCells = 16384, CurrentRecordOnly = 32768, Binary = 65536
    }

    /// <summary>When a scroll bar shows: Enabled always, Disabled never, the others when needed.</summary>
    public enum GridScrollbarMode { Automatic, Enabled, Disabled, Shared, Near, Enhanced }
}
