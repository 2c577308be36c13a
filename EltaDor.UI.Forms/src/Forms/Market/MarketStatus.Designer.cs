namespace EltaDor.UI.Forms.Market
{
    partial class MarketStatus
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cboExchange;
        private EltaDor.CustomControls.VirtualGrid grdMarketStatus;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuMarketStatus;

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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.grdMarketStatus = new EltaDor.CustomControls.VirtualGrid();
            this.ctxtMenuMarketStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMarketStatus)).BeginInit();
            this.SuspendLayout();
            //
            // pnlTop
            //
            this.pnlTop.Controls.Add(this.lblExchange);
            this.pnlTop.Controls.Add(this.cboExchange);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(420, 30);
            //
            // lblExchange
            //
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(6, 8);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Text = "Exchange";
            //
            // cboExchange
            //
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Location = new System.Drawing.Point(66, 4);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(100, 21);
            this.cboExchange.TabIndex = 0;
            //
            // grdMarketStatus
            //
            this.grdMarketStatus.DefaultRowHeight = 20;
            this.grdMarketStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMarketStatus.Name = "grdMarketStatus";
            this.grdMarketStatus.ReadOnly = true;
            this.grdMarketStatus.TabIndex = 1;
            //
            // ctxtMenuMarketStatus
            //
            this.ctxtMenuMarketStatus.Name = "ctxtMenuMarketStatus";
            //
            // MarketStatus
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 240);
            this.Controls.Add(this.grdMarketStatus);
            this.Controls.Add(this.pnlTop);
            this.Name = "MarketStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Market Status";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MarketStatus_FormClosing);
            this.Load += new System.EventHandler(this.MarketStatus_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMarketStatus)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
