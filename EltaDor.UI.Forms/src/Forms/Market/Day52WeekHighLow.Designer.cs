namespace EltaDor.UI.Forms.Market
{
    partial class Day52WeekHighLow
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ContextMenuStrip ctxtMenuDay52;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Button btnRefresh;
        private EltaDor.CustomControls.VirtualGrid grdDay52WeekHighLow;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctxtMenuDay52 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.grdDay52WeekHighLow = new EltaDor.CustomControls.VirtualGrid();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDay52WeekHighLow)).BeginInit();
            this.SuspendLayout();
            // 
            // ctxtMenuDay52
            // 
            this.ctxtMenuDay52.Name = "ctxtMenuDay52";
            this.ctxtMenuDay52.Size = new System.Drawing.Size(61, 4);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Controls.Add(this.cboExchange);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 36);
            this.panel1.TabIndex = 0;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(8, 11);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(55, 13);
            this.lblExchange.TabIndex = 0;
            this.lblExchange.Text = "Exchange";
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Location = new System.Drawing.Point(69, 7);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(80, 21);
            this.cboExchange.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(160, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // grdDay52WeekHighLow
            // 
            this.grdDay52WeekHighLow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdDay52WeekHighLow.DataSource = null;
            this.grdDay52WeekHighLow.DefaultColWidth = 100;
            this.grdDay52WeekHighLow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDay52WeekHighLow.Location = new System.Drawing.Point(0, 36);
            this.grdDay52WeekHighLow.Name = "grdDay52WeekHighLow";
            this.grdDay52WeekHighLow.ReadOnly = true;
            this.grdDay52WeekHighLow.Size = new System.Drawing.Size(600, 264);
            this.grdDay52WeekHighLow.TabIndex = 1;
            // 
            // Day52WeekHighLow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.grdDay52WeekHighLow);
            this.Controls.Add(this.panel1);
            this.Name = "Day52WeekHighLow";
            this.Text = "52 Week High / Low";
            this.Load += new System.EventHandler(this.Day52WeekHighLow_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDay52WeekHighLow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
