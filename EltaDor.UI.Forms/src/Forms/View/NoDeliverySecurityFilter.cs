/*
 * Collects a date range from two pickers and pushes it into the owning NoDeliverySecuritiesForm.
 * The owner receives the start and end dates, the period text in its status bar, and the security
 * list fetched for that range. Cancel leaves the owner untouched.
 */
using System;
using System.Windows.Forms;

using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Filter dialog of the no delivery securities window: the securities whose no-delivery
    /// period falls in the chosen dates are shown in that window.
    /// </summary>
    public partial class NoDeliverySecurityFilter : BaseForm
    {
        /// <summary>
        /// The window that receives the chosen dates and list. It is set once by the constructor.
        /// </summary>
        private NoDeliverySecuritiesForm _noDeliveryForm;

        public NoDeliverySecurityFilter(NoDeliverySecuritiesForm noDeliveryForm)
        {
            this.InitializeComponent();
            this._noDeliveryForm = noDeliveryForm;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so the same day with different times passes. On
            // failure DialogResult is not set, so the modal dialog stays open for correction.
            if (this.dateTimePickerFrom.Value.Date > this.dateTimePickerEnd.Value.Date)
            {
                MessageBox.Show("From date must not be after the end date.", "No Delivery Securities", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The owner gets the formatted text and the full DateTime values. The list query below
            // uses only the .Date parts.
            this._noDeliveryForm.FilterStartDate(this.dateTimePickerFrom.Value.ToString("dd-MMM-yyyy"), this.dateTimePickerFrom.Value);
            this._noDeliveryForm.FilterEndDate(this.dateTimePickerEnd.Value.ToString("dd-MMM-yyyy"), this.dateTimePickerEnd.Value);
            this._noDeliveryForm.statusBarAdvPeriod.Text = this.dateTimePickerFrom.Value.ToString("dd-MMM-yyyy") + " To " + this.dateTimePickerEnd.Value.ToString("dd-MMM-yyyy");
            this._noDeliveryForm.ShowScript(LookUpService.GetNoDeliverySecurityList(this.dateTimePickerFrom.Value.Date, this.dateTimePickerEnd.Value.Date));
            // Setting DialogResult closes the modal dialog, and only after the owner has been
            // updated.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
