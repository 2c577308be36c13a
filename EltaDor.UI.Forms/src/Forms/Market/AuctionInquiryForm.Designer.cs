namespace EltaDor.UI.Forms.Market
{
    partial class AuctionInquiryForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private EltaDor.CustomControls.VirtualGrid grdData;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuData;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdData = new EltaDor.CustomControls.VirtualGrid();
            this.ctxtMenuData = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).BeginInit();
            this.SuspendLayout();
            //
            // grdData
            //
            this.grdData.DefaultRowHeight = 20;
            this.grdData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdData.Name = "grdData";
            this.grdData.ReadOnly = true;
            this.grdData.TabIndex = 0;
            this.grdData.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdData_CellClick);
            this.grdData.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdData_CellDoubleClick);
            //
            // ctxtMenuData
            //
            this.ctxtMenuData.Name = "ctxtMenuData";
            //
            // AuctionInquiryForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 320);
            this.Controls.Add(this.grdData);
            this.Name = "AuctionInquiryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NSE Auction Inquiry";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AuctionInquiryForm_FormClosing);
            this.Load += new System.EventHandler(this.AuctionInquiryForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
