using System;
using EltaDor.Collections;
using EltaDor.Utility;

namespace EltaDor.DataFeed
{
    /// <summary>
    /// Market depth of one instrument: NumberOfRecords price levels, each holding the depth fields
    /// numbered 1..n as InterpretMDepth.fieldReference lists them (e.g. BESTBUYQTY, BESTBUYRATE,
    /// BESTSELLRATE, BESTSELLQTY); ASCII feeds fill the six StaticModel.MD_ slots, so their field
    /// list names those in that order. Values[level][field - 1] holds the latest text of a field.
    /// </summary>
    [Serializable]
    public class MDepthPacket : IPacket
    {
        private string _sourceName;
        private string _scripCode;
        private string _umc;
        private string _shortName;
        private string _mapKey;
        private string[][] _values = new string[0][];
        private int _numberOfFields;
        private bool _isFromFeed;
        private long _sequenceNumber = Int64.MaxValue;
        private string _dateStamp = "";
        private IExternalFields _lookUpObject;
        private string _series;

        public MDepthPacket(string sourceName, string scripCode, string umc, string shortName, string mapKey)
        {
            _sourceName = sourceName;
            _scripCode = scripCode;
            _umc = umc;
            _shortName = shortName;
            _mapKey = mapKey;
        }

        /// <summary>
        /// Sizes an empty packet for its first depth update.
        /// </summary>
        public void SetDimensions(int numberOfFields, int numberOfRecords)
        {
            Realloc(numberOfFields, numberOfRecords);
        }

        /// <summary>
        /// Resizes to a new number of levels or fields, keeping the values of the levels and fields
        /// both sizes share.
        /// </summary>
        public void Realloc(int numberOfFields, int numberOfRecords)
        {
            lock (this)
            {
                string[][] values = new string[numberOfRecords][];
                for (int record = 0; record < numberOfRecords; record++)
                {
                    values[record] = new string[numberOfFields];
                    if (record < _values.Length)
                        Array.Copy(_values[record], values[record], Math.Min(numberOfFields, _values[record].Length));
                }
                _values = values;
                _numberOfFields = numberOfFields;
            }
        }

        /// <summary>
        /// Sets field fieldIndex (1-based) of a level; an index outside the packet is ignored.
        /// </summary>
        public void SetFieldValue(int record, int fieldIndex, string value)
        {
            if (record < 0 || record >= _values.Length || fieldIndex < 1 || fieldIndex > _numberOfFields)
                return;
            _values[record][fieldIndex - 1] = value;
        }

        /// <summary>
        /// Field fieldIndex (1-based) of a level, or null outside the packet. asPrice gives a number
        /// with two decimals.
        /// </summary>
        public string GetFieldValue(int record, int fieldIndex, bool asPrice)
        {
            if (record < 0 || record >= _values.Length || fieldIndex < 1 || fieldIndex > _numberOfFields)
                return null;
            string value = _values[record][fieldIndex - 1];
            double price;
            if (asPrice && double.TryParse(value, out price))
                return price.ToString("0.00");
            return value;
        }

        /// <summary>
        /// The same by depth field name, e.g. "BESTBUYRATE".
        /// </summary>
        public string GetFieldValue(int record, string fieldName, bool asPrice)
        {
            object index = InterpretMDepth.fieldReference == null ? null : InterpretMDepth.fieldReference.Get(fieldName.ToUpper());
            return index == null ? null : GetFieldValue(record, (int)index, asPrice);
        }

        /// <summary>
        /// Orders the levels by field fieldIndex (1-based), as numbers where both parse.
        /// </summary>
        public void Sort(int fieldIndex)
        {
            lock (this)
            {
                Array.Sort(_values, delegate (string[] a, string[] b)
                {
                    string va = fieldIndex - 1 < a.Length ? a[fieldIndex - 1] : null;
                    string vb = fieldIndex - 1 < b.Length ? b[fieldIndex - 1] : null;
                    double da, db;
                    if (double.TryParse(va, out da) && double.TryParse(vb, out db))
                        return da.CompareTo(db);
                    return string.Compare(va, vb, StringComparison.Ordinal);
                });
            }
        }

        /// <summary>
        /// Fills the levels from an ASCII depth message: after the header (StaticModel.FP_Hd_*) its
        /// fifth '$' section holds '|'-separated levels, each
        /// "buyRate^buyQty^buyOrders^sellRate^sellQty^sellOrders". Each level becomes a row of the
        /// six StaticModel.MD_ slots. The layout is the same for every exchange; the exchange decides
        /// where the levels of the combined market depth's symbol go in its tables.
        /// </summary>
        public void setAllFieldValue(string feedData, string exchange)
        {
            string[] sections = feedData.Split('$');
            string[] levels = sections[4].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            int[] slots = { StaticModel.MD_BestBuyRate, StaticModel.MD_BestBuyQty, StaticModel.MD_BuyNoOfOrders, StaticModel.MD_BestSellRate, StaticModel.MD_BestSellQty, StaticModel.MD_SellNoOfOrders };
            if (levels.Length != _values.Length || _numberOfFields < slots.Length)
                Realloc(slots.Length, levels.Length);
            _dateStamp = sections[StaticModel.FP_Hd_LogTime];
            _isFromFeed = true;
            for (int record = 0; record < levels.Length; record++)
            {
                string[] level = levels[record].Split('^');
                for (int i = 0; i < slots.Length && i < level.Length; i++)
                {
                    if (level[i].Length > 0)
                        setFieldValueAscii(record + 1, slots[i], level[i]);
                }
            }
            // As the binary depth does (InterpretMDepth): NSE, CDNSE and MCX levels fill the best-price
            // tables from row 0, the other exchange of the pair from row 5.
            if (ConfigurationService.IsCMD && string.Equals(ConfigurationService.CMDSymbol, ShortName, StringComparison.OrdinalIgnoreCase))
            {
                int offset = exchange.Equals("NSE") || exchange.Equals("CDNSE") || exchange.Equals("MCX") ? 0 : 5;
                string[] buyFields = { "BestBuyRate", "BestBuyQty", "BuyNoOfOrders" }, sellFields = { "BestSellRate", "BestSellQty", "SellNoOfOrders" };
                for (int record = 0; record < levels.Length && record < 5; record++)
                {
                    string[] level = levels[record].Split('^');
                    for (int i = 0; i < 3 && i + 3 < level.Length; i++)
                    {
                        SetFieldValueWithBuyTable(offset + record, buyFields[i], level[i]);
                        SetFieldValueWithSellTable(offset + record, sellFields[i], level[i + 3]);
                    }
                }
            }
        }

        /// <summary>
        /// ASCII feeds number the levels from 1 and the fields by their 0-based StaticModel.MD_
        /// slot.
        /// </summary>
        public void setFieldValueAscii(int recordNumber, int slot, string value)
        {
            SetFieldValue(recordNumber - 1, slot + 1, value);
        }

        /// <summary>
        /// Writes a buy level into the combined market depth table of ConfigurationService, whose
        /// columns carry the depth field names (BestBuyRate, BestBuyQty, BuyNoOfOrders).
        /// </summary>
        public void SetFieldValueWithBuyTable(int row, string fieldName, string value)
        {
            if (row < ConfigurationService.BestBuyTable.Rows.Count && ConfigurationService.BestBuyTable.Columns.Contains(fieldName))
                ConfigurationService.BestBuyTable.Rows[row][fieldName] = value;
        }

        public void SetFieldValueWithSellTable(int row, string fieldName, string value)
        {
            if (row < ConfigurationService.BestSellTable.Rows.Count && ConfigurationService.BestSellTable.Columns.Contains(fieldName))
                ConfigurationService.BestSellTable.Rows[row][fieldName] = value;
        }

        /// <summary>
        /// A field of the combined market depth snapshot: buy fields from dtCMPBuy, sell fields from
        /// dtCMPSell, "" past the last level.
        /// </summary>
        public string GetFieldValueForCMD(int row, string fieldName)
        {
            System.Data.DataTable table = fieldName.ToUpper().Contains("BUY") ? ConfigurationService.dtCMPBuy : ConfigurationService.dtCMPSell;
            if (table == null || row >= table.Rows.Count || !table.Columns.Contains(fieldName))
                return "";
            return Convert.ToString(table.Rows[row][fieldName]);
        }

        public int NumberOfRecords { get { return _values.Length; } }
        public int RowCount { get { return _values.Length; } }
        public string[][] Values { get { return _values; } }
        public long SequenceNumber { get { return _sequenceNumber; } set { _sequenceNumber = value; } }
        public string DateStamp { get { return _dateStamp; } set { _dateStamp = value; } }
        public bool IsFromFeed { get { return _isFromFeed; } set { _isFromFeed = value; } }
        public IExternalFields LookUpObject { get { return _lookUpObject; } set { _lookUpObject = value; } }
        public string SourceName { get { return _sourceName; } }
        public string ScripCode { get { return _scripCode; } set { _scripCode = value; } }
        public string Umc { get { return _umc; } }
        public string MapKey { get { return _mapKey; } }
        public string TradingMapKey { get { return null; } }
        public string PacketType { get { return "MD"; } }

        public string ShortName
        {
            get { return _lookUpObject != null ? _lookUpObject.GetFieldValue("ShortName").ToString() : _shortName; }
        }

        public string LongName
        {
            get { return _lookUpObject != null ? _lookUpObject.GetFieldValue("CompanyName").ToString() : _shortName; }
        }

        public string InstrumentType
        {
            get { return _lookUpObject != null ? _lookUpObject.GetFieldValue("InstrumentGroup").ToString() : ""; }
        }

        /// <summary>
        /// The series set on the packet (e.g. FUTURE, OPTION), else the instrument's series.
        /// </summary>
        public string Series
        {
            get { return _series ?? (_lookUpObject != null ? _lookUpObject.GetFieldValue("Series").ToString() : null); }
            set { _series = value; }
        }

        public string MarketType
        {
            get { return _lookUpObject != null ? _lookUpObject.GetFieldValue("MarketType").ToString() : null; }
        }
    }
}
