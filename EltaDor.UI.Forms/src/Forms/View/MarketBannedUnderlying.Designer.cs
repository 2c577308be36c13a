namespace EltaDor.UI.Forms.View
{
    partial class MarketBannedUnderlying
    {

        /// <summary>
        /// Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvClientMarginView;

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarketBannedUnderlying));
            this.dgvClientMarginView = new System.Windows.Forms.DataGridView();
            this.pnlfilterbar = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblSegment = new System.Windows.Forms.Label();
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
            this.pnlfilterbar.Controls.Add(this.btnRefresh);
            this.pnlfilterbar.Controls.Add(this.cboExchange);
            this.pnlfilterbar.Controls.Add(this.lblSegment);
            resources.ApplyResources(this.pnlfilterbar, "pnlfilterbar");
            this.pnlfilterbar.Name = "pnlfilterbar";
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cboExchange
            // 
            this.cboExchange.FormattingEnabled = true;
            resources.ApplyResources(this.cboExchange, "cboExchange");
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // lblSegment
            // 
            resources.ApplyResources(this.lblSegment, "lblSegment");
            this.lblSegment.Name = "lblSegment";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.dgvClientMarginView);
            resources.ApplyResources(this.pnlGrid, "pnlGrid");
            this.pnlGrid.Name = "pnlGrid";
            // 
            // MarketBannedUnderlying
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlfilterbar);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MarketBannedUnderlying";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MagnifyingViewOfClientMarging_FormClosing);
            this.Load += new System.EventHandler(this.MagnifyingViewOfClientMarging_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MagnifyingViewOfClientMarging_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvClientMarginView)).EndInit();
            this.pnlfilterbar.ResumeLayout(false);
            this.pnlfilterbar.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlfilterbar;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblSegment;
        private System.Windows.Forms.Panel pnlGrid;
    }
}
