/*
 * Groups a column profile's available columns into named sections and rebuilds the selected
 * columns from whichever sections are selected. InitializeSectionProfile files each column ID
 * under its section; unsectioned columns before the first sectioned one form a header group, and
 * later ones a footer group. SyncSelectedList then emits header columns, then the selected
 * sections in available-list order, then footer columns. LoadStrategy reads a named strategy
 * through StrategyMakerDAL, replaces entries in the strategy map, appends the strategy's columns
 * to the footer group, selects the loaded sections and locks the selection. UpdateSectionList and
 * LoadStrategy rely on the section map that InitializeSectionProfile builds; before that map
 * exists, SyncSelectedList finds no mapped columns apart from loaded strategy columns.
 */
using System;
using System.Data;
using EltaDor.Framework.Trading;
using System.Collections.Generic;
using EltaDor.DAL;

namespace EltaDor.Framework.Services
{
    [Serializable()]
    public class SectionProfile : ColumnProfile
    {
        #region Constants and Attributes

        public const string Section_BLANK = "";
        /// <summary>
        /// Section names as they appear on column definitions and as strategy map keys;
        /// LoadStrategy translates database names such as FUTURE1 onto them.
        /// </summary>
        public const string Section_BSE = "BSEEQ SECTION";
        public const string Section_NSE = "EQ SECTION";
        public const string Section_FUT1 = "FUT1 SECTION";
        public const string Section_FUT2 = "FUT2 SECTION";
        public const string Section_CALL1 = "CALL1 SECTION";
        public const string Section_CALL2 = "CALL2 SECTION";
        public const string Section_PUT1 = "PUT1 SECTION";
        public const string Section_PUT2 = "PUT2 SECTION";

        /// <summary>
        /// Side values kept at index 3 of a strategy entry.
        /// </summary>
        public const string Field_BUY = "BUY";
        public const string Field_SELL = "SELL";

        /// <summary>
        /// Map keys for unsectioned columns; SyncSelectedList adds them by name, the header first
        /// and the footer last, rather than through the section lists.
        /// </summary>
        private const string HEADER_SECTION = "_HeaderSection";
        private const string FOOTER_SECTION = "_FooterSection";

        /// <summary>
        /// Section names in order of first appearance; the available order fixes output order in
        /// SyncSelectedList, while the selected list only decides membership.
        /// </summary>
        private List<string> _availableSectionList;
        private List<string> _selectedSectionList;

        /// <summary>
        /// Starts false, is set false again by InitializeSectionProfile and becomes true once a
        /// strategy loads; only a getter exposes it.
        /// </summary>
        private bool _isSelectionLocked;

        /// <summary>
        /// Maps each section name, and the header and footer keys, to column IDs in the order they
        /// were filed.
        /// </summary>
        private Dictionary<string, List<int>> _sectionColumnDefinationsMap;
        /// <summary>
        /// Keys are the section constants; LoadStrategy sets index 4 of a replaced entry to false,
        /// and that flag is what makes a section count as selected after loading.
        /// </summary>
        private Dictionary<string, object[]> _strategyMap;

        private string _strategyName;

        /// <summary>
        /// Stays null until InitializeSectionProfile builds it, so DefaultList returns null before
        /// then.
        /// </summary>
        private List<string> _defaultList;

        #endregion

        #region Constructor
        public SectionProfile()
        {
            _isSelectionLocked = false;

            _availableSectionList = new List<string>();
            _selectedSectionList = new List<string>();

            _sectionColumnDefinationsMap = new Dictionary<string, List<int>>();

            _strategyName = "";

            
            // One default entry for each of the eight section constants, each flagged true at
            // index 4 so LoadStrategy can tell it from a loaded entry.
            _strategyMap = new Dictionary<string, object[]>();
            _strategyMap.Add(Section_BSE, new object[] { -1, null, -1, Field_BUY, true });
            _strategyMap.Add(Section_NSE, new object[] { -1, null, -1, Field_BUY, true });
            _strategyMap.Add(Section_FUT1, new object[] { 0, null, -1, Field_BUY, true });
            _strategyMap.Add(Section_FUT2, new object[] { 1, null, -1, Field_BUY, true });
            _strategyMap.Add(Section_CALL1, new object[] { 0, "CE", 0, Field_BUY, true });
            _strategyMap.Add(Section_CALL2, new object[] { 1, "CE", 0, Field_BUY, true });
            _strategyMap.Add(Section_PUT1, new object[] { 0, "PE", 0, Field_BUY, true });
            _strategyMap.Add(Section_PUT2, new object[] { 1, "PE", 0, Field_BUY, true });
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The getters return the live lists and map, so changes a caller makes to them take effect
        /// at the next SyncSelectedList.
        /// </summary>
        public List<string> AvailableSectionList
        {
            get
            {
                return _availableSectionList;
            }
        }

        public List<string> SelectedSectionList
        {
            get
            {
                return _selectedSectionList;
            }
        }

        public List<string> DefaultList
        {
            get 
            { 
                return _defaultList; 
            }
        }

        public bool IsSectionlocked
        {
            get
            {
                return _isSelectionLocked;
            }
        }

        public string StrategyName
        {
            get
            {
                return _strategyName;
            }
        }

        public Dictionary<String, object[]> StrategyMap
        {
            get
            {
                return _strategyMap;
            }
        }

        #endregion

        #region Public Methods

        public void InitializeSectionProfile()
        {
            
            // Turns true at the first column that has a section and stays true. With sections
            // none, X, none, Y, none, the first column goes to the header group and the third and
            // fifth to the footer; the map is not cleared, so a second call files every ID again.
            bool foundNonEmptySection = false;

            for (int i = 0; i < this.AvailableColumnList.Count; i++)
            {
                ColumnDefinition column = (ColumnDefinition)this.AvailableColumnList[i];

                AddToSectionColumnDefinitionMap(column.Section, column, foundNonEmptySection);

                if (!(String.IsNullOrEmpty(column.Section)))
                {
                    foundNonEmptySection = true;
                    // Contains keeps each section once, in order of first appearance.
                    if (!_availableSectionList.Contains(column.Section))
                    {
                        _availableSectionList.Add(column.Section);
                    }
                }
            }
            
            //Add the sections based on the Selected Columns
            for (int i = 0; i < this.SelectedColumnList.Count; i++)
            {
                ColumnDefinition column = (ColumnDefinition)this.SelectedColumnList[i];
                
                // Selected sections come from the columns already in the selected list, before
                // SyncSelectedList rebuilds that list.
                if (!(String.IsNullOrEmpty(column.Section)))
                {
                    if (!_selectedSectionList.Contains(column.Section))
                    {
                        _selectedSectionList.Add(column.Section);
                    }
                }
            }

            CreateDefaultList();

            // SyncSelectedList clears and rebuilds the selected columns, so it must run after the
            // selected sections have been read from them.
            SyncSelectedList();

            _isSelectionLocked = false;
        }

        /// <summary>
        /// Used to update the sctions onto the profile
        /// </summary>
        /// <param name="availableSections"></param>
        /// <param name="selectedSections"></param>
        public void UpdateSectionList(List<string> availableSections, List<string> selectedSections)
        {
            // Entries are copied, so later changes to the caller's lists do not reach the profile;
            // a null argument throws in its foreach after both lists have already been cleared.
            this._availableSectionList.Clear();
            this._selectedSectionList.Clear();

            foreach (string section in availableSections)
            {
                this._availableSectionList.Add(section);
            }
            foreach (string section in selectedSections)
            {
                this._selectedSectionList.Add(section);
            }

            // The section map is left alone; only which mapped sections reach the selected columns
            // changes.
            this.SyncSelectedList();
        }

        public void LoadStrategy(string strategyName)
        {
            // The name is stored even when no strategy by that name exists, and in that case
            // nothing else changes and the lock is not set.
            _strategyName = strategyName;
            int strategyId = -1;

            using (StrategyMakerDAL strategyMakerDAL = new StrategyMakerDAL())
            {
                strategyId = strategyMakerDAL.GetStrategyIdFromName(strategyName);
                // A result of -1 means no match; everything below runs only for a found ID.
                if (strategyId != -1)
                {
                    DataSet dataSet = strategyMakerDAL.GetStrategySecions(strategyId);

                    if ((dataSet != null) && (dataSet.Tables.Count > 0))
                    {
                        DataTable dataTable = dataSet.Tables[0];

                        foreach (DataRow row in dataTable.Rows)
                        {
                            string sectionName = row["SectionName"].ToString();
                            string buyOrSell = row["BuyOrSell"].ToString();
                            int expiryTime;
                            // Empty expiry or strike text becomes -1; other values go through
                            // Convert.ToInt32.
                            if (string.IsNullOrEmpty(row["ExpiryTime"].ToString()))
                                expiryTime = -1;
                            else
                                expiryTime = Convert.ToInt32(row["ExpiryTime"]);
                            int strikePrice;
                            if (string.IsNullOrEmpty(row["StrikePrice"].ToString()))
                                strikePrice = -1;
                            else
                                strikePrice = Convert.ToInt32(row["StrikePrice"]);

                            // Only an exact B counts as a buy; any other text, including empty
                            // text or a lowercase b, becomes SELL.
                            if (buyOrSell == "B")
                                buyOrSell = Field_BUY;
                            else
                                buyOrSell = Field_SELL;

                            // Each loaded entry replaces the default with its flag set false, and
                            // unlisted names are skipped. For example, a FUTURE1 row with expiry
                            // 1, empty strike and side B gives FUT1 SECTION the entry 1, null, -1,
                            // BUY, false.
                            switch (sectionName)
                            {
                                case "BSEEQUITIES":
                                    _strategyMap[Section_BSE] = new object[] { expiryTime, null, strikePrice, buyOrSell, false};
                                    break;
                                case "NSEEQUITIES":
                                    _strategyMap[Section_NSE] = new object[] { expiryTime, null, strikePrice, buyOrSell, false};
                                    break;
                                case "FUTURE1":
                                    _strategyMap[Section_FUT1] = new object[] { expiryTime, null, strikePrice, buyOrSell, false };
                                    break;
                                case "FUTURE2":
                                    _strategyMap[Section_FUT2] = new object[] { expiryTime, null, strikePrice, buyOrSell, false };
                                    break;
                                case "OPTIONCALL1":
                                    _strategyMap[Section_CALL1] = new object[] { expiryTime, "CE", strikePrice, buyOrSell, false };
                                    break;
                                case "OPTIONCALL2":
                                    _strategyMap[Section_CALL2] = new object[] { expiryTime, "CE", strikePrice, buyOrSell, false };
                                    break;
                                case "OPTIONPUT1":
                                    _strategyMap[Section_PUT1] = new object[] { expiryTime, "PE", strikePrice, buyOrSell, false };
                                    break;
                                case "OPTIONPUT2":
                                    _strategyMap[Section_PUT2] = new object[] { expiryTime, "PE", strikePrice, buyOrSell, false };
                                    break;


                            }

                        }
                    }
                    // Runs whether or not the sections query returned any rows.
                    DataSet columnData = strategyMakerDAL.GetStrategyColumns(strategyId);
                    if ((columnData != null) && (columnData.Tables.Count > 0))
                    {
                        DataTable dataTable = columnData.Tables[0];

                        foreach (DataRow row in dataTable.Rows)
                        {
                            string keyExpression = row["KeyExpression"].ToString();
                            string columnName = row["ColumnName"].ToString();
                            // Strategy columns are added to the available list as string columns, each
                            // with an ID of its own from 1000 on, by which the sections find it.
                            // A null section with the flag true puts them in the footer group.
                            ColumnDefinition colDef = GetColumnDefinition(columnName, typeof(string).ToString(), 1000 + AvailableColumnList.Count, false, true, keyExpression, "", "", true);
                            AvailableColumnList.Add(colDef);
                            // Filed under the footer key; loading a strategy again appends its
                            // columns once more with new IDs.
                            AddToSectionColumnDefinitionMap(null, colDef, true);
                        }
                    }

                    // The map is never reset, so entries replaced by this load or an earlier one
                    // are selected, while sections still holding constructor defaults are left
                    // out.
                    _selectedSectionList.Clear();
                    foreach (KeyValuePair<string, object[]> item in _strategyMap)
                    {
                        string section = item.Key;
                        object[] sectionArray = item.Value;
                        //Array at index 0 represents expiryTime, index 1 represents option type, 2 Represents StrikePrice, 3 represents Buy or Sell and 4 marks a default entry.
                        if ((!(string.IsNullOrEmpty(section))) && (sectionArray != null) && (sectionArray.Length == 5)
                            && (!(bool)sectionArray[4]) && (!_selectedSectionList.Contains(section)))
                        {
                            _selectedSectionList.Add(section);
                        }
                    }

                    // A loaded section contributes columns only if it is also in the available
                    // list, because SyncSelectedList walks that list.
                    SyncSelectedList();
                    _isSelectionLocked = true;
                }
            }
        }

        private void SyncSelectedList()
        {
            //1. Reset the selected list
            this.SelectedColumnList.Clear();

            //2. Add Header Column
            this.AddColumnsToMap(HEADER_SECTION);

            //3. Add selected section columns to the selected list
            for (int idxSection = 0; idxSection < this.AvailableSectionList.Count; idxSection++)
            {
                string availableSection = this.AvailableSectionList[idxSection];

                // Walking the available list keeps column order fixed by first appearance,
                // whatever order sections were selected in; a selected name missing from the
                // available list is ignored.
                if (this.SelectedSectionList.IndexOf(availableSection) != -1)
                {
                    this.AddColumnsToMap(availableSection);
                }
            }
            
            //4. Add selected footer columns to the selected list
            this.AddColumnsToMap(FOOTER_SECTION);
        }

        private void AddColumnsToMap(string section)
        {
            List<int> idxColumnsList = null;
            // A key missing from the map adds nothing. Each stored ID is looked up through
            // AvailableColumnList.IndexOf, and the entry at that position is added if it is a
            // ColumnDefinition.
            if (this._sectionColumnDefinationsMap.ContainsKey(section))
            {
                idxColumnsList = this._sectionColumnDefinationsMap[section];

                for (int idxColumn = 0; idxColumn < idxColumnsList.Count; idxColumn++)
                {
                    ColumnDefinition colDef = this.AvailableColumnList[this.AvailableColumnList.IndexOf(idxColumnsList[idxColumn])] as ColumnDefinition;

                    if (colDef != null)
                        this.SelectedColumnList.Add(colDef);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sectionName"></param>
        /// <param name="coldef"></param>
        private void AddToSectionColumnDefinitionMap(string sectionName, ColumnDefinition coldef, bool foundNonEmptySection)
        {
            // A null or empty name goes to the header key while foundNonEmptySection is false and
            // to the footer key once it is true. A key's list is created on first use, and IDs are
            // appended with duplicates kept.
            List<Int32> idxColumnsList = null;
            string section = sectionName;
            if (String.IsNullOrEmpty(sectionName))
            {
                if (!foundNonEmptySection)
                {
                    section = HEADER_SECTION; //Header Section
                }
                else
                {
                    section = FOOTER_SECTION; //Footer Section
                }
            }

            if (this._sectionColumnDefinationsMap.ContainsKey(section))
            {
                idxColumnsList = (List<int>)this._sectionColumnDefinationsMap[section];
            }
            else
            {
                idxColumnsList = new List<int>();
                this._sectionColumnDefinationsMap[section] = idxColumnsList;
            }
            idxColumnsList.Add(coldef.ID);
        }

        private void CreateDefaultList()
        {
            // Each call builds a new list of the eight section constants in a fixed order and
            // replaces any earlier one.
            _defaultList = new List<string>();
            _defaultList.Add(Section_BSE);
            _defaultList.Add(Section_NSE);
            _defaultList.Add(Section_FUT1);
            _defaultList.Add(Section_FUT2);
            _defaultList.Add(Section_CALL1);
            _defaultList.Add(Section_CALL2);
            _defaultList.Add(Section_PUT1);
            _defaultList.Add(Section_PUT2);
        }


        #endregion
    }
}
