namespace EltaDor.UI.Forms.Tools
{
    partial class OnlineBackupForm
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
            this.lblMarketSegment = new System.Windows.Forms.Label();
            this.cboMarketSegment = new System.Windows.Forms.ComboBox();
            this.chkTrade = new System.Windows.Forms.CheckBox();
            this.txtTrade = new System.Windows.Forms.TextBox();
            this.btnTradeChange = new System.Windows.Forms.Button();
            this.chkOrder = new System.Windows.Forms.CheckBox();
            this.txtOrder = new System.Windows.Forms.TextBox();
            this.btnOrderChange = new System.Windows.Forms.Button();
            this.chkSpread = new System.Windows.Forms.CheckBox();
            this.txtSpread = new System.Windows.Forms.TextBox();
            this.btnSpreadChange = new System.Windows.Forms.Button();
            this.chkClientCode = new System.Windows.Forms.CheckBox();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.chkSymbol = new System.Windows.Forms.CheckBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.chkUserRemarks = new System.Windows.Forms.CheckBox();
            this.ChkUCC = new System.Windows.Forms.CheckBox();
            this.chkProClient = new System.Windows.Forms.CheckBox();
            this.chkDealerwise = new System.Windows.Forms.CheckBox();
            this.chkOrderPlacedBySelf = new System.Windows.Forms.CheckBox();
            this.btnGenerateFile = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMarketSegment
            // 
            this.lblMarketSegment.AutoSize = true;
            this.lblMarketSegment.Name = "lblMarketSegment";
            this.lblMarketSegment.Location = new System.Drawing.Point(12, 15);
            this.lblMarketSegment.Size = new System.Drawing.Size(90, 13);
            this.lblMarketSegment.Text = "Market Segment";
            // 
            // cboMarketSegment
            // 
            this.cboMarketSegment.Name = "cboMarketSegment";
            this.cboMarketSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarketSegment.Location = new System.Drawing.Point(110, 12);
            this.cboMarketSegment.Size = new System.Drawing.Size(150, 21);
            this.cboMarketSegment.TabIndex = 0;
            // 
            // chkTrade
            // 
            this.chkTrade.Name = "chkTrade";
            this.chkTrade.Location = new System.Drawing.Point(12, 47);
            this.chkTrade.Size = new System.Drawing.Size(90, 17);
            this.chkTrade.Text = "Trade";
            this.chkTrade.TabIndex = 1;
            // 
            // txtTrade
            // 
            this.txtTrade.Name = "txtTrade";
            this.txtTrade.Location = new System.Drawing.Point(110, 45);
            this.txtTrade.Size = new System.Drawing.Size(300, 20);
            this.txtTrade.TabIndex = 2;
            // 
            // btnTradeChange
            // 
            this.btnTradeChange.Name = "btnTradeChange";
            this.btnTradeChange.Location = new System.Drawing.Point(416, 44);
            this.btnTradeChange.Size = new System.Drawing.Size(60, 23);
            this.btnTradeChange.Text = "Change";
            this.btnTradeChange.TabIndex = 3;
            // 
            // chkOrder
            // 
            this.chkOrder.Name = "chkOrder";
            this.chkOrder.Location = new System.Drawing.Point(12, 77);
            this.chkOrder.Size = new System.Drawing.Size(90, 17);
            this.chkOrder.Text = "Order";
            this.chkOrder.TabIndex = 4;
            // 
            // txtOrder
            // 
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.Location = new System.Drawing.Point(110, 75);
            this.txtOrder.Size = new System.Drawing.Size(300, 20);
            this.txtOrder.TabIndex = 5;
            // 
            // btnOrderChange
            // 
            this.btnOrderChange.Name = "btnOrderChange";
            this.btnOrderChange.Location = new System.Drawing.Point(416, 74);
            this.btnOrderChange.Size = new System.Drawing.Size(60, 23);
            this.btnOrderChange.Text = "Change";
            this.btnOrderChange.TabIndex = 6;
            // 
            // chkSpread
            // 
            this.chkSpread.Name = "chkSpread";
            this.chkSpread.Location = new System.Drawing.Point(12, 107);
            this.chkSpread.Size = new System.Drawing.Size(90, 17);
            this.chkSpread.Text = "Spread";
            this.chkSpread.TabIndex = 7;
            // 
            // txtSpread
            // 
            this.txtSpread.Name = "txtSpread";
            this.txtSpread.Location = new System.Drawing.Point(110, 105);
            this.txtSpread.Size = new System.Drawing.Size(300, 20);
            this.txtSpread.TabIndex = 8;
            // 
            // btnSpreadChange
            // 
            this.btnSpreadChange.Name = "btnSpreadChange";
            this.btnSpreadChange.Location = new System.Drawing.Point(416, 104);
            this.btnSpreadChange.Size = new System.Drawing.Size(60, 23);
            this.btnSpreadChange.Text = "Change";
            this.btnSpreadChange.TabIndex = 9;
            // 
            // chkClientCode
            // 
            this.chkClientCode.Name = "chkClientCode";
            this.chkClientCode.Location = new System.Drawing.Point(12, 137);
            this.chkClientCode.Size = new System.Drawing.Size(90, 17);
            this.chkClientCode.Text = "Client Code";
            this.chkClientCode.TabIndex = 10;
            // 
            // txtClientCode
            // 
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.Location = new System.Drawing.Point(110, 135);
            this.txtClientCode.Size = new System.Drawing.Size(150, 20);
            this.txtClientCode.TabIndex = 11;
            // 
            // chkSymbol
            // 
            this.chkSymbol.Name = "chkSymbol";
            this.chkSymbol.Location = new System.Drawing.Point(12, 167);
            this.chkSymbol.Size = new System.Drawing.Size(90, 17);
            this.chkSymbol.Text = "Symbol";
            this.chkSymbol.TabIndex = 12;
            // 
            // txtSymbol
            // 
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Location = new System.Drawing.Point(110, 165);
            this.txtSymbol.Size = new System.Drawing.Size(150, 20);
            this.txtSymbol.TabIndex = 13;
            // 
            // chkUserRemarks
            // 
            this.chkUserRemarks.Name = "chkUserRemarks";
            this.chkUserRemarks.Location = new System.Drawing.Point(12, 195);
            this.chkUserRemarks.Size = new System.Drawing.Size(110, 17);
            this.chkUserRemarks.Text = "User Remarks";
            this.chkUserRemarks.TabIndex = 14;
            // 
            // ChkUCC
            // 
            this.ChkUCC.Name = "ChkUCC";
            this.ChkUCC.Location = new System.Drawing.Point(130, 195);
            this.ChkUCC.Size = new System.Drawing.Size(110, 17);
            this.ChkUCC.Text = "UCC";
            this.ChkUCC.TabIndex = 15;
            // 
            // chkProClient
            // 
            this.chkProClient.Name = "chkProClient";
            this.chkProClient.Location = new System.Drawing.Point(248, 195);
            this.chkProClient.Size = new System.Drawing.Size(110, 17);
            this.chkProClient.Text = "Pro/Client";
            this.chkProClient.TabIndex = 16;
            // 
            // chkDealerwise
            // 
            this.chkDealerwise.Name = "chkDealerwise";
            this.chkDealerwise.Location = new System.Drawing.Point(366, 195);
            this.chkDealerwise.Size = new System.Drawing.Size(110, 17);
            this.chkDealerwise.Text = "Dealerwise";
            this.chkDealerwise.TabIndex = 17;
            // 
            // chkOrderPlacedBySelf
            // 
            this.chkOrderPlacedBySelf.Name = "chkOrderPlacedBySelf";
            this.chkOrderPlacedBySelf.Location = new System.Drawing.Point(12, 220);
            this.chkOrderPlacedBySelf.Size = new System.Drawing.Size(200, 17);
            this.chkOrderPlacedBySelf.Text = "Orders Placed By Self";
            this.chkOrderPlacedBySelf.TabIndex = 18;
            // 
            // btnGenerateFile
            // 
            this.btnGenerateFile.Name = "btnGenerateFile";
            this.btnGenerateFile.Location = new System.Drawing.Point(376, 250);
            this.btnGenerateFile.Size = new System.Drawing.Size(100, 23);
            this.btnGenerateFile.Text = "&Generate File";
            this.btnGenerateFile.TabIndex = 19;
            // 
            // OnlineBackupForm
            // 
            this.ClientSize = new System.Drawing.Size(488, 285);
            this.Controls.Add(this.lblMarketSegment);
            this.Controls.Add(this.cboMarketSegment);
            this.Controls.Add(this.chkTrade);
            this.Controls.Add(this.txtTrade);
            this.Controls.Add(this.btnTradeChange);
            this.Controls.Add(this.chkOrder);
            this.Controls.Add(this.txtOrder);
            this.Controls.Add(this.btnOrderChange);
            this.Controls.Add(this.chkSpread);
            this.Controls.Add(this.txtSpread);
            this.Controls.Add(this.btnSpreadChange);
            this.Controls.Add(this.chkClientCode);
            this.Controls.Add(this.txtClientCode);
            this.Controls.Add(this.chkSymbol);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.chkUserRemarks);
            this.Controls.Add(this.ChkUCC);
            this.Controls.Add(this.chkProClient);
            this.Controls.Add(this.chkDealerwise);
            this.Controls.Add(this.chkOrderPlacedBySelf);
            this.Controls.Add(this.btnGenerateFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineBackupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Online Backup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label lblMarketSegment;
        internal System.Windows.Forms.ComboBox cboMarketSegment;
        internal System.Windows.Forms.CheckBox chkTrade;
        internal System.Windows.Forms.TextBox txtTrade;
        internal System.Windows.Forms.Button btnTradeChange;
        internal System.Windows.Forms.CheckBox chkOrder;
        internal System.Windows.Forms.TextBox txtOrder;
        internal System.Windows.Forms.Button btnOrderChange;
        internal System.Windows.Forms.CheckBox chkSpread;
        internal System.Windows.Forms.TextBox txtSpread;
        internal System.Windows.Forms.Button btnSpreadChange;
        internal System.Windows.Forms.CheckBox chkClientCode;
        internal System.Windows.Forms.TextBox txtClientCode;
        internal System.Windows.Forms.CheckBox chkSymbol;
        internal System.Windows.Forms.TextBox txtSymbol;
        internal System.Windows.Forms.CheckBox chkUserRemarks;
        internal System.Windows.Forms.CheckBox ChkUCC;
        internal System.Windows.Forms.CheckBox chkProClient;
        internal System.Windows.Forms.CheckBox chkDealerwise;
        internal System.Windows.Forms.CheckBox chkOrderPlacedBySelf;
        internal System.Windows.Forms.Button btnGenerateFile;
    }
}
