/*
 * Declares the form's fields and, in InitializeComponent, builds its control tree. That tree holds
 * a top-docked strip of instrument inputs, the bid/offer grid, a block of caption and value
 * labels, an anchored panel holding chart1, and a seven-item context menu. It wires the form's
 * Load, KeyDown, Activated and FormClosed handlers and chart1's Click handler. It also adds the
 * single chart area that the chart code reaches as ChartAreas[0].
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.Market
{
    partial class MarketPicture
    {
        /// <summary>
        /// The context menu is registered in this container through its constructor.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private EltaDor.Framework.Views.MarketPictureView _marketPictureView;
        private EltaDor.Framework.Views.VirtualGridDataView _bestBuySell;
        private bool SymbolOnSmartSelection;
        private bool _InstrumentTypeIndexChange;
        private bool _IsThisOpenFromDashBoard;
        private bool _expiryDateIndexChange;
        private bool _isLoadingFromWorkspace;
        private bool _isToolBarCleared;
        private bool _isoptionchainputMDepth;
        private bool _optionTypeIndexChange;
        private bool _strikePriceIndexChange;
        private bool isBackSpace;
        private int iHeight;
        private int iWidth;
        /// <summary>
        /// Static, so one counter is shared by every MarketPicture instance.
        /// </summary>
        private static int _mpCount;
        /// <summary>
        /// Docked to the top and 30 px high. The inputs inside it sit at y 4, each 3 px after the
        /// previous one's right edge; cboExchangeCI spans 3 to 73, so cboInstrTypeCI starts at 76.
        /// </summary>
        internal System.Windows.Forms.Panel pnlControls;
        internal System.Windows.Forms.ComboBox cboExchangeCI;
        internal System.Windows.Forms.ComboBox cboInstrTypeCI;
        internal System.Windows.Forms.TextBox txtSymbolCI;
        internal System.Windows.Forms.TextBox txtSeriesSI;
        internal System.Windows.Forms.ComboBox cboExpiryDateCI;
        internal System.Windows.Forms.ComboBox cboStrikePriceCI;
        internal System.Windows.Forms.ComboBox cboOptTypeCI;
        internal System.Windows.Forms.TextBox txtCodeCI;
        internal System.Windows.Forms.TextBox txtInstrNameCI;
        internal System.Windows.Forms.TextBox txtISINNo;
        internal EltaDor.CustomControls.VirtualGrid grdBidOfferInfo;
        internal System.Windows.Forms.PictureBox picTrendIndicator;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label lbl52WH;
        internal System.Windows.Forms.Label lbl52WHValue;
        internal System.Windows.Forms.Label lbl52WL;
        internal System.Windows.Forms.Label lbl52WLvalue;
        internal System.Windows.Forms.Label lblATPValue;
        internal System.Windows.Forms.Label lblBPLChart;
        internal System.Windows.Forms.Label lblBPLValueChart;
        internal System.Windows.Forms.Label lblBplValue;
        internal System.Windows.Forms.Label lblCASPrice;
        internal System.Windows.Forms.Label lblChangeValue;
        internal System.Windows.Forms.Label lblCloseValue;
        internal System.Windows.Forms.Label lblDPR;
        internal System.Windows.Forms.Label lblDPRValue;
        internal System.Windows.Forms.Label lblFarMonth;
        internal System.Windows.Forms.Label lblFarMonthValue;
        internal System.Windows.Forms.Label lblGainLossValue;
        internal System.Windows.Forms.Label lblHighValue;
        internal System.Windows.Forms.Label lblLTQValue;
        internal System.Windows.Forms.Label lblLTTValue;
        internal System.Windows.Forms.Label lblLastUpdateTimeValue;
        internal System.Windows.Forms.Label lblLowValue;
        internal System.Windows.Forms.Label lblM2MValue;
        internal System.Windows.Forms.Label lblMTMPosValue;
        internal System.Windows.Forms.Label lblMarketType;
        internal System.Windows.Forms.Label lblNearMonth;
        internal System.Windows.Forms.Label lblNearMonthValue;
        internal System.Windows.Forms.Label lblNetChart;
        internal System.Windows.Forms.Label lblNetValueChart;
        internal System.Windows.Forms.Label lblOI;
        internal System.Windows.Forms.Label lblOIValue;
        internal System.Windows.Forms.Label lblOpenValue;
        internal System.Windows.Forms.Label lblPendingBuyQty;
        internal System.Windows.Forms.Label lblPendingSellQty;
        internal System.Windows.Forms.Label lblPercentOI;
        internal System.Windows.Forms.Label lblPercentOIValue;
        internal System.Windows.Forms.Label lblPercentValue;
        internal System.Windows.Forms.Label lblQty;
        internal System.Windows.Forms.Label lblQtyValue;
        internal System.Windows.Forms.Label lblTodayCloseValue;
        internal System.Windows.Forms.Label lblTotalBuyQuantity;
        internal System.Windows.Forms.Label lblTotalSellQuantity;
        internal System.Windows.Forms.Label lblValue;
        internal System.Windows.Forms.Label lblValueData;
        internal System.Windows.Forms.Label lblValueInLacsData;
        internal System.Windows.Forms.Label lblVolInLot;
        internal System.Windows.Forms.Label lblVolInLotValue;
        internal System.Windows.Forms.Label lblVolValue;
        /// <summary>
        /// FillRunTimeData checks InvokeRequired on this panel before touching chart1, which fills
        /// it. Anchoring on all four sides makes the chart grow and shrink with the form.
        /// </summary>
        internal System.Windows.Forms.Panel panelChart;
        internal System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        internal System.Windows.Forms.ContextMenuStrip ctxtMenuMarketPicture;
        private System.Windows.Forms.ToolStripMenuItem mnuBuyOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuSellOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuFastBuyOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuAboveAll;
        private System.Windows.Forms.ToolStripMenuItem mnuTitleBar;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenInSide;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenOutSide;

        /// <summary>
        /// Layout is suspended before controls are added and resumed with ResumeLayout(false) and
        /// PerformLayout, so the many Controls.Add calls lead to one layout pass. The labels form a
        /// four-column grid at x 25, 180, 335 and 490 (155 px apart), in rows every 18 px from y
        /// 168 to 402. Value labels are blue and caption labels get fixed text. If adding the chart
        /// area throws NotImplementedException, later ChartAreas[0] accesses throw inside the chart
        /// methods' catch blocks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.cboExchangeCI = new System.Windows.Forms.ComboBox();
            this.cboInstrTypeCI = new System.Windows.Forms.ComboBox();
            this.txtSymbolCI = new System.Windows.Forms.TextBox();
            this.txtSeriesSI = new System.Windows.Forms.TextBox();
            this.cboExpiryDateCI = new System.Windows.Forms.ComboBox();
            this.cboStrikePriceCI = new System.Windows.Forms.ComboBox();
            this.cboOptTypeCI = new System.Windows.Forms.ComboBox();
            this.txtCodeCI = new System.Windows.Forms.TextBox();
            this.txtInstrNameCI = new System.Windows.Forms.TextBox();
            this.txtISINNo = new System.Windows.Forms.TextBox();
            this.grdBidOfferInfo = new EltaDor.CustomControls.VirtualGrid();
            this.picTrendIndicator = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl52WH = new System.Windows.Forms.Label();
            this.lbl52WHValue = new System.Windows.Forms.Label();
            this.lbl52WL = new System.Windows.Forms.Label();
            this.lbl52WLvalue = new System.Windows.Forms.Label();
            this.lblATPValue = new System.Windows.Forms.Label();
            this.lblBPLChart = new System.Windows.Forms.Label();
            this.lblBPLValueChart = new System.Windows.Forms.Label();
            this.lblBplValue = new System.Windows.Forms.Label();
            this.lblCASPrice = new System.Windows.Forms.Label();
            this.lblChangeValue = new System.Windows.Forms.Label();
            this.lblCloseValue = new System.Windows.Forms.Label();
            this.lblDPR = new System.Windows.Forms.Label();
            this.lblDPRValue = new System.Windows.Forms.Label();
            this.lblFarMonth = new System.Windows.Forms.Label();
            this.lblFarMonthValue = new System.Windows.Forms.Label();
            this.lblGainLossValue = new System.Windows.Forms.Label();
            this.lblHighValue = new System.Windows.Forms.Label();
            this.lblLTQValue = new System.Windows.Forms.Label();
            this.lblLTTValue = new System.Windows.Forms.Label();
            this.lblLastUpdateTimeValue = new System.Windows.Forms.Label();
            this.lblLowValue = new System.Windows.Forms.Label();
            this.lblM2MValue = new System.Windows.Forms.Label();
            this.lblMTMPosValue = new System.Windows.Forms.Label();
            this.lblMarketType = new System.Windows.Forms.Label();
            this.lblNearMonth = new System.Windows.Forms.Label();
            this.lblNearMonthValue = new System.Windows.Forms.Label();
            this.lblNetChart = new System.Windows.Forms.Label();
            this.lblNetValueChart = new System.Windows.Forms.Label();
            this.lblOI = new System.Windows.Forms.Label();
            this.lblOIValue = new System.Windows.Forms.Label();
            this.lblOpenValue = new System.Windows.Forms.Label();
            this.lblPendingBuyQty = new System.Windows.Forms.Label();
            this.lblPendingSellQty = new System.Windows.Forms.Label();
            this.lblPercentOI = new System.Windows.Forms.Label();
            this.lblPercentOIValue = new System.Windows.Forms.Label();
            this.lblPercentValue = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblQtyValue = new System.Windows.Forms.Label();
            this.lblTodayCloseValue = new System.Windows.Forms.Label();
            this.lblTotalBuyQuantity = new System.Windows.Forms.Label();
            this.lblTotalSellQuantity = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblValueData = new System.Windows.Forms.Label();
            this.lblValueInLacsData = new System.Windows.Forms.Label();
            this.lblVolInLot = new System.Windows.Forms.Label();
            this.lblVolInLotValue = new System.Windows.Forms.Label();
            this.lblVolValue = new System.Windows.Forms.Label();
            this.panelChart = new System.Windows.Forms.Panel();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ctxtMenuMarketPicture = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuBuyOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSellOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFastBuyOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAboveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTitleBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenInSide = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenOutSide = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlControls.Size = new System.Drawing.Size(640, 30);
            this.Controls.Add(this.pnlControls);
            // 
            // cboExchangeCI
            // 
            this.cboExchangeCI.Name = "cboExchangeCI";
            this.cboExchangeCI.Location = new System.Drawing.Point(3, 4);
            this.cboExchangeCI.Size = new System.Drawing.Size(70, 21);
            this.cboExchangeCI.TabIndex = 5;
            this.pnlControls.Controls.Add(this.cboExchangeCI);
            // 
            // cboInstrTypeCI
            // 
            this.cboInstrTypeCI.Name = "cboInstrTypeCI";
            this.cboInstrTypeCI.Location = new System.Drawing.Point(76, 4);
            this.cboInstrTypeCI.Size = new System.Drawing.Size(80, 21);
            this.cboInstrTypeCI.TabIndex = 6;
            this.pnlControls.Controls.Add(this.cboInstrTypeCI);
            // 
            // txtSymbolCI
            // 
            this.txtSymbolCI.Name = "txtSymbolCI";
            this.txtSymbolCI.Location = new System.Drawing.Point(159, 4);
            this.txtSymbolCI.Size = new System.Drawing.Size(90, 21);
            this.txtSymbolCI.TabIndex = 7;
            this.pnlControls.Controls.Add(this.txtSymbolCI);
            // 
            // txtSeriesSI
            // 
            this.txtSeriesSI.Name = "txtSeriesSI";
            this.txtSeriesSI.Location = new System.Drawing.Point(252, 4);
            this.txtSeriesSI.Size = new System.Drawing.Size(40, 21);
            this.txtSeriesSI.TabIndex = 8;
            this.pnlControls.Controls.Add(this.txtSeriesSI);
            // 
            // cboExpiryDateCI
            // 
            this.cboExpiryDateCI.Name = "cboExpiryDateCI";
            this.cboExpiryDateCI.Location = new System.Drawing.Point(295, 4);
            this.cboExpiryDateCI.Size = new System.Drawing.Size(90, 21);
            this.cboExpiryDateCI.TabIndex = 9;
            this.pnlControls.Controls.Add(this.cboExpiryDateCI);
            // 
            // cboStrikePriceCI
            // 
            this.cboStrikePriceCI.Name = "cboStrikePriceCI";
            this.cboStrikePriceCI.Location = new System.Drawing.Point(388, 4);
            this.cboStrikePriceCI.Size = new System.Drawing.Size(70, 21);
            this.cboStrikePriceCI.TabIndex = 10;
            this.pnlControls.Controls.Add(this.cboStrikePriceCI);
            // 
            // cboOptTypeCI
            // 
            this.cboOptTypeCI.Name = "cboOptTypeCI";
            this.cboOptTypeCI.Location = new System.Drawing.Point(461, 4);
            this.cboOptTypeCI.Size = new System.Drawing.Size(45, 21);
            this.cboOptTypeCI.TabIndex = 11;
            this.pnlControls.Controls.Add(this.cboOptTypeCI);
            // 
            // txtCodeCI
            // 
            this.txtCodeCI.Name = "txtCodeCI";
            this.txtCodeCI.Location = new System.Drawing.Point(509, 4);
            this.txtCodeCI.Size = new System.Drawing.Size(60, 21);
            this.txtCodeCI.TabIndex = 12;
            this.pnlControls.Controls.Add(this.txtCodeCI);
            // 
            // txtInstrNameCI
            // 
            this.txtInstrNameCI.Name = "txtInstrNameCI";
            this.txtInstrNameCI.Location = new System.Drawing.Point(572, 4);
            this.txtInstrNameCI.Size = new System.Drawing.Size(70, 21);
            this.txtInstrNameCI.TabIndex = 13;
            this.pnlControls.Controls.Add(this.txtInstrNameCI);
            // 
            // txtISINNo
            // 
            this.txtISINNo.Name = "txtISINNo";
            this.txtISINNo.Location = new System.Drawing.Point(645, 4);
            this.txtISINNo.Size = new System.Drawing.Size(90, 21);
            this.txtISINNo.TabIndex = 14;
            this.pnlControls.Controls.Add(this.txtISINNo);
            // 
            // grdBidOfferInfo
            // 
            this.grdBidOfferInfo.Name = "grdBidOfferInfo";
            this.grdBidOfferInfo.Location = new System.Drawing.Point(3, 33);
            this.grdBidOfferInfo.Size = new System.Drawing.Size(634, 130);
            this.Controls.Add(this.grdBidOfferInfo);
            // 
            // picTrendIndicator
            // 
            this.picTrendIndicator.Name = "picTrendIndicator";
            this.picTrendIndicator.Location = new System.Drawing.Point(3, 168);
            this.picTrendIndicator.Size = new System.Drawing.Size(16, 16);
            this.Controls.Add(this.picTrendIndicator);
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 168);
            this.Controls.Add(this.label1);
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(180, 168);
            this.Controls.Add(this.label10);
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(335, 168);
            this.Controls.Add(this.label11);
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(490, 168);
            this.Controls.Add(this.label12);
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(25, 186);
            this.Controls.Add(this.label14);
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(180, 186);
            this.Controls.Add(this.label2);
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(335, 186);
            this.Controls.Add(this.label6);
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(490, 186);
            this.Controls.Add(this.label9);
            // 
            // lbl52WH
            // 
            this.lbl52WH.Name = "lbl52WH";
            this.lbl52WH.AutoSize = true;
            this.lbl52WH.Location = new System.Drawing.Point(25, 204);
            this.lbl52WH.Text = "52WH";
            this.Controls.Add(this.lbl52WH);
            // 
            // lbl52WHValue
            // 
            this.lbl52WHValue.Name = "lbl52WHValue";
            this.lbl52WHValue.AutoSize = true;
            this.lbl52WHValue.Location = new System.Drawing.Point(180, 204);
            this.lbl52WHValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lbl52WHValue);
            // 
            // lbl52WL
            // 
            this.lbl52WL.Name = "lbl52WL";
            this.lbl52WL.AutoSize = true;
            this.lbl52WL.Location = new System.Drawing.Point(335, 204);
            this.lbl52WL.Text = "52WL";
            this.Controls.Add(this.lbl52WL);
            // 
            // lbl52WLvalue
            // 
            this.lbl52WLvalue.Name = "lbl52WLvalue";
            this.lbl52WLvalue.AutoSize = true;
            this.lbl52WLvalue.Location = new System.Drawing.Point(490, 204);
            this.lbl52WLvalue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lbl52WLvalue);
            // 
            // lblATPValue
            // 
            this.lblATPValue.Name = "lblATPValue";
            this.lblATPValue.AutoSize = true;
            this.lblATPValue.Location = new System.Drawing.Point(25, 222);
            this.lblATPValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblATPValue);
            // 
            // lblBPLChart
            // 
            this.lblBPLChart.Name = "lblBPLChart";
            this.lblBPLChart.AutoSize = true;
            this.lblBPLChart.Location = new System.Drawing.Point(180, 222);
            this.lblBPLChart.Text = "BPL";
            this.Controls.Add(this.lblBPLChart);
            // 
            // lblBPLValueChart
            // 
            this.lblBPLValueChart.Name = "lblBPLValueChart";
            this.lblBPLValueChart.AutoSize = true;
            this.lblBPLValueChart.Location = new System.Drawing.Point(335, 222);
            this.lblBPLValueChart.Text = "BPLValue";
            this.Controls.Add(this.lblBPLValueChart);
            // 
            // lblBplValue
            // 
            this.lblBplValue.Name = "lblBplValue";
            this.lblBplValue.AutoSize = true;
            this.lblBplValue.Location = new System.Drawing.Point(490, 222);
            this.lblBplValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblBplValue);
            // 
            // lblCASPrice
            // 
            this.lblCASPrice.Name = "lblCASPrice";
            this.lblCASPrice.AutoSize = true;
            this.lblCASPrice.Location = new System.Drawing.Point(25, 240);
            this.lblCASPrice.Text = "CASPrice";
            this.Controls.Add(this.lblCASPrice);
            // 
            // lblChangeValue
            // 
            this.lblChangeValue.Name = "lblChangeValue";
            this.lblChangeValue.AutoSize = true;
            this.lblChangeValue.Location = new System.Drawing.Point(180, 240);
            this.lblChangeValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblChangeValue);
            // 
            // lblCloseValue
            // 
            this.lblCloseValue.Name = "lblCloseValue";
            this.lblCloseValue.AutoSize = true;
            this.lblCloseValue.Location = new System.Drawing.Point(335, 240);
            this.lblCloseValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblCloseValue);
            // 
            // lblDPR
            // 
            this.lblDPR.Name = "lblDPR";
            this.lblDPR.AutoSize = true;
            this.lblDPR.Location = new System.Drawing.Point(490, 240);
            this.lblDPR.Text = "DPR";
            this.Controls.Add(this.lblDPR);
            // 
            // lblDPRValue
            // 
            this.lblDPRValue.Name = "lblDPRValue";
            this.lblDPRValue.AutoSize = true;
            this.lblDPRValue.Location = new System.Drawing.Point(25, 258);
            this.lblDPRValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblDPRValue);
            // 
            // lblFarMonth
            // 
            this.lblFarMonth.Name = "lblFarMonth";
            this.lblFarMonth.AutoSize = true;
            this.lblFarMonth.Location = new System.Drawing.Point(180, 258);
            this.lblFarMonth.Text = "FarMonth";
            this.Controls.Add(this.lblFarMonth);
            // 
            // lblFarMonthValue
            // 
            this.lblFarMonthValue.Name = "lblFarMonthValue";
            this.lblFarMonthValue.AutoSize = true;
            this.lblFarMonthValue.Location = new System.Drawing.Point(335, 258);
            this.lblFarMonthValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblFarMonthValue);
            // 
            // lblGainLossValue
            // 
            this.lblGainLossValue.Name = "lblGainLossValue";
            this.lblGainLossValue.AutoSize = true;
            this.lblGainLossValue.Location = new System.Drawing.Point(490, 258);
            this.lblGainLossValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblGainLossValue);
            // 
            // lblHighValue
            // 
            this.lblHighValue.Name = "lblHighValue";
            this.lblHighValue.AutoSize = true;
            this.lblHighValue.Location = new System.Drawing.Point(25, 276);
            this.lblHighValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblHighValue);
            // 
            // lblLTQValue
            // 
            this.lblLTQValue.Name = "lblLTQValue";
            this.lblLTQValue.AutoSize = true;
            this.lblLTQValue.Location = new System.Drawing.Point(180, 276);
            this.lblLTQValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblLTQValue);
            // 
            // lblLTTValue
            // 
            this.lblLTTValue.Name = "lblLTTValue";
            this.lblLTTValue.AutoSize = true;
            this.lblLTTValue.Location = new System.Drawing.Point(335, 276);
            this.lblLTTValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblLTTValue);
            // 
            // lblLastUpdateTimeValue
            // 
            this.lblLastUpdateTimeValue.Name = "lblLastUpdateTimeValue";
            this.lblLastUpdateTimeValue.AutoSize = true;
            this.lblLastUpdateTimeValue.Location = new System.Drawing.Point(490, 276);
            this.lblLastUpdateTimeValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblLastUpdateTimeValue);
            // 
            // lblLowValue
            // 
            this.lblLowValue.Name = "lblLowValue";
            this.lblLowValue.AutoSize = true;
            this.lblLowValue.Location = new System.Drawing.Point(25, 294);
            this.lblLowValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblLowValue);
            // 
            // lblM2MValue
            // 
            this.lblM2MValue.Name = "lblM2MValue";
            this.lblM2MValue.AutoSize = true;
            this.lblM2MValue.Location = new System.Drawing.Point(180, 294);
            this.lblM2MValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblM2MValue);
            // 
            // lblMTMPosValue
            // 
            this.lblMTMPosValue.Name = "lblMTMPosValue";
            this.lblMTMPosValue.AutoSize = true;
            this.lblMTMPosValue.Location = new System.Drawing.Point(335, 294);
            this.lblMTMPosValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblMTMPosValue);
            // 
            // lblMarketType
            // 
            this.lblMarketType.Name = "lblMarketType";
            this.lblMarketType.AutoSize = true;
            this.lblMarketType.Location = new System.Drawing.Point(490, 294);
            this.lblMarketType.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblMarketType);
            // 
            // lblNearMonth
            // 
            this.lblNearMonth.Name = "lblNearMonth";
            this.lblNearMonth.AutoSize = true;
            this.lblNearMonth.Location = new System.Drawing.Point(25, 312);
            this.lblNearMonth.Text = "NearMonth";
            this.Controls.Add(this.lblNearMonth);
            // 
            // lblNearMonthValue
            // 
            this.lblNearMonthValue.Name = "lblNearMonthValue";
            this.lblNearMonthValue.AutoSize = true;
            this.lblNearMonthValue.Location = new System.Drawing.Point(180, 312);
            this.lblNearMonthValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblNearMonthValue);
            // 
            // lblNetChart
            // 
            this.lblNetChart.Name = "lblNetChart";
            this.lblNetChart.AutoSize = true;
            this.lblNetChart.Location = new System.Drawing.Point(335, 312);
            this.lblNetChart.Text = "Net";
            this.Controls.Add(this.lblNetChart);
            // 
            // lblNetValueChart
            // 
            this.lblNetValueChart.Name = "lblNetValueChart";
            this.lblNetValueChart.AutoSize = true;
            this.lblNetValueChart.Location = new System.Drawing.Point(490, 312);
            this.lblNetValueChart.Text = "NetValue";
            this.Controls.Add(this.lblNetValueChart);
            // 
            // lblOI
            // 
            this.lblOI.Name = "lblOI";
            this.lblOI.AutoSize = true;
            this.lblOI.Location = new System.Drawing.Point(25, 330);
            this.lblOI.Text = "OI";
            this.Controls.Add(this.lblOI);
            // 
            // lblOIValue
            // 
            this.lblOIValue.Name = "lblOIValue";
            this.lblOIValue.AutoSize = true;
            this.lblOIValue.Location = new System.Drawing.Point(180, 330);
            this.lblOIValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblOIValue);
            // 
            // lblOpenValue
            // 
            this.lblOpenValue.Name = "lblOpenValue";
            this.lblOpenValue.AutoSize = true;
            this.lblOpenValue.Location = new System.Drawing.Point(335, 330);
            this.lblOpenValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblOpenValue);
            // 
            // lblPendingBuyQty
            // 
            this.lblPendingBuyQty.Name = "lblPendingBuyQty";
            this.lblPendingBuyQty.AutoSize = true;
            this.lblPendingBuyQty.Location = new System.Drawing.Point(490, 330);
            this.lblPendingBuyQty.Text = "PendingBuyQty";
            this.Controls.Add(this.lblPendingBuyQty);
            // 
            // lblPendingSellQty
            // 
            this.lblPendingSellQty.Name = "lblPendingSellQty";
            this.lblPendingSellQty.AutoSize = true;
            this.lblPendingSellQty.Location = new System.Drawing.Point(25, 348);
            this.lblPendingSellQty.Text = "PendingSellQty";
            this.Controls.Add(this.lblPendingSellQty);
            // 
            // lblPercentOI
            // 
            this.lblPercentOI.Name = "lblPercentOI";
            this.lblPercentOI.AutoSize = true;
            this.lblPercentOI.Location = new System.Drawing.Point(180, 348);
            this.lblPercentOI.Text = "PercentOI";
            this.Controls.Add(this.lblPercentOI);
            // 
            // lblPercentOIValue
            // 
            this.lblPercentOIValue.Name = "lblPercentOIValue";
            this.lblPercentOIValue.AutoSize = true;
            this.lblPercentOIValue.Location = new System.Drawing.Point(335, 348);
            this.lblPercentOIValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblPercentOIValue);
            // 
            // lblPercentValue
            // 
            this.lblPercentValue.Name = "lblPercentValue";
            this.lblPercentValue.AutoSize = true;
            this.lblPercentValue.Location = new System.Drawing.Point(490, 348);
            this.lblPercentValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblPercentValue);
            // 
            // lblQty
            // 
            this.lblQty.Name = "lblQty";
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(25, 366);
            this.lblQty.Text = "Qty";
            this.Controls.Add(this.lblQty);
            // 
            // lblQtyValue
            // 
            this.lblQtyValue.Name = "lblQtyValue";
            this.lblQtyValue.AutoSize = true;
            this.lblQtyValue.Location = new System.Drawing.Point(180, 366);
            this.lblQtyValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblQtyValue);
            // 
            // lblTodayCloseValue
            // 
            this.lblTodayCloseValue.Name = "lblTodayCloseValue";
            this.lblTodayCloseValue.AutoSize = true;
            this.lblTodayCloseValue.Location = new System.Drawing.Point(335, 366);
            this.lblTodayCloseValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblTodayCloseValue);
            // 
            // lblTotalBuyQuantity
            // 
            this.lblTotalBuyQuantity.Name = "lblTotalBuyQuantity";
            this.lblTotalBuyQuantity.AutoSize = true;
            this.lblTotalBuyQuantity.Location = new System.Drawing.Point(490, 366);
            this.lblTotalBuyQuantity.Text = "TotalBuyQuantity";
            this.Controls.Add(this.lblTotalBuyQuantity);
            // 
            // lblTotalSellQuantity
            // 
            this.lblTotalSellQuantity.Name = "lblTotalSellQuantity";
            this.lblTotalSellQuantity.AutoSize = true;
            this.lblTotalSellQuantity.Location = new System.Drawing.Point(25, 384);
            this.lblTotalSellQuantity.Text = "TotalSellQuantity";
            this.Controls.Add(this.lblTotalSellQuantity);
            // 
            // lblValue
            // 
            this.lblValue.Name = "lblValue";
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(180, 384);
            this.lblValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblValue);
            // 
            // lblValueData
            // 
            this.lblValueData.Name = "lblValueData";
            this.lblValueData.AutoSize = true;
            this.lblValueData.Location = new System.Drawing.Point(335, 384);
            this.lblValueData.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblValueData);
            // 
            // lblValueInLacsData
            // 
            this.lblValueInLacsData.Name = "lblValueInLacsData";
            this.lblValueInLacsData.AutoSize = true;
            this.lblValueInLacsData.Location = new System.Drawing.Point(490, 384);
            this.lblValueInLacsData.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblValueInLacsData);
            // 
            // lblVolInLot
            // 
            this.lblVolInLot.Name = "lblVolInLot";
            this.lblVolInLot.AutoSize = true;
            this.lblVolInLot.Location = new System.Drawing.Point(25, 402);
            this.lblVolInLot.Text = "VolInLot";
            this.Controls.Add(this.lblVolInLot);
            // 
            // lblVolInLotValue
            // 
            this.lblVolInLotValue.Name = "lblVolInLotValue";
            this.lblVolInLotValue.AutoSize = true;
            this.lblVolInLotValue.Location = new System.Drawing.Point(180, 402);
            this.lblVolInLotValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblVolInLotValue);
            // 
            // lblVolValue
            // 
            this.lblVolValue.Name = "lblVolValue";
            this.lblVolValue.AutoSize = true;
            this.lblVolValue.Location = new System.Drawing.Point(335, 402);
            this.lblVolValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblVolValue);
            // 
            // panelChart
            // 
            this.panelChart.Name = "panelChart";
            this.panelChart.Location = new System.Drawing.Point(3, 426);
            this.panelChart.Size = new System.Drawing.Size(634, 131);
            this.panelChart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Controls.Add(this.panelChart);
            // 
            // chart1
            // 
            this.chart1.Name = "chart1";
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Click += new System.EventHandler(this.chart1_Click);
            this.panelChart.Controls.Add(this.chart1);
            // 
            // ctxtMenuMarketPicture
            // 
            this.ctxtMenuMarketPicture.Name = "ctxtMenuMarketPicture";
            this.mnuBuyOrder.Name = "mnuBuyOrder";
            this.mnuBuyOrder.Text = "Buy Order";
            this.ctxtMenuMarketPicture.Items.Add(this.mnuBuyOrder);
            this.mnuSellOrder.Name = "mnuSellOrder";
            this.mnuSellOrder.Text = "Sell Order";
            this.ctxtMenuMarketPicture.Items.Add(this.mnuSellOrder);
            this.mnuFastBuyOrder.Name = "mnuFastBuyOrder";
            this.mnuFastBuyOrder.Text = "Fast Buy Order";
            this.ctxtMenuMarketPicture.Items.Add(this.mnuFastBuyOrder);
            this.mnuAboveAll.Name = "mnuAboveAll";
            this.mnuAboveAll.Text = "Above All";
            this.ctxtMenuMarketPicture.Items.Add(this.mnuAboveAll);
            this.mnuTitleBar.Name = "mnuTitleBar";
            this.mnuTitleBar.Text = "Title Bar";
            this.ctxtMenuMarketPicture.Items.Add(this.mnuTitleBar);
            this.mnuOpenInSide.Name = "mnuOpenInSide";
            this.mnuOpenInSide.Text = "Open Inside";
            this.ctxtMenuMarketPicture.Items.Add(this.mnuOpenInSide);
            this.mnuOpenOutSide.Name = "mnuOpenOutSide";
            this.mnuOpenOutSide.Text = "Open Outside";
            this.ctxtMenuMarketPicture.Items.Add(this.mnuOpenOutSide);
            // 
            // MarketPicture
            // 
            this.ClientSize = new System.Drawing.Size(640, 560);
            this.Name = "MarketPicture";
            this.Text = "Market Picture";
            this.Load += new System.EventHandler(this.Form_Load);
            this.KeyDown += new KeyEventHandler(this.MarketPicture_KeyDown);
            this.Activated += new System.EventHandler(this.MarketPicture_Activated);
            this.FormClosed += new FormClosedEventHandler(this.MarketPicture_FormClosed);
            // Mono's chart collections do not implement adding; there the chart stays empty.
            try
            {
                this.chart1.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("ChartArea1"));
            }
            catch (System.NotImplementedException)
            {
            }
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
