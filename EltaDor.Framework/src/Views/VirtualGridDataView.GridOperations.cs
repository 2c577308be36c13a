/*
 * Serves as the grid-facing side of a virtual grid view: it turns grid row and column numbers into
 * positions in the column profile and the list data, then passes sort, select, insert, delete,
 * filter, freeze, report and colour requests on to them. Grid row 0 and grid column 0 come before
 * the data, so most methods subtract one before indexing `_listData` or `SelectedColumnList`, and
 * add one when going back to the grid. Many branches are chosen by the `DataSourceType` code,
 * which decides which concrete list-data class `_listData` is cast to. After a change to the data,
 * the grid is repainted and events such as `OnViewDataChanged`, `OnViewDataDeleted` or `OnGridAdd`
 * are raised. Row and cell colours come from `onRowColorChange` handlers, percentage-change
 * heat-map tables, or alert conditions.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.Framework.Controllers;
using EltaDor.DataFeed;
using System.Collections.Generic;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using EltaDor.Framework.Services;
using Syncfusion.Windows.Forms.Grid;

using System.ComponentModel;

namespace EltaDor.Framework.Views
{
    /// <summary>
    /// View UI class for the GridView
    /// </summary>
    public partial class VirtualGridDataView : IView, IBaseView, ITradeMessageView, IDisposable
    {
        /// <summary>
        /// This will set the popup messagebox 
        /// </summary>
        /// <param name="message">Message to be displayed</param>
        /// <returns>Returns Dialog result</returns>
        private DialogResult ShowMessage(string message)
        {
            // Every popup from this view uses the same fixed caption and shows only an OK button,
            // so the result can only be OK or a dismissal.
            string caption = "EltaDor";
            return MessageBox.Show(message, caption, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Swaps the columns in the view column profile
        /// </summary>
        /// <param name="from">Source column index</param>
        /// <param name="target">Target column index</param>
        /// <returns>Returns true</returns>
        public bool SwapColumns(int from, int target)
        {
            // The profile does the swap; the result is true even when the profile leaves the order
            // unchanged.
            _viewColumnProfile.SwapColumns(from, target);
            return true;
        }

        /// <summary>
        /// Sorts column based on the column index
        /// </summary>
        /// <param name="colIndex">Column index</param>
        public void SortColumn(int colIndex)
        {

            // When `_canSort` is false, clicking a header does nothing at all, including the
            // Market Watch row-clear step below.
            if (_canSort)
            {
                if (ConfigurationService.UseInvisionService)
                {
                    try
                    {
                        // For a view whose name contains "Market Watch", the shared
                        // `ConfigurationService.rows` collection is emptied before sorting; any
                        // exception from that step is swallowed so the sort still runs.
                        if (this.Name.Contains("Market Watch"))
                        {
                            ConfigurationService.rows.Clear();
                        }
                    }
                    catch { }
                }
                // The sort state (`sortColumnDef`, `sortDirection`, the profile's `SortOn` and
                // `IsAscending`) is changed and applied under the view's lock, so two calls that
                // take this lock cannot interleave.
                lock (this)
                {
                    // `colIndex` is a grid column number; grid column 1 is
                    // `SelectedColumnList[0]`.
                    ColumnDefinition sortColDef = _viewColumnProfile.SelectedColumnList[colIndex - 1] as ColumnDefinition;
                    if (sortColDef != null)
                    {
                        // Image columns, image-with-button columns, and columns whose `IsSortable`
                        // text is "NO" in any letter case cannot be sorted, so the click is
                        // ignored.
                        if (sortColDef.ColumnType == Utility.Enums.ColumnType.Image || sortColDef.ColumnType == Utility.Enums.ColumnType.ImageWithButton || sortColDef.IsSortable.ToUpper().Equals("NO"))
                        {
                            return;
                        }
                        // A different column, or the first sort when no column is remembered yet,
                        // keeps the current `sortDirection` and only records the new column.
                        // Clicking the same column again toggles the direction in the branch
                        // below.
                        if (sortColumnDef == null || !sortColDef.Equals(this.ViewColumnProfile.SortOn))
                        {
                            // call for a new column
                            sortColumnDef = sortColDef;
                            _viewColumnProfile.SortOn = sortColDef;
                            if (sortDirection == ListSortDirection.Ascending)
                            {
                                _viewColumnProfile.IsAscending = true;
                            }
                            else
                            {
                                _viewColumnProfile.IsAscending = false;
                            }
                        }
                        else
                        {
                            // In the three net-position views, when the matching feature key is
                            // present with an empty value, a repeat click always sorts descending
                            // instead of toggling.
                            if (Name.ToUpper().Equals("INT NET POSITION") && ConfigurationService.NewFunctionality.ContainsKey("OrderbyPosition") && string.IsNullOrEmpty(ConfigurationService.NewFunctionality["OrderbyPosition"]))
                            {
                                sortDirection = ListSortDirection.Descending;
                                _viewColumnProfile.IsAscending = false;
                            }
                            else if (Name.ToUpper().Equals("MY NET POSITION") && ConfigurationService.NewFunctionality.ContainsKey("OrderbyMyPosition") && string.IsNullOrEmpty(ConfigurationService.NewFunctionality["OrderbyMyPosition"]))
                            {
                                sortDirection = ListSortDirection.Descending;
                                _viewColumnProfile.IsAscending = false;
                            }
                            else if (Name.ToUpper().Equals("COMBINED NET POSITION") && ConfigurationService.NewFunctionality.ContainsKey("OrderbyCombinePosition") && string.IsNullOrEmpty(ConfigurationService.NewFunctionality["OrderbyCombinePosition"]))
                            {
                                sortDirection = ListSortDirection.Descending;
                                _viewColumnProfile.IsAscending = false;
                            }
                            else if (sortDirection == ListSortDirection.Ascending)
                            {
                                 // Normal toggle: a repeat click on a column sorted ascending
                                 // gives descending, and a click on one sorted descending gives
                                 // ascending.
                                 sortDirection = ListSortDirection.Descending;
                                _viewColumnProfile.IsAscending = false;
                            }
                            else
                            {
                                sortDirection = ListSortDirection.Ascending;
                                _viewColumnProfile.IsAscending = true;
                            }
                        }

                        // Both cases pass the column's position in `AvailableColumnList` and a
                        // flag that is true for descending. The three bulk and basket views look
                        // up the column by its `DisplayText`; all other views use its `Key`.
                        switch (this.Name.ToUpper())
                        {
                            case "BULKORDERS":
                            case "SQUAREOFFANDWITHDRAW":
                            case "BASKETORDERPLACE":
                                string key = sortColDef.DisplayText;
                                int rowIndex = _viewColumnProfile.AvailableColumnList.IndexOf(_viewColumnProfile.SelectedColumnList[colIndex - 1]);
                                bool b = (sortDirection == ListSortDirection.Ascending ? false : true);
                                // The grid is repainted only when `SortData` reports that it
                                // sorted.
                                if (SortData(key, rowIndex, b, sortColDef.ColumnType)) RefreshGrid();
                                break;
                            default:
                                string key1 = sortColDef.Key;
                                int rowIndex1 = _viewColumnProfile.AvailableColumnList.IndexOf(_viewColumnProfile.SelectedColumnList[colIndex - 1]);
                                bool b1 = (sortDirection == ListSortDirection.Ascending ? false : true);
                                if (SortData(key1, rowIndex1, b1, sortColDef.ColumnType)) RefreshGrid();
                                break;
                        }
                    }
                }
            }
        }

        public void SetColumnWidth(int colIndex, int width)
        {
            // Widths are kept for profile columns only. Grid column 0 and "NP" views are ignored,
            // and the matching getter returns -1 for them.
            if (DataSourceType != "NP" && colIndex > 0)
            {
                _viewColumnProfile.SetColumnWidth(colIndex - 1, width);
            }
        }

        public int GetColumnWidth(int colIndex)
        {
            if (DataSourceType != "NP" && colIndex > 0)
            {
                return _viewColumnProfile.GetColumnWidth(colIndex - 1);
            }
            return -1;
        }

        /// <summary>
        /// This method is used to inform the Cell Click event
        /// </summary>
        /// <param name="rowIndex">Row index of cell</param>
        /// <param name="colIndex">Column index of cell</param>
        public void DataCellClicked(int rowIndex, int colIndex, bool isOverImage, bool isRightClick, bool isDoubleClick)
        {
            // Row 0 is the header row, so clicks on it never select an item or raise an event.
            if (rowIndex == 0)
            {
                return;
            }

            object dataItem = null;
            // A right click leaves the selection unchanged, so `dataItem` stays null and no
            // `OnGridCellClicked` is raised for it.
            if (!isRightClick)
            {

                // Market-picture and depth forms change selection only once
                // `_marketPictureViewname` has been set.
                if (this._form.Text.Contains("Market Picture") || this._form.Text.Contains("MDepth"))
                {
                    if (!_marketPictureViewname.Equals(string.Empty))
                    {
                        dataItem = SetSelectedItem(rowIndex, null);
                    }
                }
                else
                {
                    dataItem = SetSelectedItem(rowIndex, null);
                }
            }
            ColumnDefinition column = null;

            // With a row header shown, grid column 0 reads `SelectedColumnList[0]`; otherwise the
            // grid column is shifted down by one, as in `SortColumn`.
            if (this.CanShowRowHeader && colIndex == 0)
            {
                column = (ColumnDefinition)_viewColumnProfile.SelectedColumnList[colIndex]; //To get Row Header 
            }
            else
            {
                column = (ColumnDefinition)_viewColumnProfile.SelectedColumnList[colIndex - 1];
            }

            // A click anywhere in an Image column counts as a click on the image, whatever the
            // caller passed.
            if (column.ColumnType.Equals(Utility.Enums.ColumnType.Image))
            {
                isOverImage = true;
            }

            if (dataItem != null)
            { 
                if (OnGridCellClicked != null)
                {
                    OnGridCellClicked(this, new VirtualGridCellClickEventArgs(dataItem, rowIndex, colIndex, isOverImage, isDoubleClick));
                }
            }
        }

        public void SetFocus()
        {
            try
            {
                _form.Focus();
            }
            catch { }
        }

        /// <summary>
        /// Sets the selected item in the List Data
        /// </summary>
        /// <param name="rowIndex">Index of the selected row</param>
        /// <param name="selectedRows">Slected rows from the grid</param>
        /// <returns>Selected object</returns>
        public object SetSelectedItem(int rowIndex, ArrayList selectedRows)
        {
            // The row index is stored for market-picture, depth and combined-depth forms before
            // the focus check, so it is kept even when the form is not focused.
            if (this._form.Text.Contains("Market Picture") || this._form.Text.Contains("MDepth"))
            {
                _marketPictureRowIndex = rowIndex;
            }


            if (this._form.Text.Contains("Combined Market Depth"))
            {
                _CombineDepthRowIndex = rowIndex;
            }

            // The list data's selection changes only while the form holds focus; otherwise null is
            // returned and nothing is selected.
            if (_form != null && _form.ContainsFocus)
            {
                return _listData.SetSelectedItems(rowIndex, selectedRows);
            }
            return null;
        }

        public object SetSelectedItemMWatch(int rowIndex, ArrayList selectedRows)
        {
            if (this._form != null)
            {
                // Both application-wide selected-row holders are cleared before each selection, so
                // no earlier selection from those screens is carried over.
                EltaDorApplication.DPHSelectedRow = null;//Variable for storing selected row.
                EltaDorApplication.OBLSelectedRow = null;//Variable for storing selected row.
                if (this._form.Name.Equals("MarketWatchForm"))
                {

                    object items = _listData.SetSelectedItems(rowIndex, selectedRows);
                    if (items != null)
                    {
                        // On the Market Watch form, a left-click selection that found an item
                        // opens market depth when the quick-view preference or the on-top market
                        // picture setting is on.
                        if (!RightClick)
                        {
                                if (PreferencesController.IsQuickViewMarketDepth || ConfigurationService.isOnTopMarketPicture)
                                {
                                    EltaDorApplication.MainFormController.OpenMarketDepth();
                                }

                        }
                    }
                    return items;
                }
                else
                {
                    return _listData.SetSelectedItems(rowIndex, selectedRows);
                }
            }
            return null;
        }

        /// <summary>
        /// Gets list of string indexes of the selected items
        /// </summary>
        /// <returns>array list of selected item indexes</returns>
        public ArrayList GetSelectedItemIndexes()
        {
            // Indexes are returned only in multi-row select mode; otherwise the result is null.
            if (_isMultipleRowSelectOn)
            {
                return (ArrayList)_listData.GetSelectedItemIndexes();
            }
            return null;
        }

        /// <summary>
        /// Searches index key and returns the index
        /// </summary>
        /// <param name="searchCharacter">Character for which the search has to be carried out</param>
        /// <returns>Returns the index</returns>
        public int SearchKey(string searchCharacter)
        {
            // `SearchKey` on the list data returns a zero-based data index or a negative value; a
            // hit is shown by selecting grid row index + 1, because grid row 0 is the header.
            int index = _listData.SearchKey(searchCharacter);
            if (index >= 0)
            {
                _grid.SelectRow(index + 1);
                _grid.RefreshGrid();
            }

            return index;
        }

        /// <summary>
        /// Inserts the blank row in the grid at the specified row index
        /// </summary>
        /// <param name="rowIndex">Row index</param>
        public void InsertBlankRow(int rowIndex)
        {
            // The blank row is inserted, selected and then painted, in that order, so the
            // selection points at the new row when the grid repaints.
            _listData.InsertBlankRow(rowIndex);
            SetSelectedItem(rowIndex, null);
            RefreshGrid();
        }

        public void InsertRowAtPostion(object dRow, int rowIndex, UpdateType updateType)
        {
            // Wrapper for callers that cannot pass a `ref` argument; any row object replaced by
            // the list data is not returned to them.
            InsertRowAt(ref dRow, rowIndex, updateType);
        }

        /// <summary>
        /// Inserts the object row in the grid at the specified row index
        /// </summary>
        /// <param name="dRow">Row object</param>
        /// <param name="rowIndex">Row index</param>
        public void InsertRowAt(ref object dRow, int rowIndex, Services.UpdateType updateType)
        {
            // The list data receives `dRow` by reference, so the colour step below uses whatever
            // object it leaves in `dRow`.
            _listData.InsertRowAt(ref dRow, rowIndex, updateType);
            SetSelectedItem(rowIndex, null);

            #region Color Manager

            RowColorEventArgs color = null;
            // Only `DataRow` items get an immediate colour event, always for column 0; other item
            // types are coloured later through `GetColor`.
            if (onRowColorChange != null && dRow != null)
            {
                if (dRow is DataRow)
                {
                    color = new RowColorEventArgs((DataRow)dRow, null, null, rowIndex, 0);
                }
                if (color != null)
                {
                    onRowColorChange(this, color);
                }
            }

            #endregion Color Manager

            RefreshGrid();

            // Subscribers hear about the insert only after the grid has been refreshed, and they
            // receive the caller's `updateType`.
            if (OnViewDataChanged != null)
            {
                OnViewDataChanged(this, new VirtualGridDataChangedEventArgs(updateType));
            }
        }

        /// <summary>
        /// Builds a `RowColorEventArgs` for the item at `rowIndex`, lets the `onRowColorChange`
        /// handlers fill it in, and returns it. The result is null for a negative row, a missing
        /// item, no handlers, or an item type not handled here.
        /// </summary>
        public RowColorEventArgs GetColor(int rowIndex, int colIndex)
        {
            if (rowIndex >= 0)
            {
                #region Color Manager

                object dRow = _listData.GetDataItem(rowIndex);
                RowColorEventArgs color = null;
                if (onRowColorChange != null && dRow != null)
                {
                    if (dRow is DataRow)
                    {
                        color = new RowColorEventArgs((DataRow)dRow, null, null, rowIndex, colIndex);
                    }
                    else if (dRow is DataRowView)
                    {
                        color = new RowColorEventArgs(((DataRowView)dRow).Row, null, null, rowIndex, colIndex);
                    }
                    else if (dRow is SAWDataItem)
                    {
                        // SAW items look up the column in `AvailableColumnList`, basket items look
                        // it up in `SelectedColumnList`, and both use `colIndex` as given with no
                        // minus-one shift.
                        ColumnDefinition column = (ColumnDefinition)_viewColumnProfile.AvailableColumnList[colIndex];
                        color = new RowColorEventArgs(null, dRow, column, rowIndex, colIndex);
                    }
                    else if (dRow is BasketTradingDataItem)
                    {
                        ColumnDefinition column = (ColumnDefinition)_viewColumnProfile.SelectedColumnList[colIndex];
                        color = new RowColorEventArgs(null, dRow, column, rowIndex, colIndex);
                    }
                    if (color != null)
                    {
                        onRowColorChange(this, color);
                    }
                    return color;
                }

                #endregion Color Manager
            }

            return null;
        }

        /// <summary>
        /// Provides the summary table from the view
        /// </summary>
        /// <returns>Summary table</returns>
        public DataTable getSummaryTable()
        {
            return _listData.getSummaryTable();
        }

        public object[] getSelectedRow(int rowindex)
        {
            try
            {
                // Any exception from the indexed lookup, such as an out-of-range row, gives null
                // instead.
                return _listData.GetIndexedDataRow(rowindex);
            }
            catch
            {
                return null;
            }
        }
        public bool IsColumnChangeColor(int columnIndex)
        {
            if (columnIndex > 0 && _viewColumnProfile != null)
            {
                // Converts the grid column to a zero-based profile position; for example, grid
                // column 3 reads `SelectedColumnList[2]`. Column 0 and positions beyond the list
                // give false.
                columnIndex--;

                if (_viewColumnProfile.SelectedColumnList.Count > columnIndex)
                {
                    ColumnDefinition column = _viewColumnProfile.SelectedColumnList[columnIndex] as ColumnDefinition;
                    return column.IsChangeColor;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Refreshes the view grids
        /// </summary>
        public void RefreshGrid()
        {
            // `OnGridAdd` handlers are notified with `UpdateType.None` before every repaint,
            // including repaints started by sort, insert and search.
            if (OnGridAdd != null)
            {
                OnGridAdd(this, new VirtualGridDataChangedEventArgs(UpdateType.None));
            }

            _grid.RefreshGrid();
        }

        public void FreezeColumnsTill(int tillColIndex)
        {
            // Adds one to the profile column index before passing it to the grid, because the grid
            // has an extra column before the data; for example, 2 freezes through grid column 3.
            // Passing 0, as `UnFreezeAllColumns` does, removes the freeze.
            tillColIndex++;
            _grid.FreezeColumnTill(tillColIndex);
        }

        public void UnFreezeAllColumns()
        {
            _grid.FreezeColumnTill(0);
        }

        /// <summary>
        /// Get the count of frozen column in a view
        /// </summary>
        /// <returns></returns>
        public int GetFrozenColumnCount()
        {
            return _grid.GetFrozenColumnCount();
        }

        /// <summary>
        /// Provides the Quotepacket data list from the grid
        /// </summary>
        /// <returns>Quotepacket list</returns>
        public ArrayList GetQuotePacketData(string reportName)
        {
            // Only the listed data source codes keep packet data; any other view gets null. The
            // parameterless overload below also accepts "AU".
            if (DataSourceType.Equals("QP") || DataSourceType.Equals("TW") || DataSourceType.Equals("TO") || DataSourceType.Equals("RS") || DataSourceType.Equals("SA") || DataSourceType.Equals("BT") || DataSourceType.Equals("MF"))
            {
                return _listData.GetData(reportName);
            }
            return null;
        }

        /// <summary>
        /// Deletes the row at a specified
        /// </summary>
        /// <param name="rowIndex">Row index to be deleted</param>
        public void DeleteRow(int rowIndex)
        {
            // Row 0 is the header row. A grid row `n` maps to data item `n - 1`.
            if (rowIndex == 0)
            {
                return;
            }

            // For "TO" views the user must confirm with Yes; answering No leaves the data
            // untouched.
            if (_dataSourceType.Equals("TO"))
            {
                DialogResult resultDialog = MessageBox.Show("Remove the Selected Orders ?", "EltaDor",
                                                 MessageBoxButtons.YesNo ,MessageBoxIcon.Question);

                if (resultDialog == DialogResult.No)
                {
                    return;
                }
            }

            object removedItem =_listData.DeleteItem(rowIndex - 1);
            if (removedItem != null)
            {
                if (removedItem is QuotePacket)
                {
                    // `MapKey` is split on '!', and the second part is passed to `RemoveScrip`
                    // with the packet's `SourceName`. For example, "A!B" unsubscribes "B". A key
                    // without '!' is skipped.
                    string [] keyDetails =((QuotePacket)removedItem).MapKey.Split('!');
                    if (keyDetails != null && keyDetails.Length>1)
                    {
                        RemoveScrip(((QuotePacket)removedItem).SourceName, keyDetails[1]);
                    }
                }
                else if (removedItem is ArrayList)//for manual spread
                {
                    // A removed `ArrayList` holds several packets, and each one is unsubscribed
                    // the same way.
                    foreach (QuotePacket q in (ArrayList)removedItem)
                    {
                        string[] keyDetails = q.MapKey.Split('!');
                        if (keyDetails != null && keyDetails.Length > 1)
                        {
                            RemoveScrip(q.SourceName, keyDetails[1]);
                        }
                    }
                }

                // The repaint and the `OnViewDataDeleted` event happen only when the list data
                // actually returned a removed item.
                _grid.RefreshGrid();

                if (OnViewDataDeleted != null)
                {
                    OnViewDataDeleted(this, new VirtualGridDataChangedEventArgs(UpdateType.RowUpdate));
                }
            }

            // Re-selects the same grid row number, which after the removal shows the item that
            // followed the deleted one. This uses the Market Watch selection path, so it can also
            // open market depth.
            if (rowIndex >= 1)
            {
                SetSelectedItemMWatch(rowIndex, null);
            }

        }

        /// <summary>
        /// Deletes the row at a specified
        /// </summary>
        /// <param name="rowIndex">Row index to be deleted</param>
        public void DeleteRow(int rowIndex, bool val)
        {
            if (rowIndex == 0)
            {
                return;
            }

            // Same removal and unsubscribe steps as the other overload, but with no "TO"
            // confirmation prompt and no re-selection afterwards.
            object removedItem = _listData.DeleteItem(rowIndex - 1);
            if (removedItem != null)
            {
                if (removedItem is QuotePacket)
                {
                    string[] keyDetails = ((QuotePacket)removedItem).MapKey.Split('!');
                    if (keyDetails != null && keyDetails.Length > 1)
                    {
                        RemoveScrip(((QuotePacket)removedItem).SourceName, keyDetails[1]);
                    }
                }
                else if (removedItem is ArrayList)//for manual spread
                {
                    foreach (QuotePacket q in (ArrayList)removedItem)
                    {
                        string[] keyDetails = q.MapKey.Split('!');
                        if (keyDetails != null && keyDetails.Length > 1)
                        {
                            RemoveScrip(q.SourceName, keyDetails[1]);
                        }
                    }
                }

                _grid.RefreshGrid();

                if (OnViewDataDeleted != null)
                {
                    OnViewDataDeleted(this, new VirtualGridDataChangedEventArgs(UpdateType.RowUpdate));
                }
            }
        }

        /// <summary>
        /// Gets the view grid as string
        /// </summary>
        /// <returns>Grid data string</returns>
        public string[][] GetData()
        {
            // Exports the visible columns in their current order, with the header row included;
            // the overload below lets the caller drop the header.
            return GetViewData(true, _viewColumnProfile.SelectedColumnList);
        }

        public string[][] GetData(bool isHeaderRequired)
        {
            return GetViewData(isHeaderRequired, _viewColumnProfile.SelectedColumnList);
        }

        #region TraderHome

        /// <summary>
        /// Changes the category in the view
        /// </summary>
        /// <param name="category">Active category</param>
        public void ChangeCategory(string category)
        {
            // In "NP" views a category change rebuilds the view: both column lists are emptied
            // (only when neither is already empty), the view leaves the news controller, and its
            // data is cleared and repainted. Only after the new category is stored is the view
            // added back to the news controller under it.
            if (DataSourceType.Equals("NP"))
            {
                _categoryChanged = true;
                if (_viewColumnProfile != null)
                {
                    if (_viewColumnProfile.AvailableColumnList.Count > 0 && _viewColumnProfile.SelectedColumnList.Count > 0)
                    {
                        _viewColumnProfile.AvailableColumnList.Clear();
                        _viewColumnProfile.SelectedColumnList.Clear();
                    }
                }

                EltaDorApplication.NewsController.RemoveView(this); ;
                _category = category;
                _listData.ClearData();
                this._grid.RefreshGrid();
                EltaDorApplication.NewsController.AddView(this, _category);
            }
            // "MS" views keep their columns and only reset the market status data to the new
            // category.
            if (DataSourceType.Equals("MS"))
            {
                ((MarketStatusData)_listData).ResetData(category);

            }
        }
        #endregion

        /// <summary>
        /// Search the key string in the grid
        /// </summary>
        /// <param name="searchString">Search key</param>
        public void SearchRow(string searchString)
        {
            // Searching an empty or missing list does nothing. A miss on a non-empty list moves
            // the selection to grid row 1, the first data row.
            if (this._listData == null || this._listData.RowCount == 0)
            {
                return;
            }
            int index = SearchKey(searchString);
            if (index < 0)
            {
                _grid.SelectRow(1);
            }
        }

        /// <summary>
        /// Provides the quote packet data
        /// </summary>
        /// <returns>Quote packets list</returns>
        public ArrayList GetQuotePacketData()
        {
            if (DataSourceType.Equals("QP") || DataSourceType.Equals("TW") || DataSourceType.Equals("TO") || DataSourceType.Equals("RS") || DataSourceType.Equals("SA") || DataSourceType.Equals("BT") || DataSourceType.Equals("MF") || DataSourceType.Equals("AU"))
            {
                return _listData.GetData();
            }
            return null;
        }

        public object GetlistDataMDepth()
        {
            try
            {
                // Any exception from reading the current selection gives null.
                return _listData.GetSelectedItem();            
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Provides the portfolio details from the grid
        /// </summary>
        /// <returns>List of AssetData</returns>
        public List<object> GetPortfolioQuotePacketData()
        {
            // Only "QP" views hold portfolio data; any other view gets null.
            if (DataSourceType.Equals("QP"))
            {
                return ((QuotePacketData)_listData).GetPortfolioData();
            }

            return null;
        }
        /// <summary>
        /// Filters the view for the filter expression
        /// </summary>
        /// <param name="filterExpression">Filter expression</param>
        public void ApplyFilter(string filterExpression, string displayExpression)
        {

            // "TW" filters use both expressions, while "AU" filters drop the display expression
            // and pass null. The grid is repainted even when neither code matches.
            if (DataSourceType.Equals("TW"))
            {
                ((TickWatchFormData)_listData).ApplyFilter(filterExpression, displayExpression);
            }
            if (DataSourceType.Equals("AU"))
            {
                ((AuctionChainData)_listData).ApplyFilter(filterExpression, null);
            }
            if (_grid != null)
            {
                _grid.RefreshGrid();
            }
        }

        public void ApplyFilter(string filterExpression, string displayExpression, string FromFormName)
        {

            if (DataSourceType.Equals("TW"))
            {
                // The calling form's name chooses between the filter-watch and tick-watch filters;
                // any other name leaves a "TW" view unfiltered, though it is still repainted.
                if (FromFormName.Equals("Filter Watch"))
                {
                    ((TickWatchFormData)_listData).ApplyFilterWatch(filterExpression, displayExpression);
                }
                else if (FromFormName.Equals("Tick Watch"))
                {
                    ((TickWatchFormData)_listData).ApplyFilter(filterExpression, displayExpression);
                }
            }
            if (DataSourceType.Equals("AU"))
            {
                ((AuctionChainData)_listData).ApplyFilter(filterExpression, null);
            }
            if (_grid != null)
            {
                _grid.RefreshGrid();
            }
        }
        public void ApplyFilter(string filterExpression, bool isAscending)
        {

            // Only "MF" views use the sort-direction flag, which is passed along with the filter.
            if (DataSourceType.Equals("MF"))
            {
                ((MostActiveAndGainerLosersData)_listData).ApplyFilter(filterExpression, isAscending);
            }
            if (_grid != null)
            {
                _grid.RefreshGrid();
            }
        }

        /// <summary>
        /// Changes the filters in the view grid
        /// </summary>
        /// <param name="filterExpression">Filter for which the search should take place</param>
        public void ChangeFilter(string filterExpression)
        {

            // For "RS" views the filter expression is split into a report name, a member report
            // name, a date and a form name, and the report data is reset from those parts.
            if (_dataSourceType.Equals("RS"))
            {
                string reportName;
                string memberReportName;
                string date;
                string formName;
                splitTableName(filterExpression, out reportName, out memberReportName, out date, out formName);

                // Alert-log and order-slicing reports reset with both names when the two differ,
                // or with the member name alone when they match, and are then repainted.
                if (reportName.ToUpper() == "ALERTLOG" || reportName.ToUpper() == "ORDERSLICING")
                {
                    if (reportName != memberReportName)
                    {
                        ((ReportsData)_listData).ResetData(reportName, memberReportName);
                        _grid.RefreshGrid();
                    }
                    else
                    {
                        ((ReportsData)_listData).ResetData(memberReportName);
                        _grid.RefreshGrid();
                    }
                }
                else
                {
                    // For other reports, a report name equal to the whole expression means the
                    // expression carried nothing extra and is used as is; otherwise the report and
                    // member names are passed separately.
                    if (reportName != filterExpression)
                        ((ReportsData)_listData).ResetData(reportName, memberReportName);
                    else
                    {
                        ((ReportsData)_listData).ResetData(filterExpression);
                        _grid.RefreshGrid();
                    }
                }
                
            }
            else if(_dataSourceType.Equals("TO") && _listData != null)
            {
                ((TradingObjectData)_listData).ApplyFilter(filterExpression);
                _grid.RefreshGrid();
            }

        }

        
        /// <summary>
        /// Invokes the column profile form
        /// </summary>
        public void InvokeColumnProfile()
        {
            // Opens the column profile through the same handler as the menu item, so both routes
            // behave the same; nothing happens if the menu item was never created.
            if (_columnProfileMenuItem != null)
            {
                EltaDorMenuItems_Click(_columnProfileMenuItem, new EventArgs());
            }
        }

        /// <summary>
        /// Based on the report name the report is downloaded
        /// </summary>
        /// <param name="reportName">Name of the report</param>
        public void RefreshReport(string reportName, Utility.Enums.ReportDownloadType reportDownloadType, string inputParameter)
        {

            string reportNameTemp = reportName;
            // The request defaults to the dealer's own user ID and the caller's download type.
            string clientId = EltaDorApplication.DealerInfo.UserID;

            // For client type "A", the download type is forced to `FromCache` and the active
            // client replaces the user ID.
            if (EltaDorApplication.DealerInfo.ClientType == "A")
            {
                reportDownloadType = Utility.Enums.ReportDownloadType.FromCache;
                clientId = EltaDorApplication.DealerInfo.ActiveClient;
            }

            reportNameTemp = reportName;
            // "Assets" is handled under the name "DPHoldingReport" for the stored-report entry and
            // the status message. The download request itself still uses the caller's
            // `reportName`.
            if (reportNameTemp.Equals("Assets"))
            {
                reportNameTemp = "DPHoldingReport";
            }
            // Any stored entry under that name is dropped from `RptList` before the new request is
            // made.
            if (EltaDorApplication.TradeController.RptList.ContainsKey(reportNameTemp))
            {
                EltaDorApplication.TradeController.RptList.Remove(reportNameTemp);
            }
            // Five holding, obligation and margin style reports get a status message without a
            // timestamp; all others are prefixed with the current date and time.
            if (reportNameTemp.ToUpper().Trim().Equals("DPHOLDINGREPORT") || reportNameTemp.ToUpper().Trim().Equals("OBLIGATION") || reportNameTemp.ToUpper().Trim().Equals("CLIENTMARGIN") || reportNameTemp.ToUpper().Trim().Equals("MTFPOSITION") || reportNameTemp.ToUpper().Trim().Equals("READJUSTMENTREPORT"))
            {
                EltaDorApplication.MainFormController.SetBroadcastMessage(string.Format(" Requested to download {0} Report", reportNameTemp, clientId));

            }
            else
            {
                 EltaDorApplication.MainFormController.SetBroadcastMessage(string.Format("{0}: Requested to download {1} Report", DateTime.Now.ToString(), reportNameTemp, clientId));

            }

            // The ad-hoc cash request report is requested with an empty input parameter in every
            // view, and the method returns straight away.
            if (reportName.Equals("ADHOCCASHREQUESTREPORT")) 
            {  
                EltaDorApplication.ApplicationController.GetTradeReport(reportName, reportDownloadType, ""); 
                return; 
            }
           
            // Other reports are requested only from "RS" views; in any other view this method only
            // updates the stored list and the status bar.
            if (_dataSourceType.Equals("RS"))
            {
                EltaDorApplication.ApplicationController.GetTradeReport(reportName, reportDownloadType, inputParameter);
            }
        }


        /// <summary>
        /// Based on the report name and its params the report is downloaded
        /// </summary>
        /// <param name="reportName">Name of the report</param>
        public void RefreshReport(string reportName, ReportParams reportParams)
        {
            // Requests the report with the caller's parameters, whatever the view's data source
            // type.
            EltaDorApplication.ApplicationController.GetTradeReport(reportName, reportParams); 
        }

        /// <summary>
        /// Sets the Strategy in the view
        /// </summary>
        /// <param name="strategyName">Strategy name</param>
        public void SetStrategy(string strategyName)
        {
            // Strategies apply only when the view's column profile is a `SectionProfile`; other
            // profiles ignore the call.
            if (_viewColumnProfile is SectionProfile)
            {
                ((SectionProfile)_viewColumnProfile).LoadStrategy(strategyName);
            }
        }

        /// <summary>
        /// Sets the basket value for the given property
        /// </summary>
        /// <param name="property">Properties on basket</param>
        /// <param name="value">Value to be set in the property</param>
        public void SetBasketValue(string property, object value)
        {
            // Only "BT" views hold basket fields; the grid is repainted after each field is set.
            if (_dataSourceType.Equals("BT"))
            {
                ((BasketTradingData)_listData).SetBasketFields(property, value);
                _grid.RefreshGrid();
            }
        }

        /// <summary>
        /// Gets if the string is a number
        /// </summary>
        /// <param name="strNumber">String to be validated for string</param>
        /// <returns>Returns if the string is a number</returns>
        public bool IsNumber(string strNumber)
        {
            return ConversionUtility.IsNumber(strNumber);
        }

        public Dictionary<QuotePacket, string> GetArbitragePackets(int rowIndex)
        {
            // Arbitrage packets are available only in "SA" views that have list data; any other
            // view gets null.
            if (DataSourceType.Equals("SA") && _listData != null)
            {
                return ((SpreadArbitrageData)_listData).GetArbitragePackets(rowIndex);
            }
            return null;
        }

        public void SetPortFolioColumnProfile(ColumnProfile colProfile)
        {
            // A null profile or one with no selected columns is ignored, so the view never ends up
            // with an empty layout. After the copy, the column widths are reset to match the new
            // profile.
            if (colProfile != null && colProfile.SelectedColumnList.Count > 0)
            {
                _viewColumnProfile.CopyColumnProfile(colProfile);
                _grid.ReSetColumnWidths();
            }
        }

        public void ApplySortingAndFreezing()
        {
            // Re-applies a saved sort by turning the `SortOn` column's zero-based position back
            // into a grid column number, which is the position plus 1.
            if (ViewColumnProfile.SortOn != null)
            {
                SortColumn(ViewColumnProfile.SelectedColumnList.IndexOf(ViewColumnProfile.SortOn) + 1);
            }

            // Columns can't be moved while a freeze column is set, and become movable again once
            // it is cleared.
            if (_viewColumnProfile.FreezeTill != null)
            {
                _canMoveColumn = false;
            }
            else
            {
                if (!_canMoveColumn && _viewColumnProfile.FreezeTill == null)
                {
                    _canMoveColumn = true;
                }
            }
        }

        public void DragRow(int fromRow, int toRow)
        {
            if (_listData == null)
            {
                return;
            }

            // `DragItem` returns the item's new data index, or a negative value when nothing
            // moved, in which case the selection is left as it was.
            int assetIndex = _listData.DragItem(fromRow, toRow);

            if (assetIndex >= 0)
            {
                // A returned index past the row count is selected as is; otherwise it is shifted
                // by one for the header row.
                if (_listData.RowCount < assetIndex)
                {
                    _grid.SelectRow(assetIndex);
                }
                else
                {
                    _grid.SelectRow(assetIndex + 1);
                }
            }
            _grid.RefreshGrid();

            // Subscribers are told about the reorder through the delete event, with
            // `UpdateType.None`.
            if (OnViewDataDeleted != null)
            {
                OnViewDataDeleted(this, new VirtualGridDataChangedEventArgs(UpdateType.None));
            }
        }

        /// <summary>
        /// Sets a cell's back colour from the packet's "%Change" value, using ten blue shades for
        /// gains and ten red shades for losses, filled in on first use. A zero change keeps the
        /// view's own colours, and any parse or lookup exception is swallowed, leaving the style
        /// unchanged.
        /// </summary>
        private void SetColor(GridStyleInfo gridStyleInfo, QuotePacket Qp)
        {
            try
            {
                if (Qp == null) { return; }
                if (lstColors == null || lstColors.Count == 0)
                {
                    lstColors.Add("110,110,250");
                    lstColors.Add("100,100,250");
                    lstColors.Add("75,75,250");
                    lstColors.Add("50,50,250");
                    lstColors.Add("25,25,250");
                    lstColors.Add("10,10,250");
                    lstColors.Add("0,0,250");
                    lstColors.Add("25,25,225");
                    lstColors.Add("10,10,225");
                    lstColors.Add("0,0,225");

                }
                if (lstColors1 == null || lstColors1.Count == 0)
                {
                    lstColors1.Add("250,110,110");
                    lstColors1.Add("250,100,100");
                    lstColors1.Add("250,75,75");
                    lstColors1.Add("250,50,50");
                    lstColors1.Add("250,25,25");
                    lstColors1.Add("250,10,10");
                    lstColors1.Add("250,0,0");
                    lstColors1.Add("225,25,25");
                    lstColors1.Add("225,10,10");
                    lstColors1.Add("225,0,0");


                }

                // A missing or empty change value is treated as "0.00", so the cell keeps the
                // view's default colours.
                string changeValue = Qp.getFieldValue("%Change");
                if (changeValue == null || (string.IsNullOrEmpty(changeValue)))
                {
                    changeValue = "0.00";
                }
                string[] changeParts = changeValue.Split('.');
                // Normalises a missing whole part: ".5" becomes "0" and "-.5" becomes "-0", which
                // `Convert.ToInt32` reads as 0, so the first shade of the list is used.
                if (changeParts[0].Equals(string.Empty))
                {
                    changeParts[0] = "0";
                }
                if (changeParts[0].Equals("-"))
                {
                    changeParts[0] = "-0";

                }
                // Only the exact texts "0.00" and "0" count as no change.
                if (changeValue.Equals("0.00") || changeValue.Equals("0"))
                {
                    gridStyleInfo.BackColor = _backGroundColor; ;
                    gridStyleInfo.TextColor = _foreGroundColor;
                }
                else
                {
                    string color = "";
                    int changePercent;
                    // Heat-map shade comes from the whole-percent part of "%Change" only; e.g.
                    // "-3.42" gives changeParts[0] "-3", so shade 3 of the negative list, and "12.5" caps
                    // at shade 9 of the positive list.
                    if (Math.Sign(Convert.ToDouble(changeValue)).ToString() == "-1")
                    {
                        changePercent = Convert.ToInt32(changeParts[0]);
                        if (changePercent < -9)
                        {
                            color = lstColors1[9].ToString();
                        }
                        else
                        {
                            color = lstColors1[Math.Abs(changePercent)].ToString();
                        }
                    }
                    else
                    {
                        changePercent = Convert.ToInt32(changeParts[0]);
                        if (changePercent > 9)
                        {
                            color = lstColors[9].ToString();
                        }
                        else
                        {
                            color = lstColors[changePercent].ToString();
                        }
                    }
                    // Each table entry is an "R,G,B" string; it is split and parsed to build the
                    // back colour, and text is drawn black for contrast.
                    string[] finalColor = color.Split(',');
                    gridStyleInfo.BackColor = Color.FromArgb(Convert.ToInt32(finalColor[0]), Convert.ToInt32(finalColor[1]), Convert.ToInt32(finalColor[2]));
                    gridStyleInfo.TextColor = Color.Black;


                }
            }
            catch { }
        }
        /// <summary>
        /// Uses the same "%Change" to shade lookup as `SetColor`, but with darker blue and red
        /// tables and only the text colour for a non-zero change, so the cell's back colour is left
        /// as it was. A zero change resets both colours to the view's defaults.
        /// </summary>
        private void SetForeColorHeatMap(GridStyleInfo gridStyleInfo, QuotePacket Qp)
        {
            try
            {
                if (Qp == null) { return; }

                if (lstColorsOC == null || lstColorsOC.Count == 0)
                {

                    lstColorsOC.Add("100,100,250");
                    lstColorsOC.Add("75,75,250");
                    lstColorsOC.Add("75,75,225");
                    lstColorsOC.Add("25,25,225");
                    lstColorsOC.Add("25,25,210");
                    lstColorsOC.Add("0,0,200");
                    lstColorsOC.Add("0,0,190");
                    lstColorsOC.Add("0,0,180");
                    lstColorsOC.Add("0,0,165");
                    lstColorsOC.Add("0,0,150");
                }
                if (lstColorsOC1 == null || lstColorsOC1.Count == 0)
                {
                    lstColorsOC1.Add("250,100,100");
                    lstColorsOC1.Add("250,75,75");
                    lstColorsOC1.Add("225,75,75");
                    lstColorsOC1.Add("225,25,25");
                    lstColorsOC1.Add("210,25,25");
                    lstColorsOC1.Add("200,0,0");
                    lstColorsOC1.Add("190,0,0");
                    lstColorsOC1.Add("180,0,0");
                    lstColorsOC1.Add("165,0,0");
                    lstColorsOC1.Add("150,0,0");
                }


                string changeValue = Qp.getFieldValue("%Change");
                if (changeValue == null || (string.IsNullOrEmpty(changeValue)))
                {
                    changeValue = "0.00";
                }
                string[] changeParts = changeValue.Split('.');
                if (changeParts[0].Equals(string.Empty))
                {
                    changeParts[0] = "0";
                }
                if (changeParts[0].Equals("-"))
                {
                    changeParts[0] = "-0";

                }
                if (changeValue.Equals("0.00") || changeValue.Equals("0"))
                {
                    gridStyleInfo.BackColor = _backGroundColor; ;
                    gridStyleInfo.TextColor = _foreGroundColor;
                }
                else
                {
                    string color = "";
                    int changePercent;
                    if (Math.Sign(Convert.ToDouble(changeValue)).ToString() == "-1")
                    {
                        changePercent = Convert.ToInt32(changeParts[0]);
                        if (changePercent < -9)
                        {
                            color = lstColorsOC1[9].ToString();
                        }
                        else
                        {
                            color = lstColorsOC1[Math.Abs(changePercent)].ToString();
                        }
                    }
                    else
                    {
                        changePercent = Convert.ToInt32(changeParts[0]);
                        if (changePercent > 9)
                        {
                            color = lstColorsOC[9].ToString();
                        }
                        else
                        {
                            color = lstColorsOC[changePercent].ToString();
                        }
                    }
                    string[] finalColor = color.Split(',');
                    gridStyleInfo.TextColor = Color.FromArgb(Convert.ToInt32(finalColor[0]), Convert.ToInt32(finalColor[1]), Convert.ToInt32(finalColor[2]));

                }
            }
            catch { }
        }

        #region MarketWatch

        /// <summary>
        /// Compares the current value against the preset value using one of "=", "&gt;", "&gt;=",
        /// "&lt;" or "&lt;="; when the test holds, the named alert colour is returned. For example,
        /// 105, "&gt;", 100, "Gold" gives Gold. A failed test or an unknown operator gives black.
        /// </summary>
        private Color GetColor(double Cvalue, String Condition, double Pvalue, String Color)
        {
            Color color = System.Drawing.Color.Black;

            if (Condition == "=")
            {
                if (Cvalue == Pvalue)
                {
                    color = GetAlertColor(Color);
                }
            }
            else if (Condition == ">")
            {
                if (Cvalue > Pvalue)
                {
                    color = GetAlertColor(Color);
                }
            }
            else if (Condition == ">=")
            {
                if (Cvalue >= Pvalue)
                {
                    color = GetAlertColor(Color);
                }
            }
            else if (Condition == "<")
            {
                if (Cvalue < Pvalue)
                {
                    color = GetAlertColor(Color);
                }
            }
            else if (Condition == "<=")
            {
                if (Cvalue <= Pvalue)
                {
                    color = GetAlertColor(Color);
                }
            }

             return color;
        }

        /// <summary>
        /// Maps the six supported alert colour names, including "Dark Red" with its space, to
        /// drawing colours. Any other name, in any letter case other than the one listed, falls
        /// back to black.
        /// </summary>
        private Color GetAlertColor(string Color)
        {
            string color = Color;
            switch (color)
            {
                case "Blue":
                    return System.Drawing.Color.Blue;
                case "Lime":
                    return System.Drawing.Color.Lime;
                case "Gold":
                    return System.Drawing.Color.Gold;
                case "Olive":
                    return System.Drawing.Color.Olive;
                case "Chartreuse":
                    return System.Drawing.Color.Chartreuse;
                case "Dark Red":
                    return System.Drawing.Color.DarkRed;
                default:
                    return System.Drawing.Color.Black;
            }


        }
       
        #endregion
    }
}
