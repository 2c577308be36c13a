namespace EltaDor.UI.Forms.Orders
{
    partial class OrderInstructionEntryForm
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderInstructionEntryForm));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAucNo = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblValidity = new System.Windows.Forms.Label();
            this.cboValidity = new System.Windows.Forms.ComboBox();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.lblAucNo = new System.Windows.Forms.Label();
            this.lblSDays = new System.Windows.Forms.Label();
            this.txtSDays = new System.Windows.Forms.TextBox();
            this.lblDelvType = new System.Windows.Forms.Label();
            this.cboDelvType = new System.Windows.Forms.ComboBox();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.cboOrderType = new System.Windows.Forms.ComboBox();
            this.lblTotalQty = new System.Windows.Forms.Label();
            this.txtTotalQty = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblProCli = new System.Windows.Forms.Label();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.txtSubBroker = new System.Windows.Forms.TextBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblSettlor = new System.Windows.Forms.Label();
            this.lblOC = new System.Windows.Forms.Label();
            this.cboOC = new System.Windows.Forms.ComboBox();
            this.lblCU = new System.Windows.Forms.Label();
            this.cboCU = new System.Windows.Forms.ComboBox();
            this.lblDis = new System.Windows.Forms.Label();
            this.txtDis = new System.Windows.Forms.TextBox();
            this.lblTriggerPrice = new System.Windows.Forms.Label();
            this.txtTriggerPrice = new System.Windows.Forms.TextBox();
            this.cboMFAon = new System.Windows.Forms.ComboBox();
            this.lblMFQty = new System.Windows.Forms.Label();
            this.txtMFQty = new System.Windows.Forms.TextBox();
            this.lblMFAON = new System.Windows.Forms.Label();
            this.lblSubBroker = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.cboMarginDelivery = new System.Windows.Forms.ComboBox();
            this.lblMarginDelivery = new System.Windows.Forms.Label();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.lblOpt = new System.Windows.Forms.Label();
            this.cboStrikePrice = new System.Windows.Forms.ComboBox();
            this.cboMarketSegment = new System.Windows.Forms.ComboBox();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.cboExpiryDate = new System.Windows.Forms.ComboBox();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblMarketSegment = new System.Windows.Forms.Label();
            this.lblInstrName = new System.Windows.Forms.Label();
            this.txtInstrName = new System.Windows.Forms.TextBox();
            this.cxtBulkOrders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTipWhatisThis = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblRatioNSE = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblRatioBSE = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.lblProtperc = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.cboSettlor = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblSolicited = new System.Windows.Forms.Label();
            this.cboSolicited = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 100);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.40414F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.59586F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Market Segment";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(109, 1);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "label9";
            // 
            // txtAucNo
            // 
            this.txtAucNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAucNo.Location = new System.Drawing.Point(172, 116);
            this.txtAucNo.MaxLength = 5;
            this.txtAucNo.Name = "txtAucNo";
            this.txtAucNo.Size = new System.Drawing.Size(51, 20);
            this.txtAucNo.TabIndex = 52;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(664, 116);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(61, 23);
            this.btnClear.TabIndex = 60;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // lblValidity
            // 
            this.lblValidity.AutoSize = true;
            this.lblValidity.Location = new System.Drawing.Point(31, 100);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new System.Drawing.Size(40, 13);
            this.lblValidity.TabIndex = 48;
            this.lblValidity.Text = "Validity";
            // 
            // cboValidity
            // 
            this.cboValidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValidity.FormattingEnabled = true;
            this.cboValidity.Location = new System.Drawing.Point(6, 116);
            this.cboValidity.Name = "cboValidity";
            this.cboValidity.Size = new System.Drawing.Size(98, 21);
            this.cboValidity.TabIndex = 49;
            // 
            // txtDate
            // 
            this.txtDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDate.Location = new System.Drawing.Point(106, 116);
            this.txtDate.MaxLength = 32767;
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(63, 20);
            this.txtDate.TabIndex = 50;
            this.txtDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(551, 116);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(61, 23);
            this.btnSubmit.TabIndex = 58;
            this.btnSubmit.Text = "Sub&mit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            // 
            // lblAucNo
            // 
            this.lblAucNo.AutoSize = true;
            this.lblAucNo.Location = new System.Drawing.Point(172, 100);
            this.lblAucNo.Name = "lblAucNo";
            this.lblAucNo.Size = new System.Drawing.Size(52, 13);
            this.lblAucNo.TabIndex = 51;
            this.lblAucNo.Text = "A&UC . No";
            // 
            // lblSDays
            // 
            this.lblSDays.AutoSize = true;
            this.lblSDays.Location = new System.Drawing.Point(226, 100);
            this.lblSDays.Name = "lblSDays";
            this.lblSDays.Size = new System.Drawing.Size(41, 13);
            this.lblSDays.TabIndex = 53;
            this.lblSDays.Text = "S&.Days";
            // 
            // txtSDays
            // 
            this.txtSDays.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSDays.Location = new System.Drawing.Point(226, 116);
            this.txtSDays.MaxLength = 1;
            this.txtSDays.Name = "txtSDays";
            this.txtSDays.Size = new System.Drawing.Size(41, 20);
            this.txtSDays.TabIndex = 54;
            // 
            // lblDelvType
            // 
            this.lblDelvType.AutoSize = true;
            this.lblDelvType.Location = new System.Drawing.Point(270, 100);
            this.lblDelvType.Name = "lblDelvType";
            this.lblDelvType.Size = new System.Drawing.Size(56, 13);
            this.lblDelvType.TabIndex = 55;
            this.lblDelvType.Text = "&Delv Type";
            // 
            // cboDelvType
            // 
            this.cboDelvType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDelvType.FormattingEnabled = true;
            this.cboDelvType.Location = new System.Drawing.Point(270, 116);
            this.cboDelvType.Name = "cboDelvType";
            this.cboDelvType.Size = new System.Drawing.Size(56, 21);
            this.cboDelvType.TabIndex = 56;
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Location = new System.Drawing.Point(7, 75);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(51, 21);
            this.cboBuySell.TabIndex = 19;
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Location = new System.Drawing.Point(4, 60);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(47, 13);
            this.lblBuySell.TabIndex = 18;
            this.lblBuySell.Text = "Buy/Sell";
            // 
            // lblOrderType
            // 
            this.lblOrderType.AutoSize = true;
            this.lblOrderType.Location = new System.Drawing.Point(63, 60);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(51, 13);
            this.lblOrderType.TabIndex = 20;
            this.lblOrderType.Text = "Ord Type";
            // 
            // cboOrderType
            // 
            this.cboOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderType.FormattingEnabled = true;
            this.cboOrderType.Location = new System.Drawing.Point(61, 75);
            this.cboOrderType.Name = "cboOrderType";
            this.cboOrderType.Size = new System.Drawing.Size(53, 21);
            this.cboOrderType.TabIndex = 21;
            // 
            // lblTotalQty
            // 
            this.lblTotalQty.AutoSize = true;
            this.lblTotalQty.Location = new System.Drawing.Point(162, 60);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Size = new System.Drawing.Size(53, 13);
            this.lblTotalQty.TabIndex = 24;
            this.lblTotalQty.Text = "Total Qty.";
            // 
            // txtTotalQty
            // 
            this.txtTotalQty.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTotalQty.Location = new System.Drawing.Point(162, 75);
            this.txtTotalQty.MaxLength = 8;
            this.txtTotalQty.Name = "txtTotalQty";
            this.txtTotalQty.Size = new System.Drawing.Size(50, 20);
            this.txtTotalQty.TabIndex = 25;
            this.txtTotalQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(226, 60);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(31, 13);
            this.lblPrice.TabIndex = 26;
            this.lblPrice.Text = "Price";
            // 
            // txtPrice
            // 
            this.txtPrice.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPrice.Location = new System.Drawing.Point(215, 75);
            this.txtPrice.MaxLength = 8;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(55, 20);
            this.txtPrice.TabIndex = 27;
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblProCli
            // 
            this.lblProCli.AutoSize = true;
            this.lblProCli.Location = new System.Drawing.Point(276, 60);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Size = new System.Drawing.Size(39, 13);
            this.lblProCli.TabIndex = 28;
            this.lblProCli.Text = "Pro/Cli";
            // 
            // cboProCli
            // 
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Location = new System.Drawing.Point(273, 75);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(46, 21);
            this.cboProCli.TabIndex = 29;
            // 
            // txtSubBroker
            // 
            this.txtSubBroker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubBroker.Enabled = false;
            this.txtSubBroker.Location = new System.Drawing.Point(322, 75);
            this.txtSubBroker.MaxLength = 10;
            this.txtSubBroker.Name = "txtSubBroker";
            this.txtSubBroker.Size = new System.Drawing.Size(56, 20);
            this.txtSubBroker.TabIndex = 31;
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(405, 60);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(33, 13);
            this.lblClient.TabIndex = 32;
            this.lblClient.Text = "Client";
            // 
            // txtClient
            // 
            this.txtClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClient.Location = new System.Drawing.Point(381, 75);
            this.txtClient.MaxLength = 10;
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(87, 20);
            this.txtClient.TabIndex = 33;
            // 
            // lblSettlor
            // 
            this.lblSettlor.AutoSize = true;
            this.lblSettlor.Enabled = false;
            this.lblSettlor.Location = new System.Drawing.Point(484, 60);
            this.lblSettlor.Name = "lblSettlor";
            this.lblSettlor.Size = new System.Drawing.Size(37, 13);
            this.lblSettlor.TabIndex = 34;
            this.lblSettlor.Text = "Settlor";
            // 
            // lblOC
            // 
            this.lblOC.AutoSize = true;
            this.lblOC.Enabled = false;
            this.lblOC.Location = new System.Drawing.Point(538, 60);
            this.lblOC.Name = "lblOC";
            this.lblOC.Size = new System.Drawing.Size(27, 13);
            this.lblOC.TabIndex = 36;
            this.lblOC.Text = "O/C";
            // 
            // cboOC
            // 
            this.cboOC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOC.Enabled = false;
            this.cboOC.FormattingEnabled = true;
            this.cboOC.Location = new System.Drawing.Point(539, 75);
            this.cboOC.Name = "cboOC";
            this.cboOC.Size = new System.Drawing.Size(35, 21);
            this.cboOC.TabIndex = 37;
            // 
            // lblCU
            // 
            this.lblCU.AutoSize = true;
            this.lblCU.Enabled = false;
            this.lblCU.Location = new System.Drawing.Point(580, 60);
            this.lblCU.Name = "lblCU";
            this.lblCU.Size = new System.Drawing.Size(27, 13);
            this.lblCU.TabIndex = 38;
            this.lblCU.Text = "C/U";
            // 
            // cboCU
            // 
            this.cboCU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCU.Enabled = false;
            this.cboCU.FormattingEnabled = true;
            this.cboCU.Location = new System.Drawing.Point(577, 75);
            this.cboCU.Name = "cboCU";
            this.cboCU.Size = new System.Drawing.Size(34, 21);
            this.cboCU.TabIndex = 39;
            // 
            // lblDis
            // 
            this.lblDis.AutoSize = true;
            this.lblDis.Location = new System.Drawing.Point(626, 60);
            this.lblDis.Name = "lblDis";
            this.lblDis.Size = new System.Drawing.Size(25, 13);
            this.lblDis.TabIndex = 40;
            this.lblDis.Text = "Dis.";
            // 
            // txtDis
            // 
            this.txtDis.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDis.Location = new System.Drawing.Point(614, 75);
            this.txtDis.MaxLength = 6;
            this.txtDis.Name = "txtDis";
            this.txtDis.Size = new System.Drawing.Size(50, 20);
            this.txtDis.TabIndex = 41;
            this.txtDis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTriggerPrice
            // 
            this.lblTriggerPrice.AutoSize = true;
            this.lblTriggerPrice.Location = new System.Drawing.Point(669, 60);
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            this.lblTriggerPrice.Size = new System.Drawing.Size(52, 13);
            this.lblTriggerPrice.TabIndex = 42;
            this.lblTriggerPrice.Text = "Trig.Price";
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTriggerPrice.Location = new System.Drawing.Point(667, 75);
            this.txtTriggerPrice.MaxLength = 8;
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Size = new System.Drawing.Size(58, 20);
            this.txtTriggerPrice.TabIndex = 43;
            this.txtTriggerPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboMFAon
            // 
            this.cboMFAon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMFAon.Enabled = false;
            this.cboMFAon.FormattingEnabled = true;
            this.cboMFAon.Location = new System.Drawing.Point(308, 183);
            this.cboMFAon.Name = "cboMFAon";
            this.cboMFAon.Size = new System.Drawing.Size(44, 21);
            this.cboMFAon.TabIndex = 45;
            this.cboMFAon.Visible = false;
            // 
            // lblMFQty
            // 
            this.lblMFQty.AutoSize = true;
            this.lblMFQty.Enabled = false;
            this.lblMFQty.Location = new System.Drawing.Point(364, 168);
            this.lblMFQty.Name = "lblMFQty";
            this.lblMFQty.Size = new System.Drawing.Size(41, 13);
            this.lblMFQty.TabIndex = 46;
            this.lblMFQty.Text = "MF Qty";
            this.lblMFQty.Visible = false;
            // 
            // txtMFQty
            // 
            this.txtMFQty.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMFQty.Enabled = false;
            this.txtMFQty.Location = new System.Drawing.Point(355, 183);
            this.txtMFQty.MaxLength = 8;
            this.txtMFQty.Name = "txtMFQty";
            this.txtMFQty.Size = new System.Drawing.Size(63, 20);
            this.txtMFQty.TabIndex = 47;
            this.txtMFQty.Visible = false;
            // 
            // lblMFAON
            // 
            this.lblMFAON.AutoSize = true;
            this.lblMFAON.Enabled = false;
            this.lblMFAON.Location = new System.Drawing.Point(306, 168);
            this.lblMFAON.Name = "lblMFAON";
            this.lblMFAON.Size = new System.Drawing.Size(50, 13);
            this.lblMFAON.TabIndex = 44;
            this.lblMFAON.Text = "MF/AON";
            this.lblMFAON.Visible = false;
            // 
            // lblSubBroker
            // 
            this.lblSubBroker.AutoSize = true;
            this.lblSubBroker.Enabled = false;
            this.lblSubBroker.Location = new System.Drawing.Point(321, 60);
            this.lblSubBroker.Name = "lblSubBroker";
            this.lblSubBroker.Size = new System.Drawing.Size(60, 13);
            this.lblSubBroker.TabIndex = 30;
            this.lblSubBroker.Text = "Sub Broker";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 6;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.button5, 2, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(205, 3);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(45, 23);
            this.button5.TabIndex = 3;
            this.button5.Text = "Load";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(475, 3);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(1, 23);
            this.button6.TabIndex = 6;
            this.button6.Text = "Save";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 6;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.button7, 2, 0);
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(205, 3);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(45, 23);
            this.button7.TabIndex = 3;
            this.button7.Text = "Load";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(475, 3);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(1, 23);
            this.button8.TabIndex = 6;
            this.button8.Text = "Save";
            this.button8.UseVisualStyleBackColor = true;
            // 
            // cboMarginDelivery
            // 
            this.cboMarginDelivery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarginDelivery.FormattingEnabled = true;
            this.cboMarginDelivery.Location = new System.Drawing.Point(578, 27);
            this.cboMarginDelivery.Name = "cboMarginDelivery";
            this.cboMarginDelivery.Size = new System.Drawing.Size(83, 21);
            this.cboMarginDelivery.TabIndex = 17;
            // 
            // lblMarginDelivery
            // 
            this.lblMarginDelivery.AutoSize = true;
            this.lblMarginDelivery.Location = new System.Drawing.Point(578, 11);
            this.lblMarginDelivery.Name = "lblMarginDelivery";
            this.lblMarginDelivery.Size = new System.Drawing.Size(82, 13);
            this.lblMarginDelivery.TabIndex = 16;
            this.lblMarginDelivery.Text = "Ma&rgin/Delivery";
            // 
            // cboOptType
            // 
            this.cboOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(527, 27);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(49, 21);
            this.cboOptType.TabIndex = 15;
            // 
            // lblOpt
            // 
            this.lblOpt.AutoSize = true;
            this.lblOpt.Location = new System.Drawing.Point(537, 11);
            this.lblOpt.Name = "lblOpt";
            this.lblOpt.Size = new System.Drawing.Size(24, 13);
            this.lblOpt.TabIndex = 14;
            this.lblOpt.Text = "Opt";
            // 
            // cboStrikePrice
            // 
            this.cboStrikePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrikePrice.FormattingEnabled = true;
            this.cboStrikePrice.Location = new System.Drawing.Point(454, 27);
            this.cboStrikePrice.Name = "cboStrikePrice";
            this.cboStrikePrice.Size = new System.Drawing.Size(71, 21);
            this.cboStrikePrice.TabIndex = 13;
            // 
            // cboMarketSegment
            // 
            this.cboMarketSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarketSegment.FormattingEnabled = true;
            this.cboMarketSegment.Location = new System.Drawing.Point(7, 27);
            this.cboMarketSegment.Name = "cboMarketSegment";
            this.cboMarketSegment.Size = new System.Drawing.Size(84, 21);
            this.cboMarketSegment.TabIndex = 1;
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Location = new System.Drawing.Point(456, 11);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(61, 13);
            this.lblStrikePrice.TabIndex = 12;
            this.lblStrikePrice.Text = "Strike Price";
            // 
            // cboExpiryDate
            // 
            this.cboExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiryDate.FormattingEnabled = true;
            this.cboExpiryDate.Location = new System.Drawing.Point(358, 27);
            this.cboExpiryDate.Name = "cboExpiryDate";
            this.cboExpiryDate.Size = new System.Drawing.Size(94, 21);
            this.cboExpiryDate.TabIndex = 11;
            // 
            // lblExpiryDate
            // 
            this.lblExpiryDate.AutoSize = true;
            this.lblExpiryDate.Location = new System.Drawing.Point(369, 11);
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.Size = new System.Drawing.Size(61, 13);
            this.lblExpiryDate.TabIndex = 10;
            this.lblExpiryDate.Text = "Expiry Date";
            // 
            // txtSeries
            // 
            this.txtSeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeries.Location = new System.Drawing.Point(326, 27);
            this.txtSeries.MaxLength = 2;
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(30, 20);
            this.txtSeries.TabIndex = 9;
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(323, 11);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(36, 13);
            this.lblSeries.TabIndex = 8;
            this.lblSeries.Text = "Series";
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(243, 27);
            this.txtSymbol.MaxLength = 12;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(81, 20);
            this.txtSymbol.TabIndex = 7;
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(262, 11);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(41, 13);
            this.lblSymbol.TabIndex = 6;
            this.lblSymbol.Text = "Symbol";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(198, 27);
            this.txtCode.MaxLength = 12;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(43, 20);
            this.txtCode.TabIndex = 5;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(203, 11);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(32, 13);
            this.lblCode.TabIndex = 4;
            this.lblCode.Text = "Code";
            // 
            // lblMarketSegment
            // 
            this.lblMarketSegment.AutoSize = true;
            this.lblMarketSegment.Location = new System.Drawing.Point(7, 11);
            this.lblMarketSegment.Name = "lblMarketSegment";
            this.lblMarketSegment.Size = new System.Drawing.Size(85, 13);
            this.lblMarketSegment.TabIndex = 0;
            this.lblMarketSegment.Text = "Market Segment";
            // 
            // lblInstrName
            // 
            this.lblInstrName.AutoSize = true;
            this.lblInstrName.Location = new System.Drawing.Point(118, 11);
            this.lblInstrName.Name = "lblInstrName";
            this.lblInstrName.Size = new System.Drawing.Size(58, 13);
            this.lblInstrName.TabIndex = 2;
            this.lblInstrName.Text = "Instr.Name";
            // 
            // txtInstrName
            // 
            this.txtInstrName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInstrName.Location = new System.Drawing.Point(93, 27);
            this.txtInstrName.MaxLength = 6;
            this.txtInstrName.Name = "txtInstrName";
            this.txtInstrName.Size = new System.Drawing.Size(103, 20);
            this.txtInstrName.TabIndex = 3;
            // 
            // cxtBulkOrders
            // 
            this.cxtBulkOrders.Name = "cxtBulkOrders";
            this.cxtBulkOrders.Size = new System.Drawing.Size(61, 4);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 1F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.Location = new System.Drawing.Point(53, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(749, 10);
            this.label1.TabIndex = 68;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.BackColor = System.Drawing.Color.Transparent;
            this.lblCategory.Location = new System.Drawing.Point(114, 60);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(49, 13);
            this.lblCategory.TabIndex = 22;
            this.lblCategory.Text = "Categor&y";
            // 
            // cboCategory
            // 
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Location = new System.Drawing.Point(117, 75);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(42, 21);
            this.cboCategory.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(681, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Type";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(663, 26);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(70, 21);
            this.cboType.TabIndex = 19;
            // 
            // lblRatioNSE
            // 
            this.lblRatioNSE.AutoSize = true;
            this.lblRatioNSE.Location = new System.Drawing.Point(742, 11);
            this.lblRatioNSE.Name = "lblRatioNSE";
            this.lblRatioNSE.Size = new System.Drawing.Size(60, 13);
            this.lblRatioNSE.TabIndex = 69;
            this.lblRatioNSE.Text = "Ratio(NSE)";
            // 
            // textBox1
            // 
            this.textBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox1.Location = new System.Drawing.Point(742, 27);
            this.textBox1.MaxLength = 12;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(60, 20);
            this.textBox1.TabIndex = 70;
            // 
            // lblRatioBSE
            // 
            this.lblRatioBSE.AutoSize = true;
            this.lblRatioBSE.Location = new System.Drawing.Point(808, 11);
            this.lblRatioBSE.Name = "lblRatioBSE";
            this.lblRatioBSE.Size = new System.Drawing.Size(59, 13);
            this.lblRatioBSE.TabIndex = 71;
            this.lblRatioBSE.Text = "Ratio(BSE)";
            // 
            // textBox2
            // 
            this.textBox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox2.Location = new System.Drawing.Point(808, 27);
            this.textBox2.MaxLength = 12;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(60, 20);
            this.textBox2.TabIndex = 72;
            // 
            // lblProtperc
            // 
            this.lblProtperc.AutoSize = true;
            this.lblProtperc.Location = new System.Drawing.Point(739, 59);
            this.lblProtperc.Name = "lblProtperc";
            this.lblProtperc.Size = new System.Drawing.Size(34, 13);
            this.lblProtperc.TabIndex = 73;
            this.lblProtperc.Text = "Prot%";
            // 
            // textBox3
            // 
            this.textBox3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox3.Location = new System.Drawing.Point(727, 75);
            this.textBox3.MaxLength = 12;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(60, 20);
            this.textBox3.TabIndex = 74;
            // 
            // cboSettlor
            // 
            this.cboSettlor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettlor.FormattingEnabled = true;
            this.cboSettlor.Location = new System.Drawing.Point(470, 74);
            this.cboSettlor.Name = "cboSettlor";
            this.cboSettlor.Size = new System.Drawing.Size(65, 21);
            this.cboSettlor.TabIndex = 75;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(403, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 76;
            this.label2.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks.Location = new System.Drawing.Point(336, 116);
            this.txtRemarks.MaxLength = 6;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(199, 20);
            this.txtRemarks.TabIndex = 77;
            // 
            // lblSolicited
            // 
            this.lblSolicited.AutoSize = true;
            this.lblSolicited.Location = new System.Drawing.Point(802, 59);
            this.lblSolicited.Name = "lblSolicited";
            this.lblSolicited.Size = new System.Drawing.Size(47, 13);
            this.lblSolicited.TabIndex = 80;
            this.lblSolicited.Text = "Solicited";
            // 
            // cboSolicited
            // 
            this.cboSolicited.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSolicited.FormattingEnabled = true;
            this.cboSolicited.Location = new System.Drawing.Point(793, 74);
            this.cboSolicited.Name = "cboSolicited";
            this.cboSolicited.Size = new System.Drawing.Size(65, 21);
            this.cboSolicited.TabIndex = 81;
            // 
            // OrderInstructionEntryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(887, 145);
            this.Controls.Add(this.cboSolicited);
            this.Controls.Add(this.lblSolicited);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.cboSettlor);
            this.Controls.Add(this.lblProtperc);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.lblRatioBSE);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.lblRatioNSE);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.cboCategory);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtAucNo);
            this.Controls.Add(this.cboBuySell);
            this.Controls.Add(this.cboMarginDelivery);
            this.Controls.Add(this.lblValidity);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblBuySell);
            this.Controls.Add(this.cboValidity);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.lblOrderType);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblAucNo);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.cboOrderType);
            this.Controls.Add(this.lblInstrName);
            this.Controls.Add(this.lblSDays);
            this.Controls.Add(this.txtSDays);
            this.Controls.Add(this.lblTotalQty);
            this.Controls.Add(this.lblDelvType);
            this.Controls.Add(this.cboDelvType);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.txtTotalQty);
            this.Controls.Add(this.cboStrikePrice);
            this.Controls.Add(this.lblExpiryDate);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblMarginDelivery);
            this.Controls.Add(this.lblProCli);
            this.Controls.Add(this.lblStrikePrice);
            this.Controls.Add(this.cboProCli);
            this.Controls.Add(this.cboOptType);
            this.Controls.Add(this.txtSubBroker);
            this.Controls.Add(this.cboMarketSegment);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.lblOpt);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.cboExpiryDate);
            this.Controls.Add(this.lblSettlor);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.lblOC);
            this.Controls.Add(this.txtInstrName);
            this.Controls.Add(this.cboOC);
            this.Controls.Add(this.lblCU);
            this.Controls.Add(this.lblMarketSegment);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.cboCU);
            this.Controls.Add(this.lblDis);
            this.Controls.Add(this.txtSeries);
            this.Controls.Add(this.txtDis);
            this.Controls.Add(this.lblTriggerPrice);
            this.Controls.Add(this.lblMFQty);
            this.Controls.Add(this.lblSubBroker);
            this.Controls.Add(this.txtTriggerPrice);
            this.Controls.Add(this.lblMFAON);
            this.Controls.Add(this.cboMFAon);
            this.Controls.Add(this.txtMFQty);
            this.MaximizeBox = false;
            this.Name = "OrderInstructionEntryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Order Instruction Form";
            this.Shown += new System.EventHandler(this.OrderInstructionForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderInstructionForm_FormClosing);
            this.Load += new System.EventHandler(this.OrderInstructionForm_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.Label lblOC;
        private System.Windows.Forms.Label lblCU;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.ComboBox cboOC;
        private System.Windows.Forms.ComboBox cboCU;
        private System.Windows.Forms.TextBox txtTotalQty;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.ComboBox cboOrderType;
        private System.Windows.Forms.Label lblDis;
        private System.Windows.Forms.Label lblTriggerPrice;
        private System.Windows.Forms.Label lblMFAON;
        private System.Windows.Forms.Label lblMFQty;
        private System.Windows.Forms.ComboBox cboMFAon;
        private System.Windows.Forms.TextBox txtDis;
        private System.Windows.Forms.TextBox txtTriggerPrice;
        private System.Windows.Forms.TextBox txtMFQty;
        private System.Windows.Forms.TextBox txtSubBroker;
        private System.Windows.Forms.Label lblSubBroker;
        private System.Windows.Forms.Label lblSettlor;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblTotalQty;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label lblOrderType;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.ComboBox cboValidity;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.TextBox txtAucNo;
        private System.Windows.Forms.Label lblAucNo;
        private System.Windows.Forms.Label lblSDays;
        private System.Windows.Forms.TextBox txtSDays;
        private System.Windows.Forms.Label lblDelvType;
        private System.Windows.Forms.ComboBox cboDelvType;
        private System.Windows.Forms.ComboBox cboMarginDelivery;
        private System.Windows.Forms.Label lblMarginDelivery;
        private System.Windows.Forms.ComboBox cboOptType;
        private System.Windows.Forms.Label lblOpt;
        private System.Windows.Forms.ComboBox cboStrikePrice;
        private System.Windows.Forms.ComboBox cboMarketSegment;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.ComboBox cboExpiryDate;
        private System.Windows.Forms.Label lblExpiryDate;
        private System.Windows.Forms.TextBox txtSeries;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblMarketSegment;
        private System.Windows.Forms.Label lblInstrName;
        private System.Windows.Forms.TextBox txtInstrName;
        private System.Windows.Forms.ContextMenuStrip cxtBulkOrders;
        private System.Windows.Forms.ToolTip toolTipWhatisThis;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cboCategory;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblRatioNSE;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label lblRatioBSE;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label lblProtperc;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.ComboBox cboSettlor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblSolicited;
        private System.Windows.Forms.ComboBox cboSolicited;
    }
}
