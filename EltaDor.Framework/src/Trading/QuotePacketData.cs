using System;
using System.Collections;
using System.Configuration;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using EltaDor.DataFeed;
using EltaDor.DataFeed.Util;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Utility;
using System.Windows.Forms;
using EltaDor.Framework.Trading;

namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// <para>This class contains all the data packets for those viewers for which the PriceSource is one packet 
    /// like QuoteView, MarketDepth, PointATM, OptionChain etc.</para>
    /// <para>All property and method signatures are as mentioned in the IListViewData interface.</para>
    /// </summary>
    public class QuotePacketData : IListViewData
    {
        #region Variable Declaration

        /// <summary>
        /// Row store. Each entry is either an IPacket or the int -1, which marks a blank separator
        /// row. _dataKeys must stay index-aligned with this list: each packet has its MapKey at the
        /// same index, and each blank has "". Every insert, remove and sort must update both lists
        /// together.
        /// </summary>
        private List<object> _data;
        private List<object> _dataKeys;
        /// <summary>
        /// Holds put packets for the option chain, keyed by ScripCode. Lookups take the call's
        /// ScripCode and replace ":CE:" with ":PE:". Because this dictionary is separate from
        /// _data, put packets never count toward RowCount.
        /// </summary>
        private ConcurrentDictionary<string, object> _dataoptionchain = new ConcurrentDictionary<string, object>();
        private IPacket _cutPacket;
        /// <summary>
        /// Zero-based index into _data. The value -1 means nothing is selected. The UI passes
        /// one-based rows, so SetSelectedItems subtracts 1.
        /// </summary>
        private int _selectedRowIndex = -1;
        private ISelectedPacket _form;
        private string _viewName;
        private string derivativeInstrumentType;
        
        #endregion
        #region Properties Implementation

        #region Constructor
        /// <summary>
        /// Constructior implementation
        /// </summary>
        /// <param name="form">ISelectedPacket</param>
        /// <param name="viewName">string</param>
        public QuotePacketData(ISelectedPacket form, string viewName)
        {
            _data = new List<object>();
            _dataKeys = new List<object>();
            _form = form;
            _viewName = viewName;
        }
        #endregion

        public string DerivativeInstrumentType
        {
            set { derivativeInstrumentType = value; }
        }

        /// <summary>
        /// Gets the current packet in the clipboard.
        /// </summary>
        /// <returns>Current packet presently in the clipboard</returns>
        public IPacket getCutPacket()
        {
            return _cutPacket;
        }

        /// <summary>
        /// <remarks>Setting this property to true heans that the user can select multiple row at a time 
        /// while the user performs a grid operation of any kind.</remarks>
        /// <para>For QuotePacketData its always set to false.</para>
        /// </summary>
        public bool CanSelectMultipleRows
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// <para>Determines the row count for the data maintained by this class.</para>
        /// </summary>
        public int RowCount
        {
            get
            {
                return _data.Count;
            }
        }

        /// <summary>
        /// Returns true when the text parses as a double. One or more trailing 'L' characters are
        /// removed first, so "12.5L" counts as numeric and "" or null does not. It is used to treat
        /// non-numeric factors as 0 in the MCXSX turnover product.
        /// </summary>
        private bool ISLong(string valuetoCheck)
        {
            bool returntype = false;
            try
            {
                if (!String.IsNullOrEmpty(valuetoCheck))
                {
                    if (valuetoCheck.Contains("L"))
                    {
                       Convert.ToDouble(valuetoCheck.TrimEnd(new char[] { 'L' }));
                    }
                    else
                        Convert.ToDouble(valuetoCheck);
                    returntype = true;
                }
                else
                    returntype = false;
            }
            catch
            {
                returntype = false;
            }
            return returntype;
        }

        /// <summary>
        /// Returns the text for one grid cell, or, when compareCurrentToPrevious is true, the value
        /// the grid uses to colour the cell background. Blank rows and out-of-range rows give "" in
        /// the display branch and "=" in the compare branch, so the grid neither draws nor flashes
        /// them.
        /// </summary>
        public object GetFieldValue(int rowIndex, int columnIndex, string fieldKey, string fieldType, 
            bool isCalculated, bool compareCurrentToPrevious,string section,ColumnDefinition colDef)
        {
            string fieldValue;
            if (compareCurrentToPrevious == false)
            {
                #region "Return value to be displayed in the cells of Grid"

                if (_data == null)
                    return null;

                fieldValue = string.Empty;

                if (IsBlankRow(rowIndex) || _data.Count <= 0 || rowIndex >= _data.Count)
                {
                    return "";
                }

                QuotePacket packet;

                // In the option chain each row is a call packet. The matching put packet is not a
                // row; it lives in _dataoptionchain under the call's scrip code with ":CE:"
                // replaced by ":PE:". If a put exists, the put-side column IDs listed below read
                // from it instead of from the row's call packet.
                if (_form != null && _form.GetType().Name.Equals("OptionChain"))
                {
                    packet = (QuotePacket)(_data[(int)rowIndex]);
                    if (_dataoptionchain.ContainsKey(packet.ScripCode.Replace(":CE:", ":PE:").Trim()))
                    {
                        switch(colDef.ID)
                        {
                            case 3137:
                            case 3138:
                            case 3139:
                            case 3140:
                            case 3141:
                            case 3142:
                            case 3143:
                            case 3144:
                            case 3145:
                            case 3146:
                            case 3147:
                            case 3148:
                            case 3149:
                            case 3150:
                            case 3151:
                            case 3155:
                                object objpacket = null;
                                    _dataoptionchain.TryGetValue(packet.ScripCode.Replace(":CE:", ":PE:").Trim(), out objpacket);
                                    packet = (QuotePacket)objpacket;
                                break;
                        }
                        
                    }
                   
                }
                else
                {
                    packet = (QuotePacket)(_data[(int)rowIndex]);
                }


                // For MCX there is a scenario that for Cash market we have to hide few column 
                if (packet.Series != null && packet.SourceName.ToUpper().Equals("MCX") && packet.Series.ToUpper().Equals("COM") && !section.ToUpper().Equals("INDEXVIEW"))
                {
                    if (colDef.Key.ToUpper().Equals("NETCHANGE") || colDef.Key.ToUpper().Equals("INSTRUMENTGROUP"))
                        return "";
                }

                if (fieldKey.ToUpper().Trim().Equals("ALERTMESSAGE"))
                {
                    return packet.AlertMessage;
                }

                // Shown only in the market watch form. It wraps the short name and the remarks and
                // spells out the ASM and GSM surveillance tags. Other forms fall through to the
                // normal field lookup.
                if (fieldKey.Equals("ShortName_Remarks"))
                {
                    if (_form != null && _form.GetType().Name.Equals("MarketWatchForm"))
                    {
                        fieldValue = !String.IsNullOrEmpty(packet.getFieldValue("Remarks")) ? "[" + " " + packet.ShortName + " " + "]" + " " + "Info:" + " " + packet.getFieldValue("Remarks") : "";

                        fieldValue = fieldValue.Replace("-ASM-", "-Additional Surveillance Measures-").Replace("-GSM-","-Graded Surveillance Measure-");

                        return fieldValue;
                    }
                }

                if (isCalculated)
                {
                    double totalvalue = 0.00;

                    // Index view shows "LTP ( NETCHANGE ) [ %CHANGE ]". A "+" is added only when
                    // the net change is above zero, and the percent part is left out when it is
                    // empty or 0. Example: "22150.5 ( +120.3 ) [ %0.55 ]". Any parse failure is
                    // swallowed and leaves the cell empty.
                    if (colDef.Section.ToUpper().Equals("INDEXVIEW") && (colDef.DisplayText.Equals("Net Change In Rs") || colDef.DisplayText.Equals("IndexValue")))
                    {
                        try
                        {
                            if (colDef.DisplayText.Equals("Net Change In Rs"))
                            {
                                if (!string.IsNullOrEmpty(packet.getFieldValue("NETCHANGE")) && Convert.ToDouble(packet.getFieldValue("NETCHANGE")) > 0.00)
                                {
                                    if (!string.IsNullOrEmpty(packet.getFieldValue("%CHANGE")))
                                    {
                                        if (!Convert.ToDouble(packet.getFieldValue("%CHANGE")).Equals(0.00))
                                            fieldValue = packet.getFieldValue("LTP") + " ( +" + packet.getFieldValue("NETCHANGE") + " ) [ %" + packet.getFieldValue("%CHANGE") + " ]";
                                        else
                                            fieldValue = packet.getFieldValue("LTP") + " ( +" + packet.getFieldValue("NETCHANGE") + " )";
                                    }
                                    else
                                        fieldValue = packet.getFieldValue("LTP") + " ( +" + packet.getFieldValue("NETCHANGE") + " )";
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(packet.getFieldValue("%CHANGE")))
                                    {
                                        if (!Convert.ToDouble(packet.getFieldValue("%CHANGE")).Equals(0.00))
                                            fieldValue = packet.getFieldValue("LTP") + " ( " + packet.getFieldValue("NETCHANGE") + " ) [ %" + packet.getFieldValue("%CHANGE") + " ]";
                                        else
                                            fieldValue = packet.getFieldValue("LTP") + " ( " + packet.getFieldValue("NETCHANGE") + " )";
                                    }
                                    else
                                        fieldValue = packet.getFieldValue("LTP") + " ( " + packet.getFieldValue("NETCHANGE") + " )";
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        switch (colDef.ID)
                        {
                            // Column 3083 turns the evaluated moneyness code into a label: 1 gives
                            // ITM, 2 gives OTM, 3 gives ATM, and 0 gives blank. Any other result
                            // is shown unchanged.
                            case 3083:
                                fieldValue = ExpressionEvaluator.ParseEquation(fieldKey, packet);

                                if (fieldValue.Equals("1"))
                                    fieldValue = "ITM";
                                else if (fieldValue.Equals("2"))
                                    fieldValue = "OTM";
                                else if (fieldValue.Equals("3"))
                                    fieldValue = "ATM";
                                else if (fieldValue.Equals("0"))
                                    fieldValue = "";

                                break;

                            // These ATM-window columns pass their ID to the evaluator and are then
                            // rounded to two decimals in the switch below.
                            case 4068:
                            case 4069:
                            case 4070:
                            case 4071:
                            case 4072:
                            case 4073:
                                fieldValue = ExpressionEvaluator.ParseEquation(fieldKey, packet, colDef.ID);
                                break;
                            default:
                                fieldValue = ExpressionEvaluator.ParseEquation(fieldKey, packet);
                                break;
                        }
                    }

                    // Column 24 shows volume in lakhs, because 1 lakh is 100000 units. For MCX and
                    // NCDEX the evaluated value is first scaled by PQFactor and by the leading
                    // number of LOTSIZE, where "100 KG" gives 100. Each factor is skipped when its
                    // field is empty. Example: value 50, PQFactor 1, lot 100 gives 5000/100000,
                    // shown as "0.05".
                    if (colDef.ID == 24)        // Volume in Mn
                    {
                        if (packet.SourceName.ToUpper().Equals("MCX") || packet.SourceName.ToUpper().Equals("NCDEX"))
                        {
                            string lotSize = string.Empty;
                            lotSize = packet.getFieldValue("LOTSIZE");

                            if (!String.IsNullOrEmpty(lotSize))
                                lotSize = lotSize.Split(new char[] { ' ' })[0];

                            if (!String.IsNullOrEmpty(packet.getFieldValue("PQFactor")))
                            {
                                if (!String.IsNullOrEmpty(lotSize))
                                    totalvalue = (Convert.ToDouble(packet.getFieldValue("PQFactor")) * Convert.ToDouble(fieldValue) * Convert.ToDouble(lotSize));
                                else
                                    totalvalue = Convert.ToDouble(packet.getFieldValue("PQFactor")) * Convert.ToDouble(fieldValue);
                            }
                            else
                            {
                                if (!String.IsNullOrEmpty(lotSize))
                                    totalvalue = Convert.ToDouble(fieldValue) * Convert.ToDouble(lotSize);
                                else
                                    totalvalue = Convert.ToDouble(fieldValue);
                            }

                            double volInMillion = (totalvalue / 100000); //0.1 Million = 1Lakh 
                            fieldValue = volInMillion.ToString("0.00");
                        }
                        else
                        {
                            // MCXSX is excluded here, so calculated MCXSX volume is left as the
                            // evaluated value. The non-calculated path below formats MCXSX volume
                            // from TTV instead.
                            if (colDef.ID == 24)
                            {
                                if (!packet.SourceName.ToUpper().Equals("MCX") && !packet.SourceName.ToUpper().Equals("MCXSX") && !packet.SourceName.ToUpper().Equals("NCDEX"))
                                {
                                    double volInMillion = (Convert.ToDouble(fieldValue) / 100000);    //0.1 Million = 1Lakh 
                                    fieldValue = volInMillion.ToString("0.00");
                                }
                            }
                        }
                    }
                    else if (colDef.ID == 1101)
                    {
                        if (String.IsNullOrEmpty(Convert.ToString(packet.getFieldValue("Close"))) || Convert.ToString(packet.getFieldValue("Close")).Equals("0.00"))
                        {
                            fieldValue = Convert.ToString(packet.getFieldValue("LTP")) + "(0.00)";
                        }
                    }

                    // Added For Decimal Changes for Equity/ Cash Market and OPT section in ATMWindow
                    switch (colDef.ID)
                    {
                        case 4068:
                        case 4069:
                        case 4070:
                        case 4071:
                        case 4072:
                        case 4073:

                            if (!String.IsNullOrEmpty(fieldValue))
                            {
                               string strValue = Convert.ToDouble(fieldValue).ToString("0.00");
                               fieldValue = strValue;
                            }
                            break;
                    }

                }
                else
                {
                    if (colDef.ID == 21) //Added For Time
                    {
                        // Trade times that are empty or contain "01/01/1980 00:00:00" are shown
                        // blank, so they never appear as a real trade time.
                        if (packet.getFieldValue("LastTradeTime") != "" && packet.getFieldValue("LastTradeTime") != null
                                && !packet.getFieldValue("LastTradeTime").Contains("01/01/1980 00:00:00")) // PCM Qty Fix
                        {
                                if (EltaDor.Utility.ConfigurationService.IsAsciiFeedStructure)
                                {
                                    fieldValue = packet.getFieldValue("LastTradeTime").ToString();
                                }
                                else
                                {
                                    // For non-ASCII feeds the time arrives in day-first order, so
                                    // it is parsed with the fr-FR culture. It is then reformatted,
                                    // for example as "02:15:30 PM 05/Mar/24". NoCurrentDateDefault
                                    // keeps today's date from being filled in when the text has no
                                    // date part.
                                    IFormatProvider culture = new CultureInfo("fr-FR", true);
                                    DateTime dtDate = DateTime.Parse(packet.getFieldValue("LastTradeTime").ToString(), culture, DateTimeStyles.NoCurrentDateDefault);
                                    fieldValue = dtDate.ToString("hh:mm:ss tt dd/MMM/yy");
                                }
                        }
                        else
                        {
                            fieldValue = "";
                        }
                    }
                    else if (colDef.ID == 24 && packet.SourceName.ToUpper().Equals("MCXSX") && !string.IsNullOrEmpty(packet.getFieldValue("TTV")))  // Volume in Mn For MCXSX
                    {
                        string lotSize = string.Empty;
                        double TTV = 0.0;
                        lotSize = packet.getFieldValue("LOTSIZE");
                        // The lot size is the first space-separated token of LOTSIZE.
                        lotSize = lotSize.Split(new char[] { ' ' })[0];

                        if (!string.IsNullOrEmpty(lotSize))
                        {
                            TTV = (ISLong(packet.getFieldValue("WeightedAverage")) ? Convert.ToDouble(packet.getFieldValue("WeightedAverage").TrimEnd(new char[] { 'L' })) : 0) *
                                  ((ISLong(packet.getFieldValue("TTQ"))) ? Convert.ToDouble(packet.getFieldValue("TTQ").TrimEnd(new char[] { 'L' })) : 0) *
                                  ((ISLong(packet.getFieldValue("PQFactor"))) ? Convert.ToDouble(packet.getFieldValue("PQFactor").TrimEnd(new char[] { 'L' })) : 0) *
                                  ((ISLong(lotSize)) ? Convert.ToDouble(lotSize.TrimEnd(new char[] { 'L' })) : 0);
                        }

                        fieldValue = ((TTV) / 100000).ToString("0.00");
                    }
                    else
                    {
                        switch (colDef.ID)
                        {
                            // These columns show LTP with the field value in brackets, for example
                            // "105.25 ( 1200 )". When the field is empty they stay blank.
                            case 3136:  //OpenInterest
                            case 3151:
                            case 3086:
                                if (!String.IsNullOrEmpty(packet.getFieldValue(fieldKey)))
                                    fieldValue = packet.getFieldValue("LTP") + " ( " + packet.getFieldValue(fieldKey) + " )";
                                break;
                            default:
                                // In the option chain, columns 3154 and 3155 show open interest
                                // with its change in brackets. Column 3155 reads from the put
                                // packet, as selected above.
                                if (_form != null && _form.GetType().Name.Equals("OptionChain") && (colDef.ID == 3154 || colDef.ID == 3155))
                                {
                                    if (!String.IsNullOrEmpty(packet.getFieldValue(fieldKey)))
                                        fieldValue = packet.getFieldValue("OpenInterest") + " ( " + packet.getFieldValue("CHANGEINOI") + " )";
                                }
                                else
                                    fieldValue = packet.getFieldValue(fieldKey);
                                break;
                        }
                        
                    }
                }

                return fieldValue;

                #endregion
            }
            else
            {
                #region "Return value to be displayed in the cells of Grid for the background in case of Value Change through Packet"

                if (_data == null)
                    return null;

                if (IsBlankRow(rowIndex) || _data.Count <= 0 || rowIndex >= _data.Count)
                {
                    return "=";
                }
                QuotePacket packet = (QuotePacket)(_data[(int)rowIndex]);

                // For MCX there is a scenario that for Cash market we have to hide few column 
                if (packet.Series != null && packet.SourceName.ToUpper().Equals("MCX") && packet.Series.ToUpper().Equals("COM") && colDef.Key.ToUpper().Equals("NETCHANGE"))
                {
                    return "=";
                }

                if (isCalculated)
                    return ExpressionEvaluator.ParseEquation(fieldKey, packet);
                else
                    return packet.CompareCurrentPrev(fieldKey, fieldType);

                #endregion
            }
        }

        /// <summary>
        /// Adds the packet in the clipboard to the underlaying datasource when it matches the given scrip.
        /// The key for a packet is sourceName!scripCode
        /// Returns the row index for this packet.
        /// </summary>
        /// <param name="sourceName">string</param>
        /// <param name="scripCode">string</param>
        public int AddScrip(string sourceName, string scripCode)
        {
            // The key format sourceName!scripCode must match the packets' MapKey, because lookups
            // use IndexOf on _dataKeys. If the scrip is already listed, its row is returned.
            // Otherwise the clipboard packet is appended only when it matches. The result is -1
            // when nothing was added.
            int returnval = -1;

            String mapkey = sourceName + "!" + scripCode;

            int index = _dataKeys.IndexOf(mapkey);
            if (index >= 0)
                return index;

            if (_cutPacket != null && _cutPacket.Equals(mapkey))
            {
                _data.Add(_cutPacket);
                _dataKeys.Add(_cutPacket.MapKey);
                index = _dataKeys.IndexOf(_cutPacket.MapKey);
                returnval = index;
            }

            return returnval;
        }

        /// <summary>
        /// To save packet data in the quote packet grid. In case packet already present it returns its existing index.
        /// </summary>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        public int AddComplete(object dataSource)
        {
            // A packet that is already present is never added twice; its existing row is returned.
            // Null or non-packet input returns -1.
            int rowIndex;

            if (dataSource == null || !(dataSource is IPacket))
            {
                return -1;
            }

            IPacket packet = dataSource as IPacket;
            int index = _dataKeys.IndexOf(packet.MapKey);

            if (index == -1)
            {
                lock (this._data)
                {
                    // Derivative and index views always append to the end, ignoring the current
                    // selection.
                    if (_viewName == "Derivative Watch")
                    {
                        _data.Add(packet);
                        _dataKeys.Add(packet.MapKey);
                        rowIndex = _dataKeys.IndexOf(packet.MapKey);

                        return rowIndex;
                    }
                    else if (_viewName == "INDEX" || _viewName == "Index View")
                    {
                        _data.Add(packet);
                        _dataKeys.Add(packet.MapKey);
                        rowIndex = _dataKeys.IndexOf(packet.MapKey);

                        return rowIndex;
                    }

                    // Other views insert above the selected row when there is one, and append
                    // otherwise.
                    if (_data.Count > 0 && _selectedRowIndex >= 0)
                    {
                        if (_form != null && _form.GetType().Name.Equals("OptionChain"))
                        {
                            // Option chain puts go into the put dictionary instead of becoming
                            // rows.
                            if (packet.MapKey.Contains(":PE:"))
                            {
                                _dataoptionchain.TryAdd(packet.ScripCode, packet);
                            }
                            else
                                _data.Insert(_selectedRowIndex, packet);
                        }
                        else
                            _data.Insert(_selectedRowIndex, packet);

                        if (!(_form != null && _form.GetType().Name.Equals("OptionChain") && packet.MapKey.Contains(":PE:")))
                            _dataKeys.Insert(_selectedRowIndex,packet.MapKey);
                        rowIndex = _selectedRowIndex;
                    }
                    else
                    {

                        _data.Add(packet);
                        _dataKeys.Add(packet.MapKey);
                        rowIndex = _dataKeys.IndexOf(packet.MapKey);
                    }
                }
                return rowIndex;
            }
            return index;
        }

        /// <summary>
        /// Deletes a scrip from the datasource identified by the combination of source and scripcode.
        /// Function does not return any value.
        /// </summary>
        /// <param name="sourceName">string</param><param name="umc">string</param>
        public void DeleteScrip(string sourceName, string umc)
        {
            String mapkey = sourceName + "!" + umc;
            int index = _data.IndexOf(mapkey);
            if (index >= 0)
            {
                _data.RemoveAt(index);
                _dataKeys.RemoveAt(index);
            }
        }

        /// <summary>
        /// Clears the data source of all data
        /// </summary>
        public void ClearData()
        {
            if (_data != null)
            {
                _data.Clear();
                _dataKeys.Clear();
                _selectedRowIndex = -1;
                _dataoptionchain.Clear();
            }
        }
        
        /// <summary>
        /// Gets the datasource for packets.
        /// A clone of ArrayList is returned for temoporary updation by the caller of this function.
        /// This free the secondary list from getting updated in the background as the inner objects 
        /// are getting updated based on the packet level updations.
        /// If there is no data then return null
        /// </summary>
        /// <returns></returns>
        public ArrayList GetData(string reportName)
        {
            // Returns a new ArrayList without blank rows. The packets inside are the live objects.
            // The result is null when there is no data.
            if (_data == null || _data.Count == 0)
            {
                return null;
            }
            int index = 0;
            ArrayList gridData = new ArrayList();
            foreach (object obj in _data)
            {
                if (!IsBlankRow(index))
                {
                    gridData.Add(obj);
                }
                index++;
            }

            return gridData;
        }
                
        /// <summary>
        /// Gets the datasource for generation of excel or printing.
        /// A clone of ArrayList is returned for temoporary updation by the caller of this function.
        /// This free the secondary list from getting updated in the background as the inner objects 
        /// are getting updated based on the packet level updations.
        /// If there is no data then return null
        /// </summary>
        /// <returns></returns>
        public ArrayList GetData()
        {
            if (_data == null || _data.Count == 0)
            {
                return null;
            }
            int index = 0;
            ArrayList gridData = new ArrayList();
            foreach (object obj in _data)
            {
                if (!IsBlankRow(index))
                {
                    gridData.Add(obj);
                }
                index++;
            }

            return gridData;
        }


        /// <summary>
        /// Unlike GetData, this returns the live list itself, including blank rows, so callers'
        /// changes affect the grid.
        /// </summary>
        public List<object> GetPortfolioData()
        {
            if (_data == null || _data.Count == 0)
            {
                return null;
            }
            return (_data);
        }

        #region Drag n Drop

        /// <summary>
        /// <para>Indicates whether drag n drop of the selected item(s) is to be enabled or disabled for 
        /// the attached view.</para>
        /// For QuotePacketData it is always set to true.
        /// </summary>
        public bool CanDragItem
        {
            get
            {
                return true;
            }
        }


        /// <summary>
        /// <para>Once the mouse up event of a  drag is performed , the attached view fires an event 
        /// for notifying that this respective object should do the moving of data.
        /// The caller gives the details of the event like 'FromRow' and 'ToRow' so that this object 
        /// from the collection of the scrip objects can change its position.</para>
        /// <para>fromRow and toRow are UI specific row index and not the zero based row index of the list.</para>
        /// <para>Implemented in this class</para>
        /// </summary>
        /// <param name="fromRow">from row index</param>
        /// <param name="toRow">to row index</param>
        /// <returns>new row index after item is dragged</returns>
        public int DragItem(int fromRow, int toRow)
        {
            // fromRow and toRow are one-based UI rows. The item is inserted at its new position
            // before the old copy is removed. When the item moves up, the insert pushes the old
            // copy down one place, so fromRow is incremented. Example: fromRow 5, toRow 2. The
            // item is inserted at index 2, the old copy moves from index 4 to index 5, and
            // RemoveAt(5) deletes it. When the item moves down (fromRow 2, toRow 5), it is
            // inserted at index 5 and index 1 is removed, so the item lands at index 4 and
            // selectRow is toRow-1.
            if (_data == null || _data.Count == 0 || fromRow == 0)
            {
                return -1;
            }

            int selectRow = -1;
            // The row that moves is the current selection, not fromRow itself. fromRow only
            // locates the old copy to remove.
            object db = _data[_selectedRowIndex];
            object dbKey = _dataKeys[_selectedRowIndex];
            if (fromRow > toRow && toRow > 0) { fromRow++; }

            if (toRow > 0)
            {
                if (toRow > fromRow)
                {
                    _data.Insert(toRow, db);
                    _dataKeys.Insert(toRow, dbKey);
                    selectRow = toRow - 1;
                }
                else
                {
                    _data.Insert(toRow, db);
                    _dataKeys.Insert(toRow, dbKey);
                    selectRow = toRow;
                }
            }
            else if (toRow == -1)
            {
                _data.Add(db);
                _dataKeys.Add(dbKey);
                selectRow = _data.Count - 2;
            }
            _data.RemoveAt(fromRow - 1);
            _dataKeys.RemoveAt(fromRow - 1);
            return selectRow;
        }
        #endregion

        #region Delete and Cut Item

        /// <summary>
        /// <para>Indicates whether delete of the selected item(s) is to be enabled or disabled for 
        /// the attached view.</para>
        /// For QuotePacketData it is always set to true.
        /// </summary>
        public bool CanDeleteItem
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// <para>The attached view fires an event for notifying that this respective object should 
        /// be deleted from the list.</para>
        /// <para>The caller gives the details of the event like the 'rowIndex'  so that this object 
        /// is deleted from the collection of the scrip objects.</para>
        /// <para>Implemented in this class</para>
        /// </summary>
        /// <param name="rowIndex">row index</param>
        /// <returns>element which is deleted if deleted else -1 </returns>
        public object DeleteItem(int rowIndex)
        {
            // Returns the removed row, or the boxed int -1 when rowIndex is out of range. Callers
            // have to check the type. Deleting a row also clears the selection, and in the option
            // chain it drops the paired put.
            if (_data.Count > 0 && rowIndex < _data.Count)
            {
                object value = _data[rowIndex];
                _data.RemoveAt(rowIndex);
                _dataKeys.RemoveAt(rowIndex);
                if (_form != null && _form.GetType().Name.Equals("OptionChain"))
                {
                    try
                    {
                        object packet;
                        _dataoptionchain.TryRemove(((QuotePacket)value).ScripCode.Replace(":CE:", ":PE:").Trim(), out packet);
                    }
                    catch 
                    { 
                    }
                }
                if (_selectedRowIndex != -1)
                {
                    _selectedRowIndex = -1;
                }
                return value;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// <para>Cuts the selected item from the list and keeps it in the clipboard.</para>
        /// <para>Returns the cut item, or the packet previously held in the clipboard.</para>
        /// </summary>
        public object CutSelectedItem()
        {
            // The removed packet becomes the clipboard. If a different packet was already in the
            // clipboard, that earlier packet is returned instead of the cut one, so the caller can
            // deal with the displaced item. The selection is cleared afterwards.
            object rValue = null;
            if (_data != null && _data.Count > 0 && _selectedRowIndex != -1)
            {
                rValue = _data[_selectedRowIndex];
                IPacket cutPacket = rValue as IPacket;
                _data.RemoveAt(_selectedRowIndex);
                _dataKeys.RemoveAt(_selectedRowIndex);
                if (_cutPacket != null && !_cutPacket.Equals(rValue))
                {
                    rValue = _cutPacket;
                }
                _cutPacket = cutPacket;
                _selectedRowIndex = -1;
            }

            return rValue;
        }

        /// <summary>
        /// <para>Cuts the item at the given row from the list and keeps it in the clipboard.</para>
        /// <para>Returns the cut item, or the packet previously held in the clipboard.</para>
        /// </summary>
        public object CutSelectedItem(int rowIndex)
        {
            // Same as the overload above, but for the given row. It leaves the stored selection
            // index unchanged.
            object rValue = null;
            if (_data != null && _data.Count > 0 && rowIndex != -1)
            {
                rValue = _data[rowIndex];
                IPacket cutPacket = rValue as IPacket;
                _data.RemoveAt(rowIndex);
                _dataKeys.RemoveAt(rowIndex);
                if (_cutPacket != null && !_cutPacket.Equals(rValue))
                {
                    rValue = _cutPacket;
                }
                _cutPacket = cutPacket;
                rowIndex = -1;
            }

            return rValue;
        }

        /// <summary>
        /// Paste the current packet
        /// </summary>
        /// <returns>Success or Failure</returns>
        public bool PasteCutItem()
        {
            // The clipboard is emptied even when the paste is skipped because the packet is
            // already in the list. The packet goes above the selected row, or to the end when
            // nothing is selected.
            bool Flag = false;
            if (_cutPacket == null)
            {
                return Flag;
            }

            int rowIndex = _selectedRowIndex;
            if (rowIndex >= 0)
            {
                if (_data.Contains(_cutPacket) == false)
                {
                    _data.Insert(rowIndex, _cutPacket);
                    _dataKeys.Insert(rowIndex, _cutPacket.MapKey);
                    Flag = true;
                }
            }
            else
            {
                _data.Add(_cutPacket);
                _dataKeys.Add(_cutPacket.MapKey);
                Flag = true;
            }
            _cutPacket = null;
            return Flag;
        }

        /// <summary>
        /// <para>Method to be called when keyboard is used for searching the grid.</para>
        /// <para>Input about the search is given in the parameter</para>
        /// <para>Returns the index of the row which contains the searchString/or closest as per the str;</para>
        /// <para>Used for MW call for keydown and keyup events in users own designed Grid Viewes.</para>
        /// </summary>
        /// <param name="searchString">Search string is given for enabling keyboard search in the grid</param>
        /// <returns>Index of the element as the prefix of the string</returns>
        public int SearchKey(string searchString)
        {
            // The search starts after the current selection and returns the first row below it
            // whose text begins with searchString. If none is found, it wraps to the first match
            // from the top. It returns -1 when no row matches.
            int index = _selectedRowIndex;
            if (index == -1)
            {
                index = 0;
            }
            int lCount = 0;
            int result = -1;
            foreach (object packet in _data)
            {
                if ((packet.ToString().StartsWith(searchString)) && result == -1)
                {
                    result = lCount;
                }
                if (lCount > index)
                {
                    if ((packet.ToString().StartsWith(searchString)))
                    {
                        return lCount;
                    }
                }
                lCount++;
            }
            return result;
        }
        #endregion

        #region Sort
        /// <summary>
        /// Indicates whether sort of the selected item(s) is to be enabled or disabled for 
        /// the attached view.
        /// For QuotePacketData it is always set to true.
        /// </summary>
        public bool CanSort
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// <para>Method to be called by the AttachedView for sorting the datasource.</para>
        /// <para>Act accordingly as per the asc and desc parameter.</para>
        /// <para>Returns whether the sort succeeded</para>
        /// </summary>
        /// <param name="fieldKey">The field on which sort is to be applied</param>
        /// <param name="isAsending">Asc or Desc Sort</param>
        /// <param name="fieldType">The value type </param>
        /// <returns>True if the datasource was sorted</returns>
        public bool SortData(string fieldKey, int columnIndex, bool isAsending, Type fieldType)
        {
            bool returnVal;
            // Blanks are int -1 values, which the packet comparer cannot compare, so they are
            // taken out before sorting. They are removed from the highest index down so the lower
            // indexes stay valid. They are reinserted from the lowest index up, so each blank
            // returns to the same row number it had before. Example: blanks at 2 and 5 are removed
            // as 5 then 2, and reinserted as 2 then 5.
            lock (this._data)
            {   // Capture list of blank lines.  Blanks are inserted as 
                // an Int with value -1.
                List<int> blankIndexes = new List<int>();
                int i = 0;
                foreach (object item in _data)
                {
                    if (item is int && (int)item == -1)
                    {
                        blankIndexes.Add(i);
                    }
                    i++;
                }
                // Remove the blanks from the list or sort will fail
                for (int j = blankIndexes.Count - 1; j >= 0; j--)
                {
                    _data.RemoveAt(blankIndexes[j]);
                }

                // Expiry is sorted on a separate SEREXPSORT field as dates, so the order is
                // chronological rather than by display text.
                if (fieldKey != null && fieldKey.Length > 0 && fieldKey.Equals("SEREXP"))
                {
                    fieldKey = "SEREXPSORT";
                    fieldType = typeof(DateTime);
                }

                PacketComparer comparer = new PacketComparer(fieldKey, isAsending, fieldType, "QP");
                try
                {
                    try
                    {
                        _data.Sort(comparer);
                    }
                    finally
                    {
                    // Put the blanks back in
                    foreach (int index in blankIndexes)
                    {
                        _data.Insert(index, -1);
                    }

                    //Sort the dataKeys to match _data
                    _dataKeys.Clear();
                    foreach (object o in _data)
                    {
                        if (o is int && (int)o == -1)
                        {
                            _dataKeys.Add("");
                        }
                        else
                        {
                            _dataKeys.Add(((IPacket)o).MapKey);
                        }
                    }
                    }


                    // The selection index stays the same, so after a sort it can point to a
                    // different packet. The application-wide selected packet is updated to
                    // whatever now sits at that row.
                    IPacket newSelection = null;
                    if (_selectedRowIndex >= 0)
                    {
                        newSelection = _data[_selectedRowIndex] as IPacket;
                    }
                    if (_form != null)
                    {
                        EltaDorApplication.ApplicationController.SelectedPacket = newSelection;
                        EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = newSelection;
                    }
                    returnVal = true;
                }
                catch
                {
                    returnVal = false;
                }
            }

            return returnVal;

        }
        #endregion

        #region Insert Blank Line
        /// <summary>
        /// Indicates whether users can enter blank lines.  If false blank
        /// lines will not be inserted.
        /// 
        /// Supported for QuotePacketData.
        /// </summary>
        public bool CanInsertBlankRow
        {
            get { return true; }
        }

        /// <summary>
        /// Inserts a blank line in the datasource at the indicated position.
        /// </summary>
        /// <param name="rowIndex">Row where blank line needs inserted</param>
        public void InsertBlankRow(int rowIndex)
        {
            try
            {
                // rowIndex is one-based, so the blank is inserted at rowIndex-1. Index 0 becomes
                // -1 and throws, which the catch swallows, so nothing is inserted.
                if (rowIndex > (_data.Count))
                {
                    return;
                }
                _data.Insert((rowIndex - 1), -1);
                _dataKeys.Insert((rowIndex - 1), "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Indicates whether this row is a blank row.
        /// If the data is not a packet then return true.
        /// This is used as a test by the eltador controls
        /// before calling GetData.
        /// </summary>
        /// <param name="rowIndex">Rowindex of the selected row</param>
        /// <returns>if the selected row is a blank row or a valid packet </returns>
        public bool IsBlankRow(int rowIndex)
        {
            // Rows past the end count as non-blank. Any entry that is not an IPacket counts as
            // blank.
            if (_data == null || _data.Count <= rowIndex)
            {
                return false;
            }
            if (_data[rowIndex] is IPacket)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Used for Popup Window on the Selected Packet
        /// <summary>
        /// <para>Method to be called from EltaDor controls when the user selects new packets
        /// for the management.</para>
        /// <para> Here the caller specifies the row index of the selected packet(s) from the UI and 
        /// the attached view also maintains the ArrayList of the selected packets in a global 
        /// ArrayList named Selected packets.</para>
        /// <para>If the user selects all the rows and then the call to this function will be having 
        /// the rowIndex as -1 (That is all rows).</para>
        /// <para>In case of Sorting we should maintain the Selection Rows.</para>
        /// </summary>
        /// <param name="rowIndex">new Row index for the selection</param>
        /// <param name="selectedRows">Empty</param>
        public object SetSelectedItems(int rowIndex, ArrayList selectedRows)
        {
            // rowIndex is one-based. 0 clears the selection, and -1 sets the index to -2. The
            // selection is also published application-wide, together with the paired put in the
            // option chain.
            if (_data != null && _data.Count > 0 && rowIndex <= _data.Count)
            {
                _selectedRowIndex = rowIndex - 1;
                IPacket selectedPacket = null;
                if (_selectedRowIndex >= 0)
                {
                    selectedPacket = _data[_selectedRowIndex] as IPacket;
                }
                if (_form != null)
                {
                    EltaDorApplication.ApplicationController.SelectedPacket = selectedPacket;
                    EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = selectedPacket;
                }

                try
                {
                    if (_form != null && _form.GetType().Name.Equals("OptionChain"))
                    {
                        if (_dataoptionchain.ContainsKey(selectedPacket.ScripCode.Replace(":CE:", ":PE:").Trim()))
                        {
                            object put = null;
                            _dataoptionchain.TryGetValue(selectedPacket.ScripCode.Replace(":CE:", ":PE:").Trim(), out put);
                            EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain = (QuotePacket)put;
                        }
                        else
                            EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain = null;
                    }
                }
                catch{ }

                return selectedPacket;
            }
            return null;
        }

        /// <summary>
        /// <para>FT calls this function to get the currently selected packet in the grid</para>
        /// </summary>
        /// <returns>IPacket</returns>
        public object GetSelectedItems()
        {
            if (_data != null && _data.Count > 0 && _selectedRowIndex != -1)
            {
                return _data[_selectedRowIndex] as IPacket;
            }
            return null;
        }

        public object GetSelectedItemIndexes()
        {
            return null;
        }
        /// <summary>
        /// <para>Method to get the selected packet.</para>
        /// <para>Here the caller checks the SelectedRowIndex and if it does not match with the one in this
        /// object,  then update the same by calling this function.</para> 
        /// <para>If there is no data/or datasource is null/or no packets are selected then return null</para>
        /// </summary>
        /// <returns>Current Selected Packet</returns>
        public object GetSelectedItem()
        {
            if (_data != null && _data.Count > 0 && _selectedRowIndex != -1 && _data.Count > _selectedRowIndex)
            {
                return _data[_selectedRowIndex];
            }
            return null;
        }

        /// <summary>
        /// To get the data item at the given rowIndex
        /// </summary>
        /// <returns></returns>
        public object GetDataItem(int rowIndex)
        {
            if (_data != null && rowIndex >= 0 && _data.Count > rowIndex)
            {
                return _data[rowIndex];
            }
            return null;
        }

        /// <summary>
        /// Takes a call key and returns the matching put, or null.
        /// </summary>
        public object GetPutPacketOptionChain(string key)
        {
            if (_dataoptionchain.ContainsKey(key.Replace(":CE:", ":PE:").Trim()))
            {
                object put = null;
                _dataoptionchain.TryGetValue(key.Replace(":CE:", ":PE:").Trim(), out put);
                return put;
            }
            return null;
        }

        /// <summary>
        /// To get a array based on the rowIndex. Not supported here, always returns null.
        /// </summary>
        /// <returns></returns>
        public object[] GetIndexedDataRow(int rowIndex)
        {
            return null;
        }
        #endregion

        #region  "Get data index based on a packet"

        /// <summary>
        /// To get the data index based on packet passed here.
        /// This method is implemneted so that it will be helpful 
        /// to activate a row for the scrip selected.
        /// </summary>
        /// <param name="packet"></param>
        /// <returns></returns>
        public int GetDataItemIndex(QuotePacket packet)
        {
            // Returns -1 when the packet is not listed. A null packet returns 0.
            int index = 0;
            try
            {
                if (packet != null)
                {
                    index = _dataKeys.IndexOf(packet.MapKey);
                }
            }
            catch
            {
            }
            return index;
        }

        /// <summary>
        /// Not used for quote packets.
        /// </summary>
        /// <param name="dRow"></param>
        /// <param name="rowIndex"></param>
        /// <param name="updateType"></param>
        public void InsertRowAt(ref object dRow, int rowIndex, UpdateType updateType) { }
        #endregion

        #region "Get data summary table"

        /// <summary>
        /// To get the data summary table. Not supported here, always returns null.
        /// </summary>
        /// <returns></returns>
        public DataTable getSummaryTable()
        {
            return null;
        }

        #endregion

        #endregion
    }

    public class CustomizeDO
    {
        #region Variables

        private string _viewName;
        private Hashtable _viewCustomizeDetails;

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the ViewName
        /// </summary>
        public string ViewName
        {
            get { return _viewName; }
            set { _viewName = value; }
        }


        /// <summary>
        /// Gets or sets the Hashtable
        /// </summary>
        public Hashtable ViewCustomizeDetails
        {
            get { return _viewCustomizeDetails; }
            set { _viewCustomizeDetails = value; }
        }


        #endregion
    }
}
