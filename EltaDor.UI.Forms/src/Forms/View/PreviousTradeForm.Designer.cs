namespace EltaDor.UI.Forms.View
{
    partial class PreviousTradeForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four header/standard base styles used by the grids.
        /// </summary>
        private static Syncfusion.Windows.Forms.Grid.GridBaseStyle[] CreateGridBaseStyles()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle rowHeaderStyle = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle columnHeaderStyle = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle standardStyle = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle headerStyle = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();

            rowHeaderStyle.Name = "Row Header";
            rowHeaderStyle.StyleInfo.BaseStyle = "Header";
            rowHeaderStyle.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            rowHeaderStyle.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));

            columnHeaderStyle.Name = "Column Header";
            columnHeaderStyle.StyleInfo.BaseStyle = "Header";
            columnHeaderStyle.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;

            standardStyle.Name = "Standard";
            standardStyle.StyleInfo.Font.Facename = "Tahoma";
            standardStyle.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);

            headerStyle.Name = "Header";
            headerStyle.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            headerStyle.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            headerStyle.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            headerStyle.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            headerStyle.StyleInfo.CellType = "Header";
            headerStyle.StyleInfo.Font.Bold = true;
            headerStyle.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            headerStyle.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;

            return new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] { rowHeaderStyle, columnHeaderStyle, standardStyle, headerStyle };
        }

        /// <summary>
        /// Creates a table wide bold Tahoma font range style.
        /// </summary>
        private static Syncfusion.Windows.Forms.Grid.GridRangeStyle CreateTableFontStyle(float fontSize)
        {
            Syncfusion.Windows.Forms.Grid.GridRangeStyle rangeStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            rangeStyle.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            rangeStyle.StyleInfo.Font.Bold = true;
            rangeStyle.StyleInfo.Font.Facename = "Tahoma";
            rangeStyle.StyleInfo.Font.Italic = false;
            rangeStyle.StyleInfo.Font.Size = fontSize;
            rangeStyle.StyleInfo.Font.Strikeout = false;
            rangeStyle.StyleInfo.Font.Underline = false;
            rangeStyle.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            return rangeStyle;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle[] tradeDetailsRangeStyles = new Syncfusion.Windows.Forms.Grid.GridRangeStyle[43];
            for (int index = 0; index < tradeDetailsRangeStyles.Length; index++)
            {
                tradeDetailsRangeStyles[index] = CreateTableFontStyle(index == 41 ? 10F : 8F);
            }
            this.statusBarAdv1 = new Syncfusion.Windows.Forms.Tools.StatusBarAdv();
            this.statusBarAdvPanel3 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanelSecurity = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanelRows = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this._gridTradeDetails = new EltaDor.CustomControls.VirtualGrid();
            this.virtualGrid1 = new EltaDor.CustomControls.VirtualGrid();
            this.ctxtPreviousTrades = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.statusBarPreviousTrades = new Syncfusion.Windows.Forms.Tools.StatusBarAdv();
            this.statusBarAdvPanel11 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarMessage = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarBuyQuantity = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarBuyValue = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarBuyATP = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarSellQuantity = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarSellValue = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarSellATP = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarRowCount = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.lblPreviousTradesStatus = new System.Windows.Forms.Label();
            this.txtError = new System.Windows.Forms.TextBox();
            this.grdPreviousTrades = new EltaDor.CustomControls.VirtualGrid();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdv1)).BeginInit();
            this.statusBarAdv1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelSecurity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridTradeDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.virtualGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPreviousTrades)).BeginInit();
            this.statusBarPreviousTrades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarBuyQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarBuyValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarBuyATP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarSellQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarSellValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarSellATP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarRowCount)).BeginInit();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPreviousTrades)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBarAdv1
            // 
            this.statusBarAdv1.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdv1.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdv1.Controls.Add(this.statusBarAdvPanel3);
            this.statusBarAdv1.Controls.Add(this.statusBarAdvPanelSecurity);
            this.statusBarAdv1.Controls.Add(this.statusBarAdvPanelRows);
            this.statusBarAdv1.CustomLayoutBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.statusBarAdv1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBarAdv1.Location = new System.Drawing.Point(0, 261);
            this.statusBarAdv1.Name = "statusBarAdv1";
            this.statusBarAdv1.Padding = new System.Windows.Forms.Padding(3);
            this.statusBarAdv1.Size = new System.Drawing.Size(613, 28);
            this.statusBarAdv1.Spacing = new System.Drawing.Size(2, 2);
            this.statusBarAdv1.TabIndex = 9;
            // 
            // statusBarAdvPanel3
            // 
            this.statusBarAdvPanel3.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanel3.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdvPanel3.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanel3.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanel3.Location = new System.Drawing.Point(0, 2);
            this.statusBarAdvPanel3.Name = "statusBarAdvPanel3";
            this.statusBarAdvPanel3.Size = new System.Drawing.Size(109, 20);
            this.statusBarAdvPanel3.TabIndex = 3;
            this.statusBarAdvPanel3.Text = "Filters:";
            // 
            // statusBarAdvPanelSecurity
            // 
            this.statusBarAdvPanelSecurity.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanelSecurity.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdvPanelSecurity.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanelSecurity.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanelSecurity.Location = new System.Drawing.Point(0, 24);
            this.statusBarAdvPanelSecurity.Name = "statusBarAdvPanelSecurity";
            this.statusBarAdvPanelSecurity.Size = new System.Drawing.Size(602, 20);
            this.statusBarAdvPanelSecurity.TabIndex = 1;
            this.statusBarAdvPanelSecurity.Text = null;
            // 
            // statusBarAdvPanelRows
            // 
            this.statusBarAdvPanelRows.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanelRows.BackColor = System.Drawing.Color.White;
            this.statusBarAdvPanelRows.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
            this.statusBarAdvPanelRows.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanelRows.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarAdvPanelRows.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanelRows.Location = new System.Drawing.Point(0, 46);
            this.statusBarAdvPanelRows.Name = "statusBarAdvPanelRows";
            this.statusBarAdvPanelRows.Size = new System.Drawing.Size(78, 20);
            this.statusBarAdvPanelRows.TabIndex = 2;
            this.statusBarAdvPanelRows.Text = null;
            // 
            // _gridTradeDetails
            // 
            this._gridTradeDetails.BaseStylesMap.AddRange(CreateGridBaseStyles());
            this._gridTradeDetails.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this._gridTradeDetails.DataSource = null;
            this._gridTradeDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridTradeDetails.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this._gridTradeDetails.IsParentFormActive = false;
            this._gridTradeDetails.Location = new System.Drawing.Point(0, 0);
            this._gridTradeDetails.Name = "_gridTradeDetails";
            this._gridTradeDetails.RangeStyles.AddRange(tradeDetailsRangeStyles);
            this._gridTradeDetails.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle;
            this._gridTradeDetails.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this._gridTradeDetails.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this._gridTradeDetails.Size = new System.Drawing.Size(628, 340);
            this._gridTradeDetails.SmartSizeBox = false;
            this._gridTradeDetails.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dotted;
            // 
            // virtualGrid1
            // 
            this.virtualGrid1.BaseStylesMap.AddRange(CreateGridBaseStyles());
            this.virtualGrid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.virtualGrid1.DataSource = null;
            this.virtualGrid1.IsParentFormActive = false;
            this.virtualGrid1.Location = new System.Drawing.Point(0, 0);
            this.virtualGrid1.Name = "virtualGrid1";
            this.virtualGrid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.virtualGrid1.Size = new System.Drawing.Size(156, 143);
            this.virtualGrid1.SmartSizeBox = false;
            this.virtualGrid1.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dotted;
            // 
            // ctxtPreviousTrades
            // 
            this.ctxtPreviousTrades.Name = "ctxtMenuSecurityList";
            this.ctxtPreviousTrades.Size = new System.Drawing.Size(61, 4);
            // 
            // statusBarPreviousTrades
            // 
            this.statusBarPreviousTrades.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarPreviousTrades.BorderColor = System.Drawing.Color.Black;
            this.statusBarPreviousTrades.Controls.Add(this.statusBarAdvPanel11);
            this.statusBarPreviousTrades.Controls.Add(this.statusBarMessage);
            this.statusBarPreviousTrades.Controls.Add(this.statusBarBuyQuantity);
            this.statusBarPreviousTrades.Controls.Add(this.statusBarBuyValue);
            this.statusBarPreviousTrades.Controls.Add(this.statusBarBuyATP);
            this.statusBarPreviousTrades.Controls.Add(this.statusBarSellQuantity);
            this.statusBarPreviousTrades.Controls.Add(this.statusBarSellValue);
            this.statusBarPreviousTrades.Controls.Add(this.statusBarSellATP);
            this.statusBarPreviousTrades.Controls.Add(this.statusBarRowCount);
            this.statusBarPreviousTrades.CustomLayoutBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.statusBarPreviousTrades.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBarPreviousTrades.Location = new System.Drawing.Point(0, 216);
            this.statusBarPreviousTrades.Name = "statusBarPreviousTrades";
            this.statusBarPreviousTrades.Padding = new System.Windows.Forms.Padding(3);
            this.statusBarPreviousTrades.Size = new System.Drawing.Size(1008, 28);
            this.statusBarPreviousTrades.SizingGrip = false;
            this.statusBarPreviousTrades.Spacing = new System.Drawing.Size(2, 2);
            this.statusBarPreviousTrades.TabIndex = 16;
            // 
            // statusBarAdvPanel11
            // 
            this.statusBarAdvPanel11.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanel11.BackColor = System.Drawing.Color.White;
            this.statusBarAdvPanel11.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdvPanel11.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanel11.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarAdvPanel11.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanel11.Location = new System.Drawing.Point(0, 2);
            this.statusBarAdvPanel11.Name = "statusBarAdvPanel11";
            this.statusBarAdvPanel11.Size = new System.Drawing.Size(67, 20);
            this.statusBarAdvPanel11.TabIndex = 8;
            this.statusBarAdvPanel11.Text = "Security For";
            // 
            // statusBarMessage
            // 
            this.statusBarMessage.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarMessage.BackColor = System.Drawing.Color.White;
            this.statusBarMessage.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarMessage.BorderColor = System.Drawing.Color.Black;
            this.statusBarMessage.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarMessage.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Justify;
            this.statusBarMessage.Location = new System.Drawing.Point(69, 2);
            this.statusBarMessage.Name = "statusBarMessage";
            this.statusBarMessage.PreferredSize = new System.Drawing.Size(252, 20);
            this.statusBarMessage.Size = new System.Drawing.Size(253, 20);
            this.statusBarMessage.TabIndex = 7;
            this.statusBarMessage.Text = "All Trades for All Securities for ALL Order Type for";
            // 
            // statusBarBuyQuantity
            // 
            this.statusBarBuyQuantity.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarBuyQuantity.BackColor = System.Drawing.Color.White;
            this.statusBarBuyQuantity.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarBuyQuantity.BorderColor = System.Drawing.Color.Black;
            this.statusBarBuyQuantity.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarBuyQuantity.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarBuyQuantity.Location = new System.Drawing.Point(324, 2);
            this.statusBarBuyQuantity.Name = "statusBarBuyQuantity";
            this.statusBarBuyQuantity.Size = new System.Drawing.Size(89, 20);
            this.statusBarBuyQuantity.TabIndex = 6;
            this.statusBarBuyQuantity.Text = "BQ: 0";
            // 
            // statusBarBuyValue
            // 
            this.statusBarBuyValue.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarBuyValue.BackColor = System.Drawing.Color.White;
            this.statusBarBuyValue.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarBuyValue.BorderColor = System.Drawing.Color.Black;
            this.statusBarBuyValue.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarBuyValue.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarBuyValue.Location = new System.Drawing.Point(415, 2);
            this.statusBarBuyValue.Name = "statusBarBuyValue";
            this.statusBarBuyValue.Size = new System.Drawing.Size(114, 20);
            this.statusBarBuyValue.TabIndex = 5;
            this.statusBarBuyValue.Text = "Buy Val: 0.00";
            // 
            // statusBarBuyATP
            // 
            this.statusBarBuyATP.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarBuyATP.BackColor = System.Drawing.Color.White;
            this.statusBarBuyATP.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarBuyATP.BorderColor = System.Drawing.Color.Black;
            this.statusBarBuyATP.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarBuyATP.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarBuyATP.Location = new System.Drawing.Point(531, 2);
            this.statusBarBuyATP.Name = "statusBarBuyATP";
            this.statusBarBuyATP.Size = new System.Drawing.Size(101, 20);
            this.statusBarBuyATP.TabIndex = 4;
            this.statusBarBuyATP.Text = "Buy ATP: 0.00";
            // 
            // statusBarSellQuantity
            // 
            this.statusBarSellQuantity.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarSellQuantity.BackColor = System.Drawing.Color.White;
            this.statusBarSellQuantity.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarSellQuantity.BorderColor = System.Drawing.Color.Black;
            this.statusBarSellQuantity.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarSellQuantity.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarSellQuantity.Location = new System.Drawing.Point(634, 2);
            this.statusBarSellQuantity.Name = "statusBarSellQuantity";
            this.statusBarSellQuantity.Size = new System.Drawing.Size(68, 20);
            this.statusBarSellQuantity.TabIndex = 3;
            this.statusBarSellQuantity.Text = "SQ: 0";
            // 
            // statusBarSellValue
            // 
            this.statusBarSellValue.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarSellValue.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarSellValue.BorderColor = System.Drawing.Color.Black;
            this.statusBarSellValue.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarSellValue.Location = new System.Drawing.Point(704, 2);
            this.statusBarSellValue.Name = "statusBarSellValue";
            this.statusBarSellValue.Size = new System.Drawing.Size(127, 20);
            this.statusBarSellValue.TabIndex = 3;
            this.statusBarSellValue.Text = "Sell Val: 0.00";
            // 
            // statusBarSellATP
            // 
            this.statusBarSellATP.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarSellATP.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarSellATP.BorderColor = System.Drawing.Color.Black;
            this.statusBarSellATP.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarSellATP.Location = new System.Drawing.Point(833, 2);
            this.statusBarSellATP.Name = "statusBarSellATP";
            this.statusBarSellATP.Size = new System.Drawing.Size(121, 20);
            this.statusBarSellATP.TabIndex = 1;
            this.statusBarSellATP.Text = "Sell ATP: 0.00";
            // 
            // statusBarRowCount
            // 
            this.statusBarRowCount.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarRowCount.BackColor = System.Drawing.Color.White;
            this.statusBarRowCount.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarRowCount.BorderColor = System.Drawing.Color.Black;
            this.statusBarRowCount.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarRowCount.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarRowCount.Location = new System.Drawing.Point(956, 2);
            this.statusBarRowCount.Name = "statusBarRowCount";
            this.statusBarRowCount.Size = new System.Drawing.Size(41, 20);
            this.statusBarRowCount.TabIndex = 2;
            this.statusBarRowCount.Text = "0";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.lblPreviousTradesStatus);
            this.pnlGrid.Controls.Add(this.txtError);
            this.pnlGrid.Controls.Add(this.grdPreviousTrades);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(1008, 216);
            this.pnlGrid.TabIndex = 20;
            // 
            // lblPreviousTradesStatus
            // 
            this.lblPreviousTradesStatus.AutoSize = true;
            this.lblPreviousTradesStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblPreviousTradesStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreviousTradesStatus.Location = new System.Drawing.Point(2, 23);
            this.lblPreviousTradesStatus.Name = "lblPreviousTradesStatus";
            this.lblPreviousTradesStatus.Size = new System.Drawing.Size(115, 17);
            this.lblPreviousTradesStatus.TabIndex = 27;
            this.lblPreviousTradesStatus.Text = "Downloading...";
            // 
            // txtError
            // 
            this.txtError.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtError.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtError.ForeColor = System.Drawing.Color.Firebrick;
            this.txtError.Location = new System.Drawing.Point(2, 23);
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.Size = new System.Drawing.Size(242, 19);
            this.txtError.TabIndex = 26;
            this.txtError.TabStop = false;
            this.txtError.Text = "No records as per Specifications !";
            this.txtError.Visible = false;
            // 
            // grdPreviousTrades
            // 
            this.grdPreviousTrades.BackColor = System.Drawing.Color.White;
            this.grdPreviousTrades.BaseStylesMap.AddRange(CreateGridBaseStyles());
            this.grdPreviousTrades.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdPreviousTrades.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdPreviousTrades.DataSource = null;
            this.grdPreviousTrades.DefaultColWidth = 80;
            this.grdPreviousTrades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPreviousTrades.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.grdPreviousTrades.IsParentFormActive = false;
            this.grdPreviousTrades.Location = new System.Drawing.Point(0, 0);
            this.grdPreviousTrades.Name = "grdPreviousTrades";
            this.grdPreviousTrades.Properties.PrintRowHeader = false;
            this.grdPreviousTrades.ReadOnly = true;
            this.grdPreviousTrades.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdPreviousTrades.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grdPreviousTrades.Size = new System.Drawing.Size(1008, 216);
            this.grdPreviousTrades.SmartSizeBox = false;
            this.grdPreviousTrades.TabIndex = 2;
            this.grdPreviousTrades.Text = "virtualGrid1";
            this.grdPreviousTrades.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dotted;
            this.grdPreviousTrades.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            // 
            // PreviousTradeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 244);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.statusBarPreviousTrades);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(134, 5);
            this.MaximizeBox = false;
            this.Name = "PreviousTradeForm";
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Previous Trades";
            this.Load += new System.EventHandler(this.PreviousTradeForm_Load);
            this.Shown += new System.EventHandler(this.PreviousTradeForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PreviousTradeForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdv1)).EndInit();
            this.statusBarAdv1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelSecurity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridTradeDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.virtualGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPreviousTrades)).EndInit();
            this.statusBarPreviousTrades.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarBuyQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarBuyValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarBuyATP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarSellQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarSellValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarSellATP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarRowCount)).EndInit();
            this.pnlGrid.ResumeLayout(false);
            this.pnlGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPreviousTrades)).EndInit();
            this.ResumeLayout(false);
        }

        internal Syncfusion.Windows.Forms.Tools.StatusBarAdv statusBarAdv1;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel3;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanelSecurity;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanelRows;
        private EltaDor.CustomControls.VirtualGrid _gridTradeDetails;
        private EltaDor.CustomControls.VirtualGrid virtualGrid1;
        private System.Windows.Forms.ContextMenuStrip ctxtPreviousTrades;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdv statusBarPreviousTrades;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel11;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarMessage;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarBuyQuantity;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarBuyValue;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarBuyATP;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarSellQuantity;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarSellValue;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarSellATP;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarRowCount;
        private System.Windows.Forms.Panel pnlGrid;
        internal EltaDor.CustomControls.VirtualGrid grdPreviousTrades;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.Label lblPreviousTradesStatus;
    }
}
