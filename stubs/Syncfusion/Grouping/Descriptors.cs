// Stands in for the descriptors and options of Syncfusion's grouping grid
// (Syncfusion.Windows.Forms.Grid.Grouping, Syncfusion.Grouping): written from what the EltaDor
// code sets; no vendor code recalled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;

namespace Syncfusion.Grouping
{
    [Flags]
    public enum EngineOptimizations { None = 0, SortOptimize = 1, ColumnMapping = 2, SortDisplayInfo = 4, GridDisplayInfo = 8, VirtualMode = 16, RecordsAsDisplayElements = 32, All = 63 }

    /// <summary>How a summary column folds the values of a group.</summary>
    public enum SummaryType { Count, DoubleAggregate, Int32Aggregate, MaxLength, DistinctCount, StringAggregate }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    /// <summary>Kinds of rows and cells the grouping grid shows.</summary>
    public enum GridTableCellType { ColumnHeaderCell, FilterBarCell, RecordFieldCell, RecordRowHeaderCell, GroupCaption, GroupCaptionPlusMinusCell, SummaryFieldCell, SummaryRowHeaderCell, EmptyCell }

    /// <summary>One column of the table: the data column it shows and whether it can be filtered.</summary>
    public class GridColumnDescriptor
    {
        public GridColumnDescriptor(string name) { Name = name; MappingName = name; HeaderText = name; AllowFilter = true; }
        public string Name { get; set; }
        public string MappingName { get; set; }
        public string HeaderText { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowSort { get; set; } = true;
        /// <summary>
        /// The grouping control in this stub never reads Width, so setting it does not change the
        /// column. In Syncfusion, a set width is applied to the column.
        /// </summary>
        public int Width { get; set; } = -1;
        public GridStyleInfo Appearance { get; } = new GridStyleInfo();
    }

    public class GridColumnDescriptorCollection : IEnumerable
    {
        internal readonly List<GridColumnDescriptor> List = new List<GridColumnDescriptor>();
        public int Count { get { return List.Count; } }
        public GridColumnDescriptor this[int index] { get { return List[index]; } }
        public GridColumnDescriptor this[string name] { get { return List.Find(c => c.Name == name); } }
        public void Add(GridColumnDescriptor column) { List.Add(column); }
        public void Add(string name) { List.Add(new GridColumnDescriptor(name)); }
        public void Clear() { List.Clear(); }
        public int IndexOf(string name) { return List.FindIndex(c => c.Name == name); }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    /// <summary>The names of the columns records are grouped by, outermost first.</summary>
    public class SortColumnDescriptorCollection : IEnumerable
    {
        internal readonly List<string> Names = new List<string>();
        internal event EventHandler Changed;
        public int Count { get { return Names.Count; } }
        public string this[int index] { get { return Names[index]; } }
        public void Add(string name) { if (!Names.Contains(name)) { Names.Add(name); Raise(); } }
        public void Remove(string name) { if (Names.Remove(name)) Raise(); }
        public void Clear() { Names.Clear(); Raise(); }
        public bool Contains(string name) { return Names.Contains(name); }
        public IEnumerator GetEnumerator() { return Names.GetEnumerator(); }
        void Raise() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>One column of a summary row: which data column it folds, how, and the text format ("{Sum}", "{Count}" ...).</summary>
    public class GridSummaryColumnDescriptor
    {
        public GridSummaryColumnDescriptor(string name, SummaryType summaryType, string dataMember, string format)
        {
            Name = name; SummaryType = summaryType; DataMember = dataMember; Format = format;
        }
        public string Name { get; set; }
        public SummaryType SummaryType { get; set; }
        public string DataMember { get; set; }
        public string Format { get; set; }

        /// <summary>The summary text for the values, with {Sum}, {Count}, {Average}, {Minimum}, {Maximum} replaced.</summary>
        public string GetText(IList<object> values)
        {
            // SummaryType is ignored here. One pass fills every placeholder, and any value that
            // parses as a double counts as a number. Syncfusion computes the aggregate that
            // SummaryType names.
            int count = 0;
            double sum = 0, min = double.MaxValue, max = double.MinValue;
            HashSet<string> distinct = new HashSet<string>();
            foreach (object v in values)
            {
                if (v == null || v == DBNull.Value)
                    continue;
                count++;
                distinct.Add(v.ToString());
                double d;
                if (double.TryParse(v.ToString(), out d))
                {
                    sum += d;
                    min = Math.Min(min, d);
                    max = Math.Max(max, d);
                }
            }
            string f = Format ?? "{Sum}";
            return f.Replace("{Sum}", sum.ToString()).Replace("{Count}", count.ToString())
                .Replace("{Average}", count == 0 ? "0" : (sum / count).ToString())
                .Replace("{Minimum}", count == 0 ? "" : min.ToString()).Replace("{Maximum}", count == 0 ? "" : max.ToString())
                .Replace("{DistinctCount}", distinct.Count.ToString());
        }
    }

    /// <summary>A summary row shown after every group and after the table.</summary>
    public class GridSummaryRowDescriptor
    {
        public GridSummaryRowDescriptor(string name, string title, GridSummaryColumnDescriptor[] columns)
        {
            Name = name; Title = title; SummaryColumns = new List<GridSummaryColumnDescriptor>(columns ?? new GridSummaryColumnDescriptor[0]);
        }
        public string Name { get; set; }
        public string Title { get; set; }
        public List<GridSummaryColumnDescriptor> SummaryColumns { get; private set; }
        public GridTableDescriptorAppearance Appearance { get; } = new GridTableDescriptorAppearance();
    }

    public class GridSummaryRowDescriptorCollection : List<GridSummaryRowDescriptor> { }

    /// <summary>Styles laid over cells by kind.</summary>
    public class GridTableDescriptorAppearance
    {
        public GridStyleInfo AnyCell { get; } = new GridStyleInfo();
        public GridStyleInfo AnyGroupCell { get; } = new GridStyleInfo();
        public GridStyleInfo AnyRecordFieldCell { get; } = new GridStyleInfo();
        public GridStyleInfo AnySummaryCell { get; } = new GridStyleInfo();
        public GridStyleInfo ColumnHeaderCell { get; } = new GridStyleInfo();
        public GridStyleInfo GroupCaptionCell { get; } = new GridStyleInfo();
        public GridStyleInfo FilterBarCell { get; } = new GridStyleInfo();
    }

    /// <summary>Row heights, grid lines and selection mode of the table.</summary>
    public class GridTableOptions
    {
        internal event EventHandler Changed;
        GridVisualStyles _visualStyles;
        GridBorder _gridLineBorder;
        SelectionMode _selectionMode = SelectionMode.None;
        int _headerHeight = 22, _recordHeight = 20;

        public GridVisualStyles GridVisualStyles { get { return _visualStyles; } set { _visualStyles = value; Raise(); } }
        public GridBorder GridLineBorder { get { return _gridLineBorder; } set { _gridLineBorder = value; Raise(); } }
        public SelectionMode ListBoxSelectionMode { get { return _selectionMode; } set { _selectionMode = value; Raise(); } }
        public int ColumnHeaderRowHeight { get { return _headerHeight; } set { _headerHeight = value; Raise(); } }
        public int RecordRowHeight { get { return _recordHeight; } set { _recordHeight = value; Raise(); } }
        void Raise() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>What the top level of the table shows.</summary>
    public class GridGroupOptions
    {
        internal event EventHandler Changed;
        bool _showFilterBar, _showCaption = true;
        public bool ShowCaption { get { return _showCaption; } set { _showCaption = value; Raise(); } }
        public bool ShowFilterBar { get { return _showFilterBar; } set { _showFilterBar = value; Raise(); } }
        /// <summary>
        /// This is stored only, because this stub lays out no add-new row. In Syncfusion, it moves
        /// the add-new row above the records.
        /// </summary>
        public bool ShowAddNewRecordBeforeDetails { get; set; }
        void Raise() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>Columns, grouping, summaries and appearance of the table.</summary>
    public class GridTableDescriptor
    {
        internal GridTableDescriptor(GridTableOptions options) { TableOptions = options; }
        public GridColumnDescriptorCollection Columns { get; } = new GridColumnDescriptorCollection();
        public SortColumnDescriptorCollection GroupedColumns { get; } = new SortColumnDescriptorCollection();
        public GridSummaryRowDescriptorCollection SummaryRows { get; } = new GridSummaryRowDescriptorCollection();
        public GridTableDescriptorAppearance Appearance { get; } = new GridTableDescriptorAppearance();
        public GridTableOptions TableOptions { get; private set; }
        /// <summary>
        /// This is stored only. The grouping control here lays out no row for adding records, while
        /// Syncfusion shows an add-new row when AllowNew is true.
        /// </summary>
        public bool AllowNew { get; set; }
    }
}
