using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.View
{
    partial class IndexViewForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip CMenuIndexView;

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
            GridBaseStyle gridBaseStyle1 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle2 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle3 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle4 = new GridBaseStyle();
            GridRangeStyle gridRangeStyle1 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle2 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle3 = new GridRangeStyle();
            this.CMenuIndexView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._gridIndex = new EltaDor.CustomControls.VirtualGrid();
            ((System.ComponentModel.ISupportInitialize)(this._gridIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // CMenuIndexView
            // 
            this.CMenuIndexView.Name = "CMenuIndexView";
            this.CMenuIndexView.Size = new System.Drawing.Size(61, 4);
            // 
            // _gridIndex
            // 
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.Borders.Bottom = new GridBorder((GridBorderStyle)1);
            gridBaseStyle1.StyleInfo.Borders.Left = new GridBorder((GridBorderStyle)1);
            gridBaseStyle1.StyleInfo.Borders.Right = new GridBorder((GridBorderStyle)1);
            gridBaseStyle1.StyleInfo.Borders.Top = new GridBorder((GridBorderStyle)1);
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Font.Bold = false;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo((Syncfusion.Drawing.GradientStyle)4, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle1.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            gridBaseStyle2.Name = "Standard";
            gridBaseStyle2.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle2.StyleInfo.Font.Size = 10F;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = (GridHorizontalAlignment)2;
            gridBaseStyle4.Name = "Row Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo((Syncfusion.Drawing.GradientStyle)3, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            this._gridIndex.BaseStylesMap.AddRange(new GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this._gridIndex.ColWidthEntries.AddRange(new GridColWidth[] {
            new GridColWidth(0, 35)});
            this._gridIndex.ContextMenuStrip = this.CMenuIndexView;
            this._gridIndex.DataSource = null;
            this._gridIndex.DefaultGridBorderStyle = (GridBorderStyle)6;
            this._gridIndex.DefaultRowHeight = 19;
            this._gridIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridIndex.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this._gridIndex.HScrollPixel = true;
            this._gridIndex.IsParentFormActive = false;
            this._gridIndex.Location = new System.Drawing.Point(0, 0);
            this._gridIndex.Name = "_gridIndex";
            gridRangeStyle1.Range = GridRangeInfo.Table();
            gridRangeStyle1.StyleInfo.Font.Bold = false;
            gridRangeStyle1.StyleInfo.Font.Facename = "Microsoft Sans Serif";
            gridRangeStyle1.StyleInfo.Font.Italic = false;
            gridRangeStyle1.StyleInfo.Font.Size = 10F;
            gridRangeStyle1.StyleInfo.Font.Strikeout = false;
            gridRangeStyle1.StyleInfo.Font.Underline = false;
            gridRangeStyle1.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle2.Range = GridRangeInfo.Table();
            gridRangeStyle2.StyleInfo.Font.Bold = false;
            gridRangeStyle2.StyleInfo.Font.Facename = "Microsoft Sans Serif";
            gridRangeStyle2.StyleInfo.Font.Italic = false;
            gridRangeStyle2.StyleInfo.Font.Size = 9.5F;
            gridRangeStyle2.StyleInfo.Font.Strikeout = false;
            gridRangeStyle2.StyleInfo.Font.Underline = false;
            gridRangeStyle2.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle3.Range = GridRangeInfo.Table();
            gridRangeStyle3.StyleInfo.Font.Bold = false;
            gridRangeStyle3.StyleInfo.Font.Facename = "Microsoft Sans Serif";
            gridRangeStyle3.StyleInfo.Font.Italic = false;
            gridRangeStyle3.StyleInfo.Font.Strikeout = false;
            gridRangeStyle3.StyleInfo.Font.Underline = false;
            gridRangeStyle3.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            this._gridIndex.RangeStyles.AddRange(new GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3});
            this._gridIndex.ResizeColsBehavior = (GridResizeCellsBehavior)1;
            this._gridIndex.RowHeightEntries.AddRange(new GridRowHeight[] {
            new GridRowHeight(0, 17)});
            this._gridIndex.SerializeCellsBehavior = (GridSerializeCellsBehavior)2;
            this._gridIndex.Size = new System.Drawing.Size(372, 87);
            this._gridIndex.SmartSizeBox = false;
            this._gridIndex.TabIndex = 1;
            this._gridIndex.VirtualGridBorderStyle = (GridBorderStyle)6;
            this._gridIndex.VScrollPixel = true;
            // 
            // IndexViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 87);
            this.Controls.Add(this._gridIndex);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(375, 50);
            this.Name = "IndexViewForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Index View";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.IndexViewForm_FormClosed);
            this.Load += new System.EventHandler(this.IndexViewForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IndexViewForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this._gridIndex)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
