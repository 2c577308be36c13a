using System.Windows.Forms;
using EltaDor.Framework.Views;
using EltaDor.CustomControls;
namespace EltaDor.UI.Forms.View
{
    partial class SuspendedSecuritiesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private VirtualGrid grdSuspendedSecurities;
        private ContextMenuStrip ctxtMenuSuspendedSecurity;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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
            this.ctxtMenuSuspendedSecurity = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdSuspendedSecurities = new EltaDor.CustomControls.VirtualGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdSuspendedSecurities)).BeginInit();
            this.SuspendLayout();
            // 
            // ctxtMenuSuspendedSecurity
            // 
            this.ctxtMenuSuspendedSecurity.Name = "ctxtMenuSuspendedSecurity";
            this.ctxtMenuSuspendedSecurity.Size = new System.Drawing.Size(61, 4);
            // 
            // grdSuspendedSecurities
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
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Row Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            this.grdSuspendedSecurities.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdSuspendedSecurities.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdSuspendedSecurities.DataSource = null;
            this.grdSuspendedSecurities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSuspendedSecurities.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.grdSuspendedSecurities.IsParentFormActive = false;
            this.grdSuspendedSecurities.Location = new System.Drawing.Point(0, 0);
            this.grdSuspendedSecurities.Name = "grdSuspendedSecurities";
            this.grdSuspendedSecurities.ReadOnly = true;
            this.grdSuspendedSecurities.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdSuspendedSecurities.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeCurrentCellsOnly;
            this.grdSuspendedSecurities.Size = new System.Drawing.Size(726, 288);
            this.grdSuspendedSecurities.SmartSizeBox = false;
            this.grdSuspendedSecurities.TabIndex = 0;
            this.grdSuspendedSecurities.Text = "virtualGrid1";
            this.grdSuspendedSecurities.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdSuspendedSecurities.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            // 
            // SuspendedSecuritiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(726, 288);
            this.Controls.Add(this.grdSuspendedSecurities);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SuspendedSecuritiesForm";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Suspended Securities";
            this.FormClosed +=new FormClosedEventHandler(SuspendedSecuritiesForm_FormClosed);
            this.Load += new System.EventHandler(this.SuspendedSecuritiesForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SuspendedSecuritiesForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.grdSuspendedSecurities)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
