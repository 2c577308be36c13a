/*
 * Builds the shared column list in four passes whose order matters: TradingObject constants, fixed
 * alias names, rows of the ColumnDefinition table, then RMSObjects constants. Every pass appends
 * to EltaDorApplication.ColumnDefinitions, and the last pass reads what the earlier ones added, so
 * the RMS step must stay last. An exception in any pass ends the constructor with only the entries
 * added so far.
 */
namespace EltaDor.UI.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;

    using EltaDor.DAL;
    using EltaDor.Framework;
    using EltaDor.Framework.Trading;
    using static EltaDor.Utility.Enums;

    /// <summary>
    /// Made once at start: fills EltaDorApplication.ColumnDefinitions with the order columns, every
    /// TradingObject column id as a field keyed by its name (the order's own TRADE_ fields first, so ORDERTYPE is the
    /// order type sent, 626, not the order window's kind, 165); quantities are whole numbers, prices
    /// decimals and the rest text, and the other names the order code, the order slicing grid and the bulk order grid read some of them by; then
    /// the quote columns of the ColumnDefinition table, with those a grid shows before its profile is
    /// stored marked always selected, and the RMS request columns.
    /// </summary>
    internal class ColumnMapper
    {
        public ColumnMapper()
        {
            // OrderBy on a bool puts false first, so names starting with COLUMNDEFID_TRADE_ come
            // before all others; OrderBy is stable, so each group keeps the order GetFields
            // returned.
            foreach (FieldInfo field in typeof(TradingObject).GetFields(BindingFlags.Public | BindingFlags.Static).OrderBy(f => !f.Name.StartsWith("COLUMNDEFID_TRADE_")))
            {
                // Only const int fields with the COLUMNDEFID_ prefix pass; static readonly fields,
                // other types and other names are skipped.
                if (!field.IsLiteral || field.FieldType != typeof(int) || !field.Name.StartsWith("COLUMNDEFID_"))
                {
                    continue;
                }
                ColumnDefinition column = new ColumnDefinition();
                column.ID = (int)field.GetValue(null);
                // Both prefixes are removed wherever they occur, so COLUMNDEFID_TRADE_TOTALQTY and
                // COLUMNDEFID_TOTALQTY would both give the key TOTALQTY, and the TRADE_ one is
                // added first.
                column.Key = field.Name.Replace("COLUMNDEFID_", "").Replace("TRADE_", "");
                column.Source = "TO";
                // The type is chosen from the stripped key. For example, COLUMNDEFID_TRADE_PRICE
                // gives the key PRICE and so Double. Any key other than the four named here is
                // String.
                column.ColumnType = column.Key == "TOTALQTY" || column.Key == "DISCLOSEQTY" ? ColumnType.Int
                    : column.Key == "PRICE" || column.Key == "TRIGPRICE" ? ColumnType.Double : ColumnType.String;
                EltaDorApplication.ColumnDefinitions.Add(column);
            }
            foreach (KeyValuePair<string, int> alias in new Dictionary<string, int> {
                { "QUANTITY", TradingObject.COLUMNDEFID_TRADE_TOTALQTY }, { "DISCLOSEDQUANTITY", TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY },
                { "TRIGGERPRICE", TradingObject.COLUMNDEFID_TRADE_TRIGPRICE }, { "REMARKS", TradingObject.COLUMNDEFID_TRADE_USERREMARK },
                { "BUYSELLTYPE", TradingObject.COLUMNDEFID_TRADE_BUYORSELL }, { "COUNTERPARTYBROKERID", TradingObject.COLUMNDEFID_TRADE_CPBROKER },
                // the order slicing grid's
                { "KCODE", TradingObject.COLUMNDEFID_CODE }, { "KSYMBOL", TradingObject.COLUMNDEFID_SYMBOL }, { "KSERIES", TradingObject.COLUMNDEFID_SERIES },
                { "KSCRIPNAME", TradingObject.COLUMNDEFID_SCRIPNAME }, { "KD3", TradingObject.COLUMNDEFID_INSTRUMENTNAME }, { "KD5", TradingObject.COLUMNDEFID_EXPIRYDATE },
                { "KD7", TradingObject.COLUMNDEFID_OPTIONTYPE }, { "KPROCLI", TradingObject.COLUMNDEFID_PROCLI }, { "KDELVTYPE", TradingObject.COLUMNDEFID_DELIVERYTYPE },
                { "SLICESTATUS", TradingObject.COLUMNDEFID_SLICE_STATUS }, { "SLICETYPE", TradingObject.COLUMNDEFID_SLICE_TYPE },
                { "SLICESCHEDULEDTIME", TradingObject.COLUMNDEFID_SLICE_SCHEDULEDTIME }, { "SEQUENCENO", TradingObject.COLUMNDEFID_BULK_SEQUENCENO },
                // the bulk order grid's (table BulkOrder)
                { "MARKET SEGMENT", TradingObject.COLUMNDEFID_TRADE_EXCHANGE }, { "INSTRUMENT NAME", TradingObject.COLUMNDEFID_INSTRUMENTNAME }, { "SR. /GRP.", TradingObject.COLUMNDEFID_SERIES },
                { "EXPIRY DATE", TradingObject.COLUMNDEFID_EXPIRYDATE }, { "STRIKE PRICE", TradingObject.COLUMNDEFID_STRIKEPRICE }, { "OPTION TYPE", TradingObject.COLUMNDEFID_OPTIONTYPE },
                { "B/S", TradingObject.COLUMNDEFID_TRADE_BUYORSELL }, { "PRO/CLI", TradingObject.COLUMNDEFID_PROCLI }, { "CLIENT", TradingObject.COLUMNDEFID_TRADE_CLIENTCODE },
                { "STATUS", TradingObject.COLUMNDEFID_BULK_STATUS }, { "REASON/MESSAGE", TradingObject.COLUMNDEFID_BULK_ERROR }, { "PRODUCT TYPE", TradingObject.COLUMNDEFID_TRADE_TRADINGACCOUNT },
                { "DELV. TYPE", TradingObject.COLUMNDEFID_DELIVERYTYPE }, { "DISCLOSED QUANTITY", TradingObject.COLUMNDEFID_TRADE_DISCLOSEQTY }, { "CP BROKER", TradingObject.COLUMNDEFID_TRADE_CPBROKER },
                { "VALIDITY", TradingObject.COLUMNDEFID_TRADE_ORDERTERMS }, { "TRIGGER PRICE", TradingObject.COLUMNDEFID_TRADE_TRIGPRICE }, { "AUCTION NO", TradingObject.COLUMNDEFID_TRADE_AUCTIONNO },
                { "GOOD TILL DAYS", TradingObject.COLUMNDEFID_TRADE_TERMVALIDITY }, { "CATEGORY", TradingObject.COLUMNDEFID_ORDERCATEGORY }, { "SCRIP NAME", TradingObject.COLUMNDEFID_SCRIPNAME },
                { "USER REMARKS", TradingObject.COLUMNDEFID_TRADE_USERREMARK } })
            {
                // Each alias reuses the id of a TradingObject constant under a second key. Only
                // ID, Key and Source are set, so the type and display fields keep their defaults.
                EltaDorApplication.ColumnDefinitions.Add(new ColumnDefinition { ID = alias.Value, Key = alias.Key, Source = "TO" });
            }
            // The using block disposes the helper once the table has been read, even when a row
            // throws.
            using (DatabaseHelper db = new DatabaseHelper())
            {
                foreach (DataRow row in db.ExecuteDataTable("SELECT * FROM ColumnDefinition").Rows)
                {
                    ColumnDefinition column = new ColumnDefinition();
                    // Convert.ToInt32 throws on a DBNull value, so ID, Calculate and
                    // IsAlwaysSelected must be filled in every row. The text columns turn DBNull
                    // into an empty string through ToString.
                    column.ID = Convert.ToInt32(row["ID"]);
                    column.Source = row["Source"].ToString();
                    column.Key = row["Key"].ToString();
                    column.DisplayText = row["DisplayText"].ToString();
                    // Enum.Parse here is case-sensitive and throws unless the stored text is a
                    // ColumnType member name or number.
                    column.ColumnType = (ColumnType)Enum.Parse(typeof(ColumnType), row["ColumnType"].ToString());
                    // A flag is true only for the value 1; 0, 2 or any other number gives false.
                    column.Calculate = Convert.ToInt32(row["Calculate"]) == 1;
                    column.Expression = row["Expression"].ToString();
                    column.FieldToCompare = row["FieldToCompare"].ToString();
                    column.UpImageKey = row["UpImageKey"].ToString();
                    column.DownImageKey = row["DownImageKey"].ToString();
                    column.EqualImageKey = row["EqualImageKey"].ToString();
                    column.IsAlwaysSelected = Convert.ToInt32(row["IsAlwaysSelected"]) == 1;
                    column.Section = row["Section"].ToString();
                    EltaDorApplication.ColumnDefinitions.Add(column);
                }
            }
            // the RMS requests' columns (RMSObjects) that no order or quote column defines, as text keyed by their names
            foreach (FieldInfo field in typeof(RMSObjects).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // The id check runs against everything added above, including the table rows, so
                // an RMS id that is already present is not added twice. The (int) cast requires
                // each matching constant to be an int.
                if (field.IsLiteral && field.Name.StartsWith("COLUMNDEFID_RMS_") && EltaDorApplication.ColumnDefinitions.IndexOf((int)field.GetValue(null)) < 0)
                {
                    // The key is the name with the prefix removed; for example, COLUMNDEFID_RMS_X
                    // gives the key X, with type String.
                    EltaDorApplication.ColumnDefinitions.Add(new ColumnDefinition { ID = (int)field.GetValue(null), Key = field.Name.Replace("COLUMNDEFID_RMS_", ""), Source = "TO", ColumnType = ColumnType.String });
                }
            }
        }
    }
}
