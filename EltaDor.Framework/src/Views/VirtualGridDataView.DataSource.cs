/*
 * Binds a virtual grid view to a row source chosen by a short type code, and serves that source to
 * the grid as column headers, formatted cell text, sorting and row removal. setDataSource creates
 * the `_listData` implementation for the code, registers the view with the matching controller
 * and, for database reports, takes an initial sort from the report name and the column profile
 * before the first data request. The grid then reads headings through SetColumnHeading and cell
 * text through GetCellValue; sort requests go through SortData and redraw the grid only when it
 * reports success. `sortColumnDef`, `sortDirection`, `_canMoveColumn` and the column profile are
 * shared by these methods, so a change to one can alter headers, sorting and column moving
 * together. BindToContextMenu must run before the menu opens, because contextMenu_Opening reads
 * the item table it fills.
 */
#region Using Directives

using System;
using System.Data;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using System.Linq;
using EltaDor.Framework.Services;
using EltaDor.Framework.Controllers;
using EltaDor.Utility;
using EltaDor.DataFeed;
using static EltaDor.Utility.Enums;

using EltaDor.Framework.Trading;
using CryptoCS;

#endregion

namespace EltaDor.Framework.Views
{
    public partial class VirtualGridDataView : IView, ITradeMessageView
    {
        #region Public Methods
        /// <summary>
        /// Re-applies the sort stored in the column profile and then recomputes whether columns may
        /// be moved; the freeze part runs even when no sort column is set or sorting is disabled.
        /// </summary>
        public void ApplySortingAndFreezingInOrderandTradeBook()
        {
            if (ViewColumnProfile.SortOn != null)
            {
                // The list position is shifted up by one here and shifted back by one wherever it
                // is used, so the lookups below read the entry at the position of `SortOn` in the
                // selected column list.
                int sortingGridColumnIndex = ViewColumnProfile.SelectedColumnList.IndexOf(ViewColumnProfile.SortOn) +1;
                if (_canSort)
                {
                    // Holds the view's monitor while the sort fields and the profile are updated,
                    // so the sort column and its direction are changed as one step.
                    lock (this)
                    {
                        ColumnDefinition actualColumnDef = _viewColumnProfile.SelectedColumnList[sortingGridColumnIndex-1] as ColumnDefinition;
                        if (actualColumnDef != null)
                        {

                            ///Condition to sort the in OrderBook And Trade Book

                            if (actualColumnDef.ColumnType == ColumnType.COMBO || actualColumnDef.ColumnType == ColumnType.Action || actualColumnDef.IsSortable.ToUpper().Equals("NO"))
                            {
                                // Combo, action and columns flagged "NO" (compared
                                // case-insensitively through ToUpper) are never sorted; the method
                                // leaves here without reaching the freeze check below.
                                return;
                            }

                            // A newly chosen column becomes both `sortColumnDef` and the profile's
                            // `SortOn`, and the profile's ascending flag is copied from the
                            // current `sortDirection`.
                            if (sortColumnDef == null || !actualColumnDef.Equals(sortColumnDef))
                            {
                                sortColumnDef = actualColumnDef;
                                _viewColumnProfile.SortOn = actualColumnDef;

                                if (sortDirection == ListSortDirection.Ascending)
                                {
                                    _viewColumnProfile.IsAscending = true;
                                }
                                else
                                {
                                    _viewColumnProfile.IsAscending = false;
                                }
                                
                            }
                            else
                            {
                                // For the column that is already sorted, `sortDirection` keeps its
                                // value and only the profile's ascending flag is brought in line
                                // with it.
                                if (sortDirection == ListSortDirection.Ascending)
                                {
                                    sortDirection = ListSortDirection.Ascending;
                                    _viewColumnProfile.IsAscending = true;
                                }
                                else
                                {
                                    sortDirection = ListSortDirection.Descending;
                                    _viewColumnProfile.IsAscending = false;
                                }
                            }

                            // SortData takes the column's position in the available column list,
                            // not in the selected list, and the grid is redrawn only when it
                            // returns true.
                            if (SortData(actualColumnDef.Key, _viewColumnProfile.AvailableColumnList.IndexOf(_viewColumnProfile.SelectedColumnList[sortingGridColumnIndex-1]), sortDirection == ListSortDirection.Ascending, actualColumnDef.ColumnType))
                            {
                                RefreshGrid();
                            }
                        }

                    }
                }
            }
            // Net effect: column moving is on exactly when no freeze column is set in the profile.
            if (_viewColumnProfile.FreezeTill != null)
            {
                _canMoveColumn = false;
            }


            else if (!_canMoveColumn && _viewColumnProfile.FreezeTill == null)
            {
                _canMoveColumn = true;
            }
        }

        /// <summary>
        /// Returns cell text only for the market depth ("MP", "CMP") and report ("RS") sources, and
        /// an empty string for every other source type.
        /// </summary>
        public string GetCellValue(int rowIndex, int columnIndex, string columnName = null)
        {
            if (_dataSourceType.Equals("MP") || _dataSourceType.Equals("CMP") || _dataSourceType.Equals("RS"))
            {
                // When no column name is passed, the key of the column definition at `columnIndex`
                // is used; if that key is empty too, the method falls through to an empty string.
                if (columnName == null || columnName.Length == 0)
                {
                    ColumnDefinition column = (ColumnDefinition)_viewColumnProfile.SelectedColumnList[columnIndex];
                    if (column != null && column.Key != null && column.Key.Length > 0)
                    {
                        columnName = column.Key;
                    }
                }
                if (columnName != null && columnName.Length > 0)
                {
                    // The column's definition goes along: the depth data reads its source.
                    return _listData.GetFieldValue(rowIndex, columnIndex, columnName, null, false, false, null, (ColumnDefinition)_viewColumnProfile.SelectedColumnList[columnIndex]).ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads a field by name alone, passing -1 as the column index and no column definition;
        /// any exception from the lookup is swallowed and yields an empty string.
        /// </summary>
        public string GetCellValue(int rowIndex, string columnName)
        {
            try
            {
                if (columnName != null && columnName.Length > 0)
                {
                    return _listData.GetFieldValue(rowIndex, -1, columnName, null, false, false, null, null).ToString();
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Plain flag stored in `_bPortFolioBackColor`; nothing in this method set reads it.
        /// </summary>
        public bool PortFolioBackColor
        {
            get { return _bPortFolioBackColor; }
            set { _bPortFolioBackColor = value; }
        }

        #endregion

        /// <summary>
        /// Computes the cumulative quantity and the price for the market picture row chosen in
        /// `_marketPictureRowIndex` and publishes them, with the side label, in EltaDorApplication.
        /// </summary>
        public void CalculateMPQtyPrice(string BuySellForm)
        {
            
                // Both totals start at zero, so an empty view name or a row index of zero still
                // publishes a price of 0 and a quantity of 0, and MPBuySell then keeps its
                // previous value.
                double mpPrice = 0.0;
                int mpQuantity = 0;
                if(!_marketPictureViewname.Equals(string.Empty))
                {
                    // The depth row is fetched before the row index is checked, so this cast and
                    // lookup also run when the index is zero.
                    string[][] values = ((MDepthPacket)((MarketDepthPacketData)_listData).GetDataItem(_marketPictureRowIndex)).Values;
                    if (_marketPictureRowIndex > 0)
                    {
                        // Sums the quantities of every depth row above the chosen row: with
                        // `_marketPictureRowIndex` 3, rows 0, 1 and 2 are added, reading slot 1
                        // for a "SELL" form and slot 4 otherwise; empty slots are skipped.
                        for (int i = 0; i <= _marketPictureRowIndex - 1; i++)
                        {
                            if (_marketPictureViewname != null && BuySellForm.Equals("SELL"))
                            {
                                if (!string.IsNullOrEmpty(values[i][1]))
                                {
                                    mpQuantity += Convert.ToInt32(values[i][1]);
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(values[i][4]))
                                {
                                    mpQuantity += Convert.ToInt32(values[i][4]);
                                }
                            }
                        }
                        // The price comes from the row just above the chosen index, slot 2 for
                        // "SELL" and slot 3 otherwise, and the side that is stored is the opposite
                        // one ("Buy" for a SELL form, "Sell" for the other).
                        if (_marketPictureViewname != null && BuySellForm.Equals("SELL"))
                        {
                            mpPrice = Convert.ToDouble(values[_marketPictureRowIndex - 1][2]);
                            EltaDorApplication.MPBuySell = "Buy";
                        }
                        else
                        {
                            mpPrice = Convert.ToDouble(values[_marketPictureRowIndex - 1][3]);
                            EltaDorApplication.MPBuySell = "Sell";
                        }
                    }
                }
            
            EltaDorApplication.MarketPicPrice = mpPrice;
            EltaDorApplication.MarketPicQuantity = mpQuantity;
        }

        /// <summary>
        /// Splits a '^'-separated report string into its parts: "A^B^C|D" gives report name "A",
        /// table "B", sort column "C" and direction "D".
        /// </summary>
        private void splitTableName(string reportTableName, out string reportName, out string tableName, out string sortColumnName, out string sortDirect)
        {
            string[] splitReport;
            char[] splitter = { '^' };
            sortColumnName = "";
            sortDirect = "";
            splitReport = reportTableName.Split(splitter);
            // A string without '^' is used as both report name and table name; String.Split on a
            // non-null string always returns at least one element.
            if (splitReport.Length == 1)
            {
                reportName = splitReport[0];
                tableName = splitReport[0];
            }
            else if (splitReport.Length > 1)
            {
                reportName = splitReport[0];
                tableName = splitReport[1];
                if (splitReport.Length > 2)
                {
                    // The third segment sets the sort only when it contains '|'; without it both
                    // sort outputs stay empty, and any parts after a second '|' are ignored.
                    if (splitReport[2].Contains("|"))
                    {
                        sortColumnName = splitReport[2].Split('|')[0];
                        sortDirect = splitReport[2].Split('|')[1];
                    }
                }
            }
            else
            {
                reportName = reportTableName;
                tableName = reportTableName;
            }
        }
        /// <summary>
        /// Fills the style of one column header cell from the selected column list; an index of -1
        /// returns at once, and an index past the end of the list leaves the style untouched.
        /// </summary>
        private void SetColumnHeading(GridStyleInfo gridStyleInfo, int columnIndex)
        {
            if (columnIndex == -1)
                return;
            if (columnIndex < _viewColumnProfile.SelectedColumnList.Count)
            {
                string columnHeading;

                ColumnDefinition colProfile = _viewColumnProfile.SelectedColumnList[columnIndex] as ColumnDefinition;

                columnHeading = colProfile.DisplayText;
                // Only the header of the current sort column gets the "ColumnHeaderCell" type with
                // the sort direction in its Tag; every other header gets the plain "Header" type
                // and black text.
                if (sortColumnDef != null && sortColumnDef.Equals(colProfile))
                {
                    gridStyleInfo.CellType = "ColumnHeaderCell";
                    gridStyleInfo.Tag = sortDirection;
                }
                else
                {
                    gridStyleInfo.CellType = "Header";
                    gridStyleInfo.TextColor = Color.Black;
                }

                // Alignment codes are matched case-sensitively, so any value other than "CENTER",
                // "LEFT" or "RIGHT", including lower-case ones, falls back to left.
                switch (colProfile.Header_Alignment)
                {
                    case "CENTER":
                        gridStyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
                        break;
                    case "LEFT":
                        gridStyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
                        break;
                    case "RIGHT":
                        gridStyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
                        break;
                    default:
                        gridStyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
                        break;
                }
                gridStyleInfo.CellValue = columnHeading;
                // Headings stay on one line and are cut off with an ellipsis when they are wider
                // than the column.
                gridStyleInfo.WrapText = false; gridStyleInfo.Trimming = StringTrimming.EllipsisCharacter;
            }
        }

        /// <summary>
        /// Sorts the bound data by one field and reports whether the caller should redraw; it
        /// returns false when there is no data source or the source cannot sort.
        /// </summary>
        private bool SortData(string key, int columnIndex, bool isAsending, ColumnType columnType)
        {
            if (_listData != null && _listData.CanSort)
            {
                
                Type coulumnType;
                // Maps the column type to the CLR type used for comparison: NUMERIC and
                // FILTERED_NUMERIC compare as double, SERVER_DATE as DateTime, and every other
                // type as string.
                switch (columnType)
                {
                    case ColumnType.NUMERIC:
                        coulumnType = typeof(double);
                        break;
                    case ColumnType.STRING:
                        coulumnType = typeof(string);
                        break;
                    case ColumnType.FILTERED_NUMERIC:
                        coulumnType = typeof(double);
                        break;
                    case ColumnType.SERVER_DATE:
                        coulumnType = typeof(DateTime);
                        break;
                    default:
                        coulumnType = typeof(string);
                        break;
                }
                // For these two named reports the sort result is discarded and the selected row is
                // saved in DPHSelectedRow instead, so control reaches the final return false and
                // the caller does not redraw the grid.
                if (this.Name.Equals("DP Holding Report") || this.Name.Equals("Asset Report"))
                {
                    this._listData.SortData(key, columnIndex, isAsending, coulumnType);
                    DataRow selectedData = (DataRow)this._listData.GetSelectedItems();
                    EltaDorApplication.DPHSelectedRow = selectedData;
                }
                else
                {
                return _listData.SortData(key, columnIndex, isAsending, coulumnType);
            }
            }
            return false;

        }

        /// <summary>
        /// This will invoke if all freezed columns are unfreezed
        /// </summary>
        private void SetUnFreeze()
        {
            // Called once every frozen column has been released; it allows columns to be moved
            // again and redraws the grid.
            _canMoveColumn = true;
            _grid.RefreshGrid();
        }

        /// <summary>
        /// This will add the view to respective data stream (ie..watch quote,market depth,trade)
        /// and binds them to the model
        /// </summary>
        private void setDataSource(string reportName, string filterCondition, ExternalFields[] data)
        {
            // Each case creates the data source for one type code; the cases that return leave the
            // view bound without any report query, and only "RS" with a non-empty report name goes
            // on to the report setup below.
            switch (DataSourceType)
            {
                //watch/ wath list 
                case "QP":
                    // Quote, most-active and auction sources are built from the owning form, cast
                    // to ISelectedPacket, and the view name, and are registered with the watch
                    // controller.
                    _listData = new QuotePacketData(_form as ISelectedPacket, _name);
                    EltaDorApplication.WatchController.AddView(this);                    
                    return;
                //market depth
                case "MP":
                    // The market depth views ("MP" and "CMP") register with the depth controller
                    // before their data object is created.
                    EltaDorApplication.MarketDepthController.AddView(this);
                    _listData = new MarketDepthPacketData();
                    return;
                //news wath/ and news category and headlines
                case "NP":              
                    EltaDorApplication.NewsController.AddView(this, _category);  
                    _listData = new NewsPacketData();
                    return;
                //Data source tree
                case "DS":
                    _listData = new DataSourceData();
                    return;
                //SecurityMasterOperation
                case "DO":
                    _listData = new SecurityMasterObjectData();
                    return;
                
                //tick wtach form
                case "TW":
                    _listData = new TickWatchFormData(_name);
                    return;

                // DB View
                case "RS":
                    _listData = new ReportsData();
                    // A report view without a report name keeps an empty ReportsData and never
                    // registers with the trade controller or the report cache.
                    if (string.IsNullOrEmpty(reportName))
                        return;
                    break;

                //market status
                case "MS":
                    // Market status data is reset with the filter condition and the view is added
                    // to the "MARKETSTATUS" broadcast category.
                    _listData = new MarketStatusData();
                    ((MarketStatusData)_listData).ResetData(filterCondition);
                    EltaDorApplication.BroadcastController.AddCategory(this, "MARKETSTATUS");
                    return;
  
                //trading objects
                case "TO":
                    _listData = new TradingObjectData();
                    return;

                // The spread arbitrage source is handed the column profile cast to SectionProfile,
                // so this case relies on the profile being of that type.
                case "SA":
                    _listData = new SpreadArbitrageData();
                    ((SpreadArbitrageData)_listData).SetStrategy((SectionProfile)_viewColumnProfile);
                    return;

                //Basket Trading
                case "BT":
                    _listData = new BasketTradingData();                
                    return;

                //Most Active & Gainers/Losser
                case "MF":
                    _listData = new MostActiveAndGainerLosersData(_form as ISelectedPacket, _name);
                    EltaDorApplication.WatchController.AddView(this);
                    return;
                //Auction Chain 
                case "AU":
                    _listData = new AuctionChainData(_form as ISelectedPacket, _name);
                    EltaDorApplication.WatchController.AddView(this);
                    return;
                //market depth for custom windows
                case "CMP":
                    EltaDorApplication.MarketDepthController.AddView(this);
                    _listData = new MarketDepthPacketData();
                    return;
                // Unknown type codes leave `_listData` as it was and register nothing.
                default:
                    return;
            }

            string tableName, reportNames, sortOnColumn, sortOrder;
            // The outputs are passed in a different order from the parameter list: the local
            // `tableName` receives the first '^' segment and `reportNames` the second, and the
            // rest of this method uses them that way.
            splitTableName(reportName, out tableName, out reportNames, out sortOnColumn, out sortOrder);
            // Column names are looked up in upper case; when the report string carries no sort
            // segment this is empty and the whole sort block is skipped.
            sortOnColumn = sortOnColumn.ToUpper();
            if (!string.IsNullOrEmpty(sortOnColumn))
            {
                // For order book, trade and order history reports, a `SortOn` already stored in
                // the profile wins over the column named in the report string, and the direction
                // always comes from the profile's ascending flag, never from the report's sort
                // order.
                if (reportName.Contains("OrdersBook^OrdersBookQuery^") || reportName.Contains("Trade^TradeDetails^") || reportName.Contains("OrderHistory^OrderDetailsQuery"))
                {
                    if (ViewColumnProfile.SelectedColumnList.Contains(sortOnColumn))
                    {
                        // The report's sort column is only taken when the profile has none yet; in
                        // both branches `sortColumnDef` ends up equal to the profile's `SortOn`.
                        if (ViewColumnProfile.SortOn == null)
                        {
                            ViewColumnProfile.SortOn = ViewColumnProfile.SelectedColumnList[ViewColumnProfile.SelectedColumnList.IndexOf(sortOnColumn)] as ColumnDefinition;
                            sortColumnDef = ViewColumnProfile.SortOn;
                        }
                        else
                        {
                            sortColumnDef = ViewColumnProfile.SortOn;
                        }
                    }
                    if (ViewColumnProfile.IsAscending)
                    {
                        sortDirection = ListSortDirection.Ascending;
                    }
                    else
                    {
                        sortDirection = ListSortDirection.Descending;
                    }
                }
                else if (reportName.Contains("Netposition^DAILYINTEGRATED^") || reportName.Contains("CombinedNetposition^COMBINEDNETPOSITION^") || reportName.Contains("Netposition^SELFNETPOSITIONQUERY^"))
                    {
                        // When the config key is present but empty, net position reports are
                        // forced to sort by "NET QTY" in descending order. If "NET QTY" is not
                        // selected, the sort column from the report name is used instead.
                        if (reportName.Contains("Netposition^DAILYINTEGRATED^") && ConfigurationService.NewFunctionality.ContainsKey("OrderbyPosition") && string.IsNullOrEmpty(ConfigurationService.NewFunctionality["OrderbyPosition"]) && ViewColumnProfile.SelectedColumnList.Contains("NET QTY"))
                        {
                            ViewColumnProfile.SortOn = ViewColumnProfile.SelectedColumnList[ViewColumnProfile.SelectedColumnList.IndexOf("NET QTY")] as ColumnDefinition;
                            ViewColumnProfile.IsAscending = false;
                            sortColumnDef = ViewColumnProfile.SortOn;
                            sortOrder = "Descending";
                        }
                        else if (reportName.Contains("Netposition^SELFNETPOSITIONQUERY^") && ConfigurationService.NewFunctionality.ContainsKey("OrderbyMyPosition") && string.IsNullOrEmpty(ConfigurationService.NewFunctionality["OrderbyMyPosition"]) && ViewColumnProfile.SelectedColumnList.Contains("NET QTY"))
                        {
                            ViewColumnProfile.SortOn = ViewColumnProfile.SelectedColumnList[ViewColumnProfile.SelectedColumnList.IndexOf("NET QTY")] as ColumnDefinition;
                            ViewColumnProfile.IsAscending = false;
                            sortColumnDef = ViewColumnProfile.SortOn;
                            sortOrder = "Descending";
                        }
                        else if (reportName.Contains("CombinedNetposition^COMBINEDNETPOSITION^") && ConfigurationService.NewFunctionality.ContainsKey("OrderbyCombinePosition") && string.IsNullOrEmpty(ConfigurationService.NewFunctionality["OrderbyCombinePosition"]) && ViewColumnProfile.SelectedColumnList.Contains("NET QTY"))
                        {
                            ViewColumnProfile.SortOn = ViewColumnProfile.SelectedColumnList[ViewColumnProfile.SelectedColumnList.IndexOf("NET QTY")] as ColumnDefinition;
                            ViewColumnProfile.IsAscending = false;
                            sortColumnDef = ViewColumnProfile.SortOn;
                            sortOrder = "Descending";
                        }
                        else if (ViewColumnProfile.SelectedColumnList.Contains(sortOnColumn))
                        {
                            if (ViewColumnProfile.SortOn == null)
                            {
                                ViewColumnProfile.SortOn = ViewColumnProfile.SelectedColumnList[ViewColumnProfile.SelectedColumnList.IndexOf(sortOnColumn)] as ColumnDefinition;
                                sortColumnDef = ViewColumnProfile.SortOn;
                            }
                            else
                            {
                                sortColumnDef = ViewColumnProfile.SortOn;
                            }
                        }
                        // The net position reports also take their direction from the profile's
                        // flag; for the forced "NET QTY" case that flag has just been set to
                        // false, so the sort is descending.
                        if (ViewColumnProfile.IsAscending)
                        {
                            sortDirection = ListSortDirection.Ascending;
                        }
                        else
                        {
                            sortDirection = ListSortDirection.Descending;
                        }
                    }
                    else
                    {
                        // All other reports use the report string's sort column in the same way,
                        // but their direction comes from the sort order text: a value starting
                        // with "DESC" (any case) sorts descending, anything else ascending, and an
                        // empty value leaves `sortDirection` unchanged.
                        if (ViewColumnProfile.SelectedColumnList.Contains(sortOnColumn))
                        {
                            if (ViewColumnProfile.SortOn == null)
                            {
                                ViewColumnProfile.SortOn = ViewColumnProfile.SelectedColumnList[ViewColumnProfile.SelectedColumnList.IndexOf(sortOnColumn)] as ColumnDefinition;
                                sortColumnDef = ViewColumnProfile.SortOn;
                            }
                            else
                            {
                                sortColumnDef = ViewColumnProfile.SortOn;
                            }
                        }
                        if (!string.IsNullOrEmpty(sortOrder))
                        {
                            if (sortOrder.ToUpper().StartsWith("DESC"))
                            {
                                sortDirection = ListSortDirection.Descending;
                            }
                            else
                            {
                                sortDirection = ListSortDirection.Ascending;

                            }
                        }
                    }
            }
            ((ReportsData)_listData).OnRequestingDataPageEventHandler += VirtualGridDataView_OnRequestedDataPageArrivedEventHandler;
            // The slicing, net worth and bulk order setups compare against the first '^' segment,
            // held in `tableName`, without regard to case.
            if(tableName.ToUpper().Equals("ORDERSLICING"))
            {
                EltaDorApplication.ReportDataCache.CreateSliceOrderCache(ViewColumnProfile);
            }
            if (tableName.ToUpper() == "PORTFOLIONETWORTH")
            {
                SetNetPosition(tableName, filterCondition);
            }
            if (tableName.ToUpper() == "BULKORDER")
            {
                EltaDorApplication.ReportDataCache.CreateBulkOrderCache(ViewColumnProfile);
            }

            // When a sort column is known, the first data request already asks for rows ordered by
            // its key in the chosen direction; otherwise rows come in the report's own order.
            if (ViewColumnProfile.SortOn != null)
            {
                if (sortDirection == ListSortDirection.Ascending)
                    ((ReportsData)_listData).ResetData(tableName, reportNames, filterCondition, ViewColumnProfile.SortOn.Key.ToString(), true);
                else
                    ((ReportsData)_listData).ResetData(tableName, reportNames, filterCondition, ViewColumnProfile.SortOn.Key.ToString(), false);
            }
            else
            {
                ((ReportsData)_listData).ResetData(tableName, reportNames, filterCondition);
            }
            // Only after the data has been reset is the view registered for trade updates under
            // the table name and with the report cache under the second segment.
            EltaDorApplication.TradeController.AddView(tableName, this);
            EltaDorApplication.ReportDataCache.AddView(reportNames, this);
            
        }
        /// <summary>
        /// Runs when a requested page of report rows arrives: the grid is redrawn under `_lock`,
        /// and listeners are notified afterwards, outside the lock, with the update type from the
        /// event.
        /// </summary>
        private void VirtualGridDataView_OnRequestedDataPageArrivedEventHandler(object sender, RequestingDataPageEventAgrs e)
        {
            lock (_lock)
            {
                this._grid.RefreshGrid();
            }
            if (OnViewDataChanged != null)
                OnViewDataChanged(this, new VirtualGridDataChangedEventArgs(e.UpdateType));

        }
        /// <summary>
        /// Builds the display text of one cell for the grid: it fetches the raw field, formats it
        /// by column type, substitutes the column's default for empty values and clears NaN for one
        /// key.
        /// </summary>
        private string GetCellValue(ColumnDefinition colDef, int rowIndex, int columnIndex)
        {
            string value = null;
            // An empty source yields null for every cell, except for the "CMP" depth view, which
            // is still queried when it has no rows.
            if (_listData.RowCount == 0 && !DataSourceType.Equals("CMP"))
            {
                return null;
            }
            // Calculated columns evaluate the column's expression instead of reading a field by
            // key.
            if (colDef.Calculate)
            {
                value = _listData.GetFieldValue(rowIndex, columnIndex, colDef.Expression, null, true, false, colDef.Section, colDef).ToString();
             
                    if (value != "" && colDef.Key == "TTV")
                    {
                        decimal d = Convert.ToDecimal(value);
                        // The "TTV" total is rounded with Math.Round, which rounds halves to even
                        // (2.345 becomes 2.34), and then shown with "{0:n}", which adds group
                        // separators in the current culture, so 1234567.456 becomes "1,234,567.46"
                        // in an English culture.
                        value = (Math.Round(d, Convert.ToInt32(2))).ToString("0.00");
                        decimal result = Convert.ToDecimal(value);
                        value = String.Format("{0:n}", result);
                    }
                
            }
            else
            {
                switch (colDef.ColumnType)
                {
                    case ColumnType.FILTERED_NUMERIC:
                        // The field is fetched twice, once for the null test and once for its
                        // text; a null field becomes an empty string.
                        value = _listData.GetFieldValue(rowIndex, columnIndex, colDef.Key, null, false, false, colDef.Section,colDef) != null ? _listData.GetFieldValue(rowIndex, columnIndex, colDef.Key, null, false, false, colDef.Section,colDef).ToString() : ""; 
                        // "%CHANGE" values other than NaN and Infinity are rounded to two decimals
                        // with banker's rounding and always shown with two digits, so 3.1 becomes
                        // "3.10".
                        if (value != "" && colDef.Key == "%CHANGE" && value.ToUpper() != "NAN" && value.ToUpper() != "INFINITY")
                        {
                            decimal result = Convert.ToDecimal(value);
                            value = Math.Round(result, Convert.ToInt32(2)).ToString("0.00");
                        }
                        // NaN, Infinity and a lone "?" are shown as blank cells, which the
                        // default-value step below may then fill.
                        if (value.ToUpper() == "NAN" || value.ToUpper() == "INFINITY" || value.Trim() == "?")
                        {
                            value = "";
                        }
                        break;
                    case ColumnType.STRING:
                    case ColumnType.NUMERIC:
                    case ColumnType.SERVER_DATE:
                        value = _listData.GetFieldValue(rowIndex, columnIndex, colDef.Key, null, false, false, colDef.Section,colDef) != null ? _listData.GetFieldValue(rowIndex, columnIndex, colDef.Key, null, false, false, colDef.Section,colDef).ToString() : ""; 
                        // Open interest that parses as a number is shown as a whole number;
                        // Convert.ToInt32 on a decimal rounds halves to even, so 12.5 becomes
                        // "12".
                        if (colDef.Key == "OPENINTEREST")
                        {
                            if (value != null && IsNumber(value))
                            {
                                decimal oiResult = Convert.ToDecimal(value);
                                int oiResult2 = Convert.ToInt32(oiResult);
                                value = oiResult2.ToString();
                            }
                        }
                        break;
                    case ColumnType.DATE:
                        value = _listData.GetFieldValue(rowIndex, columnIndex, colDef.Key, null, false, false, colDef.Section, colDef) != null ? _listData.GetFieldValue(rowIndex, columnIndex, colDef.Key, null, false, false, colDef.Section, colDef).ToString() : ""; 
                        // Dates in the message log and admin message forms are always converted to
                        // day/month/year, so a value that is not a date throws here; the
                        // historical market movement form uses a short year with a month
                        // abbreviation, and all other forms convert only values that IsValidDate
                        // accepts.
                        if (_form.Name.Equals("MessageLog") || _form.Name.Equals("AdminMessages"))
                        {
                            if (!string.IsNullOrEmpty(value))
                            {
                                DateTime date = Convert.ToDateTime(value);
                                value = date.ToString("dd/MM/yyyy");
                            }
                            else
                            {
                                value = string.Empty;
                            }
                        }
                        else if (_form.Name.Equals("HistoricalMarketMovement"))
                        {
                            if (!string.IsNullOrEmpty(value))
                            {
                                DateTime date = Convert.ToDateTime(value);
                                value = date.ToString("dd/MMM/yy");
                            }
                            else
                            {
                                value = string.Empty;
                            }
                        }
                        else if (!_form.Name.Equals("HistoricalMarketMovement"))
                        {
                            if (value != null && IsValidDate(value))
                            {
                                DateTime date = Convert.ToDateTime(value);
                                value = date.ToString("dd/MM/yyyy");
                            }
                        }
                        break;
                    case ColumnType.EXPIRY_DATE:
                        value = _listData.GetFieldValue(rowIndex, columnIndex, colDef.Key, null, false, false, colDef.Section, colDef) != null ? _listData.GetFieldValue(rowIndex, columnIndex, colDef.Key, null, false, false, colDef.Section, colDef).ToString() : "";
                        // Expiry dates that IsValidDate accepts are shown as day, upper-cased
                        // month abbreviation and four-digit year, with no separators.
                        if (value != null && IsValidDate(value))
                        {
                            DateTime date = Convert.ToDateTime(value);
                            value = date.ToString("ddMMMyyyy").ToUpper();
                        }
                        break;
                    case ColumnType.COMBO:
                        // Combo cells look up the field named in FieldToCompare, falling back to
                        // the key when it is blank, and pass the "Number" argument and a true flag
                        // to the lookup.
                        value = _listData.GetFieldValue(rowIndex, columnIndex, colDef.FieldToCompare.Trim().Equals("") ? colDef.Key : colDef.FieldToCompare, "Number", false, true, colDef.Section,colDef).ToString(); 
                        break;
                    case ColumnType.Action:
                        value = "";
                        break;

                    // TIME
                    case ColumnType.TIME:
                        value = _listData.GetFieldValue(rowIndex, columnIndex, colDef.Key, null, false, false, colDef.Section, colDef) != null ? _listData.GetFieldValue(rowIndex, columnIndex, colDef.Key, null, false, false, colDef.Section, colDef).ToString() : "";
                        if (!string.IsNullOrEmpty(value))
                        {
                            // Times follow the user preference: "12" gives a 12-hour clock with
                            // AM/PM, "24" a 24-hour clock, and any other setting leaves the raw
                            // text.
                            if (PreferencesController.TimeFormat.Equals("12"))
                            {
                                DateTime date = Convert.ToDateTime(value);
                                value = date.ToString("hh:mm:ss tt");
                            }
                            else if (PreferencesController.TimeFormat.Equals("24"))
                            {
                                DateTime date = Convert.ToDateTime(value);
                                value = date.ToString("HH:mm:ss");
                            }
                        }
                        break;

                    case ColumnType.DATETIME:
                        value = _listData.GetFieldValue(rowIndex, columnIndex, colDef.Key, null, false, false, colDef.Section, colDef) != null ? _listData.GetFieldValue(rowIndex, columnIndex, colDef.Key, null, false, false, colDef.Section, colDef).ToString() : "";
                        // Only for non-ASCII feeds, a value without AM or PM is parsed as
                        // day/month/year, with the time part only when a space is present, and
                        // re-rendered with DateTime.ToString in the current culture; ParseExact
                        // throws on any other layout.
                        if (!ConfigurationService.IsAsciiFeedStructure)
                        {
                            if (!string.IsNullOrEmpty(value))
                            {
                                if (!value.Contains("AM") && !value.Contains("PM"))
                                {
                                    if (value.Contains(" "))
                                    {
                                        DateTime date = DateTime.ParseExact(value, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                                        value = date.ToString();
                                    }
                                    else
                                    {
                                        DateTime date = DateTime.ParseExact(value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                                        value = date.ToString();
                                    }
                                }
                            }
                        }
                        break;


                    default:
                        // Other column types are read only when a key is set; with no key the
                        // value stays null and goes on to the default-value step.
                        if (colDef.Key != null && colDef.Key.Length > 0)
                        {
                            value = _listData.GetFieldValue(rowIndex, columnIndex, colDef.Key, null, false, false, colDef.Section,colDef).ToString(); 
                        }
                        break;
                }
            }
            // Empty values take the column's default, but sources that allow blank rows fill it in
            // only for quote rows that are not blank rows, so blank separator rows stay empty.
            if (value == null || value.Equals(string.Empty))
            {
                if (_listData.CanInsertBlankRow)
                {
                    if (_listData is QuotePacketData)
                    {
                        if (!((QuotePacketData)_listData).IsBlankRow(rowIndex))
                        {
                            value = colDef.DefaultValue;
                        }
                    }
                }
                else
                {
                    value = colDef.DefaultValue;
                }
            }
            /// this is used to check and replace NaN with empty string when Nan comes from feeds
            
            if(colDef.Key != null  && colDef.Key.Trim().Length > 0 && colDef.Key.Equals("%Change") && value != null && value.Trim().Length >0)
            {
                // Ordinal comparison: this only matches the key spelled exactly "%Change", which
                // is not the "%CHANGE" key handled above.
                if (value.ToUpper().Equals("NAN"))
                {
                    value = string.Empty;
                }
            }
            return value;
        }
        
        /// <summary>
        /// Extracts the context menu strip items from Grid's Context menu
        /// </summary>
        private void BindToContextMenu()
        {
            // Any exception while wiring the menu is swallowed, leaving whatever items were cached
            // up to that point.
            try
            {

                // The grid gets the menu and the Opening handler is attached; calling this method
                // again attaches that handler again.
                _grid.SetContextMenu(_contextMenu);
                _contextMenu.Opening += new System.ComponentModel.CancelEventHandler(contextMenu_Opening);

                // Only top-level menu items are scanned, and only the six captions listed below
                // are cached, keyed by their text; a caption already in the table is not added
                // twice.
                foreach (object contextMenu in _contextMenu.Items)
                {
                    if (contextMenu is ToolStripMenuItem)
                    {
                        if (!_toolStripMenus.Contains(((ToolStripMenuItem)contextMenu).Text))
                        {
                            if (((ToolStripMenuItem)contextMenu).Text.Equals("TitleBar") || ((ToolStripMenuItem)contextMenu).Text.Equals("Grid") ||
                                ((ToolStripMenuItem)contextMenu).Text.Equals("Maximize") || ((ToolStripMenuItem)contextMenu).Text.Equals("Size To Fit (By Data Size)") ||
                                ((ToolStripMenuItem)contextMenu).Text.Equals("Size To Fit (By Header Size)") || ((ToolStripMenuItem)contextMenu).Text.Equals("Unfreeze All Columns"))
                            {
                                _toolStripMenus.Add(((ToolStripMenuItem)contextMenu).Text, contextMenu);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Refreshes the cached items each time the menu opens, so their enabled and checked states
        /// match the view at that moment; it does nothing when the table is missing or empty.
        /// </summary>
        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
            if (_toolStripMenus == null || _toolStripMenus.Count == 0)
                return;

            // "Unfreeze All Columns" is enabled only while at least one column is frozen.
            if (_toolStripMenus.ContainsKey("Unfreeze All Columns"))
            {
                if (GetFrozenColumnCount().Equals(0))
                {
                    ((ToolStripMenuItem)_toolStripMenus["Unfreeze All Columns"]).Enabled = false;
                }
                else
                {
                    ((ToolStripMenuItem)_toolStripMenus["Unfreeze All Columns"]).Enabled = true;
                }
            }
            // The title bar item is enabled only when the view has a form, and checked when that
            // form has a border, that is, when its title bar is shown.
            if (_toolStripMenus.ContainsKey("TitleBar"))
            {
                if (_form != null)
                {
                    ((ToolStripMenuItem)_toolStripMenus["TitleBar"]).Enabled = true;
                    if (_form.FormBorderStyle == FormBorderStyle.None)
                    {
                        ((ToolStripMenuItem)_toolStripMenus["TitleBar"]).Checked = false;
                    }
                    else
                    {
                        ((ToolStripMenuItem)_toolStripMenus["TitleBar"]).Checked = true;
                    }

                }
                else
                {
                    ((ToolStripMenuItem)_toolStripMenus["TitleBar"]).Enabled = false;
                }
            }
            if (_toolStripMenus.ContainsKey("Grid"))
            {
                if (ShowGrid)
                {
                    ((ToolStripMenuItem)_toolStripMenus["Grid"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)_toolStripMenus["Grid"]).Checked = false;
                }
            }
            // Sizing to data needs rows to measure, so this item is disabled while the view has no
            // rows; sizing to headers is always enabled.
            if (_toolStripMenus.ContainsKey("Size To Fit (By Data Size)"))
            {
                if (RowCount > 0)
                {
                    ((ToolStripMenuItem)_toolStripMenus["Size To Fit (By Data Size)"]).Enabled = true;
                }
                else
                {
                    ((ToolStripMenuItem)_toolStripMenus["Size To Fit (By Data Size)"]).Enabled = false;
                }
            }
            if (_toolStripMenus.ContainsKey("Size To Fit (By Header Size)"))
            {
                ((ToolStripMenuItem)_toolStripMenus["Size To Fit (By Header Size)"]).Enabled = true;
            }
        }

        /// <summary>
        /// Add click event Listlers into eltador menu items
        /// </summary>
        private void MenuEventHandler()
        {
          // Only one submenu level is wired; non-ToolStripMenuItem entries such as separators
          // are skipped.
          for (int ii = 0; ii < _contextMenu.Items.Count; ii++)
          {
            ToolStripMenuItem contextMenuItem = _contextMenu.Items[ii] as ToolStripMenuItem;
            if (contextMenuItem != null)
            {
              // A parent item with submenu entries gets no click handler itself; only its direct
              // menu-item children are wired.
              if (contextMenuItem.DropDownItems.Count == 0)
              {
                AddMenuClickHandler(contextMenuItem);
              }
              else
              {
                foreach (ToolStripMenuItem menuItem in contextMenuItem.DropDownItems.OfType<ToolStripMenuItem>())
                {
                  AddMenuClickHandler(menuItem);
                }
              }
             }
          }
        }

        /// <summary>
        /// Every wired item shares the same click handler, and the item with descriptor ID
        /// "mnuColumnProfile" is also kept in `_columnProfileMenuItem`, the last one wired winning
        /// if there are several.
        /// </summary>
        private void AddMenuClickHandler(ToolStripMenuItem contextMenuItem)
        {
            contextMenuItem.Click += EltaDorMenuItems_Click;
            IEltaDorMenuItem eltaDorMenuItem = contextMenuItem as IEltaDorMenuItem;
            if (eltaDorMenuItem != null && eltaDorMenuItem.MenuItemDescriptor.ID.Equals("mnuColumnProfile"))
            {
                _columnProfileMenuItem = eltaDorMenuItem;
            }
        }

        /// <summary>
        /// This replaces the cut rows with blank row data in the received packet
        /// </summary>
        private void CutRow()
        {

            // Takes the selected row out of the data source; the grid is refreshed and listeners
            // get a row update even when nothing was removed.
            object packet = _listData.CutSelectedItem();

            if (packet != null && packet is EltaDor.DataFeed.IPacket)
            {
                char[] keySplitter = { '!' };
                // A removed packet is cast to QuotePacket and its map key is split on '!'; with
                // "A!B", "B" is passed with the packet's source name to RemoveScrip.
                string[] keys = ((EltaDor.DataFeed.QuotePacket)packet).MapKey.Split(keySplitter);

                if (keys != null && keys.Length > 1)
                {

                    RemoveScrip(((EltaDor.DataFeed.IPacket)packet).SourceName, keys[1]);
                }
            }

            _grid.RefreshGrid();
            if (OnViewDataChanged != null)
                OnViewDataChanged(this, new VirtualGridDataChangedEventArgs(EltaDor.Framework.Services.UpdateType.RowUpdate));


        }      

        /// <summary>
        /// Removes the row at the given index; unlike the parameterless version it never calls
        /// RemoveScrip, though it still splits the packet's map key.
        /// </summary>
        public void CutRow(int rowindex)
        {
            object packet = _listData.CutSelectedItem(rowindex);
            if (packet != null && packet is EltaDor.DataFeed.IPacket)
            {
                char[] keySplitter = { '!' };
                string[] keys = ((EltaDor.DataFeed.QuotePacket)packet).MapKey.Split(keySplitter);
            }

            // The grid is redrawn and listeners are told of a row update whether or not a packet
            // came back.
            _grid.RefreshGrid();
            if (OnViewDataChanged != null)
                OnViewDataChanged(this, new VirtualGridDataChangedEventArgs(EltaDor.Framework.Services.UpdateType.RowUpdate));

        }
    }
}
