namespace EltaDor.UI.Forms.View
{
    public partial class InitialMarginReportsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlInitialMarginGrid;
        private System.Windows.Forms.ContextMenuStrip cntxMenuInitalMargin;
        private System.Windows.Forms.GroupBox grpBoxReportFilters;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblScripCode;
        private System.Windows.Forms.ComboBox cboBoxScripCode;
        private System.Windows.Forms.ComboBox cboBoxExchnage;
        private System.Windows.Forms.DataGridView dgvInitialMargin;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem tstSaveInCSV;
        private System.Windows.Forms.ToolStripMenuItem tstTitleBar;
        private System.Windows.Forms.Label lblLoading;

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
            this.cntxMenuInitalMargin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tstTitleBar = new System.Windows.Forms.ToolStripMenuItem();
            this.tstSaveInCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlInitialMarginGrid = new System.Windows.Forms.Panel();
            this.dgvInitialMargin = new System.Windows.Forms.DataGridView();
            this.grpBoxReportFilters = new System.Windows.Forms.GroupBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboBoxExchnage = new System.Windows.Forms.ComboBox();
            this.cboBoxScripCode = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblScripCode = new System.Windows.Forms.Label();
            this.cntxMenuInitalMargin.SuspendLayout();
            this.pnlInitialMarginGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInitialMargin)).BeginInit();
            this.grpBoxReportFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // cntxMenuInitalMargin
            // 
            this.cntxMenuInitalMargin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstTitleBar,
            this.tstSaveInCSV});
            this.cntxMenuInitalMargin.Name = "cntxMenuInitalMargin";
            this.cntxMenuInitalMargin.Size = new System.Drawing.Size(171, 48);
            this.cntxMenuInitalMargin.Opening += new System.ComponentModel.CancelEventHandler(this.cntxMenuInitalMargin_Opening);
            this.cntxMenuInitalMargin.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cntxMenuInitalMargin_ItemClicked);
            // 
            // tstTitleBar
            // 
            this.tstTitleBar.Checked = true;
            this.tstTitleBar.CheckOnClick = true;
            this.tstTitleBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tstTitleBar.Name = "tstTitleBar";
            this.tstTitleBar.Size = new System.Drawing.Size(170, 22);
            this.tstTitleBar.Text = "Title Bar";
            // 
            // tstSaveInCSV
            // 
            this.tstSaveInCSV.Name = "tstSaveInCSV";
            this.tstSaveInCSV.Size = new System.Drawing.Size(170, 22);
            this.tstSaveInCSV.Text = "Save in csv format";
            // 
            // pnlInitialMarginGrid
            // 
            this.pnlInitialMarginGrid.Controls.Add(this.dgvInitialMargin);
            this.pnlInitialMarginGrid.Controls.Add(this.grpBoxReportFilters);
            this.pnlInitialMarginGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInitialMarginGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlInitialMarginGrid.Name = "pnlInitialMarginGrid";
            this.pnlInitialMarginGrid.Size = new System.Drawing.Size(655, 308);
            this.pnlInitialMarginGrid.TabIndex = 1;
            // 
            // dgvInitialMargin
            // 
            this.dgvInitialMargin.AllowUserToAddRows = false;
            this.dgvInitialMargin.AllowUserToDeleteRows = false;
            this.dgvInitialMargin.AllowUserToOrderColumns = true;
            this.dgvInitialMargin.AllowUserToResizeRows = false;
            this.dgvInitialMargin.CausesValidation = false;
            this.dgvInitialMargin.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dgvInitialMargin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInitialMargin.ContextMenuStrip = this.cntxMenuInitalMargin;
            this.dgvInitialMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInitialMargin.Location = new System.Drawing.Point(0, 42);
            this.dgvInitialMargin.MultiSelect = false;
            this.dgvInitialMargin.Name = "dgvInitialMargin";
            this.dgvInitialMargin.ReadOnly = true;
            this.dgvInitialMargin.RowHeadersVisible = false;
            this.dgvInitialMargin.ShowCellErrors = false;
            this.dgvInitialMargin.ShowCellToolTips = false;
            this.dgvInitialMargin.ShowEditingIcon = false;
            this.dgvInitialMargin.ShowRowErrors = false;
            this.dgvInitialMargin.Size = new System.Drawing.Size(655, 266);
            this.dgvInitialMargin.TabIndex = 1;
            this.dgvInitialMargin.TabStop = false;
            // 
            // grpBoxReportFilters
            // 
            this.grpBoxReportFilters.Controls.Add(this.lblLoading);
            this.grpBoxReportFilters.Controls.Add(this.cboType);
            this.grpBoxReportFilters.Controls.Add(this.label1);
            this.grpBoxReportFilters.Controls.Add(this.cboBoxExchnage);
            this.grpBoxReportFilters.Controls.Add(this.cboBoxScripCode);
            this.grpBoxReportFilters.Controls.Add(this.lblExchange);
            this.grpBoxReportFilters.Controls.Add(this.btnRefresh);
            this.grpBoxReportFilters.Controls.Add(this.lblScripCode);
            this.grpBoxReportFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBoxReportFilters.Location = new System.Drawing.Point(0, 0);
            this.grpBoxReportFilters.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpBoxReportFilters.MinimumSize = new System.Drawing.Size(609, 40);
            this.grpBoxReportFilters.Name = "grpBoxReportFilters";
            this.grpBoxReportFilters.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpBoxReportFilters.Size = new System.Drawing.Size(655, 42);
            this.grpBoxReportFilters.TabIndex = 0;
            this.grpBoxReportFilters.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoading.ForeColor = System.Drawing.Color.Blue;
            this.lblLoading.Location = new System.Drawing.Point(569, 15);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(0, 14);
            this.lblLoading.TabIndex = 7;            
            // 
            // cboType
            // 
            this.cboType.DropDownHeight = 110;
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.IntegralHeight = false;
            this.cboType.Items.AddRange(new object[] {
            "All",
            "Future",
            "Option",
            "Spread"});
            this.cboType.Location = new System.Drawing.Point(396, 12);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(86, 21);
            this.cboType.TabIndex = 5;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            this.cboType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboType_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(360, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "&Type";
            // 
            // cboBoxExchnage
            // 
            this.cboBoxExchnage.DropDownHeight = 110;
            this.cboBoxExchnage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoxExchnage.FormattingEnabled = true;
            this.cboBoxExchnage.IntegralHeight = false;
            this.cboBoxExchnage.Location = new System.Drawing.Point(69, 12);
            this.cboBoxExchnage.Name = "cboBoxExchnage";
            this.cboBoxExchnage.Size = new System.Drawing.Size(86, 21);
            this.cboBoxExchnage.TabIndex = 1;
            this.cboBoxExchnage.SelectedIndexChanged += new System.EventHandler(this.cboBoxExchnage_SelectedIndexChanged);
            // 
            // cboBoxScripCode
            // 
            this.cboBoxScripCode.DropDownHeight = 110;
            this.cboBoxScripCode.FormattingEnabled = true;
            this.cboBoxScripCode.IntegralHeight = false;
            this.cboBoxScripCode.Location = new System.Drawing.Point(209, 12);
            this.cboBoxScripCode.Name = "cboBoxScripCode";
            this.cboBoxScripCode.Size = new System.Drawing.Size(148, 21);
            this.cboBoxScripCode.TabIndex = 3;
            this.cboBoxScripCode.Text = "All";
            this.cboBoxScripCode.SelectedIndexChanged += new System.EventHandler(this.cboBoxScripCode_SelectedIndexChanged);
            this.cboBoxScripCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboBoxScripCode_KeyDown);
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(4, 12);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(62, 15);
            this.lblExchange.TabIndex = 0;
            this.lblExchange.Text = "&Exchange";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(492, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(72, 24);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);          
            // 
            // lblScripCode
            // 
            this.lblScripCode.AutoSize = true;
            this.lblScripCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScripCode.Location = new System.Drawing.Point(158, 12);
            this.lblScripCode.Name = "lblScripCode";
            this.lblScripCode.Size = new System.Drawing.Size(48, 15);
            this.lblScripCode.TabIndex = 2;
            this.lblScripCode.Text = "&Symbol";
            // 
            // InitialMarginReportsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 308);
            this.Controls.Add(pnlInitialMarginGrid);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "InitialMarginReportsForm";
            this.Text = "Initial Margin Report";
            this.Activated += new System.EventHandler(this.InitialMarginReportsForm_Activated);            
            this.Load += new System.EventHandler(InitialMarginReportsForm_Load);                       
            this.cntxMenuInitalMargin.ResumeLayout(false);
            this.pnlInitialMarginGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInitialMargin)).EndInit();
            this.grpBoxReportFilters.ResumeLayout(false);
            this.grpBoxReportFilters.PerformLayout();
            this.ResumeLayout(false);            
        }

        #endregion
    }
}
