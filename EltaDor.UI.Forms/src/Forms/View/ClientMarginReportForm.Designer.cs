namespace EltaDor.UI.Forms.View
{
    partial class ClientMarginReportForm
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
            this.cxtDeliveryReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxtMenuClientMarginReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdClientMarginReport = new EltaDor.CustomControls.VirtualGrid();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.chkClientWithCash = new System.Windows.Forms.CheckBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblSegmentAccount = new System.Windows.Forms.Label();
            this.cboSegmentAccount = new System.Windows.Forms.ComboBox();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.cboClientCode = new System.Windows.Forms.ComboBox();
            this.btnGo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdClientMarginReport)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // cxtDeliveryReport
            // 
            this.cxtDeliveryReport.Name = "cxtDeliveryReport";
            this.cxtDeliveryReport.Size = new System.Drawing.Size(61, 4);
            // 
            // ctxtMenuClientMarginReport
            // 
            this.ctxtMenuClientMarginReport.Name = "ctxtMenuClientMarginReport";
            this.ctxtMenuClientMarginReport.Size = new System.Drawing.Size(61, 4);
            // 
            // grdClientMarginReport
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
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))));
            gridBaseStyle4.Name = "Row Header";
            gridBaseStyle4.StyleInfo.BaseStyle = "Header";
            gridBaseStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            this.grdClientMarginReport.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdClientMarginReport.ColCount = 29;
            this.grdClientMarginReport.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdClientMarginReport.DataSource = null;
            this.grdClientMarginReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdClientMarginReport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdClientMarginReport.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.grdClientMarginReport.HScrollPixel = true;
            this.grdClientMarginReport.IsParentFormActive = false;
            this.grdClientMarginReport.Location = new System.Drawing.Point(0, 46);
            this.grdClientMarginReport.Name = "grdClientMarginReport";
            this.grdClientMarginReport.Properties.ForceImmediateRepaint = false;
            this.grdClientMarginReport.Properties.GridLineColor = System.Drawing.SystemColors.Control;
            this.grdClientMarginReport.Properties.MarkColHeader = false;
            this.grdClientMarginReport.Properties.MarkRowHeader = false;
            this.grdClientMarginReport.ReadOnly = true;
            this.grdClientMarginReport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdClientMarginReport.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdClientMarginReport.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeDataSource;
            this.grdClientMarginReport.Size = new System.Drawing.Size(792, 227);
            this.grdClientMarginReport.SmartSizeBox = false;
            this.grdClientMarginReport.TabIndex = 1;
            this.grdClientMarginReport.TabStop = false;
            this.grdClientMarginReport.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Flat3DLight;
            this.grdClientMarginReport.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            // 
            // pnlFilter
            // 
            this.pnlFilter.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFilter.Controls.Add(this.chkClientWithCash);
            this.pnlFilter.Controls.Add(this.btnRefresh);
            this.pnlFilter.Controls.Add(this.lblSegmentAccount);
            this.pnlFilter.Controls.Add(this.cboSegmentAccount);
            this.pnlFilter.Controls.Add(this.lblClientCode);
            this.pnlFilter.Controls.Add(this.cboClientCode);
            this.pnlFilter.Controls.Add(this.btnGo);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(792, 46);
            this.pnlFilter.TabIndex = 0;
            // 
            // chkClientWithCash
            // 
            this.chkClientWithCash.AutoSize = true;
            this.chkClientWithCash.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkClientWithCash.Checked = true;
            this.chkClientWithCash.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkClientWithCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkClientWithCash.Location = new System.Drawing.Point(3, 22);
            this.chkClientWithCash.Name = "chkClientWithCash";
            this.chkClientWithCash.Size = new System.Drawing.Size(198, 17);
            this.chkClientWithCash.TabIndex = 7;
            this.chkClientWithCash.Text = "All Data with margin deposited";
            this.chkClientWithCash.UseVisualStyleBackColor = true;
            this.chkClientWithCash.Visible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefresh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRefresh.Location = new System.Drawing.Point(598, 17);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(117, 23);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblSegmentAccount
            // 
            this.lblSegmentAccount.AutoSize = true;
            this.lblSegmentAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblSegmentAccount.Location = new System.Drawing.Point(350, 3);
            this.lblSegmentAccount.Name = "lblSegmentAccount";
            this.lblSegmentAccount.Size = new System.Drawing.Size(92, 13);
            this.lblSegmentAccount.TabIndex = 4;
            this.lblSegmentAccount.Text = "&Segment Account";
            // 
            // cboSegmentAccount
            // 
            this.cboSegmentAccount.FormattingEnabled = true;
            this.cboSegmentAccount.Location = new System.Drawing.Point(341, 19);
            this.cboSegmentAccount.Name = "cboSegmentAccount";
            this.cboSegmentAccount.Size = new System.Drawing.Size(126, 21);
            this.cboSegmentAccount.TabIndex = 3;
            this.cboSegmentAccount.Leave += new System.EventHandler(this.cboSegmentAccount_Leave);
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblClientCode.Location = new System.Drawing.Point(233, 3);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(61, 13);
            this.lblClientCode.TabIndex = 0;
            this.lblClientCode.Text = "&Client Code";
            // 
            // cboClientCode
            // 
            this.cboClientCode.FormattingEnabled = true;
            this.cboClientCode.Location = new System.Drawing.Point(209, 19);
            this.cboClientCode.Name = "cboClientCode";
            this.cboClientCode.Size = new System.Drawing.Size(126, 21);
            this.cboClientCode.TabIndex = 1;
            this.cboClientCode.SelectedIndexChanged += new System.EventHandler(this.cboClientCode_SelectedIndexChanged);
            this.cboClientCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboClientCode_KeyPress);
            this.cboClientCode.Leave += new System.EventHandler(this.cboClientCode_Leave);
            // 
            // btnGo
            // 
            this.btnGo.BackColor = System.Drawing.SystemColors.Control;
            this.btnGo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGo.Location = new System.Drawing.Point(473, 17);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(117, 23);
            this.btnGo.TabIndex = 2;
            this.btnGo.Text = "&Show";
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // ClientMarginReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(792, 273);
            this.Controls.Add(this.grdClientMarginReport);
            this.Controls.Add(this.pnlFilter);
            this.MaximizeBox = false;
            this.Name = "ClientMarginReportForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Client Margin Report";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ClientMarginReportForm_FormClosed);
            this.Load += new System.EventHandler(this.ClientMarginReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdClientMarginReport)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.ContextMenuStrip cxtDeliveryReport;
        internal EltaDor.CustomControls.VirtualGrid grdClientMarginReport;
        private System.Windows.Forms.ComboBox cboClientCode;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuClientMarginReport;
        private System.Windows.Forms.Label lblSegmentAccount;
        private System.Windows.Forms.ComboBox cboSegmentAccount;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.CheckBox chkClientWithCash;
    }
}
