namespace EltaDor.UI.Forms.Market
{
    partial class OptionChain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Label lblExpiry;
        private System.Windows.Forms.ComboBox cboExpiry;
        private System.Windows.Forms.SplitContainer splitChain;
        private System.Windows.Forms.Label lblCall;
        private System.Windows.Forms.Label lblPut;
        private EltaDor.CustomControls.VirtualGrid grdCall;
        private EltaDor.CustomControls.VirtualGrid grdPut;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuCall;
        private System.Windows.Forms.ContextMenuStrip ctxtMenuPut;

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
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.lblExpiry = new System.Windows.Forms.Label();
            this.cboExpiry = new System.Windows.Forms.ComboBox();
            this.splitChain = new System.Windows.Forms.SplitContainer();
            this.lblCall = new System.Windows.Forms.Label();
            this.lblPut = new System.Windows.Forms.Label();
            this.grdCall = new EltaDor.CustomControls.VirtualGrid();
            this.grdPut = new EltaDor.CustomControls.VirtualGrid();
            this.ctxtMenuCall = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxtMenuPut = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitChain)).BeginInit();
            this.splitChain.Panel1.SuspendLayout();
            this.splitChain.Panel2.SuspendLayout();
            this.splitChain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPut)).BeginInit();
            this.SuspendLayout();
            //
            // pnlTop
            //
            this.pnlTop.Controls.Add(this.lblExchange);
            this.pnlTop.Controls.Add(this.cboExchange);
            this.pnlTop.Controls.Add(this.lblSymbol);
            this.pnlTop.Controls.Add(this.txtSymbol);
            this.pnlTop.Controls.Add(this.btnShow);
            this.pnlTop.Controls.Add(this.lblExpiry);
            this.pnlTop.Controls.Add(this.cboExpiry);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(900, 32);
            //
            // lblExchange
            //
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(6, 9);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Text = "Exchange";
            //
            // cboExchange
            //
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Location = new System.Drawing.Point(64, 5);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(80, 21);
            this.cboExchange.TabIndex = 0;
            //
            // lblSymbol
            //
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(156, 9);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Text = "Symbol";
            //
            // txtSymbol
            //
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(204, 5);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(110, 20);
            this.txtSymbol.TabIndex = 1;
            //
            // btnShow
            //
            this.btnShow.Location = new System.Drawing.Point(320, 4);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(60, 23);
            this.btnShow.TabIndex = 2;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            //
            // lblExpiry
            //
            this.lblExpiry.AutoSize = true;
            this.lblExpiry.Location = new System.Drawing.Point(396, 9);
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.Text = "Expiry";
            //
            // cboExpiry
            //
            this.cboExpiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpiry.Location = new System.Drawing.Point(440, 5);
            this.cboExpiry.Name = "cboExpiry";
            this.cboExpiry.Size = new System.Drawing.Size(150, 21);
            this.cboExpiry.TabIndex = 3;
            this.cboExpiry.SelectedIndexChanged += new System.EventHandler(this.cboExpiry_SelectedIndexChanged);
            //
            // splitChain
            //
            this.splitChain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitChain.Location = new System.Drawing.Point(0, 32);
            this.splitChain.Name = "splitChain";
            this.splitChain.Panel1.Controls.Add(this.grdCall);
            this.splitChain.Panel1.Controls.Add(this.lblCall);
            this.splitChain.Panel2.Controls.Add(this.grdPut);
            this.splitChain.Panel2.Controls.Add(this.lblPut);
            this.splitChain.Size = new System.Drawing.Size(900, 388);
            this.splitChain.SplitterDistance = 448;
            //
            // lblCall
            //
            this.lblCall.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCall.Name = "lblCall";
            this.lblCall.Size = new System.Drawing.Size(448, 18);
            this.lblCall.Text = "CALLS";
            this.lblCall.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblPut
            //
            this.lblPut.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPut.Name = "lblPut";
            this.lblPut.Size = new System.Drawing.Size(448, 18);
            this.lblPut.Text = "PUTS";
            this.lblPut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // grdCall
            //
            this.grdCall.DefaultRowHeight = 20;
            this.grdCall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCall.Name = "grdCall";
            this.grdCall.ReadOnly = true;
            this.grdCall.TabIndex = 4;
            this.grdCall.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdCall_CellClick);
            this.grdCall.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdCall_CellDoubleClick);
            //
            // grdPut
            //
            this.grdPut.DefaultRowHeight = 20;
            this.grdPut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPut.Name = "grdPut";
            this.grdPut.ReadOnly = true;
            this.grdPut.TabIndex = 5;
            this.grdPut.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdPut_CellClick);
            this.grdPut.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdPut_CellDoubleClick);
            //
            // ctxtMenuCall
            //
            this.ctxtMenuCall.Name = "ctxtMenuCall";
            //
            // ctxtMenuPut
            //
            this.ctxtMenuPut.Name = "ctxtMenuPut";
            //
            // OptionChain
            //
            this.AcceptButton = this.btnShow;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 420);
            this.Controls.Add(this.splitChain);
            this.Controls.Add(this.pnlTop);
            this.Name = "OptionChain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Option Chain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionChain_FormClosing);
            this.Load += new System.EventHandler(this.OptionChain_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.splitChain.Panel1.ResumeLayout(false);
            this.splitChain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitChain)).EndInit();
            this.splitChain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPut)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
