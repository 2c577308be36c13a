namespace EltaDor.UI.Forms.Orders
{
    partial class CommodityOrderEntryForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.cxtMenuOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.titleBarToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.OutInsideOrderForm = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSubmitComOrder = new System.Windows.Forms.Button();
            this.lblDayHighLow = new System.Windows.Forms.Label();
            this.CommodityOrderPanel = new System.Windows.Forms.Panel();
            this.grpTrailingSL = new System.Windows.Forms.GroupBox();
            this.txt1stOrderPrice = new System.Windows.Forms.TextBox();
            this.lblIstOrderPrice = new System.Windows.Forms.Label();
            this.txtModifyTriggerPrice = new System.Windows.Forms.TextBox();
            this.lblTriggerPrice = new System.Windows.Forms.Label();
            this.txtLTPChange = new System.Windows.Forms.TextBox();
            this.lblLTPChange = new System.Windows.Forms.Label();
            this.lblLTPUPDown = new System.Windows.Forms.Label();
            this.lblIndicator = new System.Windows.Forms.Label();
            this.chkTrailingSL = new System.Windows.Forms.CheckBox();
            this.btnMarginReq = new System.Windows.Forms.Button();
            this.lbldpr = new System.Windows.Forms.Label();
            this.chkProfitPrice = new System.Windows.Forms.CheckBox();
            this.lblMpLoPrice = new System.Windows.Forms.Label();
            this.txtMpLoPrice = new System.Windows.Forms.TextBox();
            this.cboComOrderOptionType = new System.Windows.Forms.ComboBox();
            this.cboComOrderStrikePrice = new System.Windows.Forms.ComboBox();
            this.lblOptionType = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblContractType = new System.Windows.Forms.Label();
            this.cboComOrderParticipant = new System.Windows.Forms.ComboBox();
            this.lblPQValue = new System.Windows.Forms.Label();
            this.lblComOrderDateOrDay = new System.Windows.Forms.Label();
            this.dtpComOrderDateOrDay = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblCpBroker = new System.Windows.Forms.Label();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.txtComOrderParticipant = new System.Windows.Forms.TextBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblComOrderProducttype = new System.Windows.Forms.Label();
            this.cboComOrderProductType = new System.Windows.Forms.ComboBox();
            this.lblComOrderBuySell = new System.Windows.Forms.Label();
            this.txtComOrderDisLot = new System.Windows.Forms.TextBox();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtComOrderTotalLot = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClearComOrder = new System.Windows.Forms.Button();
            this.cboComOrderExchange = new System.Windows.Forms.ComboBox();
            this.cboComOrderType = new System.Windows.Forms.ComboBox();
            this.txtComOrderInstrumentName = new System.Windows.Forms.TextBox();
            this.txtComOrderUserRemarks = new System.Windows.Forms.TextBox();
            this.txtComOrderSymbol = new System.Windows.Forms.TextBox();
            this.txtComOrderDateOrDay = new System.Windows.Forms.TextBox();
            this.txtComOrderPrice = new System.Windows.Forms.TextBox();
            this.cboComOrderValidity = new System.Windows.Forms.ComboBox();
            this.cboComOrderProCli = new System.Windows.Forms.ComboBox();
            this.txtComOrderTrigPrice = new System.Windows.Forms.TextBox();
            this.txtComOrderDisWt = new System.Windows.Forms.TextBox();
            this.txtComOrderClientCode = new System.Windows.Forms.TextBox();
            this.cboComOrderExpiryDate = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblValidity = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtComOrderTotalWt = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.lblComInstrumentName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblSmartStopLoss = new System.Windows.Forms.Label();
            this.toolStripOrderStatusLabel = new System.Windows.Forms.RichTextBox();
            this.cxtMenuOrder.SuspendLayout();
            this.CommodityOrderPanel.SuspendLayout();
            this.grpTrailingSL.SuspendLayout();
            this.SuspendLayout();
            // 
            // cxtMenuOrder
            // 
            this.cxtMenuOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleBarToolStripMenuItem2,
            this.statusBarToolStripMenuItem,
            this.labelOnToolStripMenuItem,
            this.customizeToolStripMenuItem1,
            this.OutInsideOrderForm});
            this.cxtMenuOrder.Name = "cxtMenuOrder";
            this.cxtMenuOrder.Size = new System.Drawing.Size(220, 114);
            this.cxtMenuOrder.Opening += new System.ComponentModel.CancelEventHandler(this.cxtMenuOrder_Opening);
            this.cxtMenuOrder.Click += new System.EventHandler(this.cxtMenuOrder_Click);
            // 
            // titleBarToolStripMenuItem2
            // 
            this.titleBarToolStripMenuItem2.Name = "titleBarToolStripMenuItem2";
            this.titleBarToolStripMenuItem2.Size = new System.Drawing.Size(219, 22);
            this.titleBarToolStripMenuItem2.Text = "Title Bar";
            this.titleBarToolStripMenuItem2.Click += new System.EventHandler(this.titleBarToolStripMenuItem2_Click);
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.statusBarToolStripMenuItem.Text = "Status Bar";
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.statusBarToolStripMenuItem_Click);
            // 
            // labelOnToolStripMenuItem
            // 
            this.labelOnToolStripMenuItem.Name = "labelOnToolStripMenuItem";
            this.labelOnToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.labelOnToolStripMenuItem.Text = "Above All";
            this.labelOnToolStripMenuItem.Click += new System.EventHandler(this.labelOnToolStripMenuItem_Click);
            // 
            // customizeToolStripMenuItem1
            // 
            this.customizeToolStripMenuItem1.Name = "customizeToolStripMenuItem1";
            this.customizeToolStripMenuItem1.Size = new System.Drawing.Size(219, 22);
            this.customizeToolStripMenuItem1.Text = "Customize";
            this.customizeToolStripMenuItem1.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // OutInsideOrderForm
            // 
            this.OutInsideOrderForm.Name = "OutInsideOrderForm";
            this.OutInsideOrderForm.Size = new System.Drawing.Size(219, 22);
            this.OutInsideOrderForm.Text = "Detach Order Form Outside";
            // 
            // btnSubmitComOrder
            // 
            this.btnSubmitComOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubmitComOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmitComOrder.Location = new System.Drawing.Point(745, 60);
            this.btnSubmitComOrder.Name = "btnSubmitComOrder";
            this.btnSubmitComOrder.Size = new System.Drawing.Size(47, 21);
            this.btnSubmitComOrder.TabIndex = 46;
            this.btnSubmitComOrder.Text = "&Submit";
            this.btnSubmitComOrder.UseVisualStyleBackColor = false;
            this.btnSubmitComOrder.Click += new System.EventHandler(this.SubmitButton_Click);
            this.btnSubmitComOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SubmitButton_KeyDown);
            this.btnSubmitComOrder.Leave += new System.EventHandler(this.SubmitButton_Leave);
            // 
            // lblDayHighLow
            // 
            this.lblDayHighLow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDayHighLow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDayHighLow.ForeColor = System.Drawing.Color.Purple;
            this.lblDayHighLow.Location = new System.Drawing.Point(802, 101);
            this.lblDayHighLow.Name = "lblDayHighLow";
            this.lblDayHighLow.Size = new System.Drawing.Size(270, 16);
            this.lblDayHighLow.TabIndex = 13;
            this.lblDayHighLow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CommodityOrderPanel
            // 
            this.CommodityOrderPanel.Controls.Add(this.grpTrailingSL);
            this.CommodityOrderPanel.Controls.Add(this.chkTrailingSL);
            this.CommodityOrderPanel.Controls.Add(this.btnMarginReq);
            this.CommodityOrderPanel.Controls.Add(this.lbldpr);
            this.CommodityOrderPanel.Controls.Add(this.chkProfitPrice);
            this.CommodityOrderPanel.Controls.Add(this.lblMpLoPrice);
            this.CommodityOrderPanel.Controls.Add(this.txtMpLoPrice);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderOptionType);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderStrikePrice);
            this.CommodityOrderPanel.Controls.Add(this.lblOptionType);
            this.CommodityOrderPanel.Controls.Add(this.lblStrikePrice);
            this.CommodityOrderPanel.Controls.Add(this.lblContractType);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderParticipant);
            this.CommodityOrderPanel.Controls.Add(this.lblPQValue);
            this.CommodityOrderPanel.Controls.Add(this.lblComOrderDateOrDay);
            this.CommodityOrderPanel.Controls.Add(this.dtpComOrderDateOrDay);
            this.CommodityOrderPanel.Controls.Add(this.label8);
            this.CommodityOrderPanel.Controls.Add(this.cboType);
            this.CommodityOrderPanel.Controls.Add(this.lblCategory);
            this.CommodityOrderPanel.Controls.Add(this.lblCpBroker);
            this.CommodityOrderPanel.Controls.Add(this.cboCategory);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderParticipant);
            this.CommodityOrderPanel.Controls.Add(this.lblExchange);
            this.CommodityOrderPanel.Controls.Add(this.lblComOrderProducttype);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderProductType);
            this.CommodityOrderPanel.Controls.Add(this.lblComOrderBuySell);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderDisLot);
            this.CommodityOrderPanel.Controls.Add(this.lblOrderType);
            this.CommodityOrderPanel.Controls.Add(this.label10);
            this.CommodityOrderPanel.Controls.Add(this.label7);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderTotalLot);
            this.CommodityOrderPanel.Controls.Add(this.label4);
            this.CommodityOrderPanel.Controls.Add(this.label9);
            this.CommodityOrderPanel.Controls.Add(this.label2);
            this.CommodityOrderPanel.Controls.Add(this.lblExpiryDate);
            this.CommodityOrderPanel.Controls.Add(this.label1);
            this.CommodityOrderPanel.Controls.Add(this.btnClearComOrder);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderExchange);
            this.CommodityOrderPanel.Controls.Add(this.btnSubmitComOrder);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderType);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderInstrumentName);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderUserRemarks);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderSymbol);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderDateOrDay);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderPrice);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderValidity);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderProCli);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderTrigPrice);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderDisWt);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderClientCode);
            this.CommodityOrderPanel.Controls.Add(this.cboComOrderExpiryDate);
            this.CommodityOrderPanel.Controls.Add(this.label12);
            this.CommodityOrderPanel.Controls.Add(this.lblValidity);
            this.CommodityOrderPanel.Controls.Add(this.label16);
            this.CommodityOrderPanel.Controls.Add(this.label14);
            this.CommodityOrderPanel.Controls.Add(this.txtComOrderTotalWt);
            this.CommodityOrderPanel.Controls.Add(this.textBox3);
            this.CommodityOrderPanel.Controls.Add(this.lblComInstrumentName);
            this.CommodityOrderPanel.Controls.Add(this.label6);
            this.CommodityOrderPanel.Controls.Add(this.lblSmartStopLoss);
            this.CommodityOrderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CommodityOrderPanel.Location = new System.Drawing.Point(0, 0);
            this.CommodityOrderPanel.Name = "CommodityOrderPanel";
            this.CommodityOrderPanel.Size = new System.Drawing.Size(1076, 98);
            this.CommodityOrderPanel.TabIndex = 9;
            this.CommodityOrderPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CommodityOrderPanel_MouseDown);
            // 
            // grpTrailingSL
            // 
            this.grpTrailingSL.BackColor = System.Drawing.Color.Transparent;
            this.grpTrailingSL.Controls.Add(this.txt1stOrderPrice);
            this.grpTrailingSL.Controls.Add(this.lblIstOrderPrice);
            this.grpTrailingSL.Controls.Add(this.txtModifyTriggerPrice);
            this.grpTrailingSL.Controls.Add(this.lblTriggerPrice);
            this.grpTrailingSL.Controls.Add(this.txtLTPChange);
            this.grpTrailingSL.Controls.Add(this.lblLTPChange);
            this.grpTrailingSL.Controls.Add(this.lblLTPUPDown);
            this.grpTrailingSL.Controls.Add(this.lblIndicator);
            this.grpTrailingSL.Location = new System.Drawing.Point(938, 1);
            this.grpTrailingSL.Name = "grpTrailingSL";
            this.grpTrailingSL.Size = new System.Drawing.Size(136, 88);
            this.grpTrailingSL.TabIndex = 28;
            this.grpTrailingSL.TabStop = false;
            this.grpTrailingSL.Text = "Advancing Stop Loss";
            this.grpTrailingSL.Visible = false;
            // 
            // txt1stOrderPrice
            // 
            this.txt1stOrderPrice.Enabled = false;
            this.txt1stOrderPrice.Location = new System.Drawing.Point(77, 14);
            this.txt1stOrderPrice.Name = "txt1stOrderPrice";
            this.txt1stOrderPrice.Size = new System.Drawing.Size(54, 20);
            this.txt1stOrderPrice.TabIndex = 17;
            this.txt1stOrderPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIstOrderPrice
            // 
            this.lblIstOrderPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIstOrderPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblIstOrderPrice.Location = new System.Drawing.Point(4, 18);
            this.lblIstOrderPrice.Name = "lblIstOrderPrice";
            this.lblIstOrderPrice.Size = new System.Drawing.Size(73, 13);
            this.lblIstOrderPrice.TabIndex = 16;
            this.lblIstOrderPrice.Text = "Initial LTP";
            this.lblIstOrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtModifyTriggerPrice
            // 
            this.txtModifyTriggerPrice.Enabled = false;
            this.txtModifyTriggerPrice.Location = new System.Drawing.Point(77, 58);
            this.txtModifyTriggerPrice.Name = "txtModifyTriggerPrice";
            this.txtModifyTriggerPrice.Size = new System.Drawing.Size(47, 20);
            this.txtModifyTriggerPrice.TabIndex = 13;
            this.txtModifyTriggerPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTriggerPrice
            // 
            this.lblTriggerPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTriggerPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTriggerPrice.Location = new System.Drawing.Point(8, 51);
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            this.lblTriggerPrice.Size = new System.Drawing.Size(65, 34);
            this.lblTriggerPrice.TabIndex = 12;
            this.lblTriggerPrice.Text = "Maintain Cover Gap";
            this.lblTriggerPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLTPChange
            // 
            this.txtLTPChange.BackColor = System.Drawing.SystemColors.Window;
            this.txtLTPChange.Location = new System.Drawing.Point(77, 36);
            this.txtLTPChange.Name = "txtLTPChange";
            this.txtLTPChange.Size = new System.Drawing.Size(47, 20);
            this.txtLTPChange.TabIndex = 11;
            this.txtLTPChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLTPChange
            // 
            this.lblLTPChange.AutoSize = true;
            this.lblLTPChange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLTPChange.ForeColor = System.Drawing.Color.Black;
            this.lblLTPChange.Location = new System.Drawing.Point(5, 38);
            this.lblLTPChange.Name = "lblLTPChange";
            this.lblLTPChange.Size = new System.Drawing.Size(70, 13);
            this.lblLTPChange.TabIndex = 9;
            this.lblLTPChange.Text = "On LTP move";
            // 
            // lblLTPUPDown
            // 
            this.lblLTPUPDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLTPUPDown.Location = new System.Drawing.Point(123, 40);
            this.lblLTPUPDown.Name = "lblLTPUPDown";
            this.lblLTPUPDown.Size = new System.Drawing.Size(10, 15);
            this.lblLTPUPDown.TabIndex = 15;
            this.lblLTPUPDown.Text = "^";
            // 
            // lblIndicator
            // 
            this.lblIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIndicator.Location = new System.Drawing.Point(122, 59);
            this.lblIndicator.Name = "lblIndicator";
            this.lblIndicator.Size = new System.Drawing.Size(10, 15);
            this.lblIndicator.TabIndex = 14;
            this.lblIndicator.Text = "+";
            // 
            // chkTrailingSL
            // 
            this.chkTrailingSL.BackColor = System.Drawing.SystemColors.Control;
            this.chkTrailingSL.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkTrailingSL.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkTrailingSL.Location = new System.Drawing.Point(897, 3);
            this.chkTrailingSL.Margin = new System.Windows.Forms.Padding(0);
            this.chkTrailingSL.Name = "chkTrailingSL";
            this.chkTrailingSL.Size = new System.Drawing.Size(11, 13);
            this.chkTrailingSL.TabIndex = 27;
            this.chkTrailingSL.UseVisualStyleBackColor = false;
            this.chkTrailingSL.Visible = false;
            this.chkTrailingSL.CheckedChanged += new System.EventHandler(this.chkTrailingSL_CheckedChanged);
            this.chkTrailingSL.Enter += new System.EventHandler(this.chkTrailingSL_Enter);
            this.chkTrailingSL.Leave += new System.EventHandler(this.chkTrailingSL_Leave);
            // 
            // btnMarginReq
            // 
            this.btnMarginReq.BackColor = System.Drawing.SystemColors.Control;
            this.btnMarginReq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMarginReq.Location = new System.Drawing.Point(835, 60);
            this.btnMarginReq.Name = "btnMarginReq";
            this.btnMarginReq.Size = new System.Drawing.Size(87, 21);
            this.btnMarginReq.TabIndex = 48;
            this.btnMarginReq.Text = "Margin && Chrgs";
            this.btnMarginReq.UseVisualStyleBackColor = false;
            this.btnMarginReq.Visible = false;
            this.btnMarginReq.Click += new System.EventHandler(this.btnMarginReq_Click);
            // 
            // lbldpr
            // 
            this.lbldpr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldpr.ForeColor = System.Drawing.Color.Yellow;
            this.lbldpr.Location = new System.Drawing.Point(690, 43);
            this.lbldpr.Name = "lbldpr";
            this.lbldpr.Size = new System.Drawing.Size(228, 15);
            this.lbldpr.TabIndex = 45;
            this.lbldpr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkProfitPrice
            // 
            this.chkProfitPrice.AutoSize = true;
            this.chkProfitPrice.Checked = true;
            this.chkProfitPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProfitPrice.Location = new System.Drawing.Point(443, 46);
            this.chkProfitPrice.Name = "chkProfitPrice";
            this.chkProfitPrice.Size = new System.Drawing.Size(15, 14);
            this.chkProfitPrice.TabIndex = 39;
            this.chkProfitPrice.UseVisualStyleBackColor = true;
            this.chkProfitPrice.CheckedChanged += new System.EventHandler(this.chkProfitPrice_Click);
            // 
            // lblMpLoPrice
            // 
            this.lblMpLoPrice.AutoSize = true;
            this.lblMpLoPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblMpLoPrice.Location = new System.Drawing.Point(455, 46);
            this.lblMpLoPrice.Name = "lblMpLoPrice";
            this.lblMpLoPrice.Size = new System.Drawing.Size(58, 13);
            this.lblMpLoPrice.TabIndex = 64;
            this.lblMpLoPrice.Text = "Profit Price";
            // 
            // txtMpLoPrice
            // 
            this.txtMpLoPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMpLoPrice.Location = new System.Drawing.Point(438, 61);
            this.txtMpLoPrice.MaxLength = 8;
            this.txtMpLoPrice.Name = "txtMpLoPrice";
            this.txtMpLoPrice.Size = new System.Drawing.Size(84, 21);
            this.txtMpLoPrice.TabIndex = 40;
            this.txtMpLoPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboComOrderOptionType
            // 
            this.cboComOrderOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderOptionType.Enabled = false;
            this.cboComOrderOptionType.FormattingEnabled = true;
            this.cboComOrderOptionType.Location = new System.Drawing.Point(544, 21);
            this.cboComOrderOptionType.Name = "cboComOrderOptionType";
            this.cboComOrderOptionType.Size = new System.Drawing.Size(40, 21);
            this.cboComOrderOptionType.TabIndex = 18;
            this.cboComOrderOptionType.SelectionChangeCommitted += new System.EventHandler(this.cboComOrderOptionType_SelectionChangeCommitted);
            // 
            // cboComOrderStrikePrice
            // 
            this.cboComOrderStrikePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderStrikePrice.Enabled = false;
            this.cboComOrderStrikePrice.FormattingEnabled = true;
            this.cboComOrderStrikePrice.Location = new System.Drawing.Point(479, 21);
            this.cboComOrderStrikePrice.Name = "cboComOrderStrikePrice";
            this.cboComOrderStrikePrice.Size = new System.Drawing.Size(62, 21);
            this.cboComOrderStrikePrice.TabIndex = 16;
            this.cboComOrderStrikePrice.SelectionChangeCommitted += new System.EventHandler(this.cboComOrderStrikePrice_SelectionChangeCommitted);
            // 
            // lblOptionType
            // 
            this.lblOptionType.AutoSize = true;
            this.lblOptionType.BackColor = System.Drawing.Color.Transparent;
            this.lblOptionType.Location = new System.Drawing.Point(538, 5);
            this.lblOptionType.Name = "lblOptionType";
            this.lblOptionType.Size = new System.Drawing.Size(51, 13);
            this.lblOptionType.TabIndex = 17;
            this.lblOptionType.Text = "O&pt.Type";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.BackColor = System.Drawing.Color.Transparent;
            this.lblStrikePrice.Location = new System.Drawing.Point(478, 5);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(61, 13);
            this.lblStrikePrice.TabIndex = 15;
            this.lblStrikePrice.Text = "S&trike Price";
            // 
            // lblContractType
            // 
            this.lblContractType.AutoSize = true;
            this.lblContractType.Location = new System.Drawing.Point(232, 6);
            this.lblContractType.Name = "lblContractType";
            this.lblContractType.Size = new System.Drawing.Size(71, 13);
            this.lblContractType.TabIndex = 9;
            this.lblContractType.Text = "ContractType";
            // 
            // cboComOrderParticipant
            // 
            this.cboComOrderParticipant.FormattingEnabled = true;
            this.cboComOrderParticipant.Location = new System.Drawing.Point(634, 61);
            this.cboComOrderParticipant.Name = "cboComOrderParticipant";
            this.cboComOrderParticipant.Size = new System.Drawing.Size(98, 21);
            this.cboComOrderParticipant.TabIndex = 44;
            // 
            // lblPQValue
            // 
            this.lblPQValue.AutoSize = true;
            this.lblPQValue.Location = new System.Drawing.Point(732, 6);
            this.lblPQValue.Name = "lblPQValue";
            this.lblPQValue.Size = new System.Drawing.Size(0, 13);
            this.lblPQValue.TabIndex = 23;
            // 
            // lblComOrderDateOrDay
            // 
            this.lblComOrderDateOrDay.AutoSize = true;
            this.lblComOrderDateOrDay.BackColor = System.Drawing.Color.Transparent;
            this.lblComOrderDateOrDay.ForeColor = System.Drawing.Color.White;
            this.lblComOrderDateOrDay.Location = new System.Drawing.Point(440, 46);
            this.lblComOrderDateOrDay.Name = "lblComOrderDateOrDay";
            this.lblComOrderDateOrDay.Size = new System.Drawing.Size(78, 13);
            this.lblComOrderDateOrDay.TabIndex = 2;
            this.lblComOrderDateOrDay.Text = "DDMMMYYYY";
            // 
            // dtpComOrderDateOrDay
            // 
            this.dtpComOrderDateOrDay.CustomFormat = "ddMMMyyyy";
            this.dtpComOrderDateOrDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpComOrderDateOrDay.Location = new System.Drawing.Point(438, 62);
            this.dtpComOrderDateOrDay.Name = "dtpComOrderDateOrDay";
            this.dtpComOrderDateOrDay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpComOrderDateOrDay.ShowUpDown = true;
            this.dtpComOrderDateOrDay.Size = new System.Drawing.Size(85, 20);
            this.dtpComOrderDateOrDay.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(90, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Type";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(72, 21);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(70, 21);
            this.cboType.TabIndex = 4;
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.BackColor = System.Drawing.Color.Transparent;
            this.lblCategory.ForeColor = System.Drawing.Color.White;
            this.lblCategory.Location = new System.Drawing.Point(184, 5);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(49, 13);
            this.lblCategory.TabIndex = 7;
            this.lblCategory.Text = "Cat&egory";
            // 
            // lblCpBroker
            // 
            this.lblCpBroker.AutoSize = true;
            this.lblCpBroker.BackColor = System.Drawing.Color.Transparent;
            this.lblCpBroker.ForeColor = System.Drawing.Color.White;
            this.lblCpBroker.Location = new System.Drawing.Point(630, 44);
            this.lblCpBroker.Name = "lblCpBroker";
            this.lblCpBroker.Size = new System.Drawing.Size(57, 13);
            this.lblCpBroker.TabIndex = 43;
            this.lblCpBroker.Text = "Part&icipant";
            // 
            // cboCategory
            // 
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Items.AddRange(new object[] {
            "MO"});
            this.cboCategory.Location = new System.Drawing.Point(187, 21);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(42, 21);
            this.cboCategory.TabIndex = 8;
            this.cboCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboCategory_KeyDown);
            this.cboCategory.Leave += new System.EventHandler(this.cboCategory_Leave);
            // 
            // txtComOrderParticipant
            // 
            this.txtComOrderParticipant.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComOrderParticipant.Location = new System.Drawing.Point(634, 61);
            this.txtComOrderParticipant.MaxLength = 25;
            this.txtComOrderParticipant.Name = "txtComOrderParticipant";
            this.txtComOrderParticipant.Size = new System.Drawing.Size(98, 20);
            this.txtComOrderParticipant.TabIndex = 30;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.BackColor = System.Drawing.Color.Transparent;
            this.lblExchange.ForeColor = System.Drawing.Color.White;
            this.lblExchange.Location = new System.Drawing.Point(30, 6);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(41, 13);
            this.lblExchange.TabIndex = 1;
            this.lblExchange.Text = "E&x-Seg";
            // 
            // lblComOrderProducttype
            // 
            this.lblComOrderProducttype.AutoSize = true;
            this.lblComOrderProducttype.BackColor = System.Drawing.Color.Transparent;
            this.lblComOrderProducttype.Location = new System.Drawing.Point(292, 46);
            this.lblComOrderProducttype.Name = "lblComOrderProducttype";
            this.lblComOrderProducttype.Size = new System.Drawing.Size(65, 13);
            this.lblComOrderProducttype.TabIndex = 35;
            this.lblComOrderProducttype.Text = "Tr&ading Acc";
            // 
            // cboComOrderProductType
            // 
            this.cboComOrderProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderProductType.FormattingEnabled = true;
            this.cboComOrderProductType.Location = new System.Drawing.Point(268, 61);
            this.cboComOrderProductType.Name = "cboComOrderProductType";
            this.cboComOrderProductType.Size = new System.Drawing.Size(118, 21);
            this.cboComOrderProductType.TabIndex = 36;
            this.cboComOrderProductType.Leave += new System.EventHandler(this.cboComOrderProductType_Leave);
            // 
            // lblComOrderBuySell
            // 
            this.lblComOrderBuySell.AutoSize = true;
            this.lblComOrderBuySell.BackColor = System.Drawing.Color.Transparent;
            this.lblComOrderBuySell.ForeColor = System.Drawing.Color.White;
            this.lblComOrderBuySell.Location = new System.Drawing.Point(-1, 6);
            this.lblComOrderBuySell.Name = "lblComOrderBuySell";
            this.lblComOrderBuySell.Size = new System.Drawing.Size(33, 13);
            this.lblComOrderBuySell.TabIndex = 0;
            this.lblComOrderBuySell.Tag = "";
            this.lblComOrderBuySell.Text = "SELL";
            // 
            // txtComOrderDisLot
            // 
            this.txtComOrderDisLot.Enabled = false;
            this.txtComOrderDisLot.Location = new System.Drawing.Point(859, 21);
            this.txtComOrderDisLot.MaxLength = 8;
            this.txtComOrderDisLot.Name = "txtComOrderDisLot";
            this.txtComOrderDisLot.Size = new System.Drawing.Size(50, 20);
            this.txtComOrderDisLot.TabIndex = 29;
            this.txtComOrderDisLot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtComOrderDisLot.Leave += new System.EventHandler(this.txtComOrderDisLot_Leave);
            // 
            // lblOrderType
            // 
            this.lblOrderType.AutoSize = true;
            this.lblOrderType.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderType.ForeColor = System.Drawing.Color.White;
            this.lblOrderType.Location = new System.Drawing.Point(127, 5);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(60, 13);
            this.lblOrderType.TabIndex = 5;
            this.lblOrderType.Text = "Order Type";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(861, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(37, 13);
            this.label10.TabIndex = 27;
            this.label10.Text = "&DisLot";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(328, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "S&ymbol";
            // 
            // txtComOrderTotalLot
            // 
            this.txtComOrderTotalLot.Enabled = false;
            this.txtComOrderTotalLot.Location = new System.Drawing.Point(587, 21);
            this.txtComOrderTotalLot.MaxLength = 8;
            this.txtComOrderTotalLot.Name = "txtComOrderTotalLot";
            this.txtComOrderTotalLot.Size = new System.Drawing.Size(55, 20);
            this.txtComOrderTotalLot.TabIndex = 20;
            this.txtComOrderTotalLot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtComOrderTotalLot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComOrderTotalLot_KeyDown);
            this.txtComOrderTotalLot.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtComOrderTotalLot_KeyUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(67, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Pr&o/Cli";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(590, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "Total &Lot";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(1, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "Wt.PerLot";
            // 
            // lblExpiryDate
            // 
            this.lblExpiryDate.AutoSize = true;
            this.lblExpiryDate.BackColor = System.Drawing.Color.Transparent;
            this.lblExpiryDate.Location = new System.Drawing.Point(401, 5);
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.Size = new System.Drawing.Size(61, 13);
            this.lblExpiryDate.TabIndex = 13;
            this.lblExpiryDate.Text = "&Expiry Date";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(644, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Total Qty";
            // 
            // btnClearComOrder
            // 
            this.btnClearComOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearComOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearComOrder.Location = new System.Drawing.Point(793, 60);
            this.btnClearComOrder.Name = "btnClearComOrder";
            this.btnClearComOrder.Size = new System.Drawing.Size(40, 21);
            this.btnClearComOrder.TabIndex = 47;
            this.btnClearComOrder.Text = "&Clear";
            this.btnClearComOrder.UseVisualStyleBackColor = false;
            this.btnClearComOrder.Click += new System.EventHandler(this.btnClearDerOrder_Click);
            // 
            // cboComOrderExchange
            // 
            this.cboComOrderExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderExchange.FormattingEnabled = true;
            this.cboComOrderExchange.Location = new System.Drawing.Point(2, 21);
            this.cboComOrderExchange.Name = "cboComOrderExchange";
            this.cboComOrderExchange.Size = new System.Drawing.Size(68, 21);
            this.cboComOrderExchange.TabIndex = 2;
            this.cboComOrderExchange.SelectedIndexChanged += new System.EventHandler(this.cboComOrderExchange_SelectedIndexChanged);
            this.cboComOrderExchange.Leave += new System.EventHandler(this.cboComOrderExchange_Leave);
            // 
            // cboComOrderType
            // 
            this.cboComOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderType.FormattingEnabled = true;
            this.cboComOrderType.Location = new System.Drawing.Point(145, 21);
            this.cboComOrderType.Name = "cboComOrderType";
            this.cboComOrderType.Size = new System.Drawing.Size(40, 21);
            this.cboComOrderType.TabIndex = 6;
            this.cboComOrderType.Leave += new System.EventHandler(this.cboComOrderType_Leave);
            // 
            // txtComOrderInstrumentName
            // 
            this.txtComOrderInstrumentName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComOrderInstrumentName.Location = new System.Drawing.Point(232, 21);
            this.txtComOrderInstrumentName.MaxLength = 6;
            this.txtComOrderInstrumentName.Name = "txtComOrderInstrumentName";
            this.txtComOrderInstrumentName.Size = new System.Drawing.Size(65, 20);
            this.txtComOrderInstrumentName.TabIndex = 10;
            this.txtComOrderInstrumentName.Leave += new System.EventHandler(this.txtComOrderInstrumentName_Leave);
            // 
            // txtComOrderUserRemarks
            // 
            this.txtComOrderUserRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComOrderUserRemarks.Location = new System.Drawing.Point(524, 62);
            this.txtComOrderUserRemarks.MaxLength = 50;
            this.txtComOrderUserRemarks.Name = "txtComOrderUserRemarks";
            this.txtComOrderUserRemarks.Size = new System.Drawing.Size(109, 20);
            this.txtComOrderUserRemarks.TabIndex = 42;
            // 
            // txtComOrderSymbol
            // 
            this.txtComOrderSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComOrderSymbol.Location = new System.Drawing.Point(301, 21);
            this.txtComOrderSymbol.MaxLength = 12;
            this.txtComOrderSymbol.Name = "txtComOrderSymbol";
            this.txtComOrderSymbol.Size = new System.Drawing.Size(92, 20);
            this.txtComOrderSymbol.TabIndex = 12;
            this.txtComOrderSymbol.Enter += new System.EventHandler(this.txtComOrderSymbol_Enter);
            this.txtComOrderSymbol.Leave += new System.EventHandler(this.txtComOrderSymbol_Leave);
            // 
            // txtComOrderDateOrDay
            // 
            this.txtComOrderDateOrDay.Enabled = false;
            this.txtComOrderDateOrDay.Location = new System.Drawing.Point(438, 61);
            this.txtComOrderDateOrDay.MaxLength = 1;
            this.txtComOrderDateOrDay.Name = "txtComOrderDateOrDay";
            this.txtComOrderDateOrDay.Size = new System.Drawing.Size(85, 20);
            this.txtComOrderDateOrDay.TabIndex = 22;
            this.txtComOrderDateOrDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtComOrderPrice
            // 
            this.txtComOrderPrice.Location = new System.Drawing.Point(711, 21);
            this.txtComOrderPrice.MaxLength = 11;
            this.txtComOrderPrice.Name = "txtComOrderPrice";
            this.txtComOrderPrice.Size = new System.Drawing.Size(75, 20);
            this.txtComOrderPrice.TabIndex = 24;
            this.txtComOrderPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtComOrderPrice.Leave += new System.EventHandler(this.txtComOrderPrice_Leave);
            // 
            // cboComOrderValidity
            // 
            this.cboComOrderValidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderValidity.FormattingEnabled = true;
            this.cboComOrderValidity.Location = new System.Drawing.Point(387, 61);
            this.cboComOrderValidity.Name = "cboComOrderValidity";
            this.cboComOrderValidity.Size = new System.Drawing.Size(51, 21);
            this.cboComOrderValidity.TabIndex = 38;
            this.cboComOrderValidity.SelectedIndexChanged += new System.EventHandler(this.cboComOrderValidity_SelectedIndexChanged);
            this.cboComOrderValidity.SelectionChangeCommitted += new System.EventHandler(this.cboComOrderValidity_SelectionChangeCommitted);
            // 
            // cboComOrderProCli
            // 
            this.cboComOrderProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderProCli.FormattingEnabled = true;
            this.cboComOrderProCli.Location = new System.Drawing.Point(66, 61);
            this.cboComOrderProCli.Name = "cboComOrderProCli";
            this.cboComOrderProCli.Size = new System.Drawing.Size(48, 21);
            this.cboComOrderProCli.TabIndex = 32;
            // 
            // txtComOrderTrigPrice
            // 
            this.txtComOrderTrigPrice.Location = new System.Drawing.Point(790, 21);
            this.txtComOrderTrigPrice.MaxLength = 9;
            this.txtComOrderTrigPrice.Name = "txtComOrderTrigPrice";
            this.txtComOrderTrigPrice.Size = new System.Drawing.Size(65, 20);
            this.txtComOrderTrigPrice.TabIndex = 26;
            this.txtComOrderTrigPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtComOrderDisWt
            // 
            this.txtComOrderDisWt.Enabled = false;
            this.txtComOrderDisWt.Location = new System.Drawing.Point(2, 62);
            this.txtComOrderDisWt.MaxLength = 8;
            this.txtComOrderDisWt.Name = "txtComOrderDisWt";
            this.txtComOrderDisWt.Size = new System.Drawing.Size(61, 20);
            this.txtComOrderDisWt.TabIndex = 30;
            this.txtComOrderDisWt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtComOrderClientCode
            // 
            this.txtComOrderClientCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComOrderClientCode.Location = new System.Drawing.Point(115, 62);
            this.txtComOrderClientCode.MaxLength = 22;
            this.txtComOrderClientCode.Name = "txtComOrderClientCode";
            this.txtComOrderClientCode.Size = new System.Drawing.Size(151, 20);
            this.txtComOrderClientCode.TabIndex = 34;
            this.txtComOrderClientCode.Leave += new System.EventHandler(this.txtComOrderClientCode_Leave);
            // 
            // cboComOrderExpiryDate
            // 
            this.cboComOrderExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComOrderExpiryDate.FormattingEnabled = true;
            this.cboComOrderExpiryDate.Location = new System.Drawing.Point(396, 21);
            this.cboComOrderExpiryDate.Name = "cboComOrderExpiryDate";
            this.cboComOrderExpiryDate.Size = new System.Drawing.Size(80, 21);
            this.cboComOrderExpiryDate.TabIndex = 14;
            this.cboComOrderExpiryDate.SelectionChangeCommitted += new System.EventHandler(this.cboComOrderExpiryDate_SelectionChangeCommitted);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(528, 45);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 13);
            this.label12.TabIndex = 41;
            this.label12.Text = "User Re&marks";
            // 
            // lblValidity
            // 
            this.lblValidity.AutoSize = true;
            this.lblValidity.BackColor = System.Drawing.Color.Transparent;
            this.lblValidity.ForeColor = System.Drawing.Color.White;
            this.lblValidity.Location = new System.Drawing.Point(395, 45);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new System.Drawing.Size(40, 13);
            this.lblValidity.TabIndex = 37;
            this.lblValidity.Text = "&Validity";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(151, 45);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 13);
            this.label16.TabIndex = 33;
            this.label16.Text = "Clie&nt";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(799, 4);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(52, 13);
            this.label14.TabIndex = 25;
            this.label14.Text = "Trig.Price";
            // 
            // txtComOrderTotalWt
            // 
            this.txtComOrderTotalWt.Location = new System.Drawing.Point(646, 21);
            this.txtComOrderTotalWt.MaxLength = 8;
            this.txtComOrderTotalWt.Name = "txtComOrderTotalWt";
            this.txtComOrderTotalWt.Size = new System.Drawing.Size(61, 20);
            this.txtComOrderTotalWt.TabIndex = 22;
            this.txtComOrderTotalWt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtComOrderTotalWt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComOrderTotalWt_KeyDown);
            this.txtComOrderTotalWt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtComOrderTotalWt_KeyUp);
            // 
            // textBox3
            // 
            this.textBox3.Enabled = false;
            this.textBox3.Location = new System.Drawing.Point(2, 62);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(61, 20);
            this.textBox3.TabIndex = 16;
            this.textBox3.TabStop = false;
            // 
            // lblComInstrumentName
            // 
            this.lblComInstrumentName.AutoSize = true;
            this.lblComInstrumentName.BackColor = System.Drawing.Color.Transparent;
            this.lblComInstrumentName.ForeColor = System.Drawing.Color.White;
            this.lblComInstrumentName.Location = new System.Drawing.Point(235, 5);
            this.lblComInstrumentName.Name = "lblComInstrumentName";
            this.lblComInstrumentName.Size = new System.Drawing.Size(61, 13);
            this.lblComInstrumentName.TabIndex = 0;
            this.lblComInstrumentName.Text = "Instr. Name";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(706, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "P&rice";
            // 
            // lblSmartStopLoss
            // 
            this.lblSmartStopLoss.BackColor = System.Drawing.Color.Transparent;
            this.lblSmartStopLoss.Location = new System.Drawing.Point(908, 2);
            this.lblSmartStopLoss.Name = "lblSmartStopLoss";
            this.lblSmartStopLoss.Size = new System.Drawing.Size(34, 39);
            this.lblSmartStopLoss.TabIndex = 66;
            this.lblSmartStopLoss.Text = "Smart StopLoss";
            this.lblSmartStopLoss.Visible = false;
            // 
            // toolStripOrderStatusLabel
            // 
            this.toolStripOrderStatusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripOrderStatusLabel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripOrderStatusLabel.Location = new System.Drawing.Point(0, 98);
            this.toolStripOrderStatusLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.toolStripOrderStatusLabel.Name = "toolStripOrderStatusLabel";
            this.toolStripOrderStatusLabel.ReadOnly = true;
            this.toolStripOrderStatusLabel.Size = new System.Drawing.Size(1076, 21);
            this.toolStripOrderStatusLabel.TabIndex = 8;
            this.toolStripOrderStatusLabel.TabStop = false;
            this.toolStripOrderStatusLabel.Text = "";
            // 
            // CommodityOrderEntryForm
            // 
            this.AcceptButton = this.btnSubmitComOrder;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1076, 119);
            this.ContextMenuStrip = this.cxtMenuOrder;
            this.Controls.Add(this.lblDayHighLow);
            this.Controls.Add(this.CommodityOrderPanel);
            this.Controls.Add(this.toolStripOrderStatusLabel);
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CommodityOrderEntryForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NCDEX Order Entry";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.CommodityOrderEntryForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommodityOrderEntryForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CommodityOrderEntryForm_FormClosed);
            this.Load += new System.EventHandler(this.DerivativesOrderEntryForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommodityOrderEntryForm_KeyDown);
            this.cxtMenuOrder.ResumeLayout(false);
            this.CommodityOrderPanel.ResumeLayout(false);
            this.CommodityOrderPanel.PerformLayout();
            this.grpTrailingSL.ResumeLayout(false);
            this.grpTrailingSL.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cxtMenuOrder;
        private System.Windows.Forms.ToolStripMenuItem titleBarToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem statusBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem labelOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem OutInsideOrderForm;
        private System.Windows.Forms.RichTextBox toolStripOrderStatusLabel;
        private System.Windows.Forms.Panel CommodityOrderPanel;
        private System.Windows.Forms.Button btnMarginReq;
        private System.Windows.Forms.CheckBox chkProfitPrice;
        private System.Windows.Forms.Label lblMpLoPrice;
        private System.Windows.Forms.TextBox txtMpLoPrice;
        private System.Windows.Forms.ComboBox cboComOrderOptionType;
        private System.Windows.Forms.ComboBox cboComOrderStrikePrice;
        private System.Windows.Forms.Label lblOptionType;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblContractType;
        private System.Windows.Forms.ComboBox cboComOrderParticipant;
        private System.Windows.Forms.Label lblPQValue;
        private System.Windows.Forms.Label lblComOrderDateOrDay;
        private System.Windows.Forms.DateTimePicker dtpComOrderDateOrDay;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblCpBroker;
        private System.Windows.Forms.ComboBox cboCategory;
        private System.Windows.Forms.TextBox txtComOrderParticipant;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label lblComOrderProducttype;
        private System.Windows.Forms.ComboBox cboComOrderProductType;
        private System.Windows.Forms.Label lblComOrderBuySell;
        private System.Windows.Forms.TextBox txtComOrderDisLot;
        private System.Windows.Forms.Label lblOrderType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtComOrderTotalLot;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblExpiryDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClearComOrder;
        private System.Windows.Forms.ComboBox cboComOrderExchange;
        private System.Windows.Forms.Button btnSubmitComOrder;
        private System.Windows.Forms.ComboBox cboComOrderType;
        private System.Windows.Forms.TextBox txtComOrderInstrumentName;
        private System.Windows.Forms.TextBox txtComOrderUserRemarks;
        private System.Windows.Forms.TextBox txtComOrderSymbol;
        private System.Windows.Forms.TextBox txtComOrderDateOrDay;
        private System.Windows.Forms.TextBox txtComOrderPrice;
        private System.Windows.Forms.ComboBox cboComOrderValidity;
        private System.Windows.Forms.ComboBox cboComOrderProCli;
        private System.Windows.Forms.TextBox txtComOrderTrigPrice;
        private System.Windows.Forms.TextBox txtComOrderDisWt;
        private System.Windows.Forms.TextBox txtComOrderClientCode;
        private System.Windows.Forms.ComboBox cboComOrderExpiryDate;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtComOrderTotalWt;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label lblComInstrumentName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbldpr;
        private System.Windows.Forms.Label lblDayHighLow;
        private System.Windows.Forms.GroupBox grpTrailingSL;
        private System.Windows.Forms.TextBox txt1stOrderPrice;
        private System.Windows.Forms.Label lblIstOrderPrice;
        private System.Windows.Forms.Label lblLTPUPDown;
        private System.Windows.Forms.Label lblIndicator;
        private System.Windows.Forms.TextBox txtModifyTriggerPrice;
        private System.Windows.Forms.Label lblTriggerPrice;
        private System.Windows.Forms.TextBox txtLTPChange;
        private System.Windows.Forms.Label lblLTPChange;
        private System.Windows.Forms.Label lblSmartStopLoss;
        private System.Windows.Forms.CheckBox chkTrailingSL;
    }
}
