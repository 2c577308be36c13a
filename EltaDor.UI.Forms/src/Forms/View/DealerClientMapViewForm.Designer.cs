namespace EltaDor.UI.Forms.View
{
    partial class DealerClientMapViewForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.cxtMenuDealerClient = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rbClientName = new System.Windows.Forms.RadioButton();
            this.rbClientCode = new System.Windows.Forms.RadioButton();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.grdDealerMap = new EltaDor.CustomControls.VirtualGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.grdDealerMap)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cxtMenuDealerClient
            // 
            this.cxtMenuDealerClient.Name = "cxtMenuDealerClient";
            this.cxtMenuDealerClient.Size = new System.Drawing.Size(61, 4);
            // 
            // rbClientName
            // 
            this.rbClientName.AutoSize = true;
            this.rbClientName.Location = new System.Drawing.Point(4, 3);
            this.rbClientName.Name = "rbClientName";
            this.rbClientName.Size = new System.Drawing.Size(82, 17);
            this.rbClientName.TabIndex = 3;
            this.rbClientName.TabStop = true;
            this.rbClientName.Text = "Client Name";
            this.rbClientName.UseVisualStyleBackColor = true;
            this.rbClientName.CheckedChanged += new System.EventHandler(this.rbClientName_CheckedChanged);
            // 
            // rbClientCode
            // 
            this.rbClientCode.AutoSize = true;
            this.rbClientCode.Location = new System.Drawing.Point(84, 3);
            this.rbClientCode.Name = "rbClientCode";
            this.rbClientCode.Size = new System.Drawing.Size(79, 17);
            this.rbClientCode.TabIndex = 4;
            this.rbClientCode.TabStop = true;
            this.rbClientCode.Text = "Client Code";
            this.rbClientCode.UseVisualStyleBackColor = true;
            this.rbClientCode.CheckedChanged += new System.EventHandler(this.rbClientCode_CheckedChanged);
            // 
            // txtClient
            // 
            this.txtClient.Location = new System.Drawing.Point(167, 2);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(215, 20);
            this.txtClient.TabIndex = 7;
            this.txtClient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClient_KeyDown);
            this.txtClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClient_KeyPress);
            this.txtClient.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClient_KeyUp);
            // 
            // grdDealerMap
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
            this.grdDealerMap.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdDealerMap.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdDealerMap.DataSource = null;
            this.grdDealerMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDealerMap.HScrollPixel = true;
            this.grdDealerMap.IsParentFormActive = false;
            this.grdDealerMap.Location = new System.Drawing.Point(0, 27);
            this.grdDealerMap.Name = "grdDealerMap";
            this.grdDealerMap.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdDealerMap.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeIntoCode;
            this.grdDealerMap.Size = new System.Drawing.Size(594, 345);
            this.grdDealerMap.SmartSizeBox = false;
            this.grdDealerMap.TabIndex = 0;
            this.grdDealerMap.Text = "virtualGrid1";
            this.grdDealerMap.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dotted;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbClientCode);
            this.panel2.Controls.Add(this.txtClient);
            this.panel2.Controls.Add(this.rbClientName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(594, 27);
            this.panel2.TabIndex = 9;
            // 
            // DealerClientMapViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(594, 372);
            this.Controls.Add(this.grdDealerMap);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "DealerClientMapViewForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Client Mapping";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DealerClientMapViewForm_FormClosed);
            this.Load += new System.EventHandler(this.DealerClientMapViewForm_Load);
            this.Shown += new System.EventHandler(this.DealerClientMapViewForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DealerClientMapViewForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.grdDealerMap)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private EltaDor.CustomControls.VirtualGrid grdDealerMap;
        private System.Windows.Forms.ContextMenuStrip cxtMenuDealerClient;
        private System.Windows.Forms.RadioButton rbClientName;
        private System.Windows.Forms.RadioButton rbClientCode;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Panel panel2;
    }
}
