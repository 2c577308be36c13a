/*
 * Shows a read-only grid with one row per list item that is a ChartControl.TempIndicator; items of
 * any other type are skipped.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// Lists the indicators of a chart: name, period, deviation and colour.
    /// </summary>
    public class IndicatorList : BaseForm
    {
        private DataGridView dgvIndicators;

        public IndicatorList(List<object> indicators)
        {
            InitializeComponent();
            DataTable table = new DataTable();
            table.Columns.Add("Indicator");
            table.Columns.Add("Period");
            table.Columns.Add("Deviation");
            table.Columns.Add("Colour");
            foreach (object item in indicators)
            {
                ChartControl.TempIndicator indicator = item as ChartControl.TempIndicator;
                if (indicator != null)
                    table.Rows.Add(indicator.IndicatorName, indicator.Period, indicator.Standrad, indicator.objColor.Name);
            }
            dgvIndicators.DataSource = table;
        }

        private void InitializeComponent()
        {
            this.dgvIndicators = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIndicators)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvIndicators
            // 
            this.dgvIndicators.AllowUserToAddRows = false;
            this.dgvIndicators.AllowUserToDeleteRows = false;
            this.dgvIndicators.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvIndicators.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIndicators.Name = "dgvIndicators";
            this.dgvIndicators.ReadOnly = true;
            this.dgvIndicators.RowHeadersVisible = false;
            this.dgvIndicators.TabIndex = 0;
            // 
            // IndicatorList
            // 
            this.ClientSize = new System.Drawing.Size(400, 240);
            this.Controls.Add(this.dgvIndicators);
            this.MaximizeBox = false;
            this.Name = "IndicatorList";
            this.Text = "Indicator List";
            ((System.ComponentModel.ISupportInitialize)(this.dgvIndicators)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
