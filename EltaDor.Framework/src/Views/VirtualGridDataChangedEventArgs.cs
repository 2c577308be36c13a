namespace EltaDor.Framework.Views
{
    #region using namespace

    using System;
    using EltaDor.Framework.Services;
    
    #endregion using namespace
    /// <summary>
    ///  This class holds the information for notificaion when data are added/deleted in the views
    /// </summary>
    public class VirtualGridDataChangedEventArgs : EventArgs
    {
        #region private member
        /// <summary>
        /// change type
        /// </summary>
        private UpdateType _changeType;
        #endregion private member

        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="changeType">change type</param>
        public VirtualGridDataChangedEventArgs(UpdateType changeType)
        {
            // The change type is fixed at construction and only exposed for reading, so one
            // instance describes exactly one add or delete notification.
            _changeType = changeType;
        }
        #endregion constructor

        /// <summary>
        /// get the change type
        /// </summary>
        public UpdateType ChangeType
        {
            // Handlers branch on this value to decide whether rows were added or removed before
            // they repaint.
            get { return _changeType; }
        }
    }
}
