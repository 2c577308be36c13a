namespace EltaDor.UI.Forms.Orders
{
    partial class SystematicInvestmentPlanFrequency
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grdFrequency = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdFrequency)).BeginInit();
            this.SuspendLayout();
            this.btnRefresh.Location = new System.Drawing.Point(192, 230);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 21);
            this.btnClose.Location = new System.Drawing.Point(273, 230);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 21);
            this.lblStatus.Location = new System.Drawing.Point(8, 235);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(170, 21);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.grdFrequency.AllowUserToAddRows = false;
            this.grdFrequency.AllowUserToDeleteRows = false;
            this.grdFrequency.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdFrequency.Location = new System.Drawing.Point(8, 8);
            this.grdFrequency.Name = "grdFrequency";
            this.grdFrequency.ReadOnly = true;
            this.grdFrequency.RowHeadersVisible = false;
            this.grdFrequency.Size = new System.Drawing.Size(340, 214);
            this.Controls.Add(this.grdFrequency);
            ((System.ComponentModel.ISupportInitialize)(this.grdFrequency)).EndInit();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 260);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblStatus);
            this.Name = "SystematicInvestmentPlanFrequency";
            this.Text = "SIP Frequency";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridView grdFrequency;
    }
}
