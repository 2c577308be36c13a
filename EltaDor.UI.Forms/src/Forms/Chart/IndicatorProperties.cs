/*
 * Validates a period and an optional second field on OK and writes the results into static
 * CommonUtility fields that the caller reads after the dialog closes. The group passed in decides
 * whether the second field is shown and what it starts with. Only group 5 closes with OK after an
 * invalid entry; every other group keeps the dialog open so the entry can be corrected.
 */
using System;
using System.Windows.Forms;
using EltaDor.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// Period, colour and, for the range, volume and technical price groups (3 to 5), a second
    /// parameter (the deviation of bands, the shift of envelopes) of an indicator to add. OK
    /// hands them over in CommonUtility.IndexPeriod, IndexColor and IndexStandrad; for group 5,
    /// IsIndicatorApply tells whether they were valid (an invalid entry returns OK without it,
    /// so the dialog is shown again).
    /// </summary>
    public class IndicatorProperties : BaseForm
    {
        /// <summary>
        /// Group number: 3 or more shows the second field, 3 presets it and 5 changes how an
        /// invalid OK behaves.
        /// </summary>
        private readonly int _group;

        private Label lblPeriod;
        private TextBox txtPeriod;
        private Label lblStandard;
        private TextBox txtStandard;
        private Label lblColor;
        private ColorButton btnColor;
        private Button btnOK;
        private Button btnCancel;

        public IndicatorProperties(int group, string indicatorName, string symbol)
        {
            _group = group;
            InitializeComponent();
            Text = indicatorName + " - " + symbol;
            bool secondParameter = group >= 3;
            lblStandard.Visible = secondParameter;
            txtStandard.Visible = secondParameter;
            // Group 3 starts with 2 in the second field; groups 4 and 5 start empty.
            txtStandard.Text = group == 3 ? "2" : string.Empty;
            btnColor.Color = System.Drawing.Color.Yellow;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int period;
            double standard;
            // The period must be an integer of 1 or more. A hidden or empty second field passes;
            // otherwise it must parse as a double. So "14" with "2.5" is valid, while "0", or "14"
            // with "abc", is not.
            bool valid = int.TryParse(txtPeriod.Text.Trim(), out period) && period > 0
                && (!txtStandard.Visible || txtStandard.Text.Trim() == string.Empty || double.TryParse(txtStandard.Text.Trim(), out standard));
            // This is set before the branch so the caller also sees false when group 5 closes with
            // OK on an invalid entry.
            CommonUtility.IsIndicatorApply = valid;
            if (!valid)
            {
                CommonUtility.ShowMessage("Enter a period of 1 or more and a numeric second parameter.");
                if (_group != 5)
                    return;
            }
            else
            {
                CommonUtility.IndexPeriod = period.ToString();
                CommonUtility.IndexColor = btnColor.Color;
                // The trimmed text is stored rather than the parsed number, so "2.50" is kept as
                // typed; a hidden field stores an empty text.
                CommonUtility.IndexStandrad = txtStandard.Visible ? txtStandard.Text.Trim() : string.Empty;
            }
            // Reached for valid entries and, for group 5, for invalid ones, whose Index fields
            // then keep the values they had before.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblPeriod = new System.Windows.Forms.Label();
            this.txtPeriod = new System.Windows.Forms.TextBox();
            this.lblStandard = new System.Windows.Forms.Label();
            this.txtStandard = new System.Windows.Forms.TextBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.btnColor = new EltaDor.CustomControls.ColorButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(12, 15);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Text = "Period";
            // 
            // txtPeriod
            // 
            this.txtPeriod.Location = new System.Drawing.Point(110, 12);
            this.txtPeriod.Name = "txtPeriod";
            this.txtPeriod.Size = new System.Drawing.Size(60, 20);
            this.txtPeriod.TabIndex = 0;
            this.txtPeriod.Text = "14";
            // 
            // lblStandard
            // 
            this.lblStandard.AutoSize = true;
            this.lblStandard.Location = new System.Drawing.Point(12, 41);
            this.lblStandard.Name = "lblStandard";
            this.lblStandard.Text = "Second parameter";
            // 
            // txtStandard
            // 
            this.txtStandard.Location = new System.Drawing.Point(110, 38);
            this.txtStandard.Name = "txtStandard";
            this.txtStandard.Size = new System.Drawing.Size(60, 20);
            this.txtStandard.TabIndex = 1;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(12, 68);
            this.lblColor.Name = "lblColor";
            this.lblColor.Text = "Colour";
            // 
            // btnColor
            // 
            this.btnColor.Location = new System.Drawing.Point(110, 64);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(44, 21);
            this.btnColor.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(34, 98);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(115, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // IndicatorProperties
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 132);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.txtPeriod);
            this.Controls.Add(this.lblStandard);
            this.Controls.Add(this.txtStandard);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IndicatorProperties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
