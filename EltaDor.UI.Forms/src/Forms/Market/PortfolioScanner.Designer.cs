namespace EltaDor.UI.Forms.Market
{
    public partial class PortfolioScanner
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ContextMenuStrip cxtMenuPortfolioScanner;
        private System.Windows.Forms.DataGridView grdPortfolioScanner;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cboPortfolioName;
        private System.Windows.Forms.Label lblScanner;
        private System.Windows.Forms.ComboBox cboConditionName;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblcallput;
        private System.Windows.Forms.Button btnApplyScanner;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuStopScanning;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cxtMenuPortfolioScanner = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuStopScanning = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grdPortfolioScanner = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboPortfolioName = new System.Windows.Forms.ComboBox();
            this.lblScanner = new System.Windows.Forms.Label();
            this.cboConditionName = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblcallput = new System.Windows.Forms.Label();
            this.btnApplyScanner = new System.Windows.Forms.Button();
            this.cxtMenuPortfolioScanner.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPortfolioScanner)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // cxtMenuPortfolioScanner
            //
            this.cxtMenuPortfolioScanner.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuStopScanning});
            this.cxtMenuPortfolioScanner.Name = "cxtMenuPortfolioScanner";
            this.cxtMenuPortfolioScanner.Size = new System.Drawing.Size(151, 26);
            this.cxtMenuPortfolioScanner.Click += new System.EventHandler(this.cxtMenuPortfolioScanner_Click);
            //
            // toolStripMenuStopScanning
            //
            this.toolStripMenuStopScanning.Name = "toolStripMenuStopScanning";
            this.toolStripMenuStopScanning.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuStopScanning.Text = "Stop Scanning";
            //
            // panel2
            //
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.grdPortfolioScanner);
            this.panel2.Location = new System.Drawing.Point(4, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(476, 125);
            this.panel2.TabIndex = 1;
            this.panel2.TabStop = true;
            //
            // grdPortfolioScanner
            //
            this.grdPortfolioScanner.AllowUserToAddRows = false;
            this.grdPortfolioScanner.AllowUserToDeleteRows = false;
            this.grdPortfolioScanner.BackgroundColor = System.Drawing.SystemColors.ScrollBar;
            this.grdPortfolioScanner.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdPortfolioScanner.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPortfolioScanner.ContextMenuStrip = this.cxtMenuPortfolioScanner;
            this.grdPortfolioScanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPortfolioScanner.Location = new System.Drawing.Point(0, 0);
            this.grdPortfolioScanner.Name = "grdPortfolioScanner";
            this.grdPortfolioScanner.RowHeadersVisible = false;
            this.grdPortfolioScanner.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdPortfolioScanner.Size = new System.Drawing.Size(474, 123);
            this.grdPortfolioScanner.TabIndex = 0;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.cboPortfolioName);
            this.panel1.Controls.Add(this.lblScanner);
            this.panel1.Controls.Add(this.cboConditionName);
            this.panel1.Controls.Add(this.lblSymbol);
            this.panel1.Controls.Add(this.lblcallput);
            this.panel1.Controls.Add(this.btnApplyScanner);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 133);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 29);
            this.panel1.TabIndex = 3;
            this.panel1.TabStop = true;
            //
            // cboPortfolioName
            //
            this.cboPortfolioName.DropDownHeight = 300;
            this.cboPortfolioName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPortfolioName.DropDownWidth = 200;
            this.cboPortfolioName.FormattingEnabled = true;
            this.cboPortfolioName.IntegralHeight = false;
            this.cboPortfolioName.Location = new System.Drawing.Point(273, 4);
            this.cboPortfolioName.Name = "cboPortfolioName";
            this.cboPortfolioName.Size = new System.Drawing.Size(125, 21);
            this.cboPortfolioName.TabIndex = 27;
            //
            // lblScanner
            //
            this.lblScanner.AutoSize = true;
            this.lblScanner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScanner.Location = new System.Drawing.Point(1, 6);
            this.lblScanner.Name = "lblScanner";
            this.lblScanner.Size = new System.Drawing.Size(93, 15);
            this.lblScanner.TabIndex = 26;
            this.lblScanner.Text = "Scanner Name:";
            //
            // cboConditionName
            //
            this.cboConditionName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConditionName.DropDownWidth = 150;
            this.cboConditionName.FormattingEnabled = true;
            this.cboConditionName.Location = new System.Drawing.Point(94, 4);
            this.cboConditionName.Name = "cboConditionName";
            this.cboConditionName.Size = new System.Drawing.Size(125, 21);
            this.cboConditionName.TabIndex = 0;
            //
            // lblSymbol
            //
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(218, 6);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(55, 15);
            this.lblSymbol.TabIndex = 23;
            this.lblSymbol.Text = "Portfolio:";
            //
            // lblcallput
            //
            this.lblcallput.AutoSize = true;
            this.lblcallput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcallput.Location = new System.Drawing.Point(761, 6);
            this.lblcallput.Name = "lblcallput";
            this.lblcallput.Size = new System.Drawing.Size(0, 15);
            this.lblcallput.TabIndex = 22;
            //
            // btnApplyScanner
            //
            this.btnApplyScanner.Location = new System.Drawing.Point(398, 3);
            this.btnApplyScanner.Name = "btnApplyScanner";
            this.btnApplyScanner.Size = new System.Drawing.Size(84, 23);
            this.btnApplyScanner.TabIndex = 3;
            this.btnApplyScanner.Text = "Apply Scanner";
            this.btnApplyScanner.UseVisualStyleBackColor = true;
            this.btnApplyScanner.Click += new System.EventHandler(this.btnApplyScanner_Click);
            //
            // PortfolioScanner
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(484, 162);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 100);
            this.Name = "PortfolioScanner";
            this.ShowIcon = false;
            this.Text = "Portfolio Scanner";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PortfolioScanner_FormClosed);
            this.Load += new System.EventHandler(this.PortfolioScanner_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PortfolioScanner_KeyDown);
            this.cxtMenuPortfolioScanner.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPortfolioScanner)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
