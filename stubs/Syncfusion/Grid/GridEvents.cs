// Stands in for the event arguments and handlers of Syncfusion.Windows.Forms.Grid: written from
// what the EltaDor handlers read and set; no vendor code recalled.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public delegate void GridRowColCountEventHandler(object sender, GridRowColCountEventArgs e);
    public delegate void GridQueryCellInfoEventHandler(object sender, GridQueryCellInfoEventArgs e);
    public delegate void GridSaveCellInfoEventHandler(object sender, GridSaveCellInfoEventArgs e);
    public delegate void GridPrepareViewStyleInfoEventHandler(object sender, GridPrepareViewStyleInfoEventArgs e);
    public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);
    public delegate void GridCurrentCellMovingEventHandler(object sender, GridCurrentCellMovingEventArgs e);
    public delegate void GridCurrentCellDeactivatedEventHandler(object sender, GridCurrentCellDeactivatedEventArgs e);
    public delegate void GridRangeMovingEventHandler(object sender, GridRangeMovingEventArgs e);
    public delegate void GridRangeMovedEventHandler(object sender, GridRangeMovedEventArgs e);
    public delegate void GridResizingColumnsEventHandler(object sender, GridResizingColumnsEventArgs e);
    public delegate void GridRowColSizeChangingEventHandler(object sender, GridRowColSizeChangingEventArgs e);
    public delegate void GridSelectionChangingEventHandler(object sender, GridSelectionChangingEventArgs e);
    public delegate void GridSelectionChangedEventHandler(object sender, GridSelectionChangedEventArgs e);
    public delegate void GridQueryCoveredRangeEventHandler(object sender, GridQueryCoveredRangeEventArgs e);

    /// <summary>Asks whether a cell is the top left of a block drawn as one cell; a handler sets Range and Handled.</summary>
    public class GridQueryCoveredRangeEventArgs : EventArgs
    {
        public GridQueryCoveredRangeEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; Range = GridRangeInfo.Empty; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public GridRangeInfo Range { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void GridCellMouseEventHandler(object sender, GridCellMouseEventArgs e);
    public delegate void GridCellCursorEventHandler(object sender, GridCellCursorEventArgs e);

    /// <summary>The mouse entered or left a cell.</summary>
    public class GridCellMouseEventArgs : EventArgs
    {
        public GridCellMouseEventArgs(int rowIndex, int colIndex, MouseEventArgs mouseEventArgs) { RowIndex = rowIndex; ColIndex = colIndex; MouseEventArgs = mouseEventArgs; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public MouseEventArgs MouseEventArgs { get; private set; }
    }

    /// <summary>Asks for the cursor over a cell; a handler sets Cursor and Cancel to use it.</summary>
    public class GridCellCursorEventArgs : CancelEventArgs
    {
        public GridCellCursorEventArgs(int rowIndex, int colIndex, Cursor cursor) { RowIndex = rowIndex; ColIndex = colIndex; Cursor = cursor; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public Cursor Cursor { get; set; }
    }

    /// <summary>Asks for the number of rows or columns; a handler sets Count and Handled.</summary>
    public class GridRowColCountEventArgs : EventArgs
    {
        public GridRowColCountEventArgs(int count) { Count = count; }
        public int Count { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>Asks for the value and look of one cell; a handler fills Style.</summary>
    public class GridQueryCellInfoEventArgs : EventArgs
    {
        public GridQueryCellInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style) { RowIndex = rowIndex; ColIndex = colIndex; Style = style; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public GridStyleInfo Style { get; private set; }
        public bool Handled { get; set; }
    }

    /// <summary>Tells a virtual grid's owner that a cell's value or style was set.</summary>
    public class GridSaveCellInfoEventArgs : GridQueryCellInfoEventArgs
    {
        public GridSaveCellInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style) : base(rowIndex, colIndex, style) { }
    }

    /// <summary>Last chance to change a cell's look before it is drawn.</summary>
    public class GridPrepareViewStyleInfoEventArgs : EventArgs
    {
        public GridPrepareViewStyleInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style) { RowIndex = rowIndex; ColIndex = colIndex; Style = style; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public GridStyleInfo Style { get; private set; }
    }

    public class GridCellClickEventArgs : CancelEventArgs
    {
        public GridCellClickEventArgs(int rowIndex, int colIndex, MouseEventArgs mouseEventArgs, bool isOverImage)
        {
            RowIndex = rowIndex; ColIndex = colIndex; MouseEventArgs = mouseEventArgs; IsOverImage = isOverImage;
        }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public MouseEventArgs MouseEventArgs { get; private set; }
        public bool IsOverImage { get; private set; }
    }

    [Flags]
    public enum GridSetCurrentCellOptions { None = 0, ScrollInView = 1, SetFocus = 2, AllowActivationWhenDisabled = 4, BeginEndUpdate = 8, ForceScroll = 16 }

    public class GridCurrentCellMovingEventArgs : CancelEventArgs
    {
        public GridCurrentCellMovingEventArgs(int rowIndex, int colIndex, GridSetCurrentCellOptions options) { RowIndex = rowIndex; ColIndex = colIndex; Options = options; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        public GridSetCurrentCellOptions Options { get; set; }
    }

    public class GridCurrentCellDeactivatedEventArgs : EventArgs
    {
        public GridCurrentCellDeactivatedEventArgs(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
    }

    /// <summary>Count rows or columns starting at From are about to move before Target.</summary>
    public class GridRangeMovingEventArgs : CancelEventArgs
    {
        public GridRangeMovingEventArgs(int from, int count, int target) { From = from; Count = count; Target = target; }
        public int From { get; private set; }
        public int Count { get; private set; }
        public int Target { get; set; }
    }

    public class GridRangeMovedEventArgs : EventArgs
    {
        public GridRangeMovedEventArgs(int from, int count, int target) { From = from; Count = count; Target = target; }
        public int From { get; private set; }
        public int Count { get; private set; }
        public int Target { get; private set; }
    }

    public enum GridResizeCellsReason { MouseDown, MouseMove, MouseUp, Cancel }

    /// <summary>A column is being dragged wider or narrower; Width may be changed.</summary>
    public class GridResizingColumnsEventArgs : CancelEventArgs
    {
        public GridResizingColumnsEventArgs(GridRangeInfo columns, int width, GridResizeCellsReason reason) { Columns = columns; Width = width; Reason = reason; }
        public GridRangeInfo Columns { get; private set; }
        public int Width { get; set; }
        public GridResizeCellsReason Reason { get; private set; }
    }

    /// <summary>Sizes of rows or columns From..To are about to change to Values.</summary>
    public class GridRowColSizeChangingEventArgs : CancelEventArgs
    {
        public GridRowColSizeChangingEventArgs(int from, int to, int[] values) { From = from; To = to; Values = values; }
        public int From { get; private set; }
        public int To { get; private set; }
        public int[] Values { get; private set; }
    }

    public enum GridSelectionReason { Clear, MouseDown, MouseMove, MouseUp, SetCurrentCell, KeyPressed, SelectRange, ArrowKey }

    public class GridSelectionChangingEventArgs : CancelEventArgs
    {
        public GridSelectionChangingEventArgs(GridRangeInfo range, GridSelectionReason reason) { Range = range; Reason = reason; }
        public GridRangeInfo Range { get; private set; }
        public GridSelectionReason Reason { get; private set; }
    }

    public class GridSelectionChangedEventArgs : EventArgs
    {
        public GridSelectionChangedEventArgs(GridRangeInfo range, GridSelectionReason reason) { Range = range; Reason = reason; }
        public GridRangeInfo Range { get; private set; }
        public GridSelectionReason Reason { get; private set; }
    }
}
