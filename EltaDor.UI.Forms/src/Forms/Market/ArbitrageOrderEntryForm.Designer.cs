namespace EltaDor.UI.Forms.Market
{
    partial class ArbitrageOrderEntryForm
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
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.lblProCli = new System.Windows.Forms.Label();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grdLegs = new System.Windows.Forms.DataGridView();
            this.colExchange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBuySell = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdLegs)).BeginInit();
            this.SuspendLayout();
            this.lblProCli.AutoSize = true;
            this.lblProCli.Location = new System.Drawing.Point(8, 239);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Text = "Pro/Cli";
            this.cboProCli.Location = new System.Drawing.Point(103, 236);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(80, 21);
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(190, 239);
            this.lblClient.Name = "lblClient";
            this.lblClient.Text = "Client";
            this.txtClient.Location = new System.Drawing.Point(285, 236);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(100, 21);
            this.btnSubmit.Location = new System.Drawing.Point(400, 234);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.Location = new System.Drawing.Point(481, 234);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.lblStatus.Location = new System.Drawing.Point(8, 266);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(540, 21);
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.colExchange.HeaderText = "Exchange";
            this.colExchange.ReadOnly = true;
            this.colSymbol.HeaderText = "Symbol";
            this.colSymbol.ReadOnly = true;
            this.colBuySell.HeaderText = "B/S";
            this.colBuySell.ReadOnly = true;
            this.colQty.HeaderText = "Quantity";
            this.colPrice.HeaderText = "Price";
            this.grdLegs.AllowUserToAddRows = false;
            this.grdLegs.AllowUserToDeleteRows = false;
            this.grdLegs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdLegs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colExchange, this.colSymbol, this.colBuySell, this.colQty, this.colPrice });
            this.grdLegs.Location = new System.Drawing.Point(8, 8);
            this.grdLegs.Name = "grdLegs";
            this.grdLegs.RowHeadersVisible = false;
            this.grdLegs.Size = new System.Drawing.Size(548, 218);
            this.Controls.Add(this.grdLegs);
            ((System.ComponentModel.ISupportInitialize)(this.grdLegs)).EndInit();
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 290);
            this.Controls.Add(this.lblProCli);
            this.Controls.Add(this.cboProCli);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblStatus);
            this.Name = "ArbitrageOrderEntryForm";
            this.Text = "Arbitrage Order Entry";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridView grdLegs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExchange;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSymbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBuySell;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
    }
}
