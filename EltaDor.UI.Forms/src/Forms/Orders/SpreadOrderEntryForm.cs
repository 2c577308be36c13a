/*
 * Builds a spread order entry window that drives two DataEntryView objects: one for the buy leg
 * and one for the sell leg. Both views are created with the SPREAD order type and the same action
 * and data. Controls common to both legs (instrument name, symbol, quantity, Pro/Cli, sub broker,
 * client, part code, status label) are bound to both views under the same field ids. Expiry date,
 * strike price, option type and price have separate buy and sell controls. On submit, the user
 * confirms, field 625 is written to both views from the AON box, equal expiry dates are rejected,
 * and then the buy and sell orders are submitted in that order. Workspace save and load carry the
 * window size and position, and a flag stops the Load handler from moving a restored window to the
 * origin.
 */
#region USING DIRECTIVES

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;

#endregion

namespace EltaDor.UI.Forms.Orders
{
    /// Class Name           : SpreadOrderEntry (inherits - EltaDor.UI.Forms.Base.BaseForm,
    ///                        implements - EltaDor.UI.Utility.IWorkspace )
    /// <summary>
    /// This is the form used to create spread order entry form
    /// </summary>
    public class SpreadOrderEntryForm : BaseForm, ITradeForm, IWorkspace, ISecurityToolbar
    {
        #region COMPONENT DESIGNER GENERATED CODE

        /// Constructor name      : Constructor
        /// Purpose               : Constructor for the form initializes all the forms controls bindings 
        ///                         for select and sell
        public SpreadOrderEntryForm()
            : this(EltaDor.Utility.Enums.Action.ADD, null)
        {
        }

        /// Constructor name      : Constructor
        /// Parameters            : Action, Object
        /// Purpose               : Constructor for the form initializes all the forms 
        ///                         controls bindings for select and sell
        public SpreadOrderEntryForm(EltaDor.Utility.Enums.Action action, Object data)
        {
            // This must run first, because the views, the bindings and the key handlers below all
            // reference controls that InitializeComponent creates.
            InitializeComponent();
            // The two views differ only in BuyOrSellType, so the same action and data object seed
            // both legs of the spread.
            _spreadSellView = new EltaDor.Framework.Views.DataEntryView(this, action, EltaDor.Utility.Enums.BuyOrSellType.SELL, EltaDor.Utility.Enums.TradeOrderType.SPREAD, data);
            _orderEntryView = new EltaDor.Framework.Views.DataEntryView(this, action, EltaDor.Utility.Enums.BuyOrSellType.BUY, EltaDor.Utility.Enums.TradeOrderType.SPREAD, data);

            //Added for Binding Controls 
            OrderControlBinding();
            // The KeyPress filters are shared static helpers. Each KeyDown handler goes to the
            // view that owns that box. Quantity KeyDown goes only to the buy view, although the
            // quantity box is bound to both views.
            txtBuyPrice.KeyPress += CommonUtility.PriceTextBox_KeyPress;
            txtSellPrice.KeyPress += CommonUtility.PriceTextBox_KeyPress;
            txtQuantity.KeyPress += CommonUtility.numericTextBox_KeyPress;
            txtBuyPrice.KeyDown += _orderEntryView.PriceTextBox_KeyDown;
            txtSellPrice.KeyDown += _spreadSellView.PriceTextBox_KeyDown;
            txtQuantity.KeyDown += _orderEntryView.QunatityTextBox_KeyDown;
        }

        /// Method Name           : Dispose
        /// Parameters            : Boolean        
        /// Purpose               : Dispose all the variables for memory management 
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Disposes the designer container only when disposing is true, then lets the base form
            // release everything else.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out every control inside one panel that is docked to fill the form, with the status
        /// strip at the bottom. It also wires Submit, Clear and Load, and suspends layout until all
        /// properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpreadOrderEntryForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.txtSellPrice = new System.Windows.Forms.TextBox();
            this.txtBuyPrice = new System.Windows.Forms.TextBox();
            this.cboSellOptType = new System.Windows.Forms.ComboBox();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.cboSellStrikePrice = new System.Windows.Forms.ComboBox();
            this.cboSellExpiryDate = new System.Windows.Forms.ComboBox();
            this.cboStrikePrice = new System.Windows.Forms.ComboBox();
            this.cboBuyExpiryDate = new System.Windows.Forms.ComboBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblOptType = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.lblBuy = new System.Windows.Forms.Label();
            this.lblSell = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.chkAON = new System.Windows.Forms.CheckBox();
            this.txtPartCode = new System.Windows.Forms.TextBox();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.txtSubBroker = new System.Windows.Forms.TextBox();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.lblPartCode = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.lblSubBroker = new System.Windows.Forms.Label();
            this.lblProCli = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtInstrName = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblInstrName = new System.Windows.Forms.Label();
            this.spreadOrderEntryPanel = new System.Windows.Forms.Panel();
            this.lblSell1 = new System.Windows.Forms.Label();
            this.lblBUY1 = new System.Windows.Forms.Label();
            this.statBarOrderEntry = new System.Windows.Forms.StatusStrip();
            this.toolStripMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripOrderStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).BeginInit();
            this.spreadOrderEntryPanel.SuspendLayout();
            this.statBarOrderEntry.SuspendLayout();
            this.SuspendLayout();
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 140);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(384, 2);
            this.pictureBox1.TabIndex = 158;
            this.pictureBox1.TabStop = false;
            this.pictureBox21.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox21.Image")));
            this.pictureBox21.Location = new System.Drawing.Point(6, 45);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(384, 2);
            this.pictureBox21.TabIndex = 157;
            this.pictureBox21.TabStop = false;
            this.txtSellPrice.Location = new System.Drawing.Point(297, 108);
            this.txtSellPrice.Name = "txtSellPrice";
            this.txtSellPrice.Size = new System.Drawing.Size(78, 20);
            this.txtSellPrice.TabIndex = 145;
            this.txtBuyPrice.Location = new System.Drawing.Point(297, 73);
            this.txtBuyPrice.Name = "txtBuyPrice";
            this.txtBuyPrice.Size = new System.Drawing.Size(78, 20);
            this.txtBuyPrice.TabIndex = 140;
            this.cboSellOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSellOptType.FormattingEnabled = true;
            this.cboSellOptType.Location = new System.Drawing.Point(228, 108);
            this.cboSellOptType.Name = "cboSellOptType";
            this.cboSellOptType.Size = new System.Drawing.Size(56, 21);
            this.cboSellOptType.TabIndex = 144;
            this.cboOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(228, 72);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(56, 21);
            this.cboOptType.TabIndex = 138;
            this.cboSellStrikePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSellStrikePrice.FormattingEnabled = true;
            this.cboSellStrikePrice.Location = new System.Drawing.Point(144, 107);
            this.cboSellStrikePrice.Name = "cboSellStrikePrice";
            this.cboSellStrikePrice.Size = new System.Drawing.Size(78, 21);
            this.cboSellStrikePrice.TabIndex = 143;
            this.cboSellExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSellExpiryDate.FormattingEnabled = true;
            this.cboSellExpiryDate.Location = new System.Drawing.Point(50, 107);
            this.cboSellExpiryDate.Name = "cboSellExpiryDate";
            this.cboSellExpiryDate.Size = new System.Drawing.Size(88, 21);
            this.cboSellExpiryDate.TabIndex = 142;
            this.cboStrikePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrikePrice.FormattingEnabled = true;
            this.cboStrikePrice.Location = new System.Drawing.Point(144, 72);
            this.cboStrikePrice.Name = "cboStrikePrice";
            this.cboStrikePrice.Size = new System.Drawing.Size(78, 21);
            this.cboStrikePrice.TabIndex = 136;
            this.cboBuyExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuyExpiryDate.FormattingEnabled = true;
            this.cboBuyExpiryDate.Location = new System.Drawing.Point(50, 73);
            this.cboBuyExpiryDate.Name = "cboBuyExpiryDate";
            this.cboBuyExpiryDate.Size = new System.Drawing.Size(88, 21);
            this.cboBuyExpiryDate.TabIndex = 134;
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(301, 52);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(31, 13);
            this.lblPrice.TabIndex = 139;
            this.lblPrice.Text = "&Price";
            this.lblOptType.AutoSize = true;
            this.lblOptType.Location = new System.Drawing.Point(225, 53);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(54, 13);
            this.lblOptType.TabIndex = 137;
            this.lblOptType.Text = "&Opt. Type";
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Location = new System.Drawing.Point(141, 53);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(61, 13);
            this.lblStrikePrice.TabIndex = 135;
            this.lblStrikePrice.Text = "Stri&ke Price";
            this.lblStrikePrice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblExpiryDate.AutoSize = true;
            this.lblExpiryDate.Location = new System.Drawing.Point(56, 52);
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.Size = new System.Drawing.Size(61, 13);
            this.lblExpiryDate.TabIndex = 133;
            this.lblExpiryDate.Text = "&Expiry Date";
            this.lblBuy.AutoSize = true;
            this.lblBuy.Location = new System.Drawing.Point(12, 80);
            this.lblBuy.Name = "lblBuy";
            this.lblBuy.Size = new System.Drawing.Size(25, 13);
            this.lblBuy.TabIndex = 132;
            this.lblBuy.Text = "&Buy";
            this.lblSell.AutoSize = true;
            this.lblSell.Location = new System.Drawing.Point(12, 111);
            this.lblSell.Name = "lblSell";
            this.lblSell.Size = new System.Drawing.Size(24, 13);
            this.lblSell.TabIndex = 141;
            this.lblSell.Text = "&Sell";
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.Location = new System.Drawing.Point(288, 197);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(84, 23);
            this.btnClear.TabIndex = 156;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnSubmit.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubmit.Location = new System.Drawing.Point(200, 197);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(84, 23);
            this.btnSubmit.TabIndex = 155;
            this.btnSubmit.Text = "Sub&mit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.chkAON.AutoSize = true;
            this.chkAON.Location = new System.Drawing.Point(21, 201);
            this.chkAON.Name = "chkAON";
            this.chkAON.Size = new System.Drawing.Size(49, 17);
            this.chkAON.TabIndex = 154;
            this.chkAON.Text = "&AON";
            this.chkAON.UseVisualStyleBackColor = true;
            this.txtPartCode.Location = new System.Drawing.Point(274, 167);
            this.txtPartCode.Name = "txtPartCode";
            this.txtPartCode.Size = new System.Drawing.Size(77, 20);
            this.txtPartCode.TabIndex = 153;
            this.txtClient.Location = new System.Drawing.Point(195, 167);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(73, 20);
            this.txtClient.TabIndex = 151;
            this.txtSubBroker.Enabled = false;
            this.txtSubBroker.Location = new System.Drawing.Point(98, 167);
            this.txtSubBroker.Name = "txtSubBroker";
            this.txtSubBroker.Size = new System.Drawing.Size(91, 20);
            this.txtSubBroker.TabIndex = 149;
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Location = new System.Drawing.Point(40, 166);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(50, 21);
            this.cboProCli.TabIndex = 147;
            this.lblPartCode.AutoSize = true;
            this.lblPartCode.Location = new System.Drawing.Point(287, 151);
            this.lblPartCode.Name = "lblPartCode";
            this.lblPartCode.Size = new System.Drawing.Size(54, 13);
            this.lblPartCode.TabIndex = 152;
            this.lblPartCode.Text = "Par&t Code";
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(210, 151);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(33, 13);
            this.lblClient.TabIndex = 150;
            this.lblClient.Text = "C&lient";
            this.lblSubBroker.AutoSize = true;
            this.lblSubBroker.Location = new System.Drawing.Point(108, 151);
            this.lblSubBroker.Name = "lblSubBroker";
            this.lblSubBroker.Size = new System.Drawing.Size(60, 13);
            this.lblSubBroker.TabIndex = 148;
            this.lblSubBroker.Text = "S&ub Broker";
            this.lblProCli.AutoSize = true;
            this.lblProCli.Location = new System.Drawing.Point(47, 151);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Size = new System.Drawing.Size(39, 13);
            this.lblProCli.TabIndex = 146;
            this.lblProCli.Text = "P&ro/Cli";
            this.lblProCli.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtQuantity.Location = new System.Drawing.Point(204, 19);
            this.txtQuantity.MaxLength = 8;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(67, 20);
            this.txtQuantity.TabIndex = 131;
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(107, 19);
            this.txtSymbol.MaxLength = 12;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(91, 20);
            this.txtSymbol.TabIndex = 129;
            this.txtInstrName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInstrName.Location = new System.Drawing.Point(12, 19);
            this.txtInstrName.MaxLength = 6;
            this.txtInstrName.Name = "txtInstrName";
            this.txtInstrName.Size = new System.Drawing.Size(89, 20);
            this.txtInstrName.TabIndex = 127;
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(204, 3);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(46, 13);
            this.lblQuantity.TabIndex = 130;
            this.lblQuantity.Text = "&Quantity";
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(115, 3);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(41, 13);
            this.lblSymbol.TabIndex = 128;
            this.lblSymbol.Text = "S&ymbol";
            this.lblInstrName.AutoSize = true;
            this.lblInstrName.Location = new System.Drawing.Point(12, 3);
            this.lblInstrName.Name = "lblInstrName";
            this.lblInstrName.Size = new System.Drawing.Size(58, 13);
            this.lblInstrName.TabIndex = 126;
            this.lblInstrName.Text = "Instr.&Name";
            this.spreadOrderEntryPanel.BackColor = System.Drawing.SystemColors.Control;
            this.spreadOrderEntryPanel.Controls.Add(this.lblSell1);
            this.spreadOrderEntryPanel.Controls.Add(this.lblBUY1);
            this.spreadOrderEntryPanel.Controls.Add(this.statBarOrderEntry);
            this.spreadOrderEntryPanel.Controls.Add(this.txtInstrName);
            this.spreadOrderEntryPanel.Controls.Add(this.lblInstrName);
            this.spreadOrderEntryPanel.Controls.Add(this.pictureBox1);
            this.spreadOrderEntryPanel.Controls.Add(this.lblSymbol);
            this.spreadOrderEntryPanel.Controls.Add(this.pictureBox21);
            this.spreadOrderEntryPanel.Controls.Add(this.lblQuantity);
            this.spreadOrderEntryPanel.Controls.Add(this.txtSellPrice);
            this.spreadOrderEntryPanel.Controls.Add(this.txtSymbol);
            this.spreadOrderEntryPanel.Controls.Add(this.txtBuyPrice);
            this.spreadOrderEntryPanel.Controls.Add(this.txtQuantity);
            this.spreadOrderEntryPanel.Controls.Add(this.cboSellOptType);
            this.spreadOrderEntryPanel.Controls.Add(this.lblProCli);
            this.spreadOrderEntryPanel.Controls.Add(this.cboOptType);
            this.spreadOrderEntryPanel.Controls.Add(this.lblSubBroker);
            this.spreadOrderEntryPanel.Controls.Add(this.cboSellStrikePrice);
            this.spreadOrderEntryPanel.Controls.Add(this.lblClient);
            this.spreadOrderEntryPanel.Controls.Add(this.cboSellExpiryDate);
            this.spreadOrderEntryPanel.Controls.Add(this.lblPartCode);
            this.spreadOrderEntryPanel.Controls.Add(this.cboStrikePrice);
            this.spreadOrderEntryPanel.Controls.Add(this.cboProCli);
            this.spreadOrderEntryPanel.Controls.Add(this.cboBuyExpiryDate);
            this.spreadOrderEntryPanel.Controls.Add(this.txtSubBroker);
            this.spreadOrderEntryPanel.Controls.Add(this.lblPrice);
            this.spreadOrderEntryPanel.Controls.Add(this.txtClient);
            this.spreadOrderEntryPanel.Controls.Add(this.lblOptType);
            this.spreadOrderEntryPanel.Controls.Add(this.txtPartCode);
            this.spreadOrderEntryPanel.Controls.Add(this.lblStrikePrice);
            this.spreadOrderEntryPanel.Controls.Add(this.chkAON);
            this.spreadOrderEntryPanel.Controls.Add(this.lblExpiryDate);
            this.spreadOrderEntryPanel.Controls.Add(this.btnSubmit);
            this.spreadOrderEntryPanel.Controls.Add(this.lblBuy);
            this.spreadOrderEntryPanel.Controls.Add(this.btnClear);
            this.spreadOrderEntryPanel.Controls.Add(this.lblSell);
            this.spreadOrderEntryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spreadOrderEntryPanel.Location = new System.Drawing.Point(0, 0);
            this.spreadOrderEntryPanel.Name = "spreadOrderEntryPanel";
            this.spreadOrderEntryPanel.Size = new System.Drawing.Size(415, 249);
            this.spreadOrderEntryPanel.TabIndex = 159;
            this.lblSell1.AutoSize = true;
            this.lblSell1.Location = new System.Drawing.Point(13, 98);
            this.lblSell1.Name = "lblSell1";
            this.lblSell1.Size = new System.Drawing.Size(33, 13);
            this.lblSell1.TabIndex = 161;
            this.lblSell1.Text = "SELL";
            this.lblSell1.Visible = false;
            this.lblBUY1.AutoSize = true;
            this.lblBUY1.Location = new System.Drawing.Point(12, 67);
            this.lblBUY1.Name = "lblBUY1";
            this.lblBUY1.Size = new System.Drawing.Size(29, 13);
            this.lblBUY1.TabIndex = 160;
            this.lblBUY1.Text = "BUY";
            this.lblBUY1.Visible = false;
            this.statBarOrderEntry.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statBarOrderEntry.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMessage,
            this.toolStripOrderStatusLabel});
            this.statBarOrderEntry.Location = new System.Drawing.Point(0, 227);
            this.statBarOrderEntry.Name = "statBarOrderEntry";
            this.statBarOrderEntry.Size = new System.Drawing.Size(415, 22);
            this.statBarOrderEntry.TabIndex = 159;
            this.toolStripMessage.AutoSize = false;
            this.toolStripMessage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripMessage.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripMessage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMessage.Name = "toolStripMessage";
            this.toolStripMessage.Size = new System.Drawing.Size(70, 17);
            this.toolStripMessage.Text = "Message";
            this.toolStripMessage.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.toolStripOrderStatusLabel.AutoSize = false;
            this.toolStripOrderStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripOrderStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripOrderStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripOrderStatusLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripOrderStatusLabel.Name = "toolStripOrderStatusLabel";
            this.toolStripOrderStatusLabel.Size = new System.Drawing.Size(330, 17);
            this.toolStripOrderStatusLabel.Spring = true;
            this.toolStripOrderStatusLabel.Text = "New Order";
            this.toolStripOrderStatusLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(415, 249);
            this.Controls.Add(this.spreadOrderEntryPanel);
            this.MaximizeBox = false;
            this.Name = "SpreadOrderEntryForm";
            this.Text = "Spread Order Entry";
            this.Load += new System.EventHandler(this.SpreadOrderEntry_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).EndInit();
            this.spreadOrderEntryPanel.ResumeLayout(false);
            this.spreadOrderEntryPanel.PerformLayout();
            this.statBarOrderEntry.ResumeLayout(false);
            this.statBarOrderEntry.PerformLayout();
            this.ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components;



        private PictureBox pictureBox1;
        private PictureBox pictureBox21;
        private TextBox txtSellPrice;
        private TextBox txtBuyPrice;
        private ComboBox cboSellOptType;
        private ComboBox cboOptType;
        private ComboBox cboSellStrikePrice;
        private ComboBox cboSellExpiryDate;
        private ComboBox cboStrikePrice;
        private ComboBox cboBuyExpiryDate;
        private Label lblPrice;
        private Label lblOptType;
        private Label lblStrikePrice;
        private Label lblExpiryDate;
        private Label lblBuy;
        private Label lblSell;
        private Button btnClear;
        private Button btnSubmit;
        private CheckBox chkAON;
        private TextBox txtPartCode;
        private TextBox txtClient;
        private TextBox txtSubBroker;
        private ComboBox cboProCli;
        private Label lblPartCode;
        private Label lblClient;
        private Label lblSubBroker;
        private Label lblProCli;
        private TextBox txtQuantity;
        private TextBox txtSymbol;
        private TextBox txtInstrName;
        private Label lblQuantity;
        private Label lblSymbol;
        private Label lblInstrName;
        private Panel spreadOrderEntryPanel;
        /// <summary>
        /// These are public, and the order status label is bound to field 323 in both views, so
        /// either leg can write to the same label.
        /// </summary>
        public StatusStrip statBarOrderEntry;
        private ToolStripStatusLabel toolStripMessage;
        public ToolStripStatusLabel toolStripOrderStatusLabel;

        /// <summary>
        /// These hidden labels are bound to field 322, one per view, so each leg has its own target
        /// for that field without showing it.
        /// </summary>
        private Label lblSell1;
        private Label lblBUY1;

        #endregion COMPONENT DESIGNER GENERATED CODE

        #region CLASS PRIVATE MEMBER DECLERATION

        /// Member Variable Name  : isLoadingFormWorkSpace
        /// Purpose               : bool Member variable for Store the LoadingWorkSpace info
        private bool isLoadingFormWorkSpace = false;

        /// <summary>
        /// _orderEntryView holds the buy leg and _spreadSellView the sell leg. Both are assigned
        /// once in the constructor and are never null afterwards.
        /// </summary>
        private EltaDor.Framework.Views.DataEntryView _orderEntryView;
        private EltaDor.Framework.Views.DataEntryView _spreadSellView;


        #endregion CLASS PRIVATE MEMBER DECLERATION

        #region EVENT HANDLERS

        /// Method Name           : SpreadOrderEntry_Load
        /// Parameters            : Object - The event sender
        ///                         EventArgs - The event arguments
        /// Purpose               : Generates load of SpreadOrderEntryForm.
        private void SpreadOrderEntry_Load(object sender, EventArgs e)
        {
            // A form opened normally is placed at the parent's top-left corner. When
            // LoadWorkspaceDetails has set the flag before Show, the restored position is left
            // alone.
            if (!isLoadingFormWorkSpace)
            {
                Location = new Point(0, 0);
            }
            // Applied on every load, whether the form was opened directly or restored from a
            // workspace.
            ApplyTheam(this.Name, Application.OpenForms);
        }

        /// Method Name           : btnClear_Click
        /// Parameters            : Object - The event sender, 
        ///                         EventArgs - Event no. of the button click event.
        /// Purpose               : functionality of btnClear_Click event.
        private void btnClear_Click(Object sender, EventArgs e)
        {
            // Both views are cleared because each one owns its own controls, even though the
            // shared controls end up cleared twice.
            _orderEntryView.Clear();
            _spreadSellView.Clear();
        }

        #endregion EVENT HANDLERS

        #region CLASS MEMBER FUNCTIONS

        /// Method Name           : SetDataToForm
        /// Parameters            : BuyOrSellType,Object,Action,string
        /// Purpose               : Solve the firing problem 
        public void SetDataToForm(EltaDor.Utility.Enums.BuyOrSellType buyOrSell, object data, EltaDor.Utility.Enums.Action action, string sender)
        {
        }

        /// Method Name           : btnSubmit_Click
        /// Parameters            : Object-The event sender
        ///                         EventArgs - The event arguments
        /// Purpose               : Forming Submit message based on the AON selection
        ///                         and submitting both the buy and the sell order.
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // With an empty symbol the click does nothing: no prompt, no message and no
            // submission.
            if (!(txtSymbol.Text.Equals(String.Empty)))
            {
                // Anything other than OK (the Cancel button) falls through to the else branch,
                // which clears both legs instead of leaving the entries as they were.
                DialogResult result = CommonUtility.ShowMessage("Do you want to place this spread order for " + txtSymbol.Text, "EltaDor",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if ((result.Equals(DialogResult.OK)))
                {
                    // Field 625 is set on both views from the single AON box, so the two legs
                    // always carry the same value ("1" when checked, "0" otherwise) before any
                    // submit.
                    if (chkAON.Checked)
                    {
                        _orderEntryView.SetValue(625, "1");
                        _spreadSellView.SetValue(625, "1");
                    }
                    else
                    {
                        _orderEntryView.SetValue(625, "0");
                        _spreadSellView.SetValue(625, "0");
                    }
                    // Compares the displayed text of the two expiry boxes. If both show the same
                    // text, an error is shown and neither leg is submitted; otherwise the buy
                    // order is submitted and then the sell order, with no check between the two
                    // calls.
                    if (!(cboBuyExpiryDate.Text == cboSellExpiryDate.Text))
                    {
                        _orderEntryView.SubmitOrder();
                        _spreadSellView.SubmitOrder();
                    }
                    else
                        CommonUtility.ShowMessage("The Expiry dates for Buy and Sell Contracts should be different "
                        , "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    _orderEntryView.Clear();
                    _spreadSellView.Clear();
                }

            }
        }

        /// Method Name           : OrderControlBinding
        /// Parameters            : None
        /// Purpose               : OrderControlBinding method binds the forms controls to it's peers 
        ///                         so as to display information in it's fields
        private void OrderControlBinding()
        {
            // Each SetControls call maps a numeric field id to a control, with an extra name for
            // the combo boxes. The ids match across views: for example, 170 maps to txtBuyPrice
            // here and to txtSellPrice in the sell view. Refresh runs only after every binding is
            // registered.
            _orderEntryView.SetControls(322, lblBUY1);
            _orderEntryView.SetControls(381, txtInstrName);
            _orderEntryView.SetControls(167, txtSymbol);
            _orderEntryView.SetControls(169, txtQuantity);
            _orderEntryView.SetControls(170, txtBuyPrice);
            _orderEntryView.SetControls(323, toolStripOrderStatusLabel);
            _orderEntryView.SetControls(383, cboBuyExpiryDate, "EXPIRYDATE");
            _orderEntryView.SetControls(384, cboStrikePrice, "STRIKEPRICE");
            _orderEntryView.SetControls(385, cboOptType, "OPTIONTYPE");
            _orderEntryView.SetControls(172, cboProCli, "PROCLI");
            _orderEntryView.SetControls(173, txtSubBroker);
            _orderEntryView.SetControls(174, txtClient);
            _orderEntryView.SetControls(175, txtPartCode);
            _orderEntryView.Refresh();

            // These mirror the buy bindings, with the sell-side label, price, expiry, strike and
            // option type controls substituted and the shared controls reused.
            _spreadSellView.SetControls(322, lblSell1);
            _spreadSellView.SetControls(381, txtInstrName);
            _spreadSellView.SetControls(323, toolStripOrderStatusLabel);
            _spreadSellView.SetControls(167, txtSymbol);
            _spreadSellView.SetControls(169, txtQuantity);
            _spreadSellView.SetControls(170, txtSellPrice);
            _spreadSellView.SetControls(383, cboSellExpiryDate, "EXPIRYDATE");
            _spreadSellView.SetControls(384, cboSellStrikePrice, "STRIKEPRICE");
            _spreadSellView.SetControls(385, cboSellOptType, "OPTIONTYPE");
            _spreadSellView.SetControls(172, cboProCli, "PROCLI");
            _spreadSellView.SetControls(173, txtSubBroker);
            _spreadSellView.SetControls(174, txtClient);
            _spreadSellView.SetControls(175, txtPartCode);
            _spreadSellView.Refresh();
        }


        /// <summary>
        /// Will Save Position & size information to Hashtable
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            // Stores exactly four integer entries under fixed keys. LoadWorkspaceDetails reads
            // back these same keys.
            Hashtable wspTable = new Hashtable();
            wspTable.Add("SizeWidth", this.Size.Width);
            wspTable.Add("SizeHeight", this.Size.Height);
            wspTable.Add("Top", this.Top);
            wspTable.Add("Left", this.Left);

            return wspTable;
        }

        /// <summary>
        /// Will load workspace information stored in Hashtable
        /// </summary>
        /// <param name="wspTable"></param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The flag is set and the MDI parent assigned before Show, because Show raises Load
            // and the Load handler checks the flag before moving the window.
            isLoadingFormWorkSpace = true;
            this.MdiParent = mainFormInstance;
            this.Show();

            // Size is restored only when both width and height are present. Each missing key
            // leaves the current value in place, so a table with only "Top" moves the form
            // vertically and nothing else.
            if (wspTable.ContainsKey("SizeWidth") && wspTable.ContainsKey("SizeHeight"))
            {
                this.Size = new Size(Convert.ToInt32(wspTable["SizeWidth"]), Convert.ToInt32(wspTable["SizeHeight"]));
            }

            if (wspTable.ContainsKey("Top"))
            {
                // Top and Left are applied after Show, so the form first appears at its default
                // place and then moves to the saved coordinates.
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }

            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }

        }

        /// Method Name           : AddScrip
        /// Parameters            : string(source name), string(scrip), string(umc), string(shortname), string(longname)        
        /// Purpose               : Helper Method to set the Controls values.
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // Forwards the same scrip to both legs, buy view first, so the shared controls and
            // each leg's combo boxes are filled from one call.
            _orderEntryView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
            _spreadSellView.AddScrip(sourceName, scripCode, Umc, shortName, longName);
        }

        #endregion CLASS MEMBER FUNCTIONS
    }
}
