/*
 * Lists slice orders in the upper grid and the sent slices of the selected order in the lower
 * grid. LoadSlices reads both tables into DataViews bound to the grids, and all filtering then
 * happens on those views in memory. The status choice filters the order view, and the order grid's
 * current row filters the detail view. Each status change re-runs the detail filter, and Refresh
 * re-reads both tables.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Report of the slice orders (SliceOrder through the sliceorderquery view) with the slices
    /// sent for the selected one (OrderSlicingDetails), as OrderSliceDAL stores them.
    /// </summary>
    public partial class SlicingOrderReport : BaseForm
    {
        private DataView _sliceOrders;
        private DataView _sliceDetails;

        public SlicingOrderReport()
        {
            InitializeComponent();
            // Index 0 ("All") means no status filter; every other entry is matched literally
            // against SlicingStatus.
            cboStatus.Items.AddRange(new object[] { "All", "Started", "Inprocess", "Stop", "Completed" });
            // Loading before setting SelectedIndex means the SelectedIndexChanged handler finds
            // the views already built.
            LoadSlices();
            cboStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads every slice order and every sent slice; the status and the selected slice filter
        /// them in memory.
        /// </summary>
        private void LoadSlices()
        {
            try
            {
                using (OrderSliceDAL orderSliceDAL = new OrderSliceDAL())
                {
                    DataSet orders = orderSliceDAL.GetSlicingDeatils("SELECT * FROM sliceorderquery ORDER BY OrderSliceID DESC");
                    DataSet details = orderSliceDAL.GetSlicingDeatils("SELECT * FROM OrderSlicingDetails ORDER BY SliceDetailID");
                    _sliceOrders = new DataView(orders.Tables[0]);
                    _sliceDetails = new DataView(details.Tables[0]);
                    grdSliceOrders.DataSource = _sliceOrders;
                    grdSliceDetails.DataSource = _sliceDetails;
                }
                // Re-applied after rebinding so that a refresh keeps the chosen status and count.
                ApplyStatusFilter();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SlicingOrderReport.LoadSlices", ex, "1");
            }
        }

        private void ApplyStatusFilter()
        {
            // Null until the first load succeeds.
            if (_sliceOrders == null)
                return;
            // For example, choosing "Stop" (index 3) gives SlicingStatus = 'Stop', while "All"
            // clears the filter.
            _sliceOrders.RowFilter = cboStatus.SelectedIndex > 0 ? "SlicingStatus = '" + cboStatus.Text + "'" : string.Empty;
            lblCount.Text = _sliceOrders.Count + " slice order(s)";
            ShowDetails();
        }

        private void ShowDetails()
        {
            if (_sliceDetails == null)
                return;
            DataRowView current = grdSliceOrders.CurrentRow != null ? grdSliceOrders.CurrentRow.DataBoundItem as DataRowView : null;
            // With no current row, the id -1 is used rather than an empty filter, which would show
            // every slice.
            _sliceDetails.RowFilter = current != null ? "OrderSliceId = " + Convert.ToInt64(current["OrderSliceID"]) : "OrderSliceId = -1";
        }

        private void cboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyStatusFilter();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadSlices();
        }

        private void grdSliceOrders_SelectionChanged(object sender, EventArgs e)
        {
            ShowDetails();
        }
    }
}
