/*
 * Keeps a per-instance table of named field values and, once per type load, builds static tables
 * that map field names to source column names for each kind of scrip master table. The static
 * initializer of mShortMap calls SetShortMappings, which fills a short key list and then calls one
 * Set…ColumnMappings method per table. Each of those methods fills a full map and then, through
 * setShortHashMaps, copies into a paired short map only the keys that appear in the short list.
 * GetColumnMappingKeysCollection hands out the full or short map for a table name. Instances store
 * values under uppercased keys through SetFieldValue and read them back through GetFieldValue.
 */
using System;
using System.Collections;
using EltaDor.Utility;

namespace EltaDor.Framework.Trading
{
    /// <summary>
    /// Serialization covers only the instance fields: the field table, the object type string and
    /// the flag. The static mapping tables are not instance state; they are built again when the
    /// type loads.
    /// </summary>
    [Serializable]
    public class ExternalFields : DataFeed.IExternalFields
    {

        /// <summary>
        /// These names are the keys of the static mapping tables and of the per-instance field
        /// table. They are all uppercase except EO_ANY_ISIN_NO. Because both field accessors
        /// uppercase their key, reading and writing with any of these constants (or any casing of
        /// them) reaches the same entry.
        /// </summary>
        public const string EO_EXCHANGE = "EXCHANGE";
        public const string EO_MARKETTYPE = "MARKETTYPE";
        public const string EO_INSTRUMENTTYPE = "INSTRUMENTTYPE";
        public const string EO_INSTRUMENTGROUP = "INSTRUMENTGROUP";
        public const string EO_INSTRUMENTNAME = "INSTRUMENTNAME";
        public const string EO_TOKEN = "TOKEN";
        public const string EO_SHORTNAME = "SHORTNAME";
        public const string EO_SERIES = "SERIES";
        public const string EO_GROUP = "GROUP";
        public const string EO_COMPANYNAME = "COMPANYNAME";
        public const string EO_EXPIRYDATE = "EXPIRYDATE";
        public const string EO_STRIKEPRICE = "STRIKEPRICE";
        public const string EO_OPTIONTYPE = "OPTIONTYPE";
        public const string EO_ISOPTION = "ISOPTION";
        public const string EO_ISEQUITY = "ISEQUITY";
        public const string EO_ISFUTURE = "ISFUTURE";
        public const string EO_SEREXP = "SEREXP";
        public const string EO_LOTSIZE = "LOTSIZE";
        public const string EO_DFCSCRIPCODE = "DFCSCRIPCODE";
        public const string EO_DERIVATIVECHAINSCRIPCODE = "DERIVATIVECHAINSCRIPCODE";
        public const string EO_TRADINGSCRIPCODE = "TRADINGSCRIPCODE";
        public const string EO_52WEEKSHIGH = "52WEEKSHIGH";
        public const string EO_52WEEKSLOW = "52WEEKSLOW";
        public const string EO_EXPOSUREMULTIPLIER = "EXPOSUREMULTIPLIER";
        public const string EO_ISINCODE = "ISINCODE";
        public const string EO_HIGHPRICERANGE = "HIGHPRICERANGE";
        public const string EO_LOWPRICERANGE = "LOWPRICERANGE";
        public const string EO_MARKETLOT = "MARKETLOT";
        public const string EO_PRICETICK = "PRICETICK";
        public const string EO_ = "";
        public const string EO_PRICEQUOTATION = "PRICEQUOTATION";
        public const string EO_PRICEUNIT = "PRICEUNIT";
        public const string EO_ANY_COMMON_CODE = "COMMONCODE";
        public const string EO_ANY_NSE_CODE = "NSECODE";
        public const string EO_ANY_BSE_CODE = "BSECODE";
        /// <summary>
        /// This is the only mixed-case key name. In the ANY table it is used as written. In an
        /// instance's field table it is stored as "ISIN_NO", because SetFieldValue uppercases it,
        /// and GetFieldValue does the same on the way back.
        /// </summary>
        public const string EO_ANY_ISIN_NO = "ISIN_No";
        public const string EO_PRICEQUOTEUNIT = "PRICEQUOTEUNIT";
        public const string EO_TRADINGUNITFACTOR = "TRADINGUNITFACTOR";
        public const string EO_REMARKS = "REMARKS";
        public const string EO_EXPIRYMONTH = "EXPIRYMONTH";
        private string mExternalObjectType;
        private bool mIsFull;

        /// <summary>
        /// Maps uppercased field names to values of any type, null included, since Hashtable
        /// accepts null values. The constructor creates it, so the null checks in the accessors
        /// only return their fallbacks if it is later cleared to null.
        /// </summary>
        private Hashtable mLookUpFields;
        /// <summary>
        /// Static field initializers run in text order, so this one runs before any other static
        /// use of the type and fills every mapping table below. Those table fields have no
        /// initializers, so they keep what SetShortMappings assigns. Adding "= new Hashtable()" to
        /// any of them would run afterwards and replace the filled table with an empty one.
        /// </summary>
        private static ArrayList mShortMap = SetShortMappings();

        /// <summary>
        /// Each instance starts with an empty field table of its own. The two arguments are only
        /// stored here.
        /// </summary>
        public ExternalFields(string externalObjectType, bool isFull)
        {
            mLookUpFields = new Hashtable();
            mExternalObjectType = externalObjectType;
            this.mIsFull = isFull;
        }
        #region Scrip Master Field Mappings

        /// <summary>
        /// Full maps: field name to source column name, or to the literal "CAL" where no column is
        /// named. One of these exists per table type and is shared by the whole process.
        /// </summary>
        private static Hashtable mBSEScripMasterColMap;
        private static Hashtable mNSEScripMasterColMap;
        private static Hashtable mFONSEScripMasterColMap;
        private static Hashtable mNSELScripMasterColMap;
        private static Hashtable mMCXSXEQScripMasterColMap;
        private static Hashtable mFOBSEScripMasterColMap;
        private static Hashtable mNCDEXScripMasterColMap;
        private static Hashtable mMCXScripMasterColMap;
        private static Hashtable mCOMNSEScripMasterColMap;

        /// <summary>
        /// Short maps: the subset of the matching full map whose keys are in the short list, with
        /// the same values. Each is filled by setShortHashMaps at the end of its Set method.
        /// </summary>
        private static Hashtable mBSEScripMasterShortColMap;
        private static Hashtable mNSEScripMasterShortColMap;
        private static Hashtable mFONSEScripMasterShortColMap;
        private static Hashtable mFOBSEScripMasterShortColMap;
        private static Hashtable mNCDEXScripMasterShortColMap;
        private static Hashtable mMCXScripMasterShortColMap;
        private static Hashtable mCOMNSEScripMasterShortColMap;

        private static Hashtable mCDNSEScripMasterColMap;
        private static Hashtable mCDNSEScripMasterShortColMap;
        private static Hashtable mCDBSEScripMasterColMap;
        private static Hashtable mCDBSEScripMasterShortColMap;
        /// <summary>
        /// The ANY table has only a full map. GetColumnMappingKeysCollection returns it whatever
        /// isFull is.
        /// </summary>
        private static Hashtable mANYScripMasterColMap;


        private static Hashtable mACEScripMasterColMap;
        private static Hashtable mACEScripMasterShortColMap;

        private static Hashtable mMCXSXScripMasterColMap;
        private static Hashtable mMCXSXFOScripMasterColMap;
        private static Hashtable mMCXSXScripMasterShortColMap;
        private static Hashtable mMCXSXFOScripMasterShortColMap;

        private static Hashtable mNSELScripMasterShortColMap;
        private static Hashtable mMCXSXEQScripMasterShortColMap;

        private static Hashtable mOFSNSEScripMasterColMap;
        private static Hashtable mOFSNSEScripMasterShortColMap;
        
        /// <summary>
        /// Returns the shared static Hashtable itself, not a copy, so anything a caller adds or
        /// removes is seen by every later caller. isFull picks the full map over the short one. The
        /// switch compares strings exactly, so "bsescripmaster" falls to the default case.
        /// </summary>
        public static Hashtable GetColumnMappingKeysCollection(string tableName, bool isFull)
        {
            switch (tableName)
            {
                case "BSEScripMaster":
                    if (isFull)
                        return mBSEScripMasterColMap;
                    else
                        return mBSEScripMasterShortColMap;
                case "FOBSEScripMaster":
                    if (isFull)
                        return mFOBSEScripMasterColMap;
                    else
                        return mFOBSEScripMasterShortColMap;
                case "NSEScripMaster":
                    if (isFull)
                        return mNSEScripMasterColMap;
                    else
                        return mNSEScripMasterShortColMap;
                case "FONSEScripMaster":
                    if (isFull)
                        return mFONSEScripMasterColMap;
                    else
                        return mFONSEScripMasterShortColMap;
                case "NCDEXScripMaster":
                    if (isFull)
                        return mNCDEXScripMasterColMap;
                    else
                        return mNCDEXScripMasterShortColMap;
                case "MCXScripMaster":
                    if (isFull)
                        return mMCXScripMasterColMap;
                    else
                        return mMCXScripMasterShortColMap;
                case "CDNSEScripMaster":
                    if (isFull)
                        return mCDNSEScripMasterColMap;
                    else
                        return mCDNSEScripMasterShortColMap;
                case "CDBSEScripMaster":
                    if (isFull)
                        return mCDBSEScripMasterColMap;
                    else
                        return mCDBSEScripMasterShortColMap;
                // There is no short ANY map, so isFull is ignored and the full map is returned in
                // both cases.
                case "ANYScripMaster":
                    return mANYScripMasterColMap;
                case "MCXSXScripMaster":
                    if (isFull)
                        return mMCXSXScripMasterColMap;
                    else
                        return mMCXSXScripMasterShortColMap;
                case "OFSNSEScripMaster":
                    if (isFull)
                        return mOFSNSEScripMasterColMap;
                    else
                        return mOFSNSEScripMasterShortColMap;
                case "COMNSEScripMaster":
                    if (isFull)
                        return mCOMNSEScripMasterColMap;
                    else
                        return mCOMNSEScripMasterShortColMap;
                // An unrecognised table name gives null rather than an empty map, so callers must
                // check before enumerating the result.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Runs once, from the mShortMap initializer. It builds the ordered list of keys kept in
        /// short maps and then fills every exchange table.
        /// </summary>
        private static ArrayList SetShortMappings()
        {
            // setShortHashMaps reads this field. It must therefore be assigned and filled here,
            // before any of the Set…ColumnMappings calls below run.
            mShortMap = new ArrayList();
            mShortMap.Add(EO_EXCHANGE);
            mShortMap.Add(EO_MARKETTYPE);
            mShortMap.Add(EO_INSTRUMENTTYPE);
            mShortMap.Add(EO_INSTRUMENTGROUP);
            mShortMap.Add(EO_INSTRUMENTNAME);
            mShortMap.Add(EO_SEREXP);
            // Literal keys such as this one have no EO_ constant. The spelling must match the keys
            // used in the Set methods exactly, because Hashtable lookups here are case-sensitive.
            mShortMap.Add("SEREXPSORT");
            mShortMap.Add(EO_TOKEN);
            mShortMap.Add(EO_SHORTNAME);
            mShortMap.Add(EO_SERIES);
            mShortMap.Add(EO_GROUP);
            mShortMap.Add(EO_COMPANYNAME);
            mShortMap.Add(EO_EXPIRYDATE);
            mShortMap.Add(EO_STRIKEPRICE);
            mShortMap.Add(EO_OPTIONTYPE);
            mShortMap.Add(EO_52WEEKSHIGH);
            mShortMap.Add(EO_52WEEKSLOW);
            mShortMap.Add(EO_ISOPTION);
            mShortMap.Add(EO_ISEQUITY);
            mShortMap.Add(EO_ISFUTURE);
            mShortMap.Add(EO_LOTSIZE);
            mShortMap.Add(EO_DFCSCRIPCODE);
            mShortMap.Add(EO_TRADINGSCRIPCODE);
            mShortMap.Add(EO_DERIVATIVECHAINSCRIPCODE);
            mShortMap.Add(EO_PRICEUNIT);
            mShortMap.Add("QTYUNIT");
            mShortMap.Add(EO_REMARKS);
            mShortMap.Add(EO_EXPIRYMONTH);
            // Only the uppercase spelling is listed. The MCX and COMNSE maps use "PQFACTOR" and
            // keep it in their short maps. The NSEL, MCXSXEQ, NCDEX, ACE, CDNSE, MCXSX and MCXSXFO
            // maps use "PQFactor", and that key is not copied.
            mShortMap.Add("PQFACTOR");
            // Each call fills its own pair of static fields, so the order among these calls does
            // not change any result. They only have to come after the short list is complete.
            SetBSEColumnMappings();
            SetNSEColumnMappings();
            SetOFSNSEColumnMappings();
            SetFONSEColumnMappings();
            SetNCDEXColumnMappings();
            SetMCXColumnMappings();
            SetFOBSEColumnMappings();
            SetCDNSEColumnMappings();
            SetCDBSEColumnMappings();
            SetANYColumnMappings();
            SetACEColumnMappings();
            SetMCXSXColumnMappings();
            SetNSELColumnMappings();
            SetMCXSXEQColumnMappings();
            SetMCXSXFOColumnMappings();
            SetCOMNSEColumnMappings();
            return null;
        }

        /// <summary>
        /// Worked example: the full BSE map gets 17 entries. TICKSIZE, ISINCODE and GSM are not in
        /// the short list, so the short BSE map ends up with the other 14.
        /// </summary>
        private static void SetBSEColumnMappings()
        {
            // Hashtable.Add throws on a duplicate key. The empty catch swallows that, which would
            // leave the full map filled only up to the failing line and the short map empty,
            // because setShortHashMaps is the last step.
            try
            {
                mBSEScripMasterColMap = new Hashtable();
                mBSEScripMasterShortColMap = new Hashtable();
                // Several fields map to the literal "CAL" instead of a column name, so the value
                // alone does not say which field an entry belongs to; the key does.
                mBSEScripMasterColMap.Add(EO_EXCHANGE, "CAL");
                mBSEScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
                // The value is the string "SHORTNAME". All three scrip code fields are read from
                // the same column as the short name.
                mBSEScripMasterColMap.Add(EO_DFCSCRIPCODE, EO_SHORTNAME);
                mBSEScripMasterColMap.Add(EO_DERIVATIVECHAINSCRIPCODE, EO_SHORTNAME);
                mBSEScripMasterColMap.Add(EO_TRADINGSCRIPCODE, EO_SHORTNAME);
                mBSEScripMasterColMap.Add(EO_SEREXP, "CAL");
                mBSEScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
                mBSEScripMasterColMap.Add(EO_TOKEN, EO_TOKEN);
                mBSEScripMasterColMap.Add(EO_SHORTNAME, EO_SHORTNAME);
                mBSEScripMasterColMap.Add(EO_SERIES, EO_SERIES);
                // GROUP takes its value from the SERIES column, the same column SERIES itself
                // uses.
                mBSEScripMasterColMap.Add(EO_GROUP, EO_SERIES);
                mBSEScripMasterColMap.Add("TICKSIZE", "TICKSIZE");
                mBSEScripMasterColMap.Add(EO_LOTSIZE, EO_LOTSIZE);
                mBSEScripMasterColMap.Add(EO_COMPANYNAME, EO_COMPANYNAME);
                mBSEScripMasterColMap.Add(EO_ISINCODE, EO_ISINCODE);
                mBSEScripMasterColMap.Add("GSM", "GSM");
                mBSEScripMasterColMap.Add(EO_REMARKS, EO_REMARKS);
                setShortHashMaps(mBSEScripMasterColMap, mBSEScripMasterShortColMap);
            }
            catch { }
        }
        /// <summary>
        /// Differs from BSE: it adds MARKETTYPE and SEREXPSORT, and it maps all three scrip code
        /// fields to "CAL". With 19 entries, and TICKSIZE, ISINCODE and GSM dropped, the short NSE
        /// map has 16.
        /// </summary>
        private static void SetNSEColumnMappings()
        {
            try
            {
                mNSEScripMasterColMap = new Hashtable();
                mNSEScripMasterShortColMap = new Hashtable();
                mNSEScripMasterColMap.Add(EO_EXCHANGE, "CAL");
                mNSEScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
                mNSEScripMasterColMap.Add(EO_MARKETTYPE, EO_MARKETTYPE);
                mNSEScripMasterColMap.Add(EO_DFCSCRIPCODE, "CAL");
                mNSEScripMasterColMap.Add(EO_DERIVATIVECHAINSCRIPCODE, "CAL");
                mNSEScripMasterColMap.Add(EO_TRADINGSCRIPCODE, "CAL");
                mNSEScripMasterColMap.Add(EO_SEREXP, "CAL");
                mNSEScripMasterColMap.Add("SEREXPSORT", "CAL");
                mNSEScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
                mNSEScripMasterColMap.Add(EO_TOKEN, EO_TOKEN);
                mNSEScripMasterColMap.Add(EO_SERIES, EO_SERIES);
                mNSEScripMasterColMap.Add(EO_GROUP, EO_SERIES);
                mNSEScripMasterColMap.Add(EO_COMPANYNAME, EO_COMPANYNAME);
                mNSEScripMasterColMap.Add(EO_SHORTNAME, EO_SHORTNAME);
                mNSEScripMasterColMap.Add("TICKSIZE", "TICKSIZE");
                mNSEScripMasterColMap.Add(EO_ISINCODE, EO_ISINCODE);
                mNSEScripMasterColMap.Add(EO_LOTSIZE, EO_LOTSIZE);
                mNSEScripMasterColMap.Add(EO_REMARKS, EO_REMARKS);
                mNSEScripMasterColMap.Add("GSM", "GSM");

                setShortHashMaps(mNSEScripMasterColMap, mNSEScripMasterShortColMap);
            }
            catch { }
        }
        /// <summary>
        /// Same layout as NSE, except there is no DERIVATIVECHAINSCRIPCODE and no GSM entry.
        /// Looking that field up in either OFSNSE map returns null.
        /// </summary>
        private static void SetOFSNSEColumnMappings()
        {
            try
            {
                mOFSNSEScripMasterColMap = new Hashtable();
                mOFSNSEScripMasterShortColMap = new Hashtable();
                mOFSNSEScripMasterColMap.Add(EO_EXCHANGE, "CAL");
                mOFSNSEScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
                mOFSNSEScripMasterColMap.Add(EO_MARKETTYPE, EO_MARKETTYPE);
                mOFSNSEScripMasterColMap.Add(EO_DFCSCRIPCODE, "CAL");
                mOFSNSEScripMasterColMap.Add(EO_TRADINGSCRIPCODE, "CAL");
                mOFSNSEScripMasterColMap.Add(EO_SEREXP, "CAL");
                mOFSNSEScripMasterColMap.Add("SEREXPSORT", "CAL");
                mOFSNSEScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
                mOFSNSEScripMasterColMap.Add(EO_TOKEN,      EO_TOKEN);
                mOFSNSEScripMasterColMap.Add(EO_SERIES,     EO_SERIES);
                mOFSNSEScripMasterColMap.Add(EO_GROUP,      EO_SERIES);
                mOFSNSEScripMasterColMap.Add(EO_COMPANYNAME,EO_COMPANYNAME);
                mOFSNSEScripMasterColMap.Add(EO_SHORTNAME,  EO_SHORTNAME);
                mOFSNSEScripMasterColMap.Add("TICKSIZE", "TICKSIZE");
                mOFSNSEScripMasterColMap.Add(EO_ISINCODE,  EO_ISINCODE);
                mOFSNSEScripMasterColMap.Add(EO_LOTSIZE,    EO_LOTSIZE);
                mOFSNSEScripMasterColMap.Add(EO_REMARKS,    EO_REMARKS);

              
                setShortHashMaps(mOFSNSEScripMasterColMap, mOFSNSEScripMasterShortColMap);
            }
            catch { }
        }
        /// <summary>
        /// It has no try/catch-free path: the Add calls sit inside the try. There are no MARKETTYPE
        /// or REMARKS entries. "PQFactor" is mixed case, so it stays out of the short map, while
        /// PRICEUNIT and INSTRUMENTNAME are copied.
        /// </summary>
        private static void SetMCXSXEQColumnMappings()
        {
            try
            {
                mMCXSXEQScripMasterColMap = new Hashtable();
                mMCXSXEQScripMasterShortColMap = new Hashtable();
                mMCXSXEQScripMasterColMap.Add(EO_EXCHANGE, "CAL");
                mMCXSXEQScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
                mMCXSXEQScripMasterColMap.Add(EO_DFCSCRIPCODE, "CAL");
                mMCXSXEQScripMasterColMap.Add(EO_DERIVATIVECHAINSCRIPCODE, "CAL");
                mMCXSXEQScripMasterColMap.Add(EO_TRADINGSCRIPCODE, "CAL");
                mMCXSXEQScripMasterColMap.Add(EO_SEREXP, "CAL");
                mMCXSXEQScripMasterColMap.Add("SEREXPSORT", "CAL");
                mMCXSXEQScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
                mMCXSXEQScripMasterColMap.Add(EO_TOKEN, EO_TOKEN);
                mMCXSXEQScripMasterColMap.Add(EO_SERIES, EO_SERIES);
                mMCXSXEQScripMasterColMap.Add(EO_GROUP, EO_SERIES);
                mMCXSXEQScripMasterColMap.Add(EO_COMPANYNAME, EO_COMPANYNAME);
                mMCXSXEQScripMasterColMap.Add(EO_SHORTNAME, EO_SHORTNAME);
                mMCXSXEQScripMasterColMap.Add("TICKSIZE", "TICKSIZE");
                mMCXSXEQScripMasterColMap.Add(EO_ISINCODE, EO_ISINCODE);
                mMCXSXEQScripMasterColMap.Add(EO_INSTRUMENTNAME, EO_INSTRUMENTNAME);
                mMCXSXEQScripMasterColMap.Add(EO_LOTSIZE, EO_LOTSIZE);
                mMCXSXEQScripMasterColMap.Add("PQFactor", "PQFactor");
                mMCXSXEQScripMasterColMap.Add(EO_PRICEUNIT, EO_PRICEUNIT);

                setShortHashMaps(mMCXSXEQScripMasterColMap, mMCXSXEQScripMasterShortColMap);
            }
            catch { }
        }

        /// <summary>
        /// There are no SERIES or GROUP entries. As in BSE, the three scrip code fields all read
        /// the SHORTNAME column.
        /// </summary>
        private static void SetNSELColumnMappings()
        {
            try
            {
                mNSELScripMasterColMap = new Hashtable();
                mNSELScripMasterShortColMap = new Hashtable();
                mNSELScripMasterColMap.Add(EO_EXCHANGE, "CAL");
                mNSELScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
                mNSELScripMasterColMap.Add(EO_DFCSCRIPCODE, EO_SHORTNAME);
                mNSELScripMasterColMap.Add(EO_DERIVATIVECHAINSCRIPCODE, EO_SHORTNAME);
                mNSELScripMasterColMap.Add(EO_TRADINGSCRIPCODE, EO_SHORTNAME);
                mNSELScripMasterColMap.Add(EO_SEREXP, "CAL");
                mNSELScripMasterColMap.Add("SEREXPSORT", "CAL");
                mNSELScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
                mNSELScripMasterColMap.Add(EO_TOKEN, EO_TOKEN);
                mNSELScripMasterColMap.Add(EO_COMPANYNAME, EO_COMPANYNAME);
                mNSELScripMasterColMap.Add(EO_SHORTNAME, EO_SHORTNAME);
                mNSELScripMasterColMap.Add("TICKSIZE", "TICKSIZE");
                mNSELScripMasterColMap.Add(EO_ISINCODE, EO_ISINCODE);
                mNSELScripMasterColMap.Add(EO_INSTRUMENTNAME, EO_INSTRUMENTNAME);
                mNSELScripMasterColMap.Add(EO_LOTSIZE, EO_LOTSIZE);
                mNSELScripMasterColMap.Add("PQFactor", "PQFactor");
                mNSELScripMasterColMap.Add(EO_PRICEUNIT, EO_PRICEUNIT);

                setShortHashMaps(mNSELScripMasterColMap, mNSELScripMasterShortColMap);
            }
            catch { }
        }

        /// <summary>
        /// From here on many values are mixed-case column names such as "ContractName" and "Scrip",
        /// while the keys stay uppercase. Only keys decide what reaches the short map.
        /// </summary>
        private static void SetFONSEColumnMappings()
        {
            try
            {
                mFONSEScripMasterColMap = new Hashtable();
                mFONSEScripMasterShortColMap = new Hashtable();
                mFONSEScripMasterColMap.Add(EO_EXCHANGE, "CAL");
                mFONSEScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
                // Each of the three scrip code fields reads a different column: contract name,
                // short name and "Scrip".
                mFONSEScripMasterColMap.Add(EO_DFCSCRIPCODE, "ContractName");
                mFONSEScripMasterColMap.Add(EO_DERIVATIVECHAINSCRIPCODE, EO_SHORTNAME);
                mFONSEScripMasterColMap.Add(EO_TRADINGSCRIPCODE, "Scrip");
                mFONSEScripMasterColMap.Add(EO_SEREXP, "CAL");
                mFONSEScripMasterColMap.Add("SEREXPSORT", "CAL");
                mFONSEScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
                mFONSEScripMasterColMap.Add(EO_TOKEN, EO_TOKEN);
                mFONSEScripMasterColMap.Add(EO_SHORTNAME, EO_SHORTNAME);
                mFONSEScripMasterColMap.Add(EO_COMPANYNAME, EO_COMPANYNAME);
                mFONSEScripMasterColMap.Add("TICKSIZE", "TickSize");
                mFONSEScripMasterColMap.Add(EO_EXPIRYDATE, "ExpiryDate");
                mFONSEScripMasterColMap.Add(EO_STRIKEPRICE, "StrikePrice");
                mFONSEScripMasterColMap.Add(EO_INSTRUMENTNAME, "InstrumentName");
                mFONSEScripMasterColMap.Add(EO_OPTIONTYPE, "OptionType");
                mFONSEScripMasterColMap.Add(EO_LOTSIZE, "LotSize");
                // EXPIRYMONTH keeps an uppercase column name even though the neighbouring columns
                // are mixed case.
                mFONSEScripMasterColMap.Add(EO_EXPIRYMONTH, EO_EXPIRYMONTH);
                setShortHashMaps(mFONSEScripMasterColMap, mFONSEScripMasterShortColMap);
            }
            catch { }
        }
        /// <summary>
        /// There is no try/catch here. A duplicate key would throw out of SetShortMappings and the
        /// static initializer, and the type would then fail to initialise on every use.
        /// </summary>
        private static void SetNCDEXColumnMappings()
        {
            mNCDEXScripMasterColMap = new Hashtable();
            mNCDEXScripMasterShortColMap = new Hashtable();
            mNCDEXScripMasterColMap.Add(EO_EXCHANGE, "CAL");
            mNCDEXScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
            mNCDEXScripMasterColMap.Add(EO_DFCSCRIPCODE, "ContractName");
            mNCDEXScripMasterColMap.Add(EO_DERIVATIVECHAINSCRIPCODE, EO_SHORTNAME);
            mNCDEXScripMasterColMap.Add(EO_TRADINGSCRIPCODE, "Scrip");
            mNCDEXScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
            mNCDEXScripMasterColMap.Add(EO_SEREXP, "CAL");
            mNCDEXScripMasterColMap.Add("SEREXPSORT", "CAL");
            mNCDEXScripMasterColMap.Add(EO_TOKEN, EO_TOKEN);
            mNCDEXScripMasterColMap.Add(EO_INSTRUMENTNAME, EO_INSTRUMENTNAME);
            mNCDEXScripMasterColMap.Add(EO_SHORTNAME, EO_SHORTNAME);
            mNCDEXScripMasterColMap.Add(EO_COMPANYNAME, EO_COMPANYNAME);
            mNCDEXScripMasterColMap.Add("TICKSIZE", "TICKSIZE");
            mNCDEXScripMasterColMap.Add(EO_LOTSIZE, EO_LOTSIZE);
            mNCDEXScripMasterColMap.Add(EO_EXPIRYDATE, EO_EXPIRYDATE);
            mNCDEXScripMasterColMap.Add(EO_EXPIRYMONTH, EO_EXPIRYMONTH);
            mNCDEXScripMasterColMap.Add("PQFactor", "PQFactor");
            // QTYUNIT and PRICEUNIT are in the short list, so they reach the short NCDEX map.
            // "PQFactor" below does not, because its casing differs.
            mNCDEXScripMasterColMap.Add("QTYUNIT", "QTYUNIT");
            mNCDEXScripMasterColMap.Add(EO_PRICEUNIT, EO_PRICEUNIT);
            mNCDEXScripMasterColMap.Add(EO_STRIKEPRICE, "StrikePrice");
            mNCDEXScripMasterColMap.Add(EO_OPTIONTYPE, "OptionType");
            setShortHashMaps(mNCDEXScripMasterColMap, mNCDEXScripMasterShortColMap);
        }
        /// <summary>
        /// No try/catch, as in NCDEX. LONGINSTRUMENTTYPE and TICKSIZE are not in the short list, so
        /// they appear only in the full map.
        /// </summary>
        private static void SetMCXColumnMappings()
        {
            mMCXScripMasterColMap = new Hashtable();
            mMCXScripMasterShortColMap = new Hashtable();
            mMCXScripMasterColMap.Add(EO_EXCHANGE, "CAL");
            mMCXScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
            mMCXScripMasterColMap.Add("LONGINSTRUMENTTYPE", "CAL");
            mMCXScripMasterColMap.Add(EO_DFCSCRIPCODE, "ContractName");
            mMCXScripMasterColMap.Add(EO_DERIVATIVECHAINSCRIPCODE, EO_SHORTNAME);
            mMCXScripMasterColMap.Add(EO_TRADINGSCRIPCODE, "Scrip");
            mMCXScripMasterColMap.Add(EO_SEREXP, "CAL");
            mMCXScripMasterColMap.Add("SEREXPSORT", "CAL");
            mMCXScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
            mMCXScripMasterColMap.Add(EO_TOKEN, EO_TOKEN);
            mMCXScripMasterColMap.Add(EO_SHORTNAME, EO_SHORTNAME);
            mMCXScripMasterColMap.Add(EO_INSTRUMENTNAME, EO_INSTRUMENTNAME);
            mMCXScripMasterColMap.Add(EO_COMPANYNAME, EO_COMPANYNAME);
            mMCXScripMasterColMap.Add("TICKSIZE", "TICKSIZE");
            mMCXScripMasterColMap.Add(EO_LOTSIZE, EO_LOTSIZE);
            mMCXScripMasterColMap.Add(EO_EXPIRYDATE, EO_EXPIRYDATE);
            mMCXScripMasterColMap.Add(EO_EXPIRYMONTH, EO_EXPIRYMONTH);
            mMCXScripMasterColMap.Add("QTYUNIT", "QTYUNIT");
            mMCXScripMasterColMap.Add(EO_PRICEUNIT, EO_PRICEUNIT);
            // This uppercase key matches the short list, so unlike most tables the MCX short map
            // carries a PQ factor entry.
            mMCXScripMasterColMap.Add("PQFACTOR", "PQFACTOR");
            mMCXScripMasterColMap.Add(EO_REMARKS, EO_REMARKS);
            mMCXScripMasterColMap.Add(EO_STRIKEPRICE, "StrikePrice");
            mMCXScripMasterColMap.Add(EO_OPTIONTYPE, "OptionType");
            setShortHashMaps(mMCXScripMasterColMap, mMCXScripMasterShortColMap);
        }
        /// <summary>
        /// Has the same keys and values as the MCX map, entry for entry. A change to one of the two
        /// tables does not carry over to the other.
        /// </summary>
        private static void SetCOMNSEColumnMappings()
        {
            mCOMNSEScripMasterColMap = new Hashtable();
            mCOMNSEScripMasterShortColMap = new Hashtable();
            mCOMNSEScripMasterColMap.Add(EO_EXCHANGE, "CAL");
            mCOMNSEScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
            mCOMNSEScripMasterColMap.Add("LONGINSTRUMENTTYPE", "CAL");
            mCOMNSEScripMasterColMap.Add(EO_DFCSCRIPCODE, "ContractName");
            mCOMNSEScripMasterColMap.Add(EO_DERIVATIVECHAINSCRIPCODE, EO_SHORTNAME);
            mCOMNSEScripMasterColMap.Add(EO_TRADINGSCRIPCODE, "Scrip");
            mCOMNSEScripMasterColMap.Add(EO_SEREXP, "CAL");
            mCOMNSEScripMasterColMap.Add("SEREXPSORT", "CAL");
            mCOMNSEScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
            mCOMNSEScripMasterColMap.Add(EO_TOKEN, EO_TOKEN);
            mCOMNSEScripMasterColMap.Add(EO_SHORTNAME, EO_SHORTNAME);
            mCOMNSEScripMasterColMap.Add(EO_INSTRUMENTNAME, EO_INSTRUMENTNAME);
            mCOMNSEScripMasterColMap.Add(EO_COMPANYNAME, EO_COMPANYNAME);
            mCOMNSEScripMasterColMap.Add("TICKSIZE", "TICKSIZE");
            mCOMNSEScripMasterColMap.Add(EO_LOTSIZE, EO_LOTSIZE);
            mCOMNSEScripMasterColMap.Add(EO_EXPIRYDATE, EO_EXPIRYDATE);
            mCOMNSEScripMasterColMap.Add(EO_EXPIRYMONTH, EO_EXPIRYMONTH);
            mCOMNSEScripMasterColMap.Add("QTYUNIT", "QTYUNIT");
            mCOMNSEScripMasterColMap.Add(EO_PRICEUNIT, EO_PRICEUNIT);
            mCOMNSEScripMasterColMap.Add("PQFACTOR", "PQFACTOR");
            mCOMNSEScripMasterColMap.Add(EO_REMARKS, EO_REMARKS);
            mCOMNSEScripMasterColMap.Add(EO_STRIKEPRICE, "StrikePrice");
            mCOMNSEScripMasterColMap.Add(EO_OPTIONTYPE, "OptionType");
            setShortHashMaps(mCOMNSEScripMasterColMap, mCOMNSEScripMasterShortColMap);
        }

        /// <summary>
        /// No try/catch. It has no STRIKEPRICE, OPTIONTYPE, QTYUNIT or PRICEUNIT entries, so those
        /// fields are absent from both ACE maps.
        /// </summary>
        private static void SetACEColumnMappings()
        {
            mACEScripMasterColMap = new Hashtable();
            mACEScripMasterShortColMap = new Hashtable();
            mACEScripMasterColMap.Add(EO_EXCHANGE, "CAL");
            mACEScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
            mACEScripMasterColMap.Add(EO_DFCSCRIPCODE, "ContractName");
            mACEScripMasterColMap.Add(EO_DERIVATIVECHAINSCRIPCODE, EO_SHORTNAME);
            mACEScripMasterColMap.Add(EO_TRADINGSCRIPCODE, "Scrip");
            mACEScripMasterColMap.Add(EO_SEREXP, "CAL");
            mACEScripMasterColMap.Add("SEREXPSORT", "CAL");
            mACEScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
            mACEScripMasterColMap.Add(EO_TOKEN, EO_TOKEN);
            mACEScripMasterColMap.Add(EO_SHORTNAME, EO_SHORTNAME);
            mACEScripMasterColMap.Add(EO_INSTRUMENTNAME, EO_INSTRUMENTNAME);
            mACEScripMasterColMap.Add(EO_COMPANYNAME, EO_COMPANYNAME);
            mACEScripMasterColMap.Add("TICKSIZE", "TICKSIZE");
            mACEScripMasterColMap.Add(EO_LOTSIZE, EO_LOTSIZE);
            mACEScripMasterColMap.Add(EO_EXPIRYDATE, EO_EXPIRYDATE);
            mACEScripMasterColMap.Add(EO_EXPIRYMONTH, EO_EXPIRYMONTH);
            mACEScripMasterColMap.Add("PQFactor", "PQFactor");
            setShortHashMaps(mACEScripMasterColMap, mACEScripMasterShortColMap);
        }

        /// <summary>
        /// DERIVATIVECHAINSCRIPCODE and SHORTNAME both read the "ShortName" column. TOKEN and
        /// COMPANYNAME use mixed-case column names, unlike the NSE and BSE tables.
        /// </summary>
        private static void SetCDNSEColumnMappings()
        {
            try
            {
                mCDNSEScripMasterColMap = new Hashtable();
                mCDNSEScripMasterShortColMap = new Hashtable();
                mCDNSEScripMasterColMap.Add(EO_EXCHANGE, "CAL");
                mCDNSEScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
                mCDNSEScripMasterColMap.Add(EO_DFCSCRIPCODE, "ContractName");
                mCDNSEScripMasterColMap.Add(EO_DERIVATIVECHAINSCRIPCODE, "ShortName");
                mCDNSEScripMasterColMap.Add(EO_TRADINGSCRIPCODE, "Scrip");
                mCDNSEScripMasterColMap.Add(EO_SEREXP, "CAL");
                mCDNSEScripMasterColMap.Add("SEREXPSORT", "CAL");
                mCDNSEScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
                mCDNSEScripMasterColMap.Add(EO_TOKEN, "Token");
                mCDNSEScripMasterColMap.Add(EO_SHORTNAME, "ShortName");
                mCDNSEScripMasterColMap.Add(EO_COMPANYNAME, "CompanyName");
                mCDNSEScripMasterColMap.Add("TICKSIZE", "TickSize");
                mCDNSEScripMasterColMap.Add(EO_EXPIRYDATE, "ExpiryDate");
                mCDNSEScripMasterColMap.Add(EO_STRIKEPRICE, "StrikePrice");
                mCDNSEScripMasterColMap.Add(EO_INSTRUMENTNAME, "InstrumentName");
                mCDNSEScripMasterColMap.Add(EO_OPTIONTYPE, "OptionType");
                mCDNSEScripMasterColMap.Add(EO_LOTSIZE, "LotSize");
                mCDNSEScripMasterColMap.Add(EO_EXPIRYMONTH, EO_EXPIRYMONTH);
                mCDNSEScripMasterColMap.Add("PQFactor", "PQFactor");
                setShortHashMaps(mCDNSEScripMasterColMap, mCDNSEScripMasterShortColMap);
            }
            catch { }
        }

        /// <summary>
        /// Same column set as CDNSE except that there is no PQ factor entry. EXPIRYMONTH is also
        /// the one entry across the tables that maps to the mixed-case "ExpiryMonth".
        /// </summary>
        private static void SetCDBSEColumnMappings()
        {
            try
            {
                mCDBSEScripMasterColMap = new Hashtable();
                mCDBSEScripMasterShortColMap = new Hashtable();
                mCDBSEScripMasterColMap.Add(EO_EXCHANGE, "CAL");
                mCDBSEScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
                mCDBSEScripMasterColMap.Add(EO_DFCSCRIPCODE, "ContractName");
                mCDBSEScripMasterColMap.Add(EO_DERIVATIVECHAINSCRIPCODE, "ShortName");
                mCDBSEScripMasterColMap.Add(EO_TRADINGSCRIPCODE, "Scrip");
                mCDBSEScripMasterColMap.Add(EO_SEREXP, "CAL");
                mCDBSEScripMasterColMap.Add("SEREXPSORT", "CAL");
                mCDBSEScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
                mCDBSEScripMasterColMap.Add(EO_TOKEN, "Token");
                mCDBSEScripMasterColMap.Add(EO_SHORTNAME, "ShortName");
                mCDBSEScripMasterColMap.Add(EO_COMPANYNAME, "CompanyName");
                mCDBSEScripMasterColMap.Add("TICKSIZE", "TickSize");
                mCDBSEScripMasterColMap.Add(EO_EXPIRYDATE, "ExpiryDate");
                mCDBSEScripMasterColMap.Add(EO_STRIKEPRICE, "StrikePrice");
                mCDBSEScripMasterColMap.Add(EO_INSTRUMENTNAME, "InstrumentName");
                mCDBSEScripMasterColMap.Add(EO_OPTIONTYPE, "OptionType");
                mCDBSEScripMasterColMap.Add(EO_LOTSIZE, "LotSize");
                mCDBSEScripMasterColMap.Add(EO_EXPIRYMONTH, "ExpiryMonth");
                setShortHashMaps(mCDBSEScripMasterColMap, mCDBSEScripMasterShortColMap);
            }
            catch { }
        }

        /// <summary>
        /// Builds only a full map: the EXCHANGE entry plus four code fields whose column names
        /// equal their keys. No short map is created for this table.
        /// </summary>
        private static void SetANYColumnMappings()
        {
            mANYScripMasterColMap = new Hashtable();
            mANYScripMasterColMap.Add(EO_EXCHANGE, "CAL");
            mANYScripMasterColMap.Add(EO_ANY_COMMON_CODE, EO_ANY_COMMON_CODE);
            mANYScripMasterColMap.Add(EO_ANY_NSE_CODE, EO_ANY_NSE_CODE);
            mANYScripMasterColMap.Add(EO_ANY_BSE_CODE, EO_ANY_BSE_CODE);
            mANYScripMasterColMap.Add(EO_ANY_ISIN_NO, EO_ANY_ISIN_NO);
        }
        /// <summary>
        /// No try/catch. It matches the CDNSE layout and adds PRICEUNIT, which is in the short list
        /// and so is copied; "PQFactor" is not.
        /// </summary>
        private static void SetMCXSXFOColumnMappings()
        {
            mMCXSXFOScripMasterColMap = new Hashtable();
            mMCXSXFOScripMasterShortColMap = new Hashtable();
            mMCXSXFOScripMasterColMap.Add(EO_EXCHANGE, "CAL");
            mMCXSXFOScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
            mMCXSXFOScripMasterColMap.Add(EO_DFCSCRIPCODE, "ContractName");
            mMCXSXFOScripMasterColMap.Add(EO_DERIVATIVECHAINSCRIPCODE, "ShortName");
            mMCXSXFOScripMasterColMap.Add(EO_TRADINGSCRIPCODE, "Scrip");
            mMCXSXFOScripMasterColMap.Add(EO_SEREXP, "CAL");
            mMCXSXFOScripMasterColMap.Add("SEREXPSORT", "CAL");
            mMCXSXFOScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
            mMCXSXFOScripMasterColMap.Add(EO_TOKEN, "Token");
            mMCXSXFOScripMasterColMap.Add(EO_SHORTNAME, "ShortName");
            mMCXSXFOScripMasterColMap.Add(EO_COMPANYNAME, "CompanyName");
            mMCXSXFOScripMasterColMap.Add("TICKSIZE", "TickSize");
            mMCXSXFOScripMasterColMap.Add(EO_EXPIRYDATE, "ExpiryDate");
            mMCXSXFOScripMasterColMap.Add(EO_STRIKEPRICE, "StrikePrice");
            mMCXSXFOScripMasterColMap.Add(EO_INSTRUMENTNAME, "InstrumentName");
            mMCXSXFOScripMasterColMap.Add(EO_OPTIONTYPE, "OptionType");
            mMCXSXFOScripMasterColMap.Add(EO_LOTSIZE, "LotSize");
            mMCXSXFOScripMasterColMap.Add(EO_EXPIRYMONTH, EO_EXPIRYMONTH);
            mMCXSXFOScripMasterColMap.Add(EO_PRICEUNIT, "PriceUnit");
            mMCXSXFOScripMasterColMap.Add("PQFactor", "PQFactor");
            setShortHashMaps(mMCXSXFOScripMasterColMap, mMCXSXFOScripMasterShortColMap);
        }
        /// <summary>
        /// Same as MCXSX FO plus QTYUNIT, which reads the "QtyUnit" column. That key is uppercase,
        /// so it is copied to the short map.
        /// </summary>
        private static void SetMCXSXColumnMappings()
        {
            mMCXSXScripMasterColMap = new Hashtable();
            mMCXSXScripMasterShortColMap = new Hashtable();
            mMCXSXScripMasterColMap.Add(EO_EXCHANGE, "CAL");
            mMCXSXScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
            mMCXSXScripMasterColMap.Add(EO_DFCSCRIPCODE, "ContractName");
            mMCXSXScripMasterColMap.Add(EO_DERIVATIVECHAINSCRIPCODE, "ShortName");
            mMCXSXScripMasterColMap.Add(EO_TRADINGSCRIPCODE, "Scrip");
            mMCXSXScripMasterColMap.Add(EO_SEREXP, "CAL");
            mMCXSXScripMasterColMap.Add("SEREXPSORT", "CAL");
            mMCXSXScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
            mMCXSXScripMasterColMap.Add(EO_TOKEN, "Token");
            mMCXSXScripMasterColMap.Add(EO_SHORTNAME, "ShortName");
            mMCXSXScripMasterColMap.Add(EO_COMPANYNAME, "CompanyName");
            mMCXSXScripMasterColMap.Add("TICKSIZE", "TickSize");
            mMCXSXScripMasterColMap.Add(EO_EXPIRYDATE, "ExpiryDate");
            mMCXSXScripMasterColMap.Add(EO_STRIKEPRICE, "StrikePrice");
            mMCXSXScripMasterColMap.Add(EO_INSTRUMENTNAME, "InstrumentName");
            mMCXSXScripMasterColMap.Add(EO_OPTIONTYPE, "OptionType");
            mMCXSXScripMasterColMap.Add(EO_LOTSIZE, "LotSize");
            mMCXSXScripMasterColMap.Add(EO_EXPIRYMONTH, EO_EXPIRYMONTH);
            mMCXSXScripMasterColMap.Add("QTYUNIT", "QtyUnit");
            mMCXSXScripMasterColMap.Add(EO_PRICEUNIT, "PriceUnit");
            mMCXSXScripMasterColMap.Add("PQFactor", "PQFactor");
            setShortHashMaps(mMCXSXScripMasterColMap, mMCXSXScripMasterShortColMap);
        }
        /// <summary>
        /// Walks the short list in its order and copies each key that lookUpMap holds, value
        /// unchanged. Keys not in the list are dropped, and list keys missing from lookUpMap are
        /// skipped. Matching is case-sensitive. The indexer assignment overwrites an existing entry
        /// instead of throwing, so calling it twice on the same fillMap is harmless.
        /// </summary>
        private static void setShortHashMaps(Hashtable lookUpMap, Hashtable fillMap)
        {
            foreach (string key in mShortMap)
            {
                if (lookUpMap.ContainsKey(key))
                {
                    fillMap[key] = lookUpMap[key];
                }
            }
        }

        /// <summary>
        /// This is the only table whose contract name column is spelled all in uppercase,
        /// "CONTRACTNAME", while its other columns are mixed case.
        /// </summary>
        private static void SetFOBSEColumnMappings()
        {
            try
            {
                mFOBSEScripMasterColMap = new Hashtable();
                mFOBSEScripMasterShortColMap = new Hashtable();
                mFOBSEScripMasterColMap.Add(EO_EXCHANGE, "CAL");
                mFOBSEScripMasterColMap.Add(EO_INSTRUMENTGROUP, "CAL");
                mFOBSEScripMasterColMap.Add(EO_DFCSCRIPCODE, "CONTRACTNAME");
                mFOBSEScripMasterColMap.Add(EO_DERIVATIVECHAINSCRIPCODE, "ShortName");
                mFOBSEScripMasterColMap.Add(EO_TRADINGSCRIPCODE, "Scrip");
                mFOBSEScripMasterColMap.Add(EO_SEREXP, "CAL");
                mFOBSEScripMasterColMap.Add("SEREXPSORT", "CAL");
                mFOBSEScripMasterColMap.Add(EO_INSTRUMENTTYPE, "CAL");
                mFOBSEScripMasterColMap.Add(EO_TOKEN, "Token");
                mFOBSEScripMasterColMap.Add(EO_SHORTNAME, "ShortName");
                mFOBSEScripMasterColMap.Add(EO_COMPANYNAME, "CompanyName");
                mFOBSEScripMasterColMap.Add("TICKSIZE", "TickSize");
                mFOBSEScripMasterColMap.Add(EO_LOTSIZE, "LotSize");
                mFOBSEScripMasterColMap.Add(EO_EXPIRYDATE, "ExpiryDate");
                mFOBSEScripMasterColMap.Add(EO_STRIKEPRICE, "StrikePrice");
                mFOBSEScripMasterColMap.Add(EO_INSTRUMENTNAME, "InstrumentName");
                mFOBSEScripMasterColMap.Add(EO_OPTIONTYPE, "OptionType");
                mFOBSEScripMasterColMap.Add(EO_EXPIRYMONTH, EO_EXPIRYMONTH);
                setShortHashMaps(mFOBSEScripMasterColMap, mFOBSEScripMasterShortColMap);
            }
            catch { }
        }

        #endregion
        #region IExternalFields Members

        /// <summary>
        /// Gets the Value of the field being referenced by the Key
        /// </summary>
        public object GetFieldValue(string key)
        {
            // Works through the uppercased key, using current-culture ToUpper. Example: "token"
            // looks up "TOKEN". A null key throws before any check. A missing key returns
            // string.Empty, except for INSTRUMENTTYPE: a missing INSTRUMENTTYPE falls through to
            // the indexer, and Hashtable returns null for it. A stored null value is also returned
            // as null.
            if (mLookUpFields == null)
                return string.Empty;
            else if (!mLookUpFields.ContainsKey(key.ToUpper()) && !key.ToUpper().Equals(EO_INSTRUMENTTYPE))
                return string.Empty;
            else
                return mLookUpFields[key.ToUpper()];
        }

        /// <summary>
        /// Sets the Value of a field into the ExternalFields being referenced by the key
        /// </summary>
        /// <param name="key">key value to be referenced</param>
        public bool SetFieldValue(string key, object val)
        {
            // Returns false only when there is no field table. Otherwise it either adds the value
            // and returns true, or throws.
            if (mLookUpFields == null)
                return false;
            // Add throws ArgumentException when the uppercased key is already present, so values
            // cannot be overwritten. For example, setting "token" and then "TOKEN" throws on the
            // second call. A null key throws on ToUpper.
            mLookUpFields.Add(key.ToUpper(), val);
            return true;
        }

        #endregion
    }
}
