using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using EltaDor.UI.Forms.Base;
using EltaDor.Framework;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.TradeAPI;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Chart;
using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.UI.CustomControls;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Order entry form
    /// </summary>
    public partial class OrderEntry : BaseForm,ISecurityToolbar,ICustomize, IWorkspace
    {
        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.whatisthistip = new System.Windows.Forms.ToolTip(this.components);
            this.FastOrder = new System.Windows.Forms.ToolTip(this.components);
            this.whatIsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.submitOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleBarToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cxtMenuFastOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.titleBarToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cxtMenuOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OutInsideOrderForm = new System.Windows.Forms.ToolStripMenuItem();
            this.lbldpr = new System.Windows.Forms.Label();
            this.EquityOrderEntryPanel = new System.Windows.Forms.Panel();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.pnlCombinedPrice = new System.Windows.Forms.Panel();
            this.lblOFSNSE = new System.Windows.Forms.Label();
            this.rdbOFSNSE = new System.Windows.Forms.RadioButton();
            this.rdbNSE = new System.Windows.Forms.RadioButton();
            this.lblNSE = new System.Windows.Forms.Label();
            this.lblBSE = new System.Windows.Forms.Label();
            this.rdbBSE = new System.Windows.Forms.RadioButton();
            this.lblMarket = new System.Windows.Forms.Label();
            this.lblSmartStopLoss = new System.Windows.Forms.Label();
            this.grpTrailingSL = new System.Windows.Forms.GroupBox();
            this.txt1stOrderPrice = new System.Windows.Forms.TextBox();
            this.lblIstOrderPrice = new System.Windows.Forms.Label();
            this.lblLTPUPDown = new System.Windows.Forms.Label();
            this.lblIndicator = new System.Windows.Forms.Label();
            this.txtModifyTriggerPrice = new System.Windows.Forms.TextBox();
            this.lblTriggerPrice = new System.Windows.Forms.Label();
            this.txtLTPChange = new System.Windows.Forms.TextBox();
            this.lblLTPChange = new System.Windows.Forms.Label();
            this.chkTrailingSL = new System.Windows.Forms.CheckBox();
            this.chkCutOffAllowed = new System.Windows.Forms.CheckBox();
            this.btnMarginReq = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPriceFactor = new System.Windows.Forms.Label();
            this.lblMinQty = new System.Windows.Forms.Label();
            this.lblInstName = new System.Windows.Forms.Label();
            this.txtInstName = new System.Windows.Forms.TextBox();
            this.chkProfitPrice = new System.Windows.Forms.CheckBox();
            this.lblProductType = new System.Windows.Forms.Label();
            this.cboProductType = new System.Windows.Forms.ComboBox();
            this.cboCpBroker = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.lblDelvType = new System.Windows.Forms.Label();
            this.lblDisQty = new System.Windows.Forms.Label();
            this.lblPro = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblCpBroker = new System.Windows.Forms.Label();
            this.lblTrigPrice = new System.Windows.Forms.Label();
            this.lblValidity = new System.Windows.Forms.Label();
            this.lblUserRemarks = new System.Windows.Forms.Label();
            this.txtUserRemarks = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.txtDisQty = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.cboValidity = new System.Windows.Forms.ComboBox();
            this.txtCpBroker = new System.Windows.Forms.TextBox();
            this.cboDelvType = new System.Windows.Forms.ComboBox();
            this.txtTrigPrice = new System.Windows.Forms.TextBox();
            this.lblTotalQty = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblOrderBuySell = new System.Windows.Forms.Label();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.txtTotalQty = new System.Windows.Forms.TextBox();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.cboOrderType = new System.Windows.Forms.ComboBox();
            this.lblMpLoPrice = new System.Windows.Forms.Label();
            this.txtMpLoPrice = new System.Windows.Forms.TextBox();
            this.lblAucNo = new System.Windows.Forms.Label();
            this.txtAucNo = new System.Windows.Forms.TextBox();
            this.lblOrderDateOrDay = new System.Windows.Forms.Label();
            this.dtpOrderDateOrDay = new System.Windows.Forms.DateTimePicker();
            this.cboEquityExch = new System.Windows.Forms.ComboBox();
            this.toolStripOrderStatusLabel = new System.Windows.Forms.RichTextBox();
            this.lblDayHighLow = new System.Windows.Forms.Label();
            this.cxtMenuFastOrder.SuspendLayout();
            this.cxtMenuOrder.SuspendLayout();
            this.EquityOrderEntryPanel.SuspendLayout();
            this.pnlCombinedPrice.SuspendLayout();
            this.grpTrailingSL.SuspendLayout();
            this.SuspendLayout();
            // 
            // whatisthistip
            // 
            this.whatisthistip.AutomaticDelay = 100;
            this.whatisthistip.AutoPopDelay = 1000;
            this.whatisthistip.InitialDelay = 100;
            this.whatisthistip.ReshowDelay = 20;
            this.whatisthistip.Popup += new System.Windows.Forms.PopupEventHandler(this.whatisthistip_Popup);
            // 
            // FastOrder
            // 
            this.FastOrder.AutomaticDelay = 200;
            // 
            // whatIsToolStripMenuItem
            // 
            this.whatIsToolStripMenuItem.Name = "whatIsToolStripMenuItem";
            this.whatIsToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.whatIsToolStripMenuItem.Text = "What Is This?";
            this.whatIsToolStripMenuItem.Click += new System.EventHandler(this.whatIsToolStripMenuItem_Click);
            // 
            // submitOrderToolStripMenuItem
            // 
            this.submitOrderToolStripMenuItem.Name = "submitOrderToolStripMenuItem";
            this.submitOrderToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.submitOrderToolStripMenuItem.Text = "Submit Order";
            this.submitOrderToolStripMenuItem.Click += new System.EventHandler(this.submitOrderToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // titleBarToolStripMenuItem1
            // 
            this.titleBarToolStripMenuItem1.Name = "titleBarToolStripMenuItem1";
            this.titleBarToolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.titleBarToolStripMenuItem1.Text = "Title Bar";
            this.titleBarToolStripMenuItem1.Click += new System.EventHandler(this.titleBarToolStripMenuItem1_Click);
            // 
            // customizeToolStripMenuItem
            // 
            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.customizeToolStripMenuItem.Text = "Customize";
            this.customizeToolStripMenuItem.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // cxtMenuFastOrder
            // 
            this.cxtMenuFastOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.whatIsToolStripMenuItem,
            this.submitOrderToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.titleBarToolStripMenuItem1,
            this.customizeToolStripMenuItem});
            this.cxtMenuFastOrder.Name = "cxtMenuFastOrder";
            this.cxtMenuFastOrder.Size = new System.Drawing.Size(146, 114);
            this.cxtMenuFastOrder.Opening += new System.ComponentModel.CancelEventHandler(this.cxtMenuOrder_Opening);
            // 
            // titleBarToolStripMenuItem2
            // 
            this.titleBarToolStripMenuItem2.Name = "titleBarToolStripMenuItem2";
            this.titleBarToolStripMenuItem2.Size = new System.Drawing.Size(219, 22);
            this.titleBarToolStripMenuItem2.Text = "Title Bar";
            this.titleBarToolStripMenuItem2.Click += new System.EventHandler(this.titleBarToolStripMenuItem1_Click);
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
            // 
            // OutInsideOrderForm
            // 
            this.OutInsideOrderForm.Name = "OutInsideOrderForm";
            this.OutInsideOrderForm.Size = new System.Drawing.Size(219, 22);
            this.OutInsideOrderForm.Text = "Detach Order Form Outside";
            this.OutInsideOrderForm.Click += new System.EventHandler(this.cxtMenuOrder_Click);
            // 
            // lbldpr
            // 
            this.lbldpr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldpr.ForeColor = System.Drawing.Color.Yellow;
            this.lbldpr.Location = new System.Drawing.Point(626, 42);
            this.lbldpr.Name = "lbldpr";
            this.lbldpr.Size = new System.Drawing.Size(275, 15);
            this.lbldpr.TabIndex = 46;
            this.lbldpr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EquityOrderEntryPanel
            // 
            this.EquityOrderEntryPanel.AutoSize = true;
            this.EquityOrderEntryPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.EquityOrderEntryPanel.ContextMenuStrip = this.cxtMenuOrder;
            this.EquityOrderEntryPanel.Controls.Add(this.cboType);
            this.EquityOrderEntryPanel.Controls.Add(this.pnlCombinedPrice);
            this.EquityOrderEntryPanel.Controls.Add(this.lblMarket);
            this.EquityOrderEntryPanel.Controls.Add(this.lblSmartStopLoss);
            this.EquityOrderEntryPanel.Controls.Add(this.grpTrailingSL);
            this.EquityOrderEntryPanel.Controls.Add(this.chkTrailingSL);
            this.EquityOrderEntryPanel.Controls.Add(this.chkCutOffAllowed);
            this.EquityOrderEntryPanel.Controls.Add(this.btnMarginReq);
            this.EquityOrderEntryPanel.Controls.Add(this.lbldpr);
            this.EquityOrderEntryPanel.Controls.Add(this.label1);
            this.EquityOrderEntryPanel.Controls.Add(this.lblPriceFactor);
            this.EquityOrderEntryPanel.Controls.Add(this.lblMinQty);
            this.EquityOrderEntryPanel.Controls.Add(this.lblInstName);
            this.EquityOrderEntryPanel.Controls.Add(this.txtInstName);
            this.EquityOrderEntryPanel.Controls.Add(this.chkProfitPrice);
            this.EquityOrderEntryPanel.Controls.Add(this.lblProductType);
            this.EquityOrderEntryPanel.Controls.Add(this.cboProductType);
            this.EquityOrderEntryPanel.Controls.Add(this.cboCpBroker);
            this.EquityOrderEntryPanel.Controls.Add(this.label3);
            this.EquityOrderEntryPanel.Controls.Add(this.lblCategory);
            this.EquityOrderEntryPanel.Controls.Add(this.cboCategory);
            this.EquityOrderEntryPanel.Controls.Add(this.lblDelvType);
            this.EquityOrderEntryPanel.Controls.Add(this.lblDisQty);
            this.EquityOrderEntryPanel.Controls.Add(this.lblPro);
            this.EquityOrderEntryPanel.Controls.Add(this.txtPrice);
            this.EquityOrderEntryPanel.Controls.Add(this.lblCpBroker);
            this.EquityOrderEntryPanel.Controls.Add(this.lblTrigPrice);
            this.EquityOrderEntryPanel.Controls.Add(this.lblValidity);
            this.EquityOrderEntryPanel.Controls.Add(this.lblUserRemarks);
            this.EquityOrderEntryPanel.Controls.Add(this.txtUserRemarks);
            this.EquityOrderEntryPanel.Controls.Add(this.btnSubmit);
            this.EquityOrderEntryPanel.Controls.Add(this.txtDisQty);
            this.EquityOrderEntryPanel.Controls.Add(this.btnClear);
            this.EquityOrderEntryPanel.Controls.Add(this.cboValidity);
            this.EquityOrderEntryPanel.Controls.Add(this.txtCpBroker);
            this.EquityOrderEntryPanel.Controls.Add(this.cboDelvType);
            this.EquityOrderEntryPanel.Controls.Add(this.txtTrigPrice);
            this.EquityOrderEntryPanel.Controls.Add(this.lblTotalQty);
            this.EquityOrderEntryPanel.Controls.Add(this.lblClient);
            this.EquityOrderEntryPanel.Controls.Add(this.lblCode);
            this.EquityOrderEntryPanel.Controls.Add(this.lblSymbol);
            this.EquityOrderEntryPanel.Controls.Add(this.lblPrice);
            this.EquityOrderEntryPanel.Controls.Add(this.lblSeries);
            this.EquityOrderEntryPanel.Controls.Add(this.cboExchange);
            this.EquityOrderEntryPanel.Controls.Add(this.txtCode);
            this.EquityOrderEntryPanel.Controls.Add(this.txtClient);
            this.EquityOrderEntryPanel.Controls.Add(this.lblOrderBuySell);
            this.EquityOrderEntryPanel.Controls.Add(this.cboProCli);
            this.EquityOrderEntryPanel.Controls.Add(this.txtTotalQty);
            this.EquityOrderEntryPanel.Controls.Add(this.txtSeries);
            this.EquityOrderEntryPanel.Controls.Add(this.txtSymbol);
            this.EquityOrderEntryPanel.Controls.Add(this.cboOrderType);
            this.EquityOrderEntryPanel.Controls.Add(this.lblMpLoPrice);
            this.EquityOrderEntryPanel.Controls.Add(this.txtMpLoPrice);
            this.EquityOrderEntryPanel.Controls.Add(this.lblAucNo);
            this.EquityOrderEntryPanel.Controls.Add(this.txtAucNo);
            this.EquityOrderEntryPanel.Controls.Add(this.lblOrderDateOrDay);
            this.EquityOrderEntryPanel.Controls.Add(this.dtpOrderDateOrDay);
            this.EquityOrderEntryPanel.Controls.Add(this.cboEquityExch);
            this.EquityOrderEntryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EquityOrderEntryPanel.Location = new System.Drawing.Point(0, 0);
            this.EquityOrderEntryPanel.Name = "EquityOrderEntryPanel";
            this.EquityOrderEntryPanel.Size = new System.Drawing.Size(999, 91);
            this.EquityOrderEntryPanel.TabIndex = 7;
            this.EquityOrderEntryPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EquityOrderEntryPanel_MouseDown);
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(100, 22);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(79, 21);
            this.cboType.TabIndex = 4;
            this.cboType.Leave += new System.EventHandler(this.cboType_Leave);
            //
            // pnlCombinedPrice
            //
            this.pnlCombinedPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(125)))));
            this.pnlCombinedPrice.Controls.Add(this.lblOFSNSE);
            this.pnlCombinedPrice.Controls.Add(this.rdbOFSNSE);
            this.pnlCombinedPrice.Controls.Add(this.rdbNSE);
            this.pnlCombinedPrice.Controls.Add(this.lblNSE);
            this.pnlCombinedPrice.Controls.Add(this.lblBSE);
            this.pnlCombinedPrice.Controls.Add(this.rdbBSE);
            this.pnlCombinedPrice.Location = new System.Drawing.Point(1, 0);
            this.pnlCombinedPrice.Name = "pnlCombinedPrice";
            this.pnlCombinedPrice.Size = new System.Drawing.Size(99, 44);
            this.pnlCombinedPrice.TabIndex = 2;
            this.pnlCombinedPrice.Visible = false;
            // 
            // lblOFSNSE
            // 
            this.lblOFSNSE.AutoSize = true;
            this.lblOFSNSE.ForeColor = System.Drawing.Color.Black;
            this.lblOFSNSE.Location = new System.Drawing.Point(13, 34);
            this.lblOFSNSE.Name = "lblOFSNSE";
            this.lblOFSNSE.Size = new System.Drawing.Size(50, 13);
            this.lblOFSNSE.TabIndex = 17;
            this.lblOFSNSE.Text = "OFSNSE";
            this.lblOFSNSE.Visible = false;
            //
            // rdbOFSNSE
            //
            this.rdbOFSNSE.AutoSize = true;
            this.rdbOFSNSE.ForeColor = System.Drawing.Color.Black;
            this.rdbOFSNSE.Location = new System.Drawing.Point(1, 35);
            this.rdbOFSNSE.Margin = new System.Windows.Forms.Padding(0);
            this.rdbOFSNSE.Name = "rdbOFSNSE";
            this.rdbOFSNSE.Size = new System.Drawing.Size(14, 13);
            this.rdbOFSNSE.TabIndex = 16;
            this.rdbOFSNSE.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdbOFSNSE.UseVisualStyleBackColor = true;
            this.rdbOFSNSE.Visible = false;
            // 
            // rdbNSE
            // 
            this.rdbNSE.AutoSize = true;
            this.rdbNSE.BackColor = System.Drawing.Color.Transparent;
            this.rdbNSE.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.rdbNSE.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.rdbNSE.Location = new System.Drawing.Point(0, 6);
            this.rdbNSE.Name = "rdbNSE";
            this.rdbNSE.Size = new System.Drawing.Size(14, 13);
            this.rdbNSE.TabIndex = 2;
            this.rdbNSE.UseVisualStyleBackColor = false;
            this.rdbNSE.CheckedChanged += new System.EventHandler(this.rdbNSE_CheckedChanged);
            this.rdbNSE.Enter += new System.EventHandler(this.rdbNSE_Enter);
            this.rdbNSE.Leave += new System.EventHandler(this.rdbNSE_Leave);
            // 
            // lblNSE
            // 
            this.lblNSE.AutoSize = true;
            this.lblNSE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNSE.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblNSE.Location = new System.Drawing.Point(12, 3);
            this.lblNSE.Name = "lblNSE";
            this.lblNSE.Size = new System.Drawing.Size(29, 13);
            this.lblNSE.TabIndex = 1;
            this.lblNSE.Text = "&NSE";
            // 
            // lblBSE
            // 
            this.lblBSE.AutoSize = true;
            this.lblBSE.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBSE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBSE.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblBSE.Location = new System.Drawing.Point(12, 23);
            this.lblBSE.Name = "lblBSE";
            this.lblBSE.Size = new System.Drawing.Size(28, 13);
            this.lblBSE.TabIndex = 3;
            this.lblBSE.Text = "&BSE";
            // 
            // rdbBSE
            // 
            this.rdbBSE.AutoSize = true;
            this.rdbBSE.BackColor = System.Drawing.Color.Transparent;
            this.rdbBSE.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.rdbBSE.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.rdbBSE.Location = new System.Drawing.Point(0, 25);
            this.rdbBSE.Name = "rdbBSE";
            this.rdbBSE.Size = new System.Drawing.Size(14, 13);
            this.rdbBSE.TabIndex = 4;
            this.rdbBSE.UseVisualStyleBackColor = false;
            this.rdbBSE.Enter += new System.EventHandler(this.rdbBSE_Enter);
            this.rdbBSE.Leave += new System.EventHandler(this.rdbBSE_Leave);
            // 
            // lblMarket
            // 
            this.lblMarket.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarket.ForeColor = System.Drawing.SystemColors.Control;
            this.lblMarket.Location = new System.Drawing.Point(510, 4);
            this.lblMarket.Name = "lblMarket";
            this.lblMarket.Size = new System.Drawing.Size(53, 14);
            this.lblMarket.TabIndex = 62;
            this.lblMarket.Text = "(0=Market)";
            // 
            // lblSmartStopLoss
            // 
            this.lblSmartStopLoss.AutoSize = true;
            this.lblSmartStopLoss.BackColor = System.Drawing.Color.Transparent;
            this.lblSmartStopLoss.ForeColor = System.Drawing.SystemColors.Control;
            this.lblSmartStopLoss.Location = new System.Drawing.Point(771, 4);
            this.lblSmartStopLoss.Name = "lblSmartStopLoss";
            this.lblSmartStopLoss.Size = new System.Drawing.Size(81, 13);
            this.lblSmartStopLoss.TabIndex = 61;
            this.lblSmartStopLoss.Text = "Smart StopLoss";
            this.lblSmartStopLoss.Visible = false;
            // 
            // grpTrailingSL
            // 
            this.grpTrailingSL.BackColor = System.Drawing.Color.Transparent;
            this.grpTrailingSL.Controls.Add(this.txt1stOrderPrice);
            this.grpTrailingSL.Controls.Add(this.lblIstOrderPrice);
            this.grpTrailingSL.Controls.Add(this.lblLTPUPDown);
            this.grpTrailingSL.Controls.Add(this.lblIndicator);
            this.grpTrailingSL.Controls.Add(this.txtModifyTriggerPrice);
            this.grpTrailingSL.Controls.Add(this.lblTriggerPrice);
            this.grpTrailingSL.Controls.Add(this.txtLTPChange);
            this.grpTrailingSL.Controls.Add(this.lblLTPChange);
            this.grpTrailingSL.Location = new System.Drawing.Point(857, 1);
            this.grpTrailingSL.Name = "grpTrailingSL";
            this.grpTrailingSL.Size = new System.Drawing.Size(139, 87);
            this.grpTrailingSL.TabIndex = 25;
            this.grpTrailingSL.TabStop = false;
            this.grpTrailingSL.Text = "Advancing Stop Loss";
            this.grpTrailingSL.Visible = false;
            // 
            // txt1stOrderPrice
            // 
            this.txt1stOrderPrice.Enabled = false;
            this.txt1stOrderPrice.Location = new System.Drawing.Point(70, 13);
            this.txt1stOrderPrice.Name = "txt1stOrderPrice";
            this.txt1stOrderPrice.Size = new System.Drawing.Size(55, 20);
            this.txt1stOrderPrice.TabIndex = 17;
            this.txt1stOrderPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIstOrderPrice
            // 
            this.lblIstOrderPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIstOrderPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblIstOrderPrice.Location = new System.Drawing.Point(9, 17);
            this.lblIstOrderPrice.Name = "lblIstOrderPrice";
            this.lblIstOrderPrice.Size = new System.Drawing.Size(63, 13);
            this.lblIstOrderPrice.TabIndex = 16;
            this.lblIstOrderPrice.Text = "Initial LTP";
            this.lblIstOrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLTPUPDown
            // 
            this.lblLTPUPDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLTPUPDown.Location = new System.Drawing.Point(125, 38);
            this.lblLTPUPDown.Name = "lblLTPUPDown";
            this.lblLTPUPDown.Size = new System.Drawing.Size(10, 15);
            this.lblLTPUPDown.TabIndex = 15;
            this.lblLTPUPDown.Text = "^";
            // 
            // lblIndicator
            // 
            this.lblIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIndicator.Location = new System.Drawing.Point(125, 60);
            this.lblIndicator.Name = "lblIndicator";
            this.lblIndicator.Size = new System.Drawing.Size(10, 15);
            this.lblIndicator.TabIndex = 14;
            this.lblIndicator.Text = "+";
            // 
            // txtModifyTriggerPrice
            // 
            this.txtModifyTriggerPrice.Enabled = false;
            this.txtModifyTriggerPrice.Location = new System.Drawing.Point(70, 58);
            this.txtModifyTriggerPrice.Name = "txtModifyTriggerPrice";
            this.txtModifyTriggerPrice.Size = new System.Drawing.Size(55, 20);
            this.txtModifyTriggerPrice.TabIndex = 13;
            this.txtModifyTriggerPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTriggerPrice
            // 
            this.lblTriggerPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTriggerPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTriggerPrice.Location = new System.Drawing.Point(6, 54);
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            this.lblTriggerPrice.Size = new System.Drawing.Size(63, 31);
            this.lblTriggerPrice.TabIndex = 12;
            this.lblTriggerPrice.Text = "Maintain Cover Gap";
            this.lblTriggerPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLTPChange
            // 
            this.txtLTPChange.Location = new System.Drawing.Point(70, 35);
            this.txtLTPChange.Name = "txtLTPChange";
            this.txtLTPChange.Size = new System.Drawing.Size(55, 20);
            this.txtLTPChange.TabIndex = 11;
            this.txtLTPChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLTPChange
            // 
            this.lblLTPChange.AutoSize = true;
            this.lblLTPChange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLTPChange.ForeColor = System.Drawing.Color.Black;
            this.lblLTPChange.Location = new System.Drawing.Point(1, 36);
            this.lblLTPChange.Name = "lblLTPChange";
            this.lblLTPChange.Size = new System.Drawing.Size(70, 13);
            this.lblLTPChange.TabIndex = 9;
            this.lblLTPChange.Text = "On LTP move";
            // 
            // chkTrailingSL
            // 
            this.chkTrailingSL.BackColor = System.Drawing.Color.LightGray;
            this.chkTrailingSL.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkTrailingSL.ForeColor = System.Drawing.SystemColors.Control;
            this.chkTrailingSL.Location = new System.Drawing.Point(757, 4);
            this.chkTrailingSL.Margin = new System.Windows.Forms.Padding(0);
            this.chkTrailingSL.Name = "chkTrailingSL";
            this.chkTrailingSL.Size = new System.Drawing.Size(15, 13);
            this.chkTrailingSL.TabIndex = 24;
            this.chkTrailingSL.UseVisualStyleBackColor = false;
            this.chkTrailingSL.Visible = false;
            this.chkTrailingSL.CheckedChanged += new System.EventHandler(this.chkTrailingSL_CheckedChanged);
            this.chkTrailingSL.Enter += new System.EventHandler(this.chkTrailingSL_Enter);
            this.chkTrailingSL.Leave += new System.EventHandler(this.chkTrailingSL_Leave);
            // 
            // chkCutOffAllowed
            // 
            this.chkCutOffAllowed.AutoSize = true;
            this.chkCutOffAllowed.ForeColor = System.Drawing.Color.Snow;
            this.chkCutOffAllowed.Location = new System.Drawing.Point(826, 24);
            this.chkCutOffAllowed.Name = "chkCutOffAllowed";
            this.chkCutOffAllowed.Size = new System.Drawing.Size(82, 17);
            this.chkCutOffAllowed.TabIndex = 58;
            this.chkCutOffAllowed.Text = "Cutoff Allow";
            this.chkCutOffAllowed.UseVisualStyleBackColor = true;
            this.chkCutOffAllowed.Visible = false;
            // 
            // btnMarginReq
            // 
            this.btnMarginReq.BackColor = System.Drawing.Color.Tan;
            this.btnMarginReq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMarginReq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMarginReq.Location = new System.Drawing.Point(759, 61);
            this.btnMarginReq.Name = "btnMarginReq";
            this.btnMarginReq.Size = new System.Drawing.Size(100, 24);
            this.btnMarginReq.TabIndex = 49;
            this.btnMarginReq.Text = "Margin && Chrgs";
            this.btnMarginReq.UseVisualStyleBackColor = false;
            this.btnMarginReq.Visible = false;
            this.btnMarginReq.Click += new System.EventHandler(this.btnMarginReq_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(32, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 1;
            this.label1.Tag = "";
            this.label1.Text = "E&x-Seg";
            // 
            // lblPriceFactor
            // 
            this.lblPriceFactor.AutoSize = true;
            this.lblPriceFactor.ForeColor = System.Drawing.SystemColors.Control;
            this.lblPriceFactor.Location = new System.Drawing.Point(543, 6);
            this.lblPriceFactor.Name = "lblPriceFactor";
            this.lblPriceFactor.Size = new System.Drawing.Size(0, 13);
            this.lblPriceFactor.TabIndex = 21;
            // 
            // lblMinQty
            // 
            this.lblMinQty.AutoSize = true;
            this.lblMinQty.ForeColor = System.Drawing.SystemColors.Control;
            this.lblMinQty.Location = new System.Drawing.Point(464, 6);
            this.lblMinQty.Name = "lblMinQty";
            this.lblMinQty.Size = new System.Drawing.Size(0, 13);
            this.lblMinQty.TabIndex = 19;
            this.lblMinQty.Visible = false;
            // 
            // lblInstName
            // 
            this.lblInstName.AutoSize = true;
            this.lblInstName.BackColor = System.Drawing.Color.Transparent;
            this.lblInstName.ForeColor = System.Drawing.SystemColors.Control;
            this.lblInstName.Location = new System.Drawing.Point(221, 5);
            this.lblInstName.Name = "lblInstName";
            this.lblInstName.Size = new System.Drawing.Size(55, 13);
            this.lblInstName.TabIndex = 9;
            this.lblInstName.Text = "Inst Name";
            // 
            // txtInstName
            // 
            this.txtInstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInstName.Location = new System.Drawing.Point(228, 22);
            this.txtInstName.MaxLength = 10;
            this.txtInstName.Name = "txtInstName";
            this.txtInstName.Size = new System.Drawing.Size(50, 21);
            this.txtInstName.TabIndex = 10;
            this.txtInstName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkProfitPrice
            // 
            this.chkProfitPrice.AutoSize = true;
            this.chkProfitPrice.Checked = true;
            this.chkProfitPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProfitPrice.ForeColor = System.Drawing.SystemColors.Control;
            this.chkProfitPrice.Location = new System.Drawing.Point(138, 48);
            this.chkProfitPrice.Name = "chkProfitPrice";
            this.chkProfitPrice.Size = new System.Drawing.Size(15, 14);
            this.chkProfitPrice.TabIndex = 33;
            this.chkProfitPrice.UseVisualStyleBackColor = true;
            this.chkProfitPrice.CheckedChanged += new System.EventHandler(this.chkProfitPrice_Click);
            // 
            // lblProductType
            // 
            this.lblProductType.AutoSize = true;
            this.lblProductType.BackColor = System.Drawing.Color.Transparent;
            this.lblProductType.ForeColor = System.Drawing.SystemColors.Control;
            this.lblProductType.Location = new System.Drawing.Point(2, 47);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(65, 13);
            this.lblProductType.TabIndex = 27;
            this.lblProductType.Text = "Tr&ading Acc";
            // 
            // cboProductType
            // 
            this.cboProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProductType.FormattingEnabled = true;
            this.cboProductType.Location = new System.Drawing.Point(3, 63);
            this.cboProductType.Name = "cboProductType";
            this.cboProductType.Size = new System.Drawing.Size(82, 21);
            this.cboProductType.TabIndex = 29;
            this.cboProductType.Leave += new System.EventHandler(this.cboProductType_Leave);
            // 
            // cboCpBroker
            // 
            this.cboCpBroker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCpBroker.FormattingEnabled = true;
            this.cboCpBroker.Location = new System.Drawing.Point(203, 63);
            this.cboCpBroker.Name = "cboCpBroker";
            this.cboCpBroker.Size = new System.Drawing.Size(89, 21);
            this.cboCpBroker.TabIndex = 37;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.SystemColors.Control;
            this.label3.Location = new System.Drawing.Point(115, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Type";
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.BackColor = System.Drawing.Color.Transparent;
            this.lblCategory.ForeColor = System.Drawing.SystemColors.Control;
            this.lblCategory.Location = new System.Drawing.Point(175, 5);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(49, 13);
            this.lblCategory.TabIndex = 7;
            this.lblCategory.Text = "Ca&tegory";
            // 
            // cboCategory
            // 
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Location = new System.Drawing.Point(180, 22);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(49, 21);
            this.cboCategory.TabIndex = 8;
            // 
            // lblDelvType
            // 
            this.lblDelvType.AutoSize = true;
            this.lblDelvType.BackColor = System.Drawing.Color.Transparent;
            this.lblDelvType.ForeColor = System.Drawing.SystemColors.Control;
            this.lblDelvType.Location = new System.Drawing.Point(297, 47);
            this.lblDelvType.Name = "lblDelvType";
            this.lblDelvType.Size = new System.Drawing.Size(70, 13);
            this.lblDelvType.TabIndex = 38;
            this.lblDelvType.Text = "Tra&ding Type";
            // 
            // lblDisQty
            // 
            this.lblDisQty.AutoSize = true;
            this.lblDisQty.BackColor = System.Drawing.Color.Transparent;
            this.lblDisQty.ForeColor = System.Drawing.SystemColors.Control;
            this.lblDisQty.Location = new System.Drawing.Point(92, 47);
            this.lblDisQty.Name = "lblDisQty";
            this.lblDisQty.Size = new System.Drawing.Size(41, 13);
            this.lblDisQty.TabIndex = 29;
            this.lblDisQty.Text = "&Dis Qty";
            // 
            // lblPro
            // 
            this.lblPro.AutoSize = true;
            this.lblPro.BackColor = System.Drawing.Color.Transparent;
            this.lblPro.ForeColor = System.Drawing.SystemColors.Control;
            this.lblPro.Location = new System.Drawing.Point(620, 5);
            this.lblPro.Name = "lblPro";
            this.lblPro.Size = new System.Drawing.Size(39, 13);
            this.lblPro.TabIndex = 23;
            this.lblPro.Text = "&Pro/Cli";
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.Location = new System.Drawing.Point(484, 22);
            this.txtPrice.MaxLength = 10;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(70, 21);
            this.txtPrice.TabIndex = 20;
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.txtPrice.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPrice_PreviewKeyDown);
            // 
            // lblCpBroker
            // 
            this.lblCpBroker.AutoSize = true;
            this.lblCpBroker.BackColor = System.Drawing.Color.Transparent;
            this.lblCpBroker.ForeColor = System.Drawing.SystemColors.Control;
            this.lblCpBroker.Location = new System.Drawing.Point(223, 47);
            this.lblCpBroker.Name = "lblCpBroker";
            this.lblCpBroker.Size = new System.Drawing.Size(55, 13);
            this.lblCpBroker.TabIndex = 35;
            this.lblCpBroker.Text = "CP Broker";
            // 
            // lblTrigPrice
            // 
            this.lblTrigPrice.AutoSize = true;
            this.lblTrigPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblTrigPrice.ForeColor = System.Drawing.SystemColors.Control;
            this.lblTrigPrice.Location = new System.Drawing.Point(563, 6);
            this.lblTrigPrice.Name = "lblTrigPrice";
            this.lblTrigPrice.Size = new System.Drawing.Size(52, 13);
            this.lblTrigPrice.TabIndex = 42;
            this.lblTrigPrice.Text = "Trig.Price";
            // 
            // lblValidity
            // 
            this.lblValidity.AutoSize = true;
            this.lblValidity.BackColor = System.Drawing.Color.Transparent;
            this.lblValidity.ForeColor = System.Drawing.SystemColors.Control;
            this.lblValidity.Location = new System.Drawing.Point(395, 47);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new System.Drawing.Size(40, 13);
            this.lblValidity.TabIndex = 40;
            this.lblValidity.Text = "&Validity";
            // 
            // lblUserRemarks
            // 
            this.lblUserRemarks.AutoSize = true;
            this.lblUserRemarks.BackColor = System.Drawing.Color.Transparent;
            this.lblUserRemarks.ForeColor = System.Drawing.SystemColors.Control;
            this.lblUserRemarks.Location = new System.Drawing.Point(540, 47);
            this.lblUserRemarks.Name = "lblUserRemarks";
            this.lblUserRemarks.Size = new System.Drawing.Size(74, 13);
            this.lblUserRemarks.TabIndex = 44;
            this.lblUserRemarks.Text = "User Re&marks";
            // 
            // txtUserRemarks
            // 
            this.txtUserRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUserRemarks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserRemarks.Location = new System.Drawing.Point(540, 63);
            this.txtUserRemarks.MaxLength = 50;
            this.txtUserRemarks.Name = "txtUserRemarks";
            this.txtUserRemarks.Size = new System.Drawing.Size(115, 21);
            this.txtUserRemarks.TabIndex = 46;
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubmit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmit.Location = new System.Drawing.Point(657, 61);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(54, 24);
            this.btnSubmit.TabIndex = 47;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.SubmitButton_Click);
            this.btnSubmit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SubmitButton_KeyDown);
            this.btnSubmit.Leave += new System.EventHandler(this.SubmitButton_Leave);
            // 
            // txtDisQty
            // 
            this.txtDisQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisQty.Location = new System.Drawing.Point(86, 63);
            this.txtDisQty.MaxLength = 8;
            this.txtDisQty.Name = "txtDisQty";
            this.txtDisQty.Size = new System.Drawing.Size(49, 21);
            this.txtDisQty.TabIndex = 31;
            this.txtDisQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisQty.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtDisQty_PreviewKeyDown);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Location = new System.Drawing.Point(713, 61);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(44, 24);
            this.btnClear.TabIndex = 48;
            this.btnClear.Text = "C&lear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // cboValidity
            // 
            this.cboValidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValidity.FormattingEnabled = true;
            this.cboValidity.Location = new System.Drawing.Point(388, 63);
            this.cboValidity.Name = "cboValidity";
            this.cboValidity.Size = new System.Drawing.Size(59, 21);
            this.cboValidity.TabIndex = 42;
            // 
            // txtCpBroker
            // 
            this.txtCpBroker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCpBroker.Enabled = false;
            this.txtCpBroker.Location = new System.Drawing.Point(204, 63);
            this.txtCpBroker.MaxLength = 12;
            this.txtCpBroker.Name = "txtCpBroker";
            this.txtCpBroker.Size = new System.Drawing.Size(88, 20);
            this.txtCpBroker.TabIndex = 37;
            // 
            // cboDelvType
            // 
            this.cboDelvType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDelvType.FormattingEnabled = true;
            this.cboDelvType.Location = new System.Drawing.Point(294, 63);
            this.cboDelvType.Name = "cboDelvType";
            this.cboDelvType.Size = new System.Drawing.Size(93, 21);
            this.cboDelvType.TabIndex = 40;
            // 
            // txtTrigPrice
            // 
            this.txtTrigPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrigPrice.Location = new System.Drawing.Point(554, 22);
            this.txtTrigPrice.MaxLength = 10;
            this.txtTrigPrice.Name = "txtTrigPrice";
            this.txtTrigPrice.Size = new System.Drawing.Size(60, 21);
            this.txtTrigPrice.TabIndex = 22;
            this.txtTrigPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotalQty
            // 
            this.lblTotalQty.AutoSize = true;
            this.lblTotalQty.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalQty.ForeColor = System.Drawing.SystemColors.Control;
            this.lblTotalQty.Location = new System.Drawing.Point(429, 5);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Size = new System.Drawing.Size(50, 13);
            this.lblTotalQty.TabIndex = 17;
            this.lblTotalQty.Text = "Total &Qty";
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.BackColor = System.Drawing.Color.Transparent;
            this.lblClient.ForeColor = System.Drawing.SystemColors.Control;
            this.lblClient.Location = new System.Drawing.Point(690, 5);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(33, 13);
            this.lblClient.TabIndex = 66;
            this.lblClient.Text = "Cli&ent";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCode.ForeColor = System.Drawing.SystemColors.Control;
            this.lblCode.Location = new System.Drawing.Point(220, 5);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(32, 13);
            this.lblCode.TabIndex = 11;
            this.lblCode.Text = "&Code";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblSymbol.ForeColor = System.Drawing.SystemColors.Control;
            this.lblSymbol.Location = new System.Drawing.Point(286, 5);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(41, 13);
            this.lblSymbol.TabIndex = 13;
            this.lblSymbol.Text = "&Symbol";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.ForeColor = System.Drawing.SystemColors.Control;
            this.lblPrice.Location = new System.Drawing.Point(480, 5);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(31, 13);
            this.lblPrice.TabIndex = 19;
            this.lblPrice.Text = "P&rice";
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.BackColor = System.Drawing.Color.Transparent;
            this.lblSeries.ForeColor = System.Drawing.SystemColors.Control;
            this.lblSeries.Location = new System.Drawing.Point(392, 5);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(36, 13);
            this.lblSeries.TabIndex = 15;
            this.lblSeries.Text = "Ser&ies";
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(2, 23);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(92, 21);
            this.cboExchange.TabIndex = 2;
            this.cboExchange.TabStop = false;
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCode.Location = new System.Drawing.Point(228, 22);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(50, 21);
            this.txtCode.TabIndex = 12;
            this.txtCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtClient
            // 
            this.txtClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClient.Location = new System.Drawing.Point(667, 22);
            this.txtClient.MaxLength = 21;
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(160, 21);
            this.txtClient.TabIndex = 27;
            this.txtClient.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtClient_PreviewKeyDown);
            // 
            // lblOrderBuySell
            // 
            this.lblOrderBuySell.AutoSize = true;
            this.lblOrderBuySell.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderBuySell.Location = new System.Drawing.Point(1, 6);
            this.lblOrderBuySell.Name = "lblOrderBuySell";
            this.lblOrderBuySell.Size = new System.Drawing.Size(33, 13);
            this.lblOrderBuySell.TabIndex = 1;
            this.lblOrderBuySell.Tag = "";
            this.lblOrderBuySell.Text = "SELL";
            // 
            // cboProCli
            // 
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Location = new System.Drawing.Point(613, 22);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(55, 21);
            this.cboProCli.TabIndex = 26;
            // 
            // txtTotalQty
            // 
            this.txtTotalQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalQty.Location = new System.Drawing.Point(424, 22);
            this.txtTotalQty.MaxLength = 8;
            this.txtTotalQty.Name = "txtTotalQty";
            this.txtTotalQty.Size = new System.Drawing.Size(60, 21);
            this.txtTotalQty.TabIndex = 18;
            this.txtTotalQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalQty.Leave += new System.EventHandler(this.txtTotalQty_Leave);
            // 
            // txtSeries
            // 
            this.txtSeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSeries.Location = new System.Drawing.Point(400, 22);
            this.txtSeries.MaxLength = 2;
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(24, 21);
            this.txtSeries.TabIndex = 16;
            this.txtSeries.Leave += new System.EventHandler(this.txtSeries_Leave);
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSymbol.Location = new System.Drawing.Point(278, 22);
            this.txtSymbol.MaxLength = 40;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(122, 21);
            this.txtSymbol.TabIndex = 14;
            this.txtSymbol.TextChanged += new System.EventHandler(this.txtSymbol_TextChanged);
            this.txtSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtSymbol.Leave += new System.EventHandler(this.txtSymbol_Leave);
            // 
            // cboOrderType
            // 
            this.cboOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderType.FormattingEnabled = true;
            this.cboOrderType.Location = new System.Drawing.Point(145, 22);
            this.cboOrderType.Name = "cboOrderType";
            this.cboOrderType.Size = new System.Drawing.Size(37, 21);
            this.cboOrderType.TabIndex = 6;
            // 
            // lblMpLoPrice
            // 
            this.lblMpLoPrice.AutoSize = true;
            this.lblMpLoPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblMpLoPrice.ForeColor = System.Drawing.SystemColors.Control;
            this.lblMpLoPrice.Location = new System.Drawing.Point(150, 49);
            this.lblMpLoPrice.Name = "lblMpLoPrice";
            this.lblMpLoPrice.Size = new System.Drawing.Size(58, 13);
            this.lblMpLoPrice.TabIndex = 31;
            this.lblMpLoPrice.Text = "Profit Price";
            // 
            // txtMpLoPrice
            // 
            this.txtMpLoPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMpLoPrice.Location = new System.Drawing.Point(136, 63);
            this.txtMpLoPrice.MaxLength = 8;
            this.txtMpLoPrice.Name = "txtMpLoPrice";
            this.txtMpLoPrice.Size = new System.Drawing.Size(64, 21);
            this.txtMpLoPrice.TabIndex = 33;
            this.txtMpLoPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAucNo
            // 
            this.lblAucNo.AutoSize = true;
            this.lblAucNo.BackColor = System.Drawing.Color.Transparent;
            this.lblAucNo.ForeColor = System.Drawing.SystemColors.Control;
            this.lblAucNo.Location = new System.Drawing.Point(152, 47);
            this.lblAucNo.Name = "lblAucNo";
            this.lblAucNo.Size = new System.Drawing.Size(43, 13);
            this.lblAucNo.TabIndex = 31;
            this.lblAucNo.Text = "Auc.No";
            // 
            // txtAucNo
            // 
            this.txtAucNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAucNo.Location = new System.Drawing.Point(137, 63);
            this.txtAucNo.MaxLength = 5;
            this.txtAucNo.Name = "txtAucNo";
            this.txtAucNo.Size = new System.Drawing.Size(64, 21);
            this.txtAucNo.TabIndex = 34;
            this.txtAucNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOrderDateOrDay
            // 
            this.lblOrderDateOrDay.AutoSize = true;
            this.lblOrderDateOrDay.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderDateOrDay.ForeColor = System.Drawing.SystemColors.Control;
            this.lblOrderDateOrDay.Location = new System.Drawing.Point(450, 47);
            this.lblOrderDateOrDay.Name = "lblOrderDateOrDay";
            this.lblOrderDateOrDay.Size = new System.Drawing.Size(78, 13);
            this.lblOrderDateOrDay.TabIndex = 42;
            this.lblOrderDateOrDay.Text = "DDMMMYYYY";
            // 
            // dtpOrderDateOrDay
            // 
            this.dtpOrderDateOrDay.CustomFormat = "ddMMMyyyy";
            this.dtpOrderDateOrDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOrderDateOrDay.Location = new System.Drawing.Point(449, 63);
            this.dtpOrderDateOrDay.Name = "dtpOrderDateOrDay";
            this.dtpOrderDateOrDay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpOrderDateOrDay.ShowUpDown = true;
            this.dtpOrderDateOrDay.Size = new System.Drawing.Size(88, 20);
            this.dtpOrderDateOrDay.TabIndex = 44;
            // 
            // cboEquityExch
            // 
            this.cboEquityExch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboEquityExch.FormattingEnabled = true;
            this.cboEquityExch.Location = new System.Drawing.Point(2, 23);
            this.cboEquityExch.Name = "cboEquityExch";
            this.cboEquityExch.Size = new System.Drawing.Size(92, 21);
            this.cboEquityExch.TabIndex = 12;
            this.cboEquityExch.TabStop = false;
            // 
            // toolStripOrderStatusLabel
            // 
            this.toolStripOrderStatusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripOrderStatusLabel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripOrderStatusLabel.Location = new System.Drawing.Point(0, 91);
            this.toolStripOrderStatusLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.toolStripOrderStatusLabel.Name = "toolStripOrderStatusLabel";
            this.toolStripOrderStatusLabel.ReadOnly = true;
            this.toolStripOrderStatusLabel.Size = new System.Drawing.Size(999, 21);
            this.toolStripOrderStatusLabel.TabIndex = 6;
            this.toolStripOrderStatusLabel.TabStop = false;
            this.toolStripOrderStatusLabel.Text = "";
            this.toolStripOrderStatusLabel.Leave += new System.EventHandler(this.toolStripOrderStatusLabel_Leave);
            // 
            // lblDayHighLow
            // 
            this.lblDayHighLow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDayHighLow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDayHighLow.ForeColor = System.Drawing.Color.Purple;
            this.lblDayHighLow.Location = new System.Drawing.Point(727, 94);
            this.lblDayHighLow.Name = "lblDayHighLow";
            this.lblDayHighLow.Size = new System.Drawing.Size(270, 16);
            this.lblDayHighLow.TabIndex = 11;
            this.lblDayHighLow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // OrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(999, 112);
            this.Controls.Add(this.lblDayHighLow);
            this.Controls.Add(this.EquityOrderEntryPanel);
            this.Controls.Add(this.toolStripOrderStatusLabel);
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 400);
            this.MaximizeBox = false;
            this.Name = "OrderEntry";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Order Entry";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.OrderEntry_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderEntry_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OrderEntry_FormClosed);
            this.Load += new System.EventHandler(this.OrderEntry_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderEntry_KeyDown);
            this.cxtMenuFastOrder.ResumeLayout(false);
            this.cxtMenuOrder.ResumeLayout(false);
            this.EquityOrderEntryPanel.ResumeLayout(false);
            this.EquityOrderEntryPanel.PerformLayout();
            this.pnlCombinedPrice.ResumeLayout(false);
            this.pnlCombinedPrice.PerformLayout();
            this.grpTrailingSL.ResumeLayout(false);
            this.grpTrailingSL.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
