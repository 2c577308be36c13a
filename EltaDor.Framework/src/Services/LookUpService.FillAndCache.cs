/*
 * Turns rows read from per-exchange scrip master tables into ExternalFields objects, computing
 * derived fields such as exchange, instrument group and series-or-expiry from the table name and
 * the row's columns. FillExternalObjects drives that conversion, writing objects into a
 * caller-sized output array. SetValueToCache stores an object under an exchange-plus-token key and
 * maps its DFC and trading scrip codes to that key; the lookup helpers go through those maps into
 * GetValueFromCache, which counts hits and misses. Row retrieval goes through GetLookUpRows, which
 * fills numbered placeholders with quote-doubled values before calling LookupTable.
 * GetDistinctExpiryDates loads FONSEScripMaster expiry dates into the shared _expiryDates list,
 * which IsCurrentMonthExpiryDateExpired and GetMonthsFromDate read, so without that load every
 * current-month expiry counts as passed. FillIndexMappings keeps an index-to-security map and
 * builds its reverse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EltaDor.Framework.Trading;
using EltaDor.Utility.Logging;
using System.IO;
using EltaDor.DAL;
using System.Data.SqlClient;

namespace EltaDor.Framework.Services
{
    /// <summary>
    /// This is a LookUpService class which is used to interact with master tables.
    /// </summary>
    public partial class LookUpService
    {
        #region PrivateMembers
        /// <summary>
        /// This method will fill the lookupObject.
        /// </summary>
        /// <param name="isFullMapRequired">boolean value to indicate whether to take full map or minimum map</param>
        /// <param name="lookUpRowCollection">enumerator for the table rows to be retrived.</param>
        /// <param name="returnlookUpObjects">object of ExternalFields to hold the result</param>
        /// <param name="tableNameCollection">enumerator for the table names to be retrived.</param>
        private static void FillExternalObjects(bool isFullMapRequired, DataRow[][] lookUpRowCollection, ExternalFields[] returnlookUpObjects, string[] tableNameCollection)
        {
            // The argument is overwritten here, so every ExternalFields below is built, and every
            // column mapping fetched, with the full map whatever the caller passed.
            isFullMapRequired = true;
            // Output slot counter shared across all tables: rows of the second table continue
            // where the first table's rows stopped, so the output array holds every table's
            // objects back to back in input order. Example: 3 rows in table 0 and 2 rows in table
            // 1 fill slots 0 to 4.
            int index = 0;
            // lookUpRowCollection and tableNameCollection are parallel arrays; row array i belongs
            // to the table named at position i, so the names array must be at least as long as the
            // rows array.
            for (int collectionLoopVar = 0; collectionLoopVar < lookUpRowCollection.Length; collectionLoopVar++)
            {
                // A null table name skips that entry's rows entirely, and they use up no output
                // slots.
                if (tableNameCollection[collectionLoopVar] != null)
                {
                    string tableName = tableNameCollection[collectionLoopVar];
                    // Mapping keys are output field names and values are either database column
                    // names or the markers handled by the switch below ("CAL", "INSTRUMENTTYPE",
                    // "MARKETLOT"). The mapping is fetched once per table and reused for every row
                    // of it.
                    Hashtable colummMapping = ExternalFields.GetColumnMappingKeysCollection(tableName, isFullMapRequired);
                    // A null row array also skips the table without using slots; an empty array
                    // gives no iterations and so has the same effect.
                    DataRow[] TempRows = lookUpRowCollection[collectionLoopVar];
                    if (TempRows != null)
                    {
                        for (int rowLoop = 0; rowLoop < TempRows.Length; rowLoop++)
                        {
                            // Each row gets its own object, placed in its output slot before any
                            // field is filled, so the slot already holds the object while the
                            // fields are written.
                            ExternalFields externalField = new ExternalFields(tableName, isFullMapRequired);
                            returnlookUpObjects[index] = externalField;
                            // Hashtable enumeration order is not defined, so fields are filled in
                            // no fixed order. This matters where one case also writes a second
                            // field, as INSTRUMENTGROUP does with INSTRUMENTTYPE: if the mapping
                            // lists that second field too, whichever write runs later is the one
                            // kept.
                            foreach (DictionaryEntry dictionary in colummMapping)
                            {
                                string dbFieldName = dictionary.Value.ToString();
                                // Field names are upper-cased so the CAL sub-switch can match them
                                // against upper-case literals; mapping keys of any casing reach
                                // the same branch.
                                string fieldName = dictionary.Key.ToString().ToUpper();
                                // The marker or column name is compared upper-cased, so "cal",
                                // "Cal" and "CAL" all select the computed branch, while the
                                // original casing of dbFieldName is kept for the column lookup in
                                // the default case.
                                switch (dbFieldName.ToUpper())
                                {

                                    // CAL marks a field with no single source column; its value is
                                    // computed from the table name and several columns, chosen by
                                    // the output field name. A CAL field whose name matches none
                                    // of the inner cases is left unset.
                                    case "CAL":
                                        string cal = fieldName;
                                        switch (cal)
                                        {
                                            // The three scrip code fields share one rule, and only
                                            // the three cash-style tables checked below get a
                                            // value; for every other table these fields are not
                                            // set by this case.
                                            case ("DFCSCRIPCODE"):
                                            case ("DERIVATIVECHAINSCRIPCODE"):
                                            case ("TRADINGSCRIPCODE"):
                                                {
                                                    //Concatenated ShortName + Series
                                                    string StrShortName_Series = string.Empty;
                                                    if (tableName.Equals("MCXSXEQScripMaster") || tableName.Equals("NSEScripMaster") || tableName.Equals("OFSNSEScripMaster"))
                                                    {
                                                        // Both parts are trimmed before joining, so padded
                                                        // columns still give a compact code: ShortName "ABC
                                                        // " and Series " EQ" become "ABCEQ".
                                                        StrShortName_Series = TempRows[rowLoop]["ShortName"].ToString().Trim() + TempRows[rowLoop]["Series"].ToString().Trim();
                                                        externalField.SetFieldValue(fieldName, StrShortName_Series);
                                                    }
                                                }
                                                break;

                                            // The table name decides first; the shared strExchange
                                            // value is consulted only for tables with no fixed
                                            // exchange and as a guard on BSEScripMaster. A
                                            // BSEScripMaster row while strExchange is "BSEAU"
                                            // fails the first test and reaches the BSEAU branch
                                            // lower down, so it is tagged "BSEAU". A table not
                                            // listed, such as FONSEScripMaster, with strExchange
                                            // neither "NSEAU" nor "BSEAU" ends at the default
                                            // "NSE". FOBSEScripMaster is tagged "BSE", like the
                                            // cash BSE table.
                                            case ("EXCHANGE"):
                                                {
                                                    //Handling for BSEAU so changed from default value (NSE) to BSEAU.
                                                    if (tableName.Equals("BSEScripMaster") && !strExchange.Equals("BSEAU"))
                                                        externalField.SetFieldValue(fieldName, "BSE");                                                  
                                                    else if (tableName.Equals("NCDEXScripMaster"))
                                                        externalField.SetFieldValue(fieldName, "NCDEX");
                                                    else if (tableName.Equals("MCXScripMaster"))
                                                        externalField.SetFieldValue(fieldName, "MCX");
                                                    else if (tableName.Equals("COMNSEScripMaster"))
                                                        externalField.SetFieldValue(fieldName, "COMNSE");
                                                    else if (tableName.Equals("FOBSEScripMaster"))
                                                        externalField.SetFieldValue(fieldName, "BSE");
                                                    else if (tableName.Equals("CDNSEScripMaster"))
                                                        externalField.SetFieldValue(fieldName, "CDNSE");
                                                    else if (tableName.Equals("CDBSEScripMaster"))
                                                        externalField.SetFieldValue(fieldName, "CDBSE");
                                                    else if (tableName.Equals("MCXSXScripMaster"))
                                                        externalField.SetFieldValue(fieldName, "MCXSX");
                                                    else if (tableName.Equals("OFSNSEScripMaster"))
                                                        externalField.SetFieldValue(fieldName, "OFSNSE");
                                                    else if (!string.IsNullOrEmpty(strExchange) && strExchange.Equals("NSEAU"))
                                                        externalField.SetFieldValue(fieldName, "NSEAU");
                                                    else if (!string.IsNullOrEmpty(strExchange) && strExchange.Equals("BSEAU"))
                                                        externalField.SetFieldValue(fieldName, "BSEAU");
                                                    else
                                                        externalField.SetFieldValue(fieldName, "NSE");
                                                }
                                                break;

                                            // Only NSEScripMaster rows copy their own MARKETTYPE
                                            // column here; for other tables this case leaves the
                                            // field unset.
                                            case ("MARKETTYPE"):
                                                {
                                                    if (tableName.Equals("NSEScripMaster"))
                                                    {
                                                        String messageInWord = TempRows[rowLoop]["MARKETTYPE"].ToString();
                                                        externalField.SetFieldValue(fieldName, messageInWord);
                                                    }
                                                }
                                                break;

                                            // Produces two values: a short group code written
                                            // under the mapped field name and a long label written
                                            // under the fixed name "INSTRUMENTTYPE". Both start
                                            // empty, so a table or instrument name matched by none
                                            // of the rules below writes empty strings to both
                                            // fields.
                                            case ("INSTRUMENTGROUP"):
                                                {
                                                    //this signifies whether it is equity , FO, Currency, Commodity
                                                    string InstrumentGroup = string.Empty;
                                                    string InstrumentGroupString = string.Empty;

                                                    // The first column of the row is tested before the
                                                    // table name, so a row from any table whose first
                                                    // value starts with "-" is tagged "I"/"INDEX" ahead
                                                    // of every table-specific rule.
                                                    if ((TempRows[rowLoop].ItemArray[0].ToString().StartsWith("-")))
                                                    {
                                                        InstrumentGroup = "I";
                                                        InstrumentGroupString = "INDEX";
                                                    }
                                                    else if (tableName.Equals("BSEScripMaster") ||
                                                            tableName.Equals("NSEScripMaster") || tableName.Equals("OFSNSEScripMaster"))
                                                    {
                                                        // Every non-index row of the cash tables is grouped
                                                        // as equity, whatever its other columns hold.
                                                        InstrumentGroup = "E";
                                                        InstrumentGroupString = "EQUITIES";
                                                    }
                                                    else if (tableName.Equals("FONSEScripMaster") ||
                                                            tableName.Equals("FOBSEScripMaster"))
                                                    {
                                                        // Takes the first letter of InstrumentName, so
                                                        // "FUTSTK" gives "F" and then "FUTURES";
                                                        // Substring(0, 1) needs a non-empty value. A first
                                                        // letter other than F, S or O is still written as
                                                        // the group code, with an empty label.
                                                        InstrumentGroup = TempRows[rowLoop]["InstrumentName"].ToString().Substring(0, 1);
                                                        if (InstrumentGroup.Equals("F"))
                                                            InstrumentGroupString = "FUTURES";
                                                        else if (InstrumentGroup.Equals("S"))
                                                            InstrumentGroupString = "SPREAD";
                                                        else if (InstrumentGroup.Equals("O"))
                                                            InstrumentGroupString = "OPTIONS";
                                                    }
                                                    else if (tableName.Equals("NCDEXScripMaster"))
                                                    {

                                                        // NCDEX uses exact matches for futures, spread and
                                                        // commodity but a prefix test for options, so any
                                                        // name starting with "OPT" counts as an option.
                                                        // Exact "COMDTY" is labelled "COMDTY" here, while
                                                        // the MCX and COMNSE branches label commodities
                                                        // "COM".
                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTCOM")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTIDX"))
                                                        {
                                                            InstrumentGroup = "F";
                                                            InstrumentGroupString = "FUTURES";
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("SPREAD"))
                                                        {
                                                            InstrumentGroup = "S";
                                                            InstrumentGroupString = "SPREAD";

                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("COMDTY"))
                                                        {
                                                            InstrumentGroup = "C";
                                                            InstrumentGroupString = "COMDTY";
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("OPT"))
                                                        {
                                                            InstrumentGroup = "O";
                                                            InstrumentGroupString = "OPTIONS";

                                                        }
                                                    }
                                                    //MCXScripMaster
                                                    else if (tableName.Equals("MCXScripMaster"))
                                                    {

                                                        // MCX tests are prefix tests taken in order, so the
                                                        // order settles overlaps: a name starting with
                                                        // "FUTCOM" is caught as a future before the "COM"
                                                        // test, and any other name starting with "COM", such
                                                        // as "COMDTY", is grouped "C" with the label "COM".
                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("FUTCOM")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("FUTIDX"))
                                                        {
                                                            InstrumentGroup = "F";
                                                            InstrumentGroupString = "FUTURES";

                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("SPREAD"))
                                                        {
                                                            InstrumentGroup = "S";
                                                            InstrumentGroupString = "SPREAD";

                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("COM"))
                                                        {
                                                            InstrumentGroup = "C";
                                                            InstrumentGroupString = "COM";

                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("OPT"))
                                                        {
                                                            InstrumentGroup = "O";
                                                            InstrumentGroupString = "OPTIONS";

                                                        }

                                                    }
                                                    else if (tableName.Equals("COMNSEScripMaster"))
                                                    {

                                                        // COMNSE rows carry the instrument kind in the
                                                        // InstrumentType column rather than InstrumentName,
                                                        // and it is matched by prefix here, so both "FUTURE"
                                                        // and "FUTURES" give "F".
                                                        if (TempRows[rowLoop]["InstrumentType"].ToString().StartsWith("FUTURE"))
                                                        {
                                                            InstrumentGroup = "F";
                                                            InstrumentGroupString = "FUTURES";

                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentType"].ToString().StartsWith("SPREAD"))
                                                        {
                                                            InstrumentGroup = "S";
                                                            InstrumentGroupString = "SPREAD";

                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentType"].ToString().StartsWith("COM"))
                                                        {
                                                            InstrumentGroup = "C";
                                                            InstrumentGroupString = "COM";

                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentType"].ToString().StartsWith("OPT"))
                                                        {
                                                            InstrumentGroup = "O";
                                                            InstrumentGroupString = "OPTIONS";

                                                        }

                                                    }
                                                    else if (tableName.Equals("CDNSEScripMaster"))
                                                    {
                                                        // Currency tables add a spot group "ST"/"SPOT" for
                                                        // underlying and index rows. On CDNSE the accepted
                                                        // option names are OPTCUR and OPTIRC; the CDBSE
                                                        // branch below accepts OPTCUR and OPTIRD instead.
                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTCUR")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTIRD")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTIRT")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTIRC"))
                                                        {
                                                            InstrumentGroup = "F";
                                                            InstrumentGroupString = "FUTURES";
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("SPREAD"))
                                                        {
                                                            InstrumentGroup = "S";
                                                            InstrumentGroupString = "SPREAD";
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("UNDCUR")
                                                                || TempRows[rowLoop]["InstrumentName"].ToString().Equals("UNDIRD")
                                                                || TempRows[rowLoop]["InstrumentName"].ToString().Equals("INDEX")
                                                                || TempRows[rowLoop]["InstrumentName"].ToString().Equals("UNDIRT")
                                                                || TempRows[rowLoop]["InstrumentName"].ToString().Equals("UNDIRC"))
                                                        {
                                                            InstrumentGroup = "ST";
                                                            InstrumentGroupString = "SPOT";
                                                        }

                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTCUR")
                                                                || TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTIRC"))
                                                        {
                                                            InstrumentGroup = "O";
                                                            InstrumentGroupString = "OPTIONS";
                                                        }
                                                    }
                                                    else if (tableName.Equals("CDBSEScripMaster"))
                                                    {
                                                        // Same rules as CDNSE except that the second option
                                                        // name is OPTIRD.
                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTCUR")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTIRD")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTIRT")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTIRC"))
                                                        {
                                                            InstrumentGroup = "F";
                                                            InstrumentGroupString = "FUTURES";
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("SPREAD"))
                                                        {
                                                            InstrumentGroup = "S";
                                                            InstrumentGroupString = "SPREAD";
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("UNDCUR")
                                                                || TempRows[rowLoop]["InstrumentName"].ToString().Equals("UNDIRD")
                                                                || TempRows[rowLoop]["InstrumentName"].ToString().Equals("INDEX")
                                                                || TempRows[rowLoop]["InstrumentName"].ToString().Equals("UNDIRT")
                                                                || TempRows[rowLoop]["InstrumentName"].ToString().Equals("UNDIRC"))
                                                        {
                                                            InstrumentGroup = "ST";
                                                            InstrumentGroupString = "SPOT";
                                                        }

                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTCUR")
                                                                || TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTIRD"))
                                                        {
                                                            InstrumentGroup = "O";
                                                            InstrumentGroupString = "OPTIONS";
                                                        }
                                                    }
                                                    else if (tableName.Equals("MCXSXScripMaster"))
                                                    {

                                                        // MCXSX has its own names: FUTIRF joins FUTCUR as a
                                                        // future, plain "CUR" is spot, three names count as
                                                        // options, and there is no spread group.
                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTCUR")
                                                           || TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTIRF"))
                                                        {
                                                            InstrumentGroup = "F";
                                                            InstrumentGroupString = "FUTURES";

                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("CUR"))
                                                        {
                                                            // Exact "CUR" is spot on MCXSX, while the CD tables
                                                            // use UNDCUR and related names for spot in this
                                                            // case; their SEREXP case treats "CUR" as spot.
                                                            InstrumentGroup = "ST";
                                                            InstrumentGroupString = "SPOT";

                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTCUR")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTINT")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTIRO"))
                                                        {
                                                            InstrumentGroup = "O";
                                                            InstrumentGroupString = "OPTIONS";

                                                        }

                                                    }
                                                    // The code goes under the mapped field name but the
                                                    // label always goes under "INSTRUMENTTYPE", whether
                                                    // or not the mapping lists that field.
                                                    externalField.SetFieldValue(fieldName, InstrumentGroup);
                                                    externalField.SetFieldValue("INSTRUMENTTYPE", InstrumentGroupString);
                                                }
                                                break;

                                            // One field holding either the series, for cash
                                            // tables, or a display expiry, for derivative tables.
                                            // Expiry strings that pass IsValidDate are reformatted
                                            // with the pattern ddMMMyyyy in the current culture
                                            // and upper-cased, giving a two-digit day, an
                                            // upper-case month abbreviation and a four-digit year
                                            // run together; strings that fail the check pass
                                            // through unchanged.
                                            case ("SEREXP"):
                                                {
                                                    //SEREXP field value will be (Series for Spot Markets) & (Expiry Date for Derivative Markets)
                                                    string StrSEREXP = string.Empty;
                                                    if (tableName.Equals("BSEScripMaster") ||
                                                            tableName.Equals("NSEScripMaster") || tableName.Equals("OFSNSEScripMaster"))
                                                    {
                                                        StrSEREXP = TempRows[rowLoop]["Series"].ToString();
                                                    }
                                                    else if (tableName.Equals("FONSEScripMaster") ||
                                                            tableName.Equals("FOBSEScripMaster"))
                                                    {
                                                        StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                        // IsValidDate and Convert.ToDateTime both parse with
                                                        // the current culture, so the check guards the
                                                        // conversion; an empty ExpiryDate fails it and is
                                                        // stored as the raw empty text.
                                                        if (IsValidDate(StrSEREXP))
                                                        {
                                                            DateTime myDate = Convert.ToDateTime(StrSEREXP);
                                                            StrSEREXP = myDate.ToString("ddMMMyyyy").ToUpper();
                                                        }
                                                    }
                                                    else if (tableName.Equals("NCDEXScripMaster"))
                                                    {
                                                        // For NCDEX the listed derivative names take the
                                                        // formatted expiry and names starting with "COM"
                                                        // take the instrument name itself; any other name,
                                                        // including options other than OPTFUT, leaves the
                                                        // value empty.
                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTCOM")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTIDX")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("SPREAD")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTFUT"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                            if (IsValidDate(StrSEREXP))
                                                            {
                                                                DateTime myDate = Convert.ToDateTime(StrSEREXP);
                                                                StrSEREXP = myDate.ToString("ddMMMyyyy").ToUpper();
                                                            }
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("COM"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["InstrumentName"].ToString();
                                                        }
                                                    }
                                                    else if (tableName.Equals("MCXScripMaster"))
                                                    {
                                                        // MCX accepts three option names alongside futures
                                                        // and spreads; an exact "COM" row gets an explicit
                                                        // empty value, and any other name is left empty as
                                                        // well.
                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTCOM")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTIDX")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("SPREAD")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTFUT")
                                                             || TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTCOM")
                                                             || TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTIDX"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                            if (IsValidDate(StrSEREXP))
                                                            {
                                                                DateTime myDate = Convert.ToDateTime(StrSEREXP);
                                                                StrSEREXP = myDate.ToString("ddMMMyyyy").ToUpper();
                                                            }
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("COM"))
                                                        {
                                                            StrSEREXP = string.Empty;
                                                        }
                                                    }
                                                    else if (tableName.Equals("COMNSEScripMaster"))
                                                    {

                                                        // COMNSE is matched here on InstrumentType by exact
                                                        // name, unlike the prefix tests in INSTRUMENTGROUP,
                                                        // so a value of "FUTURES" is grouped as a future
                                                        // there but gets no expiry here.
                                                        if (TempRows[rowLoop]["InstrumentType"].ToString().Equals("FUTURE")

                                                            || TempRows[rowLoop]["InstrumentType"].ToString().Equals("SPREAD")
                                                             || TempRows[rowLoop]["InstrumentType"].ToString().Equals("OPTION"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                            if (IsValidDate(StrSEREXP))
                                                            {
                                                                DateTime myDate = Convert.ToDateTime(StrSEREXP);
                                                                StrSEREXP = myDate.ToString("ddMMMyyyy").ToUpper();
                                                            }
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentType"].ToString().Equals("COM"))
                                                        {
                                                            StrSEREXP = string.Empty;
                                                        }

                                                    }
                                                    else if (tableName.Equals("NSELScripMaster"))
                                                    {
                                                        // Every NSEL rule yields an empty value, the same as
                                                        // the starting value, so NSEL rows write an empty
                                                        // field.
                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("COM")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("AUCBI")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("AUCTBI")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("AUCSO")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("AUCTSO")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("SPTCOM"))
                                                        {
                                                            StrSEREXP = string.Empty;
                                                        }
                                                    }
                                                    else if (tableName.Equals("ACEScripMaster"))
                                                    {
                                                        // ACE distinguishes only futures and plain
                                                        // commodity; only FUTCOM rows carry an expiry.
                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTCOM"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                            if (IsValidDate(StrSEREXP))
                                                            {
                                                                DateTime myDate = Convert.ToDateTime(StrSEREXP);
                                                                StrSEREXP = myDate.ToString("ddMMMyyyy").ToUpper();
                                                            }
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("COM"))
                                                        {
                                                            StrSEREXP = string.Empty;
                                                        }
                                                    }

                                                    else if (tableName.Equals("CDNSEScripMaster"))
                                                    {
                                                        // Currency tables: names starting with FUT, OPT or
                                                        // SPRE take the formatted expiry, exact "CUR" gets
                                                        // the literal "SPOT", and anything else, such as
                                                        // UNDCUR, stays empty.
                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("FUT"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                            if (IsValidDate(StrSEREXP))
                                                            {
                                                                DateTime myDate = Convert.ToDateTime(StrSEREXP);
                                                                StrSEREXP = myDate.ToString("ddMMMyyyy").ToUpper();
                                                            }
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("CUR"))
                                                        {
                                                            StrSEREXP = "SPOT";
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("OPT"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                            if (IsValidDate(StrSEREXP))
                                                            {
                                                                DateTime myDate = Convert.ToDateTime(StrSEREXP);
                                                                StrSEREXP = myDate.ToString("ddMMMyyyy").ToUpper();
                                                            }
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("SPRE"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                            if (IsValidDate(StrSEREXP))
                                                            {
                                                                DateTime myDate = Convert.ToDateTime(StrSEREXP);
                                                                StrSEREXP = myDate.ToString("ddMMMyyyy").ToUpper();
                                                            }
                                                        }
                                                    }
                                                    else if (tableName.Equals("CDBSEScripMaster"))
                                                    {
                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("FUT"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                            if (IsValidDate(StrSEREXP))
                                                            {
                                                                DateTime myDate = Convert.ToDateTime(StrSEREXP);
                                                                StrSEREXP = myDate.ToString("ddMMMyyyy").ToUpper();
                                                            }
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("CUR"))
                                                        {
                                                            StrSEREXP = "SPOT";
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("OPT"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                            if (IsValidDate(StrSEREXP))
                                                            {
                                                                DateTime myDate = Convert.ToDateTime(StrSEREXP);
                                                                StrSEREXP = myDate.ToString("ddMMMyyyy").ToUpper();
                                                            }
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("SPRE"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                            if (IsValidDate(StrSEREXP))
                                                            {
                                                                DateTime myDate = Convert.ToDateTime(StrSEREXP);
                                                                StrSEREXP = myDate.ToString("ddMMMyyyy").ToUpper();
                                                            }
                                                        }
                                                    }
                                                    else if (tableName.Equals("MCXSXScripMaster"))
                                                    {
                                                        // MCXSX follows the same four-way rule as the two
                                                        // currency tables above.
                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("FUT"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                            if (IsValidDate(StrSEREXP))
                                                            {
                                                                DateTime myDate = Convert.ToDateTime(StrSEREXP);
                                                                StrSEREXP = myDate.ToString("ddMMMyyyy").ToUpper();
                                                            }
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("CUR"))
                                                        {
                                                            StrSEREXP = "SPOT";
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("OPT"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                            if (IsValidDate(StrSEREXP))
                                                            {
                                                                DateTime myDate = Convert.ToDateTime(StrSEREXP);
                                                                StrSEREXP = myDate.ToString("ddMMMyyyy").ToUpper();
                                                            }
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("SPRE"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                            if (IsValidDate(StrSEREXP))
                                                            {
                                                                DateTime myDate = Convert.ToDateTime(StrSEREXP);
                                                                StrSEREXP = myDate.ToString("ddMMMyyyy").ToUpper();
                                                            }
                                                        }
                                                    }
                                                    else if (tableName.Equals("MCXSXEQScripMaster"))
                                                    {
                                                        // The MCXSXEQ series is taken untrimmed here, while
                                                        // the scrip code case trims it.
                                                        StrSEREXP = TempRows[rowLoop]["Series"].ToString();
                                                    }
                                                    else if (tableName.Equals("MCXSXFOScripMaster"))
                                                    {
                                                        // MCXSXFO formats every parseable expiry without
                                                        // looking at the instrument name.
                                                        StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                        if (IsValidDate(StrSEREXP))
                                                        {
                                                            StrSEREXP = Convert.ToDateTime(StrSEREXP).ToString("ddMMMyyyy").ToUpper();
                                                        }
                                                    }

                                                    // The value is written even when empty, so rows of
                                                    // an unmatched table or instrument get an empty
                                                    // string in this field rather than no value.
                                                    externalField.SetFieldValue(fieldName, StrSEREXP);
                                                }
                                                break;

                                            // Same choice of source as SEREXP but kept raw for
                                            // sorting: expiry strings are not reformatted, and
                                            // only cash-table series are trimmed. Coverage differs
                                            // from SEREXP: NCDEX also accepts OPTIDX, an MCX or
                                            // COMNSE "COM" row stores the instrument value itself
                                            // instead of empty, the currency tables give no value
                                            // for options or spreads, and NSEL, ACE, MCXSXEQ and
                                            // MCXSXFO rows get an empty string.
                                            case ("SEREXPSORT"):
                                                {
                                                    //SEREXP field value will be (Series for Spot Markets) & (Expiry Date for Derivative Markets)
                                                    string StrSEREXP = String.Empty;
                                                    if (tableName.Equals("BSEScripMaster") ||
                                                            tableName.Equals("NSEScripMaster") || tableName.Equals("OFSNSEScripMaster"))
                                                    {
                                                        // Cash-table series is trimmed here but not in
                                                        // SEREXP, so the two fields can differ by padding.
                                                        StrSEREXP = TempRows[rowLoop]["Series"].ToString().Trim();
                                                    }
                                                    else if (tableName.Equals("FONSEScripMaster") ||
                                                            tableName.Equals("FOBSEScripMaster"))
                                                    {
                                                        StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                    }
                                                    else if (tableName.Equals("NCDEXScripMaster"))
                                                    {
                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTCOM")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTIDX")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("SPREAD")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTFUT")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTIDX"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();
                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("COM"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["InstrumentName"].ToString();
                                                        }

                                                    }
                                                    //MCXScripMaster
                                                    else if (tableName.Equals("MCXScripMaster"))
                                                    {

                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTCOM")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("FUTIDX")
                                                            || TempRows[rowLoop]["InstrumentName"].ToString().Equals("SPREAD")
                                                             || TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTFUT")
                                                             || TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTCOM")
                                                             || TempRows[rowLoop]["InstrumentName"].ToString().Equals("OPTIDX"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();

                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("COM"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["InstrumentName"].ToString();

                                                        }

                                                    }
                                                    else if (tableName.Equals("COMNSEScripMaster"))
                                                    {

                                                        if (TempRows[rowLoop]["InstrumentType"].ToString().Equals("FUTURE")

                                                            || TempRows[rowLoop]["InstrumentType"].ToString().Equals("SPREAD")
                                                             || TempRows[rowLoop]["InstrumentType"].ToString().Equals("OPTION"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();

                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentType"].ToString().Equals("COM"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["InstrumentType"].ToString();

                                                        }

                                                    }
                                                    else if (tableName.Equals("CDNSEScripMaster"))
                                                    {

                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("FUT"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();

                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("CUR"))
                                                        {
                                                            StrSEREXP = "SPOT";

                                                        }

                                                    }
                                                    else if (tableName.Equals("CDBSEScripMaster"))
                                                    {

                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("FUT"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();

                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("CUR"))
                                                        {
                                                            StrSEREXP = "SPOT";

                                                        }

                                                    }
                                                    else if (tableName.Equals("MCXSXScripMaster"))
                                                    {

                                                        if (TempRows[rowLoop]["InstrumentName"].ToString().StartsWith("FUT"))
                                                        {
                                                            StrSEREXP = TempRows[rowLoop]["ExpiryDate"].ToString();

                                                        }
                                                        else if (TempRows[rowLoop]["InstrumentName"].ToString().Equals("CUR"))
                                                        {
                                                            StrSEREXP = "SPOT";
                                                        }
                                                    }
                                                    // As with SEREXP, an empty string is written when no
                                                    // rule matched.
                                                    externalField.SetFieldValue(fieldName, StrSEREXP);
                                                }
                                                break;

                                        }
                                        // Ends the CAL branch for every inner case, matched or
                                        // not.
                                        break;

                                    // This marker fills the field from the first element of the
                                    // shared instrumentTypeList, so every row gets the same value
                                    // and the list must hold at least one element.
                                    case ("INSTRUMENTTYPE"):
                                        {

                                            externalField.SetFieldValue(fieldName, instrumentTypeList[0]);
                                        }
                                        break;
                                    // This marker reads the row's LotSize column, so every table
                                    // whose mapping uses it needs that column; the DataRow indexer
                                    // throws for a column the table lacks.
                                    case ("MARKETLOT"):
                                        {
                                            externalField.SetFieldValue(fieldName, TempRows[rowLoop]["LotSize"].ToString());
                                        }
                                        break;
                                    default:
                                        {// Here normal paramaters can be inserted according to InfoTXT File.    
                                            // Any other mapping value is taken as a column name
                                            // and copied as text when the row's table has it, with
                                            // DBNull giving an empty string. A missing column
                                            // leaves the field unset, except MARKETTYPE on
                                            // OFSNSEScripMaster rows, which falls back to the
                                            // constant "N".
                                            if (TempRows[rowLoop].Table.Columns.Contains(dbFieldName))
                                            {
                                                externalField.SetFieldValue(fieldName, TempRows[rowLoop][dbFieldName].ToString());

                                            }
                                            else if ((fieldName.Equals("MARKETTYPE")) && (tableName.Equals("OFSNSEScripMaster")))
                                            {
                                                externalField.SetFieldValue(fieldName, "N");
                                            }
                                        }

                                        break;


                                }
                            }

                            //Fill the data into the cache
                            if (!isFullMapRequired)
                            {
                                SetValueToCache(externalField);
                            }
                            // Counts filled slots; once it reaches the array length the method
                            // returns at once, so rows beyond the output capacity, in this table
                            // or later ones, are never read. If all rows together number fewer
                            // than the array length, the trailing slots keep whatever they held
                            // before.
                            index++;
                            if (index == returnlookUpObjects.Length)
                                return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get the data from the database according to the Given the parameters.
        /// 
        /// </summary>
        /// <param name="fieldList">The name of the given field list.[* for all]</param>
        /// <param name="queryParams">the collection of the queryParams[optional]</param>
        /// <param name="searchString">the string for search string [optional]</param>
        /// <param name="tableName">the name of the table from which we have to fetch the data[optional]</param>
        /// <param name="orderByFieldName"></param>
        /// <returns></returns>
        private static DataRow[] GetLookUpRows(string fieldList, string[] queryParams, string searchString, string tableName, string orderByFieldName)
        {
            // Placeholders {0}, {1} and so on in searchString are replaced by the matching
            // queryParams with single quotes doubled; the resulting filter, with the field list,
            // table and order column, goes to LookupTable, whose rows are returned as they come.
            string filter = ReplacePlaceHolders(searchString, queryParams);
            return LookupTable(tableName, fieldList, filter, orderByFieldName);
        }

        /// <summary>
        /// get the number of months from the given date.
        /// </summary>
        /// <param name="expiryDate">the date from which we want the number of months.</param>
        /// <returns>The number of months.</returns>
        private static string GetMonthsFromDate(string expiryDate)
        {
            DateTime myDate;

            // Convert.ToDateTime gives DateTime.MinValue for a null string and throws for text it
            // cannot parse, and nothing here catches that, so callers must pass a parseable date.
            myDate = Convert.ToDateTime(expiryDate);
            //Today

            DateTime today = DateTime.Today;
            if (_ExpDt != null)
            {
                _ExpDt.IndexOf(expiryDate);
            }

            // Month distance counted in whole calendar months, ignoring days: today's year times
            // 12 plus month, minus the same for the expiry. An expiry two months ahead gives -2,
            // one a month back gives 1, and the day of the month plays no part.
            int days = (today.Year * 12 + today.Month) - (myDate.Year * 12 + myDate.Month);

            // Returns the number of months if the Index differs 
            if (days == 0)
            {
                // Same month as today: both branches return "1-MON" unless _ExpDt is set, in which
                // case its first element, upper-cased, is returned instead.
                if (!IsCurrentMonthExpiryDateExpired())
                {
                    int dayDifference = Math.Abs(today.Day - myDate.Day);
                    if (dayDifference < 0)
                        return string.Empty;
                    else
                    {
                        if (_ExpDt != null)
                        {
                            return (_ExpDt[0].ToString().ToUpper());
                        }
                        return "1-MON";
                    }
                }
                else
                {
                    if (_ExpDt != null)
                    {
                        return (_ExpDt[0].ToString().ToUpper());
                    }
                    return "1-MON";
                }
            }
            else
            {
                // A non-null _ExpDt overrides the month count in this branch too, returning its
                // first element upper-cased.
                if (_ExpDt != null)
                {
                    return _ExpDt[0].ToString().ToUpper();
                }
                // For other months the absolute distance is used, plus one while this month's
                // expiry is still ahead. Example: an expiry two months ahead gives |-2| + 1 =
                // "3-MON" before this month's expiry and "2-MON" after it. Past expiries use the
                // same absolute value, so one month back gives "2-MON" or "1-MON".
                if (!IsCurrentMonthExpiryDateExpired())
                {
                    return (Math.Abs(days) + 1) + "-MON";
                }
                else
                {
                    return Math.Abs(days) + "-MON";
                }
            }
        }
        /// <summary>
        /// Get the value of the particular column
        /// </summary>
        /// <param name="dr">the dataRow object for the specific record.</param>
        /// <param name="columnName">Thy type/name of the column from which we have to get value.</param>
        /// <returns>value of that Column</returns>
        private static string GetColumnValue(DataRow dr, string columnName)
        {
            // A column the row does not have makes the DataRow indexer throw, which is caught, so
            // missing columns and DBNull values both come back as an empty string.
            try
            {
                return dr[columnName].ToString();    //get the code


            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Get the respective ExpiryDate value
        /// </summary>
        /// <param name="expiryDate">Expiry date from which we have to get the value.</param>
        /// <returns>the Expirydate Value.</returns>
        /// 
        private static DateTime GetExpiryDate(string expiryDate, string dateDelemeter)
        {

            // Null, empty or blank input, and text that does not parse in the current culture, all
            // give DateTime.MinValue instead of an exception, so callers test the result against
            // MinValue.
            if (expiryDate == null || expiryDate.Trim().Length == 0)
            {
                return DateTime.MinValue;
            }
            try
            {
                return Convert.ToDateTime(expiryDate);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// To create the filter for the SQL query "SELECT"  
        /// </summary>
        /// <param name="filter">the string filter in which we are replacing the place holders</param>
        /// <param name="values">the array of strings with which we have to replace the old strings.</param>
        /// <returns>a string according to the queryparams and the numeric strings</returns>
        private static string ReplacePlaceHolders(string filter, string[] values)
        {
            // A null values array leaves the filter untouched. Placeholder {i} is replaced by
            // values[i] in index order, every occurrence each time. Example: "Symbol = '{0}' AND
            // Series = '{1}'" with "A'B" and "EQ" gives "Symbol = 'A''B' AND Series = 'EQ'".
            // Placeholders with no matching value stay in the text, and a null element removes its
            // placeholder, since string.Replace treats a null replacement as empty.
            if (values == null)
                return filter;
            for (int index = 0; index < values.Length; index++)
            {
                filter = filter.Replace("{" + index.ToString() + "}", EscapeFilterValue(values[index]));
            }
            return filter;

        }

        /// <summary>
        /// Doubles the single quotes of a value so that it stays a literal inside the filter.
        /// </summary>
        /// <param name="value">the value to be placed in the filter.</param>
        /// <returns>the value with its single quotes doubled.</returns>
        private static string EscapeFilterValue(string value)
        {
            // Doubling each quote keeps a value containing ' from ending the quoted literal it is
            // placed in: "A'B" becomes "A''B". Null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Set the data to the cache hash table.
        /// </summary>
        /// <param name="lookUpObject">the ExternalFields object to set in the hashTable.</param>
        private static void SetValueToCache(ExternalFields lookUpObject)
        {
            try
            {

                // The key is the EXCHANGE value followed directly by TOKEN, with no separator:
                // "NSE" and "1234" give "NSE1234". Any exception while reading fields or writing
                // the maps is caught below, leaving the object not fully cached.
                if (lookUpObject != null)
                {
                    string umc = string.Empty;
                    string excg = lookUpObject.GetFieldValue("EXCHANGE").ToString();
                    umc = lookUpObject.GetFieldValue("EXCHANGE") + lookUpObject.GetFieldValue("TOKEN").ToString();


                    // Entries are added when the exchange and token key or the DFC code is not yet
                    // present; a record already cached under both is left as it was and is
                    // counted as refreshed instead.
                    if (!_cacheData.ContainsKey(umc) || !_dfcCacheMap.ContainsKey(lookUpObject.GetFieldValue("DFCSCRIPCODE").ToString()))
                    {

                        // All three maps are written together so that the DFC code and the trading
                        // code both resolve to the same exchange-token key; an entry already under
                        // any of these keys is replaced. _cacheCount rises on each such write,
                        // including a replacement under an existing exchange-token key whose DFC
                        // code was new.
                        _cacheData[umc] = lookUpObject;
                        _dfcCacheMap[lookUpObject.GetFieldValue("DFCSCRIPCODE").ToString()] = umc;
                        _tradingCacheMap[lookUpObject.GetFieldValue("TRADINGSCRIPCODE").ToString()] = umc;

                        _cacheCount++;
                    }

                    else
                        _cacheRefreshed++;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, prefixed with the method name; the
                // exception does not reach the caller, so a filling loop carries on with its next
                // row.
                ErrorLogger.Errorlog("SetValueToCache " + ex.Message);
            }
        }
        /// <summary>
        /// Returns the cached object for an exchange-token key, or null, counting the lookup in
        /// _cachecHits or _cacheMissed.
        /// </summary>
        private static ExternalFields GetValueFromCache(string umc)
        {
            if (_cacheData.ContainsKey(umc))
            {
                _cachecHits++;
                return _cacheData[umc];
            }
            else
            {
                _cacheMissed++;
                return null;
            }
        }



        /// <summary>
        /// Resolves a DFC scrip code to its exchange-token key and then to the cached object. A
        /// null, blank or unknown code counts one miss and returns null; a known code whose key is
        /// no longer in _cacheData counts its miss inside GetValueFromCache. The code is matched
        /// exactly, with no trimming.
        /// </summary>
        private static ExternalFields GetCachedDataByDFCMapKey(string dfcMapKey)
        {
            if (dfcMapKey != null && dfcMapKey.Trim().Length > 0 && _dfcCacheMap.ContainsKey(dfcMapKey))
            {

                return GetValueFromCache(_dfcCacheMap[dfcMapKey]);
            }
            else
            {
                _cacheMissed++;
                return null;
            }
        }
        /// <summary>
        /// Same two-step lookup through the trading scrip code map, with the same counting of
        /// misses.
        /// </summary>
        private static ExternalFields GetCachedDataByTradingMapKey(string tradingMapKey)
        {
            if (tradingMapKey != null && tradingMapKey.Trim().Length > 0 && _tradingCacheMap.ContainsKey(tradingMapKey))
            {

                return GetValueFromCache(_tradingCacheMap[tradingMapKey]);
            }
            else
            {
                _cacheMissed++;
                return null;
            }
        }

        /// <summary>
        /// True when DateTime.Parse accepts the text in the current culture; null, empty and
        /// unparseable text all return false rather than throwing.
        /// </summary>
        private static bool IsValidDate(string date)
        {
            try
            {
                DateTime checkfrmdate = DateTime.Parse(date);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This method retrieve the index Map Up Paths
        /// </summary>
        /// <returns>value that string path</returns>
        private static Dictionary<string, string> GetIndexMappings()
        {
            // The data-access object is disposed when the using block ends, after the mapping
            // dictionary has been obtained from it.
            using (ScripMappingDAL objDAL = new ScripMappingDAL())
            {
                return objDAL.GetIndexeSecuritiesMappings();

            }

        }

        /// <summary>
        /// Keeps a reference to the given map, not a copy, then adds to _indexValueMappings a
        /// reverse entry from each value to its key. Entries already there are kept, so when two
        /// keys share a value the key enumerated first wins, and a later call adds only values not
        /// yet present. Any exception is swallowed, leaving whatever was added up to that point.
        /// </summary>
        public static void FillIndexMappings(Dictionary<string, string> IndexMappings)
        {
            try
            {
                _indexMappings = IndexMappings;
                if (_indexMappings != null && _indexMappings.Count > 0)
                {
                    foreach (string key in _indexMappings.Keys)
                    {
                        if (!_indexValueMappings.ContainsKey(_indexMappings[key]))
                        {
                            _indexValueMappings.Add(_indexMappings[key], key);
                        }
                    }
                }
            }
            catch
            {
            }

        }

        private static void GetDistinctExpiryDates()
        {
            // Reads the distinct FONSEScripMaster expiry dates with an empty filter, ordered by
            // ExpiryDate, and appends each value that converts to a date to the shared
            // _expiryDates list; null, empty or unconvertible values are skipped.
            DataRow[] expiryDates = LookupTable("FONSEScripMaster", "Distinct ExpiryDate", "", "ExpiryDate");


            if (expiryDates != null && expiryDates.Length > 0)
            {
                string expiryDate;
                DateTime convertedDate;

                foreach (DataRow expiryDateEntry in expiryDates)
                {
                    if (expiryDateEntry != null && expiryDateEntry[0] != null)
                    {
                        expiryDate = expiryDateEntry[0].ToString();

                        if (!string.IsNullOrEmpty(expiryDate) && CanConvertToDateTime(expiryDate, out convertedDate))
                        {
                            _expiryDates.Add(convertedDate);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether this month's expiry has passed: true when the list is missing or empty,
        /// when no listed date falls in the current month and year, or when that date is before
        /// today; false only when this month's expiry is today or later.
        /// </summary>
        private static bool IsCurrentMonthExpiryDateExpired()
        {
            if (_expiryDates == null || _expiryDates.Count == 0)
            {
                // With no dates loaded, every call reports the expiry as passed, so
                // GetMonthsFromDate uses the plain month distance without the extra month.
                return true;
            }

            DateTime currentMonthExpiryDate = DateTime.MinValue;

            // The first date in list order that falls in this month is used; with the dates loaded
            // ordered by ExpiryDate, that is the earliest such date.
            foreach (DateTime expiryDate in _expiryDates)
            {
                if (expiryDate.Month.Equals(DateTime.Today.Month) && expiryDate.Year.Equals(DateTime.Today.Year))
                {
                    currentMonthExpiryDate = expiryDate;
                    break;
                }
            }

            // MinValue stands for "no date this month", so that case falls through to true.
            if (!currentMonthExpiryDate.Equals(DateTime.MinValue))
            {
                // Formatting as a short date and parsing back keeps only the date part in the
                // current culture, so an expiry of today counts as not yet passed whatever its
                // time of day.
                if (DateTime.Parse(currentMonthExpiryDate.ToShortDateString()) >= DateTime.Parse(DateTime.Today.ToShortDateString()))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The out value is set to MinValue first so it is defined on every return path; null or
        /// empty text returns false without parsing, and a parse failure is caught and returns
        /// false.
        /// </summary>
        private static bool CanConvertToDateTime(string expiryDate, out DateTime dateTime)
        {
            dateTime = DateTime.MinValue;
            try
            {
                if (expiryDate == null || expiryDate.Length == 0)
                {
                    return false;
                }
                // Convert.ToDateTime parses with the current culture, like IsValidDate, so both
                // helpers agree on which texts are dates.
                dateTime = Convert.ToDateTime(expiryDate);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool ISNumeric(object valueToCheck)
        {
            try
            {
                if (valueToCheck != null)
                {
                    if (string.IsNullOrEmpty(valueToCheck.ToString()))
                    {
                        return false;
                    }
                    // The converted number is discarded; only whether conversion throws matters.
                    // Example: "12.5" returns true and "12a" returns false.
                    Convert.ToDouble(valueToCheck);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        #endregion

    }
}
