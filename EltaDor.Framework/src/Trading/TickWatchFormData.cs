/*
 * Keeps the rows of a quote watch list view, built from QuotePacket objects passed to AddComplete.
 * Each accepted packet is stored twice, the original in _data and a clone at the same index in
 * _clonedData. _filteredData holds the rows actually shown, and row indexes, selection, drag, cut,
 * paste and sorting all work on it. The constructor name picks the mode: "Filter Watch" keeps one
 * entry per packet that compares equal and updates it in place, while any other name prepends each
 * packet that passes the stored filter. ApplyFilter stores the expressions and rebuilds the rows
 * from the clones, and SetSelectedItems must run before DragItem, CutSelectedItem or PasteCutItem.
 */
namespace EltaDor.Framework.Trading
{
    using System;
    using System.Collections;
    using System.Data;

    using EltaDor.Collections;
    using EltaDor.DataFeed;
    using EltaDor.DataFeed.Util;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Services;

	public class TickWatchFormData : IListViewData
	{
		/// <summary>
		/// Rows shown by the view. GetDataItem, SetSelectedItems and DragItem take 1-based row
		/// numbers, while GetFieldValue indexes this list directly.
		/// </summary>
		ArrayList _filteredData;
        /// <summary>
        /// Clones of accepted packets, index-aligned with _data, so position i of each refers to
        /// the same packet; ApplyFilter rebuilds the shown rows from these clones.
        /// </summary>
        ArrayList _clonedData;
        ArrayList _data;
		string _displayExpression=string.Empty;
		/// <summary>
		/// Empty until ApplyFilter or ApplyFilterWatch stores a non-blank filter, so AddComplete
		/// evaluates the empty expression before then.
		/// </summary>
		string _filterExpression=string.Empty;
		bool isAscending;
        /// <summary>
        /// Holds the constructor's name, compared as a string with "Filter Watch" to choose how
        /// AddComplete stores packets.
        /// </summary>
        object ViewName;
		/// <summary>
		/// The single packet taken out by CutSelectedItem, waiting for PasteCutItem or AddScrip to
		/// put it back.
		/// </summary>
		IPacket _cutPacket;
		/// <summary>
		/// Packet stored by SetSelectedItems; it is the item moved, cut or pasted before.
		/// </summary>
		IPacket _selectedPacket;

		public TickWatchFormData(string Name)
		{
            _filteredData = new ArrayList();
            _clonedData=new ArrayList();
           _data=new ArrayList();
             ViewName  = new object();
             ViewName = Name;
		}
		

		#region IListViewData Members

		public bool CanSelectMultipleRows
		{
			get
			{
				return false;
			}
		}

		public int RowCount
		{
			get
			{
				return _filteredData.Count;
			}
		}

		public object GetFieldValue(int rowIndex, int columnIndex, string fieldKey, string fieldType, bool isCalculated, bool compareCurrentToPrevious,string section,ColumnDefinition colDef)
		{
			// With no rows every cell reads as an empty string, whatever the row and column.
			if(_filteredData.Count==0)
			{
				return "";
			}
			string fieldValue;

		    if (compareCurrentToPrevious == false)
		    {
				QuotePacket qtPacket = (QuotePacket)_filteredData[rowIndex];
				// The SATISFIEDCONDITION column, matched regardless of case, shows the stored
				// display expression instead of packet data once that is non-blank.
				if (fieldKey.ToUpper().Equals("SATISFIEDCONDITION") && _displayExpression != null && _displayExpression.Trim().Length > 0)
					fieldValue = _displayExpression;
  				else if(isCalculated)
				{
  					fieldValue = ExpressionEvaluator.ParseEquation(fieldKey, qtPacket);
					
					if(colDef.ID==824 && !qtPacket.SourceName.ToUpper().Equals("MCX") && !qtPacket.SourceName.ToUpper().Equals("MCXSX") && !qtPacket.SourceName.ToUpper().Equals("ACE") && !qtPacket.SourceName.ToUpper().Equals("NCDEX"))
					{
						fieldValue=(Convert.ToDouble(fieldValue)/100000).ToString("0.00");
					}
  				}
                else
                {
                    fieldValue = qtPacket.getFieldValue(fieldKey);
                }				
				return fieldValue;
			}
			else
			{
				// The comparison branch returns null for a row past the end instead of throwing.
				if(_filteredData==null||rowIndex>=_filteredData.Count)
				{
					return null;
				}

				QuotePacket qtpack=(QuotePacket)_filteredData[rowIndex];
				return qtpack.CompareCurrentPrev(fieldKey,fieldType);

			}	
			
		}
		/// <summary>
		/// Collects upper-cased operand names written in braces, e.g. "{NetChgPer} &gt; 1 and
		/// {Volume} &gt; 0" yields NETCHGPER and VOLUME. Each pass takes the text between the first
		/// '{' and the first '}' and drops everything up to that '}', so every '{' must have a '}'
		/// after it.
		/// </summary>
		private static ArrayList GetTickCalculatingExpressions(string expression)//expression:(TW:(SP:{NetChgPer}<= 1.5
		{
			ArrayList expressions=new ArrayList();
			while(expression.Contains("{"))
			{
				string operand=expression.Substring(expression.IndexOf('{') + 1,expression.IndexOf('}') - expression.IndexOf('{') - 1);
				if(!expressions.Contains(operand))
					expressions.Add(operand.ToUpper());
				expression=expression.Substring(expression.IndexOf('}')+1);
			}
			return expressions;
		}
		/// <summary>
		/// Finds the row matching the "source!code" key, relying on packets comparing equal to that
		/// string, as the explicit _cutPacket check does. If no row matches but the cut packet
		/// does, it is appended and its index returned; otherwise -1.
		/// </summary>
		public int AddScrip(string sourceName, string scripCode)
		{
			string mapKey=sourceName+"!"+scripCode;
			int index=_filteredData.IndexOf(mapKey);
			if(index>=0)
				return index;
			if(_cutPacket!=null && _cutPacket.Equals(mapKey))
			{
				_filteredData.Add(_cutPacket);
				return _filteredData.Count-1;
			}
			else
				return -1;
		}


		/// <summary>
		/// Add a new row into the collection
		/// </summary>
		/// <param name="dataSource">THe data packet that is returned from the feed as a new scrip</param>
		/// <returns></returns>
		public int AddComplete(object dataSource)
		{
			if(dataSource==null)
				return -1;
			if(!(dataSource is QuotePacket))
				return -1;
			
            QuotePacket qtItem = dataSource as QuotePacket;
            //clone so that we have another copy of the packet for using with the filter watch
            QuotePacket myPacket = (QuotePacket)qtItem.Clone();

			//for the basic watch, we just take in whatever the backend is giving us
			//the filter is taken in by the higher functions

			
            lock (_clonedData = _clonedData)
            {
                // The lock above is on the _clonedData list itself, since assigning the field to
                // itself yields that list; the same pattern guards _filteredData below.
                if (Convert.ToString(ViewName).Equals("Filter Watch"))
                {
                    // A new packet goes to the top of both lists; an equal one already present is
                    // replaced at its index in both, keeping _data and _clonedData aligned.
                    int updateindex = _data.IndexOf(qtItem);
                    if (_data.IndexOf(qtItem) == -1)
                    {
                        _data.Insert(0, qtItem);
                        _clonedData.Insert(0, myPacket);
                    }
                    else if (updateindex >= 0 && updateindex < _data.Count)
                    {
                        _data.RemoveAt(updateindex);
                        _clonedData.RemoveAt(updateindex);
                        _data.Insert(updateindex, qtItem);
                        _clonedData.Insert(updateindex, myPacket);
                    }
                }
                else
                {
                    // Other views keep only packets passing the filter, newest first; a passing
                    // packet is prepended even when an equal one is already stored.
                    string variable = ExpressionEvaluator.TickParseEquation(_filterExpression, qtItem).ToUpper().ToString();
                    if (variable.Equals("TRUE"))
                    {
                        _data.Insert(0, qtItem);
                        _clonedData.Insert(0, myPacket);
                    }
                }
            }
			// This result decides the shown rows; it is evaluated on the original packet, while
			// the row added in the first two branches is the clone.
			string value=ExpressionEvaluator.TickParseEquation(_filterExpression,qtItem).ToUpper().ToString();
            if (Convert.ToString(ViewName).Equals("Filter Watch"))
            {
                // The filter watch shows each scrip's latest copy while it passes: the copy shown
                // is replaced by the new one, or dropped when the new one fails.
                lock ((_filteredData = _filteredData))
                {
                    int shownIndex = _filteredData.IndexOf(qtItem);
                    if (shownIndex >= 0)
                        _filteredData.RemoveAt(shownIndex);
                    if (value.Equals("TRUE"))
                        _filteredData.Insert(Math.Max(shownIndex, 0), myPacket);
                }
            }
			else if(_filterExpression!=null && _filterExpression.Trim().Length>0 && value.Equals("TRUE"))//if the watch satisfies the filter  
			{
				lock ((_filteredData = _filteredData))
				{
					// The clone is prepended without looking for an earlier row of the same scrip.
					_filteredData.Insert(0,myPacket);
				}
			}
            else if (_filterExpression != null && _filterExpression.Length == 0 && _filteredData.IndexOf(qtItem) == -1 && value.Equals("TRUE"))
			{
				lock((_filteredData=_filteredData))
				{
					_filteredData.Insert(0,qtItem);
				}
			}

			
			
			// Returns Count-1, the last row's index, rather than the position a packet was
			// inserted at; -1 when no row is shown.
			return _filteredData.Count-1;
		}


		/// <summary>
		/// Removes the first row matching the "source!umc" key, compared as in AddScrip; _data and
		/// _clonedData keep the packet, so a later ApplyFilter can show it again.
		/// </summary>
		public void DeleteScrip(string sourceName, string umc)
		{
			string key=sourceName+"!"+umc;

			int index=_filteredData.IndexOf(key);

			if(index>=0)
			{
				_filteredData.RemoveAt(index);
			}
		}

		/// <summary>
		/// Also forgets the cut and selected packets, so nothing can be pasted afterwards.
		/// </summary>
		public void ClearData()
		{
			if (_filteredData != null)
			{
				_filteredData.Clear();
			}

            if (_clonedData != null)
            {
                _clonedData.Clear();
            }
            if (_data != null)
            {
                _data.Clear();
            }

			_cutPacket = null;

			_selectedPacket = null;
		}

		public ArrayList GetData(string reportName)
		{
			// reportName is not used. Returns null instead of an empty list when there are no
			// rows, and otherwise the row list itself, so changes made by a caller change the
			// view's rows.
			if(_filteredData == null || _filteredData.Count == 0)
			{
				return null;
			}
			return _filteredData;
		}

        public System.Collections.ArrayList GetData()
        {
            // Same result as the overload taking a report name.
            if (_filteredData == null || _filteredData.Count == 0)
            {
                return null;
            }
            return _filteredData;
        }

		public bool CanDragItem
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Drag the item from one row to another
		/// From top down gets priority
		/// </summary>
		/// <param name="fromRow"></param>
		/// <param name="toRow"></param>
		/// <returns></returns>

		public int DragItem(int fromRow, int toRow)
		{
			// The moved item is _selectedPacket, not whatever sits at fromRow, and both row
			// numbers are 1-based.
			if (_filteredData == null || _filteredData.Count == 0)
			{
				return -1;
			}

			int targetIndex = -1;

			// we need to get the item at didx position and insert it at the didx position
			// that means shifting every item below it one position
			object oData = _selectedPacket;

			// Moving up, the insert pushes the old copy one place down, so fromRow is bumped to
			// remove it: rows A,B,C,D with C selected, fromRow 3 and toRow 1 insert C at 0 giving
			// C,A,B,C,D, fromRow becomes 4 and RemoveAt(3) leaves C,A,B,D, returning 0.
			if (fromRow > toRow &&  toRow > 0)
			{
				fromRow++;
			}

			if (toRow > 0)
			{
				_filteredData.Insert(toRow-1,oData);

				targetIndex = toRow - 1;
			}
			else if (toRow == -1)
			{
				// A toRow of -1 appends the packet after the last row.
				_filteredData.Add(oData);
				targetIndex  = _filteredData.Count - 1;
			}

			_filteredData.RemoveAt(fromRow-1);

			return targetIndex;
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
			return null;
		}

		public IPacket getCutPacket()
		{
			return _cutPacket;
		}

		public object CutSelectedItem()
		{
			object returnItem=null;
			// Nothing changes unless the selection is a row. Only one cut packet is held, so a
			// different one already held is returned as displaced; otherwise null.
			if(_filteredData!=null && _filteredData.IndexOf(_selectedPacket)!=-1)
			{
				_filteredData.Remove(_selectedPacket);
				if(_cutPacket!=null && !_cutPacket.Equals(_selectedPacket))
				{
					returnItem=_cutPacket;
				}
				_cutPacket=_selectedPacket;
			}
			return returnItem;
		}

		public object CutSelectedItem(int rowindex)
		{
			return null;
		}

		public bool PasteCutItem()
		{
			bool returnValue = false;
			// Inserts the cut packet above the selected row unless it is already a row, or appends
			// it when the selection is not a row. Past this check the cut packet is cleared in
			// every case, so a skipped paste still loses it.
			if(_cutPacket==null)
				return returnValue;
			int selectedindex=_filteredData.IndexOf(_selectedPacket);

			if(selectedindex>=0)
			{
				if(!_filteredData.Contains(_cutPacket))
				{
					_filteredData.Insert(selectedindex,_cutPacket);
					returnValue = true;
				}
			}
			else if(_cutPacket!=null)
			{
				_filteredData.Add(_cutPacket);				
				returnValue = true;
			}
			_cutPacket=null;
			return returnValue;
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

		public bool SortData(string fieldKey, int columnIndex, bool isAsending, Type fieldType)
		{
			// Sorts the shown rows in place; any exception during the sort is caught and reported
			// as false.
			PacketComparer packetComparer = new PacketComparer(fieldKey, isAsending, fieldType, "QP");

			try 
			{
                _filteredData.Sort(packetComparer);
				return true;
			} 
			catch 
			{
				return false;
			}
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

		}

		public object SetSelectedItems(int rowIndex, ArrayList selectedRows)
		{
			// rowIndex is 1-based and selectedRows is ignored; the stored packet is what DragItem,
			// CutSelectedItem and PasteCutItem act on.
			if (_filteredData != null && _filteredData.Count > 0 && rowIndex<= _filteredData.Count)
			{
				_selectedPacket = _filteredData[rowIndex-1] as IPacket;

				return _selectedPacket;
			} 

			return null;

		}

		public object GetSelectedItems()
		{
			return _selectedPacket;
		}

		public object GetSelectedItemIndexes()
		{
			return null;
		}

		public object GetSelectedItem()
		{
			return _selectedPacket;
		}

		public object GetDataItem(int rowIndex)
		{
			// Returns the row at 1-based rowIndex, or null outside 1..Count.
			if (_filteredData != null && _filteredData.Count > rowIndex-1 && rowIndex > 0)
			{
				return _filteredData[rowIndex-1];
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

		public void ApplyFilter(string filterExpression,string displayExpression)
		{
            // Rows are cleared first; only when both expressions are non-empty are they stored and
            // the rows rebuilt. Otherwise rows stay empty and the earlier expressions stay in use
            // by AddComplete.
            _filteredData.Clear();
            if (filterExpression != null && filterExpression.Trim().Length > 0 && displayExpression != null && displayExpression.Length > 0)
            {
                _filterExpression = filterExpression;
                _displayExpression = displayExpression;
                if (_clonedData != null && _clonedData.Count > 0)
                {
                    // Locks _filteredData, then _clonedData; AddComplete never holds both at once.
                    // Rows keep _clonedData order and are the clones that ParseEquation, rather
                    // than TickParseEquation, evaluates to TRUE.
                    lock (_filteredData = _filteredData)
                    {
                        _filteredData.Clear();
                        lock (_clonedData = _clonedData)
                        {
                            foreach (QuotePacket qtPacket in _clonedData)
                            {
                                if (ExpressionEvaluator.ParseEquation(_filterExpression, qtPacket).ToUpper().Equals("TRUE"))
                                {

                                    _filteredData.Add(qtPacket); //Inserting the QuotePacket in _filteredData from _clonedData
                                }
                            }
                        }
                    }
                }
            }
        }

        public void ApplyFilterWatch(string filterExpression, string displayExpression)
        {

            // Rebuilds the rows the same way as ApplyFilter, with the same conditions and lock
            // order.
            _filteredData.Clear();
            if (filterExpression != null && filterExpression.Trim().Length > 0 && displayExpression != null && displayExpression.Length > 0)
            {
                _filterExpression = filterExpression;
                _displayExpression = displayExpression;
                if (_clonedData != null && _clonedData.Count > 0)
                {
                    lock (_filteredData = _filteredData)
                    {
                        _filteredData.Clear();
                        lock (_clonedData = _clonedData)
                        {
                            // Added for Filter Watch. (If any new scrip is removed from folder)
                            if (_clonedData != null && _clonedData.Count > 0 && string.IsNullOrEmpty(_filterExpression) == false)
                            {
                                    _filteredData.Clear();
                                    foreach (QuotePacket qtPacket in _clonedData)
                                    {
                                        if (ExpressionEvaluator.ParseEquation(_filterExpression, qtPacket).ToUpper().Equals("TRUE"))
                                        {
                                            _filteredData.Add(qtPacket); //Inserting the QuotePacket in _filteredData from _clonedData
                                        }
                                    }
                            }
                        }
                    }
                }
            }
		}

		public void InsertRowAt(ref object dRow, int rowIndex, UpdateType updateType)
		{
			return;
		}

		public DataTable getSummaryTable()
		{
			return null;
		}

		#endregion		
	}
}
