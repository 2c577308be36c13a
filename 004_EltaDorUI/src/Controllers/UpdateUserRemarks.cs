using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Trading;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using static EltaDor.Utility.Enums;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// The user remarks window for the orders selected in the order book (OrdersBookForm's
    /// "Update User Remarks", opened through OpenUserRemarksForm). Update sends each order back to
    /// the trading server with the new remarks; the server's remarks message updates the book.
    /// </summary>
    public partial class UpdateUserRemarks : BaseForm
    {
        private readonly ArrayList _selectedRow;

        public UpdateUserRemarks(ArrayList selectedRow)
        {
            _selectedRow = selectedRow ?? new ArrayList();
            InitializeComponent();
            // The remarks of the first selected order are shown to be changed.
            if (_selectedRow.Count > 0 && _selectedRow[0] is DataRow && ((DataRow)_selectedRow[0]).Table.Columns.Contains("UserRemarks"))
                txtRemarks.Text = Convert.ToString(((DataRow)_selectedRow[0])["UserRemarks"]);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            foreach (object item in _selectedRow)
            {
                DataRow row = item as DataRow;
                if (row == null)
                    continue;
                try
                {
                    TradingObject order = new TradingObject(CommandContextSender.MODIFYORDER, Action.CONFIRM, OrdersBookForm.Side(row), OrdersBookForm.OrderType(row), row);
                    order.SetValue(TradingObject.COLUMNDEFID_TRADE_USERREMARK, txtRemarks.Text.Trim());
                    EltaDorApplication.TradeController.PlaceOrder(order, this);
                }
                catch (Exception ex)
                {
                    ErrorLogger.HandleError("UpdateUserRemarks - btnUpdate_Click()", ex, "Forms.View.UpdateUserRemarks.1");
                }
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
