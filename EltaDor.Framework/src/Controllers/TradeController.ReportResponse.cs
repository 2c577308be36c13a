/*
 * Stores or exports one report at a time and, when the last pending report of a batch arrives,
 * runs the batch's closing steps. Text input is parsed into a one-table DataSet and handed to the
 * DataSet overload. That overload first normalises the table name from the name it arrived with. A
 * client activation or removal takes its own branch and returns early. Bhav copy, trade log, OI
 * history and online backups become CSV files; every other report is written to the database, with
 * the table cleared on its first chunk. Each report is then marked in rptExtendedProp, a
 * dictionary of pending reports keyed by table name, and reportList keeps the batch's report names
 * until the closing steps reset the download flags and rebuild the in-memory caches.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EltaDor.Utility;
using System.Runtime.Remoting.Messaging;
using System.Security.Policy;
using EltaDor.Utility.Logging;
using EltaDor.DAL;
using System.Data;
using System.IO;
using System.Threading;
using EltaDor.Framework.Interfaces;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

#endregion Using

namespace EltaDor.Framework.Controllers
{
    public partial class TradeController : ITradeController, ITradeMessageView
    {
        /// <summary>
        /// Handles a report sent as delimited text: rows are split on '#', columns on '^'. The
        /// first row holds the report name and then the column names; every later row holds one
        /// value per column ('~' inside a value is kept, it separates the value's own parts). The
        /// rows go on as a DataSet to the DataSet overload.
        /// </summary>
        public void OnReportResponse(string reportData)
        {
            // RemoveEmptyEntries drops empty rows, such as one left by a trailing row delimiter.
            // Text that holds only delimiters, or is empty, gives zero rows and returns without
            // producing a table.
            string[] rows = reportData.Split(new string[] { Services.Constants.TM_REPORT_ROW_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
            if (rows.Length == 0)
                return;
            // StringSplitOptions.None keeps empty fields, so every field stays at its position
            // even when a value is blank. Field 0 becomes the table name, and the rest become
            // column names of the default string type.
            string[] header = rows[0].Split(new string[] { Services.Constants.TM_REPORT_COLUMN_DELIMITER }, StringSplitOptions.None);
            DataTable table = new DataTable(header[0].Trim());
            // A header holding only the report name gives a table with no columns. The rows below
            // are then added with no values, and the DataSet overload treats such a table as a
            // failed retrieval.
            for (int i = 1; i < header.Length; i++)
                table.Columns.Add(header[i].Trim());
            for (int r = 1; r < rows.Length; r++)
            {
                string[] values = rows[r].Split(new string[] { Services.Constants.TM_REPORT_COLUMN_DELIMITER }, StringSplitOptions.None);
                DataRow row = table.NewRow();
                // Each value goes to the column at the same position. Values past the last column
                // are dropped, and columns past the last value stay DBNull. Example: columns A, B,
                // C with the row "1^2" give A = "1", B = "2" and C as DBNull.
                for (int c = 0; c < table.Columns.Count && c < values.Length; c++)
                    row[c] = values[c];
                table.Rows.Add(row);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            // The argument is a DataSet, so the cast in the other overload succeeds and control
            // does not come back here. The new table carries no extended properties, so the chunk
            // and error flags read there as false, empty or 0.
            OnReportResponse(ds);
        }

        /// <summary>
        /// Takes one report chunk. It renames the table by the name it arrived with, then clears,
        /// writes or exports the data, updates the chunk's entry in rptExtendedProp, and removes
        /// that entry once the server marks the report complete. When no pending report remains, it
        /// runs the batch's closing steps: cache rebuilds, status messages and resetting the
        /// download flags. The reportList, _isTruncated, _isClientInfo and DownloadCompleted fields
        /// are shared across calls, so chunks of one batch rely on each other's updates.
        /// </summary>
        public void OnReportResponse(object reportData)
        {
            DataSet ds = null;

            try
            {
                // Anything that is not a DataSet, or a DataSet whose first table cannot be read,
                // fails inside this try block. The catch then hands reportData.ToString() to the
                // delimited-text overload, which calls back here with a parsed DataSet.
                ds = (DataSet)reportData;

                // The report type is recorded before any renaming, so it keeps the name the table
                // arrived with.
                ConfigurationService.EltaDorReportType = ds.Tables[0].TableName;
            }
            catch
            {
                this.OnReportResponse(reportData.ToString());
                return;
            }
            // tableName is the name most later checks use, and the table itself may be renamed to
            // it. tableNameold keeps the received name for checks that must tell renamed reports
            // apart, although a few cases below overwrite it too.
            string tableName = "";
            string tableNameold = "";
            if (ds != null && ds.Tables.Count >= 1)
            {
                tableNameold = ds.Tables[0].TableName;
            }
            // ToLower makes the match ignore case, so "ActiveClient" and "ACTIVECLIENT" both take
            // the first case.
            switch (tableNameold.ToLower())
            {
                // An empty activeclient table means the client was removed, and the DELETECLIENT
                // name sends it to the client branch below. A table with rows gets a TimeStamp
                // column whose default, DateTime.Now, is read once here.
                case("activeclient"):
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        tableName = "DELETECLIENT";
                        ds.Tables[0].TableName = tableName;
                        break;
                    }
                    tableName = tableNameold;
                    DataColumn timeStampColumn = new DataColumn("TimeStamp", typeof(DateTime));
                    timeStampColumn.DefaultValue = DateTime.Now;
                    ds.Tables[0].Columns.Add(timeStampColumn);
                    // A first cell equal to this code selects the NOTACTIVEONLYIVR path. That path
                    // broadcasts the second cell of the first row, which always exists here
                    // because the empty table took the branch above.
                    if (ds.Tables[0].Rows[0][0].ToString().Equals("-110029"))
                    {
                        tableName = "NOTACTIVEONLYIVR";
                    }
                    ds.Tables[0].TableName = tableName;
                    break;
                // Both names get this exact casing because later checks at the insert and truncate
                // steps compare "DealerClientMap" case-sensitively. _isClientInfo makes the
                // batch's closing steps prune client groups against the new client info.
                case ("dealerclientmap"):
                    tableName="DealerClientMap";
                    tableNameold = tableName;
                    ds.Tables[0].TableName = tableName;
                    _isClientInfo = true;
                    break;
                // Only tableName changes here; the table keeps the name it arrived with, so rows
                // are inserted under that name. The check after the switch clears isClientmarign
                // for this case and for clientmarginall, because both end as ClientMargin.
                case ("clientmargin"):
                     tableName = "ClientMargin";
                     IsCMWithName = true;

                     break;
                // The table itself is renamed to ClientMargin, while tableNameold keeps the
                // received "clientmarginall". That lets the truncate step skip it and lets the
                // completion step remove its pending entry under the received name.
                case ("clientmarginall"):
                     tableName="ClientMargin";
                     ds.Tables[0].TableName = tableName;
                     break;

                case ("sipmaster"):
                     tableName = "SIPDetailMaster";

                     ds.Tables[0].TableName = "SIPDetailMaster";

                     break;
                // Besides the rename, the renamed DataSet goes to the main form's SIP details
                // table before any database write.
                case ("clientlist"):
                     tableName = "SIPFrequencyMaster";
                     ds.Tables[0].TableName = "SIPFrequencyMaster";
                     EltaDorApplication.MainFormController.SIPDetailsTable(ds);

                     break;
                case ("siptransaction"):
                     tableName = "SIPTransactionDetails";
                     ds.Tables[0].TableName = "SIPTransactionDetails";

                     break;
                // A sipdetails report ends here. Nothing is stored, and rptExtendedProp is not
                // updated, so this report's pending entry is left unchanged.
                case ("sipdetails"):
                    return;
                case ("sipdetails2"):
                     tableName = "SIPDetailTable";

                     ds.Tables[0].TableName = "SIPDetailTable";


                     break;
                // Both names become MyNetPosition, so the database write, the pending-entry lookup
                // and the refresh all use the new name.
                case ("selfnetposition"):
                     tableNameold = "MyNetPosition";
                     ds.Tables[0].TableName = "MyNetPosition";
                     tableName = "MyNetPosition";



                     break;
                // tableName is lower-case "vtdbook" while the table becomes "VTDBOOK". The view
                // refresh below upper-cases tableName, so both refer to VTDBOOK.
                case ("vtdmis"):
                     tableName = "vtdbook";
                     ds.Tables[0].TableName = "VTDBOOK";


                     break;
                // Unlisted reports keep their received name. For a DP holding report with
                // AutoAsset on, both names become ASSETREPORT, but the table keeps its own name,
                // so the insert step routes its rows into AssetReport.
                default:
                    tableName = tableNameold;
                    if (tableName.ToUpper().Equals("DPHOLDINGREPORT"))
                    {
                        IsDPHWithName = true;
                        if (EltaDor.Utility.ConfigurationService.AutoAsset)
                        {
                            tableName = "ASSETREPORT";
                            tableNameold = "ASSETREPORT";
                        }
                    }
                    break;

            }
            if (tableName.ToString().ToUpper().Equals("CLIENTMARGIN"))
            {
                isClientmarign = false;
            }
            // Contains is case-sensitive and matches any name that includes these words. Clearing
            // the pending reports makes the online backup reach the closing steps below on its
            // own.
            if (tableNameold.Contains("OnlineBackupTrade") || tableNameold.Contains("OnlineBackupOrder") || tableNameold.Contains("OnlineBackupSpread"))
            {
                rptExtendedProp.Clear();
            }
            // reportList is taken on the first response after it was last set to null, so it holds
            // the batch's report names for the closing steps. For an online backup it is taken
            // after the clear above and so is empty.
            if (reportList == null)
            {
                reportList = rptExtendedProp.Keys.ToArray<string>();
            }
            // By operator grouping this is true for DELETECLIENT only when the client type is "A",
            // and for NOTACTIVEONLYIVR with any client type. This branch always returns, so it
            // skips the file and database steps.
            if (((EltaDorApplication.DealerInfo.ClientType.Equals("A")) && tableName.ToUpper().Equals("DELETECLIENT")) || tableName.ToUpper().Equals("NOTACTIVEONLYIVR"))
            {
                if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    if (tableName.ToUpper().Equals("NOTACTIVEONLYIVR"))
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage("Active Client : " + ds.Tables[0].Rows[0][1].ToString() + DateTime.Now.ToString());
                        ErrorLogger.Errorlog(DateTime.Now.ToString() + " Dynamic Dealer - Active Client : " + ds.Tables[0].Rows[0][1].ToString());
                    }
                    else
                    {

                        // A "Delete" inside ActiveClient marks a deactivation. Example:
                        // "C01Delete" loses "Delete" and "C01" is broadcast as deactivated.
                        // Without it the empty table means activation failed, and the message then
                        // depends on whether the table's ErrorMessage property is empty.
                        if (!(EltaDorApplication.DealerInfo.ActiveClient.Contains("Delete")))
                        {
                            // This reads the ErrorMessage extended property with ToString, so the
                            // server's table must carry that property.
                            if (string.IsNullOrEmpty(ds.Tables[0].ExtendedProperties["ErrorMessage"].ToString()))
                            {
                                EltaDorApplication.MainFormController.SetBroadcastMessage(" Client : " + EltaDorApplication.DealerInfo.ActiveClient + " is not available to active.");
                                ErrorLogger.Errorlog(DateTime.Now.ToString() + " Client : " + EltaDorApplication.DealerInfo.ActiveClient + " is not available to active.");
                            }
                            else
                            {
                                EltaDorApplication.MainFormController.SetBroadcastMessage(" Client : " + EltaDorApplication.DealerInfo.ActiveClient + " is not active, " + ds.Tables[0].ExtendedProperties["ErrorMessage"].ToString());
                                ErrorLogger.Errorlog(DateTime.Now.ToString() + " Client : " + EltaDorApplication.DealerInfo.ActiveClient + " is not active, " + ds.Tables[0].ExtendedProperties["ErrorMessage"].ToString());
                            }
                        }
                        else
                        {
                            EltaDorApplication.DealerInfo.ActiveClient = EltaDorApplication.DealerInfo.ActiveClient.Replace("Delete", "");

                            EltaDorApplication.MainFormController.SetBroadcastMessage("Deactivated client: " + EltaDorApplication.DealerInfo.ActiveClient);
                            ErrorLogger.Errorlog(DateTime.Now.ToString() + " Dynamic Dealer - Deactivated client : " + EltaDorApplication.DealerInfo.ActiveClient);
                        }
                    }
                }
                else
                {
                    // With no active client recorded, the client is reported inactive and removed
                    // through MapClientDAL under the current ActiveClient value.
                    EltaDorApplication.MainFormController.SetBroadcastMessage("Client Inactive. ");
                    ErrorLogger.Errorlog(DateTime.Now.ToString() + " Dynamic Dealer - Client Inactive. ");

                    using (MapClientDAL mcDAL = new MapClientDAL())
                    {
                        mcDAL.DeleteInvalidClient(EltaDorApplication.DealerInfo.ActiveClient);
                    }
                }

                EltaDorApplication.DealerInfo.ActiveClientName = "";
                // DeleteActiveClient gets the client code before the next line blanks it. In the
                // reverse order it would receive an empty string.
                EltaDorApplication.MainFormController.DeleteActiveClient(EltaDorApplication.DealerInfo.ActiveClient);
                EltaDorApplication.DealerInfo.ActiveClient = "";
              
                    // All pending reports are dropped, since the batch belonged to the client that
                    // is no longer active. reportList is not reset here.
                    rptExtendedProp.Clear();
                    if (tableName.ToUpper().Equals("DELETECLIENT"))
                    {
                        try
                        {
                            // The cached net position is removed unless in-memory net position and
                            // all-clients data are both on. M2M calculation is switched off before
                            // its tables are removed, and the closing steps switch it back on only
                            // after a rebuild.
                            if ((!(ConfigurationService.inMemoryReportsDataNetposition)) || (!ConfigurationService.DynamicDealerAllClientsData))
                            {
                                EltaDorApplication.ReportDataCache.UpdateM2MCalculation(false);
                                if (ConfigurationService.RMSUserType == true)
                                {
                                       EltaDorApplication.ReportDataCache.RemoveTable("SELFNETPOSITIONQUERY");
                                    
                                }
                                else
                                {
                                    EltaDorApplication.ReportDataCache.RemoveTable("NETPOSITIONQUERY");
                                }
                                Thread.Sleep(1);
                                LTPCache.ClearLTPTable();
                                if (ConfigurationService.getTouchLineFeedIntegrated())
                                {
                                   EltaDorApplication.WatchController.RemoveTouchLineNPViewScrip(); 
                                }
                                else
                                {
                                    EltaDorApplication.WatchController.RemoveNPViewScrip();
                                }
                                if (ConfigurationService.AutoAsset == true)
                                {
                                    EltaDorApplication.ReportDataCache.UpdateM2MCalculationOnAsset(false);
                                    EltaDorApplication.ReportDataCache.RemoveTable("ASSETREPORTVIEW");
                                }
                            }
                            // The M2M toolbar is hidden whether or not the caches were removed.
                            // Any exception in this block is swallowed, so a failed cache removal
                            // does not stop the return.
                            EltaDorApplication.MainFormController.HideM2MBPLInSecuritytoolBar();
                        }
                        catch { }



                    }

              
                // This return comes before any pending-report update, so the batch's closing steps
                // do not run for this response.
                return;
            }
            else if (tableNameold.ToLower().Equals("netpositiontoday"))
            {
                tableName = "NetPosition";
                ds.Tables[0].TableName = "NetPosition";
            }

            // exchange stays null unless a file is written, and ReportsDownloadCompleted then
            // receives null.
            string exchange = null;
            // These reports go to CSV files instead of the database. The first three names are
            // compared without case, while the online backup names are matched by case-sensitive
            // Contains.
            if (tableName.ToUpper().Equals("BhavCopyReport".ToUpper()) || tableName.ToUpper().Equals("TradeLogHistory".ToUpper()) || tableName.ToUpper().Equals("OIHistory".ToUpper()) || tableName.Contains("OnlineBackupTrade") || tableName.Contains("OnlineBackupOrder") || tableName.Contains("OnlineBackupSpread"))
            {
                // With zero rows no file is written. An online backup with zero rows has its old
                // file emptied later, in the closing steps.
                if (ds.Tables.Count > 0 && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataTable dtb = ds.Tables[0];
                    // The bhav copy's file name uses the first row's Exchange and today's date, so a second
                    // download on the same day overwrites the file. Example: exchange NSE gives
                    // NSE_BhavCopy_<ddMMMyy>.csv. The table must have an Exchange column. The trade log
                    // history goes to TradeLogHistory.csv, the file the previous trades window reads.
                    string filepath = ConfigurationService.GetBhavCopyFolder() + "\\" + (tableName.ToUpper().Equals("TradeLogHistory".ToUpper()) ? tableName : dtb.Rows[0]["Exchange"].ToString() + "_BhavCopy_" + System.DateTime.Today.ToString("ddMMMyy")) + ".csv";
                    // An online backup goes to the file its window (or the logout backup) created and
                    // left in the backup setting.
                    if (tableName.Contains("OnlineBackupTrade"))
                        filepath = ConfigurationService.OnlineBackUpTrade;
                    else if (tableName.Contains("OnlineBackupOrder"))
                        filepath = ConfigurationService.OnlineBackUpOrder;
                    else if (tableName.Contains("OnlineBackupSpread"))
                        filepath = ConfigurationService.OnlineBackUpSpread;
                    // An order instruction's history goes to the day's file the OI history window reads.
                    else if (tableName.ToUpper().Equals("OIHistory".ToUpper()))
                        filepath = ConfigurationService.GetBhavCopyFolder() + "\\OIHistoryView" + System.DateTime.Today.ToString("ddMMyyyy") + ".csv";
                    // The Exchange column is read for every exported report, including online
                    // backups, so each exported table must have it; the DataRow indexer throws for
                    // an unknown column name.
                    exchange = dtb.Rows[0]["Exchange"].ToString();
                    StringBuilder sb = new StringBuilder();

                    foreach (DataColumn column in dtb.Columns)
                    {
                        // The header row lists the column names, comma-separated. Removing the
                        // last character afterwards drops the trailing comma, so columns A and B
                        // give "A,B".
                        sb.Append(column.ColumnName + ',');
                    }

                    sb.Remove(sb.Length - 1, 1);
                    sb.Append(Environment.NewLine);

                    foreach (DataRow row in dtb.Rows)
                    {
                        for (int i = 0; i < dtb.Columns.Count; i++)
                        {
                            // Data rows keep their trailing comma: values 1 and 2 give "1,2,".
                            // Values are written with ToString and are neither quoted nor escaped.
                            sb.Append(row[i].ToString() + ",");
                        }
                        sb.Append(Environment.NewLine);
                    }
                    // WriteAllText replaces any file already at the path. A second bhav copy
                    // download on the same day therefore overwrites the first.
                    System.IO.File.WriteAllText(filepath, sb.ToString());
                }
                if (tableName.ToUpper().Equals("BhavCopyReport".ToUpper()) || tableName.ToUpper().Equals("TradeLogHistory".ToUpper()) || tableName.ToUpper().Equals("OIHistory".ToUpper()))
                {
                    // Bhav copy, trade log history and OI history finish here, after at most one file write.
                    EltaDorApplication.MainFormController.ReportsDownloadCompleted(tableName, exchange);
                    return;
                }
                // An online backup report is done once its file is written; the logout backup waits
                // for each in turn.
                ConfigurationService.IsOnlineBackUpCompleted = true;

            }
            else
            {
                #region DataBase Write

                // The truncate step is skipped for an all-client margin report and for a
                // DELETECLIENT name, so their rows are appended without clearing.
                if (!tableNameold.ToUpper().Equals("CLIENTMARGINALL") && !tableNameold.ToUpper().Equals("DELETECLIENT"))
                {
                    
                    using (TradeReportsDAL tradereportsDAL = new TradeReportsDAL())
                    {
                        // filter is a WHERE clause passed to TruncateReport with the table name.
                        // NetPositionToday and NetPosition share one table (the rename at
                        // NetPosition above), so the NetPositionType condition keeps one report
                        // from clearing the other's rows.
                        string filter = string.Empty;

                        if (tableNameold.ToUpper().Equals("NetPositionToday".ToUpper()))
                        {
                            filter = " Where NetPositionType = 'Daily'";
                        }
                        else if (tableNameold.ToUpper().Equals("NetPosition".ToUpper()))
                        {
                            filter = " Where NetPositionType = 'Settlement'";
                        }

                        // The dealer-client map is cleared only on the first chunk of a full
                        // download. Incremental chunks keep existing rows and go to
                        // UpdateDealerClientMap in the insert step instead.
                        if (tableName.Equals("DealerClientMap") || tableName.Equals("DynamicDealerClientMap"))
                        {
                            if ((ConfigurationService.IsFullDownload || ConfigurationService.isDealerClientMapFullDownload) && Convert.ToBoolean(ds.Tables[0].ExtendedProperties["ISFirstChunkData"].ToString()))
                            {
                                tradereportsDAL.TruncateReport(tableName, filter);

                            }
                        }
                        else
                        {
                            // Only the first chunk of a report clears its table, and later chunks
                            // append. An active-client report is never cleared.
                            if (Convert.ToBoolean(ds.Tables[0].ExtendedProperties["ISFirstChunkData"].ToString()) && !tableNameold.ToUpper().Equals("ACTIVECLIENT"))
                            {
                                if (ConfigurationService.downloadFromReportDownloadForm == true)
                                {
                                    // For a client type "A" dealer without all-clients data,
                                    // clearing these five reports is limited to the active client.
                                    // Example: a today's net position for client C1 gives " Where
                                    // NetPositionType = 'Daily' and ClientCode = 'C1'".
                                    if ((EltaDorApplication.DealerInfo.ClientType.Equals("A")) && (ConfigurationService.DynamicDealerAllClientsData == false) && (tableNameold.ToUpper().Equals("ORDERHISTORY") || tableNameold.ToUpper().Equals("NETPOSITION") || tableNameold.ToUpper().Equals("NETPOSITIONTODAY") || tableNameold.ToUpper().Equals("TRADE") || tableNameold.ToUpper().Equals("CLIENTMARGIN")))
                                    {
                                        if (string.IsNullOrEmpty(filter))
                                        {
                                            filter = " Where ClientCode = '" + EscapeSqlLiteral(EltaDorApplication.DealerInfo.ActiveClient) + "'";
                                        }
                                        else
                                        {
                                            filter = filter + " and ClientCode = '" + EscapeSqlLiteral(EltaDorApplication.DealerInfo.ActiveClient) + "'";
                                        }
                                    }
                                }
                                else if ((ConfigurationService.DynamicDealerAllClientsData == true) && (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                                {
                                    if (tableNameold.ToUpper().Equals("ORDERHISTORY") || tableNameold.ToUpper().Equals("NETPOSITION") || tableNameold.ToUpper().Equals("NETPOSITIONTODAY") || tableNameold.ToUpper().Equals("TRADE") || tableNameold.ToUpper().Equals("CLIENTMARGIN"))
                                    {
                                        if (string.IsNullOrEmpty(filter))
                                        {
                                            filter = " Where ClientCode = '" + EscapeSqlLiteral(EltaDorApplication.DealerInfo.ActiveClient) + "'";
                                        }
                                        else
                                        {
                                            filter = filter + " and ClientCode = '" + EscapeSqlLiteral(EltaDorApplication.DealerInfo.ActiveClient) + "'";
                                        }
                                    }
                                }
                                
                                // SIP master and SIP rejected reports are cleared with the filter
                                // built so far and skip the client-code check below.
                                if (ds.Tables[0].TableName.ToUpper().Equals("SIPDETAILMASTER") || ds.Tables[0].TableName.ToUpper().Equals("SIPREJECTEDREPORT"))
                                {
                                    tradereportsDAL.TruncateReport(tableName, filter);
                                }
                               else if (!tableNameold.ToLower().Equals("netpositiontoday") && !string.IsNullOrEmpty(rptExtendedProp[ds.Tables[0].TableName][4].ToString()) && !rptExtendedProp[ds.Tables[0].TableName][4].ToString().Equals("ALL"))
                                {
                                    filter = " where ClientCode = '" + EscapeSqlLiteral(Convert.ToString(rptExtendedProp[ds.Tables[0].TableName][4])) + "' ";
                                    tradereportsDAL.TruncateReport(tableName, filter);
                                }
                                else if (tableNameold.ToLower().Equals("indexmapping"))
                                {
                                    // An index mapping response with no columns leaves the stored
                                    // mapping in place.
                                    if (ds.Tables[0].Columns.Count > 0)
                                    {
                                        tradereportsDAL.TruncateReport(tableName, filter);
                                    }
                                   
                                }
                                else
                                {
                                    tradereportsDAL.TruncateReport(tableName, filter);
                                }
                            }
                            // Set for every report except the dealer-client map, whether or not a
                            // clear happened. The closing steps reset it.
                            _isTruncated = true;
                        }
                    }
                }
                    // A first table with at least one column counts as retrieved data. A table
                    // with no columns goes to the error log below.
                    if (ds != null && ds.Tables.Count >= 1 && ds.Tables[0].Columns.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // A nonzero ErrorCode marks the report complete and broadcasts the
                            // server's message, but any rows in the chunk are still inserted
                            // below. Convert.ToInt32 turns an absent property into 0.
                            if (Convert.ToInt32(ds.Tables[0].ExtendedProperties["ErrorCode"]) != 0)
                            {
                                IsDownLoadCompleteReport = true;
                                EltaDorApplication.MainFormController.SetBroadcastMessage(Convert.ToString(ds.Tables[0].ExtendedProperties["ErrorMessage"]));
                                ds.Tables[0].ExtendedProperties["ISDownloadComplete"] = true;
                            }

                            using (TradeReportsDAL tradereportsDAL = new TradeReportsDAL())
                            {
                                // Active-client rows are never stored; they are only used for the
                                // bookkeeping and messages below.
                                if (!ds.Tables[0].TableName.ToUpper().Equals("ACTIVECLIENT"))
                                {
                                    if (!ConfigurationService.IsFullDownload && !ConfigurationService.isDealerClientMapFullDownload && tableName.Equals("DealerClientMap"))
                                    {
                                        tradereportsDAL.UpdateDealerClientMap(ds.Tables[0]);
                                    }
                                    else
                                    {
                                        // With AutoAsset on, a table still named DPHoldingReport
                                        // is inserted into AssetReport; every other table goes
                                        // into a table of its own name.
                                        if (ConfigurationService.AutoAsset && ds.Tables[0].TableName.ToUpper().Equals("DPHOLDINGREPORT"))
                                        {
                                            tradereportsDAL.InsertOrderEntry(ds.Tables[0], "AssetReport");
                                        }
                                        else
                                        {
                                            tradereportsDAL.InsertOrderEntry(ds.Tables[0], ds.Tables[0].TableName);
                                        }
                                    }
                                }
                            }
                        }

                        // Slots 0 to 3 of a pending entry take the chunk's first-chunk flag,
                        // completion flag, error message and error code. The table's current name
                        // is looked up first and then the received name. Example: clientmarginall
                        // arrives as table ClientMargin and falls back to its own key if
                        // ClientMargin is not pending.
                        if (rptExtendedProp.ContainsKey(ds.Tables[0].TableName))
                        {
                            rptExtendedProp[ds.Tables[0].TableName][0] = Convert.ToBoolean(ds.Tables[0].ExtendedProperties["ISFirstChunkData"]);
                            rptExtendedProp[ds.Tables[0].TableName][1] = Convert.ToBoolean(ds.Tables[0].ExtendedProperties["ISDownloadComplete"]);
                            rptExtendedProp[ds.Tables[0].TableName][2] = Convert.ToString(ds.Tables[0].ExtendedProperties["ErrorMessage"]);
                            rptExtendedProp[ds.Tables[0].TableName][3] = Convert.ToInt32(ds.Tables[0].ExtendedProperties["ErrorCode"]);
                        }
                        else if (rptExtendedProp.ContainsKey(tableNameold))
                        {
                            rptExtendedProp[tableNameold][0] = Convert.ToBoolean(ds.Tables[0].ExtendedProperties["ISFirstChunkData"]);
                            rptExtendedProp[tableNameold][1] = Convert.ToBoolean(ds.Tables[0].ExtendedProperties["ISDownloadComplete"]);
                            rptExtendedProp[tableNameold][2] = Convert.ToString(ds.Tables[0].ExtendedProperties["ErrorMessage"]);
                            rptExtendedProp[tableNameold][3] = Convert.ToInt32(ds.Tables[0].ExtendedProperties["ErrorCode"]);
                        }
                    }
                    else
                    {
                        // A failed retrieval is logged and the report is marked complete, so it
                        // leaves the pending list and the batch can still finish. The catch sets
                        // the same flags if the logging throws.
                        try
                        {
                            ErrorLogger.Errorlog("Error while retrieving report data for " + tableNameold);
                            using (EltaDor.DAL.MesssageLogDAL logMeassageLog = new EltaDor.DAL.MesssageLogDAL())
                            {
                                logMeassageLog.InsertMessageLog("SystemMessages", "Error while retrieving report data for " + tableNameold);
                            }

                            ds.Tables[0].ExtendedProperties["ISDownloadComplete"] = true;
                            DownloadCompleted = true;
                        }
                        catch
                        {
                            ds.Tables[0].ExtendedProperties["ISDownloadComplete"] = true;
                            DownloadCompleted = true;
                        }
                    }
                    // Completion is read from the table's property, so it is set by the server or
                    // by the error and failure steps above. Convert.ToBoolean turns an absent
                    // property into false.
                    if (Convert.ToBoolean(ds.Tables[0].ExtendedProperties["ISDownloadComplete"]))
                    {
                        if (tableNameold.ToUpper().Equals("TRADE"))
                        {
                            EltaDorApplication.MainFormController.ShowStatusbarMessages("");
                        }
                        // These two reports were renamed without changing the key they are pending
                        // under, so they are removed by the received name.
                        if (tableNameold.ToLower().Equals("netpositiontoday") || tableNameold.ToUpper().Equals("CLIENTMARGINALL"))
                        {
                            rptExtendedProp.Remove(tableNameold);
                        }
                        else
                        {
                            rptExtendedProp.Remove(ds.Tables[0].TableName);
                        }

                        IsDownLoadCompleteReport = true;
                        if (!tableNameold.ToUpper().Equals("ACTIVECLIENT"))
                        {
                            EltaDorApplication.MainFormController.SetBroadcastMessage(string.Format(ReportDownloadCompleted, tableNameold));
                        }
                        // For a client type "A" dealer, a completed dealer-client map also adds
                        // the newly mapped clients.
                        if ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && tableNameold.ToUpper().Equals("DEALERCLIENTMAP")))
                        {
                            EltaDorApplication.MainFormController.AddIncrementedClient();
                        }
                        // Smart search needs the client list reloaded once the dealer-client map
                        // is complete, and, for trading source "7" with multi-level clients, once
                        // client margin is complete.
                        if ((tableNameold.ToUpper().Equals("DEALERCLIENTMAP")) && PreferencesController.IsSmartSearchOn)
                        {
                            PreloadClientList();
                        }
                        if ((PreferencesController.IsSmartSearchOn && (ConfigurationService.getTradingSource().Equals("7") && ConfigurationService.MultiLevelClient)) && tableNameold.ToUpper().Equals("ClientMargin".ToUpper()))
                        {
                            PreloadClientList();
                        }
                    }
                    // Once an active client's report finishes with nothing pending, the client is
                    // announced and reportList is reset. The dealer's report download then starts,
                    // unless this is a dealer login with full download.
                    if ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && tableName.ToUpper().Equals("ACTIVECLIENT")) && rptExtendedProp.Count == 0)
                    {
                        EltaDorApplication.MainFormController.SetBroadcastMessage("Active Client :" + EltaDorApplication.DealerInfo.ActiveClient);
                        reportList = null;
                        if (!isDealerLoginforFulldownLoad)
                        {
                            StartReportDownloadForActiveDealer();
                        }


                    }
                    if (EltaDorApplication.TradeController.IsDownloadScripMaster == true)
                    {
                        if (ds.Tables[0].TableName.EndsWith("IndexMapping") || ds.Tables[0].TableName.EndsWith("ScripMaster"))
                        {
                            // Scrip-master post-processing runs once, after the last ScripMaster
                            // report and any IndexMapping report have left the pending list. Each
                            // earlier master chunk stops at this check.
                            if (rptExtendedProp.Keys.Where(x => x.EndsWith("ScripMaster")).Count() == 0 && !rptExtendedProp.Keys.Contains("IndexMapping"))
                            {
                                if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_SCSI))
                                {
                                    using (TradesDAL tradesDAL = new TradesDAL())
                                    {
                                        tradesDAL.DeleteSpreadContractFromScripMaster();
                                    }
                                }
                                using (TradesDAL tradesDAL = new TradesDAL())
                                {
                                    tradesDAL.InsertIndicesDetailsInScripMaster();
                                    tradesDAL.ReplaceDashFromScripMaster();
                                }

                                // The security cache is rebuilt from the updated masters before
                                // completion is reported to the main form.
                                EltaDorApplication.ReportDataCache.SetSecurityDataCache();
                                EltaDorApplication.MainFormController.SetBroadcastMessage("Security Masters Updation completed successfully ...");
                                EltaDorApplication.MainFormController.ReportsDownloadCompleted();
                                using (EltaDor.DAL.ScripMappingDAL scripDal = new EltaDor.DAL.ScripMappingDAL())
                                {
                                    try
                                    {
                                        // The NSE and BSE scrips of one ISIN mapped, after the Download Masters window's
                                        // download too: it is the only master download the login leaves to the user.
                                        scripDal.InsertScripMapping(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 3);
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                #endregion
            }
                    // Everything below runs once, when the last pending report of the batch
                    // completes. An online backup, which cleared the pending reports, completes here too.
                    if (rptExtendedProp.Keys.Count == 0)
                    {                        
                        // Lot sizes in order history are updated after a master download or an
                        // order history download, when IsQty_ForNCDEX is set. Any error is
                        // ignored.
                        if (EltaDorApplication.TradeController.IsDownloadScripMaster == true || reportList.Contains("OrderHistory"))
                        {
                            if (EltaDor.Utility.ConfigurationService.IsQty_ForNCDEX)
                            {
                                using (SecuritiesDAL SCDAL = new SecuritiesDAL())
                                {
                                    try
                                    {
                                        SCDAL.UpdateLotSizeOrderHistoryAfterDownload("USP_UpdateLotSizeOrderhistory");
                                    }
                                    catch { }

                                }
                            }
                        }
                        
                        // Inmemoryloaded stays false while the closing steps run and is set back
                        // to true as the last step.
                        EltaDor.Utility.ConfigurationService.Inmemoryloaded = false;
                        // The cached ClientMargin table is dropped and reloaded unless the
                        // download came from the Download Reports form.
                        if (tableName.Equals("ClientMargin"))
                        {
                            if (!EltaDorApplication.TradeController.IsFromDownloadReportForm)
                            {
                                EltaDorApplication.ReportDataCache.RemoveDataCacheTable("CLIENTMARGIN");
                                EltaDorApplication.ReportDataCache.GetDataCount("CLIENTMARGIN", ""); 
                            }
                          
                        }
                        DownloadCompleted = true;

                        // _isTruncated is cleared, so the next batch starts with no table marked
                        // as cleared.
                        _isTruncated = false;

                        try
                        {

                            using (SecuritiesDAL gttDAL = new SecuritiesDAL())
                            {
                                try
                                {
                                    // The price alert table is reloaded each time a batch
                                    // finishes; a failed query leaves the previous table in place.
                                    ConfigurationService.dtTradeRiskPriceAlert = gttDAL.GetIndexDetail("Select * from traderiskcontrolpricealert");
                                }
                                catch { }
                            }
                            // After trades or net positions arrive, the database is updated for
                            // the active client, or for "ALL" when no client is active.
                            if ((reportList.Contains("Trade")) || (reportList.Contains("SelfNetPosition")) || (reportList.Contains("NetPosition")))
                            {
                                using (TradesDAL sqlDAL = new TradesDAL())
                                {
                                    if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                                    {
                                        sqlDAL.UpdateDBAfterTradeDownload(EltaDorApplication.DealerInfo.ActiveClient);
                                    }
                                    else
                                    {
                                        sqlDAL.UpdateDBAfterTradeDownload("ALL");
                                    }
                                }
                            }
                            // A zero-row online backup wrote no file, so an older non-empty backup
                            // file at the same path is emptied and no earlier rows remain in it.
                            if (ds.Tables[0].Rows.Count == 0)
                            {
                                if (tableName.Contains("OnlineBackupTrade"))
                                {

                                    if (ds.Tables[0].Rows.Count == 0)
                                    {
                                        FileInfo file = new FileInfo(ConfigurationService.OnlineBackUpTrade);
                                        if (file.Exists && file.Length > 0)
                                        {
                                            StreamWriter sw = file.CreateText();
                                            sw.Write("");
                                            sw.Close();
                                        }
                                    }
                                }
                                else if (tableName.Contains("OnlineBackupOrder"))
                                {
                                    FileInfo file = new FileInfo(ConfigurationService.OnlineBackUpOrder);
                                    if (file.Exists && file.Length > 0)
                                    {
                                        StreamWriter sw = file.CreateText();
                                        sw.Write("");
                                        sw.Close();
                                    }
                                }
                                else if (tableName.Contains("OnlineBackupSpread"))
                                {
                                    FileInfo file = new FileInfo(ConfigurationService.OnlineBackUpSpread);
                                    if (file.Exists && file.Length > 0)
                                    {
                                        StreamWriter sw = file.CreateText();
                                        sw.Write("");
                                        sw.Close();
                                    }
                                }
                                else if (tableName.ToUpper().Equals("TradeLogHistory".ToUpper()))
                                {
                                    string 
                                    filePath = ConfigurationService.GetBhavCopyFolder();

                                    DirectoryInfo directory = new DirectoryInfo(ConfigurationService.GetBhavCopyFolder());
                                    FileInfo[] fileInfo = directory.GetFiles(tableName + ".csv");

                                    if (fileInfo.Length > 0)
                                    {
                                        fileInfo[0].Delete();
                                    }
                                }
                            }
                            

                        }
                        catch { }
                        IsDownLoadCompleteReport = true;

                        // A report opened from the report gallery, or any report in this list,
                        // gets its view refreshed. A gallery name is used once and then cleared.
                        if (!string.IsNullOrEmpty(ConfigurationService.IsFromReportGalleryRptName) || tableNameold.ToUpper().Equals("CLIENTWISENETPOSITION") || tableNameold.ToUpper().Equals("SCRIPWISEMINIMUMSTOPDISTANCE") || tableNameold.ToUpper().Equals("REMARKSWISENETPOSITION") || tableNameold.ToUpper().Equals("PARTICIPANTMASTER") || tableNameold.ToUpper().Equals("PRODUCTCONVERSIONLOG") || tableNameold.ToUpper().Equals("SIPREJECTEDREPORT") || tableNameold.ToUpper().Equals("SIPDETAILS2") || tableNameold.ToUpper().Equals("CLIENTLIST") || tableNameold.ToUpper().Equals("SIPTRANSACTION") || tableNameold.ToUpper().Equals("DPHOLDINGREPORT") || tableNameold.ToUpper().Equals("ASSETREPORT") || tableNameold.ToUpper().Equals("CLIENTMARGIN") || tableNameold.ToUpper().Equals("VTDMIS") || tableNameold.ToUpper().Equals("FADEALEROIBOOK") || tableNameold.ToUpper().Equals("FATERMINALOIBOOK"))
                        {
                            #region Report Gallery
                            if (!string.IsNullOrEmpty(ConfigurationService.IsFromReportGalleryRptName))
                            {
                                tableName = ConfigurationService.IsFromReportGalleryRptName;
                                ConfigurationService.IsFromReportGalleryRptName = string.Empty;
                            }

                            try
                            {
                                // The DP holding cache is updated for the first row's client code,
                                // into the asset view when AutoAsset is on. The table must have a
                                // ClientCode column.
                                if (tableNameold.ToUpper().ToString().Equals("DPHOLDINGREPORT") || tableNameold.ToUpper().ToString().Equals("ASSETREPORT"))
                                {
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        if (ConfigurationService.AutoAsset)
                                        {
                                            EltaDorApplication.ReportDataCache.AddRemoveDPHReportCache(ds.Tables[0].Rows[0]["ClientCode"].ToString(), "ASSETREPORTVIEW");
                                        }
                                        else
                                        {
                                            EltaDorApplication.ReportDataCache.AddRemoveDPHReportCache(ds.Tables[0].Rows[0]["ClientCode"].ToString(), "DPHOLDINGREPORTVIEW");
                                        }
                                    }
                                }

                                // A VTDBOOK report in this batch reloads its cached table.
                                if (reportList.Contains("VTDBOOK"))
                                {
                                    EltaDorApplication.ReportDataCache.RemoveTable("VTDBOOK");
                                    Thread.Sleep(100);
                                    EltaDorApplication.ReportDataCache.GetDataCount("VTDBOOK", "");
                                }
                            }
                            catch { }
                            // With AutoAsset on, the asset report refreshes the DP holding view
                            // rather than a view of its own name.
                            if (tableNameold.ToUpper().ToString().Equals("ASSETREPORT") && ConfigurationService.AutoAsset)
                            {
                                EltaDorApplication.MainFormController.RefreshViewAfterDownloadCompleted("DPHOLDINGREPORT");
                            }
                            else
                            {
                                EltaDorApplication.MainFormController.RefreshViewAfterDownloadCompleted(tableName.ToUpper());
                            }
                            #endregion
                        }
                        if (tableName.ToUpper().Equals("BhavCopyReport".ToUpper()) || tableName.ToUpper().Equals("TradeLogHistory".ToUpper()))
                        {
                            EltaDorApplication.MainFormController.ReportsDownloadCompleted(tableName, exchange);
                        }
                        if (EltaDorApplication.TradeController.IsDownloadScripMaster)
                        {
                            EltaDorApplication.TradeController.IsDownloadScripMaster = false;
                        }
                        // Example of the status text: user U1 logged in for client C1 named N
                        // shows "U1(C1): N"; when client code and user ID are equal it shows "C1:
                        // N".
                        if (EltaDorApplication.TradeController.IsFromDownloadReportForm == true || ConfigurationService.IsFullDownload == true || ConfigurationService.IsIncrementalDownload == true || isDealerLoginforFulldownLoad == true || EltaDorApplication.TradeController._isSingleDownload == true)
                        {
                            if (!tableNameold.ToUpper().Equals("ACTIVECLIENT"))
                            {
                                EltaDorApplication.MainFormController.SetBroadcastMessage("Report DownLoad Completed ...");
                                if (EltaDorApplication.DealerInfo.ClientCode.Equals(EltaDorApplication.DealerInfo.UserID))
                                {
                                    EltaDorApplication.MainFormController.DisplayLoggedInAndRptDownloadStatus(EltaDorApplication.DealerInfo.ClientCode + ": " + EltaDorApplication.DealerInfo.ClientName, false);
                                }
                                else
                                {
                                    EltaDorApplication.MainFormController.DisplayLoggedInAndRptDownloadStatus(EltaDorApplication.DealerInfo.UserID + "(" + EltaDorApplication.DealerInfo.ClientCode + "): " + EltaDorApplication.DealerInfo.ClientName, false);
                                }
                            }
                        }
                        // The Download Reports dialog, and the windows of the reports it brought again, close once its download is done.
                        if (EltaDorApplication.TradeController.IsFromDownloadReportForm)
                        {
                            EltaDorApplication.MainFormController.CloseReportRelatedForm();
                        }
                        // The main form is enabled again after a dynamic dealer's active-client
                        // click, and the click flag is cleared.
                        if (ConfigurationService.IsDynamicDealerActiveClientClick == true)
                        {
                            ConfigurationService.IsDynamicDealerActiveClientClick = false;
                            EltaDorApplication.MainFormController.EnableMainForm(true);
                        }
                       
                        if ((ConfigurationService.IsFullDownload == true) && (!EltaDorApplication.TradeController.IsFromDownloadReportForm) && !EltaDorApplication.DealerInfo.ClientType.Equals("A") && !(ConfigurationService.getTradingSource().Equals("7")))
                        {
                            EltaDorApplication.MainFormController.EnableMainForm(true);
                        }

                        // Advancing stop-loss data is loaded and started only for trading source
                        // "7", and not for downloads from the report or master forms.
                        if ((ConfigurationService.AdvancingStopLoss == true) && ConfigurationService.getTradingSource().Equals("7"))
                        {
                            if (!(EltaDorApplication.TradeController.IsFromDownloadReportForm) && !(EltaDorApplication.TradeController.IsFromDownloadMasterForm))
                            {
                                EltaDorApplication.ReportDataCache.GetAdvancingStopLossData();
                                EltaDor.Utility.MarketPriceCache.GetAdvancingTable();

                                EltaDorApplication.ReportDataCache.AdvancingStoploss(true);
                            }
                        }

                        // isNormalDownload must be taken before the flags below are reset; after
                        // the reset IsFullDownload is false, so every download would count as
                        // normal. It is true unless a full download came from neither form.
                        bool isNormalDownload= false;
                        if ((IsFromDownloadReportForm == true) || (IsFromDownloadMasterForm == true) || (!ConfigurationService.IsFullDownload))
                        {
                            isNormalDownload = true;
                        }

                        // These flags describe only the batch that just finished, so they are
                        // cleared for the next one.
                        EltaDor.Utility.ConfigurationService.IsFullDownload = false;
                        EltaDorApplication.TradeController.IsFromDownloadReportForm = false;
                        EltaDorApplication.TradeController._isSingleDownload = false;
                        isDealerLoginforFulldownLoad = false;
                        EltaDorApplication.TradeController.IsFromDownloadMasterForm = false;
                        IsDownLoadCompleteReport = false;
                        ConfigurationService.downloadFromReportDownloadForm = false;
                         

                        // After a dealer-client map download, client groups whose clients are not
                        // in the client info are deleted, and the flag is cleared.
                        if (_isClientInfo)
                        {
                            using (TradeReportsDAL dataDAL = new TradeReportsDAL())
                            {

                                dataDAL.DeleteClientFromClientGroupNotInClientInfo();
                            }
                            _isClientInfo = false;
                        }

                        try
                        {
                            // With in-memory net position on, the net position caches are rebuilt
                            // after a NetPosition download. An RMS user reloads only the self net
                            // position; others also reload the daily integrated data. The LTP
                            // cache and feeds are set up before M2M calculation is switched back
                            // on.
                            if (ConfigurationService.inMemoryReportsDataNetposition)
                            {
                                bool isM2MBPL = false;
                                if (reportList.Contains("NetPosition"))
                                {
                                    EltaDorApplication.ReportDataCache.UpdateM2MCalculation(false);

                                    if (ConfigurationService.RMSUserType == true)
                                    {
                                        EltaDorApplication.ReportDataCache.RemoveTable("SELFNETPOSITIONQUERY");
                                        Thread.Sleep(100);
                                        EltaDorApplication.ReportDataCache.GetDataCount("SELFNETPOSITIONQUERY", "");
                                        Thread.Sleep(1);
                                    }
                                    else
                                    {
                                        EltaDorApplication.ReportDataCache.RemoveTable("SELFNETPOSITIONQUERY");
                                        Thread.Sleep(100);
                                        EltaDorApplication.ReportDataCache.GetDataCount("SELFNETPOSITIONQUERY", "");
                                        Thread.Sleep(1);
                                        EltaDorApplication.ReportDataCache.RemoveTable("NETPOSITIONQUERY");
                                        Thread.Sleep(100);
                                        EltaDorApplication.ReportDataCache.GetDataCount("DAILYINTEGRATED", "");
                                        Thread.Sleep(1);
                                    }

                                    EltaDorApplication.ReportDataCache.CreateLTPCache();
                                    EltaDorApplication.ReportDataCache.AddFeedsForNetPosition();
                                    EltaDorApplication.ReportDataCache.UpdateM2MCalculation(true);

                                    isM2MBPL = true;
                                    // isM2MBPL stays true for trading source "7" or a client type
                                    // "A" dealer with an active client. Otherwise it is true only
                                    // when a client is active.
                                    if (ConfigurationService.getTradingSource().Trim().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
                                    {


                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                                            isM2MBPL = true;
                                        else
                                            isM2MBPL = false;
                                    }

                                    if (isM2MBPL)
                                    {
                                        EltaDorApplication.MainFormController.DisplayM2MBPLInSecuritytoolBar();
                                    }
                                }

                               

                                // Order and trade caches are reloaded for trading source "7", for
                                // an active client of a client type "A" dealer without all-clients
                                // data, or when in-memory order and trade is on.
                                if (ConfigurationService.getTradingSource().Trim().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && ConfigurationService.DynamicDealerAllClientsData == false) || ConfigurationService.inMemoryOrderAndTrade == true)
                                {

                                    if (reportList.Contains("OrderHistory"))
                                    {
                                        EltaDorApplication.ReportDataCache.RemoveTable("ORDERSBOOKQUERY");
                                        Thread.Sleep(50);
                                        EltaDorApplication.ReportDataCache.GetDataCount("ORDERSBOOKQUERY", "");
                                    }

                                    if (reportList.Contains("Trade"))
                                    {
                                        EltaDorApplication.ReportDataCache.RemoveTable("TRADEDETAILS");
                                        Thread.Sleep(50);
                                        EltaDorApplication.ReportDataCache.GetDataCount("TRADEDETAILS", "");
                                    }

                                    Thread.Sleep(1);
                                }
                            }
                            else if (ConfigurationService.getTradingSource().Trim().Equals("7") || ((EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)) && ConfigurationService.DynamicDealerAllClientsData == false))
                            {
                                if (reportList.Contains("NetPosition"))
                                {
                                    if (!PreferencesController.IsDisplayM2MBPLInSecurityToolbar)
                                    {
                                        EltaDorApplication.ReportDataCache.UpdateM2MCalculation(false);
                                        if (ConfigurationService.RMSUserType == true)
                                        {
                                            EltaDorApplication.ReportDataCache.RemoveTable("SELFNETPOSITIONQUERY");
                                        }
                                        else
                                        {
                                            EltaDorApplication.ReportDataCache.RemoveTable("SELFNETPOSITIONQUERY");
                                            EltaDorApplication.ReportDataCache.RemoveTable("NETPOSITIONQUERY");
                                        }

                                        EltaDorApplication.MainFormController.HideM2MBPLInSecuritytoolBar();
                                    }
                                    else
                                    {
                                        EltaDorApplication.ReportDataCache.UpdateM2MCalculation(false);
                                        if (ConfigurationService.RMSUserType == true)
                                        {
                                            EltaDorApplication.ReportDataCache.RemoveTable("SELFNETPOSITIONQUERY");
                                            Thread.Sleep(100);
                                            EltaDorApplication.ReportDataCache.GetDataCount("SELFNETPOSITIONQUERY", "");
                                            Thread.Sleep(1);
                                        }
                                        else
                                        {
                                            EltaDorApplication.ReportDataCache.RemoveTable("SELFNETPOSITIONQUERY");
                                            Thread.Sleep(100);
                                            EltaDorApplication.ReportDataCache.GetDataCount("SELFNETPOSITIONQUERY", "");
                                            Thread.Sleep(1);
                                            EltaDorApplication.ReportDataCache.RemoveTable("NETPOSITIONQUERY");
                                            Thread.Sleep(100);
                                            EltaDorApplication.ReportDataCache.GetDataCount("DAILYINTEGRATED", "");
                                            Thread.Sleep(1);
                                        }

                                        EltaDorApplication.ReportDataCache.CreateLTPCache();
                                        EltaDorApplication.ReportDataCache.AddFeedsForNetPosition();
                                        EltaDorApplication.ReportDataCache.UpdateM2MCalculation(true);
                                        EltaDorApplication.MainFormController.DisplayM2MBPLInSecuritytoolBar();
                                    }
                                }
                            }
                        }
                        catch { }
                        // The asset view is rebuilt after a DP holding download with AutoAsset on.
                        // Outside trading source "7" it is limited to the active client through
                        // DPHolding_Filter.
                        if (ConfigurationService.getTradingSource().Trim().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && ConfigurationService.DynamicDealerAllClientsData == false) || ConfigurationService.inMemoryAssetReport == true)
                        {
                            if (reportList.Contains("DPHoldingReport") && ConfigurationService.AutoAsset)
                            {
                                if (!ConfigurationService.getTradingSource().Trim().Equals("7"))
                                {
                                    EltaDorApplication.ReportDataCache.DPHolding_Filter = " ClientCode = '" + EscapeSqlLiteral(EltaDorApplication.DealerInfo.ActiveClient) + "'";
                                }
                                EltaDorApplication.ReportDataCache.RemoveTable("ASSETREPORTVIEW");
                                Thread.Sleep(50);
                                EltaDorApplication.ReportDataCache.GetDataCount("ASSETREPORTVIEW", "");
                                EltaDorApplication.ReportDataCache.UpdateM2MCalculationOnAsset(true);
                                // The toolbar is shown here only when the net position branch,
                                // which shows it itself, did not run.
                                if (ConfigurationService.inMemoryReportsDataNetposition && !(reportList.Contains("NetPosition")))
                                {
                                    EltaDorApplication.MainFormController.DisplayM2MBPLInSecuritytoolBar();
                                }
                            }
                            Thread.Sleep(1);
                        }

                        if (PreferencesController.IsDisplayM2MBPLInSecurityToolbar)
                        {
                            // The margin ticker is loaded with empty content for trading source
                            // "7", or for a client type "A" dealer with an active client.
                            if (ConfigurationService.getTradingSource().Trim().Equals("7") || EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                            {
                                string tickerContent = string.Empty;
                                EltaDorApplication.MainFormController.LoadMarginTicker(tickerContent);
                            }
                        }
                        // The default workspace is loaded only after a full download that came
                        // from neither form.
                        if (!string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace) && !isNormalDownload)
                        {
                            EltaDorApplication.MainFormController.LoadReportWorkSpace();
                        }
                        // reportList is cleared so the next batch takes a new one, and
                        // Inmemoryloaded is set back to true.
                        reportList = null;
                        EltaDor.Utility.ConfigurationService.Inmemoryloaded = true;
                    }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted literal: "A'B" becomes
        /// "A''B". Null gives null, and string concatenation then writes it as empty, as in
        /// "ClientCode = ''".
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
