namespace EltaDor.UI.Forms.Orders
{
    partial class OrdersBookForm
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
            this.cxtOrderDetails = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdOrderDetails = new EltaDor.CustomControls.VirtualGrid();
            this.txtError = new System.Windows.Forms.TextBox();
            this.pnlStatusBar = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderDetails)).BeginInit();
            this.pnlStatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // cxtOrderDetails
            // 
            this.cxtOrderDetails.Name = "cxtOrderDetails";
            // 
            // grdOrderDetails
            // 
            this.grdOrderDetails.ContextMenuStrip = this.cxtOrderDetails;
            this.grdOrderDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOrderDetails.Name = "grdOrderDetails";
            this.grdOrderDetails.TabIndex = 0;
            // 
            // txtError
            // 
            this.txtError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtError.Location = new System.Drawing.Point(10, 30);
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.Size = new System.Drawing.Size(300, 13);
            this.txtError.Text = "No orders to display";
            this.txtError.Visible = false;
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
            // OrdersBookForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.Controls.Add(this.txtError);
            this.Controls.Add(this.grdOrderDetails);
            this.Controls.Add(this.pnlStatusBar);
            this.KeyPreview = true;
            this.Name = "OrdersBookForm";
            this.Text = "Orders Book";
            this.Load += new System.EventHandler(this.OrdersBookForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrdersBookForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderDetails)).EndInit();
            this.pnlStatusBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cxtOrderDetails;
        private EltaDor.CustomControls.VirtualGrid grdOrderDetails;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.Panel pnlStatusBar;
        private System.Windows.Forms.Label lblStatus;
    }
}
