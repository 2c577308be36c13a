/*
 * Resolves the master record of a security for an exchange from a map key or an ISIN, and returns
 * it as an ExternalFields object built by FillExternalObjects. The two map-key lookups first try
 * the trading-map-key cache and keep a hit only when its EXCHANGE field matches. Otherwise they
 * pick a scrip master table and a WHERE clause from the exchange and the markers in the key
 * ("~F:", "~O:", "~S:"), run the query through SecurityMasterDAL and wrap the first row. They
 * differ in the column that derivative keys are matched on: Scrip in ScripCodeGetDetails and
 * ContractName in GetScripCodeGetDetails. Spread keys are renamed through the static
 * _indexMappings, which the query-building lookups load on first use and then share. Every path
 * that builds no query or finds no row returns null.
 */
using System;


using System.Data;

using System.Data.SqlClient;



using EltaDor.DAL;

using EltaDor.Utility;

using EltaDor.Framework.Trading;



using EltaDor.Collections;



namespace EltaDor.Framework.Services

{
    public partial class LookUpService
    {
        #region "Cache Object"
        /// <summary>
        /// Looks up a security by exchange and trading map key, trying the cache first and then
        /// that exchange's scrip master matched on the Scrip column. It returns null for empty
        /// input, for an unsupported exchange or key shape, or when no row matches.
        /// </summary>
        public static ExternalFields ScripCodeGetDetails(string exchange, string mapKey)
        {

            // A null or blank key skips the cache and also fails the check below, so the method
            // returns null without querying. A null exchange with a usable key still reaches the
            // cache, but the exchange comparison then discards any hit, and the later check
            // returns null.
            if (mapKey != null && mapKey.Trim().Length > 0)
            {
                // The cache lookup receives only the map key, so the record it returns must be
                // checked against the requested exchange next.
                ExternalFields oExternalFields = GetCachedDataByTradingMapKey(mapKey);
                if (oExternalFields != null)
                {
                    // A cached record is used only when its EXCHANGE field equals the requested
                    // exchange exactly; any mismatch, including a null exchange argument, falls
                    // through to the database lookup.
                    if (exchange != oExternalFields.GetFieldValue("EXCHANGE").ToString())
                    {
                        oExternalFields = null; 
                    }
                }

                if (oExternalFields != null)
                {
                    // A matching cached record is returned as it is, with no database access and
                    // no table-name check.
                    return oExternalFields; 
                }
            }

            // Both values are tested here because the first block tested only the key. Neither is
            // trimmed before use, so an exchange such as " BSE" matches no case below and the
            // method returns null.
            if (exchange != null && exchange.Trim().Length > 0 && mapKey != null && mapKey.Trim().Length > 0)
            {

                string tablename = string.Empty;
                string sqlCmd = string.Empty;
                // Equals compares ordinally and is case-sensitive, and only the exact string "NSE"
                // is tested, so NSEAU keys are never redirected and "nse" falls through to the
                // default case.
                if (exchange.Equals("NSE"))
                {
                    // An NSE key that carries a future or option marker is served from the
                    // derivatives master, so the exchange is switched to FONSE before the switch
                    // below picks a table.
                    if ((mapKey.Contains("~F")) || (mapKey.Contains("~O")))
                    {
                        // The marker test uses Contains without the colon and at any position,
                        // while the FONSE branch tests "~S:" with IndexOf > 0. So "X~F:1" is
                        // redirected and then matched on Scrip, and a key that begins with "~O" is
                        // redirected too. Reassigning the parameter changes only this call's copy.
                        exchange = "FONSE";
                    }
                }
                // The index mappings are loaded lazily on the first lookup and then reused from
                // the shared static field.
                if (_indexMappings == null)
                {
                    // Every reader below checks the field for null and for Count > 0 before
                    // calling ContainsKey, so a null or empty result only means that no name is
                    // remapped. If the field stays null, the next lookup calls GetIndexMappings
                    // again.
                    _indexMappings = GetIndexMappings();
                }
                // The switch compares strings ordinally, so any value not listed, such as a
                // different casing or surrounding spaces, reaches default.
                switch (exchange)
                {
                    case "BSE":
                        tablename = "BSEScripMaster";
                       
                        // BSE compares the whole key with ShortName and does no series split as
                        // the NSE case does, so the key must equal the stored short name exactly.
                        sqlCmd = "Select * from BSEScripMaster WHERE ShortName = '" + EscapeSqlValue(mapKey) + "'";
                        break;
                    case "NSE":
                    case "NSEAU":

                        string shortname = string.Empty;
                        string eqseries = string.Empty;
                        // NSE and NSEAU both query the same NSEScripMaster table with the same
                        // split.
                        tablename = "NSEScripMaster";

                        // The last two characters of the key are taken as the series and the rest
                        // as the short name, e.g. "ABCEQ" gives short name "ABC" and series "EQ".
                        // A key shorter than two characters makes Substring throw. Lengths come
                        // from the trimmed key but Substring cuts the untrimmed one, so trailing
                        // spaces move the split point.
                        shortname = mapKey.Substring(0, mapKey.Trim().Length - 2);
                        // Worked example: "ABCEQ " has a trimmed length of 5, so shortname is
                        // "ABC" and eqseries is everything from index 3, "EQ " with its trailing
                        // space, which then takes part in the Series comparison.
                        eqseries = mapKey.Substring(mapKey.Trim().Length - 2);

                        // Because of the Series filter, the same short name with a different
                        // two-character suffix resolves to a different row.
                        sqlCmd = "SELECT * FROM NSEScripMaster WHERE ShortName = '" +
                           EscapeSqlValue(shortname) + "' AND Series = '" + EscapeSqlValue(eqseries) + "'";
                        break;
                    case "FOBSE":
                        tablename = "FOBSEScripMaster";
                        // FOBSE has no marker handling, so the full key, markers included, must
                        // equal the Scrip column.
                        sqlCmd = "SELECT * from FOBSEScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                        break;
                    case "FONSE":
                        // A key reaches this case either with the exchange "FONSE" or through the
                        // NSE redirect above.
                        tablename = "FONSEScripMaster";
                        // IndexOf(...) > 0 requires the marker to appear after at least one
                        // character, so a key that begins with the marker is treated as a plain
                        // scrip key.
                        if (mapKey.IndexOf("~S:") > 0)
                        {
                            // scripName starts as the whole key and is replaced only by a mapping
                            // entry for that exact key. The split below always works on the
                            // original mapKey, not on scripName.
                            string scripName = mapKey;
                            // The index mapping is looked up with the whole map key, not a part of
                            // it. If there is no entry, the full key is compared against
                            // ShortName.
                            if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(scripName))
                            {
                                scripName = _indexMappings[scripName];
                            }

                            // Splitting on ':' and '-' must leave at least three parts so that
                            // parts 1 and 2 can be read as the two leg expiries. With fewer parts
                            // both dates stay at DateTime.MinValue and no query is built.
                            string[] spreadContracts = mapKey.Split(new char[] { ':', '-' });
                            // Worked example: "A~S:x-y" splits into "A~S", "x" and "y", so "x" and
                            // "y" go to GetExpiryDate. More ':' or '-' characters give more parts,
                            // but only parts 1 and 2 are read. new DateTime() yields
                            // DateTime.MinValue, which is what the test below compares against.
                            DateTime dtExpiry1 = new DateTime();
                            DateTime dtExpiry2 = new DateTime();
                            if (spreadContracts.Length > 2)
                            {
                                // Each leg part is passed with "-" as the second argument, and its
                                // result matters only through the MinValue test below.
                                dtExpiry1 = GetExpiryDate(spreadContracts[1], "-");
                                dtExpiry2 = GetExpiryDate(spreadContracts[2], "-");
                            }

                            // Both legs must yield a real expiry; if either is MinValue, sqlCmd
                            // stays empty and the method returns null below.
                            if (dtExpiry1 != DateTime.MinValue && dtExpiry2 != DateTime.MinValue)
                            {
                                // The two dates decide whether this query is built but do not
                                // appear in it; the row is chosen only by the SPR instrument
                                // prefix and the mapped or full short name.
                                sqlCmd = "SELECT * from FONSEScripMaster WHERE InstrumentName LIKE 'SPR%' AND ShortName ='" + EscapeSqlValue(scripName) + "'";
                            }
                        }
                        else
                        {
                            // Keys without "~S:" after their first character, including keys
                            // redirected from NSE that have no spread marker, are matched exactly
                            // on Scrip.
                            sqlCmd = "SELECT * from FONSEScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                        }

                        break;
                    case "NSEL":
                        // NSEL treats only future keys specially; an option-marked key goes to the
                        // SPTCOM ShortName LIKE branch.
                        tablename = "NSELScripMaster";

                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            // A future key must equal the Scrip column in full.
                            sqlCmd = "SELECT * from NSELScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            // LIKE is used with the escaped key as the pattern. Any '%' or '_' in
                            // the key acts as a wildcard, and EscapeSqlValue does not escape them.
                            sqlCmd = "SELECT * from " + tablename + " WHERE InstrumentName ='SPTCOM' AND ShortName LIKE'" + EscapeSqlValue(mapKey) + "'";
                        }
                        break;
                    case "MCXSXEQ":
                        tablename = "MCXSXEQScripMaster";
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            // An MCXSXEQ key carrying a future marker is looked up in the MCXSXFO
                            // master, but the row is still labelled with the MCXSXEQ table name
                            // when the fields are filled.
                            sqlCmd = "SELECT * from MCXSXFOScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {

                            // shortname and eqseries are the variables declared in the NSE
                            // section. C# scopes them to the whole switch block, but that section
                            // did not run, so they must be assigned here before use.
                            shortname = string.Empty;
                            eqseries = string.Empty;
                            // Same split as the NSE equity case: the last two characters are the
                            // series. A key under two characters throws here.
                            shortname = mapKey.Substring(0, mapKey.Trim().Length - 2);
                            eqseries = mapKey.Substring(mapKey.Trim().Length - 2);
                            sqlCmd = "SELECT * FROM MCXSXEQScripMaster WHERE "
                                + "InstrumentName ='EQUITY' AND ShortName = '" + EscapeSqlValue(shortname) +
                                    "' AND Series = '" + EscapeSqlValue(eqseries) + "'";
                        }

                        break;
                    case "MCXSXFO":
                        tablename = "MCXSXFOScripMaster";
                        // MCXSXFO follows the FONSE pattern: future keys match Scrip, "~S:" keys
                        // may become spread queries, and any other key matches Scrip.
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            sqlCmd = "SELECT * from MCXSXFOScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            // The spread handling is the same as in FONSE: scripName is remapped
                            // through _indexMappings, and both legs from splitting on ':' and '-'
                            // must give real expiries, or else sqlCmd stays empty and the method
                            // returns null.
                            if (mapKey.IndexOf("~S:") > 0)
                            {
                                string scripName = mapKey;
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(scripName))
                                {
                                    scripName = _indexMappings[scripName];
                                }

                                string[] spreadContracts = mapKey.Split(new char[] { ':', '-' });
                                DateTime dtExpiry1 = new DateTime();
                                DateTime dtExpiry2 = new DateTime();
                                if (spreadContracts.Length > 2)
                                {
                                    dtExpiry1 = GetExpiryDate(spreadContracts[1], "-");
                                    dtExpiry2 = GetExpiryDate(spreadContracts[2], "-");
                                }

                                if (dtExpiry1 != DateTime.MinValue && dtExpiry2 != DateTime.MinValue)
                                {
                                    sqlCmd = "SELECT * from MCXSXFOScripMaster WHERE InstrumentName LIKE 'SPR%' AND ShortName ='" + EscapeSqlValue(scripName) + "'";
                                }
                            }
                            else
                            {
                                // Keys that are neither future nor spread, options included, match
                                // Scrip exactly.
                                sqlCmd = "SELECT * from MCXSXFOScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                            }

                        }
                        break;
                    case "NCDEX":
                        // NCDEX, MCX and COMNSE share one shape: "~F:" and "~O:" keys match Scrip
                        // exactly, and any other key is a commodity lookup by ShortName among the
                        // COMDTY rows.
                        tablename = "NCDEXScripMaster";
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            sqlCmd = "SELECT * from NCDEXScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            if (mapKey.IndexOf("~O:") > 0)
                            {
                                sqlCmd = "SELECT * from NCDEXScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                            }
                            else
                            {
                                // The LIKE pattern is the escaped key, so a key with no wildcard
                                // characters acts as an equality test on ShortName.
                                sqlCmd = "SELECT * from " + tablename + " WHERE InstrumentName ='COMDTY'"
                                    + " AND ShortName LIKE'" + EscapeSqlValue(mapKey) + "'";
                            }
                        }
                        break;
                    case "MCX":
                        tablename = "MCXScripMaster";
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            sqlCmd = "SELECT * from MCXScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            if (mapKey.IndexOf("~O:") > 0)
                            {
                                sqlCmd = "SELECT * from MCXScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                            }
                            else
                            {
                                sqlCmd = "SELECT * from " + tablename + " WHERE InstrumentName ='COMDTY'"
                                    + " AND ShortName LIKE'" + EscapeSqlValue(mapKey) + "'";
                            }
                        }
                        break;
                    case "COMNSE":
                        tablename = "COMNSEScripMaster";

                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            sqlCmd = "SELECT * from COMNSEScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            if (mapKey.IndexOf("~O:") > 0)
                            {
                                sqlCmd = "SELECT * from COMNSEScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                            }
                            else
                            {
                                sqlCmd = "SELECT * from " + tablename + " WHERE InstrumentName ='COMDTY'"
                                    + " AND ShortName LIKE'" + EscapeSqlValue(mapKey) + "'";
                            }
                        }
                        break;
                    case "ACE":
                        // ACE tests only "~F:", so an option-marked ACE key goes to the COMDTY
                        // ShortName lookup.
                        tablename = "ACEScripMaster";
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            sqlCmd = "SELECT * from ACEScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            sqlCmd = "SELECT * from " + tablename + " WHERE InstrumentName ='COMDTY'"
                                    + " AND ShortName LIKE'" + EscapeSqlValue(mapKey) + "'";
                        }
                        break;
                    // For MCXSX, CDNSE and CDBSE only keys with a future or option marker build a
                    // query. Any other key leaves sqlCmd empty and the method returns null.
                    case "MCXSX":
                        tablename = "MCXSXScripMaster";
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            sqlCmd = "SELECT * from MCXSXScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            if (mapKey.IndexOf("~O:") > 0)
                            {
                                sqlCmd = "SELECT * from MCXSXScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                            }
                        }

                        break;
                    case "CDNSE":
                      tablename = "CDNSEScripMaster";
                      if (mapKey.IndexOf("~F:") > 0)
                      {
                            sqlCmd = "SELECT * from CDNSEScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                      }
                      else
                      {
                            if (mapKey.IndexOf("~O:") > 0)
                            {
                                sqlCmd = "SELECT * from CDNSEScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                            }
                      }
                       break;
                    case "CDBSE":
                       tablename = "CDBSEScripMaster";
                       if (mapKey.IndexOf("~F:") > 0)
                       {
                           sqlCmd = "SELECT * from CDBSEScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                       }
                       else
                       {
                           if (mapKey.IndexOf("~O:") > 0)
                           {
                               sqlCmd = "SELECT * from CDBSEScripMaster WHERE Scrip = '" + EscapeSqlValue(mapKey) + "'";
                           }
                       }
                        break;
                    // Unknown exchanges build no query and end in the null return below.
                    default:
                        break;

                }

                // Null is returned without touching the database whenever no branch produced a
                // query.
                if (sqlCmd == null || sqlCmd.Trim().Length == 0)
                {
                    return null;
                }
                // The result array is declared outside the using block but is assigned and read
                // only inside it.
                ExternalFields[] objExternalMessageArray;
                // The using block disposes the DAL on every exit, including the returns inside it.
                using (SecurityMasterDAL oSecurityMasterDAL = new SecurityMasterDAL())
                {
                    // DataTable.Select() with no filter returns every row of the table that
                    // GetTableFromDB produced.
                    DataTable dt = oSecurityMasterDAL.GetTableFromDB(sqlCmd);
                    DataRow[] rows = dt.Select();
                    // Only the first matching row is returned, even when the query matches
                    // several. An empty result gives null.
                    if (rows != null && rows.Length > 0 && tablename.Trim().Length > 0)
                    {
                        // The rows are wrapped as one group, dataRows[0], which is paired by
                        // position with tableNames[0], the single table name.
                        DataRow[][] dataRows = new DataRow[1][];
                        string[] tableNames = new string[] { tablename };
                        dataRows[0] = rows;

                        // The array is sized to the number of rows returned so that
                        // FillExternalObjects has a slot for each row.
                        objExternalMessageArray = new ExternalFields[dt.Rows.Count];
                        // FillExternalObjects writes the built objects into
                        // objExternalMessageArray, which is read back at index 0. Every call in
                        // this file passes false as the first argument.
                        FillExternalObjects(false, dataRows, objExternalMessageArray, tableNames);

                        return objExternalMessageArray[0];

                    }
                    else
                    {
                        // A query that runs but returns no row gives null. tablename is never
                        // blank at this point when a query was built, because every case sets
                        // tablename before sqlCmd.
                        return null;
                    }
                }

            }
            else
            {
                // Reached when the exchange or the key is null or blank.
                return null;
            }
        }

        /// <summary>
        /// Looks up a security by ISIN. Only BSE, NSE and NSEAU are supported, and every other
        /// exchange gives null. The cache is never consulted on this path.
        /// </summary>
        public static ExternalFields GetScripLookupUsingISIN(string exchange, string ISINCode)
        {
            // Both arguments must contain a non-space character. Neither is trimmed, so the ISIN
            // goes into the query exactly as passed.
            if (exchange != null && exchange.Trim().Length > 0 && ISINCode != null && ISINCode.Trim().Length > 0)
            {

                string tablename = string.Empty;
                string sqlCmd = string.Empty;

                if (_indexMappings == null)
                {
                    _indexMappings = GetIndexMappings();
                }
                // Any exchange other than the exact strings BSE, NSE and NSEAU builds no query,
                // and the check below returns null.
                switch (exchange)
                {
                    case "BSE":
                        tablename = "BSEScripMaster";

                        // Both tables are filtered on the ISINCode column alone with no series, so
                        // an ISIN stored under several series yields several rows.
                        sqlCmd = "Select * from BSEScripMaster WHERE ISINCode = '" + EscapeSqlValue(ISINCode) + "'";
                        break;
                    case "NSE":
                    case "NSEAU":
                        tablename = "NSEScripMaster";
                        sqlCmd = "SELECT * FROM NSEScripMaster WHERE ISINCode = '" + EscapeSqlValue(ISINCode) + "'";
                        break;
                    default:
                        break;
                }

                if (sqlCmd == null || sqlCmd.Trim().Length == 0)
                {
                    return null;
                }
                ExternalFields[] objExternalMessageArray;
                using (SecurityMasterDAL oSecurityMasterDAL = new SecurityMasterDAL())
                {
                    DataTable dt = oSecurityMasterDAL.GetTableFromDB(sqlCmd);
                    DataRow[] rows = dt.Select();
                    // As in the map-key lookups, an empty result gives null, and a non-empty one
                    // is wrapped whole before the first object is taken.
                    if (rows != null && rows.Length > 0 && tablename.Trim().Length > 0)
                    {
                        DataRow[][] dataRows = new DataRow[1][];
                        string[] tableNames = new string[] { tablename };
                        dataRows[0] = rows;

                        objExternalMessageArray = new ExternalFields[dt.Rows.Count];
                        FillExternalObjects(false, dataRows, objExternalMessageArray, tableNames);


                        // When several rows share the ISIN, the first one in the returned order is
                        // chosen.
                        return objExternalMessageArray[0];

                    }
                    else
                    {
                        return null;
                    }
                }

            }
            else
            {
                // Reached for a null or blank exchange or ISIN.
                return null;
            }
        }


        /// <summary>
        /// Works like ScripCodeGetDetails, but derivative keys are matched on ContractName instead
        /// of Scrip, and COMBSE is also supported. In the FONSE branch, a future-marked key is
        /// matched directly before the spread check.
        /// </summary>
        public static ExternalFields GetScripCodeGetDetails(string exchange, string mapKey)
        {

            // The cache step is the same as in ScripCodeGetDetails: the key alone picks the cached
            // record, and that record is used only when its exchange matches.
            if (mapKey != null && mapKey.Trim().Length > 0)
            {
                ExternalFields oExternalFields = GetCachedDataByTradingMapKey(mapKey);
                if (oExternalFields != null)
                {
                    // A cached hit for another exchange is discarded so the database branch below
                    // is consulted instead.
                    if (exchange != oExternalFields.GetFieldValue("EXCHANGE").ToString())
                    {
                        oExternalFields = null;
                    }
                }

                if (oExternalFields != null)
                {
                    // A cached record is returned without any database access.
                    return oExternalFields;
                }
            }

            // Reached on a cache miss or an exchange mismatch; both values must be non-blank for a
            // query to be built.
            if (exchange != null && exchange.Trim().Length > 0 && mapKey != null && mapKey.Trim().Length > 0)
            {

                string tablename = string.Empty;
                string sqlCmd = string.Empty;
                // An NSE key with a future or option marker is redirected to the FONSE branch
                // before table selection.
                if (exchange.Equals("NSE"))
                {
                    if ((mapKey.Contains("~F")) || (mapKey.Contains("~O")))
                    {
                        // As in ScripCodeGetDetails, the colon-less "~F" or "~O" test matches
                        // anywhere in the key.
                        exchange = "FONSE";
                    }
                }
                if (_indexMappings == null)
                {
                    _indexMappings = GetIndexMappings();
                }
                switch (exchange)
                {
                    case "BSE":
                        tablename = "BSEScripMaster";

                        // BSE compares the whole key with ShortName, unchanged from
                        // ScripCodeGetDetails.
                        sqlCmd = "Select * from BSEScripMaster WHERE ShortName = '" + EscapeSqlValue(mapKey) + "'";
                        break;
                    case "NSE":
                    case "NSEAU":

                        string shortname = string.Empty;
                        string eqseries = string.Empty;
                        tablename = "NSEScripMaster";

                        // The key is split the same way as in ScripCodeGetDetails: "ABCEQ" gives
                        // "ABC" and "EQ", and a key shorter than two characters throws from
                        // Substring.
                        shortname = mapKey.Substring(0, mapKey.Trim().Length - 2);
                        eqseries = mapKey.Substring(mapKey.Trim().Length - 2);

                        sqlCmd = "SELECT * FROM NSEScripMaster WHERE ShortName = '" +
                           EscapeSqlValue(shortname) + "' AND Series = '" + EscapeSqlValue(eqseries) + "'";
                        break;
                    case "FOBSE":
                        tablename = "FOBSEScripMaster";
                        // FOBSE matches the whole key on ContractName rather than Scrip.
                        sqlCmd = "SELECT * from FOBSEScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                        break;
                    case "FONSE":
                        tablename = "FONSEScripMaster";
                        // A future-marked key is matched on ContractName directly; spread keys are
                        // handled next.
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            // This test runs before the spread test, so a key that contains both
                            // "~F:" and "~S:" is matched on ContractName and never becomes a
                            // spread query.
                            sqlCmd = "SELECT * from FONSEScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            if (mapKey.IndexOf("~S:") > 0)
                            {
                                // scripName is remapped only by a mapping entry for the exact key,
                                // while the split below reads the original key.
                                string scripName = mapKey;
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(scripName))
                                {
                                    scripName = _indexMappings[scripName];
                                }

                                string[] spreadContracts = mapKey.Split(new char[] { ':', '-' });
                                DateTime dtExpiry1 = new DateTime();
                                DateTime dtExpiry2 = new DateTime();
                                if (spreadContracts.Length > 2)
                                {
                                    dtExpiry1 = GetExpiryDate(spreadContracts[1], "-");
                                    dtExpiry2 = GetExpiryDate(spreadContracts[2], "-");
                                }

                                if (dtExpiry1 != DateTime.MinValue && dtExpiry2 != DateTime.MinValue)
                                {
                                    // Only the SPR prefix and the short name filter the rows; the
                                    // expiry dates decide whether the query is built but are not
                                    // part of it.
                                    sqlCmd = "SELECT * from FONSEScripMaster WHERE InstrumentName LIKE 'SPR%' AND ShortName ='" + EscapeSqlValue(scripName) + "'";
                                }
                            }
                            else
                            {
                                // Any other key, including option-marked keys and NSE-redirected
                                // keys without "~F:", matches ContractName exactly.
                                sqlCmd = "SELECT * from FONSEScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                            }

                        }

                        break;
                    case "NSEL":
                        tablename = "NSELScripMaster";

                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            // NSEL futures match ContractName, and every other key uses the SPTCOM
                            // ShortName LIKE lookup.
                            sqlCmd = "SELECT * from NSELScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            sqlCmd = "SELECT * from " + tablename + " WHERE InstrumentName ='SPTCOM' AND ShortName LIKE'" + EscapeSqlValue(mapKey) + "'";
                        }
                        break;
                    case "MCXSXEQ":
                        tablename = "MCXSXEQScripMaster";
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            // Future keys are looked up in the MCXSXFO master, while tablename
                            // stays MCXSXEQScripMaster when the fields are filled.
                            sqlCmd = "SELECT * from MCXSXFOScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {

                            shortname = string.Empty;
                            eqseries = string.Empty;
                            // These are the switch-block variables declared in the NSE section,
                            // assigned again because that section did not run.
                            shortname = mapKey.Substring(0, mapKey.Trim().Length - 2);
                            eqseries = mapKey.Substring(mapKey.Trim().Length - 2);
                            sqlCmd = "SELECT * FROM MCXSXEQScripMaster WHERE "
                                + "InstrumentName ='EQUITY' AND ShortName = '" + EscapeSqlValue(shortname) +
                                    "' AND Series = '" + EscapeSqlValue(eqseries) + "'";
                        }

                        break;
                    case "MCXSXFO":
                        tablename = "MCXSXFOScripMaster";
                        // MCXSXFO future keys match ContractName; spread and other keys are
                        // handled as in the FONSE case of this method.
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            sqlCmd = "SELECT * from MCXSXFOScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            if (mapKey.IndexOf("~S:") > 0)
                            {
                                string scripName = mapKey;
                                if (_indexMappings != null && _indexMappings.Count > 0 && _indexMappings.ContainsKey(scripName))
                                {
                                    scripName = _indexMappings[scripName];
                                }

                                string[] spreadContracts = mapKey.Split(new char[] { ':', '-' });
                                DateTime dtExpiry1 = new DateTime();
                                DateTime dtExpiry2 = new DateTime();
                                if (spreadContracts.Length > 2)
                                {
                                    dtExpiry1 = GetExpiryDate(spreadContracts[1], "-");
                                    dtExpiry2 = GetExpiryDate(spreadContracts[2], "-");
                                }

                                if (dtExpiry1 != DateTime.MinValue && dtExpiry2 != DateTime.MinValue)
                                {
                                    sqlCmd = "SELECT * from MCXSXFOScripMaster WHERE InstrumentName LIKE 'SPR%' AND ShortName ='" + EscapeSqlValue(scripName) + "'";
                                }
                            }
                            else
                            {
                                sqlCmd = "SELECT * from MCXSXFOScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                            }

                        }
                        break;
                    case "NCDEX":
                        tablename = "NCDEXScripMaster";
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            // NCDEX, MCX, COMNSE and COMBSE match both future and option keys on
                            // ContractName here, and any other key uses the COMDTY ShortName
                            // lookup.
                            sqlCmd = "SELECT * from NCDEXScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            if (mapKey.IndexOf("~O:") > 0)
                            {
                                sqlCmd = "SELECT * from NCDEXScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                            }
                            else
                            {
                                sqlCmd = "SELECT * from " + tablename + " WHERE InstrumentName ='COMDTY'"
                                    + " AND ShortName LIKE'" + EscapeSqlValue(mapKey) + "'";
                            }
                        }
                        break;
                    case "MCX":
                        tablename = "MCXScripMaster";
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            sqlCmd = "SELECT * from MCXScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            if (mapKey.IndexOf("~O:") > 0)
                            {
                                sqlCmd = "SELECT * from MCXScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                            }
                            else
                            {
                                sqlCmd = "SELECT * from " + tablename + " WHERE InstrumentName ='COMDTY'"
                                    + " AND ShortName LIKE'" + EscapeSqlValue(mapKey) + "'";
                            }
                        }
                        break;
                    case "ACE":
                        tablename = "ACEScripMaster";
                        // ACE uses ContractName only for "~F:" keys, so option-marked keys fall to
                        // the COMDTY lookup.
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            sqlCmd = "SELECT * from ACEScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            sqlCmd = "SELECT * from " + tablename + " WHERE InstrumentName ='COMDTY'"
                                    + " AND ShortName LIKE'" + EscapeSqlValue(mapKey) + "'";
                        }
                        break;
                    case "MCXSX":
                        tablename = "MCXSXScripMaster";
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            // For MCXSX, CDNSE and CDBSE only future or option keys build a query;
                            // any other key leaves sqlCmd empty and the method returns null.
                            sqlCmd = "SELECT * from MCXSXScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            if (mapKey.IndexOf("~O:") > 0)
                            {
                                sqlCmd = "SELECT * from MCXSXScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                            }
                        }

                        break;
                    case "CDNSE":
                        tablename = "CDNSEScripMaster";
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            sqlCmd = "SELECT * from CDNSEScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            if (mapKey.IndexOf("~O:") > 0)
                            {
                                sqlCmd = "SELECT * from CDNSEScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                            }
                        }
                        break;
                    case "CDBSE":
                        tablename = "CDBSEScripMaster";
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            sqlCmd = "SELECT * from CDBSEScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            if (mapKey.IndexOf("~O:") > 0)
                            {
                                sqlCmd = "SELECT * from CDBSEScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                            }
                        }
                        break;
                    case "COMNSE":
                        tablename = "COMNSEScripMaster";

                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            sqlCmd = "SELECT * from COMNSEScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            if (mapKey.IndexOf("~O:") > 0)
                            {
                                sqlCmd = "SELECT * from COMNSEScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                            }
                            else
                            {
                                sqlCmd = "SELECT * from " + tablename + " WHERE InstrumentName ='COMDTY'"
                                    + " AND ShortName LIKE'" + EscapeSqlValue(mapKey) + "'";
                            }
                        }
                        break;
                    case "COMBSE":
                        // COMBSE is handled only in this method; ScripCodeGetDetails sends it to
                        // its default case and returns null.
                        tablename = "COMBSEScripMaster";
                        if (mapKey.IndexOf("~F:") > 0)
                        {
                            sqlCmd = "SELECT * from COMBSEScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                        }
                        else
                        {
                            if (mapKey.IndexOf("~O:") > 0)
                            {
                                sqlCmd = "SELECT * from COMBSEScripMaster WHERE ContractName = '" + EscapeSqlValue(mapKey) + "'";
                            }
                            else
                            {
                                sqlCmd = "SELECT * from " + tablename + " WHERE InstrumentName ='COMDTY'"
                                    + " AND ShortName LIKE'" + EscapeSqlValue(mapKey) + "'";
                            }
                        }
                        break;                
                    default:
                        break;
                }

                if (sqlCmd == null || sqlCmd.Trim().Length == 0)
                {
                    // Null is returned without opening the DAL when no case built a query.
                    return null;
                }
                ExternalFields[] objExternalMessageArray;
                using (SecurityMasterDAL oSecurityMasterDAL = new SecurityMasterDAL())
                {
                    DataTable dt = oSecurityMasterDAL.GetTableFromDB(sqlCmd);
                    DataRow[] rows = dt.Select();
                    if (rows != null && rows.Length > 0 && tablename.Trim().Length > 0)
                    {
                        DataRow[][] dataRows = new DataRow[1][];
                        string[] tableNames = new string[] { tablename };
                        dataRows[0] = rows;

                        objExternalMessageArray = new ExternalFields[dt.Rows.Count];
                        FillExternalObjects(false, dataRows, objExternalMessageArray, tableNames);

                        // Only the object built from the first returned row is handed back.
                        return objExternalMessageArray[0];

                    }
                    else
                    {
                        return null;
                    }
                }

            }
            else
            {
                return null;
            }
        }

        #region "By Mapkey"
        /// <summary>
        /// Wraps a single row the caller already holds into a field object for the named table,
        /// without any query. mapKey and UMC are not used.
        /// </summary>
        public static ExternalFields GetScripCodeDetailsDerivativeChain(string mapKey, string UMC, DataRow rows, string TableName)
        {
            // Builds the same one-table shape that the query lookups use, but holding the single
            // given row instead of a query result.
            DataRow[][] dataRows = new DataRow[1][] ;
            
            string[] tableNames = new string[] { TableName };
            dataRows[0] = new DataRow[] { rows };
            // There is one slot for the single row; FillExternalObjects fills it and index 0 is
            // returned.
            ExternalFields[] objExternalMessageArray = new ExternalFields[1];
            FillExternalObjects(false, dataRows, objExternalMessageArray, tableNames);
            return objExternalMessageArray[0]; 
           
        }
        /// <summary>
        /// Expects a key of the form "part0!part1" and passes the first two parts to
        /// GetScripCodeDetailsData. Anything after a second '!' is ignored. A key without '!'
        /// returns null. UMC must be non-null whenever the key contains '!', because it is trimmed.
        /// </summary>
        public static ExternalFields GetScripCodeDetails(string mapKey, string UMC)
        {
            if (mapKey != null && mapKey.Trim().Length > 0)
            {
                if (mapKey.Contains("!"))
                {
                    // Worked example: "A!B!C" splits into "A", "B" and "C", so "A" and "B" are
                    // passed on. "A!" gives "A" and an empty second part, which is still passed
                    // on.
                    string[] mapKeyArray = mapKey.Split('!');
                    // Because the key contains '!', Split returns at least two parts here.
                    if (mapKeyArray != null && mapKeyArray.Length > 1)
                    { 
                        // UMC is trimmed but the two key parts are passed untrimmed, and no cache
                        // is consulted on this path.
                        return GetScripCodeDetailsData(mapKeyArray[0], mapKeyArray[1], UMC.Trim());
                    }
                }
            }
            return null; 
        }

        #endregion
        #endregion
    }
}
