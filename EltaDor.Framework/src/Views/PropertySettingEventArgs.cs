/*
 * Bundles what a receiver needs when a column's value is being set: the column ID, the new value,
 * the trading object and three dictionaries. Every property is read-only. The dictionaries are
 * kept as references rather than copies, so changes a receiver makes through them show up in the
 * sender's own collections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EltaDor.Framework.Trading;
using System.Windows.Forms;

namespace EltaDor.Framework.Views
{
    public class PropertySettingEventArgs : EventArgs
    {
        /// <summary>
        /// Returned unchanged by ColumnDefinationID; no range is checked here.
        /// </summary>
        private int _columnDefinationID;
        private object _value;
        private Dictionary<int, object> _dataContainer;
        private Dictionary<Control, string> _rebindListContainer;
        private Dictionary<Control, IList> _dynamicRebindListContainer;
        private TradingObject _dto;

        /// <summary>
        /// Each argument is stored exactly as given, with no null checks, so any property may
        /// return null.
        /// </summary>
        public PropertySettingEventArgs(int columnDefinationID, object value, TradingObject _data, Dictionary<int, object> dataContainer, Dictionary<Control, string> rebindListContainer, Dictionary<Control, IList> dynamicRebindListContainer)
        {
            _columnDefinationID = columnDefinationID;
            _value = value;
            _dataContainer = dataContainer;
            _rebindListContainer = rebindListContainer;
            _dynamicRebindListContainer = dynamicRebindListContainer;
            // The parameter named _data becomes the value that the TradingObject property returns.
            _dto = _data;
        }

        public int ColumnDefinationID
        {
            get { return _columnDefinationID; }
        }

        public object Value
        {
            get { return _value; }
        }

        public TradingObject TradingObject
        {
            get { return _dto; }
        }

        public Dictionary<int, object> DataContainer
        {
            get { return _dataContainer; }
        }

        public Dictionary<Control, string> RebindListContainer
        {
            get { return _rebindListContainer; }
        }

        public Dictionary<Control, IList> DynamicRebindListContainer
        {
            get { return _dynamicRebindListContainer; }
        }
    }
}
