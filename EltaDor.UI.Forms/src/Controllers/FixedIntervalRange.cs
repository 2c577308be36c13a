/*
 * Builds a small fixed dialog entirely in code, with two date-time pickers and OK and Cancel
 * buttons whose DialogResult closes the form. Callers read StartDate and EndDate after it returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Asks for the start and end time of a fixed-interval graph; the graph view reads both after
    /// OK and uses them only when the start lies before the end.
    /// </summary>
    public class FixedIntervalRange : BaseForm
    {
        private readonly DateTimePicker dtpStart = new DateTimePicker();
        private readonly DateTimePicker dtpEnd = new DateTimePicker();

        public FixedIntervalRange()
        {
            Label lblStart = new Label();
            lblStart.Text = "Start";
            lblStart.Location = new Point(12, 15);
            lblStart.AutoSize = true;
            Label lblEnd = new Label();
            lblEnd.Text = "End";
            lblEnd.Location = new Point(12, 45);
            lblEnd.AutoSize = true;
            foreach (DateTimePicker picker in new DateTimePicker[] { dtpStart, dtpEnd })
            {
                picker.Format = DateTimePickerFormat.Custom;
                // Both pickers show the date and a 24-hour time to the second, so the range can be
                // set finer than whole days.
                picker.CustomFormat = "dd-MMM-yyyy HH:mm:ss";
                picker.Width = 180;
            }
            dtpStart.Location = new Point(60, 12);
            // The default start is midnight today and the default end is the moment the dialog is
            // built, so an untouched range covers today so far.
            dtpStart.Value = DateTime.Today;
            dtpEnd.Location = new Point(60, 42);
            dtpEnd.Value = DateTime.Now;
            Button btnOK = new Button();
            btnOK.Text = "OK";
            // When the form is shown with ShowDialog, a button's DialogResult closes it with that
            // result without a click handler. AcceptButton and CancelButton below tie Enter and
            // Esc to these buttons.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(84, 75);
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(165, 75);
            this.Controls.AddRange(new Control[] { lblStart, dtpStart, lblEnd, dtpEnd, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Name = "FixedIntervalRange";
            this.Text = "Fixed Interval";
            this.ClientSize = new Size(255, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public DateTime StartDate
        {
            // Both properties return the pickers' current values as they stand; nothing here
            // compares them.
            get { return dtpStart.Value; }
        }

        public DateTime EndDate
        {
            get { return dtpEnd.Value; }
        }
    }
}
