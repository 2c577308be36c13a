namespace EltaDor.UI.Forms.Orders
{
    partial class ExternalOrders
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
            this.components = new System.ComponentModel.Container();
            this.ctxtmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripPlaceOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdOrders = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.lblValidity = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblTradingAccount = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTriggerPrice = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.lblOrderCategory = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblScripCode = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPlaceOrder = new System.Windows.Forms.Button();
            this.lblOrderSerialNo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ctxtmenu.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrders)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctxtmenu
            // 
            this.ctxtmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripPlaceOrder});
            this.ctxtmenu.Name = "ctxtmenu";
            this.ctxtmenu.Size = new System.Drawing.Size(128, 26);
            this.ctxtmenu.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtmenu_Opening_1);
            // 
            // toolStripPlaceOrder
            // 
            this.toolStripPlaceOrder.Name = "toolStripPlaceOrder";
            this.toolStripPlaceOrder.Size = new System.Drawing.Size(127, 22);
            this.toolStripPlaceOrder.Text = "PlaceOrder";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdOrders);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(799, 329);
            this.panel1.TabIndex = 4;
            // 
            // grdOrders
            // 
            this.grdOrders.AllowUserToAddRows = false;
            this.grdOrders.AllowUserToDeleteRows = false;
            this.grdOrders.AllowUserToResizeRows = false;
            this.grdOrders.BackgroundColor = System.Drawing.Color.Black;
            this.grdOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdOrders.ContextMenuStrip = this.ctxtmenu;
            this.grdOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdOrders.Location = new System.Drawing.Point(0, 0);
            this.grdOrders.MultiSelect = false;
            this.grdOrders.Name = "grdOrders";
            this.grdOrders.ReadOnly = true;
            this.grdOrders.RowHeadersVisible = false;
            this.grdOrders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdOrders.Size = new System.Drawing.Size(799, 329);
            this.grdOrders.TabIndex = 4;
            this.grdOrders.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdOrders_CellMouseDown);
            this.grdOrders.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grdOrders_CellPainting);
            this.grdOrders.SelectionChanged += new System.EventHandler(this.grdOrders_SelectionChanged);
            this.grdOrders.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdOrders_KeyDown);
            this.grdOrders.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdOrders_KeyUp);
            this.grdOrders.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdOrders_MouseClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.lblValidity);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.lblTradingAccount);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.lblClientCode);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.lblTriggerPrice);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lblRemarks);
            this.panel2.Controls.Add(this.lblAction);
            this.panel2.Controls.Add(this.lblOrderCategory);
            this.panel2.Controls.Add(this.lblPrice);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.lblQuantity);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lblBuySell);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.lblExchange);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.lblScripCode);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.btnPlaceOrder);
            this.panel2.Controls.Add(this.lblOrderSerialNo);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 329);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(799, 42);
            this.panel2.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(571, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 13);
            this.label11.TabIndex = 24;
            this.label11.Text = "Validity :";
            // 
            // lblValidity
            // 
            this.lblValidity.AutoSize = true;
            this.lblValidity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValidity.Location = new System.Drawing.Point(615, 22);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new System.Drawing.Size(32, 13);
            this.lblValidity.TabIndex = 23;
            this.lblValidity.Text = "DAY";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(411, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "Trading Account :";
            // 
            // lblTradingAccount
            // 
            this.lblTradingAccount.AutoSize = true;
            this.lblTradingAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTradingAccount.Location = new System.Drawing.Point(501, 22);
            this.lblTradingAccount.Name = "lblTradingAccount";
            this.lblTradingAccount.Size = new System.Drawing.Size(53, 13);
            this.lblTradingAccount.TabIndex = 21;
            this.lblTradingAccount.Text = "Intraday";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(271, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Client :";
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientCode.Location = new System.Drawing.Point(308, 22);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(72, 13);
            this.lblClientCode.TabIndex = 19;
            this.lblClientCode.Text = "Client Code";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(111, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Trigger Price :";
            // 
            // lblTriggerPrice
            // 
            this.lblTriggerPrice.AutoSize = true;
            this.lblTriggerPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTriggerPrice.Location = new System.Drawing.Point(182, 22);
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            this.lblTriggerPrice.Size = new System.Drawing.Size(76, 13);
            this.lblTriggerPrice.TabIndex = 17;
            this.lblTriggerPrice.Text = "TriggerPrice";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "OrderCategory :";
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Location = new System.Drawing.Point(671, 21);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(49, 13);
            this.lblRemarks.TabIndex = 15;
            this.lblRemarks.Text = "Remarks";
            this.lblRemarks.Visible = false;
            // 
            // lblAction
            // 
            this.lblAction.AutoSize = true;
            this.lblAction.Location = new System.Drawing.Point(645, 20);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(37, 13);
            this.lblAction.TabIndex = 14;
            this.lblAction.Text = "Action";
            this.lblAction.Visible = false;
            // 
            // lblOrderCategory
            // 
            this.lblOrderCategory.AutoSize = true;
            this.lblOrderCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderCategory.Location = new System.Drawing.Point(82, 22);
            this.lblOrderCategory.Name = "lblOrderCategory";
            this.lblOrderCategory.Size = new System.Drawing.Size(23, 13);
            this.lblOrderCategory.TabIndex = 13;
            this.lblOrderCategory.Text = "LO";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrice.Location = new System.Drawing.Point(650, 5);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(36, 13);
            this.lblPrice.TabIndex = 12;
            this.lblPrice.Text = "Price";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(616, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Price :";
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantity.Location = new System.Drawing.Point(558, 5);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(54, 13);
            this.lblQuantity.TabIndex = 10;
            this.lblQuantity.Text = "Quantity";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(510, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Quantity :";
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuySell.Location = new System.Drawing.Point(477, 5);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(28, 13);
            this.lblBuySell.TabIndex = 8;
            this.lblBuySell.Text = "Sell";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(429, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Buy/Sell :";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(367, 5);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(63, 13);
            this.lblExchange.TabIndex = 6;
            this.lblExchange.Text = "Exchange";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(308, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Exchange :";
            // 
            // lblScripCode
            // 
            this.lblScripCode.AutoSize = true;
            this.lblScripCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScripCode.Location = new System.Drawing.Point(182, 5);
            this.lblScripCode.Name = "lblScripCode";
            this.lblScripCode.Size = new System.Drawing.Size(56, 13);
            this.lblScripCode.TabIndex = 4;
            this.lblScripCode.Text = "lblToken";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(147, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Scrip :";
            // 
            // btnPlaceOrder
            // 
            this.btnPlaceOrder.Location = new System.Drawing.Point(721, 4);
            this.btnPlaceOrder.Name = "btnPlaceOrder";
            this.btnPlaceOrder.Size = new System.Drawing.Size(75, 34);
            this.btnPlaceOrder.TabIndex = 2;
            this.btnPlaceOrder.Text = "Place Order";
            this.btnPlaceOrder.UseVisualStyleBackColor = true;
            this.btnPlaceOrder.Click += new System.EventHandler(this.btnPlaceOrder_Click);
            // 
            // lblOrderSerialNo
            // 
            this.lblOrderSerialNo.AutoSize = true;
            this.lblOrderSerialNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderSerialNo.Location = new System.Drawing.Point(91, 5);
            this.lblOrderSerialNo.Name = "lblOrderSerialNo";
            this.lblOrderSerialNo.Size = new System.Drawing.Size(55, 13);
            this.lblOrderSerialNo.TabIndex = 1;
            this.lblOrderSerialNo.Text = "SerialNo";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Order Serial No. :";
            // 
            // ExternalOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(799, 371);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "ExternalOrders";
            this.Text = "External Orders";
            this.Load += new System.EventHandler(this.ExternalOrders_Load);
            this.Shown += new System.EventHandler(this.ExternalOrders_Shown);
            this.ctxtmenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrders)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView grdOrders;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblOrderSerialNo;
        private System.Windows.Forms.Button btnPlaceOrder;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblScripCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblOrderCategory;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.ContextMenuStrip ctxtmenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripPlaceOrder;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTriggerPrice;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblTradingAccount;
    }
}
