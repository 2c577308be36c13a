/*
 * Builds a spread order entry window, with a grid that has a right-click menu and, below it, group
 * boxes for the instrument, the buy and sell legs, and client details. The constructor creates
 * every control through InitializeComponent. The Load event then themes the form through the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using System.Windows.Forms.DataVisualization;
using EltaDor.UI.Utility;


namespace EltaDor.UI.Forms.Orders
{
    public class SpreadOrderUploadForm : BaseForm
    {
        /// <summary>
        /// Owns components created with it, such as the context menu, so that Dispose can release
        /// them together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Label label8;
        /// <summary>
        /// Right-clicking the grid opens CMenuSpreadOrderUpload, because the grid's
        /// ContextMenuStrip is set to that menu.
        /// </summary>
        private Syncfusion.Windows.Forms.Grid.GridControl grdSpreadOrder;
        private Label label9;
        private Label label1;
        private GroupBox grpInstr;
        private GroupBox grpBuy;
        private GroupBox grpSell;
        private GroupBox grpClient;
        private TextBox txtQuantity;
        private TextBox txtSymbol;
        private TextBox txtInstrName;
        private Label lblQty;
        private Label lblSymbol;
        private Label lblInstr;
        private Label lblBuyStrikePrice;
        private Label lblBuyExpiryDate;
        private TextBox txtBuyPrice;
        private ComboBox cboBuyOptType;
        private ComboBox cboBuyStrikePrice;
        private ComboBox CboBuyExpiryDate;
        private Label lblBuyPrice;
        private Label lblBuyOptType;
        private TextBox txtSellPrice;
        private ComboBox cboOptType;
        private ComboBox cboSellStrikePrice;
        private ComboBox cboSellExpiryDate;
        private Label lblSellPrice;
        private Label lblSellOptType;
        private Label lblSellStrikePrice;
        private Label lblSellExpiryDate;
        private Button btnClear;
        private Button btnAdd;
        private TextBox textBox7;
        private TextBox textBox6;
        private ComboBox comboBox7;
        private Label lblPartCode;
        private Label lblClient;
        private Label lblProCli;
        private CheckBox chkAON;
        private ContextMenuStrip CMenuSpreadOrderUpload;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem1;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem modifyToolStripMenuItem;
        private ToolStripMenuItem submitToolStripMenuItem;
        private ToolStripMenuItem submitAllToolStripMenuItem;
        public SpreadOrderUploadForm()
        {
            InitializeComponent();
        }

        private void SpreadOrderUploadForm_Load(object sender, EventArgs e)
        {
            // Runs on Load, after InitializeComponent has created every control, so the theming
            // applies to the finished form.
            ApplyTheam(this.Name, Application.OpenForms);
        }

        /// <summary>
        /// Attached to SelectedIndexChanged of cboBuyOptType.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attached to SelectedIndexChanged of CboBuyExpiryDate.
        /// </summary>
        private void cboExpiryDate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Raised before the grid's menu appears; setting e.Cancel to true would stop it from
        /// opening.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose and not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// BeginInit and SuspendLayout run before the properties are set, and their paired EndInit
        /// and ResumeLayout run at the end, so layout happens once rather than after each change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label8 = new System.Windows.Forms.Label();
            this.grdSpreadOrder = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.CMenuSpreadOrderUpload = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.submitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.submitAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpInstr = new System.Windows.Forms.GroupBox();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtInstrName = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblInstr = new System.Windows.Forms.Label();
            this.grpBuy = new System.Windows.Forms.GroupBox();
            this.txtBuyPrice = new System.Windows.Forms.TextBox();
            this.cboBuyOptType = new System.Windows.Forms.ComboBox();
            this.cboBuyStrikePrice = new System.Windows.Forms.ComboBox();
            this.CboBuyExpiryDate = new System.Windows.Forms.ComboBox();
            this.lblBuyPrice = new System.Windows.Forms.Label();
            this.lblBuyOptType = new System.Windows.Forms.Label();
            this.lblBuyStrikePrice = new System.Windows.Forms.Label();
            this.lblBuyExpiryDate = new System.Windows.Forms.Label();
            this.grpSell = new System.Windows.Forms.GroupBox();
            this.txtSellPrice = new System.Windows.Forms.TextBox();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.cboSellStrikePrice = new System.Windows.Forms.ComboBox();
            this.cboSellExpiryDate = new System.Windows.Forms.ComboBox();
            this.lblSellPrice = new System.Windows.Forms.Label();
            this.lblSellOptType = new System.Windows.Forms.Label();
            this.lblSellStrikePrice = new System.Windows.Forms.Label();
            this.lblSellExpiryDate = new System.Windows.Forms.Label();
            this.grpClient = new System.Windows.Forms.GroupBox();
            this.chkAON = new System.Windows.Forms.CheckBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.lblPartCode = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.lblProCli = new System.Windows.Forms.Label();
           
            ((System.ComponentModel.ISupportInitialize)(this.grdSpreadOrder)).BeginInit();
            this.CMenuSpreadOrderUpload.SuspendLayout();
            this.grpInstr.SuspendLayout();
            this.grpBuy.SuspendLayout();
            this.grpSell.SuspendLayout();
            this.grpClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Market Segment";
            // 
            // grdSpreadOrder
            // 
            this.grdSpreadOrder.ContextMenuStrip = this.CMenuSpreadOrderUpload;
            this.grdSpreadOrder.Location = new System.Drawing.Point(7, 25);
            this.grdSpreadOrder.Name = "grdSpreadOrder";
            this.grdSpreadOrder.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsString;
            this.grdSpreadOrder.Size = new System.Drawing.Size(707, 192);
            this.grdSpreadOrder.SmartSizeBox = false;
            this.grdSpreadOrder.TabIndex = 9;
            // 
            // CMenuSpreadOrderUpload
            // 
            this.CMenuSpreadOrderUpload.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.copyToolStripMenuItem1,
            this.saveToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.modifyToolStripMenuItem,
            this.submitToolStripMenuItem,
            this.submitAllToolStripMenuItem});
            this.CMenuSpreadOrderUpload.Name = "CMenuSpreadOrderUpload";
            this.CMenuSpreadOrderUpload.Size = new System.Drawing.Size(132, 180);
            this.CMenuSpreadOrderUpload.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.loadToolStripMenuItem.Text = "Load";
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.Size = new System.Drawing.Size(131, 22);
            this.copyToolStripMenuItem1.Text = "Copy";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.saveToolStripMenuItem.Text = "Save";
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            // 
            // modifyToolStripMenuItem
            // 
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.modifyToolStripMenuItem.Text = "Modify";
            // 
            // submitToolStripMenuItem
            // 
            this.submitToolStripMenuItem.Name = "submitToolStripMenuItem";
            this.submitToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.submitToolStripMenuItem.Text = "Submit";
            // 
            // submitAllToolStripMenuItem
            // 
            this.submitAllToolStripMenuItem.Name = "submitAllToolStripMenuItem";
            this.submitAllToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.submitAllToolStripMenuItem.Text = "Submit All";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(126, -13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "label9";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "label1";
            // 
            // grpInstr
            // 
            this.grpInstr.Controls.Add(this.txtQuantity);
            this.grpInstr.Controls.Add(this.txtSymbol);
            this.grpInstr.Controls.Add(this.txtInstrName);
            this.grpInstr.Controls.Add(this.lblQty);
            this.grpInstr.Controls.Add(this.lblSymbol);
            this.grpInstr.Controls.Add(this.lblInstr);
            this.grpInstr.Location = new System.Drawing.Point(7, 245);
            this.grpInstr.Name = "grpInstr";
            this.grpInstr.Size = new System.Drawing.Size(690, 45);
            this.grpInstr.TabIndex = 11;
            this.grpInstr.TabStop = false;
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(386, 17);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(100, 20);
            this.txtQuantity.TabIndex = 5;
            // 
            // txtSymbol
            // 
            this.txtSymbol.Location = new System.Drawing.Point(228, 17);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(100, 20);
            this.txtSymbol.TabIndex = 4;
            // 
            // txtInstrName
            // 
            this.txtInstrName.Location = new System.Drawing.Point(68, 17);
            this.txtInstrName.Name = "txtInstrName";
            this.txtInstrName.Size = new System.Drawing.Size(100, 20);
            this.txtInstrName.TabIndex = 3;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(334, 24);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(46, 13);
            this.lblQty.TabIndex = 2;
            this.lblQty.Text = "Quantity";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(181, 24);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(41, 13);
            this.lblSymbol.TabIndex = 1;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblInstr
            // 
            this.lblInstr.AutoSize = true;
            this.lblInstr.Location = new System.Drawing.Point(7, 24);
            this.lblInstr.Name = "lblInstr";
            this.lblInstr.Size = new System.Drawing.Size(55, 13);
            this.lblInstr.TabIndex = 0;
            this.lblInstr.Text = "InstrName";
            // 
            // grpBuy
            // 
            this.grpBuy.Controls.Add(this.txtBuyPrice);
            this.grpBuy.Controls.Add(this.cboBuyOptType);
            this.grpBuy.Controls.Add(this.cboBuyStrikePrice);
            this.grpBuy.Controls.Add(this.CboBuyExpiryDate);
            this.grpBuy.Controls.Add(this.lblBuyPrice);
            this.grpBuy.Controls.Add(this.lblBuyOptType);
            this.grpBuy.Controls.Add(this.lblBuyStrikePrice);
            this.grpBuy.Controls.Add(this.lblBuyExpiryDate);
            this.grpBuy.Location = new System.Drawing.Point(7, 298);
            this.grpBuy.Name = "grpBuy";
            this.grpBuy.Size = new System.Drawing.Size(379, 68);
            this.grpBuy.TabIndex = 12;
            this.grpBuy.TabStop = false;
            this.grpBuy.Text = "Buy";
            // 
            // txtBuyPrice
            // 
            this.txtBuyPrice.Location = new System.Drawing.Point(280, 42);
            this.txtBuyPrice.Name = "txtBuyPrice";
            this.txtBuyPrice.Size = new System.Drawing.Size(76, 20);
            this.txtBuyPrice.TabIndex = 7;
            // 
            // cboBuyOptType
            // 
            this.cboBuyOptType.FormattingEnabled = true;
            this.cboBuyOptType.Location = new System.Drawing.Point(186, 41);
            this.cboBuyOptType.Name = "cboBuyOptType";
            this.cboBuyOptType.Size = new System.Drawing.Size(80, 21);
            this.cboBuyOptType.TabIndex = 6;
            this.cboBuyOptType.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // cboBuyStrikePrice
            // 
            this.cboBuyStrikePrice.FormattingEnabled = true;
            this.cboBuyStrikePrice.Location = new System.Drawing.Point(110, 41);
            this.cboBuyStrikePrice.Name = "cboBuyStrikePrice";
            this.cboBuyStrikePrice.Size = new System.Drawing.Size(59, 21);
            this.cboBuyStrikePrice.TabIndex = 5;
            // 
            // CboBuyExpiryDate
            // 
            this.CboBuyExpiryDate.FormattingEnabled = true;
            this.CboBuyExpiryDate.Location = new System.Drawing.Point(17, 41);
            this.CboBuyExpiryDate.Name = "CboBuyExpiryDate";
            this.CboBuyExpiryDate.Size = new System.Drawing.Size(66, 21);
            this.CboBuyExpiryDate.TabIndex = 4;
            this.CboBuyExpiryDate.SelectedIndexChanged += new System.EventHandler(this.cboExpiryDate_SelectedIndexChanged);
            // 
            // lblBuyPrice
            // 
            this.lblBuyPrice.AutoSize = true;
            this.lblBuyPrice.Location = new System.Drawing.Point(287, 20);
            this.lblBuyPrice.Name = "lblBuyPrice";
            this.lblBuyPrice.Size = new System.Drawing.Size(31, 13);
            this.lblBuyPrice.TabIndex = 3;
            this.lblBuyPrice.Text = "Price";
            // 
            // lblBuyOptType
            // 
            this.lblBuyOptType.AutoSize = true;
            this.lblBuyOptType.Location = new System.Drawing.Point(198, 20);
            this.lblBuyOptType.Name = "lblBuyOptType";
            this.lblBuyOptType.Size = new System.Drawing.Size(54, 13);
            this.lblBuyOptType.TabIndex = 2;
            this.lblBuyOptType.Text = "Opt. Type";
            // 
            // lblBuyStrikePrice
            // 
            this.lblBuyStrikePrice.AutoSize = true;
            this.lblBuyStrikePrice.Location = new System.Drawing.Point(107, 20);
            this.lblBuyStrikePrice.Name = "lblBuyStrikePrice";
            this.lblBuyStrikePrice.Size = new System.Drawing.Size(61, 13);
            this.lblBuyStrikePrice.TabIndex = 1;
            this.lblBuyStrikePrice.Text = "Strike Price";
            // 
            // lblBuyExpiryDate
            // 
            this.lblBuyExpiryDate.AutoSize = true;
            this.lblBuyExpiryDate.Location = new System.Drawing.Point(24, 20);
            this.lblBuyExpiryDate.Name = "lblBuyExpiryDate";
            this.lblBuyExpiryDate.Size = new System.Drawing.Size(61, 13);
            this.lblBuyExpiryDate.TabIndex = 0;
            this.lblBuyExpiryDate.Text = "Expiry Date";
            // 
            // grpSell
            // 
            this.grpSell.Controls.Add(this.txtSellPrice);
            this.grpSell.Controls.Add(this.cboOptType);
            this.grpSell.Controls.Add(this.cboSellStrikePrice);
            this.grpSell.Controls.Add(this.cboSellExpiryDate);
            this.grpSell.Controls.Add(this.lblSellPrice);
            this.grpSell.Controls.Add(this.lblSellOptType);
            this.grpSell.Controls.Add(this.lblSellStrikePrice);
            this.grpSell.Controls.Add(this.lblSellExpiryDate);
            this.grpSell.Location = new System.Drawing.Point(392, 296);
            this.grpSell.Name = "grpSell";
            this.grpSell.Size = new System.Drawing.Size(349, 70);
            this.grpSell.TabIndex = 13;
            this.grpSell.TabStop = false;
            this.grpSell.Text = "Sell";
            // 
            // txtSellPrice
            // 
            this.txtSellPrice.Location = new System.Drawing.Point(230, 43);
            this.txtSellPrice.Name = "txtSellPrice";
            this.txtSellPrice.Size = new System.Drawing.Size(76, 20);
            this.txtSellPrice.TabIndex = 15;
            // 
            // cboOptType
            // 
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(140, 43);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(80, 21);
            this.cboOptType.TabIndex = 14;
            // 
            // cboSellStrikePrice
            // 
            this.cboSellStrikePrice.FormattingEnabled = true;
            this.cboSellStrikePrice.Location = new System.Drawing.Point(75, 43);
            this.cboSellStrikePrice.Name = "cboSellStrikePrice";
            this.cboSellStrikePrice.Size = new System.Drawing.Size(59, 21);
            this.cboSellStrikePrice.TabIndex = 13;
            // 
            // cboSellExpiryDate
            // 
            this.cboSellExpiryDate.FormattingEnabled = true;
            this.cboSellExpiryDate.Location = new System.Drawing.Point(6, 43);
            this.cboSellExpiryDate.Name = "cboSellExpiryDate";
            this.cboSellExpiryDate.Size = new System.Drawing.Size(56, 21);
            this.cboSellExpiryDate.TabIndex = 12;
            // 
            // lblSellPrice
            // 
            this.lblSellPrice.AutoSize = true;
            this.lblSellPrice.Location = new System.Drawing.Point(227, 22);
            this.lblSellPrice.Name = "lblSellPrice";
            this.lblSellPrice.Size = new System.Drawing.Size(31, 13);
            this.lblSellPrice.TabIndex = 11;
            this.lblSellPrice.Text = "Price";
            // 
            // lblSellOptType
            // 
            this.lblSellOptType.AutoSize = true;
            this.lblSellOptType.Location = new System.Drawing.Point(137, 22);
            this.lblSellOptType.Name = "lblSellOptType";
            this.lblSellOptType.Size = new System.Drawing.Size(51, 13);
            this.lblSellOptType.TabIndex = 10;
            this.lblSellOptType.Text = "Opt.Type";
            // 
            // lblSellStrikePrice
            // 
            this.lblSellStrikePrice.AutoSize = true;
            this.lblSellStrikePrice.Location = new System.Drawing.Point(70, 22);
            this.lblSellStrikePrice.Name = "lblSellStrikePrice";
            this.lblSellStrikePrice.Size = new System.Drawing.Size(61, 13);
            this.lblSellStrikePrice.TabIndex = 9;
            this.lblSellStrikePrice.Text = "Strike Price";
            // 
            // lblSellExpiryDate
            // 
            this.lblSellExpiryDate.AutoSize = true;
            this.lblSellExpiryDate.Location = new System.Drawing.Point(3, 22);
            this.lblSellExpiryDate.Name = "lblSellExpiryDate";
            this.lblSellExpiryDate.Size = new System.Drawing.Size(61, 13);
            this.lblSellExpiryDate.TabIndex = 8;
            this.lblSellExpiryDate.Text = "Expiry Date";
            // 
            // grpClient
            // 
            this.grpClient.Controls.Add(this.chkAON);
            this.grpClient.Controls.Add(this.btnClear);
            this.grpClient.Controls.Add(this.btnAdd);
            this.grpClient.Controls.Add(this.textBox7);
            this.grpClient.Controls.Add(this.textBox6);
            this.grpClient.Controls.Add(this.comboBox7);
            this.grpClient.Controls.Add(this.lblPartCode);
            this.grpClient.Controls.Add(this.lblClient);
            this.grpClient.Controls.Add(this.lblProCli);
            this.grpClient.Location = new System.Drawing.Point(7, 381);
            this.grpClient.Name = "grpClient";
            this.grpClient.Size = new System.Drawing.Size(687, 65);
            this.grpClient.TabIndex = 14;
            this.grpClient.TabStop = false;
            // 
            // chkAON
            // 
            this.chkAON.AutoSize = true;
            this.chkAON.Location = new System.Drawing.Point(307, 36);
            this.chkAON.Name = "chkAON";
            this.chkAON.Size = new System.Drawing.Size(49, 17);
            this.chkAON.TabIndex = 8;
            this.chkAON.Text = "AON";
            this.chkAON.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(525, 30);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 7;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(428, 30);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(221, 34);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(80, 20);
            this.textBox7.TabIndex = 5;
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(115, 34);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(100, 20);
            this.textBox6.TabIndex = 4;
            // 
            // comboBox7
            // 
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Location = new System.Drawing.Point(17, 33);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(92, 21);
            this.comboBox7.TabIndex = 3;
            // 
            // lblPartCode
            // 
            this.lblPartCode.AutoSize = true;
            this.lblPartCode.Location = new System.Drawing.Point(218, 16);
            this.lblPartCode.Name = "lblPartCode";
            this.lblPartCode.Size = new System.Drawing.Size(54, 13);
            this.lblPartCode.TabIndex = 2;
            this.lblPartCode.Text = "Part Code";
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(135, 16);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(33, 13);
            this.lblClient.TabIndex = 1;
            this.lblClient.Text = "Client";
            // 
            // lblProCli
            // 
            this.lblProCli.AutoSize = true;
            this.lblProCli.Location = new System.Drawing.Point(46, 16);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Size = new System.Drawing.Size(39, 13);
            this.lblProCli.TabIndex = 0;
            this.lblProCli.Text = "Pro/Cli";
            // 
            // SpreadOrderUploadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 510);
            this.Controls.Add(this.grpClient);
            this.Controls.Add(this.grpSell);
            this.Controls.Add(this.grpBuy);
            this.Controls.Add(this.grpInstr);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grdSpreadOrder);
            this.Controls.Add(this.label9);
            this.Name = "SpreadOrderUploadForm";
            this.Text = "SpreadOrderUpload";
            this.Load += new System.EventHandler(this.SpreadOrderUploadForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdSpreadOrder)).EndInit();
            this.CMenuSpreadOrderUpload.ResumeLayout(false);
            this.grpInstr.ResumeLayout(false);
            this.grpInstr.PerformLayout();
            this.grpBuy.ResumeLayout(false);
            this.grpBuy.PerformLayout();
            this.grpSell.ResumeLayout(false);
            this.grpSell.PerformLayout();
            this.grpClient.ResumeLayout(false);
            this.grpClient.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
