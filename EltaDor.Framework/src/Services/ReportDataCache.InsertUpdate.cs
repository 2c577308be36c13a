/*
 * Routes incoming report rows into the shared in-memory DataCache DataSet, matching each one to a
 * cached row by the table's configured key columns and then overwriting, removing or appending it.
 * InsertUpdateRow checks the report name and hands combined net position, net position, orders
 * book and alert log rows to their own handlers; every other report takes the generic path in
 * InsertUpdateRow itself. Each handler locks on a separately named lock object and runs the same
 * steps. It resolves the table name, checks the table is mapped and cached, and sets the table's
 * PrimaryKey on first use. It then reads the key values from the incoming row, calls Rows.Find,
 * and updates, deletes or inserts. The net position handler also registers scrips in
 * ConfigurationService.TouchLinedic and may start the security toolbar M2M refresh asynchronously.
 * GetTotalValues formats values from the dtTotal row into a banner string.
 */
namespace EltaDor.Framework.Services
{
    #region User Defined Namespaces

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using EltaDor.DAL;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Utility;
    using EltaDor.Utility.Logging;
    #endregion

    public partial class ReportDataCache : IReportDataCache
    {
        /// <summary>
        ////To insert the data row in the dataset to update the data valuse in Cache dataset
        /// </summary>
        /// <param name="ReportName">This parameter identifies the report name</param>
        /// <param name="dRow">This parameter holds the data row</param>
        /// <param name="updateType">This parameter identifies whether the insert or update the data row</param>
        /// <returns>This method returns bool value to identify the result of insert or update</returns>
        public bool InsertUpdateRow(string ReportName, DataRow dRow, UpdateType updateType)
        {
            // Exact, case-sensitive match tested first, because "COMBINEDNETPOSITION" also
            // contains "NETPOSITION" and would otherwise be sent to the net position handler by
            // the next test. A null ReportName throws here, before any lock or try.
            if (ReportName.Equals("COMBINEDNETPOSITION"))
            {
                return InsertUpdateRowCombinedNetPosition(ReportName, dRow, updateType);
            }
            // Contains is case-sensitive, so any name holding the upper-case text NETPOSITION
            // lands here, for example "MYNETPOSITION"; a lower-case spelling falls through to the
            // generic path below.
            if (ReportName.Contains("NETPOSITION") || ReportName.Contains("MYNETPOSITION"))
            {
                return InsertUpdateRowNetPosition(ReportName, dRow, updateType);
            }
            // Names containing ORDERSBOOK go to the order handler, which repeats the generic steps
            // under its own lock object.
            if (ReportName.Contains("ORDERSBOOK"))
            {
                return InsertUpdateRowOrder(ReportName, dRow, updateType);
            }
            if (ReportName.Contains("ALERTLOG"))
            {
                // Alert log rows need their own id numbering and message comparison, so they never
                // reach the generic path.
                return InsertUpdateRowAlertLog(ReportName, dRow, updateType);
            }

            // The rest of this method is the generic path for reports not matched above; callers
            // are serialized on LockObjectDataCache while the cached table is read and changed.
            lock (LockObjectDataCache)
            {
                char[] splitter = { ',' };
                // Stays false when dRow is null or the table is unmapped or absent from DataCache.
                // It is set true once the table is found, and the catch returns it unchanged, so
                // true means the table was reachable, not that a row changed.
                bool result = false;
                try
                {
                    // A null row returns false without touching the cache.
                    if (dRow != null) 
                    {
                        // The report name is mapped to its DataCache table name; the lookups below
                        // use this name, while the Trade test further down still uses the report
                        // name.
                        string strTableName = GetTableName(ReportName);
                        DataTable dtblTableColumns = null;                        
                        // Both must hold: isMappedReport accepts the table name and DataCache
                        // already contains a table of that name.
                        if (isMappedReport(strTableName) && DataCache.Tables.Contains(strTableName))
                        {
                            // From here on the method returns true even if a later step throws,
                            // since the outer catch returns the current value.
                            result = true;
                            // -------------- To get the key columns-------------
                            string strPrimaryKey = getPrimaryKey(strTableName);
                            // -------------- To get the key columns-------------

                            // -------------- To get the columns for the report-------------
                            dtblTableColumns = DataCache.Tables[strTableName];
                            // -------------- To get the columns for the report-------------

                            if (dtblTableColumns != null)
                            {                                
                                // The configured key is a comma list: "A, B" splits into "A" and "
                                // B", and each part is trimmed before use.
                                string[] pKey = strPrimaryKey.Split(splitter);
                                // One slot per key part, holding the key columns and the incoming
                                // row's key values for Rows.Find.
                                DataColumn[] drlColumnPrimary = new DataColumn[pKey.Length];
                                object[] objValue = new object[pKey.Length];

                                // -------------- To find the row exists or not-------------
                                if (!(strPrimaryKey == null || strPrimaryKey.Length == 0) && DataCache.Tables[strTableName].PrimaryKey.Length == 0)
                                {
                                    // Runs only while the cached table has no PrimaryKey, so the
                                    // key is set once, on the first row for that table, and reused
                                    // by every later call. The loop fills the key columns and the
                                    // lookup values together.
                                    try
                                    {
                                        int j = 0;
                                        foreach (string s in pKey)
                                        {
                                            // DataColumnCollection returns null for an unknown
                                            // column name, so every key part must name a column of
                                            // the cached table.
                                            drlColumnPrimary[j] = DataCache.Tables[strTableName].Columns[s.Trim()];
                                            // Reading a column that dRow lacks throws
                                            // ArgumentException, which lands in the catch below
                                            // with objValue only partly filled.
                                            objValue[j] = dRow[s.Trim()];
                                            j++;
                                        }
                                        // Assigning PrimaryKey adds a unique constraint over the
                                        // rows already cached; if two rows share key values the
                                        // assignment throws ArgumentException and the table keeps
                                        // no key.
                                        DataCache.Tables[strTableName].PrimaryKey = drlColumnPrimary;
                                    }
                                    catch (ArgumentException ex)
                                    {
                                        // Only the orders book query table gets a repair, in which
                                        // cached duplicates are removed and the key assignment is
                                        // tried again.
                                        if (strTableName.ToUpper().Equals("ORDERSBOOKQUERY"))
                                        {
                                            DataSet dsDuplicate = new DataSet();
                                            using (OrdersBookDAL objOrederBookDAL = new OrdersBookDAL())
                                            {
                                                // The DAL object runs the named stored procedure;
                                                // the code reads BrokerTranID from each row of the
                                                // first table it returns.
                                                dsDuplicate = objOrederBookDAL.DeleteDuplicateOrderinOrderBook("Usp_DeleteDuplicateRecord");
                                            }
                                            // The retry runs only when that first table has rows;
                                            // otherwise the cached table still has no PrimaryKey.
                                            if (dsDuplicate != null && dsDuplicate.Tables[0].Rows.Count > 0)
                                            {
                                                foreach (DataRow drDuplicate in dsDuplicate.Tables[0].Rows)
                                                {
                                                    // The id is converted to int before it goes into the
                                                    // filter text, so the expression compares numbers,
                                                    // for example "BrokerTranID = 4512 ".
                                                    DataRow[] drfound = DataCache.Tables[strTableName].Select("BrokerTranID = " + Convert.ToInt32(drDuplicate["BrokerTranID"]) + " ");
                                                    // Only the first cached match is removed for each
                                                    // returned row, so with two cached rows for one id
                                                    // and the id returned once, one row stays.
                                                    DataCache.Tables[strTableName].Rows.Remove(drfound[0]);
                                                }
                                                // The retry uses drlColumnPrimary as the loop left
                                                // it, complete only if the loop finished before the
                                                // exception.
                                                DataCache.Tables[strTableName].PrimaryKey = drlColumnPrimary;
                                            }
                                        }
                                        // Logged whether or not the repair ran; execution then
                                        // continues to the lookup.
                                        ErrorLogger.HandleError("InsertUpdateRow- Error in updation of table name : " + strTableName.ToUpper() + " ", ex, "1");
                                    }
                                }
                                else
                                {
                                    // With a PrimaryKey already set, only the lookup values are
                                    // read, in configured key order; that order must match the
                                    // table's PrimaryKey columns for Rows.Find to match by
                                    // position.
                                    int i = 0;
                                    foreach (string s in pKey)
                                    {
                                        objValue[i] = dRow[s.Trim()];
                                        i++;
                                    }
                                }
                                // -------------- To find the row exists or not-------------
                                DataRow dr = DataCache.Tables[strTableName].Rows.Find(objValue);
                                // -------------- To update the record-------------
                                if (dr != null)
                                {
                                    // Rows.Find above requires a PrimaryKey; if none was set it
                                    // throws and the outer catch returns true. For the Trade
                                    // report, compared upper-case, a found row is removed on
                                    // RowDelete and overwritten otherwise.
                                    if ((ReportName.ToUpper().Equals("Trade".ToUpper())))
                                    {
                                        if (updateType.Equals(UpdateType.RowDelete))
                                        {
                                            DataCache.Tables[strTableName].Rows.Remove(dr);
                                        }
                                        else
                                        {                                            
                                            // ItemArray copies values by position, so the incoming
                                            // row's columns must line up in order and count with
                                            // the cached table's.
                                            dr.ItemArray = dRow.ItemArray;
                                        }
                                    }
                                    else if (strTableName.ToUpper() == "ORDERSBOOKQUERY")
                                    {
                                        // A cached row already TRADED is not set back by an
                                        // incoming ACCEPTED status; any other pair of statuses
                                        // overwrites. updateType is not read in this branch, so a
                                        // RowDelete here overwrites too.
                                        if (dr[STATUS].ToString().ToUpper() == "TRADED" && dRow.ItemArray[STATUS].ToString().ToUpper() == "ACCEPTED")
                                        { }
                                        else
                                            dr.ItemArray = dRow.ItemArray;
                                    }
                                    else
                                    {
                                        // _netPosition is compared with the upper-cased table
                                        // name, while SELFNETPOSITIONQUERY must match exactly; for
                                        // these tables RowDelete removes the cached row.
                                        if (strTableName.ToUpper() == _netPosition || strTableName.Equals("SELFNETPOSITIONQUERY"))
                                        {
                                            try
                                            {
                                                if (updateType.Equals(UpdateType.RowDelete))
                                                {
                                                    DataCache.Tables[strTableName].Rows.Remove(dr);
                                                }
                                                else
                                                {                                                    
                                                    dr.ItemArray = dRow.ItemArray;
                                                }
                                                // Jumps straight to the return with result true; an
                                                // exception in this block is logged and also ends at
                                                // the return.
                                                goto FinalCode;
                                            }
                                            catch (Exception ex)
                                            {
                                                ErrorLogger.Errorlog("InsertUpdateRow :: " + ex.Message);
                                                goto FinalCode;
                                            }
                                        }
                                        else if (strTableName.ToUpper() == "ORDERSLICING")
                                        {
                                            // ORDERSLICING and every other table take the same
                                            // plain overwrite, so a RowDelete for a found row in
                                            // these tables overwrites it rather than removing it.
                                            dr.ItemArray = dRow.ItemArray;
                                        }
                                        else
                                        {                                            
                                            dr.ItemArray = dRow.ItemArray;
                                        }
                                    }
                                }
                                // -------------- To update the record-------------

                                // -------------- To Insert the record-------------
                                else if (!(updateType.Equals(UpdateType.RowDelete)))
                                {
                                    // With no cached match, anything but RowDelete inserts, and a
                                    // RowDelete for an unknown key does nothing. MESSAGELOG rows
                                    // go in at position 0, so the newest message comes first.
                                    if (strTableName.Equals("MESSAGELOG"))
                                    {
                                        // NewRow gives a row owned by the cached table; the values
                                        // are copied in because dRow belongs to another table and
                                        // cannot be inserted directly.
                                        DataRow dr1 = DataCache.Tables[strTableName].NewRow();
                                        dr1.ItemArray = dRow.ItemArray;
                                        DataCache.Tables[strTableName].Rows.InsertAt(dr1, 0);
                                    }
                                    else
                                    {
                                        // Rows.Add with a value array builds a new row at the end
                                        // of the cached table; a duplicate key throws and the
                                        // outer catch returns true.
                                        DataCache.Tables[strTableName].Rows.Add(dRow.ItemArray);
                                    }

                                }
                                // -------------- To Insert the record-------------
                            }
                        }
                    }
                     // Target of the goto jumps in the net position branch; every normal path ends
                     // here.
                     FinalCode:
                     return result;
                }
                catch
                {
                    // Any exception, including one from Find, ItemArray or Rows.Add, returns the
                    // result reached so far, which is true once the table was found.
                    return result;
                }
            }
        }

        /// <summary>
        /// Applies one row to a cached orders table under LockObjectOrderCache, for names routed
        /// here by InsertUpdateRow because they contain ORDERSBOOK. It repeats the generic steps:
        /// first-use PrimaryKey setup with the orders book duplicate repair, key lookup, Trade
        /// delete or overwrite, the TRADED/ACCEPTED guard, and an append when no row matches. It
        /// has no MESSAGELOG or ORDERSLICING case, so every insert appends. Returns false for a
        /// null row or a missing table, otherwise true.
        /// </summary>
        public bool InsertUpdateRowOrder(string ReportName, DataRow dRow, UpdateType updateType)
        {
            // The lock is held for the whole call, including the stored procedure call in the
            // duplicate repair, so other order updates wait for the database.
            lock (LockObjectOrderCache)
            {
                char[] splitter = { ',' };
                // False until the mapped table is found; the final catch returns whatever this
                // holds.
                bool result = false;
                try
                {
                    if (dRow != null)
                    {
                        string strTableName = GetTableName(ReportName);
                        DataTable dtblTableColumns = null;
                        if (isMappedReport(strTableName) && DataCache.Tables.Contains(strTableName))
                        {
                            result = true;
                            // -------------- To get the key columns-------------
                            string strPrimaryKey = getPrimaryKey(strTableName);
                            // -------------- To get the key columns-------------

                            // -------------- To get the columns for the report-------------
                            dtblTableColumns = DataCache.Tables[strTableName];
                            // -------------- To get the columns for the report-------------

                            if (dtblTableColumns != null)
                            {
                                // Comma-split key list, trimmed per part as it is used below.
                                string[] pKey = strPrimaryKey.Split(splitter);
                                DataColumn[] drlColumnPrimary = new DataColumn[pKey.Length];
                                object[] objValue = new object[pKey.Length];

                                // -------------- To find the row exists or not-------------
                                if (!(strPrimaryKey == null || strPrimaryKey.Length == 0) && DataCache.Tables[strTableName].PrimaryKey.Length == 0)
                                {
                                    // Sets the PrimaryKey only on first use; if it stays unset,
                                    // Rows.Find below throws and the catch returns true.
                                    try
                                    {
                                        int j = 0;
                                        foreach (string s in pKey)
                                        {
                                            drlColumnPrimary[j] = DataCache.Tables[strTableName].Columns[s.Trim()];
                                            objValue[j] = dRow[s.Trim()];
                                            j++;
                                        }
                                        // Throws ArgumentException when cached orders already
                                        // repeat a key value, which starts the repair below.
                                        DataCache.Tables[strTableName].PrimaryKey = drlColumnPrimary;
                                    }
                                    catch (ArgumentException ex)
                                    {
                                        if (strTableName.ToUpper().Equals("ORDERSBOOKQUERY"))
                                        {
                                            DataSet dsDuplicate = new DataSet();
                                            using (OrdersBookDAL objOrederBookDAL = new OrdersBookDAL())
                                            {
                                            dsDuplicate = objOrederBookDAL.DeleteDuplicateOrderinOrderBook("Usp_DeleteDuplicateRecord");
                                        }
                                        if (dsDuplicate != null && dsDuplicate.Tables[0].Rows.Count > 0)
                                        {
                                            foreach (DataRow drDuplicate in dsDuplicate.Tables[0].Rows)
                                            {
                                                // Each returned BrokerTranID is compared
                                                // numerically, and the first cached row with that id
                                                // is removed.
                                                DataRow[] drfound = DataCache.Tables[strTableName].Select("BrokerTranID = " + Convert.ToInt32(drDuplicate["BrokerTranID"]) + " ");
                                                DataCache.Tables[strTableName].Rows.Remove(drfound[0]);
                                            }
                                            // The key is assigned again only when the procedure
                                            // returned rows.
                                            DataCache.Tables[strTableName].PrimaryKey = drlColumnPrimary;
                                        }
                                        }
                                        // Logged whether or not the repair ran; the lookup still
                                        // follows.
                                        ErrorLogger.HandleError("InsertUpdateRow- Error in updation of table name : " + strTableName.ToUpper() + " ", ex, "1");
                                    }
                                }
                                else
                                {
                                    int i = 0;
                                    foreach (string s in pKey)
                                    {
                                        // Lookup values in configured key order, which Rows.Find
                                        // matches to the PrimaryKey columns by position.
                                        objValue[i] = dRow[s.Trim()];
                                        i++;
                                    }
                                }
                                // -------------- To find the row exists or not-------------
                                DataRow dr = DataCache.Tables[strTableName].Rows.Find(objValue);
                                // -------------- To update the record-------------
                                if (dr != null)
                                {
                                    // Same rules as the generic path: the Trade report removes on
                                    // RowDelete, and an orders book row already TRADED is not
                                    // overwritten by ACCEPTED.
                                    if ((ReportName.ToUpper().Equals("Trade".ToUpper())))
                                    {
                                        if (updateType.Equals(UpdateType.RowDelete))
                                        {
                                            DataCache.Tables[strTableName].Rows.Remove(dr);
                                        }
                                        else
                                        {
                                            dr.ItemArray = dRow.ItemArray;
                                        }
                                    }
                                    else if (strTableName.ToUpper() == "ORDERSBOOKQUERY")
                                    {
                                        if (dr[STATUS].ToString().ToUpper() == "TRADED" && dRow.ItemArray[STATUS].ToString().ToUpper() == "ACCEPTED")
                                        { }
                                        else
                                            dr.ItemArray = dRow.ItemArray;
                                    }
                                    else
                                    {
                                        // Net position tables in this handler are removed on
                                        // RowDelete; all other tables are overwritten whatever
                                        // updateType says.
                                        if (strTableName.ToUpper() == _netPosition || strTableName.Equals("SELFNETPOSITIONQUERY"))
                                        {
                                            try
                                            {
                                                if (updateType.Equals(UpdateType.RowDelete))
                                                {
                                                    DataCache.Tables[strTableName].Rows.Remove(dr);
                                                }
                                                else
                                                {
                                                    dr.ItemArray = dRow.ItemArray;
                                                }
                                                // Ends at the return with result true; an exception
                                                // is logged and ends there too.
                                                goto FinalCode;
                                            }
                                            catch (Exception ex)
                                            {
                                                ErrorLogger.Errorlog("InsertUpdateRow :: " + ex.Message);
                                                goto FinalCode;
                                            }
                                        }
                                        else
                                            dr.ItemArray = dRow.ItemArray;
                                    }
                                }
                                // -------------- To update the record-------------

                                // -------------- To Insert the record-------------
                                else if (!(updateType.Equals(UpdateType.RowDelete)))
                                {
                                    // A new key is appended at the end; a RowDelete with no cached
                                    // match is ignored.
                                    DataCache.Tables[strTableName].Rows.Add(dRow.ItemArray);
                                }
                                // -------------- To Insert the record-------------
                            }
                        }
                    }
                    FinalCode:
                    return result;
                }
                catch
                {
                    // Any exception returns the current result.
                    return result;
                }
            }
        }

        /// <summary>
        /// Adds or updates one alert log row under LockObjectAlertLogCache. A matched row keeps its
        /// cached AlertLogId, and a new row is numbered one past the current maximum. updateType is
        /// never read, so deletes have no effect here. AlertLogId is written into the caller's dRow
        /// on both paths when an id is assigned.
        /// </summary>
        public bool InsertUpdateRowAlertLog(string ReportName, DataRow dRow, UpdateType updateType)
        {
            lock (LockObjectAlertLogCache)
            {
                char[] splitter = { ',' };
                // False for a null row or a missing table; true once the table is found, even if a
                // later step fails.
                bool result = false;
                try
                {
                    if (dRow != null)
                    {
                        string strTableName = GetTableName(ReportName);
                        DataTable dtblTableColumns = null;
                        // The alert table must be mapped and already present in DataCache.
                        if (isMappedReport(strTableName) && DataCache.Tables.Contains(strTableName))
                        {
                            result = true;
                            // -------------- To get the key columns-------------
                            string strPrimaryKey = getPrimaryKey(strTableName);
                            // -------------- To get the key columns-------------

                            // -------------- To get the columns for the report-------------
                            dtblTableColumns = DataCache.Tables[strTableName];
                            // -------------- To get the columns for the report-------------

                            if (dtblTableColumns != null)
                            {
                                // Comma-split key list, each part trimmed where it is used.
                                string[] pKey = strPrimaryKey.Split(splitter);
                                DataColumn[] drlColumnPrimary = new DataColumn[pKey.Length];
                                object[] objValue = new object[pKey.Length];

                                // -------------- To find the row exists or not-------------
                                if (!(strPrimaryKey == null || strPrimaryKey.Length == 0) && DataCache.Tables[strTableName].PrimaryKey.Length == 0)
                                {
                                    // Sets the table's PrimaryKey only while it has none, filling
                                    // the lookup values at the same time.
                                    try
                                    {
                                        int j = 0;
                                        foreach (string s in pKey)
                                        {
                                            drlColumnPrimary[j] = DataCache.Tables[strTableName].Columns[s.Trim()];
                                            objValue[j] = dRow[s.Trim()];
                                            j++;
                                        }
                                        DataCache.Tables[strTableName].PrimaryKey = drlColumnPrimary;
                                    }
                                    catch (ArgumentException ex)
                                    {
                                        // A failed key setup is only logged; the lookup still runs
                                        // and throws if the table has no PrimaryKey.
                                        ErrorLogger.HandleError("InsertUpdateRowAlertLog- Error in updation of table name : " + strTableName.ToUpper() + " ", ex, "1");
                                    }
                                }
                                else
                                {
                                    int i = 0;
                                    foreach (string s in pKey)
                                    {
                                        // Once the key exists, only the lookup values are read
                                        // from the incoming row.
                                        objValue[i] = dRow[s.Trim()];
                                        i++;
                                    }
                                }
                                // -------------- To find the row exists or not-------------
                                DataRow dr = DataCache.Tables[strTableName].Rows.Find(objValue);
                                // -------------- To update the record-------------
                                if (dr != null)
                                {
                                    // A matched row is rewritten only when its Message text
                                    // differs; an alert repeating the same text leaves the cached
                                    // row unchanged.
                                    if (!dRow["Message"].ToString().Equals(dr["Message"].ToString()))
                                    {
                                        // The cached id is copied into the incoming row before the
                                        // overwrite, so the cached row keeps the AlertLogId it
                                        // already had; this changes the caller's dRow.
                                        dRow["AlertLogId"] = dr["AlertLogId"];
                                        dr.ItemArray = dRow.ItemArray;
                                    }
                                }
                                // -------------- To update the record-------------
                                else
                                {
                                    // An empty table keeps whatever AlertLogId the incoming row
                                    // already carries.
                                    if (DataCache.Tables[strTableName].Rows.Count > 0)
                                    {
                                        // Max value of alertid from Max function, add by 1 and increment the existing Alertid.
                                        var val = from row in DataCache.Tables[strTableName].AsEnumerable() select row["AlertLogId"];
                                        // Max compares the cached AlertLogId values as objects,
                                        // and the text of the largest is parsed and raised by one:
                                        // cached ids 3, 7 and 5 give 8.
                                        dRow["AlertLogId"] = Convert.ToInt32(val.Max().ToString()) + 1;
                                    }
                                    // -------------- To Insert the record-------------                                    
                                    DataCache.Tables[strTableName].Rows.Add(dRow.ItemArray);
                                    // -------------- To Insert the record-------------
                                }
                            }
                        }
                    }
                }
                catch
                {
                    
                }
                // The empty catch above swallows any error, so the caller only sees the result
                // reached before it.
                return result;
            }
        }
        
        /// <summary>
        /// Applies a row to net position tables under LockObjectNetPositionCache. The table whose
        /// upper-cased name equals _netPosition takes the first branch; other mapped tables take
        /// the second, where SELFNETPOSITIONQUERY follows the same rules. In both, a key miss for a
        /// name containing NETPOSITION sets the result to false, and for those two tables a new
        /// row's result becomes true again when a cached row has the same integer UMC. Those tables
        /// also register scrips in the touch-line dictionary, and each branch may start the toolbar
        /// refresh, under opposite IsMyNetPositionOpen conditions.
        /// </summary>
        public bool InsertUpdateRowNetPosition(string ReportName, DataRow dataRow, UpdateType updateType)
        {
            lock (LockObjectNetPositionCache)
            {
                DataRow dRow = dataRow;
                char[] splitter = { ',' };
                bool result = false;
                try
                {
                    if (dRow != null)
                    {
                        string strTableName = GetTableName(ReportName);
                        DataTable dtblTableColumns = null;
                        // First branch: the cached table whose upper-cased name equals
                        // _netPosition, which must also be mapped and present.
                        if (strTableName.ToUpper().Equals(_netPosition) && isMappedReport(strTableName) && DataCache.Tables.Contains(strTableName))
                        {
                            // True once the table is found; the key miss test below can set it
                            // back to false.
                            result = true;
                            // -------------- To get the key columns-------------
                            string strPrimaryKey = getPrimaryKey(strTableName);


                            // -------------- To get the columns for the report-------------
                            dtblTableColumns = DataCache.Tables[strTableName];
                            // -------------- To get the columns for the report-------------

                            if (dtblTableColumns != null)
                            {
                                // Comma-split key list; parts are trimmed where used.
                                string[] pKey = strPrimaryKey.Split(splitter);
                                DataColumn[] drlColumnPrimary = new DataColumn[pKey.Length];
                                object[] objValue = new object[pKey.Length];

                                // -------------- To find the row exists or not-------------
                                if (!(strPrimaryKey == null || strPrimaryKey.Length == 0) && DataCache.Tables[strTableName].PrimaryKey.Length == 0)
                                {
                                    try
                                    {
                                        int j = 0;
                                        foreach (string s in pKey)
                                        {
                                            drlColumnPrimary[j] = DataCache.Tables[strTableName].Columns[s.Trim()];
                                            objValue[j] = dRow[s.Trim()];
                                            j++;
                                        }
                                        // Set only on first use for this table; later calls go to
                                        // the else branch below.
                                        DataCache.Tables[strTableName].PrimaryKey = drlColumnPrimary;
                                    }
                                    catch (ArgumentException ex)
                                    {
                                        // A failed key assignment is only logged; Rows.Find then
                                        // throws on a table without a PrimaryKey and the outer
                                        // catch returns true.
                                        ErrorLogger.Errorlog(ex.Message);
                                    }
                                }
                                else
                                {
                                    int i = 0;
                                    foreach (string s in pKey)
                                    {                                          
                                        // Lookup values in configured key order, matched by
                                        // position to the PrimaryKey columns.
                                        objValue[i] = dRow[s.Trim()];
                                        i++;

                                    }
                                }
                                // -------------- To find the row exists or not-------------
                                DataRow dr = DataCache.Tables[strTableName].Rows.Find(objValue);

                                // Every name routed here by InsertUpdateRow contains NETPOSITION,
                                // so through that route a key miss always sets result to false
                                // before the UMC check further down.
                                if ((ReportName.Contains("NETPOSITION")))
                                {
                                    if (dr == null)
                                    {
                                        result = false;
                                    }
                                }

                                // -------------- To update the record-------------
                                if (dr != null)
                                {
                                    // A found row is removed on RowDelete and overwritten
                                    // otherwise; then the touch-line entry is added if missing,
                                    // and control jumps to FinalCode.
                                    if (strTableName.ToUpper() == _netPosition)
                                    {
                                        try
                                        {
                                            if (!result)
                                            {
                                                try
                                                {
                                                    int umcValue;
                                                    string umc = dRow["UMC"] == null ? null : dRow["UMC"].ToString();
                                                    if (Int32.TryParse(umc, out umcValue))
                                                    {
                                                        result = DataCache.Tables[strTableName].AsEnumerable().Any(c =>
                                                        {
                                                            int val;
                                                            string umcString = c.Field<string>("UMC");
                                                            return Int32.TryParse(umcString, out val) && (val == umcValue);
                                                        });
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                    
                                                }
                                            }

                                            if (updateType.Equals(UpdateType.RowDelete))
                                            {                                                
                                                DataCache.Tables[strTableName].Rows.Remove(dr);
                                            }
                                            else
                                            {
                                                dr.ItemArray = dRow.ItemArray;
                                            }

                                            // The touch-line key joins Exchange and dfcscripcode
                                            // with "!": Exchange "X" and scrip code "22" give
                                            // "X!22", mapped to the row's UMC text. An entry is
                                            // added only when the integrated feed is on and the
                                            // key is absent, so an existing mapping is never
                                            // replaced.
                                            if (ConfigurationService.getTouchLineFeedIntegrated() && !ConfigurationService.TouchLinedic.ContainsKey(dRow["Exchange"].ToString() + "!" + dRow["dfcscripcode"].ToString()))
                                                ConfigurationService.TouchLinedic.Add(dRow["Exchange"].ToString() + "!" + dRow["dfcscripcode"].ToString(), dRow["UMC"].ToString());
                                            // Skips the plain overwrite after this block and goes
                                            // on to the toolbar refresh.
                                            goto FinalCode;
                                        }
                                        catch (Exception ex)
                                        {
                                            // An error in the update is logged and still leads to
                                            // the toolbar refresh, with result unchanged.
                                            ErrorLogger.Errorlog("InsertUpdateRow_NETPOSITION :: " + ex.Message);
                                            goto FinalCode;
                                        }
                                    }                                    
                                    // -------------- To update the record-------------
                                    dr.ItemArray = dRow.ItemArray;
                                }

                                // -------------- To Insert the record-------------
                                else
                                {
                                    // No cached row: for the _netPosition table the result is
                                    // first worked out from UMC, then the touch-line entry is
                                    // registered.
                                    if (strTableName.ToUpper() == _netPosition)
                                    {
                                        if (!result)
                                        {
                                            try
                                            {
                                                int umcValue;
                                                string umc = dRow["UMC"] == null ? null : dRow["UMC"].ToString();
                                                // Only a numeric UMC is compared. With "1024" the
                                                // result becomes true when any cached row's UMC text
                                                // parses to 1024, and stays false otherwise. The
                                                // check runs before the add, so the new row never
                                                // matches itself.
                                                if (Int32.TryParse(umc, out umcValue))
                                                {
                                                    result = DataCache.Tables[strTableName].AsEnumerable().Any(c =>
                                                    {
                                                        int val;
                                                        // Field<string> needs UMC to be stored as text; a
                                                        // cast failure falls into the empty catch and leaves
                                                        // result false.
                                                        string umcString = c.Field<string>("UMC");
                                                        return Int32.TryParse(umcString, out val) && (val == umcValue);
                                                    });
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            	
                                            }
                                        }

                                        // Registration comes before the RowDelete test, so even a
                                        // delete for an unknown key can add a touch-line entry.
                                        if (ConfigurationService.getTouchLineFeedIntegrated() && !ConfigurationService.TouchLinedic.ContainsKey(dRow["Exchange"].ToString() + "!" + dRow["dfcscripcode"].ToString()))
                                            ConfigurationService.TouchLinedic.Add(dRow["Exchange"].ToString() + "!" + dRow["dfcscripcode"].ToString(), dRow["UMC"].ToString());
                                    }
                                    
                                    // The row is added only when this is not a delete; a delete
                                    // for an unknown key changes no cached row.
                                    if (!(updateType.Equals(UpdateType.RowDelete)))
                                    {
                                        DataCache.Tables[strTableName].Rows.Add(dRow.ItemArray);
                                    }
                                }
                                // -------------- To Insert the record-------------

                                FinalCode:

                                if (!EltaDor.Framework.Controllers.PreferencesController.IsMyNetPositionOpen)
                                {
                                    // Reached only while IsMyNetPositionOpen is false. The refresh
                                    // starts only when the toolbar M2M preference is on and either
                                    // the trading source is "7" or the dealer's client type is "A"
                                    // with an active client.
                                    try
                                    {
                                        if (PreferencesController.IsDisplayM2MBPLInSecurityToolbar && (ConfigurationService.getTradingSource().Trim().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                                        {
                                            // BeginInvoke starts the toolbar refresh on another
                                            // thread and returns at once, so the lock is not held
                                            // while the refresh runs; any exception while starting
                                            // it is swallowed.
                                            delStartMarginTicker del = EltaDorApplication.MainFormController.DisplayM2MBPLInSecuritytoolBar;
                                            del.BeginInvoke(null, null);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }                                  
                                }
                            }
                        }
                        else if (isMappedReport(strTableName) && DataCache.Tables.Contains(strTableName))
                        {
                            // Second branch: any other mapped table that DataCache already holds.
                            result = true;
                            // -------------- To get the key columns-------------
                            string strPrimaryKey = getPrimaryKey(strTableName);


                            // -------------- To get the columns for the report-------------
                            dtblTableColumns = DataCache.Tables[strTableName];
                            // -------------- To get the columns for the report-------------

                            if (dtblTableColumns != null)
                            {
                                // Same comma-split key handling as the first branch.
                                string[] pKey = strPrimaryKey.Split(splitter);
                                DataColumn[] drlColumnPrimary = new DataColumn[pKey.Length];
                                object[] objValue = new object[pKey.Length];

                                // -------------- To find the row exists or not-------------
                                if (!(strPrimaryKey == null || strPrimaryKey.Length == 0) && DataCache.Tables[strTableName].PrimaryKey.Length == 0)
                                {
                                    try
                                    {
                                        int j = 0;
                                        foreach (string s in pKey)
                                        {
                                            drlColumnPrimary[j] = DataCache.Tables[strTableName].Columns[s.Trim()];
                                            objValue[j] = dRow[s.Trim()];
                                            j++;
                                        }
                                        DataCache.Tables[strTableName].PrimaryKey = drlColumnPrimary;
                                    }
                                    catch (ArgumentException ex)
                                    {
                                        // A failed key assignment is only logged, as in the first
                                        // branch.
                                        ErrorLogger.Errorlog(ex.Message);
                                    }
                                }
                                else
                                {
                                    int i = 0;
                                    foreach (string s in pKey)
                                    {
                                        objValue[i] = dRow[s.Trim()];
                                        i++;

                                    }
                                }
                                // -------------- To find the row exists or not-------------
                                DataRow dr = DataCache.Tables[strTableName].Rows.Find(objValue);

                                // As above, a key miss for a name containing NETPOSITION sets
                                // result to false.
                                if ((ReportName.Contains("NETPOSITION")))
                                {
                                    if (dr == null)
                                    {
                                        result = false;
                                    }
                                }

                                // -------------- To update the record-------------
                                if (dr != null)
                                {
                                    // SELFNETPOSITIONQUERY is matched case-sensitively. A found
                                    // row is removed on RowDelete and overwritten otherwise, then
                                    // the touch-line entry is registered and control jumps to
                                    // FinalCode1. Other tables fall through to a plain overwrite.
                                    if (strTableName.Equals("SELFNETPOSITIONQUERY"))
                                    {
                                        try
                                        {
                                            if (!result)
                                            {
                                                try
                                                {
                                                    int umcValue;
                                                    // The UMC comparison works as in the first branch,
                                                    // against the rows of this table.
                                                    string umc = dRow["UMC"] == null ? null : dRow["UMC"].ToString();
                                                    if (Int32.TryParse(umc, out umcValue))
                                                    {
                                                        result = DataCache.Tables[strTableName].AsEnumerable().Any(c =>
                                                        {
                                                            int val;
                                                            string umcString = c.Field<string>("UMC");
                                                            return Int32.TryParse(umcString, out val) && (val == umcValue);
                                                        });
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                    
                                                }
                                                
                                            }
                                            
                                            if (updateType.Equals(UpdateType.RowDelete))
                                            {
                                                DataCache.Tables[strTableName].Rows.Remove(dr);                                                
                                            }
                                            else 
                                            {
                                                dr.ItemArray = dRow.ItemArray;                                                
                                            }                                            

                                            // Same "Exchange!dfcscripcode" key, added only when
                                            // the feed is integrated and the key is missing.
                                            if (ConfigurationService.getTouchLineFeedIntegrated() && !ConfigurationService.TouchLinedic.ContainsKey(dRow["Exchange"].ToString() + "!" + dRow["dfcscripcode"].ToString()))
                                                ConfigurationService.TouchLinedic.Add(dRow["Exchange"].ToString() + "!" + dRow["dfcscripcode"].ToString(), dRow["UMC"].ToString());
                                            goto FinalCode1;
                                        }
                                        catch (Exception ex)
                                        {
                                            // On failure the log includes the key list. The cached
                                            // row is then removed and the incoming values added
                                            // again as a new row; if that also throws, the outer
                                            // empty catch takes it.
                                            ErrorLogger.Errorlog("InsertUpdateRow_SELFNETPOSITIONQUERY_UpdateRow :: " + ex.Message + " : " + strPrimaryKey);
                                            DataCache.Tables[strTableName].Rows.Remove(dr);
                                            DataCache.Tables[strTableName].Rows.Add(dRow.ItemArray);
                                            goto FinalCode1;
                                        }
                                    }                                    
                                    // -------------- To update the record-------------
                                    dr.ItemArray = dRow.ItemArray;
                                }

                                // -------------- To Insert the record-------------
                                else
                                {
                                    try
                                    {
                                        // For SELFNETPOSITIONQUERY the result is worked out from
                                        // UMC before the insert, and the touch-line entry is
                                        // registered, whatever updateType is.
                                        if (strTableName.Equals("SELFNETPOSITIONQUERY"))
                                        {
                                            if (!result)
                                            {
                                                try
                                                {
                                                    int umcValue;
                                                    string umc = dRow["UMC"] == null ? null : dRow["UMC"].ToString();
                                                    if (Int32.TryParse(umc, out umcValue))
                                                    {
                                                        result = DataCache.Tables[strTableName].AsEnumerable().Any(c =>
                                                        {
                                                            int val;
                                                            string umcString = c.Field<string>("UMC");
                                                            return Int32.TryParse(umcString, out val) && (val == umcValue);
                                                        });
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                	
                                                }
                                                
                                            }

                                            // Same registration rule as the update path above.
                                            if (ConfigurationService.getTouchLineFeedIntegrated() && !ConfigurationService.TouchLinedic.ContainsKey(dRow["Exchange"].ToString() + "!" + dRow["dfcscripcode"].ToString()))
                                                ConfigurationService.TouchLinedic.Add(dRow["Exchange"].ToString() + "!" + dRow["dfcscripcode"].ToString(), dRow["UMC"].ToString());
                                        }
                                        
                                        // Anything but RowDelete is added as a new row built with
                                        // NewRow and ItemArray; a duplicate key or a mismatched
                                        // value count is logged by the catch below, and no row is
                                        // added.
                                        if (!(updateType.Equals(UpdateType.RowDelete)))
                                        {
                                            DataRow drAdd = DataCache.Tables[strTableName].NewRow();
                                            drAdd.ItemArray = dRow.ItemArray;
                                            DataCache.Tables[strTableName].Rows.Add(drAdd);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Insert failures are only logged; result keeps the value
                                        // it had.
                                        ErrorLogger.Errorlog("InsertUpdateRow_SELFNETPOSITIONQUERY_AddRow :: " + ex.Message);
                                    }

                                }
                                // -------------- To Insert the record-------------
                                FinalCode1:

                                if (EltaDor.Framework.Controllers.PreferencesController.IsMyNetPositionOpen)
                                {
                                    // The opposite of the first branch: here the refresh runs only
                                    // while IsMyNetPositionOpen is true, with the same preference
                                    // and client checks.
                                    try
                                    {
                                        if (PreferencesController.IsDisplayM2MBPLInSecurityToolbar && (ConfigurationService.getTradingSource().Trim().Equals("7") || (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))))
                                        {
                                            delStartMarginTicker del = EltaDorApplication.MainFormController.DisplayM2MBPLInSecuritytoolBar;
                                            del.BeginInvoke(null, null);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    
                }
                // Exceptions reaching the empty catch are swallowed, and the current result is
                // returned.
                return result;
            }
        }

        /// <summary>
        /// Applies a row to the combined net position table under LockObjCombinedNetPositionCache.
        /// RowDelete removes a matched row, and any other update overwrites it without the incoming
        /// CalcM2M value and with MarketPriceOf filled in when needed. A new key is appended in
        /// full. The result is false when the report name contains COMBINEDNETPOSITION and no
        /// cached row matched, even if the row was then added.
        /// </summary>
        public bool InsertUpdateRowCombinedNetPosition(string ReportName, DataRow dRow, UpdateType updateType)
        {
            lock (LockObjCombinedNetPositionCache)
            {
                char[] splitter = { ',' };
                bool result = false;
                try
                {
                    if (dRow != null)
                    {
                        string strTableName = GetTableName(ReportName);
                        DataTable dtblTableColumns = null;
                        // The table must be mapped and present, otherwise result stays false.
                        if (isMappedReport(strTableName) && DataCache.Tables.Contains(strTableName))
                        {
                            result = true;
                            // -------------- To get the key columns-------------
                            string strPrimaryKey = getPrimaryKey(strTableName);
                            // -------------- To get the key columns-------------

                            // -------------- To get the columns for the report-------------
                            dtblTableColumns = DataCache.Tables[strTableName];
                            // -------------- To get the columns for the report-------------

                            if (dtblTableColumns != null)
                            {
                                // Comma-split key list, each part trimmed where used.
                                string[] pKey = strPrimaryKey.Split(splitter);
                                DataColumn[] drlColumnPrimary = new DataColumn[pKey.Length];
                                object[] objValue = new object[pKey.Length];

                                // -------------- To find the row exists or not-------------
                                if (!(strPrimaryKey == null || strPrimaryKey.Length == 0) && DataCache.Tables[strTableName].PrimaryKey.Length == 0)
                                {
                                    try
                                    {
                                        int j = 0;
                                        foreach (string s in pKey)
                                        {
                                            drlColumnPrimary[j] = DataCache.Tables[strTableName].Columns[s.Trim()];
                                            objValue[j] = dRow[s.Trim()];
                                            j++;
                                        }
                                        // Set only while the table has no PrimaryKey; failures are
                                        // only logged, and Find then throws into the empty catch.
                                        DataCache.Tables[strTableName].PrimaryKey = drlColumnPrimary;
                                    }
                                    catch (ArgumentException ex)
                                    {
                                        ErrorLogger.Errorlog(ex.Message);
                                    }
                                }
                                else
                                {
                                    int i = 0;
                                    foreach (string s in pKey)
                                    {
                                        // Lookup values in configured key order, matched by
                                        // position to the PrimaryKey columns.
                                        objValue[i] = dRow[s.Trim()];
                                        i++;
                                    }
                                }
                                // -------------- To find the row exists or not-------------
                                DataRow dr = DataCache.Tables[strTableName].Rows.Find(objValue);

                                // Through InsertUpdateRow only the exact name COMBINEDNETPOSITION
                                // arrives, so a key miss always returns false here.
                                if ((ReportName.Contains("COMBINEDNETPOSITION")))
                                {
                                    if (dr == null)
                                    {
                                        result = false;
                                    }
                                }

                                // -------------- To update the record-------------
                                if (dr != null)
                                {
                                    // RowDelete removes the matched row; any other update type
                                    // overwrites it.
                                    if (updateType.Equals(UpdateType.RowDelete))
                                    {
                                        DataCache.Tables[strTableName].Rows.Remove(dr);
                                    }
                                    else
                                    {
                                        // The CalcM2M value is left out of the copied values, so
                                        // the caller's table keeps its columns.
                                        int calcIndex = dRow.Table.Columns.IndexOf("CalcM2M");
                                        // When the market price source is empty but an ISIN is
                                        // present, it defaults to the preferred exchange. This
                                        // reads and writes the incoming row itself.
                                        if (string.IsNullOrEmpty(dRow["MarketPriceOf"].ToString())
                                            && !string.IsNullOrEmpty(dRow["ISINCode"].ToString()
                                            ))
                                        {
                                            dRow["MarketPriceOf"] = PreferencesController.PreferredExchange;
                                        }
                                        // Where with an index drops the value at calcIndex:
                                        // incoming values [a, m, b] with CalcM2M at position 1
                                        // give [a, b]. If the incoming table has no CalcM2M
                                        // column, IndexOf returns -1 and every value is kept.
                                        dr.ItemArray = dRow.ItemArray.Where((v, k) => k != calcIndex).ToArray();
                                    }
                                    // -------------- To update the record-------------
                                }

                                // -------------- To Insert the record-------------
                                else
                                {
                                    // The insert uses the full incoming value array, CalcM2M
                                    // included, and skips the MarketPriceOf default; a RowDelete
                                    // for an unknown key is ignored.
                                    if (!(updateType.Equals(UpdateType.RowDelete)))
                                    {
                                        DataCache.Tables[strTableName].Rows.Add(dRow.ItemArray);
                                    }
                                }
                                // -------------- To Insert the record-------------

                            }
                        }
                    }
                }
                catch
                {
                }
                // The empty catch above swallows errors, and the current result is returned.
                return result;
            }
        }

        /// <summary>
        /// Calculates Total Order value for Cell Banner
        /// </summary>
        public StringBuilder GetTotalValues(string[] CellName, string TableName, string Condition)
        {
            // Builds a banner of "[ name: value ]" pieces from the dtTotal row whose NetPositionId
            // is the text '999999999'; TableName only decides whether anything is built.
            StringBuilder finalBanner=new StringBuilder();            
            try
            {
                decimal CellValue;
                string Hashcell = "";
                string[] Arry = CellName;

                // Needs TableName in DataCache and dtTotal set; otherwise the empty builder is
                // returned.
                if (DataCache.Tables.Contains(TableName) && dtTotal != null)
                {
                    DataRow[] dr;
                    // Select returns an empty array, not null, when nothing matches; dr[0] below
                    // then throws, and the catch returns the builder as built so far.
                    dr = dtTotal.Select("NetPositionId = '999999999'");
                    if (dr != null)
                    {
                        for (int i = 0; i < Arry.Length; i++)
                        {
                            // Any name other than "Tot Val" is read as a column of that row: "Qty"
                            // holding 40 appends "[ Qty: 40 ]". An unknown column name throws and
                            // ends the loop through the catch.
                            if (Arry[i].ToString() != "Tot Val")
                                finalBanner = finalBanner.Append("[ " + Arry[i].ToString() + ": " + dr[0][Arry[i].ToString()].ToString() + " ]");
                            else
                            {
                                // "Tot Val" is computed rather than read. Buy Val 1200.5 plus Sell
                                // Val 300 gives "[ Tot Val: 1500.50]", formatted to two decimals,
                                // and the entry is left out if either value is empty.
                                if (!string.IsNullOrEmpty(dr[0]["Buy Val"].ToString()) && !string.IsNullOrEmpty(dr[0]["Sell Val"].ToString()))
                                {
                                    CellValue = Convert.ToDecimal(dr[0]["Buy Val"]) + Convert.ToDecimal(dr[0]["Sell Val"]);
                                    Hashcell = CellValue.ToString("0.00");
                                    finalBanner = finalBanner.Append("[ " + Arry[i].ToString() + ": " + Hashcell + "]");
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            // Pieces come out in CellName order; a failure midway returns the part already built.
            return finalBanner;
        }
    }
}
