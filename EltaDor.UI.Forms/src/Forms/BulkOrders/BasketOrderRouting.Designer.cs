namespace EltaDor.UI.Forms.BulkOrders
{
    partial class BasketOrderRouting : EltaDor.UI.Forms.Base.BaseForm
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
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.cxtBasketTrade = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTipBasketTrading = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grdBasketTrading = new EltaDor.CustomControls.VirtualGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblDelvType = new System.Windows.Forms.Label();
            this.lblProductType = new System.Windows.Forms.Label();
            this.cboProductType = new System.Windows.Forms.ComboBox();
            this.cboDelvType = new System.Windows.Forms.ComboBox();
            this.grpBoxDefineBasket = new System.Windows.Forms.GroupBox();
            this.lblNiftyValue = new System.Windows.Forms.Label();
            this.lblBasketValue = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.rdbValue = new System.Windows.Forms.RadioButton();
            this.rdbQty = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtWeightage = new System.Windows.Forms.TextBox();
            this.lblWeightage = new System.Windows.Forms.Label();
            this.lblSecurity = new System.Windows.Forms.Label();
            this.txtLimitPrice = new System.Windows.Forms.TextBox();
            this.btnModifyAll = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.txtCounterTouchLine = new System.Windows.Forms.TextBox();
            this.lblBS = new System.Windows.Forms.Label();
            this.rdbCounterTouchLine = new System.Windows.Forms.RadioButton();
            this.rdbLimitPrice = new System.Windows.Forms.RadioButton();
            this.rdbPerOfCounterTouchline = new System.Windows.Forms.RadioButton();
            this.cboBS = new System.Windows.Forms.ComboBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.lblProCli = new System.Windows.Forms.Label();
            this.txtSubBroker = new System.Windows.Forms.TextBox();
            this.lblSubBroker = new System.Windows.Forms.Label();
            this.txtSettlor = new System.Windows.Forms.TextBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblSettlor = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.lblMarketSegment = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtInstrName = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.txtWtg = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.cboMarketSegment = new System.Windows.Forms.ComboBox();
            this.lblInstrName = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBasketTrading)).BeginInit();
            this.panel2.SuspendLayout();
            this.grpBoxDefineBasket.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cxtBasketTrade
            // 
            this.cxtBasketTrade.Name = "cxtBasketTrade";
            this.cxtBasketTrade.Size = new System.Drawing.Size(61, 4);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdBasketTrading);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(894, 410);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // grdBasketTrading
            // 
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Font.Bold = true;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184)))))
            , System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Top;
            gridBaseStyle2.Name = "Standard";
            gridBaseStyle2.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Row Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184)))))
            , System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            this.grdBasketTrading.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdBasketTrading.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdBasketTrading.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdBasketTrading.DataSource = null;
            this.grdBasketTrading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBasketTrading.IsParentFormActive = false;
            this.grdBasketTrading.Location = new System.Drawing.Point(3, 93);
            this.grdBasketTrading.Name = "grdBasketTrading";
            this.grdBasketTrading.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdBasketTrading.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.CurrentRecordOnly;
            this.grdBasketTrading.Size = new System.Drawing.Size(888, 171);
            this.grdBasketTrading.SmartSizeBox = false;
            this.grdBasketTrading.TabIndex = 54;
            this.grdBasketTrading.TabStop = false;
            this.grdBasketTrading.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblDelvType);
            this.panel2.Controls.Add(this.lblProductType);
            this.panel2.Controls.Add(this.cboProductType);
            this.panel2.Controls.Add(this.cboDelvType);
            this.panel2.Controls.Add(this.grpBoxDefineBasket);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.btnSubmit);
            this.panel2.Controls.Add(this.cboProCli);
            this.panel2.Controls.Add(this.lblProCli);
            this.panel2.Controls.Add(this.txtSubBroker);
            this.panel2.Controls.Add(this.lblSubBroker);
            this.panel2.Controls.Add(this.txtSettlor);
            this.panel2.Controls.Add(this.lblClient);
            this.panel2.Controls.Add(this.txtClient);
            this.panel2.Controls.Add(this.lblSettlor);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 264);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(888, 143);
            this.panel2.TabIndex = 53;
            // 
            // lblDelvType
            // 
            this.lblDelvType.AutoSize = true;
            this.lblDelvType.BackColor = System.Drawing.Color.Transparent;
            this.lblDelvType.Location = new System.Drawing.Point(383, 98);
            this.lblDelvType.Name = "lblDelvType";
            this.lblDelvType.Size = new System.Drawing.Size(56, 13);
            this.lblDelvType.TabIndex = 47;
            this.lblDelvType.Text = "&Delv Type";
            // 
            // lblProductType
            // 
            this.lblProductType.AutoSize = true;
            this.lblProductType.BackColor = System.Drawing.Color.Transparent;
            this.lblProductType.Location = new System.Drawing.Point(287, 98);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(71, 13);
            this.lblProductType.TabIndex = 45;
            this.lblProductType.Text = "Prod&uct Type";
            // 
            // cboProductType
            // 
            this.cboProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProductType.FormattingEnabled = true;
            this.cboProductType.Location = new System.Drawing.Point(281, 114);
            this.cboProductType.Name = "cboProductType";
            this.cboProductType.Size = new System.Drawing.Size(84, 21);
            this.cboProductType.TabIndex = 46;
            // 
            // cboDelvType
            // 
            this.cboDelvType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDelvType.FormattingEnabled = true;
            this.cboDelvType.Location = new System.Drawing.Point(371, 114);
            this.cboDelvType.Name = "cboDelvType";
            this.cboDelvType.Size = new System.Drawing.Size(84, 21);
            this.cboDelvType.TabIndex = 48;
            // 
            // grpBoxDefineBasket
            // 
            this.grpBoxDefineBasket.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxDefineBasket.Controls.Add(this.lblNiftyValue);
            this.grpBoxDefineBasket.Controls.Add(this.lblBasketValue);
            this.grpBoxDefineBasket.Controls.Add(this.btnRefresh);
            this.grpBoxDefineBasket.Controls.Add(this.txtValue);
            this.grpBoxDefineBasket.Controls.Add(this.txtQty);
            this.grpBoxDefineBasket.Controls.Add(this.rdbValue);
            this.grpBoxDefineBasket.Controls.Add(this.rdbQty);
            this.grpBoxDefineBasket.Controls.Add(this.label1);
            this.grpBoxDefineBasket.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpBoxDefineBasket.Location = new System.Drawing.Point(12, 6);
            this.grpBoxDefineBasket.Name = "grpBoxDefineBasket";
            this.grpBoxDefineBasket.Size = new System.Drawing.Size(320, 90);
            this.grpBoxDefineBasket.TabIndex = 44;
            this.grpBoxDefineBasket.TabStop = false;
            this.grpBoxDefineBasket.Text = "Define Basket";
            // 
            // lblNiftyValue
            // 
            this.lblNiftyValue.AutoSize = true;
            this.lblNiftyValue.Location = new System.Drawing.Point(242, 38);
            this.lblNiftyValue.Name = "lblNiftyValue";
            this.lblNiftyValue.Size = new System.Drawing.Size(55, 13);
            this.lblNiftyValue.TabIndex = 7;
            this.lblNiftyValue.Text = "NiftyValue";
            // 
            // lblBasketValue
            // 
            this.lblBasketValue.AutoSize = true;
            this.lblBasketValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBasketValue.ForeColor = System.Drawing.Color.Blue;
            this.lblBasketValue.Location = new System.Drawing.Point(133, 17);
            this.lblBasketValue.Name = "lblBasketValue";
            this.lblBasketValue.Size = new System.Drawing.Size(0, 13);
            this.lblBasketValue.TabIndex = 6;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(237, 59);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 5;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(131, 59);
            this.txtValue.MaxLength = 8;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(100, 20);
            this.txtValue.TabIndex = 4;
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(131, 36);
            this.txtQty.MaxLength = 6;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(100, 20);
            this.txtQty.TabIndex = 2;
            // 
            // rdbValue
            // 
            this.rdbValue.AutoSize = true;
            this.rdbValue.Location = new System.Drawing.Point(9, 59);
            this.rdbValue.Name = "rdbValue";
            this.rdbValue.Size = new System.Drawing.Size(104, 17);
            this.rdbValue.TabIndex = 3;
            this.rdbValue.TabStop = true;
            this.rdbValue.Text = "By &Value (In Rs.)";
            this.rdbValue.UseVisualStyleBackColor = true;
            // 
            // rdbQty
            // 
            this.rdbQty.AutoSize = true;
            this.rdbQty.Location = new System.Drawing.Point(9, 36);
            this.rdbQty.Name = "rdbQty";
            this.rdbQty.Size = new System.Drawing.Size(119, 17);
            this.rdbQty.TabIndex = 1;
            this.rdbQty.TabStop = true;
            this.rdbQty.Text = "By &Qty (In Nifty Pts.)";
            this.rdbQty.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Basket Value (in Rs.) :";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtWeightage);
            this.groupBox2.Controls.Add(this.lblWeightage);
            this.groupBox2.Controls.Add(this.lblSecurity);
            this.groupBox2.Controls.Add(this.txtLimitPrice);
            this.groupBox2.Controls.Add(this.btnModifyAll);
            this.groupBox2.Controls.Add(this.btnModify);
            this.groupBox2.Controls.Add(this.txtCounterTouchLine);
            this.groupBox2.Controls.Add(this.lblBS);
            this.groupBox2.Controls.Add(this.rdbCounterTouchLine);
            this.groupBox2.Controls.Add(this.rdbLimitPrice);
            this.groupBox2.Controls.Add(this.rdbPerOfCounterTouchline);
            this.groupBox2.Controls.Add(this.cboBS);
            this.groupBox2.Location = new System.Drawing.Point(338, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(377, 90);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Modify Security Details";
            // 
            // txtWeightage
            // 
            this.txtWeightage.Location = new System.Drawing.Point(277, 15);
            this.txtWeightage.Name = "txtWeightage";
            this.txtWeightage.Size = new System.Drawing.Size(85, 20);
            this.txtWeightage.TabIndex = 17;
            // 
            // lblWeightage
            // 
            this.lblWeightage.AutoSize = true;
            this.lblWeightage.Location = new System.Drawing.Point(215, 18);
            this.lblWeightage.Name = "lblWeightage";
            this.lblWeightage.Size = new System.Drawing.Size(59, 13);
            this.lblWeightage.TabIndex = 8;
            this.lblWeightage.Text = "Weightage";
            // 
            // lblSecurity
            // 
            this.lblSecurity.AutoSize = true;
            this.lblSecurity.Location = new System.Drawing.Point(8, 21);
            this.lblSecurity.Name = "lblSecurity";
            this.lblSecurity.Size = new System.Drawing.Size(0, 13);
            this.lblSecurity.TabIndex = 7;
            // 
            // txtLimitPrice
            // 
            this.txtLimitPrice.Location = new System.Drawing.Point(88, 61);
            this.txtLimitPrice.MaxLength = 11;
            this.txtLimitPrice.Name = "txtLimitPrice";
            this.txtLimitPrice.Size = new System.Drawing.Size(84, 20);
            this.txtLimitPrice.TabIndex = 4;
            // 
            // btnModifyAll
            // 
            this.btnModifyAll.Location = new System.Drawing.Point(287, 60);
            this.btnModifyAll.Name = "btnModifyAll";
            this.btnModifyAll.Size = new System.Drawing.Size(75, 23);
            this.btnModifyAll.TabIndex = 6;
            this.btnModifyAll.Text = "Modif&y All";
            this.btnModifyAll.UseVisualStyleBackColor = true;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(207, 61);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 5;
            this.btnModify.Text = "&Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            // 
            // txtCounterTouchLine
            // 
            this.txtCounterTouchLine.Location = new System.Drawing.Point(278, 38);
            this.txtCounterTouchLine.MaxLength = 3;
            this.txtCounterTouchLine.Name = "txtCounterTouchLine";
            this.txtCounterTouchLine.Size = new System.Drawing.Size(84, 20);
            this.txtCounterTouchLine.TabIndex = 2;
            // 
            // lblBS
            // 
            this.lblBS.AutoSize = true;
            this.lblBS.Location = new System.Drawing.Point(130, 21);
            this.lblBS.Name = "lblBS";
            this.lblBS.Size = new System.Drawing.Size(26, 13);
            this.lblBS.TabIndex = 2;
            this.lblBS.Text = "&B/S";
            // 
            // rdbCounterTouchLine
            // 
            this.rdbCounterTouchLine.AutoSize = true;
            this.rdbCounterTouchLine.Location = new System.Drawing.Point(9, 40);
            this.rdbCounterTouchLine.Name = "rdbCounterTouchLine";
            this.rdbCounterTouchLine.Size = new System.Drawing.Size(116, 17);
            this.rdbCounterTouchLine.TabIndex = 0;
            this.rdbCounterTouchLine.TabStop = true;
            this.rdbCounterTouchLine.Text = "&Counter TouchLine";
            this.rdbCounterTouchLine.UseVisualStyleBackColor = true;
            // 
            // rdbLimitPrice
            // 
            this.rdbLimitPrice.AutoSize = true;
            this.rdbLimitPrice.Location = new System.Drawing.Point(9, 63);
            this.rdbLimitPrice.Name = "rdbLimitPrice";
            this.rdbLimitPrice.Size = new System.Drawing.Size(73, 17);
            this.rdbLimitPrice.TabIndex = 3;
            this.rdbLimitPrice.TabStop = true;
            this.rdbLimitPrice.Text = "&Limit Price";
            this.rdbLimitPrice.UseVisualStyleBackColor = true;
            // 
            // rdbPerOfCounterTouchline
            // 
            this.rdbPerOfCounterTouchline.AutoSize = true;
            this.rdbPerOfCounterTouchline.Location = new System.Drawing.Point(141, 40);
            this.rdbPerOfCounterTouchline.Name = "rdbPerOfCounterTouchline";
            this.rdbPerOfCounterTouchline.Size = new System.Drawing.Size(141, 17);
            this.rdbPerOfCounterTouchline.TabIndex = 1;
            this.rdbPerOfCounterTouchline.TabStop = true;
            this.rdbPerOfCounterTouchline.Text = "% &Of Counter TouchLine";
            this.rdbPerOfCounterTouchline.UseVisualStyleBackColor = true;
            // 
            // cboBS
            // 
            this.cboBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBS.FormattingEnabled = true;
            this.cboBS.Items.AddRange(new object[] {
            "BUY",
            "SELL"});
            this.cboBS.Location = new System.Drawing.Point(162, 15);
            this.cboBS.Name = "cboBS";
            this.cboBS.Size = new System.Drawing.Size(52, 21);
            this.cboBS.TabIndex = 3;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(556, 112);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 43;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            // 
            // cboProCli
            // 
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Location = new System.Drawing.Point(15, 115);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(52, 21);
            this.cboProCli.TabIndex = 36;
            // 
            // lblProCli
            // 
            this.lblProCli.AutoSize = true;
            this.lblProCli.Location = new System.Drawing.Point(24, 99);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Size = new System.Drawing.Size(39, 13);
            this.lblProCli.TabIndex = 35;
            this.lblProCli.Text = "&Pro/Cli";
            // 
            // txtSubBroker
            // 
            this.txtSubBroker.Location = new System.Drawing.Point(73, 115);
            this.txtSubBroker.Name = "txtSubBroker";
            this.txtSubBroker.Size = new System.Drawing.Size(96, 20);
            this.txtSubBroker.TabIndex = 38;
            // 
            // lblSubBroker
            // 
            this.lblSubBroker.AutoSize = true;
            this.lblSubBroker.Location = new System.Drawing.Point(87, 99);
            this.lblSubBroker.Name = "lblSubBroker";
            this.lblSubBroker.Size = new System.Drawing.Size(60, 13);
            this.lblSubBroker.TabIndex = 37;
            this.lblSubBroker.Text = "Sub &Broker";
            // 
            // txtSettlor
            // 
            this.txtSettlor.Location = new System.Drawing.Point(461, 114);
            this.txtSettlor.Name = "txtSettlor";
            this.txtSettlor.Size = new System.Drawing.Size(87, 20);
            this.txtSettlor.TabIndex = 42;
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(199, 99);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(33, 13);
            this.lblClient.TabIndex = 39;
            this.lblClient.Text = "Cli&ent";
            // 
            // txtClient
            // 
            this.txtClient.Location = new System.Drawing.Point(175, 115);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(100, 20);
            this.txtClient.TabIndex = 40;
            // 
            // lblSettlor
            // 
            this.lblSettlor.AutoSize = true;
            this.lblSettlor.Location = new System.Drawing.Point(479, 98);
            this.lblSettlor.Name = "lblSettlor";
            this.lblSettlor.Size = new System.Drawing.Size(37, 13);
            this.lblSettlor.TabIndex = 41;
            this.lblSettlor.Text = "Se&ttlor";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Controls.Add(this.btnRemoveAll);
            this.panel1.Controls.Add(this.btnCreate);
            this.panel1.Controls.Add(this.btnLoad);
            this.panel1.Controls.Add(this.cboBuySell);
            this.panel1.Controls.Add(this.txtSymbol);
            this.panel1.Controls.Add(this.lblMarketSegment);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.txtInstrName);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.lblSymbol);
            this.panel1.Controls.Add(this.lblCode);
            this.panel1.Controls.Add(this.lblBuySell);
            this.panel1.Controls.Add(this.txtWtg);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.cboMarketSegment);
            this.panel1.Controls.Add(this.lblInstrName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(888, 77);
            this.panel1.TabIndex = 52;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(68, 47);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(62, 23);
            this.btnRemove.TabIndex = 65;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Location = new System.Drawing.Point(133, 47);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(70, 23);
            this.btnRemoveAll.TabIndex = 66;
            this.btnRemoveAll.Text = "Re&move All";
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(207, 47);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(80, 23);
            this.btnCreate.TabIndex = 67;
            this.btnCreate.Text = "&Clear Basket";
            this.btnCreate.UseVisualStyleBackColor = true;
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(371, 47);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 69;
            this.btnLoad.Text = "&Load Basket";
            this.btnLoad.UseVisualStyleBackColor = true;
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Location = new System.Drawing.Point(333, 21);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(51, 21);
            this.cboBuySell.TabIndex = 61;
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(158, 21);
            this.txtSymbol.MaxLength = 12;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(171, 20);
            this.txtSymbol.TabIndex = 59;
            // 
            // lblMarketSegment
            // 
            this.lblMarketSegment.AutoSize = true;
            this.lblMarketSegment.Location = new System.Drawing.Point(14, 5);
            this.lblMarketSegment.Name = "lblMarketSegment";
            this.lblMarketSegment.Size = new System.Drawing.Size(85, 13);
            this.lblMarketSegment.TabIndex = 52;
            this.lblMarketSegment.Text = "Market Segment";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(15, 47);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(49, 23);
            this.btnAdd.TabIndex = 64;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // txtInstrName
            // 
            this.txtInstrName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInstrName.Location = new System.Drawing.Point(10, 21);
            this.txtInstrName.MaxLength = 6;
            this.txtInstrName.Name = "txtInstrName";
            this.txtInstrName.Size = new System.Drawing.Size(25, 20);
            this.txtInstrName.TabIndex = 55;
            this.txtInstrName.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(290, 47);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.TabIndex = 68;
            this.btnSave.Text = "&Save Basket";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(210, 5);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(41, 13);
            this.lblSymbol.TabIndex = 58;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(107, 5);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(32, 13);
            this.lblCode.TabIndex = 56;
            this.lblCode.Text = "Code";
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Location = new System.Drawing.Point(333, 6);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(47, 13);
            this.lblBuySell.TabIndex = 60;
            this.lblBuySell.Text = "Buy/Sell";
            // 
            // txtWtg
            // 
            this.txtWtg.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtWtg.Location = new System.Drawing.Point(387, 21);
            this.txtWtg.MaxLength = 3;
            this.txtWtg.Name = "txtWtg";
            this.txtWtg.Size = new System.Drawing.Size(87, 20);
            this.txtWtg.TabIndex = 63;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(397, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 62;
            this.label2.Text = "Weightage";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(102, 21);
            this.txtCode.MaxLength = 12;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(52, 20);
            this.txtCode.TabIndex = 57;
            // 
            // cboMarketSegment
            // 
            this.cboMarketSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarketSegment.FormattingEnabled = true;
            this.cboMarketSegment.Location = new System.Drawing.Point(14, 21);
            this.cboMarketSegment.Name = "cboMarketSegment";
            this.cboMarketSegment.Size = new System.Drawing.Size(84, 21);
            this.cboMarketSegment.TabIndex = 53;
            // 
            // lblInstrName
            // 
            this.lblInstrName.AutoSize = true;
            this.lblInstrName.Location = new System.Drawing.Point(6, 6);
            this.lblInstrName.Name = "lblInstrName";
            this.lblInstrName.Size = new System.Drawing.Size(58, 13);
            this.lblInstrName.TabIndex = 54;
            this.lblInstrName.Text = "Instr.Name";
            this.lblInstrName.Visible = false;
            // 
            // BasketOrderRouting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(894, 410);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "BasketOrderRouting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Basket Trading Form";
            this.Load += new System.EventHandler(this.BasketTradingForm_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBasketTrading)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grpBoxDefineBasket.ResumeLayout(false);
            this.grpBoxDefineBasket.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.ContextMenuStrip cxtBasketTrade;
        private System.Windows.Forms.ToolTip toolTipBasketTrading;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox grpBoxDefineBasket;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblBasketValue;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.RadioButton rdbValue;
        private System.Windows.Forms.RadioButton rdbQty;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSecurity;
        private System.Windows.Forms.TextBox txtLimitPrice;
        private System.Windows.Forms.Button btnModifyAll;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.TextBox txtCounterTouchLine;
        private System.Windows.Forms.Label lblBS;
        private System.Windows.Forms.RadioButton rdbCounterTouchLine;
        private System.Windows.Forms.RadioButton rdbLimitPrice;
        private System.Windows.Forms.RadioButton rdbPerOfCounterTouchline;
        private System.Windows.Forms.ComboBox cboBS;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.TextBox txtSubBroker;
        private System.Windows.Forms.Label lblSubBroker;
        private System.Windows.Forms.TextBox txtSettlor;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Label lblSettlor;
        private System.Windows.Forms.Label lblDelvType;
        private System.Windows.Forms.Label lblProductType;
        private System.Windows.Forms.ComboBox cboProductType;
        private System.Windows.Forms.ComboBox cboDelvType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNiftyValue;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnRemoveAll;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Label lblMarketSegment;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtInstrName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.TextBox txtWtg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.ComboBox cboMarketSegment;
        private System.Windows.Forms.Label lblInstrName;
        private System.Windows.Forms.TextBox txtWeightage;
        private System.Windows.Forms.Label lblWeightage;
        private EltaDor.CustomControls.VirtualGrid grdBasketTrading;
    }
}
