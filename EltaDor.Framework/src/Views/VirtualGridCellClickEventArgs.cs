namespace EltaDor.Framework.Views
{
    #region using namespace

    using System;
    
    #endregion using namespace
    /// <summary>
    /// This class holds the information while invokin the VirtualGridCellClick event
    /// </summary>
    public class VirtualGridCellClickEventArgs : EventArgs
    {
        #region private variables
        /// <summary>
        /// holds the data ie packet
        /// </summary>
        private object _packet;

        /// <summary>
        /// flag to indicate whether click happened over an images
        /// </summary>
        private bool _isOverImage;

        /// <summary>
        /// flag to indicate whether the click is a double click
        /// </summary>
        private bool _isDoubleClick;

        /// <summary>
        /// column index at which the click happended
        /// </summary>
        private int _colIndex;

        /// <summary>
        /// row index at which the click happened
        /// </summary>
        private int _rowIndex;
        #endregion private variables

        #region construcotr
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="packet">data packet</param>
        /// <param name="rowIndex">row index</param>
        /// <param name="colIndex">column index</param>
        /// <param name="isOverImage">whether click happened on image</param>
        /// <param name="isDoubleClick">whether it is a double click</param>
        public VirtualGridCellClickEventArgs(object packet, int rowIndex, int colIndex, bool isOverImage, bool isDoubleClick)
        {
            // The arguments arrive row before column while the fields are stored freely; callers
            // must pass rowIndex first or the two indices swap silently.
            _packet = packet;
            _isOverImage = isOverImage;
            _isDoubleClick = isDoubleClick;
            _rowIndex = rowIndex;
            _colIndex = colIndex;
        }
        #endregion constructor

        /// <summary>
        /// get packet property
        /// </summary>
        public object Packet
        {
            // The packet is passed as object, so handlers must cast it to the packet type they
            // expect; it may be null if the click hit a cell with no data.
            get { return _packet; }
        }

        /// <summary>
        /// get whether the click happended on image
        /// </summary>
        public bool IsOverImage
        {
            get { return _isOverImage; }
        }

        /// <summary>
        /// get whether it is a double click
        /// </summary>
        public bool IsDoubleClick
        {
            get { return _isDoubleClick; }
        }

        /// <summary>
        /// Gets the index of the volatile cell's column.
        /// </summary>
        public int ColumnIndex
        {
            // Column and row are exposed exactly as given to the constructor, with no range check,
            // so a handler should verify them against the grid before indexing.
            get { return _colIndex; }
        }

        /// <summary>
        /// Gets the index of the volatile cell's row.
        /// </summary>
        public int RowIndex
        {
            get { return _rowIndex; }
        }
    }
}
