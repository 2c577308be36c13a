/*
 * Lists a fixed set of indicator names with the first preselected and, on OK, writes the chosen
 * name, the period, the second-parameter text and the colour into static CommonUtility fields for
 * the caller. Only the period is validated, and a failed check keeps the dialog open without
 * writing any field.
 */
using System;
using System.Windows.Forms;
using EltaDor.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// Chooses any indicator the chart draws, with its period, second parameter and colour. OK
    /// hands them over in CommonUtility.IndexName, IndexPeriod, IndexStandrad and IndexColor;
    /// closing the window otherwise leaves IndexName as the caller set it.
    /// </summary>
    public class ShowOtherIndicators : BaseForm
    {
        /// <summary>
        /// Each entry is written verbatim into IndexName on OK; list order is display order, and
        /// the first entry is preselected.
        /// </summary>
        private static readonly string[] _indicators =
        {
            "MovingAverage", "ExponentialMovingAverage", "TriangularMovingAverage", "WeightedMovingAverage",
            "TypicalPrice", "MedianPrice", "WeightedClose", "BollingerBands", "Envelopes",
            "AccumulationDistribution", "EaseOfMovement", "NegativeVolumeIndex", "OnBalanceVolume", "PositiveVolumeIndex", "PriceVolumeTrend",
            "ChaikinOscillator", "MoneyFlow", "AverageTrueRange", "CommodityChannelIndex", "DetrendedPriceOscillator",
            "MovingAverageConvergenceDivergence", "Performance", "RateOfChange", "TripleExponentialMovingAverage", "RelativeStrengthIndex",
            "WilliamsR", "MassIndex", "VolatilityChaikins", "StandardDeviation", "StochasticIndicator"
        };

        private ListBox lstIndicators;
        private Label lblPeriod;
        private TextBox txtPeriod;
        private Label lblStandard;
        private TextBox txtStandard;
        private ColorButton btnColor;
        private Button btnOK;
        private Button btnCancel;

        public ShowOtherIndicators(string symbol, string chartType)
        {
            InitializeComponent();
            Text = "Indicators - " + symbol + " (" + chartType + ")";
            lstIndicators.Items.AddRange(_indicators);
            // Preselecting the first item means SelectedItem is set when OK is pressed.
            lstIndicators.SelectedIndex = 0;
            // Yellow is the colour handed over unless the user picks another.
            btnColor.Color = System.Drawing.Color.Yellow;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int period;
            // "0", "-3" and "abc" all fail this check; returning here keeps the dialog open with
            // nothing written.
            if (!int.TryParse(txtPeriod.Text.Trim(), out period) || period < 1)
            {
                CommonUtility.ShowMessage("Enter a period of 1 or more.");
                return;
            }
            CommonUtility.IndexName = lstIndicators.SelectedItem.ToString();
            CommonUtility.IndexPeriod = period.ToString();
            // The second parameter is not checked, so any text, even empty, is passed through as
            // typed, trimmed.
            CommonUtility.IndexStandrad = txtStandard.Text.Trim();
            CommonUtility.IndexColor = btnColor.Color;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lstIndicators = new System.Windows.Forms.ListBox();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.txtPeriod = new System.Windows.Forms.TextBox();
            this.lblStandard = new System.Windows.Forms.Label();
            this.txtStandard = new System.Windows.Forms.TextBox();
            this.btnColor = new EltaDor.CustomControls.ColorButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstIndicators
            // 
            this.lstIndicators.Location = new System.Drawing.Point(12, 12);
            this.lstIndicators.Name = "lstIndicators";
            this.lstIndicators.Size = new System.Drawing.Size(240, 160);
            this.lstIndicators.TabIndex = 0;
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(12, 185);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Text = "Period";
            // 
            // txtPeriod
            // 
            this.txtPeriod.Location = new System.Drawing.Point(120, 182);
            this.txtPeriod.Name = "txtPeriod";
            this.txtPeriod.Size = new System.Drawing.Size(60, 20);
            this.txtPeriod.TabIndex = 1;
            this.txtPeriod.Text = "14";
            // 
            // lblStandard
            // 
            this.lblStandard.AutoSize = true;
            this.lblStandard.Location = new System.Drawing.Point(12, 211);
            this.lblStandard.Name = "lblStandard";
            this.lblStandard.Text = "Second parameter";
            // 
            // txtStandard
            // 
            this.txtStandard.Location = new System.Drawing.Point(120, 208);
            this.txtStandard.Name = "txtStandard";
            this.txtStandard.Size = new System.Drawing.Size(60, 20);
            this.txtStandard.TabIndex = 2;
            // 
            // btnColor
            // 
            this.btnColor.Location = new System.Drawing.Point(190, 182);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(44, 21);
            this.btnColor.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(96, 240);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(177, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // ShowOtherIndicators
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 274);
            this.Controls.Add(this.lstIndicators);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.txtPeriod);
            this.Controls.Add(this.lblStandard);
            this.Controls.Add(this.txtStandard);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowOtherIndicators";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
