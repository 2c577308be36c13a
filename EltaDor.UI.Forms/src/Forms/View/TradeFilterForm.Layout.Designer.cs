namespace EltaDor.UI.Forms.View
{
    public partial class TradeFilterForm
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblExpiry = new System.Windows.Forms.Label();
            this.lblSeries = new System.Windows.Forms.Label();
            this.lblInstrName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtSBId = new System.Windows.Forms.TextBox();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.chkGroup = new System.Windows.Forms.CheckBox();
            this.cboOrderType = new System.Windows.Forms.ComboBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.lblSBId = new System.Windows.Forms.Label();
            this.txtGroup = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.chkOrderNo = new System.Windows.Forms.CheckBox();
            this.grpProCli = new System.Windows.Forms.GroupBox();
            this.chkOrderPlacedBy = new System.Windows.Forms.CheckBox();
            this.txtOrderPlacedBy = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.cboStrike = new System.Windows.Forms.ComboBox();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.txtTraderID = new System.Windows.Forms.TextBox();
            this.lblTraderID = new System.Windows.Forms.Label();
            this.grpOther = new System.Windows.Forms.GroupBox();
            this.chkAMO = new System.Windows.Forms.CheckBox();
            this.chkMCXFut = new System.Windows.Forms.CheckBox();
            this.chkMCXOpt = new System.Windows.Forms.CheckBox();
            this.chkCOMNSE = new System.Windows.Forms.CheckBox();
            this.chkCOMBSE = new System.Windows.Forms.CheckBox();
            this.chkOFSNSE = new System.Windows.Forms.CheckBox();
            this.chkNCDEXOpt = new System.Windows.Forms.CheckBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.chkNSEEq = new System.Windows.Forms.CheckBox();
            this.grpInstrType = new System.Windows.Forms.GroupBox();
            this.pnlInstrumentType = new System.Windows.Forms.TableLayoutPanel();
            this.chkNSELFut = new System.Windows.Forms.CheckBox();
            this.chkNSELEq = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.chkNSELOpt = new System.Windows.Forms.CheckBox();
            this.chkACE = new System.Windows.Forms.CheckBox();
            this.chkCDNSEFut = new System.Windows.Forms.CheckBox();
            this.chkCDBSEFut = new System.Windows.Forms.CheckBox();
            this.chkNCDEXFut = new System.Windows.Forms.CheckBox();
            this.chkNSEFut = new System.Windows.Forms.CheckBox();
            this.chkNSEOpt = new System.Windows.Forms.CheckBox();
            this.chkBSEEq = new System.Windows.Forms.CheckBox();
            this.chkBSEFut = new System.Windows.Forms.CheckBox();
            this.chkBSEOpt = new System.Windows.Forms.CheckBox();
            this.chkCDNSEOpt = new System.Windows.Forms.CheckBox();
            this.chkCDBSEOpt = new System.Windows.Forms.CheckBox();
            this.chkMCXSXFut = new System.Windows.Forms.CheckBox();
            this.chkMCXSXOpt = new System.Windows.Forms.CheckBox();
            this.chkMCXSXEQ = new System.Windows.Forms.CheckBox();
            this.ckhMCXSXFOFut = new System.Windows.Forms.CheckBox();
            this.chkMCXSXFOOpt = new System.Windows.Forms.CheckBox();
            this.chkExchangeList = new System.Windows.Forms.CheckedListBox();
            this.txtInstrName = new System.Windows.Forms.TextBox();
            this.cboExpiry = new System.Windows.Forms.ComboBox();
            this.grpBuySell = new System.Windows.Forms.GroupBox();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rdbSecurityContract = new System.Windows.Forms.RadioButton();
            this.rdbAll = new System.Windows.Forms.RadioButton();
            this.grpSecurity = new System.Windows.Forms.GroupBox();
            this.chkUnderLyingSecurity = new System.Windows.Forms.CheckBox();
            this.cboProductType = new System.Windows.Forms.ComboBox();
            this.lblProductType = new System.Windows.Forms.Label();
            this.chkUserRemarks = new System.Windows.Forms.CheckBox();
            this.txtUserRemarks = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkAU = new System.Windows.Forms.CheckBox();
            this.chkSpread = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grpProCli.SuspendLayout();
            this.grpOther.SuspendLayout();
            this.grpInstrType.SuspendLayout();
            this.pnlInstrumentType.SuspendLayout();
            this.grpBuySell.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpSecurity.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(70, 17);
            this.txtCode.MaxLength = 8;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(73, 20);
            this.txtCode.TabIndex = 4;
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            this.txtCode.Leave += new System.EventHandler(this.txtCode_Leave);
            this.txtCode.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCode_PreviewKeyDown);
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Location = new System.Drawing.Point(460, 0);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(51, 13);
            this.lblOptType.TabIndex = 13;
            this.lblOptType.Text = "Opt.Type";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Location = new System.Drawing.Point(388, 0);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(61, 13);
            this.lblStrikePrice.TabIndex = 11;
            this.lblStrikePrice.Text = "Stri&ke Price";
            // 
            // lblExpiry
            // 
            this.lblExpiry.AutoSize = true;
            this.lblExpiry.Location = new System.Drawing.Point(289, 0);
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.Size = new System.Drawing.Size(61, 13);
            this.lblExpiry.TabIndex = 9;
            this.lblExpiry.Text = "E&xpiry Date";
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(245, 0);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(36, 13);
            this.lblSeries.TabIndex = 7;
            this.lblSeries.Text = "Series";
            // 
            // lblInstrName
            // 
            this.lblInstrName.AutoSize = true;
            this.lblInstrName.Location = new System.Drawing.Point(3, 0);
            this.lblInstrName.Name = "lblInstrName";
            this.lblInstrName.Size = new System.Drawing.Size(58, 13);
            this.lblInstrName.TabIndex = 1;
            this.lblInstrName.Text = "&Instr.Name";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(70, 0);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(32, 13);
            this.lblCode.TabIndex = 3;
            this.lblCode.Text = "&Code";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(153, 0);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(41, 13);
            this.lblSymbol.TabIndex = 5;
            this.lblSymbol.Text = "&Symbol";
            // 
            // txtSBId
            // 
            this.txtSBId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSBId.Enabled = false;
            this.txtSBId.Location = new System.Drawing.Point(196, 13);
            this.txtSBId.MaxLength = 6;
            this.txtSBId.Name = "txtSBId";
            this.txtSBId.Size = new System.Drawing.Size(96, 20);
            this.txtSBId.TabIndex = 26;
            // 
            // cboProCli
            // 
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Location = new System.Drawing.Point(50, 13);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(100, 21);
            this.cboProCli.TabIndex = 24;
            this.cboProCli.SelectedIndexChanged += new System.EventHandler(this.cboProCli_SelectedIndexChanged);
            this.cboProCli.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboProCli_KeyDown);
            this.cboProCli.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboProCli_KeyPress);
            // 
            // txtClient
            // 
            this.txtClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClient.Location = new System.Drawing.Point(50, 39);
            this.txtClient.MaxLength = 12;
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(100, 20);
            this.txtClient.TabIndex = 25;
            // 
            // chkGroup
            // 
            this.chkGroup.AutoSize = true;
            this.chkGroup.Enabled = false;
            this.chkGroup.Location = new System.Drawing.Point(58, 133);
            this.chkGroup.Name = "chkGroup";
            this.chkGroup.Size = new System.Drawing.Size(55, 17);
            this.chkGroup.TabIndex = 7;
            this.chkGroup.Text = "&Group";
            this.chkGroup.UseVisualStyleBackColor = true;
            // 
            // cboOrderType
            // 
            this.cboOrderType.DropDownHeight = 60;
            this.cboOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderType.DropDownWidth = 55;
            this.cboOrderType.IntegralHeight = false;
            this.cboOrderType.Location = new System.Drawing.Point(503, 36);
            this.cboOrderType.Name = "cboOrderType";
            this.cboOrderType.Size = new System.Drawing.Size(144, 21);
            this.cboOrderType.TabIndex = 2;
            this.cboOrderType.Visible = false;
            this.cboOrderType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboOrderType_KeyDown);
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(7, 42);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(39, 13);
            this.lblClient.TabIndex = 2;
            this.lblClient.Text = "Clien&t :";
            // 
            // lblSBId
            // 
            this.lblSBId.AutoSize = true;
            this.lblSBId.Location = new System.Drawing.Point(153, 16);
            this.lblSBId.Name = "lblSBId";
            this.lblSBId.Size = new System.Drawing.Size(42, 13);
            this.lblSBId.TabIndex = 4;
            this.lblSBId.Text = "S. B. &Id";
            // 
            // txtGroup
            // 
            this.txtGroup.BackColor = System.Drawing.SystemColors.Control;
            this.txtGroup.Enabled = false;
            this.txtGroup.Location = new System.Drawing.Point(121, 130);
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Size = new System.Drawing.Size(23, 20);
            this.txtGroup.TabIndex = 8;
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(153, 17);
            this.txtSymbol.MaxLength = 12;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(86, 20);
            this.txtSymbol.TabIndex = 6;
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            this.txtSymbol.Leave += new System.EventHandler(this.txtSymbol_Leave);
            this.txtSymbol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSymbol_PreviewKeyDown);
            // 
            // lblOrderType
            // 
            this.lblOrderType.AutoSize = true;
            this.lblOrderType.Location = new System.Drawing.Point(501, 18);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(66, 13);
            this.lblOrderType.TabIndex = 1;
            this.lblOrderType.Text = "O&rder Type :";
            this.lblOrderType.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(488, 222);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(77, 26);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Ca&ncel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(393, 224);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "A&pply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Enabled = false;
            this.txtOrderNo.Location = new System.Drawing.Point(101, 11);
            this.txtOrderNo.MaxLength = 21;
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(146, 20);
            this.txtOrderNo.TabIndex = 1;
            // 
            // chkOrderNo
            // 
            this.chkOrderNo.AutoSize = true;
            this.chkOrderNo.Location = new System.Drawing.Point(4, 17);
            this.chkOrderNo.Name = "chkOrderNo";
            this.chkOrderNo.Size = new System.Drawing.Size(99, 17);
            this.chkOrderNo.TabIndex = 0;
            this.chkOrderNo.Text = "Exch. Order No";
            this.chkOrderNo.UseVisualStyleBackColor = true;
            this.chkOrderNo.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // grpProCli
            // 
            this.grpProCli.Controls.Add(this.chkOrderPlacedBy);
            this.grpProCli.Controls.Add(this.txtOrderPlacedBy);
            this.grpProCli.Controls.Add(this.txtSBId);
            this.grpProCli.Controls.Add(this.txtClient);
            this.grpProCli.Controls.Add(this.lblSBId);
            this.grpProCli.Controls.Add(this.lblClient);
            this.grpProCli.Controls.Add(this.cboProCli);
            this.grpProCli.Controls.Add(this.label1);
            this.grpProCli.Location = new System.Drawing.Point(653, 8);
            this.grpProCli.Name = "grpProCli";
            this.grpProCli.Size = new System.Drawing.Size(298, 117);
            this.grpProCli.TabIndex = 7;
            this.grpProCli.TabStop = false;
            this.grpProCli.Text = "Pro/Cli";
            // 
            // chkOrderPlacedBy
            // 
            this.chkOrderPlacedBy.Location = new System.Drawing.Point(51, 59);
            this.chkOrderPlacedBy.Name = "chkOrderPlacedBy";
            this.chkOrderPlacedBy.Size = new System.Drawing.Size(106, 24);
            this.chkOrderPlacedBy.TabIndex = 27;
            this.chkOrderPlacedBy.Text = "Order &Placed By:";
            this.chkOrderPlacedBy.UseVisualStyleBackColor = true;
            this.chkOrderPlacedBy.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // txtOrderPlacedBy
            // 
            this.txtOrderPlacedBy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOrderPlacedBy.Enabled = false;
            this.txtOrderPlacedBy.Location = new System.Drawing.Point(50, 85);
            this.txtOrderPlacedBy.MaxLength = 16;
            this.txtOrderPlacedBy.Name = "txtOrderPlacedBy";
            this.txtOrderPlacedBy.Size = new System.Drawing.Size(242, 20);
            this.txtOrderPlacedBy.TabIndex = 21;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pro&/Cli :";
            // 
            // cboOptType
            // 
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(460, 17);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(51, 21);
            this.cboOptType.TabIndex = 13;
            this.cboOptType.SelectedIndexChanged += new System.EventHandler(this.cboOptType_SelectedIndexChanged);
            // 
            // cboStrike
            // 
            this.cboStrike.FormattingEnabled = true;
            this.cboStrike.Location = new System.Drawing.Point(388, 17);
            this.cboStrike.Name = "cboStrike";
            this.cboStrike.Size = new System.Drawing.Size(66, 21);
            this.cboStrike.TabIndex = 12;
            this.cboStrike.SelectedIndexChanged += new System.EventHandler(this.cboStrike_SelectedIndexChanged);
            // 
            // txtSeries
            // 
            this.txtSeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeries.Location = new System.Drawing.Point(245, 17);
            this.txtSeries.MaxLength = 2;
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(36, 20);
            this.txtSeries.TabIndex = 8;
            this.txtSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeries_KeyDown);
            this.txtSeries.Leave += new System.EventHandler(this.txtSeries_Leave);
            this.txtSeries.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSeries_PreviewKeyDown);
            // 
            // txtTraderID
            // 
            this.txtTraderID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTraderID.Enabled = false;
            this.txtTraderID.Location = new System.Drawing.Point(101, 36);
            this.txtTraderID.MaxLength = 6;
            this.txtTraderID.Name = "txtTraderID";
            this.txtTraderID.Size = new System.Drawing.Size(85, 20);
            this.txtTraderID.TabIndex = 3;
            // 
            // lblTraderID
            // 
            this.lblTraderID.AutoSize = true;
            this.lblTraderID.Location = new System.Drawing.Point(7, 40);
            this.lblTraderID.Name = "lblTraderID";
            this.lblTraderID.Size = new System.Drawing.Size(56, 13);
            this.lblTraderID.TabIndex = 2;
            this.lblTraderID.Text = "Trader Id :";
            // 
            // grpOther
            // 
            this.grpOther.Controls.Add(this.chkAMO);
            this.grpOther.Controls.Add(this.txtTraderID);
            this.grpOther.Controls.Add(this.lblTraderID);
            this.grpOther.Controls.Add(this.txtOrderNo);
            this.grpOther.Controls.Add(this.chkOrderNo);
            this.grpOther.Location = new System.Drawing.Point(701, 155);
            this.grpOther.Name = "grpOther";
            this.grpOther.Size = new System.Drawing.Size(250, 63);
            this.grpOther.TabIndex = 8;
            this.grpOther.TabStop = false;
            this.grpOther.Text = "Other";
            // 
            // chkAMO
            // 
            this.chkAMO.Location = new System.Drawing.Point(193, 34);
            this.chkAMO.Name = "chkAMO";
            this.chkAMO.Size = new System.Drawing.Size(51, 24);
            this.chkAMO.TabIndex = 4;
            this.chkAMO.Text = "AMO";
            this.chkAMO.UseVisualStyleBackColor = true;
            // 
            // chkMCXFut
            // 
            this.chkMCXFut.AutoSize = true;
            this.chkMCXFut.Location = new System.Drawing.Point(300, 3);
            this.chkMCXFut.Name = "chkMCXFut";
            this.chkMCXFut.Size = new System.Drawing.Size(67, 1);
            this.chkMCXFut.TabIndex = 4;
            this.chkMCXFut.Text = "MCX F&ut";
            this.chkMCXFut.UseVisualStyleBackColor = true;
            this.chkMCXFut.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkMCXOpt
            // 
            this.chkMCXOpt.AutoSize = true;
            this.chkMCXOpt.Location = new System.Drawing.Point(201, 27);
            this.chkMCXOpt.Name = "chkMCXOpt";
            this.chkMCXOpt.Size = new System.Drawing.Size(69, 14);
            this.chkMCXOpt.TabIndex = 4;
            this.chkMCXOpt.Text = "MCX Opt";
            this.chkMCXOpt.UseVisualStyleBackColor = true;
            this.chkMCXOpt.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkCOMNSE
            // 
            this.chkCOMNSE.AutoSize = true;
            this.chkCOMNSE.Location = new System.Drawing.Point(201, -5);
            this.chkCOMNSE.Name = "chkCOMNSE";
            this.chkCOMNSE.Size = new System.Drawing.Size(72, 1);
            this.chkCOMNSE.TabIndex = 4;
            this.chkCOMNSE.Text = "COMNSE";
            this.chkCOMNSE.UseVisualStyleBackColor = true;
            this.chkCOMNSE.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkCOMBSE
            // 
            this.chkCOMBSE.AutoSize = true;
            this.chkCOMBSE.Location = new System.Drawing.Point(3, -13);
            this.chkCOMBSE.Name = "chkCOMBSE";
            this.chkCOMBSE.Size = new System.Drawing.Size(71, 14);
            this.chkCOMBSE.TabIndex = 4;
            this.chkCOMBSE.Text = "COMBSE";
            this.chkCOMBSE.UseVisualStyleBackColor = true;
            this.chkCOMBSE.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkOFSNSE
            // 
            this.chkOFSNSE.AutoSize = true;
            this.chkOFSNSE.Location = new System.Drawing.Point(3, -1);
            this.chkOFSNSE.Name = "chkOFSNSE";
            this.chkOFSNSE.Size = new System.Drawing.Size(69, 1);
            this.chkOFSNSE.TabIndex = 4;
            this.chkOFSNSE.Text = "OFSNSE";
            this.chkOFSNSE.UseVisualStyleBackColor = true;
            this.chkOFSNSE.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkNCDEXOpt
            // 
            this.chkNCDEXOpt.AutoSize = true;
            this.chkNCDEXOpt.Location = new System.Drawing.Point(102, 27);
            this.chkNCDEXOpt.Name = "chkNCDEXOpt";
            this.chkNCDEXOpt.Size = new System.Drawing.Size(83, 14);
            this.chkNCDEXOpt.TabIndex = 4;
            this.chkNCDEXOpt.Text = "NCDEX Opt";
            this.chkNCDEXOpt.UseVisualStyleBackColor = true;
            this.chkNCDEXOpt.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(7, 19);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(37, 24);
            this.chkAll.TabIndex = 0;
            this.chkAll.Text = "Al&l";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkNSEEq
            // 
            this.chkNSEEq.AutoSize = true;
            this.chkNSEEq.Location = new System.Drawing.Point(3, 3);
            this.chkNSEEq.Name = "chkNSEEq";
            this.chkNSEEq.Size = new System.Drawing.Size(64, 1);
            this.chkNSEEq.TabIndex = 1;
            this.chkNSEEq.Text = "NSE E&q";
            this.chkNSEEq.UseVisualStyleBackColor = true;
            this.chkNSEEq.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // grpInstrType
            // 
            this.grpInstrType.Controls.Add(this.pnlInstrumentType);
            this.grpInstrType.Controls.Add(this.chkAll);
            this.grpInstrType.Location = new System.Drawing.Point(20, 28);
            this.grpInstrType.Name = "grpInstrType";
            this.grpInstrType.Size = new System.Drawing.Size(448, 76);
            this.grpInstrType.TabIndex = 0;
            this.grpInstrType.TabStop = false;
            this.grpInstrType.Text = "Instrument Type";
            // 
            // pnlInstrumentType
            // 
            this.pnlInstrumentType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInstrumentType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlInstrumentType.ColumnCount = 4;
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlInstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlInstrumentType.Controls.Add(this.chkNSELFut, 0, 3);
            this.pnlInstrumentType.Controls.Add(this.chkNSELEq, 0, 3);
            this.pnlInstrumentType.Controls.Add(this.checkBox3, 0, 3);
            this.pnlInstrumentType.Controls.Add(this.chkNSELOpt, 0, 3);
            this.pnlInstrumentType.Controls.Add(this.chkACE, 1, 2);
            this.pnlInstrumentType.Controls.Add(this.chkCDNSEFut, 0, 2);
            this.pnlInstrumentType.Controls.Add(this.chkCDBSEFut, 0, 1);
            this.pnlInstrumentType.Controls.Add(this.chkNCDEXFut, 3, 1);
            this.pnlInstrumentType.Controls.Add(this.chkNSEEq, 0, 0);
            this.pnlInstrumentType.Controls.Add(this.chkNSEFut, 1, 0);
            this.pnlInstrumentType.Controls.Add(this.chkNSEOpt, 2, 0);
            this.pnlInstrumentType.Controls.Add(this.chkMCXFut, 3, 0);
            this.pnlInstrumentType.Controls.Add(this.chkBSEEq, 0, 1);
            this.pnlInstrumentType.Controls.Add(this.chkBSEFut, 1, 1);
            this.pnlInstrumentType.Controls.Add(this.chkBSEOpt, 2, 1);
            this.pnlInstrumentType.Controls.Add(this.chkCDNSEOpt, 1, 2);
            this.pnlInstrumentType.Controls.Add(this.chkCDBSEOpt, 2, 2);
            this.pnlInstrumentType.Controls.Add(this.chkMCXSXFut, 3, 2);
            this.pnlInstrumentType.Controls.Add(this.chkMCXSXOpt, 3, 3);
            this.pnlInstrumentType.Controls.Add(this.chkMCXSXEQ, 0, 4);
            this.pnlInstrumentType.Controls.Add(this.ckhMCXSXFOFut, 1, 4);
            this.pnlInstrumentType.Controls.Add(this.chkMCXSXFOOpt, 2, 4);
            this.pnlInstrumentType.Controls.Add(this.chkMCXOpt, 2, 5);
            this.pnlInstrumentType.Controls.Add(this.chkNCDEXOpt, 3, 4);
            this.pnlInstrumentType.Controls.Add(this.chkOFSNSE, 4, 0);
            this.pnlInstrumentType.Controls.Add(this.chkCOMNSE, 4, 1);
            this.pnlInstrumentType.Controls.Add(this.chkCOMBSE, 4, 2);
            this.pnlInstrumentType.Location = new System.Drawing.Point(43, 13);
            this.pnlInstrumentType.Name = "pnlInstrumentType";
            this.pnlInstrumentType.RowCount = 5;
            this.pnlInstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlInstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlInstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlInstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlInstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlInstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlInstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlInstrumentType.Size = new System.Drawing.Size(399, 41);
            this.pnlInstrumentType.TabIndex = 1;
            // 
            // chkNSELFut
            // 
            this.chkNSELFut.AutoSize = true;
            this.chkNSELFut.Location = new System.Drawing.Point(102, -13);
            this.chkNSELFut.Name = "chkNSELFut";
            this.chkNSELFut.Size = new System.Drawing.Size(72, 14);
            this.chkNSELFut.TabIndex = 15;
            this.chkNSELFut.Text = "NSEL Fut";
            this.chkNSELFut.UseVisualStyleBackColor = true;
            this.chkNSELFut.Visible = false;
            this.chkNSELFut.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkNSELEq
            // 
            this.chkNSELEq.AutoSize = true;
            this.chkNSELEq.Location = new System.Drawing.Point(300, -13);
            this.chkNSELEq.Name = "chkNSELEq";
            this.chkNSELEq.Size = new System.Drawing.Size(70, 14);
            this.chkNSELEq.TabIndex = 13;
            this.chkNSELEq.Text = "NSEL Eq";
            this.chkNSELEq.UseVisualStyleBackColor = true;
            this.chkNSELEq.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(201, -13);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(83, 14);
            this.checkBox3.TabIndex = 14;
            this.checkBox3.Text = "CDNSE Opt";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.Visible = false;
            this.checkBox3.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkNSELOpt
            // 
            this.chkNSELOpt.AutoSize = true;
            this.chkNSELOpt.Location = new System.Drawing.Point(3, 7);
            this.chkNSELOpt.Name = "chkNSELOpt";
            this.chkNSELOpt.Size = new System.Drawing.Size(74, 14);
            this.chkNSELOpt.TabIndex = 16;
            this.chkNSELOpt.Text = "NSEL Opt";
            this.chkNSELOpt.UseVisualStyleBackColor = true;
            this.chkNSELOpt.Visible = false;
            this.chkNSELOpt.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkACE
            // 
            this.chkACE.AutoSize = true;
            this.chkACE.Location = new System.Drawing.Point(102, -9);
            this.chkACE.Name = "chkACE";
            this.chkACE.Size = new System.Drawing.Size(47, 1);
            this.chkACE.TabIndex = 11;
            this.chkACE.Text = "ACE";
            this.chkACE.UseVisualStyleBackColor = true;
            this.chkACE.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkCDNSEFut
            // 
            this.chkCDNSEFut.AutoSize = true;
            this.chkCDNSEFut.Location = new System.Drawing.Point(300, -5);
            this.chkCDNSEFut.Name = "chkCDNSEFut";
            this.chkCDNSEFut.Size = new System.Drawing.Size(81, 1);
            this.chkCDNSEFut.TabIndex = 9;
            this.chkCDNSEFut.Text = "CDNSE Fu&t";
            this.chkCDNSEFut.UseVisualStyleBackColor = true;
            this.chkCDNSEFut.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkCDBSEFut
            // 
            this.chkCDBSEFut.AutoSize = true;
            this.chkCDBSEFut.Location = new System.Drawing.Point(102, -1);
            this.chkCDBSEFut.Name = "chkCDBSEFut";
            this.chkCDBSEFut.Size = new System.Drawing.Size(80, 1);
            this.chkCDBSEFut.TabIndex = 9;
            this.chkCDBSEFut.Text = "CDBSE Fu&t";
            this.chkCDBSEFut.UseVisualStyleBackColor = true;
            this.chkCDBSEFut.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkNCDEXFut
            // 
            this.chkNCDEXFut.AutoSize = true;
            this.chkNCDEXFut.Location = new System.Drawing.Point(102, -5);
            this.chkNCDEXFut.Name = "chkNCDEXFut";
            this.chkNCDEXFut.Size = new System.Drawing.Size(81, 1);
            this.chkNCDEXFut.TabIndex = 8;
            this.chkNCDEXFut.Text = "NCDEX Fut";
            this.chkNCDEXFut.UseVisualStyleBackColor = true;
            this.chkNCDEXFut.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkNSEFut
            // 
            this.chkNSEFut.AutoSize = true;
            this.chkNSEFut.Location = new System.Drawing.Point(102, 3);
            this.chkNSEFut.Name = "chkNSEFut";
            this.chkNSEFut.Size = new System.Drawing.Size(66, 1);
            this.chkNSEFut.TabIndex = 2;
            this.chkNSEFut.Text = "NSE &Fut";
            this.chkNSEFut.UseVisualStyleBackColor = true;
            this.chkNSEFut.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkNSEOpt
            // 
            this.chkNSEOpt.AutoSize = true;
            this.chkNSEOpt.Location = new System.Drawing.Point(201, 3);
            this.chkNSEOpt.Name = "chkNSEOpt";
            this.chkNSEOpt.Size = new System.Drawing.Size(68, 1);
            this.chkNSEOpt.TabIndex = 3;
            this.chkNSEOpt.Text = "NSE &Opt";
            this.chkNSEOpt.UseVisualStyleBackColor = true;
            this.chkNSEOpt.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkBSEEq
            // 
            this.chkBSEEq.AutoSize = true;
            this.chkBSEEq.Location = new System.Drawing.Point(201, -1);
            this.chkBSEEq.Name = "chkBSEEq";
            this.chkBSEEq.Size = new System.Drawing.Size(63, 1);
            this.chkBSEEq.TabIndex = 5;
            this.chkBSEEq.Text = "&BSE Eq";
            this.chkBSEEq.UseVisualStyleBackColor = true;
            this.chkBSEEq.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkBSEFut
            // 
            this.chkBSEFut.AutoSize = true;
            this.chkBSEFut.Location = new System.Drawing.Point(300, -1);
            this.chkBSEFut.Name = "chkBSEFut";
            this.chkBSEFut.Size = new System.Drawing.Size(65, 1);
            this.chkBSEFut.TabIndex = 6;
            this.chkBSEFut.Text = "BSE Fu&t";
            this.chkBSEFut.UseVisualStyleBackColor = true;
            this.chkBSEFut.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkBSEOpt
            // 
            this.chkBSEOpt.AutoSize = true;
            this.chkBSEOpt.Location = new System.Drawing.Point(3, -5);
            this.chkBSEOpt.Name = "chkBSEOpt";
            this.chkBSEOpt.Size = new System.Drawing.Size(67, 1);
            this.chkBSEOpt.TabIndex = 7;
            this.chkBSEOpt.Text = "B&SE Opt";
            this.chkBSEOpt.UseVisualStyleBackColor = true;
            this.chkBSEOpt.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkCDNSEOpt
            // 
            this.chkCDNSEOpt.AutoSize = true;
            this.chkCDNSEOpt.Location = new System.Drawing.Point(3, -9);
            this.chkCDNSEOpt.Name = "chkCDNSEOpt";
            this.chkCDNSEOpt.Size = new System.Drawing.Size(83, 1);
            this.chkCDNSEOpt.TabIndex = 10;
            this.chkCDNSEOpt.Text = "CDNSE Opt";
            this.chkCDNSEOpt.UseVisualStyleBackColor = true;
            this.chkCDNSEOpt.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkCDBSEOpt
            // 
            this.chkCDBSEOpt.AutoSize = true;
            this.chkCDBSEOpt.Location = new System.Drawing.Point(201, -9);
            this.chkCDBSEOpt.Name = "chkCDBSEOpt";
            this.chkCDBSEOpt.Size = new System.Drawing.Size(82, 1);
            this.chkCDBSEOpt.TabIndex = 10;
            this.chkCDBSEOpt.Text = "CDBSE Opt";
            this.chkCDBSEOpt.UseVisualStyleBackColor = true;
            this.chkCDBSEOpt.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkMCXSXFut
            // 
            this.chkMCXSXFut.AutoSize = true;
            this.chkMCXSXFut.Location = new System.Drawing.Point(300, -9);
            this.chkMCXSXFut.Name = "chkMCXSXFut";
            this.chkMCXSXFut.Size = new System.Drawing.Size(81, 1);
            this.chkMCXSXFut.TabIndex = 12;
            this.chkMCXSXFut.Text = "MCXSX Fut";
            this.chkMCXSXFut.UseVisualStyleBackColor = true;
            this.chkMCXSXFut.CheckStateChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkMCXSXOpt
            // 
            this.chkMCXSXOpt.AutoSize = true;
            this.chkMCXSXOpt.Location = new System.Drawing.Point(102, 7);
            this.chkMCXSXOpt.Name = "chkMCXSXOpt";
            this.chkMCXSXOpt.Size = new System.Drawing.Size(83, 14);
            this.chkMCXSXOpt.TabIndex = 20;
            this.chkMCXSXOpt.Text = "MCXSX Opt";
            this.chkMCXSXOpt.UseVisualStyleBackColor = true;
            this.chkMCXSXOpt.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkMCXSXEQ
            // 
            this.chkMCXSXEQ.AutoSize = true;
            this.chkMCXSXEQ.Location = new System.Drawing.Point(201, 7);
            this.chkMCXSXEQ.Name = "chkMCXSXEQ";
            this.chkMCXSXEQ.Size = new System.Drawing.Size(78, 14);
            this.chkMCXSXEQ.TabIndex = 17;
            this.chkMCXSXEQ.Text = "MCXSXEQ";
            this.chkMCXSXEQ.UseVisualStyleBackColor = true;
            this.chkMCXSXEQ.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // ckhMCXSXFOFut
            // 
            this.ckhMCXSXFOFut.AutoSize = true;
            this.ckhMCXSXFOFut.Location = new System.Drawing.Point(300, 7);
            this.ckhMCXSXFOFut.Name = "ckhMCXSXFOFut";
            this.ckhMCXSXFOFut.Size = new System.Drawing.Size(92, 14);
            this.ckhMCXSXFOFut.TabIndex = 18;
            this.ckhMCXSXFOFut.Text = "MCXSXFOFut";
            this.ckhMCXSXFOFut.UseVisualStyleBackColor = true;
            this.ckhMCXSXFOFut.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkMCXSXFOOpt
            // 
            this.chkMCXSXFOOpt.AutoSize = true;
            this.chkMCXSXFOOpt.Location = new System.Drawing.Point(3, 27);
            this.chkMCXSXFOOpt.Name = "chkMCXSXFOOpt";
            this.chkMCXSXFOOpt.Size = new System.Drawing.Size(93, 14);
            this.chkMCXSXFOOpt.TabIndex = 19;
            this.chkMCXSXFOOpt.Text = "MCXSXFOOpt";
            this.chkMCXSXFOOpt.UseVisualStyleBackColor = true;
            this.chkMCXSXFOOpt.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // chkExchangeList
            // 
            this.chkExchangeList.BackColor = System.Drawing.SystemColors.Window;
            this.chkExchangeList.CheckOnClick = true;
            this.chkExchangeList.FormattingEnabled = true;
            this.chkExchangeList.Location = new System.Drawing.Point(13, 21);
            this.chkExchangeList.MultiColumn = true;
            this.chkExchangeList.Name = "chkExchangeList";
            this.chkExchangeList.Size = new System.Drawing.Size(476, 94);
            this.chkExchangeList.TabIndex = 72;
            this.chkExchangeList.Click += new System.EventHandler(this.chkExchangeList_Click);
            this.chkExchangeList.SelectedValueChanged += new System.EventHandler(this.chkExchangeList_SelectedValueChanged);
            // 
            // txtInstrName
            // 
            this.txtInstrName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInstrName.Location = new System.Drawing.Point(3, 17);
            this.txtInstrName.MaxLength = 6;
            this.txtInstrName.Name = "txtInstrName";
            this.txtInstrName.Size = new System.Drawing.Size(59, 20);
            this.txtInstrName.TabIndex = 2;
            this.txtInstrName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInstrName_KeyDown);
            this.txtInstrName.Leave += new System.EventHandler(this.txtInstrName_Leave);
            this.txtInstrName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtInstrName_PreviewKeyDown);
            // 
            // cboExpiry
            // 
            this.cboExpiry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboExpiry.FormattingEnabled = true;
            this.cboExpiry.Location = new System.Drawing.Point(289, 17);
            this.cboExpiry.Name = "cboExpiry";
            this.cboExpiry.Size = new System.Drawing.Size(93, 21);
            this.cboExpiry.TabIndex = 10;
            this.cboExpiry.SelectedIndexChanged += new System.EventHandler(this.cboExpiry_SelectedIndexChanged);
            // 
            // grpBuySell
            // 
            this.grpBuySell.Controls.Add(this.cboBuySell);
            this.grpBuySell.Location = new System.Drawing.Point(644, 155);
            this.grpBuySell.Name = "grpBuySell";
            this.grpBuySell.Size = new System.Drawing.Size(56, 63);
            this.grpBuySell.TabIndex = 6;
            this.grpBuySell.TabStop = false;
            this.grpBuySell.Text = "B/S";
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Items.AddRange(new object[] {
            "Buy",
            "Sell",
            "Both"});
            this.cboBuySell.Location = new System.Drawing.Point(3, 25);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(50, 21);
            this.cboBuySell.TabIndex = 13;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel2.Controls.Add(this.cboOptType, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboStrike, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtSeries, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtSymbol, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtCode, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblOptType, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblStrikePrice, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblExpiry, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblSeries, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblInstrName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCode, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblSymbol, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtInstrName, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboExpiry, 4, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(120, 11);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(515, 44);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // rdbSecurityContract
            // 
            this.rdbSecurityContract.Location = new System.Drawing.Point(44, 17);
            this.rdbSecurityContract.Name = "rdbSecurityContract";
            this.rdbSecurityContract.Size = new System.Drawing.Size(68, 33);
            this.rdbSecurityContract.TabIndex = 1;
            this.rdbSecurityContract.TabStop = true;
            this.rdbSecurityContract.Text = "Securit&y/\r\nContract";
            this.rdbSecurityContract.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbSecurityContract.UseVisualStyleBackColor = true;
            this.rdbSecurityContract.CheckedChanged += new System.EventHandler(this.rdbstatechanged);
            // 
            // rdbAll
            // 
            this.rdbAll.Checked = true;
            this.rdbAll.Location = new System.Drawing.Point(5, 19);
            this.rdbAll.Name = "rdbAll";
            this.rdbAll.Size = new System.Drawing.Size(36, 28);
            this.rdbAll.TabIndex = 0;
            this.rdbAll.TabStop = true;
            this.rdbAll.Text = "&All";
            this.rdbAll.UseVisualStyleBackColor = true;
            this.rdbAll.CheckedChanged += new System.EventHandler(this.rdbstatechanged);
            // 
            // grpSecurity
            // 
            this.grpSecurity.Controls.Add(this.label2);
            this.grpSecurity.Controls.Add(this.rdbAll);
            this.grpSecurity.Controls.Add(this.tableLayoutPanel2);
            this.grpSecurity.Controls.Add(this.rdbSecurityContract);
            this.grpSecurity.Location = new System.Drawing.Point(6, 155);
            this.grpSecurity.Name = "grpSecurity";
            this.grpSecurity.Size = new System.Drawing.Size(636, 63);
            this.grpSecurity.TabIndex = 5;
            this.grpSecurity.TabStop = false;
            this.grpSecurity.Text = "Security";
            // 
            // chkUnderLyingSecurity
            // 
            this.chkUnderLyingSecurity.AutoSize = true;
            this.chkUnderLyingSecurity.Enabled = false;
            this.chkUnderLyingSecurity.Location = new System.Drawing.Point(153, 133);
            this.chkUnderLyingSecurity.Name = "chkUnderLyingSecurity";
            this.chkUnderLyingSecurity.Size = new System.Drawing.Size(117, 17);
            this.chkUnderLyingSecurity.TabIndex = 9;
            this.chkUnderLyingSecurity.Text = "Underlying Security";
            this.chkUnderLyingSecurity.UseVisualStyleBackColor = true;
            this.chkUnderLyingSecurity.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // cboProductType
            // 
            this.cboProductType.DropDownHeight = 60;
            this.cboProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProductType.FormattingEnabled = true;
            this.cboProductType.IntegralHeight = false;
            this.cboProductType.ItemHeight = 13;
            this.cboProductType.Location = new System.Drawing.Point(503, 36);
            this.cboProductType.Name = "cboProductType";
            this.cboProductType.Size = new System.Drawing.Size(134, 21);
            this.cboProductType.TabIndex = 4;
            this.cboProductType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboProductType_KeyDown);
            this.cboProductType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboProductType_KeyPress);
            // 
            // lblProductType
            // 
            this.lblProductType.AutoSize = true;
            this.lblProductType.Location = new System.Drawing.Point(501, 18);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(71, 13);
            this.lblProductType.TabIndex = 3;
            this.lblProductType.Text = "Prod&uct Type";
            // 
            // chkUserRemarks
            // 
            this.chkUserRemarks.AutoSize = true;
            this.chkUserRemarks.Location = new System.Drawing.Point(503, 111);
            this.chkUserRemarks.Name = "chkUserRemarks";
            this.chkUserRemarks.Size = new System.Drawing.Size(93, 17);
            this.chkUserRemarks.TabIndex = 5;
            this.chkUserRemarks.Text = "User Remarks";
            this.chkUserRemarks.UseVisualStyleBackColor = true;
            this.chkUserRemarks.CheckedChanged += new System.EventHandler(this.chkstatechanged);
            // 
            // txtUserRemarks
            // 
            this.txtUserRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUserRemarks.Enabled = false;
            this.txtUserRemarks.Location = new System.Drawing.Point(503, 133);
            this.txtUserRemarks.MaxLength = 25;
            this.txtUserRemarks.Name = "txtUserRemarks";
            this.txtUserRemarks.Size = new System.Drawing.Size(442, 20);
            this.txtUserRemarks.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkExchangeList);
            this.groupBox1.Controls.Add(this.grpInstrType);
            this.groupBox1.Controls.Add(this.chkAU);
            this.groupBox1.Controls.Add(this.chkSpread);
            this.groupBox1.Controls.Add(this.btnApply);
            this.groupBox1.Controls.Add(this.txtUserRemarks);
            this.groupBox1.Controls.Add(this.grpSecurity);
            this.groupBox1.Controls.Add(this.chkUserRemarks);
            this.groupBox1.Controls.Add(this.grpBuySell);
            this.groupBox1.Controls.Add(this.lblProductType);
            this.groupBox1.Controls.Add(this.grpOther);
            this.groupBox1.Controls.Add(this.chkUnderLyingSecurity);
            this.groupBox1.Controls.Add(this.grpProCli);
            this.groupBox1.Controls.Add(this.chkGroup);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.lblOrderType);
            this.groupBox1.Controls.Add(this.txtGroup);
            this.groupBox1.Controls.Add(this.cboOrderType);
            this.groupBox1.Controls.Add(this.cboProductType);
            this.groupBox1.Location = new System.Drawing.Point(4, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(955, 256);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // chkAU
            // 
            this.chkAU.AutoSize = true;
            this.chkAU.Location = new System.Drawing.Point(574, 68);
            this.chkAU.Name = "chkAU";
            this.chkAU.Size = new System.Drawing.Size(62, 17);
            this.chkAU.TabIndex = 13;
            this.chkAU.Text = "Auction";
            this.chkAU.UseVisualStyleBackColor = true;
            // 
            // chkSpread
            // 
            this.chkSpread.AutoSize = true;
            this.chkSpread.Location = new System.Drawing.Point(504, 67);
            this.chkSpread.Name = "chkSpread";
            this.chkSpread.Size = new System.Drawing.Size(60, 17);
            this.chkSpread.TabIndex = 12;
            this.chkSpread.Text = "Spread";
            this.chkSpread.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(406, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 73;
            this.label2.Text = "ddMMMyyyy";
            // 
            // TradeFilterForm
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(964, 257);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TradeFilterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trade Filter";
            this.Activated += new System.EventHandler(this.TradeFilterForm_Activated);
            this.Load += new System.EventHandler(this.TradeFilterForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TradeFilterForm_KeyDown);
            this.grpProCli.ResumeLayout(false);
            this.grpProCli.PerformLayout();
            this.grpOther.ResumeLayout(false);
            this.grpOther.PerformLayout();
            this.grpInstrType.ResumeLayout(false);
            this.pnlInstrumentType.ResumeLayout(false);
            this.pnlInstrumentType.PerformLayout();
            this.grpBuySell.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpSecurity.ResumeLayout(false);
            this.grpSecurity.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
