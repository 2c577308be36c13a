using System;
using System.Collections.Generic;
using EltaDor.DataFeed.Util;

namespace EltaDor.DataFeed
{
    /// <summary>
    /// A news item laid out as a table. After the service number the packet carries
    ///		news id ^ headline ^ column names ^ row ^ row ...
    /// where the column names and the cells of each row are "~"-separated. Full text news
    /// (service 2) and URL news (service 7) share the layout. The news id is the packet's Umc and
    /// the headline its category. At most noOfFields columns are kept.
    /// </summary>
    public class NewsPacket : IPacket
    {
        private DiagnosticInfo _diagnostic;
        private int _noOfFields;
        private int _serviceNumber;
        private string _newsId;
        private string _headline;
        private List<string> _columns = new List<string>();
        private List<string[]> _rows = new List<string[]>();
        private string _dateTime = "";

        public NewsPacket(DiagnosticInfo diag, int noOfFields)
        {
            this._diagnostic = diag;
            this._noOfFields = noOfFields;
        }

        /// <summary>
        /// Fills this packet from the tokens and returns it, or null when the id, headline or
        /// columns are missing.
        /// </summary>
        public NewsPacket InterpretNews(Tokenizer token, int serviceNumber)
        {
            try
            {
                List<string> values = new List<string>();
                while (token.HasMoreTokens())
                {
                    string value = token.NextToken();
                    if (value.Equals(FeedReader.FeedReader.PACKETDELIMITER))
                        continue;
                    values.Add(value.TrimEnd('\0', '\r', '\n'));
                }
                if (values.Count < 3 || values[0].Trim().Length == 0)
                    return null;
                _serviceNumber = serviceNumber;
                _newsId = values[0].Trim();
                _headline = values[1].Trim();
                _columns = new List<string>(Cells(values[2]));
                for (int i = 3; i < values.Count; i++)
                    if (values[i].Length > 0)
                        _rows.Add(Cells(values[i]));
                _dateTime = System.DateTime.Now.ToString();
                _diagnostic.NewsPacketRecvd();
                return this;
            }
            catch
            {
                return null;
            }
        }

        private string[] Cells(string value)
        {
            string[] cells = value.Split('~');
            if (cells.Length > _noOfFields)
                Array.Resize(ref cells, _noOfFields);
            return cells;
        }

        public string Headline { get { return _headline; } }
        public List<string> AvailableColumns { get { return _columns; } }
        public int ColumnCount { get { return _columns.Count; } }
        public int RowCount { get { return _rows.Count; } }

        /// <summary>
        /// When the packet was read.
        /// </summary>
        public string DateTime { get { return _dateTime; } }

        /// <summary>
        /// The .NET type name of each column: System.Double where every non-empty cell of the
        /// column is a number, else System.String.
        /// </summary>
        public string[] ColumnType
        {
            get
            {
                string[] types = new string[_columns.Count];
                for (int column = 0; column < types.Length; column++)
                {
                    bool numeric = false;
                    foreach (string[] cells in _rows)
                    {
                        double number;
                        if (column >= cells.Length || cells[column].Length == 0)
                            continue;
                        numeric = double.TryParse(cells[column], out number);
                        if (!numeric)
                            break;
                    }
                    types[column] = numeric ? "System.Double" : "System.String";
                }
                return types;
            }
        }

        /// <summary>
        /// The cell text, "" for a cell the row does not carry.
        /// </summary>
        public object GetCellValue(int row, int column)
        {
            string[] cells = _rows[row];
            return column < cells.Length ? cells[column] : "";
        }

        public void SetCellValue(int row, int column, string value)
        {
            if (row < 0 || row >= _rows.Count || column < 0)
                return;
            string[] cells = _rows[row];
            if (column >= cells.Length)
            {
                Array.Resize(ref cells, column + 1);
                _rows[row] = cells;
            }
            cells[column] = value;
        }

        /// <summary>
        /// The packet again in its wire layout, ending with the delimiter.
        /// </summary>
        public string OptimizedString
        {
            get
            {
                string optimized = _newsId + "^" + _headline + "^" + string.Join("~", _columns) + "^";
                foreach (string[] row in _rows)
                    optimized += string.Join("~", row) + "^";
                return optimized;
            }
        }

        public bool IsFromFeed { get { return true; } }
        public string SourceName { get { return Convert.ToString(_serviceNumber); } }
        public string ScripCode { get { return _newsId; } }
        public string Umc { get { return _newsId; } }
        public string ShortName { get { return _headline; } }
        public string LongName { get { return _headline; } }
        public string InstrumentType { get { return ""; } }
        public string Series { get { return ""; } }
        public string MarketType { get { return ""; } }
        public string MapKey { get { return _serviceNumber + "!" + _newsId; } }
        public string TradingMapKey { get { return null; } }
        public string PacketType { get { return "NP"; } }
    }
}
