using System;
using System.Collections;
using System.Data;

using EltaDor.Framework.Services;
using EltaDor.Framework.Interfaces;

namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// This class holds the Data with respect to Security Master
    /// </summary>
    public class SecurityMasterObjectData
        : IListViewData
    {
        /// <summary>
        /// These are the records shown in the grid, in their current display order.
        /// </summary>
        private ExternalFields[] _data;
        /// <summary>
        /// This list refers to the same records as _data and is used as the working list for
        /// sorting.
        /// </summary>
        private ArrayList _tmpData;
        #region Public Members

        /// <summary>
        /// Gets a value indicating if the Data Collection allows multiple rows to be selected
        /// </summary>
        public bool CanSelectMultipleRows
        {
            // Only one row can be selected at a time.
            get { return false; }
        }
        /// <summary>
        /// The Count of rows in this data set
        /// </summary>
        public int RowCount
        {
            get 
            {
                if (this._data != null)
                {
                    // This is the number of records from the last successful AddComplete.
                    return this._data.Length ;
                }
                else
                {
                    // When no data has been loaded, or after ClearData, the count is 0.
                    return 0;
                }
            }
        }
        /// <summary>
        /// to get the value of the specified field in the specified row.
        /// When a comparison with the previous value is requested, "=" is returned.
        /// </summary>
        /// <param name="rowIndex">Index of the Row whose value is to be obtained</param>
        /// <param name="columnIndex">Index of the Column whose value is to be obtained</param>
        /// <param name="fieldKey">Field name whch is used to identify the field - v_ltp, v_open, etc...</param>
        /// <param name="fieldType">Data Type of the Field</param>
        /// <param name="isCalculated">If the field value itself is a value or will it be calculated after evaluating some other aggregation</param>
        /// <param name="compareCurrentToPrevious">if the Current Vaule should be compared with the Previous Value
        /// </param>
        /// <returns></returns>
        public object GetFieldValue(int rowIndex, int columnIndex, string fieldKey,
            string fieldType, bool isCalculated, bool compareCurrentToPrevious, 
            string section, ColumnDefinition colDef)
        {
            // When a comparison with the previous value is requested, "=" is returned for every
            // row and field, with no bounds check.
            if (!compareCurrentToPrevious) 
            {
                // An empty set, a negative index or an index at or past Length returns null
                // instead of throwing. This lets the grid query rows safely after ClearData.
                if (this._data != null && this._data.Length > 0 && rowIndex >= 0 && rowIndex < this._data.Length)
                {
                    // The lookup by fieldKey is delegated to the record. rowIndex follows the
                    // current order of _data, which changes after SortData.
                    return this._data[rowIndex].GetFieldValue(fieldKey);
                }
                else
                {
                    return null;
                }
            }
            else
            { 
                return "=";
            }
        }

        /// <summary>
        /// Adding a single scrip is not supported by this data source
        /// </summary>
        /// <param name="sourceName">Name of the source where the scrip resides</param>
        /// <param name="scripCode">UMC of Scrip that is to be added</param>
        /// <returns>Always returns -1</returns>
        public int AddScrip(string sourceName, string scripCode)
        {
            // Single scrips cannot be added, so -1 is returned.
            return -1;
        }
        /// <summary>
        /// to add a complete data set into the List Data
        /// </summary>
        /// <param name="dataSource">The Data Source from whcih the data is to be obtained
        /// should be an array of ExternalFields</param>
        /// <returns>Returns 0 if succesfull  , -1 if unsuccesful</returns>
        public int AddComplete(object dataSource)
        {
            // Only an ExternalFields array is accepted. Any other object, or null, returns -1 and
            // leaves the previously loaded data unchanged.
            if (dataSource != null && dataSource is  ExternalFields[])
            {
                // The caller's array is stored directly, not copied. Sorting reorders that same
                // array.
                _data = (ExternalFields[])dataSource;
                // A separate list over the same records is kept for sorting, because
                // ArrayList.Sort accepts an IComparer such as ExternalFieldsComparer.
                _tmpData = new ArrayList(_data);
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Deleting a scrip is not supported by this data source
        /// </summary>
        /// <param name="sourceName">Source to be used</param>
        /// <param name="umc">UMC to be deleted</param>
        public void DeleteScrip(string sourceName, string umc)
        {
            return;
        }
        /// <summary>
        /// To clear all the Data from the List
        /// </summary>
        public void ClearData()
        {
            // After this call RowCount reports 0 and GetFieldValue returns null for every row.
            this._data = null;
        }
        /// <summary>
        /// Not supported by this data source
        /// </summary>
        /// <param name="reportName">Name of the Report corresponding to the data</param>
        /// <returns>Always returns null</returns>
        public ArrayList GetData(string reportName)
        {
            return null;
        }

        /// <summary>
        /// Not supported by this data source
        /// </summary>
        /// <returns>Always returns null</returns>
        public ArrayList GetData()
        {
            return null;
        }

        /// <summary>
        /// Gets a value indicating if the Data Source Allows Drag and Drop Operation
        /// </summary>
        public bool CanDragItem
        {
            // The grid must not start drag operations on this data.
            get { return false; }
        }

        /// <summary>
        /// Since drag and drop operation is not supported by this data source, hence returns only -1
        /// </summary>
        /// <param name="fromRow">The From Row Index</param>
        /// <param name="toRow">To the To Row Index</param>
        /// <returns></returns>
        public int DragItem(int fromRow, int toRow)
        {
            // -1 reports that no item was moved.
            return -1;
        }

        /// <summary>
        /// Gets a value indicating if an Item can be deleted from the Data Array
        /// </summary>
        public bool CanDeleteItem
        {
            // Rows cannot be removed from the grid.
            get { return false; }
        }

        /// <summary>
        /// Deletes a particular item from the Data Source - does nothing here since this operation is not supported
        /// </summary>
        /// <param name="rowIndex">Index of the Row to be deleted</param>
        /// <returns>Returns null , since nothing is done</returns>
        public Object DeleteItem(int rowIndex)
        {
            return null;
        }

        /// <summary>
        /// Cuts the Selected Item - does nothing here since this operation is not supported
        /// </summary>
        /// <returns>Returns null</returns>
        public Object CutSelectedItem()
        {
            return null;
        }

        /// <summary>
        /// Cuts the Selected Item - does nothing here since this operation is not supported
        /// </summary>
        /// <param name="rowindex">The Row Index to be Cut</param>
        /// <returns>Returns null since this method does nothing</returns>
        public Object CutSelectedItem(int rowindex)
        {
            return null;
        }

        /// <summary>
        /// Pastes a Cut item , does nothing here since this operation is not supported
        /// </summary>
        /// <returns>Always Returns false</returns>
        public bool PasteCutItem()
        {
            return false;
        }

        /// <summary>
        /// Searching is not supported by this data source
        /// </summary>
        /// <param name="searchString">Search String of the Security to be searched</param>
        /// <returns>Always returns -1</returns>
        public int SearchKey(string searchString)
        {
            return -1;
        }

        /// <summary>
        /// to check if Sorting is Supported by the Data Source
        /// </summary>
        public bool CanSort
        {
            // Sorting is the only change to the data that this source allows after it is loaded.
            get { return true ; }
        }

        /// <summary>
        /// Sorts the Data based on the input parameters given 
        /// </summary>
        /// <param name="fieldKey">fieldkey or propertyname of the data set that needs to be used for sorting</param>
        /// <param name="columnIndex">Index of the Column whose data is to be sorted</param>
        /// <param name="isAsending">true - if the list is to be sorted in ascending order , false if sorting is to be done in Descending Order</param>
        /// <param name="fieldType">Data Type of the data to be sored</param>
        /// <returns>true if data is succcessfully sorted , false if sort is unsuccesful</returns>
        public bool SortData(string fieldKey , int columnIndex, bool isAsending ,Type fieldType)
        {
            // The comparer is created outside the try block, so an exception from its constructor
            // reaches the caller instead of producing a false result.
            ExternalFieldsComparer efComparer = new ExternalFieldsComparer(fieldKey, isAsending, fieldType);
            try
            {
                // The ArrayList holds the same element references as _data, so sorting it and
                // copying back reorders _data in place. The array object itself is kept, and
                // RowCount is unchanged.
                _tmpData.Sort(efComparer);
                // Both collections have the same length, so CopyTo fills _data exactly from index
                // 0. For example, with 3 records sorted as [c, a, b], _data becomes [c, a, b].
                _tmpData.CopyTo(_data);
                return true;
            }
            catch
            {
                // Any failure during sorting or copying yields false. This includes calling
                // SortData before AddComplete has loaded data, when _tmpData is still null.
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating if the Data Source Allws addition of Blank Row
        /// </summary>
        public bool CanInsertBlankRow
        {
            // The grid must not offer to add a blank row.
            get { return false ; }
        }

        /// <summary>
        /// Inserting a Blank row is not supported by this data source
        /// </summary>
        /// <param name="rowIndex">index of the Blank row to be inserted</param>
        public void InsertBlankRow(int rowIndex)
        {
        }

        /// <summary>
        /// Selection is not supported by this data source
        /// </summary>
        /// <param name="rowIndex">The index of the row within the data source that needs to be selected or deselected</param>
        /// <param name="selectedRows">The rows to be selected</param>
        /// <returns>Always returns null</returns>
        public object SetSelectedItems(int rowIndex, System.Collections.ArrayList selectedRows)
        {
            return null;
        }
        /// <summary>
        /// Selection is not supported by this data source
        /// </summary>
        /// <returns>Always returns null</returns>
        public object GetSelectedItems()
        {
            return null;
        }
        /// <summary>
        /// Selection is not supported by this data source
        /// </summary>
        /// <returns>Always returns null</returns>
        public object GetSelectedItemIndexes()
        {
            return null;
        }

        /// <summary>
        /// Selection is not supported by this data source
        /// </summary>
        /// <returns>Always returns null</returns>
        public object GetSelectedItem()
        {
            return null;
        }
        
        /// <summary>
        /// Not supported by this data source
        /// </summary>
        /// <param name="rowIndex">The row index of the item to return</param>
        /// <returns>Always returns null</returns>
        public object GetDataItem(int rowIndex)
        {
            return null;
        }
       /// <summary>
       /// Option chain data is not provided by this data source
       /// </summary>
       /// <param name="key"></param>
       /// <returns>Always returns null</returns>
        public object GetPutPacketOptionChain(string key)
        {
            return null;
        }

        /// <summary>
        /// Not supported by this data source
        /// </summary>
        /// <param name="rowIndex">Index of the Row</param>
        /// <returns>Always returns null</returns>
        public object[] GetIndexedDataRow(int rowIndex)
        {
            return null;
        }
        /// <summary>
        /// This method does nothing, so rows cannot be inserted into this data source.
        /// </summary>
        public void InsertRowAt(ref object dRow, int rowIndex, EltaDor.Framework.Services.UpdateType updateType)
        {
            ;
        }

        /// <summary>
        /// There is no summary table for this data, so null is returned.
        /// </summary>
        public System.Data.DataTable getSummaryTable()
        {
            return null;
        }
        
        #endregion 
    }
}
