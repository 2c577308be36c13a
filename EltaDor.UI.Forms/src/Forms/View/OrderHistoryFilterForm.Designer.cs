namespace EltaDor.UI.Forms.View
{
    partial class OrderHistoryFilterForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpInstrType;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.GroupBox grpSecurity;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RadioButton rdbAll;
        private System.Windows.Forms.RadioButton rdbSecurityContract;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblExpiry;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.Label lblInstrName;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.ComboBox cboOptType;
        private System.Windows.Forms.ComboBox cboStrike;
        private System.Windows.Forms.TextBox txtSeries;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtInstrName;
        private System.Windows.Forms.ComboBox cboExpiry;
        private System.Windows.Forms.GroupBox grpBuySell;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.RadioButton rdbBuy;
        private System.Windows.Forms.RadioButton rdbSell;
        private System.Windows.Forms.RadioButton rdbBoth;
        private System.Windows.Forms.GroupBox grpProCli;
        private System.Windows.Forms.TextBox txtSBId;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Label lblSBId;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpOther;
        private System.Windows.Forms.TextBox txtTraderID;
        private System.Windows.Forms.Label lblTraderID;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.CheckBox chkOrderNo;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkUserRemarks;
        private System.Windows.Forms.ComboBox cboProductType;
        private System.Windows.Forms.Label lblProductType;
        private System.Windows.Forms.TextBox txtGroup;
        private System.Windows.Forms.CheckBox chkGroup;
        private System.Windows.Forms.ComboBox cboOrderType;
        private System.Windows.Forms.Label lblOrderType;
        private System.Windows.Forms.CheckBox chkAMO;
        private System.Windows.Forms.TableLayoutPanel InstrumentType;
        private System.Windows.Forms.CheckBox chkNSEEq;
        private System.Windows.Forms.CheckBox chkNSEFut;
        private System.Windows.Forms.CheckBox chkNSEOpt;
        private System.Windows.Forms.CheckBox chkMCXFut;
        private System.Windows.Forms.CheckBox chkBSEEq;
        private System.Windows.Forms.CheckBox chkBSEFut;
        private System.Windows.Forms.CheckBox chkBSEOpt;
        private System.Windows.Forms.CheckBox chkNCDEXFut;
        internal System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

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
            this.grpInstrType = new System.Windows.Forms.GroupBox();
            this.InstrumentType = new System.Windows.Forms.TableLayoutPanel();
            this.chkNSEEq = new System.Windows.Forms.CheckBox();
            this.chkNSEFut = new System.Windows.Forms.CheckBox();
            this.chkNSEOpt = new System.Windows.Forms.CheckBox();
            this.chkMCXFut = new System.Windows.Forms.CheckBox();
            this.chkBSEEq = new System.Windows.Forms.CheckBox();
            this.chkBSEFut = new System.Windows.Forms.CheckBox();
            this.chkBSEOpt = new System.Windows.Forms.CheckBox();
            this.chkNCDEXFut = new System.Windows.Forms.CheckBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.grpSecurity = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.rdbSecurityContract = new System.Windows.Forms.RadioButton();
            this.rdbAll = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.cboStrike = new System.Windows.Forms.ComboBox();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblExpiry = new System.Windows.Forms.Label();
            this.lblSeries = new System.Windows.Forms.Label();
            this.lblInstrName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtInstrName = new System.Windows.Forms.TextBox();
            this.cboExpiry = new System.Windows.Forms.ComboBox();
            this.grpBuySell = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.rdbBuy = new System.Windows.Forms.RadioButton();
            this.rdbSell = new System.Windows.Forms.RadioButton();
            this.rdbBoth = new System.Windows.Forms.RadioButton();
            this.grpProCli = new System.Windows.Forms.GroupBox();
            this.txtSBId = new System.Windows.Forms.TextBox();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblSBId = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpOther = new System.Windows.Forms.GroupBox();
            this.chkAMO = new System.Windows.Forms.CheckBox();
            this.txtTraderID = new System.Windows.Forms.TextBox();
            this.lblTraderID = new System.Windows.Forms.Label();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.chkOrderNo = new System.Windows.Forms.CheckBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.chkUserRemarks = new System.Windows.Forms.CheckBox();
            this.cboProductType = new System.Windows.Forms.ComboBox();
            this.lblProductType = new System.Windows.Forms.Label();
            this.txtGroup = new System.Windows.Forms.TextBox();
            this.chkGroup = new System.Windows.Forms.CheckBox();
            this.cboOrderType = new System.Windows.Forms.ComboBox();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.grpInstrType.SuspendLayout();
            this.InstrumentType.SuspendLayout();
            this.grpSecurity.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpBuySell.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.grpProCli.SuspendLayout();
            this.grpOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInstrType
            // 
            this.grpInstrType.Controls.Add(this.InstrumentType);
            this.grpInstrType.Controls.Add(this.chkAll);
            this.grpInstrType.Location = new System.Drawing.Point(6, 5);
            this.grpInstrType.Name = "grpInstrType";
            this.grpInstrType.Size = new System.Drawing.Size(391, 83);
            this.grpInstrType.TabIndex = 0;
            this.grpInstrType.TabStop = false;
            this.grpInstrType.Text = "Instrument Type";
            // 
            // InstrumentType
            // 
            this.InstrumentType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.InstrumentType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.InstrumentType.ColumnCount = 4;
            this.InstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.03226F));
            this.InstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.96774F));
            this.InstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.InstrumentType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.InstrumentType.Controls.Add(this.chkNSEEq, 0, 0);
            this.InstrumentType.Controls.Add(this.chkNSEFut, 1, 0);
            this.InstrumentType.Controls.Add(this.chkNSEOpt, 2, 0);
            this.InstrumentType.Controls.Add(this.chkMCXFut, 3, 0);
            this.InstrumentType.Controls.Add(this.chkBSEEq, 0, 1);
            this.InstrumentType.Controls.Add(this.chkBSEFut, 1, 1);
            this.InstrumentType.Controls.Add(this.chkBSEOpt, 2, 1);
            this.InstrumentType.Controls.Add(this.chkNCDEXFut, 3, 1);
            this.InstrumentType.Location = new System.Drawing.Point(49, 19);
            this.InstrumentType.Name = "InstrumentType";
            this.InstrumentType.RowCount = 2;
            this.InstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55.81395F));
            this.InstrumentType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44.18605F));
            this.InstrumentType.Size = new System.Drawing.Size(336, 58);
            this.InstrumentType.TabIndex = 1;
            // 
            // chkNSEEq
            // 
            this.chkNSEEq.AutoSize = true;
            this.chkNSEEq.Location = new System.Drawing.Point(3, 3);
            this.chkNSEEq.Name = "chkNSEEq";
            this.chkNSEEq.Size = new System.Drawing.Size(64, 17);
            this.chkNSEEq.TabIndex = 0;
            this.chkNSEEq.Text = "NSE E&q";
            this.chkNSEEq.UseVisualStyleBackColor = true;
            this.chkNSEEq.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // chkNSEFut
            // 
            this.chkNSEFut.AutoSize = true;
            this.chkNSEFut.Location = new System.Drawing.Point(79, 3);
            this.chkNSEFut.Name = "chkNSEFut";
            this.chkNSEFut.Size = new System.Drawing.Size(66, 17);
            this.chkNSEFut.TabIndex = 1;
            this.chkNSEFut.Text = "NSE &Fut";
            this.chkNSEFut.UseVisualStyleBackColor = true;
            this.chkNSEFut.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // chkNSEOpt
            // 
            this.chkNSEOpt.AutoSize = true;
            this.chkNSEOpt.Location = new System.Drawing.Point(157, 3);
            this.chkNSEOpt.Name = "chkNSEOpt";
            this.chkNSEOpt.Size = new System.Drawing.Size(68, 17);
            this.chkNSEOpt.TabIndex = 2;
            this.chkNSEOpt.Text = "NSE &Opt";
            this.chkNSEOpt.UseVisualStyleBackColor = true;
            this.chkNSEOpt.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // chkMCXFut
            // 
            this.chkMCXFut.AutoSize = true;
            this.chkMCXFut.Location = new System.Drawing.Point(240, 3);
            this.chkMCXFut.Name = "chkMCXFut";
            this.chkMCXFut.Size = new System.Drawing.Size(67, 17);
            this.chkMCXFut.TabIndex = 3;
            this.chkMCXFut.Text = "MCX F&ut";
            this.chkMCXFut.UseVisualStyleBackColor = true;
            this.chkMCXFut.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // chkBSEEq
            // 
            this.chkBSEEq.AutoSize = true;
            this.chkBSEEq.Location = new System.Drawing.Point(3, 35);
            this.chkBSEEq.Name = "chkBSEEq";
            this.chkBSEEq.Size = new System.Drawing.Size(63, 17);
            this.chkBSEEq.TabIndex = 4;
            this.chkBSEEq.Text = "&BSE Eq";
            this.chkBSEEq.UseVisualStyleBackColor = true;
            this.chkBSEEq.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // chkBSEFut
            // 
            this.chkBSEFut.AutoSize = true;
            this.chkBSEFut.Location = new System.Drawing.Point(79, 35);
            this.chkBSEFut.Name = "chkBSEFut";
            this.chkBSEFut.Size = new System.Drawing.Size(65, 17);
            this.chkBSEFut.TabIndex = 5;
            this.chkBSEFut.Text = "BSE Fu&t";
            this.chkBSEFut.UseVisualStyleBackColor = true;
            this.chkBSEFut.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // chkBSEOpt
            // 
            this.chkBSEOpt.AutoSize = true;
            this.chkBSEOpt.Location = new System.Drawing.Point(157, 35);
            this.chkBSEOpt.Name = "chkBSEOpt";
            this.chkBSEOpt.Size = new System.Drawing.Size(67, 17);
            this.chkBSEOpt.TabIndex = 6;
            this.chkBSEOpt.Text = "B&SE Opt";
            this.chkBSEOpt.UseVisualStyleBackColor = true;
            this.chkBSEOpt.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // chkNCDEXFut
            // 
            this.chkNCDEXFut.AutoSize = true;
            this.chkNCDEXFut.Location = new System.Drawing.Point(240, 35);
            this.chkNCDEXFut.Name = "chkNCDEXFut";
            this.chkNCDEXFut.Size = new System.Drawing.Size(81, 17);
            this.chkNCDEXFut.TabIndex = 7;
            this.chkNCDEXFut.Text = "NCDEX F&ut";
            this.chkNCDEXFut.UseVisualStyleBackColor = true;
            this.chkNCDEXFut.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(7, 19);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(37, 24);
            this.chkAll.TabIndex = 0;
            this.chkAll.Text = "A&ll";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // grpSecurity
            // 
            this.grpSecurity.Controls.Add(this.splitContainer1);
            this.grpSecurity.Location = new System.Drawing.Point(6, 95);
            this.grpSecurity.Name = "grpSecurity";
            this.grpSecurity.Size = new System.Drawing.Size(687, 80);
            this.grpSecurity.TabIndex = 1;
            this.grpSecurity.TabStop = false;
            this.grpSecurity.Text = "Security";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(2, 19);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Size = new System.Drawing.Size(675, 49);
            this.splitContainer1.SplitterDistance = 133;
            this.splitContainer1.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.9797F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68.0203F));
            this.tableLayoutPanel3.Controls.Add(this.rdbSecurityContract, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.rdbAll, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 9);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(133, 40);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // rdbSecurityContract
            // 
            this.rdbSecurityContract.Location = new System.Drawing.Point(45, 3);
            this.rdbSecurityContract.Name = "rdbSecurityContract";
            this.rdbSecurityContract.Size = new System.Drawing.Size(85, 30);
            this.rdbSecurityContract.TabIndex = 1;
            this.rdbSecurityContract.Text = "Securit&y/\r\nContract";
            this.rdbSecurityContract.UseVisualStyleBackColor = true;
            this.rdbSecurityContract.CheckedChanged += new System.EventHandler(this.rdbAll_CheckedChanged);
            // 
            // rdbAll
            // 
            this.rdbAll.Checked = true;
            this.rdbAll.Location = new System.Drawing.Point(3, 3);
            this.rdbAll.Name = "rdbAll";
            this.rdbAll.Size = new System.Drawing.Size(36, 29);
            this.rdbAll.TabIndex = 0;
            this.rdbAll.TabStop = true;
            this.rdbAll.Text = "&All";
            this.rdbAll.UseVisualStyleBackColor = true;
            this.rdbAll.CheckedChanged += new System.EventHandler(this.rdbAll_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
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
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 56F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(513, 50);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // cboOptType
            // 
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(448, 25);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(51, 21);
            this.cboOptType.TabIndex = 13;
            // 
            // cboStrike
            // 
            this.cboStrike.FormattingEnabled = true;
            this.cboStrike.Location = new System.Drawing.Point(378, 25);
            this.cboStrike.Name = "cboStrike";
            this.cboStrike.Size = new System.Drawing.Size(61, 21);
            this.cboStrike.TabIndex = 12;
            // 
            // txtSeries
            // 
            this.txtSeries.Enabled = false;
            this.txtSeries.Location = new System.Drawing.Point(243, 25);
            this.txtSeries.MaxLength = 2;
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(59, 20);
            this.txtSeries.TabIndex = 10;
            this.txtSeries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSeries_KeyPress);
            // 
            // txtSymbol
            // 
            this.txtSymbol.Enabled = false;
            this.txtSymbol.Location = new System.Drawing.Point(138, 25);
            this.txtSymbol.MaxLength = 12;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(97, 20);
            this.txtSymbol.TabIndex = 9;
            this.txtSymbol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSymbol_PreviewKeyDown);
            this.txtSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSymbol_KeyPress);
            // 
            // txtCode
            // 
            this.txtCode.Enabled = false;
            this.txtCode.Location = new System.Drawing.Point(68, 25);
            this.txtCode.MaxLength = 15;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(59, 20);
            this.txtCode.TabIndex = 8;
            this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Location = new System.Drawing.Point(448, 0);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(51, 13);
            this.lblOptType.TabIndex = 6;
            this.lblOptType.Text = "Opt.Type";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Location = new System.Drawing.Point(378, 0);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(61, 13);
            this.lblStrikePrice.TabIndex = 5;
            this.lblStrikePrice.Text = "Stri&ke Price";
            // 
            // lblExpiry
            // 
            this.lblExpiry.AutoSize = true;
            this.lblExpiry.Location = new System.Drawing.Point(309, 0);
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.Size = new System.Drawing.Size(61, 13);
            this.lblExpiry.TabIndex = 4;
            this.lblExpiry.Text = "E&xpiry Date";
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(243, 0);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(36, 13);
            this.lblSeries.TabIndex = 3;
            this.lblSeries.Text = "Series";
            // 
            // lblInstrName
            // 
            this.lblInstrName.AutoSize = true;
            this.lblInstrName.Location = new System.Drawing.Point(3, 0);
            this.lblInstrName.Name = "lblInstrName";
            this.lblInstrName.Size = new System.Drawing.Size(58, 13);
            this.lblInstrName.TabIndex = 0;
            this.lblInstrName.Text = "&Instr.Name";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(68, 0);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(32, 13);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "&Code";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(138, 0);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(41, 13);
            this.lblSymbol.TabIndex = 2;
            this.lblSymbol.Text = "&Symbol";
            // 
            // txtInstrName
            // 
            this.txtInstrName.Enabled = false;
            this.txtInstrName.Location = new System.Drawing.Point(3, 25);
            this.txtInstrName.MaxLength = 6;
            this.txtInstrName.Name = "txtInstrName";
            this.txtInstrName.Size = new System.Drawing.Size(59, 20);
            this.txtInstrName.TabIndex = 7;
            // 
            // cboExpiry
            // 
            this.cboExpiry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboExpiry.FormattingEnabled = true;
            this.cboExpiry.Location = new System.Drawing.Point(309, 25);
            this.cboExpiry.Name = "cboExpiry";
            this.cboExpiry.Size = new System.Drawing.Size(57, 21);
            this.cboExpiry.TabIndex = 11;
            // 
            // grpBuySell
            // 
            this.grpBuySell.Controls.Add(this.flowLayoutPanel2);
            this.grpBuySell.Location = new System.Drawing.Point(6, 181);
            this.grpBuySell.Name = "grpBuySell";
            this.grpBuySell.Size = new System.Drawing.Size(67, 96);
            this.grpBuySell.TabIndex = 4;
            this.grpBuySell.TabStop = false;
            this.grpBuySell.Text = "B/S";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.rdbBuy);
            this.flowLayoutPanel2.Controls.Add(this.rdbSell);
            this.flowLayoutPanel2.Controls.Add(this.rdbBoth);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(6, 19);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(53, 71);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // rdbBuy
            // 
            this.rdbBuy.AutoSize = true;
            this.rdbBuy.Location = new System.Drawing.Point(3, 3);
            this.rdbBuy.Name = "rdbBuy";
            this.rdbBuy.Size = new System.Drawing.Size(43, 17);
            this.rdbBuy.TabIndex = 0;
            this.rdbBuy.TabStop = true;
            this.rdbBuy.Text = "B&uy";
            this.rdbBuy.UseVisualStyleBackColor = true;
            // 
            // rdbSell
            // 
            this.rdbSell.AutoSize = true;
            this.rdbSell.Location = new System.Drawing.Point(3, 26);
            this.rdbSell.Name = "rdbSell";
            this.rdbSell.Size = new System.Drawing.Size(42, 17);
            this.rdbSell.TabIndex = 1;
            this.rdbSell.TabStop = true;
            this.rdbSell.Text = "S&ell";
            this.rdbSell.UseVisualStyleBackColor = true;
            // 
            // rdbBoth
            // 
            this.rdbBoth.AutoSize = true;
            this.rdbBoth.Checked = true;
            this.rdbBoth.Location = new System.Drawing.Point(3, 49);
            this.rdbBoth.Name = "rdbBoth";
            this.rdbBoth.Size = new System.Drawing.Size(47, 17);
            this.rdbBoth.TabIndex = 2;
            this.rdbBoth.TabStop = true;
            this.rdbBoth.Text = "Both";
            this.rdbBoth.UseVisualStyleBackColor = true;
            // 
            // grpProCli
            // 
            this.grpProCli.Controls.Add(this.txtSBId);
            this.grpProCli.Controls.Add(this.txtClient);
            this.grpProCli.Controls.Add(this.lblSBId);
            this.grpProCli.Controls.Add(this.lblClient);
            this.grpProCli.Controls.Add(this.cboProCli);
            this.grpProCli.Controls.Add(this.label1);
            this.grpProCli.Location = new System.Drawing.Point(79, 181);
            this.grpProCli.Name = "grpProCli";
            this.grpProCli.Size = new System.Drawing.Size(175, 97);
            this.grpProCli.TabIndex = 18;
            this.grpProCli.TabStop = false;
            this.grpProCli.Text = "Pro/Cli";
            // 
            // txtSBId
            // 
            this.txtSBId.BackColor = System.Drawing.SystemColors.Control;
            this.txtSBId.Enabled = false;
            this.txtSBId.Location = new System.Drawing.Point(61, 66);
            this.txtSBId.MaxLength = 6;
            this.txtSBId.Name = "txtSBId";
            this.txtSBId.Size = new System.Drawing.Size(66, 20);
            this.txtSBId.TabIndex = 4;
            // 
            // txtClient
            // 
            this.txtClient.BackColor = System.Drawing.SystemColors.Control;
            this.txtClient.Enabled = false;
            this.txtClient.Location = new System.Drawing.Point(62, 40);
            this.txtClient.MaxLength = 10;
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(100, 20);
            this.txtClient.TabIndex = 3;
            // 
            // lblSBId
            // 
            this.lblSBId.AutoSize = true;
            this.lblSBId.Location = new System.Drawing.Point(6, 68);
            this.lblSBId.Name = "lblSBId";
            this.lblSBId.Size = new System.Drawing.Size(39, 13);
            this.lblSBId.TabIndex = 5;
            this.lblSBId.Text = "S.B.& Id";
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(6, 43);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(33, 13);
            this.lblClient.TabIndex = 2;
            this.lblClient.Text = "Clien&t";
            // 
            // cboProCli
            // 
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Items.AddRange(new object[] {
            "(ALL)",
            "PRO",
            "CLI"});
            this.cboProCli.Location = new System.Drawing.Point(63, 14);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(48, 21);
            this.cboProCli.TabIndex = 1;
            this.cboProCli.Text = "(ALL)";
            this.cboProCli.SelectedIndexChanged += new System.EventHandler(this.cboProCli_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pro&/Cli :";
            // 
            // grpOther
            // 
            this.grpOther.Controls.Add(this.chkAMO);
            this.grpOther.Controls.Add(this.txtTraderID);
            this.grpOther.Controls.Add(this.lblTraderID);
            this.grpOther.Controls.Add(this.txtOrderNo);
            this.grpOther.Controls.Add(this.chkOrderNo);
            this.grpOther.Location = new System.Drawing.Point(264, 181);
            this.grpOther.Name = "grpOther";
            this.grpOther.Size = new System.Drawing.Size(231, 97);
            this.grpOther.TabIndex = 19;
            this.grpOther.TabStop = false;
            this.grpOther.Text = "Other";
            // 
            // chkAMO
            // 
            this.chkAMO.AutoSize = true;
            this.chkAMO.Location = new System.Drawing.Point(171, 66);
            this.chkAMO.Name = "chkAMO";
            this.chkAMO.Size = new System.Drawing.Size(50, 17);
            this.chkAMO.TabIndex = 8;
            this.chkAMO.Text = "AMO";
            this.chkAMO.UseVisualStyleBackColor = true;
            // 
            // txtTraderID
            // 
            this.txtTraderID.BackColor = System.Drawing.SystemColors.Window;
            this.txtTraderID.Enabled = false;
            this.txtTraderID.Location = new System.Drawing.Point(75, 65);
            this.txtTraderID.Name = "txtTraderID";
            this.txtTraderID.Size = new System.Drawing.Size(85, 20);
            this.txtTraderID.TabIndex = 3;
            // 
            // lblTraderID
            // 
            this.lblTraderID.AutoSize = true;
            this.lblTraderID.Location = new System.Drawing.Point(6, 70);
            this.lblTraderID.Name = "lblTraderID";
            this.lblTraderID.Size = new System.Drawing.Size(56, 13);
            this.lblTraderID.TabIndex = 2;
            this.lblTraderID.Text = "Trader Id :";
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.BackColor = System.Drawing.SystemColors.Control;
            this.txtOrderNo.Enabled = false;
            this.txtOrderNo.Location = new System.Drawing.Point(75, 19);
            this.txtOrderNo.MaxLength = 15;
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(146, 20);
            this.txtOrderNo.TabIndex = 1;
            this.txtOrderNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderNo_KeyPress);
            // 
            // chkOrderNo
            // 
            this.chkOrderNo.AutoSize = true;
            this.chkOrderNo.Location = new System.Drawing.Point(6, 22);
            this.chkOrderNo.Name = "chkOrderNo";
            this.chkOrderNo.Size = new System.Drawing.Size(69, 17);
            this.chkOrderNo.TabIndex = 0;
            this.chkOrderNo.Text = "Order No";
            this.chkOrderNo.UseVisualStyleBackColor = true;
            this.chkOrderNo.CheckedChanged += new System.EventHandler(this.chkOrderNo_CheckedChanged);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(618, 193);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 20;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(618, 227);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.SystemColors.Control;
            this.txtRemarks.Enabled = false;
            this.txtRemarks.Location = new System.Drawing.Point(523, 69);
            this.txtRemarks.MaxLength = 25;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(124, 20);
            this.txtRemarks.TabIndex = 29;
            // 
            // chkUserRemarks
            // 
            this.chkUserRemarks.AutoSize = true;
            this.chkUserRemarks.Location = new System.Drawing.Point(424, 71);
            this.chkUserRemarks.Name = "chkUserRemarks";
            this.chkUserRemarks.Size = new System.Drawing.Size(93, 17);
            this.chkUserRemarks.TabIndex = 28;
            this.chkUserRemarks.Text = "User Remarks";
            this.chkUserRemarks.UseVisualStyleBackColor = true;
            this.chkUserRemarks.CheckedChanged += new System.EventHandler(this.chkUserRemarks_CheckedChanged);
            // 
            // cboProductType
            // 
            this.cboProductType.FormattingEnabled = true;
            this.cboProductType.Items.AddRange(new object[] {
            "(ALL)",
            "Delv",
            "Margin"});
            this.cboProductType.Location = new System.Drawing.Point(501, 45);
            this.cboProductType.MaxDropDownItems = 3;
            this.cboProductType.Name = "cboProductType";
            this.cboProductType.Size = new System.Drawing.Size(85, 21);
            this.cboProductType.TabIndex = 25;
            this.cboProductType.Text = " (ALL)";
            // 
            // lblProductType
            // 
            this.lblProductType.AutoSize = true;
            this.lblProductType.Location = new System.Drawing.Point(424, 45);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(71, 13);
            this.lblProductType.TabIndex = 23;
            this.lblProductType.Text = "Product Type";
            // 
            // txtGroup
            // 
            this.txtGroup.BackColor = System.Drawing.SystemColors.Control;
            this.txtGroup.Enabled = false;
            this.txtGroup.Location = new System.Drawing.Point(651, 14);
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Size = new System.Drawing.Size(37, 20);
            this.txtGroup.TabIndex = 27;
            // 
            // chkGroup
            // 
            this.chkGroup.AutoSize = true;
            this.chkGroup.Enabled = false;
            this.chkGroup.Location = new System.Drawing.Point(590, 14);
            this.chkGroup.Name = "chkGroup";
            this.chkGroup.Size = new System.Drawing.Size(55, 17);
            this.chkGroup.TabIndex = 26;
            this.chkGroup.Text = "Group";
            this.chkGroup.UseVisualStyleBackColor = true;
            this.chkGroup.CheckedChanged += new System.EventHandler(this.chkGroup_CheckedChanged);
            // 
            // cboOrderType
            // 
            this.cboOrderType.FormattingEnabled = true;
            this.cboOrderType.Items.AddRange(new object[] {
            "(ALL)",
            "RL",
            "ST",
            "SL",
            "NT",
            "AU",
            "OL",
            "MIT"});
            this.cboOrderType.Location = new System.Drawing.Point(501, 12);
            this.cboOrderType.Name = "cboOrderType";
            this.cboOrderType.Size = new System.Drawing.Size(44, 21);
            this.cboOrderType.TabIndex = 24;
            this.cboOrderType.Text = "(ALL)";
            // 
            // lblOrderType
            // 
            this.lblOrderType.AutoSize = true;
            this.lblOrderType.Location = new System.Drawing.Point(424, 12);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(66, 13);
            this.lblOrderType.TabIndex = 22;
            this.lblOrderType.Text = "Order Type :";
            // 
            // OrderHistoryFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(705, 289);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.chkUserRemarks);
            this.Controls.Add(this.cboProductType);
            this.Controls.Add(this.lblProductType);
            this.Controls.Add(this.txtGroup);
            this.Controls.Add(this.chkGroup);
            this.Controls.Add(this.cboOrderType);
            this.Controls.Add(this.lblOrderType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grpOther);
            this.Controls.Add(this.grpProCli);
            this.Controls.Add(this.grpBuySell);
            this.Controls.Add(this.grpSecurity);
            this.Controls.Add(this.grpInstrType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderHistoryFilterForm";
            this.ShowIcon = false;
            this.Text = "Order History Filter";
            this.Load += new System.EventHandler(this.OrderHistoryFilter_Load);
            this.grpInstrType.ResumeLayout(false);
            this.InstrumentType.ResumeLayout(false);
            this.InstrumentType.PerformLayout();
            this.grpSecurity.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpBuySell.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.grpProCli.ResumeLayout(false);
            this.grpProCli.PerformLayout();
            this.grpOther.ResumeLayout(false);
            this.grpOther.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
