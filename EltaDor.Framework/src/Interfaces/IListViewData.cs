/*
 * Data source contract behind a row-based list view, with every row addressed by an integer index.
 * Capability flags for delete, drag, blank row, multi-select and sort let a view check support
 * before it calls the matching operation. Beyond that it offers cut and paste, key search, sorting
 * by field key and type, and per-cell value lookup driven by a ColumnDefinition.
 */
namespace EltaDor.Framework.Interfaces
{
    using EltaDor.Framework.Services;
    using System;
    using System.Collections;
    using System.Data;

    public interface IListViewData
    {
        int AddComplete(object dataSource);
        int AddScrip(string sourceName, string scripCode);
        bool CanDeleteItem { get; }
        bool CanDragItem { get; }
        bool CanInsertBlankRow { get; }
        bool CanSelectMultipleRows { get; }
        bool CanSort { get; }
        void ClearData();
        object CutSelectedItem();
        object CutSelectedItem(int rowIndex);
        void DeleteScrip(string sourceName, string umc);
        object DeleteItem(int rowIndex);
        int DragItem(int fromRow, int toRow);
        object GetFieldValue(int rowIndex, int columnIndex, string fieldKey, string fieldType, bool isCalculated, bool compareCurrentToPrevious, string section, ColumnDefinition colDef);
        object GetDataItem(int rowIndex);
        ArrayList GetData();
        ArrayList GetData(string reportName);
        object[] GetIndexedDataRow(int rowIndex);
        object GetPutPacketOptionChain(string key);
        object GetSelectedItem();
        object GetSelectedItems();
        object GetSelectedItemIndexes();
        void InsertBlankRow(int rowIndex);
        /// <summary>
        /// dRow is passed by ref, so an implementation may replace the caller's row object, and the
        /// caller should read dRow again after the call.
        /// </summary>
        void InsertRowAt(ref object dRow, int rowIndex, UpdateType updateType);
        bool PasteCutItem();
        int RowCount { get; }
        int SearchKey(string searchString);
        object SetSelectedItems(int rowIndex, ArrayList selectedRows);
        bool SortData(string fieldKey, int columnIndex, bool isAscending, Type fieldType);
        DataTable getSummaryTable();
        
    }
}
