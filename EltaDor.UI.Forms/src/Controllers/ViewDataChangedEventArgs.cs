/*
 * Event data pairing a list view data object with a row index; both are set once by the
 * constructor and exposed only through read-only getters, so handlers cannot alter what the raiser
 * passed.
 */
using System;
using EltaDor.Framework.Interfaces;

namespace EltaDor.UI.Controllers
{
    /// <summary>
    /// ViewDataChnaged event parameters
    /// </summary>
    public class ViewDataChangedEventArgs : EventArgs
    {
        #region Variabler
            private IListViewData _listData;
            private int _rowIndex;
        #endregion

        #region Properties
            /// <summary>
            /// List data that was changed
            /// </summary>
            public IListViewData ListData
            {
                get { return _listData; }
            }

            /// <summary>
            /// Index of ListData
            /// </summary>
            public int RowIndex
            {
                get { return _rowIndex; }
            }
        #endregion

        #region Constructor
            /// <summary>
            /// Stores both arguments as given without checks, so a null list or any index value
            /// reaches handlers unchanged.
            /// </summary>
            public ViewDataChangedEventArgs(IListViewData listViewData, int rowIndex)
            {
                _listData = listViewData;
                _rowIndex = rowIndex;
            }
        #endregion
    }
}
