// Stands in for Syncfusion.Windows.Forms.Grid ranges (GridRangeInfo, GridRangeInfoList): written
// from what the EltaDor code does with them; no vendor code recalled.
using System.Collections;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridRangeInfoType { Empty, Cells, Rows, Cols, Table }

    [System.Flags]
    public enum GridRangeOptions { None = 0, MergeAllSpannedCells = 1, MergeCoveredCells = 2 }

    /// <summary>A block of cells, whole rows, whole columns or the whole table.</summary>
    public class GridRangeInfo
    {
        public static readonly GridRangeInfo Empty = new GridRangeInfo(GridRangeInfoType.Empty, 0, 0, -1, -1);

        GridRangeInfo(GridRangeInfoType type, int top, int left, int bottom, int right)
        {
            RangeType = type;
            Top = System.Math.Min(top, bottom < 0 ? top : bottom);
            Bottom = System.Math.Max(top, bottom);
            Left = System.Math.Min(left, right < 0 ? left : right);
            Right = System.Math.Max(left, right);
        }

        public GridRangeInfoType RangeType { get; private set; }
        public int Top { get; private set; }
        public int Left { get; private set; }
        public int Bottom { get; private set; }
        public int Right { get; private set; }
        public bool IsEmpty { get { return RangeType == GridRangeInfoType.Empty; } }
        public bool IsRows { get { return RangeType == GridRangeInfoType.Rows; } }
        public bool IsCols { get { return RangeType == GridRangeInfoType.Cols; } }
        public bool IsTable { get { return RangeType == GridRangeInfoType.Table; } }
        public bool IsCells { get { return RangeType == GridRangeInfoType.Cells; } }
        public int Height { get { return Bottom - Top + 1; } }
        public int Width { get { return Right - Left + 1; } }

        public static GridRangeInfo Cell(int row, int col) { return new GridRangeInfo(GridRangeInfoType.Cells, row, col, row, col); }
        public static GridRangeInfo Cells(int top, int left, int bottom, int right) { return new GridRangeInfo(GridRangeInfoType.Cells, top, left, bottom, right); }
        public static GridRangeInfo Row(int row) { return Rows(row, row); }
        public static GridRangeInfo Rows(int top, int bottom) { return new GridRangeInfo(GridRangeInfoType.Rows, top, 0, bottom, int.MaxValue); }
        public static GridRangeInfo Col(int col) { return Cols(col, col); }
        public static GridRangeInfo Cols(int left, int right) { return new GridRangeInfo(GridRangeInfoType.Cols, 0, left, int.MaxValue, right); }
        public static GridRangeInfo Table() { return new GridRangeInfo(GridRangeInfoType.Table, 0, 0, int.MaxValue, int.MaxValue); }

        /// <summary>True when the cell lies in the range.</summary>
        public bool Contains(int row, int col)
        {
            return !IsEmpty && row >= Top && row <= Bottom && col >= Left && col <= Right;
        }

        /// <summary>True when any cell of the row lies in the range.</summary>
        public bool IntersectsRow(int row) { return !IsEmpty && row >= Top && row <= Bottom; }

        /// <summary>The range with its open ends cut to the grid's size.</summary>
        public GridRangeInfo ExpandRange(int minRow, int minCol, int maxRow, int maxCol)
        {
            if (IsEmpty)
                return this;
            return Cells(System.Math.Max(Top, minRow), System.Math.Max(Left, minCol), System.Math.Min(Bottom, maxRow), System.Math.Min(Right, maxCol));
        }

        public override bool Equals(object obj)
        {
            GridRangeInfo r = obj as GridRangeInfo;
            return r != null && r.RangeType == RangeType && r.Top == Top && r.Left == Left && r.Bottom == Bottom && r.Right == Right;
        }

        public override int GetHashCode() { return (int)RangeType ^ (Top << 16) ^ Left ^ (Bottom << 8) ^ (Right << 4); }

        public override string ToString()
        {
            switch (RangeType)
            {
                case GridRangeInfoType.Rows: return "R" + Top + ":R" + Bottom;
                case GridRangeInfoType.Cols: return "C" + Left + ":C" + Right;
                case GridRangeInfoType.Table: return "T";
                case GridRangeInfoType.Empty: return "";
                default: return "R" + Top + "C" + Left + ":R" + Bottom + "C" + Right;
            }
        }
    }

    /// <summary>A list of ranges with the one last added or clicked as the active range.</summary>
    public class GridRangeInfoList : IEnumerable
    {
        readonly List<GridRangeInfo> _list = new List<GridRangeInfo>();
        GridRangeInfo _active;

        public int Count { get { return _list.Count; } }
        public GridRangeInfo this[int index] { get { return _list[index]; } }
        public GridRangeInfo ActiveRange
        {
            get { return _active ?? (_list.Count > 0 ? _list[_list.Count - 1] : GridRangeInfo.Empty); }
            set { _active = value; }
        }

        public void Add(GridRangeInfo range)
        {
            if (range == null || range.IsEmpty)
                return;
            if (!_list.Contains(range))
                _list.Add(range);
            _active = range;
        }

        public bool Remove(GridRangeInfo range)
        {
            if (range != null && range.Equals(_active))
                _active = null;
            return _list.Remove(range);
        }

        public void Clear() { _list.Clear(); _active = null; }
        public bool Contains(GridRangeInfo range) { return _list.Contains(range); }

        /// <summary>True when any range holds the cell.</summary>
        public bool AnyRangeContains(int row, int col)
        {
            foreach (GridRangeInfo r in _list)
                if (r.Contains(row, col))
                    return true;
            return false;
        }

        public bool AnyRangeIntersectsRow(int row)
        {
            foreach (GridRangeInfo r in _list)
                if (r.IntersectsRow(row))
                    return true;
            return false;
        }

        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }
}
