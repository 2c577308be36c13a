namespace EltaDor.UI.Forms.View
{
    partial class NetPositionIntegratedForm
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
            this.contextMenuStripIntegratedNetPosition = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblMktSegment = new System.Windows.Forms.Label();
            this.cboMktSegment = new System.Windows.Forms.ComboBox();
            this.lblClientType = new System.Windows.Forms.Label();
            this.cboClientType = new System.Windows.Forms.ComboBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.cboClient = new System.Windows.Forms.ComboBox();
            this.lblSecurity = new System.Windows.Forms.Label();
            this.cboSecurity = new System.Windows.Forms.ComboBox();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.cboExpiryDate = new System.Windows.Forms.ComboBox();
            this.lblTradingAccount = new System.Windows.Forms.Label();
            this.cboTradingAccount = new System.Windows.Forms.ComboBox();
            this.lblPeriodicity = new System.Windows.Forms.Label();
            this.cboPeriodicity = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvNetPosition = new System.Windows.Forms.TreeView();
            this.grdNetPositionIntegrated = new EltaDor.CustomControls.VirtualGrid();
            this.rchMessage = new System.Windows.Forms.RichTextBox();
            this.lblFilterBar = new System.Windows.Forms.Label();
            this.lblTreeView = new System.Windows.Forms.Label();
            this.lblSquareOff = new System.Windows.Forms.Label();
            this.lblConversion = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdNetPositionIntegrated)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripIntegratedNetPosition
            // 
            this.contextMenuStripIntegratedNetPosition.Name = "contextMenuStripIntegratedNetPosition";
            this.contextMenuStripIntegratedNetPosition.Size = new System.Drawing.Size(61, 4);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Controls.Add(this.cboExchange);
            this.panel1.Controls.Add(this.lblMktSegment);
            this.panel1.Controls.Add(this.cboMktSegment);
            this.panel1.Controls.Add(this.lblClientType);
            this.panel1.Controls.Add(this.cboClientType);
            this.panel1.Controls.Add(this.lblClient);
            this.panel1.Controls.Add(this.cboClient);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(420, 44);
            this.panel1.TabIndex = 0;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(3, 3);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Text = "Exchange";
            // 
            // cboExchange
            // 
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(3, 19);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(90, 21);
            this.cboExchange.TabIndex = 1;
            // 
            // lblMktSegment
            // 
            this.lblMktSegment.AutoSize = true;
            this.lblMktSegment.Location = new System.Drawing.Point(98, 3);
            this.lblMktSegment.Name = "lblMktSegment";
            this.lblMktSegment.Text = "Segment";
            // 
            // cboMktSegment
            // 
            this.cboMktSegment.FormattingEnabled = true;
            this.cboMktSegment.Location = new System.Drawing.Point(98, 19);
            this.cboMktSegment.Name = "cboMktSegment";
            this.cboMktSegment.Size = new System.Drawing.Size(90, 21);
            this.cboMktSegment.TabIndex = 2;
            // 
            // lblClientType
            // 
            this.lblClientType.AutoSize = true;
            this.lblClientType.Location = new System.Drawing.Point(193, 3);
            this.lblClientType.Name = "lblClientType";
            this.lblClientType.Text = "Client Type";
            // 
            // cboClientType
            // 
            this.cboClientType.FormattingEnabled = true;
            this.cboClientType.Location = new System.Drawing.Point(193, 19);
            this.cboClientType.Name = "cboClientType";
            this.cboClientType.Size = new System.Drawing.Size(90, 21);
            this.cboClientType.TabIndex = 3;
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(288, 3);
            this.lblClient.Name = "lblClient";
            this.lblClient.Text = "Client";
            // 
            // cboClient
            // 
            this.cboClient.FormattingEnabled = true;
            this.cboClient.Location = new System.Drawing.Point(288, 19);
            this.cboClient.Name = "cboClient";
            this.cboClient.Size = new System.Drawing.Size(120, 21);
            this.cboClient.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblSecurity);
            this.panel2.Controls.Add(this.cboSecurity);
            this.panel2.Controls.Add(this.lblExpiryDate);
            this.panel2.Controls.Add(this.cboExpiryDate);
            this.panel2.Location = new System.Drawing.Point(420, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(210, 44);
            this.panel2.TabIndex = 5;
            // 
            // lblSecurity
            // 
            this.lblSecurity.AutoSize = true;
            this.lblSecurity.Location = new System.Drawing.Point(3, 3);
            this.lblSecurity.Name = "lblSecurity";
            this.lblSecurity.Text = "Security";
            // 
            // cboSecurity
            // 
            this.cboSecurity.FormattingEnabled = true;
            this.cboSecurity.Location = new System.Drawing.Point(3, 19);
            this.cboSecurity.Name = "cboSecurity";
            this.cboSecurity.Size = new System.Drawing.Size(120, 21);
            this.cboSecurity.TabIndex = 6;
            // 
            // lblExpiryDate
            // 
            this.lblExpiryDate.AutoSize = true;
            this.lblExpiryDate.Location = new System.Drawing.Point(128, 3);
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.Text = "Expiry";
            // 
            // cboExpiryDate
            // 
            this.cboExpiryDate.FormattingEnabled = true;
            this.cboExpiryDate.Location = new System.Drawing.Point(128, 19);
            this.cboExpiryDate.Name = "cboExpiryDate";
            this.cboExpiryDate.Size = new System.Drawing.Size(120, 21);
            this.cboExpiryDate.TabIndex = 7;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblTradingAccount);
            this.panel3.Controls.Add(this.cboTradingAccount);
            this.panel3.Controls.Add(this.lblPeriodicity);
            this.panel3.Controls.Add(this.cboPeriodicity);
            this.panel3.Location = new System.Drawing.Point(630, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(270, 44);
            this.panel3.TabIndex = 8;
            // 
            // lblTradingAccount
            // 
            this.lblTradingAccount.AutoSize = true;
            this.lblTradingAccount.Location = new System.Drawing.Point(3, 3);
            this.lblTradingAccount.Name = "lblTradingAccount";
            this.lblTradingAccount.Text = "Trading A/c";
            // 
            // cboTradingAccount
            // 
            this.cboTradingAccount.FormattingEnabled = true;
            this.cboTradingAccount.Location = new System.Drawing.Point(3, 19);
            this.cboTradingAccount.Name = "cboTradingAccount";
            this.cboTradingAccount.Size = new System.Drawing.Size(120, 21);
            this.cboTradingAccount.TabIndex = 9;
            // 
            // lblPeriodicity
            // 
            this.lblPeriodicity.AutoSize = true;
            this.lblPeriodicity.Location = new System.Drawing.Point(128, 3);
            this.lblPeriodicity.Name = "lblPeriodicity";
            this.lblPeriodicity.Text = "Periodicity";
            // 
            // cboPeriodicity
            // 
            this.cboPeriodicity.FormattingEnabled = true;
            this.cboPeriodicity.Location = new System.Drawing.Point(128, 19);
            this.cboPeriodicity.Name = "cboPeriodicity";
            this.cboPeriodicity.Size = new System.Drawing.Size(90, 21);
            this.cboPeriodicity.TabIndex = 10;
            this.cboExchange.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboExchange_PreviewKeyDown);
            this.cboClient.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboClient_KeyUp);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 44);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tvNetPosition);
            this.splitContainer1.Panel2.Controls.Add(this.grdNetPositionIntegrated);
            this.splitContainer1.Size = new System.Drawing.Size(900, 356);
            this.splitContainer1.Panel1MinSize = 0;
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.TabIndex = 3;
            // 
            // tvNetPosition
            // 
            this.tvNetPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvNetPosition.HideSelection = false;
            this.tvNetPosition.Location = new System.Drawing.Point(0, 0);
            this.tvNetPosition.Name = "tvNetPosition";
            this.tvNetPosition.Size = new System.Drawing.Size(180, 356);
            this.tvNetPosition.TabIndex = 0;
            this.tvNetPosition.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvNetPosition_BeforeCollapse);
            this.tvNetPosition.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvNetPosition_BeforeSelect);
            this.tvNetPosition.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvNetPosition_AfterSelect);
            this.tvNetPosition.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvNetPosition_NodeMouseClick);
            // 
            // grdNetPositionIntegrated
            // 
            this.grdNetPositionIntegrated.ContextMenuStrip = this.contextMenuStripIntegratedNetPosition;
            this.grdNetPositionIntegrated.DefaultRowHeight = 15;
            this.grdNetPositionIntegrated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdNetPositionIntegrated.Location = new System.Drawing.Point(0, 0);
            this.grdNetPositionIntegrated.Name = "grdNetPositionIntegrated";
            this.grdNetPositionIntegrated.Size = new System.Drawing.Size(716, 356);
            this.grdNetPositionIntegrated.TabIndex = 0;
            this.grdNetPositionIntegrated.SelectionChanged += new Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventHandler(this.grdNetPositionIntegrated_SelectionChanged);
            this.grdNetPositionIntegrated.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.grdNetPositionIntegrated_PreviewKeyDown);
            // 
            // rchMessage
            // 
            this.rchMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rchMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchMessage.Location = new System.Drawing.Point(0, 402);
            this.rchMessage.Name = "rchMessage";
            this.rchMessage.ReadOnly = true;
            this.rchMessage.Size = new System.Drawing.Size(560, 18);
            this.rchMessage.TabIndex = 4;
            this.rchMessage.TabStop = false;
            this.rchMessage.Text = "";
            // 
            // lblFilterBar
            // 
            this.lblFilterBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFilterBar.AutoSize = true;
            this.lblFilterBar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFilterBar.ForeColor = System.Drawing.Color.Blue;
            this.lblFilterBar.Location = new System.Drawing.Point(570, 404);
            this.lblFilterBar.Name = "lblFilterBar";
            this.lblFilterBar.Text = "Hide FilterBar";
            this.lblFilterBar.Click += new System.EventHandler(this.lblFilterBar_Click);
            // 
            // lblTreeView
            // 
            this.lblTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTreeView.AutoSize = true;
            this.lblTreeView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTreeView.ForeColor = System.Drawing.Color.Blue;
            this.lblTreeView.Location = new System.Drawing.Point(655, 404);
            this.lblTreeView.Name = "lblTreeView";
            this.lblTreeView.Text = "Hide Tree View";
            this.lblTreeView.Click += new System.EventHandler(this.lblTreeView_Click);
            // 
            // lblSquareOff
            // 
            this.lblSquareOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSquareOff.AutoSize = true;
            this.lblSquareOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSquareOff.ForeColor = System.Drawing.Color.Blue;
            this.lblSquareOff.Location = new System.Drawing.Point(740, 404);
            this.lblSquareOff.Name = "lblSquareOff";
            this.lblSquareOff.Text = "Square Off";
            this.lblSquareOff.Click += new System.EventHandler(this.lblSquareOff_Click);
            // 
            // lblConversion
            // 
            this.lblConversion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConversion.AutoSize = true;
            this.lblConversion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConversion.ForeColor = System.Drawing.Color.Blue;
            this.lblConversion.Location = new System.Drawing.Point(825, 404);
            this.lblConversion.Name = "lblConversion";
            this.lblConversion.Text = "Conversion";
            this.lblConversion.Click += new System.EventHandler(this.lblConversion_Click);
            // 
            // NetPositionIntegratedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 420);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.rchMessage);
            this.Controls.Add(this.lblFilterBar);
            this.Controls.Add(this.lblTreeView);
            this.Controls.Add(this.lblSquareOff);
            this.Controls.Add(this.lblConversion);
            this.KeyPreview = true;
            this.Name = "NetPositionIntegratedForm";
            this.Text = "Integrated Net Position";
            this.Activated += new System.EventHandler(this.NetPositionIntegratedForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NetPositionIntegratedForm_FormClosed);
            this.Load += new System.EventHandler(this.NetPositionIntegratedForm_Load);
            this.Shown += new System.EventHandler(this.NetPositionIntegratedForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NetPositionIntegratedForm_KeyDown);
            this.Resize += new System.EventHandler(this.NetPositionIntegratedForm_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdNetPositionIntegrated)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStripIntegratedNetPosition;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblMktSegment;
        private System.Windows.Forms.ComboBox cboMktSegment;
        private System.Windows.Forms.Label lblClientType;
        private System.Windows.Forms.ComboBox cboClientType;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.ComboBox cboClient;
        private System.Windows.Forms.Label lblSecurity;
        private System.Windows.Forms.ComboBox cboSecurity;
        private System.Windows.Forms.Label lblExpiryDate;
        private System.Windows.Forms.ComboBox cboExpiryDate;
        private System.Windows.Forms.Label lblTradingAccount;
        private System.Windows.Forms.ComboBox cboTradingAccount;
        private System.Windows.Forms.Label lblPeriodicity;
        private System.Windows.Forms.ComboBox cboPeriodicity;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tvNetPosition;
        private EltaDor.CustomControls.VirtualGrid grdNetPositionIntegrated;
        private System.Windows.Forms.RichTextBox rchMessage;
        private System.Windows.Forms.Label lblFilterBar;
        private System.Windows.Forms.Label lblTreeView;
        private System.Windows.Forms.Label lblSquareOff;
        private System.Windows.Forms.Label lblConversion;
    }
}
