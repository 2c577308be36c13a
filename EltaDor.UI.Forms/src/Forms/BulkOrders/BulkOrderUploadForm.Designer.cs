namespace EltaDor.UI.Forms.BulkOrders
{
    partial class BulkOrderUploadForm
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
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.lblBuySell = new System.Windows.Forms.Label();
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
            this.txtTrigPrice = new System.Windows.Forms.TextBox();
            this.lblTrigPrice = new System.Windows.Forms.Label();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.lblProCli = new System.Windows.Forms.Label();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.cboProductType = new System.Windows.Forms.ComboBox();
            this.lblProductType = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSubmitAll = new System.Windows.Forms.Button();
            this.grdBulkOrder = new EltaDor.CustomControls.VirtualGrid();
            this.cxtBulkOrders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(8, 11);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Text = "Exchange";
            this.cboExchange.Location = new System.Drawing.Point(103, 8);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(90, 21);
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Location = new System.Drawing.Point(208, 11);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Text = "Buy/Sell";
            this.cboBuySell.Location = new System.Drawing.Point(303, 8);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(90, 21);
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(408, 11);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "Code";
            this.txtCode.Location = new System.Drawing.Point(503, 8);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(90, 21);
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(608, 11);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Text = "Symbol";
            this.txtSymbol.Location = new System.Drawing.Point(703, 8);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(90, 21);
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(8, 38);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Text = "Series";
            this.txtSeries.Location = new System.Drawing.Point(103, 35);
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(90, 21);
            this.lblTotalQty.AutoSize = true;
            this.lblTotalQty.Location = new System.Drawing.Point(208, 38);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Text = "Quantity";
            this.txtTotalQty.Location = new System.Drawing.Point(303, 35);
            this.txtTotalQty.Name = "txtTotalQty";
            this.txtTotalQty.Size = new System.Drawing.Size(90, 21);
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(408, 38);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Text = "Price";
            this.txtPrice.Location = new System.Drawing.Point(503, 35);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(90, 21);
            this.lblTrigPrice.AutoSize = true;
            this.lblTrigPrice.Location = new System.Drawing.Point(608, 38);
            this.lblTrigPrice.Name = "lblTrigPrice";
            this.lblTrigPrice.Text = "Trigger Price";
            this.txtTrigPrice.Location = new System.Drawing.Point(703, 35);
            this.txtTrigPrice.Name = "txtTrigPrice";
            this.txtTrigPrice.Size = new System.Drawing.Size(90, 21);
            this.lblProCli.AutoSize = true;
            this.lblProCli.Location = new System.Drawing.Point(8, 65);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Text = "Pro/Cli";
            this.cboProCli.Location = new System.Drawing.Point(103, 62);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(90, 21);
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(208, 65);
            this.lblClient.Name = "lblClient";
            this.lblClient.Text = "Client";
            this.txtClient.Location = new System.Drawing.Point(303, 62);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(90, 21);
            this.lblProductType.AutoSize = true;
            this.lblProductType.Location = new System.Drawing.Point(408, 65);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Text = "Product Type";
            this.cboProductType.Location = new System.Drawing.Point(503, 62);
            this.cboProductType.Name = "cboProductType";
            this.cboProductType.Size = new System.Drawing.Size(90, 21);
            this.btnAdd.Location = new System.Drawing.Point(608, 60);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 21);
            this.btnSubmitAll.Location = new System.Drawing.Point(703, 60);
            this.btnSubmitAll.Name = "btnSubmitAll";
            this.btnSubmitAll.Size = new System.Drawing.Size(90, 21);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnSubmitAll.Text = "Submit All";
            this.btnSubmitAll.Click += new System.EventHandler(this.btnSubmitAll_Click);
            this.cxtBulkOrders.Name = "cxtBulkOrders";
            this.grdBulkOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdBulkOrder.ContextMenuStrip = this.cxtBulkOrders;
            this.grdBulkOrder.Location = new System.Drawing.Point(0, 92);
            this.grdBulkOrder.Name = "grdBulkOrder";
            this.grdBulkOrder.ReadOnly = true;
            this.grdBulkOrder.Size = new System.Drawing.Size(800, 308);
            this.grdBulkOrder.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdBulkOrder_CellDoubleClick);
            this.Controls.Add(this.grdBulkOrder);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BulkOrderUploadForm_FormClosing);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.lblBuySell);
            this.Controls.Add(this.cboBuySell);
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
            this.Controls.Add(this.lblTrigPrice);
            this.Controls.Add(this.txtTrigPrice);
            this.Controls.Add(this.lblProCli);
            this.Controls.Add(this.cboProCli);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.lblProductType);
            this.Controls.Add(this.cboProductType);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSubmitAll);
            this.Name = "BulkOrderUploadForm";
            this.Text = "Bulk Order";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.Label lblBuySell;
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
        private System.Windows.Forms.TextBox txtTrigPrice;
        private System.Windows.Forms.Label lblTrigPrice;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.ComboBox cboProductType;
        private System.Windows.Forms.Label lblProductType;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSubmitAll;
        private EltaDor.CustomControls.VirtualGrid grdBulkOrder;
        private System.Windows.Forms.ContextMenuStrip cxtBulkOrders;
    }
}
