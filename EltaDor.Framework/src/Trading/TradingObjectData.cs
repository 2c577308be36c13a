/*
 * Holds trading objects for a list view, keeping a master list and a filtered view list in step.
 * AddComplete appends to the master list and then reapplies the stored filter to rebuild the view.
 * Counting, field reads, sorting and selection all work on the view, using 1-based row numbers for
 * selection. The filter matches each object's bulk status column, or "ALL" for everything. A
 * separate concurrent bag is returned only for the order slicing report and is emptied by
 * ClearData.
 */
using System;
using System.Collections;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using System.Collections.Generic;
using System.Data;
using System.Collections.Concurrent;
using System.Windows.Forms;

namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// Packet data is the buffer for the responses provide by the data server
    /// </summary>
    public class TradingObjectData : EltaDor.Framework.Interfaces.IListViewData
    {
        /// <summary>
        /// Master list in arrival order; ApplyFilter rebuilds the view from it.
        /// </summary>
        private ArrayList _data;
        /// <summary>
        /// Filtered subset of _data that the grid shows; any sort applies only here and is lost
        /// when ApplyFilter rebuilds it.
        /// </summary>
        private ArrayList _dataView; //Used for filtering
        private ArrayList _selectedItems;
        /// <summary>
        /// Read only by GetData for the order slicing report, and replaced with an empty bag by
        /// ClearData.
        /// </summary>
        ConcurrentBag<object> _concurrentDataBag;
        /// <summary>
        /// Defaults to "ALL" so that the first AddComplete shows every object.
        /// </summary>
        private string _filterExpression = "ALL";

        /// <summary>
        /// Default constructor
        /// </summary>
        public TradingObjectData()
        {
            _data = new ArrayList();
            _dataView = new ArrayList();
            _selectedItems = new ArrayList();
            _concurrentDataBag = new ConcurrentBag<object>();
        }

        public bool CanSelectMultipleRows
        {
            get { return true; }
        }

        #region IViewData Members

        /// <summary>
        /// Returns the count of the rows in the packet
        /// </summary>
        public int RowCount
        {
            get
            {
                // The count comes from the filtered view, not from the master list.
                return _dataView.Count;
            }
        }
        /// <summary>
        /// Returns the field value for the Given Field key, rowIndex and Type of the field
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="fieldKey"></param>
        /// <param name="fieldType"></param>
        /// <returns></returns>
        public object GetFieldValue(int rowIndex, int columnIndex, String fieldKey, String fieldType, bool isCalculated, bool compareCurrentToPrevious, string section, ColumnDefinition colDef)
        {
            if (!compareCurrentToPrevious)
            {
                if (_dataView != null)
                {
                    // A row past the end of the view reads as an empty string, while a field whose
                    // value is null reads as null.
                    if (rowIndex < _dataView.Count)
                    {
                        if (((TradingObject)_dataView[rowIndex]).GetValue(fieldKey) == null)
                        {
                            return null;
                        }
                        
                        return ((TradingObject)_dataView[rowIndex]).GetValue(fieldKey).ToString();
                    }
                }
                return "";
            }
            return "=";
        }
        /// <summary>
        /// Add the Security to specified source
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="scripKey"></param>
        public int AddScrip(string sourceName, string scripCode)
        {
            return -1;
        }
        public int AddComplete(object dataSource)
        {
            if (dataSource == null)
            {
                return -1;
            }

            // An ArrayList is appended item by item, and each item must be a TradingObject. A
            // single TradingObject is appended directly, and any other non-null type adds nothing
            // yet still returns 0.
            if (dataSource is ArrayList)
            {
                foreach (TradingObject trdObj in (ArrayList)dataSource)
                {
                    _data.Add(trdObj);
                }
            }
            else if (dataSource is TradingObject)
            {
                _data.Add(dataSource);
            }
            // Reapplying the stored filter rebuilds the view, so new objects appear only when they
            // match it, and any earlier sort order is dropped.
            ApplyFilter(_filterExpression);
            return 0;
        }
        /// <summary>
        /// Delete the scrip fromt the packet
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="scripKey"></param>
        public void DeleteScrip(string sourceName, string umc)
        {
        }

        /// <summary>
        /// Remove all Scrips
        /// </summary>
        public void ClearData()
        {
            // The bag is replaced rather than emptied, so a snapshot taken earlier through GetData
            // keeps its items.
            if (_concurrentDataBag != null)
            {
                _concurrentDataBag = null;
                _concurrentDataBag = new ConcurrentBag<object>();
            }
            
            _data.Clear();
            _dataView.Clear();
        }
        /// <summary>
        /// Get the Data
        /// </summary>
        /// <returns></returns>
        public System.Collections.ArrayList GetData(string reportName)
        {
            // The order slicing report gets a new ArrayList snapshot of the bag; every other
            // report name gets the live master list, so changes made by the caller affect this
            // object.
            if (reportName.ToUpper().Equals("ORDERSLICING"))
                return new ArrayList(_concurrentDataBag.ToArray());
            else
               return _data;
        }
        /// <summary>
        /// Get the Data
        /// </summary>
        /// <returns></returns>
        public System.Collections.ArrayList GetData()
        {
            return _data;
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
            get { return true; }
        }

        public object DeleteItem(int rowIndex)
        {
            // The row index is ignored; every selected object is removed from both the master list
            // and the view.
            if (this._selectedItems != null && this._selectedItems.Count > 0)
            {
                foreach (TradingObject dataItem in this._selectedItems)
                {
                    _data.Remove(dataItem);
                    _dataView.Remove(dataItem);
                }

                // -1 means items were removed, and null means nothing was selected.
                return -1;
            }
            return null;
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
            return -1;
        }

        public bool CanSort
        {
            get { return true; }
        }

        public bool SortData(string fieldKey, int columnIndex, bool isAsending, System.Type fieldType)
        {
            EltaDor.Framework.Services.ExternalFieldsComparer fprCompare = new EltaDor.Framework.Services.ExternalFieldsComparer(fieldKey, isAsending, fieldType);
            try
            {
                // Sorts only the view, ordered by the comparer for the given field, type and
                // direction; if the comparer throws, false is returned and the view may be left
                // partly sorted.
                _dataView.Sort(fprCompare);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool CanInsertBlankRow
        {
            get { return false; }
        }

        public void InsertBlankRow(int rowIndex)
        {
        }
        public object SetSelectedItems(int rowIndex, ArrayList selectedRows)
        {
            // Row numbers from the grid are 1-based, so row 1 maps to _dataView[0]; numbers above
            // the view count are skipped.
            _selectedItems.Clear();
            if (selectedRows != null)
            {
                foreach (int index in selectedRows)
                {
                    if (_dataView.Count >= index)
                    {
                        _selectedItems.Add(_dataView[index - 1]);
                    }
                }
            }
            return _selectedItems;
        }
        public object GetSelectedItems()
        {
            return _selectedItems;
        }
        public object GetSelectedItemIndexes()
        {
            ArrayList _rowIndexes = new ArrayList();
            if (_selectedItems.Count > 0)
            {
                foreach (TradingObject tObj in _selectedItems)
                {
                    int index = _dataView.IndexOf(tObj);
                    if (index != -1)
                    {
                        // Converts back to the grid's 1-based numbering; objects no longer in the
                        // view are left out.
                        _rowIndexes.Add(index + 1);
                    }
                }
            }
            return _rowIndexes;
        }
        /// <summary>
        /// Get the Selected Data Item for the row Index
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public object GetSelectedItem()
        {
            if (_selectedItems.Count > 0)
            {
                return _selectedItems[0];
            }
            return null;
        }
        /// <summary>
        /// Get the Selected Data Item for the row Index
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public object GetDataItem(int rowIndex)
        {
            // Indexes the selection, not the view, using 1-based numbering: rowIndex 1 gives the
            // first selected object, and -1 or a number past the selection gives null.
            if (_selectedItems.Count > 0 && _selectedItems.Count > (rowIndex - 1) && rowIndex != -1)
            {
                return _selectedItems[rowIndex - 1];
            }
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
        #region IViewData Members


        /// <summary>
        /// Apply the filter on the data
        /// </summary>
        /// <param name="filterExpression"></param>
        public void ApplyFilter(string filterExpression)
        {
            //Clear the Current Data for the View
            _dataView.Clear();

            // Only a non-blank expression replaces the stored filter; null or blank leaves the
            // stored one as it is.
            if (filterExpression != null && filterExpression.Trim().Length > 0)
                _filterExpression = filterExpression;

            if (_data != null && _data.Count > 0)
            {
                // With a null or blank argument nothing is added, so the view stays empty until
                // ApplyFilter is called again with a real expression.
                if (filterExpression != null && filterExpression.Trim().Length > 0)
                {
                    _filterExpression = filterExpression;
                    foreach (TradingObject trdObj in _data)
                    {
                        // "ALL" takes every object; any other expression must equal the object's
                        // bulk status value exactly.
                        if (filterExpression.Equals("ALL"))
                            _dataView.Add(trdObj);
                        else
                            if (trdObj.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).Equals(filterExpression))
                                _dataView.Add(trdObj);
                    }
                }
            }
        }
        #endregion

        public void InsertRowAt(ref object dRow, int rowIndex, UpdateType updateType)
        {
        }

        public System.Data.DataTable getSummaryTable()
        {
            return null;
        }
       
    }
}
