/*
 * Backs a report grid with rows read from EltaDorApplication.ReportDataCache, filtered and sorted
 * per request. Each reset, sort or update builds a ReportMetadata request keyed by its timestamp,
 * registers it in the message loop, and fetches its pages through requestingPage. When the
 * request's commit page arrives, the request becomes the committed _reportMetaData, and syncGrid
 * raises OnRequestingDataPageEventHandler so the grid redraws. If an older request commits while
 * newer ones are queued, every pending entry except the newest is dropped. Grid reads such as
 * field values, selection and search go through GetPageRowIndex against the committed current
 * page. Multi-select reports track their selection by primary key.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Data;
using System.Collections;
using System.Web;
using System.Windows.Forms;


namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// Serves one report view at a time through IListViewData and raises page-ready notifications
    /// through IListPageSync. The scrip, drag, cut, paste and insert members of the interface only
    /// return their neutral values here.
    /// </summary>
    internal class ReportsData : EltaDor.Framework.Interfaces.IListViewData, EltaDor.Framework.Interfaces.IListPageSync
    {

        /// <summary>
        /// Guards _messageLoop, _syncMap and _lastKeyInMessageLoop. Request registration, page
        /// storage, commit and GetLastRequest all touch them.
        /// </summary>
        private object _messageLoopSync = new object();
        /// <summary>
        /// Serializes requestingPage, so only one page fetch and commit runs at a time.
        /// </summary>
        private object _requestingPageSync = new object();


        #region public Methods

        /// <summary>
        /// new ReportMetadata() gives the default struct, so names, CurrentPage and every
        /// collection start null and IsIntializedData is false. The first three-argument ResetData
        /// therefore sees a change for any non-null report name and builds a full request.
        /// </summary>
        public ReportsData()
        {
            // -1 turns paging off: each request loads the whole filtered result as page 1, and
            // grid row indexes map straight onto CurrentPage.
            _pageLength = -1;
            _reportMetaData = new ReportMetadata();
            _messageLoop = new Dictionary<string, ReportMetadata>();
            _syncMap = new Dictionary<string, int>();
            _lastKeyInMessageLoop = "";
            _inValidFields = new List<string>();
            _requestedPagesRows = new Dictionary<int, List<int>>();
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// The committed request that every grid read uses. requestingPage replaces it wholesale
        /// when a request's commit page arrives.
        /// </summary>
        private ReportMetadata _reportMetaData;
        private int _pageLength;
        /// <summary>
        /// Page number mapped to the row indexes the grid asked for before that page was loaded.
        /// syncGrid drops a page's entry once it loads, and a reset replaces the whole dictionary.
        /// </summary>
        private Dictionary<int, List<int>> _requestedPagesRows;
        /// <summary>
        /// Field keys whose lookup threw in GetFieldValue. Those keys render as empty text until a
        /// reset replaces the list.
        /// </summary>
        private List<string> _inValidFields;

        #region MessageLoop and SyncMap

        /// <summary>
        /// Pending requests keyed by RequestDateTime. Each one holds the pages fetched so far.
        /// </summary>
        private Dictionary<string, ReportMetadata> _messageLoop;
        /// <summary>
        /// For each pending key, this holds the page number whose arrival commits that request: the
        /// last entry of its reload list.
        /// </summary>
        private Dictionary<string, int> _syncMap;
        /// <summary>
        /// Key of the newest registered request. It becomes "" once that request has committed.
        /// </summary>
        private string _lastKeyInMessageLoop;

        #endregion

        #endregion

        #region private Struct

        /// <summary>
        /// This is a value type, so each assignment copies the scalar fields. The copies still
        /// share DataPages, SelectedRows and AllPrimaryKeys, so clearing or adding to those through
        /// one copy shows in every copy of the same instance.
        /// </summary>
        private struct ReportMetadata
        {
            public string DBTableName;
            public string ReportName;
            public string SortField;
            public bool IsAsending;
            public string FilterExpression;
            public int PageLength;
            public string[] PrimaryKeysColumnNames;
            /// <summary>
            /// Starts as the provisional count set by RefreshData. requestingPage replaces it with
            /// the length of the fetched rows.
            /// </summary>
            public int RowCount;
            public int TotalPages;
            public EltaDor.Framework.Services.UpdateType UpdateType;
            public int CurrentPageNumber;
            /// <summary>
            /// Values of the first primary key column in result order, filled only when paging is
            /// off. Entry i holds the key of 0-based row i.
            /// </summary>
            public List<string> AllPrimaryKeys;
            /// <summary>
            /// -1 means nothing is selected. In single-select reports it is a 0-based row index. In
            /// multi-select reports it is a 1-based row number that GetSelectedRows later turns
            /// into a key.
            /// </summary>
            public int SelectedRowIndex;
            /// <summary>
            /// Primary key strings of the selected rows. These let a selection follow its rows when
            /// the order changes.
            /// </summary>
            public ArrayList SelectedRows;
            public DataRow[] CurrentPage;
            /// <summary>
            /// Page number mapped to the rows fetched for it.
            /// </summary>
            public Dictionary<int, DataRow[]> DataPages;
            public bool IsIntializedData;
            /// <summary>
            /// Formatted request time. It doubles as the key in _messageLoop and _syncMap.
            /// </summary>
            public string RequestDateTime;
            public DataRow[] CurrentPageRows;
            public DataTable CurrentPageSummary;


            #region Public Methods

            /// <summary>
            /// -1 marks total pages, page number and selection as unset. The collections are new,
            /// so a request built here shares nothing with earlier ones.
            /// </summary>
            public ReportMetadata(string dbTableName, string reportName, string filterExpression, string sortField, bool isAsending, int pageLength)
            {
                this.DBTableName = dbTableName;
                this.ReportName = reportName;
                this.SortField = sortField;
                this.IsAsending = isAsending;
                this.FilterExpression = filterExpression;
                this.PageLength = pageLength;
                this.RowCount = 0;
                this.TotalPages = -1;
                this.UpdateType = EltaDor.Framework.Services.UpdateType.None;
                this.CurrentPageNumber = -1;
                this.CurrentPage = null;
                this.CurrentPageSummary = null;
                this.CurrentPageRows = null;
                this.DataPages = new Dictionary<int, DataRow[]>();
                this.SelectedRowIndex = -1;
                this.IsIntializedData = false;
                this.RequestDateTime = "";
                this.SelectedRows = new ArrayList();
                this.PrimaryKeysColumnNames = null;
                this.AllPrimaryKeys = new List<string>();
            }

            /// <summary>
            /// Sort field and direction are not compared, so a sort change alone does not count as
            /// a change. The comparison is ordinal, and null equals only null.
            /// </summary>
            public bool IsMetaInformationChanged(string reportName, string tableName, string filterExpression)
            {
                if (this.ReportName != reportName)
                {
                    return true;
                }
                if (this.DBTableName != tableName)
                {
                    return true;
                }
                if (this.FilterExpression != filterExpression)
                {
                    return true;
                }
                return false;
            }
            #endregion
        }

        #endregion

        #region IListViewData Members

        public string ReportName
        {
            get { return _reportMetaData.ReportName; }
        }

        public bool CanSelectMultipleRows
        {
            get
            {
                // Only the reports that RefreshData gives a primary key column get multi-row
                // selection. The value follows the committed request.
                return _reportMetaData.PrimaryKeysColumnNames != null;
            }
        }

        public int RowCount
        {
            get
            {
                // After a commit this is the number of rows fetched, not the provisional count.
                return _reportMetaData.RowCount;
            }
        }

        public List<string> InValidFields
        {
            get
            {
                // The setter replaces the list object itself. A reset in RefreshData swaps in a
                // new empty list again.
                return _inValidFields;
            }
            set { _inValidFields = value; }
        
        }

        /// <summary>
        /// Returns the display value for one cell. It applies report-specific masking and number
        /// formatting, and falls back to the raw column value.
        /// </summary>
        public object GetFieldValue(int rowIndex, int columnIndex, string fieldKey, string fieldType, bool isCalculated, bool compareCurrentToPrevious, string section, ColumnDefinition colDef)
        {
            // When the grid asks for a comparison with the previous value, "=" comes back without
            // reading the row.
            if (!compareCurrentToPrevious)
            {
                // rowIndex is 0-based. The row is null while no page is loaded or the page is
                // still being fetched, and the cell then shows "".
                DataRow drow = GetDataRow(rowIndex);
                if (drow != null)
                {
                    try
                    {
                        // Marker rows, found by the listed id column holding the listed value,
                        // print as dashes in every column of these four reports.
                        if (ReportName.ToUpper() == "NETPOSITION" && drow["NetPositionID"].ToString() == "999999998")
                        {
                            return "---------";
                        }
                        else if (ReportName.ToUpper() == "PORTFOLIONETWORTH" && drow["PortfolioNetWorthID"].ToString() == "999999998")
                        {
                            return "---------";
                        }
                        else if (ReportName.ToUpper() == "DPHOLDINGREPORT" && drow["ClientCode"].ToString() == "999999999998")
                        {
                            return "---------";
                        }
                        else if (ReportName.ToUpper().Equals("COMBINEDNETPOSITION") && drow["ClientCode"].ToString().Equals("999999998"))
                        {
                            return "---------";
                        }
                        else if (_inValidFields.IndexOf(fieldKey) == -1)
                        {
                            // For these two reports zero values print blank. For example, "0.00"
                            // gives "".
                            if (ReportName.ToUpper() == "NETPOSITION" || ReportName.ToUpper() == "PORTFOLIONETWORTH")
                            {
                                if (drow[fieldKey].ToString() == "0" || drow[fieldKey].ToString().Trim()  == "0.00" || drow[fieldKey].ToString().Trim() == "0.0000")
                                {
                                    return "";
                                }
                            }
                            if (fieldKey.ToUpper().Equals("NET PRICE") && ReportName.ToUpper() == "NETPOSITION")
                            {
                                double result = 0;
                                if (!string.IsNullOrEmpty(drow["Net Price"].ToString()))
                                {
                                    result = Convert.ToDouble(drow["Net Price"].ToString());
                                    if (drow["Exchange"].Equals("CDNSE") || drow["Exchange"].Equals("MCXSX") || drow["Exchange"].Equals("CDBSE"))
                                    {
                                        return result.ToString("0.0000");
                                    }
                                    else
                                        return result.ToString("0.00");
                                }
                                else
                                    return "";
                            }
                            // With the net-position preference on, the listed price and value
                            // columns get the same exchange-based rounding. Other columns fall
                            // through to the checks below.
                            if (EltaDor.Framework.Controllers.PreferencesController.IsMyNetPositionOpen && ReportName.ToUpper().Equals("NETPOSITION"))
                            {
                                double resultvalue = 0;
                                if (fieldKey.ToUpper().Equals("BUY AVG") || fieldKey.ToUpper().Equals("SELL AVG") || fieldKey.ToUpper().Equals("MARKETPRICE") || fieldKey.ToUpper().Equals("TOUCHLINE") || fieldKey.ToUpper().Equals("BUY VAL") || fieldKey.ToUpper().Equals("SELL VAL") || fieldKey.ToUpper().Equals("NET VAL") || fieldKey.ToUpper().Equals("BREAK EVEN PRICE"))
                                {
                                    if (!string.IsNullOrEmpty(drow[fieldKey].ToString()))
                                    {
                                        resultvalue = Convert.ToDouble(drow[fieldKey].ToString());
                                        if (drow["Exchange"].Equals("CDNSE") || drow["Exchange"].Equals("MCXSX") || drow["Exchange"].Equals("CDBSE"))
                                        {
                                            return resultvalue.ToString("0.0000");
                                        }
                                        else
                                            return resultvalue.ToString("0.00");
                                    }
                                    else
                                    {
                                        return "";
                                    }
                                }
                            
                            
                            }
                            // Bulk order cells are read by the column's display text, not the
                            // field key. Rows that are neither Unchanged nor Added show as "".
                            if (ReportName.ToUpper() == "BULKORDER")
                            {
                                if (drow.RowState == DataRowState.Unchanged || drow.RowState == DataRowState.Added)
                                {
                                    return drow[colDef.DisplayText];
                                }
                                else
                                    return "";
                            }
                            if (ReportName.ToUpper() == "NETPOSITION" || ReportName.ToUpper() == "PORTFOLIONETWORTH")
                            {
                                if (drow[fieldKey].ToString() == "0" || drow[fieldKey].ToString() == "0.00" || drow[fieldKey].ToString() == "0.0000")
                                {
                                    return "";
                                }
                            }
                            // Only Unchanged or Added rows show their value. Modified and Deleted
                            // rows render as empty text.
                            if (drow.RowState == DataRowState.Unchanged || drow.RowState == DataRowState.Added)                            
                            {
                                return drow[fieldKey];
                            }
                            else
                                return "";
                        }
                    }
                    catch
                    {
                        // Any exception, such as a missing column or a failed number conversion,
                        // marks the key so later calls skip the lookup.
                        if (_inValidFields.IndexOf(fieldKey) == -1)
                        {
                            _inValidFields.Add(fieldKey);
                        }
                    }
                }
                return "";
            }
            else
            {
                return "=";
            }
        }

        public int AddScrip(string sourceName, string scripCode)
        {
            // Scrips cannot be added to a report, and -1 signals that no row was added.
            return -1;
        }

        public int AddComplete(object dataSource)
        {
            return -1;
        }

        public void DeleteScrip(string sourceName, string umc)
        {
        }

        public void ClearData()
        {
        }

        public ArrayList GetData(string reportName)
        {
            // new ArrayList throws ArgumentNullException on a null collection, so this needs a
            // loaded page. The committed current page comes back whatever reportName is.
            return new ArrayList(_reportMetaData.CurrentPage);
        }

        public ArrayList GetData()
        {
            return new ArrayList(_reportMetaData.CurrentPage);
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
            // An empty search string returns 0, the first row.
            if (string.IsNullOrEmpty(searchString))
            {
                return 0;
            }

            // The search starts at the selected row itself, so a match on that row is returned
            // first.
            int startIndex = _reportMetaData.SelectedRowIndex;
            if (_reportMetaData.SelectedRowIndex == -1) startIndex = 0;

                if (_reportMetaData.CurrentPage != null && _reportMetaData.CurrentPage.Length > 0)
                {
                    // This searches the page's rows, so the index follows the sorted and
                    // filtered order.
                    DataTable dataTable = _reportMetaData.CurrentPage[0].Table;
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        // The forward pass runs from the start row to the end of the page,
                        // matching the text of column index 1 by case-insensitive prefix.
                        for (int i = startIndex; i < _reportMetaData.CurrentPage.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(searchString) && _reportMetaData.CurrentPage[i][1].ToString().ToUpper().StartsWith(searchString.ToUpper()))
                            {
                                // In Netposition a "(" search reports no match even when a row
                                // matches.
                                if (_reportMetaData.ReportName.Equals("Netposition") && searchString.Equals("("))
                                {
                                    return -1;
                                }
                                else
                                {
                                    return i;
                                }
                            }
                        }
                        //Backward search
                        for (int i = 0; i <= startIndex-1 && i < _reportMetaData.CurrentPage.Length; i++)
                        {
                            // Wrap-around pass over rows before the start row. Example: 10 rows,
                            // selection 6 and only row 2 matching: rows 6 to 9 fail, then rows 0
                            // to 5 are scanned and 2 is returned.
                            if (_reportMetaData.CurrentPage[i][1].ToString().ToUpper().StartsWith(searchString.ToUpper()))
                            {
                                if (_reportMetaData.ReportName.Equals("Netposition") && searchString.Equals("("))
                                {
                                    return -1;
                                }
                                else
                                {
                                    return i;
                                }
                            }
                        }
                    }
                }
           
            // Returns -1 when nothing matches or no page is loaded.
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
            // Nothing happens before the first request has committed data. The method returns
            // false on every path.
            if (_reportMetaData.IsIntializedData)
            {
                // The sort is applied to the newest request, pending or committed, so an in-flight
                // reset keeps its new filter. "update" keeps the page and selection.
                ReportMetadata lastRequest = GetLastRequest();
                lastRequest.SortField = fieldKey;
                lastRequest.IsAsending = isAsending;
                RefreshData(lastRequest, -1, "update", EltaDor.Framework.Services.UpdateType.None);
            }
            return false;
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

        public void InsertRowAt(ref Object dRow, int rowIndex, EltaDor.Framework.Services.UpdateType updateType)
        {
        }


        public object SetSelectedItems(int rowIndex, ArrayList selectedRows)
        {
            // Grid row numbers are 1-based and are stored 0-based. rowIndex 1 selects
            // CurrentPage[0], and rowIndex 0 stores -1 and returns null.
            if (!this.CanSelectMultipleRows)
            {
                _reportMetaData.SelectedRowIndex = rowIndex - 1;
                if (_reportMetaData.SelectedRowIndex >= 0)
                {
                    return this.GetDataRow(_reportMetaData.SelectedRowIndex);
                }
            }
            else
            {
                // Multi-select stores the rows as primary keys and returns null.
                SetSelectedRows(selectedRows);
                return null;
            }
            return null;
        }

        public object GetSelectedItems()
        {
            if (!this.CanSelectMultipleRows)
            {
                if (_reportMetaData.SelectedRowIndex >= 0)
                {
                    return this.GetDataRow(_reportMetaData.SelectedRowIndex);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // Returns the DataRows whose selected keys are found in the current page.
                return GetSelectedRows(true);
            }
        }

        public object GetSelectedItemIndexes()
        {
            if (CanSelectMultipleRows)
            {
                // Returns 1-based row numbers for multi-select reports and null otherwise.
                return GetSelectedRows(false);
            }
            return null;
        }

        public object GetSelectedItem()
        {
            if (_reportMetaData.SelectedRowIndex >= 0)
            {
                return this.GetDataRow(_reportMetaData.SelectedRowIndex);
            }
            return null;
        }

        public object GetDataItem(int rowIndex)
        {
            if (rowIndex >= 0)
            {
                // rowIndex is 1-based here, as in SetSelectedItems, so 0 maps to -1 and finds no
                // row.
                return GetDataRow(rowIndex - 1);
            }
            return null;

        }
        public object GetPutPacketOptionChain(string key)
        {
            return null;
        }

        public void ResetData(string filterExpression)
        {
            // Runs only after the first data has arrived. The current report name is kept, so this
            // cannot switch reports.
            if (_reportMetaData.IsIntializedData)
            {
                ResetData(_reportMetaData.ReportName, _reportMetaData.DBTableName, filterExpression);
            }
        }

        public void ResetData(string tableName, string filterExpression)
        {
            if (_reportMetaData.IsIntializedData)
            {
                ResetData(_reportMetaData.ReportName, tableName, filterExpression);
            }
        }

        /// <summary>
        /// Some reports always reload, and "SIPDetailMaster" or "Obligation" clear the filter.
        /// Other reports only reload when the report, table or filter changed. The sort field and
        /// direction carry over from the current state. Synchronized with UpdateView, so a refresh
        /// that read the last request before this one cannot queue the old filter after it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void ResetData(string reportName, string tableName, string filterExpression)
        {
            // && binds tighter than ||. The first branch runs when the filter is
            // "SIPDetailMaster", or for any Obligation call whatever the filter.
            bool reset = false;
            if (!string.IsNullOrEmpty(filterExpression) && filterExpression.Equals("SIPDetailMaster") || reportName.Equals("Obligation"))
            {
                reset = true;
                // The filter is cleared for these reports, and an empty table name cancels the
                // reload.
                filterExpression = "";
                if (tableName == "")
                    reset = false;
            }
            else if (reportName.Equals("SIPRejectedReport") || reportName.Equals("MessageLog") || reportName.Equals("DPHoldingReport") || reportName.Equals("ORDERSLICING") || reportName.Equals("trailingstoploss")  || reportName.Equals("SlicingOrderReport") || reportName.Equals("VTDBOOK"))
            {
                // These reports reload on every call, even with identical arguments.
                reset = true;
            }
            else
            {
                reset = _reportMetaData.IsMetaInformationChanged(reportName, tableName, filterExpression);
            }


            if (reset)
            {
                // A Netposition reload sets the shared ConfigurationService.IsFilterChange flag
                // before the refresh starts.
                if (reportName.ToUpper() == "NETPOSITION")
                    EltaDor.Utility.ConfigurationService.IsFilterChange = true;
                // A fresh struct brings new collections, so pages, keys and selection are not
                // carried over. Only the sort field and direction are.
                ReportMetadata reportMetaData = new ReportMetadata(tableName, reportName, filterExpression, _reportMetaData.SortField, _reportMetaData.IsAsending, _pageLength);
                RefreshData(reportMetaData, -1, "reset", EltaDor.Framework.Services.UpdateType.None);
            }
        }

        public void ResetData(string reportName, string tableName, string filterExpression, string sortfield, bool sortdir)
        {
            // A CALCM2M sort is dropped for Netposition, so the query uses only the defaults
            // chosen in requestingPage.
            if (reportName.Equals("Netposition") && sortfield.Equals("CALCM2M"))
            {
                sortfield = "";
            }
            // Only a change of report, table or filter reloads. The given sort is used only when
            // that happens.
            bool reset = _reportMetaData.IsMetaInformationChanged(reportName, tableName, filterExpression);
            if (reset)
            {
                ReportMetadata reportMetaData = new ReportMetadata(tableName, reportName, filterExpression, sortfield, sortdir, _pageLength);
                RefreshData(reportMetaData, -1, "reset", EltaDor.Framework.Services.UpdateType.None);
            }
        }

        /// <summary>
        /// Counters. iUpdateViewCounter counts UpdateView calls, _counter counts fetches skipped
        /// because their request was dropped, _counter1 counts fetches served, and _counter2 counts
        /// requests registered.
        /// </summary>
        private int iUpdateViewCounter = 0;
        private int _counter;
        private int _counter1;
        private int _counter2;


        /// <summary>
        /// Maps each update kind to a refresh. Inserts and updates keep the current page and
        /// selection, while a fresh insert, a delete or None start over. It does nothing until a
        /// table name is known. The last request is read and the refresh queued under one lock with
        /// ResetData (the refresh thread calls this while the user may change the filter).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void UpdateView(EltaDor.Framework.Services.UpdateType updateType, string[] mapkey)
        {
            iUpdateViewCounter++;
            // _reportMetaData changes only at a commit, so updates are ignored until the first
            // request has committed.
            if (!string.IsNullOrEmpty(_reportMetaData.DBTableName) && _reportMetaData.DBTableName.Length > 0)
            {
                // Builds on the newest request, so an update arriving while a reset is pending
                // keeps the new filter.
                ReportMetadata lastRequest = GetLastRequest();

                if (updateType == EltaDor.Framework.Services.UpdateType.FreshInsert)
                {
                    // Update types not listed below do nothing.
                    RefreshData(lastRequest, -1, "reset", updateType);
                }

                else if (updateType == EltaDor.Framework.Services.UpdateType.RowInsert)
                {
                    RefreshData(lastRequest, -1, "update", updateType);
                }
                else if (updateType == EltaDor.Framework.Services.UpdateType.RowUpdate)
                {
                    RefreshData(lastRequest, -1, "update", updateType);
                }
                else if (updateType == EltaDor.Framework.Services.UpdateType.DFCRowUpdate)
                {
                    RefreshData(lastRequest, -1, "update", updateType);
                }
                else if (updateType == EltaDor.Framework.Services.UpdateType.RowDelete)
                {
                    RefreshData(lastRequest, -1, "reset", updateType);
                }
                else if (updateType == EltaDor.Framework.Services.UpdateType.None || updateType == EltaDor.Framework.Services.UpdateType.All)
                {
                    RefreshData(lastRequest, -1, "reset", updateType);
                }
            }
        }

        public DataTable getSummaryTable()
        {
            return _reportMetaData.CurrentPageSummary;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Turns a 0-based grid row into a row of the current page. It returns null while that page
        /// is not loaded.
        /// </summary>
        private DataRow GetDataRow(int rowIndex)
        {
            int pageRowIndex = GetPageRowIndex(rowIndex);
            if (pageRowIndex != -1 && pageRowIndex < _reportMetaData.CurrentPage.Length)
            {
                return _reportMetaData.CurrentPage[pageRowIndex];
            }
            return null;
        }

        /// <summary>
        /// Returns the row's values as an object array. Any exception returns null.
        /// </summary>
        public Object[] GetIndexedDataRow(int rowIndex)
        {
            try
            {
                DataRow dRow = null;
                int pageRowIndex = GetPageRowIndex(rowIndex);
                
                if (pageRowIndex != -1 && pageRowIndex < _reportMetaData.CurrentPage.Length)
                {
                    dRow = _reportMetaData.CurrentPage[pageRowIndex];
                }
                if (dRow != null)
                {
                    return dRow.ItemArray;
                }
                return null;
            }
            catch
            {
                return null;
            }
        } 

        /// <summary>
        /// Maps a 0-based grid row to an index within its page, or returns -1 when the page is
        /// absent. It may switch CurrentPage to another cached page as a side effect.
        /// </summary>
        private int GetPageRowIndex(int rowIndex)
        {
            if (_reportMetaData.CurrentPage == null)
            {
                return -1;
            }
            if (_pageLength == -1)
            {
                // Unpaged: the row index is used as is when it falls inside the single page.
                if (rowIndex < _reportMetaData.CurrentPage.Length)
                {
                    return rowIndex;
                }
                return -1;
            }
            // Example with a page length of 50: row 120 is on page 3 and sits at offset 120 - 100
            // = 20 within it.
            int pageNumber = (rowIndex / _pageLength) + 1;

            if (pageNumber != _reportMetaData.CurrentPageNumber)
            {
                // Clearing first means a page that is not cached leaves CurrentPage null, so every
                // read returns null until a commit fills it.
                _reportMetaData.CurrentPageNumber = -1;
                _reportMetaData.CurrentPage = null;
                if (_reportMetaData.DataPages.ContainsKey(pageNumber))
                {
                    _reportMetaData.CurrentPageNumber = pageNumber;
                    _reportMetaData.CurrentPage = _reportMetaData.DataPages[pageNumber];
                }
                else
                {
                    // Records the waiting row, skipping duplicates, so syncGrid can release the
                    // page's entry once it loads. The caller gets -1.
                    if (_requestedPagesRows.ContainsKey(pageNumber))
                    {
                        if (_requestedPagesRows[pageNumber].IndexOf(rowIndex) == -1)
                        {
                            _requestedPagesRows[pageNumber].Add(rowIndex);
                        }
                        return -1;
                    }
                    else
                    {
                        _requestedPagesRows.Add(pageNumber, new List<int>());
                        if (_requestedPagesRows[pageNumber].IndexOf(rowIndex) == -1)
                        {
                            _requestedPagesRows[pageNumber].Add(rowIndex);
                        }
                        return -1;
                    }
                }
            }
            // Offset within the current page: row minus the rows on the earlier pages.
            return rowIndex - (_reportMetaData.CurrentPageNumber - 1) * _pageLength;
        }

        /// <summary>
        /// Prepares and dispatches one request. "reset" starts at page 1 with a default selection.
        /// "update" carries the page and selection over from the newest request.
        /// </summary>
        private void RefreshData(ReportMetadata reportMetaData, int rowCount, string caller, EltaDor.Framework.Services.UpdateType updateType)
        {
            // Provisional counts: 10 for these two reports, the cached table's row count for
            // BulkOrder, and 1 otherwise. requestingPage later writes the fetched length, but a
            // positive value here lets the selection defaults below apply.
            if (reportMetaData.ReportName.Equals("DPHoldingReport") || reportMetaData.ReportName.Equals("Obligation"))
                rowCount = 10;
            if (rowCount == -1 && reportMetaData.ReportName == "BulkOrder")
            {
                rowCount = EltaDorApplication.ReportDataCache.GetDataTable(reportMetaData.ReportName).Rows.Count;
            }
            if (rowCount == -1)
            {
                rowCount = 1;
            }
            reportMetaData.RowCount = rowCount;
            // The millisecond timestamp becomes the message-loop key. A later request with the
            // same text overwrites the earlier entry in GetDataPages.
            reportMetaData.RequestDateTime = System.DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss.fff");

            if (reportMetaData.CurrentPage != null)
            {
                reportMetaData.CurrentPage = null;
            }
            
            // The dictionary is shared with the copy this struct came from. On the update path
            // this also empties the pages held by the newest request.
            reportMetaData.DataPages.Clear();

            ReportMetadata lastRequest = this.GetLastRequest();

            // Reports listed here get a key column, and so multi-row selection. Every other report
            // gets null and single selection.
            switch (reportMetaData.ReportName)
            {
                case "Trade":
                    {
                        reportMetaData.PrimaryKeysColumnNames = new string[] { "TradeLogId" };
                    } break;

                case "OrdersBook":
                    {
                        reportMetaData.PrimaryKeysColumnNames = new string[] { "OrderID" };
                    } break;

                case "BulkOrder":
                    {
                        reportMetaData.PrimaryKeysColumnNames = new string[] { "SequenceNO" };
                    } break;

                case "SIPRejectedReport":
                    {
                        reportMetaData.PrimaryKeysColumnNames = new string[] { "TranID" };
                    } break;
                case "Netposition":
                    {
                        reportMetaData.PrimaryKeysColumnNames = new string[] { "NETPOSITIONID" };
                    } break;
                case "CombinedNetposition":
                    {
                        reportMetaData.PrimaryKeysColumnNames = new string[] { "NetpositionId" };
                    } break;
                default:
                    {
                        reportMetaData.PrimaryKeysColumnNames = null;

                    } break;

            }
            if (caller == "update")
            {
                reportMetaData.CurrentPageNumber = lastRequest.CurrentPageNumber;
                if ((updateType == EltaDor.Framework.Services.UpdateType.FreshInsert) ||
                    (updateType == EltaDor.Framework.Services.UpdateType.RowInsert))
                {

                    // OrdersBook inserts follow DealerInfo._OrderBookRowIndex when the
                    // keep-selection preference is on. Otherwise they keep the previous selection,
                    // unless the first selected order's row has MODIFY or CANCEL at column index
                    // 6; then the last selected row number is used. Any failure selects row 1.
                    if (reportMetaData.ReportName.Equals("OrdersBook"))
                    {
                        try
                        {
                            if (EltaDor.Framework.Controllers.PreferencesController.IsMaintainSelectectedRowInGrid)
                            {
                                reportMetaData.SelectedRowIndex = EltaDorApplication.DealerInfo._OrderBookRowIndex;
                            }
                            else
                            {
                                try
                                {
                                    if (reportMetaData.SelectedRows != null && reportMetaData.SelectedRows.Count > 0)
                                    {
                                        // DataRowCollection.Find throws when the table has no
                                        // primary key, and the empty catch below then leaves the
                                        // previous selection.
                                        DataRow dr = EltaDorApplication.ReportDataCache.GetDataTable("OrdersBookQuery").Rows.Find(reportMetaData.SelectedRows.ToArray()[0].ToString());
                                        if (dr != null)
                                        {
                                            if (dr[Convert.ToInt32(6)].ToString().ToUpper().Equals("MODIFY") || dr[Convert.ToInt32(6)].ToString().ToUpper().Equals("CANCEL"))
                                            {
                                                ArrayList ar = GetSelectedRows(false);
                                                int select = 0;
                                                if (ar.Count > 0)
                                                {
                                                    select = Convert.ToInt32(ar[ar.Count - 1]);
                                                }
                                                if (select > 0)
                                                {
                                                    lastRequest.SelectedRowIndex = select;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                                reportMetaData.SelectedRowIndex = lastRequest.SelectedRowIndex;
                            }
                        }
                        catch
                        {
                            reportMetaData.SelectedRowIndex = 1;
                        }
                    }
                    else
                    {
                        // Other inserts select the first row: 0 in single-select (0-based) or row
                        // number 1 in multi-select (1-based).
                        reportMetaData.SelectedRowIndex = reportMetaData.PrimaryKeysColumnNames == null ? 0 : 1;
                    }
                }
                else if (reportMetaData.ReportName.Equals("OrdersBook") && reportMetaData.RowCount > 0)
                {
                    try
                    {
                        // RowCount is still the provisional count here. With the default of 1, a
                        // stored index of 5 clamps both the selection and DealerInfo's index to 1.
                        if (reportMetaData.RowCount < EltaDorApplication.DealerInfo._OrderBookRowIndex)
                        {
                            reportMetaData.SelectedRowIndex = reportMetaData.RowCount;
                            EltaDorApplication.DealerInfo._OrderBookRowIndex = reportMetaData.RowCount;
                        }
                        else if (reportMetaData.SelectedRows.Count > 1)
                        {
                            // With several rows selected, the selection moves back to the first of
                            // them. Example: stored index 10 with 3 selected rows gives 8.
                            reportMetaData.SelectedRowIndex = EltaDorApplication.DealerInfo._OrderBookRowIndex - (reportMetaData.SelectedRows.Count - 1);
                        }
                        else
                        {
                            reportMetaData.SelectedRowIndex = EltaDorApplication.DealerInfo._OrderBookRowIndex;
                        }
                    }
                    catch
                    {
                        reportMetaData.SelectedRowIndex = lastRequest.SelectedRowIndex;
                    }
                }
                else
                {
                    reportMetaData.SelectedRowIndex = lastRequest.SelectedRowIndex;
                }
                if (reportMetaData.RowCount == 0)
                {
                    // SelectedRows is shared with the newest request, so this clears that
                    // request's selection as well.
                    reportMetaData.SelectedRows.Clear();
                }
                // Falls back to the first row when a positive count has no selection of either
                // kind.
                if (reportMetaData.RowCount > 0 && reportMetaData.SelectedRowIndex == -1 && reportMetaData.SelectedRows.Count == 0)
                {
                    reportMetaData.SelectedRowIndex = reportMetaData.PrimaryKeysColumnNames == null ? 0 : 1;
                }
            }
            else if (caller == "reset")
            {
                // A reset returns to page 1 and clears the shared selection. A positive count then
                // selects the first row, using 0 or 1 as above.
                reportMetaData.CurrentPageNumber = 1;
                reportMetaData.SelectedRowIndex = -1;
                reportMetaData.SelectedRows.Clear();
                if (reportMetaData.RowCount > 0)
                {
                    reportMetaData.SelectedRowIndex = reportMetaData.PrimaryKeysColumnNames == null ? 0 : 1;
                }
                // New instances drop pending row requests and field failures from the previous
                // report.
                _requestedPagesRows = new Dictionary<int, List<int>>();
                _inValidFields = new List<string>();
            }

            // Example: 120 rows with a page length of 50 give 3 pages. 100 rows also give 3,
            // because 1 is added even on an exact multiple.
            if (_pageLength == -1)
            {
                reportMetaData.TotalPages = 1;
            }
            else
            {
                reportMetaData.TotalPages = (rowCount / _pageLength) + 1;
            }
            
            // Pages to reload are chosen from the newest request's state, not from the request
            // being built.
            List<int> reloadingPages = InitData(lastRequest);

            // The update type travels with the request and reaches the grid through syncGrid's
            // event arguments.
            reportMetaData.UpdateType = updateType;
            GetDataPages(reportMetaData, reloadingPages);
        }

        /// <summary>
        /// Picks pages around the current page that were already cached, so a refresh reloads what
        /// the user sees. Example: page 3 of 5 with pages 2 and 4 cached gives [2, 3, 4].
        /// Uninitialized or unpaged requests give [1].
        /// </summary>
        private List<int> InitData(ReportMetadata reportMetaData)
        {
            List<int> reloadingPages = new List<int>();
            if (_pageLength != -1)
            {
                if (!reportMetaData.IsIntializedData)
                {
                    reloadingPages.Add(1);
                }
                else
                {
                    int currentPageNumber = reportMetaData.CurrentPageNumber;
                    int totalPages = reportMetaData.TotalPages;
                    Dictionary<int, DataRow[]> dataPages = reportMetaData.DataPages;

                    if (currentPageNumber == 1)
                    {
                        reloadingPages.Add(currentPageNumber);
                        if (dataPages.ContainsKey(currentPageNumber + 1))
                        {
                            reloadingPages.Add(currentPageNumber + 1);
                        }
                    }
                    else if (currentPageNumber == totalPages)
                    {
                        if (dataPages.ContainsKey(currentPageNumber - 1))
                        {
                            reloadingPages.Add(currentPageNumber - 1);
                        }
                        reloadingPages.Add(currentPageNumber);
                    }
                    else
                    {
                        if (dataPages.ContainsKey(currentPageNumber - 1))
                        {
                            reloadingPages.Add(currentPageNumber - 1);
                        }
                        reloadingPages.Add(currentPageNumber);
                        if (dataPages.ContainsKey(currentPageNumber + 1))
                        {
                            reloadingPages.Add(currentPageNumber + 1);
                        }
                    }
                }
            }
            else
            {
                reloadingPages.Add(1);
            }
            return reloadingPages;
        }

        private void GetDataPages(ReportMetadata reportMetaData, List<int> reloadingPages)
        {
            lock (_messageLoopSync)
            {
                _counter2++;
                // Registration happens under the lock, so GetLastRequest sees the new request
                // before any page is fetched.
                _messageLoop[reportMetaData.RequestDateTime] = reportMetaData;                
                _lastKeyInMessageLoop = reportMetaData.RequestDateTime;
                // The last page in the list is the one whose arrival commits the request.
                _syncMap[reportMetaData.RequestDateTime] = reloadingPages[reloadingPages.Count - 1];
            }
            
                // Invoke on the delegate runs requestingPage synchronously on this thread, page by
                // page in list order, so fetching finishes before GetDataPages returns.
                foreach (int pageNumber in reloadingPages)
                {
                    RequestingPage requestPage = new RequestingPage(requestingPage);
                    requestPage.Invoke(reportMetaData.DBTableName, reportMetaData.SortField, reportMetaData.IsAsending, reportMetaData.FilterExpression, reportMetaData.RequestDateTime, pageNumber);
                }            
        }

        /// <summary>
        /// The reportName parameter receives the table name from GetDataPages.
        /// </summary>
        private void requestingPage(string reportName, string sortField, bool isAscending, string filterExpression, string requestKey, int pageNumber)
        {

            lock (_requestingPageSync)
            {
                // A missing key means the request was dropped by a later commit, so the fetch is
                // skipped.
                if (_syncMap.ContainsKey(requestKey))
                {
                    _counter1++;
                    bool iterate = (_syncMap[requestKey] == pageNumber);
                    string orderby = null;
                    if (!string.IsNullOrEmpty(sortField))
                    {
                        if (EltaDor.Utility.ConfigurationService.IsDataBaseProviderMySql && !EltaDorApplication.ReportDataCache.isMappedReportAndCachedReport(reportName))
                        {
                            // MySQL quoting applies for reports that are not mapped and cached,
                            // with embedded backticks doubled: Net Qty becomes `Net Qty`.
                            // Otherwise brackets give [Net Qty].
                            orderby = "`" + sortField.Replace("`", "``") + "`";
                        }
                        else
                        {
                            orderby = "[" + sortField + "]";
                        }
                        if (!isAscending)
                        {
                            // Example: "[Scrip] DESC ".
                            orderby = orderby + " DESC ";
                        }
                        // With status-wise sorting on, the order book sorts by status first unless
                        // status is itself the sort field. Bulk orders put Type descending first.
                        if (EltaDor.Framework.Controllers.PreferencesController.StatusWiseOrderBookSorting && reportName.ToUpper().Equals("ORDERSBOOKQUERY") && !sortField.Equals("STATUS"))
                        {
                            orderby = "status asc , " + orderby;
                        }
                        else if (reportName.ToUpper().Equals("BULKORDER") && !string.IsNullOrEmpty(sortField) && !sortField.Equals("TYPE"))
                        {
                            orderby = "Type desc ," + orderby;
                        }
                    }
                    else
                    {
                        // Defaults when no sort field is given. The bulk order check comes after
                        // the else-if chain, so it always sets Type descending for that report.
                        if (EltaDor.Framework.Controllers.PreferencesController.StatusWiseOrderBookSorting && reportName.ToUpper().Equals("ORDERSBOOKQUERY"))
                        {
                            orderby = "status asc , BrokerTranId Desc";
                        }
                        else if (reportName.ToUpper().Equals("DAILYINTEGRATED"))
                        {
                            orderby = "[Net Qty] desc, Scrip asc ";
                        }
                        if (reportName.ToUpper().Equals("BULKORDER"))
                        {
                            orderby = "Type desc ";
                        }
                    }

                    DataRow[] data;
                    if (_pageLength == -1)
                    {
                        
                        // MessageLog loads newest first when no sort is chosen.
                        if (string.IsNullOrEmpty(orderby) && reportName.Equals("MessageLog"))//orderby makes column sorting work while loading all data at once
                            orderby = "ETime DESC";
                        // The cache call takes no page number, so each page entry receives the
                        // whole filtered, sorted result.
                        data = EltaDorApplication.ReportDataCache.GetData(reportName, filterExpression, orderby);
                    }
                    else
                    {
                        data = EltaDorApplication.ReportDataCache.GetData(reportName, filterExpression, orderby);
                    }

                    lock (_messageLoopSync)
                    {
                    if (data != null)
                    {
                        // Page data is stored on the pending request, not the committed one. The
                        // grid sees it only after the commit below.
                        ReportMetadata updatedMetaData = _messageLoop[requestKey];
                        updatedMetaData.DataPages[pageNumber] = data;
                        // The provisional count is replaced by the number of rows fetched.
                        updatedMetaData.RowCount = data.Length;

                        // Sets the request's current page when the fetched page is the one it
                        // shows. Under a reset that is page 1.
                        if (updatedMetaData.CurrentPageNumber == pageNumber)
                        {
                            updatedMetaData.CurrentPage = data;
                        }

                        if (_pageLength == -1)
                        {
                            // When paging is off, the key list is rebuilt from the first key
                            // column in result order. Example: fetched keys "7" and "3" mean grid
                            // row number 2 maps to "3".
                            updatedMetaData.AllPrimaryKeys.Clear();

                            if (updatedMetaData.PrimaryKeysColumnNames != null)
                            {
                                IEnumerable<string> primaryKeys = from RowCollection in data
                                                                  select RowCollection[updatedMetaData.PrimaryKeysColumnNames[0]].ToString();

                                updatedMetaData.AllPrimaryKeys = primaryKeys.Cast<string>().ToList();
                            }
                        }
                        // The struct copy is written back so the scalar changes stick. The
                        // collection changes were visible already.
                        _messageLoop[requestKey] = updatedMetaData;
                    }
                    }

                    // Only the commit page promotes the request to _reportMetaData.
                    if (iterate)
                    {
                        lock (_messageLoopSync)
                        {
                            ReportMetadata activeMetaData = _messageLoop[requestKey];
                            activeMetaData.IsIntializedData = true;

                            _reportMetaData = activeMetaData;
                            SyncDataGrid syncWork = new SyncDataGrid(syncGrid);
                            // BeginInvoke runs syncGrid asynchronously, so the grid event is
                            // raised off the thread that fetched the data.
                            syncWork.BeginInvoke(pageNumber, activeMetaData.UpdateType, null, null);

                            _messageLoop.Remove(requestKey);
                            _syncMap.Remove(requestKey);
                            // If the committed request was the newest, the key is cleared.
                            // Otherwise every other pending entry except the newest is discarded,
                            // and those requests' later pages are skipped at the _syncMap check.
                            if (_lastKeyInMessageLoop == requestKey)
                            {
                                _lastKeyInMessageLoop = "";
                            }
                            else if (_messageLoop.ContainsKey(_lastKeyInMessageLoop))
                            {
                                ReportMetadata lastReportMetadata = _messageLoop[_lastKeyInMessageLoop];
                                int lastSyncValue = _syncMap[_lastKeyInMessageLoop];
                                _messageLoop.Clear();
                                _syncMap.Clear();

                                _messageLoop[_lastKeyInMessageLoop] = lastReportMetadata;
                                _syncMap[_lastKeyInMessageLoop] = lastSyncValue;
                            }
                        }
                    }
                }
                else
                {
                    _counter++;
                }
            }
        }

        /// <summary>
        /// Releases the rows waiting on the page, then notifies subscribers. With no subscriber
        /// only the release happens.
        /// </summary>
        private void syncGrid(int pageNumber, EltaDor.Framework.Services.UpdateType updateType)
        {
            if (pageNumber != -1)
            {
                // Locks the dictionary object itself, which a reset in RefreshData replaces with a
                // new instance.
                lock (_requestedPagesRows)
                {
                    if (_requestedPagesRows.ContainsKey(pageNumber))
                    {
                        _requestedPagesRows.Remove(pageNumber);
                    }
                }
            }
            if (_onRequestingDataPageEventHandler != null)
            {
                EltaDor.Framework.Interfaces.RequestingDataPageEventAgrs eventAgrs = new EltaDor.Framework.Interfaces.RequestingDataPageEventAgrs();
                eventAgrs.UpdateType = updateType;
                _onRequestingDataPageEventHandler(this, eventAgrs);
            }

        }

        /// <summary>
        /// Returns the newest pending request, or the committed one when none is pending or the
        /// newest has already committed. The result is a struct copy whose collections are shared.
        /// </summary>
        private ReportMetadata GetLastRequest()
        {
            lock (_messageLoopSync)
            {
                if (_messageLoop.Count == 0)
                {
                    return _reportMetaData;
                }
                else if (_messageLoop.ContainsKey(_lastKeyInMessageLoop))
                {
                    return _messageLoop[_lastKeyInMessageLoop];
                }
                else
                {
                    return _reportMetaData;
                }
            }
        }

        /// <summary>
        /// Converts 1-based row numbers into primary keys. Example: keys ["A", "B", "C"] and rows
        /// [2, 3] give ["B", "C"]. Row 0 and numbers past the key list add nothing.
        /// </summary>
        private void SetSelectedRows(ArrayList selectedRows)
        {
            try
            {
                // A null list leaves the current selection unchanged.
                if (selectedRows == null)
                {
                    return;
                }
                else
                {
                    _reportMetaData.SelectedRows.Clear();
                    // foreach casts each item to int. A non-int item throws, and the empty catch
                    // keeps the keys added so far.
                    foreach (int selectedRow in selectedRows)
                    {
                        if (Convert.ToInt32(selectedRow) != 0)
                        {
                            if (_reportMetaData.AllPrimaryKeys.Count > (Convert.ToInt32(selectedRow) - 1))
                            {
                                _reportMetaData.SelectedRows.Add(_reportMetaData.AllPrimaryKeys[Convert.ToInt32(selectedRow) - 1]);
                            }
                            if (_reportMetaData.ReportName.Equals("OrdersBook"))
                            {
                                // For OrdersBook, DealerInfo ends up holding the last non-zero row
                                // number in the list.
                                EltaDorApplication.DealerInfo._OrderBookRowIndex = Convert.ToInt32(selectedRow);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private ArrayList GetSelectedRows(bool rows)
        {
            ArrayList results = new ArrayList();
            try
            {
                // A pending SelectedRowIndex is treated as a 1-based row number. It replaces the
                // key selection once, then resets to -1, so a later call reads the keys only.
                if (_reportMetaData.SelectedRowIndex != -1)
                {
                    ArrayList selectedRows = new ArrayList();
                    selectedRows.Add(_reportMetaData.SelectedRowIndex);
                    _reportMetaData.SelectedRowIndex = -1;
                    SetSelectedRows(selectedRows);
                }

                foreach (string primaryKey in _reportMetaData.SelectedRows)
                {
                    // Each key is mapped back to its current 0-based position, so the selection
                    // follows its rows after a re-sort. Keys no longer present are skipped.
                    int rowIndex = _reportMetaData.AllPrimaryKeys.IndexOf(primaryKey);
                    if (rowIndex != -1)
                    {
                        DataRow dataRow = GetDataRow(rowIndex);
                        if (dataRow != null)
                        {
                            // rows chooses DataRows. Otherwise 1-based row numbers are returned,
                            // so key "B" at index 1 yields 2.
                            if (rows)
                                results.Add(dataRow);
                            else
                                results.Add(rowIndex + 1);
                        }
                    }
                }
            }
            catch
            {
            }
            return results;
        }

        #endregion

        #region IListPageSync Members

        /// <summary>
        /// Backing delegate for the page-ready event. syncGrid invokes it after each commit.
        /// </summary>
        private EltaDor.Framework.Interfaces.RequestingDataPageEventHandler _onRequestingDataPageEventHandler;

        public event EltaDor.Framework.Interfaces.RequestingDataPageEventHandler OnRequestingDataPageEventHandler
        {
            add
            {
                _onRequestingDataPageEventHandler += value;
            }
            remove
            {
                _onRequestingDataPageEventHandler -= value;
            }
        }

        #endregion
    }
}
