/*
 * Shows a list of chart bars as a read-only grid. Both two-argument constructors pass "Candle" to
 * the three-argument one. That constructor builds a DataTable whose columns depend on the chart
 * type and binds it to the grid. Line and Mountain charts get Date, Close and Volume columns;
 * every other type gets Open, High and Low as well.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// The bars of a chart in a table: date, open, high, low, close and volume; a line chart
    /// shows only the date, close and volume.
    /// </summary>
    public class ChartDataWindow : BaseForm
    {
        private DataGridView dgvChartData;

        public ChartDataWindow(List<StockChartView.BarData> bars, string symbol)
            : this(bars, symbol, "Candle")
        {
        }

        /// <summary>
        /// The dictionary's keys are dropped, and the bars are listed in the order its Values
        /// collection enumerates them.
        /// </summary>
        public ChartDataWindow(Dictionary<double, StockChartView.BarData> bars, string symbol)
            : this(new List<StockChartView.BarData>(bars.Values), symbol, "Candle")
        {
        }

        public ChartDataWindow(List<StockChartView.BarData> bars, string symbol, string chartType)
        {
            // This must run first because it creates dgvChartData, which is bound to the table at
            // the end of this constructor.
            InitializeComponent();
            Text = "Data Window - " + symbol;
            // The match is exact and case-sensitive, so "line" or "Candle" both get the full OHLC
            // layout.
            bool line = chartType == "Line" || chartType == "Mountain";
            DataTable table = new DataTable();
            table.Columns.Add("Date", typeof(System.DateTime));
            if (!line)
            {
                table.Columns.Add("Open", typeof(double));
                table.Columns.Add("High", typeof(double));
                table.Columns.Add("Low", typeof(double));
            }
            table.Columns.Add("Close", typeof(double));
            table.Columns.Add("Volume", typeof(int));
            foreach (StockChartView.BarData bar in bars)
            {
                // DataTable rows take values by position, so each argument list must follow the
                // column order added above for its layout.
                if (line)
                    table.Rows.Add(bar.Date, bar.ClosePrice, bar.Volume);
                else
                    table.Rows.Add(bar.Date, bar.OpenPrice, bar.HighPrice, bar.LowPrice, bar.ClosePrice, bar.Volume);
            }
            dgvChartData.DataSource = table;
        }

        private void InitializeComponent()
        {
            this.dgvChartData = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChartData)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvChartData
            // 
            this.dgvChartData.AllowUserToAddRows = false;
            this.dgvChartData.AllowUserToDeleteRows = false;
            this.dgvChartData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChartData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChartData.Name = "dgvChartData";
            this.dgvChartData.ReadOnly = true;
            this.dgvChartData.RowHeadersVisible = false;
            this.dgvChartData.TabIndex = 0;
            // 
            // ChartDataWindow
            // 
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.dgvChartData);
            this.MaximizeBox = false;
            this.Name = "ChartDataWindow";
            this.Text = "Data Window";
            ((System.ComponentModel.ISupportInitialize)(this.dgvChartData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
