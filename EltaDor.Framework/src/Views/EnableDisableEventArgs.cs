/*
 * Packages a column definition ID, a TradingObject and a value-changed flag as event data that is
 * set once in the constructor and then only read through getter-only properties.
 */
using System;
using EltaDor.Framework.Trading;

namespace EltaDor.Framework.Views
{
    public class EnableDisableEventArgs : EventArgs
    {
        int _columnDefinationID;
        TradingObject _data;
        bool _isValueChanged;

        /// <summary>
        /// All three arguments are stored exactly as passed, with no validation or conversion.
        /// </summary>
        public EnableDisableEventArgs(int columnDefinationID, TradingObject data, bool isValueChanged)
        {
            _columnDefinationID = columnDefinationID;
            _data = data;
            _isValueChanged = isValueChanged;
        }

        public int ColumnDefinationID
        {
            get { return _columnDefinationID; }
        }

        public TradingObject Data
        {
            get { return _data; }
        }

        public bool IsValueChanged
        {
            get { return _isValueChanged; }
        }
    }
}
