namespace EltaDor.UI.Forms.EX
{
    partial class ExBook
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
            this.lblStatus = new System.Windows.Forms.Label();
            this.grdExBook = new EltaDor.CustomControls.VirtualGrid();
            this.cxtExBook = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            this.lblStatus.Location = new System.Drawing.Point(8, 378);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(700, 21);
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cxtExBook.Name = "cxtExBook";
            this.grdExBook.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdExBook.ContextMenuStrip = this.cxtExBook;
            this.grdExBook.Location = new System.Drawing.Point(0, 0);
            this.grdExBook.Name = "grdExBook";
            this.grdExBook.ReadOnly = true;
            this.grdExBook.Size = new System.Drawing.Size(800, 372);
            this.Controls.Add(this.grdExBook);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.lblStatus);
            this.Name = "ExBook";
            this.Text = "Exercise Book";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblStatus;
        private EltaDor.CustomControls.VirtualGrid grdExBook;
        private System.Windows.Forms.ContextMenuStrip cxtExBook;
    }
}
