namespace EltaDor.UI.Forms.Orders
{
    partial class OrderPool
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle6 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle7 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle8 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.pnlInnerTop = new System.Windows.Forms.Panel();
            this.ctxtMenuOrderPool = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.virtualGrid1 = new EltaDor.CustomControls.VirtualGrid();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlGrids = new System.Windows.Forms.Panel();
            this.grdOrderPool = new EltaDor.CustomControls.VirtualGrid();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnPickAll = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlInnerT = new System.Windows.Forms.Panel();
            this.grpOrderPool = new System.Windows.Forms.GroupBox();
            this.lblClientName = new System.Windows.Forms.Label();
            this.cboClientName = new System.Windows.Forms.ComboBox();
            this.lblExchOP = new System.Windows.Forms.Label();
            this.btnRefresh1 = new System.Windows.Forms.Button();
            this.cboSourceID = new System.Windows.Forms.ComboBox();
            this.lblSourceIDOP = new System.Windows.Forms.Label();
            this.cboOrderType = new System.Windows.Forms.ComboBox();
            this.lblOrderTypeOP = new System.Windows.Forms.Label();
            this.cboExchangeOP = new System.Windows.Forms.ComboBox();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualGrid1)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderPool)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlInnerT.SuspendLayout();
            this.grpOrderPool.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInnerTop
            // 
            this.pnlInnerTop.Location = new System.Drawing.Point(3, 3);
            this.pnlInnerTop.Name = "pnlInnerTop";
            this.pnlInnerTop.Size = new System.Drawing.Size(875, 41);
            this.pnlInnerTop.TabIndex = 0;
            // 
            // ctxtMenuOrderPool
            // 
            this.ctxtMenuOrderPool.Name = "ctxtMenuOrderPool";
            this.ctxtMenuOrderPool.Size = new System.Drawing.Size(61, 4);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.virtualGrid1);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 77);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(860, 233);
            this.pnlGrid.TabIndex = 0;
            // 
            // virtualGrid1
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
            this.virtualGrid1.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.virtualGrid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.virtualGrid1.DataSource = ((EltaDor.Framework.Views.VirtualGridDataView)(null));
            this.virtualGrid1.Dock = System.Windows.Forms.DockStyle.Top;
            this.virtualGrid1.IsParentFormActive = false;
            this.virtualGrid1.Location = new System.Drawing.Point(0, 0);
            this.virtualGrid1.Name = "virtualGrid1";
            this.virtualGrid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 25)});
            this.virtualGrid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeIntoCode;
            this.virtualGrid1.Size = new System.Drawing.Size(860, 193);
            this.virtualGrid1.SmartSizeBox = false;
            this.virtualGrid1.TabIndex = 0;
            this.virtualGrid1.Text = "virtualGrid1";
            this.virtualGrid1.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dotted;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(963, 345);
            this.pnlMain.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlGrids);
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(963, 306);
            this.panel1.TabIndex = 3;
            // 
            // pnlGrids
            // 
            this.pnlGrids.Controls.Add(this.grdOrderPool);
            this.pnlGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrids.Location = new System.Drawing.Point(0, 0);
            this.pnlGrids.Name = "pnlGrids";
            this.pnlGrids.Size = new System.Drawing.Size(963, 270);
            this.pnlGrids.TabIndex = 1;
            // 
            // grdOrderPool
            // 
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle6.Name = "Standard";
            gridBaseStyle6.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle6.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle7.Name = "Column Header";
            gridBaseStyle7.StyleInfo.BaseStyle = "Header";
            gridBaseStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle8.Name = "Row Header";
            gridBaseStyle8.StyleInfo.BaseStyle = "Header";
            gridBaseStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle8.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            this.grdOrderPool.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle5,
            gridBaseStyle6,
            gridBaseStyle7,
            gridBaseStyle8});
            this.grdOrderPool.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdOrderPool.DataSource = ((EltaDor.Framework.Views.VirtualGridDataView)(null));
            this.grdOrderPool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOrderPool.IsParentFormActive = false;
            this.grdOrderPool.Location = new System.Drawing.Point(0, 0);
            this.grdOrderPool.Name = "grdOrderPool";
            this.grdOrderPool.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 25)});
            this.grdOrderPool.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeIntoCode;
            this.grdOrderPool.Size = new System.Drawing.Size(963, 270);
            this.grdOrderPool.SmartSizeBox = false;
            this.grdOrderPool.TabIndex = 0;
            this.grdOrderPool.TabStop = false;
            this.grdOrderPool.Text = "virtualGrid2";
            this.grdOrderPool.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dotted;
            this.grdOrderPool.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdOrderPool_KeyDown);
            this.grdOrderPool.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdOrderPool_MouseDown);
            this.grdOrderPool.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.grdOrderPool_PreviewKeyDown);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnPickAll);
            this.pnlButtons.Controls.Add(this.button1);
            this.pnlButtons.Controls.Add(this.toolStrip1);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 270);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(963, 36);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnPickAll
            // 
            this.btnPickAll.Location = new System.Drawing.Point(12, 6);
            this.btnPickAll.Name = "btnPickAll";
            this.btnPickAll.Size = new System.Drawing.Size(91, 23);
            this.btnPickAll.TabIndex = 0;
            this.btnPickAll.Text = "Pick Selected";
            this.btnPickAll.UseVisualStyleBackColor = true;
            this.btnPickAll.Visible = false;
            this.btnPickAll.Click += new System.EventHandler(this.btnPickAll_Click_1);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(680, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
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
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.TabStop = true;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlInnerT);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(963, 39);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlInnerT
            // 
            this.pnlInnerT.Controls.Add(this.grpOrderPool);
            this.pnlInnerT.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInnerT.Location = new System.Drawing.Point(0, 0);
            this.pnlInnerT.Name = "pnlInnerT";
            this.pnlInnerT.Size = new System.Drawing.Size(963, 45);
            this.pnlInnerT.TabIndex = 4;
            // 
            // grpOrderPool
            // 
            this.grpOrderPool.Controls.Add(this.lblClientName);
            this.grpOrderPool.Controls.Add(this.cboClientName);
            this.grpOrderPool.Controls.Add(this.lblExchOP);
            this.grpOrderPool.Controls.Add(this.btnRefresh1);
            this.grpOrderPool.Controls.Add(this.cboSourceID);
            this.grpOrderPool.Controls.Add(this.lblSourceIDOP);
            this.grpOrderPool.Controls.Add(this.cboOrderType);
            this.grpOrderPool.Controls.Add(this.lblOrderTypeOP);
            this.grpOrderPool.Controls.Add(this.cboExchangeOP);
            this.grpOrderPool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOrderPool.Location = new System.Drawing.Point(0, 0);
            this.grpOrderPool.Name = "grpOrderPool";
            this.grpOrderPool.Size = new System.Drawing.Size(963, 45);
            this.grpOrderPool.TabIndex = 0;
            this.grpOrderPool.TabStop = false;
            // 
            // lblClientName
            // 
            this.lblClientName.AutoSize = true;
            this.lblClientName.Location = new System.Drawing.Point(173, 16);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new System.Drawing.Size(64, 13);
            this.lblClientName.TabIndex = 15;
            this.lblClientName.Text = "Client &Name";
            // 
            // cboClientName
            // 
            this.cboClientName.FormattingEnabled = true;
            this.cboClientName.Location = new System.Drawing.Point(240, 12);
            this.cboClientName.Name = "cboClientName";
            this.cboClientName.Size = new System.Drawing.Size(113, 21);
            this.cboClientName.TabIndex = 1;
            // 
            // lblExchOP
            // 
            this.lblExchOP.AutoSize = true;
            this.lblExchOP.BackColor = System.Drawing.Color.Transparent;
            this.lblExchOP.Location = new System.Drawing.Point(3, 16);
            this.lblExchOP.Margin = new System.Windows.Forms.Padding(0);
            this.lblExchOP.Name = "lblExchOP";
            this.lblExchOP.Size = new System.Drawing.Size(55, 13);
            this.lblExchOP.TabIndex = 8;
            this.lblExchOP.Text = "E&xchange";
            // 
            // btnRefresh1
            // 
            this.btnRefresh1.Location = new System.Drawing.Point(673, 13);
            this.btnRefresh1.Name = "btnRefresh1";
            this.btnRefresh1.Size = new System.Drawing.Size(75, 21);
            this.btnRefresh1.TabIndex = 4;
            this.btnRefresh1.Text = "&Refresh";
            this.btnRefresh1.UseVisualStyleBackColor = true;
            // 
            // cboSourceID
            // 
            this.cboSourceID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSourceID.FormattingEnabled = true;
            this.cboSourceID.Location = new System.Drawing.Point(548, 12);
            this.cboSourceID.Name = "cboSourceID";
            this.cboSourceID.Size = new System.Drawing.Size(113, 21);
            this.cboSourceID.TabIndex = 3;
            // 
            // lblSourceIDOP
            // 
            this.lblSourceIDOP.AutoSize = true;
            this.lblSourceIDOP.Location = new System.Drawing.Point(490, 16);
            this.lblSourceIDOP.Name = "lblSourceIDOP";
            this.lblSourceIDOP.Size = new System.Drawing.Size(55, 13);
            this.lblSourceIDOP.TabIndex = 12;
            this.lblSourceIDOP.Text = "&Source ID";
            // 
            // cboOrderType
            // 
            this.cboOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderType.FormattingEnabled = true;
            this.cboOrderType.Location = new System.Drawing.Point(419, 12);
            this.cboOrderType.Name = "cboOrderType";
            this.cboOrderType.Size = new System.Drawing.Size(69, 21);
            this.cboOrderType.TabIndex = 2;
            // 
            // lblOrderTypeOP
            // 
            this.lblOrderTypeOP.AutoSize = true;
            this.lblOrderTypeOP.Location = new System.Drawing.Point(356, 16);
            this.lblOrderTypeOP.Name = "lblOrderTypeOP";
            this.lblOrderTypeOP.Size = new System.Drawing.Size(60, 13);
            this.lblOrderTypeOP.TabIndex = 10;
            this.lblOrderTypeOP.Text = "Order &Type";
            // 
            // cboExchangeOP
            // 
            this.cboExchangeOP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchangeOP.FormattingEnabled = true;
            this.cboExchangeOP.Location = new System.Drawing.Point(61, 12);
            this.cboExchangeOP.Name = "cboExchangeOP";
            this.cboExchangeOP.Size = new System.Drawing.Size(109, 21);
            this.cboExchangeOP.TabIndex = 0;
            // 
            // OrderPool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 345);
            this.Controls.Add(this.pnlMain);
            this.KeyPreview = true;
            this.Name = "OrderPool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Order Pool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderPool_FormClosing);
            this.Load += new System.EventHandler(this.OrderPool_Load);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.virtualGrid1)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlGrids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderPool)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlInnerT.ResumeLayout(false);
            this.grpOrderPool.ResumeLayout(false);
            this.grpOrderPool.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlInnerTop;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlInnerT;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuOrderPool;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Panel pnlGrid;
        private EltaDor.CustomControls.VirtualGrid virtualGrid1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnRefresh1;
        private System.Windows.Forms.Panel pnlGrids;
        private EltaDor.CustomControls.VirtualGrid grdOrderPool;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnPickAll;
        private System.Windows.Forms.GroupBox grpOrderPool;
        private System.Windows.Forms.Label lblClientName;
        private System.Windows.Forms.ComboBox cboClientName;
        private System.Windows.Forms.Label lblExchOP;
        private System.Windows.Forms.ComboBox cboSourceID;
        private System.Windows.Forms.Label lblSourceIDOP;
        private System.Windows.Forms.ComboBox cboOrderType;
        private System.Windows.Forms.Label lblOrderTypeOP;
        private System.Windows.Forms.ComboBox cboExchangeOP;
    }
}
