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
        private readonly DataView _sliceOrders = new DataView();
        private readonly DataView _sliceDetails = new DataView();

        public SlicingOrderReport()
        {
            InitializeComponent();
            cboStatus.Items.AddRange(new object[] { "All", "Started", "Inprocess", "Stop", "Completed" });
            cboStatus.SelectedIndex = 0;
            grdSliceOrders.DataSource = _sliceOrders;
            grdSliceDetails.DataSource = _sliceDetails;
            LoadSlices();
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
                    _sliceOrders.Table = orders != null && orders.Tables.Count > 0 ? orders.Tables[0] : null;
                    _sliceDetails.Table = details != null && details.Tables.Count > 0 ? details.Tables[0] : null;
                }
                ApplyStatusFilter();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SlicingOrderReport.LoadSlices", ex, "1");
            }
        }

        private void ApplyStatusFilter()
        {
            if (_sliceOrders.Table == null)
                return;
            _sliceOrders.RowFilter = cboStatus.SelectedIndex > 0 ? "SlicingStatus = '" + cboStatus.Text + "'" : string.Empty;
            lblCount.Text = _sliceOrders.Count + " slice order(s)";
            ShowDetails();
        }

        private void ShowDetails()
        {
            if (_sliceDetails.Table == null)
                return;
            DataRowView current = grdSliceOrders.CurrentRow != null ? grdSliceOrders.CurrentRow.DataBoundItem as DataRowView : null;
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
