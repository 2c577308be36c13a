namespace EltaDor.UI.Forms.Orders
{
    partial class OIBookForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button1 = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.grpOrderInstruction = new System.Windows.Forms.GroupBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblClientNameOIB = new System.Windows.Forms.Label();
            this.cboClientNameOIB = new System.Windows.Forms.ComboBox();
            this.cboOrderStatus = new System.Windows.Forms.ComboBox();
            this.cboClientCode = new System.Windows.Forms.ComboBox();
            this.lblBuySellIndicator = new System.Windows.Forms.Label();
            this.cboBuySellIndicator = new System.Windows.Forms.ComboBox();
            this.lblTradingAccount = new System.Windows.Forms.Label();
            this.cboTradinAccount = new System.Windows.Forms.ComboBox();
            this.lblOrderStatus = new System.Windows.Forms.Label();
            this.lblScrip = new System.Windows.Forms.Label();
            this.cboScrip = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.cboOrderPlaBy = new System.Windows.Forms.ComboBox();
            this.cboExchangeOIB = new System.Windows.Forms.ComboBox();
            this.lblOrderPlacedBy = new System.Windows.Forms.Label();
            this.ctxtMenuOrderPool = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlGrids = new System.Windows.Forms.Panel();
            this.grdOrderPool = new EltaDor.CustomControls.VirtualGrid();
            this.pnlButtons.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.grpOrderInstruction.SuspendLayout();
            this.pnlGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderPool)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(753, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "&Modify";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Location = new System.Drawing.Point(600, 5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(52, 26);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.TabStop = true;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.button1);
            this.pnlButtons.Controls.Add(this.toolStrip1);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 426);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(1028, 36);
            this.pnlButtons.TabIndex = 2;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.grpOrderInstruction);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1028, 56);
            this.pnlTop.TabIndex = 0;
            // 
            // grpOrderInstruction
            // 
            this.grpOrderInstruction.Controls.Add(this.btnRefresh);
            this.grpOrderInstruction.Controls.Add(this.lblClientNameOIB);
            this.grpOrderInstruction.Controls.Add(this.cboClientNameOIB);
            this.grpOrderInstruction.Controls.Add(this.cboOrderStatus);
            this.grpOrderInstruction.Controls.Add(this.cboClientCode);
            this.grpOrderInstruction.Controls.Add(this.lblBuySellIndicator);
            this.grpOrderInstruction.Controls.Add(this.cboBuySellIndicator);
            this.grpOrderInstruction.Controls.Add(this.lblTradingAccount);
            this.grpOrderInstruction.Controls.Add(this.cboTradinAccount);
            this.grpOrderInstruction.Controls.Add(this.lblOrderStatus);
            this.grpOrderInstruction.Controls.Add(this.lblScrip);
            this.grpOrderInstruction.Controls.Add(this.cboScrip);
            this.grpOrderInstruction.Controls.Add(this.lblExchange);
            this.grpOrderInstruction.Controls.Add(this.lblClientCode);
            this.grpOrderInstruction.Controls.Add(this.cboOrderPlaBy);
            this.grpOrderInstruction.Controls.Add(this.cboExchangeOIB);
            this.grpOrderInstruction.Controls.Add(this.lblOrderPlacedBy);
            this.grpOrderInstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOrderInstruction.Location = new System.Drawing.Point(0, 0);
            this.grpOrderInstruction.Name = "grpOrderInstruction";
            this.grpOrderInstruction.Size = new System.Drawing.Size(1028, 56);
            this.grpOrderInstruction.TabIndex = 0;
            this.grpOrderInstruction.TabStop = false;
            this.grpOrderInstruction.Text = "Filter Criteria";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(843, 23);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 16;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblClientNameOIB
            // 
            this.lblClientNameOIB.AutoSize = true;
            this.lblClientNameOIB.BackColor = System.Drawing.Color.Transparent;
            this.lblClientNameOIB.Location = new System.Drawing.Point(215, 10);
            this.lblClientNameOIB.Name = "lblClientNameOIB";
            this.lblClientNameOIB.Size = new System.Drawing.Size(64, 13);
            this.lblClientNameOIB.TabIndex = 4;
            this.lblClientNameOIB.Text = "Client &Name";
            // 
            // cboClientNameOIB
            // 
            this.cboClientNameOIB.FormattingEnabled = true;
            this.cboClientNameOIB.Location = new System.Drawing.Point(186, 25);
            this.cboClientNameOIB.Name = "cboClientNameOIB";
            this.cboClientNameOIB.Size = new System.Drawing.Size(126, 21);
            this.cboClientNameOIB.TabIndex = 5;
            // 
            // cboOrderStatus
            // 
            this.cboOrderStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderStatus.FormattingEnabled = true;
            this.cboOrderStatus.Location = new System.Drawing.Point(639, 25);
            this.cboOrderStatus.Name = "cboOrderStatus";
            this.cboOrderStatus.Size = new System.Drawing.Size(96, 21);
            this.cboOrderStatus.TabIndex = 13;
            // 
            // cboClientCode
            // 
            this.cboClientCode.FormattingEnabled = true;
            this.cboClientCode.Location = new System.Drawing.Point(75, 25);
            this.cboClientCode.Name = "cboClientCode";
            this.cboClientCode.Size = new System.Drawing.Size(111, 21);
            this.cboClientCode.TabIndex = 3;
            // 
            // lblBuySellIndicator
            // 
            this.lblBuySellIndicator.AutoSize = true;
            this.lblBuySellIndicator.BackColor = System.Drawing.Color.Transparent;
            this.lblBuySellIndicator.Location = new System.Drawing.Point(588, 10);
            this.lblBuySellIndicator.Name = "lblBuySellIndicator";
            this.lblBuySellIndicator.Size = new System.Drawing.Size(47, 13);
            this.lblBuySellIndicator.TabIndex = 10;
            this.lblBuySellIndicator.Text = "Buy/Sell";
            // 
            // cboBuySellIndicator
            // 
            this.cboBuySellIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySellIndicator.FormattingEnabled = true;
            this.cboBuySellIndicator.Location = new System.Drawing.Point(589, 25);
            this.cboBuySellIndicator.Name = "cboBuySellIndicator";
            this.cboBuySellIndicator.Size = new System.Drawing.Size(47, 21);
            this.cboBuySellIndicator.TabIndex = 11;
            // 
            // lblTradingAccount
            // 
            this.lblTradingAccount.AutoSize = true;
            this.lblTradingAccount.BackColor = System.Drawing.Color.Transparent;
            this.lblTradingAccount.Location = new System.Drawing.Point(495, 10);
            this.lblTradingAccount.Name = "lblTradingAccount";
            this.lblTradingAccount.Size = new System.Drawing.Size(86, 13);
            this.lblTradingAccount.TabIndex = 8;
            this.lblTradingAccount.Text = "Trading &Account";
            // 
            // cboTradinAccount
            // 
            this.cboTradinAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTradinAccount.FormattingEnabled = true;
            this.cboTradinAccount.Location = new System.Drawing.Point(490, 25);
            this.cboTradinAccount.Name = "cboTradinAccount";
            this.cboTradinAccount.Size = new System.Drawing.Size(96, 21);
            this.cboTradinAccount.TabIndex = 9;
            // 
            // lblOrderStatus
            // 
            this.lblOrderStatus.AutoSize = true;
            this.lblOrderStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderStatus.Location = new System.Drawing.Point(661, 10);
            this.lblOrderStatus.Name = "lblOrderStatus";
            this.lblOrderStatus.Size = new System.Drawing.Size(51, 13);
            this.lblOrderStatus.TabIndex = 12;
            this.lblOrderStatus.Text = "OI Status";
            // 
            // lblScrip
            // 
            this.lblScrip.AutoSize = true;
            this.lblScrip.BackColor = System.Drawing.Color.Transparent;
            this.lblScrip.Location = new System.Drawing.Point(387, 10);
            this.lblScrip.Name = "lblScrip";
            this.lblScrip.Size = new System.Drawing.Size(31, 13);
            this.lblScrip.TabIndex = 6;
            this.lblScrip.Text = "&Scrip";
            // 
            // cboScrip
            // 
            this.cboScrip.FormattingEnabled = true;
            this.cboScrip.Location = new System.Drawing.Point(318, 25);
            this.cboScrip.Name = "cboScrip";
            this.cboScrip.Size = new System.Drawing.Size(169, 21);
            this.cboScrip.TabIndex = 7;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.BackColor = System.Drawing.Color.Transparent;
            this.lblExchange.Location = new System.Drawing.Point(11, 10);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(55, 13);
            this.lblExchange.TabIndex = 0;
            this.lblExchange.Text = "E&xchange";
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.BackColor = System.Drawing.Color.Transparent;
            this.lblClientCode.Location = new System.Drawing.Point(100, 10);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(61, 13);
            this.lblClientCode.TabIndex = 2;
            this.lblClientCode.Text = "Client &Code";
            // 
            // cboOrderPlaBy
            // 
            this.cboOrderPlaBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderPlaBy.FormattingEnabled = true;
            this.cboOrderPlaBy.Location = new System.Drawing.Point(738, 25);
            this.cboOrderPlaBy.Name = "cboOrderPlaBy";
            this.cboOrderPlaBy.Size = new System.Drawing.Size(99, 21);
            this.cboOrderPlaBy.TabIndex = 15;
            // 
            // cboExchangeOIB
            // 
            this.cboExchangeOIB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchangeOIB.FormattingEnabled = true;
            this.cboExchangeOIB.Location = new System.Drawing.Point(4, 25);
            this.cboExchangeOIB.Name = "cboExchangeOIB";
            this.cboExchangeOIB.Size = new System.Drawing.Size(68, 21);
            this.cboExchangeOIB.TabIndex = 1;
            // 
            // lblOrderPlacedBy
            // 
            this.lblOrderPlacedBy.AutoSize = true;
            this.lblOrderPlacedBy.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderPlacedBy.Location = new System.Drawing.Point(743, 9);
            this.lblOrderPlacedBy.Name = "lblOrderPlacedBy";
            this.lblOrderPlacedBy.Size = new System.Drawing.Size(84, 13);
            this.lblOrderPlacedBy.TabIndex = 14;
            this.lblOrderPlacedBy.Text = "Order &Placed By";
            // 
            // ctxtMenuOrderPool
            // 
            this.ctxtMenuOrderPool.Name = "ctxtMenuOrderPool";
            this.ctxtMenuOrderPool.Size = new System.Drawing.Size(61, 4);
            // 
            // pnlGrids
            // 
            this.pnlGrids.Controls.Add(this.grdOrderPool);
            this.pnlGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrids.Location = new System.Drawing.Point(0, 56);
            this.pnlGrids.Name = "pnlGrids";
            this.pnlGrids.Size = new System.Drawing.Size(1028, 370);
            this.pnlGrids.TabIndex = 1;
            // 
            // grdOrderPool
            // 
            this.grdOrderPool.DataSource = null;
            this.grdOrderPool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOrderPool.IsParentFormActive = false;
            this.grdOrderPool.Location = new System.Drawing.Point(0, 0);
            this.grdOrderPool.Name = "grdOrderPool";
            this.grdOrderPool.SerializeCellsBehavior = (Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior)2;
            this.grdOrderPool.Size = new System.Drawing.Size(1028, 370);
            this.grdOrderPool.SmartSizeBox = false;
            this.grdOrderPool.TabIndex = 0;
            this.grdOrderPool.Text = "virtualGrid2";
            this.grdOrderPool.VirtualGridBorderStyle = (Syncfusion.Windows.Forms.Grid.GridBorderStyle)3;
            // 
            // OIBookForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 462);
            this.ContextMenuStrip = this.ctxtMenuOrderPool;
            this.Controls.Add(this.pnlGrids);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlTop);
            this.KeyPreview = true;
            this.Name = "OIBookForm";
            this.Text = "OIBookForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OIBook_FormClosing);
            this.Load += new System.EventHandler(this.OIBookForm_Load);
            this.pnlButtons.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.grpOrderInstruction.ResumeLayout(false);
            this.grpOrderInstruction.PerformLayout();
            this.pnlGrids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderPool)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuOrderPool;
        private System.Windows.Forms.Panel pnlGrids;
        private EltaDor.CustomControls.VirtualGrid grdOrderPool;
        private System.Windows.Forms.GroupBox grpOrderInstruction;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblClientNameOIB;
        private System.Windows.Forms.ComboBox cboClientNameOIB;
        private System.Windows.Forms.ComboBox cboOrderStatus;
        private System.Windows.Forms.ComboBox cboClientCode;
        private System.Windows.Forms.Label lblBuySellIndicator;
        private System.Windows.Forms.ComboBox cboBuySellIndicator;
        private System.Windows.Forms.Label lblTradingAccount;
        private System.Windows.Forms.ComboBox cboTradinAccount;
        private System.Windows.Forms.Label lblOrderStatus;
        private System.Windows.Forms.Label lblScrip;
        private System.Windows.Forms.ComboBox cboScrip;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.ComboBox cboOrderPlaBy;
        private System.Windows.Forms.ComboBox cboExchangeOIB;
        private System.Windows.Forms.Label lblOrderPlacedBy;
    }
}
