/*
 * Builds per-exchange autocomplete lists of instrument names from scrip master tables, and serves
 * report rows either from the shared DataCache DataSet or from fresh database reads.
 * PreloadScripMaster clears the shared preLoadedScripMaster dictionary, then calls
 * PreloadScripMasterQry once per segment key such as "NSE-EQUITY". Each call queries one table and
 * stores the collected strings under that key. GetData routes an upper-cased report name to the
 * net position, order book, alert log, combined net position, plain select or general cached path.
 * The cached paths build a filtered, sorted DataView over DataCache when the table is present;
 * otherwise they fetch through OrdersBookDAL, replace the cached copy and filter a view over the
 * new rows, all under lock objects shared across these methods.
 */
#region Using Directives
using System.Collections.Generic;
using EltaDor.DAL;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;
using System.Data;
using System;
using System.Windows.Forms;
using System.Linq;
#endregion Using Directives
 



namespace EltaDor.Framework.Services
{
	/// <summary>
	/// This class acts as a service and provides data to functionality screens 
	/// via <seealso cref="IReportDataCache"/>
	/// </summary>
	public partial class ReportDataCache :IReportDataCache
	{
        #region "Private Fuctions of Preload ScripMasters"

        /// <summary>
        /// The key picks the query family. Keys containing "-INDEX" read index names, equity keys
        /// on non-XP systems build display strings, and all others select the given columns. Traced
        /// for the "NSE+BSE" call, which passes an empty TableName: that key has neither "-INDEX"
        /// nor "-EQUITY", and "" matches no table in the plain branch, so the first result stays
        /// null and the list comes only from the join near the end.
        /// </summary>
        private void PreloadScripMasterQry(string DictionaryKey, string TableName, string filter, string sort, string columns)
        {
            // Any failure below is logged by the catch. The key is then never added, so the
            // dictionary holds no entry for it.
            try
            {
                // The filter is appended after "Token > 0", so it needs its own leading "and".
                // Filters are wrapped in parentheses so an "or" stays inside them.
                if (!string.IsNullOrEmpty(filter))
                { filter = " and (" + filter + ")"; }

                // One collection gathers the output of up to three queries: the main one, the
                // company-name one for equity keys, and the NSE+BSE join.
                AutoCompleteStringCollection AutoCompleteFinal = new AutoCompleteStringCollection();

                DataTable scripMasterRows = null;
                
                // The exchange is the text before the first '-', so "NSE-INDEX" queries
                // Exchange='NSE' and "MCX-INDEX" queries Exchange='MCX'. Single quotes are doubled
                // before the value goes into the literal.
                if (DictionaryKey.Contains("-INDEX"))
                {
                    using (SecurityMasterDAL ds = new SecurityMasterDAL())
                    scripMasterRows = ds.GetTableFromDB("select distinct TradingIndex as ShortName from indexmapping where Exchange='" + DictionaryKey.Split('-')[0].Trim().Replace("'", "''") + "' Order by TradingIndex Asc");

                }

                else
                {
                    // On non-XP systems equity keys get display strings rather than bare names.
                    // The column is aliased ShortName so that the read below, which uses the
                    // "ShortName" passed as columns, finds it.
                    if (ConfigurationService.IsWindowXP == false && DictionaryKey.Contains("-EQUITY"))
                    {
                        using (SecurityMasterDAL ds = new SecurityMasterDAL())
                        {
                            // BSE rows marked with SuspStatus 'S' are left out. The CASE drops the
                            // second dash when Series is empty: Symbol "ABC", Series "" and
                            // CompanyName "Abc Ltd" give "ABC-Abc Ltd", while Series "A" gives
                            // "ABC-A-Abc Ltd".
                            if (TableName.Equals("BSEScripMaster"))
                            {
                                if (PreferencesController.IsSmartSearchOnSymbol)
                                    scripMasterRows = ds.GetTableFromDB("select Concat(Symbol, '-', Series) as ShortName from " + TableName + " Where ifnull(SuspStatus,'') <> 'S' and Token > 0 Order by ShortName Asc");
                                else
                                    scripMasterRows = ds.GetTableFromDB("select Concat(Symbol, '-', Series, case when Series <> '' then '-' else '' end, CompanyName) as ShortName from " + TableName + " Where ifnull(SuspStatus,'') <> 'S' and Token > 0 Order by ShortName Asc");
                            }
                            else if (TableName.Equals("NSEScripMaster"))
                            {
                                // NSE lists EQ rows in the first part of the UNION ALL and other
                                // series, except BL, in the second. Both parts skip MarketType
                                // 'A', and neither has an Order by.
                                if (PreferencesController.IsSmartSearchOnSymbol)
                                    scripMasterRows = ds.GetTableFromDB("select Concat(Symbol, '-', Series) as ShortName from " + TableName + " Where Series = 'EQ' and MarketType <> 'A' Union All select Concat(Symbol, '-', Series) as ShortName from " + TableName + " Where Series not in ('EQ','BL') and MarketType <> 'A'");
                                else
                                    scripMasterRows = ds.GetTableFromDB("select Concat(Symbol, '-', Series, '-', CompanyName) as ShortName from " + TableName + " Where Series = 'EQ' and MarketType <> 'A' Union All select Concat(Symbol, '-', Series, '-', CompanyName) as ShortName from " + TableName + " Where Series not in ('EQ','BL') and MarketType <> 'A'");
                            }
                            else
                            { 
                                // Any other table, such as OFSNSEScripMaster for "OFSNSE-EQUITY",
                                // uses its ShortName column where the BSE and NSE branches use
                                // Symbol, and has no suspension check.
                                if (PreferencesController.IsSmartSearchOnSymbol)
                                    scripMasterRows = ds.GetTableFromDB( "select Concat(ShortName, '-', Series) as ShortName from " + TableName + " Where Token > 0 Order by ShortName Asc");
                                else
                                    scripMasterRows = ds.GetTableFromDB("select Concat(ShortName, '-', Series, case when Series <> '' then '-' else '' end, CompanyName) as ShortName from " + TableName + " Where Token > 0 Order by ShortName Asc");
                            }
                        }
                    }
                    else
                    {
                        // This branch serves non-equity keys, and equity keys too on XP. Columns
                        // and sort are inserted as given, so "Distinct ShortName" becomes "Select
                        // Distinct ShortName From …". The NSE and BSE forms ignore the filter; NSE
                        // keeps only series other than EQ and BL. The other tables append it, e.g.
                        // FONSE gives "where Token > 0  and (InstrumentName like 'OPT%' or
                        // InstrumentName like 'FUT%') order by ShortName".
                        using (SecurityMasterDAL ds = new SecurityMasterDAL())
                        {
                            if (TableName.Equals("NSEScripMaster"))
                                scripMasterRows = ds.GetTableFromDB("Select " + columns + " From NSEScripMaster where Token > 0 and Series not in ('EQ','BL') order by " + sort);
                            else if (TableName.Equals("BSEScripMaster"))
                                scripMasterRows = ds.GetTableFromDB("Select " + columns + " From BSEScripMaster where Token > 0 order by " + sort);
                            else if (TableName.Equals("MCXScripMaster"))
                                scripMasterRows = ds.GetTableFromDB("Select " + columns + " From MCXScripMaster where Token > 0 " + filter + " order by " + sort);
                            else if (TableName.Equals("FONSEScripMaster"))
                                scripMasterRows = ds.GetTableFromDB("Select " + columns + " From FONSEScripMaster where Token > 0  " + filter + " order by " + sort + " ");
                            else if (TableName.Equals("FOBSEScripMaster"))
                                scripMasterRows = ds.GetTableFromDB("Select " + columns + " From FOBSEScripMaster where Token > 0  " + filter + " order by " + sort + " ");
                            else if (TableName.Equals("CDNSEScripMaster"))
                                scripMasterRows = ds.GetTableFromDB("Select " + columns + " From CDNSEScripMaster where Token > 0  " + filter + " order by " + sort + " ");
                            else if (TableName.Equals("CDBSEScripMaster"))
                                scripMasterRows = ds.GetTableFromDB("Select " + columns + " From CDBSEScripMaster where Token > 0  " + filter + " order by " + sort + " ");
                            else if (TableName.Equals("NCDEXScripMaster"))
                                scripMasterRows = ds.GetTableFromDB("Select " + columns + " From NCDEXScripMaster where Token > 0  " + filter + " order by " + sort);
                            else if (TableName.Equals("MCXSXScripMaster"))
                                scripMasterRows = ds.GetTableFromDB("Select " + columns + " From MCXSXScripMaster where Token > 0  " + filter + " order by " + sort + " ");
                            else if (TableName.Equals("OFSNSEScripMaster"))
                                scripMasterRows = ds.GetTableFromDB("Select " + columns + " From OFSNSEScripMaster where Token > 0  " + filter + " order by " + sort + " ");
                            else if (TableName.Equals("COMNSEScripMaster"))
                                scripMasterRows = ds.GetTableFromDB("Select " + columns + " From COMNSEScripMaster  where Token > 0  " + filter + " order by " + sort);
                            else if (TableName.Equals("COMBSEScripMaster"))
                                scripMasterRows = ds.GetTableFromDB("Select " + columns + " From COMBSEScripMaster  where Token > 0 " + filter + " order by " + sort);
                        }
                    }

                }
                // The "distinct" keyword is stripped to get the column name. "Distinct ShortName"
                // lowers to "distinct shortname", becomes " shortname", and is trimmed to
                // "shortname". The lookup therefore relies on DataTable finding ShortName without
                // regard to case. The stripped value is kept in columns, so the NSE+BSE step below
                // sees it already stripped.
                if (scripMasterRows != null && scripMasterRows.Rows.Count>0)
                {
                    if (columns.ToLower().Contains("distinct"))
                    { columns = columns.ToLower().Replace("distinct",""); }
                    AutoCompleteFinal.AddRange(scripMasterRows.AsEnumerable().Select<DataRow, string>(x => x.Field<string>(columns.Trim())).ToArray<string>());
                }

                // A second pass adds company-name-first entries joined by '~', e.g. "Abc
                // Ltd~EQ~ABC". It only adds them for rows whose CompanyName does not already start
                // with the short name, since those would duplicate the first list.
                if (ConfigurationService.IsWindowXP == false && DictionaryKey.Contains("EQUITY"))
                {
                    using (SecurityMasterDAL ds = new SecurityMasterDAL())
                    {
                        if (TableName.Equals("BSEScripMaster"))
                        {
                            // When smart search is on, no query runs and scripMasterRows still
                            // holds the first result. The check below therefore repeats the
                            // smart-search test so those rows are not added twice.
                            if(PreferencesController.IsSmartSearchOnSymbol==false)
                            scripMasterRows = ds.GetTableFromDB("select Concat(CompanyName, '~', Series, case when Series <> '' then '~' else '' end, Symbol) as CompanyName from " + TableName + " Where ifnull(SuspStatus,'') <> 'S' and CompanyName Not like concat(shortname,'%') and Token > 0 order by CompanyName; ");
                        }
                        else if (TableName.Equals("NSEScripMaster"))
                        {

                            // NSE also drops a fixed set of series and MarketType 'A' from the
                            // company-name entries.
                            if (PreferencesController.IsSmartSearchOnSymbol == false)
                                scripMasterRows = ds.GetTableFromDB("select Concat(CompanyName, '~', Series, case when Series <> '' then '~' else '' end, Symbol) as CompanyName from " + TableName + " Where CompanyName Not like concat(shortname,'%') and Token > 0 and Series not in('E1','E3','DR','BZ','BE','AF','BL')  and MarketType <> 'A' order by CompanyName; ");
                        }
                        else
                        {

                            // Other tables put shortname last instead of Symbol.
                            if (PreferencesController.IsSmartSearchOnSymbol == false)
                            scripMasterRows = ds.GetTableFromDB( "select Concat(CompanyName, '~', Series, case when Series <> '' then '~' else '' end, shortname) as CompanyName from " + TableName + " Where CompanyName Not like concat(shortname,'%') and Token > 0 order by CompanyName; ");
                        }
                    }
                    // The smart-search test here keeps the rows already read by the first pass out
                    // of the list when no second query ran.
                    if (PreferencesController.IsSmartSearchOnSymbol == false && scripMasterRows != null && scripMasterRows.Rows.Count>0)
                    {
                        AutoCompleteFinal.AddRange(scripMasterRows.AsEnumerable().Select<DataRow, string>(x => x.Field<string>("CompanyName")).ToArray<string>());
                    }
                }
                // The join keeps short names present in both BSE and NSE, with NSE limited to EQ
                // series and MarketType other than 'A'. PreloadScripMaster makes this call only
                // when both exchanges are listed.
                if (ConfigurationService.IsWindowXP == false && DictionaryKey.Contains("NSE+BSE"))
                {
                    using (SecurityMasterDAL ds = new SecurityMasterDAL())
                    scripMasterRows = ds.GetTableFromDB("select distinct BS.shortname from bsescripmaster as BS inner join nsescripmaster as NS on BS.shortname=NS.shortname where NS.series = 'EQ' and NS.MarketType <> 'A' order by shortname asc");
                    if (scripMasterRows != null && scripMasterRows.Rows.Count>0)
                    {
                        if (columns.ToLower().Contains("distinct"))
                        { columns = columns.ToLower().Replace("distinct", ""); }
                        AutoCompleteFinal.AddRange(scripMasterRows.AsEnumerable().Select<DataRow, string>(x => x.Field<string>(columns.Trim())).ToArray<string>());
                    }
                }
                
                // The first list stored for a key wins. PreloadScripMaster clears the dictionary
                // before a run, so each run starts empty.
                if (!ConfigurationService.preLoadedScripMaster.ContainsKey(DictionaryKey))
                    ConfigurationService.preLoadedScripMaster.Add(DictionaryKey, AutoCompleteFinal);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("EltaDor.Framework.Services.PreloadScripMasterQry() :::", ex, "");
            }
            
        }

        /// <summary>
        /// The dictionary is cleared first so keys of exchanges no longer in the list do not
        /// survive. The table name is the exchange code plus "ScripMaster", e.g. "MCX" gives
        /// "MCXScripMaster". Exchanges not named in the chain add no keys. Each
        /// PreloadScripMasterQry call has its own catch, so one failing key does not stop the rest;
        /// the outer catch logs failures raised by the loop itself, which ends it early.
        /// </summary>
        private void PreloadScripMaster()
        {
            try
            {
                ConfigurationService.preLoadedScripMaster.Clear();

                string TableName = "";

                foreach (string exchanges in EltaDorApplication.DealerInfo.ExchangeList)
                {
                    TableName = exchanges + "ScripMaster";

                    if (exchanges.Equals("NSE"))
                    {
                        // "NSE-EQUITY" takes the equity display path on non-XP systems.
                        // "NSE-SHORTNAME" takes the plain NSE query, which keeps series other than
                        // EQ and BL. "NSE-INDEX" reads indexmapping.
                        PreloadScripMasterQry("NSE-EQUITY", TableName, "", "ShortName", "ShortName");
                        PreloadScripMasterQry("NSE-SHORTNAME", TableName, "", "ShortName", "ShortName");
                        //Preloading Pre Open Stocks 
                        PreloadScripMasterQry("NSE-INDEX", TableName, "", "ShortName", "ShortName");

                    }
                    else if (exchanges.Equals("OFSNSE"))
                    {
                        // OFSNSE-EQUITY falls into the generic equity branch (ShortName plus
                        // Series); OFSNSE-SHORTNAME uses the plain query with the empty filter.
                        PreloadScripMasterQry("OFSNSE-SHORTNAME", TableName, "", "ShortName", "ShortName");
                        PreloadScripMasterQry("OFSNSE-EQUITY", TableName, "", "ShortName", "ShortName");
                    }
                    else if (exchanges.Equals("FONSE"))
                    {
                        // FONSE keys are prefixed "NSE-", not "FONSE-". The "or" filter is safe
                        // here because it is wrapped in parentheses before being appended.
                        PreloadScripMasterQry("NSE-FUTOPT", TableName, "InstrumentName like 'OPT%' or InstrumentName like 'FUT%'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("NSE-SPREAD", TableName, "InstrumentName='SPREAD'", "ShortName", "Distinct ShortName");
                    }
                    else if (exchanges.Equals("BSE"))
                    {
                        PreloadScripMasterQry("BSE-EQUITY", TableName, "", "ShortName", "ShortName");
                        PreloadScripMasterQry("BSE-SHORTNAME", TableName, "", "ShortName", "ShortName");
                        //Preloading Pre Open Stocks 
                        PreloadScripMasterQry("BSE-INDEX", TableName, "", "ShortName", "ShortName");
                    }
                    else if (exchanges.Equals("FOBSE"))
                    {
                        // No filter is given, so every FOBSE contract with a positive Token is
                        // listed.
                        PreloadScripMasterQry("BSE-FUTOPT", TableName, "", "ShortName", "Distinct ShortName");
                    }
                    else if (exchanges.Equals("CDNSE"))
                    {
                        // CDNSE is split into four lists by InstrumentName prefix or value; the
                        // spot list matches names starting with "UND".
                        PreloadScripMasterQry("CDNSE-FUTURES", TableName, "InstrumentName like 'FUT%'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("CDNSE-OPTIONS", TableName, "InstrumentName like 'OPT%'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("CDNSE-SPREAD", TableName, "InstrumentName='SPREAD'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("CDNSE-SPOT", TableName, "InstrumentName like 'UND%'", "ShortName", "Distinct ShortName");
                    }
                    else if (exchanges.Equals("CDBSE"))
                    {
                        PreloadScripMasterQry("CDBSE-FUTURES", TableName, "InstrumentName like 'FUT%'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("CDBSE-OPTIONS", TableName, "InstrumentName like 'OPT%'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("CDBSE-SPREAD", TableName, "InstrumentName='SPREAD'", "ShortName", "Distinct ShortName");
                    }
                    else if (exchanges.Equals("MCX"))
                    {
                        // "MCX-INDEX" contains "-INDEX", so it reads indexmapping for exchange
                        // 'MCX'; its table, sort and column arguments go unused. "NCDEX-INDEX"
                        // below behaves the same way.
                        PreloadScripMasterQry("MCX-FUTURE", TableName, "InstrumentName like 'FUT%'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("MCX-OPTION", TableName, "InstrumentName like 'OPT%'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("MCX-COM", TableName, "InstrumentName ='COM'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("MCX-INDEX", TableName, "", "ShortName", "Distinct ShortName");//Rel 6.1.0 Preopen Contracts (MCX Index)
                    }
                    else if (exchanges.Equals("NCDEX"))
                    {
                        PreloadScripMasterQry("NCDEX-FUTURE", TableName, "InstrumentName like 'FUT%'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("NCDEX-OPTION", TableName, "InstrumentName like 'OPT%'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("NCDEX-COMDTY", TableName, "InstrumentName ='COMDTY'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("NCDEX-SPREAD", TableName, "InstrumentName='SPREAD'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("NCDEX-INDEX", TableName, "", "ShortName", "Distinct ShortName");//Rel 6.1.0 Preopen Contracts (NCDEX Index)
                    }
                    else if (exchanges.Equals("MCXSX"))
                    {
                        PreloadScripMasterQry("MCXSX-FUTURES", TableName, "InstrumentName like 'FUT%'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("MCXSX-OPTIONS", TableName, "InstrumentName like 'OPT%'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("MCXSX-SPOT", TableName, "InstrumentName='CUR'", "ShortName", "Distinct ShortName");
                        
                    }
                    else if (exchanges.Equals("COMNSE"))
                    {
                        // COMNSE lists are filtered on InstrumentType rather than InstrumentName.
                        PreloadScripMasterQry("COMNSE-FUTURE", TableName, "InstrumentType ='FUTURE'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("COMNSE-OPTION", TableName, "InstrumentType like 'OPT%'", "ShortName", "Distinct ShortName");
                        PreloadScripMasterQry("COMNSE-COM", TableName, "InstrumentType ='COM'", "ShortName", "Distinct ShortName");
                    }
                }
                if (EltaDorApplication.DealerInfo.ExchangeList.Contains("NSE") && EltaDorApplication.DealerInfo.ExchangeList.Contains("BSE"))
                {
                    // The empty table name means the main query returns nothing, so this key holds
                    // only the join result.
                    PreloadScripMasterQry("NSE+BSE", "", "", "ShortName","ShortName");
                }
            }
                catch(Exception ex)
                {
                    ErrorLogger.HandleError("EltaDor.Framework.Services.PreloadScripMaster() :::", ex, "");
                }
        }

        #endregion Preload ScripMasters

        #region "Private Fuctions and variables of General Data Cache"

        /// <summary>
        /// Names of the net position family map to the one table name held in _netPosition, so they
        /// all share a single cached table. Any other name, including NETPOSITIONQUERY, is returned
        /// unchanged.
        /// </summary>
        private string GetTableNameOfDataCache(string TableName)
        {
            //Condition to check Net positionTableName //Type is Net Position 
            if (TableName == "NSESETTLEMENT" || TableName == "CLIENTWISE" || TableName == "SECURITYWISE" || TableName == "PARTICULARCLIENT" || TableName == "PARTICULARSECURITY" || TableName == "DAILY" || TableName == "DAILYINTEGRATED")
            {
                // _netPosition is filled lazily on the first net position lookup.
                if (string.IsNullOrEmpty(_netPosition))
                {
                    SetNetPositionTableName();
                }
                //Set the NetPositionTable
                TableName = _netPosition;
            }
            return TableName;
        }

  
        /// <summary>
        /// Cached rows are preferred. If no table is cached, or building the view fails on a bad
        /// expression or a table being replaced, the data is fetched again. A view over freshly
        /// fetched rows carries the filter but no sort.
        /// </summary>
        private DataRow[] GetdataOrdersBook(string TableName, string filterExpression, string sortExp)
        {
            // Order book reads are serialised on their own lock, and on the lock of the other
            // report families that change DataCache.
            lock (LockObjectOrderCache)
            lock (LockObjectDataCache)
            {
                // Both variables stay null if the cache has no table and the fetch fails; the
                // method then returns null.
                DataTable dtOrdersBook = null;
                
                DataView dvOrderBook = null;
                
                // NewData starts true so a missing cached table leads straight to a fetch.
                bool NewData = true;

                try
                {
                    if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                    {
                        try
                        {
                            // NewData is cleared before the view is built. An exception from a bad
                            // filter, sort or a table being replaced sets it back, which forces a
                            // fetch.
                            NewData = false;
                            // The view applies filter and sort over current rows, and ToTable
                            // makes a separate copy of them.
                            dvOrderBook = new DataView(DataCache.Tables[TableName], filterExpression, sortExp, DataViewRowState.CurrentRows);
                            dtOrdersBook = dvOrderBook.ToTable();
                        }
                        catch
                        {
                            NewData = true;
                        }
                    }

                    if (NewData)
                    {
                        using (OrdersBookDAL ds = new OrdersBookDAL())
                        {
                            // The fetch passes an empty filter, so the cached copy holds every row
                            // and later filters run against the full set.
                            dtOrdersBook = ds.GetOrdersDetails(TableName, sortExp, "");
                            dvOrderBook = new DataView(dtOrdersBook);
                        }
                        if (dtOrdersBook != null && isMappedReport(TableName))
                        {

                            // The cached table is dropped and rebuilt from a schema clone plus
                            // copied row values, so it does not share rows with dtOrdersBook. Rows
                            // are then found by TableName, which relies on the fetched table
                            // bearing that name.
                            if (DataCache.Tables.Contains(TableName))
                                DataCache.Tables.Remove(TableName);

                            if (!DataCache.Tables.Contains(TableName))
                            {
                                DataCache.Tables.Add(dtOrdersBook.Clone());
                                foreach (DataRow dr in dtOrdersBook.Rows)
                                {
                                    DataCache.Tables[TableName].Rows.Add(dr.ItemArray);
                                }
                            }
                        }
                        dvOrderBook.RowFilter = filterExpression;
                    }
                }
                catch { }

                // A net position filter containing "1 = 2" returns null rather than an empty
                // array.
                if (TableName == _netPosition && filterExpression.Contains("1 = 2"))
                    return null;

                if (filterExpression == null)
                    filterExpression = "";

                if (sortExp == null)
                    sortExp = "";

                // Callers get rows of a fresh copy of the view, so changing them leaves the cache
                // untouched. For a cached read the copy keeps the view's sort; Select() with no
                // arguments keeps that order.
                if (dvOrderBook != null || dtOrdersBook!=null)
                {
                    
                        return dvOrderBook.ToTable().Select();
                    
                }

                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// This follows the same cache-first steps as the order book, under its own lock and the
        /// shared one.
        /// </summary>
        private DataRow[] GetdataAlertLog(string TableName, string filterExpression, string sortExp)
        {
            // ALERTLOG reads use their own lock plus the shared DataCache lock, so they wait for
            // other writers to the same DataSet.
            lock (LockObjectAlertLogCache)
            lock (LockObjectDataCache)
            {
                DataTable dtOrdersBook = null;

                DataView dvOrderBook = null;

                bool NewData = true;

                try
                {
                    if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                    {
                        try
                        {
                            NewData = false;
                            dvOrderBook = new DataView(DataCache.Tables[TableName], filterExpression, sortExp, DataViewRowState.CurrentRows);
                            dtOrdersBook = dvOrderBook.ToTable();
                        }
                        catch
                        {
                            NewData = true;
                        }
                    }

                    if (NewData)
                    {
                        using (OrdersBookDAL ds = new OrdersBookDAL())
                        {
                            // Alert log rows come through OrdersBookDAL with the name "ALERTLOG",
                            // sorted by sortExp and unfiltered, before being cached.
                            dtOrdersBook = ds.GetOrdersDetails(TableName, sortExp, "");
                            dvOrderBook = new DataView(dtOrdersBook);
                        }
                        if (dtOrdersBook != null && isMappedReport(TableName))
                        {

                            if (DataCache.Tables.Contains(TableName))
                                DataCache.Tables.Remove(TableName);

                            if (!DataCache.Tables.Contains(TableName))
                            {
                                DataCache.Tables.Add(dtOrdersBook.Clone());
                                foreach (DataRow dr in dtOrdersBook.Rows)
                                {
                                    DataCache.Tables[TableName].Rows.Add(dr.ItemArray);
                                }
                            }
                        }
                        dvOrderBook.RowFilter = filterExpression;
                    }
                }
                catch { }

                if (TableName == _netPosition && filterExpression.Contains("1 = 2"))
                    return null;

                if (filterExpression == null)
                    filterExpression = "";

                if (sortExp == null)
                    sortExp = "";

                if (dvOrderBook != null || dtOrdersBook != null)
                {

                    // As for the order book, the result is a copy of the view's rows.
                    return dvOrderBook.ToTable().Select();

                }

                else
                {
                    return null;
                }
            }
        }

	
		#endregion  Data Cache

        #region "Public Fuctions of General Data Cache"

        /// <summary>
        /// This method is responsible for getting all the data.
        /// </summary>
        /// <param name="TableName">Name of the table to fetch data</param>
        /// <param name="filterExpression">Filter expression for data</param>
        /// <param name="sortExp">Sort expression for data</param>
        /// <returns>
        /// If no rows found, returns empty <paramref name="DataRow"/> else
        /// Array of <paramref name="DataRow"/>
        /// </returns>
        public DataRow[] GetData(string TableName, string filterExpression, string sortExp)
        {
            // Upper-casing makes routing case-insensitive and keeps the cached table names in one
            // case, e.g. "OrdersBook" routes as "ORDERSBOOK".
            TableName = TableName.ToUpper();

            // Net position names are served only from the cache by GetDataNetPosition, which never
            // fetches.
            if (TableName == "SELFNETPOSITIONQUERY" || TableName == "NSESETTLEMENT" || TableName == "CLIENTWISE" || TableName == "SECURITYWISE" || TableName == "PARTICULARCLIENT" || TableName == "PARTICULARSECURITY" || TableName == "DAILY" || TableName == "DAILYINTEGRATED" || TableName == "NETPOSITIONQUERY")
                return GetDataNetPosition(TableName, filterExpression, sortExp);

            else if (TableName.Equals("ORDERSBOOK") || TableName.Equals("ORDERSBOOKQUERY"))
                return GetdataOrdersBook(TableName, filterExpression, sortExp);

            else if (TableName.Equals("ALERTLOG"))
                return GetdataAlertLog(TableName, filterExpression, sortExp);

            else if (TableName.Equals("COMBINEDNETPOSITION"))
                return GetDataCombinedNetPosition(TableName, filterExpression, sortExp);

            else if (!(isMappedReport(TableName)))
                return GetDataForSelectQuery(TableName, filterExpression, sortExp);

            else
            {

                // All general cached reports share this one lock for reading and replacing their
                // DataCache tables.
                lock (LockObjectDataCache)
                {
                    string AllNetpositionQuery = "";


                    DataTable dt = null;
                    DataView dv = null;
                    bool NewData = true;
                    if (TableName.Equals("TRADEMODIFYLOG"))
                    {
                        // TRADEMODIFYLOG is read and cached under the name TRADEMODIFYQUERY.
                        TableName = "TRADEMODIFYQUERY";
                    }
                    try
                    {

                        #region "Get Data from Cache"
                        // If the report is already cached, filter and sort run against that cached
                        // copy.
                        if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                        {
                            //Try block to handle while the DataCache is updating

                            try
                            {



                                NewData = false;
                                dv = new DataView(DataCache.Tables[TableName], filterExpression, sortExp, DataViewRowState.CurrentRows);
                                dt = dv.ToTable();
                            }
                            catch
                            {
                                NewData = true;
                            }

                        }

                        #endregion Get Data from Cache
                        
                        #region "Get Fresh Data when report comes 1st time"

                        if (NewData)
                        {


                            using (OrdersBookDAL ds = new OrdersBookDAL())
                            {


                                if ((TableName == "NETPOSITIONQUERY" || TableName == "SELFNETPOSITIONQUERY"))
                                {


                                    AllNetpositionQuery = filterExpression.Replace("1 = 2", "1 = 1");
                                    dt = ds.GetOrdersDetails(TableName, sortExp, AllNetpositionQuery);

                                }
                                else if (TableName.Equals("SIPDETAILTABLE"))
                                {
                                    // SIPDETAILTABLE hands its filter to the fetch and passes no
                                    // sort.
                                    dt = ds.GetOrdersDetails(TableName, "", filterExpression);
                                }
                                else
                                {
                                    // Other reports fetch every row sorted by sortExp, so the
                                    // cached copy is unfiltered.
                                    dt = ds.GetOrdersDetails(TableName, sortExp, "");
                                }

                                // This view over fresh data gets the filter once the rows are cached, and no sort.
                                dv = new DataView(dt);
                            }

                            //For Changing the M2M calculation for dt DPholding and Asset Report
                            if (TableName.Equals("DPHOLDINGREPORTVIEW")|| TableName.Equals("ASSETREPORTVIEW"))
                            {
                                // For rows other than the '(All)' summary, CalcM2M is
                                // (LastTradedPrice − ClosePrice) × AvailableQty, or 0 when
                                // ClosePrice is 0. For example, 105, 100 and 10 give 50. The
                                // expression is set on the fresh table before it is copied into
                                // the cache.
                                if (TableName.Equals("DPHOLDINGREPORTVIEW"))
                                {
                                    dt.Columns["CalcM2M"].Expression = " IIF( ClientCode = '(All)' , M2M , IIF( ClosePrice = 0 , (0), ( ISNULL( CONVERT( LastTradedPrice , System.Decimal),0) - ISNULL( CONVERT( ClosePrice , System.Decimal),0)) * (ISNULL(AvailableQty,0) ) ) ) ";
                                }
                                else
                                {
                                    // With AssetAvgPrice set, the asset report measures M2M from
                                    // HoldAvgPrice instead of ClosePrice, with the same zero
                                    // guard.
                                    if(ConfigurationService.AssetAvgPrice)
                                    dt.Columns["CalcM2M"].Expression = " IIF( ClientCode = '(All)' , M2M , IIF( HoldAvgPrice = 0 , (0), ( ISNULL( CONVERT( LastTradedPrice , System.Decimal),0) - ISNULL( CONVERT( HoldAvgPrice , System.Decimal),0)) * (ISNULL(AvailableQty,0) ) ) ) ";
                                    else
                                        dt.Columns["CalcM2M"].Expression = " IIF( ClientCode = '(All)' , M2M , IIF( ClosePrice = 0 , (0), ( ISNULL( CONVERT( LastTradedPrice , System.Decimal),0) - ISNULL( CONVERT( ClosePrice , System.Decimal),0)) * (ISNULL(AvailableQty,0) ) ) ) ";
                                }
                    

                                // CalcMarketValue is LastTradedPrice × AvailableQty, e.g. 105 × 10
                                // = 1050, while the '(All)' row keeps its MarketValue.
                                dt.Columns["CalcMarketValue"].Expression = " IIF( ClientCode = '(All)' , MarketValue ,  ISNULL( CONVERT( LastTradedPrice , System.Decimal),0)  * ISNULL(AvailableQty,0) ) ";
                            }

                            if (dt != null && isMappedReport(TableName))
                            {

                                //Give try block because DataCache may be updating at same time and could not remove table if table is in use.
                                try
                                {
                                    
                                    /*Removed the table and added again only because we want that 
                                     some indexes are Recreated while adding the table to dataset*/
                                    if (DataCache.Tables.Contains(TableName))
                                        DataCache.Tables.Remove(TableName);

                                    if (!DataCache.Tables.Contains(TableName))
                                    {

                                        //TableName is not present in cache 

                                        DataCache.Tables.Add(dt.Clone());

                                        // Row values are copied with ItemArray, so the cached rows
                                        // are separate from dt's rows.
                                        foreach (DataRow dr in dt.Rows)
                                        {
                                            DataCache.Tables[TableName].Rows.Add(dr.ItemArray);
                                        }
                                    }
                                    
                                }

                                catch { }
                            }
                            // The filter is applied only after the full fetch has been cached, so
                            // the cache keeps all rows.
                            dv.RowFilter = filterExpression;
                        }
                        #endregion "Get Fresh Data"

                    }
                    catch { }

                    // A net position filter containing "1 = 2" returns null.
                    if (TableName == _netPosition && filterExpression.Contains("1 = 2"))
                        return null;

                    if (filterExpression == null)
                        filterExpression = "";

                    if (sortExp == null)
                        sortExp = "";

                    if (dv != null || dt != null)
                    {
                        // For net position tables the totals row is rebuilt by addTotals over the
                        // filtered copy, using the same filter.
                        if (TableName == _netPosition || TableName.Equals("SELFNETPOSITIONQUERY"))
                        {
                            //For AddTotals for Net Position , to refresh the total row to reflect correct Totals...
                            DataTable dtTable = dv.ToTable();
                            addTotals(dtTable, filterExpression);
                            return dtTable.Select();
                        }
                        else if (TableName.Contains("DPHOLDINGREPORTVIEW") || TableName.Contains("ASSETREPORTVIEW"))
                        {
                            AddTotalDPH(dt);
                            return dt.Select();
                        }
                        else if (TableName.Contains("SIPREJECTEDREPORT"))
                        {
                            // DataTable.Select applies filter and sort again, so the rows come
                            // back sorted even after a fresh fetch, whose view has no sort.
                            return dv.ToTable().Select(filterExpression,sortExp);
                            
                        }
                        else
                            return dv.ToTable().Select();
                    }
                    else
                    {
                        return null;
                    }


                }

            }
        }


        /// <summary>
        /// This method is responsible for getting all the data for Select Query.
        /// </summary>
        /// <param name="TableName">Name of the table to fetch data</param>
        /// <param name="filterExpression">Filter expression for data</param>
        /// <param name="sortExp">Sort expression for data</param>
        /// <returns>
        /// If no rows found, returns empty <paramref name="DataRow"/> else
        /// Array of <paramref name="DataRow"/>
        /// </returns>
        public DataRow[] GetDataForSelectQuery(string TableName, string filterExpression, string sortExp)
        {

            // Select queries share the DataCache lock but never store their results in the cache.
            lock (LockObjectDataCache)
            {


                DataTable dt = null;

                #region "Get Fresh Data"


                try
                {
                    using (OrdersBookDAL ds = new OrdersBookDAL())
                    {
                        // Every call fetches afresh. Errors are swallowed, which leaves dt null
                        // and the method returning null.
                        dt = ds.GetOrdersDetails(TableName, sortExp, "");

                    }

                }
                catch { }

                #endregion "Get Fresh Data"




                if (filterExpression == null)
                    filterExpression = "";

                if (sortExp == null)
                    sortExp = "";

                if (dt == null)
                    return null;

                // Outside the two branches that test for SIPREJECTEDREPORT, filterExpression is
                // only passed to addTotals and is not applied to the rows.
                if (TableName == _netPosition || TableName.Equals("SELFNETPOSITIONQUERY"))
                {
                    //For AddTotals for Net Position , to refresh the total row to reflect correct Totals...
                    addTotals(dt, filterExpression);
                    return dt.Select();
                }
                else if (TableName.Contains("FROM DPHOLDINGREPORT"))
                {
                    AddTotalDPH(dt);
                    return dt.Select();
                }
                else if (TableName.Contains("SIPREJECTEDREPORT"))
                {
                    // Only this branch applies the filter and sort, through DataTable.Select.
                    return dt.Select(filterExpression, sortExp);
                }
                else
                    return dt.Select();


            }
        }

        /// <summary>
        /// This method is responsible for getting all the data for Net Position.
        /// </summary>
        /// <param name="TableName">Name of the table to fetch data</param>
        /// <param name="filterExpression">Filter expression for data</param>
        /// <param name="sortExp">Sort expression for data</param>
        /// <returns>
        /// If no rows found, returns empty <paramref name="DataRow"/> else
        /// Array of <paramref name="DataRow"/>
        /// </returns>
        public DataRow[] GetDataNetPosition(string TableName, string filterExpression, string sortExp)
        {
            // Net position reads use their own lock and only read DataCache; they never fetch or
            // replace a table.
            lock (LockObjectNetPositionCache)
            {
                //Type is Net Position 
                DataView dv = null;

                // Report names such as CLIENTWISE are turned into the shared _netPosition table
                // name before the cache lookup.
                TableName = GetTableNameOfDataCache(TableName);

                #region "Get Data from Cache"
                try
                {
                    // If the table is not cached, dv stays null and the method returns null.
                    if (isMappedReport(TableName) && DataCache.Tables.Contains(TableName))
                    {
                        dv = new DataView(DataCache.Tables[TableName], filterExpression, sortExp, DataViewRowState.CurrentRows);
                        // The result is discarded; building it inside this try means errors in the
                        // filter or sort are caught here.
                        dv.ToTable();
                    }
                }
                catch { }

                #endregion Get Data from Cache

                #region "Refresh the data"

                try
                {
                    // Unlike the other paths, this "1 = 2" check first guards against a null
                    // filter.
                    if (TableName == _netPosition && filterExpression != null && filterExpression.Contains("1 = 2"))
                        return null;

                    if (filterExpression == null)
                        filterExpression = "";

                    if (sortExp == null)
                        sortExp = "";

                    if (dv != null)
                    {
                        // The totals row is rebuilt by addTotals over a filtered copy, so it
                        // reflects only the rows the filter keeps.
                        if (TableName == _netPosition || TableName.Equals("SELFNETPOSITIONQUERY"))
                        {
                            //For AddTotals for Net Position , to refresh the total row to reflect correct Totals...
                            DataTable dt = dv.ToTable();
                            addTotals(dt, filterExpression);
                            return dt.Select();
                        }
                        else if (TableName.Contains("FROM DPHOLDINGREPORT"))
                        {
                            DataTable dt = dv.ToTable();
                            AddTotalDPH(dt);
                            return dt.Select();
                        }
                        else if (TableName.Contains("SIPREJECTEDREPORT"))
                        {
                            // For SIPREJECTEDREPORT the filter and sort are applied again through
                            // DataTable.Select on the copied rows.
                            return dv.ToTable().Select(filterExpression,sortExp);

                        }
                        else
                            return dv.ToTable().Select();
                    }
                    else
                        return null;

                }
                catch { }
                #endregion "Refresh the data"

                // Reached when building or selecting from the view throws; the caller then gets
                // null.
                return null;
            }
        }
        #endregion"Public Fuctions of General Data Cache"

    }

    
}
