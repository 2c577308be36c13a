namespace EltaDor.UI.Forms.Orders
{
    partial class OrderEntryDashboard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripOrderStatusLabel = new System.Windows.Forms.RichTextBox();
            this.lblDayHighLow = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlReport = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlOrderBook = new System.Windows.Forms.Panel();
            this.pnlMdepth = new System.Windows.Forms.Panel();
            this.EquityOrderEntryPanel = new System.Windows.Forms.Panel();
            this.cxtMenuOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.titleBarToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.OutInsideOrderForm = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnMarginReq = new System.Windows.Forms.Button();
            this.lblSecurityName = new System.Windows.Forms.Label();
            this.lbldpr = new System.Windows.Forms.Label();
            this.pnlSecurity = new System.Windows.Forms.Panel();
            this.txtOrderValue = new System.Windows.Forms.TextBox();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblTotalQty = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtTotalQty = new System.Windows.Forms.TextBox();
            this.txtTrigPrice = new System.Windows.Forms.TextBox();
            this.lblTrigPrice = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblProductType = new System.Windows.Forms.Label();
            this.cboProductType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpOrderDateOrDay = new System.Windows.Forms.DateTimePicker();
            this.lblPriceFactor = new System.Windows.Forms.Label();
            this.lblOrderValue = new System.Windows.Forms.Label();
            this.lblAvailableQty = new System.Windows.Forms.Label();
            this.txtParticipant = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblValidity = new System.Windows.Forms.Label();
            this.lblOrderDateOrDay = new System.Windows.Forms.Label();
            this.lblMarket = new System.Windows.Forms.Label();
            this.cboValidity = new System.Windows.Forms.ComboBox();
            this.pnlBuySell = new System.Windows.Forms.Panel();
            this.rdbSell = new System.Windows.Forms.RadioButton();
            this.rdbBuy = new System.Windows.Forms.RadioButton();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.txtDisQty = new System.Windows.Forms.TextBox();
            this.txtUserRemarks = new System.Windows.Forms.TextBox();
            this.pnlMain.SuspendLayout();
            this.pnlReport.SuspendLayout();
            this.EquityOrderEntryPanel.SuspendLayout();
            this.cxtMenuOrder.SuspendLayout();
            this.pnlSecurity.SuspendLayout();
            this.pnlBuySell.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOrderStatusLabel
            // 
            this.toolStripOrderStatusLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripOrderStatusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripOrderStatusLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripOrderStatusLabel.Location = new System.Drawing.Point(0, 433);
            this.toolStripOrderStatusLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.toolStripOrderStatusLabel.Name = "toolStripOrderStatusLabel";
            this.toolStripOrderStatusLabel.ReadOnly = true;
            this.toolStripOrderStatusLabel.Size = new System.Drawing.Size(1329, 25);
            this.toolStripOrderStatusLabel.TabIndex = 73;
            this.toolStripOrderStatusLabel.Text = "";
            // 
            // lblDayHighLow
            // 
            this.lblDayHighLow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDayHighLow.AutoSize = true;
            this.lblDayHighLow.BackColor = System.Drawing.Color.Transparent;
            this.lblDayHighLow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDayHighLow.ForeColor = System.Drawing.Color.Orange;
            this.lblDayHighLow.Location = new System.Drawing.Point(996, 445);
            this.lblDayHighLow.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDayHighLow.Name = "lblDayHighLow";
            this.lblDayHighLow.Size = new System.Drawing.Size(0, 22);
            this.lblDayHighLow.TabIndex = 125;
            this.lblDayHighLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDayHighLow.Visible = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlReport);
            this.pnlMain.Controls.Add(this.EquityOrderEntryPanel);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1329, 433);
            this.pnlMain.TabIndex = 75;
            // 
            // pnlReport
            // 
            this.pnlReport.Controls.Add(this.splitter1);
            this.pnlReport.Controls.Add(this.pnlOrderBook);
            this.pnlReport.Controls.Add(this.pnlMdepth);
            this.pnlReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReport.Location = new System.Drawing.Point(0, 122);
            this.pnlReport.Margin = new System.Windows.Forms.Padding(4);
            this.pnlReport.Name = "pnlReport";
            this.pnlReport.Size = new System.Drawing.Size(1329, 311);
            this.pnlReport.TabIndex = 75;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(485, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 311);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // pnlOrderBook
            // 
            this.pnlOrderBook.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOrderBook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOrderBook.Location = new System.Drawing.Point(485, 0);
            this.pnlOrderBook.Margin = new System.Windows.Forms.Padding(4);
            this.pnlOrderBook.Name = "pnlOrderBook";
            this.pnlOrderBook.Size = new System.Drawing.Size(844, 311);
            this.pnlOrderBook.TabIndex = 1;
            // 
            // pnlMdepth
            // 
            this.pnlMdepth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMdepth.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMdepth.Location = new System.Drawing.Point(0, 0);
            this.pnlMdepth.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMdepth.Name = "pnlMdepth";
            this.pnlMdepth.Size = new System.Drawing.Size(485, 311);
            this.pnlMdepth.TabIndex = 0;
            // 
            // EquityOrderEntryPanel
            // 
            this.EquityOrderEntryPanel.ContextMenuStrip = this.cxtMenuOrder;
            this.EquityOrderEntryPanel.Controls.Add(this.btnSubmit);
            this.EquityOrderEntryPanel.Controls.Add(this.btnMarginReq);
            this.EquityOrderEntryPanel.Controls.Add(this.lblSecurityName);
            this.EquityOrderEntryPanel.Controls.Add(this.lbldpr);
            this.EquityOrderEntryPanel.Controls.Add(this.pnlSecurity);
            this.EquityOrderEntryPanel.Controls.Add(this.btnClear);
            this.EquityOrderEntryPanel.Controls.Add(this.lblProductType);
            this.EquityOrderEntryPanel.Controls.Add(this.cboProductType);
            this.EquityOrderEntryPanel.Controls.Add(this.label1);
            this.EquityOrderEntryPanel.Controls.Add(this.dtpOrderDateOrDay);
            this.EquityOrderEntryPanel.Controls.Add(this.lblPriceFactor);
            this.EquityOrderEntryPanel.Controls.Add(this.lblOrderValue);
            this.EquityOrderEntryPanel.Controls.Add(this.lblAvailableQty);
            this.EquityOrderEntryPanel.Controls.Add(this.txtParticipant);
            this.EquityOrderEntryPanel.Controls.Add(this.label2);
            this.EquityOrderEntryPanel.Controls.Add(this.lblValidity);
            this.EquityOrderEntryPanel.Controls.Add(this.lblOrderDateOrDay);
            this.EquityOrderEntryPanel.Controls.Add(this.lblMarket);
            this.EquityOrderEntryPanel.Controls.Add(this.cboValidity);
            this.EquityOrderEntryPanel.Controls.Add(this.pnlBuySell);
            this.EquityOrderEntryPanel.Controls.Add(this.cboInstrument);
            this.EquityOrderEntryPanel.Controls.Add(this.cboType);
            this.EquityOrderEntryPanel.Controls.Add(this.cboProCli);
            this.EquityOrderEntryPanel.Controls.Add(this.txtDisQty);
            this.EquityOrderEntryPanel.Controls.Add(this.txtUserRemarks);
            this.EquityOrderEntryPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.EquityOrderEntryPanel.Location = new System.Drawing.Point(0, 0);
            this.EquityOrderEntryPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.EquityOrderEntryPanel.Name = "EquityOrderEntryPanel";
            this.EquityOrderEntryPanel.Size = new System.Drawing.Size(1329, 122);
            this.EquityOrderEntryPanel.TabIndex = 8;
            // 
            // cxtMenuOrder
            // 
            this.cxtMenuOrder.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cxtMenuOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleBarToolStripMenuItem2,
            this.statusBarToolStripMenuItem,
            this.labelOnToolStripMenuItem,
            this.customizeToolStripMenuItem1,
            this.OutInsideOrderForm});
            this.cxtMenuOrder.Name = "cxtMenuOrder";
            this.cxtMenuOrder.Size = new System.Drawing.Size(305, 164);
            this.cxtMenuOrder.Opening += new System.ComponentModel.CancelEventHandler(this.cxtMenuOrder_Opening);
            // 
            // titleBarToolStripMenuItem2
            // 
            this.titleBarToolStripMenuItem2.Name = "titleBarToolStripMenuItem2";
            this.titleBarToolStripMenuItem2.Size = new System.Drawing.Size(304, 32);
            this.titleBarToolStripMenuItem2.Text = "Title Bar";
            this.titleBarToolStripMenuItem2.Click += new System.EventHandler(this.titleBarToolStripMenuItem1_Click);
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Size = new System.Drawing.Size(304, 32);
            this.statusBarToolStripMenuItem.Text = "Status Bar";
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.statusBarToolStripMenuItem_Click);
            // 
            // labelOnToolStripMenuItem
            // 
            this.labelOnToolStripMenuItem.Name = "labelOnToolStripMenuItem";
            this.labelOnToolStripMenuItem.Size = new System.Drawing.Size(304, 32);
            this.labelOnToolStripMenuItem.Text = "Above All";
            this.labelOnToolStripMenuItem.Click += new System.EventHandler(this.labelOnToolStripMenuItem_Click);
            // 
            // customizeToolStripMenuItem1
            // 
            this.customizeToolStripMenuItem1.Name = "customizeToolStripMenuItem1";
            this.customizeToolStripMenuItem1.Size = new System.Drawing.Size(304, 32);
            this.customizeToolStripMenuItem1.Text = "Customize";
            this.customizeToolStripMenuItem1.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // OutInsideOrderForm
            // 
            this.OutInsideOrderForm.Name = "OutInsideOrderForm";
            this.OutInsideOrderForm.Size = new System.Drawing.Size(304, 32);
            this.OutInsideOrderForm.Text = "Detach Order Form Outside";
            this.OutInsideOrderForm.Click += new System.EventHandler(this.cxtMenuOrder_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmit.Location = new System.Drawing.Point(1240, 91);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(92, 32);
            this.btnSubmit.TabIndex = 6;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.btnSubmit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSubmit_KeyDown);
            this.btnSubmit.Leave += new System.EventHandler(this.btnSubmit_Leave);
            // 
            // btnMarginReq
            // 
            this.btnMarginReq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMarginReq.BackColor = System.Drawing.SystemColors.Control;
            this.btnMarginReq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMarginReq.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMarginReq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMarginReq.Location = new System.Drawing.Point(1244, 87);
            this.btnMarginReq.Margin = new System.Windows.Forms.Padding(4);
            this.btnMarginReq.Name = "btnMarginReq";
            this.btnMarginReq.Size = new System.Drawing.Size(82, 32);
            this.btnMarginReq.TabIndex = 108;
            this.btnMarginReq.Text = "Margin";
            this.btnMarginReq.UseVisualStyleBackColor = false;
            this.btnMarginReq.Visible = false;
            this.btnMarginReq.Click += new System.EventHandler(this.btnMarginReq_Click);
            // 
            // lblSecurityName
            // 
            this.lblSecurityName.BackColor = System.Drawing.Color.Transparent;
            this.lblSecurityName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecurityName.ForeColor = System.Drawing.Color.Maroon;
            this.lblSecurityName.Location = new System.Drawing.Point(153, 59);
            this.lblSecurityName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSecurityName.Name = "lblSecurityName";
            this.lblSecurityName.Size = new System.Drawing.Size(500, 22);
            this.lblSecurityName.TabIndex = 124;
            this.lblSecurityName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbldpr
            // 
            this.lbldpr.AutoSize = true;
            this.lbldpr.BackColor = System.Drawing.Color.Transparent;
            this.lbldpr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldpr.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lbldpr.Location = new System.Drawing.Point(662, 58);
            this.lbldpr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldpr.Name = "lbldpr";
            this.lbldpr.Size = new System.Drawing.Size(0, 22);
            this.lbldpr.TabIndex = 111;
            // 
            // pnlSecurity
            // 
            this.pnlSecurity.Controls.Add(this.txtOrderValue);
            this.pnlSecurity.Controls.Add(this.lblOrderType);
            this.pnlSecurity.Controls.Add(this.txtClient);
            this.pnlSecurity.Controls.Add(this.cboCategory);
            this.pnlSecurity.Controls.Add(this.txtSymbol);
            this.pnlSecurity.Controls.Add(this.lblSymbol);
            this.pnlSecurity.Controls.Add(this.txtPrice);
            this.pnlSecurity.Controls.Add(this.lblTotalQty);
            this.pnlSecurity.Controls.Add(this.lblPrice);
            this.pnlSecurity.Controls.Add(this.txtTotalQty);
            this.pnlSecurity.Controls.Add(this.txtTrigPrice);
            this.pnlSecurity.Controls.Add(this.lblTrigPrice);
            this.pnlSecurity.Controls.Add(this.lblClient);
            this.pnlSecurity.Location = new System.Drawing.Point(351, 3);
            this.pnlSecurity.Name = "pnlSecurity";
            this.pnlSecurity.Size = new System.Drawing.Size(1100, 53);
            this.pnlSecurity.TabIndex = 2;
            // 
            // txtOrderValue
            // 
            this.txtOrderValue.BackColor = System.Drawing.SystemColors.Control;
            this.txtOrderValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOrderValue.Enabled = false;
            this.txtOrderValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrderValue.Location = new System.Drawing.Point(616, 24);
            this.txtOrderValue.Margin = new System.Windows.Forms.Padding(0);
            this.txtOrderValue.MaxLength = 25;
            this.txtOrderValue.Name = "txtOrderValue";
            this.txtOrderValue.Size = new System.Drawing.Size(199, 29);
            this.txtOrderValue.TabIndex = 4;
            this.txtOrderValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOrderValue.Visible = false;
            // 
            // lblOrderType
            // 
            this.lblOrderType.AutoSize = true;
            this.lblOrderType.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderType.Location = new System.Drawing.Point(12, 2);
            this.lblOrderType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(44, 19);
            this.lblOrderType.TabIndex = 69;
            this.lblOrderType.Text = "Type";
            // 
            // txtClient
            // 
            this.txtClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClient.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClient.Location = new System.Drawing.Point(615, 24);
            this.txtClient.Margin = new System.Windows.Forms.Padding(0);
            this.txtClient.MaxLength = 500;
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(321, 29);
            this.txtClient.TabIndex = 533;
            this.txtClient.TextChanged += new System.EventHandler(this.txtClient_TextChanged);
            this.txtClient.Enter += new System.EventHandler(this.txtClient_Enter);
            this.txtClient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClient_KeyDown);
            this.txtClient.Leave += new System.EventHandler(this.txtClient_Leave);
            // 
            // cboCategory
            // 
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Location = new System.Drawing.Point(2, 24);
            this.cboCategory.Margin = new System.Windows.Forms.Padding(4);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(61, 30);
            this.cboCategory.TabIndex = 0;
            this.cboCategory.SelectedIndexChanged += new System.EventHandler(this.cboCategory_SelectedIndexChanged);
            this.cboCategory.Leave += new System.EventHandler(this.cboCategory_Leave);
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSymbol.Location = new System.Drawing.Point(64, 24);
            this.txtSymbol.Margin = new System.Windows.Forms.Padding(0);
            this.txtSymbol.MaxLength = 300;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(333, 29);
            this.txtSymbol.TabIndex = 1;
            this.txtSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            this.txtSymbol.Leave += new System.EventHandler(this.txtSymbol_Leave);
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblSymbol.Location = new System.Drawing.Point(152, 2);
            this.lblSymbol.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(134, 19);
            this.lblSymbol.TabIndex = 73;
            this.lblSymbol.Text = "&Security / Symbol";
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.Location = new System.Drawing.Point(493, 24);
            this.txtPrice.Margin = new System.Windows.Forms.Padding(0);
            this.txtPrice.MaxLength = 12;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(122, 29);
            this.txtPrice.TabIndex = 3;
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
            this.txtPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.txtPrice.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPrice_PreviewKeyDown);
            // 
            // lblTotalQty
            // 
            this.lblTotalQty.AutoSize = true;
            this.lblTotalQty.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalQty.Location = new System.Drawing.Point(402, 2);
            this.lblTotalQty.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Size = new System.Drawing.Size(69, 19);
            this.lblTotalQty.TabIndex = 79;
            this.lblTotalQty.Text = "Quantity";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Location = new System.Drawing.Point(523, 2);
            this.lblPrice.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(43, 19);
            this.lblPrice.TabIndex = 80;
            this.lblPrice.Text = "P&rice";
            // 
            // txtTotalQty
            // 
            this.txtTotalQty.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalQty.Location = new System.Drawing.Point(397, 24);
            this.txtTotalQty.Margin = new System.Windows.Forms.Padding(0);
            this.txtTotalQty.MaxLength = 9;
            this.txtTotalQty.Name = "txtTotalQty";
            this.txtTotalQty.Size = new System.Drawing.Size(96, 29);
            this.txtTotalQty.TabIndex = 2;
            this.txtTotalQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotalQty_KeyDown);
            this.txtTotalQty.Leave += new System.EventHandler(this.txtTotalQty_Leave);
            // 
            // txtTrigPrice
            // 
            this.txtTrigPrice.Enabled = false;
            this.txtTrigPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrigPrice.Location = new System.Drawing.Point(872, 28);
            this.txtTrigPrice.Margin = new System.Windows.Forms.Padding(4);
            this.txtTrigPrice.MaxLength = 10;
            this.txtTrigPrice.Name = "txtTrigPrice";
            this.txtTrigPrice.Size = new System.Drawing.Size(70, 30);
            this.txtTrigPrice.TabIndex = 76;
            this.txtTrigPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTrigPrice.Visible = false;
            // 
            // lblTrigPrice
            // 
            this.lblTrigPrice.AutoSize = true;
            this.lblTrigPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblTrigPrice.ForeColor = System.Drawing.Color.Black;
            this.lblTrigPrice.Location = new System.Drawing.Point(890, 1);
            this.lblTrigPrice.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTrigPrice.Name = "lblTrigPrice";
            this.lblTrigPrice.Size = new System.Drawing.Size(77, 19);
            this.lblTrigPrice.TabIndex = 84;
            this.lblTrigPrice.Text = "Trig.Price";
            this.lblTrigPrice.Visible = false;
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.BackColor = System.Drawing.Color.Transparent;
            this.lblClient.Location = new System.Drawing.Point(658, 2);
            this.lblClient.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(90, 19);
            this.lblClient.TabIndex = 110;
            this.lblClient.Text = "Clie&nt Code";
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Location = new System.Drawing.Point(1188, 90);
            this.btnClear.Margin = new System.Windows.Forms.Padding(4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(69, 32);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "C&lear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Visible = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.Leave += new System.EventHandler(this.btnClear_Leave);
            // 
            // lblProductType
            // 
            this.lblProductType.AutoSize = true;
            this.lblProductType.BackColor = System.Drawing.Color.Transparent;
            this.lblProductType.ForeColor = System.Drawing.Color.Black;
            this.lblProductType.Location = new System.Drawing.Point(279, 94);
            this.lblProductType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(103, 19);
            this.lblProductType.TabIndex = 123;
            this.lblProductType.Text = "&Product Type";
            // 
            // cboProductType
            // 
            this.cboProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProductType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboProductType.FormattingEnabled = true;
            this.cboProductType.Location = new System.Drawing.Point(381, 89);
            this.cboProductType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboProductType.Name = "cboProductType";
            this.cboProductType.Size = new System.Drawing.Size(117, 30);
            this.cboProductType.TabIndex = 5;
            this.cboProductType.Leave += new System.EventHandler(this.cboProductType_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(206, 4);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 19);
            this.label1.TabIndex = 121;
            this.label1.Text = "Order Type";
            // 
            // dtpOrderDateOrDay
            // 
            this.dtpOrderDateOrDay.CustomFormat = "ddMMMyyyy";
            this.dtpOrderDateOrDay.Enabled = false;
            this.dtpOrderDateOrDay.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.dtpOrderDateOrDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOrderDateOrDay.Location = new System.Drawing.Point(141, 90);
            this.dtpOrderDateOrDay.Margin = new System.Windows.Forms.Padding(4);
            this.dtpOrderDateOrDay.Name = "dtpOrderDateOrDay";
            this.dtpOrderDateOrDay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpOrderDateOrDay.ShowUpDown = true;
            this.dtpOrderDateOrDay.Size = new System.Drawing.Size(131, 28);
            this.dtpOrderDateOrDay.TabIndex = 4;
            // 
            // lblPriceFactor
            // 
            this.lblPriceFactor.AutoSize = true;
            this.lblPriceFactor.Location = new System.Drawing.Point(362, 146);
            this.lblPriceFactor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPriceFactor.Name = "lblPriceFactor";
            this.lblPriceFactor.Size = new System.Drawing.Size(0, 19);
            this.lblPriceFactor.TabIndex = 118;
            this.lblPriceFactor.Visible = false;
            // 
            // lblOrderValue
            // 
            this.lblOrderValue.AutoSize = true;
            this.lblOrderValue.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderValue.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblOrderValue.Location = new System.Drawing.Point(870, 95);
            this.lblOrderValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOrderValue.Name = "lblOrderValue";
            this.lblOrderValue.Size = new System.Drawing.Size(0, 22);
            this.lblOrderValue.TabIndex = 114;
            // 
            // lblAvailableQty
            // 
            this.lblAvailableQty.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailableQty.ForeColor = System.Drawing.Color.Blue;
            this.lblAvailableQty.Location = new System.Drawing.Point(475, 134);
            this.lblAvailableQty.Name = "lblAvailableQty";
            this.lblAvailableQty.Size = new System.Drawing.Size(167, 13);
            this.lblAvailableQty.TabIndex = 113;
            this.lblAvailableQty.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAvailableQty.Visible = false;
            // 
            // txtParticipant
            // 
            this.txtParticipant.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtParticipant.Enabled = false;
            this.txtParticipant.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtParticipant.Location = new System.Drawing.Point(614, 89);
            this.txtParticipant.Margin = new System.Windows.Forms.Padding(0);
            this.txtParticipant.MaxLength = 50;
            this.txtParticipant.Name = "txtParticipant";
            this.txtParticipant.Size = new System.Drawing.Size(250, 29);
            this.txtParticipant.TabIndex = 9;
            this.txtParticipant.Leave += new System.EventHandler(this.txtParticipant_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(504, 94);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 19);
            this.label2.TabIndex = 112;
            this.label2.Text = "CP Member Id";
            // 
            // lblValidity
            // 
            this.lblValidity.AutoSize = true;
            this.lblValidity.BackColor = System.Drawing.Color.Transparent;
            this.lblValidity.Location = new System.Drawing.Point(1, 93);
            this.lblValidity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new System.Drawing.Size(61, 19);
            this.lblValidity.TabIndex = 81;
            this.lblValidity.Text = "&Validity";
            // 
            // lblOrderDateOrDay
            // 
            this.lblOrderDateOrDay.AutoSize = true;
            this.lblOrderDateOrDay.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderDateOrDay.ForeColor = System.Drawing.Color.Black;
            this.lblOrderDateOrDay.Location = new System.Drawing.Point(165, 97);
            this.lblOrderDateOrDay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOrderDateOrDay.Name = "lblOrderDateOrDay";
            this.lblOrderDateOrDay.Size = new System.Drawing.Size(107, 19);
            this.lblOrderDateOrDay.TabIndex = 2;
            this.lblOrderDateOrDay.Text = "DDMMMYYYY";
            this.lblOrderDateOrDay.Visible = false;
            // 
            // lblMarket
            // 
            this.lblMarket.AutoSize = true;
            this.lblMarket.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarket.Location = new System.Drawing.Point(5, 61);
            this.lblMarket.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMarket.Name = "lblMarket";
            this.lblMarket.Size = new System.Drawing.Size(137, 19);
            this.lblMarket.TabIndex = 83;
            this.lblMarket.Text = "*Price=0 (Market)";
            // 
            // cboValidity
            // 
            this.cboValidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValidity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboValidity.FormattingEnabled = true;
            this.cboValidity.Location = new System.Drawing.Point(61, 89);
            this.cboValidity.Margin = new System.Windows.Forms.Padding(4);
            this.cboValidity.Name = "cboValidity";
            this.cboValidity.Size = new System.Drawing.Size(78, 30);
            this.cboValidity.TabIndex = 3;
            this.cboValidity.Leave += new System.EventHandler(this.cboValidity_Leave);
            // 
            // pnlBuySell
            // 
            this.pnlBuySell.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlBuySell.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pnlBuySell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBuySell.Controls.Add(this.rdbSell);
            this.pnlBuySell.Controls.Add(this.rdbBuy);
            this.pnlBuySell.Location = new System.Drawing.Point(2, 13);
            this.pnlBuySell.Margin = new System.Windows.Forms.Padding(4);
            this.pnlBuySell.Name = "pnlBuySell";
            this.pnlBuySell.Size = new System.Drawing.Size(146, 43);
            this.pnlBuySell.TabIndex = 0;
            // 
            // rdbSell
            // 
            this.rdbSell.AutoSize = true;
            this.rdbSell.ForeColor = System.Drawing.Color.Red;
            this.rdbSell.Location = new System.Drawing.Point(71, 9);
            this.rdbSell.Margin = new System.Windows.Forms.Padding(4);
            this.rdbSell.Name = "rdbSell";
            this.rdbSell.Size = new System.Drawing.Size(68, 23);
            this.rdbSell.TabIndex = 1;
            this.rdbSell.Text = "SELL";
            this.rdbSell.UseVisualStyleBackColor = true;
            this.rdbSell.CheckedChanged += new System.EventHandler(this.BuySellRadio_CheckedChanged);
            this.rdbSell.Leave += new System.EventHandler(this.RadioButton_Leave);
            // 
            // rdbBuy
            // 
            this.rdbBuy.AutoSize = true;
            this.rdbBuy.Checked = true;
            this.rdbBuy.ForeColor = System.Drawing.Color.DarkBlue;
            this.rdbBuy.Location = new System.Drawing.Point(4, 9);
            this.rdbBuy.Margin = new System.Windows.Forms.Padding(4);
            this.rdbBuy.Name = "rdbBuy";
            this.rdbBuy.Size = new System.Drawing.Size(64, 23);
            this.rdbBuy.TabIndex = 0;
            this.rdbBuy.TabStop = true;
            this.rdbBuy.Text = "BUY";
            this.rdbBuy.UseVisualStyleBackColor = true;
            this.rdbBuy.CheckedChanged += new System.EventHandler(this.BuySellRadio_CheckedChanged);
            this.rdbBuy.Leave += new System.EventHandler(this.RadioButton_Leave);
            // 
            // cboInstrument
            // 
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(58, 146);
            this.cboInstrument.Margin = new System.Windows.Forms.Padding(4);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.Size = new System.Drawing.Size(45, 27);
            this.cboInstrument.TabIndex = 120;
            this.cboInstrument.Visible = false;
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(149, 26);
            this.cboType.Margin = new System.Windows.Forms.Padding(4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(200, 30);
            this.cboType.TabIndex = 1;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            this.cboType.Leave += new System.EventHandler(this.cboType_Leave_1);
            // 
            // cboProCli
            // 
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProCli.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Location = new System.Drawing.Point(197, 146);
            this.cboProCli.Margin = new System.Windows.Forms.Padding(4);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(37, 30);
            this.cboProCli.TabIndex = 117;
            this.cboProCli.Visible = false;
            // 
            // txtDisQty
            // 
            this.txtDisQty.Enabled = false;
            this.txtDisQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisQty.Location = new System.Drawing.Point(242, 146);
            this.txtDisQty.Margin = new System.Windows.Forms.Padding(4);
            this.txtDisQty.MaxLength = 8;
            this.txtDisQty.Name = "txtDisQty";
            this.txtDisQty.Size = new System.Drawing.Size(33, 30);
            this.txtDisQty.TabIndex = 116;
            this.txtDisQty.TabStop = false;
            this.txtDisQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisQty.Visible = false;
            // 
            // txtUserRemarks
            // 
            this.txtUserRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUserRemarks.Enabled = false;
            this.txtUserRemarks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserRemarks.Location = new System.Drawing.Point(162, 146);
            this.txtUserRemarks.Margin = new System.Windows.Forms.Padding(4);
            this.txtUserRemarks.MaxLength = 50;
            this.txtUserRemarks.Name = "txtUserRemarks";
            this.txtUserRemarks.Size = new System.Drawing.Size(27, 30);
            this.txtUserRemarks.TabIndex = 115;
            this.txtUserRemarks.Visible = false;
            // 
            // OrderEntryDashboard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1329, 458);
            this.Controls.Add(this.lblDayHighLow);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.toolStripOrderStatusLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderEntryDashboard";
            this.ShowIcon = false;
            this.Text = "NEPSE Order Entry";
            this.Activated += new System.EventHandler(this.OrderEntryDashboard_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderEntryDashboard_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OrderEntryDashboard_FormClosed);
            this.Load += new System.EventHandler(this.OrderEntryDashboard_Load);
            this.Shown += new System.EventHandler(this.OrderEntryDashboard_Shown);
            this.pnlMain.ResumeLayout(false);
            this.pnlReport.ResumeLayout(false);
            this.EquityOrderEntryPanel.ResumeLayout(false);
            this.EquityOrderEntryPanel.PerformLayout();
            this.cxtMenuOrder.ResumeLayout(false);
            this.pnlSecurity.ResumeLayout(false);
            this.pnlSecurity.PerformLayout();
            this.pnlBuySell.ResumeLayout(false);
            this.pnlBuySell.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox toolStripOrderStatusLabel;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel EquityOrderEntryPanel;
        private System.Windows.Forms.Panel pnlBuySell;
        private System.Windows.Forms.RadioButton rdbSell;
        private System.Windows.Forms.RadioButton rdbBuy;
        private System.Windows.Forms.Label lblOrderType;
        private System.Windows.Forms.ComboBox cboCategory;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Label lblAvailableQty;
        private System.Windows.Forms.TextBox txtParticipant;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbldpr;
        internal System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Button btnMarginReq;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.Label lblTrigPrice;
        private System.Windows.Forms.TextBox txtTrigPrice;
        private System.Windows.Forms.DateTimePicker dtpOrderDateOrDay;
        private System.Windows.Forms.Label lblOrderDateOrDay;
        private System.Windows.Forms.TextBox txtTotalQty;
        private System.Windows.Forms.Label lblMarket;
        private System.Windows.Forms.ComboBox cboInstrument;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblTotalQty;
        private System.Windows.Forms.ComboBox cboValidity;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Panel pnlReport;
        private System.Windows.Forms.Panel pnlOrderBook;
        private System.Windows.Forms.Panel pnlMdepth;
        private System.Windows.Forms.Label lblOrderValue;
        private System.Windows.Forms.TextBox txtDisQty;
        private System.Windows.Forms.TextBox txtUserRemarks;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Label lblPriceFactor;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblProductType;
        private System.Windows.Forms.ComboBox cboProductType;
        private System.Windows.Forms.Label lblSecurityName;
        private System.Windows.Forms.Label lblDayHighLow;
        private System.Windows.Forms.Panel pnlSecurity;
        internal System.Windows.Forms.TextBox txtOrderValue;
        private System.Windows.Forms.ContextMenuStrip cxtMenuOrder;
        private System.Windows.Forms.ToolStripMenuItem titleBarToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem statusBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem labelOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem OutInsideOrderForm;
        private System.Windows.Forms.Splitter splitter1;
    }
}
