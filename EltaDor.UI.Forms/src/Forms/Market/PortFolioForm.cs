/*
 * Edits a portfolio's scrip list in a grid bound to an in-memory DataTable, and writes the list to
 * the local portfolio tables on Save. The constructor fills the exchange list and, for an existing
 * name, loads the stored details into the table. Add looks each scrip up and appends a row, and
 * Remove drops the selected grid rows. Save deletes the portfolio stored under the opening name,
 * then writes the current name and rows afresh. The isServer flag only changes the window title.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Creates a portfolio, or modifies one: its name and its scrips, each added by exchange,
    /// symbol and series from the scrip master and removed by selection. Save writes it to the
    /// local portfolio tables (PortfolioMaster and PortfolioDetails), replacing the portfolio of
    /// the old name. The tree has no server call that saves a list, so a server portfolio is
    /// saved there too, under its name.
    /// </summary>
    public class PortFolioForm : BaseForm
    {
        /// <summary>
        /// Name the form was opened with, empty for a new portfolio. Save uses it both to allow
        /// keeping that name and to find the stored portfolio it deletes.
        /// </summary>
        private readonly string _oldName;

        private Label lblName;
        private TextBox txtPortfolioName;
        private ComboBox cboExchange;
        private TextBox txtSymbol;
        private TextBox txtSeries;
        private Button btnAdd;
        private Button btnRemove;
        private DataGridView dgvScrips;
        private Button btnSave;
        private Button btnCancel;
        private DataTable _scrips;

        public PortFolioForm() : this(string.Empty, false)
        {
        }

        public PortFolioForm(string portfolioName, bool isServer)
        {
            InitializeComponent();
            _oldName = portfolioName;
            txtPortfolioName.Text = portfolioName;
            Text = string.IsNullOrEmpty(portfolioName) ? "New Portfolio" : "Modify Portfolio - " + portfolioName + (isServer ? " (server)" : string.Empty);
            try
            {
                cboExchange.DataSource = LookUpService.GetExchangeList();
            }
            catch (Exception)
            {
                // Without the dealer's exchanges the exchange is typed in.
            }
            _scrips = new DataTable();
            _scrips.Columns.Add("Exchange");
            _scrips.Columns.Add("Symbol");
            _scrips.Columns.Add("Series");
            _scrips.Columns.Add("InstrumentType");
            _scrips.Columns.Add("Token");
            if (!string.IsNullOrEmpty(portfolioName))
            {
                using (PortfolioDAL portfolioDAL = new PortfolioDAL())
                {
                    int portfolioId = portfolioDAL.GetPortFoiloID(portfolioName);
                    // Details are fetched only when the name is found (ID above 0); otherwise
                    // details stays null and the list starts empty.
                    DataTable details = portfolioId > 0 ? portfolioDAL.GetPortfolioDetails(portfolioId, EltaDorApplication.DealerInfo.ExchangeNameList, PreferencesController.IsExpiryScripMonthWiseInPortfolio, Name) : null;
                    if (details != null)
                    {
                        foreach (DataRow row in details.Rows)
                        {
                            // Rows whose token is empty or "0" are skipped, such as the blank rows
                            // PortfolioSaveForm stores with token 0, so the grid lists only
                            // scrips; the stored ExpiryText shows under Series.
                            if (Convert.ToString(row["Token"]) != string.Empty && Convert.ToString(row["Token"]) != "0")
                                _scrips.Rows.Add(row["ExchangeCode"], row["Symbol"], row["ExpiryText"], row["InstrumentType"], row["Token"]);
                        }
                    }
                }
            }
            dgvScrips.DataSource = _scrips;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string series = txtSeries.Text.Trim();
            ExternalFields fields = LookUpService.GetLookUpValue(cboExchange.Text.Trim(), null, txtSymbol.Text.Trim(), series == string.Empty ? null : series, true);
            if (fields == null)
            {
                CommonUtility.ShowMessage("Security not found.");
                return;
            }
            // The lookup's ShortName fills Symbol and its InstrumentGroup fills InstrumentType, in
            // the same column order the load uses.
            _scrips.Rows.Add(fields.GetFieldValue("Exchange"), fields.GetFieldValue("ShortName"), fields.GetFieldValue("Series"), fields.GetFieldValue("InstrumentGroup"), fields.GetFieldValue("Token"));
            txtSymbol.Clear();
            // Exchange and series stay as they are, so the next symbol of the same kind can be
            // typed at once.
            txtSymbol.Focus();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvScrips.SelectedRows)
                dgvScrips.Rows.Remove(row);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = txtPortfolioName.Text.Trim();
            // A name and at least one scrip are both required; otherwise nothing is written.
            if (name == string.Empty || _scrips.Rows.Count == 0)
            {
                CommonUtility.ShowMessage("Enter the portfolio name and add its scrips.");
                return;
            }
            using (PortfolioDAL portfolioDAL = new PortfolioDAL())
            {
                // Another portfolio already under the new name blocks the save, but keeping the
                // opened name passes, because that portfolio is replaced below.
                if (name != _oldName && portfolioDAL.GetPortFoiloID(name) > 0)
                {
                    CommonUtility.ShowMessage("Portfolio " + name + " already exists.");
                    return;
                }
                // The old portfolio is deleted before the master is written, so an unchanged name
                // can be stored again. Opened as "A" and saved as "B", A is deleted and B is
                // created; saved again as "A", A is deleted and recreated from the grid.
                if (!string.IsNullOrEmpty(_oldName) && portfolioDAL.GetPortFoiloID(_oldName) > 0)
                    portfolioDAL.RemovePortFolio(portfolioDAL.GetPortFoiloID(_oldName));
                int portfolioId = portfolioDAL.SavePortFolioMaster(name, "1", null);
                foreach (DataRow row in _scrips.Rows)
                {
                    // Token must convert to an int. Symbol fills both name arguments, and Series
                    // goes where the load reads ExpiryText.
                    portfolioDAL.SavePortFolioDetails(Convert.ToInt32(row["Token"]), portfolioId, row["Exchange"].ToString(), row["InstrumentType"].ToString(),
                        row["Symbol"].ToString(), row["Symbol"].ToString(), "Added", row["Series"].ToString(), "FALSE", "FALSE");
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtPortfolioName = new System.Windows.Forms.TextBox();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.dgvScrips = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScrips)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Portfolio Name";
            // 
            // txtPortfolioName
            // 
            this.txtPortfolioName.Location = new System.Drawing.Point(100, 12);
            this.txtPortfolioName.MaxLength = 50;
            this.txtPortfolioName.Name = "txtPortfolioName";
            this.txtPortfolioName.Size = new System.Drawing.Size(200, 20);
            this.txtPortfolioName.TabIndex = 0;
            // 
            // cboExchange
            // 
            this.cboExchange.Location = new System.Drawing.Point(12, 42);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(80, 21);
            this.cboExchange.TabIndex = 1;
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(98, 42);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(120, 20);
            this.txtSymbol.TabIndex = 2;
            // 
            // txtSeries
            // 
            this.txtSeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeries.Location = new System.Drawing.Point(224, 42);
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(50, 20);
            this.txtSeries.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(280, 41);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(346, 41);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(60, 23);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // dgvScrips
            // 
            this.dgvScrips.AllowUserToAddRows = false;
            this.dgvScrips.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvScrips.Location = new System.Drawing.Point(12, 70);
            this.dgvScrips.Name = "dgvScrips";
            this.dgvScrips.ReadOnly = true;
            this.dgvScrips.RowHeadersVisible = false;
            this.dgvScrips.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScrips.Size = new System.Drawing.Size(394, 220);
            this.dgvScrips.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(250, 298);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(331, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            // 
            // PortFolioForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(418, 332);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtPortfolioName);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.txtSeries);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.dgvScrips);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PortFolioForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvScrips)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
