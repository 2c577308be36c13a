namespace EltaDor.UI.Forms.View
{
    partial class TradeModifyReport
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
            this.statusBarOrderHistory = new Syncfusion.Windows.Forms.Tools.StatusBarAdv();
            this.statusBarAdvPanel5 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarMessage = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanel1 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarRowCount = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.cxtMenuOrderHistory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdOrderHistory = new EltaDor.CustomControls.VirtualGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarOrderHistory)).BeginInit();
            this.statusBarOrderHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel1)).BeginInit();
            this.statusBarAdvPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarRowCount)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderHistory)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBarOrderHistory
            // 
            this.statusBarOrderHistory.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarOrderHistory.Controls.Add(this.statusBarAdvPanel5);
            this.statusBarOrderHistory.Controls.Add(this.statusBarMessage);
            this.statusBarOrderHistory.Controls.Add(this.statusBarAdvPanel1);
            this.statusBarOrderHistory.CustomLayoutBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.statusBarOrderHistory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBarOrderHistory.Location = new System.Drawing.Point(0, 198);
            this.statusBarOrderHistory.Name = "statusBarOrderHistory";
            this.statusBarOrderHistory.Padding = new System.Windows.Forms.Padding(3);
            this.statusBarOrderHistory.Size = new System.Drawing.Size(892, 29);
            this.statusBarOrderHistory.Spacing = new System.Drawing.Size(2, 2);
            this.statusBarOrderHistory.TabIndex = 2;
            // 
            // statusBarAdvPanel5
            // 
            this.statusBarAdvPanel5.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanel5.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdvPanel5.Location = new System.Drawing.Point(0, 2);
            this.statusBarAdvPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarAdvPanel5.Name = "statusBarAdvPanel5";
            this.statusBarAdvPanel5.Size = new System.Drawing.Size(61, 21);
            this.statusBarAdvPanel5.TabIndex = 3;
            this.statusBarAdvPanel5.Text = "Filters :";
            // 
            // statusBarMessage
            // 
            this.statusBarMessage.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarMessage.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarMessage.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Right;
            this.statusBarMessage.Location = new System.Drawing.Point(63, 2);
            this.statusBarMessage.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarMessage.Name = "statusBarMessage";
            this.statusBarMessage.PreferredSize = new System.Drawing.Size(628, 14);
            this.statusBarMessage.Size = new System.Drawing.Size(706, 21);
            this.statusBarMessage.TabIndex = 2;
            this.statusBarMessage.Text = null;
            // 
            // statusBarAdvPanel1
            // 
            this.statusBarAdvPanel1.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.statusBarAdvPanel1.Controls.Add(this.statusBarRowCount);
            this.statusBarAdvPanel1.Location = new System.Drawing.Point(771, 2);
            this.statusBarAdvPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarAdvPanel1.Name = "statusBarAdvPanel1";
            this.statusBarAdvPanel1.Size = new System.Drawing.Size(100, 21);
            this.statusBarAdvPanel1.TabIndex = 0;
            this.statusBarAdvPanel1.Text = null;
            // 
            // statusBarRowCount
            // 
            this.statusBarRowCount.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarRowCount.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarRowCount.Location = new System.Drawing.Point(-2, -2);
            this.statusBarRowCount.Margin = new System.Windows.Forms.Padding(0);
            this.statusBarRowCount.Name = "statusBarRowCount";
            this.statusBarRowCount.Size = new System.Drawing.Size(106, 21);
            this.statusBarRowCount.TabIndex = 1;
            this.statusBarRowCount.Text = "0";
            // 
            // cxtMenuOrderHistory
            // 
            this.cxtMenuOrderHistory.Name = "cxtMenuOrderHistory";
            this.cxtMenuOrderHistory.Size = new System.Drawing.Size(61, 4);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdOrderHistory);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(892, 198);
            this.panel1.TabIndex = 3;
            // 
            // grdOrderHistory
            // 
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Font.Bold = true;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle2.Name = "Standard";
            gridBaseStyle2.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle3.Name = "Row Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle4.Name = "Column Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.grdOrderHistory.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdOrderHistory.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdOrderHistory.DataSource = null;
            this.grdOrderHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOrderHistory.IsParentFormActive = false;
            this.grdOrderHistory.Location = new System.Drawing.Point(0, 29);
            this.grdOrderHistory.Name = "grdOrderHistory";
            this.grdOrderHistory.Properties.DisplayHorzLines = false;
            this.grdOrderHistory.Properties.DisplayVertLines = false;
            this.grdOrderHistory.Properties.MarkColHeader = false;
            this.grdOrderHistory.Properties.MarkRowHeader = false;
            this.grdOrderHistory.Properties.RowHeaders = false;
            this.grdOrderHistory.ReadOnly = true;
            this.grdOrderHistory.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdOrderHistory.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeDisplayElements;
            this.grdOrderHistory.Size = new System.Drawing.Size(892, 169);
            this.grdOrderHistory.SmartSizeBox = false;
            this.grdOrderHistory.TabIndex = 4;
            this.grdOrderHistory.Text = " ";
            this.grdOrderHistory.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnRefresh);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(892, 29);
            this.panel2.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(817, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 29);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // TradeModifyReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(892, 227);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusBarOrderHistory);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(89, 91);
            this.MaximizeBox = false;
            this.Name = "TradeModifyReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Trade Modify Report";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderHistoryDetailsForm_FormClosing);
            this.Load += new System.EventHandler(this.TradeModifyReport_Load);
            this.Shown += new System.EventHandler(this.OrderHistoryDetailsForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderHistoryDetailsForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarOrderHistory)).EndInit();
            this.statusBarOrderHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel1)).EndInit();
            this.statusBarAdvPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarRowCount)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderHistory)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal Syncfusion.Windows.Forms.Tools.StatusBarAdv statusBarOrderHistory;
        private System.Windows.Forms.ContextMenuStrip cxtMenuOrderHistory;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel5;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarMessage;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel1;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarRowCount;
        private System.Windows.Forms.Panel panel1;
        private EltaDor.CustomControls.VirtualGrid grdOrderHistory;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnRefresh;
    }
}
