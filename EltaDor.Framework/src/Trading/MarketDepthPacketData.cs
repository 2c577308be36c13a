/*
 * Adapts a single market depth packet to the list view data interface, so a grid can show its
 * rows. AddComplete installs the packet, and RowCount, GetFieldValue and SortData then read from
 * or act on it. DeleteScrip and ClearData drop it, after which reads return empty results. Field
 * reads apply display rules that blank zero rates for some instruments. Selection is kept as the
 * caller's own list of row indexes. Most editing members are inert and return neutral values.
 */
using System;
using System.Collections;
using EltaDor.DataFeed;
using EltaDor.Framework.Services;
using System.Data;
namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// Packet data is the buffer for the responses provide by the data server
    /// </summary>
    public class MarketDepthPacketData : EltaDor.Framework.Interfaces.IListViewData
    {
        /// <summary>
        /// The only data source; null until AddComplete succeeds, and null again after DeleteScrip
        /// or ClearData.
        /// </summary>
        private MDepthPacket _data;
        /// <summary>
        /// May end up being the same list object the caller passed to SetSelectedItems rather than
        /// a copy.
        /// </summary>
        private ArrayList _selectedIndexes;
        /// <summary>
        /// Default constructor
        /// </summary>
        public MarketDepthPacketData()
        {
            _selectedIndexes = new ArrayList();
        }
        public bool CanSelectMultipleRows
        {
            get { return true; }
        }
        /// <summary>
        /// Returns the count of the rows in the packet
        /// </summary>
        public int RowCount
        {
            get
            {
                if (_data != null)
                {
                    return _data.RowCount;
                }
                return 0;
            }
        }
        /// <summary>
        /// Returns the field value for the Given Field key, rowIndex and Type of the field
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="fieldKey"></param>
        /// <param name="fieldType"></param>
        /// <returns></returns>
        public object GetFieldValue(int rowIndex, int columnIndex, String fieldKey, String fieldType, bool isCalculated, bool CompareCurrentToPrevious, string section, ColumnDefinition colDef)
        {
            // With no packet installed, every field reads as null, even in compare mode.
            if (_data == null) return null;
            string fieldValue = string.Empty;
            // When compare mode is requested, the method skips the packet entirely and returns
            // "=".
            if (!CompareCurrentToPrevious)
            {
                MDepthPacket md = _data;
                    // Columns whose source is "CMP" read through a separate packet accessor; any
                    // exception there leaves the cell as an empty string.
                    if (colDef.Source.Equals("CMP"))
                    {
                        try
                        {
                            fieldValue = _data.GetFieldValueForCMD(rowIndex, fieldKey);
                        }
                        catch { }
                    }
                    else
                    {
                        // For spread instruments only rate fields use the alternate read flag. A
                        // "0.00" best buy or best sell rate is blanked when its matching quantity
                        // reads "0", so an empty side shows nothing instead of a zero price.
                        if (md.LookUpObject != null && ((string)md.LookUpObject.GetFieldValue("INSTRUMENTNAME")).Equals("SPREAD"))
                        {
                            if (fieldKey.EndsWith("RATE"))
                            {
                                fieldValue = _data.GetFieldValue(rowIndex, fieldKey, true);
                                if (fieldValue != null)
                                {
                                    if (fieldValue.Equals("0.00"))
                                    {
                                        if ((fieldKey.Equals("BESTBUYRATE") && (_data.GetFieldValue(rowIndex, "BESTBUYQTY", true)).Equals("0")))
                                            fieldValue = string.Empty;
                                        if ((fieldKey.Equals("BESTSELLRATE") && (_data.GetFieldValue(rowIndex, "BESTSELLQTY", true)).Equals("0")))
                                            fieldValue = string.Empty;
                                    }
                                }
                            }
                            else
                            {
                                fieldValue = _data.GetFieldValue(rowIndex, fieldKey, false);
                            }

                        }
                        // Infy MD based on Number of Orders.
                        else if (md.MapKey.Contains("OFSNSE!") && fieldKey.Equals("BESTBUYRATE"))
                        {
                            // For map keys containing "OFSNSE!", a "0.00" best buy rate is blanked
                            // only when both the buy order count and the buy quantity are empty.
                            fieldValue = _data.GetFieldValue(rowIndex, fieldKey, true);
                            if (!string.IsNullOrEmpty(fieldValue) && fieldValue.Equals("0.00"))
                            {
                                string noOfOrders = _data.GetFieldValue(rowIndex, "BUYNOOFORDERS", false);
                                string buyQty = _data.GetFieldValue(rowIndex, "BESTBUYQTY", false);
                                if (String.IsNullOrEmpty(noOfOrders) && String.IsNullOrEmpty(buyQty)) { fieldValue = string.Empty; }
                            }
                        }
                        else
                        {
                            fieldValue = _data.GetFieldValue(rowIndex, fieldKey, false);
                        }
                    }
                return fieldValue;
            }
            // Reached only in compare mode.
            return "=";
        }
        /// <summary>
        /// Add the Security to specified source
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="scripKey"></param>
        public int AddScrip(string sourceName, string scripCode)
        {
            // Scrips cannot be added one at a time here; a whole packet must arrive through
            // AddComplete.
            return -1;
        }
        public int AddComplete(object dataSource)
        {
            // Anything other than a packet is rejected with -1 and leaves the current packet in
            // place.
            if (dataSource == null || !(dataSource is MDepthPacket))
            {
                return -1;
            }
            _data = dataSource as MDepthPacket;
            return 0;
        }
        /// <summary>
        /// Delete the scrip fromt the packet
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="scripKey"></param>
        public void DeleteScrip(string sourceName, string umc)
        {
            // The arguments are ignored, since the view holds only one packet to remove.
            _data = null;
        }

        /// <summary>
        /// Remove all Scrips
        /// </summary>
        public void ClearData()
        {
            _data = null;
        }

        /// <summary>
        /// Get the Data
        /// </summary>
        /// <returns></returns>
        public ArrayList GetData(string reportName)
        {
            return null;
        }
        /// <summary>
        /// Get the Data
        /// </summary>
        /// <returns></returns>
        public ArrayList GetData()
        {
            return null;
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

        public bool CanInsertBlankRow
        {
            get { return false; }
        }

        public void InsertBlankRow(int rowIndex)
        {
        }

        public bool CanSort
        {
            get { return true; }
        }

        public bool SortData(string fieldKey, int columnIndex, bool isAsending, System.Type fieldType)
        {
            if (_data == null) return false;
            // The packet's sort takes a column number one higher than the grid's index, so grid
            // column 0 becomes Sort(1).
            _data.Sort(columnIndex + 1);
            return true;
        }

        public object SetSelectedItems(int rowIndex, ArrayList selectedRows)
        {
            // Passing a different list clears the one held before. Because that may be an earlier
            // caller's list, its contents are emptied as well.
            if (!ReferenceEquals(_selectedIndexes, selectedRows))
                _selectedIndexes.Clear();
            if (selectedRows != null)
            {
                // A null argument keeps the current, now cleared, list instead of replacing it.
                _selectedIndexes = selectedRows;
            }
            return _selectedIndexes;
        }
        public object GetSelectedItem()
        {
            // The whole packet is returned whatever is selected, since the view holds only one
            // data item.
            return _data;
        }
        public object GetSelectedItems()
        {
            return null;
        }
        public object GetSelectedItemIndexes()
        {
            return _selectedIndexes;
        }
        public object GetDataItem(int rowIndex)
        {
            // The row index is ignored and the whole packet is returned.
            return _data;
        }
        public object GetPutPacketOptionChain(string key)
        {
            return null;
        }
        public object[] GetIndexedDataRow(int rowIndex)
        {
            return null;
        }

        public void InsertRowAt(ref object dRow, int rowIndex, UpdateType updateType)
        {
        }

        public System.Data.DataTable getSummaryTable()
        {
            return null;
        }
    }
}
