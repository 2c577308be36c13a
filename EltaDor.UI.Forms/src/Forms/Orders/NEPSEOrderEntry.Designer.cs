namespace EltaDor.UI.Forms.Orders
{
    partial class NEPSEOrderEntry
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.toolStripOrderStatusLabel = new System.Windows.Forms.RichTextBox();
            this.EquityOrderEntryPanel = new System.Windows.Forms.Panel();
            this.lblDayHighLow = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grdBidOfferInfo = new EltaDor.CustomControls.VirtualGrid();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lblLastUpdateTimeValue = new System.Windows.Forms.Label();
            this.lblTotalSellQuantity = new System.Windows.Forms.Label();
            this.lblTotalBuyQuantity = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblVolInLot = new System.Windows.Forms.Label();
            this.lblVolInLotValue = new System.Windows.Forms.Label();
            this.lblFarMonth = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblFarMonthValue = new System.Windows.Forms.Label();
            this.lblLastUpdateTime = new System.Windows.Forms.Label();
            this.lblNearMonthValue = new System.Windows.Forms.Label();
            this.lbl52WH = new System.Windows.Forms.Label();
            this.lblNearMonth = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl52WLvalue = new System.Windows.Forms.Label();
            this.lblATP = new System.Windows.Forms.Label();
            this.lbl52WHValue = new System.Windows.Forms.Label();
            this.lbl52WL = new System.Windows.Forms.Label();
            this.lblATPValue = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblTodayCloseValue = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPendingSellQty = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPendingBuyQty = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblQtyValue = new System.Windows.Forms.Label();
            this.lblM2M = new System.Windows.Forms.Label();
            this.lblM2MValue = new System.Windows.Forms.Label();
            this.lblMTMPos = new System.Windows.Forms.Label();
            this.lblMTMPosValue = new System.Windows.Forms.Label();
            this.lblGainOrLoss = new System.Windows.Forms.Label();
            this.lblGainLossValue = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblValueData = new System.Windows.Forms.Label();
            this.lblBplValue = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelChart = new System.Windows.Forms.Panel();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblBPLChart = new System.Windows.Forms.Label();
            this.lblBPLValueChart = new System.Windows.Forms.Label();
            this.lblNetChart = new System.Windows.Forms.Label();
            this.lblNetValueChart = new System.Windows.Forms.Label();
            this.lblLTQ = new System.Windows.Forms.Label();
            this.picTrendIndicator = new System.Windows.Forms.PictureBox();
            this.lblChange = new System.Windows.Forms.Label();
            this.lblChangeValue = new System.Windows.Forms.Label();
            this.lblCloseValue = new System.Windows.Forms.Label();
            this.lblLowValue = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblDPRValue = new System.Windows.Forms.Label();
            this.lblPercent = new System.Windows.Forms.Label();
            this.lblHighValue = new System.Windows.Forms.Label();
            this.lblOpenValue = new System.Windows.Forms.Label();
            this.lblValueInLacs = new System.Windows.Forms.Label();
            this.lblPercentValue = new System.Windows.Forms.Label();
            this.lblVol = new System.Windows.Forms.Label();
            this.lblLTT = new System.Windows.Forms.Label();
            this.lblLTTValue = new System.Windows.Forms.Label();
            this.lblValueInLacsData = new System.Windows.Forms.Label();
            this.lblVolValue = new System.Windows.Forms.Label();
            this.lblLTQValue = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblLow = new System.Windows.Forms.Label();
            this.lblOpen = new System.Windows.Forms.Label();
            this.lblHigh = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.grpMarketType = new System.Windows.Forms.GroupBox();
            this.rdbContinuous = new System.Windows.Forms.RadioButton();
            this.rdbSpecialPreOpen = new System.Windows.Forms.RadioButton();
            this.rdbOddLot = new System.Windows.Forms.RadioButton();
            this.rdbPreOpen = new System.Windows.Forms.RadioButton();
            this.grpProductType = new System.Windows.Forms.GroupBox();
            this.dtpOrderDateOrDay = new System.Windows.Forms.DateTimePicker();
            this.lblOrderDateOrDay = new System.Windows.Forms.Label();
            this.pnlBuySell = new System.Windows.Forms.Panel();
            this.rdbSell = new System.Windows.Forms.RadioButton();
            this.rdbBuy = new System.Windows.Forms.RadioButton();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.txtTotalQty = new System.Windows.Forms.TextBox();
            this.lblMarket = new System.Windows.Forms.Label();
            this.lblSeries = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.btnMarginReq = new System.Windows.Forms.Button();
            this.lblOrderType = new System.Windows.Forms.Label();
            this.lblPriceFactor = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.lblMinQty = new System.Windows.Forms.Label();
            this.lblTotalQty = new System.Windows.Forms.Label();
            this.cboValidity = new System.Windows.Forms.ComboBox();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblDisQty = new System.Windows.Forms.Label();
            this.txtDisQty = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.txtUserRemarks = new System.Windows.Forms.TextBox();
            this.lblUserRemarks = new System.Windows.Forms.Label();
            this.lblValidity = new System.Windows.Forms.Label();
            this.txtPAN = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtClientName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // whatIsToolStripMenuItem
            // 
            this.whatIsToolStripMenuItem.Name = "whatIsToolStripMenuItem";
            this.whatIsToolStripMenuItem.Text = "What is this?";
            this.whatIsToolStripMenuItem.Click += new System.EventHandler(this.whatIsToolStripMenuItem_Click);
            // 
            // submitOrderToolStripMenuItem
            // 
            this.submitOrderToolStripMenuItem.Name = "submitOrderToolStripMenuItem";
            this.submitOrderToolStripMenuItem.Text = "Submit Order";
            this.submitOrderToolStripMenuItem.Click += new System.EventHandler(this.submitOrderToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // titleBarToolStripMenuItem1
            // 
            this.titleBarToolStripMenuItem1.Name = "titleBarToolStripMenuItem1";
            this.titleBarToolStripMenuItem1.Text = "Title Bar";
            this.titleBarToolStripMenuItem1.Click += new System.EventHandler(this.titleBarToolStripMenuItem1_Click);
            // 
            // customizeToolStripMenuItem
            // 
            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Text = "Customize";
            this.customizeToolStripMenuItem.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // cxtMenuFastOrder
            // 
            this.cxtMenuFastOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.titleBarToolStripMenuItem2, this.customizeToolStripMenuItem1, this.OutInsideOrderForm });
            this.cxtMenuFastOrder.Name = "cxtMenuFastOrder";
            // 
            // titleBarToolStripMenuItem2
            // 
            this.titleBarToolStripMenuItem2.Name = "titleBarToolStripMenuItem2";
            this.titleBarToolStripMenuItem2.Text = "Title Bar";
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Text = "Status Bar";
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.statusBarToolStripMenuItem_Click);
            // 
            // labelOnToolStripMenuItem
            // 
            this.labelOnToolStripMenuItem.Name = "labelOnToolStripMenuItem";
            this.labelOnToolStripMenuItem.Text = "Label On";
            this.labelOnToolStripMenuItem.Click += new System.EventHandler(this.labelOnToolStripMenuItem_Click);
            // 
            // customizeToolStripMenuItem1
            // 
            this.customizeToolStripMenuItem1.Name = "customizeToolStripMenuItem1";
            this.customizeToolStripMenuItem1.Text = "Customize";
            // 
            // cxtMenuOrder
            // 
            this.cxtMenuOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.whatIsToolStripMenuItem, this.submitOrderToolStripMenuItem, this.closeToolStripMenuItem, this.titleBarToolStripMenuItem1, this.statusBarToolStripMenuItem, this.labelOnToolStripMenuItem, this.customizeToolStripMenuItem });
            this.cxtMenuOrder.Name = "cxtMenuOrder";
            this.cxtMenuOrder.Opening += new System.ComponentModel.CancelEventHandler(this.cxtMenuOrder_Opening);
            this.cxtMenuOrder.Click += new System.EventHandler(this.cxtMenuOrder_Click);
            // 
            // OutInsideOrderForm
            // 
            this.OutInsideOrderForm.Name = "OutInsideOrderForm";
            this.OutInsideOrderForm.Text = "Out Inside Order Form";
            // 
            // toolStripOrderStatusLabel
            // 
            this.toolStripOrderStatusLabel.Name = "toolStripOrderStatusLabel";
            this.toolStripOrderStatusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripOrderStatusLabel.ReadOnly = true;
            this.toolStripOrderStatusLabel.Size = new System.Drawing.Size(780, 22);
            // 
            // EquityOrderEntryPanel
            // 
            this.EquityOrderEntryPanel.Name = "EquityOrderEntryPanel";
            this.EquityOrderEntryPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.EquityOrderEntryPanel.Size = new System.Drawing.Size(780, 229);
            this.EquityOrderEntryPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EquityOrderEntryPanel_MouseDown);
            // 
            // lblDayHighLow
            // 
            this.lblDayHighLow.AutoSize = true;
            this.lblDayHighLow.Location = new System.Drawing.Point(4, 4);
            this.lblDayHighLow.Name = "lblDayHighLow";
            this.EquityOrderEntryPanel.Controls.Add(this.lblDayHighLow);
            // 
            // panel7
            // 
            this.panel7.Name = "panel7";
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Size = new System.Drawing.Size(780, 58);
            // 
            // panel9
            // 
            this.panel9.Location = new System.Drawing.Point(4, 4);
            this.panel9.Size = new System.Drawing.Size(200, 48);
            this.panel9.Name = "panel9";
            this.panel7.Controls.Add(this.panel9);
            // 
            // panel12
            // 
            this.panel12.Location = new System.Drawing.Point(210, 4);
            this.panel12.Size = new System.Drawing.Size(200, 166);
            this.panel12.Name = "panel12";
            this.panel7.Controls.Add(this.panel12);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(0, 23);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.panel9.Controls.Add(this.tableLayoutPanel1);
            // 
            // grdBidOfferInfo
            // 
            this.grdBidOfferInfo.Location = new System.Drawing.Point(4, 4);
            this.grdBidOfferInfo.Size = new System.Drawing.Size(0, 13);
            this.grdBidOfferInfo.Name = "grdBidOfferInfo";
            this.grdBidOfferInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.grdBidOfferInfo);
            // 
            // panel11
            // 
            this.panel11.Location = new System.Drawing.Point(4, 4);
            this.panel11.Size = new System.Drawing.Size(200, 99);
            this.panel11.Name = "panel11";
            this.panel12.Controls.Add(this.panel11);
            // 
            // lblLastUpdateTimeValue
            // 
            this.lblLastUpdateTimeValue.AutoSize = true;
            this.lblLastUpdateTimeValue.Location = new System.Drawing.Point(4, 4);
            this.lblLastUpdateTimeValue.Name = "lblLastUpdateTimeValue";
            this.panel11.Controls.Add(this.lblLastUpdateTimeValue);
            // 
            // lblTotalSellQuantity
            // 
            this.lblTotalSellQuantity.AutoSize = true;
            this.lblTotalSellQuantity.Location = new System.Drawing.Point(90, 4);
            this.lblTotalSellQuantity.Name = "lblTotalSellQuantity";
            this.panel11.Controls.Add(this.lblTotalSellQuantity);
            // 
            // lblTotalBuyQuantity
            // 
            this.lblTotalBuyQuantity.AutoSize = true;
            this.lblTotalBuyQuantity.Location = new System.Drawing.Point(176, 4);
            this.lblTotalBuyQuantity.Name = "lblTotalBuyQuantity";
            this.panel11.Controls.Add(this.lblTotalBuyQuantity);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(262, 4);
            this.label8.Name = "label8";
            this.panel11.Controls.Add(this.label8);
            // 
            // lblVolInLot
            // 
            this.lblVolInLot.AutoSize = true;
            this.lblVolInLot.Location = new System.Drawing.Point(4, 23);
            this.lblVolInLot.Name = "lblVolInLot";
            this.panel11.Controls.Add(this.lblVolInLot);
            // 
            // lblVolInLotValue
            // 
            this.lblVolInLotValue.AutoSize = true;
            this.lblVolInLotValue.Location = new System.Drawing.Point(90, 23);
            this.lblVolInLotValue.Name = "lblVolInLotValue";
            this.panel11.Controls.Add(this.lblVolInLotValue);
            // 
            // lblFarMonth
            // 
            this.lblFarMonth.AutoSize = true;
            this.lblFarMonth.Location = new System.Drawing.Point(176, 23);
            this.lblFarMonth.Name = "lblFarMonth";
            this.panel11.Controls.Add(this.lblFarMonth);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(262, 23);
            this.label7.Name = "label7";
            this.panel11.Controls.Add(this.label7);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 42);
            this.label4.Name = "label4";
            this.panel11.Controls.Add(this.label4);
            // 
            // lblFarMonthValue
            // 
            this.lblFarMonthValue.AutoSize = true;
            this.lblFarMonthValue.Location = new System.Drawing.Point(90, 42);
            this.lblFarMonthValue.Name = "lblFarMonthValue";
            this.panel11.Controls.Add(this.lblFarMonthValue);
            // 
            // lblLastUpdateTime
            // 
            this.lblLastUpdateTime.AutoSize = true;
            this.lblLastUpdateTime.Location = new System.Drawing.Point(176, 42);
            this.lblLastUpdateTime.Name = "lblLastUpdateTime";
            this.panel11.Controls.Add(this.lblLastUpdateTime);
            // 
            // lblNearMonthValue
            // 
            this.lblNearMonthValue.AutoSize = true;
            this.lblNearMonthValue.Location = new System.Drawing.Point(262, 42);
            this.lblNearMonthValue.Name = "lblNearMonthValue";
            this.panel11.Controls.Add(this.lblNearMonthValue);
            // 
            // lbl52WH
            // 
            this.lbl52WH.AutoSize = true;
            this.lbl52WH.Location = new System.Drawing.Point(4, 61);
            this.lbl52WH.Name = "lbl52WH";
            this.panel11.Controls.Add(this.lbl52WH);
            // 
            // lblNearMonth
            // 
            this.lblNearMonth.AutoSize = true;
            this.lblNearMonth.Location = new System.Drawing.Point(90, 61);
            this.lblNearMonth.Name = "lblNearMonth";
            this.panel11.Controls.Add(this.lblNearMonth);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(176, 61);
            this.label3.Name = "label3";
            this.panel11.Controls.Add(this.label3);
            // 
            // lbl52WLvalue
            // 
            this.lbl52WLvalue.AutoSize = true;
            this.lbl52WLvalue.Location = new System.Drawing.Point(262, 61);
            this.lbl52WLvalue.Name = "lbl52WLvalue";
            this.panel11.Controls.Add(this.lbl52WLvalue);
            // 
            // lblATP
            // 
            this.lblATP.AutoSize = true;
            this.lblATP.Location = new System.Drawing.Point(4, 80);
            this.lblATP.Name = "lblATP";
            this.panel11.Controls.Add(this.lblATP);
            // 
            // lbl52WHValue
            // 
            this.lbl52WHValue.AutoSize = true;
            this.lbl52WHValue.Location = new System.Drawing.Point(90, 80);
            this.lbl52WHValue.Name = "lbl52WHValue";
            this.panel11.Controls.Add(this.lbl52WHValue);
            // 
            // lbl52WL
            // 
            this.lbl52WL.AutoSize = true;
            this.lbl52WL.Location = new System.Drawing.Point(176, 80);
            this.lbl52WL.Name = "lbl52WL";
            this.panel11.Controls.Add(this.lbl52WL);
            // 
            // lblATPValue
            // 
            this.lblATPValue.AutoSize = true;
            this.lblATPValue.Location = new System.Drawing.Point(262, 80);
            this.lblATPValue.Name = "lblATPValue";
            this.panel11.Controls.Add(this.lblATPValue);
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(4, 58);
            this.panel8.Size = new System.Drawing.Size(200, 48);
            this.panel8.Name = "panel8";
            this.panel12.Controls.Add(this.panel8);
            // 
            // lblTodayCloseValue
            // 
            this.lblTodayCloseValue.AutoSize = true;
            this.lblTodayCloseValue.Location = new System.Drawing.Point(4, 4);
            this.lblTodayCloseValue.Name = "lblTodayCloseValue";
            this.panel8.Controls.Add(this.lblTodayCloseValue);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(4, 112);
            this.panel2.Size = new System.Drawing.Size(200, 80);
            this.panel2.Name = "panel2";
            this.panel12.Controls.Add(this.panel2);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 4);
            this.label6.Name = "label6";
            this.panel2.Controls.Add(this.label6);
            // 
            // lblPendingSellQty
            // 
            this.lblPendingSellQty.AutoSize = true;
            this.lblPendingSellQty.Location = new System.Drawing.Point(90, 4);
            this.lblPendingSellQty.Name = "lblPendingSellQty";
            this.panel2.Controls.Add(this.lblPendingSellQty);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(176, 4);
            this.label2.Name = "label2";
            this.panel2.Controls.Add(this.label2);
            // 
            // lblPendingBuyQty
            // 
            this.lblPendingBuyQty.AutoSize = true;
            this.lblPendingBuyQty.Location = new System.Drawing.Point(262, 4);
            this.lblPendingBuyQty.Name = "lblPendingBuyQty";
            this.panel2.Controls.Add(this.lblPendingBuyQty);
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(4, 23);
            this.lblQty.Name = "lblQty";
            this.panel2.Controls.Add(this.lblQty);
            // 
            // lblQtyValue
            // 
            this.lblQtyValue.AutoSize = true;
            this.lblQtyValue.Location = new System.Drawing.Point(90, 23);
            this.lblQtyValue.Name = "lblQtyValue";
            this.panel2.Controls.Add(this.lblQtyValue);
            // 
            // lblM2M
            // 
            this.lblM2M.AutoSize = true;
            this.lblM2M.Location = new System.Drawing.Point(176, 23);
            this.lblM2M.Name = "lblM2M";
            this.panel2.Controls.Add(this.lblM2M);
            // 
            // lblM2MValue
            // 
            this.lblM2MValue.AutoSize = true;
            this.lblM2MValue.Location = new System.Drawing.Point(262, 23);
            this.lblM2MValue.Name = "lblM2MValue";
            this.panel2.Controls.Add(this.lblM2MValue);
            // 
            // lblMTMPos
            // 
            this.lblMTMPos.AutoSize = true;
            this.lblMTMPos.Location = new System.Drawing.Point(4, 42);
            this.lblMTMPos.Name = "lblMTMPos";
            this.panel2.Controls.Add(this.lblMTMPos);
            // 
            // lblMTMPosValue
            // 
            this.lblMTMPosValue.AutoSize = true;
            this.lblMTMPosValue.Location = new System.Drawing.Point(90, 42);
            this.lblMTMPosValue.Name = "lblMTMPosValue";
            this.panel2.Controls.Add(this.lblMTMPosValue);
            // 
            // lblGainOrLoss
            // 
            this.lblGainOrLoss.AutoSize = true;
            this.lblGainOrLoss.Location = new System.Drawing.Point(176, 42);
            this.lblGainOrLoss.Name = "lblGainOrLoss";
            this.panel2.Controls.Add(this.lblGainOrLoss);
            // 
            // lblGainLossValue
            // 
            this.lblGainLossValue.AutoSize = true;
            this.lblGainLossValue.Location = new System.Drawing.Point(262, 42);
            this.lblGainLossValue.Name = "lblGainLossValue";
            this.panel2.Controls.Add(this.lblGainLossValue);
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(4, 61);
            this.lblValue.Name = "lblValue";
            this.panel2.Controls.Add(this.lblValue);
            // 
            // lblValueData
            // 
            this.lblValueData.AutoSize = true;
            this.lblValueData.Location = new System.Drawing.Point(90, 61);
            this.lblValueData.Name = "lblValueData";
            this.panel2.Controls.Add(this.lblValueData);
            // 
            // lblBplValue
            // 
            this.lblBplValue.AutoSize = true;
            this.lblBplValue.Location = new System.Drawing.Point(176, 61);
            this.lblBplValue.Name = "lblBplValue";
            this.panel2.Controls.Add(this.lblBplValue);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(262, 61);
            this.label1.Name = "label1";
            this.panel2.Controls.Add(this.label1);
            // 
            // panelChart
            // 
            this.panelChart.Name = "panelChart";
            this.panelChart.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChart.Size = new System.Drawing.Size(780, 160);
            // 
            // chart1
            // 
            this.chart1.Location = new System.Drawing.Point(4, 4);
            this.chart1.Size = new System.Drawing.Size(0, 13);
            this.chart1.Name = "chart1";
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            this.chart1.Click += new System.EventHandler(this.chart1_Click);
            this.panelChart.Controls.Add(this.chart1);
            // 
            // lblBPLChart
            // 
            this.lblBPLChart.AutoSize = true;
            this.lblBPLChart.Location = new System.Drawing.Point(10, 4);
            this.lblBPLChart.Name = "lblBPLChart";
            this.panelChart.Controls.Add(this.lblBPLChart);
            // 
            // lblBPLValueChart
            // 
            this.lblBPLValueChart.AutoSize = true;
            this.lblBPLValueChart.Location = new System.Drawing.Point(96, 4);
            this.lblBPLValueChart.Name = "lblBPLValueChart";
            this.panelChart.Controls.Add(this.lblBPLValueChart);
            // 
            // lblNetChart
            // 
            this.lblNetChart.AutoSize = true;
            this.lblNetChart.Location = new System.Drawing.Point(182, 4);
            this.lblNetChart.Name = "lblNetChart";
            this.panelChart.Controls.Add(this.lblNetChart);
            // 
            // lblNetValueChart
            // 
            this.lblNetValueChart.AutoSize = true;
            this.lblNetValueChart.Location = new System.Drawing.Point(268, 4);
            this.lblNetValueChart.Name = "lblNetValueChart";
            this.panelChart.Controls.Add(this.lblNetValueChart);
            // 
            // lblLTQ
            // 
            this.lblLTQ.AutoSize = true;
            this.lblLTQ.Location = new System.Drawing.Point(4, 4);
            this.lblLTQ.Name = "lblLTQ";
            this.panel1.Controls.Add(this.lblLTQ);
            // 
            // picTrendIndicator
            // 
            this.picTrendIndicator.Location = new System.Drawing.Point(90, 4);
            this.picTrendIndicator.Size = new System.Drawing.Size(16, 16);
            this.picTrendIndicator.Name = "picTrendIndicator";
            this.panel1.Controls.Add(this.picTrendIndicator);
            // 
            // lblChange
            // 
            this.lblChange.AutoSize = true;
            this.lblChange.Location = new System.Drawing.Point(112, 4);
            this.lblChange.Name = "lblChange";
            this.panel1.Controls.Add(this.lblChange);
            // 
            // lblChangeValue
            // 
            this.lblChangeValue.AutoSize = true;
            this.lblChangeValue.Location = new System.Drawing.Point(198, 4);
            this.lblChangeValue.Name = "lblChangeValue";
            this.panel1.Controls.Add(this.lblChangeValue);
            // 
            // lblCloseValue
            // 
            this.lblCloseValue.AutoSize = true;
            this.lblCloseValue.Location = new System.Drawing.Point(284, 4);
            this.lblCloseValue.Name = "lblCloseValue";
            this.panel1.Controls.Add(this.lblCloseValue);
            // 
            // lblLowValue
            // 
            this.lblLowValue.AutoSize = true;
            this.lblLowValue.Location = new System.Drawing.Point(370, 4);
            this.lblLowValue.Name = "lblLowValue";
            this.panel1.Controls.Add(this.lblLowValue);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(456, 4);
            this.label5.Name = "label5";
            this.panel1.Controls.Add(this.label5);
            // 
            // lblDPRValue
            // 
            this.lblDPRValue.AutoSize = true;
            this.lblDPRValue.Location = new System.Drawing.Point(542, 4);
            this.lblDPRValue.Name = "lblDPRValue";
            this.panel1.Controls.Add(this.lblDPRValue);
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new System.Drawing.Point(628, 4);
            this.lblPercent.Name = "lblPercent";
            this.panel1.Controls.Add(this.lblPercent);
            // 
            // lblHighValue
            // 
            this.lblHighValue.AutoSize = true;
            this.lblHighValue.Location = new System.Drawing.Point(4, 26);
            this.lblHighValue.Name = "lblHighValue";
            this.panel1.Controls.Add(this.lblHighValue);
            // 
            // lblOpenValue
            // 
            this.lblOpenValue.AutoSize = true;
            this.lblOpenValue.Location = new System.Drawing.Point(90, 26);
            this.lblOpenValue.Name = "lblOpenValue";
            this.panel1.Controls.Add(this.lblOpenValue);
            // 
            // lblValueInLacs
            // 
            this.lblValueInLacs.AutoSize = true;
            this.lblValueInLacs.Location = new System.Drawing.Point(176, 26);
            this.lblValueInLacs.Name = "lblValueInLacs";
            this.panel1.Controls.Add(this.lblValueInLacs);
            // 
            // lblPercentValue
            // 
            this.lblPercentValue.AutoSize = true;
            this.lblPercentValue.Location = new System.Drawing.Point(262, 26);
            this.lblPercentValue.Name = "lblPercentValue";
            this.panel1.Controls.Add(this.lblPercentValue);
            // 
            // lblVol
            // 
            this.lblVol.AutoSize = true;
            this.lblVol.Location = new System.Drawing.Point(348, 26);
            this.lblVol.Name = "lblVol";
            this.panel1.Controls.Add(this.lblVol);
            // 
            // lblLTT
            // 
            this.lblLTT.AutoSize = true;
            this.lblLTT.Location = new System.Drawing.Point(434, 26);
            this.lblLTT.Name = "lblLTT";
            this.panel1.Controls.Add(this.lblLTT);
            // 
            // lblLTTValue
            // 
            this.lblLTTValue.AutoSize = true;
            this.lblLTTValue.Location = new System.Drawing.Point(520, 26);
            this.lblLTTValue.Name = "lblLTTValue";
            this.panel1.Controls.Add(this.lblLTTValue);
            // 
            // lblValueInLacsData
            // 
            this.lblValueInLacsData.AutoSize = true;
            this.lblValueInLacsData.Location = new System.Drawing.Point(606, 26);
            this.lblValueInLacsData.Name = "lblValueInLacsData";
            this.panel1.Controls.Add(this.lblValueInLacsData);
            // 
            // lblVolValue
            // 
            this.lblVolValue.AutoSize = true;
            this.lblVolValue.Location = new System.Drawing.Point(692, 26);
            this.lblVolValue.Name = "lblVolValue";
            this.panel1.Controls.Add(this.lblVolValue);
            // 
            // lblLTQValue
            // 
            this.lblLTQValue.AutoSize = true;
            this.lblLTQValue.Location = new System.Drawing.Point(4, 45);
            this.lblLTQValue.Name = "lblLTQValue";
            this.panel1.Controls.Add(this.lblLTQValue);
            // 
            // lblClose
            // 
            this.lblClose.AutoSize = true;
            this.lblClose.Location = new System.Drawing.Point(90, 45);
            this.lblClose.Name = "lblClose";
            this.panel1.Controls.Add(this.lblClose);
            // 
            // lblLow
            // 
            this.lblLow.AutoSize = true;
            this.lblLow.Location = new System.Drawing.Point(176, 45);
            this.lblLow.Name = "lblLow";
            this.panel1.Controls.Add(this.lblLow);
            // 
            // lblOpen
            // 
            this.lblOpen.AutoSize = true;
            this.lblOpen.Location = new System.Drawing.Point(262, 45);
            this.lblOpen.Name = "lblOpen";
            this.panel1.Controls.Add(this.lblOpen);
            // 
            // lblHigh
            // 
            this.lblHigh.AutoSize = true;
            this.lblHigh.Location = new System.Drawing.Point(348, 45);
            this.lblHigh.Name = "lblHigh";
            this.panel1.Controls.Add(this.lblHigh);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(780, 64);
            // 
            // txtClient
            // 
            this.txtClient.Location = new System.Drawing.Point(90, 4);
            this.txtClient.Size = new System.Drawing.Size(90, 20);
            this.txtClient.Name = "txtClient";
            this.txtClient.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtClient_PreviewKeyDown);
            this.txtClient.Leave += new System.EventHandler(this.txtClient_Leave);
            this.EquityOrderEntryPanel.Controls.Add(this.txtClient);
            // 
            // grpMarketType
            // 
            this.grpMarketType.Location = new System.Drawing.Point(186, 4);
            this.grpMarketType.Size = new System.Drawing.Size(330, 56);
            this.grpMarketType.Name = "grpMarketType";
            this.grpMarketType.Text = "Market Type";
            this.EquityOrderEntryPanel.Controls.Add(this.grpMarketType);
            // 
            // rdbContinuous
            // 
            this.rdbContinuous.Location = new System.Drawing.Point(4, 4);
            this.rdbContinuous.Size = new System.Drawing.Size(90, 20);
            this.rdbContinuous.Name = "rdbContinuous";
            this.rdbContinuous.Text = "Continuous";
            this.rdbContinuous.CheckedChanged += new System.EventHandler(this.MarketType_CheckedChange);
            this.rdbContinuous.Leave += new System.EventHandler(this.RadioButton_Leave);
            this.grpMarketType.Controls.Add(this.rdbContinuous);
            // 
            // rdbSpecialPreOpen
            // 
            this.rdbSpecialPreOpen.Location = new System.Drawing.Point(100, 4);
            this.rdbSpecialPreOpen.Size = new System.Drawing.Size(90, 20);
            this.rdbSpecialPreOpen.Name = "rdbSpecialPreOpen";
            this.rdbSpecialPreOpen.Text = "Special Pre-Open";
            this.rdbSpecialPreOpen.CheckedChanged += new System.EventHandler(this.MarketType_CheckedChange);
            this.rdbSpecialPreOpen.Leave += new System.EventHandler(this.RadioButton_Leave);
            this.grpMarketType.Controls.Add(this.rdbSpecialPreOpen);
            // 
            // rdbOddLot
            // 
            this.rdbOddLot.Location = new System.Drawing.Point(196, 4);
            this.rdbOddLot.Size = new System.Drawing.Size(90, 20);
            this.rdbOddLot.Name = "rdbOddLot";
            this.rdbOddLot.Text = "Odd Lot";
            this.rdbOddLot.CheckedChanged += new System.EventHandler(this.MarketType_CheckedChange);
            this.rdbOddLot.Leave += new System.EventHandler(this.RadioButton_Leave);
            this.grpMarketType.Controls.Add(this.rdbOddLot);
            // 
            // rdbPreOpen
            // 
            this.rdbPreOpen.Location = new System.Drawing.Point(4, 30);
            this.rdbPreOpen.Size = new System.Drawing.Size(90, 20);
            this.rdbPreOpen.Name = "rdbPreOpen";
            this.rdbPreOpen.Text = "Pre-Open";
            this.rdbPreOpen.CheckedChanged += new System.EventHandler(this.MarketType_CheckedChange);
            this.rdbPreOpen.Leave += new System.EventHandler(this.RadioButton_Leave);
            this.grpMarketType.Controls.Add(this.rdbPreOpen);
            // 
            // grpProductType
            // 
            this.grpProductType.Location = new System.Drawing.Point(4, 58);
            this.grpProductType.Size = new System.Drawing.Size(300, 44);
            this.grpProductType.Name = "grpProductType";
            this.grpProductType.Text = "Product Type";
            this.EquityOrderEntryPanel.Controls.Add(this.grpProductType);
            // 
            // dtpOrderDateOrDay
            // 
            this.dtpOrderDateOrDay.Location = new System.Drawing.Point(310, 58);
            this.dtpOrderDateOrDay.Size = new System.Drawing.Size(100, 20);
            this.dtpOrderDateOrDay.Name = "dtpOrderDateOrDay";
            this.dtpOrderDateOrDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOrderDateOrDay.CustomFormat = "ddMMMyyyy";
            this.EquityOrderEntryPanel.Controls.Add(this.dtpOrderDateOrDay);
            // 
            // lblOrderDateOrDay
            // 
            this.lblOrderDateOrDay.AutoSize = true;
            this.lblOrderDateOrDay.Location = new System.Drawing.Point(416, 58);
            this.lblOrderDateOrDay.Name = "lblOrderDateOrDay";
            this.EquityOrderEntryPanel.Controls.Add(this.lblOrderDateOrDay);
            // 
            // pnlBuySell
            // 
            this.pnlBuySell.Location = new System.Drawing.Point(502, 58);
            this.pnlBuySell.Size = new System.Drawing.Size(200, 48);
            this.pnlBuySell.Name = "pnlBuySell";
            this.EquityOrderEntryPanel.Controls.Add(this.pnlBuySell);
            // 
            // rdbSell
            // 
            this.rdbSell.Location = new System.Drawing.Point(4, 4);
            this.rdbSell.Size = new System.Drawing.Size(90, 20);
            this.rdbSell.Name = "rdbSell";
            this.rdbSell.Text = "Sell";
            this.rdbSell.CheckedChanged += new System.EventHandler(this.BuySellRadio_CheckedChanged);
            this.rdbSell.Leave += new System.EventHandler(this.RadioButton_Leave);
            this.pnlBuySell.Controls.Add(this.rdbSell);
            // 
            // rdbBuy
            // 
            this.rdbBuy.Location = new System.Drawing.Point(100, 4);
            this.rdbBuy.Size = new System.Drawing.Size(90, 20);
            this.rdbBuy.Name = "rdbBuy";
            this.rdbBuy.Text = "Buy";
            this.rdbBuy.CheckedChanged += new System.EventHandler(this.BuySellRadio_CheckedChanged);
            this.rdbBuy.Leave += new System.EventHandler(this.RadioButton_Leave);
            this.pnlBuySell.Controls.Add(this.rdbBuy);
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(4, 112);
            this.lblSymbol.Name = "lblSymbol";
            this.EquityOrderEntryPanel.Controls.Add(this.lblSymbol);
            // 
            // txtSymbol
            // 
            this.txtSymbol.Location = new System.Drawing.Point(90, 112);
            this.txtSymbol.Size = new System.Drawing.Size(90, 20);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtSymbol.Leave += new System.EventHandler(this.txtSymbol_Leave);
            this.EquityOrderEntryPanel.Controls.Add(this.txtSymbol);
            // 
            // cboInstrument
            // 
            this.cboInstrument.Location = new System.Drawing.Point(186, 112);
            this.cboInstrument.Size = new System.Drawing.Size(90, 21);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EquityOrderEntryPanel.Controls.Add(this.cboInstrument);
            // 
            // txtTotalQty
            // 
            this.txtTotalQty.Location = new System.Drawing.Point(282, 112);
            this.txtTotalQty.Size = new System.Drawing.Size(90, 20);
            this.txtTotalQty.Name = "txtTotalQty";
            this.txtTotalQty.Leave += new System.EventHandler(this.txtTotalQty_Leave);
            this.EquityOrderEntryPanel.Controls.Add(this.txtTotalQty);
            // 
            // lblMarket
            // 
            this.lblMarket.AutoSize = true;
            this.lblMarket.Location = new System.Drawing.Point(378, 112);
            this.lblMarket.Name = "lblMarket";
            this.EquityOrderEntryPanel.Controls.Add(this.lblMarket);
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(464, 112);
            this.lblSeries.Name = "lblSeries";
            this.EquityOrderEntryPanel.Controls.Add(this.lblSeries);
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(550, 112);
            this.lblPrice.Name = "lblPrice";
            this.EquityOrderEntryPanel.Controls.Add(this.lblPrice);
            // 
            // btnMarginReq
            // 
            this.btnMarginReq.Location = new System.Drawing.Point(636, 112);
            this.btnMarginReq.Size = new System.Drawing.Size(75, 24);
            this.btnMarginReq.Name = "btnMarginReq";
            this.btnMarginReq.Text = "Margin";
            this.btnMarginReq.Click += new System.EventHandler(this.btnMarginReq_Click);
            this.EquityOrderEntryPanel.Controls.Add(this.btnMarginReq);
            // 
            // lblOrderType
            // 
            this.lblOrderType.AutoSize = true;
            this.lblOrderType.Location = new System.Drawing.Point(4, 142);
            this.lblOrderType.Name = "lblOrderType";
            this.EquityOrderEntryPanel.Controls.Add(this.lblOrderType);
            // 
            // lblPriceFactor
            // 
            this.lblPriceFactor.AutoSize = true;
            this.lblPriceFactor.Location = new System.Drawing.Point(90, 142);
            this.lblPriceFactor.Name = "lblPriceFactor";
            this.EquityOrderEntryPanel.Controls.Add(this.lblPriceFactor);
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(176, 142);
            this.lblClient.Name = "lblClient";
            this.EquityOrderEntryPanel.Controls.Add(this.lblClient);
            // 
            // lblMinQty
            // 
            this.lblMinQty.AutoSize = true;
            this.lblMinQty.Location = new System.Drawing.Point(262, 142);
            this.lblMinQty.Name = "lblMinQty";
            this.EquityOrderEntryPanel.Controls.Add(this.lblMinQty);
            // 
            // lblTotalQty
            // 
            this.lblTotalQty.AutoSize = true;
            this.lblTotalQty.Location = new System.Drawing.Point(348, 142);
            this.lblTotalQty.Name = "lblTotalQty";
            this.EquityOrderEntryPanel.Controls.Add(this.lblTotalQty);
            // 
            // cboValidity
            // 
            this.cboValidity.Location = new System.Drawing.Point(434, 142);
            this.cboValidity.Size = new System.Drawing.Size(90, 21);
            this.cboValidity.Name = "cboValidity";
            this.cboValidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EquityOrderEntryPanel.Controls.Add(this.cboValidity);
            // 
            // cboCategory
            // 
            this.cboCategory.Location = new System.Drawing.Point(530, 142);
            this.cboCategory.Size = new System.Drawing.Size(90, 21);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EquityOrderEntryPanel.Controls.Add(this.cboCategory);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(626, 142);
            this.btnClear.Size = new System.Drawing.Size(75, 24);
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "C&lear";
            this.btnClear.Click += new System.EventHandler(this.ClearButton_Click);
            this.EquityOrderEntryPanel.Controls.Add(this.btnClear);
            // 
            // lblDisQty
            // 
            this.lblDisQty.AutoSize = true;
            this.lblDisQty.Location = new System.Drawing.Point(4, 172);
            this.lblDisQty.Name = "lblDisQty";
            this.EquityOrderEntryPanel.Controls.Add(this.lblDisQty);
            // 
            // txtDisQty
            // 
            this.txtDisQty.Location = new System.Drawing.Point(90, 172);
            this.txtDisQty.Size = new System.Drawing.Size(90, 20);
            this.txtDisQty.Name = "txtDisQty";
            this.txtDisQty.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtDisQty_PreviewKeyDown);
            this.EquityOrderEntryPanel.Controls.Add(this.txtDisQty);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(186, 172);
            this.btnSubmit.Size = new System.Drawing.Size(75, 24);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.Click += new System.EventHandler(this.SubmitButton_Click);
            this.btnSubmit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SubmitButton_KeyDown);
            this.btnSubmit.Leave += new System.EventHandler(this.SubmitButton_Leave);
            this.EquityOrderEntryPanel.Controls.Add(this.btnSubmit);
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(267, 172);
            this.txtPrice.Size = new System.Drawing.Size(90, 20);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPrice_PreviewKeyDown);
            this.txtPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.EquityOrderEntryPanel.Controls.Add(this.txtPrice);
            // 
            // txtUserRemarks
            // 
            this.txtUserRemarks.Location = new System.Drawing.Point(363, 172);
            this.txtUserRemarks.Size = new System.Drawing.Size(90, 20);
            this.txtUserRemarks.Name = "txtUserRemarks";
            this.EquityOrderEntryPanel.Controls.Add(this.txtUserRemarks);
            // 
            // lblUserRemarks
            // 
            this.lblUserRemarks.AutoSize = true;
            this.lblUserRemarks.Location = new System.Drawing.Point(459, 172);
            this.lblUserRemarks.Name = "lblUserRemarks";
            this.EquityOrderEntryPanel.Controls.Add(this.lblUserRemarks);
            // 
            // lblValidity
            // 
            this.lblValidity.AutoSize = true;
            this.lblValidity.Location = new System.Drawing.Point(545, 172);
            this.lblValidity.Name = "lblValidity";
            this.EquityOrderEntryPanel.Controls.Add(this.lblValidity);
            // 
            // txtPAN
            // 
            this.txtPAN.Location = new System.Drawing.Point(631, 172);
            this.txtPAN.Size = new System.Drawing.Size(90, 20);
            this.txtPAN.Name = "txtPAN";
            this.EquityOrderEntryPanel.Controls.Add(this.txtPAN);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 202);
            this.label10.Name = "label10";
            this.EquityOrderEntryPanel.Controls.Add(this.label10);
            // 
            // txtClientName
            // 
            this.txtClientName.Location = new System.Drawing.Point(90, 202);
            this.txtClientName.Size = new System.Drawing.Size(90, 20);
            this.txtClientName.Name = "txtClientName";
            this.EquityOrderEntryPanel.Controls.Add(this.txtClientName);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(186, 202);
            this.label9.Name = "label9";
            this.EquityOrderEntryPanel.Controls.Add(this.label9);
            // 
            // cboProCli
            // 
            this.cboProCli.Location = new System.Drawing.Point(272, 202);
            this.cboProCli.Size = new System.Drawing.Size(90, 21);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EquityOrderEntryPanel.Controls.Add(this.cboProCli);
            // 
            // NEPSEOrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 620);
            this.ContextMenuStrip = this.cxtMenuOrder;
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panelChart);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.EquityOrderEntryPanel);
            this.Controls.Add(this.toolStripOrderStatusLabel);
            this.KeyPreview = true;
            this.Name = "NEPSEOrderEntry";
            this.Text = "Order Entry";
            this.Load += new System.EventHandler(this.OrderEntry_Load);
            this.Activated += new System.EventHandler(this.OrderEntry_Activated);
            this.Deactivate += new System.EventHandler(this.OrderEntry_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderEntry_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OrderEntry_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderEntry_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
