/*
 * Builds the advance market picture window. The fields hold its controls, the order, trade, net
 * position and web forms it embeds, and the chart's bar data. InitializeComponent creates the
 * controls and places most of them at fixed coordinates. It also wires their events and adds each
 * control to the form, a tab page or the intraday chart panel. Of the tabs, only the chart tab
 * gets content in this method: the chart docked in a panel, plus two labels. The chart area is
 * added last, inside a guard, so a platform that cannot add one leaves the chart without an area.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.Market
{
    partial class AdvanceMarketPicture
    {
        private System.ComponentModel.IContainer components = null;
        private delegate void delFetchAllDetail(string Exchange, string Symbol, string Token);
        private delFetchAllDetail objdelTab;
        private EltaDor.Framework.Views.MarketPictureView _marketPictureView;
        private EltaDor.Framework.Views.VirtualGridDataView _bestBuySell;
        /// <summary>
        /// These forms are built at field initialization, so each AdvanceMarketPicture instance
        /// constructs its own order book, trades and net position forms with the argument "1=2",
        /// and five web forms tagged "ScripDashboard". This happens before InitializeComponent
        /// runs.
        /// </summary>
        private EltaDor.UI.Forms.Orders.OrdersBookForm objOrdersBookForm = new EltaDor.UI.Forms.Orders.OrdersBookForm("1=2", true);
        private EltaDor.UI.Forms.View.TradesForm objTradesForm = new EltaDor.UI.Forms.View.TradesForm("1=2", true);
        private EltaDor.UI.Forms.View.NetPositionIntegratedForm objNetPositionIntegratedForm = new EltaDor.UI.Forms.View.NetPositionIntegratedForm("1=2", "ScripDashboard");
        private EltaDor.UI.Forms.Tools.WebForm objNewswebform = new EltaDor.UI.Forms.Tools.WebForm("ScripDashboard");
        private EltaDor.UI.Forms.Tools.WebForm objCompareStockwebform = new EltaDor.UI.Forms.Tools.WebForm("ScripDashboard");
        private EltaDor.UI.Forms.Tools.WebForm objCompanyResultwebform = new EltaDor.UI.Forms.Tools.WebForm("ScripDashboard");
        private EltaDor.UI.Forms.Tools.WebForm objFinancialDatawebform = new EltaDor.UI.Forms.Tools.WebForm("ScripDashboard");
        private EltaDor.UI.Forms.Tools.WebForm objStockHistorywebform = new EltaDor.UI.Forms.Tools.WebForm("ScripDashboard");
        /// <summary>
        /// Mirrors the chart's points. LoadChart clears it together with the series. It then adds
        /// one entry per downloaded bar, keeping open, high, low, close and volume even though only
        /// the close is plotted.
        /// </summary>
        private System.Collections.Generic.List<MarketPicture.BarData> listData = new System.Collections.Generic.List<MarketPicture.BarData>();
        private System.Collections.Hashtable _hashTableDate = new System.Collections.Hashtable();
        /// <summary>
        /// LoadAutoCompleteForScrip holds this lock while it replaces the symbol box's suggestion
        /// list.
        /// </summary>
        private object _lockObj = new object();
        private object _lockObjCap = new object();
        /// <summary>
        /// Static, so MPCount reads and writes a single count shared by every AdvanceMarketPicture
        /// instance rather than a count per window.
        /// </summary>
        private static int _mpCount;
        private string DashBoard_Exchange = string.Empty;
        private string DashBoard_Series = string.Empty;
        private string DashBoard_Symbol = string.Empty;
        private string HeaderText = string.Empty;
        /// <summary>
        /// Used as the prefix of each chart point's tooltip. For example, a point with close 101.5
        /// at 10:15 shows as this code followed by " : 101.5 at 10:15 AM".
        /// </summary>
        private string T_DfcScipcode = string.Empty;
        public bool IsMarketPictureWatch;
        public int MPCount { get { return _mpCount; } set { _mpCount = value; } }
        private bool _InstrumentTypeIndexChange;
        private bool _isLoadingFromWorkspace;
        private bool _isMarketPictureWatch;
        private bool _isToolBarCleared;
        private bool isAboveAll;
        internal System.Windows.Forms.CheckBox chkAdvance;
        internal EltaDor.CustomControls.VirtualGrid grdBidOfferInfo;
        internal System.Windows.Forms.PictureBox picTrendIndicator;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label lbl52WH;
        internal System.Windows.Forms.Label lbl52WHValue;
        internal System.Windows.Forms.Label lbl52WL;
        internal System.Windows.Forms.Label lbl52WLvalue;
        internal System.Windows.Forms.Label lblATPValue;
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
        internal System.Windows.Forms.Label lblOI;
        internal System.Windows.Forms.Label lblOIValue;
        internal System.Windows.Forms.Label lblOpenValue;
        internal System.Windows.Forms.Label lblPercentOI;
        internal System.Windows.Forms.Label lblPercentOIValue;
        internal System.Windows.Forms.Label lblPercentValue;
        internal System.Windows.Forms.Label lblQtyValue;
        internal System.Windows.Forms.Label lblTodayCloseValue;
        internal System.Windows.Forms.Label lblTotalBuyQuantity;
        internal System.Windows.Forms.Label lblTotalSellQuantity;
        internal System.Windows.Forms.Label lblValueData;
        internal System.Windows.Forms.Label lblValueInLacsData;
        internal System.Windows.Forms.Label lblVolInLot;
        internal System.Windows.Forms.Label lblVolInLotValue;
        internal System.Windows.Forms.Label lblVolValue;
        internal Syncfusion.Windows.Forms.Tools.TabControlAdv tabControlAdvReports;
        internal Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvChart;
        internal Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvReportOrder;
        internal Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvReportTrade;
        internal Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvReportNetPosition;
        internal System.Windows.Forms.Panel panelIntradayChart;
        internal System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        internal System.Windows.Forms.Label lblChartLoadingMsg;
        internal System.Windows.Forms.Label lblChartSeriesToolTip;
        internal System.Windows.Forms.ContextMenuStrip ctxtMenuMarketPicture;
        private System.Windows.Forms.ToolStripMenuItem mnuAboveAll;
        private System.Windows.Forms.ToolStripMenuItem mnuDisplayTrendInd;
        private System.Windows.Forms.ToolStripMenuItem mnuMarketAnalysis;
        private System.Windows.Forms.ToolStripMenuItem mnuTitleBar;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenInSide;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenOutSide;

        /// <summary>
        /// Every control is constructed first, and all of them are configured between SuspendLayout
        /// and ResumeLayout(false). PerformLayout then lays out the form once at the end instead of
        /// after each property change. Only the tab control is anchored on all four sides, so it is
        /// the one control that resizes with the window; the others keep their fixed top-left
        /// positions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.chkAdvance = new System.Windows.Forms.CheckBox();
            this.grdBidOfferInfo = new EltaDor.CustomControls.VirtualGrid();
            this.picTrendIndicator = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl52WH = new System.Windows.Forms.Label();
            this.lbl52WHValue = new System.Windows.Forms.Label();
            this.lbl52WL = new System.Windows.Forms.Label();
            this.lbl52WLvalue = new System.Windows.Forms.Label();
            this.lblATPValue = new System.Windows.Forms.Label();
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
            this.lblOI = new System.Windows.Forms.Label();
            this.lblOIValue = new System.Windows.Forms.Label();
            this.lblOpenValue = new System.Windows.Forms.Label();
            this.lblPercentOI = new System.Windows.Forms.Label();
            this.lblPercentOIValue = new System.Windows.Forms.Label();
            this.lblPercentValue = new System.Windows.Forms.Label();
            this.lblQtyValue = new System.Windows.Forms.Label();
            this.lblTodayCloseValue = new System.Windows.Forms.Label();
            this.lblTotalBuyQuantity = new System.Windows.Forms.Label();
            this.lblTotalSellQuantity = new System.Windows.Forms.Label();
            this.lblValueData = new System.Windows.Forms.Label();
            this.lblValueInLacsData = new System.Windows.Forms.Label();
            this.lblVolInLot = new System.Windows.Forms.Label();
            this.lblVolInLotValue = new System.Windows.Forms.Label();
            this.lblVolValue = new System.Windows.Forms.Label();
            this.tabControlAdvReports = new Syncfusion.Windows.Forms.Tools.TabControlAdv();
            this.tabPageAdvChart = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvReportOrder = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvReportTrade = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvReportNetPosition = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvNews = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvCompareStock = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvCompanyResult = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvFinancialData = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.tabPageAdvStockHistory = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.panelIntradayChart = new System.Windows.Forms.Panel();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblChartLoadingMsg = new System.Windows.Forms.Label();
            this.lblChartSeriesToolTip = new System.Windows.Forms.Label();
            this.ctxtMenuMarketPicture = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAboveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplayTrendInd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarketAnalysis = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTitleBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenInSide = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenOutSide = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // cboExchangeCI
            // 
            this.cboExchangeCI.Name = "cboExchangeCI";
            this.cboExchangeCI.Location = new System.Drawing.Point(3, 4);
            this.cboExchangeCI.Size = new System.Drawing.Size(70, 21);
            this.Controls.Add(this.cboExchangeCI);
            // 
            // cboInstrTypeCI
            // 
            this.cboInstrTypeCI.Name = "cboInstrTypeCI";
            this.cboInstrTypeCI.Location = new System.Drawing.Point(76, 4);
            this.cboInstrTypeCI.Size = new System.Drawing.Size(80, 21);
            this.cboInstrTypeCI.Enter += new System.EventHandler(this.cboInstrTypeCI_Enter);
            this.Controls.Add(this.cboInstrTypeCI);
            // 
            // txtSymbolCI
            // 
            this.txtSymbolCI.Name = "txtSymbolCI";
            this.txtSymbolCI.Location = new System.Drawing.Point(159, 4);
            this.txtSymbolCI.Size = new System.Drawing.Size(90, 21);
            this.txtSymbolCI.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtSymbolCI_PreviewKeyDown);
            this.txtSymbolCI.Enter += new System.EventHandler(this.txtSymbolCI_Enter);
            this.Controls.Add(this.txtSymbolCI);
            // 
            // txtSeriesSI
            // 
            this.txtSeriesSI.Name = "txtSeriesSI";
            this.txtSeriesSI.Location = new System.Drawing.Point(252, 4);
            this.txtSeriesSI.Size = new System.Drawing.Size(40, 21);
            this.Controls.Add(this.txtSeriesSI);
            // 
            // cboExpiryDateCI
            // 
            this.cboExpiryDateCI.Name = "cboExpiryDateCI";
            this.cboExpiryDateCI.Location = new System.Drawing.Point(295, 4);
            this.cboExpiryDateCI.Size = new System.Drawing.Size(90, 21);
            this.Controls.Add(this.cboExpiryDateCI);
            // 
            // cboStrikePriceCI
            // 
            this.cboStrikePriceCI.Name = "cboStrikePriceCI";
            this.cboStrikePriceCI.Location = new System.Drawing.Point(388, 4);
            this.cboStrikePriceCI.Size = new System.Drawing.Size(70, 21);
            this.Controls.Add(this.cboStrikePriceCI);
            // 
            // cboOptTypeCI
            // 
            this.cboOptTypeCI.Name = "cboOptTypeCI";
            this.cboOptTypeCI.Location = new System.Drawing.Point(461, 4);
            this.cboOptTypeCI.Size = new System.Drawing.Size(45, 21);
            this.Controls.Add(this.cboOptTypeCI);
            // 
            // txtCodeCI
            // 
            this.txtCodeCI.Name = "txtCodeCI";
            this.txtCodeCI.Location = new System.Drawing.Point(509, 4);
            this.txtCodeCI.Size = new System.Drawing.Size(60, 21);
            this.Controls.Add(this.txtCodeCI);
            // 
            // txtInstrNameCI
            // 
            this.txtInstrNameCI.Name = "txtInstrNameCI";
            this.txtInstrNameCI.Location = new System.Drawing.Point(572, 4);
            this.txtInstrNameCI.Size = new System.Drawing.Size(70, 21);
            this.Controls.Add(this.txtInstrNameCI);
            // 
            // txtISINNo
            // 
            this.txtISINNo.Name = "txtISINNo";
            this.txtISINNo.Location = new System.Drawing.Point(645, 4);
            this.txtISINNo.Size = new System.Drawing.Size(90, 21);
            this.Controls.Add(this.txtISINNo);
            // 
            // chkAdvance
            // 
            this.chkAdvance.Name = "chkAdvance";
            this.chkAdvance.Location = new System.Drawing.Point(738, 6);
            this.chkAdvance.AutoSize = true;
            this.chkAdvance.Text = "Advance";
            this.chkAdvance.CheckedChanged += new System.EventHandler(this.chkAdvance_CheckedChanged);
            this.Controls.Add(this.chkAdvance);
            // 
            // grdBidOfferInfo
            // 
            this.grdBidOfferInfo.Name = "grdBidOfferInfo";
            this.grdBidOfferInfo.Location = new System.Drawing.Point(3, 30);
            this.grdBidOfferInfo.Size = new System.Drawing.Size(400, 130);
            this.Controls.Add(this.grdBidOfferInfo);
            // 
            // picTrendIndicator
            // 
            this.picTrendIndicator.Name = "picTrendIndicator";
            this.picTrendIndicator.Location = new System.Drawing.Point(410, 30);
            this.picTrendIndicator.Size = new System.Drawing.Size(16, 16);
            this.Controls.Add(this.picTrendIndicator);
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(430, 30);
            this.Controls.Add(this.label10);
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(560, 30);
            this.Controls.Add(this.label11);
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(690, 30);
            this.Controls.Add(this.label12);
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(430, 46);
            this.Controls.Add(this.label14);
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(560, 46);
            this.Controls.Add(this.label9);
            // 
            // lbl52WH
            // 
            this.lbl52WH.Name = "lbl52WH";
            this.lbl52WH.AutoSize = true;
            this.lbl52WH.Location = new System.Drawing.Point(690, 46);
            this.lbl52WH.Text = "52WH";
            this.Controls.Add(this.lbl52WH);
            // 
            // lbl52WHValue
            // 
            this.lbl52WHValue.Name = "lbl52WHValue";
            this.lbl52WHValue.AutoSize = true;
            this.lbl52WHValue.Location = new System.Drawing.Point(430, 62);
            this.lbl52WHValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lbl52WHValue);
            // 
            // lbl52WL
            // 
            this.lbl52WL.Name = "lbl52WL";
            this.lbl52WL.AutoSize = true;
            this.lbl52WL.Location = new System.Drawing.Point(560, 62);
            this.lbl52WL.Text = "52WL";
            this.Controls.Add(this.lbl52WL);
            // 
            // lbl52WLvalue
            // 
            this.lbl52WLvalue.Name = "lbl52WLvalue";
            this.lbl52WLvalue.AutoSize = true;
            this.lbl52WLvalue.Location = new System.Drawing.Point(690, 62);
            this.lbl52WLvalue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lbl52WLvalue);
            // 
            // lblATPValue
            // 
            this.lblATPValue.Name = "lblATPValue";
            this.lblATPValue.AutoSize = true;
            this.lblATPValue.Location = new System.Drawing.Point(430, 78);
            this.lblATPValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblATPValue);
            // 
            // lblCASPrice
            // 
            this.lblCASPrice.Name = "lblCASPrice";
            this.lblCASPrice.AutoSize = true;
            this.lblCASPrice.Location = new System.Drawing.Point(560, 78);
            this.lblCASPrice.Text = "CASPrice";
            this.Controls.Add(this.lblCASPrice);
            // 
            // lblChangeValue
            // 
            this.lblChangeValue.Name = "lblChangeValue";
            this.lblChangeValue.AutoSize = true;
            this.lblChangeValue.Location = new System.Drawing.Point(690, 78);
            this.lblChangeValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblChangeValue);
            // 
            // lblCloseValue
            // 
            this.lblCloseValue.Name = "lblCloseValue";
            this.lblCloseValue.AutoSize = true;
            this.lblCloseValue.Location = new System.Drawing.Point(430, 94);
            this.lblCloseValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblCloseValue);
            // 
            // lblDPR
            // 
            this.lblDPR.Name = "lblDPR";
            this.lblDPR.AutoSize = true;
            this.lblDPR.Location = new System.Drawing.Point(560, 94);
            this.lblDPR.Text = "DPR";
            this.Controls.Add(this.lblDPR);
            // 
            // lblDPRValue
            // 
            this.lblDPRValue.Name = "lblDPRValue";
            this.lblDPRValue.AutoSize = true;
            this.lblDPRValue.Location = new System.Drawing.Point(690, 94);
            this.lblDPRValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblDPRValue);
            // 
            // lblFarMonth
            // 
            this.lblFarMonth.Name = "lblFarMonth";
            this.lblFarMonth.AutoSize = true;
            this.lblFarMonth.Location = new System.Drawing.Point(430, 110);
            this.lblFarMonth.Text = "FarMonth";
            this.Controls.Add(this.lblFarMonth);
            // 
            // lblFarMonthValue
            // 
            this.lblFarMonthValue.Name = "lblFarMonthValue";
            this.lblFarMonthValue.AutoSize = true;
            this.lblFarMonthValue.Location = new System.Drawing.Point(560, 110);
            this.lblFarMonthValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblFarMonthValue);
            // 
            // lblGainLossValue
            // 
            this.lblGainLossValue.Name = "lblGainLossValue";
            this.lblGainLossValue.AutoSize = true;
            this.lblGainLossValue.Location = new System.Drawing.Point(690, 110);
            this.lblGainLossValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblGainLossValue);
            // 
            // lblHighValue
            // 
            this.lblHighValue.Name = "lblHighValue";
            this.lblHighValue.AutoSize = true;
            this.lblHighValue.Location = new System.Drawing.Point(430, 126);
            this.lblHighValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblHighValue);
            // 
            // lblLTQValue
            // 
            this.lblLTQValue.Name = "lblLTQValue";
            this.lblLTQValue.AutoSize = true;
            this.lblLTQValue.Location = new System.Drawing.Point(560, 126);
            this.lblLTQValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblLTQValue);
            // 
            // lblLTTValue
            // 
            this.lblLTTValue.Name = "lblLTTValue";
            this.lblLTTValue.AutoSize = true;
            this.lblLTTValue.Location = new System.Drawing.Point(690, 126);
            this.lblLTTValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblLTTValue);
            // 
            // lblLastUpdateTimeValue
            // 
            this.lblLastUpdateTimeValue.Name = "lblLastUpdateTimeValue";
            this.lblLastUpdateTimeValue.AutoSize = true;
            this.lblLastUpdateTimeValue.Location = new System.Drawing.Point(430, 142);
            this.lblLastUpdateTimeValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblLastUpdateTimeValue);
            // 
            // lblLowValue
            // 
            this.lblLowValue.Name = "lblLowValue";
            this.lblLowValue.AutoSize = true;
            this.lblLowValue.Location = new System.Drawing.Point(560, 142);
            this.lblLowValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblLowValue);
            // 
            // lblM2MValue
            // 
            this.lblM2MValue.Name = "lblM2MValue";
            this.lblM2MValue.AutoSize = true;
            this.lblM2MValue.Location = new System.Drawing.Point(690, 142);
            this.lblM2MValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblM2MValue);
            // 
            // lblMTMPosValue
            // 
            this.lblMTMPosValue.Name = "lblMTMPosValue";
            this.lblMTMPosValue.AutoSize = true;
            this.lblMTMPosValue.Location = new System.Drawing.Point(3, 158);
            this.lblMTMPosValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblMTMPosValue);
            // 
            // lblMarketType
            // 
            this.lblMarketType.Name = "lblMarketType";
            this.lblMarketType.AutoSize = true;
            this.lblMarketType.Location = new System.Drawing.Point(133, 158);
            this.lblMarketType.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblMarketType);
            // 
            // lblNearMonth
            // 
            this.lblNearMonth.Name = "lblNearMonth";
            this.lblNearMonth.AutoSize = true;
            this.lblNearMonth.Location = new System.Drawing.Point(263, 158);
            this.lblNearMonth.Text = "NearMonth";
            this.Controls.Add(this.lblNearMonth);
            // 
            // lblNearMonthValue
            // 
            this.lblNearMonthValue.Name = "lblNearMonthValue";
            this.lblNearMonthValue.AutoSize = true;
            this.lblNearMonthValue.Location = new System.Drawing.Point(3, 174);
            this.lblNearMonthValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblNearMonthValue);
            // 
            // lblOI
            // 
            this.lblOI.Name = "lblOI";
            this.lblOI.AutoSize = true;
            this.lblOI.Location = new System.Drawing.Point(133, 174);
            this.lblOI.Text = "OI";
            this.Controls.Add(this.lblOI);
            // 
            // lblOIValue
            // 
            this.lblOIValue.Name = "lblOIValue";
            this.lblOIValue.AutoSize = true;
            this.lblOIValue.Location = new System.Drawing.Point(263, 174);
            this.lblOIValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblOIValue);
            // 
            // lblOpenValue
            // 
            this.lblOpenValue.Name = "lblOpenValue";
            this.lblOpenValue.AutoSize = true;
            this.lblOpenValue.Location = new System.Drawing.Point(3, 190);
            this.lblOpenValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblOpenValue);
            // 
            // lblPercentOI
            // 
            this.lblPercentOI.Name = "lblPercentOI";
            this.lblPercentOI.AutoSize = true;
            this.lblPercentOI.Location = new System.Drawing.Point(133, 190);
            this.lblPercentOI.Text = "PercentOI";
            this.Controls.Add(this.lblPercentOI);
            // 
            // lblPercentOIValue
            // 
            this.lblPercentOIValue.Name = "lblPercentOIValue";
            this.lblPercentOIValue.AutoSize = true;
            this.lblPercentOIValue.Location = new System.Drawing.Point(263, 190);
            this.lblPercentOIValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblPercentOIValue);
            // 
            // lblPercentValue
            // 
            this.lblPercentValue.Name = "lblPercentValue";
            this.lblPercentValue.AutoSize = true;
            this.lblPercentValue.Location = new System.Drawing.Point(3, 206);
            this.lblPercentValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblPercentValue);
            // 
            // lblQtyValue
            // 
            this.lblQtyValue.Name = "lblQtyValue";
            this.lblQtyValue.AutoSize = true;
            this.lblQtyValue.Location = new System.Drawing.Point(133, 206);
            this.lblQtyValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblQtyValue);
            // 
            // lblTodayCloseValue
            // 
            this.lblTodayCloseValue.Name = "lblTodayCloseValue";
            this.lblTodayCloseValue.AutoSize = true;
            this.lblTodayCloseValue.Location = new System.Drawing.Point(263, 206);
            this.lblTodayCloseValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblTodayCloseValue);
            // 
            // lblTotalBuyQuantity
            // 
            this.lblTotalBuyQuantity.Name = "lblTotalBuyQuantity";
            this.lblTotalBuyQuantity.AutoSize = true;
            this.lblTotalBuyQuantity.Location = new System.Drawing.Point(3, 222);
            this.lblTotalBuyQuantity.Text = "TotalBuyQuantity";
            this.Controls.Add(this.lblTotalBuyQuantity);
            // 
            // lblTotalSellQuantity
            // 
            this.lblTotalSellQuantity.Name = "lblTotalSellQuantity";
            this.lblTotalSellQuantity.AutoSize = true;
            this.lblTotalSellQuantity.Location = new System.Drawing.Point(133, 222);
            this.lblTotalSellQuantity.Text = "TotalSellQuantity";
            this.Controls.Add(this.lblTotalSellQuantity);
            // 
            // lblValueData
            // 
            this.lblValueData.Name = "lblValueData";
            this.lblValueData.AutoSize = true;
            this.lblValueData.Location = new System.Drawing.Point(263, 222);
            this.lblValueData.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblValueData);
            // 
            // lblValueInLacsData
            // 
            this.lblValueInLacsData.Name = "lblValueInLacsData";
            this.lblValueInLacsData.AutoSize = true;
            this.lblValueInLacsData.Location = new System.Drawing.Point(3, 238);
            this.lblValueInLacsData.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblValueInLacsData);
            // 
            // lblVolInLot
            // 
            this.lblVolInLot.Name = "lblVolInLot";
            this.lblVolInLot.AutoSize = true;
            this.lblVolInLot.Location = new System.Drawing.Point(133, 238);
            this.lblVolInLot.Text = "VolInLot";
            this.Controls.Add(this.lblVolInLot);
            // 
            // lblVolInLotValue
            // 
            this.lblVolInLotValue.Name = "lblVolInLotValue";
            this.lblVolInLotValue.AutoSize = true;
            this.lblVolInLotValue.Location = new System.Drawing.Point(263, 238);
            this.lblVolInLotValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblVolInLotValue);
            // 
            // lblVolValue
            // 
            this.lblVolValue.Name = "lblVolValue";
            this.lblVolValue.AutoSize = true;
            this.lblVolValue.Location = new System.Drawing.Point(3, 254);
            this.lblVolValue.ForeColor = System.Drawing.Color.Blue;
            this.Controls.Add(this.lblVolValue);
            // 
            // tabControlAdvReports
            // 
            this.tabControlAdvReports.Name = "tabControlAdvReports";
            this.tabControlAdvReports.Location = new System.Drawing.Point(3, 276);
            this.tabControlAdvReports.Size = new System.Drawing.Size(814, 361);
            this.tabControlAdvReports.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Controls.Add(this.tabControlAdvReports);
            // 
            // tabPageAdvChart
            // 
            this.tabPageAdvChart.Name = "tabPageAdvChart";
            this.tabPageAdvChart.Text = "Chart";
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvChart);
            // 
            // tabPageAdvReportOrder
            // 
            this.tabPageAdvReportOrder.Name = "tabPageAdvReportOrder";
            this.tabPageAdvReportOrder.Text = "Orders";
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvReportOrder);
            // 
            // tabPageAdvReportTrade
            // 
            this.tabPageAdvReportTrade.Name = "tabPageAdvReportTrade";
            this.tabPageAdvReportTrade.Text = "Trades";
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvReportTrade);
            // 
            // tabPageAdvReportNetPosition
            // 
            this.tabPageAdvReportNetPosition.Name = "tabPageAdvReportNetPosition";
            this.tabPageAdvReportNetPosition.Text = "Net Position";
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvReportNetPosition);
            // 
            // tabPageAdvNews
            // 
            this.tabPageAdvNews.Name = "tabPageAdvNews";
            this.tabPageAdvNews.Text = "News";
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvNews);
            // 
            // tabPageAdvCompareStock
            // 
            this.tabPageAdvCompareStock.Name = "tabPageAdvCompareStock";
            this.tabPageAdvCompareStock.Text = "Compare Stock";
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvCompareStock);
            // 
            // tabPageAdvCompanyResult
            // 
            this.tabPageAdvCompanyResult.Name = "tabPageAdvCompanyResult";
            this.tabPageAdvCompanyResult.Text = "Company Result";
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvCompanyResult);
            // 
            // tabPageAdvFinancialData
            // 
            this.tabPageAdvFinancialData.Name = "tabPageAdvFinancialData";
            this.tabPageAdvFinancialData.Text = "Financial Data";
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvFinancialData);
            // 
            // tabPageAdvStockHistory
            // 
            this.tabPageAdvStockHistory.Name = "tabPageAdvStockHistory";
            this.tabPageAdvStockHistory.Text = "Stock History";
            this.tabControlAdvReports.Controls.Add(this.tabPageAdvStockHistory);
            // 
            // panelIntradayChart
            // 
            this.panelIntradayChart.Name = "panelIntradayChart";
            this.panelIntradayChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageAdvChart.Controls.Add(this.panelIntradayChart);
            // 
            // chart1
            // 
            this.chart1.Name = "chart1";
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.MouseLeave += new System.EventHandler(this.chart1_MouseLeave);
            this.panelIntradayChart.Controls.Add(this.chart1);
            // 
            // lblChartLoadingMsg
            // 
            this.lblChartLoadingMsg.Name = "lblChartLoadingMsg";
            this.lblChartLoadingMsg.AutoSize = true;
            this.lblChartLoadingMsg.Location = new System.Drawing.Point(8, 8);
            this.lblChartLoadingMsg.Click += new System.EventHandler(this.lblChartLoadingMsg_Click);
            this.tabPageAdvChart.Controls.Add(this.lblChartLoadingMsg);
            // 
            // lblChartSeriesToolTip
            // 
            this.lblChartSeriesToolTip.Name = "lblChartSeriesToolTip";
            this.lblChartSeriesToolTip.AutoSize = true;
            this.lblChartSeriesToolTip.Location = new System.Drawing.Point(8, 24);
            this.tabPageAdvChart.Controls.Add(this.lblChartSeriesToolTip);
            // 
            // ctxtMenuMarketPicture
            // 
            this.ctxtMenuMarketPicture.Name = "ctxtMenuMarketPicture";
            this.ctxtMenuMarketPicture.Opening += new CancelEventHandler(this.ctxtMenuMarketPicture_Opening);
            this.mnuAboveAll.Name = "mnuAboveAll";
            this.mnuAboveAll.Text = "Above All";
            this.ctxtMenuMarketPicture.Items.Add(this.mnuAboveAll);
            this.mnuDisplayTrendInd.Name = "mnuDisplayTrendInd";
            this.mnuDisplayTrendInd.Text = "Display Trend Indicator";
            this.ctxtMenuMarketPicture.Items.Add(this.mnuDisplayTrendInd);
            this.mnuMarketAnalysis.Name = "mnuMarketAnalysis";
            this.mnuMarketAnalysis.Text = "Market Analysis";
            this.ctxtMenuMarketPicture.Items.Add(this.mnuMarketAnalysis);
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
            // AdvanceMarketPicture
            // 
            this.ClientSize = new System.Drawing.Size(820, 640);
            this.Name = "AdvanceMarketPicture";
            this.Text = "Advance Market Picture";
            this.Load += new System.EventHandler(this.AdvanceMarketPicture_Load);
            this.KeyDown += new KeyEventHandler(this.MarketPicture_KeyDown);
            this.Activated += new System.EventHandler(this.MarketPicture_Activated);
            this.FormClosing += new FormClosingEventHandler(this.AdvanceMarketPicture_FormClosing);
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
