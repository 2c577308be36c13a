/*
 * Nested types for the multi-leg order entry form: a delegate over an ArrayList and an enum naming
 * instrument fields.
 */
using System.Collections;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

using Syncfusion.Grouping;

using EltaDor.Framework;


namespace EltaDor.UI.Forms.Orders

{
    /// <summary>
    /// Summary description for MultiLegOrderEntry.
    /// </summary>
    public partial class MultiLegOrderEntry : BaseForm, IWorkspace
    {
        /// <summary>
        /// Any void method taking one untyped ArrayList fits this delegate, so its items must be
        /// cast when read.
        /// </summary>
        private delegate void delegatesubmit(ArrayList selectedTradeObj);


        /// <summary>
        /// Implicit values run from Exchange as 0 to OptionType as 8, so reordering members changes
        /// any integer cast from them.
        /// </summary>
        private enum enumControlName
        {
            Exchange,
            InstrumentType,
            Code,
            InstrumentName,
            Symbol,
            Series,
            ExpiryDate,
            StrikePrice,
            OptionType
        }
    }
}
