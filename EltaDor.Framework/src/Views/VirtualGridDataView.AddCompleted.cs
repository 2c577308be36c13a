/*
 * Turns trading objects, rows from loaded bulk files and market-data notifications into rows and
 * redraws of a virtual grid view, and detaches the view from its data sources when it closes. The
 * order-entry methods build a DataRow with the schema of the cached ORDERSLICING or BulkOrder
 * table. They fill it by matching table column names to column definitions, write it back through
 * EltaDorApplication.ReportDataCache, pass the table or object to _listData and redraw _grid.
 * Quote and depth callbacks branch on the view's data-source type code to choose between adding a
 * packet, redrawing one row and redrawing everything. _isPaused is shared between batch loading
 * and those callbacks: while a batch is being added, the generic redraw at the end of the
 * callbacks is skipped.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Runtime;
using Syncfusion.Windows;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.Threading.Tasks;

using EltaDor.DataFeed;
using EltaDor.Framework.Services;
using EltaDor.Framework.Controllers;
using System.Linq;
using System.Timers;
using EltaDor.Framework.Trading;
using System.Threading;
using Syncfusion.Windows.Forms.Grid;
using System.Data.SqlClient;
using Application = System.Windows.Forms.Application;

namespace EltaDor.Framework.Views
{
    /// <summary>
    /// This class is implementation of IView interface provided fo GridView.
    /// </summary>
    public partial class VirtualGridDataView : Interfaces.IView, Interfaces.IBaseView, Interfaces.ITradeMessageView, IDisposable
    {
        /// <summary>
        /// Signature CloseView uses to wrap each controller's removal call, either as a method
        /// group or as a lambda. The wrapped call is then run directly with Invoke or queued with
        /// BeginInvoke.
        /// </summary>
        private delegate void CloseWatchConroller(Interfaces.IView view);

        /// <summary>
        /// Builds an ORDERSLICING row from a trading object. A MODIFYORDER whose bulk status or
        /// status flag is SUBMITTED or REJECTED returns null and touches nothing. Any other
        /// MODIFYORDER fills the row, writes it to the cache as a row update, redraws and returns
        /// it. Every other action only fills and returns the row, without writing it anywhere.
        /// Returns null for a null object, an absent ORDERSLICING table or any exception.
        /// </summary>
        public DataRow AddCompleted_DataRow(TradingObject dataSource)
        {
            try
            {
                if (dataSource != null)
                {
                    // GetDataTable can return null; the method then falls through to return null.
                    DataTable orderSlicingDT = EltaDorApplication.ReportDataCache.GetDataTable("ORDERSLICING");
                    if (orderSlicingDT != null)
                    {
                        ArrayList availableColumns = AvailableColumns;
                        // NewRow only creates a detached row with the table's schema; on the
                        // non-modify path the row is returned still detached.
                        DataRow dataRowValues = orderSlicingDT.NewRow();
                        // If the order is modified then update its row in the OrderSlicing table.
                        if (dataSource.GetValue(TradingObject.COLUMNDEFID_TRADE_ACTION).ToString().ToUpper() == "MODIFYORDER")
                        {
                            // Status and status flag are compared case-insensitively by
                            // upper-casing both sides; a null from GetValue would throw on
                            // ToString and the catch below would turn that into a null result.
                            if (dataSource.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().ToUpper() == "SUBMITTED" || dataSource.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().ToUpper() == "REJECTED" ||
                                dataSource.GetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG).ToString().ToUpper() == "SUBMITTED" || dataSource.GetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG).ToString().ToUpper() == "REJECTED")
                            {
                                // A submitted or rejected order produces no row, so the caller
                                // gets null.
                                return null;

                            }
                            else
                            {
                                if (orderSlicingDT != null)
                                {
                                    // The caller's trading object is switched to ADDORDER before
                                    // its values are copied, so the object leaves this method with
                                    // the changed action.
                                    dataSource.SetValue(TradingObject.COLUMNDEFID_TRADE_ACTION, "ADDORDER");
                                    // For each table column, every available column definition is
                                    // checked; a match on display text, ignoring case, copies the
                                    // object's value stored under that definition's ID.
                                    foreach (DataColumn dc in orderSlicingDT.Columns)
                                    {
                                        // A new lock object per table column serializes the
                                        // parallel body, so only one iteration at a time writes
                                        // into the shared dataRowValues.
                                        object sync = new object();
                                        Parallel.ForEach(availableColumns.ToArray(), listMember =>
                                        {
                                            lock (sync)
                                            {
                                                if (String.Compare(dc.ColumnName, ((ColumnDefinition)listMember).DisplayText.ToString(), true) == 0)
                                                {
                                                    // These five columns are written as empty strings
                                                    // whenever they match, instead of copying the
                                                    // object's value.
                                                    if (dc.ColumnName.ToUpper().Equals("REASON/MESSAGE") || dc.ColumnName.ToUpper().Equals("OPEN/CLOSE")
                                                       || dc.ColumnName.ToUpper().Equals("COVER/UNCOVER") || dc.ColumnName.ToUpper().Equals("MISC")
                                                       || dc.ColumnName.ToUpper().Equals("SETT. DAYS"))
                                                    {
                                                        dataRowValues[dc] = "";
                                                    }
                                                    else
                                                    {
                                                        dataRowValues[dc] = dataSource.Data[((ColumnDefinition)listMember).ID].ToString();
                                                    }

                                                }
                                            }
                                        });

                                        // SequenceNo comes from the object's existing bulk
                                        // sequence number rather than a new one, and IsChecked is
                                        // reset to False for every row built here.
                                        if (dc.ColumnName.ToString().ToUpper() == "SEQUENCENO")
                                        {
                                            dataRowValues[dc] = dataSource.GetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO).ToString();

                                        }
                                        if (dc.ColumnName.ToString().ToUpper() == "ISCHECKED")
                                        {
                                            dataRowValues[dc] = "False";

                                        }
                                    }

                                    // The row goes back to ORDERSLICING as a row update. The whole
                                    // table is then handed to _listData and the grid redrawn.
                                    // UpdateView only acts for RS views, and with a null map key
                                    // it registers no net-position scrip.
                                    EltaDorApplication.ReportDataCache.InsertUpdateRow("ORDERSLICING", dataRowValues, UpdateType.RowUpdate);
                                    _listData.AddComplete(orderSlicingDT);

                                    _grid.RefreshGrid();
                                    this.UpdateView(UpdateType.RowUpdate, null);
                                    return dataRowValues;
                                }
                            }
                        }

                        else
                        {
                            // Non-modify path: columns are matched against the definition's Key
                            // rather than its DisplayText, and the inner loop stops at the first
                            // match.
                            if (orderSlicingDT != null)
                            {
                                foreach (DataColumn dc in orderSlicingDT.Columns)
                                {
                                    foreach (ColumnDefinition cd in availableColumns)
                                    {
                                        if (String.Compare(dc.ColumnName, cd.Key.ToString(), true) == 0)
                                        {
                                            if (dc.ColumnName.ToUpper().Equals("REASON/MESSAGE") || dc.ColumnName.ToUpper().Equals("OPEN/CLOSE")
                                                || dc.ColumnName.ToUpper().Equals("COVER/UNCOVER") || dc.ColumnName.ToUpper().Equals("MISC") ||
                                                dc.ColumnName.ToUpper().Equals("SETT. DAYS"))
                                            {
                                                dataRowValues[dc] = "";

                                            }
                                            else
                                            {
                                                // Disclosed Quantity is matched case-sensitively on
                                                // DisplayText and falls back to the number 0.0 when
                                                // the object's value prints as empty; an empty
                                                // string there gives 0.0, not a blank cell.
                                                if (cd.DisplayText.Equals("Disclosed Quantity"))
                                                {
                                                    if (!string.IsNullOrEmpty(dataSource.Data[cd.ID].ToString()))
                                                    {
                                                        dataRowValues[dc] = dataSource.Data[cd.ID].ToString();
                                                    }
                                                    else
                                                    {
                                                        dataRowValues[dc] = 0.0;
                                                    }
                                                }
                                                else if (dataSource.Data.ContainsKey(cd.ID))
                                                {
                                                    dataRowValues[dc] = dataSource.Data[cd.ID].ToString();
                                                }
                                            }
                                            break;
                                        }
                                    }
                                    // IsChecked is reset to False and Margin/Delivery takes the
                                    // object's trading account, whatever matched above.
                                    if (dc.ColumnName.ToString().ToUpper() == "ISCHECKED")
                                    {
                                        dataRowValues[dc] = "False";
                                    }
                                    if (dc.ColumnName.ToString().ToUpper() == "MARGIN/DELIVERY")
                                    {
                                        dataRowValues[dc] = dataSource.GetValue(TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT).ToString();
                                    }
                                }
                            }
                        }
                        // On the non-modify path the row is returned without being written to the
                        // cache or shown in the grid.
                        return dataRowValues;
                    }

                }
                return null;
            }
            catch (Exception)
            {
                // Any exception thrown above, including a failed cast or conversion, gives null
                // instead of reaching the caller.
                return null;
            }
        }

        /// <summary>
        /// Builds a BulkOrder row from a trading object and, on success, puts it in the cache and
        /// the grid. A MODIFYORDER with a bulk status or status flag of SUBMITTED or REJECTED
        /// returns null. Any other MODIFYORDER reuses the object's sequence number and is written
        /// as a row update. Every other action gets the next sequence number and is written as a
        /// row insert. Returns null for a null object, an absent BulkOrder table or any exception.
        /// </summary>
        public DataRow AddCompleted(TradingObject dataSource)
        {
            try
            {
                if (dataSource != null)
                {
                    // Holds the highest existing SequenceNo on the insert path; it stays 0 when
                    // the table has no rows.
                    int sequenceNo = 0;
                    DataTable bulkOrderDT = EltaDorApplication.ReportDataCache.GetDataTable("BulkOrder");
                    if (bulkOrderDT != null)
                    {
                        ArrayList availableColumns = AvailableColumns;
                        DataRow dataRowValues = bulkOrderDT.NewRow();
                        // If the order is modified then update its row in the BulkOrder table.
                        if (dataSource.GetValue(TradingObject.COLUMNDEFID_TRADE_ACTION).ToString().ToUpper() == "MODIFYORDER")
                        {
                            if (dataSource.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().ToUpper() == "SUBMITTED" || dataSource.GetValue(TradingObject.COLUMNDEFID_BULK_STATUS).ToString().ToUpper() == "REJECTED" ||
                                dataSource.GetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG).ToString().ToUpper() == "SUBMITTED" || dataSource.GetValue(TradingObject.COLUMNDEFID_BULK_STATUSFLAG).ToString().ToUpper() == "REJECTED")
                            {
                                return null;

                            }

                            if (bulkOrderDT != null)
                            {
                                // As in AddCompleted_DataRow, the caller's object is switched to
                                // ADDORDER before copying.
                                dataSource.SetValue(TradingObject.COLUMNDEFID_TRADE_ACTION, "ADDORDER");
                                foreach (DataColumn dc in bulkOrderDT.Columns)
                                {
                                    // The inner loop has no break, so when several definitions
                                    // match the same display text, the last one in
                                    // availableColumns sets the value.
                                    foreach (ColumnDefinition cd in availableColumns)
                                    {
                                        if (String.Compare(dc.ColumnName, cd.DisplayText.ToString(), true) == 0)
                                        {
                                            if (dc.ColumnName.ToUpper().Equals("REASON/MESSAGE") || dc.ColumnName.ToUpper().Equals("OPEN/CLOSE")
                                                || dc.ColumnName.ToUpper().Equals("COVER/UNCOVER") || dc.ColumnName.ToUpper().Equals("MISC")
                                                || dc.ColumnName.ToUpper().Equals("SETT. DAYS"))
                                            {
                                                dataRowValues[dc] = "";
                                            }
                                            else
                                            {
                                                dataRowValues[dc] = dataSource.Data[cd.ID].ToString();

                                            }

                                        }
                                    }
                                    if (dc.ColumnName.ToString().ToUpper() == "SEQUENCENO")
                                    {
                                        dataRowValues[dc] = dataSource.GetValue(TradingObject.COLUMNDEFID_BULK_SEQUENCENO).ToString();

                                    }
                                    if (dc.ColumnName.ToString().ToUpper() == "ISCHECKED")
                                    {
                                        dataRowValues[dc] = "False";

                                    }
                                }
                                // The modify path ends here: the row is written as a row update
                                // and the table, not the trading object, is handed to _listData.
                                EltaDorApplication.ReportDataCache.InsertUpdateRow("BulkOrder", dataRowValues, UpdateType.RowUpdate);
                                _listData.AddComplete(bulkOrderDT);

                                _grid.RefreshGrid();
                                this.UpdateView(UpdateType.RowUpdate, null);
                                return dataRowValues;
                            }
                        }

                        else
                        {
                            if (bulkOrderDT != null)
                            {
                                // Compute over an empty table yields DBNull, which Convert.ToInt32
                                // cannot convert, so the maximum is read only when rows exist; if
                                // every existing SequenceNo is null the conversion still throws
                                // and the catch returns null.
                                if (bulkOrderDT.Rows.Count > 0)
                                {
                                    sequenceNo = Convert.ToInt32(bulkOrderDT.Compute("MAX([SequenceNo])", ""));
                                }

                                foreach (DataColumn dc in bulkOrderDT.Columns)
                                {
                                    foreach (ColumnDefinition cd in availableColumns)
                                    {
                                        // Columns are matched on display text ignoring case. The
                                        // five text columns are blanked, and Disclosed Quantity
                                        // falls back to 0.0 when empty, as in
                                        // AddCompleted_DataRow.
                                        if (String.Compare(dc.ColumnName, cd.DisplayText.ToString(), true) == 0)
                                        {
                                            if (dc.ColumnName.ToUpper().Equals("REASON/MESSAGE") || dc.ColumnName.ToUpper().Equals("OPEN/CLOSE")
                                                || dc.ColumnName.ToUpper().Equals("COVER/UNCOVER") || dc.ColumnName.ToUpper().Equals("MISC")
                                                || dc.ColumnName.ToUpper().Equals("SETT. DAYS"))
                                            {
                                                dataRowValues[dc] = "";
                                            }
                                            else
                                            {
                                                if (cd.DisplayText.Equals("Disclosed Quantity"))
                                                {
                                                    if (!string.IsNullOrEmpty(dataSource.Data[cd.ID].ToString()))
                                                    {
                                                        dataRowValues[dc] = dataSource.Data[cd.ID].ToString();
                                                    }
                                                    else
                                                    {
                                                        dataRowValues[dc] = 0.0;
                                                    }
                                                }
                                                else
                                                {
                                                    dataRowValues[dc] = dataSource.Data[cd.ID].ToString();
                                                }
                                            }

                                        }
                                    }
                                    if (dc.ColumnName.ToString().ToUpper() == "SEQUENCENO")
                                    {
                                        // The sequence is incremented once, when the SequenceNo
                                        // column is reached. With existing values 1, 2 and 5 the
                                        // maximum is 5 and this row gets 6; an empty table leaves
                                        // sequenceNo at 0 and the row gets 1.
                                        sequenceNo++;
                                        dataRowValues[dc] = sequenceNo.ToString();
                                    }
                                    if (dc.ColumnName.ToString().ToUpper() == "ISCHECKED")
                                    {
                                        dataRowValues[dc] = "False";

                                    }
                                    // Margin/Delivery is filled from the trading account rather
                                    // than from a matched definition.
                                    if (dc.ColumnName.ToString().ToUpper() == "MARGIN/DELIVERY")
                                    {
                                        dataRowValues[dc] = dataSource.GetValue(TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT).ToString();
                                    }

                                }

                            }
                        }
                        // Insert path: the row is written as a row insert, and here the trading
                        // object itself, not the table, is passed to _listData before the redraw.
                        EltaDorApplication.ReportDataCache.InsertUpdateRow("BulkOrder", dataRowValues, UpdateType.RowInsert);
                        _listData.AddComplete(dataSource);
                        _grid.RefreshGrid();

                        // UpdateView runs after the redraw and acts only for RS views; with a null
                        // map key it registers no net-position scrip.
                        this.UpdateView(UpdateType.RowInsert, null);
                        return dataRowValues;
                    }

                }
                // Reached for a null object or when GetDataTable returns no BulkOrder table.
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reloads a report's fresh alert data for the filter from the cache and passes the table
        /// to _listData. The view is updated before the grid is redrawn, and exceptions are
        /// rethrown unchanged.
        /// </summary>
        public void AddCompleted(string ReportName, string filter)
        {
            try
            {
                DataTable FreshAlert = EltaDorApplication.ReportDataCache.GetFreshAlertData(ReportName, filter);
                _listData.AddComplete(FreshAlert);
                this.UpdateView(UpdateType.RowUpdate, null);
                _grid.RefreshGrid();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts a BulkOrder row built from a trading object, with the sequence number the caller
        /// supplies. Only definitions in SelectedColumns are matched, not AvailableColumns. Product
        /// Type and Type come from the object's trading account and trade action. Nothing happens
        /// for a null object or when the BulkOrder table is absent, and exceptions are not caught
        /// here.
        /// </summary>
        public void AddToBulkGrid(TradingObject dataSource, int seqno)
        {
            if (dataSource != null)
            {
                DataTable bulkOrderDT = EltaDorApplication.ReportDataCache.GetDataTable("BulkOrder");
                ArrayList availableColumns = SelectedColumns;
                if (bulkOrderDT == null)
                {
                    return;
                }
                DataRow dataRowValues = bulkOrderDT.NewRow();
                if (bulkOrderDT != null)
                {
                    foreach (DataColumn dc in bulkOrderDT.Columns)
                    {
                        foreach (ColumnDefinition cd in availableColumns)
                        {
                            if (String.Compare(dc.ColumnName, cd.DisplayText.ToString(), true) == 0)
                            {
                                // Only Reason/Message is blanked here; the other text columns that
                                // AddCompleted blanks are copied like any other.
                                if (dc.ColumnName.ToUpper() == "REASON/MESSAGE")
                                {
                                    dataRowValues[dc] = "";
                                }
                                else
                                {
                                    dataRowValues[dc] = dataSource.Data[cd.ID].ToString();
                                }

                            }
                        }
                        // SequenceNo is not computed here: the caller's seqno is written as given,
                        // so keeping numbers distinct is up to the caller.
                        if (dc.ColumnName.ToString().ToUpper() == "SEQUENCENO")
                        {
                            dataRowValues[dc] = seqno.ToString();
                        }
                        if (dc.ColumnName.ToString().ToUpper() == "ISCHECKED")
                        {
                            dataRowValues[dc] = "False";

                        }
                        if (dc.ColumnName.ToString().ToUpper() == "PRODUCT TYPE")
                        {
                            dataRowValues[dc] = dataSource.GetValue(TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT).ToString();

                        }
                        if (dc.ColumnName.ToString().ToUpper() == "TYPE")
                        {
                            dataRowValues[dc] = dataSource.GetValue(TradingObject.COLUMNDEFID_TRADE_ACTION).ToString();

                        }
                    }

                }

                // The row is written as a row insert, then the whole table is passed to _listData
                // and the grid is redrawn.
                EltaDorApplication.ReportDataCache.InsertUpdateRow("BulkOrder", dataRowValues, UpdateType.RowInsert);
                _listData.AddComplete(bulkOrderDT);
                _grid.RefreshGrid();

                this.UpdateView(UpdateType.RowInsert, null);
            }
        }
        /// <summary>
        /// Inserts a BulkOrder row from a row of a loaded bulk-order file, mapping each upper-cased
        /// grid column name to the file's own column name. Grid columns with no case keep the
        /// table's default value. A file column read here that the source table lacks makes the
        /// DataRow indexer throw an ArgumentException, which is not caught; only GoodTillDays is
        /// checked first. A null row or an absent BulkOrder table does nothing.
        /// </summary>
        public void AddToBulkGridOldFormatedFile(DataRow datarow, int seqno)
        {
            if (datarow != null)
            {
                DataTable bulkOrderDT = EltaDorApplication.ReportDataCache.GetDataTable("BulkOrder");
                ArrayList availableColumns = SelectedColumns;
                if (bulkOrderDT == null)
                {
                    return;
                }
                DataRow dataRowValues = bulkOrderDT.NewRow();

                if (bulkOrderDT != null)
                {
                    foreach (DataColumn dc in bulkOrderDT.Columns)
                    {
                        // The switch key is the grid column name upper-cased, so the case labels
                        // must be in upper case to match.
                        switch (dc.ColumnName.ToString().ToUpper())
                        {
                            case "MARKET SEGMENT":
                                {
                                    dataRowValues[dc] = datarow["Exchange"].ToString();
                                    break;
                                }
                            case "INSTRUMENT NAME":
                                {
                                    dataRowValues[dc] = datarow["InstrumentType"].ToString();
                                    break;
                                }
                            case "CODE":
                                {
                                    dataRowValues[dc] = datarow["Code"].ToString();
                                    break;
                                }
                            case "SYMBOL":
                                {
                                    dataRowValues[dc] = datarow["Symbol"].ToString();
                                    break;
                                }
                            case "SR. /GRP.":
                                {
                                    dataRowValues[dc] = datarow["Series"].ToString();
                                    break;
                                }
                            case "EXPIRY DATE":
                                {
                                    dataRowValues[dc] = datarow["ExpiryDate"].ToString();
                                    break;
                                }
                            case "STRIKE PRICE":
                                {
                                    dataRowValues[dc] = datarow["StrikePrice"].ToString();
                                    break;
                                }
                            case "OPTION TYPE":
                                {
                                    dataRowValues[dc] = datarow["Option Type"].ToString();
                                    break;
                                }
                            case "ORDERTYPE":
                                {
                                    dataRowValues[dc] = datarow["OrderType"].ToString();
                                    break;
                                }
                            case "B/S":
                                {
                                    dataRowValues[dc] = datarow["BuySell"].ToString();
                                    break;
                                }
                            case "QUANTITY":
                                {
                                    dataRowValues[dc] = datarow["TotalQty"].ToString();
                                    break;
                                }
                            case "PRICE":
                                {
                                    // An empty Price cell is stored as "0" rather than an empty
                                    // string; a DBNull price also prints as empty and becomes "0".
                                    if (datarow["Price"].ToString().Equals(""))
                                        dataRowValues[dc] = "0";
                                    else
                                        dataRowValues[dc] = datarow["Price"].ToString();
                                    break;
                                }
                            case "PRO/CLI":
                                {
                                    dataRowValues[dc] = datarow["ProCli"].ToString();
                                    break;
                                }
                            case "CLIENT":
                                {
                                    dataRowValues[dc] = datarow["ClientID"].ToString();
                                    break;
                                }
                            case "DELV. TYPE":
                                {
                                    dataRowValues[dc] = datarow["Delivery Type"].ToString();
                                    break;
                                }
                            case "DISCLOSED QUANTITY":
                                {
                                    dataRowValues[dc] = datarow["Disclosed Qty"].ToString();
                                    break;
                                }
                            case "CP BROKER":
                                {
                                    dataRowValues[dc] = datarow["CPBroker"].ToString();
                                    break;
                                }
                            case "VALIDITY":
                                {
                                    dataRowValues[dc] = datarow["Validity"].ToString();
                                    break;
                                }
                            case "TYPE":
                                {
                                    dataRowValues[dc] = datarow["Type"].ToString();
                                    break;
                                }
                            case "TRIGGER PRICE":
                                {
                                    dataRowValues[dc] = datarow["Trig.Price"].ToString();
                                    break;
                                }

                            case "AUCTION NO":
                                {
                                    dataRowValues[dc] = datarow["AucNo"].ToString();
                                    break;
                                }

                            case "GOOD TILL DAYS":
                                {
                                    // GoodTillDays is optional in the file: when the source table
                                    // lacks the column, the cell is set to an empty string instead
                                    // of throwing.
                                    if (datarow.Table.Columns.Contains("GoodTillDays"))
                                    {
                                        dataRowValues[dc] = datarow["GoodTillDays"].ToString();
                                    }
                                    else
                                    {
                                        dataRowValues[dc] = "";
                                    }
                                    break;
                                }

                            case "CATEGORY":
                                {
                                    dataRowValues[dc] = datarow["Order Category"].ToString();
                                    break;
                                }
                            case "SEQUENCENO":
                                {
                                    dataRowValues[dc] = seqno.ToString();
                                    break;
                                }
                            case "ISCHECKED":
                                {
                                    dataRowValues[dc] = "False";
                                    break;
                                }

                            // PRODUCT TYPE, with a space, copies the file's Tradingaccount value;
                            // PRODUCTTYPE, without one, is derived below from exchange and
                            // instrument type.
                            case "PRODUCT TYPE":
                                {
                                    dataRowValues[dc] = datarow["Tradingaccount"].ToString();
                                    break;
                                }
                            case "PRODUCTTYPE": // For backward compatibility in bulk file load (new format)
                                {
                                    string marketSegment = datarow["Exchange"].ToString().ToUpper().Trim();
                                    string instrumentType = datarow["InstrumentType"].ToString().ToUpper().Trim();

                                    // An exchange of NSE or BSE, after trimming and upper-casing,
                                    // gives CASH whatever the instrument. Otherwise an instrument
                                    // type starting with F gives FUTURE, O gives OPTION and SPR
                                    // gives SPREAD. For example, a non-cash segment with
                                    // instrument FUTSTK gives FUTURE. An instrument matching none
                                    // of these leaves the cell at the table default.
                                    if (marketSegment.Equals("NSE") || marketSegment.Equals("BSE"))
                                        dataRowValues[dc] = "CASH";
                                    else
                                    {
                                        if (instrumentType.StartsWith("F"))
                                            dataRowValues[dc] = "FUTURE";
                                        else if (instrumentType.StartsWith("O"))
                                            dataRowValues[dc] = "OPTION";
                                        else if (instrumentType.StartsWith("SPR"))
                                            dataRowValues[dc] = "SPREAD";
                                    }
                                    break;

                                }
                            case "STATUS":
                                {
                                    // Every row loaded from a file starts with status Inprocess.
                                    dataRowValues[dc] = "Inprocess";
                                    break;
                                }
                        }
                    }

                }

                // As in AddToBulkGrid, the row is inserted and the table is handed to _listData
                // before the redraw.
                EltaDorApplication.ReportDataCache.InsertUpdateRow("BulkOrder", dataRowValues, UpdateType.RowInsert);
                _listData.AddComplete(bulkOrderDT);
                _grid.RefreshGrid();

                this.UpdateView(UpdateType.RowInsert, null);
            }
        }

        
        /// <summary>
        /// Loads a bhav copy table into the view. When the column profile is dynamic, column
        /// definitions are first created from the table's own columns, and only then is the object
        /// cast to DataTable. A null data source is ignored.
        /// </summary>
        public void BhavCopyAddCompleted(object dataSource)
        {
            if (dataSource != null)
            {
                if (ViewColumnProfile.IsDynamic)
                {
                    int index = 0;

                    foreach (DataColumn col in ((DataTable)dataSource).Columns)
                    {
                        string colName = col.ToString();
                        // Columns named Column1, in any case, and columns with empty names are
                        // skipped.
                        if (!colName.ToUpper().Equals("COLUMN1") && !string.IsNullOrEmpty(col.ToString()))
                        {
                            bool isKeyColumn = false;
                            // Symbol, Series and ClientCode are flagged as key columns when their
                            // definitions are created.
                            if (colName.ToUpper().Equals("SYMBOL") || colName.ToUpper().Equals("SERIES") || colName.ToUpper().Equals("CLIENTCODE"))
                            {
                                isKeyColumn = true;
                            }
                            // index advances only for kept columns, so skipped columns leave no
                            // gap: columns Column1, Symbol and Close give Symbol index 0 and Close
                            // index 1.
                            ColumnDefinition cd = ColumnProfile.GetColumnDefinition(colName, col.DataType.ToString(), index++, isKeyColumn);

                            // Definitions that Contains already finds in the available list are
                            // not added again.
                            if (!_viewColumnProfile.AvailableColumnList.Contains(cd))
                            {
                                _viewColumnProfile.AvailableColumnList.Add(cd);
                            }
                        }
                    }
                    ColumnProfile.PopulateViewColumnProfile(_form, this);

                    // If nothing is selected after the profile is populated, all available columns
                    // are selected; the new ArrayList is a separate list, so later changes to one
                    // list do not alter the other.
                    if (_viewColumnProfile.SelectedColumnList.Count == 0)
                    {
                        _viewColumnProfile.SelectedColumnList = new ArrayList(_viewColumnProfile.AvailableColumnList);
                    }
                }
                // _listData receives the original object whether or not the column profile was
                // rebuilt.
                _listData.AddComplete(dataSource);
                _grid.RefreshGrid();
            }
        }

        #region IView Members
        /// <summary>
        /// Capitalizes the first letter of each space-separated word and lower-cases the rest.
        /// Splitting on single spaces keeps empty words, so runs of spaces survive: NET  position
        /// becomes Net  Position. A one-word text gets no trailing space, and a null text throws.
        /// </summary>
        public static string CamelCaps(string text)
        {
            string result = string.Empty;

            char[] splitter ={' '};
            string[] words = text.Split(splitter);

            for (int i = 0; i < words.Length; i++)
            {
                if (words[i].Length > 0)
                {
                    // Substring(1) on a one-letter word yields an empty string, so a word such as
                    // a becomes A.
                    result = result + words[i].ToString().Substring(0, 1).ToUpper() + words[i].ToString().Substring(1).ToLower();
                }
                // A space follows every word except the last, empty words included, which is what
                // preserves repeated spaces.
                if (i < words.Length - 1)
                {
                    result += " ";
                }
            }

            return result;
        }

        /// <summary>
        /// Adds a batch of quote packets. BT views hand the whole array to _listData at once. Other
        /// views set _isPaused while adding packets one by one, so the generic redraw at the end of
        /// Refresh and RefreshMarketPicture is skipped meanwhile, and then redraw once.
        /// </summary>
        public void AddCompletedBatch(QuotePacket[] qP)
        {
           
            // row keeps the index returned for the last packet added; it stays -1 when no packet
            // was added, as for a type other than QP, MF or TW.
            int row = -1;
            if (qP != null)
            {
                if (_dataSourceType.Equals("BT"))
                {
                    _listData.AddComplete(qP);
                    _grid.RefreshGrid();
                }
                else
                {
                    _isPaused = true;

                    // Only QP, MF and TW views add packets in this loop; for other types the array
                    // passes without effect and a full redraw follows.
                    for (int i = 0; i < qP.Length; i++)
                    {
                        if (_dataSourceType.Equals("QP") || _dataSourceType.Equals("MF"))
                        {
                            row = _listData.AddComplete(qP[i]);
                        }
                        else if (_dataSourceType.Equals("TW"))
                        {
                            row = _listData.AddComplete(qP[i]);
                        }
                    }
                    // With a valid last index and _isSelectLastRow set, the grid is refreshed at
                    // that row with both flags true; otherwise the whole grid is redrawn.
                    if (row >= 0 && _isSelectLastRow == true)
                    {
                        _grid.RefreshGrid(row, true, true);
                    }
                    else
                    {
                        _grid.RefreshGrid();
                    }
                    _isPaused = false;
                }
            }

        }

        /// <summary>
        /// Handles a quote update for one scrip, with the data-source type deciding the work. TW
        /// and MF fetch the packet, add it to _listData and fall through to the generic redraw. QP
        /// redraws only the packet's row, and AU does nothing. CMP and MP redraw only for the named
        /// views. Any other type goes straight to the generic redraw. Views named StaticDC and
        /// views without a grid are skipped.
        /// </summary>
        public void Refresh(int sourceNumber, string exchange, string UMC, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
            if (_name.Equals("StaticDC") == true)
            {
                return;
            }
            if (_grid == null)
            {
                return;
            }
            if (DataSourceType.Equals("TW"))
            {

                // Futures contracts are looked up by the scrip code joined to sID with
                // InterpretQuotes.FuturesDelimiter: scrip code 12345 and sID X give 12345, then
                // the delimiter, then X. Other scrips use the code as given.
                string tempScripCode = scripCode;
                if (Futures == true)
                {
                    tempScripCode = scripCode + InterpretQuotes.FuturesDelimiter + sID;
                }
                QuotePacket qP = EltaDorApplication.ApplicationController.GetQuotePacket(exchange, tempScripCode) as QuotePacket;

                _listData.AddComplete(qP);
            }
            else if (DataSourceType.Equals("MF"))
            {
                string tempScripCode = scripCode;
                if (Futures == true)
                {
                    tempScripCode = scripCode + InterpretQuotes.FuturesDelimiter + sID;
                }
                QuotePacket qP = EltaDorApplication.ApplicationController.GetQuotePacket(exchange, tempScripCode) as QuotePacket;
                _listData.AddComplete(qP);

            }
            else
            {
                if (DataSourceType.Equals("QP"))
                {
                    string tempScripCode = scripCode;
                    if (Futures == true)
                    {
                        tempScripCode = scripCode + InterpretQuotes.FuturesDelimiter + sID;
                    }

                    QuotePacket qP = EltaDorApplication.ApplicationController.GetQuotePacket(exchange, tempScripCode) as QuotePacket;
                    // A QP update for a scrip the controller has no QuotePacket for ends here
                    // without a redraw.
                    if (qP == null)
                    {
                        return;
                    }
                    // The packet's position in the list is looked up so only that row is redrawn;
                    // the cast requires _listData to be QuotePacketData for QP views.
                    int row = ((QuotePacketData)_listData).GetDataItemIndex(qP);
                    // The dealer's RefreshFullGrid setting turns on the second refresh flag.
                    if ((EltaDorApplication.DealerInfo.RefreshFullGrid))
                    {
                        _grid.RefreshGrid(row, true, false);
                    }
                    else
                    {
                        _grid.RefreshGrid(row, false, false);
                    }
                    // Listeners receive the exchange and the local time of the update, tagged QP.
                    if (onLastUpDatedTime != null)
                    {
                        onLastUpDatedTime(this, new LastUpdatedTimeEventArgs(exchange, DateTime.Now.ToString(), "QP"));
                    }
                    // QP returns here, so the generic redraw and its _isPaused check below are
                    // never reached for QP views.
                    return;
                }
                else if (DataSourceType.Equals("AU"))
                {
                    return;
                }
                else if (DataSourceType.Equals("CMP"))
                {
                    // For CMP updates only the combined best buy and best sell views redraw; other
                    // CMP views ignore them.
                    if (Name == "COMBINEDBESTBUY" || Name == "COMBINEDBESTSELL")
                    {
                        _grid.RefreshGrid();
                    }
                    return;
                }
                else if (DataSourceType.Equals("MP"))
                {
                    // the depth views, the odd-lot window's buy and sell ones too, redraw on each update
                    if (Name == "BESTBIDOFFER" || Name == "BESTBUYSELL2" || Name == "BESTBUYSELL" || Name == "BESTBUY" || Name == "BESTSELL")
                    {
                        _grid.RefreshGrid();
                    }
                    return;
                }
            }

            // Generic path for TW, MF and any unlisted type: the whole grid is redrawn and
            // listeners are told, unless a batch load has set _isPaused.
            if (_isPaused == false)
            {
                _grid.RefreshGrid();
                if (onLastUpDatedTime != null)
                {
                    onLastUpDatedTime(this, new LastUpdatedTimeEventArgs(exchange, DateTime.Now.ToString(), _dataSourceType));
                }
            }
        }




        /// <summary>
        /// Market-picture form of Refresh. It has no StaticDC or grid check and redraws every MP
        /// view rather than named ones. It has no CMP case, so CMP views reach the generic redraw,
        /// and it sleeps one millisecond before that redraw.
        /// </summary>
        public void RefreshMarketPicture(int sourceNumber, string exchange, string UMC, string scripCode, string shortName, string longName, bool Futures, string sID, object dataPacket)
        {
            if (DataSourceType.Equals("TW"))
            {

                string tempScripCode = scripCode;
                if (Futures == true)
                {
                    tempScripCode = scripCode + InterpretQuotes.FuturesDelimiter + sID;
                }
                QuotePacket qP = EltaDorApplication.ApplicationController.GetQuotePacket(exchange, tempScripCode) as QuotePacket;

                _listData.AddComplete(qP);
            }
            else if (DataSourceType.Equals("MF"))
            {
                string tempScripCode = scripCode;
                if (Futures == true)
                {
                    tempScripCode = scripCode + InterpretQuotes.FuturesDelimiter + sID;
                }
                QuotePacket qP = EltaDorApplication.ApplicationController.GetQuotePacket(exchange, tempScripCode) as QuotePacket;
                _listData.AddComplete(qP);
            }
            else
            {
                if (DataSourceType.Equals("QP"))
                {
                    string tempScripCode = scripCode;
                    if (Futures == true)
                    {
                        tempScripCode = scripCode + InterpretQuotes.FuturesDelimiter + sID;
                    }

                    QuotePacket qP = EltaDorApplication.ApplicationController.GetQuotePacket(exchange, tempScripCode) as QuotePacket;
                    // Row lookup and single-row redraw as in Refresh, but here the full-grid flag
                    // is always false.
                    int row = ((QuotePacketData)_listData).GetDataItemIndex(qP);
                    _grid.RefreshGrid(row, false, false);
                    if (onLastUpDatedTime != null)
                    {
                        onLastUpDatedTime(this, new LastUpdatedTimeEventArgs(exchange, DateTime.Now.ToString(), "QP"));
                    }
                    return;
                }

                else if (DataSourceType.Equals("MP"))
                {
                    // Every MP view redraws here, whatever its name.
                    _grid.RefreshGrid();
                    return;
                }
                else if (DataSourceType.Equals("AU"))
                {
                    return;
                }
            }
            // TW, MF, CMP and any unlisted type reach this generic redraw, which is skipped while
            // _isPaused is set.
            if (_isPaused == false)
            {
                // Yield briefly so that several open windows refresh properly.
                System.Threading.Thread.Sleep(1);
                _grid.RefreshGrid();
                if (onLastUpDatedTime != null)
                {
                    onLastUpDatedTime(this, new LastUpdatedTimeEventArgs(exchange, DateTime.Now.ToString(), _dataSourceType));
                }
            }
        }

        /// <summary>
        /// Detaches the view from the controller that feeds it. Static watch views and views listed
        /// in AlertServices.dicVirtualGriddataView are removed from the watch controller and
        /// nothing else happens. Otherwise the last-used column profile may be saved, and then the
        /// data-source type picks the controller to leave. A type with no case does no removal, and
        /// every exception is swallowed.
        /// </summary>
        public void CloseView()
        {
            try
            {
                // The early return also skips saving the column profile for these views.
                if (Name != null)
                {
                    if (Name.ToUpper().Equals("STATICMWATCH"))
                    {
                        EltaDorApplication.WatchController.RemoveView(this);
                        return;
                    }
                    else if (AlertServices.dicVirtualGriddataView.ContainsKey(Name))
                    {
                        EltaDorApplication.WatchController.RemoveView(this);
                        return;
                    }
                }

                // The layout is saved as last used only when that preference is on, at least one
                // column is selected and the view is not one of the listed depth, square-off or
                // bulk-order views; a view with a null name is never saved.
                if ((PreferencesController.IsLastUsed == true && ViewColumnProfile.SelectedColumnList.Count > 0)
                && Name != null && !Name.Equals("BESTBIDOFFER") && Name != "BESTBUYSELL2" && Name != "BESTBUYSELL" && !Name.Equals("SQUAREOFFANDWITHDRAW") && !Name.Equals("BULKORDERS"))
                {
                    ColumnProfile.SaveLastUsedProfile(this.Name, ViewColumnProfile);
                }

                CloseWatchConroller closeIViewDel;
                switch (this.DataSourceType)
                {
                    case "QP":
                    case "TW":
                    case "SA":
                    case "BT":
                    case "MF":
                        {
                            // For forms that expose a selected packet, the application-wide
                            // SelectedPacket is cleared when set.
                            if (_form is Interfaces.ISelectedPacket && EltaDorApplication.ApplicationController.SelectedPacket != null)
                            {
                                EltaDorApplication.ApplicationController.SelectedPacket = null;
                            }
                            EltaDorApplication.WatchController.RemoveView(this);
                            if (Name != null)
                            {
                                // Closing an Option Chain view also clears the put packet selected
                                // for the option chain.
                                if (Name.ToUpper().Equals("OPTION CHAIN"))
                                {
                                    EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain = null;
                                }
                            }
                        } break;

                    case "MP":
                        // On close of view remove it from its data source.
                        EltaDorApplication.MarketDepthController.RemoveView(this);
                        break;

                    case "NP":
                        // News views are removed through BeginInvoke, so the removal is queued to
                        // run asynchronously and CloseView returns without waiting for it.
                        closeIViewDel = new CloseWatchConroller(EltaDorApplication.NewsController.RemoveView);
                        closeIViewDel.BeginInvoke(this, null, null);
                        break;

                    case "RS":
                        {
                            // RS views always leave the watch controller; unless named StaticDC,
                            // they also leave the trade controller and then the report cache.
                            EltaDorApplication.WatchController.RemoveView(this);
                            if (Name == null || !Name.ToUpper().Equals("STATICDC"))
                            {
                                // The two net position forms, matched by their exact window
                                // titles, also clear the application's selected packet.
                                if (_form.Text.Equals("Integrated Net Position") || _form.Text.Equals("My Net Position"))
                                {
                                    if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                                    {
                                        EltaDorApplication.ApplicationController.SelectedPacket = null;
                                    }
                                }
                                // The lambdas cast the view to ITradeMessageView, which this class
                                // implements, and run synchronously through Invoke.
                                closeIViewDel = view => EltaDorApplication.TradeController.RemoveView((Interfaces.ITradeMessageView)view);
                                closeIViewDel.Invoke(this);

                                closeIViewDel = view => EltaDorApplication.ReportDataCache.RemoveView((Interfaces.ITradeMessageView)view);
                                closeIViewDel.Invoke(this);
                            }
                        } break;

                    case "AU":
                        {
                            if (_form is Interfaces.ISelectedPacket && EltaDorApplication.ApplicationController.SelectedPacket != null)
                            {
                                EltaDorApplication.ApplicationController.SelectedPacket = null;
                            }
                            // AU views clear any selected packet, then leave the watch controller
                            // asynchronously, like news views.
                            closeIViewDel = new CloseWatchConroller(EltaDorApplication.WatchController.RemoveView);
                            closeIViewDel.BeginInvoke(this, null, null);
                        } break;

                    case "CMP":
                        // Closing the view stops its connection with the market depth data source.
                        EltaDorApplication.MarketDepthController.RemoveView(this);
                        break;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Empties the view's data and redraws. Every type except TW is closed first, which
        /// detaches it from its controller; TW views stay attached. Nothing happens when _listData
        /// is null.
        /// </summary>
        public void ClearData()
        {
            if (_listData == null)
            {
                return;
            }

            if (!_dataSourceType.Equals("TW"))
                this.CloseView();

            _listData.ClearData();
            _grid.RefreshGrid();
        }

        /// <summary>
        /// Same clearing as ClearData, but the view is never closed, so it stays attached to its
        /// data source.
        /// </summary>
        public void ClearDataMarketPicture()
        {
            if (_listData == null)
            {
                return;
            }

            _listData.ClearData();
            _grid.RefreshGrid();
        }

        /// <summary>
        /// Only RS views react. The update goes to their ReportsData, and a fresh or row insert on
        /// the NETPOSITION report with a map key also registers that scrip with the watch
        /// controller. _iCounter goes up once per RS update.
        /// </summary>
        public void UpdateView(UpdateType updateType, string[] mapkey = null)
        {
            if (_dataSourceType == "RS")
            {
                ((ReportsData)(_listData)).UpdateView(updateType, mapkey);
                if ((updateType == UpdateType.FreshInsert) || (updateType == UpdateType.RowInsert))
                {
                    if ((mapkey != null) && (((ReportsData)_listData).ReportName.ToUpper().Equals("NETPOSITION")))
                    {
                        AddNetPostionScrips(mapkey);
                    }
                }
                _iCounter++;
            }
        }

        /// <summary>
        /// Wraps one map key into a one-entry jagged array, the shape the watch controller's
        /// AddNetPostionScrips takes; failures are swallowed.
        /// </summary>
        private void AddNetPostionScrips(String[] mapkey)
        {
            try
            {
                string[][] TempScrips = {mapkey};
                EltaDorApplication.WatchController.AddNetPostionScrips(this, TempScrips);
            }
            catch
            { }
        }
        #endregion

        /// <summary>
        /// Acts only for the PORTFOLIONETWORTH report, compared case-insensitively: it loads the
        /// scrips matching the filter from the cache and registers them with the watch controller
        /// in one call. Other report names, a null _listData and any exception do nothing.
        /// </summary>
        public void SetNetPosition(string reportName, string filterCondition)
        {
            try
            {
                if (_listData != null)
                {
                    if (reportName != null && reportName.ToUpper() == "PORTFOLIONETWORTH")
                    {
                        DataTable netScrip = EltaDorApplication.ReportDataCache.GetScripForNPFeed(reportName, filterCondition);
                        // One entry per row, each holding five strings in order: exchange,
                        // upper-cased scrip code, UMC, Scrip and ScripName.
                        string[][] scrips = new string[netScrip.Rows.Count][];
                        int i = 0;
                        foreach (DataRow dr in netScrip.Rows)
                        {
                            string[] singleScrip = new string[5];
                            // Exchange codes are mapped case-sensitively: FONSE becomes NSE and
                            // FOBSE becomes BSE, and any other value, NSE itself included, is kept
                            // as is.
                            if (dr["Exchange"].ToString().Equals("FONSE"))
                            {
                                singleScrip[0] = "NSE";
                            }
                            else if (dr["Exchange"].ToString().Equals("FOBSE"))
                            {
                                singleScrip[0] = "BSE";
                            }
                            else
                            {
                                singleScrip[0] = dr["Exchange"].ToString();
                            }
                            singleScrip[1] = dr["DFCScripCode"].ToString().ToUpper();
                            singleScrip[2] = dr["UMC"].ToString();
                            singleScrip[3] = dr["Scrip"].ToString();
                            singleScrip[4] = dr["ScripName"].ToString();
                            scrips[i] = singleScrip;
                            i++;
                        }
                        // All scrips go in one call; an empty result still calls with an empty
                        // array.
                        EltaDorApplication.WatchController.AddNetPostionScrips(this, scrips);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets the report data to the Netposition report with DAILYINTEGRATED and the given
        /// filter. A filter containing the text 1 = 2, a condition that is never true, leaves the
        /// current data in place. A null filter throws, and the cast requires _listData to be
        /// ReportsData.
        /// </summary>
        public void SetNetPosition(string reportName, string FilterString, ExternalFields[] data)
        {
            if (!(FilterString.Contains("1 = 2")))
            {

                ((ReportsData)_listData).ResetData("Netposition", "DAILYINTEGRATED", FilterString);
            }
        }

        /// <summary>
        /// Passes the map keys for this view to the watch controller; exceptions are swallowed.
        /// </summary>
        public void AddF6ScripInNetPostion(string mapkeys)
        {
            try
            {
                EltaDorApplication.WatchController.AddF6ScripInNetPostion(this, mapkeys);

            }
            catch
            {
            }
        }
    }
}
