namespace EltaDor.UI.Forms.Orders
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;

    public partial class MultiLegOrderEntry : EltaDor.UI.Forms.Base.BaseForm, EltaDor.UI.Utility.IWorkspace
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.cxtBulkOrders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTipWhatisThis = new System.Windows.Forms.ToolTip(this.components);
            this.btnSubmit = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnGrabQty = new System.Windows.Forms.Button();
            this.txtGrabQty = new System.Windows.Forms.TextBox();
            this.lblGrabQty = new System.Windows.Forms.Label();
            this.lblClientName = new System.Windows.Forms.Label();
            this.pnlLeg3 = new System.Windows.Forms.Panel();
            this.txtTrigPrice3 = new System.Windows.Forms.TextBox();
            this.cboValidityL3 = new System.Windows.Forms.ComboBox();
            this.cboTradingAccountL3 = new System.Windows.Forms.ComboBox();
            this.cboExchangeL3 = new System.Windows.Forms.ComboBox();
            this.lblleg3 = new System.Windows.Forms.Label();
            this.cboInstrumentName3 = new System.Windows.Forms.ComboBox();
            this.txtPrice3 = new System.Windows.Forms.TextBox();
            this.txtTotalQty3 = new System.Windows.Forms.TextBox();
            this.cboStrikePrice3 = new System.Windows.Forms.ComboBox();
            this.txtSeries3 = new System.Windows.Forms.TextBox();
            this.cboOptType3 = new System.Windows.Forms.ComboBox();
            this.cboBuySell3 = new System.Windows.Forms.ComboBox();
            this.txtSymbol3 = new System.Windows.Forms.TextBox();
            this.cboExpiryDate3 = new System.Windows.Forms.ComboBox();
            this.txtCode1 = new System.Windows.Forms.TextBox();
            this.txtCode2 = new System.Windows.Forms.TextBox();
            this.pnlLeg2 = new System.Windows.Forms.Panel();
            this.txtTrigPrice2 = new System.Windows.Forms.TextBox();
            this.cboValidityL2 = new System.Windows.Forms.ComboBox();
            this.cboTradingAccountL2 = new System.Windows.Forms.ComboBox();
            this.cboExchangeL2 = new System.Windows.Forms.ComboBox();
            this.lblleg2 = new System.Windows.Forms.Label();
            this.cboInstrumentName2 = new System.Windows.Forms.ComboBox();
            this.txtPrice2 = new System.Windows.Forms.TextBox();
            this.txtTotalQty2 = new System.Windows.Forms.TextBox();
            this.cboStrikePrice2 = new System.Windows.Forms.ComboBox();
            this.txtSeries2 = new System.Windows.Forms.TextBox();
            this.cboOptType2 = new System.Windows.Forms.ComboBox();
            this.cboBuySell2 = new System.Windows.Forms.ComboBox();
            this.txtSymbol2 = new System.Windows.Forms.TextBox();
            this.cboExpiryDate2 = new System.Windows.Forms.ComboBox();
            this.txtCode3 = new System.Windows.Forms.TextBox();
            this.cboLeg = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblProcessMsg = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtUserRemarks = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.pnlLeg1 = new System.Windows.Forms.Panel();
            this.txtTrigPrice1 = new System.Windows.Forms.TextBox();
            this.cboValidityL1 = new System.Windows.Forms.ComboBox();
            this.cboTradingAccountL1 = new System.Windows.Forms.ComboBox();
            this.cboExchangeL1 = new System.Windows.Forms.ComboBox();
            this.lblleg1 = new System.Windows.Forms.Label();
            this.cboInstrumentName1 = new System.Windows.Forms.ComboBox();
            this.txtPrice1 = new System.Windows.Forms.TextBox();
            this.txtTotalQty1 = new System.Windows.Forms.TextBox();
            this.cboStrikePrice1 = new System.Windows.Forms.ComboBox();
            this.txtSeries1 = new System.Windows.Forms.TextBox();
            this.cboOptType1 = new System.Windows.Forms.ComboBox();
            this.cboBuySell1 = new System.Windows.Forms.ComboBox();
            this.txtSymbol1 = new System.Windows.Forms.TextBox();
            this.cboExpiryDate1 = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSeries = new System.Windows.Forms.Label();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblTotalQty = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblInstrName = new System.Windows.Forms.Label();
            this.lblOpt = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pnlLeg3.SuspendLayout();
            this.pnlLeg2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlLeg1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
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
            // cxtBulkOrders
            // 
            this.cxtBulkOrders.Name = "cxtBulkOrders";
            this.cxtBulkOrders.Size = new System.Drawing.Size(61, 4);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(1, 1);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(61, 23);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "Sub&mit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnGrabQty);
            this.groupBox3.Controls.Add(this.txtGrabQty);
            this.groupBox3.Controls.Add(this.lblGrabQty);
            this.groupBox3.Controls.Add(this.lblClientName);
            this.groupBox3.Controls.Add(this.pnlLeg3);
            this.groupBox3.Controls.Add(this.txtCode1);
            this.groupBox3.Controls.Add(this.txtCode2);
            this.groupBox3.Controls.Add(this.pnlLeg2);
            this.groupBox3.Controls.Add(this.txtCode3);
            this.groupBox3.Controls.Add(this.cboLeg);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.lblProcessMsg);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.txtUserRemarks);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.lblClient);
            this.groupBox3.Controls.Add(this.txtClientCode);
            this.groupBox3.Controls.Add(this.pnlLeg1);
            this.groupBox3.Controls.Add(this.panel2);
            this.groupBox3.Location = new System.Drawing.Point(3, -2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(891, 170);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // btnGrabQty
            // 
            this.btnGrabQty.AutoSize = true;
            this.btnGrabQty.Location = new System.Drawing.Point(675, 9);
            this.btnGrabQty.Name = "btnGrabQty";
            this.btnGrabQty.Size = new System.Drawing.Size(31, 23);
            this.btnGrabQty.TabIndex = 8;
            this.btnGrabQty.Text = "G&o";
            this.btnGrabQty.UseVisualStyleBackColor = true;
            this.btnGrabQty.Visible = false;
            this.btnGrabQty.Click += new System.EventHandler(this.btnGrabQty_Click);
            // 
            // txtGrabQty
            // 
            this.txtGrabQty.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGrabQty.Location = new System.Drawing.Point(597, 10);
            this.txtGrabQty.MaxLength = 7;
            this.txtGrabQty.Name = "txtGrabQty";
            this.txtGrabQty.Size = new System.Drawing.Size(80, 20);
            this.txtGrabQty.TabIndex = 7;
            this.txtGrabQty.Visible = false;
            this.txtGrabQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGrabQty_KeyPress);
            this.txtGrabQty.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtGrabQty_PreviewKeyDown);
            // 
            // lblGrabQty
            // 
            this.lblGrabQty.AutoSize = true;
            this.lblGrabQty.Location = new System.Drawing.Point(544, 13);
            this.lblGrabQty.Name = "lblGrabQty";
            this.lblGrabQty.Size = new System.Drawing.Size(52, 13);
            this.lblGrabQty.TabIndex = 6;
            this.lblGrabQty.Text = "Grab Qty:";
            this.lblGrabQty.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblGrabQty.Visible = false;
            // 
            // lblClientName
            // 
            this.lblClientName.AutoSize = true;
            this.lblClientName.Location = new System.Drawing.Point(708, 13);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new System.Drawing.Size(0, 13);
            this.lblClientName.TabIndex = 106;
            // 
            // pnlLeg3
            // 
            this.pnlLeg3.BackColor = System.Drawing.Color.DarkBlue;
            this.pnlLeg3.Controls.Add(this.txtTrigPrice3);
            this.pnlLeg3.Controls.Add(this.cboValidityL3);
            this.pnlLeg3.Controls.Add(this.cboTradingAccountL3);
            this.pnlLeg3.Controls.Add(this.cboExchangeL3);
            this.pnlLeg3.Controls.Add(this.lblleg3);
            this.pnlLeg3.Controls.Add(this.cboInstrumentName3);
            this.pnlLeg3.Controls.Add(this.txtPrice3);
            this.pnlLeg3.Controls.Add(this.txtTotalQty3);
            this.pnlLeg3.Controls.Add(this.cboStrikePrice3);
            this.pnlLeg3.Controls.Add(this.txtSeries3);
            this.pnlLeg3.Controls.Add(this.cboOptType3);
            this.pnlLeg3.Controls.Add(this.cboBuySell3);
            this.pnlLeg3.Controls.Add(this.txtSymbol3);
            this.pnlLeg3.Controls.Add(this.cboExpiryDate3);
            this.pnlLeg3.ForeColor = System.Drawing.Color.White;
            this.pnlLeg3.Location = new System.Drawing.Point(6, 109);
            this.pnlLeg3.Name = "pnlLeg3";
            this.pnlLeg3.Size = new System.Drawing.Size(882, 27);
            this.pnlLeg3.TabIndex = 103;
            // 
            // txtTrigPrice3
            // 
            this.txtTrigPrice3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTrigPrice3.Location = new System.Drawing.Point(824, 3);
            this.txtTrigPrice3.MaxLength = 9;
            this.txtTrigPrice3.Name = "txtTrigPrice3";
            this.txtTrigPrice3.Size = new System.Drawing.Size(55, 20);
            this.txtTrigPrice3.TabIndex = 12;
            this.txtTrigPrice3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboValidityL3
            // 
            this.cboValidityL3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValidityL3.FormattingEnabled = true;
            this.cboValidityL3.Location = new System.Drawing.Point(668, 2);
            this.cboValidityL3.Name = "cboValidityL3";
            this.cboValidityL3.Size = new System.Drawing.Size(47, 21);
            this.cboValidityL3.TabIndex = 9;
            // 
            // cboTradingAccountL3
            // 
            this.cboTradingAccountL3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTradingAccountL3.FormattingEnabled = true;
            this.cboTradingAccountL3.Location = new System.Drawing.Point(161, 4);
            this.cboTradingAccountL3.Name = "cboTradingAccountL3";
            this.cboTradingAccountL3.Size = new System.Drawing.Size(97, 21);
            this.cboTradingAccountL3.TabIndex = 2;
            // 
            // cboExchangeL3
            // 
            this.cboExchangeL3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchangeL3.FormattingEnabled = true;
            this.cboExchangeL3.Location = new System.Drawing.Point(92, 3);
            this.cboExchangeL3.Name = "cboExchangeL3";
            this.cboExchangeL3.Size = new System.Drawing.Size(69, 21);
            this.cboExchangeL3.TabIndex = 1;
            // 
            // lblleg3
            // 
            this.lblleg3.AutoSize = true;
            this.lblleg3.BackColor = System.Drawing.Color.Transparent;
            this.lblleg3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblleg3.ForeColor = System.Drawing.Color.White;
            this.lblleg3.Location = new System.Drawing.Point(1, 7);
            this.lblleg3.Name = "lblleg3";
            this.lblleg3.Size = new System.Drawing.Size(39, 13);
            this.lblleg3.TabIndex = 77;
            this.lblleg3.Text = "Leg 3";
            // 
            // cboInstrumentName3
            // 
            this.cboInstrumentName3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrumentName3.FormattingEnabled = true;
            this.cboInstrumentName3.Location = new System.Drawing.Point(259, 3);
            this.cboInstrumentName3.Name = "cboInstrumentName3";
            this.cboInstrumentName3.Size = new System.Drawing.Size(77, 21);
            this.cboInstrumentName3.TabIndex = 3;
            // 
            // txtPrice3
            // 
            this.txtPrice3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPrice3.Location = new System.Drawing.Point(767, 3);
            this.txtPrice3.MaxLength = 9;
            this.txtPrice3.Name = "txtPrice3";
            this.txtPrice3.Size = new System.Drawing.Size(55, 20);
            this.txtPrice3.TabIndex = 11;
            this.txtPrice3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalQty3
            // 
            this.txtTotalQty3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTotalQty3.Location = new System.Drawing.Point(716, 3);
            this.txtTotalQty3.MaxLength = 8;
            this.txtTotalQty3.Name = "txtTotalQty3";
            this.txtTotalQty3.Size = new System.Drawing.Size(50, 20);
            this.txtTotalQty3.TabIndex = 10;
            this.txtTotalQty3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboStrikePrice3
            // 
            this.cboStrikePrice3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrikePrice3.FormattingEnabled = true;
            this.cboStrikePrice3.Location = new System.Drawing.Point(552, 3);
            this.cboStrikePrice3.Name = "cboStrikePrice3";
            this.cboStrikePrice3.Size = new System.Drawing.Size(66, 21);
            this.cboStrikePrice3.TabIndex = 7;
            // 
            // txtSeries3
            // 
            this.txtSeries3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeries3.Location = new System.Drawing.Point(435, 3);
            this.txtSeries3.MaxLength = 2;
            this.txtSeries3.Name = "txtSeries3";
            this.txtSeries3.Size = new System.Drawing.Size(30, 20);
            this.txtSeries3.TabIndex = 5;
            // 
            // cboOptType3
            // 
            this.cboOptType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptType3.FormattingEnabled = true;
            this.cboOptType3.Location = new System.Drawing.Point(619, 3);
            this.cboOptType3.Name = "cboOptType3";
            this.cboOptType3.Size = new System.Drawing.Size(49, 21);
            this.cboOptType3.TabIndex = 8;
            // 
            // cboBuySell3
            // 
            this.cboBuySell3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell3.FormattingEnabled = true;
            this.cboBuySell3.Location = new System.Drawing.Point(41, 3);
            this.cboBuySell3.Name = "cboBuySell3";
            this.cboBuySell3.Size = new System.Drawing.Size(51, 21);
            this.cboBuySell3.TabIndex = 0;
            // 
            // txtSymbol3
            // 
            this.txtSymbol3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol3.Location = new System.Drawing.Point(337, 3);
            this.txtSymbol3.MaxLength = 12;
            this.txtSymbol3.Name = "txtSymbol3";
            this.txtSymbol3.Size = new System.Drawing.Size(97, 20);
            this.txtSymbol3.TabIndex = 4;
            // 
            // cboExpiryDate3
            // 
            this.cboExpiryDate3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiryDate3.FormattingEnabled = true;
            this.cboExpiryDate3.Location = new System.Drawing.Point(466, 3);
            this.cboExpiryDate3.Name = "cboExpiryDate3";
            this.cboExpiryDate3.Size = new System.Drawing.Size(85, 21);
            this.cboExpiryDate3.TabIndex = 6;
            // 
            // txtCode1
            // 
            this.txtCode1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode1.Location = new System.Drawing.Point(635, 143);
            this.txtCode1.MaxLength = 12;
            this.txtCode1.Name = "txtCode1";
            this.txtCode1.Size = new System.Drawing.Size(20, 20);
            this.txtCode1.TabIndex = 9;
            this.txtCode1.Visible = false;
            // 
            // txtCode2
            // 
            this.txtCode2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode2.Location = new System.Drawing.Point(661, 143);
            this.txtCode2.MaxLength = 12;
            this.txtCode2.Name = "txtCode2";
            this.txtCode2.Size = new System.Drawing.Size(20, 20);
            this.txtCode2.TabIndex = 9;
            this.txtCode2.Visible = false;
            // 
            // pnlLeg2
            // 
            this.pnlLeg2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.pnlLeg2.Controls.Add(this.txtTrigPrice2);
            this.pnlLeg2.Controls.Add(this.cboValidityL2);
            this.pnlLeg2.Controls.Add(this.cboTradingAccountL2);
            this.pnlLeg2.Controls.Add(this.cboExchangeL2);
            this.pnlLeg2.Controls.Add(this.lblleg2);
            this.pnlLeg2.Controls.Add(this.cboInstrumentName2);
            this.pnlLeg2.Controls.Add(this.txtPrice2);
            this.pnlLeg2.Controls.Add(this.txtTotalQty2);
            this.pnlLeg2.Controls.Add(this.cboStrikePrice2);
            this.pnlLeg2.Controls.Add(this.txtSeries2);
            this.pnlLeg2.Controls.Add(this.cboOptType2);
            this.pnlLeg2.Controls.Add(this.cboBuySell2);
            this.pnlLeg2.Controls.Add(this.txtSymbol2);
            this.pnlLeg2.Controls.Add(this.cboExpiryDate2);
            this.pnlLeg2.Location = new System.Drawing.Point(6, 81);
            this.pnlLeg2.Name = "pnlLeg2";
            this.pnlLeg2.Size = new System.Drawing.Size(882, 27);
            this.pnlLeg2.TabIndex = 102;
            // 
            // txtTrigPrice2
            // 
            this.txtTrigPrice2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTrigPrice2.Location = new System.Drawing.Point(824, 3);
            this.txtTrigPrice2.MaxLength = 9;
            this.txtTrigPrice2.Name = "txtTrigPrice2";
            this.txtTrigPrice2.Size = new System.Drawing.Size(55, 20);
            this.txtTrigPrice2.TabIndex = 12;
            this.txtTrigPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboValidityL2
            // 
            this.cboValidityL2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValidityL2.FormattingEnabled = true;
            this.cboValidityL2.Location = new System.Drawing.Point(668, 3);
            this.cboValidityL2.Name = "cboValidityL2";
            this.cboValidityL2.Size = new System.Drawing.Size(47, 21);
            this.cboValidityL2.TabIndex = 9;
            // 
            // cboTradingAccountL2
            // 
            this.cboTradingAccountL2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTradingAccountL2.FormattingEnabled = true;
            this.cboTradingAccountL2.Location = new System.Drawing.Point(161, 3);
            this.cboTradingAccountL2.Name = "cboTradingAccountL2";
            this.cboTradingAccountL2.Size = new System.Drawing.Size(97, 21);
            this.cboTradingAccountL2.TabIndex = 2;
            // 
            // cboExchangeL2
            // 
            this.cboExchangeL2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchangeL2.FormattingEnabled = true;
            this.cboExchangeL2.Location = new System.Drawing.Point(92, 3);
            this.cboExchangeL2.Name = "cboExchangeL2";
            this.cboExchangeL2.Size = new System.Drawing.Size(69, 21);
            this.cboExchangeL2.TabIndex = 1;
            // 
            // lblleg2
            // 
            this.lblleg2.AutoSize = true;
            this.lblleg2.BackColor = System.Drawing.Color.Transparent;
            this.lblleg2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblleg2.ForeColor = System.Drawing.Color.White;
            this.lblleg2.Location = new System.Drawing.Point(1, 7);
            this.lblleg2.Name = "lblleg2";
            this.lblleg2.Size = new System.Drawing.Size(39, 13);
            this.lblleg2.TabIndex = 76;
            this.lblleg2.Text = "Leg 2";
            // 
            // cboInstrumentName2
            // 
            this.cboInstrumentName2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrumentName2.FormattingEnabled = true;
            this.cboInstrumentName2.Location = new System.Drawing.Point(259, 3);
            this.cboInstrumentName2.Name = "cboInstrumentName2";
            this.cboInstrumentName2.Size = new System.Drawing.Size(77, 21);
            this.cboInstrumentName2.TabIndex = 3;
            // 
            // txtPrice2
            // 
            this.txtPrice2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPrice2.Location = new System.Drawing.Point(767, 3);
            this.txtPrice2.MaxLength = 9;
            this.txtPrice2.Name = "txtPrice2";
            this.txtPrice2.Size = new System.Drawing.Size(55, 20);
            this.txtPrice2.TabIndex = 11;
            this.txtPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalQty2
            // 
            this.txtTotalQty2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTotalQty2.Location = new System.Drawing.Point(716, 3);
            this.txtTotalQty2.MaxLength = 8;
            this.txtTotalQty2.Name = "txtTotalQty2";
            this.txtTotalQty2.Size = new System.Drawing.Size(50, 20);
            this.txtTotalQty2.TabIndex = 10;
            this.txtTotalQty2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboStrikePrice2
            // 
            this.cboStrikePrice2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrikePrice2.FormattingEnabled = true;
            this.cboStrikePrice2.Location = new System.Drawing.Point(552, 3);
            this.cboStrikePrice2.Name = "cboStrikePrice2";
            this.cboStrikePrice2.Size = new System.Drawing.Size(66, 21);
            this.cboStrikePrice2.TabIndex = 7;
            // 
            // txtSeries2
            // 
            this.txtSeries2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeries2.Location = new System.Drawing.Point(435, 3);
            this.txtSeries2.MaxLength = 2;
            this.txtSeries2.Name = "txtSeries2";
            this.txtSeries2.Size = new System.Drawing.Size(30, 20);
            this.txtSeries2.TabIndex = 5;
            // 
            // cboOptType2
            // 
            this.cboOptType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptType2.FormattingEnabled = true;
            this.cboOptType2.Location = new System.Drawing.Point(619, 3);
            this.cboOptType2.Name = "cboOptType2";
            this.cboOptType2.Size = new System.Drawing.Size(49, 21);
            this.cboOptType2.TabIndex = 8;
            // 
            // cboBuySell2
            // 
            this.cboBuySell2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell2.FormattingEnabled = true;
            this.cboBuySell2.Location = new System.Drawing.Point(41, 3);
            this.cboBuySell2.Name = "cboBuySell2";
            this.cboBuySell2.Size = new System.Drawing.Size(51, 21);
            this.cboBuySell2.TabIndex = 0;
            // 
            // txtSymbol2
            // 
            this.txtSymbol2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol2.Location = new System.Drawing.Point(337, 3);
            this.txtSymbol2.MaxLength = 12;
            this.txtSymbol2.Name = "txtSymbol2";
            this.txtSymbol2.Size = new System.Drawing.Size(97, 20);
            this.txtSymbol2.TabIndex = 4;
            // 
            // cboExpiryDate2
            // 
            this.cboExpiryDate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiryDate2.FormattingEnabled = true;
            this.cboExpiryDate2.Location = new System.Drawing.Point(466, 3);
            this.cboExpiryDate2.Name = "cboExpiryDate2";
            this.cboExpiryDate2.Size = new System.Drawing.Size(85, 21);
            this.cboExpiryDate2.TabIndex = 6;
            // 
            // txtCode3
            // 
            this.txtCode3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode3.Location = new System.Drawing.Point(687, 143);
            this.txtCode3.MaxLength = 12;
            this.txtCode3.Name = "txtCode3";
            this.txtCode3.Size = new System.Drawing.Size(20, 20);
            this.txtCode3.TabIndex = 9;
            this.txtCode3.Visible = false;
            // 
            // cboLeg
            // 
            this.cboLeg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLeg.FormattingEnabled = true;
            this.cboLeg.Items.AddRange(new object[] {
            "2Leg",
            "3Leg"});
            this.cboLeg.Location = new System.Drawing.Point(57, 10);
            this.cboLeg.Name = "cboLeg";
            this.cboLeg.Size = new System.Drawing.Size(50, 21);
            this.cboLeg.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Order Leg:";
            // 
            // lblProcessMsg
            // 
            this.lblProcessMsg.AutoSize = true;
            this.lblProcessMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcessMsg.ForeColor = System.Drawing.Color.Maroon;
            this.lblProcessMsg.Location = new System.Drawing.Point(17, 147);
            this.lblProcessMsg.Name = "lblProcessMsg";
            this.lblProcessMsg.Size = new System.Drawing.Size(0, 15);
            this.lblProcessMsg.TabIndex = 98;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnSubmit);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Location = new System.Drawing.Point(765, 140);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 28);
            this.panel1.TabIndex = 104;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(62, 1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(56, 23);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtUserRemarks
            // 
            this.txtUserRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUserRemarks.Location = new System.Drawing.Point(358, 10);
            this.txtUserRemarks.MaxLength = 25;
            this.txtUserRemarks.Name = "txtUserRemarks";
            this.txtUserRemarks.Size = new System.Drawing.Size(185, 20);
            this.txtUserRemarks.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(282, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "User Remarks:";
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(108, 14);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(64, 13);
            this.lblClient.TabIndex = 2;
            this.lblClient.Text = "Client Code:";
            // 
            // txtClientCode
            // 
            this.txtClientCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientCode.Location = new System.Drawing.Point(172, 10);
            this.txtClientCode.MaxLength = 15;
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.Size = new System.Drawing.Size(110, 20);
            this.txtClientCode.TabIndex = 3;
            // 
            // pnlLeg1
            // 
            this.pnlLeg1.BackColor = System.Drawing.Color.DarkBlue;
            this.pnlLeg1.Controls.Add(this.txtTrigPrice1);
            this.pnlLeg1.Controls.Add(this.cboValidityL1);
            this.pnlLeg1.Controls.Add(this.cboTradingAccountL1);
            this.pnlLeg1.Controls.Add(this.cboExchangeL1);
            this.pnlLeg1.Controls.Add(this.lblleg1);
            this.pnlLeg1.Controls.Add(this.cboInstrumentName1);
            this.pnlLeg1.Controls.Add(this.txtPrice1);
            this.pnlLeg1.Controls.Add(this.txtTotalQty1);
            this.pnlLeg1.Controls.Add(this.cboStrikePrice1);
            this.pnlLeg1.Controls.Add(this.txtSeries1);
            this.pnlLeg1.Controls.Add(this.cboOptType1);
            this.pnlLeg1.Controls.Add(this.cboBuySell1);
            this.pnlLeg1.Controls.Add(this.txtSymbol1);
            this.pnlLeg1.Controls.Add(this.cboExpiryDate1);
            this.pnlLeg1.Location = new System.Drawing.Point(6, 53);
            this.pnlLeg1.Name = "pnlLeg1";
            this.pnlLeg1.Size = new System.Drawing.Size(882, 27);
            this.pnlLeg1.TabIndex = 101;
            // 
            // txtTrigPrice1
            // 
            this.txtTrigPrice1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTrigPrice1.Location = new System.Drawing.Point(824, 3);
            this.txtTrigPrice1.MaxLength = 9;
            this.txtTrigPrice1.Name = "txtTrigPrice1";
            this.txtTrigPrice1.Size = new System.Drawing.Size(55, 20);
            this.txtTrigPrice1.TabIndex = 12;
            this.txtTrigPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboValidityL1
            // 
            this.cboValidityL1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValidityL1.FormattingEnabled = true;
            this.cboValidityL1.Location = new System.Drawing.Point(668, 3);
            this.cboValidityL1.Name = "cboValidityL1";
            this.cboValidityL1.Size = new System.Drawing.Size(47, 21);
            this.cboValidityL1.TabIndex = 9;
            // 
            // cboTradingAccountL1
            // 
            this.cboTradingAccountL1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTradingAccountL1.FormattingEnabled = true;
            this.cboTradingAccountL1.Location = new System.Drawing.Point(161, 3);
            this.cboTradingAccountL1.Name = "cboTradingAccountL1";
            this.cboTradingAccountL1.Size = new System.Drawing.Size(97, 21);
            this.cboTradingAccountL1.TabIndex = 2;
            // 
            // cboExchangeL1
            // 
            this.cboExchangeL1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchangeL1.FormattingEnabled = true;
            this.cboExchangeL1.Location = new System.Drawing.Point(92, 3);
            this.cboExchangeL1.Name = "cboExchangeL1";
            this.cboExchangeL1.Size = new System.Drawing.Size(69, 21);
            this.cboExchangeL1.TabIndex = 1;
            // 
            // lblleg1
            // 
            this.lblleg1.AutoSize = true;
            this.lblleg1.BackColor = System.Drawing.Color.Transparent;
            this.lblleg1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblleg1.ForeColor = System.Drawing.Color.White;
            this.lblleg1.Location = new System.Drawing.Point(1, 7);
            this.lblleg1.Name = "lblleg1";
            this.lblleg1.Size = new System.Drawing.Size(39, 13);
            this.lblleg1.TabIndex = 75;
            this.lblleg1.Text = "Leg 1";
            // 
            // cboInstrumentName1
            // 
            this.cboInstrumentName1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrumentName1.FormattingEnabled = true;
            this.cboInstrumentName1.Location = new System.Drawing.Point(259, 3);
            this.cboInstrumentName1.Name = "cboInstrumentName1";
            this.cboInstrumentName1.Size = new System.Drawing.Size(77, 21);
            this.cboInstrumentName1.TabIndex = 3;
            // 
            // txtPrice1
            // 
            this.txtPrice1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPrice1.Location = new System.Drawing.Point(767, 3);
            this.txtPrice1.MaxLength = 9;
            this.txtPrice1.Name = "txtPrice1";
            this.txtPrice1.Size = new System.Drawing.Size(55, 20);
            this.txtPrice1.TabIndex = 11;
            this.txtPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalQty1
            // 
            this.txtTotalQty1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTotalQty1.Location = new System.Drawing.Point(716, 3);
            this.txtTotalQty1.MaxLength = 8;
            this.txtTotalQty1.Name = "txtTotalQty1";
            this.txtTotalQty1.Size = new System.Drawing.Size(49, 20);
            this.txtTotalQty1.TabIndex = 10;
            this.txtTotalQty1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboStrikePrice1
            // 
            this.cboStrikePrice1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrikePrice1.FormattingEnabled = true;
            this.cboStrikePrice1.Location = new System.Drawing.Point(552, 3);
            this.cboStrikePrice1.Name = "cboStrikePrice1";
            this.cboStrikePrice1.Size = new System.Drawing.Size(66, 21);
            this.cboStrikePrice1.TabIndex = 7;
            // 
            // txtSeries1
            // 
            this.txtSeries1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeries1.Location = new System.Drawing.Point(435, 3);
            this.txtSeries1.MaxLength = 2;
            this.txtSeries1.Name = "txtSeries1";
            this.txtSeries1.Size = new System.Drawing.Size(30, 20);
            this.txtSeries1.TabIndex = 5;
            // 
            // cboOptType1
            // 
            this.cboOptType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptType1.FormattingEnabled = true;
            this.cboOptType1.Location = new System.Drawing.Point(619, 3);
            this.cboOptType1.Name = "cboOptType1";
            this.cboOptType1.Size = new System.Drawing.Size(49, 21);
            this.cboOptType1.TabIndex = 8;
            // 
            // cboBuySell1
            // 
            this.cboBuySell1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell1.FormattingEnabled = true;
            this.cboBuySell1.Location = new System.Drawing.Point(41, 3);
            this.cboBuySell1.Name = "cboBuySell1";
            this.cboBuySell1.Size = new System.Drawing.Size(51, 21);
            this.cboBuySell1.TabIndex = 0;
            // 
            // txtSymbol1
            // 
            this.txtSymbol1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol1.Location = new System.Drawing.Point(337, 3);
            this.txtSymbol1.MaxLength = 12;
            this.txtSymbol1.Name = "txtSymbol1";
            this.txtSymbol1.Size = new System.Drawing.Size(97, 20);
            this.txtSymbol1.TabIndex = 4;
            // 
            // cboExpiryDate1
            // 
            this.cboExpiryDate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiryDate1.FormattingEnabled = true;
            this.cboExpiryDate1.Location = new System.Drawing.Point(466, 3);
            this.cboExpiryDate1.Name = "cboExpiryDate1";
            this.cboExpiryDate1.Size = new System.Drawing.Size(85, 21);
            this.cboExpiryDate1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.lblSeries);
            this.panel2.Controls.Add(this.lblExpiryDate);
            this.panel2.Controls.Add(this.lblPrice);
            this.panel2.Controls.Add(this.lblTotalQty);
            this.panel2.Controls.Add(this.lblStrikePrice);
            this.panel2.Controls.Add(this.lblInstrName);
            this.panel2.Controls.Add(this.lblOpt);
            this.panel2.Controls.Add(this.lblSymbol);
            this.panel2.Controls.Add(this.lblBuySell);
            this.panel2.Location = new System.Drawing.Point(6, 34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(882, 18);
            this.panel2.TabIndex = 105;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(824, 3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 13);
            this.label11.TabIndex = 67;
            this.label11.Text = "Trig. Price";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(168, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 66;
            this.label10.Text = "Trading Account";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(668, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 65;
            this.label7.Text = "Validity";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(98, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 63;
            this.label3.Text = "Exchange";
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.ForeColor = System.Drawing.Color.White;
            this.lblSeries.Location = new System.Drawing.Point(434, 3);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(36, 13);
            this.lblSeries.TabIndex = 56;
            this.lblSeries.Text = "Series";
            // 
            // lblExpiryDate
            // 
            this.lblExpiryDate.AutoSize = true;
            this.lblExpiryDate.ForeColor = System.Drawing.Color.White;
            this.lblExpiryDate.Location = new System.Drawing.Point(485, 3);
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.Size = new System.Drawing.Size(61, 13);
            this.lblExpiryDate.TabIndex = 57;
            this.lblExpiryDate.Text = "Expiry Date";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.ForeColor = System.Drawing.Color.White;
            this.lblPrice.Location = new System.Drawing.Point(781, 3);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(31, 13);
            this.lblPrice.TabIndex = 62;
            this.lblPrice.Text = "Price";
            // 
            // lblTotalQty
            // 
            this.lblTotalQty.AutoSize = true;
            this.lblTotalQty.ForeColor = System.Drawing.Color.White;
            this.lblTotalQty.Location = new System.Drawing.Point(719, 3);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Size = new System.Drawing.Size(53, 13);
            this.lblTotalQty.TabIndex = 61;
            this.lblTotalQty.Text = "Total Qty.";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.ForeColor = System.Drawing.Color.White;
            this.lblStrikePrice.Location = new System.Drawing.Point(557, 3);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(61, 13);
            this.lblStrikePrice.TabIndex = 58;
            this.lblStrikePrice.Text = "Strike Price";
            // 
            // lblInstrName
            // 
            this.lblInstrName.AutoSize = true;
            this.lblInstrName.ForeColor = System.Drawing.Color.White;
            this.lblInstrName.Location = new System.Drawing.Point(269, 3);
            this.lblInstrName.Name = "lblInstrName";
            this.lblInstrName.Size = new System.Drawing.Size(58, 13);
            this.lblInstrName.TabIndex = 54;
            this.lblInstrName.Text = "Instr.Name";
            // 
            // lblOpt
            // 
            this.lblOpt.AutoSize = true;
            this.lblOpt.ForeColor = System.Drawing.Color.White;
            this.lblOpt.Location = new System.Drawing.Point(631, 3);
            this.lblOpt.Name = "lblOpt";
            this.lblOpt.Size = new System.Drawing.Size(24, 13);
            this.lblOpt.TabIndex = 59;
            this.lblOpt.Text = "Opt";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.ForeColor = System.Drawing.Color.White;
            this.lblSymbol.Location = new System.Drawing.Point(373, 3);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(41, 13);
            this.lblSymbol.TabIndex = 55;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.ForeColor = System.Drawing.Color.White;
            this.lblBuySell.Location = new System.Drawing.Point(46, 3);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(47, 13);
            this.lblBuySell.TabIndex = 60;
            this.lblBuySell.Text = "Buy/Sell";
            // 
            // MultiLegOrderEntry
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(895, 168);
            this.Controls.Add(this.groupBox3);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MultiLegOrderEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Multi Leg Order Entry";
            this.Activated += new System.EventHandler(this.MultiLegOrderEntry_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultiLegOrderEntry_FormClosing);
            this.Load += new System.EventHandler(this.MultiLegOrderEntry_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.pnlLeg3.ResumeLayout(false);
            this.pnlLeg3.PerformLayout();
            this.pnlLeg2.ResumeLayout(false);
            this.pnlLeg2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlLeg1.ResumeLayout(false);
            this.pnlLeg1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
