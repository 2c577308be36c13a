namespace EltaDor.UI.Forms.View
{
    partial class ExchangeConnectionStatusForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblTradingServer;
        private System.Windows.Forms.Label lblFeedServer;
        private System.Windows.Forms.ListView lstStatus;
        private System.Windows.Forms.ColumnHeader colExchange;
        private System.Windows.Forms.ColumnHeader colTrading;
        private System.Windows.Forms.ColumnHeader colFeed;
        private System.Windows.Forms.Timer tmrRefresh;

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
            this.lblTradingServer = new System.Windows.Forms.Label();
            this.lblFeedServer = new System.Windows.Forms.Label();
            this.lstStatus = new System.Windows.Forms.ListView();
            this.colExchange = new System.Windows.Forms.ColumnHeader();
            this.colTrading = new System.Windows.Forms.ColumnHeader();
            this.colFeed = new System.Windows.Forms.ColumnHeader();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // lblTradingServer
            //
            this.lblTradingServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTradingServer.Name = "lblTradingServer";
            this.lblTradingServer.Size = new System.Drawing.Size(360, 20);
            this.lblTradingServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblFeedServer
            //
            this.lblFeedServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFeedServer.Name = "lblFeedServer";
            this.lblFeedServer.Size = new System.Drawing.Size(360, 20);
            this.lblFeedServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lstStatus
            //
            this.lstStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colExchange,
            this.colTrading,
            this.colFeed});
            this.lstStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStatus.FullRowSelect = true;
            this.lstStatus.GridLines = true;
            this.lstStatus.Name = "lstStatus";
            this.lstStatus.TabIndex = 0;
            this.lstStatus.View = System.Windows.Forms.View.Details;
            //
            // colExchange
            //
            this.colExchange.Text = "Exchange";
            this.colExchange.Width = 110;
            //
            // colTrading
            //
            this.colTrading.Text = "Trading";
            this.colTrading.Width = 120;
            //
            // colFeed
            //
            this.colFeed.Text = "Broadcast";
            this.colFeed.Width = 120;
            //
            // tmrRefresh
            //
            this.tmrRefresh.Enabled = true;
            this.tmrRefresh.Interval = 1000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            //
            // ExchangeConnectionStatusForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 240);
            this.Controls.Add(this.lstStatus);
            this.Controls.Add(this.lblFeedServer);
            this.Controls.Add(this.lblTradingServer);
            this.MaximizeBox = false;
            this.Name = "ExchangeConnectionStatusForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exchange Connection Status";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExchangeConnectionStatusForm_FormClosing);
            this.Load += new System.EventHandler(this.ExchangeConnectionStatusForm_Load);
            this.ResumeLayout(false);
        }
    }
}
