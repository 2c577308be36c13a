namespace EltaDor.UI.Forms.View
{
    partial class MTFReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.ComboBox cboClientCode;
        private System.Windows.Forms.ComboBox cboNseCode;
        private System.Windows.Forms.Label lblBseCode;
        private System.Windows.Forms.Button btnRefresh;
        private EltaDor.CustomControls.VirtualGrid grdMTFReport;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuMTF;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNseCode;
        private System.Windows.Forms.ComboBox cboBseCode;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.ComboBox cboPeriodicity;
        private System.Windows.Forms.Label lblPeriodicity;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.cboClientCode = new System.Windows.Forms.ComboBox();
            this.cboNseCode = new System.Windows.Forms.ComboBox();
            this.lblBseCode = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.grdMTFReport = new EltaDor.CustomControls.VirtualGrid();
            this.ctxtMenuMTF = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboPeriodicity = new System.Windows.Forms.ComboBox();
            this.lblPeriodicity = new System.Windows.Forms.Label();
            this.lblNseCode = new System.Windows.Forms.Label();
            this.cboBseCode = new System.Windows.Forms.ComboBox();
            this.btnGo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdMTFReport)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.Location = new System.Drawing.Point(20, 4);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(58, 13);
            this.lblClientCode.TabIndex = 0;
            this.lblClientCode.Text = "&ClientCode";
            // 
            // cboClientCode
            // 
            this.cboClientCode.FormattingEnabled = true;
            this.cboClientCode.Location = new System.Drawing.Point(3, 20);
            this.cboClientCode.Name = "cboClientCode";
            this.cboClientCode.Size = new System.Drawing.Size(121, 21);
            this.cboClientCode.TabIndex = 1;
            this.cboClientCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            // 
            // cboNseCode
            // 
            this.cboNseCode.FormattingEnabled = true;
            this.cboNseCode.Location = new System.Drawing.Point(259, 20);
            this.cboNseCode.Name = "cboNseCode";
            this.cboNseCode.Size = new System.Drawing.Size(121, 21);
            this.cboNseCode.TabIndex = 5;
            this.cboNseCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            // 
            // lblBseCode
            // 
            this.lblBseCode.AutoSize = true;
            this.lblBseCode.Location = new System.Drawing.Point(411, 4);
            this.lblBseCode.Name = "lblBseCode";
            this.lblBseCode.Size = new System.Drawing.Size(53, 13);
            this.lblBseCode.TabIndex = 6;
            this.lblBseCode.Text = "&BSECode";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(584, 18);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(76, 23);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnRefresh_PreviewKeyDown);
            // 
            // grdMTFReport
            // 
            this.grdMTFReport.DataSource = ((EltaDor.Framework.Views.VirtualGridDataView)(null));
            this.grdMTFReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMTFReport.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.grdMTFReport.HScrollPixel = true;
            this.grdMTFReport.IsParentFormActive = false;
            this.grdMTFReport.Location = new System.Drawing.Point(0, 47);
            this.grdMTFReport.Name = "grdMTFReport";
            this.grdMTFReport.NumberedColHeaders = false;
            this.grdMTFReport.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsString;
            this.grdMTFReport.Size = new System.Drawing.Size(930, 378);
            this.grdMTFReport.SmartSizeBox = false;
            this.grdMTFReport.TabIndex = 1;
            this.grdMTFReport.Text = "virtualGrid1";
            this.grdMTFReport.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdMTFReport.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.grdMTFReport.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.grdMTFReport_PreviewKeyDown);
            // 
            // ctxtMenuMTF
            // 
            this.ctxtMenuMTF.Name = "ctxtMenuMTF";
            this.ctxtMenuMTF.Size = new System.Drawing.Size(61, 4);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboPeriodicity);
            this.panel1.Controls.Add(this.lblClientCode);
            this.panel1.Controls.Add(this.lblPeriodicity);
            this.panel1.Controls.Add(this.cboClientCode);
            this.panel1.Controls.Add(this.cboNseCode);
            this.panel1.Controls.Add(this.lblBseCode);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.lblNseCode);
            this.panel1.Controls.Add(this.cboBseCode);
            this.panel1.Controls.Add(this.btnGo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(930, 47);
            this.panel1.TabIndex = 0;
            // 
            // cboPeriodicity
            // 
            this.cboPeriodicity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodicity.FormattingEnabled = true;
            this.cboPeriodicity.Location = new System.Drawing.Point(131, 20);
            this.cboPeriodicity.Name = "cboPeriodicity";
            this.cboPeriodicity.Size = new System.Drawing.Size(121, 21);
            this.cboPeriodicity.TabIndex = 3;
            this.cboPeriodicity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            // 
            // lblPeriodicity
            // 
            this.lblPeriodicity.AutoSize = true;
            this.lblPeriodicity.Location = new System.Drawing.Point(166, 4);
            this.lblPeriodicity.Name = "lblPeriodicity";
            this.lblPeriodicity.Size = new System.Drawing.Size(55, 13);
            this.lblPeriodicity.TabIndex = 2;
            this.lblPeriodicity.Text = "&Periodicity";
            // 
            // lblNseCode
            // 
            this.lblNseCode.AutoSize = true;
            this.lblNseCode.Location = new System.Drawing.Point(289, 4);
            this.lblNseCode.Name = "lblNseCode";
            this.lblNseCode.Size = new System.Drawing.Size(54, 13);
            this.lblNseCode.TabIndex = 4;
            this.lblNseCode.Text = "&NSECode";
            // 
            // cboBseCode
            // 
            this.cboBseCode.FormattingEnabled = true;
            this.cboBseCode.Location = new System.Drawing.Point(387, 20);
            this.cboBseCode.Name = "cboBseCode";
            this.cboBseCode.Size = new System.Drawing.Size(121, 21);
            this.cboBseCode.TabIndex = 7;
            this.cboBseCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Combo_KeyDown);
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(517, 18);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(60, 23);
            this.btnGo.TabIndex = 8;
            this.btnGo.Text = "&Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // MTFReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 425);
            this.Controls.Add(this.grdMTFReport);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "MTFReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MTF Report";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MTFReport_FormClosed);
            this.Load += new System.EventHandler(this.MTFReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdMTFReport)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
