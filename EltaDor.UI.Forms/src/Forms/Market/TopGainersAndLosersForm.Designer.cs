namespace EltaDor.UI.Forms.Market
{
    partial class TopGainersAndLosersForm
    {
        private System.ComponentModel.IContainer components;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.ctxtMenuTopGainers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnRefresh = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grdTopGainersTgl = new EltaDor.CustomControls.VirtualGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlGainerLooser = new System.Windows.Forms.Panel();
            this.rdbGainers = new System.Windows.Forms.RadioButton();
            this.rdbLosers = new System.Windows.Forms.RadioButton();
            this.pnlExchange = new System.Windows.Forms.Panel();
            this.cboUserSet = new System.Windows.Forms.ComboBox();
            this.cboOptionType = new System.Windows.Forms.ComboBox();
            this.cboExchangeTgl = new System.Windows.Forms.ComboBox();
            this.lblOptionType = new System.Windows.Forms.Label();
            this.cboMarketTGL = new System.Windows.Forms.ComboBox();
            this.lblInstrumentTGLF = new System.Windows.Forms.Label();
            this.lblExchTGLF = new System.Windows.Forms.Label();
            this.btnfilterbar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkLTPFilter = new System.Windows.Forms.CheckBox();
            this.lblSecuritiesCountTGLF = new System.Windows.Forms.Label();
            this.txtSecurityCnt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRangeFrom = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRangeTo = new System.Windows.Forms.TextBox();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTopGainersTgl)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlGainerLooser.SuspendLayout();
            this.pnlExchange.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctxtMenuTopGainers
            // 
            this.ctxtMenuTopGainers.Name = "ctxtMenuTopGainers";
            this.ctxtMenuTopGainers.Size = new System.Drawing.Size(61, 4);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(155, 9);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grdTopGainersTgl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 66);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(860, 245);
            this.panel2.TabIndex = 47;
            // 
            // grdTopGainersTgl
            // 
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Font.Bold = true;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle2.Name = "Standard";
            gridBaseStyle2.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Row Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            this.grdTopGainersTgl.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdTopGainersTgl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdTopGainersTgl.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdTopGainersTgl.DataSource = null;
            this.grdTopGainersTgl.DefaultColWidth = 100;
            this.grdTopGainersTgl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTopGainersTgl.HScrollPixel = true;
            this.grdTopGainersTgl.IsParentFormActive = false;
            this.grdTopGainersTgl.Location = new System.Drawing.Point(0, 0);
            this.grdTopGainersTgl.Name = "grdTopGainersTgl";
            this.grdTopGainersTgl.ReadOnly = true;
            this.grdTopGainersTgl.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdTopGainersTgl.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeIntoCode;
            this.grdTopGainersTgl.Size = new System.Drawing.Size(860, 245);
            this.grdTopGainersTgl.SmartSizeBox = false;
            this.grdTopGainersTgl.TabIndex = 47;
            this.grdTopGainersTgl.Text = "virtualGrid1";
            this.grdTopGainersTgl.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdTopGainersTgl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TopGainersAndLosersForm_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlGainerLooser);
            this.panel1.Controls.Add(this.pnlExchange);
            this.panel1.Controls.Add(this.btnfilterbar);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(860, 66);
            this.panel1.TabIndex = 3;
            // 
            // pnlGainerLooser
            // 
            this.pnlGainerLooser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlGainerLooser.Controls.Add(this.rdbGainers);
            this.pnlGainerLooser.Controls.Add(this.rdbLosers);
            this.pnlGainerLooser.Location = new System.Drawing.Point(256, 9);
            this.pnlGainerLooser.Name = "pnlGainerLooser";
            this.pnlGainerLooser.Size = new System.Drawing.Size(86, 53);
            this.pnlGainerLooser.TabIndex = 1;
            // 
            // rdbGainers
            // 
            this.rdbGainers.AutoSize = true;
            this.rdbGainers.Checked = true;
            this.rdbGainers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbGainers.Location = new System.Drawing.Point(9, 5);
            this.rdbGainers.Name = "rdbGainers";
            this.rdbGainers.Size = new System.Drawing.Size(61, 17);
            this.rdbGainers.TabIndex = 2;
            this.rdbGainers.TabStop = true;
            this.rdbGainers.Text = "&Gainers";
            this.rdbGainers.UseVisualStyleBackColor = true;
            this.rdbGainers.CheckedChanged += new System.EventHandler(this.rdbGainers_CheckedChanged);
            // 
            // rdbLosers
            // 
            this.rdbLosers.AutoSize = true;
            this.rdbLosers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbLosers.Location = new System.Drawing.Point(9, 28);
            this.rdbLosers.Name = "rdbLosers";
            this.rdbLosers.Size = new System.Drawing.Size(56, 17);
            this.rdbLosers.TabIndex = 3;
            this.rdbLosers.TabStop = true;
            this.rdbLosers.Text = "&Losers";
            this.rdbLosers.UseVisualStyleBackColor = true;
            this.rdbLosers.CheckedChanged += new System.EventHandler(this.rdbLosers_CheckedChanged);
            // 
            // pnlExchange
            // 
            this.pnlExchange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlExchange.Controls.Add(this.cboUserSet);
            this.pnlExchange.Controls.Add(this.cboOptionType);
            this.pnlExchange.Controls.Add(this.cboExchangeTgl);
            this.pnlExchange.Controls.Add(this.lblOptionType);
            this.pnlExchange.Controls.Add(this.cboMarketTGL);
            this.pnlExchange.Controls.Add(this.lblInstrumentTGLF);
            this.pnlExchange.Controls.Add(this.lblExchTGLF);
            this.pnlExchange.Location = new System.Drawing.Point(3, 9);
            this.pnlExchange.Name = "pnlExchange";
            this.pnlExchange.Size = new System.Drawing.Size(250, 53);
            this.pnlExchange.TabIndex = 0;
            // 
            // cboUserSet
            // 
            this.cboUserSet.DropDownWidth = 265;
            this.cboUserSet.FormattingEnabled = true;
            this.cboUserSet.Location = new System.Drawing.Point(51, 28);
            this.cboUserSet.Name = "cboUserSet";
            this.cboUserSet.Size = new System.Drawing.Size(195, 21);
            this.cboUserSet.TabIndex = 7;
            // 
            // cboOptionType
            // 
            this.cboOptionType.FormattingEnabled = true;
            this.cboOptionType.Location = new System.Drawing.Point(76, 28);
            this.cboOptionType.Name = "cboOptionType";
            this.cboOptionType.Size = new System.Drawing.Size(48, 21);
            this.cboOptionType.TabIndex = 6;
            // 
            // cboExchangeTgl
            // 
            this.cboExchangeTgl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboExchangeTgl.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboExchangeTgl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchangeTgl.Location = new System.Drawing.Point(36, 4);
            this.cboExchangeTgl.Name = "cboExchangeTgl";
            this.cboExchangeTgl.Size = new System.Drawing.Size(74, 21);
            this.cboExchangeTgl.TabIndex = 1;
            this.cboExchangeTgl.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // lblOptionType
            // 
            this.lblOptionType.AutoSize = true;
            this.lblOptionType.Location = new System.Drawing.Point(2, 31);
            this.lblOptionType.Name = "lblOptionType";
            this.lblOptionType.Size = new System.Drawing.Size(65, 13);
            this.lblOptionType.TabIndex = 5;
            this.lblOptionType.Text = "Option Type";
            // 
            // cboMarketTGL
            // 
            this.cboMarketTGL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarketTGL.FormattingEnabled = true;
            this.cboMarketTGL.Location = new System.Drawing.Point(160, 4);
            this.cboMarketTGL.Name = "cboMarketTGL";
            this.cboMarketTGL.Size = new System.Drawing.Size(85, 21);
            this.cboMarketTGL.TabIndex = 3;
            this.cboMarketTGL.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged);
            // 
            // lblInstrumentTGLF
            // 
            this.lblInstrumentTGLF.AutoSize = true;
            this.lblInstrumentTGLF.Location = new System.Drawing.Point(132, 7);
            this.lblInstrumentTGLF.Name = "lblInstrumentTGLF";
            this.lblInstrumentTGLF.Size = new System.Drawing.Size(26, 13);
            this.lblInstrumentTGLF.TabIndex = 2;
            this.lblInstrumentTGLF.Text = "&Seg";
            // 
            // lblExchTGLF
            // 
            this.lblExchTGLF.AutoSize = true;
            this.lblExchTGLF.Location = new System.Drawing.Point(4, 7);
            this.lblExchTGLF.Name = "lblExchTGLF";
            this.lblExchTGLF.Size = new System.Drawing.Size(34, 13);
            this.lblExchTGLF.TabIndex = 0;
            this.lblExchTGLF.Text = "Ex&ch:";
            // 
            // btnfilterbar
            // 
            this.btnfilterbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnfilterbar.AutoSize = true;
            this.btnfilterbar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnfilterbar.Location = new System.Drawing.Point(756, -8);
            this.btnfilterbar.Name = "btnfilterbar";
            this.btnfilterbar.Size = new System.Drawing.Size(104, 23);
            this.btnfilterbar.TabIndex = 11;
            this.btnfilterbar.Text = "Maximize Filter Bar";
            this.btnfilterbar.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnfilterbar.UseVisualStyleBackColor = true;
            this.btnfilterbar.Click += new System.EventHandler(this.btnfilterbar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkLTPFilter);
            this.groupBox1.Controls.Add(this.lblSecuritiesCountTGLF);
            this.groupBox1.Controls.Add(this.txtSecurityCnt);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtRangeFrom);
            this.groupBox1.Controls.Add(this.btnRefresh);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtRangeTo);
            this.groupBox1.Location = new System.Drawing.Point(345, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(234, 59);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // chkLTPFilter
            // 
            this.chkLTPFilter.AutoSize = true;
            this.chkLTPFilter.Location = new System.Drawing.Point(7, 40);
            this.chkLTPFilter.Name = "chkLTPFilter";
            this.chkLTPFilter.Size = new System.Drawing.Size(52, 17);
            this.chkLTPFilter.TabIndex = 4;
            this.chkLTPFilter.Text = "LTP :";
            this.chkLTPFilter.UseVisualStyleBackColor = true;
            this.chkLTPFilter.CheckedChanged += new System.EventHandler(this.chkLTPFilter_CheckedChanged);
            this.chkLTPFilter.Click += new System.EventHandler(this.chkLTPFilter_Click);
            // 
            // lblSecuritiesCountTGLF
            // 
            this.lblSecuritiesCountTGLF.AutoSize = true;
            this.lblSecuritiesCountTGLF.Location = new System.Drawing.Point(4, 14);
            this.lblSecuritiesCountTGLF.Name = "lblSecuritiesCountTGLF";
            this.lblSecuritiesCountTGLF.Size = new System.Drawing.Size(78, 13);
            this.lblSecuritiesCountTGLF.TabIndex = 0;
            this.lblSecuritiesCountTGLF.Text = "&No (s) Records";
            // 
            // txtSecurityCnt
            // 
            this.txtSecurityCnt.Location = new System.Drawing.Point(87, 11);
            this.txtSecurityCnt.MaxLength = 3;
            this.txtSecurityCnt.Name = "txtSecurityCnt";
            this.txtSecurityCnt.Size = new System.Drawing.Size(44, 20);
            this.txtSecurityCnt.TabIndex = 1;
            this.txtSecurityCnt.Text = "10";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(58, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "&From:";
            // 
            // txtRangeFrom
            // 
            this.txtRangeFrom.Location = new System.Drawing.Point(97, 37);
            this.txtRangeFrom.MaxLength = 9;
            this.txtRangeFrom.Name = "txtRangeFrom";
            this.txtRangeFrom.Size = new System.Drawing.Size(38, 20);
            this.txtRangeFrom.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(141, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "&To:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtRangeTo
            // 
            this.txtRangeTo.Location = new System.Drawing.Point(170, 37);
            this.txtRangeTo.MaxLength = 9;
            this.txtRangeTo.Name = "txtRangeTo";
            this.txtRangeTo.Size = new System.Drawing.Size(38, 20);
            this.txtRangeTo.TabIndex = 8;
            // 
            // TopGainersAndLosersForm
            // 
            this.AcceptButton = this.btnRefresh;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 311);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(122, 154);
            this.MaximizeBox = false;
            this.Name = "TopGainersAndLosersForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Top Gainers Lossers";
            this.Load += new System.EventHandler(this.TopGainersAndLosersForm_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTopGainersTgl)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlGainerLooser.ResumeLayout(false);
            this.pnlGainerLooser.PerformLayout();
            this.pnlExchange.ResumeLayout(false);
            this.pnlExchange.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbLosers;
        private System.Windows.Forms.CheckBox chkLTPFilter;
        private System.Windows.Forms.RadioButton rdbGainers;
        private System.Windows.Forms.Label lblSecuritiesCountTGLF;
        private System.Windows.Forms.TextBox txtSecurityCnt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRangeFrom;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRangeTo;
        private System.Windows.Forms.ComboBox cboExchangeTgl;
        private System.Windows.Forms.Label lblExchTGLF;
        private System.Windows.Forms.Label lblInstrumentTGLF;
        private System.Windows.Forms.ComboBox cboMarketTGL;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuTopGainers;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblOptionType;
        private System.Windows.Forms.ComboBox cboOptionType;
        private System.Windows.Forms.Panel panel2;
        private EltaDor.CustomControls.VirtualGrid grdTopGainersTgl;
        private System.Windows.Forms.Button btnfilterbar;
        private System.Windows.Forms.Panel pnlGainerLooser;
        private System.Windows.Forms.Panel pnlExchange;
        private System.Windows.Forms.ComboBox cboUserSet;
    }
}
