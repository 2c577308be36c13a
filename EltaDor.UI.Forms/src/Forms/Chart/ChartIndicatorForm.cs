/*
 * Lets the user pick one of the given indicator names and a period, which runs from 1 to 500 and
 * defaults to 14, and asks the StockChartView to apply it on OK. A null result from ApplyIndicator
 * keeps the dialog open with a red message so the user can choose again. Success clears the chart
 * form's editing flag and closes with DialogResult.OK. Cancel closes through the button's own
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// Adds an indicator to an advanced chart: one of the offered indicators with its period,
    /// computed by the chart's StockChartView.
    /// </summary>
    public class ChartIndicatorForm : BaseForm
    {
        private readonly StockChartXForm _stockChartXForm;
        private readonly StockChartView _stockChartView;

        private ListBox lstIndicators;
        private Label lblPeriod;
        private NumericUpDown nudPeriod;
        private Label lblMessage;
        private Button btnOK;
        private Button btnCancel;

        public ChartIndicatorForm(AxStockChartX stockChartControl, StockChartXForm stockChartXForm, StockChartView stockChartView, List<string> indicators)
        {
            _stockChartXForm = stockChartXForm;
            _stockChartView = stockChartView;
            InitializeComponent();
            // The first item is preselected so OK works without a click; with an empty list
            // nothing is selected and OK returns at once.
            lstIndicators.Items.AddRange(indicators.ToArray());
            if (lstIndicators.Items.Count > 0)
                lstIndicators.SelectedIndex = 0;
            Text = "Add Indicator - " + stockChartControl.Symbol;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_stockChartView == null || lstIndicators.SelectedItem == null)
                return;
            // The NumericUpDown shows no decimal places, so the cast keeps the whole period, e.g.
            // 14 stays 14.
            if (_stockChartView.ApplyIndicator(lstIndicators.SelectedItem.ToString(), (int)nudPeriod.Value) == null)
            {
                lblMessage.Text = "The chart has no data for the indicator";
                return;
            }
            // The editing flag is cleared only on success, before the dialog closes.
            _stockChartXForm.IsUserEditing = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lstIndicators = new System.Windows.Forms.ListBox();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.nudPeriod = new System.Windows.Forms.NumericUpDown();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriod)).BeginInit();
            this.SuspendLayout();
            // 
            // lstIndicators
            // 
            this.lstIndicators.Location = new System.Drawing.Point(12, 12);
            this.lstIndicators.Name = "lstIndicators";
            this.lstIndicators.Size = new System.Drawing.Size(220, 108);
            this.lstIndicators.TabIndex = 0;
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(12, 131);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Text = "Period";
            // 
            // nudPeriod
            // 
            this.nudPeriod.Location = new System.Drawing.Point(70, 128);
            this.nudPeriod.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudPeriod.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPeriod.Name = "nudPeriod";
            this.nudPeriod.Size = new System.Drawing.Size(60, 20);
            this.nudPeriod.TabIndex = 1;
            this.nudPeriod.Value = new decimal(new int[] { 14, 0, 0, 0 });
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(12, 154);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(220, 15);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(76, 174);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(157, 174);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // ChartIndicatorForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(244, 208);
            this.Controls.Add(this.lstIndicators);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.nudPeriod);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChartIndicatorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Indicator";
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriod)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
