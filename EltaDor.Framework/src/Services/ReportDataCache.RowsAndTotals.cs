/*
 * Keeps report tables in the shared DataCache DataSet and edits, reads and totals them under lock
 * objects. Each _reportMapper entry is read as a string array whose first element is a table name,
 * second a comma-separated primary key list and third a report name. The row-removal methods
 * resolve a report to its table and key columns through those entries before deleting anything.
 * The read methods either copy a cached table or view into a new DataTable under a lock picked by
 * table name, or return the cached table object itself. The total helpers append an "all" row and
 * a totals row built with DataTable.Compute, and the DP holding helper also builds status-bar
 * texts; other methods pass SQL text to OrdersBookDAL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Threading;
using System.Data;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using EltaDor.DAL;
using EltaDor.Utility.Logging;
using System.Timers;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace EltaDor.Framework.Services
{
    public partial class ReportDataCache : IReportDataCache
    {
        #region Public Methods

        /// <summary>
        /// Deletes from the mapped cached table the single row whose primary key values equal those
        /// in dRow. The key column list comes from getPrimaryKey, and the matching row is found
        /// with Rows.Find. There is no catch block, so an exception (for example, a key column
        /// missing from dRow) reaches the caller once the finally block has released the lock.
        /// </summary>
        public void  RemoveRow( string ReportName,  DataRow dRow, UpdateType updateType)
        {
            // Mapped key lists separate column names with commas. For example, "ClientCode, Scrip"
            // splits into two entries that become "ClientCode" and "Scrip" after Trim.
            char[] DELIMITER = { ',' };
            try
            {
                // Enter is paired with Exit in the finally block, so the data cache lock is
                // released on both the normal path and the exception path.
                System.Threading.Monitor.Enter(LockObjectDataCache);                
                if (dRow != null)
                {
                    string strPrimaryKey;
                    DataTable ChangedTable = null;
                    string TableName = GetTableName(ReportName);

                    // A report the cache doesn't map (no table name, as the OI books) has no row here to remove.
                    if (TableName != null && isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                    {
                        strPrimaryKey = getPrimaryKey(TableName);
                        ChangedTable = DataCache.Tables[TableName];

                        if (ChangedTable != null)
                        {
                            // The arrays are sized to the number of key names. This keeps Key[i]
                            // aligned with PrimaryKeyColumns[i], because Rows.Find expects values
                            // in the same order as the table's PrimaryKey columns.
                            var PrimaryKeys = strPrimaryKey.Split(DELIMITER);
                            var PrimaryKeyColumns = new DataColumn[PrimaryKeys.Length];
                            var Key = new object[PrimaryKeys.Length];

                            // A table with no PrimaryKey gets one installed from the mapping on
                            // the first call. Later calls find it already set and only collect the
                            // key values from dRow.
                            if (strPrimaryKey != null && strPrimaryKey.Length > 0 && DataCache.Tables[TableName].PrimaryKey.Length <= 0)
                            {
                                var i = 0;

                                foreach (var PrimaryKeyColumn in PrimaryKeys)
                                {
                                    PrimaryKeyColumns[i] = DataCache.Tables[TableName].Columns[PrimaryKeyColumn.Trim()];
                                    Key[i] = dRow[PrimaryKeyColumn.Trim()];
                                    i++;
                                }

                                // Assigning PrimaryKey adds a unique constraint to the table. If
                                // the rows already in the table repeat a key, this throws.
                                DataCache.Tables[TableName].PrimaryKey = PrimaryKeyColumns;
                            }
                            else
                            {
                                var i = 0;

                                foreach (var PrimaryKeyColumn in PrimaryKeys)
                                {
                                    Key[i] = dRow[PrimaryKeyColumn.Trim()];
                                    i++;
                                }
                            }

                            // Find returns null when no row carries these key values, and in that
                            // case nothing is removed.
                            var Row = DataCache.Tables[TableName].Rows.Find(Key);

                            if (Row != null)
                            {
                                // Rows.Remove takes the row out of the collection at once, so no
                                // AcceptChanges call is needed afterwards.
                                DataCache.Tables[TableName].Rows.Remove(Row);
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(LockObjectDataCache);
            }
        }


        /// <summary>
        /// Deletes every row in the mapped table where column key equals value, then commits the
        /// change. Failures are logged rather than thrown. value is placed into the filter text
        /// unquoted, so a text value must arrive with its own quotes. For example, key "OrderId"
        /// and value "42" give "OrderId = 42".
        /// </summary>
        public void RemoveRow( string ReportName, string key, string value)
        {
            try
            {
                lock (LockObjectDataCache)
                {
                    // The SLICEORDER report name is mapped through the ORDERSLICING entry, so both
                    // names act on the same cached table.
                    if (ReportName == "SLICEORDER")
                    {
                        ReportName = "ORDERSLICING";
                    }
                    string TableName = GetTableName(ReportName);

                    // When GetTableName finds no entry it returns null, and isMappedReport then
                    // returns false, so an unknown report name leaves the cache untouched.
                    if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                    {
                        List<DataRow> deleteRowList;
                        // Select returns an array, which is copied into a list. Rows are then
                        // removed from that list rather than from a live enumeration of Rows.
                        deleteRowList = DataCache.Tables[TableName].Select(key + " = " + value).ToList();
                        deleteRowList.ForEach(x => { DataCache.Tables[TableName].Rows.Remove(x); });
                        // AcceptChanges commits the removals on the table as a whole.
                        DataCache.Tables[TableName].AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("RemoveRow(string ReportName, string key, string value) ::: " + value + " =>" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes the rows of the mapped table whose SliceStatus is "Inprocess" and whose
        /// OrderSliceId, read as text, equals value. For example, value 15 matches an OrderSliceId
        /// of "15". A missing column throws, and the exception is logged.
        /// </summary>
        public void RemoveSelectedRow(string ReportName, string col, int value)
        {
            try
            {
                lock (LockObjectDataCache)
                {
                    if (ReportName == "SLICEORDER")
                    {
                        ReportName = "ORDERSLICING";
                    }
                    string TableName = GetTableName(ReportName);

                    if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                    {
                        // The loop walks from the last index down to zero. Deleting a newly added
                        // row detaches it immediately and shifts the rows after it, and walking
                        // backwards keeps the indices still to be visited valid.
                        for (int i = DataCache.Tables[TableName].Rows.Count - 1; i >= 0; i--)
                        {
                            DataRow row = DataCache.Tables[TableName].Rows[i];
                            if (row["SliceStatus"].ToString() == "Inprocess" && row["OrderSliceId"].ToString() == Convert.ToString(value))
                            {
                                row.Delete();
                            }
                        }

                        // Rows that were Unchanged or Modified stay in the table marked Deleted
                        // until this AcceptChanges call removes them.
                        DataCache.Tables[TableName].AcceptChanges();

                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("RemoveRow(string ReportName, string key, string value) ::: " + value + " =>" + ex.Message);
            }
        }


        /// <summary>
        /// Returns the distinct values of one column from a copy of the cached table, after
        /// applying the optional filter and sort. It returns null when the table is not cached or
        /// when any step throws, for example on a bad filter expression or an unknown column name.
        /// </summary>
        public DataTable GetColData(string TableName, string Column, string filter, string sort)
        {
            try
            {
                // The Contains check runs before the lock is taken. Only the copy below is made
                // under LockObjectDataCache.
                if (DataCache.Tables.Contains(TableName))
                {
                    DataTable dtChangableTable = DataCache.Tables[TableName];
                    DataTable ReturnValue = new DataTable();
                    lock (LockObjectDataCache)
                    {
                        // Loading the reader copies the schema and the rows into ReturnValue. The
                        // filtering and sorting that follow then work on this copy without holding
                        // the lock.
                        DataTableReader dtReader = dtChangableTable.CreateDataReader();

                        ReturnValue.Load(dtReader);
                    }

                    DataView dv = new DataView(ReturnValue);
                    if (!string.IsNullOrEmpty(filter))
                    {
                        dv.RowFilter = filter;
                    }
                    // An invalid sort expression is ignored, and the rows keep their loaded order.
                    try
                    {
                        dv.Sort = sort;
                    }
                    catch
                    {
                    }
                    
                    // ToTable(true, Column) keeps only the named column and drops repeated values.
                    // For example, Exchange values NSE, NSE, BSE give two rows.
                    return dv.ToTable(true, Column);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Translates the name with GetTableNameOfDataCache and then returns true only when a
        /// mapping entry names that table and the DataSet currently holds it. No lock is taken.
        /// </summary>
        public bool isMappedReportAndCachedReport(string TableName)
        {
            TableName = GetTableNameOfDataCache(TableName);

            if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                return true;

            return false;
        }

        /// <summary>
        /// Compares the upper-cased name with the first element of each mapping entry, so an entry
        /// must store its table name in upper case to match. A null name returns false.
        /// </summary>
        private bool isMappedReport(string TableName)
        {
            if (TableName == null)
            {
                return false;
            }
            foreach (string[] _mapper in _reportMapper)
            {
                if (_mapper[0].Equals(TableName.ToUpper()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the table name from the first entry whose third element equals the upper-cased
        /// report name, or null when none matches. A null ReportName throws at ToUpper.
        /// </summary>
        private string GetTableName(string ReportName)
        {
            foreach (string[] _mapper in _reportMapper)
            {
                if (_mapper[2].Equals(ReportName.ToUpper()))
                {
                    return _mapper[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the key list stored in the second element of the first entry whose table name
        /// matches, or an empty string when no entry matches.
        /// </summary>
        private string getPrimaryKey(string TableName)
        {
            string strPrimaryKey = "";
            foreach (string[] _mapper in _reportMapper)
            {
                if (_mapper[0].Equals(TableName.ToUpper()))
                {
                    strPrimaryKey = _mapper[1].ToString();
                    break;
                }
            }
            return strPrimaryKey;
        }



        /// <summary>
        /// Overwrites the identifying columns of a summary row with "All" for the given view type,
        /// so that the row stands for every client or security. An unlisted view type leaves the
        /// row unchanged. Each named column must exist in the row's table, or the indexer throws.
        /// </summary>
        private void updateClientSecurityFields(string ViewType, ref DataRow dSubRow)
        {
            switch (ViewType)
            {
                case "DAILY":
                case "NSESETTLEMENT":
                    {
                        dSubRow["ScripCode"] = "All";
                        dSubRow["UMC"] = "All";
                        dSubRow["Client"] = "All";
                        dSubRow["Group"] = "All";
                        dSubRow["GroupID"] = "All";
                        dSubRow["Name"] = "All";
                        dSubRow["ScripName"] = "All";
                        dSubRow["Series"] = "All";

                        dSubRow["Scrip"] = "All";
                        // MarketPrice is set to the number 0 rather than to the "All" text used
                        // for the descriptive columns.
                        dSubRow["MarketPrice"] = 0;
                        dSubRow["ClientCode"] = "All";
                        break;
                    }
                case "CLIENTWISE":
                    {
                        dSubRow["Exchange"] = "All";
                        dSubRow["ScripCode"] = "All";
                        dSubRow["InstrumentType"] = "All";

                        dSubRow["InstrumentName"] = "All";
                        dSubRow["UMC"] = "All";

                        dSubRow["ScripName"] = "All";
                        dSubRow["Series"] = "All";

                        dSubRow["Scrip"] = "All";

                        dSubRow["MarketPrice"] = 0;                        
                        break;
                    }
                case "SECURITYWISE":
                    {
                        dSubRow["Client"] = "All";
                        dSubRow["ClientCode"] = "All";
                        dSubRow["Name"] = "All";

                        break;
                    }
                // For the portfolio net worth view, the client fields take the current dealer's
                // client code and name from EltaDorApplication.DealerInfo instead of "All".
                case "PORTFOLIONETWORTH":
                    {
                        dSubRow["ClientCode"] = EltaDorApplication.DealerInfo.ClientCode;
                        dSubRow["Name"] = EltaDorApplication.DealerInfo.ClientName;
                        dSubRow["Scrip"] = "All";

                        break;
                    }
            }
        }

        /// <summary>		
        /// For Protfolio NetWORTH TOTAL
        /// </summary>		
        /// <param name="dtable"></param>
        private void addTotalsPFTotal(DataTable dtable, DataRow totalRow)
        {
            // Appends two rows, but only when the table already has rows. The first is an allRow
            // whose PortfolioNetWorthID is maxRows. The second, totalRow1, copies every non-string
            // column of the supplied totalRow and puts "(All)" in each string column.
            if (dtable.Rows.Count > 0)
            {
                DataRow allRow = dtable.NewRow();
                DataRow totalRow1 = dtable.NewRow();
                
                allRow["PortfolioNetWorthID"] = maxRows;
                dtable.Rows.Add(allRow);
                
                // The id is written into totalRow before the copy loop runs, so the maxRowsPlusone
                // value passes into totalRow1 unless the id column is a string column.
                totalRow["PortfolioNetWorthID"] = maxRowsPlusone;
                // The loop walks the columns of totalRow's own table. Each of those column names
                // must also exist in dtable, or the totalRow1 indexer throws.
                foreach (DataColumn Column in totalRow.Table.Columns)
                {
                    if (Column.DataType.Name == "String")
                    {
                        totalRow1[Column.ToString()] = "(All)";
                    }
                    else
                    {
                        totalRow1[Column.ToString()] = totalRow[Column.ToString()];
                    }
                }

                dtable.Rows.Add(totalRow1);
            }
        }
        /// <summary>		
        /// For DP HOLDING TOTAL
        /// </summary>		
        /// <param name="dtable"></param>
        private void AddTotalDPH(DataTable dtable)
        {
            // Appends an allRow and a totals row to the DP holding table, then builds the
            // status-bar texts from the totals. Which columns are summed depends on the
            // ConfigurationService.AutoAsset and AssetAvgPrice settings and on whether the trading
            // source is "7". Any exception is logged and not rethrown.
            try
            {
                // These values are reset before any total is computed, and they keep these values
                // when the table is empty.
                totalAssetVal = "";
                totalAssetMarketVal = "";
                _totalAssetValStatusBar = "";

                if (dtable.Rows.Count > 0)
                {
                    //compute array sum should always match with datatable column name because if column index count change then datatable name will not match and its dont compute row update
                    DataRow allRow = dtable.NewRow();
                    DataRow totalRow = dtable.NewRow();

                    // Both added rows get InternalDPId set to the row count plus one. For example,
                    // a table of 10 rows gives 11 to both rows.
                    allRow["CLIENTCODE"] = maxClientCodeSize;
                    allRow["InternalDPId"] = dtable.Rows.Count + 1;
                    totalRow["InternalDPId"] = dtable.Rows.Count + 1;

                    string sum = string.Empty;

                    foreach (DataColumn Column in dtable.Columns)
                    {
                        // The column name is wrapped in brackets so that names with spaces or
                        // symbols still parse as a single column, for example
                        // "Sum([CalcMarketValue])".
                        sum = "Sum([" + Column.ToString() + "])";

                        if (Column.ColumnName.ToString().ToUpper().Trim().Equals("CALCMARKETVALUE"))
                        {
                            totalRow[Column.ToString()] = dtable.Compute(sum, string.Empty);
                        }
                        if (Column.ColumnName.ToString().ToUpper().Trim().Equals("COLLATERALVALUE"))
                        {
                            totalRow[Column.ToString()] = dtable.Compute(sum, string.Empty);
                        }
                        // With AutoAsset on, the daily gain/loss, sell trade, total asset quantity
                        // and invested amount columns are totalled. With it off, the pending, open
                        // and traded quantity columns are totalled instead.
                        if (ConfigurationService.AutoAsset)
                        {
                            if (Column.ColumnName.ToString().ToUpper().Trim().Equals("DAILYGAINLOSS"))
                            {
                                // dailyGainloss
                                totalRow[Column.ToString()] = dtable.Compute(sum, string.Empty);
                            }
                            if (Column.ColumnName.ToString().ToUpper().Trim().Equals("SELLTRADE"))
                            {
                                totalRow[Column.ToString()] = dtable.Compute(sum, string.Empty);
                            }
                            
                            if (Column.ColumnName.ToString().ToUpper().Trim().Equals("TOTALASSETQTY"))
                            {
                                totalRow[Column.ToString()] = dtable.Compute(sum, string.Empty);
                            }
                            
                            if (Column.ColumnName.ToString().ToUpper().Trim().Equals("INVESTEDAMOUNT"))
                            {
                                totalRow[Column.ToString()] = dtable.Compute(sum, string.Empty);
                            }
                            // Initial and previous-day investment are totalled only when the
                            // trading source is "7" and AssetAvgPrice is on. The percentage text
                            // below divides by these two totals.
                            if (ConfigurationService.getTradingSource().Equals("7") && ConfigurationService.AssetAvgPrice)
                            {
                                if (Column.ColumnName.ToString().ToUpper().Trim().Equals("INITIALINVESTMENT"))
                                {
                                    totalRow[Column.ToString()] = dtable.Compute(sum, string.Empty);
                                }
                                if (Column.ColumnName.ToString().ToUpper().Trim().Equals("PREVIOUSDAYINVESTMENT"))
                                {
                                    totalRow[Column.ToString()] = dtable.Compute(sum, string.Empty);
                                }
                            }
                        }
                        else
                        {
                            if (Column.ColumnName.ToString().ToUpper().Trim().Equals("PENDINGQTY"))
                            {
                                totalRow[Column.ToString()] = dtable.Compute(sum, string.Empty);
                            }
                            if (Column.ColumnName.ToString().ToUpper().Trim().Equals("OPENQUANTITY"))
                            {
                                totalRow[Column.ToString()] = dtable.Compute(sum, string.Empty);
                            }
                            if (Column.ColumnName.ToString().ToUpper().Trim().Equals("TRADEDQTY"))
                            {
                                totalRow[Column.ToString()] = dtable.Compute(sum, string.Empty);
                            }
                        }
                        // AvailableQty and CalcM2M are totalled in every mode.
                        if (Column.ColumnName.ToString().ToUpper().Trim().Equals("AVAILABLEQTY"))
                        {
                            totalRow[Column.ToString()] = dtable.Compute(sum, string.Empty);
                        }
                        if (Column.ColumnName.ToString().ToUpper().Trim().Equals("CALCM2M"))
                        {
                            totalRow[Column.ToString()] = dtable.Compute(sum, string.Empty);
                        }
                    }

                    // The rows are added only after every Compute call has run, so the totals
                    // never include the allRow or the totals row itself.
                    dtable.Rows.Add(allRow);
                    dtable.Rows.Add(totalRow);

                    if (ConfigurationService.AutoAsset)
                    {
                        // Row lookups by name fall back to a case-insensitive match, so
                        // "INVESTEDAMOUNT" finds a column named InvestedAmount. A Sum over only
                        // null values returns DBNull, and a column that was never summed stays
                        // DBNull. Both give an empty string, which the emptiness checks treat as
                        // having no total.
                        if (!string.IsNullOrEmpty(totalRow["INVESTEDAMOUNT"].ToString()) && ConfigurationService.AssetAvgPrice)
                        {
                            _totalAssetVal = "Total Invested Amount : " + totalRow["INVESTEDAMOUNT"].ToString();
                        }
                        else
                        {
                            _totalAssetVal = "";
                        }
                        if (!string.IsNullOrEmpty(totalRow["CalcMarketValue"].ToString()))
                        {
                            _totalAssetMarketVal = "Total Asset Market Value : " + totalRow["CalcMarketValue"].ToString();
                        }
                        else
                        {
                            _totalAssetMarketVal = "";
                        }
                        if (!string.IsNullOrEmpty(totalRow["CalcM2M"].ToString()))
                        {
                            if (ConfigurationService.AssetAvgPrice)
                            {
                                if (ConfigurationService.getTradingSource().Equals("7"))
                                {
                                    // Each percentage is a total divided by its base, times 100,
                                    // rounded to 2 places, and it shows 0 when the base is 0. For
                                    // example, CalcM2M 250 over InitialInvestment 10000 gives 2.5,
                                    // and DailyGainloss -40 over PreviousDayInvestment 8000 gives
                                    // -0.5.
                                    _totalAssetValStatusBar = " Total:- Available Qty: " + totalRow["AvailableQty"].ToString()
                                    + ", Net Gain/Loss: " + totalRow["CalcM2M"].ToString() + " ( " + (Convert.ToDecimal(totalRow["InitialInvestment"]).Equals(0m) ? 0 : Math.Round(
                                    Convert.ToDecimal(totalRow["CalcM2M"]) / Convert.ToDecimal(totalRow["InitialInvestment"]) * 100, 2))
                                    + "% ), Daily Gain/Loss: " + totalRow["DailyGainloss"].ToString() + " ( " + (Convert.ToDecimal(totalRow["PreviousDayInvestment"]).Equals(0m) ? 0 : Math.Round(
                                    Convert.ToDecimal(totalRow["DailyGainloss"]) / Convert.ToDecimal(totalRow["PreviousDayInvestment"].ToString()) * 100, 2)) + "% )";
                                }
                                else
                                {
                                    _totalAssetValStatusBar = "Total Available Qty : " + totalRow["AvailableQty"].ToString()
                                    + ", Total Daily Gain Loss : " + totalRow["DailyGainloss"].ToString()
                                    + ", Total Net Gain Loss : " + totalRow["CalcM2M"].ToString();
                                }
                            }
                            else
                            {
                                // Without AssetAvgPrice, the status text shows the collateral
                                // value total in place of the net gain/loss.
                                _totalAssetValStatusBar = "Total Available Qty : " + totalRow["AvailableQty"].ToString()
                                + ", Total Collateral Value : " + totalRow["CollateralValue"].ToString()
                                + ", Total Daily Gain Loss Value : " + totalRow["DailyGainloss"].ToString();
                            }
                        }
                        else
                        {
                            _totalAssetValStatusBar = "";
                        }
                    }
                    else
                    {
                        // On the path where AutoAsset is off, _totalAssetVal is not assigned, and
                        // only the market value and status-bar texts are set.
                        if (!string.IsNullOrEmpty(totalRow["CalcMarketValue"].ToString()))
                        {
                            _totalAssetMarketVal = "Total Asset Market Value : " + totalRow["CalcMarketValue"].ToString();
                        }
                        else
                        {
                            _totalAssetMarketVal = "";
                        }
                        if (!string.IsNullOrEmpty(totalRow["CalcM2M"].ToString()))
                        {
                            if (ConfigurationService.AssetAvgPrice)
                            {
                                _totalAssetValStatusBar = "Total Available Qty : " + totalRow["AvailableQty"].ToString()
                                + ", Total Daily Gain Loss Value : " + totalRow["DailyGainloss"].ToString()
                                + ", Total M2M Value : " + totalRow["CalcM2M"].ToString();
                            }
                            else
                            {
                                _totalAssetValStatusBar = "Total Available Qty : " + totalRow["AvailableQty"].ToString()
                                + ", Total Collateral Value : " + totalRow["CollateralValue"].ToString()
                                + ", Total Daily Gain Loss Value : " + totalRow["DailyGainloss"].ToString();
                            }
                        }
                        else
                        {
                            _totalAssetValStatusBar = "";
                        }
                    }
                }
              }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("AddTotalDPHoldingReport" + ex.Message);
            }
        }
        /// <summary>
        /// Addinng total of Net Position and MTM
        /// </summary>
        /// <param name="dtable"></param>
        private void addTotals(DataTable dtable, string filterExpression)
        {
            // Appends an allRow and a totals row to the net position table and points dtTotal at
            // the same table object. The allRow carries maxRows in its identifying columns. The
            // totals row gets maxRowsPlusone as its id, IsUpdate false, "(All)" in its descriptive
            // text columns, and sums for most numeric columns, computed over the rows that match
            // filterExpression.
            if (dtable.Rows.Count > 0)
            {
                //compute array sum should always match with datatable column name because if column index count change then datatable name will not match and its dont compute row update
                DataRow allRow = dtable.NewRow();
                DataRow totalRow = dtable.NewRow();

                allRow["NetPositionId"] = maxRows;
                allRow["ClientCode"] = maxRows;
                allRow["TradingAccount"] = maxRows;
                allRow["Exchange"] = maxRows;
                allRow["Group"] = maxRows;
                allRow["Scrip"] = maxRows;
                allRow["NetPositionType"] = maxRows;
                totalRow["NetPositionId"] = maxRowsPlusone;
                totalRow["IsUpdate"] = false;
                string sum = string.Empty;

                foreach (DataColumn Column in dtable.Columns)
                {

                    if (Column.ColumnName.ToString().Trim().Equals("CalcM2M") || Column.ColumnName.ToString().Trim().Equals("CalcMTMG/L") || Column.ColumnName.ToString().Trim().Equals("CalcMTMVPos"))
                    {
                        // DataColumn.ToString() appends the expression text for a computed column.
                        // These Calc columns therefore use ColumnName, which keeps the Sum
                        // argument a plain column reference. The brackets stop "CalcMTMG/L" from
                        // being read as a division.
                        sum = "Sum([" + Column.ColumnName.ToString() + "])";
                    }
                    else
                    {
                        sum = "Sum([" + Column.ToString() + "])";
                    }
                    // The IsUpdate, UMC and ContractSize columns are never written into the totals
                    // row.
                    if (!Column.ColumnName.ToString().Trim().Equals("IsUpdate") && !Column.ColumnName.ToString().Trim().Equals("UMC") && !Column.ColumnName.ToString().Trim().Equals("ContractSize"))
                    {
                        // The listed columns are kept out of the "(All)" branch even when they are
                        // typed as strings. Those the next test does not exclude are summed, and
                        // the rest stay at their default.
                        if (Column.DataType.Name == "String" && !Column.ColumnName.ToString().Trim().Equals("Buy Avg") && !Column.ColumnName.ToString().Trim().Equals("Buy Val") && !Column.ColumnName.ToString().Trim().Equals("Sell Val") && !Column.ColumnName.ToString().Trim().Equals("Net Val") && !Column.ColumnName.ToString().Trim().Equals("BPL")
                            && !Column.ColumnName.ToString().Trim().Equals("MTMG/L") && !Column.ColumnName.ToString().Trim().Equals("MTMVPos") && !Column.ColumnName.ToString().Trim().Equals("SellLot") && !Column.ColumnName.ToString().Trim().Equals("BuyLot") && !Column.ColumnName.ToString().Trim().Equals("BuyWeight") && !Column.ColumnName.ToString().Trim().Equals("SellWeight") && !Column.ColumnName.ToString().Trim().Equals("NetWeight"))
                        {
                            totalRow[Column.ToString()] = "(All)";
                        }
                        else if (!Column.ColumnName.ToString().Trim().Equals("NetPositionId") && !Column.ColumnName.ToString().Trim().Equals("LastUpdatedDate") && !Column.ColumnName.ToString().Trim().Equals("Sell Avg") && !Column.ColumnName.ToString().Trim().Equals("StrikePrice") && !Column.ColumnName.ToString().Trim().Equals("Buy Avg")
                                && !Column.ColumnName.ToString().Trim().Equals("Net Price") && !Column.ColumnName.ToString().Trim().Equals("MarketPrice") && !Column.ColumnName.ToString().Trim().Equals("UnderlyingPrice") && !Column.ColumnName.ToString().Trim().Equals("Break Even Price") && !Column.ColumnName.ToString().Trim().Equals("BuyWeight") && !Column.ColumnName.ToString().Trim().Equals("SellWeight") && !Column.ColumnName.ToString().Trim().Equals("NetWeight") && !Column.ColumnName.ToString().Trim().Equals("TouchLine") && !Column.ColumnName.ToString().Trim().Equals("BidPrice") && !Column.ColumnName.ToString().Trim().Equals("OfferPrice"))
                        {
                            if (Column.ColumnName.ToString().Trim().Equals("CalcM2M") || Column.ColumnName.ToString().Trim().Equals("CalcMTMG/L") || Column.ColumnName.ToString().Trim().Equals("CalcMTMVPos"))
                            {
                                // filterExpression limits which rows are summed. For example,
                                // "Exchange = 'NSE'" totals only NSE rows, and an empty filter
                                // totals every row.
                                totalRow[Column.ColumnName.ToString()] = dtable.Compute(sum, filterExpression);
                            }
                            else if (Column.ColumnName.ToString().Trim().Equals("M2M"))
                            {
                                // The M2M, MTMG/L and MTMVPos totals are taken from the sums of
                                // their Calc columns, not from the columns themselves.
                                totalRow[Column.ToString()] = dtable.Compute("Sum(CalcM2M)", filterExpression);
                            }
                            else if (Column.ColumnName.ToString().Trim().Equals("MTMG/L"))
                            {
                                totalRow[Column.ToString()] = dtable.Compute("Sum([CalcMTMG/L])", filterExpression);
                            }
                            else if (Column.ColumnName.ToString().Trim().Equals("MTMVPos"))
                            {
                                totalRow[Column.ToString()] = dtable.Compute("Sum(CalcMTMVPos)", filterExpression);
                            }
                            else
                            {
                                totalRow[Column.ToString()] = dtable.Compute(sum, filterExpression);
                            }
                        }
                    }
                }

                // The rows are added after every Compute call, so they are not counted in their
                // own totals.
                dtable.Rows.Add(allRow);
                dtable.Rows.Add(totalRow);
                // dtTotal refers to this same DataTable, totals rows included, not to a copy.
                dtTotal = dtable;
            }
        }
        /// <summary>
        /// Addinng total of   Combined Net Position and MTM
        /// </summary>
        /// <param name="dtable"></param>
        private void addCombinedNetpositionTotals(DataTable dtable, string filterExpression)
        {
            // Follows the same pattern as addTotals for the combined net position table, with a
            // shorter exclusion list. It sets a different group of allRow columns, gives IsUpdate
            // no special handling, and sums UMC instead of skipping it.
            if (dtable.Rows.Count > 0)
            {
                //compute array sum should always match with datatable column name because if column index count change then datatable name will not match and its dont compute row update
                DataRow allRow = dtable.NewRow();
                DataRow totalRow = dtable.NewRow();

                allRow["NetPositionId"] = maxRows;
                allRow["ClientCode"] = maxRows;
                allRow["TradingAccount"] = maxRows;                
                allRow["MarketPriceOf"] = maxRows;
                allRow["ISINCode"] = maxRows;
                allRow["ScripId"] = maxRows;
                allRow["NetPositionType"] = maxRows;
                allRow["InstrumentType"] = maxRows;                
                totalRow["NetPositionId"] = maxRowsPlusone;
                string sum = string.Empty;

                foreach (DataColumn Column in dtable.Columns)
                {

                    if (Column.ColumnName.ToString().Trim().Equals("CalcM2M"))
                    {
                        sum = "Sum([" + Column.ColumnName.ToString() + "])";
                    }
                    else
                    {
                        sum = "Sum([" + Column.ToString() + "])";
                    }

                    // Only ContractSize is always skipped here. Every other column is either
                    // labelled "(All)", summed, or left at its default by the tests below.
                    if (!Column.ColumnName.ToString().Trim().Equals("ContractSize"))
                    {
                        if (Column.DataType.Name == "String" && !Column.ColumnName.ToString().Trim().Equals("Buy Avg") && !Column.ColumnName.ToString().Trim().Equals("Buy Val") && !Column.ColumnName.ToString().Trim().Equals("Sell Val") && !Column.ColumnName.ToString().Trim().Equals("Net Val") && !Column.ColumnName.ToString().Trim().Equals("BPL")
                            && !Column.ColumnName.ToString().Trim().Equals("SellLot") && !Column.ColumnName.ToString().Trim().Equals("BuyLot"))
                        {
                            totalRow[Column.ToString()] = "(All)";
                        }
                        else if (!Column.ColumnName.ToString().Trim().Equals("NetPositionId") && !Column.ColumnName.ToString().Trim().Equals("LastUpdatedDate") && !Column.ColumnName.ToString().Trim().Equals("Sell Avg") && !Column.ColumnName.ToString().Trim().Equals("StrikePrice") && !Column.ColumnName.ToString().Trim().Equals("Buy Avg")
                                && !Column.ColumnName.ToString().Trim().Equals("Net Price") && !Column.ColumnName.ToString().Trim().Equals("MarketPrice") && !Column.ColumnName.ToString().Trim().Equals("TouchLine") 
                                && !Column.ColumnName.ToString().Trim().Equals("BidPrice") && !Column.ColumnName.ToString().Trim().Equals("OfferPrice"))
                        {
                            if (Column.ColumnName.ToString().Trim().Equals("CalcM2M"))
                            {
                                totalRow[Column.ColumnName.ToString()] = dtable.Compute(sum, filterExpression);
                            }
                            else if (Column.ColumnName.ToString().Trim().Equals("M2M"))
                            {
                                totalRow[Column.ToString()] = dtable.Compute("Sum(CalcM2M)", filterExpression);
                            }
                            else
                            {
                                totalRow[Column.ToString()] = dtable.Compute(sum, filterExpression);
                            }
                        }
                    }
                }

                dtable.Rows.Add(allRow);
                dtable.Rows.Add(totalRow);
                dtTotal = dtable;
            }
        }
        /// <summary>
        /// Addinng value to existing row item
        /// </summary>
        /// <param name="destinationRow"></param>
        /// <param name="sourceData"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private string addFieldValue(DataRow destinationRow, DataRow sourceData, string fieldName)
        {
            // Adds fieldName from the two rows, treating DBNull as 0, and returns the sum as text.
            // When the value at column position 29 of sourceData is CDNSE, MCXSX or CDBSE, each
            // value is first rounded to 4 places. For example, 1.23456 + 2.00004 becomes 1.2346 +
            // 2 = 3.2346.
            double total = 0, live = 0;

            if (((DataRow)sourceData)[29].ToString().ToUpper() == "CDNSE" || ((DataRow)sourceData)[29].ToString().ToUpper() == "MCXSX" || ((DataRow)sourceData)[29].ToString().ToUpper().Equals("CDBSE"))
            {
                if (System.DBNull.Value != ((DataRow)destinationRow)[fieldName])
                    total = Math.Round(Convert.ToDouble(((DataRow)destinationRow)[fieldName]), 4);

                if (System.DBNull.Value != ((DataRow)sourceData)[fieldName])
                    live = Math.Round(Convert.ToDouble(((DataRow)sourceData)[fieldName]), 4);

                return Convert.ToString(total + live);
            }
            else
            {
                if (System.DBNull.Value != ((DataRow)destinationRow)[fieldName])
                    total = Convert.ToDouble(((DataRow)destinationRow)[fieldName]);

                if (System.DBNull.Value != ((DataRow)sourceData)[fieldName])
                    live = Convert.ToDouble(((DataRow)sourceData)[fieldName]);

                return Convert.ToString(total + live);
            }
        }

        /// <summary>
        /// Adds the absolute values of fieldName from the two rows, treating DBNull as 0. For
        /// example, -5 and 3 give "8".
        /// </summary>
        private string addFieldAbsoluteValue(DataRow destinationRow, DataRow sourceData, string fieldName)
        {
            double total = 0, live = 0;

            if (System.DBNull.Value != ((DataRow)destinationRow)[fieldName])
                total = Math.Abs(Convert.ToDouble(((DataRow)destinationRow)[fieldName]));

            if (System.DBNull.Value != ((DataRow)sourceData)[fieldName])
                live = Math.Abs(Convert.ToDouble(((DataRow)sourceData)[fieldName]));

            return Convert.ToString(total + live);
        }

        /// <summary>
        /// Returns the cached DataTable object itself, with no copy and no lock, so callers share
        /// it with the cache. The DataTableCollection name indexer gives null for an absent table.
        /// </summary>
        public DataTable GetDataTable(string ReportName)
        {
            DataTable FilteredTable=null;
            try
            {
                FilteredTable = DataCache.Tables[ReportName];
                if(FilteredTable!=null)
                {
                    return FilteredTable;
                }
                else
                {
                    return null;
                }

            }
            catch
            {
                return null;
            }
            
           
        }
        /// <summary>
        /// get Scrip For NetPosition  DataFeed
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="Qfilter"></param>
        /// <returns></returns>
        public DataTable GetScripForNPFeed(string TableName, string Qfilter)
        {
            DataTable dtable = new DataTable();
            try
            {

                // Builds a grouped query over the exchange and scrip columns of TableName, with
                // Qfilter as the WHERE text. It runs the query through OrdersBookDAL, which is
                // disposed afterwards, and returns null on any exception.
                string sqlGetNetPos = "select Exchange, DFCScripCode, UMC, Scrip, ScripName,Underlying from " + TableName + " where " + Qfilter + " Group By Exchange, DFCScripCode, UMC, Scrip, ScripName";
                using (OrdersBookDAL _ordersBookDAL = new OrdersBookDAL())
                {
                    dtable = _ordersBookDAL.GetOrdersDetails(sqlGetNetPos, "", "");
                }

                return dtable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs the given query text unchanged through OrdersBookDAL and returns the result, or
        /// null if it throws.
        /// </summary>
        public DataTable GetSecurityDataTableNSEBSE(string query)
        {
            DataTable dtable = new DataTable();
            try
            {

                using (OrdersBookDAL _ordersBookDAL = new OrdersBookDAL())
                {
                    dtable = _ordersBookDAL.GetOrdersDetails(query, "", "");
                }
                return dtable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a new table holding the current rows of a cached table that match Qfilter, or
        /// null when the table is absent or the filter fails. The lock depends on the table. Net
        /// position query tables use LockObjectNetPositionCache, orders book tables
        /// LockObjectOrderCache, the alert log LockObjectAlertLogCache, and any other table
        /// LockObjectDataCache.
        /// </summary>
        public DataTable GetFilteredDataTable(string TableName, string Qfilter)
        {



            // The net position names are compared in exact case, while the orders book and alert
            // log names are compared after ToUpper.
            if (TableName.Equals("NETPOSITIONQUERY") || TableName.Equals("SELFNETPOSITIONQUERY"))
            {
                lock (LockObjectNetPositionCache)
                {
                    DataTable dtable = new DataTable();

                    try
                    {
                        if (DataCache != null && DataCache.Tables.Count > 0 && DataCache.Tables.Contains(TableName))
                        {
                            DataView view = null;

                            // CurrentRows leaves out rows marked Deleted. A null or empty Qfilter
                            // applies no filter.
                            view = new DataView(DataCache.Tables[TableName], Qfilter, null, DataViewRowState.CurrentRows);


                            // ToTable copies the matching rows, so the returned table does not
                            // change when the cache changes later.
                            dtable = view.ToTable();
                            return dtable;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    catch
                    {
                        return null;
                    }

                }
            }
            else if (TableName.ToUpper().Equals("ORDERSBOOK") || TableName.ToUpper().Equals("ORDERSBOOKQUERY"))
            {
                lock (LockObjectOrderCache)
                {
                    DataTable dtable = new DataTable();

                    try
                    {
                        if (DataCache != null && DataCache.Tables.Count > 0 && DataCache.Tables.Contains(TableName))
                        {
                            DataView view = null;

                            view = new DataView(DataCache.Tables[TableName], Qfilter, null, DataViewRowState.CurrentRows);


                            dtable = view.ToTable();
                            return dtable;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    catch
                    {
                        return null;
                    }

                }
            }
            else if (TableName.ToUpper().Equals("ALERTLOG"))
            {
                lock (LockObjectAlertLogCache)
                {
                    DataTable dtable = new DataTable();

                    try
                    {
                        if (DataCache != null && DataCache.Tables.Count > 0 && DataCache.Tables.Contains(TableName))
                        {
                            DataView view = null;

                            view = new DataView(DataCache.Tables[TableName], Qfilter, null, DataViewRowState.CurrentRows);


                            dtable = view.ToTable();
                            return dtable;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    catch
                    {
                        return null;
                    }

                }
            }
            else
            {
                // Any table that is not listed above is read under the general data cache lock.
                lock (LockObjectDataCache)
                {

                    DataTable dtable = new DataTable();

                    try
                    {
                        if (DataCache.Tables.Count > 0 && DataCache.Tables.Contains(TableName))
                        {
                            DataView view = null;

                            view = new DataView(DataCache.Tables[TableName], Qfilter, null, DataViewRowState.CurrentRows);


                            dtable = view.ToTable();
                            return dtable;
                        }
                        else
                        {
                            return null;

                        }
                    }
                    catch
                    {
                        return null;
                    }

                }
            }



        }

        /// <summary>
        /// Drops a whole table from the cache. A table that is not cached is a no-op, and an
        /// exception from Remove is swallowed.
        /// </summary>
        public void RemoveDataCacheTable(string TableName)
        {

            if (DataCache.Tables.Contains(TableName))
            {
                lock (LockObjectDataCache)
                {
                    try
                    {
                        DataCache.Tables.Remove(TableName);

                    }
                    catch (Exception)
                    { }
                }

            }

        }    

        #region Report DataCaching

        /// <summary>
        /// Runs report as query text through OrdersBookDAL and returns the result. This method has
        /// no catch, so a failure reaches the caller.
        /// </summary>
        public DataTable GetLogForReports(string report)
        {
            DataTable logTable = new DataTable();
            using (OrdersBookDAL _ordersBookDAL = new OrdersBookDAL())
            {
                logTable = _ordersBookDAL.GetOrdersDetails(report, "", "");
            }
            return logTable;
        }

        #endregion
    } 
}
