namespace EltaDor.UI.Forms.Market
{
    partial class MarketWatchForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private EltaDor.CustomControls.VirtualGrid grdMarketWatch;
        private System.Windows.Forms.ContextMenuStrip cxtMenuMarketWatch;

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
            this.cxtMenuMarketWatch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdMarketWatch = new EltaDor.CustomControls.VirtualGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdMarketWatch)).BeginInit();
            this.SuspendLayout();
            //
            // cxtMenuMarketWatch
            //
            this.cxtMenuMarketWatch.Name = "cxtMenuMarketWatch";
            this.cxtMenuMarketWatch.Size = new System.Drawing.Size(61, 4);
            //
            // grdMarketWatch
            //
            this.grdMarketWatch.DefaultColWidth = 25;
            this.grdMarketWatch.DefaultRowHeight = 22;
            this.grdMarketWatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMarketWatch.Font = new System.Drawing.Font("Tahoma", 10F);
            this.grdMarketWatch.Location = new System.Drawing.Point(0, 0);
            this.grdMarketWatch.Name = "grdMarketWatch";
            this.grdMarketWatch.ReadOnly = true;
            this.grdMarketWatch.Size = new System.Drawing.Size(900, 420);
            this.grdMarketWatch.TabIndex = 0;
            this.grdMarketWatch.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdMarketWatch_CellClick);
            this.grdMarketWatch.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdMarketWatch_CellDoubleClick);
            this.grdMarketWatch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdMarketWatch_KeyPress);
            //
            // MarketWatchForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 420);
            this.Controls.Add(this.grdMarketWatch);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MarketWatchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "Market Watch^grdMarketWatch";
            this.Text = "Market Watch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MarketWatchForm_FormClosing);
            this.Load += new System.EventHandler(this.MarketWatchForm_Load);
            this.TextChanged += new System.EventHandler(this.MarketWatchForm_TextChanged);
            ((System.ComponentModel.ISupportInitialize)(this.grdMarketWatch)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
