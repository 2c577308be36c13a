namespace EltaDor.UI.Forms.Orders
{
    partial class ResearchBasketReport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.lblProCli = new System.Windows.Forms.Label();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.txtMultiplier = new System.Windows.Forms.TextBox();
            this.lblMultiplier = new System.Windows.Forms.Label();
            this.btnTrade = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grdBaskets = new System.Windows.Forms.DataGridView();
            this.grdScrips = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdBaskets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdScrips)).BeginInit();
            this.SuspendLayout();
            this.btnRefresh.Location = new System.Drawing.Point(8, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 21);
            this.lblProCli.AutoSize = true;
            this.lblProCli.Location = new System.Drawing.Point(8, 379);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Text = "Pro/Cli";
            this.cboProCli.Location = new System.Drawing.Point(103, 376);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(70, 21);
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(180, 379);
            this.lblClient.Name = "lblClient";
            this.lblClient.Text = "Client";
            this.txtClient.Location = new System.Drawing.Point(275, 376);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(100, 21);
            this.lblMultiplier.AutoSize = true;
            this.lblMultiplier.Location = new System.Drawing.Point(382, 379);
            this.lblMultiplier.Name = "lblMultiplier";
            this.lblMultiplier.Text = "Multiplier";
            this.txtMultiplier.Location = new System.Drawing.Point(477, 376);
            this.txtMultiplier.Name = "txtMultiplier";
            this.txtMultiplier.Size = new System.Drawing.Size(50, 21);
            this.btnTrade.Location = new System.Drawing.Point(532, 374);
            this.btnTrade.Name = "btnTrade";
            this.btnTrade.Size = new System.Drawing.Size(100, 21);
            this.lblStatus.Location = new System.Drawing.Point(8, 404);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(620, 21);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnTrade.Text = "Trade Basket";
            this.btnTrade.Click += new System.EventHandler(this.btnTrade_Click);
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.grdBaskets.AllowUserToAddRows = false;
            this.grdBaskets.AllowUserToDeleteRows = false;
            this.grdBaskets.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdBaskets.Location = new System.Drawing.Point(8, 34);
            this.grdBaskets.MultiSelect = false;
            this.grdBaskets.Name = "grdBaskets";
            this.grdBaskets.ReadOnly = true;
            this.grdBaskets.RowHeadersVisible = false;
            this.grdBaskets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdBaskets.Size = new System.Drawing.Size(624, 150);
            this.Controls.Add(this.grdBaskets);
            this.grdBaskets.SelectionChanged += new System.EventHandler(this.grdBaskets_SelectionChanged);
            this.grdScrips.AllowUserToAddRows = false;
            this.grdScrips.AllowUserToDeleteRows = false;
            this.grdScrips.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdScrips.Location = new System.Drawing.Point(8, 190);
            this.grdScrips.MultiSelect = false;
            this.grdScrips.Name = "grdScrips";
            this.grdScrips.ReadOnly = true;
            this.grdScrips.RowHeadersVisible = false;
            this.grdScrips.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdScrips.Size = new System.Drawing.Size(624, 178);
            this.Controls.Add(this.grdScrips);
            ((System.ComponentModel.ISupportInitialize)(this.grdBaskets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdScrips)).EndInit();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 426);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblProCli);
            this.Controls.Add(this.cboProCli);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.lblMultiplier);
            this.Controls.Add(this.txtMultiplier);
            this.Controls.Add(this.btnTrade);
            this.Controls.Add(this.lblStatus);
            this.Name = "ResearchBasketReport";
            this.Text = "Research Basket";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.TextBox txtMultiplier;
        private System.Windows.Forms.Label lblMultiplier;
        private System.Windows.Forms.Button btnTrade;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridView grdBaskets;
        private System.Windows.Forms.DataGridView grdScrips;
    }
}
