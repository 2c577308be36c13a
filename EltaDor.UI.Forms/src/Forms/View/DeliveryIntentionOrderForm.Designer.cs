namespace EltaDor.UI.Forms.View
{
    partial class DeliveryIntentionOrderForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeliveryIntentionOrderForm));
            this.cboExpDate = new System.Windows.Forms.ComboBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtTotalQty = new System.Windows.Forms.TextBox();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.cboTradingAccount = new System.Windows.Forms.ComboBox();
            this.rdbBuy = new System.Windows.Forms.RadioButton();
            this.rdbSell = new System.Windows.Forms.RadioButton();
            this.btnDeliveryIntention = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblTotalQty = new System.Windows.Forms.Label();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.lblTradingAccount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.statBarOrderEntry = new System.Windows.Forms.StatusStrip();
            this.toolStripMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripOrderStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.cboWareHouse = new System.Windows.Forms.ComboBox();
            this.txtInstrumentType = new System.Windows.Forms.TextBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblProCli = new System.Windows.Forms.Label();
            this.cboComOrderProCli = new System.Windows.Forms.ComboBox();
            this.lblExType = new System.Windows.Forms.Label();
            this.cboExType = new System.Windows.Forms.ComboBox();
            this.statBarOrderEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboExpDate
            // 
            this.cboExpDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboExpDate, "cboExpDate");
            this.cboExpDate.FormattingEnabled = true;
            this.cboExpDate.Name = "cboExpDate";
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtSymbol, "txtSymbol");
            this.txtSymbol.Name = "txtSymbol";
            // 
            // txtTotalQty
            // 
            resources.ApplyResources(this.txtTotalQty, "txtTotalQty");
            this.txtTotalQty.Name = "txtTotalQty";
            // 
            // txtClientCode
            // 
            this.txtClientCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtClientCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtClientCode, "txtClientCode");
            this.txtClientCode.Name = "txtClientCode";
            // 
            // cboTradingAccount
            // 
            this.cboTradingAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboTradingAccount, "cboTradingAccount");
            this.cboTradingAccount.FormattingEnabled = true;
            this.cboTradingAccount.Name = "cboTradingAccount";
            // 
            // rdbBuy
            // 
            resources.ApplyResources(this.rdbBuy, "rdbBuy");
            this.rdbBuy.Name = "rdbBuy";
            this.rdbBuy.TabStop = true;
            this.rdbBuy.UseVisualStyleBackColor = true;
            // 
            // rdbSell
            // 
            resources.ApplyResources(this.rdbSell, "rdbSell");
            this.rdbSell.Checked = true;
            this.rdbSell.Name = "rdbSell";
            this.rdbSell.TabStop = true;
            this.rdbSell.UseVisualStyleBackColor = true;
            // 
            // btnDeliveryIntention
            // 
            this.btnDeliveryIntention.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnDeliveryIntention, "btnDeliveryIntention");
            this.btnDeliveryIntention.Name = "btnDeliveryIntention";
            this.btnDeliveryIntention.UseVisualStyleBackColor = false;
            this.btnDeliveryIntention.Click += new System.EventHandler(this.btnDeliveryIntention_Click);
            this.btnDeliveryIntention.Leave += new System.EventHandler(this.btnDeliveryIntention_Leave);
            this.btnDeliveryIntention.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDeliveryIntention_KeyDown);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblInstrument
            // 
            resources.ApplyResources(this.lblInstrument, "lblInstrument");
            this.lblInstrument.Name = "lblInstrument";
            // 
            // lblSymbol
            // 
            resources.ApplyResources(this.lblSymbol, "lblSymbol");
            this.lblSymbol.Name = "lblSymbol";
            // 
            // lblExpDate
            // 
            resources.ApplyResources(this.lblExpDate, "lblExpDate");
            this.lblExpDate.Name = "lblExpDate";
            // 
            // lblTotalQty
            // 
            resources.ApplyResources(this.lblTotalQty, "lblTotalQty");
            this.lblTotalQty.Name = "lblTotalQty";
            // 
            // lblClientCode
            // 
            resources.ApplyResources(this.lblClientCode, "lblClientCode");
            this.lblClientCode.Name = "lblClientCode";
            // 
            // lblTradingAccount
            // 
            resources.ApplyResources(this.lblTradingAccount, "lblTradingAccount");
            this.lblTradingAccount.Name = "lblTradingAccount";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // statBarOrderEntry
            // 
            this.statBarOrderEntry.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statBarOrderEntry.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMessage,
            this.toolStripOrderStatusLabel});
            resources.ApplyResources(this.statBarOrderEntry, "statBarOrderEntry");
            this.statBarOrderEntry.Name = "statBarOrderEntry";
            // 
            // toolStripMessage
            // 
            resources.ApplyResources(this.toolStripMessage, "toolStripMessage");
            this.toolStripMessage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripMessage.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripMessage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMessage.Name = "toolStripMessage";
            // 
            // toolStripOrderStatusLabel
            // 
            resources.ApplyResources(this.toolStripOrderStatusLabel, "toolStripOrderStatusLabel");
            this.toolStripOrderStatusLabel.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripOrderStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripOrderStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripOrderStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripOrderStatusLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripOrderStatusLabel.Name = "toolStripOrderStatusLabel";
            this.toolStripOrderStatusLabel.Spring = true;
            // 
            // cboWareHouse
            // 
            this.cboWareHouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWareHouse.FormattingEnabled = true;
            resources.ApplyResources(this.cboWareHouse, "cboWareHouse");
            this.cboWareHouse.Name = "cboWareHouse";
            // 
            // txtInstrumentType
            // 
            this.txtInstrumentType.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtInstrumentType, "txtInstrumentType");
            this.txtInstrumentType.Name = "txtInstrumentType";
            // 
            // lblExchange
            // 
            resources.ApplyResources(this.lblExchange, "lblExchange");
            this.lblExchange.Name = "lblExchange";
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboExchange, "cboExchange");
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Name = "cboExchange";
            // 
            // lblProCli
            // 
            resources.ApplyResources(this.lblProCli, "lblProCli");
            this.lblProCli.BackColor = System.Drawing.Color.Transparent;
            this.lblProCli.ForeColor = System.Drawing.Color.Black;
            this.lblProCli.Name = "lblProCli";
            // 
            // cboComOrderProCli
            // 
            this.cboComOrderProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderProCli.FormattingEnabled = true;
            resources.ApplyResources(this.cboComOrderProCli, "cboComOrderProCli");
            this.cboComOrderProCli.Name = "cboComOrderProCli";
            // 
            // lblExType
            // 
            resources.ApplyResources(this.lblExType, "lblExType");
            this.lblExType.Name = "lblExType";
            // 
            // cboExType
            // 
            this.cboExType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboExType, "cboExType");
            this.cboExType.FormattingEnabled = true;
            this.cboExType.Name = "cboExType";
            // 
            // DeliveryIntentionOrderForm
            // 
            this.AcceptButton = this.btnDeliveryIntention;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblExType);
            this.Controls.Add(this.cboExType);
            this.Controls.Add(this.lblProCli);
            this.Controls.Add(this.cboComOrderProCli);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.txtInstrumentType);
            this.Controls.Add(this.cboWareHouse);
            this.Controls.Add(this.statBarOrderEntry);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTradingAccount);
            this.Controls.Add(this.lblClientCode);
            this.Controls.Add(this.lblTotalQty);
            this.Controls.Add(this.lblExpDate);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.lblInstrument);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDeliveryIntention);
            this.Controls.Add(this.rdbSell);
            this.Controls.Add(this.rdbBuy);
            this.Controls.Add(this.cboTradingAccount);
            this.Controls.Add(this.txtClientCode);
            this.Controls.Add(this.txtTotalQty);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.cboExpDate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeliveryIntentionOrderForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.DeliveryIntentionOrderForm_Load);
            this.statBarOrderEntry.ResumeLayout(false);
            this.statBarOrderEntry.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboExpDate;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.TextBox txtTotalQty;
        private System.Windows.Forms.TextBox txtClientCode;
        private System.Windows.Forms.ComboBox cboTradingAccount;
        private System.Windows.Forms.RadioButton rdbBuy;
        private System.Windows.Forms.RadioButton rdbSell;
        private System.Windows.Forms.Button btnDeliveryIntention;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.Label lblTotalQty;
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.Label lblTradingAccount;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.StatusStrip statBarOrderEntry;
        private System.Windows.Forms.ToolStripStatusLabel toolStripMessage;
        public System.Windows.Forms.ToolStripStatusLabel toolStripOrderStatusLabel;
        private System.Windows.Forms.ComboBox cboWareHouse;
        private System.Windows.Forms.TextBox txtInstrumentType;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.ComboBox cboComOrderProCli;
        private System.Windows.Forms.Label lblExType;
        private System.Windows.Forms.ComboBox cboExType;
    }
}
