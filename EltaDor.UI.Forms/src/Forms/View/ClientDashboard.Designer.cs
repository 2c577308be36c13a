namespace EltaDor.UI.Forms.View
{
    partial class ClientDashboard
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControlAdvReports = new Syncfusion.Windows.Forms.Tools.TabControlAdv();
            this.tabPageAdvReportOrder = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvReportNetPosition = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvReportTrade = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvReportMargin = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvDPHolding = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvReportMessage = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnfilterbar = new System.Windows.Forms.Button();
            this.pnlChartSeriesToolTip = new System.Windows.Forms.Panel();
            this.lblChartSeriesToolTip = new System.Windows.Forms.Label();
            this.pieChart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelUsers = new System.Windows.Forms.Label();
            this.btnSquareOffWithdraw = new System.Windows.Forms.Button();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtClientType = new System.Windows.Forms.TextBox();
            this.txtClientCategory = new System.Windows.Forms.TextBox();
            this.txtClientName = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtAssignedTradingAccountList = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelClientName = new System.Windows.Forms.Label();
            this.lblMsgInvalidClient = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlAdvReports)).BeginInit();
            this.tabControlAdvReports.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlChartSeriesToolTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pieChart1)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabControlAdvReports);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 25);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1057, 427);
            this.panel3.TabIndex = 3;
            // 
            // tabControlAdvReports
            // 
            this.tabControlAdvReports.BeforeTouchSize = new System.Drawing.Size(1057, 427);
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvReportOrder);
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvReportNetPosition);
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvReportTrade);
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvReportMargin);
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvDPHolding);
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvReportMessage);
            this.tabControlAdvReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAdvReports.Location = new System.Drawing.Point(0, 0);
            this.tabControlAdvReports.Name = "tabControlAdvReports";
            this.tabControlAdvReports.Size = new System.Drawing.Size(1057, 427);
            this.tabControlAdvReports.TabIndex = 1;
            this.tabControlAdvReports.TabStop = false;
            this.tabControlAdvReports.TabStyle = typeof(Syncfusion.Windows.Forms.Tools.TabRendererVS2010);
            // 
            // tabPageAdvReportOrder
            // 
            this.tabPageAdvReportOrder.Image = null;
            this.tabPageAdvReportOrder.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvReportOrder.Location = new System.Drawing.Point(1, 27);
            this.tabPageAdvReportOrder.Name = "tabPageAdvReportOrder";
            this.tabPageAdvReportOrder.ShowCloseButton = true;
            this.tabPageAdvReportOrder.Size = new System.Drawing.Size(1054, 398);
            this.tabPageAdvReportOrder.TabIndex = 1;
            this.tabPageAdvReportOrder.Text = "Order Book";
            this.tabPageAdvReportOrder.ThemesEnabled = false;
            // 
            // tabPageAdvReportNetPosition
            // 
            this.tabPageAdvReportNetPosition.Image = null;
            this.tabPageAdvReportNetPosition.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvReportNetPosition.Location = new System.Drawing.Point(1, 27);
            this.tabPageAdvReportNetPosition.Name = "tabPageAdvReportNetPosition";
            this.tabPageAdvReportNetPosition.ShowCloseButton = true;
            this.tabPageAdvReportNetPosition.Size = new System.Drawing.Size(1054, 398);
            this.tabPageAdvReportNetPosition.TabIndex = 4;
            this.tabPageAdvReportNetPosition.Text = "Net Position";
            this.tabPageAdvReportNetPosition.ThemesEnabled = false;
            // 
            // tabPageAdvReportTrade
            // 
            this.tabPageAdvReportTrade.Image = null;
            this.tabPageAdvReportTrade.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvReportTrade.Location = new System.Drawing.Point(1, 27);
            this.tabPageAdvReportTrade.Name = "tabPageAdvReportTrade";
            this.tabPageAdvReportTrade.ShowCloseButton = true;
            this.tabPageAdvReportTrade.Size = new System.Drawing.Size(1054, 398);
            this.tabPageAdvReportTrade.TabIndex = 2;
            this.tabPageAdvReportTrade.Text = "Trades";
            this.tabPageAdvReportTrade.ThemesEnabled = false;
            // 
            // tabPageAdvReportMargin
            // 
            this.tabPageAdvReportMargin.Image = null;
            this.tabPageAdvReportMargin.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvReportMargin.Location = new System.Drawing.Point(1, 27);
            this.tabPageAdvReportMargin.Name = "tabPageAdvReportMargin";
            this.tabPageAdvReportMargin.ShowCloseButton = true;
            this.tabPageAdvReportMargin.Size = new System.Drawing.Size(1054, 398);
            this.tabPageAdvReportMargin.TabIndex = 3;
            this.tabPageAdvReportMargin.Text = "Margin";
            this.tabPageAdvReportMargin.ThemesEnabled = false;
            // 
            // tabPageAdvDPHolding
            // 
            this.tabPageAdvDPHolding.Image = null;
            this.tabPageAdvDPHolding.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvDPHolding.Location = new System.Drawing.Point(1, 27);
            this.tabPageAdvDPHolding.Name = "tabPageAdvDPHolding";
            this.tabPageAdvDPHolding.ShowCloseButton = true;
            this.tabPageAdvDPHolding.Size = new System.Drawing.Size(1054, 398);
            this.tabPageAdvDPHolding.TabIndex = 5;
            this.tabPageAdvDPHolding.Text = "Assets";
            this.tabPageAdvDPHolding.ThemesEnabled = false;
            // 
            // tabPageAdvReportMessage
            // 
            this.tabPageAdvReportMessage.Image = null;
            this.tabPageAdvReportMessage.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvReportMessage.Location = new System.Drawing.Point(1, 27);
            this.tabPageAdvReportMessage.Name = "tabPageAdvReportMessage";
            this.tabPageAdvReportMessage.ShowCloseButton = true;
            this.tabPageAdvReportMessage.Size = new System.Drawing.Size(1054, 398);
            this.tabPageAdvReportMessage.TabIndex = 6;
            this.tabPageAdvReportMessage.Text = "Message";
            this.tabPageAdvReportMessage.ThemesEnabled = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1057, 25);
            this.panel1.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnfilterbar);
            this.panel4.Controls.Add(this.pnlChartSeriesToolTip);
            this.panel4.Controls.Add(this.pieChart1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(351, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(706, 25);
            this.panel4.TabIndex = 4;
            // 
            // btnfilterbar
            // 
            this.btnfilterbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnfilterbar.AutoSize = true;
            this.btnfilterbar.Location = new System.Drawing.Point(645, 1);
            this.btnfilterbar.Name = "btnfilterbar";
            this.btnfilterbar.Size = new System.Drawing.Size(59, 23);
            this.btnfilterbar.TabIndex = 35;
            this.btnfilterbar.TabStop = false;
            this.btnfilterbar.Text = "Expand";
            this.btnfilterbar.UseVisualStyleBackColor = true;
            this.btnfilterbar.Click += new System.EventHandler(this.btnfilterbar_Click);
            // 
            // pnlChartSeriesToolTip
            // 
            this.pnlChartSeriesToolTip.Controls.Add(this.lblChartSeriesToolTip);
            this.pnlChartSeriesToolTip.Location = new System.Drawing.Point(581, 29);
            this.pnlChartSeriesToolTip.Name = "pnlChartSeriesToolTip";
            this.pnlChartSeriesToolTip.Padding = new System.Windows.Forms.Padding(5);
            this.pnlChartSeriesToolTip.Size = new System.Drawing.Size(51, 23);
            this.pnlChartSeriesToolTip.TabIndex = 3;
            this.pnlChartSeriesToolTip.Visible = false;
            // 
            // lblChartSeriesToolTip
            // 
            this.lblChartSeriesToolTip.AutoSize = true;
            this.lblChartSeriesToolTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChartSeriesToolTip.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChartSeriesToolTip.ForeColor = System.Drawing.Color.White;
            this.lblChartSeriesToolTip.Location = new System.Drawing.Point(5, 5);
            this.lblChartSeriesToolTip.Name = "lblChartSeriesToolTip";
            this.lblChartSeriesToolTip.Size = new System.Drawing.Size(35, 13);
            this.lblChartSeriesToolTip.TabIndex = 0;
            this.lblChartSeriesToolTip.Text = "label1";
            // 
            // pieChart1
            // 
            this.pieChart1.BackColor = System.Drawing.Color.Gainsboro;
            this.pieChart1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            this.pieChart1.BorderlineColor = System.Drawing.Color.Empty;
            this.pieChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pieChart1.Location = new System.Drawing.Point(0, 0);
            this.pieChart1.Name = "pieChart1";
            this.pieChart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;
            this.pieChart1.Size = new System.Drawing.Size(706, 25);
            this.pieChart1.TabIndex = 2;
            this.pieChart1.TabStop = false;
            this.pieChart1.Text = "chart1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelUsers);
            this.panel2.Controls.Add(this.btnSquareOffWithdraw);
            this.panel2.Controls.Add(this.txtClientCode);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.lblMsgInvalidClient);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(351, 25);
            this.panel2.TabIndex = 1;
            // 
            // labelUsers
            // 
            this.labelUsers.AutoSize = true;
            this.labelUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUsers.Location = new System.Drawing.Point(2, 9);
            this.labelUsers.Name = "labelUsers";
            this.labelUsers.Size = new System.Drawing.Size(80, 13);
            this.labelUsers.TabIndex = 0;
            this.labelUsers.Text = "Client Code :";
            // 
            // btnSquareOffWithdraw
            // 
            this.btnSquareOffWithdraw.AutoSize = true;
            this.btnSquareOffWithdraw.Enabled = false;
            this.btnSquareOffWithdraw.Location = new System.Drawing.Point(250, 1);
            this.btnSquareOffWithdraw.Name = "btnSquareOffWithdraw";
            this.btnSquareOffWithdraw.Size = new System.Drawing.Size(97, 23);
            this.btnSquareOffWithdraw.TabIndex = 3;
            this.btnSquareOffWithdraw.TabStop = false;
            this.btnSquareOffWithdraw.Text = "Sq.Off/Withdraw";
            this.btnSquareOffWithdraw.UseVisualStyleBackColor = true;
            this.btnSquareOffWithdraw.Click += new System.EventHandler(this.btnSquareOffWithdraw_Click);
            // 
            // txtClientCode
            // 
            this.txtClientCode.BackColor = System.Drawing.SystemColors.Info;
            this.txtClientCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientCode.Location = new System.Drawing.Point(83, 3);
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.Size = new System.Drawing.Size(102, 20);
            this.txtClientCode.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtClientType);
            this.groupBox1.Controls.Add(this.txtClientCategory);
            this.groupBox1.Controls.Add(this.txtClientName);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labelClientName);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 143);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            // 
            // txtClientType
            // 
            this.txtClientType.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtClientType.Enabled = false;
            this.txtClientType.Location = new System.Drawing.Point(305, 24);
            this.txtClientType.Name = "txtClientType";
            this.txtClientType.ReadOnly = true;
            this.txtClientType.Size = new System.Drawing.Size(36, 20);
            this.txtClientType.TabIndex = 30;
            this.txtClientType.TabStop = false;
            // 
            // txtClientCategory
            // 
            this.txtClientCategory.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtClientCategory.Enabled = false;
            this.txtClientCategory.Location = new System.Drawing.Point(239, 24);
            this.txtClientCategory.Name = "txtClientCategory";
            this.txtClientCategory.ReadOnly = true;
            this.txtClientCategory.Size = new System.Drawing.Size(66, 20);
            this.txtClientCategory.TabIndex = 28;
            this.txtClientCategory.TabStop = false;
            // 
            // txtClientName
            // 
            this.txtClientName.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtClientName.Enabled = false;
            this.txtClientName.Location = new System.Drawing.Point(4, 24);
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.ReadOnly = true;
            this.txtClientName.Size = new System.Drawing.Size(235, 20);
            this.txtClientName.TabIndex = 26;
            this.txtClientName.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.txtAssignedTradingAccountList);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Location = new System.Drawing.Point(4, 45);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(336, 95);
            this.panel5.TabIndex = 35;
            // 
            // txtAssignedTradingAccountList
            // 
            this.txtAssignedTradingAccountList.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtAssignedTradingAccountList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtAssignedTradingAccountList.Location = new System.Drawing.Point(1, 15);
            this.txtAssignedTradingAccountList.Multiline = true;
            this.txtAssignedTradingAccountList.Name = "txtAssignedTradingAccountList";
            this.txtAssignedTradingAccountList.ReadOnly = true;
            this.txtAssignedTradingAccountList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAssignedTradingAccountList.Size = new System.Drawing.Size(333, 78);
            this.txtAssignedTradingAccountList.TabIndex = 34;
            this.txtAssignedTradingAccountList.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(1, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(229, 13);
            this.label4.TabIndex = 34;
            this.label4.Text = "Assigned Exchange Wise Trading Account List";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(306, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "Type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(246, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Category";
            // 
            // labelClientName
            // 
            this.labelClientName.AutoSize = true;
            this.labelClientName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClientName.Location = new System.Drawing.Point(3, 9);
            this.labelClientName.Name = "labelClientName";
            this.labelClientName.Size = new System.Drawing.Size(64, 13);
            this.labelClientName.TabIndex = 25;
            this.labelClientName.Text = "Client Name";
            // 
            // lblMsgInvalidClient
            // 
            this.lblMsgInvalidClient.AutoSize = true;
            this.lblMsgInvalidClient.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblMsgInvalidClient.Location = new System.Drawing.Point(185, 8);
            this.lblMsgInvalidClient.Name = "lblMsgInvalidClient";
            this.lblMsgInvalidClient.Size = new System.Drawing.Size(70, 13);
            this.lblMsgInvalidClient.TabIndex = 26;
            this.lblMsgInvalidClient.Text = "Invalid Client.";
            // 
            // ClientDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1057, 452);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClientDashboard";
            this.ShowIcon = false;
            this.Text = "Client Dashboard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClientDashboard_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ClientDashboard_FormClosed);
            this.Load += new System.EventHandler(this.ClientDashboard_Load);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlAdvReports)).EndInit();
            this.tabControlAdvReports.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlChartSeriesToolTip.ResumeLayout(false);
            this.pnlChartSeriesToolTip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pieChart1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private Syncfusion.Windows.Forms.Tools.TabControlAdv tabControlAdvReports;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvReportOrder;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvReportTrade;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvReportMargin;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvReportNetPosition;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvDPHolding;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvReportMessage;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataVisualization.Charting.Chart pieChart1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtAssignedTradingAccountList;
        private System.Windows.Forms.TextBox txtClientType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtClientCategory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtClientName;
        private System.Windows.Forms.Label labelClientName;
        private System.Windows.Forms.Label labelUsers;
        private System.Windows.Forms.Button btnSquareOffWithdraw;
        private System.Windows.Forms.TextBox txtClientCode;
        private System.Windows.Forms.Panel pnlChartSeriesToolTip;
        private System.Windows.Forms.Label lblChartSeriesToolTip;
        private System.Windows.Forms.Label lblMsgInvalidClient;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnfilterbar;
    }
}
