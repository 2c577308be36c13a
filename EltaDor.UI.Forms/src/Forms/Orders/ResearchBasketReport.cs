using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.BulkOrders;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Research basket calls received as admin messages (MessageLog rows with a BasketName) and
    /// the scrips sent under the chosen basket. "Trade Basket" hands the scrips, with the client
    /// and quantity multiplier entered here, to the bulk order form as its "ResearchBasket" table.
    /// </summary>
    public partial class ResearchBasketReport : BaseForm
    {
        private DataView _scrips;

        public ResearchBasketReport() : this(string.Empty) { }

        public ResearchBasketReport(string basketName)
        {
            InitializeComponent();
            cboProCli.Items.AddRange(new object[] { "CLI", "PRO", "GRP" });
            cboProCli.SelectedIndex = 0;
            txtMultiplier.Text = "1";
            LoadBaskets();
            // The grid has its rows once the form is loaded.
            Load += (sender, e) => SelectBasket((basketName ?? string.Empty).Trim());
        }

        private void LoadBaskets()
        {
            try
            {
                using (DatabaseHelper dbHelper = new DatabaseHelper())
                {
                    DataSet calls = dbHelper.ExecuteDataSet("SELECT SrNo, BasketName, ETime, Message FROM MessageLog WHERE IFNULL(BasketName, '') <> '' AND IFNULL(Scrip, '') = '' ORDER BY SrNo DESC", CommandType.Text);
                    DataSet scrips = dbHelper.ExecuteDataSet("SELECT BasketName, Exchange, Scrip, ShortName, Series, BS, Quantity, Price, TradingAccount FROM MessageLog WHERE IFNULL(BasketName, '') <> '' AND IFNULL(Scrip, '') <> '' ORDER BY SrNo", CommandType.Text);
                    grdBaskets.DataSource = calls.Tables[0];
                    _scrips = new DataView(scrips.Tables[0]);
                    grdScrips.DataSource = _scrips;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("ResearchBasketReport.LoadBaskets", ex, "1");
            }
        }

        /// <summary>
        /// Selects the call of the named basket (the latest when it came more than once).
        /// </summary>
        private void SelectBasket(string basketName)
        {
            foreach (DataGridViewRow row in grdBaskets.Rows)
                if (Convert.ToString(row.Cells["BasketName"].Value).Trim().Equals(basketName, StringComparison.OrdinalIgnoreCase))
                {
                    grdBaskets.CurrentCell = row.Cells["BasketName"];
                    break;
                }
            ShowScrips();
        }

        private string CurrentBasket
        {
            get { return grdBaskets.CurrentRow != null ? Convert.ToString(grdBaskets.CurrentRow.Cells["BasketName"].Value) : string.Empty; }
        }

        private void ShowScrips()
        {
            if (_scrips == null)
                return;
            _scrips.RowFilter = "BasketName = '" + CurrentBasket.Replace("'", "''") + "'";
            Text = "Research Basket - " + CurrentBasket;
        }

        private void grdBaskets_SelectionChanged(object sender, EventArgs e)
        {
            ShowScrips();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            string basket = CurrentBasket;
            LoadBaskets();
            SelectBasket(basket);
        }

        /// <summary>
        /// Builds the "ResearchBasket" table the bulk order view reads (quantity times the
        /// multiplier, priced at the call's price) and opens it in the bulk order form.
        /// </summary>
        private void btnTrade_Click(object sender, EventArgs e)
        {
            int multiplier;
            if (_scrips == null || _scrips.Count == 0)
                lblStatus.Text = "The basket has no scrips.";
            else if (string.IsNullOrEmpty(txtClient.Text.Trim()))
                lblStatus.Text = "Enter the client code.";
            else if (!int.TryParse(txtMultiplier.Text, out multiplier) || multiplier <= 0)
                lblStatus.Text = "Enter a whole multiplier.";
            else
            {
                DataTable basket = new DataTable("ResearchBasket");
                foreach (string column in new[] { "Exchange", "InstrumentName", "UMC", "Symbol", "Series", "Quantity", "LTP", "Pro/Cli", "ClientCode", "TradingAccount", "UserRemarks" })
                    basket.Columns.Add(column);
                foreach (DataRowView scrip in _scrips)
                    basket.Rows.Add(scrip["Exchange"], "", scrip["Scrip"], scrip["ShortName"], scrip["Series"], (Convert.ToInt64(scrip["Quantity"]) * multiplier).ToString(),
                        Convert.ToString(scrip["Price"]), cboProCli.Text, txtClient.Text.Trim(), scrip["TradingAccount"], "ResearchBasket_" + CurrentBasket);
                DataSet data = new DataSet();
                data.Tables.Add(basket);
                BulkOrderUploadForm bulkOrder = new BulkOrderUploadForm("BULKORDER", data);
                bulkOrder.MdiParent = MdiParent;
                bulkOrder.Show();
            }
        }
    }
}
