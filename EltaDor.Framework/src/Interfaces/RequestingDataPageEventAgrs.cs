using System;
using EltaDor.Framework.Services;

namespace EltaDor.Framework.Interfaces
{
    /// <summary>
    /// Event arguments for requesting data pages
    /// </summary>
    public class RequestingDataPageEventAgrs : EventArgs
    {
        /// <summary>
        /// Type of update requested
        /// </summary>
        public UpdateType UpdateType;
    }
}
