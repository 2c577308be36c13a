namespace EltaDor.UI.Forms.Orders
{
    partial class EquityFastOrder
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
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.txtTotalQty = new System.Windows.Forms.TextBox();
            this.lblTotalQty = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.lblProCli = new System.Windows.Forms.Label();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.cboProductType = new System.Windows.Forms.ComboBox();
            this.lblProductType = new System.Windows.Forms.Label();
            this.lblOrderBuySell = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.statBarOrderEntry = new System.Windows.Forms.StatusStrip();
            this.toolStripOrderStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.SuspendLayout();
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(8, 11);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Text = "Exchange";
            this.cboExchange.Location = new System.Drawing.Point(103, 8);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(110, 21);
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(228, 11);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "Code";
            this.txtCode.Location = new System.Drawing.Point(323, 8);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(110, 21);
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(8, 38);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Text = "Symbol";
            this.txtSymbol.Location = new System.Drawing.Point(103, 35);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(110, 21);
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(228, 38);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Text = "Series";
            this.txtSeries.Location = new System.Drawing.Point(323, 35);
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(110, 21);
            this.lblTotalQty.AutoSize = true;
            this.lblTotalQty.Location = new System.Drawing.Point(8, 65);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Text = "Quantity";
            this.txtTotalQty.Location = new System.Drawing.Point(103, 62);
            this.txtTotalQty.Name = "txtTotalQty";
            this.txtTotalQty.Size = new System.Drawing.Size(110, 21);
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(228, 65);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Text = "Price";
            this.txtPrice.Location = new System.Drawing.Point(323, 62);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(110, 21);
            this.lblProCli.AutoSize = true;
            this.lblProCli.Location = new System.Drawing.Point(8, 92);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Text = "Pro/Cli";
            this.cboProCli.Location = new System.Drawing.Point(103, 89);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(110, 21);
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(228, 92);
            this.lblClient.Name = "lblClient";
            this.lblClient.Text = "Client";
            this.txtClient.Location = new System.Drawing.Point(323, 89);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(110, 21);
            this.lblProductType.AutoSize = true;
            this.lblProductType.Location = new System.Drawing.Point(8, 119);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Text = "Product Type";
            this.cboProductType.Location = new System.Drawing.Point(103, 116);
            this.cboProductType.Name = "cboProductType";
            this.cboProductType.Size = new System.Drawing.Size(110, 21);
            this.lblOrderBuySell.Location = new System.Drawing.Point(228, 119);
            this.lblOrderBuySell.Name = "lblOrderBuySell";
            this.lblOrderBuySell.Size = new System.Drawing.Size(60, 21);
            this.btnSubmit.Location = new System.Drawing.Point(298, 143);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(70, 21);
            this.btnClear.Location = new System.Drawing.Point(374, 143);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 21);
            this.btnSubmit.Text = "BUY";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.statBarOrderEntry.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripOrderStatusLabel });
            this.statBarOrderEntry.Name = "statBarOrderEntry";
            this.toolStripOrderStatusLabel.Name = "toolStripOrderStatusLabel";
            this.Controls.Add(this.statBarOrderEntry);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 196);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.txtSeries);
            this.Controls.Add(this.lblTotalQty);
            this.Controls.Add(this.txtTotalQty);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblProCli);
            this.Controls.Add(this.cboProCli);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.lblProductType);
            this.Controls.Add(this.cboProductType);
            this.Controls.Add(this.lblOrderBuySell);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnClear);
            this.Name = "EquityFastOrder";
            this.Text = "Equity Fast Order Entry";
            this.Load += new System.EventHandler(this.EquityFastOrder_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EquityFastOrder_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.TextBox txtSeries;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.TextBox txtTotalQty;
        private System.Windows.Forms.Label lblTotalQty;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.ComboBox cboProductType;
        private System.Windows.Forms.Label lblProductType;
        private System.Windows.Forms.Label lblOrderBuySell;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.StatusStrip statBarOrderEntry;
        public System.Windows.Forms.ToolStripStatusLabel toolStripOrderStatusLabel;
    }
}
