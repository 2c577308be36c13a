/*
 * Holds the rows of a spread-arbitrage grid and the live quote packets behind them. Once
 * SetStrategy has supplied a strategy, AddScrip resolves a scrip's BSE and NSE mappings and its
 * strategy sections. It gives each section a map key on one SAWDataItem row and registers one
 * packet per distinct key in two index-aligned lists. The grid reads cells through GetFieldValue,
 * and each row gets a handler that looks packets up by map key. DeleteItem, CutSelectedItem and
 * PasteCutItem take a row out and put it back, dropping and re-registering its section packets.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using EltaDor.DataFeed;
using EltaDor.TradeAPI;
using EltaDor.DAL;
using EltaDor.Utility;
using EltaDor.Collections;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.Framework.Interfaces;


namespace EltaDor.Framework.Trading
{
    public class SpreadArbitrageData : IListViewData
    {
        #region Private data items

        /// <summary>
        /// Grid rows, each a SAWDataItem built by AddScrip. The index here is 0-based, while
        /// GetDataItem and SetSelectedItems take 1-based row numbers.
        /// </summary>
        ArrayList _sawData = new ArrayList();
        /// <summary>
        /// Quote packets, aligned with _qouteMapKeys: the packet at position i belongs to the key
        /// at position i. Every add or remove must touch both lists at the same position.
        /// </summary>
        ArrayList _qoutes = new ArrayList();
        /// <summary>
        /// Map keys made by joining the first two entries of a scrip array with '!'. Each key
        /// appears at most once, so rows whose sections share a key share one packet.
        /// </summary>
        ArrayList _qouteMapKeys = new ArrayList();

        /// <summary>
        /// Selected row as a 0-based index into _sawData, or -1. SetSelectedItems sets it from a
        /// 1-based grid row, and cut and paste both use it.
        /// </summary>
        int _selectedRowIndex = -1;
        SectionProfile _strategy;
        /// <summary>
        /// Row removed by CutSelectedItem and held until PasteCutItem inserts it again.
        /// </summary>
        object _cutPacket = null;
        /// <summary>
        /// View from the latest AddScrip call. RegisterQuotePacket does nothing while this is null,
        /// so a paste only re-subscribes packets after at least one AddScrip.
        /// </summary>
        VirtualGridDataView _view = null;
        object data;

        #endregion

        #region public
        /// <summary>
        /// Must be called before AddScrip, which returns without adding a row while no strategy is
        /// set. GetArbitragePackets reads the selected section list from it.
        /// </summary>
        public void SetStrategy(SectionProfile strategy)
        {
            _strategy = strategy;
        }

        /// <summary>
        /// Returns true when any row's Symbol matches the given name after trimming and
        /// upper-casing both sides. For example, " infy" matches "INFY".
        /// </summary>
        public bool GetDuplicatedata(string ShortName)
        {

            bool dupData = false;
            try
            {
                // The loop does not stop at the first match. If an exception is raised partway,
                // the scan ends and returns whatever was found up to that point.
                foreach (SAWDataItem object1 in _sawData)
                {
                    if (ShortName.ToUpper().Trim().Equals(object1.Symbol.ToUpper().Trim()))
                    {
                        dupData = true;
                    }
                }
            }
            catch
            {
                
            }
            return dupData;
            }
    
        /// <summary>
        /// Add a script, that is already mapped to the BSE, NSE Cash, F1, F2, CALL1, CALL2, PUT1, PUT2
        /// </summary>
        /// 
        public void AddScrip(VirtualGridDataView view, string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            string mapKey;
            ExternalFields ef;
            // Without a strategy there is no section map to expand, so no row is added.
            if (_strategy == null)
                return;

            #region fetch EQ/BSE mapkey
            mapKey = string.Empty;
            // Stored for RegisterQuotePacket, which needs a view when a cut row is pasted back.
            _view = view;
            // The lookup fields EXCHANGE, DFCSCRIPCODE, TOKEN, SHORTNAME and COMPANYNAME, in that
            // order, form the five-entry array used for the Portfolio section below.
            ef = LookUpService.GetLookUpValue(sourceName, Umc, null, null, false);

            using (ScripMappingDAL objMap = new ScripMappingDAL())
            {
                // Gives the other exchange's code for this scrip. When no mapping exists, the
                // method returns before any packet is registered or any row is added.
                mapKey = objMap.GetMappingDetails(sourceName, Umc);
            }

            if (string.IsNullOrEmpty(mapKey))
            {
                return;
            }
            #endregion
            #region SAW item
            // ... build an object of SAW item,  add the scrip and get the mapkey ...
            SAWDataItem dataItem = new SAWDataItem();
            // common section, add the mapkey as preloaded
            string[] mkey = new string[] {ef.GetFieldValue("EXCHANGE").ToString(),
                                            ef.GetFieldValue("DFCSCRIPCODE").ToString(), ef.GetFieldValue("TOKEN").ToString(),
                                            ef.GetFieldValue("SHORTNAME").ToString(), ef.GetFieldValue("COMPANYNAME").ToString()};

            #region Strategy Sections

            // EQ Section
            string BseKey = string.Empty, NseKey = string.Empty;
            // Reused for the BSE lookup, then the NSE lookup, then each strategy section's lookup.
            string[] mappedScrips = null;
			string NSESymbol = null;
			string BSESymbol = null;
            
            // ... if BSE, BSE key = given mapkey, get NSE
            if (sourceName.Equals("BSE"))
            {
                // With source "BSE", Umc "U" and mapping "M", the BSE key is "U" and the NSE key
                // is "M". With source "NSE" the roles swap. Any other source leaves both keys
                // empty.
                BseKey = Umc;
                NseKey = mapKey;
            }

            if (sourceName.Equals("NSE"))
            {
                NseKey = Umc;
                BseKey = mapKey;
            }


            
            // Both mapped lookups must succeed. Either one returning null ends the method before
            // GetQuotes runs, so no packets are registered for a scrip that cannot be fully
            // mapped.
            mappedScrips = LookUpService.GetMappedSecurities(BseKey, null, null, -1, null, -1);
            if (mappedScrips == null)
                return;
            string[] nseScrips = LookUpService.GetMappedSecurities(null, NseKey, null, -1, null, -1);
            if (nseScrips == null)
                return;

            // The Portfolio section takes no buy/sell value. It sets PortfolioMapKey, the key that
            // GetData and SetSelectedItems use to find this row's packet.
            GetQuotes(view, dataItem, mkey, "Portfolio", null);

            // Entry 3 of the mapped array is kept as the row symbol for BSE sources.
            BSESymbol = mappedScrips[3];

            // Sets the row's BSE key from the BSE mapping and subscribes its packet if that key is
            // new.
            GetQuotes(view, dataItem, mappedScrips, "BSEEQ SECTION", null);



            // The NSE mapping was looked up and checked together with the BSE one above.
            mappedScrips = nseScrips;
            // The NSE symbol is also the base symbol for every strategy section lookup below,
            // whichever exchange the scrip came from.
            NSESymbol = mappedScrips[3];
            GetQuotes(view, dataItem, mappedScrips, "EQ SECTION", null);

			
			  // The symbol stored here is what GetDuplicatedata and DeleteItem compare against.
			  if (sourceName.Equals("BSE"))
            {
                dataItem.Symbol = BSESymbol;
            }
            else
            {
                dataItem.Symbol = NSESymbol;
            }

            // Only entries whose value array has exactly five elements are expanded. Element 0 and
            // element 2 are passed as ints and element 1 as a string to the lookup with the NSE
            // symbol, and element 3 is the section's buy/sell value. The entry key must match one
            // of GetQuotes' section names for the row to record it.
            foreach (KeyValuePair<string, object[]> item in _strategy.StrategyMap)
            {
                if (item.Value != null && item.Value.Length == 5)
                {
                    mappedScrips = LookUpService.GetMappedSecurities(null, null, NSESymbol, (int)item.Value[0], (string)item.Value[1],
                                                    (int)(item.Value[2]));

                    // A null lookup result leaves the section's key unset and registers no packet.
                    GetQuotes(view, dataItem, mappedScrips, item.Key.ToString(), (string)item.Value[3]);
                }
            }
            #endregion

            // Connects the row to this instance's packet lists. ClearData disconnects it again.
            dataItem.GetFieldValueHandler = GetFieldValue;
            // The new row always goes to the end, so its grid row number is the new RowCount.
            _sawData.Add(dataItem);
            #endregion
        }

        /// <summary>
        /// Gets available quote packets of the strategy object
        /// </summary>
        /// <param name="index">Reference row index</param>
        /// <returns>Dictionary of packets with their Buy or Sell qualifier</returns>
        public Dictionary<QuotePacket, string> GetArbitragePackets(int index)
        {
            // The index is a 1-based grid row, resolved through GetDataItem. For each section the
            // strategy has selected, the switch picks the row's map key and buy/sell value for
            // that section.
            int qIndex;
            Dictionary<QuotePacket, string> dic = new Dictionary<QuotePacket, string>();

            // A row number of 0 or past the end gives null, and the method returns an empty
            // dictionary.
            SAWDataItem dataItem = GetDataItem(index) as SAWDataItem;
            if (dataItem != null)
            {
                string mapKey = "";
                string bs = "";

                foreach (string item in _strategy.SelectedSectionList)
                {
                    switch (item)
                    {
                        case "BSEEQ SECTION":
                            mapKey = dataItem.BseSectionMapKey;
                            bs = dataItem.BseSectionBuySell;
                            break;
                        case "EQ SECTION":
                            mapKey = dataItem.NseSectionMapKey;
                            bs = dataItem.NseSectionBuySell;
                            break;
                        case "CALL1 SECTION":
                            mapKey = dataItem.NseCall1SectionMapKey;
                            bs = dataItem.NseCall1SectionBuySell;
                            break;
                        case "CALL2 SECTION":
                            mapKey = dataItem.NseCall2SectionMapKey;
                            bs = dataItem.NseCall2SectionBuySell;
                            break;
                        case "FUT1 SECTION":
                            mapKey = dataItem.NseFut1SectionMapKey;
                            bs = dataItem.NseFut1SectionBuySell;
                            break;
                        case "FUT2 SECTION":
                            mapKey = dataItem.NseFut2SectionMapKey;
                            bs = dataItem.NseFut2SectionBuySell;
                            break;
                        case "PUT1 SECTION":
                            mapKey = dataItem.NsePut1SectionMapKey;
                            bs = dataItem.NsePut1SectionBuySell;
                            break;
                        case "PUT2 SECTION":
                            mapKey = dataItem.NsePut2SectionMapKey;
                            bs = dataItem.NsePut2SectionBuySell;
                            break;
                    }

                    // Sections with no key, or with a key that has no registered packet, add
                    // nothing.
                    if (!string.IsNullOrEmpty(mapKey))
                    {
                        if ((qIndex = _qouteMapKeys.IndexOf(mapKey)) != -1)
                        {
                            QuotePacket quote = _qoutes[qIndex] as QuotePacket;
                            if (quote != null)
                            {
                                // The dictionary is keyed by packet. If two selected sections
                                // share a packet, the first section's buy/sell value is kept.
                                if (!dic.ContainsKey(quote))
                                {
                                    dic.Add(quote, bs);
                                }
                            }
                                    
                        }
                    }
                }

            }

            return dic;
        }

        /// <summary>
        /// Number of grid rows. The grid's row indices for GetFieldValue run from 0 to RowCount -
        /// 1.
        /// </summary>
        public int RowCount
        {
            get { return _sawData.Count; }
        }

        /// <summary>
        /// Here rowIndex is a 0-based index into _sawData. The row resolves the value through the
        /// handler set in AddScrip. The compare path asks for the colour change of a field rather
        /// than its value.
        /// </summary>
        public object GetFieldValue(int rowIndex, int columnIndex, string fieldKey, string fieldType, bool isCalculated,
                           bool compareCurrentToPrevious, string section, ColumnDefinition colDef)
        {
            try
            {
                if (!compareCurrentToPrevious)
                {
                    if (_sawData == null)
                        return "";

                    // A request exactly one past the last row shows as blank. A larger index
                    // throws inside the try and comes back as null.
                    if (_sawData.Count == rowIndex)
                        return "";

                    SAWDataItem dataRow = (SAWDataItem)_sawData[rowIndex];

                    object data;
                    // For calculated columns the key goes in the row call's second argument; for
                    // quote fields it goes in the first.
                    if (isCalculated)
                    {
                        data = dataRow.GetFieldValue(null, fieldKey, false);
                    }
                    else
                    {
                        data = dataRow.GetFieldValue(fieldKey, null, false);
                    }
                    return data;
                }
                else
                {
                    if (_sawData == null)
                        return "";

                    SAWDataItem dataRow;
                    object data;

                    // For colour comparison the requested row is used, and a null comparison shows
                    // as blank.
                    if (_sawData.Count > rowIndex)
                    {
                        dataRow = (SAWDataItem)_sawData[rowIndex];
                        data = dataRow.GetFieldValue(fieldKey, null, true);
                        if (data == null)
                            return "";
                        else
                            return data;
                    }
                    else
                        return "";
                }
            }
            catch
            {
                // Any exception during lookup is reported as null, not as an empty string.
                return null;
            }
        }

        /// <summary>
        /// Always returns -1. Rows are added only through the six-argument overload.
        /// </summary>
        public int AddScrip(string sourceName, string scripCode)
        {
            return -1;
        }

        public int AddComplete(object dataSource)
        {
            return -1;
        }

        /// <summary>
        /// Does nothing; rows leave only through DeleteItem, CutSelectedItem and ClearData.
        /// </summary>
        public void DeleteScrip(string sourceName, string umc)
        {
        }

        /// <summary>
        /// Empties both packet lists together, which keeps them aligned.
        /// </summary>
        public void ClearData()
        {
            _qoutes.Clear();
            _qouteMapKeys.Clear();

            // Each row's handler is cleared first, so a row still referenced elsewhere can no
            // longer read from this instance.
            foreach (SAWDataItem row in _sawData)
            {
                row.GetFieldValueHandler = null;
            }

            _sawData.Clear();
        }

        /// <summary>
        /// The report name is not used. Returns each row's portfolio packet in row order and skips
        /// rows whose portfolio key has no packet. Rows sharing a portfolio key give the same
        /// packet more than once.
        /// </summary>
        public ArrayList GetData(string reportName)
        {

            ArrayList qouteDatas = new ArrayList();
            string mapKey;
            int index;
            QuotePacket qouteData;
            foreach (SAWDataItem dataItem in _sawData)
            {
                mapKey = dataItem.PortfolioMapKey;
                if (!string.IsNullOrEmpty(mapKey))
                {
                    if ((index = _qouteMapKeys.IndexOf(mapKey)) != -1)
                    {
                        qouteData = _qoutes[index] as QuotePacket;
                        if (qouteData != null)
                        {
                            qouteDatas.Add(qouteData);
                        }
                    }
                }
            }

            return qouteDatas;
        }

        /// <summary>
        /// Returns the same portfolio packets as GetData(string), one per row that has a registered
        /// packet.
        /// </summary>
        public ArrayList GetData()
        {
            ArrayList qouteDatas = new ArrayList();
            string mapKey;
            int index;
            QuotePacket qouteData;
            foreach (SAWDataItem dataItem in _sawData)
            {
                mapKey = dataItem.PortfolioMapKey;
                if (!string.IsNullOrEmpty(mapKey))
                {
                    if ((index = _qouteMapKeys.IndexOf(mapKey)) != -1)
                    {
                        qouteData = _qoutes[index] as QuotePacket;
                        if (qouteData != null)
                        {
                            qouteDatas.Add(qouteData);
                        }
                    }
                }
            }

            return qouteDatas;
            
        }

        /// <summary>
        /// Rows cannot be dragged; DragItem always returns -1.
        /// </summary>
        public bool CanDragItem
        {
            get { return false; }
        }

        public int DragItem(int fromRow, int toRow)
        {
            return -1;
        }

        /// <summary>
        /// Rows can be deleted; DeleteItem decides what is actually removed.
        /// </summary>
        public bool CanDeleteItem
        {
            get { return true; }
        }

        /// <summary>
        /// rowIndex is a 0-based index into _sawData. It returns -1 when nothing is removed, the
        /// bare row when only the row goes, or an object[2] of the row and its removed packets.
        /// CutSelectedItem tells these results apart.
        /// </summary>
        public object DeleteItem(int rowIndex)
        {
            try
            {
                if (_sawData != null && _sawData.Count > rowIndex)
                {
                    object[] objects = new object[2];

                    SAWDataItem currentDataItem = _sawData[rowIndex] as SAWDataItem;
                    if (currentDataItem != null)
                    {
                        for (int j = 0; j < _sawData.Count; j++)
                        {
                            if (j == rowIndex || _sawData.Count == 1)
                            {
                                SAWDataItem deletebleItem = _sawData[j] as SAWDataItem;
                                if (deletebleItem != null && currentDataItem.Symbol.Equals(deletebleItem.Symbol))
                                {

                                    // Collects each non-null section key with a false flag. Two
                                    // sections with the same key make Add throw; the catch then
                                    // returns -1 and nothing is removed.
                                    Dictionary<string, bool> dataCollection = new Dictionary<string, bool>();

                                    if (deletebleItem.BseSectionMapKey != null)
                                    {
                                        dataCollection.Add(deletebleItem.BseSectionMapKey, false);
                                    }
                                    if (deletebleItem.NseSectionMapKey != null)
                                    {
                                        dataCollection.Add(deletebleItem.NseSectionMapKey, false);
                                    }
                                    if (deletebleItem.NseCall1SectionMapKey != null)
                                    {
                                        dataCollection.Add(deletebleItem.NseCall1SectionMapKey, false);
                                    }
                                    if (deletebleItem.NseCall2SectionMapKey != null)
                                    {
                                        dataCollection.Add(deletebleItem.NseCall2SectionMapKey, false);
                                    }
                                    if (deletebleItem.NseFut1SectionMapKey != null)
                                    {
                                        dataCollection.Add(deletebleItem.NseFut1SectionMapKey, false);
                                    }
                                    if (deletebleItem.NseFut2SectionMapKey != null)
                                    {
                                        dataCollection.Add(deletebleItem.NseFut2SectionMapKey, false);
                                    }
                                    if (deletebleItem.NsePut1SectionMapKey != null)
                                    {
                                        dataCollection.Add(deletebleItem.NsePut1SectionMapKey, false);
                                    }
                                    if (deletebleItem.NsePut2SectionMapKey != null)
                                    {
                                        dataCollection.Add(deletebleItem.NsePut2SectionMapKey, false);
                                    }

                                    // When the check returns true and other rows remain, only the
                                    // row is removed. Its packets stay registered and the bare row
                                    // is returned.
                                    if (deletebleItem.CheckDuplicateSymbols(ref dataCollection) && _sawData.Count > 1)
                                    {
                                        _sawData.Remove(deletebleItem);
                                        return deletebleItem;
                                    }
                                    else
                                    {
                                        // When other rows remain and any key's flag is true after
                                        // the check, nothing is removed and -1 is returned. With a
                                        // single row, the row and its packets are always dropped.
                                        if (_sawData.Count > 1)
                                        {
                                            foreach (KeyValuePair<string, bool> item in dataCollection)
                                            {
                                                if (dataCollection[item.Key] == true)
                                                {
                                                    return -1;
                                                }
                                            }
                                        }
                                        // Each section key's packet is taken out of both lists at
                                        // the same position and collected for the caller. Null
                                        // keys are never stored, so they find nothing. The
                                        // portfolio key's packet is not among these and stays
                                        // registered.
                                        int index;
                                        ArrayList packetCollection = new ArrayList();
                                        if ((index = _qouteMapKeys.IndexOf(deletebleItem.BseSectionMapKey)) > -1)
                                        {
                                            packetCollection.Add(_qoutes[index]);

                                            _qouteMapKeys.RemoveAt(index);
                                            _qoutes.RemoveAt(index);

                                        }
                                        if ((index = _qouteMapKeys.IndexOf(deletebleItem.NseSectionMapKey)) > -1)
                                        {
                                            packetCollection.Add(_qoutes[index]);

                                            _qouteMapKeys.RemoveAt(index);
                                            _qoutes.RemoveAt(index);
                                        }
                                        if ((index = _qouteMapKeys.IndexOf(deletebleItem.NseFut1SectionMapKey)) > -1)
                                        {
                                            packetCollection.Add(_qoutes[index]);

                                            _qouteMapKeys.RemoveAt(index);
                                            _qoutes.RemoveAt(index);
                                        }
                                        if ((index = _qouteMapKeys.IndexOf(deletebleItem.NseFut2SectionMapKey)) > -1)
                                        {
                                            packetCollection.Add(_qoutes[index]);

                                            _qouteMapKeys.RemoveAt(index);
                                            _qoutes.RemoveAt(index);
                                        }
                                        if ((index = _qouteMapKeys.IndexOf(deletebleItem.NseCall1SectionMapKey)) > -1)
                                        {
                                            packetCollection.Add(_qoutes[index]);

                                            _qouteMapKeys.RemoveAt(index);
                                            _qoutes.RemoveAt(index);
                                        }
                                        if ((index = _qouteMapKeys.IndexOf(deletebleItem.NseCall2SectionMapKey)) > -1)
                                        {
                                            packetCollection.Add(_qoutes[index]);

                                            _qouteMapKeys.RemoveAt(index);
                                            _qoutes.RemoveAt(index);
                                        }
                                        if ((index = _qouteMapKeys.IndexOf(deletebleItem.NsePut1SectionMapKey)) > -1)
                                        {
                                            packetCollection.Add(_qoutes[index]);

                                            _qouteMapKeys.RemoveAt(index);
                                            _qoutes.RemoveAt(index);
                                        }
                                        if ((index = _qouteMapKeys.IndexOf(deletebleItem.NsePut2SectionMapKey)) > -1)
                                        {
                                            packetCollection.Add(_qoutes[index]);

                                            _qouteMapKeys.RemoveAt(index);
                                            _qoutes.RemoveAt(index);
                                        }

                                        _sawData.Remove(deletebleItem);


                                        data = deletebleItem;


                                        // Element 0 is the removed row and element 1 the list of
                                        // its removed packets.
                                        objects[0] = currentDataItem;
                                        objects[1] = packetCollection;
                                        return objects;
                                    }
                                }
                            }
                        }
                        
                    }
                }
            }
            catch
            {
            }
            // Reached when the index is out of range, no row qualifies, or an exception occurs.
            return -1;
        }

        /// <summary>
        /// Deletes the selected row through DeleteItem. It needs at least one packet and a
        /// selection, and keeps the row for PasteCutItem.
        /// </summary>
        public object CutSelectedItem()
        {
            object cut = null;
            if (_qoutes != null && _qoutes.Count > 0 && _selectedRowIndex != -1)
            {
                cut = DeleteItem(_selectedRowIndex);
                // With packets removed, the row is kept and the removed packets are returned.
                if (cut is object[])
                {
                    object[] objects = (object[])cut;
                    _cutPacket = objects[0];
                    return objects[1];
                }
                else if (cut is ArrayList)
                {   
                    return cut;
                }
                else if (cut is SAWDataItem)
                {
                    _cutPacket = cut;
                    return null;
                }
                else
                    return null;
            }
            else
                return null;
            
        }
        /// <summary>
        /// Always returns null; cutting by explicit row index is not supported.
        /// </summary>
        public object CutSelectedItem(int rowindex)
        {
            return  null;
        }
        /// <summary>
        /// Puts the cut row back at the current selected position. The selection must be a valid
        /// insert position from 0 to RowCount, or Insert throws.
        /// </summary>
        public bool PasteCutItem()
        {
            int index = _selectedRowIndex;
            SAWDataItem deletebleItem = _cutPacket as SAWDataItem;

            if (deletebleItem == null)
                return false;
            
            // Re-registers every non-empty section key, so packets dropped by the cut are
            // subscribed again. Keys still registered are kept as they are. The portfolio key is
            // not re-registered here.
            if (deletebleItem.BseSectionMapKey != null && deletebleItem.BseSectionMapKey.Length > 0)
            {
                RegisterQuotePacket(deletebleItem.BseSectionMapKey);
            }
            if (deletebleItem.NseSectionMapKey != null && deletebleItem.NseSectionMapKey.Length > 0)
            {
                RegisterQuotePacket(deletebleItem.NseSectionMapKey);
            }
            if (deletebleItem.NseCall1SectionMapKey != null && deletebleItem.NseCall1SectionMapKey.Length > 0)
            {
                RegisterQuotePacket(deletebleItem.NseCall1SectionMapKey);
            }
            if (deletebleItem.NseCall2SectionMapKey != null && deletebleItem.NseCall2SectionMapKey.Length > 0)
            {
                RegisterQuotePacket(deletebleItem.NseCall2SectionMapKey);
            }
            if (deletebleItem.NsePut1SectionMapKey != null && deletebleItem.NsePut1SectionMapKey.Length > 0)
            {
                RegisterQuotePacket(deletebleItem.NsePut1SectionMapKey);
            }
            if (deletebleItem.NsePut2SectionMapKey != null && deletebleItem.NsePut2SectionMapKey.Length > 0)
            {
                RegisterQuotePacket(deletebleItem.NsePut2SectionMapKey);
            }
            if (deletebleItem.NseFut1SectionMapKey != null && deletebleItem.NseFut1SectionMapKey.Length > 0)
            {
                RegisterQuotePacket(deletebleItem.NseFut1SectionMapKey);
            }
            if (deletebleItem.NseFut2SectionMapKey != null && deletebleItem.NseFut2SectionMapKey.Length > 0)
            {
                RegisterQuotePacket(deletebleItem.NseFut2SectionMapKey);
            }

            // _cutPacket is cleared after the insert, so a row is pasted only once per cut.
            _sawData.Insert(index, _cutPacket);
            _cutPacket = null;
            return true;
        }

        /// <summary>
        /// Always returns -1, meaning no row is found.
        /// </summary>
        public int SearchKey(string searchString)
        {
            return -1;
        }

        /// <summary>
        /// Sorting is not offered; SortData always returns false.
        /// </summary>
        public bool CanSort
        {
            get { return false; }
        }

        public bool SortData(string fieldKey, int columnIndex, bool isAsending, Type fieldType)
        {
            return false;
        }

        /// <summary>
        /// Blank rows are not offered; InsertBlankRow does nothing.
        /// </summary>
        public bool CanInsertBlankRow
        {
            get { return false; }
        }

        public void InsertBlankRow(int rowIndex)
        {
        }

        /// <summary>
        /// rowIndex is a 1-based grid row, and the guard compares it against the packet count. For
        /// example, rowIndex 3 sets _selectedRowIndex to 2 and reads _sawData[2]. selectedRows is
        /// not used.
        /// </summary>
        public object SetSelectedItems(int rowIndex, ArrayList selectedRows)
        {
            if (_qoutes != null && _qoutes.Count > 0 && rowIndex <= _qoutes.Count)
            {
                // rowIndex 0 sets the selection to -1, which clears it and yields no packet.
                _selectedRowIndex = rowIndex - 1;
                IPacket packet = null; 
                if (_selectedRowIndex >= 0)
                {
                    // The selected packet is the one registered for the row's portfolio key.
                    SAWDataItem dataItem = GetDataItem(rowIndex) as SAWDataItem;
                    int qIndex = dataItem != null ? _qouteMapKeys.IndexOf(dataItem.PortfolioMapKey) : -1;
                    if (qIndex != -1)
                        packet = _qoutes[qIndex] as IPacket;
                }
                if (packet != null)
                {
                    // A found packet becomes the application's selected packet and its
                    // market-depth packet. When no packet is found, the previous selection there
                    // stays.
                    EltaDorApplication.ApplicationController.SelectedPacket = packet;
                    EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = packet;
                }
                return packet;
            }
            else
                return null;
            
        }

        /// <summary>
        /// The multi-selection queries below are not supported and return null.
        /// </summary>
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

        /// <summary>
        /// Takes a 1-based row number: 1 gives _sawData[0]. Zero, negative numbers and numbers past
        /// RowCount give null.
        /// </summary>
        public object GetDataItem(int rowIndex)
        {
            if (rowIndex > 0 && _sawData != null && rowIndex <= _sawData.Count)
            {
                return _sawData[rowIndex - 1];
            }
            else
                return null;
        }

        /// <summary>
        /// Option chains are not supported here and give null.
        /// </summary>
        public object GetPutPacketOptionChain(string key)
        {
            return null;
        }

        public object[] GetIndexedDataRow(int rowIndex)
        {
            return null;
        }

        /// <summary>
        /// Only one row can be selected at a time.
        /// </summary>
        public bool CanSelectMultipleRows
        {
            get { return false; }
        }

        #endregion

        #region private

        /// <summary>
        /// Records the section's map key and buy/sell value on the row, then subscribes one packet
        /// per new key. A null mapkey or buySell leaves the row's earlier value for that section
        /// unchanged.
        /// </summary>
        void GetQuotes(VirtualGridDataView view, SAWDataItem dataItem, string[] mapkey, string section, string buySell)
        {
            string dfcMappedKey = null;
            QuotePacket qp;

            if (mapkey != null)
            {
                // DFC mapkey = dfcscrip + '!' + token
                dfcMappedKey = mapkey[0] + "!" + mapkey[1];
            }

            // A section name outside these cases sets nothing on the row, but its packet is still
            // subscribed below.
            switch (section)
            {
                case "BSEEQ SECTION":
                    if (dfcMappedKey != null)
                    {
                        dataItem.BseSectionMapKey = dfcMappedKey;
                    }
                    if (buySell != null)
                    {
                        dataItem.BseSectionBuySell = buySell;
                    }
                    break;
                case "EQ SECTION":
                    if (dfcMappedKey != null)
                    {
                        dataItem.NseSectionMapKey = dfcMappedKey;
                    }
                    if (buySell != null)
                    {
                        dataItem.NseSectionBuySell = buySell;
                    }
                    break;
                case "FUT1 SECTION":
                    if (dfcMappedKey != null)
                    {
                        dataItem.NseFut1SectionMapKey = dfcMappedKey;
                    }
                    if (buySell != null)
                    {
                        dataItem.NseFut1SectionBuySell = buySell;
                    }
                    break;
                case "FUT2 SECTION":
                    if (dfcMappedKey != null)
                    {
                        dataItem.NseFut2SectionMapKey = dfcMappedKey;
                    }
                    if (buySell != null)
                    {
                        dataItem.NseFut2SectionBuySell = buySell;
                    }
                    break;
                case "CALL1 SECTION":
                    if (dfcMappedKey != null)
                    {
                        dataItem.NseCall1SectionMapKey = dfcMappedKey;
                    }
                    if (buySell != null)
                    {
                        dataItem.NseCall1SectionBuySell = buySell;
                    }
                    break;
                case "CALL2 SECTION":
                    if (dfcMappedKey != null)
                    {
                        dataItem.NseCall2SectionMapKey = dfcMappedKey;
                    }
                    if (buySell != null)
                    {
                        dataItem.NseCall2SectionBuySell = buySell;
                    }
                    break;
                case "PUT1 SECTION":
                    if (dfcMappedKey != null)
                    {
                        dataItem.NsePut1SectionMapKey = dfcMappedKey;
                    }
                    if (buySell != null)
                    {
                        dataItem.NsePut1SectionBuySell = buySell;
                    }
                    break;
                case "PUT2 SECTION":
                    if (dfcMappedKey != null)
                    {
                        dataItem.NsePut2SectionMapKey = dfcMappedKey;
                    }
                    if (buySell != null)
                    {
                        dataItem.NsePut2SectionBuySell = buySell;
                    }
                    break;
                case "Portfolio":
                    if (dfcMappedKey != null)
                    {
                        dataItem.PortfolioMapKey = dfcMappedKey;
                    }
                    break;

           }

            // a map key is found and valid view possible
            if (dfcMappedKey != null && view != null)
            {
                // A key already present reuses its packet, which is how rows sharing a security
                // share one packet.
                if (_qouteMapKeys.IndexOf(dfcMappedKey) == -1)
                {
                    // A null packet stores nothing. The row keeps its key, and field reads for
                    // that key return null.
                    qp = EltaDorApplication.WatchController.AddSpreadWatchScrips(view, mapkey);
                    if (qp != null)
                    {
                        _qoutes.Add(qp);
                        _qouteMapKeys.Add(dfcMappedKey);
                    }
                }
            }
        }

        /// <summary>
        /// Handler given to every row. It returns null when the key has no packet. Otherwise it
        /// returns the field's current value, or its current-versus-previous comparison as a number
        /// when isColorChange is set.
        /// </summary>
        private object GetFieldValue(string dfcMapKey, string quoteFieldKey, bool isColorChange)
        {
            int index = -1;
            if ((index = _qouteMapKeys.IndexOf(dfcMapKey)) != -1)
            {
                QuotePacket quote = (QuotePacket)_qoutes[index];
                if (quote != null)
                {
                    // returns current value
                    if (!isColorChange)   
                    {
                        return quote.getFieldValue(quoteFieldKey);
                    }
                    //returns change in color
                    return quote.CompareCurrentPrev(quoteFieldKey, "Number");

                }
            }

            return null;
        }

        /// <summary>
        /// Used by PasteCutItem to subscribe a section key again. It does nothing for an empty key
        /// or before any AddScrip has set _view.
        /// </summary>
        private void RegisterQuotePacket(string dfcMapKey)
        {
            if (dfcMapKey == null || dfcMapKey.Length == 0 || _view == null)
            {
                return;
            }

            // Rebuilds the same five-field array AddScrip uses from the scrip details for this
            // key.
            ExternalFields ef = LookUpService.GetScripCodeDetails(dfcMapKey, "");

            string[] mkey = new string[] {ef.GetFieldValue("EXCHANGE").ToString(),
                                            ef.GetFieldValue("DFCSCRIPCODE").ToString(), ef.GetFieldValue("TOKEN").ToString(),
                                            ef.GetFieldValue("SHORTNAME").ToString(), ef.GetFieldValue("COMPANYNAME").ToString()};
           
            QuotePacket packet = EltaDorApplication.WatchController.AddSpreadWatchScrips(_view, mkey);
            // The packet is stored only when both the packet and the key are new, which keeps the
            // two lists aligned one to one.
            if (packet != null && !_qoutes.Contains(packet) && !(_qouteMapKeys.Contains(dfcMapKey)))
            {
                _qoutes.Add(packet);
                _qouteMapKeys.Add(dfcMapKey);
            }
                
        }

        #endregion




        #region IListData Members


        /// <summary>
        /// Method is not used and implemented
        /// </summary>
        /// <param name="dRow"></param>
        /// <param name="rowIndex"></param>
        /// <param name="updateType"></param>
        public void InsertRowAt(ref object dRow, int rowIndex, UpdateType updateType)
        {
        }

        #endregion

        #region IListData Members


        /// <summary>
        /// Always throws; this data source offers no summary table.
        /// </summary>
        public System.Data.DataTable getSummaryTable()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
