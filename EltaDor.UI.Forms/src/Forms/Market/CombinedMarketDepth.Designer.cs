namespace EltaDor.UI.Forms.Market
{
    partial class CombinedMarketDepth
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblExchangePair;
        private System.Windows.Forms.ComboBox cboExchangePair;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.SplitContainer splitDepth;
        private EltaDor.CustomControls.VirtualGrid grdBuy;
        private EltaDor.CustomControls.VirtualGrid grdSell;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuBuy;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuSell;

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
            this.lblExchangePair = new System.Windows.Forms.Label();
            this.cboExchangePair = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.splitDepth = new System.Windows.Forms.SplitContainer();
            this.grdBuy = new EltaDor.CustomControls.VirtualGrid();
            this.grdSell = new EltaDor.CustomControls.VirtualGrid();
            this.ctxtMenuBuy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxtMenuSell = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitDepth)).BeginInit();
            this.splitDepth.Panel1.SuspendLayout();
            this.splitDepth.Panel2.SuspendLayout();
            this.splitDepth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSell)).BeginInit();
            this.SuspendLayout();
            //
            // pnlTop
            //
            this.pnlTop.Controls.Add(this.lblExchangePair);
            this.pnlTop.Controls.Add(this.cboExchangePair);
            this.pnlTop.Controls.Add(this.lblSymbol);
            this.pnlTop.Controls.Add(this.txtSymbol);
            this.pnlTop.Controls.Add(this.btnShow);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(700, 32);
            //
            // lblExchangePair
            //
            this.lblExchangePair.AutoSize = true;
            this.lblExchangePair.Location = new System.Drawing.Point(6, 9);
            this.lblExchangePair.Name = "lblExchangePair";
            this.lblExchangePair.Text = "Exchanges";
            //
            // cboExchangePair
            //
            this.cboExchangePair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchangePair.Location = new System.Drawing.Point(72, 5);
            this.cboExchangePair.Name = "cboExchangePair";
            this.cboExchangePair.Size = new System.Drawing.Size(110, 21);
            this.cboExchangePair.TabIndex = 0;
            //
            // lblSymbol
            //
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(194, 9);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Text = "Symbol";
            //
            // txtSymbol
            //
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(242, 5);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(120, 20);
            this.txtSymbol.TabIndex = 1;
            //
            // btnShow
            //
            this.btnShow.Location = new System.Drawing.Point(370, 4);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(60, 23);
            this.btnShow.TabIndex = 2;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            //
            // splitDepth
            //
            this.splitDepth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitDepth.Name = "splitDepth";
            this.splitDepth.Panel1.Controls.Add(this.grdBuy);
            this.splitDepth.Panel2.Controls.Add(this.grdSell);
            this.splitDepth.Size = new System.Drawing.Size(700, 228);
            this.splitDepth.SplitterDistance = 348;
            //
            // grdBuy
            //
            this.grdBuy.DefaultRowHeight = 20;
            this.grdBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBuy.Name = "grdBuy";
            this.grdBuy.ReadOnly = true;
            this.grdBuy.TabIndex = 3;
            //
            // grdSell
            //
            this.grdSell.DefaultRowHeight = 20;
            this.grdSell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSell.Name = "grdSell";
            this.grdSell.ReadOnly = true;
            this.grdSell.TabIndex = 4;
            //
            // ctxtMenuBuy
            //
            this.ctxtMenuBuy.Name = "ctxtMenuBuy";
            //
            // ctxtMenuSell
            //
            this.ctxtMenuSell.Name = "ctxtMenuSell";
            //
            // CombinedMarketDepth
            //
            this.AcceptButton = this.btnShow;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 260);
            this.Controls.Add(this.splitDepth);
            this.Controls.Add(this.pnlTop);
            this.Name = "CombinedMarketDepth";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Combined Market Depth";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CombinedMarketDepth_FormClosing);
            this.Load += new System.EventHandler(this.CombinedMarketDepth_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.splitDepth.Panel1.ResumeLayout(false);
            this.splitDepth.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitDepth)).EndInit();
            this.splitDepth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSell)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
