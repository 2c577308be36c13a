/*
 * Event data that pairs a column definition ID with an error message. Both values are fixed in the
 * constructor and exposed read-only.
 */
using System;

namespace EltaDor.Framework.Views
{
    public class SetValueErrorEventArgs : EventArgs
    {
        private int _columnDefinationID;
        private string _errorMessage;

        public SetValueErrorEventArgs(int columnDefinationID, string errorMessage)
        {
            this._columnDefinationID = columnDefinationID;
            this._errorMessage = errorMessage;
        }
        public int ColumnDefinationID
        {
            get { return _columnDefinationID; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }
    }
}
