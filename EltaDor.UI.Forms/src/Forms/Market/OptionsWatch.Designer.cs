namespace EltaDor.UI.Forms.Market
{
    partial class OptionsWatch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ContextMenuStrip ctxtMenuOptionWatch;
        internal EltaDor.CustomControls.VirtualGrid grdOptionsWatch;

        #region To Customize(New Window,Add Scrips)
        private EltaDor.Framework.Views.VirtualGridDataView _optionWatchView = null;
        #endregion
        #region Variable to update the Panel for loading from Workspace
        private bool _isLoadingFromWorkspace = false;
        #endregion Variable to update the Panel for loading from Workspace
        #region variable for updating the title
        private int rowChanged;
        public bool _isPortfolioChanged = false;
        #endregion variable for updating the title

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
            this.grdOptionsWatch = new EltaDor.CustomControls.VirtualGrid();
            this.ctxtMenuOptionWatch = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdOptionsWatch)).BeginInit();
            this.SuspendLayout();
            // 
            // grdOptionsWatch
            // 
            this.grdOptionsWatch.BackColor = System.Drawing.SystemColors.WindowText;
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
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle4.Name = "Row Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            this.grdOptionsWatch.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdOptionsWatch.ColCount = 28;
            this.grdOptionsWatch.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdOptionsWatch.ContextMenuStrip = this.ctxtMenuOptionWatch;
            this.grdOptionsWatch.DataSource = null;
            this.grdOptionsWatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOptionsWatch.HScrollPixel = true;
            this.grdOptionsWatch.IsParentFormActive = false;
            this.grdOptionsWatch.Location = new System.Drawing.Point(0, 0);
            this.grdOptionsWatch.Name = "grdOptionsWatch";
            this.grdOptionsWatch.Properties.ForceImmediateRepaint = false;
            this.grdOptionsWatch.Properties.GridLineColor = System.Drawing.SystemColors.Control;
            this.grdOptionsWatch.Properties.MarkColHeader = false;
            this.grdOptionsWatch.Properties.MarkRowHeader = false;
            this.grdOptionsWatch.ReadOnly = true;
            this.grdOptionsWatch.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdOptionsWatch.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grdOptionsWatch.Size = new System.Drawing.Size(998, 349);
            this.grdOptionsWatch.SmartSizeBox = false;
            this.grdOptionsWatch.TabIndex = 1;
            this.grdOptionsWatch.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdOptionsWatch.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdOptionsWatch_CellClick);
            // 
            // ctxtMenuOptionWatch
            // 
            this.ctxtMenuOptionWatch.Name = "ctxtMenuOptionWatch";
            this.ctxtMenuOptionWatch.Size = new System.Drawing.Size(61, 4);
            // 
            // OptionsWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(998, 349);
            this.ContextMenuStrip = this.ctxtMenuOptionWatch;
            this.Controls.Add(this.grdOptionsWatch);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "OptionsWatch";
            this.ShowIcon = false;
            this.Tag = "Options Watch";
            this.Text = "Options Watch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionsWatch_FormClosing);
            this.Load += new System.EventHandler(this.OptionsWatch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdOptionsWatch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code
    }
}
