using System;

namespace EltaDor.Framework.Views
{
    /// <summary>
    /// Args to be used for GetLastUpdatedDateTime event
    /// </summary>
    public class LastUpdatedTimeEventArgs : EventArgs
    {
        /// <summary>
        /// Time is carried as a string, exactly as passed in, and is not parsed here.
        /// </summary>
        private string _getDateTime;
        private string _exchange;
        private string _packetType;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="exchange">exchange</param>
        /// <param name="dateTime">date time</param>
        /// <param name="packetType">packettype</param>
        public LastUpdatedTimeEventArgs(string exchange, string dateTime,string packetType)
        {
            // All three values are stored as given, including null.
            _getDateTime = dateTime;
            _exchange = exchange;
            _packetType = packetType;

        }

        /// <summary>
        /// get dateTime
        /// </summary>
        public string GetDateTime
        {
            get { return _getDateTime; }
        }

        /// <summary>
        /// get exchange type
        /// </summary>
        public string GetExchange
        {
            get { return _exchange; }
        }

        /// <summary>
        /// Get Packet Type.
        /// </summary>
        public string PacketType
        { 
            // Packet type lets a handler tell apart updates for different feeds from the same
            // exchange.
            get { return _packetType; }
        }
    }
}
