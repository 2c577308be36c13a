/*
 * Serves a DataTable to a list view by row index. The table is handed in through AddComplete.
 * Reads, deletes, search and selection all index the table's DefaultView, so the order set by
 * SortData decides which row an index names. The selection lives in _selectedRowIndex:
 * SetSelectedItems sets it from a one-based grid row, AddComplete resets it, and SearchKey,
 * GetSelectedItem and GetSelectedItems read it. Many interface members return fixed values such as
 * null, -1 or false without touching the table.
 */
using System;
using System.Collections;
using System.Data;
using EltaDor.Framework.Services;
using EltaDor.Framework.Interfaces;

namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// Grid data source over a DataTable; reads go through DefaultView, so the sort order applies
    /// to row indexes.
    /// </summary>
    public class DataSourceData : IListViewData

    {

        #region Private members
        /// <summary>
        /// Starts as an empty table; AddComplete replaces it, or sets it to null when the source is
        /// not a DataTable.
        /// </summary>
        DataTable _data;
        /// <summary>
        /// SortData rebuilds this list: entry i holds the position in _data.Rows of the row at view
        /// index i. For example, table values 1, 2, 3 sorted descending give 2, 1, 0.
        /// </summary>
        private ArrayList _viewMap;
        /// <summary>
        /// Zero-based view index of the selected row; -1 means nothing is selected.
        /// </summary>
        private int _selectedRowIndex = -1;
        #endregion

        #region IListViewData implementation

        public DataSourceData()
        {
            _data = new DataTable();
        }
        public bool CanSelectMultipleRows
        {
            get { return false; }
        }

        public int RowCount
        {
            get
            {
                if (_data != null)
                {
                    // Counts view rows rather than table rows, so a filter on DefaultView lowers
                    // this count.
                    return _data.DefaultView.Count;
                }
                return 0;
            }
        }


        public object GetFieldValue(int rowIndex, int columnIndex, string fieldKey, string fieldType, bool isCalculated, bool compareCurrentToPrevious, string section, ColumnDefinition colDef)
        {
            if (!compareCurrentToPrevious)
            {
                // A missing table, a blank key or an empty table returns null before any index or
                // column check.
                if (_data == null || fieldKey == null || fieldKey.Trim().Length == 0 || _data.Rows.Count <= 0)
                    return null;

                // The bound check uses Rows.Count but the read goes through DefaultView, and the
                // two differ when the view filters rows out.
                if (rowIndex >= 0 && rowIndex < _data.Rows.Count && _data.Columns.IndexOf(fieldKey) != -1)
                    return _data.DefaultView[rowIndex][fieldKey];
                else
                    return null;
            }
            else
            {
                // section must not be null here; any other section returns "=" as the trend value.
                if (section.ToUpper().Equals("DATAWINDOW"))
                {
                    // This branch checks neither rowIndex nor the column, so a table without
                    // IndexTrend, or an index outside the view, throws.
                    return _data.DefaultView[rowIndex]["IndexTrend"];
                }
                else if (section.ToUpper().Equals("DATWINDOWVOL"))
                {
                    return _data.DefaultView[rowIndex]["VolumeTrend"];
                }

                return "=";
            }
        }

        public int AddScrip(string sourceName, string scripCode)
        {
            return -1;
        }

        public int AddComplete(object dataSource)
        {
            // A null source returns -1 and keeps the current table and selection unchanged.
            if (dataSource == null)
            {
                return -1;
            }

            // The selection is cleared because an index into the old view does not name a row in
            // the new table.
            _selectedRowIndex = -1;
            // A non-DataTable source leaves _data null, which later calls treat as having no data.
            _data = dataSource as DataTable;
            return 0;
        }

        public void DeleteScrip(string sourceName, string umc)
        {

        }

        public void ClearData()
        {
            if (_data != null)
            {
                // Clear empties the rows but keeps the columns and any sort on DefaultView.
                // _selectedRowIndex is left as it is, so the selection getters return null only
                // because the view is now empty.
                _data.Clear();
            }
        }

        public ArrayList GetData(string reportName)
        {
            return null;
        }

        public ArrayList GetData()
        {
            return null;
        }

        public bool CanDragItem
        {
            get { return false; }
        }

        public int DragItem(int fromRow, int toRow)
        {
            return -1;
        }

        public bool CanDeleteItem
        {
            get { return false; }
        }

        public object DeleteItem(int rowIndex)
        {
            // rowIndex is a view index; failure returns -1
            // instead of null.
            if (_data != null && rowIndex >= 0 && rowIndex < _data.DefaultView.Count)
            {
                DataRow item = _data.DefaultView[rowIndex].Row;
                // Rows.Remove takes the row out of the table rather than marking it deleted. Every
                // view index after it then moves down by one.
                _data.Rows.Remove(item);
                return item;
            }
            else
                return -1;
        }

        public object CutSelectedItem()
        {
            return null;
        }

        public object CutSelectedItem(int rowindex)
        {
            return null;
        }

        public bool PasteCutItem()
        {
            return false;
        }

        public int SearchKey(string searchString)
        {
            if (string.IsNullOrEmpty(searchString))
            {
                return 0;
            }

            // Search starts at the selected row and wraps around to the top, matching against
            // column 1 as a case-insensitive prefix.
            int rowIndex = _selectedRowIndex;

            // With no selection, the search starts at the top of the view.
            if (_selectedRowIndex == -1)
            {
                rowIndex = 0;
            }

            if (_data != null && _data.Rows.Count > 0)
            {
                for (int dataRowCounter = rowIndex; dataRowCounter < _data.DefaultView.Count; dataRowCounter++)
                {
                    // Column 1 is taken by position, so the search is on the table's second column
                    // whatever its name.
                    if (_data.DefaultView[dataRowCounter][1].ToString().ToUpper().StartsWith(searchString.ToUpper()))
                    {
                        return dataRowCounter;
                    }
                }

                // The second pass covers the rows above the start. For example, with 5 rows and a
                // selection at 3, rows 3 and 4 are checked, then rows 0, 1 and 2. The selected row
                // is tested first, so it can match again.
                for (int dataRowCounter = 0; dataRowCounter <= (rowIndex - 1); dataRowCounter++)
                {
                    if (_data.DefaultView[dataRowCounter][1].ToString().ToUpper().StartsWith(searchString.ToUpper()))
                    {
                        return dataRowCounter;
                    }
                }
            }

            return -1;
        }

        public bool CanSort
        {
            get { return true; }
        }

        public bool SortData(string fieldKey, int columnIndex, bool isAsending, Type fieldType)
        {
            if (_data == null)
            {
                return false;
            }

            // An empty table or an unknown column returns false and leaves any earlier sort and
            // _viewMap in place.
            if (_data.Rows.Count == 0 || !_data.Columns.Contains(fieldKey))
            {
                return false;
            }

            // Sorting through the view leaves the rows of the table itself in their original
            // order.
            _data.DefaultView.Sort = fieldKey + (isAsending ? " asc" : " desc");
            _viewMap = new ArrayList();

            // Built only after the sort is applied, so each entry follows the new view order.
            for (int rowIndex = 0; rowIndex <= _data.DefaultView.Count - 1; rowIndex++)
            {
                _viewMap.Add(_data.Rows.IndexOf(_data.DefaultView[rowIndex].Row));
            }
            return true;
        }

        public bool CanInsertBlankRow
        {
            get
            {
                return false;
            }
        }

        public void InsertBlankRow(int rowIndex)
        {
            return;
        }

        public object SetSelectedItems(int rowIndex, ArrayList selectedRows)
        {
            try
            {
                // rowIndex is one-based here, so it may equal the count. For example, with 4 view
                // rows, rowIndex 4 selects view index 3.
                if (_data != null && _data.DefaultView.Count > 0 && rowIndex <= _data.DefaultView.Count)
                {
                    // Turns the one-based grid row into a zero-based view index; a rowIndex of 0
                    // gives -1, which throws, and the catch returns null.
                    _selectedRowIndex = rowIndex - 1;
                    return _data.DefaultView[_selectedRowIndex].Row;
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        public object GetSelectedItem()
        {
            if (_data != null && _data.DefaultView.Count > 0 && _selectedRowIndex != -1)
                return _data.DefaultView[_selectedRowIndex].Row;
            return null;
        }

        public object GetSelectedItems()
        {
            if (_data != null && _data.DefaultView.Count > 0 && _selectedRowIndex != -1)
                return _data.DefaultView[_selectedRowIndex].Row;

            // For the PutCallRatio table with nothing selected, the first view row is used as the
            // default.
            if (_data != null && _data.TableName.Equals("PutCallRatio") && _data.DefaultView.Count > 0 && _selectedRowIndex == -1)
            {
                return _data.DefaultView[0].Row;
            }

            return null;
        }

        public object GetSelectedItemIndexes()
        {
            return null;
        }

        public object GetDataItem(int rowIndex)
        {
            // This is one-based like SetSelectedItems, so rowIndex 1 returns view row 0. It
            // returns the DataRowView, while the selection methods return the underlying DataRow.
            if (_data != null && rowIndex > 0 && _data.DefaultView.Count > rowIndex - 1)
                return _data.DefaultView[rowIndex - 1];
            else
                return null;
        }

        public object GetPutPacketOptionChain(string key)
        {
            return null;
        }

        public object[] GetIndexedDataRow(int rowIndex)
        {
            return null;
        }

        #endregion

        #region IListViewData Members


        public void InsertRowAt(ref object dRow, int rowIndex, EltaDor.Framework.Services.UpdateType updateType)
        {
            
        }

        #endregion

        #region IListViewData Members


        public DataTable getSummaryTable()
        {
            return null;
        }

        #endregion
    }
}
