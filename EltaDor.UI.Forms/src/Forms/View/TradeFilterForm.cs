/*
 * Holds the private state fields of the trade filter form, a partial class whose other half
 * declares its controls and disposes the component container when the form is disposed.
 */
using System.Collections;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Trading;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Filter Form used to filter Trade Data
    /// </summary>
    public partial class TradeFilterForm : EltaDor.UI.Forms.Base.BaseForm, UI.Utility.IWorkspace
    {
        #region Declartion

         private int _count;
        private string _exchange;
        private string _instrument;
        private object instanceFormName;
        private string strFormName;
        private Framework.Trading.ExternalFields _extElements;
        private bool _externalCheck;
        private bool _underlyingCheck;
        bool _spreadEnabled;
        bool _auctionEnabled;
        bool bIsLoaded;
        /// <summary>
        /// A non-generic Hashtable, so keys and values are stored as object and must be cast when
        /// read.
        /// </summary>
        Hashtable _htTableDate;
        #endregion 
    }
}
