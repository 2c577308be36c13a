/*
 * Carries one cell's row, data item, column definition and indexes to a row color handler. It also
 * gives the handler two settable colors, which the raiser can read back after the event to paint
 * the row.
 */
using System;
using System.Data;
using System.Drawing;

namespace EltaDor.Framework.Views
{
    #region RowColor Event Argument Class

    /// <summary>
    /// Event argument of the RowColor Event
    /// </summary>
    public class RowColorEventArgs : EventArgs
    {
        private int _rowIndex;
        private int _colIndex;
        private DataRow _row;
        private object _rowDataItem;
        private ColumnDefinition _colDef;
        /// <summary>
        /// Both colors stay at Color.Empty, the default Color value, unless a handler sets them, so
        /// the raiser can tell when no color was chosen.
        /// </summary>
        private Color _rowBackColor;
        private Color _rowForeColor;
        /// <summary>
        /// Only the two colors can change after construction; the row, data item, column definition
        /// and indexes are fixed here.
        /// </summary>
        public RowColorEventArgs(DataRow row, object rowDataItem, ColumnDefinition colDef, int rowIndex, int colIndex)
        {
            _row = row;
            _rowDataItem = rowDataItem;
            _colDef = colDef;
            _rowIndex = rowIndex;
            _colIndex = colIndex;
        }
        public DataRow Row
        {
            get { return _row; }
        }
        public object RowDataItem
        {
            get { return _rowDataItem; }
        }
        public ColumnDefinition ColDefinition
        {
            get { return _colDef; }
        }
        public int RowIndex
        {
            get { return _rowIndex; }
        }
        public int ColIndex
        {
            get { return _colIndex; }
        }
        public Color RowBackColor
        {
            get { return _rowBackColor; }
            set { _rowBackColor = value; }
        }
        public Color RowForeColor
        {
            get { return _rowForeColor; }
            set { _rowForeColor = value; }
        }
    }
    #endregion
}
