namespace EltaDor.UI.Forms.Orders
{
    partial class OIHistoryView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuOIHistoryView;
        private EltaDor.CustomControls.VirtualGrid grdOIHistoryView;
        private System.Windows.Forms.Label lblOIHistoryStatus;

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
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.ctxtMenuOIHistoryView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdOIHistoryView = new EltaDor.CustomControls.VirtualGrid();
            this.lblOIHistoryStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdOIHistoryView)).BeginInit();
            this.SuspendLayout();
            // 
            // ctxtMenuOIHistoryView
            // 
            this.ctxtMenuOIHistoryView.Name = "ctxtMenuBrokerageView";
            this.ctxtMenuOIHistoryView.Size = new System.Drawing.Size(61, 4);
            // 
            // grdOIHistoryView
            // 
            gridBaseStyle.Name = "Row Header";
            gridBaseStyle.StyleInfo.BaseStyle = "Header";
            gridBaseStyle.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184)))))
                        , System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle2.Name = "Column Header";
            gridBaseStyle2.StyleInfo.BaseStyle = "Header";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle3.Name = "Standard";
            gridBaseStyle3.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle4.Name = "Header";
            gridBaseStyle4.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle4.StyleInfo.CellType = "Header";
            gridBaseStyle4.StyleInfo.Font.Bold = true;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle4.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.grdOIHistoryView.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdOIHistoryView.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdOIHistoryView.DataSource = null;
            this.grdOIHistoryView.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdOIHistoryView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOIHistoryView.IsParentFormActive = false;
            this.grdOIHistoryView.Location = new System.Drawing.Point(0, 0);
            this.grdOIHistoryView.Name = "grdOIHistoryView";
            this.grdOIHistoryView.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdOIHistoryView.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsString;
            this.grdOIHistoryView.Size = new System.Drawing.Size(729, 214);
            this.grdOIHistoryView.SmartSizeBox = false;
            this.grdOIHistoryView.TabIndex = 1;
            this.grdOIHistoryView.Text = "virtualGrid1";
            this.grdOIHistoryView.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            // 
            // lblOIHistoryStatus
            // 
            this.lblOIHistoryStatus.AutoSize = true;
            this.lblOIHistoryStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblOIHistoryStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOIHistoryStatus.Location = new System.Drawing.Point(37, 23);
            this.lblOIHistoryStatus.Name = "lblOIHistoryStatus";
            this.lblOIHistoryStatus.Size = new System.Drawing.Size(115, 17);
            this.lblOIHistoryStatus.TabIndex = 2;
            this.lblOIHistoryStatus.Text = "Downloading...";
            // 
            // OIHistoryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(729, 214);
            this.ContextMenuStrip = this.ctxtMenuOIHistoryView;
            this.Controls.Add(this.lblOIHistoryStatus);
            this.Controls.Add(this.grdOIHistoryView);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "OIHistoryView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.OIHistoryView_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OIHistoryView_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.grdOIHistoryView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
