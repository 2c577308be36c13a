using System;
using System.Windows.Forms;
using System.ComponentModel;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Views;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderSlicingForm : BaseForm, ISecurityToolbar, IWorkspace, IPrintable, ITradeForm
    {
        #region Enums
        /// <summary>
        /// Control Name according to respective Tag Value
        /// </summary>
        private enum enumControlName
        {
            /// <summary>
            /// Represents Exchange Control
            /// </summary>
            Exchange = 0,

            /// <summary>
            ///  Represents InstrumentType Control
            /// </summary>
            InstrumentType = 1,

            /// <summary>
            ///  Represents Code Control
            /// </summary>
            [Description("Token No")]
            Code = 2,

            /// <summary>
            ///  Represents InstrumentName Control
            /// </summary>
            InstrumentName = 3,

            /// <summary>
            ///  Represents Symbol Control
            /// </summary>
            Symbol = 4,

            /// <summary>
            ///  Represents Series Control
            /// </summary>
            Series = 5,

            /// <summary>
            ///  Represents ExpiryDate Control
            /// </summary>
            ExpiryDate = 6,

            /// <summary>
            ///  Represents StrikePrice Control
            /// </summary>
            [Description("Strike Price")]
            StrikePrice = 7,

            /// <summary>
            ///  Represents OptionType Control
            /// </summary>
            [Description("Option Type")]
            OptionType = 8
        }
        #endregion

        #region Custom Delegates

        /// <summary>
        /// This delegate is invoked asynchronously for POV
        /// </summary>
        /// <param name="dt">Datetime for POV calculation</param>
        private delegate void AsyncSubmitPOVHandler(DateTime dt);

        /// <summary>
        /// Delegate used to add to grid.
        /// </summary>
        /// <returns>Order ID returned.</returns>
        private delegate string delAddToGrid();

        /// <summary>
        /// Delegate used to calculate slicing qty.
        /// </summary>
        /// <param name="sender">sender contains reference of the object by which event was raised.</param>
        /// <param name="e">e contains event data.</param>
        private delegate void delCalculateSlicingQty(object sender, KeyEventArgs e);

        /// <summary>
        /// Delegate used to calculate sliced qty.
        /// </summary>
        /// <param name="sender">sender contains reference of the object by which event was raised.</param>
        /// <param name="e">e contains event data.</param>
        private delegate void delCalculateSlicedQty(object sender, KeyEventArgs e);

        /// <summary>
        /// Delegate used to create customized trading object.
        /// </summary>
        private delegate void delegateCreateTradingObject();

        #endregion

        #region Methods

        /// <summary>
        /// It is called when page is loaded
        /// </summary>
        private void OrderSlicingForm_Load()
        {
            AddToGrid();
        }

        /// <summary>
        /// It is called when data entry valueChanges or any key is pressed
        /// </summary>
        private void _TradingView_ValueChanged()
        {
            AddToGrid();
        }

        /// <summary>
        /// For adding input to grid for calculation.
        /// </summary>
        private void InputForCalculation()
        {
            string OrderId = "";
            string totalQty = "0";
            string remainigQty = "0";
            _bulkOrderGridView.SlicingHeldQty(FAOrderID, out OrderId, out totalQty, out remainigQty);
            // The held quantity from GetHeldQty is the value that seeds the total, the slice size
            // and the remaining count below.
            totalQty = _bulkOrderGridView.GetHeldQty(FAOrderID);

            // On a null or empty quantity nothing is updated, and the text boxes, data entry
            // values and RemainingHeldQty keep whatever they held before.
            if (!string.IsNullOrEmpty(totalQty))
            {
                // The slice size starts equal to the total, so until the user changes it one slice
                // covers the whole held order.
                txtQtyOfSlice.Text = txtTotalQty.Text = Convert.ToString(totalQty);
                _bulkOrderDataEntryView.SetValue(169, Convert.ToString(totalQty));
                _bulkOrderDataEntryView.SetValue(1022, Convert.ToString(totalQty));
                // Convert.ToInt32 throws a FormatException on non-numeric text and an
                // OverflowException outside the Int32 range, after the text boxes and data entry
                // values have already been set.
                _bulkOrderGridView.RemainingHeldQty = Convert.ToInt32(totalQty);
                // Refresh comes after both SetValue calls so the view shows the new quantities
                // together.
                _bulkOrderDataEntryView.Refresh();
            }
        }

        /// <summary>
        /// For disabling Trading Object
        /// </summary>
        private void DisableTradingObject()
        {
            TradingObjectEnableDisable("OrderError");
            // Set after TradingObjectEnableDisable so the slicing group ends up enabled whatever
            // state that call leaves it in.
            grpSlicing.Enabled = true;
        }

        /// <summary>
        /// For Setting Text of Button
        /// </summary>
        private void GetTextforButton()
        {
            // The comparison is exact and case-sensitive: only "POV" gives Re-Submit, and any
            // other value, including null, gives Re-Slicing.
            if (Slice_Type != "POV")
            {
                this.btnAdd.Text = "Re-Slicing";
            }
            else
            {
                this.btnAdd.Text = "Re-Submit";
            }
        }

        #endregion
    }
}
