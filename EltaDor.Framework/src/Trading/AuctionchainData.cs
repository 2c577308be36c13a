using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using EltaDor.DataFeed;
using EltaDor.DataFeed.Util;
using EltaDor.Framework.Services;

namespace EltaDor.Framework.Trading
{
    public class AuctionChainData : EltaDor.Framework.Interfaces.IListViewData
    {
        private ArrayList _data;
        private ArrayList _dataKeys;
        private ArrayList _filteredData;
        private Dictionary<string, int> _filteredDataRefreshCount; // To hold the object's status
        private string _filterExpression;
        private Framework.Interfaces.ISelectedPacket _form;
        private string _viewName;
        private int _selectedRowIndex = -1;

        /// <summary>
        /// AuctionChainData Constructor Method
        /// </summary>
        /// <param name="form">ISelectedPacket object for form</param>
        /// <param name="viewName">string viewName</param>
        public AuctionChainData(Framework.Interfaces.ISelectedPacket form, string viewName)
        {
            _filteredData = new ArrayList();
            _filteredDataRefreshCount = new Dictionary<string, int>();
            _data = new ArrayList();
            _dataKeys = new ArrayList();
            _form = form;
            _viewName = viewName;
        }

        #region IListViewData Implementation

        /// <summary>
        /// Determines if items in the Data Source can be selected.
        /// </summary>
        public bool CanSelectMultipleRows
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the number of filtered rows
        /// </summary>
        public int RowCount
        {
            get
            {
                return _filteredData.Count;
            }
        }

        /// <summary>
        /// Returns Data field value
        /// </summary>
        /// <param name="rowIndex">integer</param>
        /// <param name="columnIndex">integer</param>
        /// <param name="fieldKey">string</param>
        /// <param name="fieldType">string</param>
        /// <param name="isCalculated">boolean</param>
        /// <param name="compareCurrentToPrevious">boolean</param>
        /// <param name="section">string</param>
        /// <param name="colDef">returns object</param>
        /// <returns>object - which contains actual value of the cell</returns>
        public object GetFieldValue(int rowIndex, int columnIndex, string fieldKey, string fieldType, bool isCalculated,
                            bool compareCurrentToPrevious, string section, ColumnDefinition colDef)
        {
            if (!compareCurrentToPrevious)
            {
                if (_filteredData == null)
                {
                    return null;
                }

                string strValue = string.Empty;

                if (IsBlankRow(rowIndex))
                {
                    return "";
                }

                QuotePacket dataitem = null;
                if (_filteredData.Count > 0)
                {
                    // The grid can ask for one row past the end while a row is being removed, so
                    // an index equal to Count is clamped to the last row rather than thrown on.
                    if (rowIndex.Equals(_filteredData.Count))
                    {
                        rowIndex = rowIndex - 1;
                    }
                    dataitem = (QuotePacket)_filteredData[rowIndex];

                    if (isCalculated)
                    {
                        strValue = ExpressionEvaluator.ParseEquation(fieldKey, dataitem);
                    }
                    else
                    {
                        // Only rows from the BSEAU source fill a missing group, tick size or
                        // company name from BSEScripMaster; every other source and every other
                        // field key is read straight from the packet.
                        if (dataitem.SourceName.Equals("BSEAU"))
                        {
                            string strSQL = string.Empty;

                            // Field keys are compared after ToUpper, so "Group", "group" and
                            // "GROUP" all take this branch.
                            if (fieldKey.ToUpper().Equals("GROUP"))
                            {
                                if (string.IsNullOrEmpty(dataitem.Series))
                                {
                                    // The short name goes into a quoted SQL literal, so any single
                                    // quote in it is doubled first; a name like O'NEIL is sent as
                                    // O''NEIL.
                                    strSQL = "Select Series From BSEScripMaster Where ShortName = '" + EscapeSqlLiteral(dataitem.ShortName) + "'";
                                }
                                else
                                {
                                    return dataitem.Series;
                                }
                            }
                            else if (fieldKey.ToUpper().Equals("TICKSIZE"))
                            {
                                if (string.IsNullOrEmpty(dataitem.TickSize))
                                {
                                    strSQL = "Select TickSize From BSEScripMaster Where ShortName = '" + EscapeSqlLiteral(dataitem.ShortName) + "'";
                                }
                                else
                                {
                                    return dataitem.TickSize;
                                }
                            }
                            else if (fieldKey.ToUpper().Equals("COMPANYNAME"))
                            {
                                if (string.IsNullOrEmpty(dataitem.CompanyName))
                                {
                                    strSQL = "Select CompanyName From BSEScripMaster Where ShortName = '" + EscapeSqlLiteral(dataitem.ShortName) + "'";
                                }
                                else
                                {
                                    return dataitem.CompanyName;
                                }
                            }

                            // strSQL stays empty when the packet already holds the value (returned
                            // above) or when the field key is not one of the three looked-up
                            // fields, and then the packet's own value is used.
                            if (!string.IsNullOrEmpty(strSQL))
                            {
                                using (DAL.ScripMappingDAL objUMC = new DAL.ScripMappingDAL())
                                {
                                    strValue = objUMC.GetUMCDetails(strSQL);
                                }

                                // The looked-up value is written back into the packet, so the
                                // table is queried at most once per field for each row while the
                                // result is non-empty; an empty result leaves the field empty and
                                // the query runs again on the next paint.
                                if (fieldKey.ToUpper().Equals("GROUP"))
                                {
                                    dataitem.Series = strValue;
                                }
                                else if (fieldKey.ToUpper().Equals("TICKSIZE"))
                                {
                                    dataitem.TickSize = strValue;
                                }
                                else if (fieldKey.ToUpper().Equals("COMPANYNAME"))
                                {
                                    dataitem.CompanyName = strValue;
                                }
                            }
                            else
                            {
                                strValue = dataitem.getFieldValue(fieldKey);
                            }
                        }
                        else
                        {
                            strValue = dataitem.getFieldValue(fieldKey);
                        }
                    }
                }

                return strValue;
            }
            else
            {
                // The comparison path reads from _data, not _filteredData, so its row index
                // follows the unfiltered order, which can differ from the displayed rows while a
                // filter is active.
                if (_data == null)
                {
                    return null;
                }

                if (IsBlankRow(rowIndex))
                {
                    // "=" is returned for a blank row so the comparison treats it as unchanged
                    // rather than as a rise or fall.
                    return "=";
                }

                QuotePacket dataitem = (QuotePacket)_data[rowIndex];

                if (isCalculated)
                {
                    return ExpressionEvaluator.ParseEquation(fieldKey, dataitem);
                }

                return dataitem.CompareCurrentPrev(fieldKey, fieldType);
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can be used inside a SQL string literal.
        /// </summary>
        /// <param name="value">string value</param>
        /// <returns>escaped string</returns>
        private static string EscapeSqlLiteral(string value)
        {
            // A null short name passes through as null, which string concatenation turns into an
            // empty literal.
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Looks up the key in the datastore
        /// If the scrip doesn't exists, returns -1
        /// If the scrip exists, returns the row index within the datastore
        /// </summary>
        /// <param name="sourceName">string sourceName</param>
        /// <param name="scripCode">string scripCode</param>
        /// <returns>integer</returns>
        public int AddScrip(string sourceName, string scripCode)
        {
            // Keys are built as sourceName + "!" + scripCode, the same layout the packets' MapKey
            // values are compared against in _dataKeys.
            string key = sourceName + "!" + scripCode;
            // This only reports a position; despite the name, nothing is added to the store.
            int index = this._dataKeys.IndexOf(key); ;
            if (index >= 0)
            {
                return index;
            }
            return -1;
        }

        /// <summary>
        /// Adds a datafeed packet to list of auction chain
        /// </summary>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        public int AddComplete(object dataSource)
        {
            if (dataSource == null || !(dataSource is IPacket)) return -1;
            IPacket packet = dataSource as IPacket;

            // MapKey identifies a row, so a packet whose key is already held updates that row
            // instead of adding a duplicate.
            int index = this._dataKeys.IndexOf(packet.MapKey);
            if (index == -1)
            {
                lock (_data)
                {
                    _data.Add(packet);
                    _dataKeys.Add(packet.MapKey);
                }
                // A clone of the packet is added to _filteredData so that
                // _filteredData and _data do not refer to the same item.
                if ((this._filterExpression == null || this._filterExpression.Length == 0))
                {
                    lock (_filteredData)
                    {
                        _filteredData.Add(((QuotePacket)packet).Clone());
                        // The refresh counter is only recorded on the unfiltered path, so while a
                        // filter is set the counter count and _filteredData count drift apart and
                        // the replacement step below is skipped.
                        _filteredDataRefreshCount[packet.MapKey] = 0;
                    }
                }
                else if (this._filterExpression.Contains("BSE"))
                {
                    // A field filter is applied again to all the rows, so the new packet is shown
                    // only when it matches.
                    ApplyFilter(this._filterExpression, null);
                }
                else if (this._filterExpression != null && this._filterExpression.Length > 0 && ExpressionEvaluator.ParseEquation(this._filterExpression, packet).ToUpper().Equals("TRUE"))
                {
                    lock (_filteredData)
                    {
                        _filteredData.Add(((QuotePacket)packet).Clone());
                    }
                }
            }
            // The index comes from _dataKeys, so it points at the same row in _filteredData only
            // while both lists hold the rows in the same order; the counter-count check is the
            // guard for that.
            if (this._filteredData != null
                && this._filteredData.Count > index
                && index >= 0
                && this._filteredDataRefreshCount != null
                && this._filteredDataRefreshCount.Count == this._filteredData.Count)
            {
                lock (_filteredData)
                {
                    QuotePacket qp = this._filteredData[index] as QuotePacket;
                    // Each filtered row is swapped for a fresh clone at most once: the counter
                    // moves from 0 to 1 and later updates for that key skip this block.
                    if (this._filteredDataRefreshCount.ContainsKey(qp.MapKey)
                        && this._filteredDataRefreshCount[qp.MapKey] == 0)
                    {
                        this._filteredDataRefreshCount[qp.MapKey] = 1;
                        this._filteredData.RemoveAt(index);
                        // After RemoveAt the row at index is gone; inserting back at index keeps
                        // its position, and Add is used when it was the last row because Insert at
                        // Count would equal Add anyway.
                        if (index < this._filteredData.Count)
                        {
                            this._filteredData.Insert(index, ((QuotePacket)packet).Clone());
                        }
                        else
                        {
                            this._filteredData.Add(((QuotePacket)packet).Clone());
                        }
                    }
                }
            }

            // The return value is always the last key position, not the position of the packet
            // just handled, even when an existing row was updated.
            return this._dataKeys.Count - 1;
        }

        /// <summary>
        /// Deletes the scrip from the datastore
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="umc"></param>
        public void DeleteScrip(string sourceName, string umc)
        {
            string key = sourceName + "!" + umc;
            int index = this._dataKeys.IndexOf(key);
            if (index >= 0)
            {
                // _data and _dataKeys are removed at the same index to keep them parallel;
                // _filteredData is not touched here, so a deleted row stays visible until the
                // filter is applied again.
                _data.RemoveAt(index);
                _dataKeys.RemoveAt(index);
            }
        }

        /// <summary>
        /// Clears all the items in the datastore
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
                // The selection is reset because a cleared store has no row for the old index to
                // point to. The filtered list and the refresh counts are cleared as well.
                _selectedRowIndex = -1;
            }
        }

        public ArrayList GetData(string reportName)
        {
            if (_data == null || _data.Count == 0)
                return null;

            // The filtered list is only returned when a filter is set and it matched at least one
            // row; an empty filter result falls back to all rows.
            if (this._filterExpression != null && _filterExpression.Length > 0 && _filteredData != null && _filteredData.Count > 0)
            {
                return _filteredData;
            }

            return _data;

        }

        /// <summary>
        /// Returns the ArrayList containing datafeed packets
        /// </summary>
        /// <returns>ArrayList</returns>
        public ArrayList GetData()
        {
            if (_data == null || _data.Count == 0) return null;
            if (this._filterExpression != null && _filterExpression.Length > 0 && _filteredData != null && _filteredData.Count > 0)
            {
                return _filteredData;
            }
            return _data;
        }

        /// <summary>
        /// Returns the ArrayList containing datafeed packets
        /// </summary>
        /// <returns>ArrayList</returns>
        public ArrayList GetPortfolioData()
        {
            if (_data == null || _data.Count == 0) return null;
            return _data;
        }

        /// <summary>
        /// Determines if items in the Data Source can be dragged.
        /// </summary>
        public bool CanDragItem
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Moving the item inside the view, shifting the row.
        /// Unlike DeleteItem, the item should not be freed
        /// just moved into the new position.
        /// </summary>
        /// <param name="fromRow">FromRow</param>
        /// <param name="toRow">ToRow</param>
        /// <returns></returns>
        public int DragItem(int fromRow, int toRow)
        {
            // Rows here are 1-based; fromRow 0 means no source row and the drag is refused.
            if (_data == null || _data.Count == 0 || fromRow == 0)
                return -1;

            int result = -1;

            // The moved item is taken from the selected row, not from fromRow, so a drag assumes
            // the selection is the dragged row and _selectedRowIndex is not -1.
            object selRow = _data[_selectedRowIndex];
            object key = _dataKeys[_selectedRowIndex];

            // When moving upward, inserting above shifts the source down by one, so fromRow is
            // bumped before the old copy is removed. For example, dragging row 5 to row 2 inserts
            // at index 1 and then removes index 5, not 4.
            if (fromRow > toRow && toRow > 0)
                fromRow++;

            if (toRow > 0)
            {
                _data.Insert(toRow - 1, selRow);
                _dataKeys.Insert(toRow - 1, key);
                result = toRow - 1;
            }
            else if (toRow == -1)
            {
                _data.Add(selRow);
                _dataKeys.Add(key);
                result = _data.Count - 1;
            }

            // The old copy is removed last so that the insert above can use the positions as they
            // were before the move.
            _data.RemoveAt(fromRow - 1);
            _dataKeys.RemoveAt(fromRow - 1);

            return result;
        }

        /// <summary>
        /// Determines if items in the Data Source can be deleted.
        /// </summary>
        public bool CanDeleteItem
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Deletes the item in the toRow specified and returns the packet
        /// </summary>
        /// <param name="rowIndex">int rowIndex</param>
        /// <returns>object containing packet</returns>
        public object DeleteItem(int rowIndex)
        {
            // Negative row indexes are not checked here, so callers must pass a value of 0 or
            // more.
            if (this._data.Count > 0  && rowIndex<_data.Count)
            {
                object result = _data[rowIndex];
                _data.RemoveAt(rowIndex);
                _dataKeys.RemoveAt(rowIndex);

                // Any selection is cleared after a delete because the rows below shift up by one
                // and the old index would point at a different row.
                if (_selectedRowIndex != -1)
                    _selectedRowIndex = -1;
           
                return result;
            }

            // -1 is returned as a boxed int rather than null, so callers must check the type, not
            // only for null.
            return -1;
        }

        /// <summary>
        /// Cuts the selected item and returns the packet
        /// </summary>
        /// <returns>object representing the cut packet payload</returns>
        public object CutSelectedItem()
        {
            return null;
        }

        public object CutSelectedItem(int rowindex)
        {
            return null;
        }

        /// <summary>
        /// Pastes the item in the toRow specified.
        /// </summary>
        /// <returns></returns>
        public bool PasteCutItem()
        {
            return false;
        }

        /// <summary>
        /// Implenetation must search the datasource for the string
        /// The first searches the particular row after the passed rowindex
        /// If not found, the search again goes onto all records from the start
        /// </summary>
        /// <param name="searchString"></param>
        /// <returns></returns>
        public int SearchKey(string searchString)
        {
            // Searching starts after the selected row so repeated searches move forward through
            // matches.
            int offset = _selectedRowIndex;
            if (offset == -1)
                offset = 0;

            int retVal = 0;
            int nFoundPos = -1;
            foreach (object obj in _data)
            {
                // The first match anywhere is kept so the search can wrap to the top when nothing
                // matches after the current row.
                if (obj.ToString().StartsWith(searchString) && nFoundPos == -1)
                    nFoundPos = retVal;

                // Rows at or before the offset are skipped, so the selected row itself is never
                // returned while a later match exists. With rows 2 and 7 matching and row 4
                // selected, 7 is returned; with row 8 selected, 2 is returned.
                if (retVal > offset && obj.ToString().StartsWith(searchString))
                    return retVal;

                retVal++;
            }
            return nFoundPos;
        }

        /// <summary>
        /// Determines if items in the Data Source can be sorted.
        /// </summary>
        public bool CanSort
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Sort's according to the Field Key and ascending flag.
        /// </summary>
        /// <param name="fieldKey">Field Key</param>
        /// <param name="columnIndex">Index of the column to sort</param>
        /// <param name="isAsending">Sort in ascending order</param>
        /// <param name="fieldType">Field Data Type</param>
        /// <returns></returns>
        public bool SortData(string fieldKey, int columnIndex, bool isAsending, Type fieldType)
        {
            lock (_data)
            {
                List<int> positions = new List<int>();
                int index=0;
                foreach (object o in _data)
                {
                    // Blank rows are stored as boxed -1; they are lifted out before sorting so the
                    // comparer only ever sees packets, and are put back at the same positions
                    // afterwards.
                    if (o is int)
                    {
                        if ((int)o == -1)
                        {
                            positions.Add(index);
                        }
                    }
                    index++;
                }

                // Removal runs from the highest position down so earlier removals do not shift the
                // positions still to be removed.
                for (int i = positions.Count - 1; i >= 0; i--)
                {
                    _data.RemoveAt(positions[i]);
                }

                if (fieldKey != null && fieldKey.Length > 0 && fieldKey.Equals("SEREXP"))
                {
                    // The series expiry column is sorted by its date-typed companion field rather
                    // than by its display text.
                    fieldKey = "SEREXPSORT";
                    fieldType = typeof(System.DateTime);
                }

                PacketComparer cmp = new PacketComparer(fieldKey, isAsending, fieldType, "QP");

                try
                {
                    _filteredData.Sort(cmp);
                    _data.Sort(cmp);

                    // Positions are ascending, so reinserting in that order restores each blank
                    // row at its old index.
                    foreach (int i in positions)
                    {
                        _data.Insert(i, -1);
                    }

                    // The keys are rebuilt from the sorted rows because the sort reorders _data
                    // but not _dataKeys; blank rows get an empty key to keep both lists the same
                    // length.
                    _dataKeys.Clear();

                    foreach (object o in _data)
                    {
                        if (o is int && (int)o == -1)
                        {
                            _dataKeys.Add(string.Empty);
                        }
                        else
                        {
                            _dataKeys.Add(((IPacket)o).MapKey);
                        }
                    }

                    IPacket pckt = null;
                    // The selected index is not moved by the sort, so after sorting the
                    // application is given whichever row now sits at that position.
                    if (_selectedRowIndex >= 0)
                    {
                        //now to consider filterExpression
                        pckt = _filteredData[_selectedRowIndex] as IPacket;
                    }

                    if (_form != null)
                    {
                        EltaDorApplication.ApplicationController.SelectedPacket = pckt;
                        EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = pckt;
                    }

                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Determines if blank row can be inserted.
        /// </summary>
        public bool CanInsertBlankRow
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Insert blank row
        /// </summary>
        /// <param name="rowIndex">int indicating row index</param>
        public void InsertBlankRow(int rowIndex)
        {
            // rowIndex is 1-based, so the blank row is placed before that row; a boxed -1 marks it
            // and an empty key keeps _dataKeys aligned.
            _data.Insert(rowIndex - 1, -1);
            _dataKeys.Insert(rowIndex - 1, "");
        }
        /// <summary>
        /// Determines if row is blank of not.
        /// </summary>
        /// <param name="rowIndex">row index</param>
        /// <returns>True if row is blank otherwise false</returns>
        public bool IsBlankRow(int rowIndex)
        {
            // An index past the end is reported as not blank, so callers reading that row still
            // need their own bounds check.
            if (_data == null || _data.Count <= rowIndex)
                return false;

            // Any entry that is not a packet counts as blank, which covers the boxed -1 markers.
            if (_data[rowIndex] is IPacket)
                return false;

            return true;
        }

        /// <summary>
        /// Selects rowIndex and multiple searchValues specified.
        /// </summary>
        /// <param name="rowIndex">rowIndex to be selected</param>
        /// <param name="selectedRows">list of rows to be selected</param>
        public object SetSelectedItems(int rowIndex, ArrayList selectedRows)
        {
            // rowIndex is 1-based against the filtered rows; 0 clears the selection and the
            // application is given a null packet.
            if (_filteredData != null && _filteredData.Count > 0 && rowIndex <= _filteredData.Count)
            {
                _selectedRowIndex = rowIndex - 1;
                IPacket pckt = null;
                if (_selectedRowIndex >= 0)
                {
                    //now to consider filterExpression
                    pckt = _filteredData[_selectedRowIndex] as IPacket;
                }

                if (_form != null)
                {
                    EltaDorApplication.ApplicationController.SelectedPacket = pckt;
                    EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = pckt;
                }
                return pckt;
            }
            return null;
        }
        /// <summary>
        /// Get all selected items.
        /// </summary>
        /// <returns>IPacket</returns>
        public object GetSelectedItems()
        {
            if (_data != null && _data.Count > 0 && _selectedRowIndex != -1)
            {
                // This reads _data with an index set against _filteredData, so while a filter is
                // active it can return a different row than GetSelectedItem.
                return _data[_selectedRowIndex] as IPacket;
            }
            return null;
        }
        /// <summary>
        /// Get all selected items indexes.
        /// </summary>
        /// <returns>object</returns>
        public object GetSelectedItemIndexes()
        {
            return null;
        }
        /// <summary>
        /// Get Selected item of filtered data.
        /// </summary>
        /// <returns>QuotePacket</returns>
        public object GetSelectedItem()
        {
            if (_filteredData != null && _filteredData.Count > 0 && _selectedRowIndex != -1 && _filteredData.Count > _selectedRowIndex)
            {
                return _filteredData[this._selectedRowIndex];
            }
            return null;
        }
        /// <summary>
        /// returns data item
        /// </summary>
        /// <param name="rowIndex">rowIndex</param>
        /// <returns>QuotePacket</returns>
        public object GetDataItem(int rowIndex)
        {
            if (_filteredData != null && rowIndex >= 0 && _filteredData.Count > rowIndex)
            {
                return _filteredData[rowIndex];
            }
            return null;
        }

        /// <summary>
        /// Get PutPacket OptionChain Method
        /// </summary>
        /// <param name="key">string</param>
        /// <returns>OptionPacket</returns>
        public object GetPutPacketOptionChain(string key)
        {
            return null;
        }

        /// <summary>
        /// Get indexed Datarow
        /// </summary>
        /// <param name="rowIndex">int</param>
        /// <returns>object[]</returns>
        public object[] GetIndexedDataRow(int rowIndex)
        {
            return null;
        }

        /// <summary>
        /// Get Data Item Index
        /// </summary>
        /// <param name="packet"></param>
        /// <returns></returns>
        public int GetDataItemIndex(QuotePacket packet)
        {
            return _dataKeys.IndexOf(packet.MapKey);
        }

        /// <summary>
        /// Apply filter on _data and returns the _filteredData.
        /// </summary>
        /// <param name="filterExpression">filter expression</param>
        /// <param name="displayExpression">Display Expression - do not Remove this param - required for AdvanceScannerdata</param>
        public void ApplyFilter(string filterExpression, string displayExpression)
        {
            if (_filteredData == null)
            {
                _filteredData = new ArrayList();
            }

            if (filterExpression != null && filterExpression.Trim().Length > 0)
            {
                // Any expression containing "BSE" is taken as a field filter: the first four
                // characters are dropped as a prefix and the rest is split into name=value pairs
                // joined by '&'.
                if (filterExpression.Contains("BSE"))
                {
                    this._filterExpression = filterExpression;
                    // The expression must be at least four characters long here, otherwise Remove
                    // throws.
                    string filterBseExpression = filterExpression.Remove(0, 4);

                    string[] exprSplitsSpecific = filterBseExpression.Split(new char[] { '&' });

                    if (_data != null && _data.Count > 0)
                    {
                        lock (_filteredData)
                        {
                            _filteredData.Clear();
                            lock (_data)
                            {
                                bool isCompareValue = false;

                                foreach (QuotePacket quote in _data.OfType<QuotePacket>())
                                {
                                    // The flag is reset for each packet, and the first failed
                                    // pair ends the check, so every recognised pair must match
                                    // for a row to be kept; unknown names are skipped.
                                    isCompareValue = true;
                                    for (int exp = 0; isCompareValue && exp < exprSplitsSpecific.Length; exp++)
                                    {
                                        string[] subExpSpecific = exprSplitsSpecific[exp].Split(new char[] { '=' });

                                        switch (subExpSpecific[0].Trim())
                                        {
                                            case "Scripcode":
                                                if (quote.getFieldValue("Scripcode").Equals(subExpSpecific[1].Trim()))
                                                {
                                                    isCompareValue = true;
                                                }
                                                else
                                                {
                                                    isCompareValue = false;
                                                }

                                                break;

                                            case "ScripId":
                                                // ScripId is matched against the Scripcode field,
                                                // the same as Scripcode.
                                                if (quote.getFieldValue("Scripcode").Equals(subExpSpecific[1].Trim()))
                                                {
                                                    isCompareValue = true;
                                                }
                                                else
                                                {
                                                    isCompareValue = false;
                                                }

                                                break;

                                            case "AuctionNo":
                                                if (quote.getFieldValue("AuctionNumber").Equals(subExpSpecific[1].Trim()))
                                                {
                                                    isCompareValue = true;
                                                }
                                                else
                                                {
                                                    isCompareValue = false;
                                                }

                                                break;

                                            case "NoticeNo":
                                                if (quote.getFieldValue("NoticeNumber").Equals(subExpSpecific[1].Trim()))
                                                {
                                                    isCompareValue = true;
                                                }
                                                else
                                                {
                                                    isCompareValue = false;
                                                }

                                                break;

                                            default:
                                                break;
                                        }
                                    }

                                    if (isCompareValue)
                                    {
                                        // Clones are added so rows in the filtered view do not
                                        // share objects with _data.
                                        _filteredData.Add(quote.Clone());
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This path stores the expression too, so later packets from AddComplete are
                    // tested against it.
                    this._filterExpression = filterExpression;

                    if (_data != null && _data.Count > 0)
                    {
                        lock (_filteredData)
                        {
                            _filteredData.Clear();
                            lock (_data)
                            {

                                foreach (QuotePacket quote in _data.OfType<QuotePacket>())
                                {

                                    if (ExpressionEvaluator.ParseEquation(this._filterExpression, quote).ToUpper().Equals("TRUE"))
                                    {
                                        _filteredData.Add(quote.Clone());
                                    }

                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // With no filter the stored expression is dropped and the filtered list is filled
                // again with clones of every packet, so it stays a list of its own.
                this._filterExpression = null;
                lock (_filteredData)
                {
                    _filteredData.Clear();
                    lock (_data)
                    {
                        foreach (QuotePacket quote in _data.OfType<QuotePacket>())
                        {
                            _filteredData.Add(quote.Clone());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is used to insert new rows while pasting in view.
        /// </summary>
        /// <param name="dRow">Datarow</param>
        /// <param name="rowIndex">Index of the row to insert.</param>        
        public void InsertRowAt(ref object dRow, int rowIndex, UpdateType updateType)
        {
        }

        #endregion

        /// <summary>
        /// Returns the datarow containing the summary
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable getSummaryTable()
        {
            return null;
        }       
    }
}
