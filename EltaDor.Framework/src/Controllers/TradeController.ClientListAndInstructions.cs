/*
 * Loads the dealer's client IDs into a shared auto-complete list for trade dialogs, and applies
 * order instructions from the trading server to the OI report tables. OnOrderInstruction parses
 * the message into fields and matches them to each target report's columns. It then hands the
 * matched columns and values to InsertUpdateTable, which removes the row with the same key through
 * the DAL, evicts it from ReportDataCache and creates the new row. Notifications to open books go
 * out from OnOrderInstruction after a successful write, and also from InsertUpdateTable when
 * _isSingleDownload is set.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Views;
using EltaDor.TradeAPI;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

#endregion

namespace EltaDor.Framework.Controllers
{
    /// <summary>
    /// Trade COntroller class, container for all trade operations, such as
    /// Place Order, Close Order, download/ save/ parse reports, etc.
    /// </summary>
    public partial class TradeController : ITradeController, ITradeMessageView
    {
        /// <summary>
        /// <Comments>Preloads the ClientList on the fly, to avoid timeout on show dialog trade</Comments>
        /// </summary>
        public void PreloadClientList()
        {
            try
            {
                // The list is cleared first, so when the query returns no rows or fails, the
                // shared list has no CLIENTALL entry rather than stale IDs.
                ConfigurationService.preLoadedClientList.Clear();
                AutoCompleteStringCollection autoCompleteValueCollection = new AutoCompleteStringCollection();
                DataTable clientList = null;
                using (OrdersBookDAL ordersBookDAL = new OrdersBookDAL())
                {
                    // With smart search the ID and name are joined by a hyphen, so client C01
                    // named Alpha gives "C01-Alpha". The alias keeps the column name ClientID, so
                    // the read further down works for either form.
                    if (PreferencesController.IsSmartSearchOn)
                    {
                        clientList = ordersBookDAL.GetDatatable("SELECT Concat(ClientID, '-', ClientName) as ClientID FROM DealerClientMap order by ClientID");
                    }
                    else
                    {
                        clientList = ordersBookDAL.GetDatatable("SELECT ClientID FROM DealerClientMap order by ClientID");
                    }
                }

                // The CLIENTALL key is added only for a non-empty result, so code that looks it up
                // must allow for it being absent.
                if (clientList != null && clientList.Rows.Count > 0)
                {
                    string[] clientIDCollection = clientList.AsEnumerable().Select(x => x.Field<string>("ClientID")).ToArray();
                    autoCompleteValueCollection.AddRange(clientIDCollection);
                    ConfigurationService.preLoadedClientList.Add("CLIENTALL", autoCompleteValueCollection);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, leaving the list as cleared.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("TradeController-PreloadClientList(): ", ex, "");
            }
        }

        /// <summary>
        /// An order instruction from the trading server (message 51): its KEY=value$ fields that the
        /// OI book's table has (the terminal's for client type F, else the dealer's, and the dealers'
        /// pool) replace the instruction's row there, and the open books get the row.
        /// </summary>
        private void OnOrderInstruction(string responseString)
        {
            // Keys match case-insensitively, and a later duplicate key overwrites an earlier one.
            // A piece " Qty =5" gives key "Qty" and value "5", since only the key is trimmed. A
            // piece "=5" or one without '=' is dropped. The value is everything after the first
            // '=', so it may itself contain '='.
            Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in responseString.Split(new string[] { Constants.TM_PACKET_DELIMITER }, StringSplitOptions.RemoveEmptyEntries))
                if (pair.IndexOf('=') > 0)
                    fields[pair.Substring(0, pair.IndexOf('=')).Trim()] = pair.Substring(pair.IndexOf('=') + 1);
            string[] reportNames = EltaDorApplication.DealerInfo.ClientType.Equals("F") ? new[] { "FATerminalOIBook" } : new[] { "FADealerOIBook", "FADealerPoolArea" };
            foreach (string reportName in reportNames)
            {
                // GetMappedColumn fills rptTable in step with values, so each column's position
                // there is meant to match its value's position in values; InsertUpdateTable relies
                // on this to find key values.
                DataTable rptTable = new DataTable();
                rptTable.Columns.Add("ColumnName");
                rptTable.Columns.Add("Format");
                List<string> values = new List<string>();
                // The query with condition 1 = 0 is used only for its columns. Fields the book has
                // no column for are dropped, and fields are taken in the book's column order, not
                // the message's.
                using (OrdersBookDAL ordersBookDAL = new OrdersBookDAL())
                    foreach (DataColumn column in ordersBookDAL.GetOrdersDetails(reportName, "", "1 = 0").Columns)
                        if (fields.ContainsKey(column.ColumnName))
                        {
                            GetMappedColumn(reportName, column.ColumnName, ref rptTable);
                            values.Add(fields[column.ColumnName]);
                        }
                // FAOrderID is the key. After a successful write, the stored row is read back and
                // sent to subscribers under the upper-case report name.
                if (InsertUpdateTable(reportName, rptTable, new[] { "FAOrderID" }, values.ToArray()))
                    using (TradeReportsDAL tradeReportsDAL = new TradeReportsDAL())
                        SendNotification(reportName.ToUpper(), UpdateType.FreshInsert, tradeReportsDAL.GetRow(reportName, fields["FAOrderID"]));
            }
        }

        private bool InsertUpdateTable(string reportName, DataTable rptTable, string[] columnNames, string[] columnValues)
        {
            bool ret = false;
            try
            {
                using (TradeReportsDAL tradeReportsDAL = new TradeReportsDAL())
                {
                    int pKeyColumnIndex = -1;
                    // There is room for up to five key columns. Each key value is taken from
                    // columnValues at the position GetReportColumnIndex finds for that key name in
                    // rptTable.
                    string[] pKeyColumnValues = new string[5];
                    int iterCount;
                    for (iterCount = 0; iterCount < columnNames.Length; iterCount++)
                    {
                        pKeyColumnIndex = GetReportColumnIndex(rptTable, columnNames[iterCount]);
                        pKeyColumnValues[iterCount] = columnValues[pKeyColumnIndex].ToString();
                    }
                    DataRow dr = null;
                    DataRow record = null;
                    // pKeyColumnIndex holds the last key column's position. A value of -1 skips
                    // both removal and creation, so the method returns false.
                    if (pKeyColumnIndex != -1)
                    {
                        /* based on table name we set the where clause for primary key*/
                        switch (reportName)
                        {
                            // OI books remove by the single first key value; every other report
                            // removes by all key names and values.
                            case "FADealerOIBook":
                            case "FADealerPoolArea":
                            case "FATerminalOIBook":
                                 record = tradeReportsDAL.RemoveRecord(reportName, pKeyColumnValues[0]);
                                break;
                            case "OrderHistory":
                            case "OrdersBook":
                                record = tradeReportsDAL.RemoveRecord(reportName, columnNames, pKeyColumnValues);
                                break;
                            case "ClientMargin":
                                record = tradeReportsDAL.RemoveRecord(reportName, columnNames, pKeyColumnValues);
                                break;
                            case "Trade":
                                record = tradeReportsDAL.RemoveRecord(reportName, columnNames, pKeyColumnValues);
                                break;
                            case "NetPosition":
                            case "NetPositionToday":
                                record = tradeReportsDAL.RemoveRecord(reportName, columnNames, pKeyColumnValues);
                                break;
                            default:
                                record = tradeReportsDAL.RemoveRecord(reportName, columnNames, pKeyColumnValues);
                                break;
                        }
                        // A removed row is evicted from ReportDataCache with UpdateType.None, so
                        // the old row leaves without a notification before the replacement is
                        // created.
                        if (record != null)
                        {
                            EltaDorApplication.ReportDataCache.RemoveRow(reportName, record, UpdateType.None);
                        }
                        // create the row from the column values and primary key values
                        dr = tradeReportsDAL.CreateReportData(reportName, rptTable, columnValues, columnNames, pKeyColumnValues);

                        ret = true;
                    }
                    // Only in single-download mode is the new row pushed to subscribers here;
                    // otherwise notifying is left to the caller.
                    if (dr != null)
                    {
                        /* send the newly created row for notification in the 
                         forms which are subsribers of notification service*/

                        if (_isSingleDownload)
                        {
                            this.SendNotification(reportName, UpdateType.FreshInsert, dr);
                            ret = true;
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including one from the DAL, reports failure, so
                // OnOrderInstruction sends no notification for that report.
                ret = false;
            }
            return ret;
        }
    }
}
