namespace EltaDor.UI.Forms.Orders
{
    partial class SystematicInvestmentPlanRejectedReport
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
            this.lblStatus = new System.Windows.Forms.Label();
            this.grdRejected = new EltaDor.CustomControls.VirtualGrid();
            this.cxtRejected = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            this.btnRefresh.Location = new System.Drawing.Point(8, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 21);
            this.lblStatus.Location = new System.Drawing.Point(95, 11);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(500, 21);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.cxtRejected.Name = "cxtRejected";
            this.grdRejected.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdRejected.ContextMenuStrip = this.cxtRejected;
            this.grdRejected.Location = new System.Drawing.Point(0, 34);
            this.grdRejected.Name = "grdRejected";
            this.grdRejected.ReadOnly = true;
            this.grdRejected.Size = new System.Drawing.Size(760, 366);
            this.Controls.Add(this.grdRejected);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 400);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblStatus);
            this.Name = "SystematicInvestmentPlanRejectedReport";
            this.Text = "SIP Rejected Report";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblStatus;
        private EltaDor.CustomControls.VirtualGrid grdRejected;
        private System.Windows.Forms.ContextMenuStrip cxtRejected;
    }
}
