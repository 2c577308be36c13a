using System;
using System.Collections;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.DataFeed.Util;
using EltaDor.DataFeed;


namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// Data interface for news packets.
    /// </summary>
    public class NewsPacketData : IListViewData
    {
        /// <summary>
        /// Packet last passed to AddComplete; cell values are read from it by packet row number.
        /// </summary>
        private NewsPacket _data = null;
        /// <summary>
        /// View of packet row numbers in display order. Sorting reorders this list, never the
        /// packet itself.
        /// </summary>
        private System.Collections.ArrayList _dataView = null;

        /// <summary>
        /// Property that returns whether the list view can select multiple rows or not.
        /// </summary>
        public bool CanSelectMultipleRows => (false);

        /// <summary>
        /// Property that returns the number of rows in the view.
        /// </summary>
        public int RowCount
        {
            get
            {
                // Null until AddComplete succeeds, and again after ClearData, so the grid then
                // sees no rows.
                if (_dataView != null)
                {
                    return _dataView.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Get the field value at the specified rowIndex and columnIndex
        /// </summary>
        /// <param name="rowIndex">rowindex sent by ListView</param>
        /// <param name="columnIndex">col index sent by ListView</param>
        /// <param name="fieldKey">field name</param>
        /// <param name="fieldType">field type = {int | string | number}</param>
        /// <param name="isCalculated">calculated column</param>
        /// <param name="compareCurrentToPrevious">Compare current value to previous to set UP/DOWN tick marks</param>
        /// <param name="section">section name</param>
        /// <param name="colDef">col definition</param>
        /// <returns>Value in the field with specified Row and Column Indexes</returns>
        public object GetFieldValue(int rowIndex, int columnIndex, string fieldKey, string fieldType, bool isCalculated, bool compareCurrentToPrevious, string section, ColumnDefinition colDef)
        {
            // When the grid asks for a current-versus-previous comparison, "=" is returned and no
            // up/down tick is shown.
            if ((!compareCurrentToPrevious))
            {
                // The view row is mapped through _dataView to the packet row, so a sorted view
                // still reads the right packet row.
                if (_data != null && _dataView != null && _dataView.Count > rowIndex)
                {
                    return _data.GetCellValue((int)_dataView[rowIndex], columnIndex);
                }

                // An empty string is shown when no packet is loaded or the row is past the view.
                return "";
            }

            return "=";
        }

        /// <summary>
        /// Add Scrip to the packet.
        /// </summary>
        /// <param name="sourceName">Name of the packet that msgs should be added.</param>
        /// <param name="scripCode">Scrip Code to be added.</param>
        /// <returns>Always -1, not supported.</returns>
        public int AddScrip(string sourceName, string scripCode)
        {
            return -1;
        }

        /// <summary>
        /// Adds a reference to the news packet after the packet is updated.
        /// </summary>
        /// <param name="dataSource">dataPackets</param>
        /// <returns>0 - Success, -1 - No packet</returns>
        public int AddComplete(object dataSource)
        {
            // Any other source type leaves the current packet and view unchanged.
            if (dataSource == null || !(dataSource is EltaDor.DataFeed.NewsPacket))
            {
                return -1;
            }

            _data = dataSource as EltaDor.DataFeed.NewsPacket;

            // A fresh view is built on every update, so an earlier sort order is not kept after
            // the packet changes.
            _dataView = new System.Collections.ArrayList();
            int rowCount = _data.RowCount;

            // The cap together with the loop bound below limits the view to ten rows. For example,
            // a packet of 25 rows becomes 11, and packet rows 0 to 9 are added.
            if (rowCount > 10)
            {
                rowCount = 11;
            }

            for (int i = 0; i < rowCount - 1; i++)
            {
                _dataView.Add(i);
            }

            return 0;
        }

        /// <summary>
        /// Delete Scrip from the packet.
        /// </summary>
        /// <param name="sourceName">Name of the packet.</param>
        /// <param name="umc">Scrip Code.</param>
        public void DeleteScrip(string sourceName, string umc)
        {
            // Any scrip removal drops the whole packet, since this view only ever holds one
            // packet.
            ClearData();
        }

        /// <summary>
        /// Clears the Internal Data.
        /// </summary>
        public void ClearData()
        {
            _data = null;

            if (_dataView != null)
            {
                _dataView.Clear();
                _dataView = null;
            }
        }

        /// <summary>
        /// Gets the Internal Data.
        /// </summary>
        /// <param name="reportName">The report name that has been clicked.</param>
        /// <returns>Always null.</returns>
        public System.Collections.ArrayList GetData(string reportName)
        {
            return null;
        }

        /// <summary>
        /// Gets the internal Data.
        /// </summary>
        /// <returns>Always null.</returns>
        public System.Collections.ArrayList GetData()
        {
            return null;
        }

        /// <summary>
        /// Property that returns a boolean that defines whether the contained data will support
        /// drag operations on a list.
        /// </summary>
        public bool CanDragItem => (false);

        /// <summary>
        /// Re-Orders the Data Collection with the passed key pair values
        /// </summary>
        /// <param name="fromRow">Source Row</param>
        /// <param name="toRow">Target Row</param>
        /// <returns>Always -1, not supported.</returns>
        public int DragItem(int fromRow, int toRow)
        {
            return -1;
        }

        /// <summary>
        /// Property that returns a boolean that defines whether the contained data will support
        /// delete operations of an item.
        /// </summary>
        public bool CanDeleteItem => (false);

        /// <summary>
        /// Delete the item at the specified rowIndex
        /// </summary>
        /// <param name="rowIndex">row index</param>
        /// <returns>Always null.</returns>
        public object DeleteItem(int rowIndex)
        {
            return null;
        }

        /// <summary>
        /// Extracts the Selected Row of the contained data.
        /// </summary>
        /// <returns>Always null.</returns>
        public object CutSelectedItem()
        {
            return null;
        }

        /// <summary>
        /// Extracts object at the row of the contained data.
        /// </summary>
        /// <param name="rowindex">rowindex to cut</param>
        /// <returns>Always null.</returns>
        public object CutSelectedItem(int rowindex)
        {
            return null;
        }

        /// <summary>
        /// Pastes the cut item.
        /// </summary>
        /// <returns>Always false.</returns>
        public bool PasteCutItem()
        {
            return false;
        }

        /// <summary>
        /// Search the key.
        /// </summary>
        /// <param name="searchString">string to search for.</param>
        /// <returns>Always -1, not supported.</returns>
        public int SearchKey(string searchString)
        {
            return -1;
        }

        /// <summary>
        /// Property that returns a boolean that defines whether the contained data will support
        /// Sorting of Columns.
        /// </summary>
        public bool CanSort => (true);


        /// <summary>
        /// Sorts the complete list.
        /// </summary>
        /// <param name="fieldKey">key in the packet.</param>
        /// <param name="columnIndex">The column Index.</param>
        /// <param name="isAsending">Sorting Order.</param>
        /// <param name="fieldType">field Type</param>
        /// <returns>true - on success, false - error</returns>
        public bool SortData(string fieldKey, int columnIndex, bool isAsending, Type fieldType)
        {
            // "NP" is passed so the comparer treats the data as a news packet. The comparer reads
            // cells through Data and ColumnIndex, so both must be set before sorting.
            EltaDor.DataFeed.Util.PacketComparer scripSortComparer =
                new PacketComparer(fieldKey, isAsending, fieldType, "NP");
            scripSortComparer.ColumnIndex = columnIndex;
            scripSortComparer.Data = _data;
            try
            {
                // Only the row-number list is reordered. GetFieldValue follows the new order on
                // the next repaint.
                _dataView.Sort(scripSortComparer);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Property that returns a boolean that defines whether the contained data will support
        /// Inserting a Blank Row into the List.
        /// </summary>
        public bool CanInsertBlankRow => (false);

        /// <summary>
        /// Insert a blank row at the specified rowIndex.
        /// </summary>
        /// <param name="rowIndex">The rowIndex where the blank row should be inserted.</param>
        public void InsertBlankRow(int rowIndex)
        {
        }

        /// <summary>
        /// Sets the rows that have been selected in the List as selected.
        /// </summary>
        /// <param name="rowIndex">rowindex to select</param>
        /// <param name="selectedRows">rowIndices to mark as selected</param>
        /// <returns>Always null.</returns>
        public object SetSelectedItems(int rowIndex, System.Collections.ArrayList selectedRows)
        {
            return null;
        }

        /// <summary>
        /// Gets the items marked as selected in the List.
        /// </summary>
        /// <returns>Always null.</returns>
        public object GetSelectedItems()
        {
            return null;
        }

        /// <summary>
        /// This method is required to get the indexes of the selected rows in the View.
        /// </summary>
        /// <returns>Always null.</returns>
        public object GetSelectedItemIndexes()
        {
            return null;
        }

        /// <summary>
        /// Gets the select Items in the List.
        /// </summary>
        /// <returns>view collection of rows.</returns>
        public object GetSelectedItem()
        {
            // Returns the whole row-number view, whichever row is selected.
            return _dataView;
        }

        /// <summary>
        /// get the data item at the specified rowIndex.
        /// </summary>
        /// <param name="rowIndex">rowIndex that is selected</param>
        /// <returns>view collection of rows.</returns>
        public object GetDataItem(int rowIndex)
        {
            // rowIndex is not used; the whole view is returned.
            return _dataView;
        }

        /// <summary>
        /// GetPutPacketOptionChain
        /// </summary>
        /// <param name="key">key</param>
        /// <returns>data</returns>
        public object GetPutPacketOptionChain(string key)
        {
            return null;
        }

        /// <summary>
        /// GetIndexedDataRow
        /// </summary>
        /// <param name="rowIndex">row index</param>
        /// <returns>indexed row</returns>
        public object[] GetIndexedDataRow(int rowIndex)
        {
            return null;
        }


        /// <summary>
        /// not implemented - NewsUpdates
        /// Insert row at the specified rowIndex
        /// </summary>
        /// <param name="dRow">Object to be inserted</param>
        /// <param name="rowIndex">rowIndex where the new object has to be inserted.</param>
        /// <param name="updateType">Indicates the update type</param>
        public void InsertRowAt(ref object dRow, int rowIndex, UpdateType updateType)
        {

        }

        /// <summary>
        /// GetSummaryTable
        /// </summary>
        /// <returns>return the table</returns>
        public System.Data.DataTable getSummaryTable()
        {
            return null;
        }
    }
}
