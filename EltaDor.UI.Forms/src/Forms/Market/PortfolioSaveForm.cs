/*
 * Writes a watch's item list as a named portfolio, or renames a stored portfolio, in the local
 * portfolio tables through PortfolioDAL. Both list constructors hand the list to one private
 * constructor, while the two-name constructor sets rename mode and hides the server check box.
 * Save checks the name and asks before replacing a different portfolio of that name. It then
 * either renames, or deletes and rewrites the master with one detail row per item in list order.
 * The caller reads the result properties after an OK close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Saves the scrips of a watch as a named portfolio (PortfolioMaster and a PortfolioDetails
    /// row for each scrip or blank row, in order), or renames a portfolio. A name already taken
    /// is replaced only once the user agrees.
    /// </summary>
    public class PortfolioSaveForm : BaseForm
    {
        /// <summary>
        /// Watch items in display order, null in rename mode. Items that are not QuotePacket are
        /// stored as blank rows.
        /// </summary>
        private readonly IList _scrips;
        private readonly string _oldName;
        private readonly ColumnProfile _columnProfile;
        private readonly bool _showGrid;
        /// <summary>
        /// Set only by the two-name constructor; it makes Save rename instead of rewriting the
        /// list.
        /// </summary>
        private readonly bool _rename;

        private Label lblName;
        private TextBox txtPortfolioName;
        private CheckBox chkServerPortfolio;
        private Button btnSave;
        private Button btnCancel;

        /// <summary>
        /// Renames the portfolio named portfolioName.
        /// </summary>
        public PortfolioSaveForm(string portfolioName, string viewName)
        {
            InitializeComponent();
            _rename = true;
            _oldName = portfolioName;
            txtPortfolioName.Text = portfolioName;
            chkServerPortfolio.Visible = false;
            Text = "Rename Portfolio";
        }

        public PortfolioSaveForm(ArrayList scrips, string portfolioName, string viewName, ColumnProfile columnProfile, bool showGrid)
            : this((IList)scrips, portfolioName, columnProfile, showGrid)
        {
        }

        public PortfolioSaveForm(List<object> scrips, string portfolioName, string viewName, ColumnProfile columnProfile, bool showGrid)
            : this((IList)scrips, portfolioName, columnProfile, showGrid)
        {
        }

        private PortfolioSaveForm(IList scrips, string portfolioName, ColumnProfile columnProfile, bool showGrid)
        {
            InitializeComponent();
            _scrips = scrips;
            _oldName = portfolioName;
            _columnProfile = columnProfile;
            _showGrid = showGrid;
            txtPortfolioName.Text = portfolioName;
        }

        public string SavedPortfolioName { get; private set; }

        public bool IsPortfolioSaved { get; private set; }

        /// <summary>
        /// Read by the caller once the dialog closes. In rename mode the box is hidden, so it stays
        /// unchecked.
        /// </summary>
        public bool IsServerPortfolio
        {
            get { return chkServerPortfolio.Checked; }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = txtPortfolioName.Text.Trim();
            if (name == string.Empty)
            {
                CommonUtility.ShowMessage("Enter the portfolio name.", "EltaDor");
                return;
            }
            using (PortfolioDAL portfolioDAL = new PortfolioDAL())
            {
                // taken reflects the stored names before any change. Re-saving "W" when the form
                // was opened as "W" is taken but equals _oldName, so it is replaced without
                // asking.
                bool taken = portfolioDAL.GetPortFoiloID(name) > 0;
                if (taken && name != _oldName && CommonUtility.ShowMessage("Portfolio " + name + " already exists. Do you want to replace it?", "EltaDor", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                if (_rename)
                {
                    // A different portfolio already holding the new name, which the user agreed to
                    // replace, is deleted before the rename.
                    if (taken && name != _oldName)
                    {
                        portfolioDAL.RemovePortFolio(portfolioDAL.GetPortFoiloID(name));
                    }
                    portfolioDAL.RenamePortFolio(_oldName, name);
                }
                else
                {
                    // In save mode a stored portfolio of this name is always replaced, whether it
                    // is the opened one or one the user agreed to overwrite.
                    if (taken)
                    {
                        portfolioDAL.RemovePortFolio(portfolioDAL.GetPortFoiloID(name));
                    }
                    // The column profile, when given, is stored serialized with the master.
                    int portfolioId = portfolioDAL.SavePortFolioMaster(name, "1", _columnProfile == null ? null : ColumnProfile.ColumnProfileSerializer(_columnProfile));
                    // The same grid flag goes on every detail row.
                    string isGrid = _showGrid ? "TRUE" : "FALSE";
                    if (_scrips != null)
                    {
                        foreach (object scrip in _scrips)
                        {
                            QuotePacket packet = scrip as QuotePacket;
                            if (packet == null)
                            {
                                // A non-quote item keeps its place as a row with token 0, empty
                                // fields and "TRUE" where scrip rows carry "FALSE".
                                portfolioDAL.SavePortFolioDetails(0, portfolioId, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "TRUE", isGrid);
                            }
                            else
                            {
                                // The group "E" is kept under its long name, by which a load tells equities from derivatives;
                                // the scrip code goes in ExpiryText, from which the portfolio scanner builds the scrip's map key.
                                portfolioDAL.SavePortFolioDetails(Convert.ToInt32(packet.Umc), portfolioId, packet.SourceName, packet.InstrumentType == "E" ? CommonUtility.Equities : packet.InstrumentType, packet.ShortName, packet.ShortName,
                                    "Added", packet.ScripCode, "FALSE", isGrid);
                            }
                        }
                    }
                }
            }
            // Set only after a completed save, so a cancelled dialog leaves IsPortfolioSaved false
            // and SavedPortfolioName null.
            SavedPortfolioName = name;
            IsPortfolioSaved = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtPortfolioName = new System.Windows.Forms.TextBox();
            this.chkServerPortfolio = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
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
            this.txtPortfolioName.Size = new System.Drawing.Size(180, 20);
            this.txtPortfolioName.TabIndex = 0;
            // 
            // chkServerPortfolio
            // 
            this.chkServerPortfolio.AutoSize = true;
            this.chkServerPortfolio.Location = new System.Drawing.Point(100, 40);
            this.chkServerPortfolio.Name = "chkServerPortfolio";
            this.chkServerPortfolio.TabIndex = 1;
            this.chkServerPortfolio.Text = "Server portfolio";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(124, 68);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 68);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // PortfolioSaveForm
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(294, 102);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtPortfolioName);
            this.Controls.Add(this.chkServerPortfolio);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PortfolioSaveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Portfolio";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
