/*
 * Shows one external order request row as "column: value" lines. On Place Order it copies that
 * row's values into a fresh one-row typed table, marks the request taken by its Id, and hands the
 * new row to the main controller's order form before closing. Any failure in those steps is logged
 * and the box stays open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility.Logging;
using static EltaDor.Utility.Enums;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Pops up for an order request another application sent (one row of the external order
    /// request log). Place Order marks the request taken and opens the order form filled from it,
    /// as the External Orders window does; Close leaves it in that window for later.
    /// </summary>
    public partial class ExternalOrdersConfirmationBox : BaseForm
    {
        /// <summary>
        /// Drives both the label lines and the copied table's columns, in this order. Each name
        /// must exist in the request row, as must Id for the status update.
        /// </summary>
        private static readonly string[] OrderColumns = { "Exchange", "ScripCode", "BuySell", "OrderCategory", "Price", "TriggerPrice", "Quantity", "ClientCode", "TradingAccount", "Validity" };

        private readonly DataRow _request;

        public ExternalOrdersConfirmationBox(DataRow data)
        {
            InitializeComponent();
            _request = data;
            // With no row there is nothing to show or place, so disabling Place Order keeps
            // btnPlaceOrder_Click from reading a null _request.
            if (data == null)
            {
                lblDetails.Text = "The order request could not be recorded.";
                btnPlaceOrder.Enabled = false;
                return;
            }
            string details = string.Empty;
            foreach (string column in OrderColumns)
                details += column + ": " + Convert.ToString(data[column]) + Environment.NewLine;
            lblDetails.Text = details;
        }

        private void btnPlaceOrder_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable order = new DataTable();
                // Price and TriggerPrice become double, Quantity Int32 and the rest string. A
                // request value that cannot convert throws on assignment below and lands in the
                // catch before the status changes.
                foreach (string column in OrderColumns)
                    order.Columns.Add(column, column == "Price" || column == "TriggerPrice" ? typeof(double) : column == "Quantity" ? typeof(Int32) : typeof(string));
                DataRow row = order.NewRow();
                foreach (string column in OrderColumns)
                    row[column] = _request[column];
                order.Rows.Add(row);
                using (ATControllerDAL atControllerDAL = new ATControllerDAL())
                {
                    // The status is set before the order form opens, so if OrderFormInvoke throws,
                    // the request is already Taken while this box stays open.
                    atControllerDAL.UpdateStatus(Convert.ToInt32(_request["Id"]), "Taken");
                }
                EltaDorApplication.MainFormController.OrderFormInvoke(ExternalOrders.Segment(row["Exchange"].ToString()), ExternalOrders.Side(row["BuySell"].ToString()), CommandContextSender.ExternalSystem, row);
                Close();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ExternalOrdersConfirmationBox.btnPlaceOrder_Click()", ex, "");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
