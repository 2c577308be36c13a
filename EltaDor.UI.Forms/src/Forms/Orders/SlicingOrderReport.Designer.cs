namespace EltaDor.UI.Forms.Orders
{
    partial class SlicingOrderReport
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
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblCount = new System.Windows.Forms.Label();
            this.grdSliceOrders = new System.Windows.Forms.DataGridView();
            this.grdSliceDetails = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdSliceOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSliceDetails)).BeginInit();
            this.SuspendLayout();
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(8, 11);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Status";
            this.cboStatus.Location = new System.Drawing.Point(103, 8);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(110, 21);
            this.btnRefresh.Location = new System.Drawing.Point(220, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 21);
            this.lblCount.Location = new System.Drawing.Point(310, 11);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(200, 21);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.SelectedIndexChanged += new System.EventHandler(this.cboStatus_SelectedIndexChanged);
            this.grdSliceOrders.AllowUserToAddRows = false;
            this.grdSliceOrders.AllowUserToDeleteRows = false;
            this.grdSliceOrders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSliceOrders.Location = new System.Drawing.Point(8, 36);
            this.grdSliceOrders.Name = "grdSliceOrders";
            this.grdSliceOrders.ReadOnly = true;
            this.grdSliceOrders.RowHeadersVisible = false;
            this.grdSliceOrders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdSliceOrders.Size = new System.Drawing.Size(784, 220);
            this.Controls.Add(this.grdSliceOrders);
            this.grdSliceOrders.SelectionChanged += new System.EventHandler(this.grdSliceOrders_SelectionChanged);
            this.grdSliceDetails.AllowUserToAddRows = false;
            this.grdSliceDetails.AllowUserToDeleteRows = false;
            this.grdSliceDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSliceDetails.Location = new System.Drawing.Point(8, 264);
            this.grdSliceDetails.Name = "grdSliceDetails";
            this.grdSliceDetails.ReadOnly = true;
            this.grdSliceDetails.RowHeadersVisible = false;
            this.grdSliceDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdSliceDetails.Size = new System.Drawing.Size(784, 176);
            this.Controls.Add(this.grdSliceDetails);
            ((System.ComponentModel.ISupportInitialize)(this.grdSliceOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSliceDetails)).EndInit();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 448);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblCount);
            this.Name = "SlicingOrderReport";
            this.Text = "Slicing Order Report";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.DataGridView grdSliceOrders;
        private System.Windows.Forms.DataGridView grdSliceDetails;
    }
}
