namespace EltaDor.UI.Forms.View
{
    using EltaDor.CustomControls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Syncfusion.Drawing;
    using Syncfusion.Windows.Forms;
    using Syncfusion.Windows.Forms.Grid;
    using Syncfusion.Windows.Forms.Tools;

    public partial class SecurityListForm : EltaDor.UI.Forms.Base.BaseForm, EltaDor.Framework.Interfaces.ICustomize, EltaDor.UI.Utility.IWorkspace, EltaDor.UI.Utility.IPrintable
    {
        private Container components = null;
        private EltaDor.CustomControls.VirtualGrid virtualGrid1;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdv statusBarAdv1;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel3;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanelSecurity;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanelRows;
        private Panel panel1;
        internal EltaDor.CustomControls.VirtualGrid grdSecurityList;
        public System.Windows.Forms.ContextMenuStrip ctxtMenuSecurityList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            GridBaseStyle style1 = new GridBaseStyle();
            GridBaseStyle style2 = new GridBaseStyle();
            GridBaseStyle style3 = new GridBaseStyle();
            GridBaseStyle style4 = new GridBaseStyle();
            GridBaseStyle style5 = new GridBaseStyle();
            GridBaseStyle style6 = new GridBaseStyle();
            GridBaseStyle style7 = new GridBaseStyle();
            GridBaseStyle style8 = new GridBaseStyle();
            this.ctxtMenuSecurityList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.statusBarAdv1 = new Syncfusion.Windows.Forms.Tools.StatusBarAdv();
            this.statusBarAdvPanel3 = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanelSecurity = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanelRows = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdSecurityList = new EltaDor.CustomControls.VirtualGrid();            
            this.virtualGrid1 = new EltaDor.CustomControls.VirtualGrid();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdv1)).BeginInit();
            this.statusBarAdv1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelSecurity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelRows)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSecurityList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.virtualGrid1)).BeginInit();
            this.SuspendLayout();
            this.ctxtMenuSecurityList.Name = "ctxtMenuSecurityList";
            this.ctxtMenuSecurityList.Size = new System.Drawing.Size(61, 4);
            // 
            // statusBarAdv1
            // 
            this.statusBarAdv1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdv1.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdv1.Controls.Add(this.statusBarAdvPanel3);
            this.statusBarAdv1.Controls.Add(this.statusBarAdvPanelSecurity);
            this.statusBarAdv1.Controls.Add(this.statusBarAdvPanelRows);
            this.statusBarAdv1.CustomLayoutBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.statusBarAdv1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBarAdv1.Location = new System.Drawing.Point(0, 276);
            this.statusBarAdv1.Name = "statusBarAdv1";
            this.statusBarAdv1.Padding = new System.Windows.Forms.Padding(3);
            this.statusBarAdv1.Size = new System.Drawing.Size(738, 28);
            this.statusBarAdv1.Spacing = new System.Drawing.Size(2, 2);
            this.statusBarAdv1.TabIndex = 8;
            // 
            // statusBarAdvPanel3
            // 
            this.statusBarAdvPanel3.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanel3.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdvPanel3.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanel3.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Justify;
            this.statusBarAdvPanel3.Location = new System.Drawing.Point(0, 2);
            this.statusBarAdvPanel3.Name = "statusBarAdvPanel3";
            this.statusBarAdvPanel3.PreferredSize = new System.Drawing.Size(82, 20);
            this.statusBarAdvPanel3.Size = new System.Drawing.Size(83, 20);
            this.statusBarAdvPanel3.TabIndex = 3;
            this.statusBarAdvPanel3.Text = "Filters:";
            // 
            // statusBarAdvPanelSecurity
            // 
            this.statusBarAdvPanelSecurity.Alignment = HorizontalAlignment.Left; 
            this.statusBarAdvPanelSecurity.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdvPanelSecurity.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanelSecurity.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Justify;
            this.statusBarAdvPanelSecurity.Location = new System.Drawing.Point(85, 2);
            this.statusBarAdvPanelSecurity.Name = "statusBarAdvPanelSecurity";
            this.statusBarAdvPanelSecurity.PreferredSize = new System.Drawing.Size(575, 20);
            this.statusBarAdvPanelSecurity.Size = new System.Drawing.Size(576, 20);
            this.statusBarAdvPanelSecurity.TabIndex = 1;
            this.statusBarAdvPanelSecurity.Text = null;
            // 
            // statusBarAdvPanelRows
            // 
            this.statusBarAdvPanelRows.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanelRows.BackColor = System.Drawing.Color.White;
            this.statusBarAdvPanelRows.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdvPanelRows.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanelRows.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.statusBarAdvPanelRows.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Justify;            
            this.statusBarAdvPanelRows.Location = new System.Drawing.Point(663, 2);
            this.statusBarAdvPanelRows.Name = "statusBarAdvPanelRows";
            this.statusBarAdvPanelRows.PreferredSize = new System.Drawing.Size(51, 20);
            this.statusBarAdvPanelRows.Size = new System.Drawing.Size(52, 20);
            this.statusBarAdvPanelRows.TabIndex = 2;
            this.statusBarAdvPanelRows.Text = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdSecurityList);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(738, 276);
            this.panel1.TabIndex = 9;
            // 
            // grdSecurityList
            // 
            this.grdSecurityList.BackColor = System.Drawing.Color.White;
            style1.Name = "Row Header";
            style1.StyleInfo.BaseStyle = "Header";
            style1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            style1.StyleInfo.Interior = new BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));
            style2.Name = "Column Header";
            style2.StyleInfo.BaseStyle = "Header";
            style2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            style3.Name = "Standard";
            style3.StyleInfo.Font.Facename = "Tahoma";
            style3.StyleInfo.Interior = new BrushInfo(SystemColors.Window);
            style4.Name = "Header";
            style4.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            style4.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            style4.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            style4.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            style4.StyleInfo.CellType = "Header";
            style4.StyleInfo.Font.Bold = true;
            style4.StyleInfo.Interior = new BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));
            style4.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.grdSecurityList.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] { style1, style2, style3, style4});
            this.grdSecurityList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdSecurityList.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdSecurityList.DataSource = null;
            this.grdSecurityList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSecurityList.IsParentFormActive = false;
            this.grdSecurityList.Location = new System.Drawing.Point(0, 0);
            this.grdSecurityList.Name = "grdSecurityList";
            this.grdSecurityList.ReadOnly = true;
            this.grdSecurityList.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdSecurityList.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.Binary;
            this.grdSecurityList.Size = new System.Drawing.Size(738, 276);
            this.grdSecurityList.SmartSizeBox = false;
            this.grdSecurityList.TabIndex = 1;
            this.grdSecurityList.Text = "virtualGrid1";
            this.grdSecurityList.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdSecurityList.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enhanced;
            this.grdSecurityList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdSecurityList_KeyDown);
            // 
            // virtualGrid1
            // 
            style5.Name = "Row Header";
            style5.StyleInfo.BaseStyle = "Header";
            style5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            style5.StyleInfo.Interior = new BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));
            style6.Name = "Column Header";
            style6.StyleInfo.BaseStyle = "Header";
            style6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            style7.Name = "Standard";
            style7.StyleInfo.Font.Facename = "Tahoma";
            style7.StyleInfo.Interior = new BrushInfo(SystemColors.Window);
            style8.Name = "Header";
            style8.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            style8.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            style8.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            style8.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            style8.StyleInfo.CellType = "Header";
            style8.StyleInfo.Font.Bold = true;
            style8.StyleInfo.Interior = new BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));
            style8.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.virtualGrid1.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] { style5, style6, style7, style8});
            this.virtualGrid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.virtualGrid1.DataSource = null;            
            this.virtualGrid1.IsParentFormActive = false;
            this.virtualGrid1.Location = new System.Drawing.Point(0, 0);
            this.virtualGrid1.Name = "virtualGrid1";
            this.virtualGrid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.virtualGrid1.Size = new System.Drawing.Size(130, 80);
            this.virtualGrid1.SmartSizeBox = false;
            this.virtualGrid1.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            // 
            // SecurityListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 304);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusBarAdv1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "SecurityListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Security List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SecurityListForm_FormClosed);
            this.Shown += new System.EventHandler(this.SecurityListForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdSecurityList_KeyDown);
            this.Load += new System.EventHandler(this.SecurityListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdv1)).EndInit();
            this.statusBarAdv1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelSecurity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelRows)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSecurityList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.virtualGrid1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
