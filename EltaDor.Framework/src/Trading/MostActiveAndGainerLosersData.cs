/*
 * Supplies list-view data for a most-active and gainers/losers view. It keeps packets in _data and
 * their map keys in _dataKeys, two lists that must stay index-aligned: position i in one matches
 * position i in the other. An int -1 in _data with "" as its key marks a blank row. AddComplete,
 * SortData and ApplyFilter work under a lock on _data and rebuild or extend both lists together.
 * Most editing, dragging and selection members return fixed values, so the view supports sorting
 * and adding packets but not reordering or cutting rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EltaDor.DataFeed;
using EltaDor.DataFeed.Util;
using EltaDor.Framework.Factory;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;

namespace EltaDor.Framework.Trading
{
    public class MostActiveAndGainerLosersData : IListViewData
    {
        /// <summary>
        /// Packets shown in the list, or -1 blank-row markers; also used as the lock object.
        /// </summary>
        private ArrayList _data;
        /// <summary>
        /// Map keys at the same positions as _data, used for duplicate checks and deletion by key.
        /// </summary>
        private ArrayList _dataKeys;
        private ISelectedPacket _form;
        private string _viewName;
        private string derivativeInstrumentType;

        /// <summary>
        /// Construct .
        /// </summary>
        /// <param name="form">View this is instance of</param>
        /// <param name="viewName">View name used in views.xml to persist column info</param>
        public MostActiveAndGainerLosersData(ISelectedPacket form, string viewName)
        {
            // Both lists start empty, and the form and view name are kept as given.
            _data = new ArrayList();
            _dataKeys = new ArrayList();
            _form = form;
            _viewName = viewName;
        }

        ///
        /// <Summary>
        /// Currently in use by the Alert Detail window
        /// </Summary>
        /// 
        public string DerivativeInstrumentType
        {
            set
            {
                derivativeInstrumentType = value;
            }
        }

        public bool CanSelectMultipleRows
        {
            get { return false; }
        }
        public int RowCount
        {
            get
            {
                return _data.Count;
            }
        }


        /// <summary>
        /// get the value of the requeted field
        /// </summary>
        /// <param name="rowIndex">Index of the requested row in the list</param>
        /// <param name="colIndex">Index of current column </param>
        /// <param name="fieldKey">Name of the requested field</param>
        /// <param name="fieldType">Type of the requested field</param>
        /// <param name="isCalculated">Boolean value if it is Calculated or not</param>
        /// <returns>Value of the requested field</returns>
        public object GetFieldValue(int rowIndex, int columnIndex, string fieldKey, string fieldType, bool isCalculated, bool compareCurrentToPrevious, string section, ColumnDefinition colDef)
        {
            // With compareCurrentToPrevious off, the call returns the field text, or the evaluated
            // expression for calculated columns. With it on, non-calculated fields return the
            // packet's current-versus-previous comparison. Blank rows return "" in the first case
            // and "=" in the second. The row's item is cast to QuotePacket.
            if (!compareCurrentToPrevious)
            {
                if (_data == null)
                    return null;
                else
                {
                    if (IsBlankRow(rowIndex))
                        return "";

                    QuotePacket packet = (QuotePacket)this._data[rowIndex];
                    string val;
                    if (isCalculated == true)
                        val = ExpressionEvaluator.ParseEquation(fieldKey, packet);
                    else
                        val = packet.getFieldValue(fieldKey);
                    return val;
                }
            }
            else
            {
                if (_data == null)
                    return null;
                else
                {
                    if (IsBlankRow(rowIndex))
                        return "=";


                    QuotePacket packet = (QuotePacket)this._data[rowIndex];
                    if (isCalculated == true)
                        return ExpressionEvaluator.ParseEquation(fieldKey, packet);
                    return packet.CompareCurrentPrev(fieldKey, fieldType);
                }
            }
        }

        /// <summary>
        /// Add one scrip to the list. should be implemented one by one. Because now is
        /// only one list. The demands on the list actually are directed by setting.
        /// We don't have two listview, and one is static,the other is dynamic.
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="scripCode"></param>
        /// <returns></returns>
        public int AddScrip(string sourceName, string scripCode)
        {
            // Adding by source and code returns -1 here; packets are added through AddComplete.
            return -1;
        }
        /// <summary>
        /// Non-packets return -1. A packet whose map key is already listed is not added again, and
        /// its existing index is returned. A new packet is appended to both lists, and the index
        /// from the key list is returned, which equals its _data position while the lists stay
        /// aligned.
        /// </summary>
        public int AddComplete(object dataSource)
        {
            if (dataSource == null || !(dataSource is IPacket))
                return -1;
            IPacket newData = dataSource as IPacket;
            lock (_data)
            {
                int foundIndex = _dataKeys.IndexOf(newData.MapKey);

                if (foundIndex == -1)
                {
                    _data.Add(newData);
                    return _dataKeys.Add(newData.MapKey);
                }
                return foundIndex;
            }
        }

        public void DeleteScrip(string sourceName, string umc)
        {
            // Builds the key as source name, "!", then code, so a source "A" and code "1" give
            // "A!1".
            string key = sourceName + "!" + umc;
            // The key list is searched, since it holds the string keys index-aligned with _data.
            int pos = _dataKeys.IndexOf(key);
            if (pos >= 0)
            {
                // Removes from both lists at the same position to keep them aligned.
                _data.RemoveAt(pos);
                _dataKeys.RemoveAt(pos);
            }
        }


        public void ClearData()
        {
            if (_data != null)
            {
                _data.Clear();
                _dataKeys.Clear();
            }
        }
        /// <summary>
        /// Returns null rather than an empty list when nothing is loaded; otherwise it returns a
        /// new list of the non-blank items, the same as the parameterless overload.
        /// </summary>
        public ArrayList GetData(string reportName)
        {
            if (this._data == null || _data.Count == 0)
                return null;
            ArrayList nonBlankRows = new ArrayList();
            int i = 0;
            foreach (object obj in _data)
            {
                if (IsBlankRow(i) == false)
                    nonBlankRows.Add(obj);
                i++;
            }
            return nonBlankRows;
        }

        public ArrayList GetData()
        {
            if (this._data == null || _data.Count == 0)
                return null;
            int i = 0;
            ArrayList nonBlankRows = new ArrayList();
            foreach (object obj in _data)
            {
                if (IsBlankRow(i) == false)
                    nonBlankRows.Add(obj);
                i++;
            }
            return nonBlankRows;
        }

        public ArrayList GetPortfolioData()
        {
            return null;
        }

        public bool CanDragItem
        {
            get
            {
                return false;
            }
        }
        public int DragItem(int fromRow, int toRow)
        {
            return -1;
        }
        public bool CanDeleteItem
        {
            get
            {
                return false;
            }
        }
        public object DeleteItem(int rowIndex)
        {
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
            return -1;
        }

        public bool CanSort
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Takes the _data lock through a local reference so the same object is released in
        /// finally, and only if Enter succeeded. Blank markers are removed, the packets are sorted,
        /// and each marker goes back to its old index. Example: markers at 1 and 3 among five items
        /// are removed at 3 and then 1, so the first removal does not move the second. The three
        /// packets are sorted, and inserts at 1 and then 3 restore both markers. The key list is
        /// rebuilt to match. A comparer exception returns false.
        /// </summary>
        public bool SortData(string fieldKey, int columnIndex, bool isAsending, Type fieldType)
        {
            ArrayList _lockData = _data;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(_lockData, ref lockTaken);
                List<int> markerPos = new List<int>();
                int i = 0;
                foreach (object obj in _data)
                {
                    if ((obj is int) && ((int)obj == -1))
                        markerPos.Add(i);
                    i++;
                }
                // Removing from the end backward keeps the recorded positions of earlier markers
                // valid.
                for (int j = markerPos.Count - 1; j >= 0; j--)
                    _data.RemoveAt(markerPos[j]);

                PacketComparer comparer = new PacketComparer(fieldKey, isAsending, fieldType, "QP");
                try
                {
                    _data.Sort(comparer);
                    // Reinserting in ascending order puts each marker back at its original index.
                    foreach (int indx in markerPos)
                        _data.Insert(indx, -1);
                    // Keys are rebuilt from the sorted packets, because sorting moved only _data.
                    _dataKeys.Clear();
                    foreach (object obj in _data)
                    {
                        if ((obj is int) && ((int)obj == -1))
                            _dataKeys.Add("");
                        else
                            _dataKeys.Add(((IPacket)obj).MapKey);
                    }
                    return true;
                }
                catch
                { 
                    return false; 
                }
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(_lockData);
            }
        }

        public bool CanInsertBlankRow
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// CanInsertBlankRow is false, so this returns without inserting; otherwise the marker and
        /// its empty key would go in at the same index.
        /// </summary>
        public void InsertBlankRow(int rowIndex)
        {
            if (CanInsertBlankRow == false)
                return;
            _data.Insert(rowIndex, -1);
            _dataKeys.Insert(rowIndex, "");
        }

        /// <summary>
        /// Returns false for every index, so GetData keeps every item and GetFieldValue always
        /// reads a packet.
        /// </summary>
        public bool IsBlankRow(int rowIndex)
        {
            return false;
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

        public void InsertRowAt(ref object dRow, int rowIndex, EltaDor.Framework.Services.UpdateType updateType)
        {
            return;
        }


        public DataTable getSummaryTable()
        {
            return null;
        }
        /// <summary>
        /// The filter expression is used as a numeric sort key; this sort takes the data lock.
        /// </summary>
        public void ApplyFilter(string filterExp, bool isAscending)
        {
            // Does nothing for an empty list or an empty expression. Otherwise both lists change
            // under the lock: the sort runs with markers left in place, and the keys are rebuilt
            // afterward to match the new order.
            if (_data != null && _data.Count > 0)
            {
                if (!string.IsNullOrEmpty(filterExp))
                {
                    lock (_data)
                    {
                    _dataKeys.Clear();
                    var packetComparer = new PacketComparer(filterExp, isAscending, typeof(double), "QP");
                    _data.Sort(packetComparer);
                    foreach (object obj in _data)
                    {
                        if ((obj is int) && ((int)obj == -1))
                            _dataKeys.Add("");
                        else
                            _dataKeys.Add(((IPacket)obj).MapKey);
                    }
                    }
                }
            }
        }
    }
}
