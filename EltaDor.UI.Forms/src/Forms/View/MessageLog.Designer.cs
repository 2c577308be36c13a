namespace EltaDor.UI.Forms.View
{
    partial class MessageLog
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
            this.ctxtMenuMessageLog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdMessageLog = new EltaDor.CustomControls.VirtualGrid();
            this.pnlStatusBar = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdMessageLog)).BeginInit();
            this.pnlStatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctxtMenuMessageLog
            // 
            this.ctxtMenuMessageLog.Name = "ctxtMenuMessageLog";
            // 
            // grdMessageLog
            // 
            this.grdMessageLog.ContextMenuStrip = this.ctxtMenuMessageLog;
            this.grdMessageLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMessageLog.Name = "grdMessageLog";
            this.grdMessageLog.TabIndex = 0;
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
            // MessageLog
            // 
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.Controls.Add(this.grdMessageLog);
            this.Controls.Add(this.pnlStatusBar);
            this.KeyPreview = true;
            this.Name = "MessageLog";
            this.Text = "Message Log";
            this.Load += new System.EventHandler(this.MessageLog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MessageLog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdMessageLog)).EndInit();
            this.pnlStatusBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip ctxtMenuMessageLog;
        private EltaDor.CustomControls.VirtualGrid grdMessageLog;
        private System.Windows.Forms.Panel pnlStatusBar;
        private System.Windows.Forms.Label lblStatus;
    }
}
