namespace EltaDor.UI.Forms.Market
{
    partial class MarketDepth
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private EltaDor.CustomControls.VirtualGrid grdBuySellInfo;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuMarketDepth;
        private System.Windows.Forms.Panel pnlLTQ;
        private System.Windows.Forms.Label lblLTQ;
        private System.Windows.Forms.Label lblLTQValue;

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
            this.ctxtMenuMarketDepth = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdBuySellInfo = new EltaDor.CustomControls.VirtualGrid();
            this.pnlLTQ = new System.Windows.Forms.Panel();
            this.lblLTQ = new System.Windows.Forms.Label();
            this.lblLTQValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdBuySellInfo)).BeginInit();
            this.pnlLTQ.SuspendLayout();
            this.SuspendLayout();
            //
            // ctxtMenuMarketDepth
            //
            this.ctxtMenuMarketDepth.Name = "ctxtMenuMarketDepth";
            this.ctxtMenuMarketDepth.Size = new System.Drawing.Size(61, 4);
            //
            // grdBuySellInfo
            //
            this.grdBuySellInfo.DefaultRowHeight = 18;
            this.grdBuySellInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBuySellInfo.Location = new System.Drawing.Point(0, 0);
            this.grdBuySellInfo.Name = "grdBuySellInfo";
            this.grdBuySellInfo.ReadOnly = true;
            this.grdBuySellInfo.Size = new System.Drawing.Size(380, 160);
            this.grdBuySellInfo.TabIndex = 0;
            //
            // pnlLTQ
            //
            this.pnlLTQ.Controls.Add(this.lblLTQ);
            this.pnlLTQ.Controls.Add(this.lblLTQValue);
            this.pnlLTQ.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLTQ.Location = new System.Drawing.Point(0, 160);
            this.pnlLTQ.Name = "pnlLTQ";
            this.pnlLTQ.Size = new System.Drawing.Size(380, 22);
            //
            // lblLTQ
            //
            this.lblLTQ.AutoSize = true;
            this.lblLTQ.Location = new System.Drawing.Point(4, 4);
            this.lblLTQ.Name = "lblLTQ";
            this.lblLTQ.Text = "LTQ :";
            //
            // lblLTQValue
            //
            this.lblLTQValue.AutoSize = true;
            this.lblLTQValue.Location = new System.Drawing.Point(44, 4);
            this.lblLTQValue.Name = "lblLTQValue";
            //
            // MarketDepth
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 182);
            this.Controls.Add(this.grdBuySellInfo);
            this.Controls.Add(this.pnlLTQ);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MarketDepth";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mini Depth";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MarketDepth_FormClosing);
            this.Load += new System.EventHandler(this.MarketDepth_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdBuySellInfo)).EndInit();
            this.pnlLTQ.ResumeLayout(false);
            this.pnlLTQ.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
