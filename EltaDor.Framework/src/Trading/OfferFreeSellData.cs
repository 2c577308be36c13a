using System;
using System.Collections;
using EltaDor.DataFeed;
using System.Collections.Generic;
using EltaDor.DataFeed.Util;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using System.Data;

namespace EltaDor.Framework.Trading
{
    public class OfferFreeSellData : IListViewData
    {
        //Variable declaration
        private ArrayList _data;
        private ArrayList _dataKeys;
        private ArrayList _filteredData;
        private Dictionary<string,int> _filteredDataRefreshCount;
        private string _filterExpression;
        private int _selectedRowIndex;
        private ISelectedPacket _form;
        private string _viewName = null;
        /// <summary>
        /// constructor
        /// </summary>
        public OfferFreeSellData(ISelectedPacket form, string viewName)
        {
            _selectedRowIndex = -1;
            _filteredData = new ArrayList();
            _filteredDataRefreshCount = new System.Collections.Generic.Dictionary<string, int>();
            _data = new ArrayList();
            _dataKeys = new ArrayList();
            _form = form;
            _viewName = viewName;
        }


        public bool CanSelectMultipleRows
        {
            get { return false; }
        }
        /// <summary>
        /// count of no of rows
        /// </summary>
        public int RowCount
        {
            get { return _filteredData.Count; }
        }
        /// <summary>
        /// Get field Value
        /// </summary>
        /// <returns></returns>
        public object GetFieldValue(int rowIndex, int columnIndex, string fieldKey, string fieldType, bool isCalculated, bool compareCurrentToPrevious, string section, ColumnDefinition colDef)
        {

            if (!compareCurrentToPrevious)
            {
                if (_filteredData == null)
                    return null;

                string fieldValue = string.Empty;

                if (IsBlankRow(rowIndex))
                    return "";

                QuotePacket quotePacket = null;
                if (_filteredData.Count > 0)
                {
                    quotePacket = (QuotePacket)_filteredData[rowIndex];
                    if (isCalculated)
                        fieldValue = EltaDor.Framework.Services.ExpressionEvaluator.ParseEquation(fieldKey, quotePacket);
                    else
                        fieldValue = quotePacket.getFieldValue(fieldKey);


                }
                return fieldValue;
            }
            else
            {
                if (_data == null)
                    return null;

                if (IsBlankRow(rowIndex))
                    return "=";

                QuotePacket quotePacket = (QuotePacket)_data[rowIndex];

                if (isCalculated)
                    return EltaDor.Framework.Services.ExpressionEvaluator.ParseEquation(fieldKey, quotePacket);
                else
                    return quotePacket.CompareCurrentPrev(fieldKey, fieldType);

            }
        }

        /// <summary>
        /// Gets the index of the row(based on source name and scripcode),if not found returns -1
        /// </summary>
        public int AddScrip(string sourceName, string scripCode)
        {
            // Row keys have the form "sourceName!scripCode", which matches the MapKey values
            // stored in _dataKeys, so a lookup for a key that was never added returns -1.
            string newKey = sourceName + "!" + scripCode;
            int index = _dataKeys.IndexOf(newKey);
            if (index >= 0)
                return index;

            return -1;
        }
        /// <summary>
        /// Adds a complete row to the data using the data source
        /// </summary>
        /// <param name="dataSource"></param>
        public int AddComplete(object dataSource)
        {
            // Null input and anything that is not an IPacket are rejected with -1 before any list
            // is touched.
            if (dataSource == null || dataSource is IPacket == false) return -1;

            IPacket packet = (IPacket)dataSource;
            // A packet whose MapKey is already present is not added again. Its index is used below
            // to replace the displayed copy instead.
            int index = _dataKeys.IndexOf(packet.MapKey);
            if (index == -1)
            {
                lock (_data)
                {
                    _data.Add(packet);
                    _dataKeys.Add(packet.MapKey);
                }
                // With no filter set, every new packet is copied into the display list and gets a
                // refresh count of 0. Under a filter, matching packets are copied without a
                // refresh count entry.
                if (!(_filterExpression != null && _filterExpression.Length > 0))
                {
                    lock (_filteredData)
                    {
                        // The display list holds clones, so later changes to the stored packet in
                        // _data do not show until the row is replaced.
                        _filteredData.Add(((EltaDor.DataFeed.QuotePacket)packet).Clone());
                        this._filteredDataRefreshCount[packet.MapKey] = 0;
                    }
                }
                else
                {
                    // A field filter is applied again to all the rows, so the new packet is shown
                    // only when it matches. Under any other filter a packet is kept only when the
                    // filter expression evaluates to the text "TRUE", compared without regard to case.
                    if (_filterExpression.Contains("BSE"))
                        ApplyFilter(_filterExpression, null);
                    else if (_filterExpression != null && _filterExpression.Length > 0 && EltaDor.Framework.Services.ExpressionEvaluator.ParseEquation(_filterExpression, packet).ToUpper().Equals("TRUE"))
                    {
                        lock (_filteredData)
                        {
                            _filteredData.Add(((EltaDor.DataFeed.QuotePacket)packet).Clone());
                        }
                    }
                }
            }


            lock (_filteredData)
            {
                // Replacement happens only for a packet that already existed (index >= 0) and only
                // while every displayed row has a refresh count. Once a filter has added rows
                // without counts, the two counts differ and no row is replaced.
                if (_filteredData != null && _filteredData.Count > index && index >= 0
                  && _filteredDataRefreshCount != null && _filteredDataRefreshCount.Count
                  == _filteredData.Count)
                {
                    QuotePacket packetLast = (_filteredData[index] as EltaDor.DataFeed.QuotePacket);
                    // A count of 0 means the row has not yet been refreshed. Setting it to 1 lets
                    // each key replace its displayed clone only once, on the first repeated
                    // packet.
                    if (this._filteredDataRefreshCount.ContainsKey(packetLast.MapKey) && this._filteredDataRefreshCount[packetLast.MapKey] == 0)
                    {
                        this._filteredDataRefreshCount[packetLast.MapKey] = 1;
                        _filteredData.RemoveAt(index);
                        // When the removed row was the last one, Insert at that index would be
                        // past the end, so the clone is appended instead.
                        if (index < _filteredData.Count)
                        {
                            _filteredData.Insert(index, ((EltaDor.DataFeed.QuotePacket)packet).Clone());
                        }
                        else
                        {
                            _filteredData.Add(((EltaDor.DataFeed.QuotePacket)packet).Clone());
                        }
                    }
                }
            }
            // This returns the last key position, not the position of this packet. For an existing
            // key it still points at the newest row.
            return _dataKeys.Count - 1;
        }



        /// <summary>
        /// Deletes a scrip using sourcname and scripcode
        /// </summary>
        public void DeleteScrip(string sourceName, string umc)
        {
            string newKey = sourceName + "!" + umc;
            int index = _dataKeys.IndexOf(newKey);
            if (index >= 0)
            {
                // The filtered display list and the refresh counts drop the deleted row as well.
                _data.RemoveAt(index);
                _dataKeys.RemoveAt(index);
                lock (_filteredData)
                {
                    int filteredIndex = FilteredIndexOf(newKey);
                    if (filteredIndex >= 0)
                        _filteredData.RemoveAt(filteredIndex);
                    _filteredDataRefreshCount.Remove(newKey);
                }
            }
        }

        private int FilteredIndexOf(string mapKey)
        {
            for (int i = 0; i < _filteredData.Count; i++)
            {
                IPacket item = _filteredData[i] as IPacket;
                if (item != null && item.MapKey == mapKey)
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// Clears all the data from this list
        /// </summary>
        public void ClearData()
        {
            if (_data != null)
            {
                _data.Clear();
                _dataKeys.Clear();
                lock (_filteredData)
                {
                    _filteredData.Clear();
                    _filteredDataRefreshCount.Clear();
                }
                // The selection is reset because its index would no longer point into the cleared
                // list. The filtered list and the refresh counts are cleared as well.
                _selectedRowIndex = -1;
            }
        }
        /// <summary>
        /// Gets the data using the report name
        /// </summary>
        public ArrayList GetData(string reportName)
        {
            return null;
        }
        /// <summary>
        /// Gets the collection of packets
        /// </summary>
        public ArrayList GetData()
        {
            if (_data == null || _data.Count == 0)
                return null;
            // The filtered list is returned only when a filter is set and at least one row
            // matched. An empty result falls back to the full list.
            if (_filterExpression != null && _filterExpression.Length > 0
                    && _filteredData != null && _filteredData.Count > 0)
                return _filteredData;
            else
                return _data;
        }
        /// <summary>
        /// Gets the collection of packets for CustomPortFolio 
        /// </summary>
        /// <returns></returns>
        public ArrayList GetPortfolioData()
        {
            if (_data == null || _data.Count == 0)
                return null;
            else
                return _data;
        }
        /// <summary>
        /// returns CanDragItem 
        /// </summary>
        /// <returns></returns>
        public bool CanDragItem
        {
            get { return true; }
        }
        /// <summary>
        /// Drags an item from the fromRow to the toRow
        /// </summary>
        public int DragItem(int fromRow, int toRow)
        {
            int dragedRow = -1;
            // Row numbers here are 1-based, so fromRow 0 means no row and nothing is moved.
            if (_data == null || _data.Count == 0 || fromRow == 0)
            {
                return dragedRow;
            }

            // The moved item is taken from fromRow, which is 1-based.
            object dragedObject = _data[fromRow - 1];
            object dragedObjectKey = _dataKeys[fromRow - 1];

            // When moving a row upward, inserting the copy first shifts the original down by one.
            // Incrementing fromRow makes the later removal hit the original. For example, fromRow
            // 5 and toRow 2 insert at 1 and then remove at 5, which was 4 before the insert.
            if (fromRow > toRow && toRow > 0)
                fromRow += 1;

            if (toRow > 0)
            {
                _data.Insert(toRow - 1, dragedObject);
                _dataKeys.Insert(toRow - 1, dragedObjectKey);
                dragedRow = toRow - 1;
            }
            else if (toRow == -1)
            {
                _data.Add(dragedObject);
                _dataKeys.Add(dragedObjectKey);
                dragedRow = _data.Count - 1;
            }
            // The original is removed after the insert, so the position it was saved from stays
            // valid while the copy is placed.
            _data.RemoveAt(fromRow - 1);
            _dataKeys.RemoveAt(fromRow - 1);

            return dragedRow;

        }


        public bool CanDeleteItem
        {
            get { return true; }
        }

        /// <summary>
        /// Deletes a item at the row specified
        /// </summary>
        public object DeleteItem(int rowIndex)
        {
            // A negative rowIndex passes this check. A failed delete returns the boxed int -1, not
            // null.
            if (_data.Count > 0 && rowIndex < _data.Count)
            {
                object delItem = _data[rowIndex];
                _data.RemoveAt(rowIndex);
                _dataKeys.RemoveAt(rowIndex);
                // Any selection is dropped because the row indexes after the deleted row have
                // shifted.
                if (_selectedRowIndex != -1)
                {
                    _selectedRowIndex = -1;
                }

                return delItem;
            }
            else
                return -1;
        }

        /// <summary>
        /// Cutting items is not supported; returns null
        /// </summary>
        public object CutSelectedItem()
        {
            return null;
        }

        public object CutSelectedItem(int rowindex)
        {
            return null;
        }
        /// <summary>
        /// Pasting items is not supported; returns false
        /// </summary>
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
        /// <summary>
        /// Sorts the data using the fieldKey, isAscending, fieldType
        /// </summary>
        public bool SortData(string fieldKey, int columnIndex, bool isAsending, Type fieldType)
        {
            // Both lists are locked while they are reordered.
            lock (_filteredData)
            lock (_data)
            {
                PacketComparer packetComparer = new PacketComparer(fieldKey, isAsending, fieldType, "QP");
                try
                {
                    _filteredData.Sort(packetComparer);
                    // _data is sorted the same way and _dataKeys is rebuilt from it, so each key
                    // keeps the position of its packet in _data.
                    _data.Sort(packetComparer);
                    _dataKeys.Clear();
                    foreach (object packet in _data)
                    {
                        _dataKeys.Add(packet is IPacket ? ((IPacket)packet).MapKey : "");
                    }
                    return true;
                }

                catch { return false; }
            }
        }

        public bool CanInsertBlankRow
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// InsertBlankRow at the row index specified.
        /// </summary>
        /// <param name="rowIndex"></param>
        public void InsertBlankRow(int rowIndex)
        {
            // rowIndex is 1-based. The int -1 and an empty key act as the blank-row placeholder,
            // which IsBlankRow detects because it is not an IPacket.
            _data.Insert((rowIndex - 1), -1);
            _dataKeys.Insert((rowIndex - 1), "");
        }
        /// <summary>
        /// Returns true if the row at the row index specified is a blank row
        /// </summary>
        public bool IsBlankRow(int rowIndex)
        {
            // An index at or beyond the end of _data counts as a normal row, not a blank one.
            if (_data != null && _data.Count > rowIndex)
                if (_data[rowIndex] is IPacket)
                    return false;
                else
                    return true;
            return false;
        }
        /// <summary>
        /// Sets the selected item and returns the packet at the row selected
        /// </summary>
        public object SetSelectedItems(int rowIndex, ArrayList selectedRows)
        {
            // rowIndex is 1-based, so it may equal Count. Row 0 clears the selection and publishes
            // a null packet.
            if (_filteredData != null && _filteredData.Count > 0 && rowIndex <= _filteredData.Count)
            {

                _selectedRowIndex = rowIndex - 1;
                IPacket quotePacket = null;
                if (_selectedRowIndex >= 0)
                    quotePacket = _filteredData[_selectedRowIndex] as IPacket;

                // The selected quote is published to the application for order entry only when a
                // form was supplied to the constructor.
                if (_form != null)
                {
                    EltaDorApplication.ApplicationController.SelectedPacket = quotePacket;
                    EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = quotePacket;
                }
                return quotePacket;
            }
            return null;
        }

        /// <summary>
        /// returns the selected item using index
        /// </summary>
        public object GetSelectedItems()
        {
            // This reads from _filteredData, the list the selection index was set against.
            if (_filteredData != null && _filteredData.Count > _selectedRowIndex && _selectedRowIndex != -1)
                return _filteredData[_selectedRowIndex] as IPacket;
            return null;
        }
        /// <summary>
        /// returns selected item indexes
        /// </summary>
        /// <returns></returns>
        public object GetSelectedItemIndexes()
        {
            return null;
        }

        /// <summary>
        /// Returns the selected item
        /// </summary>
        public object GetSelectedItem()
        {
            if (_filteredData != null && _filteredData.Count > 0
                && _selectedRowIndex != -1 && _filteredData.Count > _selectedRowIndex)
                return _filteredData[_selectedRowIndex];
            return null;
        }
        /// <summary>
        /// Returns the data item at the given row index
        /// </summary>
        public object GetDataItem(int rowIndex)
        {
            if (_filteredData != null && rowIndex >= 0 && _filteredData.Count > rowIndex)
                return _filteredData[rowIndex];
            else
                return null;
        }

        /// <summary>
        /// Option chains are not supported; returns null
        /// </summary>
        /// <returns></returns>
        public object GetPutPacketOptionChain(string key)
        {
            return null;
        }

        /// <summary>
        /// Indexed data rows are not supported; returns null
        /// </summary>
        public object[] GetIndexedDataRow(int rowIndex)
        {
            return null;
        }
        /// <summary>
        /// Gets the data item index
        /// </summary>
        /// <returns></returns>
        public int GetDataItemIndex(QuotePacket packet)
        {
            return _dataKeys.IndexOf(packet.MapKey);
        }

        /// <summary>
        /// Used to display only the specific data in models based report based on filter criteria.
        /// </summary>
        public void ApplyFilter(string filterExpression, string displayExpression)
        {
            if (_filteredData == null)
                _filteredData = new ArrayList();


            // A null or blank expression shows all rows.
            if (filterExpression != null && filterExpression.Trim().Length > 0)
            {
                // Expressions containing "BSE" are parsed by hand, not through the expression
                // evaluator. The first four characters are dropped, and the rest is read as
                // "name=value" pairs joined by '&'.
                if (filterExpression.Contains("BSE"))
                {
                    _filterExpression = filterExpression;
                    string stringIgnored = filterExpression.Remove(0, 4);
                    string[] arrstringIgnored = stringIgnored.Split('&');
                    // The flag is reset for each packet, and the first failed condition ends the
                    // check for that packet.
                    bool blnIsConFlg = false;
                    if (_data != null && _data.Count > 0)
                    {
                        lock (_filteredData)
                        {
                            _filteredData.Clear();
                            lock (_data)
                            {

                                foreach (object item in _data)
                                {
                                    QuotePacket packet = item as QuotePacket;
                                    if (packet == null)
                                        continue;
                                    blnIsConFlg = true;
                                    for (int intCounter = 0; blnIsConFlg && intCounter < arrstringIgnored.Length; intCounter++)
                                    {

                                        // A part without '=' has no arrTempFilter[1], so reading
                                        // the value would throw.
                                        string[] arrTempFilter = arrstringIgnored[intCounter].Split('=');

                                        switch (arrTempFilter[0].Trim())
                                        {

                                            case "Scripcode":
                                                if (packet.getFieldValue("Scripcode").Equals(arrTempFilter[1].Trim()))
                                                {
                                                    blnIsConFlg = true;
                                                    // Here continue moves to the next condition. A
                                                    // failed condition clears the flag, which ends
                                                    // the check, so every recognised condition must
                                                    // match for the packet to be kept.
                                                    continue;
                                                }
                                                else
                                                    blnIsConFlg = false;
                                                break;

                                            case "ScripId":
                                                // The "ScripId" condition is compared against the
                                                // Scripcode field.
                                                if (!packet.getFieldValue("Scripcode").Equals(arrTempFilter[1].Trim()))
                                                {
                                                    blnIsConFlg = false;
                                                    continue;
                                                }
                                                else
                                                    blnIsConFlg = true;
                                                break;

                                            case "AuctionNo":
                                                if (!packet.getFieldValue("AuctionNumber").Equals(arrTempFilter[1].Trim()))
                                                {
                                                    blnIsConFlg = false;
                                                    continue;
                                                }
                                                else
                                                    blnIsConFlg = true;
                                                break;

                                            case "NoticeNo":
                                                if (!packet.getFieldValue("NoticeNumber").Equals(arrTempFilter[1].Trim()))
                                                {
                                                    blnIsConFlg = false;
                                                    continue;
                                                }
                                                else
                                                    blnIsConFlg = true;
                                                break;
                                        }
                                    }
                                    if (blnIsConFlg)
                                        _filteredData.Add(packet.Clone());
                                }

                            }
                        }
                    }

                }
                else
                {

                    // The expression is stored, as it is for a field filter. AddComplete uses the
                    // stored expression to filter packets that arrive later.
                    _filterExpression = filterExpression;
                    if (_data != null && _data.Count > 0)
                    {

                        lock (_filteredData)
                        {

                            _filteredData.Clear();
                            lock (_data)
                            {
                                foreach (object item in _data)
                                {
                                    QuotePacket packet = item as QuotePacket;
                                    if (packet == null)
                                        continue;
                                    if (EltaDor.Framework.Services.ExpressionEvaluator.ParseEquation(_filterExpression, packet).ToUpper().Equals("TRUE"))
                                    {
                                        _filteredData.Add(packet.Clone());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                _filterExpression = null;
                lock (_filteredData)
                {
                    _filteredData.Clear();
                    lock (_data)
                    {
                        _filteredData.AddRange(_data);
                    }
                }
            }
        }

        public void InsertRowAt(ref object dRow, int rowIndex, UpdateType updateType)
        {
        }

        public DataTable getSummaryTable()
        {
            return null;
        }
    }
}
