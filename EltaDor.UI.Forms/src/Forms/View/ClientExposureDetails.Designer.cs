namespace EltaDor.UI.Forms.View
{
    partial class ClientExposureDetails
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientExposureDetails));
            this.dgvClientMarginView = new System.Windows.Forms.DataGridView();
            this.pnlfilterbar = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cboSegmentAccount = new System.Windows.Forms.ComboBox();
            this.lblSegment = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.pnlGrid = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClientMarginView)).BeginInit();
            this.pnlfilterbar.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvClientMarginView
            // 
            this.dgvClientMarginView.AllowUserToAddRows = false;
            this.dgvClientMarginView.AllowUserToDeleteRows = false;
            this.dgvClientMarginView.AllowUserToOrderColumns = true;
            this.dgvClientMarginView.AllowUserToResizeRows = false;
            this.dgvClientMarginView.CausesValidation = false;
            this.dgvClientMarginView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dgvClientMarginView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgvClientMarginView, "dgvClientMarginView");
            this.dgvClientMarginView.MultiSelect = false;
            this.dgvClientMarginView.Name = "dgvClientMarginView";
            this.dgvClientMarginView.ReadOnly = true;
            this.dgvClientMarginView.RowHeadersVisible = false;
            this.dgvClientMarginView.ShowCellErrors = false;
            this.dgvClientMarginView.ShowCellToolTips = false;
            this.dgvClientMarginView.ShowEditingIcon = false;
            this.dgvClientMarginView.ShowRowErrors = false;
            this.dgvClientMarginView.TabStop = false;
            // 
            // pnlfilterbar
            // 
            this.pnlfilterbar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlfilterbar.Controls.Add(this.lblLoading);
            this.pnlfilterbar.Controls.Add(this.txtClientCode);
            this.pnlfilterbar.Controls.Add(this.btnRefresh);
            this.pnlfilterbar.Controls.Add(this.cboSegmentAccount);
            this.pnlfilterbar.Controls.Add(this.lblSegment);
            this.pnlfilterbar.Controls.Add(this.lblClient);
            resources.ApplyResources(this.pnlfilterbar, "pnlfilterbar");
            this.pnlfilterbar.Name = "pnlfilterbar";
            // 
            // lblLoading
            // 
            resources.ApplyResources(this.lblLoading, "lblLoading");
            this.lblLoading.ForeColor = System.Drawing.Color.Blue;
            this.lblLoading.Name = "lblLoading";
            // 
            // txtClientCode
            // 
            resources.ApplyResources(this.txtClientCode, "txtClientCode");
            this.txtClientCode.Name = "txtClientCode";
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cboSegmentAccount
            // 
            this.cboSegmentAccount.FormattingEnabled = true;
            resources.ApplyResources(this.cboSegmentAccount, "cboSegmentAccount");
            this.cboSegmentAccount.Name = "cboSegmentAccount";
            // 
            // lblSegment
            // 
            resources.ApplyResources(this.lblSegment, "lblSegment");
            this.lblSegment.Name = "lblSegment";
            // 
            // lblClient
            // 
            resources.ApplyResources(this.lblClient, "lblClient");
            this.lblClient.Name = "lblClient";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.dgvClientMarginView);
            resources.ApplyResources(this.pnlGrid, "pnlGrid");
            this.pnlGrid.Name = "pnlGrid";
            // 
            // ClientExposureDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlfilterbar);
            this.KeyPreview = true;
            this.Name = "ClientExposureDetails";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MagnifyingViewOfClientMarging_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ClientExposureDetails_FormClosed);
            this.Load += new System.EventHandler(this.MagnifyingViewOfClientMarging_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MagnifyingViewOfClientMarging_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvClientMarginView)).EndInit();
            this.pnlfilterbar.ResumeLayout(false);
            this.pnlfilterbar.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvClientMarginView;
        private System.Windows.Forms.Panel pnlfilterbar;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ComboBox cboSegmentAccount;
        private System.Windows.Forms.Label lblSegment;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.TextBox txtClientCode;
        private System.Windows.Forms.Label lblLoading;
    }
}
