using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Trading;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;
using static EltaDor.Utility.Enums;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// The user remarks window for the orders selected in the order book (OrdersBookForm's
    /// "Update User Remarks", opened through OpenUserRemarksForm). Update sends the trading service an
    /// RMS remarks request (UPDATEREMARKS) for each order; the server's remarks message updates the book.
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
                    RMSObjects remarks = new RMSObjects(RMSRequestType.REMARKS, row);
                    remarks.SetValue(RMSObjects.COLUMNDEFID_RMS_USERREMARKS, txtRemarks.Text.Trim());
                    remarks.SetValue(RMSObjects.COLUMNDEFID_RMS_CLIENTCODE, row["ClientCode"]);
                    remarks.SetValue(RMSObjects.COLUMNDEFID_RMS_OrderId, row["OrderID"]);
                    remarks.SetValue(RMSObjects.COLUMNDEFID_RMS_ExchangeOrderNumber, row["ExchangeOrderNumber"]);
                    EltaDorApplication.TradeController.PlaceRMSRequest(remarks, null);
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
