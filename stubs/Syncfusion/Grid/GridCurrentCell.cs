// Stands in for Syncfusion.Windows.Forms.Grid's current cell and view layout: written from what
// the EltaDor grids read and call; no vendor code recalled.
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>The cell that has the focus mark; moving it raises the grid's current cell events.</summary>
    public class GridCurrentCell
    {
        readonly GridControlBase _grid;
        internal GridCurrentCell(GridControlBase grid) { _grid = grid; RowIndex = -1; ColIndex = -1; }

        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public bool HasCurrentCell { get { return RowIndex >= 0; } }
        public bool IsInMoveTo { get; private set; }
        public int MoveToRowIndex { get; private set; }
        public int MoveToColIndex { get; private set; }
        public int MoveFromRowIndex { get; private set; }
        public int MoveFromColIndex { get; private set; }
        public bool MoveFromActiveState { get; private set; }

        public bool HasCurrentCellAt(int rowIndex) { return RowIndex == rowIndex; }
        public bool HasCurrentCellAt(int rowIndex, int colIndex) { return RowIndex == rowIndex && ColIndex == colIndex; }

        public bool MoveTo(int rowIndex, int colIndex) { return MoveTo(rowIndex, colIndex, GridSetCurrentCellOptions.None); }
        public bool MoveTo(GridRangeInfo cell) { return MoveTo(cell.Top, cell.Left, GridSetCurrentCellOptions.None); }

        /// <summary>
        /// Moves the current cell. Rows and columns past the counts are cut to the last; the move
        /// can be cancelled by CurrentCellMoving. In a list-box selection mode the row is selected.
        /// </summary>
        public bool MoveTo(int rowIndex, int colIndex, GridSetCurrentCellOptions options)
        {
            return MoveTo(rowIndex, colIndex, options, _grid.ListBoxSelectionMode != System.Windows.Forms.SelectionMode.None);
        }

        internal bool MoveTo(int rowIndex, int colIndex, GridSetCurrentCellOptions options, bool selectRow)
        {
            GridModel m = _grid.Model;
            int rows = m.RowCount, cols = m.ColCount;
            if (rows <= m.Rows.HeaderCount)
                return false;
            rowIndex = System.Math.Max(m.Rows.HeaderCount + 1, System.Math.Min(rowIndex, rows));
            colIndex = System.Math.Max(cols > m.Cols.HeaderCount ? m.Cols.HeaderCount + 1 : 0, System.Math.Min(colIndex, cols));
            GridCurrentCellMovingEventArgs moving = new GridCurrentCellMovingEventArgs(rowIndex, colIndex, options);
            _grid.RaiseCurrentCellMoving(moving);
            if (moving.Cancel)
                return false;
            int oldRow = RowIndex, oldCol = ColIndex;
            IsInMoveTo = true;
            MoveFromRowIndex = oldRow; MoveFromColIndex = oldCol; MoveFromActiveState = HasCurrentCell;
            MoveToRowIndex = rowIndex; MoveToColIndex = colIndex;
            try
            {
                if (HasCurrentCell)
                    _grid.RaiseCurrentCellDeactivated(new GridCurrentCellDeactivatedEventArgs(oldRow, oldCol));
                RowIndex = rowIndex; ColIndex = colIndex;
                m.CurrentCellRow = rowIndex; m.CurrentCellCol = colIndex;
                if (selectRow)
                    _grid.SelectOnlyRow(rowIndex);
                _grid.RaiseCurrentCellActivated();
                if ((moving.Options & (GridSetCurrentCellOptions.ScrollInView | GridSetCurrentCellOptions.ForceScroll)) != 0)
                    _grid.ScrollCellInView(rowIndex, colIndex);
                if ((moving.Options & GridSetCurrentCellOptions.SetFocus) != 0 && _grid.CanFocus)
                    _grid.Focus();
            }
            finally
            {
                IsInMoveTo = false;
            }
            if (oldRow >= 0)
                _grid.RefreshRange(GridRangeInfo.Row(oldRow));
            _grid.RefreshRange(GridRangeInfo.Row(rowIndex));
            return true;
        }

        public bool MovePageUp() { return MoveTo(RowIndex - System.Math.Max(1, _grid.ScrollableVisibleRows()), ColIndex, GridSetCurrentCellOptions.ScrollInView); }
        public bool MovePageDown() { return MoveTo(RowIndex + System.Math.Max(1, _grid.ScrollableVisibleRows()), ColIndex, GridSetCurrentCellOptions.ScrollInView); }
        public bool MoveUp() { return MoveTo(RowIndex - 1, ColIndex, GridSetCurrentCellOptions.ScrollInView); }
        public bool MoveDown() { return MoveTo(RowIndex + 1, ColIndex, GridSetCurrentCellOptions.ScrollInView); }
        public bool MoveLeft() { return MoveTo(RowIndex, ColIndex - 1, GridSetCurrentCellOptions.ScrollInView); }
        public bool MoveRight() { return MoveTo(RowIndex, ColIndex + 1, GridSetCurrentCellOptions.ScrollInView); }

        /// <summary>Leaves the grid without a current cell.</summary>
        public void Deactivate(bool discardChanges)
        {
            // discardChanges is ignored here, and no cell edit is saved or dropped; in the
            // library's Deactivate the flag decides whether pending edits in the current cell are
            // discarded or kept.
            if (!HasCurrentCell)
                return;
            int oldRow = RowIndex, oldCol = ColIndex;
            RowIndex = ColIndex = -1;
            _grid.Model.CurrentCellRow = _grid.Model.CurrentCellCol = -1;
            _grid.RaiseCurrentCellDeactivated(new GridCurrentCellDeactivatedEventArgs(oldRow, oldCol));
            _grid.RefreshRange(GridRangeInfo.Row(oldRow));
        }
    }

    /// <summary>Which rows and columns the grid shows now.</summary>
    public class GridViewLayout
    {
        readonly GridControlBase _grid;
        internal GridViewLayout(GridControlBase grid) { _grid = grid; }

        List<GridControlBase.Band> Rows { get { return _grid.Layout(true); } }
        List<GridControlBase.Band> Cols { get { return _grid.Layout(false); } }

        public int VisibleRows { get { return Rows.Count; } }
        public int VisibleCols { get { return Cols.Count; } }
        public int LastVisibleRow { get { List<GridControlBase.Band> l = Rows; return l.Count == 0 ? 0 : l[l.Count - 1].Index; } }
        public int LastVisibleCol { get { List<GridControlBase.Band> l = Cols; return l.Count == 0 ? 0 : l[l.Count - 1].Index; } }
        public bool IsRowVisible(int rowIndex) { return Rows.Exists(b => b.Index == rowIndex); }
        public bool IsColVisible(int colIndex) { return Cols.Exists(b => b.Index == colIndex); }
    }
}
