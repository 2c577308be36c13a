namespace EltaDor.UI.Forms.View
{
    partial class AlertLog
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
            this.ctxtMenuAlertLog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdAlertLog = new EltaDor.CustomControls.VirtualGrid();
            this.lblfilterbar = new System.Windows.Forms.Label();
            this.pnlStatusBar = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdAlertLog)).BeginInit();
            this.pnlStatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctxtMenuAlertLog
            // 
            this.ctxtMenuAlertLog.Name = "ctxtMenuAlertLog";
            // 
            // grdAlertLog
            // 
            this.grdAlertLog.ContextMenuStrip = this.ctxtMenuAlertLog;
            this.grdAlertLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAlertLog.Name = "grdAlertLog";
            this.grdAlertLog.TabIndex = 0;
            // 
            // lblfilterbar
            // 
            this.lblfilterbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblfilterbar.Name = "lblfilterbar";
            this.lblfilterbar.Size = new System.Drawing.Size(800, 16);
            this.lblfilterbar.Visible = false;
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
            // AlertLog
            // 
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.Controls.Add(this.grdAlertLog);
            this.Controls.Add(this.lblfilterbar);
            this.Controls.Add(this.pnlStatusBar);
            this.KeyPreview = true;
            this.Name = "AlertLog";
            this.Text = "Alert Log";
            this.Load += new System.EventHandler(this.AlertLog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AlertLog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdAlertLog)).EndInit();
            this.pnlStatusBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip ctxtMenuAlertLog;
        private EltaDor.CustomControls.VirtualGrid grdAlertLog;
        public System.Windows.Forms.Label lblfilterbar;
        private System.Windows.Forms.Panel pnlStatusBar;
        private System.Windows.Forms.Label lblStatus;
    }
}
