/*
 * Supplies market-status rows to a list view through IListViewData. AddComplete stores a nested
 * dictionary of categories, each mapping row keys to string arrays. ResetData turns a display name
 * into a category key, and ApplyFilter rebuilds the row-key view for that category. GetFieldValue
 * then reads one array element per cell. ResetData and AddComplete may come in either order: the
 * view is rebuilt only once both a category and data exist. Most other interface members return
 * fixed values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;

namespace EltaDor.Framework.Trading
{
    class MarketStatusData : IListViewData
    {
        /// <summary>
        /// Outer key is a category key such as "MARKETSTATUS$NSE"; inner key is a row key; only
        /// elements 3 and 4 of each array are read. Stays null until AddComplete receives a
        /// matching dictionary.
        /// </summary>
        private Dictionary<string, Dictionary<string, string[]>> _data = null;
        /// <summary>
        /// Row keys of the selected category, in dictionary enumeration order; RowCount and every
        /// rowIndex refer to positions in this list.
        /// </summary>
        private List<string> _dataView;

        /// <summary>
        /// Empty means no category is selected, and GetFieldValue then returns "" for every cell.
        /// </summary>
        private string _category = "";

        public MarketStatusData()
        {
            _dataView = new List<string>();
        }

        /// <summary>
        /// Property that returns whether the list view can select multiple rows or not.
        /// </summary>
        public bool CanSelectMultipleRows => (false);

        public int RowCount => _dataView.Count;

        public object GetFieldValue(int rowIndex, int columnIndex, string fieldKey,
            string fieldType, bool isCalculated,
            bool compareCurrentToPrevious, string section, ColumnDefinition colDef)
        {
            // With compareCurrentToPrevious set, the result is "=" without reading any data.
            if (compareCurrentToPrevious == false)
            {
                if (_category != null && _category.Length > 0 && rowIndex < _dataView.Count)
                {
                    Dictionary<string, string[]> mktStts = null;
                    // Only MARKETTYPE maps to element 3 and STATUS to element 4; any other
                    // fieldKey leaves -1.
                    int cellColNbr = -1;
                    if (fieldKey == "MARKETTYPE")
                    {
                        cellColNbr = 3;
                    }
                    else if (fieldKey == "STATUS")
                    {
                        cellColNbr = 4;
                    }


                    if (_data.ContainsKey(_category))
                        mktStts = _data[_category];

                    if (mktStts != null)
                    {
                        // Example: rowIndex 0, _dataView[0] = "K", fieldKey STATUS returns
                        // _data[_category]["K"][4].
                        return mktStts[_dataView[rowIndex]][cellColNbr];
                    }
                }

                // Reached when no category is set, the row is past the view, or the category is
                // absent from _data.
                return "";
            }
            return "=";
        }


        public int AddScrip(string sourceName, string scripCode)
        {
            return -1;
        }

        public int AddComplete(object dataSource)
        {
            // Any other type is ignored and the previous data is kept; -1 is returned either way.
            if (dataSource is Dictionary<string, Dictionary<string, string[]>>)
            {
                _data = dataSource as Dictionary<string, Dictionary<string, string[]>>;
                
                // Without a category the filter waits until ResetData sets one.
                if (_category != null && _category.Length > 0)
                {
                    ApplyFilter();
                }
            }

            return -1;
        }

        public void DeleteScrip(string sourceName, string umc)
        {
        }
        /// <summary>
        /// _category is kept, so the next AddComplete rebuilds the view for the same category.
        /// </summary>
        public void ClearData()
        {
            _data = null;
            _dataView.Clear();
        }
        public ArrayList GetData(string reportName)
        {
            return null;
        }
        public ArrayList GetData()
        {
            return null;
        }
        public bool CanDragItem => (false);
        public int DragItem(int fromRow, int toRow)
        {
            return -1;
        }
        public bool CanDeleteItem => (false);
        public object DeleteItem(int rowIndex)
        {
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
        public bool CanSort => (false);
        public bool SortData(string fieldKey, int columnIndex, bool isAsending, System.Type fieldType)
        {
            return false;
        }

        public bool CanInsertBlankRow => (false);
        public void InsertBlankRow(int rowIndex)
        {
        }
        public object SetSelectedItems(int rowIndex, ArrayList selectedRows)
        {
            return null;
        }
        public object GetSelectedItems()
        {
            return null;
        }
        public object GetSelectedItemIndexes()
        {
            return null;
        }
        public object GetSelectedItem()
        {
            return null;
        }
        public object GetDataItem(int rowIndex)
        {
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


        /// <summary>
        /// Clears first so rows of an earlier category never remain. Dictionary keys are unique, so
        /// at most one outer entry matches.
        /// </summary>
        private void ApplyFilter()
        {
            _dataView.Clear();

            if (_data == null)
                return;

            Dictionary<string, string[]> mktStts;
            foreach (string key in _data.Keys)
            {
                if (key == _category)
                {
                    mktStts = _data[key];

                    foreach (string kk in mktStts.Keys)
                    {
                        _dataView.Add(kk);
                    }
                }
            }
        }

        /// <summary>
        /// Maps the display names shown below to category keys; any other name maps to the empty
        /// key, which GetFieldValue treats as no category.
        /// </summary>
        public void ResetData(string category)
        {
            string dataKey;
            switch (category)
            {
                case "NSE Equities":
                    dataKey = "MARKETSTATUS$NSE";
                    break;
                case "BSE Equities":
                    dataKey = "MARKETSTATUS$BSE";
                    break;
                case "NSE Derivatives":
                    dataKey = "MARKETSTATUS$FONSE";
                    break;
                case "NCDEX":
                    dataKey = "MARKETSTATUS$NCDEX";
                    break;
                case "MCX":
                    dataKey = "MARKETSTATUS$MCX";
                    break;
                case "ACE":
                    dataKey = "MARKETSTATUS$ACE";
                    break;
                case "NSEL Equities":
                    dataKey = "MARKETSTATUS$NSEL";
                    break;
                default:
                    dataKey = "";
                    break;
            }

            // Rebuilds only on a change, so calling ResetData("MCX") twice filters once.
            if (_category != dataKey)
            {
                _category = dataKey;
                ApplyFilter();
            }
        }

        /// <summary>
        /// InsertRowAt
        /// </summary>
        public void InsertRowAt(ref object dRow, int rowIndex, UpdateType updateType)
        {

        }



        /// <summary>
        /// GetSummaryTable
        /// </summary>
        public System.Data.DataTable getSummaryTable()
        {
            return null;
        }
    }
}
