using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace EltaDor.DataFeed.Util
{
    /// <summary>
    /// Orders quote packets ("QP") by one field, or the rows of a news packet ("NP", the items
    /// being row numbers into Data) by the cell in ColumnIndex. Values compare as the given field
    /// type (number, date or text); a value that does not parse sorts as the smallest.
    /// </summary>
    public class PacketComparer : IComparer, IComparer<object>
    {
        private string _fieldKey;
        private bool _isAscending;
        private Type _fieldType;
        private string _packetType;

        public PacketComparer(string fieldKey, bool isAscending, Type fieldType, string packetType)
        {
            _fieldKey = fieldKey;
            _isAscending = isAscending;
            _fieldType = fieldType;
            _packetType = packetType;
        }

        public int ColumnIndex { get; set; }

        public NewsPacket Data { get; set; }

        public int Compare(object x, object y)
        {
            int result = CompareValues(ValueOf(x), ValueOf(y));
            return _isAscending ? result : -result;
        }

        private string ValueOf(object item)
        {
            if (_packetType == "NP")
                return Convert.ToString(Data.GetCellValue((int)item, ColumnIndex));
            QuotePacket packet = item as QuotePacket;
            return packet == null ? null : packet.getFieldValue(_fieldKey);
        }

        private int CompareValues(string a, string b)
        {
            if (_fieldType == typeof(double) || _fieldType == typeof(int) || _fieldType == typeof(decimal) || _fieldType == typeof(long))
            {
                double da, db;
                bool pa = double.TryParse(a, NumberStyles.Any, CultureInfo.InvariantCulture, out da);
                bool pb = double.TryParse(b, NumberStyles.Any, CultureInfo.InvariantCulture, out db);
                return pa && pb ? da.CompareTo(db) : pa.CompareTo(pb);
            }
            if (_fieldType == typeof(DateTime))
            {
                DateTime ta, tb;
                bool pa = DateTime.TryParse(a, out ta);
                bool pb = DateTime.TryParse(b, out tb);
                return pa && pb ? ta.CompareTo(tb) : pa.CompareTo(pb);
            }
            return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
