/*
 * Shows one read-only grid filled from one of two inputs: a packed indicator text split into name
 * and period rows, or a correlation summary followed by the chart's closes beside a compared
 * series' closes. Each constructor builds a fresh DataTable and binds it to the single docked
 * grid, so InitializeComponent must run before the table is bound.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// Details in a table: the indicators of a chart with their periods, or the correlation of
    /// a chart's scrip with a compared one, followed by the closes of both by date.
    /// </summary>
    public class IndicatorDetails : BaseForm
    {
        private DataGridView dgvDetails;

        /// <param name="indicators">"name#period@" for each indicator.</param>
        public IndicatorDetails(string indicators)
        {
            InitializeComponent();
            DataTable table = new DataTable();
            table.Columns.Add("Indicator");
            table.Columns.Add("Period");
            // RemoveEmptyEntries drops the empty piece after the trailing '@', so "RSI#14@MACD@"
            // gives two rows, (RSI, 14) and (MACD, empty), because an entry without '#' gets an
            // empty period.
            foreach (string indicator in indicators.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = indicator.Split('#');
                table.Rows.Add(parts[0], parts.Length > 1 ? parts[1] : string.Empty);
            }
            dgvDetails.DataSource = table;
        }

        /// <param name="allScripData">Bars of each series by series name.</param>
        /// <param name="scripDetails">"scrip|compared scrip|correlation|deviation|compared deviation".</param>
        /// <param name="scripCode">Series name of the chart's scrip.</param>
        /// <param name="bars">Bars of the chart's scrip.</param>
        public IndicatorDetails(Dictionary<string, StockChartView.BarData[]> allScripData, string scripDetails, string scripCode, List<StockChartView.BarData> bars)
        {
            InitializeComponent();
            // The text needs at least five '|' fields, since indexes 0 to 4 are read below.
            string[] details = scripDetails.Split('|');
            Text = "Correlation - " + details[0] + " / " + details[1];
            DataTable table = new DataTable();
            table.Columns.Add("Date");
            table.Columns.Add(details[0]);
            // DataTable column names must be unique, so when the compared scrip is the chart's own
            // scrip a trailing space is added to the second name to avoid a duplicate column.
            table.Columns.Add(details[1] == details[0] ? details[1] + " " : details[1]);
            // The first two rows are summary rows placed under the Date column; correlation has no
            // per-scrip value, so its third cell stays empty.
            table.Rows.Add("Correlation", details[2], string.Empty);
            table.Rows.Add("Deviation", details[3], details[4]);
            StockChartView.BarData[] compared;
            // TryGetValue leaves compared null when the series is absent, and every compared cell
            // below is then empty.
            allScripData.TryGetValue(details[1], out compared);
            for (int i = 0; i < bars.Count; i++)
            {
                // Rows pair the two scrips by index, not by date, and bars beyond the end of
                // compared get an empty cell; the cast to object gives both branches of the
                // conditional one type.
                table.Rows.Add(bars[i].Date.ToString(), bars[i].ClosePrice, compared != null && i < compared.Length ? (object)compared[i].ClosePrice : string.Empty);
            }
            dgvDetails.DataSource = table;
        }

        private void InitializeComponent()
        {
            this.dgvDetails = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDetails
            // 
            this.dgvDetails.AllowUserToAddRows = false;
            this.dgvDetails.AllowUserToDeleteRows = false;
            this.dgvDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetails.Name = "dgvDetails";
            this.dgvDetails.ReadOnly = true;
            this.dgvDetails.RowHeadersVisible = false;
            this.dgvDetails.TabIndex = 0;
            // 
            // IndicatorDetails
            // 
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.dgvDetails);
            this.Name = "IndicatorDetails";
            this.Text = "Indicator Details";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
