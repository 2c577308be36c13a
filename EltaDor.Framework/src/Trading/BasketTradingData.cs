/*
 * Feeds a list view with basket-trading rows. AddComplete rebuilds the row list from an array of
 * quote packets, wrapping each packet in a BasketTradingDataItem that is handed the same field
 * dictionary. GetFieldValue then serves cell values, recomputing the total basket capital on each
 * read and taking weightage and buy/sell from the scrip table held in that dictionary.
 * SetBasketFields updates the dictionary, and selection converts between the view's one-based row
 * numbers and zero-based list positions. Several interface members are inert, returning -1, null
 * or false.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using EltaDor.DataFeed;
using EltaDor.Framework.Services;
using EltaDor.Framework.Interfaces;
using System.Data;
namespace EltaDor.Framework.Trading
{
    public class BasketTradingData: IListViewData
    {

        #region Private Members

        /// <summary>
        /// Row store of BasketTradingDataItem objects; GetFieldValue indexes it from zero, while
        /// SetSelectedItems, GetSelectedItemIndexes and GetDataItem use row numbers starting at
        /// one.
        /// </summary>
        private ArrayList _data = new ArrayList();
        /// <summary>
        /// Taken only by AddComplete while it clears and refills _data; the other members read or
        /// clear _data without taking it.
        /// </summary>
        private object _lock = new object();
        private ArrayList _selectedItems = new ArrayList();


        /// <summary>
        /// This field is still null when the constructor runs, so the dictionary's scrip entry
        /// starts as null. Assigning this field later does not change the dictionary; only
        /// SetBasketFields does.
        /// </summary>
        public string[][] basketScrip;

        #endregion

        #region Public Fields

        public const string BASKETLIST_FIELD_TOTALBASKETCAPITAL = "TOTALBASKETCAPITAL";
        public const string BASKETLIST_FIELD_BUYORSELL = "BUYORSELL";
        public const string BASKETLIST_FIELD_BASKETVALUE = "BASKETVALUE";
        public const string BASKETLIST_FIELD_PREFERENCES = "ISONLINECALCULATION";
        public const string BASKETLIST_FIELD_BASKETSCRIP = "SCRIPLIST";

        /// <summary>
        /// Contains Property Name and value
        /// </summary>
        private Dictionary<string, object> _listFields = new Dictionary<string, object>();

        #endregion

        #region Constructor

        public BasketTradingData()
        {
            // Capital and value start as boxed int 0; CalculateTotalBasketCapital later stores a
            // double under the capital key.
            _listFields.Add(BASKETLIST_FIELD_TOTALBASKETCAPITAL, 0);
            _listFields.Add(BASKETLIST_FIELD_BUYORSELL, "BUY");
            _listFields.Add(BASKETLIST_FIELD_BASKETVALUE, 0);
            _listFields.Add(BASKETLIST_FIELD_PREFERENCES, true);
            _listFields.Add(BASKETLIST_FIELD_BASKETSCRIP, basketScrip);
        }

        #endregion
       
        #region SetBasketFields

        /// <summary>
        /// Sets field in _listFields
        /// </summary>
        /// <param name="property"></param>
        /// <param name="value"></param>
        public void SetBasketFields(string property, object value)
        {
            // Keys other than the four listed, including TOTALBASKETCAPITAL, are ignored, so
            // outside the constructor the total is set only by CalculateTotalBasketCapital.
            switch (property)
            {
                case BASKETLIST_FIELD_BASKETVALUE:
                    _listFields[BASKETLIST_FIELD_BASKETVALUE] = value;
                    break;
                case BASKETLIST_FIELD_BUYORSELL:
                    _listFields[BASKETLIST_FIELD_BUYORSELL] = value;
                    break;
                case BASKETLIST_FIELD_PREFERENCES:
                    // Equals compares boxed values by value, so passing true when true is stored
                    // leaves the entry untouched.
                    if (!_listFields[BASKETLIST_FIELD_PREFERENCES].Equals(value))
                        _listFields[BASKETLIST_FIELD_PREFERENCES] = value;
                    break;
                case BASKETLIST_FIELD_BASKETSCRIP:
                    _listFields[BASKETLIST_FIELD_BASKETSCRIP] = value;
                    break;
                default: break;
            }
        }

        #endregion

        #region IListViewData implementation

        public bool CanSelectMultipleRows
        {
            get { return true; }
        }

        public int RowCount
        {
            get { return _data.Count; }
        }
        public object GetFieldValue(int rowIndex, int columnIndex, string fieldKey, string fieldType, bool isCalculated, bool compareCurrentToPrevious, string section, ColumnDefinition colDef)
        {


            // With compareCurrentToPrevious set, every call returns null.
            if (!compareCurrentToPrevious)
            {
                // The row index is zero-based here, and out-of-range rows give null.
                if (_data != null && rowIndex >= 0 && rowIndex < _data.Count && _data.Count > 0)
                {
                    BasketTradingDataItem item = (BasketTradingDataItem)_data[rowIndex];
                    #region Basket Trading
                    if (item != null)
                    {
                        // The total is recomputed by summing every row on each cell read, so
                        // reading one cell costs work proportional to the row count.
                        CalculateTotalBasketCapital();
                        if (fieldKey == "WEIGHTAGE")
                        {
                            if (_listFields != null && _listFields.ContainsKey(BASKETLIST_FIELD_BASKETSCRIP))
                            {
                                // The key is always present because the constructor adds it, so
                                // this check does not guard the content. The stored value must be
                                // a string[][] with a row per data row, or the cast and indexing
                                // throw, and the entry starts as null. Column 5 holds the
                                // weightage, which is copied onto the item and returned as the
                                // original string.
                                string[][] scrip = (string[][])_listFields[BASKETLIST_FIELD_BASKETSCRIP];
                                item.Weightage = Convert.ToDouble(scrip[rowIndex][5]);
                                return scrip[rowIndex][5];
                            }
                        }

                        if (fieldKey == "BUYSELLTYPE")
                        {
                            if (_listFields != null && _listFields.ContainsKey(BASKETLIST_FIELD_BASKETSCRIP))
                            {

                                string[][] scrip = (string[][])_listFields[BASKETLIST_FIELD_BASKETSCRIP];
                                item.BuyOrSell = scrip[rowIndex][6];
                                // Besides setting the row's value, this overwrites the basket-wide
                                // BUYORSELL entry, so that entry holds the value of whichever row
                                // was read last.
                                _listFields[BASKETLIST_FIELD_BUYORSELL] = scrip[rowIndex][6];
                                return scrip[rowIndex][6];
                            }
                        }
                        #endregion
                        // Any other field is answered by the item itself; colDef must be non-null
                        // because its IsChangeColor is read.
                        return item.GetFieldValue(fieldKey, null, colDef.IsChangeColor);
                    }
                }
                return null;
            }
            return null;
        }
        public int AddScrip(string sourceName, string scripCode)
        {
            return -1;
        }

        public int AddComplete(object dataSource)
        {
            // Input of any other type leaves the rows untouched, and the result is -1 in every
            // case.
            if (dataSource is QuotePacket[])
            {
                lock (_lock)
                {
                    // The list is rebuilt from scratch on each call, so selections made earlier
                    // still refer to the old items.
                    _data.Clear();
                    QuotePacket[] dataRows = (QuotePacket[])dataSource;
                    foreach (QuotePacket dataRow in dataRows)
                    {
                        // Every item receives the same dictionary instance; no copy is made here.
                        BasketTradingDataItem item = new BasketTradingDataItem(dataRow, _listFields);
                        _data.Add(item);
                    }

                    #region Basket Trading
                    // The online-calculation flag is refreshed from the preferences on each
                    // rebuild, overriding any value set through SetBasketFields.
                    _listFields[BASKETLIST_FIELD_PREFERENCES] = Controllers.PreferencesController.IsBasketTradingOnlineCalculations;
                    #endregion
                }
            }
            return -1;
        }

        public void DeleteScrip(string sourceName, string umc)
        {

        }

        public void ClearData()
        {
            _data.Clear();
        }

        /// <summary>
        /// The live list is returned rather than a copy, so changes made by the caller alter the
        /// view's rows; reportName is not consulted.
        /// </summary>
        public ArrayList GetData(string reportName)
        {
            return _data;
        }

        public ArrayList GetData()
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
            get { return false; }
        }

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

        public bool CanSort
        {
            get { return true; }
        }

        public bool SortData(string fieldKey, int columnIndex, bool isAscending, Type fieldType)
        {
            // The comparer orders rows by fieldKey; if Sort throws, for example when the comparer
            // fails on a value, false is returned.
            ExternalFieldsComparer comparer = new ExternalFieldsComparer(fieldKey, isAscending, fieldType);
            try
            {
                _data.Sort(comparer);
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
            return;
        }

        public object SetSelectedItems(int rowIndex, ArrayList selectedRows)
        {
            // The previous selection is discarded even when selectedRows is null, which leaves
            // nothing selected.
            _selectedItems.Clear();
            if (selectedRows != null)
            {
                foreach (int i in selectedRows)
                {
                    // Row numbers are one-based, so row 1 maps to _data[0]; a number of 0 or one
                    // above the row count throws.
                    _selectedItems.Add(_data[i - 1]);
                }
            }
            // The internal list itself is returned, so later calls change what the caller holds.
            return _selectedItems;
        }

        public object GetSelectedItem()
        {
            if (_selectedItems.Count > 0)
                return _selectedItems[0];
            else
                return null;
        }

        public object GetSelectedItems()
        {
            return _selectedItems;
        }

        public object GetSelectedItemIndexes()
        {
            ArrayList indexList = new ArrayList();
            if (_selectedItems.Count > 0)
            {
                foreach (BasketTradingDataItem item in _selectedItems)
                {
                    // Items no longer in _data, such as those from before an AddComplete rebuild,
                    // are left out; the positions found are returned one-based.
                    int index = _data.IndexOf(item);
                    if (index != -1)
                    {
                        indexList.Add(index + 1);
                    }
                }
            }

            return indexList;
        }

        public object GetDataItem(int rowIndex)
        {
            // Converts the one-based row number to a list position; 0, or anything above the row
            // count, gives null.
            rowIndex--;
            if (rowIndex >= 0 && rowIndex < _data.Count)
            {
                return _data[rowIndex];
            }
            else
            {
                return null;
            }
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

        #region Intenal functions

        /// <summary>
        /// Calculates Total Basket Capital
        /// </summary>
        private void CalculateTotalBasketCapital()
        {
            if (_data != null)
            {
                double basketCapital = 0;
                foreach (BasketTradingDataItem item in _data)
                {
                    object marketCap = item.GetFieldValue("MARKETCAPITAL", null, false);//To Include all the Contracts
                    if (marketCap != null)
                    {
                        double marketCapital = Convert.ToDouble(marketCap);
                        basketCapital += marketCapital;
                    }
                }
                // Stored as a double, replacing the int 0 placed by the constructor.
                _listFields[BASKETLIST_FIELD_TOTALBASKETCAPITAL] = basketCapital;
            }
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
