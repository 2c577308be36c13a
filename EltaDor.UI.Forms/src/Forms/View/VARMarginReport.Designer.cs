namespace EltaDor.UI.Forms.View
{
    partial class VARMarginReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ContextMenuStrip cntxMenuInitalMargin;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblScripCode;
        private System.Windows.Forms.ComboBox cboBoxScripCode;
        private System.Windows.Forms.ComboBox cboBoxExchnage;
        private System.Windows.Forms.ToolStripMenuItem tstSaveInCSV;
        private System.Windows.Forms.ToolStripMenuItem tstTitleBar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlInitialMarginGrid;
        private System.Windows.Forms.DataGridView dgvInitialMargin;
        private System.Windows.Forms.Label lblLoading;
        private System.Xml.XmlNode xmlNode;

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
            this.tstSaveInCSV= new System.Windows.Forms.ToolStripMenuItem();
            this.pnlInitialMarginGrid = new System.Windows.Forms.Panel();
            this.dgvInitialMargin = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cboBoxScripCode = new System.Windows.Forms.ComboBox();
            this.lblScripCode = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboBoxExchnage = new System.Windows.Forms.ComboBox();
            this.cntxMenuInitalMargin.SuspendLayout();
            this.pnlInitialMarginGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInitialMargin)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
         
            // 
            // cntxMenuInitalMargin
            // 
            this.cntxMenuInitalMargin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstTitleBar,
            this.tstSaveInCSV
            });
            this.cntxMenuInitalMargin.Name = "cntxMenuInitalMargin";
            this.cntxMenuInitalMargin.Size = new System.Drawing.Size(164, 48);
            this.cntxMenuInitalMargin.Opening += new System.ComponentModel.CancelEventHandler(this.cntxMenuInitalMargin_Opening);
            this.cntxMenuInitalMargin.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cntxMenuInitalMargin_ItemClicked);
            // 
            // tstSaveInCSV
            // 
            this.tstSaveInCSV.Name = "tstSaveInCSV";
            this.tstSaveInCSV.Size = new System.Drawing.Size(163, 22);
            this.tstSaveInCSV.Text = "Save in csv format";
             this.tstTitleBar.Checked = true;
            this.tstTitleBar.CheckOnClick = true;
            this.tstTitleBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tstTitleBar.Name = "tstTitleBar";
            this.tstTitleBar.Size = new System.Drawing.Size(163, 22);
            this.tstTitleBar.Text = "Title Bar";
            //
            // pnlInitialMarginGrid
            // 
            this.pnlInitialMarginGrid.Controls.Add(this.dgvInitialMargin);
            this.pnlInitialMarginGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInitialMarginGrid.Location = new System.Drawing.Point(0, 33);
            this.pnlInitialMarginGrid.Name = "pnlInitialMarginGrid";
            this.pnlInitialMarginGrid.Size = new System.Drawing.Size(655, 275);
            this.pnlInitialMarginGrid.TabIndex = 3;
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
            this.dgvInitialMargin.Location = new System.Drawing.Point(0, 0);
            this.dgvInitialMargin.MultiSelect = false;
            this.dgvInitialMargin.Name = "dgvInitialMargin";
            this.dgvInitialMargin.ReadOnly = true;
            this.dgvInitialMargin.RowHeadersVisible = false;
            this.dgvInitialMargin.ShowCellErrors = false;
            this.dgvInitialMargin.ShowCellToolTips = false;
            this.dgvInitialMargin.ShowEditingIcon = false;
            this.dgvInitialMargin.ShowRowErrors = false;
            this.dgvInitialMargin.Size = new System.Drawing.Size(655, 275);
            this.dgvInitialMargin.TabIndex = 1;
            this.dgvInitialMargin.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblLoading);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.cboBoxScripCode);
            this.panel1.Controls.Add(this.lblScripCode);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Controls.Add(this.cboBoxExchnage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(655, 33);
            this.panel1.TabIndex = 2;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoading.ForeColor = System.Drawing.Color.Blue;
            this.lblLoading.Location = new System.Drawing.Point(474, 7);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(0, 14);
            this.lblLoading.TabIndex = 8;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(393, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(72, 24);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cboBoxScripCode
            // 
            this.cboBoxScripCode.DropDownHeight = 110;
            this.cboBoxScripCode.FormattingEnabled = true;
            this.cboBoxScripCode.IntegralHeight = false;
            this.cboBoxScripCode.Location = new System.Drawing.Point(231, 4);
            this.cboBoxScripCode.Name = "cboBoxScripCode";
            this.cboBoxScripCode.Size = new System.Drawing.Size(148, 21);
            this.cboBoxScripCode.TabIndex = 3;
            this.cboBoxScripCode.Text = "All";
            this.cboBoxScripCode.SelectedIndexChanged += new System.EventHandler(this.cboBoxScripCode_SelectedIndexChanged);
            this.cboBoxScripCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboBoxScripCode_KeyDown);
            // 
            // lblScripCode
            // 
            this.lblScripCode.AutoSize = true;
            this.lblScripCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScripCode.Location = new System.Drawing.Point(173, 4);
            this.lblScripCode.Name = "lblScripCode";
            this.lblScripCode.Size = new System.Drawing.Size(54, 15);
            this.lblScripCode.TabIndex = 2;
            this.lblScripCode.Text = "&Symbol :";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(2, 4);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(68, 15);
            this.lblExchange.TabIndex = 0;
            this.lblExchange.Text = "&Exchange :";
            // 
            // cboBoxExchnage
            // 
            this.cboBoxExchnage.DropDownHeight = 110;
            this.cboBoxExchnage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBoxExchnage.FormattingEnabled = true;
            this.cboBoxExchnage.IntegralHeight = false;
            this.cboBoxExchnage.Location = new System.Drawing.Point(73, 4);
            this.cboBoxExchnage.Name = "cboBoxExchnage";
            this.cboBoxExchnage.Size = new System.Drawing.Size(86, 21);
            this.cboBoxExchnage.TabIndex = 1;
            this.cboBoxExchnage.SelectedIndexChanged += new System.EventHandler(this.cboBoxExchnage_SelectedIndexChanged);
            // 
            // VARMarginReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 308);
            this.Controls.Add(this.pnlInitialMarginGrid);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "VARMarginReport";
            this.Text = "VAR Margin Report";
            this.Load += new System.EventHandler(this.VARMarginReport_Load);
            this.cntxMenuInitalMargin.ResumeLayout(false);
            this.pnlInitialMarginGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInitialMargin)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
