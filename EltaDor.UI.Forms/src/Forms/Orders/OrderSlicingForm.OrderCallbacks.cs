/*
 * Partial-class callbacks of the order slicing form that react to order outcomes. Success and
 * completion both refresh the grid through AddToGrid. AddToCRState copies the held quantity of the
 * current order into the slice and total fields, the data entry view and the grid's remaining held
 * quantity. OrderError switches trading controls for the error state and enables the slicing
 * group.
 */
#region Using Directives
using System;
using System.Windows.Forms;

using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility; 
using Syncfusion.Windows.Forms.Grid;
using static EltaDor.Utility.Enums;
using EltaDor.DataFeed;
using System.Diagnostics;
using EltaDor.UI.CustomControls;
using EltaDor.Framework.Views;
using EltaDor.Framework.Interfaces;

#endregion

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderSlicingForm : BaseForm, ISecurityToolbar, IWorkspace, IPrintable, ITradeForm
    {
        /// <summary>
        /// Successfull execution of order
        /// </summary>
        private void OrderSuccess()
        {
            AddToGrid();
        }

        /// <summary>
        ///When Order Process Complete
        /// </summary>
        private void OrderProcessComplete()
        {
            AddToGrid();      
        }

        /// <summary>
        /// Add to Cancel replace state
        /// </summary>
        private void AddToCRState()
        {
            // Only slicedQty is read afterwards; colValue and pendingQty exist to satisfy the out
            // parameters of SlicingHeldQty.
            string colValue = "";
            string slicedQty = "0";
            string pendingQty = "0";
            _bulkOrderGridView.SlicingHeldQty(FAOrderID, out colValue, out slicedQty, out pendingQty);
            // The value read here replaces whatever SlicingHeldQty wrote to slicedQty.
            slicedQty = _bulkOrderGridView.GetHeldQty(FAOrderID);
            // A null or empty held quantity leaves every field and the grid unchanged.
            if (!string.IsNullOrEmpty(slicedQty))
            {
                // The chained assignment gives the slice size and the total quantity the same
                // value, e.g. "500" for both.
                txtQtyOfSlice.Text = txtTotalQty.Text = Convert.ToString(slicedQty);
                _bulkOrderDataEntryView.SetValue((int)OrderEntryView.OrderEntryViewColumns.Quantity, Convert.ToString(slicedQty));
                _bulkOrderDataEntryView.SetValue((int)OrderEntryView.OrderEntryViewColumns.DisclosedQuantity, Convert.ToString(slicedQty));
                // Convert.ToInt32 throws FormatException if the held quantity is not an integer
                // string.
                _bulkOrderGridView.RemainingHeldQty = Convert.ToInt32(slicedQty);
                _bulkOrderDataEntryView.Refresh();
            }
        }

        /// <summary>
        /// Order Error
        /// </summary>
        private void OrderError()
        {
            TradingObjectEnableDisable("OrderError");
            // grpSlicing is enabled after the error-state toggle, whatever that call set.
            grpSlicing.Enabled = true;
        }

        /// <summary>
        /// Sets Button Text
        /// </summary>
        private void SetButtonText()
        {
            // Any slice type other than "POV", including null, gets the "Re-Slicing" label.
            if (Slice_Type != "POV")
            {
                btnAdd.Text = "Re-Slicing";
            }
            else
            {
                btnAdd.Text = "Re-Submit";
            }
        }
    }
}
