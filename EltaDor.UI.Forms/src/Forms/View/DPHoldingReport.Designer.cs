namespace EltaDor.UI.Forms.View
{
    partial class DPHoldingReport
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
            this.components = new System.ComponentModel.Container();
            this.ctxtMenuDPHolding = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdDPHolding = new EltaDor.CustomControls.VirtualGrid();
            this.pnlStatusBar = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdDPHolding)).BeginInit();
            this.pnlStatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctxtMenuDPHolding
            // 
            this.ctxtMenuDPHolding.Name = "ctxtMenuDPHolding";
            // 
            // grdDPHolding
            // 
            this.grdDPHolding.ContextMenuStrip = this.ctxtMenuDPHolding;
            this.grdDPHolding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDPHolding.Name = "grdDPHolding";
            this.grdDPHolding.TabIndex = 0;
            // 
            // pnlStatusBar
            // 
            this.pnlStatusBar.Controls.Add(this.lblStatus);
            this.pnlStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatusBar.Name = "pnlStatusBar";
            this.pnlStatusBar.Size = new System.Drawing.Size(800, 20);
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DPHoldingReport
            // 
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.Controls.Add(this.grdDPHolding);
            this.Controls.Add(this.pnlStatusBar);
            this.KeyPreview = true;
            this.Name = "DPHoldingReport";
            this.Text = "DP Holding Report";
            this.Load += new System.EventHandler(this.DPHoldingReport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DPHoldingReport_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdDPHolding)).EndInit();
            this.pnlStatusBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip ctxtMenuDPHolding;
        private EltaDor.CustomControls.VirtualGrid grdDPHolding;
        private System.Windows.Forms.Panel pnlStatusBar;
        private System.Windows.Forms.Label lblStatus;
    }
}
