/*
 * A small fixed dialog that edits the ImpliedVolatility of the view passed in. Apply checks the
 * typed value and writes it, Clear writes 0, and both close with OK; Cancel closes without
 * touching the view.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Sets the implied volatility (in percent) an options watch prices its options with; Clear
    /// sets it back to 0, the volatility of the market.
    /// </summary>
    public class ManualVolatility : BaseForm
    {
        private readonly VirtualGridDataView _optionWatchView;

        private Label lblVolatility;
        private TextBox txtVolatility;
        private Button btnApply;
        private Button btnClear;
        private Button btnCancel;

        public ManualVolatility(VirtualGridDataView optionWatchView)
        {
            _optionWatchView = optionWatchView;
            InitializeComponent();
            // A stored 0 leaves the box empty, so the dialog opens blank when no manual volatility
            // is set.
            if (optionWatchView.ImpliedVolatility != 0)
                txtVolatility.Text = optionWatchView.ImpliedVolatility.ToString(CultureInfo.InvariantCulture);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            double volatility;
            // Invariant culture means "12.5" parses but "12,5" fails; 0, a negative value or 600
            // also shows the message and keeps the dialog open.
            if (!double.TryParse(txtVolatility.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out volatility) || volatility <= 0 || volatility > 500)
            {
                CommonUtility.ShowMessage("Enter a volatility above 0 and up to 500 percent.");
                return;
            }
            _optionWatchView.ImpliedVolatility = volatility;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            _optionWatchView.ImpliedVolatility = 0;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancel needs no handler because its DialogResult and CancelButton close the dialog, and
        /// Enter runs Apply through AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblVolatility = new System.Windows.Forms.Label();
            this.txtVolatility = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblVolatility
            // 
            this.lblVolatility.AutoSize = true;
            this.lblVolatility.Location = new System.Drawing.Point(12, 15);
            this.lblVolatility.Name = "lblVolatility";
            this.lblVolatility.Text = "Implied Volatility (%)";
            // 
            // txtVolatility
            // 
            this.txtVolatility.Location = new System.Drawing.Point(130, 12);
            this.txtVolatility.Name = "txtVolatility";
            this.txtVolatility.Size = new System.Drawing.Size(70, 20);
            this.txtVolatility.TabIndex = 0;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(12, 44);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(60, 23);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(78, 44);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(60, 23);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(144, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // ManualVolatility
            // 
            this.AcceptButton = this.btnApply;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(216, 78);
            this.Controls.Add(this.lblVolatility);
            this.Controls.Add(this.txtVolatility);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualVolatility";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Apply Volatility";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
