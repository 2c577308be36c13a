/*
 * Builds the order entry window: four top-docked panels for fast equity, derivative, equity and
 * fast derivative orders, all hidden at start, whose Submit and Clear buttons share one handler
 * each.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace EltaDor.UI.Forms.Orders
{
   
    public partial class MLOrderEntry : EltaDor.UI.Forms.Base.BaseForm, EltaDor.Framework.Interfaces.ISecurityToolbar, EltaDor.Framework.Interfaces.ICustomize, EltaDor.Framework.Interfaces.ITradeForm, EltaDor.UI.Utility.IWorkspace
    {
        /// <summary>
        /// Layout is suspended on each container before its children are set and resumed at the
        /// end, so docking and sizing are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cxtMenuOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.titleBarToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cxtMenuFastOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.whatIsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.submitOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleBarToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FastOrder = new System.Windows.Forms.ToolTip(this.components);
            this.txtFastDerOrderClientCode = new System.Windows.Forms.TextBox();
            this.txtFastDerOrderInstrumentName = new System.Windows.Forms.TextBox();
            this.txtFastDerOrderSymbol = new System.Windows.Forms.TextBox();
            this.cboFastDerOrderExpiryDate = new System.Windows.Forms.ComboBox();
            this.cboFastDerOrderOptionType = new System.Windows.Forms.ComboBox();
            this.txtFastDerOrderParticipantCode = new System.Windows.Forms.TextBox();
            this.cboFastDerOrderStrikePrice = new System.Windows.Forms.ComboBox();
            this.txtFastDerOrderTotalQty = new System.Windows.Forms.TextBox();
            this.txtFastDerOrderPrice = new System.Windows.Forms.TextBox();
            this.cboFastDerOrderProCli = new System.Windows.Forms.ComboBox();
            this.txtFastEquityOrderParticipantCode = new System.Windows.Forms.TextBox();
            this.cboFastEquityExchange = new System.Windows.Forms.ComboBox();
            this.txtFastEquityOrderSymbol = new System.Windows.Forms.TextBox();
            this.txtFastEquityOrderCode = new System.Windows.Forms.TextBox();
            this.txtFastEquityOrderSecuritySeries = new System.Windows.Forms.TextBox();
            this.cboFastEquityOrderProCli = new System.Windows.Forms.ComboBox();
            this.txtFastEquityOrderQuantity = new System.Windows.Forms.TextBox();
            this.txtFastEquityOrderPrice = new System.Windows.Forms.TextBox();
            this.cboFastEquityOrderProductType = new System.Windows.Forms.ComboBox();
            this.txtFastEquityOrderClientCode = new System.Windows.Forms.TextBox();
            this.txtFastEquityOrderProtectionPercentage = new System.Windows.Forms.TextBox();
            this.txtFastDerOrderSubBroker = new System.Windows.Forms.TextBox();
            this.txtFastEquityOrderSubBroker = new System.Windows.Forms.TextBox();
            this.whatisthistip = new System.Windows.Forms.ToolTip(this.components);
            this.FastDerivativeOrderEntryPanel = new System.Windows.Forms.Panel();
            this.lblRbnExchangeEqt = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblRbnDealerEqt = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.chkWorkedDer = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.chkSolicitedDer = new System.Windows.Forms.CheckBox();
            this.txtAccountTypeDer = new System.Windows.Forms.TextBox();
            this.chkWorkedEqt = new System.Windows.Forms.CheckBox();
            this.chkSolicitedEqt = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblFastDerOrderBuySell = new System.Windows.Forms.Label();
            this.lblRatioBSEDer = new System.Windows.Forms.Label();
            this.txtBSERatioDer = new System.Windows.Forms.TextBox();
            this.cboParticipant = new System.Windows.Forms.ComboBox();
            this.txtNSERatioDer = new System.Windows.Forms.TextBox();
            this.lblAucNo = new System.Windows.Forms.Label();
            this.lblSDays = new System.Windows.Forms.Label();
            this.lblProtectionPercntageDer = new System.Windows.Forms.Label();
            this.txtProtectionPercentDer = new System.Windows.Forms.TextBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.cboDerParicipant = new System.Windows.Forms.ComboBox();
            this.txtAucNo = new System.Windows.Forms.TextBox();
            this.btnSubmitFastDerOrder = new System.Windows.Forms.Button();
            this.txtSettlementDays = new System.Windows.Forms.TextBox();
            this.rbnWorkedOrderDer = new System.Windows.Forms.RadioButton();
            this.rbnWorkedOrder = new System.Windows.Forms.RadioButton();
            this.btnParams = new System.Windows.Forms.Button();
            this.btnParameters = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.EquityOrderEntryPanel = new System.Windows.Forms.Panel();
            this.txtSalableStock = new System.Windows.Forms.TextBox();
            this.lblSalebleStock = new System.Windows.Forms.Label();
            this.lnklblSalableStock = new System.Windows.Forms.LinkLabel();
            this.label19 = new System.Windows.Forms.Label();
            this.txtOrderValEqt = new System.Windows.Forms.TextBox();
            this.lblTotalQty = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblSeries = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtTotalQty = new System.Windows.Forms.TextBox();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.ParametersPanelEquity = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblEqtNSERatio = new System.Windows.Forms.Label();
            this.grpEqtClientDetails = new System.Windows.Forms.GroupBox();
            this.lblEqtUCCCode = new System.Windows.Forms.Label();
            this.lblEqtL3Code = new System.Windows.Forms.Label();
            this.txtEqtUCCCode = new System.Windows.Forms.TextBox();
            this.txtEqtL3Code = new System.Windows.Forms.TextBox();
            this.lblEqtFamilyName = new System.Windows.Forms.Label();
            this.lblEqtFamilyCode = new System.Windows.Forms.Label();
            this.lblEqtFATeamName = new System.Windows.Forms.Label();
            this.txtEqtFamilyName = new System.Windows.Forms.TextBox();
            this.txtFamilyCode = new System.Windows.Forms.TextBox();
            this.btnEqtCliMargin = new System.Windows.Forms.Button();
            this.txtEqtFaTeamCode = new System.Windows.Forms.TextBox();
            this.lblEqtFATeamCode = new System.Windows.Forms.Label();
            this.btnViewCashFlow = new System.Windows.Forms.Button();
            this.btnViewBrokerage = new System.Windows.Forms.Button();
            this.txtEqtFaTeamName = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.lblOrderRead = new System.Windows.Forms.Label();
            this.grpbxSendTo = new System.Windows.Forms.GroupBox();
            this.rbnSendToDealerEqt = new System.Windows.Forms.RadioButton();
            this.rbnSendToExchangeEqt = new System.Windows.Forms.RadioButton();
            this.grpOrderEqt = new System.Windows.Forms.GroupBox();
            this.rbnSolicited = new System.Windows.Forms.RadioButton();
            this.chkIsANYOrder = new System.Windows.Forms.CheckBox();
            this.rbnUnsolicited = new System.Windows.Forms.RadioButton();
            this.chkPOAOrder = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.lblOrderTakenBy = new System.Windows.Forms.Label();
            this.cboOrderTakenBy = new System.Windows.Forms.ComboBox();
            this.cboOrderRead = new System.Windows.Forms.ComboBox();
            this.cboAccountType = new System.Windows.Forms.ComboBox();
            this.txtAccountType = new System.Windows.Forms.TextBox();
            this.lblEqtRatioBSE = new System.Windows.Forms.Label();
            this.txtBSERatio = new System.Windows.Forms.TextBox();
            this.txtNSERatio = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblAccountType = new System.Windows.Forms.Label();
            this.btnSubmitFAD = new System.Windows.Forms.Button();
            this.btnClearFAD = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.lblDelvType = new System.Windows.Forms.Label();
            this.lblDisQty = new System.Windows.Forms.Label();
            this.lblProductType = new System.Windows.Forms.Label();
            this.lblPro = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblProtectionPercntage = new System.Windows.Forms.Label();
            this.txtProtectionPercent = new System.Windows.Forms.TextBox();
            this.lblCpBroker = new System.Windows.Forms.Label();
            this.lblTrigPrice = new System.Windows.Forms.Label();
            this.lblValidity = new System.Windows.Forms.Label();
            this.lblUserRemarks = new System.Windows.Forms.Label();
            this.txtUserRemarks = new System.Windows.Forms.TextBox();
            this.txtDisQty = new System.Windows.Forms.TextBox();
            this.cboProductType = new System.Windows.Forms.ComboBox();
            this.txtDateOrDay = new System.Windows.Forms.TextBox();
            this.cboValidity = new System.Windows.Forms.ComboBox();
            this.txtCpBroker = new System.Windows.Forms.TextBox();
            this.cboDelvType = new System.Windows.Forms.ComboBox();
            this.txtTrigPrice = new System.Windows.Forms.TextBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblOrderBuySell = new System.Windows.Forms.Label();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.cboOrderType = new System.Windows.Forms.ComboBox();
            this.DerivativeOrderEntryPanel = new System.Windows.Forms.Panel();
            this.lblLotSize = new System.Windows.Forms.Label();
            this.txtLotSize = new System.Windows.Forms.TextBox();
            this.lblOrderValue = new System.Windows.Forms.Label();
            this.txtOrderValue = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDerOrderTotalQty = new System.Windows.Forms.TextBox();
            this.cboDerOrderOptionType = new System.Windows.Forms.ComboBox();
            this.cboDerOrderStrikePrice = new System.Windows.Forms.ComboBox();
            this.cboDerOrderExpiryDate = new System.Windows.Forms.ComboBox();
            this.txtDerOrderSymbol = new System.Windows.Forms.TextBox();
            this.txtDerOrderInstrumentName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOptionType = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblInstrumentName = new System.Windows.Forms.Label();
            this.ParametersPanelDerivative = new System.Windows.Forms.Panel();
            this.grpDerSendTo = new System.Windows.Forms.GroupBox();
            this.rbnSendToExchangeDer = new System.Windows.Forms.RadioButton();
            this.rbnSendToDealerDer = new System.Windows.Forms.RadioButton();
            this.grpDerClientDetails = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtDerUCCCode = new System.Windows.Forms.TextBox();
            this.txtDerL3Code = new System.Windows.Forms.TextBox();
            this.txtDerFamilyName = new System.Windows.Forms.TextBox();
            this.txtDerFamilyCode = new System.Windows.Forms.TextBox();
            this.txtDerFaTeamCode = new System.Windows.Forms.TextBox();
            this.btnDerClientMargin = new System.Windows.Forms.Button();
            this.txtDerFaTeamName = new System.Windows.Forms.TextBox();
            this.lblFaTeam = new System.Windows.Forms.Label();
            this.btnViewBrokerageDer = new System.Windows.Forms.Button();
            this.btnViewCashFlowDer = new System.Windows.Forms.Button();
            this.btnClearDerOrder = new System.Windows.Forms.Button();
            this.btnSubmitDerOrder = new System.Windows.Forms.Button();
            this.cboDerAccountType = new System.Windows.Forms.ComboBox();
            this.grpOrderDer = new System.Windows.Forms.GroupBox();
            this.rbnUnSolicitedDer = new System.Windows.Forms.RadioButton();
            this.chkPOAOrderDer = new System.Windows.Forms.CheckBox();
            this.rbnSolicitedDer = new System.Windows.Forms.RadioButton();
            this.lblAccountTypeDer = new System.Windows.Forms.Label();
            this.lblOrderTakenByDer = new System.Windows.Forms.Label();
            this.cboOrderTakenByDer = new System.Windows.Forms.ComboBox();
            this.lblOrderReadDer = new System.Windows.Forms.Label();
            this.cboOrderReadDer = new System.Windows.Forms.ComboBox();
            this.btnDerClearFAD = new System.Windows.Forms.Button();
            this.btnDerSubmitFAD = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblDerCategory = new System.Windows.Forms.Label();
            this.cboDerType = new System.Windows.Forms.ComboBox();
            this.cboDerCategory = new System.Windows.Forms.ComboBox();
            this.lblDerOrderProducttype = new System.Windows.Forms.Label();
            this.cboDerOrderProductType = new System.Windows.Forms.ComboBox();
            this.txtDerOrderUserRemarks = new System.Windows.Forms.TextBox();
            this.txtDerOrderDateOrDay = new System.Windows.Forms.TextBox();
            this.cboDerOrderValidity = new System.Windows.Forms.ComboBox();
            this.txtDerOrderTrigPrice = new System.Windows.Forms.TextBox();
            this.txtDerOrderCpBroker = new System.Windows.Forms.TextBox();
            this.txtDerOrderClient = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtDerOrderDisQty = new System.Windows.Forms.TextBox();
            this.cboDerOrderProCli = new System.Windows.Forms.ComboBox();
            this.txtDerOrderPrice = new System.Windows.Forms.TextBox();
            this.cboDerOrderType = new System.Windows.Forms.ComboBox();
            this.cboOrderExchangeDer = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblDerOrderBuySell = new System.Windows.Forms.Label();
            this.FastEquityOrderEntryPanel = new System.Windows.Forms.Panel();
            this.lblFastEquityOrderBuySell = new System.Windows.Forms.Label();
            this.btnSubmitFastEquityOrder = new System.Windows.Forms.Button();
            this.statBarOrderEntry = new System.Windows.Forms.StatusStrip();
            this.toolStripMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripOrderStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSubBroker = new System.Windows.Forms.Label();
            this.txtSubBroker = new System.Windows.Forms.TextBox();
            this.txtDerOrderSettlor = new System.Windows.Forms.TextBox();
            this.txtDerOrderMFQty = new System.Windows.Forms.TextBox();
            this.txtSettlor = new System.Windows.Forms.TextBox();
            this.lblSettlor = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblMFAON = new System.Windows.Forms.Label();
            this.lblCV = new System.Windows.Forms.Label();
            this.cboDerOrderCU = new System.Windows.Forms.ComboBox();
            this.cboDerOrderMinimumFillorAon = new System.Windows.Forms.ComboBox();
            this.txtDerOrderProtPercentage = new System.Windows.Forms.TextBox();
            this.txtDerOrderSubBroker = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblMFQty = new System.Windows.Forms.Label();
            this.cboDerOrderOC = new System.Windows.Forms.ComboBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.cxtMenuOrder.SuspendLayout();
            this.cxtMenuFastOrder.SuspendLayout();
            this.FastDerivativeOrderEntryPanel.SuspendLayout();
            this.EquityOrderEntryPanel.SuspendLayout();
            this.ParametersPanelEquity.SuspendLayout();
            this.grpEqtClientDetails.SuspendLayout();
            this.grpbxSendTo.SuspendLayout();
            this.grpOrderEqt.SuspendLayout();
            this.DerivativeOrderEntryPanel.SuspendLayout();
            this.ParametersPanelDerivative.SuspendLayout();
            this.grpDerSendTo.SuspendLayout();
            this.grpDerClientDetails.SuspendLayout();
            this.grpOrderDer.SuspendLayout();
            this.FastEquityOrderEntryPanel.SuspendLayout();
            this.statBarOrderEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // cxtMenuOrder
            // 
            this.cxtMenuOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleBarToolStripMenuItem2,
            this.statusBarToolStripMenuItem,
            this.labelOnToolStripMenuItem,
            this.customizeToolStripMenuItem1});
            this.cxtMenuOrder.Name = "cxtMenuOrder";
            this.cxtMenuOrder.Size = new System.Drawing.Size(131, 92);
            this.cxtMenuOrder.Opening += new System.ComponentModel.CancelEventHandler(this.cxtMenuOrder_Opening);
            // 
            // titleBarToolStripMenuItem2
            // 
            this.titleBarToolStripMenuItem2.Name = "titleBarToolStripMenuItem2";
            this.titleBarToolStripMenuItem2.Size = new System.Drawing.Size(130, 22);
            this.titleBarToolStripMenuItem2.Text = "Title Bar";
            this.titleBarToolStripMenuItem2.Click += new System.EventHandler(this.titleBarToolStripMenuItem1_Click);
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.statusBarToolStripMenuItem.Text = "Status Bar";
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.statusBarToolStripMenuItem_Click);
            // 
            // labelOnToolStripMenuItem
            // 
            this.labelOnToolStripMenuItem.Name = "labelOnToolStripMenuItem";
            this.labelOnToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.labelOnToolStripMenuItem.Text = "Label On";
            this.labelOnToolStripMenuItem.Click += new System.EventHandler(this.labelOnToolStripMenuItem_Click);
            // 
            // customizeToolStripMenuItem1
            // 
            this.customizeToolStripMenuItem1.Name = "customizeToolStripMenuItem1";
            this.customizeToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.customizeToolStripMenuItem1.Text = "Customize";
            this.customizeToolStripMenuItem1.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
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
            // FastOrder
            // 
            this.FastOrder.AutomaticDelay = 200;
            // 
            // txtFastDerOrderClientCode
            // 
            this.txtFastDerOrderClientCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFastDerOrderClientCode.Location = new System.Drawing.Point(587, 11);
            this.txtFastDerOrderClientCode.MaxLength = 15;
            this.txtFastDerOrderClientCode.Name = "txtFastDerOrderClientCode";
            this.txtFastDerOrderClientCode.Size = new System.Drawing.Size(123, 20);
            this.txtFastDerOrderClientCode.TabIndex = 9;
            this.FastOrder.SetToolTip(this.txtFastDerOrderClientCode, "Enter Client Code");
            // 
            // txtFastDerOrderInstrumentName
            // 
            this.txtFastDerOrderInstrumentName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFastDerOrderInstrumentName.Location = new System.Drawing.Point(42, 11);
            this.txtFastDerOrderInstrumentName.MaxLength = 6;
            this.txtFastDerOrderInstrumentName.Name = "txtFastDerOrderInstrumentName";
            this.txtFastDerOrderInstrumentName.Size = new System.Drawing.Size(68, 20);
            this.txtFastDerOrderInstrumentName.TabIndex = 0;
            this.FastOrder.SetToolTip(this.txtFastDerOrderInstrumentName, "Enter Instrument Name");
            // 
            // txtFastDerOrderSymbol
            // 
            this.txtFastDerOrderSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFastDerOrderSymbol.Location = new System.Drawing.Point(112, 11);
            this.txtFastDerOrderSymbol.MaxLength = 12;
            this.txtFastDerOrderSymbol.Name = "txtFastDerOrderSymbol";
            this.txtFastDerOrderSymbol.Size = new System.Drawing.Size(107, 20);
            this.txtFastDerOrderSymbol.TabIndex = 1;
            this.FastOrder.SetToolTip(this.txtFastDerOrderSymbol, "Enter Security Symbol");
            // 
            // cboFastDerOrderExpiryDate
            // 
            this.cboFastDerOrderExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFastDerOrderExpiryDate.FormattingEnabled = true;
            this.cboFastDerOrderExpiryDate.Location = new System.Drawing.Point(221, 11);
            this.cboFastDerOrderExpiryDate.Name = "cboFastDerOrderExpiryDate";
            this.cboFastDerOrderExpiryDate.Size = new System.Drawing.Size(87, 21);
            this.cboFastDerOrderExpiryDate.TabIndex = 2;
            this.FastOrder.SetToolTip(this.cboFastDerOrderExpiryDate, "Select Expiry Date");
            // 
            // cboFastDerOrderOptionType
            // 
            this.cboFastDerOrderOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFastDerOrderOptionType.FormattingEnabled = true;
            this.cboFastDerOrderOptionType.Location = new System.Drawing.Point(366, 11);
            this.cboFastDerOrderOptionType.Name = "cboFastDerOrderOptionType";
            this.cboFastDerOrderOptionType.Size = new System.Drawing.Size(39, 21);
            this.cboFastDerOrderOptionType.TabIndex = 4;
            this.FastOrder.SetToolTip(this.cboFastDerOrderOptionType, "Select Option Type");
            // 
            // txtFastDerOrderParticipantCode
            // 
            this.txtFastDerOrderParticipantCode.Enabled = false;
            this.txtFastDerOrderParticipantCode.Location = new System.Drawing.Point(482, 15);
            this.txtFastDerOrderParticipantCode.MaxLength = 12;
            this.txtFastDerOrderParticipantCode.Name = "txtFastDerOrderParticipantCode";
            this.txtFastDerOrderParticipantCode.Size = new System.Drawing.Size(62, 20);
            this.txtFastDerOrderParticipantCode.TabIndex = 10;
            this.FastOrder.SetToolTip(this.txtFastDerOrderParticipantCode, "Enter Participant Code");
            this.txtFastDerOrderParticipantCode.Visible = false;
            // 
            // cboFastDerOrderStrikePrice
            // 
            this.cboFastDerOrderStrikePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFastDerOrderStrikePrice.FormattingEnabled = true;
            this.cboFastDerOrderStrikePrice.Location = new System.Drawing.Point(310, 11);
            this.cboFastDerOrderStrikePrice.Name = "cboFastDerOrderStrikePrice";
            this.cboFastDerOrderStrikePrice.Size = new System.Drawing.Size(54, 21);
            this.cboFastDerOrderStrikePrice.TabIndex = 3;
            this.FastOrder.SetToolTip(this.cboFastDerOrderStrikePrice, "Select Strike Price");
            // 
            // txtFastDerOrderTotalQty
            // 
            this.txtFastDerOrderTotalQty.Location = new System.Drawing.Point(407, 11);
            this.txtFastDerOrderTotalQty.MaxLength = 8;
            this.txtFastDerOrderTotalQty.Name = "txtFastDerOrderTotalQty";
            this.txtFastDerOrderTotalQty.Size = new System.Drawing.Size(63, 20);
            this.txtFastDerOrderTotalQty.TabIndex = 5;
            this.txtFastDerOrderTotalQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FastOrder.SetToolTip(this.txtFastDerOrderTotalQty, "Enter Order Quantity");
            // 
            // txtFastDerOrderPrice
            // 
            this.txtFastDerOrderPrice.Location = new System.Drawing.Point(472, 11);
            this.txtFastDerOrderPrice.MaxLength = 8;
            this.txtFastDerOrderPrice.Name = "txtFastDerOrderPrice";
            this.txtFastDerOrderPrice.Size = new System.Drawing.Size(65, 20);
            this.txtFastDerOrderPrice.TabIndex = 6;
            this.txtFastDerOrderPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FastOrder.SetToolTip(this.txtFastDerOrderPrice, "Enter Order Price");
            // 
            // cboFastDerOrderProCli
            // 
            this.cboFastDerOrderProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFastDerOrderProCli.FormattingEnabled = true;
            this.cboFastDerOrderProCli.Location = new System.Drawing.Point(539, 11);
            this.cboFastDerOrderProCli.Name = "cboFastDerOrderProCli";
            this.cboFastDerOrderProCli.Size = new System.Drawing.Size(46, 21);
            this.cboFastDerOrderProCli.TabIndex = 7;
            this.FastOrder.SetToolTip(this.cboFastDerOrderProCli, "Select Pro/Cli/WHS");
            // 
            // txtFastEquityOrderParticipantCode
            // 
            this.txtFastEquityOrderParticipantCode.Enabled = false;
            this.txtFastEquityOrderParticipantCode.Location = new System.Drawing.Point(607, 420);
            this.txtFastEquityOrderParticipantCode.MaxLength = 12;
            this.txtFastEquityOrderParticipantCode.Name = "txtFastEquityOrderParticipantCode";
            this.txtFastEquityOrderParticipantCode.Size = new System.Drawing.Size(64, 20);
            this.txtFastEquityOrderParticipantCode.TabIndex = 0;
            this.FastOrder.SetToolTip(this.txtFastEquityOrderParticipantCode, "Enter Participant Code");
            this.txtFastEquityOrderParticipantCode.Visible = false;
            // 
            // cboFastEquityExchange
            // 
            this.cboFastEquityExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFastEquityExchange.FormattingEnabled = true;
            this.cboFastEquityExchange.Location = new System.Drawing.Point(44, 11);
            this.cboFastEquityExchange.Name = "cboFastEquityExchange";
            this.cboFastEquityExchange.Size = new System.Drawing.Size(57, 21);
            this.cboFastEquityExchange.TabIndex = 1;
            this.FastOrder.SetToolTip(this.cboFastEquityExchange, "Exchange Code");
            // 
            // txtFastEquityOrderSymbol
            // 
            this.txtFastEquityOrderSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFastEquityOrderSymbol.Location = new System.Drawing.Point(160, 11);
            this.txtFastEquityOrderSymbol.MaxLength = 12;
            this.txtFastEquityOrderSymbol.Name = "txtFastEquityOrderSymbol";
            this.txtFastEquityOrderSymbol.Size = new System.Drawing.Size(107, 20);
            this.txtFastEquityOrderSymbol.TabIndex = 3;
            this.FastOrder.SetToolTip(this.txtFastEquityOrderSymbol, "Enter Security Symbol");
            // 
            // txtFastEquityOrderCode
            // 
            this.txtFastEquityOrderCode.Location = new System.Drawing.Point(103, 11);
            this.txtFastEquityOrderCode.MaxLength = 10;
            this.txtFastEquityOrderCode.Name = "txtFastEquityOrderCode";
            this.txtFastEquityOrderCode.Size = new System.Drawing.Size(55, 20);
            this.txtFastEquityOrderCode.TabIndex = 2;
            this.txtFastEquityOrderCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FastOrder.SetToolTip(this.txtFastEquityOrderCode, "Code");
            // 
            // txtFastEquityOrderSecuritySeries
            // 
            this.txtFastEquityOrderSecuritySeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFastEquityOrderSecuritySeries.Location = new System.Drawing.Point(269, 11);
            this.txtFastEquityOrderSecuritySeries.MaxLength = 2;
            this.txtFastEquityOrderSecuritySeries.Name = "txtFastEquityOrderSecuritySeries";
            this.txtFastEquityOrderSecuritySeries.Size = new System.Drawing.Size(31, 20);
            this.txtFastEquityOrderSecuritySeries.TabIndex = 4;
            this.FastOrder.SetToolTip(this.txtFastEquityOrderSecuritySeries, "Enter Security Series");
            // 
            // cboFastEquityOrderProCli
            // 
            this.cboFastEquityOrderProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFastEquityOrderProCli.FormattingEnabled = true;
            this.cboFastEquityOrderProCli.Location = new System.Drawing.Point(528, 11);
            this.cboFastEquityOrderProCli.Name = "cboFastEquityOrderProCli";
            this.cboFastEquityOrderProCli.Size = new System.Drawing.Size(51, 21);
            this.cboFastEquityOrderProCli.TabIndex = 8;
            this.FastOrder.SetToolTip(this.cboFastEquityOrderProCli, "Select Pro/Cli/WHS");
            // 
            // txtFastEquityOrderQuantity
            // 
            this.txtFastEquityOrderQuantity.Location = new System.Drawing.Point(302, 11);
            this.txtFastEquityOrderQuantity.MaxLength = 8;
            this.txtFastEquityOrderQuantity.Name = "txtFastEquityOrderQuantity";
            this.txtFastEquityOrderQuantity.Size = new System.Drawing.Size(67, 20);
            this.txtFastEquityOrderQuantity.TabIndex = 5;
            this.txtFastEquityOrderQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FastOrder.SetToolTip(this.txtFastEquityOrderQuantity, "Enter Order Quantity");
            // 
            // txtFastEquityOrderPrice
            // 
            this.txtFastEquityOrderPrice.Location = new System.Drawing.Point(371, 11);
            this.txtFastEquityOrderPrice.MaxLength = 8;
            this.txtFastEquityOrderPrice.Name = "txtFastEquityOrderPrice";
            this.txtFastEquityOrderPrice.Size = new System.Drawing.Size(69, 20);
            this.txtFastEquityOrderPrice.TabIndex = 6;
            this.txtFastEquityOrderPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FastOrder.SetToolTip(this.txtFastEquityOrderPrice, "Enter Order Price");
            // 
            // cboFastEquityOrderProductType
            // 
            this.cboFastEquityOrderProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFastEquityOrderProductType.FormattingEnabled = true;
            this.cboFastEquityOrderProductType.Location = new System.Drawing.Point(442, 11);
            this.cboFastEquityOrderProductType.Name = "cboFastEquityOrderProductType";
            this.cboFastEquityOrderProductType.Size = new System.Drawing.Size(84, 21);
            this.cboFastEquityOrderProductType.TabIndex = 7;
            this.FastOrder.SetToolTip(this.cboFastEquityOrderProductType, "Type Of Order(Margin/Delivery)");
            // 
            // txtFastEquityOrderClientCode
            // 
            this.txtFastEquityOrderClientCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFastEquityOrderClientCode.Location = new System.Drawing.Point(581, 11);
            this.txtFastEquityOrderClientCode.MaxLength = 15;
            this.txtFastEquityOrderClientCode.Name = "txtFastEquityOrderClientCode";
            this.txtFastEquityOrderClientCode.Size = new System.Drawing.Size(123, 20);
            this.txtFastEquityOrderClientCode.TabIndex = 9;
            this.FastOrder.SetToolTip(this.txtFastEquityOrderClientCode, "Enter Client Code");
            // 
            // txtFastEquityOrderProtectionPercentage
            // 
            this.txtFastEquityOrderProtectionPercentage.Enabled = false;
            this.txtFastEquityOrderProtectionPercentage.Location = new System.Drawing.Point(395, 314);
            this.txtFastEquityOrderProtectionPercentage.MaxLength = 2;
            this.txtFastEquityOrderProtectionPercentage.Name = "txtFastEquityOrderProtectionPercentage";
            this.txtFastEquityOrderProtectionPercentage.Size = new System.Drawing.Size(30, 20);
            this.txtFastEquityOrderProtectionPercentage.TabIndex = 4;
            this.txtFastEquityOrderProtectionPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FastOrder.SetToolTip(this.txtFastEquityOrderProtectionPercentage, "Protection Percentage");
            this.txtFastEquityOrderProtectionPercentage.Visible = false;
            // 
            // txtFastDerOrderSubBroker
            // 
            this.txtFastDerOrderSubBroker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFastDerOrderSubBroker.Enabled = false;
            this.txtFastDerOrderSubBroker.Location = new System.Drawing.Point(317, 454);
            this.txtFastDerOrderSubBroker.MaxLength = 6;
            this.txtFastDerOrderSubBroker.Name = "txtFastDerOrderSubBroker";
            this.txtFastDerOrderSubBroker.Size = new System.Drawing.Size(66, 20);
            this.txtFastDerOrderSubBroker.TabIndex = 5;
            this.txtFastDerOrderSubBroker.TabStop = false;
            this.FastOrder.SetToolTip(this.txtFastDerOrderSubBroker, "Enter Sub Broker");
            this.txtFastDerOrderSubBroker.Visible = false;
            // 
            // txtFastEquityOrderSubBroker
            // 
            this.txtFastEquityOrderSubBroker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFastEquityOrderSubBroker.Enabled = false;
            this.txtFastEquityOrderSubBroker.Location = new System.Drawing.Point(453, 314);
            this.txtFastEquityOrderSubBroker.MaxLength = 6;
            this.txtFastEquityOrderSubBroker.Name = "txtFastEquityOrderSubBroker";
            this.txtFastEquityOrderSubBroker.Size = new System.Drawing.Size(50, 20);
            this.txtFastEquityOrderSubBroker.TabIndex = 1;
            this.txtFastEquityOrderSubBroker.TabStop = false;
            this.FastOrder.SetToolTip(this.txtFastEquityOrderSubBroker, "Enter Sub Broker ID");
            this.txtFastEquityOrderSubBroker.Visible = false;
            // 
            // whatisthistip
            // 
            this.whatisthistip.AutomaticDelay = 100;
            this.whatisthistip.AutoPopDelay = 1000;
            this.whatisthistip.InitialDelay = 100;
            this.whatisthistip.ReshowDelay = 20;
            this.whatisthistip.Popup += new System.Windows.Forms.PopupEventHandler(this.whatisthistip_Popup);
            // 
            // FastDerivativeOrderEntryPanel
            // 
            this.FastDerivativeOrderEntryPanel.AutoScroll = true;
            this.FastDerivativeOrderEntryPanel.BackColor = System.Drawing.SystemColors.Control;
            this.FastDerivativeOrderEntryPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FastDerivativeOrderEntryPanel.ContextMenuStrip = this.cxtMenuFastOrder;
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.lblRbnExchangeEqt);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.label20);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.lblRbnDealerEqt);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.label21);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.label27);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.chkWorkedDer);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.txtFastDerOrderClientCode);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.label23);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.chkSolicitedDer);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.txtAccountTypeDer);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.txtFastDerOrderInstrumentName);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.chkWorkedEqt);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.chkSolicitedEqt);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.label25);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.label24);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.label22);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.lblFastDerOrderBuySell);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.txtFastDerOrderSymbol);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.lblRatioBSEDer);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.cboFastDerOrderExpiryDate);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.txtBSERatioDer);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.cboParticipant);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.txtNSERatioDer);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.lblAucNo);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.cboFastDerOrderOptionType);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.lblSDays);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.lblProtectionPercntageDer);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.txtFastDerOrderParticipantCode);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.txtProtectionPercentDer);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.comboBox3);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.cboDerParicipant);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.cboFastDerOrderStrikePrice);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.txtFastDerOrderTotalQty);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.txtFastDerOrderPrice);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.cboFastDerOrderProCli);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.txtAucNo);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.btnSubmitFastDerOrder);
            this.FastDerivativeOrderEntryPanel.Controls.Add(this.txtSettlementDays);
            this.FastDerivativeOrderEntryPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FastDerivativeOrderEntryPanel.Location = new System.Drawing.Point(0, 388);
            this.FastDerivativeOrderEntryPanel.Name = "FastDerivativeOrderEntryPanel";
            this.FastDerivativeOrderEntryPanel.Size = new System.Drawing.Size(957, 44);
            this.FastDerivativeOrderEntryPanel.TabIndex = 3;
            this.FastDerivativeOrderEntryPanel.Visible = false;
            // 
            // lblRbnExchangeEqt
            // 
            this.lblRbnExchangeEqt.AutoSize = true;
            this.lblRbnExchangeEqt.BackColor = System.Drawing.Color.Transparent;
            this.lblRbnExchangeEqt.Location = new System.Drawing.Point(841, 19);
            this.lblRbnExchangeEqt.Margin = new System.Windows.Forms.Padding(0);
            this.lblRbnExchangeEqt.Name = "lblRbnExchangeEqt";
            this.lblRbnExchangeEqt.Size = new System.Drawing.Size(55, 13);
            this.lblRbnExchangeEqt.TabIndex = 49;
            this.lblRbnExchangeEqt.Text = "Exchange";
            this.lblRbnExchangeEqt.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(600, 12);
            this.label20.Margin = new System.Windows.Forms.Padding(0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(55, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "Exchange";
            this.label20.Visible = false;
            // 
            // lblRbnDealerEqt
            // 
            this.lblRbnDealerEqt.AutoSize = true;
            this.lblRbnDealerEqt.BackColor = System.Drawing.Color.Transparent;
            this.lblRbnDealerEqt.Location = new System.Drawing.Point(845, 11);
            this.lblRbnDealerEqt.Margin = new System.Windows.Forms.Padding(0);
            this.lblRbnDealerEqt.Name = "lblRbnDealerEqt";
            this.lblRbnDealerEqt.Size = new System.Drawing.Size(38, 13);
            this.lblRbnDealerEqt.TabIndex = 48;
            this.lblRbnDealerEqt.Text = "Dealer";
            this.lblRbnDealerEqt.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(299, 0);
            this.label21.Margin = new System.Windows.Forms.Padding(0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(38, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Dealer";
            this.label21.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point(643, 13);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(58, 13);
            this.label27.TabIndex = 4;
            this.label27.Text = "POA Order";
            this.label27.Visible = false;
            // 
            // chkWorkedDer
            // 
            this.chkWorkedDer.AutoSize = true;
            this.chkWorkedDer.Location = new System.Drawing.Point(728, 26);
            this.chkWorkedDer.Name = "chkWorkedDer";
            this.chkWorkedDer.Size = new System.Drawing.Size(64, 17);
            this.chkWorkedDer.TabIndex = 1;
            this.chkWorkedDer.Text = "Worked";
            this.chkWorkedDer.UseVisualStyleBackColor = true;
            this.chkWorkedDer.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Location = new System.Drawing.Point(743, 20);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(45, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Worked";
            this.label23.Visible = false;
            // 
            // chkSolicitedDer
            // 
            this.chkSolicitedDer.AutoSize = true;
            this.chkSolicitedDer.Location = new System.Drawing.Point(728, 9);
            this.chkSolicitedDer.Name = "chkSolicitedDer";
            this.chkSolicitedDer.Size = new System.Drawing.Size(66, 17);
            this.chkSolicitedDer.TabIndex = 3;
            this.chkSolicitedDer.Text = "Solicited";
            this.chkSolicitedDer.UseVisualStyleBackColor = true;
            this.chkSolicitedDer.Visible = false;
            // 
            // txtAccountTypeDer
            // 
            this.txtAccountTypeDer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccountTypeDer.Location = new System.Drawing.Point(780, 0);
            this.txtAccountTypeDer.MaxLength = 12;
            this.txtAccountTypeDer.Name = "txtAccountTypeDer";
            this.txtAccountTypeDer.ReadOnly = true;
            this.txtAccountTypeDer.Size = new System.Drawing.Size(37, 20);
            this.txtAccountTypeDer.TabIndex = 4;
            this.txtAccountTypeDer.Visible = false;
            // 
            // chkWorkedEqt
            // 
            this.chkWorkedEqt.AutoSize = true;
            this.chkWorkedEqt.Location = new System.Drawing.Point(728, 19);
            this.chkWorkedEqt.Name = "chkWorkedEqt";
            this.chkWorkedEqt.Size = new System.Drawing.Size(64, 17);
            this.chkWorkedEqt.TabIndex = 1;
            this.chkWorkedEqt.Text = "Worked";
            this.chkWorkedEqt.UseVisualStyleBackColor = true;
            this.chkWorkedEqt.Visible = false;
            // 
            // chkSolicitedEqt
            // 
            this.chkSolicitedEqt.AutoSize = true;
            this.chkSolicitedEqt.Location = new System.Drawing.Point(728, 26);
            this.chkSolicitedEqt.Name = "chkSolicitedEqt";
            this.chkSolicitedEqt.Size = new System.Drawing.Size(66, 17);
            this.chkSolicitedEqt.TabIndex = 3;
            this.chkSolicitedEqt.Text = "Solicited";
            this.chkSolicitedEqt.UseVisualStyleBackColor = true;
            this.chkSolicitedEqt.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Location = new System.Drawing.Point(622, 17);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(45, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Worked";
            this.label25.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Location = new System.Drawing.Point(743, 30);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(47, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Solicited";
            this.label24.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(747, 10);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(47, 13);
            this.label22.TabIndex = 2;
            this.label22.Text = "Solicited";
            this.label22.Visible = false;
            // 
            // lblFastDerOrderBuySell
            // 
            this.lblFastDerOrderBuySell.AutoSize = true;
            this.lblFastDerOrderBuySell.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblFastDerOrderBuySell.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblFastDerOrderBuySell.Location = new System.Drawing.Point(7, 15);
            this.lblFastDerOrderBuySell.Name = "lblFastDerOrderBuySell";
            this.lblFastDerOrderBuySell.Size = new System.Drawing.Size(29, 13);
            this.lblFastDerOrderBuySell.TabIndex = 14;
            this.lblFastDerOrderBuySell.Tag = "";
            this.lblFastDerOrderBuySell.Text = "BUY";
            // 
            // lblRatioBSEDer
            // 
            this.lblRatioBSEDer.AutoSize = true;
            this.lblRatioBSEDer.Location = new System.Drawing.Point(385, 6);
            this.lblRatioBSEDer.Name = "lblRatioBSEDer";
            this.lblRatioBSEDer.Size = new System.Drawing.Size(115, 13);
            this.lblRatioBSEDer.TabIndex = 2;
            this.lblRatioBSEDer.Text = "NSE Ratio   BSE Ratio";
            this.lblRatioBSEDer.Visible = false;
            // 
            // txtBSERatioDer
            // 
            this.txtBSERatioDer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBSERatioDer.Location = new System.Drawing.Point(445, 21);
            this.txtBSERatioDer.MaxLength = 3;
            this.txtBSERatioDer.Name = "txtBSERatioDer";
            this.txtBSERatioDer.Size = new System.Drawing.Size(57, 20);
            this.txtBSERatioDer.TabIndex = 4;
            this.txtBSERatioDer.Visible = false;
            // 
            // cboParticipant
            // 
            this.cboParticipant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParticipant.FormattingEnabled = true;
            this.cboParticipant.Location = new System.Drawing.Point(365, 7);
            this.cboParticipant.Name = "cboParticipant";
            this.cboParticipant.Size = new System.Drawing.Size(98, 21);
            this.cboParticipant.TabIndex = 42;
            this.cboParticipant.Visible = false;
            // 
            // txtNSERatioDer
            // 
            this.txtNSERatioDer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNSERatioDer.Location = new System.Drawing.Point(385, 21);
            this.txtNSERatioDer.MaxLength = 3;
            this.txtNSERatioDer.Name = "txtNSERatioDer";
            this.txtNSERatioDer.Size = new System.Drawing.Size(57, 20);
            this.txtNSERatioDer.TabIndex = 3;
            this.txtNSERatioDer.Visible = false;
            // 
            // lblAucNo
            // 
            this.lblAucNo.AutoSize = true;
            this.lblAucNo.BackColor = System.Drawing.Color.Transparent;
            this.lblAucNo.Location = new System.Drawing.Point(780, 5);
            this.lblAucNo.Name = "lblAucNo";
            this.lblAucNo.Size = new System.Drawing.Size(43, 13);
            this.lblAucNo.TabIndex = 27;
            this.lblAucNo.Text = "&Auc.No";
            this.lblAucNo.Visible = false;
            // 
            // lblSDays
            // 
            this.lblSDays.AutoSize = true;
            this.lblSDays.BackColor = System.Drawing.Color.Transparent;
            this.lblSDays.Location = new System.Drawing.Point(821, 5);
            this.lblSDays.Name = "lblSDays";
            this.lblSDays.Size = new System.Drawing.Size(44, 13);
            this.lblSDays.TabIndex = 29;
            this.lblSDays.Text = "S&t.Days";
            this.lblSDays.Visible = false;
            // 
            // lblProtectionPercntageDer
            // 
            this.lblProtectionPercntageDer.AutoSize = true;
            this.lblProtectionPercntageDer.BackColor = System.Drawing.Color.Transparent;
            this.lblProtectionPercntageDer.Location = new System.Drawing.Point(626, 9);
            this.lblProtectionPercntageDer.Name = "lblProtectionPercntageDer";
            this.lblProtectionPercntageDer.Size = new System.Drawing.Size(34, 13);
            this.lblProtectionPercntageDer.TabIndex = 41;
            this.lblProtectionPercntageDer.Text = "Pro&t%";
            this.lblProtectionPercntageDer.Visible = false;
            // 
            // txtProtectionPercentDer
            // 
            this.txtProtectionPercentDer.Location = new System.Drawing.Point(629, 28);
            this.txtProtectionPercentDer.MaxLength = 5;
            this.txtProtectionPercentDer.Name = "txtProtectionPercentDer";
            this.txtProtectionPercentDer.Size = new System.Drawing.Size(44, 20);
            this.txtProtectionPercentDer.TabIndex = 42;
            this.txtProtectionPercentDer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProtectionPercentDer.Visible = false;
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Enabled = false;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(555, 14);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(69, 21);
            this.comboBox3.TabIndex = 11;
            this.comboBox3.Visible = false;
            // 
            // cboDerParicipant
            // 
            this.cboDerParicipant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerParicipant.FormattingEnabled = true;
            this.cboDerParicipant.Location = new System.Drawing.Point(202, 16);
            this.cboDerParicipant.Name = "cboDerParicipant";
            this.cboDerParicipant.Size = new System.Drawing.Size(98, 21);
            this.cboDerParicipant.TabIndex = 15;
            this.cboDerParicipant.Visible = false;
            // 
            // txtAucNo
            // 
            this.txtAucNo.Location = new System.Drawing.Point(776, 21);
            this.txtAucNo.MaxLength = 5;
            this.txtAucNo.Name = "txtAucNo";
            this.txtAucNo.Size = new System.Drawing.Size(50, 20);
            this.txtAucNo.TabIndex = 28;
            this.txtAucNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAucNo.Visible = false;
            // 
            // btnSubmitFastDerOrder
            // 
            this.btnSubmitFastDerOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubmitFastDerOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmitFastDerOrder.Location = new System.Drawing.Point(639, 12);
            this.btnSubmitFastDerOrder.Name = "btnSubmitFastDerOrder";
            this.btnSubmitFastDerOrder.Size = new System.Drawing.Size(60, 20);
            this.btnSubmitFastDerOrder.TabIndex = 13;
            this.btnSubmitFastDerOrder.TabStop = false;
            this.btnSubmitFastDerOrder.Text = "Submit";
            this.btnSubmitFastDerOrder.UseVisualStyleBackColor = false;
            this.btnSubmitFastDerOrder.Click += new System.EventHandler(this.SubmitButton_Click);
            this.btnSubmitFastDerOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SubmitButton_KeyDown);
            this.btnSubmitFastDerOrder.Leave += new System.EventHandler(this.SubmitButton_Leave);
            // 
            // txtSettlementDays
            // 
            this.txtSettlementDays.Location = new System.Drawing.Point(828, 21);
            this.txtSettlementDays.MaxLength = 1;
            this.txtSettlementDays.Name = "txtSettlementDays";
            this.txtSettlementDays.Size = new System.Drawing.Size(27, 20);
            this.txtSettlementDays.TabIndex = 30;
            this.txtSettlementDays.Visible = false;
            // 
            // rbnWorkedOrderDer
            // 
            this.rbnWorkedOrderDer.AutoSize = true;
            this.rbnWorkedOrderDer.Checked = true;
            this.rbnWorkedOrderDer.Location = new System.Drawing.Point(392, 511);
            this.rbnWorkedOrderDer.Name = "rbnWorkedOrderDer";
            this.rbnWorkedOrderDer.Size = new System.Drawing.Size(14, 13);
            this.rbnWorkedOrderDer.TabIndex = 0;
            this.rbnWorkedOrderDer.TabStop = true;
            this.rbnWorkedOrderDer.UseVisualStyleBackColor = true;
            this.rbnWorkedOrderDer.Visible = false;
            // 
            // rbnWorkedOrder
            // 
            this.rbnWorkedOrder.AutoSize = true;
            this.rbnWorkedOrder.Checked = true;
            this.rbnWorkedOrder.Location = new System.Drawing.Point(291, 524);
            this.rbnWorkedOrder.Name = "rbnWorkedOrder";
            this.rbnWorkedOrder.Size = new System.Drawing.Size(14, 13);
            this.rbnWorkedOrder.TabIndex = 0;
            this.rbnWorkedOrder.TabStop = true;
            this.rbnWorkedOrder.UseVisualStyleBackColor = true;
            this.rbnWorkedOrder.Visible = false;
            // 
            // btnParams
            // 
            this.btnParams.ForeColor = System.Drawing.Color.Black;
            this.btnParams.Location = new System.Drawing.Point(734, 410);
            this.btnParams.Name = "btnParams";
            this.btnParams.Size = new System.Drawing.Size(47, 25);
            this.btnParams.TabIndex = 41;
            this.btnParams.Text = "Parms";
            this.btnParams.UseVisualStyleBackColor = true;
            this.btnParams.Visible = false;
            this.btnParams.Click += new System.EventHandler(this.btnParams_Click);
            // 
            // btnParameters
            // 
            this.btnParameters.ForeColor = System.Drawing.Color.Black;
            this.btnParameters.Location = new System.Drawing.Point(707, 499);
            this.btnParameters.Name = "btnParameters";
            this.btnParameters.Size = new System.Drawing.Size(47, 25);
            this.btnParameters.TabIndex = 32;
            this.btnParameters.Text = "Parms";
            this.btnParameters.UseVisualStyleBackColor = true;
            this.btnParameters.Visible = false;
            this.btnParameters.Click += new System.EventHandler(this.btnParameters_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Enabled = false;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(544, 420);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(50, 21);
            this.comboBox1.TabIndex = 7;
            this.comboBox1.Visible = false;
            // 
            // EquityOrderEntryPanel
            // 
            this.EquityOrderEntryPanel.AutoScroll = true;
            this.EquityOrderEntryPanel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.EquityOrderEntryPanel.ContextMenuStrip = this.cxtMenuOrder;
            this.EquityOrderEntryPanel.Controls.Add(this.txtSalableStock);
            this.EquityOrderEntryPanel.Controls.Add(this.lblSalebleStock);
            this.EquityOrderEntryPanel.Controls.Add(this.lnklblSalableStock);
            this.EquityOrderEntryPanel.Controls.Add(this.label19);
            this.EquityOrderEntryPanel.Controls.Add(this.txtOrderValEqt);
            this.EquityOrderEntryPanel.Controls.Add(this.lblTotalQty);
            this.EquityOrderEntryPanel.Controls.Add(this.lblCode);
            this.EquityOrderEntryPanel.Controls.Add(this.lblSymbol);
            this.EquityOrderEntryPanel.Controls.Add(this.lblSeries);
            this.EquityOrderEntryPanel.Controls.Add(this.txtCode);
            this.EquityOrderEntryPanel.Controls.Add(this.txtTotalQty);
            this.EquityOrderEntryPanel.Controls.Add(this.txtSeries);
            this.EquityOrderEntryPanel.Controls.Add(this.txtSymbol);
            this.EquityOrderEntryPanel.Controls.Add(this.ParametersPanelEquity);
            this.EquityOrderEntryPanel.Controls.Add(this.btnSubmitFAD);
            this.EquityOrderEntryPanel.Controls.Add(this.btnClearFAD);
            this.EquityOrderEntryPanel.Controls.Add(this.label28);
            this.EquityOrderEntryPanel.Controls.Add(this.label10);
            this.EquityOrderEntryPanel.Controls.Add(this.label3);
            this.EquityOrderEntryPanel.Controls.Add(this.cboType);
            this.EquityOrderEntryPanel.Controls.Add(this.lblCategory);
            this.EquityOrderEntryPanel.Controls.Add(this.cboCategory);
            this.EquityOrderEntryPanel.Controls.Add(this.lblDelvType);
            this.EquityOrderEntryPanel.Controls.Add(this.lblDisQty);
            this.EquityOrderEntryPanel.Controls.Add(this.lblProductType);
            this.EquityOrderEntryPanel.Controls.Add(this.lblPro);
            this.EquityOrderEntryPanel.Controls.Add(this.txtPrice);
            this.EquityOrderEntryPanel.Controls.Add(this.lblProtectionPercntage);
            this.EquityOrderEntryPanel.Controls.Add(this.txtProtectionPercent);
            this.EquityOrderEntryPanel.Controls.Add(this.lblCpBroker);
            this.EquityOrderEntryPanel.Controls.Add(this.lblTrigPrice);
            this.EquityOrderEntryPanel.Controls.Add(this.lblValidity);
            this.EquityOrderEntryPanel.Controls.Add(this.lblUserRemarks);
            this.EquityOrderEntryPanel.Controls.Add(this.txtUserRemarks);
            this.EquityOrderEntryPanel.Controls.Add(this.txtDisQty);
            this.EquityOrderEntryPanel.Controls.Add(this.cboProductType);
            this.EquityOrderEntryPanel.Controls.Add(this.txtDateOrDay);
            this.EquityOrderEntryPanel.Controls.Add(this.cboValidity);
            this.EquityOrderEntryPanel.Controls.Add(this.txtCpBroker);
            this.EquityOrderEntryPanel.Controls.Add(this.cboDelvType);
            this.EquityOrderEntryPanel.Controls.Add(this.txtTrigPrice);
            this.EquityOrderEntryPanel.Controls.Add(this.lblClient);
            this.EquityOrderEntryPanel.Controls.Add(this.lblOrderType);
            this.EquityOrderEntryPanel.Controls.Add(this.lblPrice);
            this.EquityOrderEntryPanel.Controls.Add(this.cboExchange);
            this.EquityOrderEntryPanel.Controls.Add(this.txtClient);
            this.EquityOrderEntryPanel.Controls.Add(this.lblOrderBuySell);
            this.EquityOrderEntryPanel.Controls.Add(this.cboProCli);
            this.EquityOrderEntryPanel.Controls.Add(this.cboOrderType);
            this.EquityOrderEntryPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.EquityOrderEntryPanel.Location = new System.Drawing.Point(0, 215);
            this.EquityOrderEntryPanel.Name = "EquityOrderEntryPanel";
            this.EquityOrderEntryPanel.Size = new System.Drawing.Size(957, 173);
            this.EquityOrderEntryPanel.TabIndex = 2;
            this.EquityOrderEntryPanel.Visible = false;
            // 
            // txtSalableStock
            // 
            this.txtSalableStock.Location = new System.Drawing.Point(560, 62);
            this.txtSalableStock.MaxLength = 8;
            this.txtSalableStock.Name = "txtSalableStock";
            this.txtSalableStock.ReadOnly = true;
            this.txtSalableStock.Size = new System.Drawing.Size(65, 20);
            this.txtSalableStock.TabIndex = 52;
            this.txtSalableStock.TabStop = false;
            this.txtSalableStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSalebleStock
            // 
            this.lblSalebleStock.AutoSize = true;
            this.lblSalebleStock.Location = new System.Drawing.Point(556, 46);
            this.lblSalebleStock.Name = "lblSalebleStock";
            this.lblSalebleStock.Size = new System.Drawing.Size(73, 13);
            this.lblSalebleStock.TabIndex = 51;
            this.lblSalebleStock.Text = "Salable Stock";
            // 
            // lnklblSalableStock
            // 
            this.lnklblSalableStock.BackColor = System.Drawing.SystemColors.Control;
            this.lnklblSalableStock.DisabledLinkColor = System.Drawing.SystemColors.Control;
            this.lnklblSalableStock.Location = new System.Drawing.Point(560, 62);
            this.lnklblSalableStock.Name = "lnklblSalableStock";
            this.lnklblSalableStock.Size = new System.Drawing.Size(63, 19);
            this.lnklblSalableStock.TabIndex = 50;
            this.lnklblSalableStock.TabStop = true;
            this.lnklblSalableStock.Text = "00";
            this.lnklblSalableStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnklblSalableStock.Visible = false;
            this.lnklblSalableStock.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblSalableStock_LinkClicked);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(493, 46);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(63, 13);
            this.label19.TabIndex = 48;
            this.label19.Text = "Order Value";
            // 
            // txtOrderValEqt
            // 
            this.txtOrderValEqt.Location = new System.Drawing.Point(489, 62);
            this.txtOrderValEqt.MaxLength = 8;
            this.txtOrderValEqt.Name = "txtOrderValEqt";
            this.txtOrderValEqt.ReadOnly = true;
            this.txtOrderValEqt.Size = new System.Drawing.Size(70, 20);
            this.txtOrderValEqt.TabIndex = 49;
            this.txtOrderValEqt.TabStop = false;
            this.txtOrderValEqt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotalQty
            // 
            this.lblTotalQty.AutoSize = true;
            this.lblTotalQty.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalQty.Location = new System.Drawing.Point(430, 4);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Size = new System.Drawing.Size(50, 13);
            this.lblTotalQty.TabIndex = 13;
            this.lblTotalQty.Text = "Total &Qty";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.BackColor = System.Drawing.Color.Transparent;
            this.lblCode.Location = new System.Drawing.Point(243, 4);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(32, 13);
            this.lblCode.TabIndex = 7;
            this.lblCode.Text = "&Code";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblSymbol.Location = new System.Drawing.Point(319, 4);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(41, 13);
            this.lblSymbol.TabIndex = 9;
            this.lblSymbol.Text = "Sym&bol";
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.BackColor = System.Drawing.Color.Transparent;
            this.lblSeries.Location = new System.Drawing.Point(389, 4);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(36, 13);
            this.lblSeries.TabIndex = 11;
            this.lblSeries.Text = "&Series";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(233, 21);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(52, 20);
            this.txtCode.TabIndex = 8;
            this.txtCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalQty
            // 
            this.txtTotalQty.Location = new System.Drawing.Point(422, 21);
            this.txtTotalQty.MaxLength = 8;
            this.txtTotalQty.Name = "txtTotalQty";
            this.txtTotalQty.Size = new System.Drawing.Size(67, 20);
            this.txtTotalQty.TabIndex = 14;
            this.txtTotalQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSeries
            // 
            this.txtSeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeries.Location = new System.Drawing.Point(394, 21);
            this.txtSeries.MaxLength = 2;
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(27, 20);
            this.txtSeries.TabIndex = 12;
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(286, 21);
            this.txtSymbol.MaxLength = 12;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(107, 20);
            this.txtSymbol.TabIndex = 10;
            // 
            // ParametersPanelEquity
            // 
            this.ParametersPanelEquity.Controls.Add(this.btnRefresh);
            this.ParametersPanelEquity.Controls.Add(this.lblEqtNSERatio);
            this.ParametersPanelEquity.Controls.Add(this.grpEqtClientDetails);
            this.ParametersPanelEquity.Controls.Add(this.btnSubmit);
            this.ParametersPanelEquity.Controls.Add(this.lblOrderRead);
            this.ParametersPanelEquity.Controls.Add(this.grpbxSendTo);
            this.ParametersPanelEquity.Controls.Add(this.grpOrderEqt);
            this.ParametersPanelEquity.Controls.Add(this.lblOrderTakenBy);
            this.ParametersPanelEquity.Controls.Add(this.cboOrderTakenBy);
            this.ParametersPanelEquity.Controls.Add(this.cboOrderRead);
            this.ParametersPanelEquity.Controls.Add(this.cboAccountType);
            this.ParametersPanelEquity.Controls.Add(this.txtAccountType);
            this.ParametersPanelEquity.Controls.Add(this.lblEqtRatioBSE);
            this.ParametersPanelEquity.Controls.Add(this.txtBSERatio);
            this.ParametersPanelEquity.Controls.Add(this.txtNSERatio);
            this.ParametersPanelEquity.Controls.Add(this.btnClear);
            this.ParametersPanelEquity.Controls.Add(this.lblAccountType);
            this.ParametersPanelEquity.Location = new System.Drawing.Point(4, 81);
            this.ParametersPanelEquity.Name = "ParametersPanelEquity";
            this.ParametersPanelEquity.Size = new System.Drawing.Size(815, 92);
            this.ParametersPanelEquity.TabIndex = 47;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackgroundImage = global::EltaDor.UI.Properties.Resources.refreshimg;
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRefresh.Location = new System.Drawing.Point(792, 46);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(21, 24);
            this.btnRefresh.TabIndex = 52;
            this.btnRefresh.Text = "button1";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Visible = false;
            // 
            // lblEqtNSERatio
            // 
            this.lblEqtNSERatio.AutoSize = true;
            this.lblEqtNSERatio.Location = new System.Drawing.Point(94, 52);
            this.lblEqtNSERatio.Name = "lblEqtNSERatio";
            this.lblEqtNSERatio.Size = new System.Drawing.Size(57, 13);
            this.lblEqtNSERatio.TabIndex = 2;
            this.lblEqtNSERatio.Text = "NSE Ratio";
            // 
            // grpEqtClientDetails
            // 
            this.grpEqtClientDetails.Controls.Add(this.lblEqtUCCCode);
            this.grpEqtClientDetails.Controls.Add(this.lblEqtL3Code);
            this.grpEqtClientDetails.Controls.Add(this.txtEqtUCCCode);
            this.grpEqtClientDetails.Controls.Add(this.txtEqtL3Code);
            this.grpEqtClientDetails.Controls.Add(this.lblEqtFamilyName);
            this.grpEqtClientDetails.Controls.Add(this.lblEqtFamilyCode);
            this.grpEqtClientDetails.Controls.Add(this.lblEqtFATeamName);
            this.grpEqtClientDetails.Controls.Add(this.txtEqtFamilyName);
            this.grpEqtClientDetails.Controls.Add(this.txtFamilyCode);
            this.grpEqtClientDetails.Controls.Add(this.btnEqtCliMargin);
            this.grpEqtClientDetails.Controls.Add(this.txtEqtFaTeamCode);
            this.grpEqtClientDetails.Controls.Add(this.lblEqtFATeamCode);
            this.grpEqtClientDetails.Controls.Add(this.btnViewCashFlow);
            this.grpEqtClientDetails.Controls.Add(this.btnViewBrokerage);
            this.grpEqtClientDetails.Controls.Add(this.txtEqtFaTeamName);
            this.grpEqtClientDetails.ForeColor = System.Drawing.Color.White;
            this.grpEqtClientDetails.Location = new System.Drawing.Point(0, -2);
            this.grpEqtClientDetails.Margin = new System.Windows.Forms.Padding(0);
            this.grpEqtClientDetails.Name = "grpEqtClientDetails";
            this.grpEqtClientDetails.Size = new System.Drawing.Size(812, 48);
            this.grpEqtClientDetails.TabIndex = 0;
            this.grpEqtClientDetails.TabStop = false;
            this.grpEqtClientDetails.Text = "Client Details";
            // 
            // lblEqtUCCCode
            // 
            this.lblEqtUCCCode.AutoSize = true;
            this.lblEqtUCCCode.Location = new System.Drawing.Point(482, 12);
            this.lblEqtUCCCode.Name = "lblEqtUCCCode";
            this.lblEqtUCCCode.Size = new System.Drawing.Size(57, 13);
            this.lblEqtUCCCode.TabIndex = 10;
            this.lblEqtUCCCode.Text = "UCC Code";
            // 
            // lblEqtL3Code
            // 
            this.lblEqtL3Code.AutoSize = true;
            this.lblEqtL3Code.Location = new System.Drawing.Point(388, 12);
            this.lblEqtL3Code.Name = "lblEqtL3Code";
            this.lblEqtL3Code.Size = new System.Drawing.Size(47, 13);
            this.lblEqtL3Code.TabIndex = 8;
            this.lblEqtL3Code.Text = "L3 Code";
            // 
            // txtEqtUCCCode
            // 
            this.txtEqtUCCCode.Enabled = false;
            this.txtEqtUCCCode.Location = new System.Drawing.Point(462, 25);
            this.txtEqtUCCCode.MaxLength = 8;
            this.txtEqtUCCCode.Name = "txtEqtUCCCode";
            this.txtEqtUCCCode.ReadOnly = true;
            this.txtEqtUCCCode.Size = new System.Drawing.Size(97, 20);
            this.txtEqtUCCCode.TabIndex = 11;
            this.txtEqtUCCCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtEqtL3Code
            // 
            this.txtEqtL3Code.Enabled = false;
            this.txtEqtL3Code.Location = new System.Drawing.Point(363, 25);
            this.txtEqtL3Code.MaxLength = 8;
            this.txtEqtL3Code.Name = "txtEqtL3Code";
            this.txtEqtL3Code.ReadOnly = true;
            this.txtEqtL3Code.Size = new System.Drawing.Size(97, 20);
            this.txtEqtL3Code.TabIndex = 9;
            this.txtEqtL3Code.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblEqtFamilyName
            // 
            this.lblEqtFamilyName.AutoSize = true;
            this.lblEqtFamilyName.Location = new System.Drawing.Point(280, 12);
            this.lblEqtFamilyName.Name = "lblEqtFamilyName";
            this.lblEqtFamilyName.Size = new System.Drawing.Size(67, 13);
            this.lblEqtFamilyName.TabIndex = 6;
            this.lblEqtFamilyName.Text = "Family Name";
            // 
            // lblEqtFamilyCode
            // 
            this.lblEqtFamilyCode.AutoSize = true;
            this.lblEqtFamilyCode.Location = new System.Drawing.Point(189, 12);
            this.lblEqtFamilyCode.Name = "lblEqtFamilyCode";
            this.lblEqtFamilyCode.Size = new System.Drawing.Size(64, 13);
            this.lblEqtFamilyCode.TabIndex = 4;
            this.lblEqtFamilyCode.Text = "Family Code";
            // 
            // lblEqtFATeamName
            // 
            this.lblEqtFATeamName.AutoSize = true;
            this.lblEqtFATeamName.Location = new System.Drawing.Point(94, 12);
            this.lblEqtFATeamName.Name = "lblEqtFATeamName";
            this.lblEqtFATeamName.Size = new System.Drawing.Size(81, 13);
            this.lblEqtFATeamName.TabIndex = 2;
            this.lblEqtFATeamName.Text = "FA-Team Name";
            // 
            // txtEqtFamilyName
            // 
            this.txtEqtFamilyName.Enabled = false;
            this.txtEqtFamilyName.Location = new System.Drawing.Point(265, 25);
            this.txtEqtFamilyName.MaxLength = 8;
            this.txtEqtFamilyName.Name = "txtEqtFamilyName";
            this.txtEqtFamilyName.ReadOnly = true;
            this.txtEqtFamilyName.Size = new System.Drawing.Size(97, 20);
            this.txtEqtFamilyName.TabIndex = 7;
            this.txtEqtFamilyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtFamilyCode
            // 
            this.txtFamilyCode.Enabled = false;
            this.txtFamilyCode.Location = new System.Drawing.Point(178, 25);
            this.txtFamilyCode.MaxLength = 8;
            this.txtFamilyCode.Name = "txtFamilyCode";
            this.txtFamilyCode.ReadOnly = true;
            this.txtFamilyCode.Size = new System.Drawing.Size(86, 20);
            this.txtFamilyCode.TabIndex = 5;
            this.txtFamilyCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnEqtCliMargin
            // 
            this.btnEqtCliMargin.AutoSize = true;
            this.btnEqtCliMargin.BackColor = System.Drawing.SystemColors.Control;
            this.btnEqtCliMargin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEqtCliMargin.Location = new System.Drawing.Point(564, 22);
            this.btnEqtCliMargin.Margin = new System.Windows.Forms.Padding(0);
            this.btnEqtCliMargin.Name = "btnEqtCliMargin";
            this.btnEqtCliMargin.Size = new System.Drawing.Size(78, 23);
            this.btnEqtCliMargin.TabIndex = 12;
            this.btnEqtCliMargin.Text = "Client Margin";
            this.btnEqtCliMargin.UseVisualStyleBackColor = false;
            this.btnEqtCliMargin.Click += new System.EventHandler(this.ClientMargin_Click);
            // 
            // txtEqtFaTeamCode
            // 
            this.txtEqtFaTeamCode.Enabled = false;
            this.txtEqtFaTeamCode.Location = new System.Drawing.Point(4, 25);
            this.txtEqtFaTeamCode.MaxLength = 8;
            this.txtEqtFaTeamCode.Name = "txtEqtFaTeamCode";
            this.txtEqtFaTeamCode.ReadOnly = true;
            this.txtEqtFaTeamCode.Size = new System.Drawing.Size(86, 20);
            this.txtEqtFaTeamCode.TabIndex = 1;
            this.txtEqtFaTeamCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblEqtFATeamCode
            // 
            this.lblEqtFATeamCode.AutoSize = true;
            this.lblEqtFATeamCode.Location = new System.Drawing.Point(8, 12);
            this.lblEqtFATeamCode.Name = "lblEqtFATeamCode";
            this.lblEqtFATeamCode.Size = new System.Drawing.Size(78, 13);
            this.lblEqtFATeamCode.TabIndex = 0;
            this.lblEqtFATeamCode.Text = "FA-Team Code";
            // 
            // btnViewCashFlow
            // 
            this.btnViewCashFlow.AutoSize = true;
            this.btnViewCashFlow.BackColor = System.Drawing.SystemColors.Control;
            this.btnViewCashFlow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnViewCashFlow.Location = new System.Drawing.Point(717, 22);
            this.btnViewCashFlow.Name = "btnViewCashFlow";
            this.btnViewCashFlow.Size = new System.Drawing.Size(92, 23);
            this.btnViewCashFlow.TabIndex = 14;
            this.btnViewCashFlow.Text = "View Cash &Flow";
            this.btnViewCashFlow.UseVisualStyleBackColor = false;
            this.btnViewCashFlow.Click += new System.EventHandler(this.btnViewCashFlow_Click);
            // 
            // btnViewBrokerage
            // 
            this.btnViewBrokerage.AutoSize = true;
            this.btnViewBrokerage.BackColor = System.Drawing.SystemColors.Control;
            this.btnViewBrokerage.Enabled = false;
            this.btnViewBrokerage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnViewBrokerage.Location = new System.Drawing.Point(642, 22);
            this.btnViewBrokerage.Name = "btnViewBrokerage";
            this.btnViewBrokerage.Size = new System.Drawing.Size(74, 23);
            this.btnViewBrokerage.TabIndex = 13;
            this.btnViewBrokerage.Text = "Vie&w Brokrg";
            this.btnViewBrokerage.UseVisualStyleBackColor = false;
            this.btnViewBrokerage.Click += new System.EventHandler(this.btnViewBrokerage_Click);
            // 
            // txtEqtFaTeamName
            // 
            this.txtEqtFaTeamName.Enabled = false;
            this.txtEqtFaTeamName.Location = new System.Drawing.Point(91, 25);
            this.txtEqtFaTeamName.MaxLength = 8;
            this.txtEqtFaTeamName.Name = "txtEqtFaTeamName";
            this.txtEqtFaTeamName.ReadOnly = true;
            this.txtEqtFaTeamName.Size = new System.Drawing.Size(86, 20);
            this.txtEqtFaTeamName.TabIndex = 3;
            this.txtEqtFaTeamName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmit.Location = new System.Drawing.Point(671, 66);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(69, 23);
            this.btnSubmit.TabIndex = 13;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.SubmitButton_Click);
            this.btnSubmit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SubmitButton_KeyDown);
            this.btnSubmit.Leave += new System.EventHandler(this.SubmitButton_Leave);
            // 
            // lblOrderRead
            // 
            this.lblOrderRead.AutoSize = true;
            this.lblOrderRead.Location = new System.Drawing.Point(230, 52);
            this.lblOrderRead.Name = "lblOrderRead";
            this.lblOrderRead.Size = new System.Drawing.Size(62, 13);
            this.lblOrderRead.TabIndex = 6;
            this.lblOrderRead.Text = "Order Read";
            // 
            // grpbxSendTo
            // 
            this.grpbxSendTo.Controls.Add(this.rbnSendToDealerEqt);
            this.grpbxSendTo.Controls.Add(this.rbnSendToExchangeEqt);
            this.grpbxSendTo.ForeColor = System.Drawing.Color.White;
            this.grpbxSendTo.Location = new System.Drawing.Point(0, 46);
            this.grpbxSendTo.Margin = new System.Windows.Forms.Padding(0);
            this.grpbxSendTo.Name = "grpbxSendTo";
            this.grpbxSendTo.Size = new System.Drawing.Size(84, 43);
            this.grpbxSendTo.TabIndex = 1;
            this.grpbxSendTo.TabStop = false;
            this.grpbxSendTo.Text = "&Send To";
            // 
            // rbnSendToDealerEqt
            // 
            this.rbnSendToDealerEqt.AutoSize = true;
            this.rbnSendToDealerEqt.Checked = true;
            this.rbnSendToDealerEqt.Location = new System.Drawing.Point(4, 11);
            this.rbnSendToDealerEqt.Margin = new System.Windows.Forms.Padding(0);
            this.rbnSendToDealerEqt.Name = "rbnSendToDealerEqt";
            this.rbnSendToDealerEqt.Size = new System.Drawing.Size(56, 17);
            this.rbnSendToDealerEqt.TabIndex = 0;
            this.rbnSendToDealerEqt.TabStop = true;
            this.rbnSendToDealerEqt.Text = "&Dealer";
            this.rbnSendToDealerEqt.UseVisualStyleBackColor = true;
            this.rbnSendToDealerEqt.CheckedChanged += new System.EventHandler(this.rbnSendToDealerEqt_CheckedChanged);
            // 
            // rbnSendToExchangeEqt
            // 
            this.rbnSendToExchangeEqt.AutoSize = true;
            this.rbnSendToExchangeEqt.Location = new System.Drawing.Point(4, 25);
            this.rbnSendToExchangeEqt.Margin = new System.Windows.Forms.Padding(0);
            this.rbnSendToExchangeEqt.Name = "rbnSendToExchangeEqt";
            this.rbnSendToExchangeEqt.Size = new System.Drawing.Size(73, 17);
            this.rbnSendToExchangeEqt.TabIndex = 1;
            this.rbnSendToExchangeEqt.TabStop = true;
            this.rbnSendToExchangeEqt.Text = "E&xchange";
            this.rbnSendToExchangeEqt.UseVisualStyleBackColor = true;
            this.rbnSendToExchangeEqt.CheckedChanged += new System.EventHandler(this.rbnSendToExchangeEqt_CheckedChanged);
            // 
            // grpOrderEqt
            // 
            this.grpOrderEqt.Controls.Add(this.rbnSolicited);
            this.grpOrderEqt.Controls.Add(this.chkIsANYOrder);
            this.grpOrderEqt.Controls.Add(this.rbnUnsolicited);
            this.grpOrderEqt.Controls.Add(this.chkPOAOrder);
            this.grpOrderEqt.Controls.Add(this.label26);
            this.grpOrderEqt.ForeColor = System.Drawing.Color.White;
            this.grpOrderEqt.Location = new System.Drawing.Point(480, 46);
            this.grpOrderEqt.Margin = new System.Windows.Forms.Padding(0);
            this.grpOrderEqt.Name = "grpOrderEqt";
            this.grpOrderEqt.Size = new System.Drawing.Size(169, 43);
            this.grpOrderEqt.TabIndex = 12;
            this.grpOrderEqt.TabStop = false;
            this.grpOrderEqt.Text = "Order";
            // 
            // rbnSolicited
            // 
            this.rbnSolicited.AutoSize = true;
            this.rbnSolicited.Location = new System.Drawing.Point(2, 11);
            this.rbnSolicited.Name = "rbnSolicited";
            this.rbnSolicited.Size = new System.Drawing.Size(65, 17);
            this.rbnSolicited.TabIndex = 0;
            this.rbnSolicited.TabStop = true;
            this.rbnSolicited.Text = "&Solicited";
            this.rbnSolicited.UseVisualStyleBackColor = true;
            // 
            // chkIsANYOrder
            // 
            this.chkIsANYOrder.AutoSize = true;
            this.chkIsANYOrder.Location = new System.Drawing.Point(82, 25);
            this.chkIsANYOrder.Name = "chkIsANYOrder";
            this.chkIsANYOrder.Size = new System.Drawing.Size(77, 17);
            this.chkIsANYOrder.TabIndex = 3;
            this.chkIsANYOrder.Text = "&ANY Order";
            this.chkIsANYOrder.UseVisualStyleBackColor = true;
            this.chkIsANYOrder.CheckedChanged += new System.EventHandler(this.chkIsANYOrder_CheckedChanged);
            // 
            // rbnUnsolicited
            // 
            this.rbnUnsolicited.AutoSize = true;
            this.rbnUnsolicited.Location = new System.Drawing.Point(2, 25);
            this.rbnUnsolicited.Name = "rbnUnsolicited";
            this.rbnUnsolicited.Size = new System.Drawing.Size(77, 17);
            this.rbnUnsolicited.TabIndex = 1;
            this.rbnUnsolicited.TabStop = true;
            this.rbnUnsolicited.Text = "&Unsolicited";
            this.rbnUnsolicited.UseVisualStyleBackColor = true;
            // 
            // chkPOAOrder
            // 
            this.chkPOAOrder.AutoSize = true;
            this.chkPOAOrder.Location = new System.Drawing.Point(82, 12);
            this.chkPOAOrder.Name = "chkPOAOrder";
            this.chkPOAOrder.Size = new System.Drawing.Size(77, 17);
            this.chkPOAOrder.TabIndex = 2;
            this.chkPOAOrder.Text = "P&OA Order";
            this.chkPOAOrder.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(90, 86);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(58, 13);
            this.label26.TabIndex = 4;
            this.label26.Text = "POA Order";
            this.label26.Visible = false;
            // 
            // lblOrderTakenBy
            // 
            this.lblOrderTakenBy.AutoSize = true;
            this.lblOrderTakenBy.Location = new System.Drawing.Point(307, 52);
            this.lblOrderTakenBy.Name = "lblOrderTakenBy";
            this.lblOrderTakenBy.Size = new System.Drawing.Size(82, 13);
            this.lblOrderTakenBy.TabIndex = 8;
            this.lblOrderTakenBy.Text = "Order Taken By";
            // 
            // cboOrderTakenBy
            // 
            this.cboOrderTakenBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderTakenBy.FormattingEnabled = true;
            this.cboOrderTakenBy.Location = new System.Drawing.Point(307, 68);
            this.cboOrderTakenBy.Name = "cboOrderTakenBy";
            this.cboOrderTakenBy.Size = new System.Drawing.Size(81, 21);
            this.cboOrderTakenBy.TabIndex = 9;
            // 
            // cboOrderRead
            // 
            this.cboOrderRead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderRead.FormattingEnabled = true;
            this.cboOrderRead.Location = new System.Drawing.Point(217, 68);
            this.cboOrderRead.MaxDropDownItems = 2;
            this.cboOrderRead.Name = "cboOrderRead";
            this.cboOrderRead.Size = new System.Drawing.Size(88, 21);
            this.cboOrderRead.TabIndex = 7;
            // 
            // cboAccountType
            // 
            this.cboAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccountType.Enabled = false;
            this.cboAccountType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboAccountType.FormattingEnabled = true;
            this.cboAccountType.Location = new System.Drawing.Point(392, 68);
            this.cboAccountType.Name = "cboAccountType";
            this.cboAccountType.Size = new System.Drawing.Size(71, 21);
            this.cboAccountType.TabIndex = 11;
            // 
            // txtAccountType
            // 
            this.txtAccountType.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccountType.Location = new System.Drawing.Point(392, 128);
            this.txtAccountType.MaxLength = 12;
            this.txtAccountType.Name = "txtAccountType";
            this.txtAccountType.ReadOnly = true;
            this.txtAccountType.Size = new System.Drawing.Size(68, 20);
            this.txtAccountType.TabIndex = 13;
            this.txtAccountType.Visible = false;
            // 
            // lblEqtRatioBSE
            // 
            this.lblEqtRatioBSE.AutoSize = true;
            this.lblEqtRatioBSE.Location = new System.Drawing.Point(154, 52);
            this.lblEqtRatioBSE.Name = "lblEqtRatioBSE";
            this.lblEqtRatioBSE.Size = new System.Drawing.Size(56, 13);
            this.lblEqtRatioBSE.TabIndex = 4;
            this.lblEqtRatioBSE.Text = "BSE Ratio";
            // 
            // txtBSERatio
            // 
            this.txtBSERatio.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBSERatio.Location = new System.Drawing.Point(154, 69);
            this.txtBSERatio.MaxLength = 3;
            this.txtBSERatio.Name = "txtBSERatio";
            this.txtBSERatio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBSERatio.Size = new System.Drawing.Size(57, 20);
            this.txtBSERatio.TabIndex = 5;
            this.txtBSERatio.Leave += new System.EventHandler(this.txtBSERatio_Leave);
            // 
            // txtNSERatio
            // 
            this.txtNSERatio.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNSERatio.Location = new System.Drawing.Point(94, 69);
            this.txtNSERatio.MaxLength = 3;
            this.txtNSERatio.Name = "txtNSERatio";
            this.txtNSERatio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNSERatio.Size = new System.Drawing.Size(57, 20);
            this.txtNSERatio.TabIndex = 3;
            this.txtNSERatio.Leave += new System.EventHandler(this.txtNSERatio_Leave);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Location = new System.Drawing.Point(740, 66);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 23);
            this.btnClear.TabIndex = 14;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // lblAccountType
            // 
            this.lblAccountType.AutoSize = true;
            this.lblAccountType.Location = new System.Drawing.Point(389, 52);
            this.lblAccountType.Name = "lblAccountType";
            this.lblAccountType.Size = new System.Drawing.Size(74, 13);
            this.lblAccountType.TabIndex = 10;
            this.lblAccountType.Text = "Account Type";
            // 
            // btnSubmitFAD
            // 
            this.btnSubmitFAD.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubmitFAD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmitFAD.Location = new System.Drawing.Point(687, 88);
            this.btnSubmitFAD.Name = "btnSubmitFAD";
            this.btnSubmitFAD.Size = new System.Drawing.Size(65, 23);
            this.btnSubmitFAD.TabIndex = 45;
            this.btnSubmitFAD.Text = "Submit";
            this.btnSubmitFAD.UseVisualStyleBackColor = false;
            this.btnSubmitFAD.Click += new System.EventHandler(this.SubmitButton_Click);
            this.btnSubmitFAD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SubmitButton_KeyDown);
            this.btnSubmitFAD.Leave += new System.EventHandler(this.SubmitButton_Leave);
            // 
            // btnClearFAD
            // 
            this.btnClearFAD.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearFAD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearFAD.Location = new System.Drawing.Point(752, 88);
            this.btnClearFAD.Name = "btnClearFAD";
            this.btnClearFAD.Size = new System.Drawing.Size(65, 23);
            this.btnClearFAD.TabIndex = 46;
            this.btnClearFAD.Text = "C&lear";
            this.btnClearFAD.UseVisualStyleBackColor = false;
            this.btnClearFAD.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Location = new System.Drawing.Point(454, 47);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(31, 13);
            this.label28.TabIndex = 39;
            this.label28.Text = "Days";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(64, 4);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "&Exchange";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(141, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Ty&pe";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(121, 20);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(70, 21);
            this.cboType.TabIndex = 4;
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.BackColor = System.Drawing.Color.Transparent;
            this.lblCategory.Location = new System.Drawing.Point(487, 4);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(49, 13);
            this.lblCategory.TabIndex = 15;
            this.lblCategory.Text = "Categor&y";
            // 
            // cboCategory
            // 
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Location = new System.Drawing.Point(490, 20);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(42, 21);
            this.cboCategory.TabIndex = 16;
            // 
            // lblDelvType
            // 
            this.lblDelvType.AutoSize = true;
            this.lblDelvType.BackColor = System.Drawing.Color.Transparent;
            this.lblDelvType.Location = new System.Drawing.Point(329, 46);
            this.lblDelvType.Name = "lblDelvType";
            this.lblDelvType.Size = new System.Drawing.Size(56, 13);
            this.lblDelvType.TabIndex = 35;
            this.lblDelvType.Text = "De&lv Type";
            // 
            // lblDisQty
            // 
            this.lblDisQty.AutoSize = true;
            this.lblDisQty.BackColor = System.Drawing.Color.Transparent;
            this.lblDisQty.Location = new System.Drawing.Point(24, 46);
            this.lblDisQty.Name = "lblDisQty";
            this.lblDisQty.Size = new System.Drawing.Size(41, 13);
            this.lblDisQty.TabIndex = 23;
            this.lblDisQty.Text = "Dis &Qty";
            // 
            // lblProductType
            // 
            this.lblProductType.AutoSize = true;
            this.lblProductType.BackColor = System.Drawing.Color.Transparent;
            this.lblProductType.Location = new System.Drawing.Point(83, 46);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(71, 13);
            this.lblProductType.TabIndex = 25;
            this.lblProductType.Text = "Prod&uct Type";
            // 
            // lblPro
            // 
            this.lblPro.AutoSize = true;
            this.lblPro.BackColor = System.Drawing.Color.Transparent;
            this.lblPro.Location = new System.Drawing.Point(609, 4);
            this.lblPro.Name = "lblPro";
            this.lblPro.Size = new System.Drawing.Size(39, 13);
            this.lblPro.TabIndex = 19;
            this.lblPro.Text = "Pro/Cl&i";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(533, 21);
            this.txtPrice.MaxLength = 9;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(69, 20);
            this.txtPrice.TabIndex = 18;
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblProtectionPercntage
            // 
            this.lblProtectionPercntage.AutoSize = true;
            this.lblProtectionPercntage.BackColor = System.Drawing.Color.Transparent;
            this.lblProtectionPercntage.Location = new System.Drawing.Point(628, 44);
            this.lblProtectionPercntage.Name = "lblProtectionPercntage";
            this.lblProtectionPercntage.Size = new System.Drawing.Size(34, 13);
            this.lblProtectionPercntage.TabIndex = 43;
            this.lblProtectionPercntage.Text = "&Prot%";
            // 
            // txtProtectionPercent
            // 
            this.txtProtectionPercent.Location = new System.Drawing.Point(626, 62);
            this.txtProtectionPercent.MaxLength = 5;
            this.txtProtectionPercent.Name = "txtProtectionPercent";
            this.txtProtectionPercent.Size = new System.Drawing.Size(38, 20);
            this.txtProtectionPercent.TabIndex = 44;
            this.txtProtectionPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCpBroker
            // 
            this.lblCpBroker.AutoSize = true;
            this.lblCpBroker.BackColor = System.Drawing.Color.Transparent;
            this.lblCpBroker.Location = new System.Drawing.Point(185, 47);
            this.lblCpBroker.Name = "lblCpBroker";
            this.lblCpBroker.Size = new System.Drawing.Size(57, 13);
            this.lblCpBroker.TabIndex = 31;
            this.lblCpBroker.Text = "Participant";
            // 
            // lblTrigPrice
            // 
            this.lblTrigPrice.AutoSize = true;
            this.lblTrigPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblTrigPrice.Location = new System.Drawing.Point(263, 47);
            this.lblTrigPrice.Name = "lblTrigPrice";
            this.lblTrigPrice.Size = new System.Drawing.Size(52, 13);
            this.lblTrigPrice.TabIndex = 33;
            this.lblTrigPrice.Text = "Tri&g.Price";
            // 
            // lblValidity
            // 
            this.lblValidity.AutoSize = true;
            this.lblValidity.BackColor = System.Drawing.Color.Transparent;
            this.lblValidity.Location = new System.Drawing.Point(403, 46);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new System.Drawing.Size(40, 13);
            this.lblValidity.TabIndex = 37;
            this.lblValidity.Text = "&Validity";
            // 
            // lblUserRemarks
            // 
            this.lblUserRemarks.AutoSize = true;
            this.lblUserRemarks.BackColor = System.Drawing.Color.Transparent;
            this.lblUserRemarks.Location = new System.Drawing.Point(704, 46);
            this.lblUserRemarks.Name = "lblUserRemarks";
            this.lblUserRemarks.Size = new System.Drawing.Size(74, 13);
            this.lblUserRemarks.TabIndex = 41;
            this.lblUserRemarks.Text = "User Re&marks";
            // 
            // txtUserRemarks
            // 
            this.txtUserRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUserRemarks.Location = new System.Drawing.Point(665, 62);
            this.txtUserRemarks.MaxLength = 25;
            this.txtUserRemarks.Name = "txtUserRemarks";
            this.txtUserRemarks.Size = new System.Drawing.Size(153, 20);
            this.txtUserRemarks.TabIndex = 42;
            // 
            // txtDisQty
            // 
            this.txtDisQty.Location = new System.Drawing.Point(18, 62);
            this.txtDisQty.MaxLength = 8;
            this.txtDisQty.Name = "txtDisQty";
            this.txtDisQty.Size = new System.Drawing.Size(53, 20);
            this.txtDisQty.TabIndex = 24;
            this.txtDisQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboProductType
            // 
            this.cboProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProductType.FormattingEnabled = true;
            this.cboProductType.Location = new System.Drawing.Point(72, 62);
            this.cboProductType.Name = "cboProductType";
            this.cboProductType.Size = new System.Drawing.Size(93, 21);
            this.cboProductType.TabIndex = 26;
            // 
            // txtDateOrDay
            // 
            this.txtDateOrDay.Enabled = false;
            this.txtDateOrDay.Location = new System.Drawing.Point(451, 62);
            this.txtDateOrDay.MaxLength = 2;
            this.txtDateOrDay.Name = "txtDateOrDay";
            this.txtDateOrDay.Size = new System.Drawing.Size(37, 20);
            this.txtDateOrDay.TabIndex = 40;
            this.txtDateOrDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboValidity
            // 
            this.cboValidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValidity.FormattingEnabled = true;
            this.cboValidity.Location = new System.Drawing.Point(397, 62);
            this.cboValidity.Name = "cboValidity";
            this.cboValidity.Size = new System.Drawing.Size(53, 21);
            this.cboValidity.TabIndex = 38;
            // 
            // txtCpBroker
            // 
            this.txtCpBroker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCpBroker.Location = new System.Drawing.Point(166, 62);
            this.txtCpBroker.MaxLength = 12;
            this.txtCpBroker.Name = "txtCpBroker";
            this.txtCpBroker.Size = new System.Drawing.Size(95, 20);
            this.txtCpBroker.TabIndex = 32;
            // 
            // cboDelvType
            // 
            this.cboDelvType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDelvType.FormattingEnabled = true;
            this.cboDelvType.Location = new System.Drawing.Point(318, 62);
            this.cboDelvType.Name = "cboDelvType";
            this.cboDelvType.Size = new System.Drawing.Size(78, 21);
            this.cboDelvType.TabIndex = 36;
            // 
            // txtTrigPrice
            // 
            this.txtTrigPrice.Location = new System.Drawing.Point(262, 62);
            this.txtTrigPrice.MaxLength = 8;
            this.txtTrigPrice.Name = "txtTrigPrice";
            this.txtTrigPrice.Size = new System.Drawing.Size(55, 20);
            this.txtTrigPrice.TabIndex = 34;
            this.txtTrigPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.BackColor = System.Drawing.Color.Transparent;
            this.lblClient.Location = new System.Drawing.Point(720, 4);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(33, 13);
            this.lblClient.TabIndex = 21;
            this.lblClient.Text = "Clie&nt";
            // 
            // lblOrderType
            // 
            this.lblOrderType.AutoSize = true;
            this.lblOrderType.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderType.Location = new System.Drawing.Point(182, 4);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new System.Drawing.Size(60, 13);
            this.lblOrderType.TabIndex = 5;
            this.lblOrderType.Text = "&Order Type";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Location = new System.Drawing.Point(552, 4);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(31, 13);
            this.lblPrice.TabIndex = 17;
            this.lblPrice.Text = "P&rice";
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(63, 20);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(57, 21);
            this.cboExchange.TabIndex = 2;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // txtClient
            // 
            this.txtClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClient.Location = new System.Drawing.Point(655, 21);
            this.txtClient.MaxLength = 15;
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(163, 20);
            this.txtClient.TabIndex = 22;
            this.txtClient.Leave += new System.EventHandler(this.txtClient_Leave);
            // 
            // lblOrderBuySell
            // 
            this.lblOrderBuySell.AutoSize = true;
            this.lblOrderBuySell.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderBuySell.Location = new System.Drawing.Point(11, 24);
            this.lblOrderBuySell.Name = "lblOrderBuySell";
            this.lblOrderBuySell.Size = new System.Drawing.Size(33, 13);
            this.lblOrderBuySell.TabIndex = 0;
            this.lblOrderBuySell.Tag = "";
            this.lblOrderBuySell.Text = "SELL";
            // 
            // cboProCli
            // 
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Location = new System.Drawing.Point(603, 20);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(51, 21);
            this.cboProCli.TabIndex = 20;
            // 
            // cboOrderType
            // 
            this.cboOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderType.FormattingEnabled = true;
            this.cboOrderType.Location = new System.Drawing.Point(192, 20);
            this.cboOrderType.Name = "cboOrderType";
            this.cboOrderType.Size = new System.Drawing.Size(40, 21);
            this.cboOrderType.TabIndex = 6;
            // 
            // DerivativeOrderEntryPanel
            // 
            this.DerivativeOrderEntryPanel.AutoScroll = true;
            this.DerivativeOrderEntryPanel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.DerivativeOrderEntryPanel.ContextMenuStrip = this.cxtMenuOrder;
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblLotSize);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtLotSize);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblOrderValue);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtOrderValue);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label8);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderTotalQty);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderOptionType);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderStrikePrice);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderExpiryDate);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderSymbol);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderInstrumentName);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label1);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblOptionType);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblStrikePrice);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblExpiryDate);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label7);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblInstrumentName);
            this.DerivativeOrderEntryPanel.Controls.Add(this.ParametersPanelDerivative);
            this.DerivativeOrderEntryPanel.Controls.Add(this.btnDerClearFAD);
            this.DerivativeOrderEntryPanel.Controls.Add(this.btnDerSubmitFAD);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label29);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label18);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label9);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblDerCategory);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerType);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerCategory);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblDerOrderProducttype);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderProductType);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderUserRemarks);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderDateOrDay);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderValidity);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderTrigPrice);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderCpBroker);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderClient);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label12);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label13);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label14);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label15);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label16);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderDisQty);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderProCli);
            this.DerivativeOrderEntryPanel.Controls.Add(this.txtDerOrderPrice);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboDerOrderType);
            this.DerivativeOrderEntryPanel.Controls.Add(this.cboOrderExchangeDer);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label2);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label4);
            this.DerivativeOrderEntryPanel.Controls.Add(this.label6);
            this.DerivativeOrderEntryPanel.Controls.Add(this.lblDerOrderBuySell);
            this.DerivativeOrderEntryPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.DerivativeOrderEntryPanel.Location = new System.Drawing.Point(0, 42);
            this.DerivativeOrderEntryPanel.Name = "DerivativeOrderEntryPanel";
            this.DerivativeOrderEntryPanel.Size = new System.Drawing.Size(957, 173);
            this.DerivativeOrderEntryPanel.TabIndex = 0;
            this.DerivativeOrderEntryPanel.Visible = false;
            // 
            // lblLotSize
            // 
            this.lblLotSize.AutoSize = true;
            this.lblLotSize.BackColor = System.Drawing.Color.Transparent;
            this.lblLotSize.Location = new System.Drawing.Point(822, 4);
            this.lblLotSize.Name = "lblLotSize";
            this.lblLotSize.Size = new System.Drawing.Size(44, 13);
            this.lblLotSize.TabIndex = 23;
            this.lblLotSize.Text = "# of &Lot";
            // 
            // txtLotSize
            // 
            this.txtLotSize.Enabled = false;
            this.txtLotSize.Location = new System.Drawing.Point(802, 20);
            this.txtLotSize.MaxLength = 8;
            this.txtLotSize.Name = "txtLotSize";
            this.txtLotSize.ReadOnly = true;
            this.txtLotSize.Size = new System.Drawing.Size(85, 20);
            this.txtLotSize.TabIndex = 24;
            this.txtLotSize.TabStop = false;
            this.txtLotSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOrderValue
            // 
            this.lblOrderValue.AutoSize = true;
            this.lblOrderValue.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderValue.Location = new System.Drawing.Point(778, 46);
            this.lblOrderValue.Name = "lblOrderValue";
            this.lblOrderValue.Size = new System.Drawing.Size(63, 13);
            this.lblOrderValue.TabIndex = 43;
            this.lblOrderValue.Text = "Order Value";
            // 
            // txtOrderValue
            // 
            this.txtOrderValue.Location = new System.Drawing.Point(754, 62);
            this.txtOrderValue.MaxLength = 8;
            this.txtOrderValue.Name = "txtOrderValue";
            this.txtOrderValue.ReadOnly = true;
            this.txtOrderValue.Size = new System.Drawing.Size(131, 20);
            this.txtOrderValue.TabIndex = 44;
            this.txtOrderValue.TabStop = false;
            this.txtOrderValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(164, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "&Order Type";
            // 
            // txtDerOrderTotalQty
            // 
            this.txtDerOrderTotalQty.Location = new System.Drawing.Point(602, 20);
            this.txtDerOrderTotalQty.MaxLength = 8;
            this.txtDerOrderTotalQty.Name = "txtDerOrderTotalQty";
            this.txtDerOrderTotalQty.Size = new System.Drawing.Size(67, 20);
            this.txtDerOrderTotalQty.TabIndex = 18;
            this.txtDerOrderTotalQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboDerOrderOptionType
            // 
            this.cboDerOrderOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderOptionType.FormattingEnabled = true;
            this.cboDerOrderOptionType.Location = new System.Drawing.Point(560, 20);
            this.cboDerOrderOptionType.Name = "cboDerOrderOptionType";
            this.cboDerOrderOptionType.Size = new System.Drawing.Size(40, 21);
            this.cboDerOrderOptionType.TabIndex = 16;
            // 
            // cboDerOrderStrikePrice
            // 
            this.cboDerOrderStrikePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderStrikePrice.FormattingEnabled = true;
            this.cboDerOrderStrikePrice.Location = new System.Drawing.Point(493, 20);
            this.cboDerOrderStrikePrice.Name = "cboDerOrderStrikePrice";
            this.cboDerOrderStrikePrice.Size = new System.Drawing.Size(67, 21);
            this.cboDerOrderStrikePrice.TabIndex = 14;
            // 
            // cboDerOrderExpiryDate
            // 
            this.cboDerOrderExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderExpiryDate.FormattingEnabled = true;
            this.cboDerOrderExpiryDate.Location = new System.Drawing.Point(407, 20);
            this.cboDerOrderExpiryDate.Name = "cboDerOrderExpiryDate";
            this.cboDerOrderExpiryDate.Size = new System.Drawing.Size(86, 21);
            this.cboDerOrderExpiryDate.TabIndex = 12;
            // 
            // txtDerOrderSymbol
            // 
            this.txtDerOrderSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDerOrderSymbol.Location = new System.Drawing.Point(285, 20);
            this.txtDerOrderSymbol.MaxLength = 12;
            this.txtDerOrderSymbol.Name = "txtDerOrderSymbol";
            this.txtDerOrderSymbol.Size = new System.Drawing.Size(121, 20);
            this.txtDerOrderSymbol.TabIndex = 10;
            // 
            // txtDerOrderInstrumentName
            // 
            this.txtDerOrderInstrumentName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDerOrderInstrumentName.Location = new System.Drawing.Point(221, 20);
            this.txtDerOrderInstrumentName.MaxLength = 6;
            this.txtDerOrderInstrumentName.Name = "txtDerOrderInstrumentName";
            this.txtDerOrderInstrumentName.Size = new System.Drawing.Size(62, 20);
            this.txtDerOrderInstrumentName.TabIndex = 8;
            this.txtDerOrderInstrumentName.Leave += new System.EventHandler(this.txtDerOrderInstrumentName_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(610, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Total &Qty";
            // 
            // lblOptionType
            // 
            this.lblOptionType.AutoSize = true;
            this.lblOptionType.BackColor = System.Drawing.Color.Transparent;
            this.lblOptionType.Location = new System.Drawing.Point(555, 4);
            this.lblOptionType.Name = "lblOptionType";
            this.lblOptionType.Size = new System.Drawing.Size(51, 13);
            this.lblOptionType.TabIndex = 15;
            this.lblOptionType.Text = "O&pt.Type";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.BackColor = System.Drawing.Color.Transparent;
            this.lblStrikePrice.Location = new System.Drawing.Point(495, 4);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(61, 13);
            this.lblStrikePrice.TabIndex = 13;
            this.lblStrikePrice.Text = "Stri&ke Price";
            // 
            // lblExpiryDate
            // 
            this.lblExpiryDate.AutoSize = true;
            this.lblExpiryDate.BackColor = System.Drawing.Color.Transparent;
            this.lblExpiryDate.Location = new System.Drawing.Point(420, 4);
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.Size = new System.Drawing.Size(61, 13);
            this.lblExpiryDate.TabIndex = 11;
            this.lblExpiryDate.Text = "Expiry Date";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(323, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Sym&bol";
            // 
            // lblInstrumentName
            // 
            this.lblInstrumentName.AutoSize = true;
            this.lblInstrumentName.BackColor = System.Drawing.Color.Transparent;
            this.lblInstrumentName.Location = new System.Drawing.Point(223, 4);
            this.lblInstrumentName.Name = "lblInstrumentName";
            this.lblInstrumentName.Size = new System.Drawing.Size(61, 13);
            this.lblInstrumentName.TabIndex = 7;
            this.lblInstrumentName.Text = "Instr. Name";
            // 
            // ParametersPanelDerivative
            // 
            this.ParametersPanelDerivative.Controls.Add(this.grpDerSendTo);
            this.ParametersPanelDerivative.Controls.Add(this.grpDerClientDetails);
            this.ParametersPanelDerivative.Controls.Add(this.btnClearDerOrder);
            this.ParametersPanelDerivative.Controls.Add(this.btnSubmitDerOrder);
            this.ParametersPanelDerivative.Controls.Add(this.cboDerAccountType);
            this.ParametersPanelDerivative.Controls.Add(this.grpOrderDer);
            this.ParametersPanelDerivative.Controls.Add(this.lblAccountTypeDer);
            this.ParametersPanelDerivative.Controls.Add(this.lblOrderTakenByDer);
            this.ParametersPanelDerivative.Controls.Add(this.cboOrderTakenByDer);
            this.ParametersPanelDerivative.Controls.Add(this.lblOrderReadDer);
            this.ParametersPanelDerivative.Controls.Add(this.cboOrderReadDer);
            this.ParametersPanelDerivative.Location = new System.Drawing.Point(3, 82);
            this.ParametersPanelDerivative.Name = "ParametersPanelDerivative";
            this.ParametersPanelDerivative.Size = new System.Drawing.Size(882, 91);
            this.ParametersPanelDerivative.TabIndex = 47;
            // 
            // grpDerSendTo
            // 
            this.grpDerSendTo.Controls.Add(this.rbnSendToExchangeDer);
            this.grpDerSendTo.Controls.Add(this.rbnSendToDealerDer);
            this.grpDerSendTo.ForeColor = System.Drawing.Color.White;
            this.grpDerSendTo.Location = new System.Drawing.Point(1, 46);
            this.grpDerSendTo.Margin = new System.Windows.Forms.Padding(0);
            this.grpDerSendTo.Name = "grpDerSendTo";
            this.grpDerSendTo.Size = new System.Drawing.Size(144, 43);
            this.grpDerSendTo.TabIndex = 1;
            this.grpDerSendTo.TabStop = false;
            this.grpDerSendTo.Text = "&Send To";
            // 
            // rbnSendToExchangeDer
            // 
            this.rbnSendToExchangeDer.AutoSize = true;
            this.rbnSendToExchangeDer.Location = new System.Drawing.Point(60, 19);
            this.rbnSendToExchangeDer.Margin = new System.Windows.Forms.Padding(0);
            this.rbnSendToExchangeDer.Name = "rbnSendToExchangeDer";
            this.rbnSendToExchangeDer.Size = new System.Drawing.Size(73, 17);
            this.rbnSendToExchangeDer.TabIndex = 1;
            this.rbnSendToExchangeDer.TabStop = true;
            this.rbnSendToExchangeDer.Text = "E&xchange";
            this.rbnSendToExchangeDer.UseVisualStyleBackColor = true;
            this.rbnSendToExchangeDer.CheckedChanged += new System.EventHandler(this.rbnSendToExchangeDer_CheckedChanged);
            // 
            // rbnSendToDealerDer
            // 
            this.rbnSendToDealerDer.AutoSize = true;
            this.rbnSendToDealerDer.Checked = true;
            this.rbnSendToDealerDer.Location = new System.Drawing.Point(5, 18);
            this.rbnSendToDealerDer.Margin = new System.Windows.Forms.Padding(0);
            this.rbnSendToDealerDer.Name = "rbnSendToDealerDer";
            this.rbnSendToDealerDer.Size = new System.Drawing.Size(56, 17);
            this.rbnSendToDealerDer.TabIndex = 0;
            this.rbnSendToDealerDer.TabStop = true;
            this.rbnSendToDealerDer.Text = "&Dealer";
            this.rbnSendToDealerDer.UseVisualStyleBackColor = true;
            // 
            // grpDerClientDetails
            // 
            this.grpDerClientDetails.Controls.Add(this.label33);
            this.grpDerClientDetails.Controls.Add(this.label32);
            this.grpDerClientDetails.Controls.Add(this.label31);
            this.grpDerClientDetails.Controls.Add(this.label30);
            this.grpDerClientDetails.Controls.Add(this.txtDerUCCCode);
            this.grpDerClientDetails.Controls.Add(this.txtDerL3Code);
            this.grpDerClientDetails.Controls.Add(this.txtDerFamilyName);
            this.grpDerClientDetails.Controls.Add(this.txtDerFamilyCode);
            this.grpDerClientDetails.Controls.Add(this.txtDerFaTeamCode);
            this.grpDerClientDetails.Controls.Add(this.btnDerClientMargin);
            this.grpDerClientDetails.Controls.Add(this.txtDerFaTeamName);
            this.grpDerClientDetails.Controls.Add(this.lblFaTeam);
            this.grpDerClientDetails.Controls.Add(this.btnViewBrokerageDer);
            this.grpDerClientDetails.Controls.Add(this.btnViewCashFlowDer);
            this.grpDerClientDetails.ForeColor = System.Drawing.Color.White;
            this.grpDerClientDetails.Location = new System.Drawing.Point(0, -1);
            this.grpDerClientDetails.Margin = new System.Windows.Forms.Padding(0);
            this.grpDerClientDetails.Name = "grpDerClientDetails";
            this.grpDerClientDetails.Size = new System.Drawing.Size(880, 48);
            this.grpDerClientDetails.TabIndex = 0;
            this.grpDerClientDetails.TabStop = false;
            this.grpDerClientDetails.Text = "Client Details";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(206, 13);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(64, 13);
            this.label33.TabIndex = 3;
            this.label33.Text = "Family Code";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(304, 13);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(67, 13);
            this.label32.TabIndex = 5;
            this.label32.Text = "Family Name";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(419, 13);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(47, 13);
            this.label31.TabIndex = 7;
            this.label31.Text = "L3 Code";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(519, 13);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(57, 13);
            this.label30.TabIndex = 9;
            this.label30.Text = "UCC Code";
            // 
            // txtDerUCCCode
            // 
            this.txtDerUCCCode.Enabled = false;
            this.txtDerUCCCode.Location = new System.Drawing.Point(496, 26);
            this.txtDerUCCCode.MaxLength = 8;
            this.txtDerUCCCode.Name = "txtDerUCCCode";
            this.txtDerUCCCode.ReadOnly = true;
            this.txtDerUCCCode.Size = new System.Drawing.Size(103, 20);
            this.txtDerUCCCode.TabIndex = 10;
            this.txtDerUCCCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDerL3Code
            // 
            this.txtDerL3Code.Enabled = false;
            this.txtDerL3Code.Location = new System.Drawing.Point(391, 26);
            this.txtDerL3Code.MaxLength = 8;
            this.txtDerL3Code.Name = "txtDerL3Code";
            this.txtDerL3Code.ReadOnly = true;
            this.txtDerL3Code.Size = new System.Drawing.Size(103, 20);
            this.txtDerL3Code.TabIndex = 8;
            this.txtDerL3Code.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDerFamilyName
            // 
            this.txtDerFamilyName.Enabled = false;
            this.txtDerFamilyName.Location = new System.Drawing.Point(286, 26);
            this.txtDerFamilyName.MaxLength = 8;
            this.txtDerFamilyName.Name = "txtDerFamilyName";
            this.txtDerFamilyName.ReadOnly = true;
            this.txtDerFamilyName.Size = new System.Drawing.Size(103, 20);
            this.txtDerFamilyName.TabIndex = 6;
            this.txtDerFamilyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDerFamilyCode
            // 
            this.txtDerFamilyCode.Enabled = false;
            this.txtDerFamilyCode.Location = new System.Drawing.Point(192, 26);
            this.txtDerFamilyCode.MaxLength = 8;
            this.txtDerFamilyCode.Name = "txtDerFamilyCode";
            this.txtDerFamilyCode.ReadOnly = true;
            this.txtDerFamilyCode.Size = new System.Drawing.Size(92, 20);
            this.txtDerFamilyCode.TabIndex = 4;
            this.txtDerFamilyCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDerFaTeamCode
            // 
            this.txtDerFaTeamCode.Enabled = false;
            this.txtDerFaTeamCode.Location = new System.Drawing.Point(4, 26);
            this.txtDerFaTeamCode.MaxLength = 8;
            this.txtDerFaTeamCode.Name = "txtDerFaTeamCode";
            this.txtDerFaTeamCode.ReadOnly = true;
            this.txtDerFaTeamCode.Size = new System.Drawing.Size(92, 20);
            this.txtDerFaTeamCode.TabIndex = 1;
            this.txtDerFaTeamCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnDerClientMargin
            // 
            this.btnDerClientMargin.BackColor = System.Drawing.SystemColors.Control;
            this.btnDerClientMargin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDerClientMargin.Location = new System.Drawing.Point(602, 24);
            this.btnDerClientMargin.Margin = new System.Windows.Forms.Padding(0);
            this.btnDerClientMargin.Name = "btnDerClientMargin";
            this.btnDerClientMargin.Size = new System.Drawing.Size(92, 23);
            this.btnDerClientMargin.TabIndex = 11;
            this.btnDerClientMargin.Text = "Buying &Pwr";
            this.btnDerClientMargin.UseVisualStyleBackColor = false;
            this.btnDerClientMargin.Click += new System.EventHandler(this.ClientMargin_Click);
            // 
            // txtDerFaTeamName
            // 
            this.txtDerFaTeamName.Enabled = false;
            this.txtDerFaTeamName.Location = new System.Drawing.Point(98, 26);
            this.txtDerFaTeamName.MaxLength = 8;
            this.txtDerFaTeamName.Name = "txtDerFaTeamName";
            this.txtDerFaTeamName.ReadOnly = true;
            this.txtDerFaTeamName.Size = new System.Drawing.Size(92, 20);
            this.txtDerFaTeamName.TabIndex = 2;
            this.txtDerFaTeamName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFaTeam
            // 
            this.lblFaTeam.AutoSize = true;
            this.lblFaTeam.Location = new System.Drawing.Point(18, 13);
            this.lblFaTeam.Name = "lblFaTeam";
            this.lblFaTeam.Size = new System.Drawing.Size(164, 13);
            this.lblFaTeam.TabIndex = 0;
            this.lblFaTeam.Text = "FA-Team Code    FA-Team Name";
            // 
            // btnViewBrokerageDer
            // 
            this.btnViewBrokerageDer.AutoSize = true;
            this.btnViewBrokerageDer.BackColor = System.Drawing.SystemColors.Control;
            this.btnViewBrokerageDer.Enabled = false;
            this.btnViewBrokerageDer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnViewBrokerageDer.Location = new System.Drawing.Point(693, 24);
            this.btnViewBrokerageDer.Name = "btnViewBrokerageDer";
            this.btnViewBrokerageDer.Size = new System.Drawing.Size(92, 23);
            this.btnViewBrokerageDer.TabIndex = 12;
            this.btnViewBrokerageDer.Text = " &Brokerage";
            this.btnViewBrokerageDer.UseVisualStyleBackColor = false;
            this.btnViewBrokerageDer.Click += new System.EventHandler(this.btnViewBrokerageDer_Click);
            // 
            // btnViewCashFlowDer
            // 
            this.btnViewCashFlowDer.AutoSize = true;
            this.btnViewCashFlowDer.BackColor = System.Drawing.SystemColors.Control;
            this.btnViewCashFlowDer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnViewCashFlowDer.Location = new System.Drawing.Point(779, 24);
            this.btnViewCashFlowDer.Name = "btnViewCashFlowDer";
            this.btnViewCashFlowDer.Size = new System.Drawing.Size(92, 23);
            this.btnViewCashFlowDer.TabIndex = 13;
            this.btnViewCashFlowDer.Text = "Cash &Flow";
            this.btnViewCashFlowDer.UseVisualStyleBackColor = false;
            this.btnViewCashFlowDer.Click += new System.EventHandler(this.btnViewCashFlowDer_Click);
            // 
            // btnClearDerOrder
            // 
            this.btnClearDerOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearDerOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearDerOrder.Location = new System.Drawing.Point(808, 62);
            this.btnClearDerOrder.Name = "btnClearDerOrder";
            this.btnClearDerOrder.Size = new System.Drawing.Size(65, 23);
            this.btnClearDerOrder.TabIndex = 10;
            this.btnClearDerOrder.Text = "Clear";
            this.btnClearDerOrder.UseVisualStyleBackColor = false;
            this.btnClearDerOrder.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // btnSubmitDerOrder
            // 
            this.btnSubmitDerOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubmitDerOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmitDerOrder.Location = new System.Drawing.Point(741, 62);
            this.btnSubmitDerOrder.Name = "btnSubmitDerOrder";
            this.btnSubmitDerOrder.Size = new System.Drawing.Size(68, 23);
            this.btnSubmitDerOrder.TabIndex = 9;
            this.btnSubmitDerOrder.Text = "Submit";
            this.btnSubmitDerOrder.UseVisualStyleBackColor = false;
            this.btnSubmitDerOrder.Click += new System.EventHandler(this.SubmitButton_Click);
            this.btnSubmitDerOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SubmitButton_KeyDown);
            this.btnSubmitDerOrder.Leave += new System.EventHandler(this.SubmitButton_Leave);
            // 
            // cboDerAccountType
            // 
            this.cboDerAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerAccountType.Enabled = false;
            this.cboDerAccountType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboDerAccountType.FormattingEnabled = true;
            this.cboDerAccountType.Location = new System.Drawing.Point(365, 64);
            this.cboDerAccountType.Name = "cboDerAccountType";
            this.cboDerAccountType.Size = new System.Drawing.Size(91, 21);
            this.cboDerAccountType.TabIndex = 7;
            // 
            // grpOrderDer
            // 
            this.grpOrderDer.Controls.Add(this.rbnUnSolicitedDer);
            this.grpOrderDer.Controls.Add(this.chkPOAOrderDer);
            this.grpOrderDer.Controls.Add(this.rbnSolicitedDer);
            this.grpOrderDer.ForeColor = System.Drawing.Color.White;
            this.grpOrderDer.Location = new System.Drawing.Point(459, 45);
            this.grpOrderDer.Margin = new System.Windows.Forms.Padding(0);
            this.grpOrderDer.Name = "grpOrderDer";
            this.grpOrderDer.Size = new System.Drawing.Size(255, 43);
            this.grpOrderDer.TabIndex = 8;
            this.grpOrderDer.TabStop = false;
            this.grpOrderDer.Text = "Order";
            // 
            // rbnUnSolicitedDer
            // 
            this.rbnUnSolicitedDer.AutoSize = true;
            this.rbnUnSolicitedDer.Location = new System.Drawing.Point(158, 18);
            this.rbnUnSolicitedDer.Name = "rbnUnSolicitedDer";
            this.rbnUnSolicitedDer.Size = new System.Drawing.Size(77, 17);
            this.rbnUnSolicitedDer.TabIndex = 2;
            this.rbnUnSolicitedDer.TabStop = true;
            this.rbnUnSolicitedDer.Text = "&Unsolicited";
            this.rbnUnSolicitedDer.UseVisualStyleBackColor = true;
            // 
            // chkPOAOrderDer
            // 
            this.chkPOAOrderDer.AutoSize = true;
            this.chkPOAOrderDer.Location = new System.Drawing.Point(5, 18);
            this.chkPOAOrderDer.Margin = new System.Windows.Forms.Padding(0);
            this.chkPOAOrderDer.Name = "chkPOAOrderDer";
            this.chkPOAOrderDer.Size = new System.Drawing.Size(77, 17);
            this.chkPOAOrderDer.TabIndex = 0;
            this.chkPOAOrderDer.Text = "P&OA Order";
            this.chkPOAOrderDer.UseVisualStyleBackColor = true;
            // 
            // rbnSolicitedDer
            // 
            this.rbnSolicitedDer.AutoSize = true;
            this.rbnSolicitedDer.Location = new System.Drawing.Point(87, 19);
            this.rbnSolicitedDer.Name = "rbnSolicitedDer";
            this.rbnSolicitedDer.Size = new System.Drawing.Size(65, 17);
            this.rbnSolicitedDer.TabIndex = 1;
            this.rbnSolicitedDer.TabStop = true;
            this.rbnSolicitedDer.Text = "&Solicited";
            this.rbnSolicitedDer.UseVisualStyleBackColor = true;
            // 
            // lblAccountTypeDer
            // 
            this.lblAccountTypeDer.AutoSize = true;
            this.lblAccountTypeDer.Location = new System.Drawing.Point(373, 48);
            this.lblAccountTypeDer.Name = "lblAccountTypeDer";
            this.lblAccountTypeDer.Size = new System.Drawing.Size(74, 13);
            this.lblAccountTypeDer.TabIndex = 6;
            this.lblAccountTypeDer.Text = "Account Type";
            // 
            // lblOrderTakenByDer
            // 
            this.lblOrderTakenByDer.AutoSize = true;
            this.lblOrderTakenByDer.Location = new System.Drawing.Point(270, 48);
            this.lblOrderTakenByDer.Name = "lblOrderTakenByDer";
            this.lblOrderTakenByDer.Size = new System.Drawing.Size(82, 13);
            this.lblOrderTakenByDer.TabIndex = 4;
            this.lblOrderTakenByDer.Text = "Order Taken By";
            // 
            // cboOrderTakenByDer
            // 
            this.cboOrderTakenByDer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderTakenByDer.FormattingEnabled = true;
            this.cboOrderTakenByDer.Location = new System.Drawing.Point(259, 64);
            this.cboOrderTakenByDer.Name = "cboOrderTakenByDer";
            this.cboOrderTakenByDer.Size = new System.Drawing.Size(104, 21);
            this.cboOrderTakenByDer.TabIndex = 5;
            // 
            // lblOrderReadDer
            // 
            this.lblOrderReadDer.AutoSize = true;
            this.lblOrderReadDer.Location = new System.Drawing.Point(172, 49);
            this.lblOrderReadDer.Name = "lblOrderReadDer";
            this.lblOrderReadDer.Size = new System.Drawing.Size(62, 13);
            this.lblOrderReadDer.TabIndex = 2;
            this.lblOrderReadDer.Text = "Order Read";
            // 
            // cboOrderReadDer
            // 
            this.cboOrderReadDer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderReadDer.FormattingEnabled = true;
            this.cboOrderReadDer.Location = new System.Drawing.Point(148, 64);
            this.cboOrderReadDer.MaxDropDownItems = 2;
            this.cboOrderReadDer.Name = "cboOrderReadDer";
            this.cboOrderReadDer.Size = new System.Drawing.Size(110, 21);
            this.cboOrderReadDer.TabIndex = 3;
            // 
            // btnDerClearFAD
            // 
            this.btnDerClearFAD.BackColor = System.Drawing.SystemColors.Control;
            this.btnDerClearFAD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDerClearFAD.Location = new System.Drawing.Point(819, 88);
            this.btnDerClearFAD.Name = "btnDerClearFAD";
            this.btnDerClearFAD.Size = new System.Drawing.Size(65, 23);
            this.btnDerClearFAD.TabIndex = 46;
            this.btnDerClearFAD.Text = "C&lear";
            this.btnDerClearFAD.UseVisualStyleBackColor = false;
            this.btnDerClearFAD.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // btnDerSubmitFAD
            // 
            this.btnDerSubmitFAD.BackColor = System.Drawing.SystemColors.Control;
            this.btnDerSubmitFAD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDerSubmitFAD.Location = new System.Drawing.Point(756, 88);
            this.btnDerSubmitFAD.Name = "btnDerSubmitFAD";
            this.btnDerSubmitFAD.Size = new System.Drawing.Size(65, 23);
            this.btnDerSubmitFAD.TabIndex = 45;
            this.btnDerSubmitFAD.Text = "Submit";
            this.btnDerSubmitFAD.UseVisualStyleBackColor = false;
            this.btnDerSubmitFAD.Click += new System.EventHandler(this.SubmitButton_Click);
            this.btnDerSubmitFAD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SubmitButton_KeyDown);
            this.btnDerSubmitFAD.Leave += new System.EventHandler(this.SubmitButton_Leave);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Location = new System.Drawing.Point(542, 46);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(31, 13);
            this.label29.TabIndex = 39;
            this.label29.Text = "Days";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(42, 4);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(55, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "&Exchange";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(118, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Ty&pe";
            // 
            // lblDerCategory
            // 
            this.lblDerCategory.AutoSize = true;
            this.lblDerCategory.BackColor = System.Drawing.Color.Transparent;
            this.lblDerCategory.Location = new System.Drawing.Point(668, 4);
            this.lblDerCategory.Name = "lblDerCategory";
            this.lblDerCategory.Size = new System.Drawing.Size(49, 13);
            this.lblDerCategory.TabIndex = 19;
            this.lblDerCategory.Text = "Categor&y";
            // 
            // cboDerType
            // 
            this.cboDerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerType.FormattingEnabled = true;
            this.cboDerType.Location = new System.Drawing.Point(100, 20);
            this.cboDerType.Name = "cboDerType";
            this.cboDerType.Size = new System.Drawing.Size(70, 21);
            this.cboDerType.TabIndex = 4;
            // 
            // cboDerCategory
            // 
            this.cboDerCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerCategory.FormattingEnabled = true;
            this.cboDerCategory.Location = new System.Drawing.Point(671, 20);
            this.cboDerCategory.Name = "cboDerCategory";
            this.cboDerCategory.Size = new System.Drawing.Size(42, 21);
            this.cboDerCategory.TabIndex = 20;
            // 
            // lblDerOrderProducttype
            // 
            this.lblDerOrderProducttype.AutoSize = true;
            this.lblDerOrderProducttype.BackColor = System.Drawing.Color.Transparent;
            this.lblDerOrderProducttype.Location = new System.Drawing.Point(240, 46);
            this.lblDerOrderProducttype.Name = "lblDerOrderProducttype";
            this.lblDerOrderProducttype.Size = new System.Drawing.Size(71, 13);
            this.lblDerOrderProducttype.TabIndex = 31;
            this.lblDerOrderProducttype.Text = "Prod&uct Type";
            // 
            // cboDerOrderProductType
            // 
            this.cboDerOrderProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderProductType.FormattingEnabled = true;
            this.cboDerOrderProductType.Location = new System.Drawing.Point(233, 62);
            this.cboDerOrderProductType.Name = "cboDerOrderProductType";
            this.cboDerOrderProductType.Size = new System.Drawing.Size(84, 21);
            this.cboDerOrderProductType.TabIndex = 32;
            // 
            // txtDerOrderUserRemarks
            // 
            this.txtDerOrderUserRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDerOrderUserRemarks.Location = new System.Drawing.Point(580, 62);
            this.txtDerOrderUserRemarks.MaxLength = 25;
            this.txtDerOrderUserRemarks.Name = "txtDerOrderUserRemarks";
            this.txtDerOrderUserRemarks.Size = new System.Drawing.Size(172, 20);
            this.txtDerOrderUserRemarks.TabIndex = 42;
            // 
            // txtDerOrderDateOrDay
            // 
            this.txtDerOrderDateOrDay.Enabled = false;
            this.txtDerOrderDateOrDay.Location = new System.Drawing.Point(536, 62);
            this.txtDerOrderDateOrDay.MaxLength = 2;
            this.txtDerOrderDateOrDay.Name = "txtDerOrderDateOrDay";
            this.txtDerOrderDateOrDay.Size = new System.Drawing.Size(42, 20);
            this.txtDerOrderDateOrDay.TabIndex = 40;
            this.txtDerOrderDateOrDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboDerOrderValidity
            // 
            this.cboDerOrderValidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderValidity.FormattingEnabled = true;
            this.cboDerOrderValidity.Location = new System.Drawing.Point(478, 62);
            this.cboDerOrderValidity.Name = "cboDerOrderValidity";
            this.cboDerOrderValidity.Size = new System.Drawing.Size(56, 21);
            this.cboDerOrderValidity.TabIndex = 38;
            // 
            // txtDerOrderTrigPrice
            // 
            this.txtDerOrderTrigPrice.Location = new System.Drawing.Point(419, 62);
            this.txtDerOrderTrigPrice.MaxLength = 8;
            this.txtDerOrderTrigPrice.Name = "txtDerOrderTrigPrice";
            this.txtDerOrderTrigPrice.Size = new System.Drawing.Size(57, 20);
            this.txtDerOrderTrigPrice.TabIndex = 36;
            this.txtDerOrderTrigPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDerOrderCpBroker
            // 
            this.txtDerOrderCpBroker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDerOrderCpBroker.Location = new System.Drawing.Point(319, 62);
            this.txtDerOrderCpBroker.MaxLength = 12;
            this.txtDerOrderCpBroker.Name = "txtDerOrderCpBroker";
            this.txtDerOrderCpBroker.Size = new System.Drawing.Size(98, 20);
            this.txtDerOrderCpBroker.TabIndex = 34;
            // 
            // txtDerOrderClient
            // 
            this.txtDerOrderClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDerOrderClient.Location = new System.Drawing.Point(53, 62);
            this.txtDerOrderClient.MaxLength = 15;
            this.txtDerOrderClient.Name = "txtDerOrderClient";
            this.txtDerOrderClient.Size = new System.Drawing.Size(115, 20);
            this.txtDerOrderClient.TabIndex = 28;
            this.txtDerOrderClient.Leave += new System.EventHandler(this.txtDerOrderClient_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(626, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 13);
            this.label12.TabIndex = 41;
            this.label12.Text = "User Re&marks";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(489, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 13);
            this.label13.TabIndex = 37;
            this.label13.Text = "&Validity";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(421, 46);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(52, 13);
            this.label14.TabIndex = 35;
            this.label14.Text = "Tri&g.Price";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(341, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 13);
            this.label15.TabIndex = 33;
            this.label15.Text = "Participant";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(98, 46);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 13);
            this.label16.TabIndex = 27;
            this.label16.Text = "Clie&nt";
            // 
            // txtDerOrderDisQty
            // 
            this.txtDerOrderDisQty.Location = new System.Drawing.Point(170, 62);
            this.txtDerOrderDisQty.MaxLength = 8;
            this.txtDerOrderDisQty.Name = "txtDerOrderDisQty";
            this.txtDerOrderDisQty.Size = new System.Drawing.Size(61, 20);
            this.txtDerOrderDisQty.TabIndex = 30;
            this.txtDerOrderDisQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboDerOrderProCli
            // 
            this.cboDerOrderProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderProCli.FormattingEnabled = true;
            this.cboDerOrderProCli.Location = new System.Drawing.Point(3, 62);
            this.cboDerOrderProCli.Name = "cboDerOrderProCli";
            this.cboDerOrderProCli.Size = new System.Drawing.Size(48, 21);
            this.cboDerOrderProCli.TabIndex = 26;
            // 
            // txtDerOrderPrice
            // 
            this.txtDerOrderPrice.Location = new System.Drawing.Point(715, 20);
            this.txtDerOrderPrice.MaxLength = 8;
            this.txtDerOrderPrice.Name = "txtDerOrderPrice";
            this.txtDerOrderPrice.Size = new System.Drawing.Size(85, 20);
            this.txtDerOrderPrice.TabIndex = 22;
            this.txtDerOrderPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDerOrderPrice.TextChanged += new System.EventHandler(this.txtDerOrderPrice_TextChanged);
            // 
            // cboDerOrderType
            // 
            this.cboDerOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderType.FormattingEnabled = true;
            this.cboDerOrderType.Location = new System.Drawing.Point(171, 20);
            this.cboDerOrderType.Name = "cboDerOrderType";
            this.cboDerOrderType.Size = new System.Drawing.Size(48, 21);
            this.cboDerOrderType.TabIndex = 6;
            // 
            // cboOrderExchangeDer
            // 
            this.cboOrderExchangeDer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderExchangeDer.FormattingEnabled = true;
            this.cboOrderExchangeDer.Location = new System.Drawing.Point(37, 20);
            this.cboOrderExchangeDer.Name = "cboOrderExchangeDer";
            this.cboOrderExchangeDer.Size = new System.Drawing.Size(62, 21);
            this.cboOrderExchangeDer.TabIndex = 2;
            this.cboOrderExchangeDer.SelectedIndexChanged += new System.EventHandler(this.cboOrderExchangeDer_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(180, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "Dis &Qty";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(5, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Pro/Cl&i";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(742, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "P&rice";
            // 
            // lblDerOrderBuySell
            // 
            this.lblDerOrderBuySell.AutoSize = true;
            this.lblDerOrderBuySell.BackColor = System.Drawing.Color.Transparent;
            this.lblDerOrderBuySell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDerOrderBuySell.Location = new System.Drawing.Point(3, 25);
            this.lblDerOrderBuySell.Name = "lblDerOrderBuySell";
            this.lblDerOrderBuySell.Size = new System.Drawing.Size(33, 13);
            this.lblDerOrderBuySell.TabIndex = 0;
            this.lblDerOrderBuySell.Tag = "";
            this.lblDerOrderBuySell.Text = "SELL";
            // 
            // FastEquityOrderEntryPanel
            // 
            this.FastEquityOrderEntryPanel.AutoScroll = true;
            this.FastEquityOrderEntryPanel.BackColor = System.Drawing.SystemColors.Control;
            this.FastEquityOrderEntryPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FastEquityOrderEntryPanel.ContextMenuStrip = this.cxtMenuFastOrder;
            this.FastEquityOrderEntryPanel.Controls.Add(this.cboFastEquityExchange);
            this.FastEquityOrderEntryPanel.Controls.Add(this.lblFastEquityOrderBuySell);
            this.FastEquityOrderEntryPanel.Controls.Add(this.txtFastEquityOrderSymbol);
            this.FastEquityOrderEntryPanel.Controls.Add(this.txtFastEquityOrderCode);
            this.FastEquityOrderEntryPanel.Controls.Add(this.txtFastEquityOrderSecuritySeries);
            this.FastEquityOrderEntryPanel.Controls.Add(this.cboFastEquityOrderProCli);
            this.FastEquityOrderEntryPanel.Controls.Add(this.txtFastEquityOrderQuantity);
            this.FastEquityOrderEntryPanel.Controls.Add(this.txtFastEquityOrderPrice);
            this.FastEquityOrderEntryPanel.Controls.Add(this.cboFastEquityOrderProductType);
            this.FastEquityOrderEntryPanel.Controls.Add(this.txtFastEquityOrderClientCode);
            this.FastEquityOrderEntryPanel.Controls.Add(this.btnSubmitFastEquityOrder);
            this.FastEquityOrderEntryPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FastEquityOrderEntryPanel.Location = new System.Drawing.Point(0, 0);
            this.FastEquityOrderEntryPanel.Name = "FastEquityOrderEntryPanel";
            this.FastEquityOrderEntryPanel.Size = new System.Drawing.Size(957, 42);
            this.FastEquityOrderEntryPanel.TabIndex = 0;
            this.FastEquityOrderEntryPanel.Tag = "TRUE";
            this.FastEquityOrderEntryPanel.Visible = false;
            // 
            // lblFastEquityOrderBuySell
            // 
            this.lblFastEquityOrderBuySell.AutoSize = true;
            this.lblFastEquityOrderBuySell.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblFastEquityOrderBuySell.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblFastEquityOrderBuySell.Location = new System.Drawing.Point(9, 15);
            this.lblFastEquityOrderBuySell.Name = "lblFastEquityOrderBuySell";
            this.lblFastEquityOrderBuySell.Size = new System.Drawing.Size(29, 13);
            this.lblFastEquityOrderBuySell.TabIndex = 0;
            this.lblFastEquityOrderBuySell.Tag = "";
            this.lblFastEquityOrderBuySell.Text = "BUY";
            // 
            // btnSubmitFastEquityOrder
            // 
            this.btnSubmitFastEquityOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubmitFastEquityOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmitFastEquityOrder.Location = new System.Drawing.Point(632, 11);
            this.btnSubmitFastEquityOrder.Name = "btnSubmitFastEquityOrder";
            this.btnSubmitFastEquityOrder.Size = new System.Drawing.Size(60, 20);
            this.btnSubmitFastEquityOrder.TabIndex = 10;
            this.btnSubmitFastEquityOrder.TabStop = false;
            this.btnSubmitFastEquityOrder.Text = "Submit";
            this.btnSubmitFastEquityOrder.UseVisualStyleBackColor = false;
            this.btnSubmitFastEquityOrder.Click += new System.EventHandler(this.SubmitButton_Click);
            this.btnSubmitFastEquityOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SubmitButton_KeyDown);
            this.btnSubmitFastEquityOrder.Leave += new System.EventHandler(this.SubmitButton_Leave);
            // 
            // statBarOrderEntry
            // 
            this.statBarOrderEntry.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statBarOrderEntry.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMessage,
            this.toolStripOrderStatusLabel});
            this.statBarOrderEntry.Location = new System.Drawing.Point(0, 449);
            this.statBarOrderEntry.Name = "statBarOrderEntry";
            this.statBarOrderEntry.Size = new System.Drawing.Size(957, 22);
            this.statBarOrderEntry.TabIndex = 4;
            // 
            // toolStripMessage
            // 
            this.toolStripMessage.AutoSize = false;
            this.toolStripMessage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripMessage.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripMessage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripMessage.Name = "toolStripMessage";
            this.toolStripMessage.Size = new System.Drawing.Size(70, 17);
            this.toolStripMessage.Text = "Message";
            this.toolStripMessage.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // toolStripOrderStatusLabel
            // 
            this.toolStripOrderStatusLabel.AutoSize = false;
            this.toolStripOrderStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripOrderStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripOrderStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripOrderStatusLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripOrderStatusLabel.Name = "toolStripOrderStatusLabel";
            this.toolStripOrderStatusLabel.Size = new System.Drawing.Size(872, 17);
            this.toolStripOrderStatusLabel.Spring = true;
            this.toolStripOrderStatusLabel.Text = "New Order";
            this.toolStripOrderStatusLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblSubBroker
            // 
            this.lblSubBroker.AutoSize = true;
            this.lblSubBroker.BackColor = System.Drawing.Color.Transparent;
            this.lblSubBroker.Enabled = false;
            this.lblSubBroker.Location = new System.Drawing.Point(643, 384);
            this.lblSubBroker.Name = "lblSubBroker";
            this.lblSubBroker.Size = new System.Drawing.Size(60, 13);
            this.lblSubBroker.TabIndex = 12;
            this.lblSubBroker.Text = "Su&b Broker";
            this.lblSubBroker.Visible = false;
            // 
            // txtSubBroker
            // 
            this.txtSubBroker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubBroker.Enabled = false;
            this.txtSubBroker.Location = new System.Drawing.Point(640, 400);
            this.txtSubBroker.MaxLength = 6;
            this.txtSubBroker.Name = "txtSubBroker";
            this.txtSubBroker.Size = new System.Drawing.Size(65, 20);
            this.txtSubBroker.TabIndex = 13;
            this.txtSubBroker.TabStop = false;
            this.txtSubBroker.Visible = false;
            // 
            // txtDerOrderSettlor
            // 
            this.txtDerOrderSettlor.Enabled = false;
            this.txtDerOrderSettlor.Location = new System.Drawing.Point(301, 406);
            this.txtDerOrderSettlor.MaxLength = 12;
            this.txtDerOrderSettlor.Name = "txtDerOrderSettlor";
            this.txtDerOrderSettlor.Size = new System.Drawing.Size(52, 20);
            this.txtDerOrderSettlor.TabIndex = 29;
            this.txtDerOrderSettlor.Visible = false;
            // 
            // txtDerOrderMFQty
            // 
            this.txtDerOrderMFQty.Enabled = false;
            this.txtDerOrderMFQty.Location = new System.Drawing.Point(49, 410);
            this.txtDerOrderMFQty.MaxLength = 8;
            this.txtDerOrderMFQty.Name = "txtDerOrderMFQty";
            this.txtDerOrderMFQty.Size = new System.Drawing.Size(44, 20);
            this.txtDerOrderMFQty.TabIndex = 39;
            this.txtDerOrderMFQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDerOrderMFQty.Visible = false;
            // 
            // txtSettlor
            // 
            this.txtSettlor.Enabled = false;
            this.txtSettlor.Location = new System.Drawing.Point(809, 400);
            this.txtSettlor.MaxLength = 12;
            this.txtSettlor.Name = "txtSettlor";
            this.txtSettlor.Size = new System.Drawing.Size(73, 20);
            this.txtSettlor.TabIndex = 17;
            this.txtSettlor.Visible = false;
            // 
            // lblSettlor
            // 
            this.lblSettlor.AutoSize = true;
            this.lblSettlor.BackColor = System.Drawing.Color.Transparent;
            this.lblSettlor.Enabled = false;
            this.lblSettlor.Location = new System.Drawing.Point(827, 384);
            this.lblSettlor.Name = "lblSettlor";
            this.lblSettlor.Size = new System.Drawing.Size(37, 13);
            this.lblSettlor.TabIndex = 16;
            this.lblSettlor.Text = "S&ettlor";
            this.lblSettlor.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Enabled = false;
            this.label5.Location = new System.Drawing.Point(27, 308);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Pro&t%";
            this.label5.Visible = false;
            // 
            // lblMFAON
            // 
            this.lblMFAON.AutoSize = true;
            this.lblMFAON.BackColor = System.Drawing.Color.Transparent;
            this.lblMFAON.Enabled = false;
            this.lblMFAON.Location = new System.Drawing.Point(6, 394);
            this.lblMFAON.Name = "lblMFAON";
            this.lblMFAON.Size = new System.Drawing.Size(50, 13);
            this.lblMFAON.TabIndex = 36;
            this.lblMFAON.Text = "MF/AON";
            this.lblMFAON.Visible = false;
            // 
            // lblCV
            // 
            this.lblCV.AutoSize = true;
            this.lblCV.BackColor = System.Drawing.Color.Transparent;
            this.lblCV.Enabled = false;
            this.lblCV.Location = new System.Drawing.Point(99, 308);
            this.lblCV.Name = "lblCV";
            this.lblCV.Size = new System.Drawing.Size(27, 13);
            this.lblCV.TabIndex = 18;
            this.lblCV.Text = "C/U";
            this.lblCV.Visible = false;
            // 
            // cboDerOrderCU
            // 
            this.cboDerOrderCU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderCU.Enabled = false;
            this.cboDerOrderCU.FormattingEnabled = true;
            this.cboDerOrderCU.Location = new System.Drawing.Point(301, 824);
            this.cboDerOrderCU.Name = "cboDerOrderCU";
            this.cboDerOrderCU.Size = new System.Drawing.Size(34, 21);
            this.cboDerOrderCU.TabIndex = 2;
            this.cboDerOrderCU.Visible = false;
            // 
            // cboDerOrderMinimumFillorAon
            // 
            this.cboDerOrderMinimumFillorAon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderMinimumFillorAon.Enabled = false;
            this.cboDerOrderMinimumFillorAon.FormattingEnabled = true;
            this.cboDerOrderMinimumFillorAon.Location = new System.Drawing.Point(8, 410);
            this.cboDerOrderMinimumFillorAon.Name = "cboDerOrderMinimumFillorAon";
            this.cboDerOrderMinimumFillorAon.Size = new System.Drawing.Size(39, 21);
            this.cboDerOrderMinimumFillorAon.TabIndex = 37;
            this.cboDerOrderMinimumFillorAon.Visible = false;
            // 
            // txtDerOrderProtPercentage
            // 
            this.txtDerOrderProtPercentage.Enabled = false;
            this.txtDerOrderProtPercentage.Location = new System.Drawing.Point(26, 402);
            this.txtDerOrderProtPercentage.MaxLength = 2;
            this.txtDerOrderProtPercentage.Name = "txtDerOrderProtPercentage";
            this.txtDerOrderProtPercentage.Size = new System.Drawing.Size(34, 20);
            this.txtDerOrderProtPercentage.TabIndex = 3;
            this.txtDerOrderProtPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDerOrderProtPercentage.Visible = false;
            // 
            // txtDerOrderSubBroker
            // 
            this.txtDerOrderSubBroker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDerOrderSubBroker.Enabled = false;
            this.txtDerOrderSubBroker.Location = new System.Drawing.Point(153, 406);
            this.txtDerOrderSubBroker.MaxLength = 6;
            this.txtDerOrderSubBroker.Name = "txtDerOrderSubBroker";
            this.txtDerOrderSubBroker.Size = new System.Drawing.Size(44, 20);
            this.txtDerOrderSubBroker.TabIndex = 25;
            this.txtDerOrderSubBroker.TabStop = false;
            this.txtDerOrderSubBroker.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Enabled = false;
            this.label17.Location = new System.Drawing.Point(148, 390);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 13);
            this.label17.TabIndex = 24;
            this.label17.Text = "Su&b Broker";
            this.label17.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Enabled = false;
            this.label11.Location = new System.Drawing.Point(309, 390);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 13);
            this.label11.TabIndex = 28;
            this.label11.Text = "Settlor";
            this.label11.Visible = false;
            // 
            // lblMFQty
            // 
            this.lblMFQty.AutoSize = true;
            this.lblMFQty.BackColor = System.Drawing.Color.Transparent;
            this.lblMFQty.Enabled = false;
            this.lblMFQty.Location = new System.Drawing.Point(53, 394);
            this.lblMFQty.Name = "lblMFQty";
            this.lblMFQty.Size = new System.Drawing.Size(41, 13);
            this.lblMFQty.TabIndex = 38;
            this.lblMFQty.Text = "MF Qty";
            this.lblMFQty.Visible = false;
            // 
            // cboDerOrderOC
            // 
            this.cboDerOrderOC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerOrderOC.Enabled = false;
            this.cboDerOrderOC.FormattingEnabled = true;
            this.cboDerOrderOC.Location = new System.Drawing.Point(62, 403);
            this.cboDerOrderOC.Name = "cboDerOrderOC";
            this.cboDerOrderOC.Size = new System.Drawing.Size(34, 21);
            this.cboDerOrderOC.TabIndex = 2;
            this.cboDerOrderOC.Visible = false;
            // 
            // textBox5
            // 
            this.textBox5.Enabled = false;
            this.textBox5.Location = new System.Drawing.Point(631, 454);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(70, 20);
            this.textBox5.TabIndex = 6;
            this.textBox5.Visible = false;
            // 
            // OrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(957, 471);
            this.Controls.Add(this.FastDerivativeOrderEntryPanel);
            this.Controls.Add(this.txtFastEquityOrderParticipantCode);
            this.Controls.Add(this.rbnWorkedOrderDer);
            this.Controls.Add(this.rbnWorkedOrder);
            this.Controls.Add(this.btnParams);
            this.Controls.Add(this.btnParameters);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.EquityOrderEntryPanel);
            this.Controls.Add(this.DerivativeOrderEntryPanel);
            this.Controls.Add(this.FastEquityOrderEntryPanel);
            this.Controls.Add(this.statBarOrderEntry);
            this.Controls.Add(this.txtFastEquityOrderProtectionPercentage);
            this.Controls.Add(this.txtFastDerOrderSubBroker);
            this.Controls.Add(this.lblSubBroker);
            this.Controls.Add(this.txtSubBroker);
            this.Controls.Add(this.txtDerOrderSettlor);
            this.Controls.Add(this.txtDerOrderMFQty);
            this.Controls.Add(this.txtFastEquityOrderSubBroker);
            this.Controls.Add(this.txtSettlor);
            this.Controls.Add(this.lblSettlor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblMFAON);
            this.Controls.Add(this.lblCV);
            this.Controls.Add(this.cboDerOrderCU);
            this.Controls.Add(this.cboDerOrderMinimumFillorAon);
            this.Controls.Add(this.txtDerOrderProtPercentage);
            this.Controls.Add(this.txtDerOrderSubBroker);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lblMFQty);
            this.Controls.Add(this.cboDerOrderOC);
            this.Controls.Add(this.textBox5);
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 400);
            this.MaximizeBox = false;
            this.Name = "OrderEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Order Entry";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OrderEntry_FormClosed);
            this.Load += new System.EventHandler(this.OrderEntry_Load);
            this.Shown += new System.EventHandler(this.OrderEntry_Shown);
            this.Click += new System.EventHandler(this.btnParameters_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderEntry_KeyDown);
            this.cxtMenuOrder.ResumeLayout(false);
            this.cxtMenuFastOrder.ResumeLayout(false);
            this.FastDerivativeOrderEntryPanel.ResumeLayout(false);
            this.FastDerivativeOrderEntryPanel.PerformLayout();
            this.EquityOrderEntryPanel.ResumeLayout(false);
            this.EquityOrderEntryPanel.PerformLayout();
            this.ParametersPanelEquity.ResumeLayout(false);
            this.ParametersPanelEquity.PerformLayout();
            this.grpEqtClientDetails.ResumeLayout(false);
            this.grpEqtClientDetails.PerformLayout();
            this.grpbxSendTo.ResumeLayout(false);
            this.grpbxSendTo.PerformLayout();
            this.grpOrderEqt.ResumeLayout(false);
            this.grpOrderEqt.PerformLayout();
            this.DerivativeOrderEntryPanel.ResumeLayout(false);
            this.DerivativeOrderEntryPanel.PerformLayout();
            this.ParametersPanelDerivative.ResumeLayout(false);
            this.ParametersPanelDerivative.PerformLayout();
            this.grpDerSendTo.ResumeLayout(false);
            this.grpDerSendTo.PerformLayout();
            this.grpDerClientDetails.ResumeLayout(false);
            this.grpDerClientDetails.PerformLayout();
            this.grpOrderDer.ResumeLayout(false);
            this.grpOrderDer.PerformLayout();
            this.FastEquityOrderEntryPanel.ResumeLayout(false);
            this.FastEquityOrderEntryPanel.PerformLayout();
            this.statBarOrderEntry.ResumeLayout(false);
            this.statBarOrderEntry.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
