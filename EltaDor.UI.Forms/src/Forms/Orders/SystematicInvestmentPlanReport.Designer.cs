namespace EltaDor.UI.Forms.Orders
{
    partial class SystematicInvestmentPlanReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.cxtSIPReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewPortfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.SIPDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.ExceltoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gpbDateFilter = new System.Windows.Forms.GroupBox();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.cboClientCode = new System.Windows.Forms.ComboBox();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cboFrequency = new System.Windows.Forms.ComboBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnGo = new System.Windows.Forms.Button();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.grdSIPReport = new EltaDor.CustomControls.VirtualGrid();
            this.cxtSIPReport.SuspendLayout();
            this.gpbDateFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSIPReport)).BeginInit();
            this.SuspendLayout();
            // 
            // cxtSIPReport
            // 
            this.cxtSIPReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.startToolStripMenuItem,
            this.cancelToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.assignToolStripMenuItem,
            this.ViewPortfolio,
            this.SIPDetails,
            this.ExceltoolStripMenuItem});
            this.cxtSIPReport.Name = "cxtSIPReport";
            this.cxtSIPReport.Size = new System.Drawing.Size(149, 180);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem1.Text = "Modify";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.startToolStripMenuItem.Text = "Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // cancelToolStripMenuItem
            // 
            this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
            this.cancelToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.cancelToolStripMenuItem.Text = "Cancel";
            this.cancelToolStripMenuItem.Click += new System.EventHandler(this.cancelToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.stopToolStripMenuItem.Text = "Stop";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // assignToolStripMenuItem
            // 
            this.assignToolStripMenuItem.Name = "assignToolStripMenuItem";
            this.assignToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.assignToolStripMenuItem.Text = "Assign";
            this.assignToolStripMenuItem.Click += new System.EventHandler(this.assignToolStripMenuItem_Click);
            // 
            // ViewPortfolio
            // 
            this.ViewPortfolio.Name = "ViewPortfolio";
            this.ViewPortfolio.Size = new System.Drawing.Size(148, 22);
            this.ViewPortfolio.Text = "View Portfolio";
            this.ViewPortfolio.Click += new System.EventHandler(this.ViewPortfolio_Click);
            // 
            // SIPDetails
            // 
            this.SIPDetails.Name = "SIPDetails";
            this.SIPDetails.Size = new System.Drawing.Size(148, 22);
            this.SIPDetails.Text = "SIPDetails";
            this.SIPDetails.Click += new System.EventHandler(this.SIPDetails_Click);
            // 
            // ExceltoolStripMenuItem
            // 
            this.ExceltoolStripMenuItem.Name = "ExceltoolStripMenuItem";
            this.ExceltoolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.ExceltoolStripMenuItem.Text = "Save As CSV";
            this.ExceltoolStripMenuItem.Click += new System.EventHandler(this.ExceltoolStripMenuItem_Click);
            // 
            // gpbDateFilter
            // 
            this.gpbDateFilter.Controls.Add(this.lblClientCode);
            this.gpbDateFilter.Controls.Add(this.cboClientCode);
            this.gpbDateFilter.Controls.Add(this.cboStatus);
            this.gpbDateFilter.Controls.Add(this.lblStatus);
            this.gpbDateFilter.Controls.Add(this.cboFrequency);
            this.gpbDateFilter.Controls.Add(this.lblFrequency);
            this.gpbDateFilter.Controls.Add(this.btnRefresh);
            this.gpbDateFilter.Controls.Add(this.btnGo);
            this.gpbDateFilter.Controls.Add(this.chkAll);
            this.gpbDateFilter.Controls.Add(this.lblStartDate);
            this.gpbDateFilter.Controls.Add(this.dateTimePicker1);
            this.gpbDateFilter.Controls.Add(this.dateTimePicker2);
            this.gpbDateFilter.Controls.Add(this.lblEndDate);
            this.gpbDateFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpbDateFilter.Location = new System.Drawing.Point(9, 9);
            this.gpbDateFilter.Name = "gpbDateFilter";
            this.gpbDateFilter.Size = new System.Drawing.Size(887, 53);
            this.gpbDateFilter.TabIndex = 11;
            this.gpbDateFilter.TabStop = false;
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.Location = new System.Drawing.Point(247, 10);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(58, 13);
            this.lblClientCode.TabIndex = 18;
            this.lblClientCode.Text = "ClientCode";
            // 
            // cboClientCode
            // 
            this.cboClientCode.FormattingEnabled = true;
            this.cboClientCode.Location = new System.Drawing.Point(212, 26);
            this.cboClientCode.Name = "cboClientCode";
            this.cboClientCode.Size = new System.Drawing.Size(136, 21);
            this.cboClientCode.TabIndex = 17;
            // 
            // cboStatus
            // 
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Location = new System.Drawing.Point(109, 26);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(95, 21);
            this.cboStatus.TabIndex = 16;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(129, 10);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(37, 13);
            this.lblStatus.TabIndex = 15;
            this.lblStatus.Text = "Status";
            // 
            // cboFrequency
            // 
            this.cboFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrequency.FormattingEnabled = true;
            this.cboFrequency.Location = new System.Drawing.Point(6, 26);
            this.cboFrequency.Name = "cboFrequency";
            this.cboFrequency.Size = new System.Drawing.Size(95, 21);
            this.cboFrequency.TabIndex = 14;
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(21, 10);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(57, 13);
            this.lblFrequency.TabIndex = 13;
            this.lblFrequency.Text = "Frequency";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(777, 26);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(58, 23);
            this.btnRefresh.TabIndex = 12;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(713, 26);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(58, 23);
            this.btnGo.TabIndex = 11;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(364, 26);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(37, 17);
            this.chkAll.TabIndex = 10;
            this.chkAll.Text = "All";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(434, 10);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(55, 13);
            this.lblStartDate.TabIndex = 5;
            this.lblStartDate.Text = "Start Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(410, 26);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(131, 20);
            this.dateTimePicker1.TabIndex = 6;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(550, 26);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(133, 20);
            this.dateTimePicker2.TabIndex = 8;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(574, 10);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(49, 13);
            this.lblEndDate.TabIndex = 7;
            this.lblEndDate.Text = "EndDate";
            // 
            // grdSIPReport
            // 
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Font.Bold = true;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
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
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            this.grdSIPReport.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grdSIPReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdSIPReport.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdSIPReport.DataSource = null;
            this.grdSIPReport.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdSIPReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSIPReport.IsParentFormActive = false;
            this.grdSIPReport.Location = new System.Drawing.Point(9, 62);
            this.grdSIPReport.Name = "grdSIPReport";
            this.grdSIPReport.Properties.ForceImmediateRepaint = false;
            this.grdSIPReport.Properties.GridLineColor = System.Drawing.Color.FromArgb(192, 220, 192);
            this.grdSIPReport.Properties.MarkColHeader = false;
            this.grdSIPReport.Properties.MarkRowHeader = false;
            this.grdSIPReport.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdSIPReport.Size = new System.Drawing.Size(887, 373);
            this.grdSIPReport.SmartSizeBox = false;
            this.grdSIPReport.TabIndex = 13;
            this.grdSIPReport.TabStop = false;
            this.grdSIPReport.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            // 
            // SystematicInvestmentPlanReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(905, 444);
            this.Controls.Add(this.grdSIPReport);
            this.Controls.Add(this.gpbDateFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystematicInvestmentPlanReport";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Systematic Investment Plan Report";
            this.Load += new System.EventHandler(this.SystematicInvestmentPlanReport_Load);
            this.cxtSIPReport.ResumeLayout(false);
            this.gpbDateFilter.ResumeLayout(false);
            this.gpbDateFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSIPReport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cxtSIPReport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewPortfolio;
        private System.Windows.Forms.ToolStripMenuItem SIPDetails;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.ToolStripMenuItem ExceltoolStripMenuItem;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.GroupBox gpbDateFilter;
        private System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cboFrequency;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnGo;
        private EltaDor.CustomControls.VirtualGrid grdSIPReport;
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.ComboBox cboClientCode;
    }
}
