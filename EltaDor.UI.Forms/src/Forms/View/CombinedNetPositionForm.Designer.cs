namespace EltaDor.UI.Forms.View
{
    partial class CombinedNetPositionForm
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
            this.ctxtMenuCombinedNetPosition = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdCombinedNetPosition = new EltaDor.CustomControls.VirtualGrid();
            this.pnlStatusBar = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdCombinedNetPosition)).BeginInit();
            this.pnlStatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctxtMenuCombinedNetPosition
            // 
            this.ctxtMenuCombinedNetPosition.Name = "ctxtMenuCombinedNetPosition";
            // 
            // grdCombinedNetPosition
            // 
            this.grdCombinedNetPosition.ContextMenuStrip = this.ctxtMenuCombinedNetPosition;
            this.grdCombinedNetPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCombinedNetPosition.Name = "grdCombinedNetPosition";
            this.grdCombinedNetPosition.TabIndex = 0;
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
            // CombinedNetPositionForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.Controls.Add(this.grdCombinedNetPosition);
            this.Controls.Add(this.pnlStatusBar);
            this.KeyPreview = true;
            this.Name = "CombinedNetPositionForm";
            this.Text = "Combined Net Position";
            this.Load += new System.EventHandler(this.CombinedNetPositionForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CombinedNetPositionForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdCombinedNetPosition)).EndInit();
            this.pnlStatusBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip ctxtMenuCombinedNetPosition;
        internal EltaDor.CustomControls.VirtualGrid grdCombinedNetPosition;
        private System.Windows.Forms.Panel pnlStatusBar;
        private System.Windows.Forms.Label lblStatus;
    }
}
