namespace EltaDor.UI.Forms.EX
{
    partial class ExEntry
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
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.txtInstrumentName = new System.Windows.Forms.TextBox();
            this.lblInstrumentName = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.cboExpiryDate = new System.Windows.Forms.ComboBox();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.cboStrikePrice = new System.Windows.Forms.ComboBox();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.cboOptionType = new System.Windows.Forms.ComboBox();
            this.lblOptionType = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.lblProCli = new System.Windows.Forms.Label();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.cboTradingAccount = new System.Windows.Forms.ComboBox();
            this.lblTradingAccount = new System.Windows.Forms.Label();
            this.cboExType = new System.Windows.Forms.ComboBox();
            this.lblExType = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.SuspendLayout();
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(8, 11);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Text = "Exchange";
            this.cboExchange.Location = new System.Drawing.Point(103, 8);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(110, 21);
            this.lblInstrumentName.AutoSize = true;
            this.lblInstrumentName.Location = new System.Drawing.Point(228, 11);
            this.lblInstrumentName.Name = "lblInstrumentName";
            this.lblInstrumentName.Text = "Instrument";
            this.txtInstrumentName.Location = new System.Drawing.Point(323, 8);
            this.txtInstrumentName.Name = "txtInstrumentName";
            this.txtInstrumentName.Size = new System.Drawing.Size(110, 21);
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(8, 38);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Text = "Symbol";
            this.txtSymbol.Location = new System.Drawing.Point(103, 35);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(110, 21);
            this.lblExpiryDate.AutoSize = true;
            this.lblExpiryDate.Location = new System.Drawing.Point(228, 38);
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.Text = "Expiry Date";
            this.cboExpiryDate.Location = new System.Drawing.Point(323, 35);
            this.cboExpiryDate.Name = "cboExpiryDate";
            this.cboExpiryDate.Size = new System.Drawing.Size(110, 21);
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Location = new System.Drawing.Point(8, 65);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Text = "Strike Price";
            this.cboStrikePrice.Location = new System.Drawing.Point(103, 62);
            this.cboStrikePrice.Name = "cboStrikePrice";
            this.cboStrikePrice.Size = new System.Drawing.Size(110, 21);
            this.lblOptionType.AutoSize = true;
            this.lblOptionType.Location = new System.Drawing.Point(228, 65);
            this.lblOptionType.Name = "lblOptionType";
            this.lblOptionType.Text = "Option Type";
            this.cboOptionType.Location = new System.Drawing.Point(323, 62);
            this.cboOptionType.Name = "cboOptionType";
            this.cboOptionType.Size = new System.Drawing.Size(110, 21);
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(8, 92);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Text = "Quantity";
            this.txtQuantity.Location = new System.Drawing.Point(103, 89);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(110, 21);
            this.lblProCli.AutoSize = true;
            this.lblProCli.Location = new System.Drawing.Point(228, 92);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Text = "Pro/Cli";
            this.cboProCli.Location = new System.Drawing.Point(323, 89);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(110, 21);
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(8, 119);
            this.lblClient.Name = "lblClient";
            this.lblClient.Text = "Client";
            this.txtClient.Location = new System.Drawing.Point(103, 116);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(110, 21);
            this.lblTradingAccount.AutoSize = true;
            this.lblTradingAccount.Location = new System.Drawing.Point(228, 119);
            this.lblTradingAccount.Name = "lblTradingAccount";
            this.lblTradingAccount.Text = "Trading Account";
            this.cboTradingAccount.Location = new System.Drawing.Point(323, 116);
            this.cboTradingAccount.Name = "cboTradingAccount";
            this.cboTradingAccount.Size = new System.Drawing.Size(110, 21);
            this.lblExType.AutoSize = true;
            this.lblExType.Location = new System.Drawing.Point(8, 146);
            this.lblExType.Name = "lblExType";
            this.lblExType.Text = "Exercise Type";
            this.cboExType.Location = new System.Drawing.Point(103, 143);
            this.cboExType.Name = "cboExType";
            this.cboExType.Size = new System.Drawing.Size(110, 21);
            this.btnSubmit.Location = new System.Drawing.Point(292, 170);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(70, 21);
            this.btnClear.Location = new System.Drawing.Point(368, 170);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 21);
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel });
            this.statusStrip.Name = "statusStrip";
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.Controls.Add(this.statusStrip);
            this.MaximizeBox = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 222);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.lblInstrumentName);
            this.Controls.Add(this.txtInstrumentName);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.lblExpiryDate);
            this.Controls.Add(this.cboExpiryDate);
            this.Controls.Add(this.lblStrikePrice);
            this.Controls.Add(this.cboStrikePrice);
            this.Controls.Add(this.lblOptionType);
            this.Controls.Add(this.cboOptionType);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.txtQuantity);
            this.Controls.Add(this.lblProCli);
            this.Controls.Add(this.cboProCli);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.lblTradingAccount);
            this.Controls.Add(this.cboTradingAccount);
            this.Controls.Add(this.lblExType);
            this.Controls.Add(this.cboExType);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnClear);
            this.Name = "ExEntry";
            this.Text = "Exercise Entry";
            this.Load += new System.EventHandler(this.ExEntry_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExEntry_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.TextBox txtInstrumentName;
        private System.Windows.Forms.Label lblInstrumentName;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.ComboBox cboExpiryDate;
        private System.Windows.Forms.Label lblExpiryDate;
        private System.Windows.Forms.ComboBox cboStrikePrice;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.ComboBox cboOptionType;
        private System.Windows.Forms.Label lblOptionType;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.ComboBox cboTradingAccount;
        private System.Windows.Forms.Label lblTradingAccount;
        private System.Windows.Forms.ComboBox cboExType;
        private System.Windows.Forms.Label lblExType;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
    }
}
