namespace EltaDor.UI.Forms.View {
    partial class ReAdjustmentReport {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.cboClientCode = new System.Windows.Forms.ComboBox();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.grdReAdjustmentReport = new EltaDor.CustomControls.VirtualGrid();
            this.ctxtMenuReadjustment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.btnGo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdReAdjustmentReport)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.Location = new System.Drawing.Point(20, 14);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(58, 13);
            this.lblClientCode.TabIndex = 0;
            this.lblClientCode.Text = "&ClientCode";
            // 
            // cboClientCode
            // 
            this.cboClientCode.FormattingEnabled = true;
            this.cboClientCode.Location = new System.Drawing.Point(3, 35);
            this.cboClientCode.Name = "cboClientCode";
            this.cboClientCode.Size = new System.Drawing.Size(121, 21);
            this.cboClientCode.TabIndex = 1;
            this.cboClientCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            // 
            // cboExchange
            // 
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(139, 35);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(121, 21);
            this.cboExchange.TabIndex = 3;
            this.cboExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Location = new System.Drawing.Point(287, 14);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(47, 13);
            this.lblBuySell.TabIndex = 4;
            this.lblBuySell.Text = "&Buy/Sell";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(517, 33);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(116, 23);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnRefresh_PreviewKeyDown);
            // 
            // grdReAdjustmentReport
            // 
            this.grdReAdjustmentReport.DataSource = null;
            this.grdReAdjustmentReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdReAdjustmentReport.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.grdReAdjustmentReport.HScrollPixel = true;
            this.grdReAdjustmentReport.IsParentFormActive = false;
            this.grdReAdjustmentReport.Location = new System.Drawing.Point(0, 73);
            this.grdReAdjustmentReport.Name = "grdReAdjustmentReport";
            this.grdReAdjustmentReport.NumberedColHeaders = false;
            this.grdReAdjustmentReport.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grdReAdjustmentReport.Size = new System.Drawing.Size(930, 352);
            this.grdReAdjustmentReport.SmartSizeBox = false;
            this.grdReAdjustmentReport.TabIndex = 1;
            this.grdReAdjustmentReport.Text = "virtualGrid1";
            this.grdReAdjustmentReport.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdReAdjustmentReport.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.grdReAdjustmentReport.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.grdReAdjustmentReport_PreviewKeyDown);
            // 
            // ctxtMenuReadjustment
            // 
            this.ctxtMenuReadjustment.Name = "ctxtMenuReadjustment";
            this.ctxtMenuReadjustment.Size = new System.Drawing.Size(61, 4);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblClientCode);
            this.panel1.Controls.Add(this.cboClientCode);
            this.panel1.Controls.Add(this.cboExchange);
            this.panel1.Controls.Add(this.lblBuySell);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Controls.Add(this.cboBuySell);
            this.panel1.Controls.Add(this.btnGo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(930, 73);
            this.panel1.TabIndex = 0;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(165, 14);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(55, 13);
            this.lblExchange.TabIndex = 2;
            this.lblExchange.Text = "&Exchange";
            // 
            // cboBuySell
            // 
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Location = new System.Drawing.Point(266, 35);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(121, 21);
            this.cboBuySell.TabIndex = 5;
            this.cboBuySell.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(399, 33);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(112, 23);
            this.btnGo.TabIndex = 6;
            this.btnGo.Text = "&Show";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // ReAdjustmentReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 425);
            this.Controls.Add(this.grdReAdjustmentReport);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "ReAdjustmentReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ReAdjustment Report";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReAdjustmentReport_FormClosed);
            this.Load += new System.EventHandler(this.ReAdjustmentReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdReAdjustmentReport)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.ComboBox cboClientCode;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Button btnRefresh;
        private EltaDor.CustomControls.VirtualGrid grdReAdjustmentReport;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuReadjustment;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.Button btnGo;
    }
}
