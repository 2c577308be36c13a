/*
 * A Syncfusion GridControl subclass in virtual mode: the row count, column count and each cell's
 * style are asked for on demand from the VirtualGridDataView assigned through DataSource. User
 * actions such as clicks, header sorting, column moves and resizes, row drags, Delete, Shift+Enter
 * and typed search keys are passed back to that data view. The view owns the rows, widths,
 * selection and search. Repaints come through the two RefreshGrid methods, which use BeginInvoke
 * off the UI thread and invalidate the whole grid or one row. A pending row move is kept in
 * _selectedRowIndex and applied in OnBeforePaint, and _syncSelection stops SelectRange's own
 * selection changes from being sent back to the view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.Framework.Controllers;
using EltaDor.Utility;

namespace EltaDor.CustomControls
{
    /// <summary>
    /// Inherits from GridControl
    /// Implements IVirtualGrid
    /// </summary>    

    public class VirtualGrid : GridControl, IVirtualGrid
    {

        /// <summary>
        /// Only touched in Dispose, where it is set to null after the graphics object has been
        /// released.
        /// </summary>
        public object obj = new object();
        /// <summary>
        /// Selected Row Index will be used for updating the View
        /// </summary>
        private int? _selectedRowIndex = null;
       /// <summary>
       /// to hold the parent Column Index selected on Clicked.
       /// </summary>
        int _selectedcolumnIndexOnClick = -1;

        /// <summary>
        /// Delegate for Selectionrange
        /// </summary>
        /// <param name="selectedList"></param>
        private delegate void SelectRangeDelegate(ArrayList selectedList, bool fromView);

         /// <summary>
        /// Delegate for Select NewRow
        /// </summary>
        /// <param name="rowIndex"></param>
        private delegate void SelectNewRow(int rowIndex);

               /// <summary>
        /// delegate for performing OnCellquerey hanlder with the help of invlock()
        /// </summary>
        /// <param name="e"></param>
        private delegate void grid_QueryCellInfo(GridQueryCellInfoEventArgs e);


        /// <summary>
        /// Row Height of The Grid.it is used for tittle bar
        /// </summary>
        private int _rowHeight = -1;


        private Size _oldClientSize = Size.Empty;
        /// <summary>
        /// Characters typed in quick succession. DataSearchKey appends to it and passes the whole
        /// string to the view's SearchKey, and both DataSearchKey and OnPrepareViewStyleInfo clear
        /// it after a pause.
        /// </summary>
        private string _searchBuffer = String.Empty;
        /// <summary>
        /// Perform Data Binding of Grid with DataView
        /// </summary>
        public VirtualGridDataView DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                _dataSource = value;

                // Assigning null only stores it; the handlers that check _dataSource for null then
                // fall back to base behaviour.
                if (_dataSource != null)
                {
                    // bindGrid(false) does the one-time setup (column-move option, header
                    // visibility, sort header cell model) and repaints. ReSetColumnWidths then
                    // copies the widths stored in the view onto the grid columns.
                    bindGrid(false);
                    ReSetColumnWidths();
                }

            }
        }
        /// <summary>
        /// Perform Data Binding of Grid with DataView
        /// </summary>
        private VirtualGridDataView _dataSource;
        /// <summary>
        /// True while SelectRange changes the grid's selection itself. OnSelectionChanged then does
        /// not push that change back to the view, whose answer would call SelectRange again.
        /// </summary>
        bool _syncSelection = false;
        /// <summary>
        /// hold the selection mode set in the Grid control
        /// </summary>
        SelectionMode _selectionMode;
        /// <summary>
        /// Set on a right press and cleared on a left press or after any mouse up.
        /// OnSelectionChanging uses it to keep multi-row selections on a right click, and
        /// OnSelectionChanged passes it on for Market Watch grids.
        /// </summary>
        bool _rigthClick = false;
        /// <summary>
        /// The last row list given to SelectRange, kept as the same ArrayList the caller passed.
        /// OnPrepareViewStyleInfo draws the dashed row borders on these rows in multi-row mode.
        /// </summary>
        IList _selectedIndexes;                
        Graphics _graphics;
        bool _drawDirectToDC = false;
        /// <summary>
        /// DateTime ticks of the last search key. Zero means no key yet, which both search timeouts
        /// treat as expired.
        /// </summary>
        long _lastTick;
        private bool _isParentFormActive;
        /// <summary>
        /// Setting it repaints the current cell's row, because OnPrepareViewStyleInfo draws the
        /// light gray current-row borders of a grid without grid lines only while this is true.
        /// </summary>
        public bool IsParentFormActive 
        {
            get { return _isParentFormActive; }
            set { 
                _isParentFormActive = value;
                this.RefreshRange(GridRangeInfo.Row(this.CurrentCell.RowIndex), GridRangeOptions.MergeAllSpannedCells);
            }
        }


        /// <summary>
        /// Used for Initialize the filed classes used the GrdiControl
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
        }
       /// <summary>
       /// OnMouseWheel handled for Horizontal scroll
       /// </summary>
       /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                base.OnMouseWheel(e);
            
                // The wheel scrolls sideways only when there is no vertical scrolling and pixel
                // horizontal scrolling is on. A positive Delta moves left and any other moves
                // right, by HScrollIncrement each notch event.
                if (!this.VScroll && !this.VScrollPixel && this.HScrollPixel)
                {
                    
                        if (e.Delta > 0)
                        {
                            // Clamped at 0: a Value of 10 with an increment of 30 goes to 0 rather
                            // than -20.
                            if (this.HScrollBar.Value - this.HScrollIncrement < 0)
                            {
                                this.HScrollBar.Value = 0;
                            }
                            else
                            {
                                this.HScrollBar.Value -= this.HScrollIncrement;
                            }
                        }
                        else
                        {
                            // Clamped so Value never passes Maximum - LargeChange: with Maximum
                            // 500, LargeChange 100 and Value 380, an increment of 30 sets 400
                            // rather than 410.
                            if (this.HScrollBar.Value + this.HScrollIncrement > this.HScrollBar.Maximum - this.HScrollBar.LargeChange)
                            {
                                this.HScrollBar.Value = this.HScrollBar.Maximum - this.HScrollBar.LargeChange;
                            }
                            else
                            {
                                this.HScrollBar.Value += this.HScrollIncrement;
                            }
                        }
                    
                }
            }

            catch (Exception) { }
       }

        /// <summary>
        ///  the number of rows that the grid contains
        /// </summary>
        /// <param name="e"></param>
        protected override void OnQueryRowCount(GridRowColCountEventArgs e)
        {
            base.OnQueryRowCount(e);

            // Without a data source the base count stands and Handled stays false.
            if (_dataSource == null)
                return;

            // The two combined best-price views always show 10 rows, whatever the view's RowCount
            // is. Every other view shows RowCount rows, numbered from 1 below header row 0.
            if (_dataSource.Name.Equals("COMBINEDBESTSELL") || _dataSource.Name.Equals("COMBINEDBESTBUY"))
            {
                e.Count = 10;
            }
            else
            {
                e.Count = _dataSource.RowCount;
            }
            // Handled = true makes the grid use the count set here instead of its own.
            e.Handled = true;
        }

        /// <summary>
        /// Performs on Querey Col Count Event and handle for ColCount
        /// </summary>
        /// <param name="e"></param>
        protected override void OnQueryColCount(GridRowColCountEventArgs e)
        {
            base.OnQueryColCount(e);

            // Same pattern as the row count: the column count comes from the data view once one is
            // assigned.
            if (_dataSource == null)
                return;

            e.Count = _dataSource.ColCount;
            e.Handled = true;

        }

        /// <summary>
        /// OncellInfo fills the cell style from the data source
        /// </summary>
        /// <param name="e"></param>
        protected override void OnQueryCellInfo(GridQueryCellInfoEventArgs e)
        {
            try
            {
                // Off the UI thread the handler queues itself with BeginInvoke and returns; the
                // queued call does the work on the UI thread.
                if (InvokeRequired)
                {
                    grid_QueryCellInfo work = new grid_QueryCellInfo(OnQueryCellInfo);
                    BeginInvoke(work, new object[] { e });
                }
                else
                {
                    base.OnQueryCellInfo(e);
                    // With no data source cells keep the base style. Indexes of 0 pass the check
                    // below, so the view also fills the header row and header column.
                    if (_dataSource == null)
                        return;
                    //View heading will be shown in view 
                    if (e.ColIndex >= 0 && e.RowIndex >= 0)
                        _dataSource.GetCellInfo(e.Style, e.RowIndex, e.ColIndex);
                }
            }
            catch { }
        }




        /// <summary>
        /// Before a Column Move it will validate for FreezeTillColumns
        /// </summary>
        /// <param name="e"></param>
        protected override void OnColsMoving(GridRangeMovingEventArgs e)
        {
            base.OnColsMoving(e);
            if(_dataSource != null)
            {
                // FreezeTillText names the last frozen column. Its position is found by comparing
                // it, as a string, with each entry of SelectedColumnList.
                string freezeCol = _dataSource.ViewColumnProfile.FreezeTillText;

                ArrayList arColumns = _dataSource.ViewColumnProfile.SelectedColumnList;
                for (int i = 0; i < arColumns.Count; i++)
                {
                    if (freezeCol.Equals(arColumns[i].ToString()))
                    {
                        // After the increment, i is that column's grid index (list position plus
                        // one, because grid column 0 is the row header). For example, a freeze
                        // column at list position 2 gives i = 3, and a move from or to any column
                        // up to 3 is cancelled unless the view allows column moves.
                        i++;
                        if (e.From <= i || e.Target <= i)
                        {
                            if (!_dataSource.CanMoveColumn)
                            {
                                e.Cancel = true;
                            }
                        }
                    }                   
                }
            }
        }
        /// <summary>
        /// After the Column are been Moved the below will be validated
        /// </summary>
        /// <param name="e"></param>
        protected override void OnColsMoved(GridRangeMovedEventArgs e)
        {
            base.OnColsMoved(e);
            if (_dataSource != null)
            {

                // e.From and e.Target are grid columns; subtracting one gives the view's
                // zero-based columns. Dragging grid column 3 to column 1 passes 2 and 0 to
                // SwapColumns.
                _dataSource.SwapColumns(e.From - 1, e.Target - 1);
                
                // Widths are copied from the view again after the swap, so each grid column takes
                // the width the view reports for its index.
                ReSetColumnWidths();
            }

        }
        /// <summary>
        /// Allows the current cell to be activated even when it is disabled
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCurrentCellMoving(GridCurrentCellMovingEventArgs e)
        {
            // The base handler is not called. It only adds AllowActivationWhenDisabled, so the
            // current cell can still move onto cells whose style is disabled.
            e.Options |= GridSetCurrentCellOptions.AllowActivationWhenDisabled;
        }
       /// <summary>
        /// Refreshes the row of the activated current cell
       /// </summary>
       /// <param name="e"></param>
        protected override void OnCurrentCellActivated(EventArgs e)
        {
            base.OnCurrentCellActivated(e);
            if (_dataSource == null)
                return;

            // In single-row mode the whole row is repainted so the dashed current-row border drawn
            // by OnPrepareViewStyleInfo follows the current cell. This is skipped under the
            // RefreshRow behaviour that InitializeGrid sets.
            if (!_dataSource.IsMultipleRowSelectOn)
            {
                if(this.RefreshCurrentCellBehavior != GridRefreshCurrentCellBehavior.RefreshRow)
                {
                    GridCurrentCell currcell = this.CurrentCell;

                    // A move that stays in the same row and starts from an active cell is not
                    // repainted, since the current row has not changed.
                    if (!(currcell.IsInMoveTo && currcell.MoveToRowIndex == currcell.MoveFromRowIndex && currcell.MoveFromActiveState))
                    {
                        RefreshRange(GridRangeInfo.Row(currcell.RowIndex), GridRangeOptions.MergeAllSpannedCells);
                    }
                }
                
            }
        }

        /// <summary>
       /// Refreshes the row of the deactivated current cell
       /// </summary>
       /// <param name="e"></param>
        protected override void OnCurrentCellDeactivated(GridCurrentCellDeactivatedEventArgs e)
        {
            base.OnCurrentCellDeactivated(e);

            if (_dataSource == null)
                return;

            // Repaints the row being left (e.RowIndex) so its current-row border is removed. The
            // skip rules match activation, except that the active-state test is not applied.
            if (!_dataSource.IsMultipleRowSelectOn)
            {
                if (this.RefreshCurrentCellBehavior != GridRefreshCurrentCellBehavior.RefreshRow)
                {  
                    GridCurrentCell currcell = this.CurrentCell;
                    if (!(currcell.IsInMoveTo && currcell.MoveToRowIndex == currcell.MoveFromRowIndex))
                    {
                        RefreshRange(GridRangeInfo.Row(e.RowIndex), GridRangeOptions.MergeAllSpannedCells);
                    }
                }
            }            
        }

        /// <summary>
        /// Runs for each cell as it is drawn and sets its borders from the view's settings. It also
        /// expires the search buffer and enforces the stored row height, so both happen on every
        /// repaint rather than on a timer.
        /// </summary>
        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            GridCurrentCell curCellRenderer = this.CurrentCell;
             
            if (_dataSource != null)
            {
                // Without grid lines, only the current row gets light gray top and bottom borders,
                // and only while IsParentFormActive is true. All other cells get no border.
                if(!_dataSource.ShowGrid)
                {
                    if ((this.CurrentCell.RowIndex == e.RowIndex) && _isParentFormActive)
                    {
                        e.Style.Borders.Top = new GridBorder(GridBorderStyle.Solid, Color.LightGray);
                        e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, Color.LightGray);
                        e.Style.Borders.Left = new GridBorder(GridBorderStyle.None);
                        e.Style.Borders.Right = new GridBorder(GridBorderStyle.None);
                    }
                    else
                        e.Style.Borders.All = new GridBorder(GridBorderStyle.None);
                }
                else
                {
                    e.Style.Borders.All = new GridBorder(GridBorderStyle.Standard);
                }
                // Columns for which IsColumnChangeColor is true keep the borders set above and get
                // no selection marking.
                if (!_dataSource.IsColumnChangeColor(e.ColIndex))
                {

                    if (!_dataSource.IsMultipleRowSelectOn)
                    {
                        // Only cells past the header rows and columns (indexes greater than
                        // HeaderCount) are marked.
                        if (e.RowIndex > Model.Rows.HeaderCount && e.ColIndex > Model.Cols.HeaderCount)
                        {
                            // For the current row: while this grid is the form's active control,
                            // or the view allows selection in an inactive grid, the saved
                            // selection mode is restored and the row gets medium dash-dot-dot
                            // borders in its text colour. Otherwise the selection mode is set to
                            // None, so the row is not highlighted.
                            if (curCellRenderer.HasCurrentCellAt(e.RowIndex))
                            {
                                //Show focused Grid with the current row marked
                                if (this.IsActiveChild() || _dataSource.CanSelectDeactiveGrid)
                                {
                                    this.ListBoxSelectionMode = _selectionMode;
                                    e.Style.CellAppearance = GridCellAppearance.Flat;
                                    e.Style.Borders.Top = new GridBorder(GridBorderStyle.DashDotDot, e.Style.TextColor, GridBorderWeight.Medium);
                                    e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.DashDotDot, e.Style.TextColor, GridBorderWeight.Medium);
                                }
                                else
                                {
                                    this.ListBoxSelectionMode = SelectionMode.None; //To Disable the CurrentCell Selection
                                }
                            }
                        }
                    }
                    else
                    {
                        // In multi-row mode a row is marked when it is in the list last given to
                        // SelectRange. When CanSelectFullGrid is set, every row is marked.
                        if ((_selectedIndexes != null && _selectedIndexes.IndexOf(e.RowIndex) != -1) || _dataSource.CanSelectFullGrid)
                        {
                            e.Style.CellAppearance = GridCellAppearance.Flat;
                            e.Style.Borders.Top = new GridBorder(GridBorderStyle.DashDotDot, e.Style.TextColor, GridBorderWeight.Medium);
                            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.DashDotDot, e.Style.TextColor, GridBorderWeight.Medium);
                        }
                    }
                }

                // A buffer left more than 1000 ms after the last key is cleared on repaint.
                // DataSearchKey applies its own limit from PreferencesController when the next key
                // arrives.
                if (_searchBuffer != null && _searchBuffer.Trim().Length > 0)
                {
                    if (_lastTick > 0)
                    {
                        if (TimeSpan.FromTicks(DateTime.Now.Ticks - _lastTick).TotalMilliseconds > 1000)
                            _searchBuffer = string.Empty;
                    }
                    else
                    {
                        _searchBuffer = string.Empty;
                    }
                }

                try
                {
                    // Each data row is set to the height that SetRowsHeight recorded from row 0.
                    // Row 0, and every row while _rowHeight is still -1, is left alone, and any
                    // error from RowHeights is ignored.
                    if (_rowHeight > 0 && e.RowIndex > 0)
                    {
                        if (this.Model.RowHeights[e.RowIndex] != _rowHeight)
                            this.Model.RowHeights[e.RowIndex] = _rowHeight;
                    }
                }
                catch { }
            }
        }


        /// <summary>
        /// Restrict the User in resizing the columns below the minimum width
        /// holded by the MinColumnWidth.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResizingColumns(GridResizingColumnsEventArgs e)
        {
            base.OnResizingColumns(e);
            if (_dataSource == null)
                return;

            // Clamps the width being dragged to the view's MinColumnWitdth: a drag to 12 with a
            // minimum of 30 holds at 30. The scroll bars are then updated to match the new width.
            if (e.Width < _dataSource.MinColumnWitdth)
            {
                e.Width = _dataSource.MinColumnWitdth;
            }

            this.UpdateScrollBars();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Any exception raised by the base focus handling is caught, so this override returns
            // normally.
            try
            {
                base.OnGotFocus(e);
            }
            catch { }
           
        }

        /// <summary>
        /// Restrict the User in resizing the columns below the minimum width
        /// Holded by MinColumnWidth.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnColWidthsChanging(GridRowColSizeChangingEventArgs e)
        {
            if (_dataSource != null)
            {
                // count walks e.Values in step with columns e.From..e.To. A column past the end of
                // Values, or a value of -1, gets the grid's default column width.
                int count = 0;
                for (int i = e.From; i <= e.To; i++)
                {
                    int value = -1;
                    if (count < e.Values.Length)
                        value = e.Values[count];
                    count++;
                    if (value == -1)
                    {
                        value = this.Model.Cols.DefaultSize;
                    }
                    else if (value < _dataSource.MinColumnWitdth)
                    {
                        value = _dataSource.MinColumnWitdth;
                    }
                    _dataSource.SetColumnWidth(i, value);
                }
                // A width change ends full-grid selection: the flag is cleared, and RefreshGrid
                // re-selects from the view's own list and repaints.
                if (_dataSource.CanSelectFullGrid)
                {
                    _dataSource.CanSelectFullGrid = false;
                    RefreshGrid();
                }
            }
            base.OnColWidthsChanging(e);
        }

        /// <summary>
        /// Completes a row drag begun in OnDragEnter. The payload is an object[] holding {start
        /// row, data view}, and the drop acts only when that view is this grid's own.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);

            int row;
            int col;
            // The drop row comes from the cursor position and stays -1 if the point cannot be
            // converted.
            GetRowColFromPoint(out row, out col);

            if (e.Data != null)
            {
                object[] args = (object[])e.Data.GetData(typeof(object[]));
                if (args != null)
                {
                    int oldRow = (int)args[0];
                    object gridVisual = args[1];
                    if (gridVisual != _dataSource)
                        return;
                    // Row 0 is the header row, so a drop there does nothing.
                    if (row != 0)
                    {
                        // A drop on another row is passed to DragRow as grid rows (start, target).
                        // The second test also lets a drop of the last row onto itself reach
                        // DragRow.
                        if (oldRow != row || (oldRow == this.RowCount && row > 0))
                        {
                            _dataSource.DragRow(oldRow, row);
                        }
                    }
                }
            }
        }
        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);

            // Drags are refused (Effect None) when there is no data source or the view does not
            // allow row dragging.
            if (_dataSource == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            if (!_dataSource.CanDragRow)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // When a payload is present it must carry this grid's data view. Otherwise the payload
            // is cleared, and the effect is left as the base handler set it.
            object[] data = (object[])e.Data.GetData(typeof(object[]));
            if (data != null)
            {
                if (data[1] != _dataSource)
                {
                    e.Data.SetData(typeof(object[]), null);
                    return;
                }
            }
            else
            {
                // With no payload yet, the drag counts as starting here: Move is allowed, and the
                // current row plus this view are stored for OnDragDrop. SetData(object) keys the
                // array by its own type, object[], which is why GetData(typeof(object[])) finds
                // it.
                e.Effect = DragDropEffects.Move;
                object[] args = new object[2];
                args[0] = this.CurrentCell.RowIndex;
                args[1] = _dataSource;
                e.Data.SetData(args);
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                // Exceptions from the base paint are caught, so a failed paint does not propagate
                // out of OnPaint.
                base.OnPaint(pe);
            }
            catch { }
        }

        /// <summary>
        /// Moves the current cell to the pending selected row before painting
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeforePaint(EventArgs e)
        {
            try
            {
                // The pending row is cleared before SelectCell, so it is applied once even if
                // moving the cell causes another paint. The current column is kept.
                if (_selectedRowIndex.HasValue)
                {
                    int rowIndex = _selectedRowIndex.Value;
                    _selectedRowIndex = null;
                    int colIndex = this.CurrentCell.ColIndex;
                    SelectCell(rowIndex, colIndex);
                }
                base.OnBeforePaint(e);
            }
            catch { }
        }

        /// <summary>
        /// Overriden Mouseclick for handling the Popupmenu on mouserightclick
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                // Every press clears the last clicked column, so it holds a value only after
                // OnCellClick for this press.
                _selectedcolumnIndexOnClick = -1;
                // Buttons other than left and right leave _rigthClick as it was.
                if (e.Button == MouseButtons.Right)
                {
                    _rigthClick = true;
                }
                else if(e.Button == MouseButtons.Left)
                {
                    _rigthClick = false;
                }

                // The data view is told to take focus before the base handler begins any
                // selection.
                _dataSource.SetFocus();

                base.OnMouseDown(e);
            }
            catch { }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Cleared only after the base handler, so selection events raised during this release
            // still see the right click.
            if (_rigthClick)
            {
                _rigthClick = false;
            }
        }

        /// <summary>
        /// OnSelectionChanging event handler to avoid right client selection in Grid
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectionChanging(GridSelectionChangingEventArgs e)
        {
            if (_dataSource != null)
            {
                // In multi-row mode an empty range during a right click is cancelled, so a right
                // click does not clear the existing row selection. The base handler is not called.
                if (_dataSource.IsMultipleRowSelectOn && e.Range.IsEmpty && _rigthClick)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Selection Changed Eventhanlder for Handle Selectiond Mechanism from various
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectionChanged(GridSelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);

            if (_dataSource != null)
            {
                // Skipped while SelectRange is applying a selection itself, which would otherwise
                // loop back here.
                if (!_syncSelection)
                {
                    // For views other than Market Watch, Auction Watch and MostActiveSecurities,
                    // the grid's selected rows go to SetSelectedItem. The view's resulting list is
                    // then applied with SelectRange(…, false), which repaints those rows without
                    // adding them to the selection again.
                    if (!_dataSource.Name.Equals("Market Watch") && !(_dataSource.Name.Contains("Auction Watch")) && !_dataSource.Name.Contains("MostActiveSecurities"))
                    {
                        int activeRow;
                        ArrayList arlSelectedRowIndexes = GetSelectedRows(out activeRow);
                        if (activeRow > -1)
                        {
                            _dataSource.SetSelectedItem(activeRow, arlSelectedRowIndexes);
                            SelectRange(_dataSource.GetSelectedItemIndexes(), false);
                        }
                    }
                }

                // Market Watch and Auction Watch report only the active row, only in single-row
                // mode, and pass on whether a right click caused it. Every other view,
                // MostActiveSecurities included, gets SetSelectedArrayList with its own name.
                if (_dataSource.Name.Equals("Market Watch") || _dataSource.Name.Contains("Auction Watch"))
                {
                    if (!_dataSource.IsMultipleRowSelectOn)
                    {
                        int activeRow = GetSelectedIndex();
                        if (activeRow > -1)
                        {
                            _dataSource.RightClick = _rigthClick;
                            _dataSource.SetSelectedItemMWatch(activeRow, null);
                        }
                    }
                }
                else
                {
                    _dataSource.SetSelectedArrayList(_dataSource.Name);
                }
            }
        }
        /// <summary>
        /// Oncelclick events handled for Selection; a click on the column header sorts.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellClick(GridCellClickEventArgs e)
        {
            base.OnCellClick(e);

            if (_dataSource == null)
                return;

            // In the Options Watch form a click does not move focus to the data view.
            Form mainForm = this.FindForm();
          
            if(!mainForm.Text.Equals("Options Watch"))
                _dataSource.SetFocus();
            _selectedcolumnIndexOnClick = e.ColIndex;
            // A left click on a header cell (row 0) other than column 0 sorts by that column. Any
            // other left click goes to DataCellClicked in single-row mode, so the right-button
            // argument passed there is always false.
            if (e.RowIndex == 0 && e.ColIndex > 0 && e.MouseEventArgs.Button == MouseButtons.Left)
            {
                _dataSource.SortColumn(e.ColIndex);
            }
            else if (e.MouseEventArgs.Button == MouseButtons.Left)
            {
                if (!_dataSource.IsMultipleRowSelectOn)
                {
                    _dataSource.DataCellClicked(e.RowIndex, e.ColIndex, e.IsOverImage, (e.MouseEventArgs.Button == MouseButtons.Right), false);
                }

                // Any left click outside the header also ends full-grid selection and repaints.
                if (_dataSource.CanSelectFullGrid)
                {
                    _dataSource.CanSelectFullGrid = false;
                    RefreshGrid();
                }

            }
        }

        /// <summary>
        /// To handle Double click event 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellDoubleClick(GridCellClickEventArgs e)
        {
            base.OnCellDoubleClick(e);

            if (_dataSource != null)
            {
                // Works like a single click, except that true is passed as the last argument where
                // a single click passes false. Header cells are not treated specially and the
                // button is not checked.
                if (!_dataSource.IsMultipleRowSelectOn)
                {
                    _dataSource.DataCellClicked(e.RowIndex, e.ColIndex, e.IsOverImage, (e.MouseEventArgs.Button == MouseButtons.Right), true);
                }

                if (_dataSource.CanSelectFullGrid)
                {
                    _dataSource.CanSelectFullGrid = false;
                    RefreshGrid();
                }

            }  

        }

        /// <summary>
        /// Keys on the current cell: Delete removes the current row through the data view, and
        /// Shift+Enter inserts a blank row at it.
        /// </summary>
        public override void OnCurrentCellKeyDown(KeyEventArgs e)
        {
            base.OnCurrentCellKeyDown(e);

            if(_dataSource == null)
                return;

            if (e.KeyCode == Keys.Delete)
            {
                int rowIndex = CurrentCell.RowIndex;
                int selectedActiveRowIndex;
               // Delete acts only when some row range is active and the view allows deletion. The
               // row removed is the current cell's row, not the selected list.
               ArrayList arSelectedRowIndexes =  GetSelectedRows(out selectedActiveRowIndex);
               if (selectedActiveRowIndex != -1 && _dataSource.DeleteKeyEnabled)
               {
                   _dataSource.DeleteRow(rowIndex);
               }
            }
            else if (e.Shift && e.KeyCode == Keys.Enter && !(_dataSource == null))
            {
                if (_dataSource.CanInsertBlankRow)
                {
                    int rowIndex = CurrentCell.RowIndex;
                    _dataSource.InsertBlankRow(rowIndex);
                }
            }
        }

        /// <summary>
        /// Builds an incremental search string from key presses and passes the whole string to the
        /// data view after each key.
        /// </summary>
        private void DataSearchKey(KeyEventArgs e)
        {
            try
            {
                long currTick = DateTime.Now.Ticks;
                // A gap since the previous key longer than the PreferencesController delay (in
                // milliseconds), or no previous key, starts a new search. With a 500 ms delay,
                // keys 300 ms apart build one string, and keys 800 ms apart start over.
                if (_lastTick == 0 ||
                    TimeSpan.FromTicks(currTick - _lastTick).TotalMilliseconds > PreferencesController.MarketWatchScripSearchDelayTime)
                    _searchBuffer = "";

                _lastTick = currTick;

                // Shift with KeyValue 52 restarts the buffer as "$". Any other key is appended as
                // its key value cast to a char.
                if (e.Shift && e.KeyValue == 52)//$
                {
                    _searchBuffer = "$";
                }
                else
                {
                    _searchBuffer += ((char)(e.KeyValue)).ToString();
                }
                _dataSource.SearchKey(_searchBuffer);
            }
            catch { }
        }

        /// <summary>
        /// Base key handling runs only in multi-row mode. In single-row mode this method moves the
        /// current cell itself, and nothing happens when the view has no rows.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {

            if (_dataSource != null && _dataSource.RowCount > 0)
            {
                // Home and End go to grid rows 1 and RowCount, then fall through to the
                // mode-specific handling below.
                if (e.KeyCode == Keys.Home)
                {
                    if (this.RowCount > 0)
                    {
                        this.SelectRow(1);
                    }
                }
                else if (e.KeyCode == Keys.End)
                {
                    if (this.RowCount > 0)
                    {
                        this.SelectRow(this.RowCount);
                    }
                }
                if (_dataSource.IsMultipleRowSelectOn)
                {
                    base.OnKeyDown(e);
                    if (e.KeyCode != Keys.Delete)
                        DataSearchKey(e);
                }
                else
                {
                    // The current row can be negative when no cell is current; Left and Right
                    // replace it with row 1.
                    int rowIndex = CurrentCell.RowIndex;
                    if (e.KeyCode == Keys.Up)
                    {
                        // Up and Down move one row within 1..RowCount. If full-grid selection was
                        // on, it is turned off and the grid repainted.
                        if (rowIndex > 1)
                        {
                            SelectRow(rowIndex = rowIndex - 1);
                        }
                        if (_dataSource.CanSelectFullGrid)
                        {
                            _dataSource.CanSelectFullGrid = false;
                            RefreshGrid();
                            return;
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        if (rowIndex < this.RowCount)
                        {
                            SelectRow(rowIndex = rowIndex + 1);
                        }
                        if (_dataSource.CanSelectFullGrid)
                        {
                            _dataSource.CanSelectFullGrid = false;
                            RefreshGrid();
                            return;
                        }
                    }
                    else if (e.KeyCode == Keys.Left)
                    {
                        // Left moves back by a screen of columns to LastVisibleCol - VisibleCols -
                        // 1. LastVisibleCol 12 and VisibleCols 4 give lastVisCol 8 and a move to
                        // column 7. When lastVisCol is 1 or less, or the current column is 1, the
                        // move is to column 1.
                        if (rowIndex < 0)
                            rowIndex = 1;
                        int lastVisCol = base.ViewLayout.LastVisibleCol - base.ViewLayout.VisibleCols;

                        int firstCol;
                        if (this.CurrentCell.ColIndex > 1 && (lastVisCol > 1))
                        {
                            firstCol = lastVisCol - 1;
                        }
                        else firstCol = 1;

                        SelectCell(rowIndex, firstCol);
                        
                    }
                    else if (e.KeyCode == Keys.Right)
                    {
                        if (rowIndex < 0)
                            rowIndex = 1;

                        // Right jumps to the column after the last visible one, capped at the
                        // view's ColCount: LastVisibleCol 8 moves to 9, or to 6 when ColCount is
                        // 6. When the current column is already the last visible one, nothing
                        // happens.
                        if (this.CurrentCell.ColIndex < base.ViewLayout.LastVisibleCol)
                        {
                            int colIndex = base.ViewLayout.LastVisibleCol + 1;
                            if (colIndex >= _dataSource.ColCount)
                            {
                                colIndex = _dataSource.ColCount;
                            }
                            SelectCell(rowIndex, colIndex);
                        }
                    }
                    else if (!e.Shift && !e.Alt && !e.Control && e.KeyCode == Keys.PageUp)
                    {
                        // PageUp and PageDown without modifiers page the current cell. Any other
                        // key except Delete feeds the incremental search.
                        CurrentCell.MovePageUp();
                    }
                    else if (!e.Shift && !e.Alt && !e.Control && e.KeyCode == Keys.PageDown)
                    {
                        CurrentCell.MovePageDown();
                    }
                    else if (e.KeyCode != Keys.Delete)
                        DataSearchKey(e);

                }


            }
        }


          /// <summary>
        /// Performs on Mouse Move method 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
           try
           {
               // Moves are passed to the grid only inside the control (X in 1..Width, Y in
               // 1..Height-1), so points reported outside it while the mouse is captured are not
               // processed.
               if (e.X > 0 && e.X <= Width && e.Y > 0 && e.Y < Height)
               {
                    base.OnMouseMove(e);
               }
            }
           catch { }
        }

 

        public override void Invalidate()
        {
            base.Invalidate();
            this._oldClientSize = Size.Empty;
        }


        /// <summary>
        /// Overriden Dispose method releasing the graphics
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                base.Dispose(disposing);

                // The graphics object is released only on an explicit Dispose (disposing true),
                // after the base control has been disposed.
                if (disposing && _graphics != null)
                {
                    _graphics.Dispose();
                    _graphics = null;
                    if (obj != null)
                        obj = null;
                }
            }
            catch { }
        }


        /// <summary>
        /// Sets up a read-only grid that accepts drops, with the given background.
        /// multipleRowSelection chooses MultiExtended or One, and both modes let the left and right
        /// buttons select. Returns the hosting form, which FindForm gives as null when the grid is
        /// not yet on a form.
        /// </summary>
        public Form InitializeGrid(Color _backGroundColor, bool multipleRowSelection)
        {       

            this.NumberedColHeaders = false;
            this.NumberedRowHeaders = false;
            this.AllowDrop = true;
            this.AllowDragSelectedRows = true;

            this.ReadOnly = true;
            //using Grid base appearance
            this.BackColor = _backGroundColor;
            this.Properties.BackgroundColor = _backGroundColor;

            if (multipleRowSelection)
            {
                this.ListBoxSelectionMode = SelectionMode.MultiExtended;
                this.SelectCellsMouseButtonsMask = System.Windows.Forms.MouseButtons.Left;
                this.SelectCellsMouseButtonsMask |= System.Windows.Forms.MouseButtons.Right;  
            }
            else
            {
                this.ListBoxSelectionMode = SelectionMode.One;
                this.SelectCellsMouseButtonsMask = System.Windows.Forms.MouseButtons.Left;
                this.SelectCellsMouseButtonsMask |= System.Windows.Forms.MouseButtons.Right;
            }
            // Saved because OnPrepareViewStyleInfo sets ListBoxSelectionMode to None while the
            // grid is inactive and restores it from this field.
            _selectionMode = this.ListBoxSelectionMode;

            this.ResizeRowsBehavior = GridResizeCellsBehavior.None;
            this.ShowCurrentCellBorderBehavior = GridShowCurrentCellBorder.WhenGridActive;
            
            // With RefreshRow the grid repaints whole rows on current-cell moves itself, which is
            // why OnCurrentCellActivated and OnCurrentCellDeactivated skip their own row refresh
            // under this setting.
            this.RefreshCurrentCellBehavior = GridRefreshCurrentCellBehavior.RefreshRow;
            this.Model.Properties.DisplayHorzLines = true;
            this.Model.Properties.DisplayVertLines = true;
            this.Model.Properties.ForceImmediateRepaint = true;

            Form ownerForm = this.FindForm();

            return ownerForm;
        }

        public void SetBackColor(Color color)
        {
            this.BackColor = color;
            this.Properties.BackgroundColor = color;
        }

        /// <summary>
        /// Update Scrollbar
        /// </summary>
        public void UpdateScrollBar()
        {
            // Invoke, unlike the BeginInvoke calls elsewhere here, waits until the UI thread has
            // updated the scroll bars.
            if (InvokeRequired)
            {
                Invoke(new Action(UpdateScrollBar));
            }
            else
            {
                this.UpdateScrollBars();
            }
        }

        public void SetForeColor(Color color)
        {
            this.ForeColor = color;
        }

        /// <summary>
        /// Border Style for the grid
        /// </summary>
        public GridBorderStyle VirtualGridBorderStyle
        {
            get
            {
                return DefaultGridBorderStyle;
            }
            set
            {
                DefaultGridBorderStyle = value;
            }
        }

        /// <summary>
        /// Refresh the VirtualGrid by Invalidating the Whole Grid
        /// This calls the OnpaintMethod Again to make custom Paint
        /// </summary>
        public void RefreshGrid()
        {
            // Full refresh: in multi-row mode the selection is rebuilt first, then bindGrid(true)
            // clears cached styles and invalidates. Without a data source nothing happens.
            if (_dataSource != null)
            {
                this._oldClientSize = Size.Empty; 

                if (_dataSource.IsMultipleRowSelectOn)
                {
                    ArrayList selectedlist;

                    // Full-grid selection lists every grid row 1..RowCount, so RowCount 3 gives
                    // {1, 2, 3}. Otherwise the view's own selected indexes are used.
                    if (_dataSource.CanSelectFullGrid)
                    {
                        selectedlist = new ArrayList();
                        for (int i = 0; i < _dataSource.RowCount; i++)
                        {
                            selectedlist.Add(i + 1);
                        }
                    }
                    else
                    {
                        selectedlist = _dataSource.GetSelectedItemIndexes();
                    }

                    // SelectRange touches the control, so off the UI thread it is queued, as is
                    // bindGrid below.
                    if (InvokeRequired)
                    {
                        SelectRangeDelegate work = new SelectRangeDelegate(SelectRange);
                        BeginInvoke(work, new object[] { selectedlist, true });
                    }
                    else
                    {
                        SelectRange(selectedlist, true);
                    }                    
                }

                if (InvokeRequired)
                {
                    BeginInvoke(new Action<bool>(bindGrid), new object[] { true });
                }
                else
                {
                    bindGrid(true);
                }
            }
        }


        /// <summary>
        /// Method to resfrash the VirtualGrid with a new row indication
        /// </summary>
        /// <param name="rowIndex">Represents a new position of the currentCell</param>
        public void RefreshGrid(int rowIndex, bool fullGrid, bool selectRow)
        {
            // Callable from any thread. Off the UI thread the work is queued with BeginInvoke, and
            // this returns before it runs.
            try
            {
                if (InvokeRequired)
                {
                    RefreshGridControl work = new RefreshGridControl(RefreshGridControl);
                    BeginInvoke(work, new object[] { rowIndex, fullGrid, selectRow });
                }
                else
                {
                    RefreshGridControl(rowIndex, fullGrid, selectRow);
                }
            }
            catch { }
        }

        private void RefreshGridControl(int rowIndex, bool fullGrid, bool selectRow)
        {

            // Does nothing once the control is disposed or before its window handle exists, which
            // a queued call can reach after the grid closes.
            if (_dataSource == null || this.IsDisposed || !this.IsHandleCreated)
                return;

            if (selectRow)
            {
                // Stores the grid row for OnBeforePaint to move to at the next paint: view row 4
                // becomes grid row 5.
                _selectedRowIndex = rowIndex + 1;
            }

            // fullGrid clears cached cell styles and invalidates the whole control; the row index
            // is then used only for the selection above.
            if (fullGrid)
            {
                this.ResetVolatileData();

                Invalidate();
                return;
            }

            // Converts to a grid row. Rows outside 1..RowCount, or scrolled out of view, are not
            // repainted, since none of them is on screen.
            rowIndex += 1;

            if (rowIndex <= 0 || rowIndex > this.RowCount)
                return;

            if (!base.ViewLayout.IsRowVisible(rowIndex))
                return;

            GridRangeInfo info = GridRangeInfo.Row(rowIndex);

            Rectangle rectOrg;

            // If the row cannot be mapped to a rectangle, the refresh is dropped.
            try
            {
                rectOrg = this.RangeInfoToRectangle(info, GridRangeOptions.None);
            }
            catch
            {
                return;
            }

            // Cached styles are discarded so the grid queries the cell info again, and only that
            // row's rectangle is invalidated.
            this.ResetVolatileData();

            if (!rectOrg.IsEmpty)
            {
                this.Invalidate(rectOrg);
            }
        }


        /// <summary>
        /// To seleect the new Row in the VirutalGrid
        /// </summary>
        /// <param name="rowIndex">Represents a new position of the currentCell</param>
        public void SelectRow(int rowIndex)
        {
            try
            {
                // Invoke is synchronous, so a call from another thread returns after the move has
                // been made.
                if (this.InvokeRequired)
                {
                    this.Invoke(new SelectNewRow(SelectRow), new object[] { rowIndex });
                }
                else
                {
                    // Moves to rowIndex in column LastVisibleCol - VisibleCols + 1 and scrolls it
                    // into view: LastVisibleCol 10 and VisibleCols 6 give column 5. Errors are
                    // ignored.
                    int lastVisCol = base.ViewLayout.LastVisibleCol - base.ViewLayout.VisibleCols;
                    CurrentCell.MoveTo(rowIndex, lastVisCol + 1, GridSetCurrentCellOptions.ScrollInView);
                }

            }
            catch { }
        }


        /// <summary>
        /// Sets the grid line color according to the ShowGrid setting
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        public void FreezeRegion(int rowIndex, int colIndex)
        {
            // White grid lines when ShowGrid is on; otherwise the lines take the view's background
            // colour, matching the background.
            if (_dataSource.ShowGrid)
            {
                this.Model.Properties.GridLineColor = Color.White;
            }
            else
                this.Model.Properties.GridLineColor = this._dataSource.BackGroundColor;
        }

        /// <summary>
        /// To Freeze the Columns  until the Specified Coloumn
        /// </summary>
        /// <param name="tillColIndex"></param>
        public void FreezeColumnTill(int tillColIndex)
        {
            // Columns up to tillColIndex stay fixed while the grid scrolls horizontally;
            // GetFrozenColumnCount reads the same value back.
            Cols.FrozenCount = tillColIndex;
        }

        /// <summary>
        /// Returns the Selectedcolindex on onColclick. 
        /// </summary>
        /// <returns></returns>
        public int GetSelectedcolumnIndexOnClick()
        {
            return _selectedcolumnIndexOnClick;
        }

        /// <summary>
        /// To get the number of Column that are been Forzen
        /// </summary>
        /// <returns></returns>
        public int GetFrozenColumnCount()
        {
            return Cols.FrozenCount;
        }

        


        /// <summary>
        /// To Set the Column Width for the Gridview
        /// </summary>
        /// <param name="colIndex"></param>
        public void SetColumnWidth(int colIndex)
        {

            int first = 0;

            if (_dataSource.CanShowColumnHeader)
                first = 1;

            // fromRow is LastVisibleRow - VisibleRows, plus one when the column header is shown.
            // LastVisibleRow 25 and VisibleRows 11 with a shown header give 15, and a result of 0
            // or less becomes 1.
            int fromRow = base.ViewLayout.LastVisibleRow - (base.ViewLayout.VisibleRows - first);
            if (fromRow <= 0 && _dataSource.CanShowColumnHeader)
            {
                fromRow = 1;
            }

            // Fits columns 0..ColCount to the contents of rows fromRow..LastVisibleRow only. With
            // the column header hidden, nothing is resized.
            if (_dataSource.CanShowColumnHeader)
            {
                this.Model.ColWidths.ResizeToFit(GridRangeInfo.Cells(fromRow, 0, ViewLayout.LastVisibleRow, ColCount), GridResizeToFitOptions.None);
            }
        
        }

        public void SetColumnWidth(int colIndex, bool isHeaderSize)
        {

            int first = 0;

            if (_dataSource.CanShowColumnHeader)
                first = 1;

            int fromRow = base.ViewLayout.LastVisibleRow - (base.ViewLayout.VisibleRows - first);
            if (fromRow <= 0 && _dataSource.CanShowColumnHeader)
            {
                fromRow = 1;
            }

            // isHeaderSize fits all columns to header row 0 alone, footers included. Otherwise
            // they are fitted to the visible rows, as in the overload above.
            if (isHeaderSize)
            {
                this.Model.ColWidths.ResizeToFit(GridRangeInfo.Cells(0, 0, 0, ColCount), GridResizeToFitOptions.IncludeFooters);
            }
            else
            {

                this.Model.ColWidths.ResizeToFit(GridRangeInfo.Cells(fromRow, 0, ViewLayout.LastVisibleRow, ColCount), GridResizeToFitOptions.None);
            }

        }


        /// <summary>
        /// Sets one grid column's width directly; ReSetColumnWidths uses it to apply the widths
        /// stored in the view.
        /// </summary>
        public void SetColumnWidth(int colIndex, int width)
        {
            ColWidths[colIndex] = width;
        }
       

        /// <summary>
        /// To Set the Row Height for the Gridview
        /// </summary>
        /// <param name="ViewName"></param>
        public void SetRowsHeight(string ViewName)
        {
            // Fits row heights to their contents over a fixed range for each view: rows 0..50 for
            // Market Watch, 0..6 for BESTBIDOFFER and SCRIPDASHBOARD, and 0..20 otherwise. A
            // failed fit is ignored.
            try
            {
                try
                {
                    if (ViewName.Equals("Market Watch"))
                    {
                        this.Model.RowHeights.ResizeToFit(GridRangeInfo.Rows(0, 50), GridResizeToFitOptions.IncludeFooters);
                    }
                    else if (ViewName.Equals("BESTBIDOFFER") || ViewName.Equals("SCRIPDASHBOARD"))
                    {
                        this.Model.RowHeights.ResizeToFit(GridRangeInfo.Rows(0, 6), GridResizeToFitOptions.IncludeFooters);
                    }
                    else
                    {
                        this.Model.RowHeights.ResizeToFit(GridRangeInfo.Rows(0, 20), GridResizeToFitOptions.IncludeFooters);
                    }
                }
                catch { }
            }
            finally
            {
                // Done in finally, so header row 0's height is recorded even if the fit throws;
                // OnPrepareViewStyleInfo then gives every data row this height.
                _rowHeight = this.Model.RowHeights[0];
            }
        }

        /// <summary>
        /// Sets the ContextMenuStrip for the virtual grid
        /// </summary>
        public void SetContextMenu(object contextMenu)
        {
            // A value that is not a ContextMenuStrip, or null, sets ContextMenuStrip to null.
            ContextMenuStrip = contextMenu as System.Windows.Forms.ContextMenuStrip;
        }

        /// <summary>
        /// To Refreswh the properties of VirtuaGrid with new set of properties
        /// </summary>
        public void ReSetColumnWidths()
        {
            if (_dataSource != null)
            {
                // Walks grid columns 0..ColCount inclusive, so the row header column is included.
                // A width of 0 or less from the view leaves the column's current width.
                for (int i = 0; i <= this.ColCount; i++)
                {
                    int width = _dataSource.GetColumnWidth(i);
                    if (width > 0)
                    {
                            SetColumnWidth(i, width);
                    }
                }
            }
        }

        /// <summary>
        /// With isRefreshData false it also applies the one-time layout from the view; with true it
        /// only clears cached styles and invalidates. An InvalidOperationException is ignored, and
        /// any other exception reaches the caller.
        /// </summary>
        private void bindGrid(bool isRefreshData)
        {
            try
            {
                if (!isRefreshData)
                {
                    // Users can drag columns only when the view allows column moves.
                    if (_dataSource.CanMoveColumn)
                    {
                        Model.Options.SetControllerOption(GridControllerOptions.MoveCols, true);
                    }
                    else
                    {
                        Model.Options.SetControllerOption(GridControllerOptions.MoveCols, false);
                    }
                }


                if (!isRefreshData)
                {
                    // Grid row 0 and column 0 are the column and row headers; whether they are
                    // hidden follows the view's flags.
                    if (!_dataSource.CanShowColumnHeader)
                        HideRows[0] = true;
                    else
                        HideRows[0] = false;

                    if (!_dataSource.CanShowRowHeader)
                        HideCols[0] = true;
                    else
                    {
                        HideCols[0] = false;
                        Form form = this.FindForm();
                        // In the Market Watch and Derivative Watch forms, grid column 1 is hidden
                        // and the row header column is set to width 100.
                        if (form.Text.Equals("Market Watch") || form.Text.Equals("Derivative Watch"))
                        {
                            HideCols[1] = true;
                            ColWidths[0] = 100;
                        }
                    }

                    ThemesEnabled = true;

                    // Checked first, so each DataSource assignment does not register the header
                    // cell model again.
                    if (!CellModels.ContainsKey("ColumnHeaderCell"))
                    {
                        CellModels.Add("ColumnHeaderCell", new GridSortColumnHeaderCellModel(Model));
                    }
                }

                this.ResetVolatileData();
                Invalidate();
            }
            catch (InvalidOperationException)
            { }
        }

        private void SelectCell(int rowIndex, int colIndex)
        {
            try
            {
                // Any error from MoveTo is caught and dropped, leaving the current cell where it
                // was.
                this.CurrentCell.MoveTo(rowIndex, colIndex, GridSetCurrentCellOptions.ScrollInView);
            }
            catch { }
        }


        /// <summary>
        /// Gets the Active or Selected row index from the Selections .RowIndex
        /// </summary>
        /// <returns></returns>
        private int GetSelectedIndex()
        {
            int selectedIndex = -1;

            //In Gridmodel Selection ActiveRange will have the Active Selected Row Based on Selection made by users either by mouse or keyBoard
            if (Model.Selections.Ranges.ActiveRange.IsRows)
            {
                // The top row of the active range when it is a range of rows, else -1: a range of
                // rows 4..7 gives 4.
                selectedIndex = Model.Selections.Ranges.ActiveRange.Top;
            }
            return selectedIndex;
        }

        /// <summary>
        /// to Get the Selects Rows Indexes 
        /// </summary>
        /// <param name="activeRow"></param>
        /// <returns></returns>
        private ArrayList GetSelectedRows(out int activeRow)
        {
            GridRangeInfoList selectedRange;
            ArrayList arlSelectedRowIndexes = new ArrayList();

            this.Model.Selections.GetSelectedRanges(out selectedRange, true);
            selectedRange = this.Model.Selections.GetSelectedRows(true, true);

            // activeRow follows the same rule as GetSelectedIndex.
            if (Model.Selections.Ranges.ActiveRange.IsRows)
            {
                activeRow = Model.Selections.Ranges.ActiveRange.Top;
            }
            else
            {
                activeRow = -1;
            }

            // Each row range is expanded into single rows, skipping row 0 and non-row ranges:
            // ranges 2..4 and 7..7 give {2, 3, 4, 7}.
            foreach (GridRangeInfo Range in selectedRange)
            {
                if (Range.IsRows)
                {
                    for (int row = Range.Top; row <= Range.Bottom; row++)
                    {
                        if (row > 0)
                            arlSelectedRowIndexes.Add(row);
                    }
                }
            }
            return arlSelectedRowIndexes;
        }

        
        /// <summary>
        /// to Option screen to highlight Multiple  rows
        /// </summary>
        /// <param name="rowIndexes"></param>
        /// <param name="fromView"></param>
        private void SelectRange(ArrayList rowIndexes, bool fromView)
        {
            // While full-grid selection is on, _syncSelection stays false, so the Selections.Add
            // calls below reach OnSelectionChanged like user changes.
            if (!_dataSource.CanSelectFullGrid)
                _syncSelection = true;

            if (rowIndexes != null)
            {
                _selectedIndexes = rowIndexes;

                // From the view, the grid's selection is replaced by the given rows, and an empty
                // list also clears it. From the grid (fromView false), the rows are only
                // repainted.
                if (fromView || rowIndexes.Count == 0)
                    this.Selections.Clear(false);

                foreach (int tempvar in rowIndexes)
                {
                    GridRangeInfo info = GridRangeInfo.Row(tempvar);
                    if (fromView)
                        this.Selections.Add(info);
                    // Repainting each row makes OnPrepareViewStyleInfo redraw its dashed border
                    // from _selectedIndexes.
                    RefreshRange(info);
                }
            }

            _syncSelection = false;
        }

        /// <summary>
        /// To Get the rowCol from current cursor 
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        private void GetRowColFromPoint(out int rowIndex, out int colIndex)
        {
            rowIndex = -1;
            colIndex = -1;
            try
            {
                // Uses the cursor's current position; both indexes stay -1 if the conversion
                // throws.
                Point mousePosn = PointToClient(Cursor.Position);
                PointToRowCol(mousePosn, out rowIndex, out colIndex);
            }
            catch { }
        }

        /// <summary>
        /// To Validate child form is active or not
        /// </summary>
        /// <returns></returns>
        private bool IsActiveChild()
        {
            Form fm = this.FindForm();
            // True only when this grid itself is the ActiveControl of its form.
            if (Object.ReferenceEquals(fm.ActiveControl, this))
            {
                return true;
            }
            return false;
        }


    }
}
