/*
 * Builds the chart window's control tree and holds the per-window chart state. A chart fills the
 * client area, with a toolbar docked on top and, at the bottom, a 56-pixel footer that flows the
 * interval, indicator, colour, zoom, scroll and drawing-tool controls. A status bar sits at the
 * bottom edge. Two hidden settings panels (pivot point and scale break) and a grid of transparent
 * labels are children of the chart itself, so they draw over the plot. Most controls are wired to
 * handlers of this same class, so the behaviour lives in those handlers, and InitializeComponent
 * must run before any of them fires.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.Chart
{
    partial class ChartControl
    {
        /// <summary>
        /// The two context menus and the timer are constructed with this container, so disposing
        /// the container disposes them as well.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private delegate void delPnlCircle(System.Windows.Forms.MouseEventArgs e);
        /// <summary>
        /// Being static, this single list is shared by every ChartControl in the process and
        /// outlives any one window.
        /// </summary>
        public static System.Collections.Generic.List<string> ListOpenedForm = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Lock_Obj and lockObj are distinct objects, so code holding one does not block code
        /// holding the other.
        /// </summary>
        private object Lock_Obj = new object();
        private object lockObj = new object();
        /// <summary>
        /// These price levels are plain doubles that read 0 until something assigns them.
        /// </summary>
        private double CClose, CHigh, CLTP, CLow, COpen, PClose, PHigh, PLow, PP, R1, R2, R3, R4, S1, S2, S3, S4;
        private double MAXPrice, MINPrice, MAXVolume, LineHeight;
        /// <summary>
        /// CandleWidth starts at 2. Every other int here starts at 0.
        /// </summary>
        private int CandleWidth = 2, CircleX, RecX1, RecY1, DataCount, LastUpdatedIndex, reqIndex, requestIndex, i, j;
        /// <summary>
        /// Holds exactly two values, at indices 0 and 1.
        /// </summary>
        private int[] LocationXY = new int[2];
        private System.Windows.Forms.DataVisualization.Charting.LineAnnotation ChannelLineAnnotation;
        private System.Windows.Forms.DataVisualization.Charting.VerticalLineAnnotation VerticalLine;
        /// <summary>
        /// Both strip lines are created eagerly but are not attached to any axis here.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.StripLine stripLineSr1 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
        private System.Windows.Forms.DataVisualization.Charting.StripLine stripLineVolume = new System.Windows.Forms.DataVisualization.Charting.StripLine();
        private bool MainisSrip, _isAdvanceChart, blnAddIndicator, blnBollingerBands, blnChartType, blnCheckIndicator, blnCircle, blnDrawTextAnn, blnHorDrawLine, blnIn, blnLoad, blnRemoveGap, blnRemoveGapChecked, blnSeriesClicked, blnTickType, blnZoomWithWheel, drag, isCompareChart, isEnterEventRaised, isIndexchart, scaleBreak;
        private EltaDor.DataFeed.QuotePacket MainquotePacket, _quotePacket;
        /// <summary>
        /// strCompareChart starts as "Price", the same name given to the first chart area and
        /// series in InitializeComponent. strMessageString ends with a period, so any text appended
        /// to it forms a dotted path.
        /// </summary>
        private string Mainscrip = string.Empty, UrlData = string.Empty, VolumeIndicator = string.Empty, _scripdetailExchange = string.Empty, strCompareChart = "Price", strMessageString = "Forms.Chart.ChartControl.";
        private string[] WorkSpaceData;
        private System.Collections.Generic.List<object> SaveIndicator = new System.Collections.Generic.List<object>();
        private System.Collections.Generic.List<object> objSaveIndicatorList;
        /// <summary>
        /// One minute.
        /// </summary>
        private System.TimeSpan TimeSpanEOD = System.TimeSpan.FromMinutes(1);
        private System.DateTime fiveDayChartTodayKeyDate, pDateTime;
        private System.Windows.Forms.Form frm;
        /// <summary>
        /// A non-generic Hashtable, so keys and values are typed as object and readers must cast.
        /// </summary>
        private System.Collections.Hashtable hashRequest = new System.Collections.Hashtable();
        /// <summary>
        /// Fixed at five slots. An index outside 0 to 4 throws.
        /// </summary>
        private string[] request = new string[5];
        private EltaDor.UI.Controllers.StockChartView.BarData bar, lineBar;
        /// <summary>
        /// All four bar lists start empty rather than null.
        /// </summary>
        private System.Collections.Generic.List<EltaDor.UI.Controllers.StockChartView.BarData> listFilterDataForCandleMain = new System.Collections.Generic.List<EltaDor.UI.Controllers.StockChartView.BarData>(), listFilterDataForCandleSub = new System.Collections.Generic.List<EltaDor.UI.Controllers.StockChartView.BarData>(), listFilterDataForLineMain = new System.Collections.Generic.List<EltaDor.UI.Controllers.StockChartView.BarData>(), listFilterDataForLineSub = new System.Collections.Generic.List<EltaDor.UI.Controllers.StockChartView.BarData>();
        private System.Collections.Generic.List<string> listCheckIn = new System.Collections.Generic.List<string>(), listIndicatorVolume = new System.Collections.Generic.List<string>(), listMovingAverage = new System.Collections.Generic.List<string>(), listPrice = new System.Collections.Generic.List<string>(), listRangeIndicator = new System.Collections.Generic.List<string>(), listTechnicalPrice = new System.Collections.Generic.List<string>(), listTempIndicator = new System.Collections.Generic.List<string>(), listVolume = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<System.Drawing.Color> listColors = new System.Collections.Generic.List<System.Drawing.Color>();
        private System.Collections.Generic.List<ChartControl.Zoomdata> listForZooming = new System.Collections.Generic.List<ChartControl.Zoomdata>();
        private ChartControl.Zoomdata objZoomData;
        private ChartControl.ChartDetails objChartDetails;
        private EltaDor.UI.Controllers.ScripDetails scripDetails;
        private System.Windows.Forms.Panel pnlCircle;
        internal System.Windows.Forms.ToolStrip toolStripChart;
        /// <summary>
        /// Fixed at 56 pixels high. Being a FlowLayoutPanel, it wraps its children onto further
        /// rows when they do not fit the width.
        /// </summary>
        internal System.Windows.Forms.FlowLayoutPanel pnlFooter;
        /// <summary>
        /// Lists "1" through "5", but it keeps the default editable style, so handlers can receive
        /// typed text outside that range.
        /// </summary>
        internal System.Windows.Forms.ComboBox cboFiveDayData;
        /// <summary>
        /// DropDownList style restricts the choice to the six listed strings, the last being "Show
        /// other Indicators".
        /// </summary>
        internal System.Windows.Forms.ComboBox cboIndicatorList;
        internal System.Windows.Forms.ComboBox cboLineStyle;
        internal EltaDor.CustomControls.ColorButton btnClrSeries;
        /// <summary>
        /// Starts disabled.
        /// </summary>
        internal System.Windows.Forms.Button btnActiveIndicatorList;
        internal System.Windows.Forms.Label lblindicatorDetails;
        /// <summary>
        /// lblIntervalMin and lblIntervalDay start hidden.
        /// </summary>
        internal System.Windows.Forms.Label lblIntervalMin;
        internal System.Windows.Forms.Label lblIntervalDay;
        /// <summary>
        /// Only 30 pixels wide. Its KeyPress handler sees each character before it is entered.
        /// </summary>
        internal System.Windows.Forms.TextBox txtCandleSize;
        internal System.Windows.Forms.CheckBox chart3DView;
        internal System.Windows.Forms.CheckBox YAxisZoomtoolStripCheckBox;
        internal System.Windows.Forms.CheckBox RemoveGapCheckBox;
        internal System.Windows.Forms.Button btnZoomIn;
        internal System.Windows.Forms.Button btnZoomOut;
        internal System.Windows.Forms.Button btnScrollToLeftFirst;
        internal System.Windows.Forms.Button btnScrollLeftLarge;
        internal System.Windows.Forms.Button btnScrollLeftSmall;
        internal System.Windows.Forms.Button btnScrollRightSmall;
        internal System.Windows.Forms.Button btnScrollRightLarge;
        internal System.Windows.Forms.Button btnScrollToRightLast;
        internal System.Windows.Forms.Button btnCrossHair;
        internal System.Windows.Forms.Button btnHorizonalLine;
        internal System.Windows.Forms.Button btnTrendLine;
        internal System.Windows.Forms.Button btnAddText;
        internal System.Windows.Forms.Button btnEllipseSL;
        internal System.Windows.Forms.Button btnRectangleSL;
        internal System.Windows.Forms.Button btnFibonacciArcsSL;
        internal System.Windows.Forms.Button btnDataWindow;
        internal System.Windows.Forms.Button btnLoadChart;
        /// <summary>
        /// ShowPanels is on and five empty panels are added, so text must be written to those
        /// panels rather than to the bar's own Text.
        /// </summary>
        internal System.Windows.Forms.StatusBar statusBarShowOHLC;
        /// <summary>
        /// A child of the chart, not of the form, hidden at (10,10) with size 220×130, so showing
        /// it overlays the plot.
        /// </summary>
        internal System.Windows.Forms.Panel pnlPivotPoint;
        internal System.Windows.Forms.RadioButton rbPivotPoint;
        internal System.Windows.Forms.RadioButton rbChartData;
        internal System.Windows.Forms.RadioButton rbPDay;
        internal System.Windows.Forms.RadioButton rbCDay;
        internal System.Windows.Forms.Button btnApplyPivotPointSetting;
        internal System.Windows.Forms.Button btnPivotPointCancel;
        internal System.Windows.Forms.Label lblPivotPoint;
        /// <summary>
        /// These labels form a grid on the chart with columns at x = 10, 160, 310, 460 and rows at
        /// y = 4, 20, 36. Their transparent backgrounds let the plot show through.
        /// </summary>
        internal System.Windows.Forms.Label lblR1;
        internal System.Windows.Forms.Label lblR2;
        internal System.Windows.Forms.Label lblS1;
        internal System.Windows.Forms.Label lblS2;
        internal System.Windows.Forms.Label lblPPIndicator;
        internal System.Windows.Forms.Label lblPoints;
        internal System.Windows.Forms.Label lblPoints1;
        internal System.Windows.Forms.Label lblPoints2;
        internal System.Windows.Forms.Label lblPoints3;
        internal System.Windows.Forms.Label lblPoints4;
        /// <summary>
        /// Also a hidden child of the chart, at (250,10) with size 200×70, holding the interval
        /// box, the X-axis option and the Set and OK buttons.
        /// </summary>
        internal System.Windows.Forms.Panel pnlScaleBreak;
        internal System.Windows.Forms.TextBox txtScaleInterval;
        /// <summary>
        /// Checked from the start and the only radio button in its panel.
        /// </summary>
        internal System.Windows.Forms.RadioButton rdXaxis;
        internal System.Windows.Forms.Button btnSetScaleInterval;
        internal System.Windows.Forms.Button btnScaleSet;
        /// <summary>
        /// Menu items appear in the order InitializeComponent adds them.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        internal System.Windows.Forms.ContextMenuStrip menuStripIndicatorList;
        internal System.Windows.Forms.Timer t1;
        private System.Windows.Forms.ToolStripMenuItem toolStripIntraday;
        private System.Windows.Forms.ToolStripMenuItem toolStripEOD;
        private System.Windows.Forms.ToolStripMenuItem openChartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveChartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compareChartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addIndicatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeIndicatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataPointsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddVolumetoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pivotPointConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scaleBreakToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ResetZoomtoolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem SaveAsDefaultTemplate;
        private System.Windows.Forms.ToolStripMenuItem RemoveDefaultTemplate;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveTemplate;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenTemplate;
        private System.Windows.Forms.ToolStripMenuItem mnuItemBuyOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuItemSellOrder;
        private System.Windows.Forms.ToolStripMenuItem maximizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAttachDetachChart;
        private System.Windows.Forms.ToolStripMenuItem closeChartToolStripMenuItem;

        /// <summary>
        /// Every control is constructed first. Properties and handlers are then set between
        /// SuspendLayout and ResumeLayout so layout runs once at the end. chart1 (Fill) is added to
        /// Controls before the toolbar, footer and status bar. WinForms docks in reverse order of
        /// addition, so the edge bars claim their space first and the chart takes the remainder;
        /// moving the chart's Add later would let it cover them. The Price series binds to the
        /// Price area with four Y values per point. Both series use the secondary Y axis and
        /// DateTime X values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.toolStripChart = new System.Windows.Forms.ToolStrip();
            this.cboChartType = new System.Windows.Forms.ToolStripComboBox();
            this.cboPriceStyle = new System.Windows.Forms.ToolStripComboBox();
            this.pnlFooter = new System.Windows.Forms.FlowLayoutPanel();
            this.cboIn = new System.Windows.Forms.ComboBox();
            this.cboTimeDuration = new System.Windows.Forms.ComboBox();
            this.cboFiveDayData = new System.Windows.Forms.ComboBox();
            this.cboIndicatorList = new System.Windows.Forms.ComboBox();
            this.cboLineStyle = new System.Windows.Forms.ComboBox();
            this.clrBtnBack = new EltaDor.CustomControls.ColorButton();
            this.clrBtnFore = new EltaDor.CustomControls.ColorButton();
            this.btnClrSeries = new EltaDor.CustomControls.ColorButton();
            this.btnActiveIndicatorList = new System.Windows.Forms.Button();
            this.lblindicatorDetails = new System.Windows.Forms.Label();
            this.lblIntervalMin = new System.Windows.Forms.Label();
            this.lblIntervalDay = new System.Windows.Forms.Label();
            this.txtCandleSize = new System.Windows.Forms.TextBox();
            this.chart3DView = new System.Windows.Forms.CheckBox();
            this.YAxisZoomtoolStripCheckBox = new System.Windows.Forms.CheckBox();
            this.RemoveGapCheckBox = new System.Windows.Forms.CheckBox();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.btnScrollToLeftFirst = new System.Windows.Forms.Button();
            this.btnScrollLeftLarge = new System.Windows.Forms.Button();
            this.btnScrollLeftSmall = new System.Windows.Forms.Button();
            this.btnScrollRightSmall = new System.Windows.Forms.Button();
            this.btnScrollRightLarge = new System.Windows.Forms.Button();
            this.btnScrollToRightLast = new System.Windows.Forms.Button();
            this.btnCrossHair = new System.Windows.Forms.Button();
            this.btnHorizonalLine = new System.Windows.Forms.Button();
            this.btnTrendLine = new System.Windows.Forms.Button();
            this.btnAddText = new System.Windows.Forms.Button();
            this.btnEllipseSL = new System.Windows.Forms.Button();
            this.btnRectangleSL = new System.Windows.Forms.Button();
            this.btnFibonacciArcsSL = new System.Windows.Forms.Button();
            this.btnDataWindow = new System.Windows.Forms.Button();
            this.btnLoadChart = new System.Windows.Forms.Button();
            this.statusBarShowOHLC = new System.Windows.Forms.StatusBar();
            this.pnlPivotPoint = new System.Windows.Forms.Panel();
            this.rbPivotPoint = new System.Windows.Forms.RadioButton();
            this.rbChartData = new System.Windows.Forms.RadioButton();
            this.rbPDay = new System.Windows.Forms.RadioButton();
            this.rbCDay = new System.Windows.Forms.RadioButton();
            this.btnApplyPivotPointSetting = new System.Windows.Forms.Button();
            this.btnPivotPointCancel = new System.Windows.Forms.Button();
            this.lblPivotPoint = new System.Windows.Forms.Label();
            this.lblR1 = new System.Windows.Forms.Label();
            this.lblR2 = new System.Windows.Forms.Label();
            this.lblS1 = new System.Windows.Forms.Label();
            this.lblS2 = new System.Windows.Forms.Label();
            this.lblPPIndicator = new System.Windows.Forms.Label();
            this.lblPoints = new System.Windows.Forms.Label();
            this.lblPoints1 = new System.Windows.Forms.Label();
            this.lblPoints2 = new System.Windows.Forms.Label();
            this.lblPoints3 = new System.Windows.Forms.Label();
            this.lblPoints4 = new System.Windows.Forms.Label();
            this.pnlScaleBreak = new System.Windows.Forms.Panel();
            this.txtScaleInterval = new System.Windows.Forms.TextBox();
            this.rdXaxis = new System.Windows.Forms.RadioButton();
            this.btnSetScaleInterval = new System.Windows.Forms.Button();
            this.btnScaleSet = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuStripIndicatorList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.t1 = new System.Windows.Forms.Timer(this.components);
            this.toolStripIntraday = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEOD = new System.Windows.Forms.ToolStripMenuItem();
            this.openChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compareChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addIndicatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeIndicatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddVolumetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pivotPointConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleBreakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ResetZoomtoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsDefaultTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveDefaultTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemBuyOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSellOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.maximizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAttachDetachChart = new System.Windows.Forms.ToolStripMenuItem();
            this.closeChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.Name = "chart1";
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.MouseWheel += new MouseEventHandler(this.chart1_MouseWheel);
            this.chart1.AxisViewChanged += new System.EventHandler<ViewEventArgs>(this.chart1_AxisViewChanged);
            this.chart1.KeyDown += new KeyEventHandler(this.chart1_KeyDown);
            this.chart1.DragEnter += new DragEventHandler(this.chart1_DragEnter);
            this.chart1.MouseMove += new MouseEventHandler(this.chart1_MouseMove);
            this.chart1.MouseUp += new MouseEventHandler(this.chart1_MouseUp);
            this.chart1.MouseDown += new MouseEventHandler(this.chart1_MouseDown);
            this.chart1.Paint += new PaintEventHandler(this.chart1_Paint);
            this.chart1.MouseEnter += new System.EventHandler(this.chart1_MouseEnter);
            this.chart1.MouseLeave += new System.EventHandler(this.chart1_MouseLeave);
            this.Controls.Add(this.chart1);
            // 
            // toolStripChart
            // 
            this.toolStripChart.Name = "toolStripChart";
            this.toolStripChart.Dock = System.Windows.Forms.DockStyle.Top;
            this.Controls.Add(this.toolStripChart);
            // 
            // cboChartType
            // 
            this.cboChartType.Name = "cboChartType";
            this.cboChartType.Items.AddRange(new object[] { "Line", "Candle", "Bar-OHLC", "Mountain" });
            this.cboChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChartType.SelectedIndexChanged += new System.EventHandler(this.cboChartType_SelectedIndexChanged);
            this.toolStripChart.Items.Add(this.cboChartType);
            // 
            // cboPriceStyle
            // 
            this.cboPriceStyle.Name = "cboPriceStyle";
            this.cboPriceStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPriceStyle.KeyDown += new KeyEventHandler(this.cboPriceStyle_KeyDown);
            this.cboPriceStyle.SelectedIndexChanged += new System.EventHandler(this.cboPriceStyle_SelectedIndexChanged);
            this.toolStripChart.Items.Add(this.cboPriceStyle);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Height = 56;
            this.Controls.Add(this.pnlFooter);
            // 
            // cboIn
            // 
            this.cboIn.Name = "cboIn";
            this.cboIn.Items.AddRange(new object[] { "Tick", "Min", "Hour", "Day" });
            this.cboIn.Width = 60;
            this.pnlFooter.Controls.Add(this.cboIn);
            // 
            // cboTimeDuration
            // 
            this.cboTimeDuration.Name = "cboTimeDuration";
            this.cboTimeDuration.Items.AddRange(new object[] { "1", "5", "10", "15", "30" });
            this.cboTimeDuration.Text = "1";
            this.cboTimeDuration.Width = 50;
            this.cboTimeDuration.SelectedIndexChanged += new System.EventHandler(this.cboTimeDuration_SelectedIndexChanged);
            this.cboTimeDuration.KeyDown += new KeyEventHandler(this.cboTimeDuration_KeyDown);
            this.pnlFooter.Controls.Add(this.cboTimeDuration);
            // 
            // cboFiveDayData
            // 
            this.cboFiveDayData.Name = "cboFiveDayData";
            this.cboFiveDayData.Items.AddRange(new object[] { "1", "2", "3", "4", "5" });
            this.cboFiveDayData.Width = 40;
            this.cboFiveDayData.KeyDown += new KeyEventHandler(this.cboFiveDayData_KeyDown);
            this.cboFiveDayData.SelectedIndexChanged += new System.EventHandler(this.cboFiveDayData_SelectedIndexChanged);
            this.cboFiveDayData.Leave += new System.EventHandler(this.cboFiveDayData_Leave);
            this.cboFiveDayData.KeyUp += new KeyEventHandler(this.cboFiveDayData_KeyUp);
            this.pnlFooter.Controls.Add(this.cboFiveDayData);
            // 
            // cboIndicatorList
            // 
            this.cboIndicatorList.Name = "cboIndicatorList";
            this.cboIndicatorList.Width = 150;
            this.cboIndicatorList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIndicatorList.Items.AddRange(new object[] {
            "MovingAverage",
            "ExponentialMovingAverage",
            "BollingerBands",
            "RelativeStrengthIndex",
            "MovingAverageConvergenceDivergence",
            "Show other Indicators"});
            this.cboIndicatorList.DropDownClosed += new System.EventHandler(this.cboIndicatorList_DropDownClosed);
            this.cboIndicatorList.Enter += new System.EventHandler(this.cboIndicatorList_Enter);
            this.cboIndicatorList.KeyDown += new KeyEventHandler(this.cboIndicatorList_KeyDown);
            this.pnlFooter.Controls.Add(this.cboIndicatorList);
            // 
            // cboLineStyle
            // 
            this.cboLineStyle.Name = "cboLineStyle";
            this.cboLineStyle.Items.AddRange(new object[] { "Solid", "Dash", "Dot", "Dash dot" });
            this.cboLineStyle.Width = 70;
            this.cboLineStyle.SelectedIndexChanged += new System.EventHandler(this.cboLineStyle_SelectedIndexChanged);
            this.pnlFooter.Controls.Add(this.cboLineStyle);
            // 
            // clrBtnBack
            // 
            this.clrBtnBack.Name = "clrBtnBack";
            this.clrBtnBack.Size = new System.Drawing.Size(44, 21);
            this.clrBtnBack.Changed += new System.EventHandler(this.clrBtnBack_Changed);
            this.pnlFooter.Controls.Add(this.clrBtnBack);
            // 
            // clrBtnFore
            // 
            this.clrBtnFore.Name = "clrBtnFore";
            this.clrBtnFore.Size = new System.Drawing.Size(44, 21);
            this.clrBtnFore.Changed += new System.EventHandler(this.clrBtnFore_Changed);
            this.pnlFooter.Controls.Add(this.clrBtnFore);
            // 
            // btnClrSeries
            // 
            this.btnClrSeries.Name = "btnClrSeries";
            this.btnClrSeries.Size = new System.Drawing.Size(44, 21);
            this.btnClrSeries.Changed += new System.EventHandler(this.btnClrSeries_Changed);
            this.pnlFooter.Controls.Add(this.btnClrSeries);
            // 
            // btnActiveIndicatorList
            // 
            this.btnActiveIndicatorList.Name = "btnActiveIndicatorList";
            this.btnActiveIndicatorList.Enabled = false;
            this.btnActiveIndicatorList.Text = "Indicators";
            this.btnActiveIndicatorList.AutoSize = true;
            this.btnActiveIndicatorList.Click += new System.EventHandler(this.btnActiveIndicatorList_Click);
            this.pnlFooter.Controls.Add(this.btnActiveIndicatorList);
            // 
            // lblindicatorDetails
            // 
            this.lblindicatorDetails.Name = "lblindicatorDetails";
            this.lblindicatorDetails.AutoSize = true;
            this.pnlFooter.Controls.Add(this.lblindicatorDetails);
            // 
            // lblIntervalMin
            // 
            this.lblIntervalMin.Name = "lblIntervalMin";
            this.lblIntervalMin.AutoSize = true;
            this.lblIntervalMin.Text = "Min";
            this.lblIntervalMin.Visible = false;
            this.pnlFooter.Controls.Add(this.lblIntervalMin);
            // 
            // lblIntervalDay
            // 
            this.lblIntervalDay.Name = "lblIntervalDay";
            this.lblIntervalDay.AutoSize = true;
            this.lblIntervalDay.Text = "Day";
            this.lblIntervalDay.Visible = false;
            this.pnlFooter.Controls.Add(this.lblIntervalDay);
            // 
            // txtCandleSize
            // 
            this.txtCandleSize.Name = "txtCandleSize";
            this.txtCandleSize.Width = 30;
            this.txtCandleSize.KeyPress += new KeyPressEventHandler(this.txtCandleSize_KeyPress);
            this.pnlFooter.Controls.Add(this.txtCandleSize);
            // 
            // chart3DView
            // 
            this.chart3DView.Name = "chart3DView";
            this.chart3DView.AutoSize = true;
            this.chart3DView.Text = "3D";
            this.chart3DView.CheckStateChanged += new System.EventHandler(this.chart3DView_CheckStateChanged);
            this.pnlFooter.Controls.Add(this.chart3DView);
            // 
            // YAxisZoomtoolStripCheckBox
            // 
            this.YAxisZoomtoolStripCheckBox.Name = "YAxisZoomtoolStripCheckBox";
            this.YAxisZoomtoolStripCheckBox.AutoSize = true;
            this.YAxisZoomtoolStripCheckBox.Text = "Y Zoom";
            this.YAxisZoomtoolStripCheckBox.CheckedChanged += new System.EventHandler(this.YAxisZoomtoolStripCheckBox_CheckedChanged);
            this.pnlFooter.Controls.Add(this.YAxisZoomtoolStripCheckBox);
            // 
            // RemoveGapCheckBox
            // 
            this.RemoveGapCheckBox.Name = "RemoveGapCheckBox";
            this.RemoveGapCheckBox.AutoSize = true;
            this.RemoveGapCheckBox.Text = "Remove Gap";
            this.RemoveGapCheckBox.CheckedChanged += new System.EventHandler(this.RemoveGapCheckBox_CheckedChanged);
            this.pnlFooter.Controls.Add(this.RemoveGapCheckBox);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.AutoSize = true;
            this.btnZoomIn.Text = "+";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            this.pnlFooter.Controls.Add(this.btnZoomIn);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.AutoSize = true;
            this.btnZoomOut.Text = "-";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            this.pnlFooter.Controls.Add(this.btnZoomOut);
            // 
            // btnScrollToLeftFirst
            // 
            this.btnScrollToLeftFirst.Name = "btnScrollToLeftFirst";
            this.btnScrollToLeftFirst.AutoSize = true;
            this.btnScrollToLeftFirst.Text = "|<";
            this.btnScrollToLeftFirst.Click += new System.EventHandler(this.btnScrollToLeftFirst_Click);
            this.pnlFooter.Controls.Add(this.btnScrollToLeftFirst);
            // 
            // btnScrollLeftLarge
            // 
            this.btnScrollLeftLarge.Name = "btnScrollLeftLarge";
            this.btnScrollLeftLarge.AutoSize = true;
            this.btnScrollLeftLarge.Text = "<<";
            this.btnScrollLeftLarge.Click += new System.EventHandler(this.btnScrollLeftLarge_Click);
            this.pnlFooter.Controls.Add(this.btnScrollLeftLarge);
            // 
            // btnScrollLeftSmall
            // 
            this.btnScrollLeftSmall.Name = "btnScrollLeftSmall";
            this.btnScrollLeftSmall.AutoSize = true;
            this.btnScrollLeftSmall.Text = "<";
            this.btnScrollLeftSmall.Click += new System.EventHandler(this.btnScrollLeftSmall_Click);
            this.pnlFooter.Controls.Add(this.btnScrollLeftSmall);
            // 
            // btnScrollRightSmall
            // 
            this.btnScrollRightSmall.Name = "btnScrollRightSmall";
            this.btnScrollRightSmall.AutoSize = true;
            this.btnScrollRightSmall.Text = ">";
            this.btnScrollRightSmall.Click += new System.EventHandler(this.btnScrollRightSmall_Click);
            this.pnlFooter.Controls.Add(this.btnScrollRightSmall);
            // 
            // btnScrollRightLarge
            // 
            this.btnScrollRightLarge.Name = "btnScrollRightLarge";
            this.btnScrollRightLarge.AutoSize = true;
            this.btnScrollRightLarge.Text = ">>";
            this.btnScrollRightLarge.Click += new System.EventHandler(this.btnScrollRightLarge_Click);
            this.pnlFooter.Controls.Add(this.btnScrollRightLarge);
            // 
            // btnScrollToRightLast
            // 
            this.btnScrollToRightLast.Name = "btnScrollToRightLast";
            this.btnScrollToRightLast.AutoSize = true;
            this.btnScrollToRightLast.Text = ">|";
            this.btnScrollToRightLast.Click += new System.EventHandler(this.btnScrollToRightLast_Click);
            this.pnlFooter.Controls.Add(this.btnScrollToRightLast);
            // 
            // btnCrossHair
            // 
            this.btnCrossHair.Name = "btnCrossHair";
            this.btnCrossHair.AutoSize = true;
            this.btnCrossHair.Text = "Cross Hair";
            this.btnCrossHair.Click += new System.EventHandler(this.btnCrossHair_Click);
            this.pnlFooter.Controls.Add(this.btnCrossHair);
            // 
            // btnHorizonalLine
            // 
            this.btnHorizonalLine.Name = "btnHorizonalLine";
            this.btnHorizonalLine.AutoSize = true;
            this.btnHorizonalLine.Text = "Horizontal Line";
            this.btnHorizonalLine.Click += new System.EventHandler(this.btnHorizonalLine_Click);
            this.pnlFooter.Controls.Add(this.btnHorizonalLine);
            // 
            // btnTrendLine
            // 
            this.btnTrendLine.Name = "btnTrendLine";
            this.btnTrendLine.AutoSize = true;
            this.btnTrendLine.Text = "Trend Line";
            this.btnTrendLine.Click += new System.EventHandler(this.btnTrendLine_Click);
            this.pnlFooter.Controls.Add(this.btnTrendLine);
            // 
            // btnAddText
            // 
            this.btnAddText.Name = "btnAddText";
            this.btnAddText.AutoSize = true;
            this.btnAddText.Text = "Text";
            this.btnAddText.Click += new System.EventHandler(this.btnAddText_Click);
            this.pnlFooter.Controls.Add(this.btnAddText);
            // 
            // btnEllipseSL
            // 
            this.btnEllipseSL.Name = "btnEllipseSL";
            this.btnEllipseSL.AutoSize = true;
            this.btnEllipseSL.Text = "Ellipse";
            this.btnEllipseSL.Click += new System.EventHandler(this.btnEllipseSL_Click);
            this.pnlFooter.Controls.Add(this.btnEllipseSL);
            // 
            // btnRectangleSL
            // 
            this.btnRectangleSL.Name = "btnRectangleSL";
            this.btnRectangleSL.AutoSize = true;
            this.btnRectangleSL.Text = "Rectangle";
            this.btnRectangleSL.Click += new System.EventHandler(this.btnRectangleSL_Click);
            this.pnlFooter.Controls.Add(this.btnRectangleSL);
            // 
            // btnFibonacciArcsSL
            // 
            this.btnFibonacciArcsSL.Name = "btnFibonacciArcsSL";
            this.btnFibonacciArcsSL.AutoSize = true;
            this.btnFibonacciArcsSL.Text = "Fibonacci Arcs";
            this.btnFibonacciArcsSL.Click += new System.EventHandler(this.btnFibonacciArcsSL_Click);
            this.pnlFooter.Controls.Add(this.btnFibonacciArcsSL);
            // 
            // btnDataWindow
            // 
            this.btnDataWindow.Name = "btnDataWindow";
            this.btnDataWindow.AutoSize = true;
            this.btnDataWindow.Text = "Data Window";
            this.btnDataWindow.Click += new System.EventHandler(this.btnDataWindow_Click);
            this.pnlFooter.Controls.Add(this.btnDataWindow);
            // 
            // btnLoadChart
            // 
            this.btnLoadChart.Name = "btnLoadChart";
            this.btnLoadChart.AutoSize = true;
            this.btnLoadChart.Text = "Load Chart";
            this.btnLoadChart.Click += new System.EventHandler(this.btnLoadChart_Click);
            this.pnlFooter.Controls.Add(this.btnLoadChart);
            // 
            // statusBarShowOHLC
            // 
            this.statusBarShowOHLC.Name = "statusBarShowOHLC";
            this.statusBarShowOHLC.ShowPanels = true;
            this.statusBarShowOHLC.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] { new System.Windows.Forms.StatusBarPanel(), new System.Windows.Forms.StatusBarPanel(), new System.Windows.Forms.StatusBarPanel(), new System.Windows.Forms.StatusBarPanel(), new System.Windows.Forms.StatusBarPanel() });
            this.Controls.Add(this.statusBarShowOHLC);
            // 
            // pnlPivotPoint
            // 
            this.pnlPivotPoint.Name = "pnlPivotPoint";
            this.pnlPivotPoint.Visible = false;
            this.pnlPivotPoint.Location = new System.Drawing.Point(10, 10);
            this.pnlPivotPoint.Size = new System.Drawing.Size(220, 130);
            this.pnlPivotPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chart1.Controls.Add(this.pnlPivotPoint);
            // 
            // rbPivotPoint
            // 
            this.rbPivotPoint.Name = "rbPivotPoint";
            this.rbPivotPoint.AutoSize = true;
            this.rbPivotPoint.Location = new System.Drawing.Point(8, 8);
            this.rbPivotPoint.Text = "Pivot Point";
            this.rbPivotPoint.Checked = true;
            this.pnlPivotPoint.Controls.Add(this.rbPivotPoint);
            // 
            // rbChartData
            // 
            this.rbChartData.Name = "rbChartData";
            this.rbChartData.AutoSize = true;
            this.rbChartData.Location = new System.Drawing.Point(113, 8);
            this.rbChartData.Text = "Chart Data";
            this.pnlPivotPoint.Controls.Add(this.rbChartData);
            // 
            // rbPDay
            // 
            this.rbPDay.Name = "rbPDay";
            this.rbPDay.AutoSize = true;
            this.rbPDay.Location = new System.Drawing.Point(8, 32);
            this.rbPDay.Text = "Previous Day";
            this.rbPDay.Checked = true;
            this.pnlPivotPoint.Controls.Add(this.rbPDay);
            // 
            // rbCDay
            // 
            this.rbCDay.Name = "rbCDay";
            this.rbCDay.AutoSize = true;
            this.rbCDay.Location = new System.Drawing.Point(113, 32);
            this.rbCDay.Text = "Current Day";
            this.pnlPivotPoint.Controls.Add(this.rbCDay);
            // 
            // btnApplyPivotPointSetting
            // 
            this.btnApplyPivotPointSetting.Name = "btnApplyPivotPointSetting";
            this.btnApplyPivotPointSetting.Text = "Apply";
            this.btnApplyPivotPointSetting.Location = new System.Drawing.Point(30, 95);
            this.btnApplyPivotPointSetting.Click += new System.EventHandler(this.btnApplyPivotPointSetting_Click);
            this.pnlPivotPoint.Controls.Add(this.btnApplyPivotPointSetting);
            // 
            // btnPivotPointCancel
            // 
            this.btnPivotPointCancel.Name = "btnPivotPointCancel";
            this.btnPivotPointCancel.Text = "Cancel";
            this.btnPivotPointCancel.Location = new System.Drawing.Point(115, 95);
            this.btnPivotPointCancel.Click += new System.EventHandler(this.btnPivotPointCancel_Click);
            this.pnlPivotPoint.Controls.Add(this.btnPivotPointCancel);
            // 
            // lblPivotPoint
            // 
            this.lblPivotPoint.Name = "lblPivotPoint";
            this.lblPivotPoint.AutoSize = true;
            this.lblPivotPoint.BackColor = System.Drawing.Color.Transparent;
            this.lblPivotPoint.Location = new System.Drawing.Point(10, 4);
            this.chart1.Controls.Add(this.lblPivotPoint);
            // 
            // lblR1
            // 
            this.lblR1.Name = "lblR1";
            this.lblR1.AutoSize = true;
            this.lblR1.BackColor = System.Drawing.Color.Transparent;
            this.lblR1.Location = new System.Drawing.Point(160, 4);
            this.chart1.Controls.Add(this.lblR1);
            // 
            // lblR2
            // 
            this.lblR2.Name = "lblR2";
            this.lblR2.AutoSize = true;
            this.lblR2.BackColor = System.Drawing.Color.Transparent;
            this.lblR2.Location = new System.Drawing.Point(310, 4);
            this.chart1.Controls.Add(this.lblR2);
            // 
            // lblS1
            // 
            this.lblS1.Name = "lblS1";
            this.lblS1.AutoSize = true;
            this.lblS1.BackColor = System.Drawing.Color.Transparent;
            this.lblS1.Location = new System.Drawing.Point(460, 4);
            this.chart1.Controls.Add(this.lblS1);
            // 
            // lblS2
            // 
            this.lblS2.Name = "lblS2";
            this.lblS2.AutoSize = true;
            this.lblS2.BackColor = System.Drawing.Color.Transparent;
            this.lblS2.Location = new System.Drawing.Point(10, 20);
            this.chart1.Controls.Add(this.lblS2);
            // 
            // lblPPIndicator
            // 
            this.lblPPIndicator.Name = "lblPPIndicator";
            this.lblPPIndicator.AutoSize = true;
            this.lblPPIndicator.BackColor = System.Drawing.Color.Transparent;
            this.lblPPIndicator.Location = new System.Drawing.Point(160, 20);
            this.chart1.Controls.Add(this.lblPPIndicator);
            // 
            // lblPoints
            // 
            this.lblPoints.Name = "lblPoints";
            this.lblPoints.AutoSize = true;
            this.lblPoints.BackColor = System.Drawing.Color.Transparent;
            this.lblPoints.Location = new System.Drawing.Point(310, 20);
            this.chart1.Controls.Add(this.lblPoints);
            // 
            // lblPoints1
            // 
            this.lblPoints1.Name = "lblPoints1";
            this.lblPoints1.AutoSize = true;
            this.lblPoints1.BackColor = System.Drawing.Color.Transparent;
            this.lblPoints1.Location = new System.Drawing.Point(460, 20);
            this.chart1.Controls.Add(this.lblPoints1);
            // 
            // lblPoints2
            // 
            this.lblPoints2.Name = "lblPoints2";
            this.lblPoints2.AutoSize = true;
            this.lblPoints2.BackColor = System.Drawing.Color.Transparent;
            this.lblPoints2.Location = new System.Drawing.Point(10, 36);
            this.chart1.Controls.Add(this.lblPoints2);
            // 
            // lblPoints3
            // 
            this.lblPoints3.Name = "lblPoints3";
            this.lblPoints3.AutoSize = true;
            this.lblPoints3.BackColor = System.Drawing.Color.Transparent;
            this.lblPoints3.Location = new System.Drawing.Point(160, 36);
            this.chart1.Controls.Add(this.lblPoints3);
            // 
            // lblPoints4
            // 
            this.lblPoints4.Name = "lblPoints4";
            this.lblPoints4.AutoSize = true;
            this.lblPoints4.BackColor = System.Drawing.Color.Transparent;
            this.lblPoints4.Location = new System.Drawing.Point(310, 36);
            this.chart1.Controls.Add(this.lblPoints4);
            // 
            // pnlScaleBreak
            // 
            this.pnlScaleBreak.Name = "pnlScaleBreak";
            this.pnlScaleBreak.Visible = false;
            this.pnlScaleBreak.Location = new System.Drawing.Point(250, 10);
            this.pnlScaleBreak.Size = new System.Drawing.Size(200, 70);
            this.pnlScaleBreak.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chart1.Controls.Add(this.pnlScaleBreak);
            // 
            // txtScaleInterval
            // 
            this.txtScaleInterval.Name = "txtScaleInterval";
            this.txtScaleInterval.Location = new System.Drawing.Point(8, 8);
            this.txtScaleInterval.Width = 80;
            this.txtScaleInterval.KeyDown += new KeyEventHandler(this.txtScaleInterval_KeyDown);
            this.txtScaleInterval.KeyPress += new KeyPressEventHandler(this.txtScaleInterval_KeyPress);
            this.pnlScaleBreak.Controls.Add(this.txtScaleInterval);
            // 
            // rdXaxis
            // 
            this.rdXaxis.Name = "rdXaxis";
            this.rdXaxis.AutoSize = true;
            this.rdXaxis.Checked = true;
            this.rdXaxis.Text = "X axis";
            this.rdXaxis.Location = new System.Drawing.Point(100, 8);
            this.pnlScaleBreak.Controls.Add(this.rdXaxis);
            // 
            // btnSetScaleInterval
            // 
            this.btnSetScaleInterval.Name = "btnSetScaleInterval";
            this.btnSetScaleInterval.Text = "Set";
            this.btnSetScaleInterval.Location = new System.Drawing.Point(8, 38);
            this.btnSetScaleInterval.Click += new System.EventHandler(this.btnSetScaleInterval_Click);
            this.pnlScaleBreak.Controls.Add(this.btnSetScaleInterval);
            // 
            // btnScaleSet
            // 
            this.btnScaleSet.Name = "btnScaleSet";
            this.btnScaleSet.Text = "OK";
            this.btnScaleSet.Location = new System.Drawing.Point(100, 38);
            this.btnScaleSet.Click += new System.EventHandler(this.btnScaleSet_Click);
            this.pnlScaleBreak.Controls.Add(this.btnScaleSet);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // menuStripIndicatorList
            // 
            this.menuStripIndicatorList.Name = "menuStripIndicatorList";
            // 
            // t1
            // 
            this.toolStripIntraday.Name = "toolStripIntraday";
            this.toolStripIntraday.Text = "Intraday";
            this.toolStripIntraday.Click += new System.EventHandler(this.toolStripIntraday_Click);
            this.contextMenuStrip1.Items.Add(this.toolStripIntraday);
            this.toolStripEOD.Name = "toolStripEOD";
            this.toolStripEOD.Text = "EOD";
            this.toolStripEOD.Click += new System.EventHandler(this.toolStripEOD_Click);
            this.contextMenuStrip1.Items.Add(this.toolStripEOD);
            this.openChartToolStripMenuItem.Name = "openChartToolStripMenuItem";
            this.openChartToolStripMenuItem.Text = "Open Chart";
            this.openChartToolStripMenuItem.Click += new System.EventHandler(this.openChartToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(this.openChartToolStripMenuItem);
            this.saveChartToolStripMenuItem.Name = "saveChartToolStripMenuItem";
            this.saveChartToolStripMenuItem.Text = "Save Chart";
            this.saveChartToolStripMenuItem.Click += new System.EventHandler(this.saveChartToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(this.saveChartToolStripMenuItem);
            this.saveAsImageToolStripMenuItem.Name = "saveAsImageToolStripMenuItem";
            this.saveAsImageToolStripMenuItem.Text = "Save As Image";
            this.saveAsImageToolStripMenuItem.Click += new System.EventHandler(this.saveAsImageToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(this.saveAsImageToolStripMenuItem);
            this.compareChartToolStripMenuItem.Name = "compareChartToolStripMenuItem";
            this.compareChartToolStripMenuItem.Text = "Compare Chart";
            this.compareChartToolStripMenuItem.Click += new System.EventHandler(this.compareChartToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(this.compareChartToolStripMenuItem);
            this.addIndicatorToolStripMenuItem.Name = "addIndicatorToolStripMenuItem";
            this.addIndicatorToolStripMenuItem.Text = "Add Indicator";
            this.addIndicatorToolStripMenuItem.Click += new System.EventHandler(this.addIndicatorToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(this.addIndicatorToolStripMenuItem);
            this.removeIndicatorToolStripMenuItem.Name = "removeIndicatorToolStripMenuItem";
            this.removeIndicatorToolStripMenuItem.Text = "Remove Indicator";
            this.removeIndicatorToolStripMenuItem.Click += new System.EventHandler(this.removeIndicatorToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(this.removeIndicatorToolStripMenuItem);
            this.dataPointsToolStripMenuItem.Name = "dataPointsToolStripMenuItem";
            this.dataPointsToolStripMenuItem.Text = "Data Points";
            this.dataPointsToolStripMenuItem.Click += new System.EventHandler(this.dataPointsToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(this.dataPointsToolStripMenuItem);
            this.AddVolumetoolStripMenuItem.Name = "AddVolumetoolStripMenuItem";
            this.AddVolumetoolStripMenuItem.Text = "Volume";
            this.AddVolumetoolStripMenuItem.Click += new System.EventHandler(this.AddVolumetoolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(this.AddVolumetoolStripMenuItem);
            this.pivotPointConfigurationToolStripMenuItem.Name = "pivotPointConfigurationToolStripMenuItem";
            this.pivotPointConfigurationToolStripMenuItem.Text = "Pivot Point Configuration";
            this.pivotPointConfigurationToolStripMenuItem.Click += new System.EventHandler(this.pivotPointConfigurationToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(this.pivotPointConfigurationToolStripMenuItem);
            this.scaleBreakToolStripMenuItem.Name = "scaleBreakToolStripMenuItem";
            this.scaleBreakToolStripMenuItem.Text = "Scale Break";
            this.scaleBreakToolStripMenuItem.Click += new System.EventHandler(this.scaleBreakToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(this.scaleBreakToolStripMenuItem);
            this.ResetZoomtoolStripMenuItem1.Name = "ResetZoomtoolStripMenuItem1";
            this.ResetZoomtoolStripMenuItem1.Text = "Reset Zoom";
            this.ResetZoomtoolStripMenuItem1.Click += new System.EventHandler(this.ResetZoomtoolStripMenuItem1_Click);
            this.contextMenuStrip1.Items.Add(this.ResetZoomtoolStripMenuItem1);
            this.SaveAsDefaultTemplate.Name = "SaveAsDefaultTemplate";
            this.SaveAsDefaultTemplate.Text = "Save As Default Template";
            this.SaveAsDefaultTemplate.Click += new System.EventHandler(this.SaveAsDefaultTemplate_Click);
            this.contextMenuStrip1.Items.Add(this.SaveAsDefaultTemplate);
            this.RemoveDefaultTemplate.Name = "RemoveDefaultTemplate";
            this.RemoveDefaultTemplate.Text = "Remove Default Template";
            this.RemoveDefaultTemplate.Click += new System.EventHandler(this.RemoveDefaultTemplate_Click);
            this.contextMenuStrip1.Items.Add(this.RemoveDefaultTemplate);
            this.mnuSaveTemplate.Name = "mnuSaveTemplate";
            this.mnuSaveTemplate.Text = "Save Template";
            this.mnuSaveTemplate.Click += new System.EventHandler(this.mnuSaveTemplate_Click);
            this.contextMenuStrip1.Items.Add(this.mnuSaveTemplate);
            this.mnuOpenTemplate.Name = "mnuOpenTemplate";
            this.mnuOpenTemplate.Text = "Open Template";
            this.mnuOpenTemplate.Click += new System.EventHandler(this.mnuOpenTemplate_Click);
            this.contextMenuStrip1.Items.Add(this.mnuOpenTemplate);
            this.mnuItemBuyOrder.Name = "mnuItemBuyOrder";
            this.mnuItemBuyOrder.Text = "Buy Order";
            this.mnuItemBuyOrder.Click += new System.EventHandler(this.mnuItemBuyOrder_Click);
            this.contextMenuStrip1.Items.Add(this.mnuItemBuyOrder);
            this.mnuItemSellOrder.Name = "mnuItemSellOrder";
            this.mnuItemSellOrder.Text = "Sell Order";
            this.mnuItemSellOrder.Click += new System.EventHandler(this.mnuItemSellOrder_Click);
            this.contextMenuStrip1.Items.Add(this.mnuItemSellOrder);
            this.maximizeToolStripMenuItem.Name = "maximizeToolStripMenuItem";
            this.maximizeToolStripMenuItem.Text = "Maximize";
            this.contextMenuStrip1.Items.Add(this.maximizeToolStripMenuItem);
            this.mnuAttachDetachChart.Name = "mnuAttachDetachChart";
            this.mnuAttachDetachChart.Text = "Attach / Detach";
            this.mnuAttachDetachChart.Click += new System.EventHandler(this.mnuAttachDetachChart_Click);
            this.contextMenuStrip1.Items.Add(this.mnuAttachDetachChart);
            this.closeChartToolStripMenuItem.Name = "closeChartToolStripMenuItem";
            this.closeChartToolStripMenuItem.Text = "Close Chart";
            this.closeChartToolStripMenuItem.Click += new System.EventHandler(this.closeChartToolStripMenuItem_Click);
            this.contextMenuStrip1.Items.Add(this.closeChartToolStripMenuItem);
            // 
            // ChartControl
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Name = "ChartControl";
            this.Text = "Chart";
            this.DragEnter += new DragEventHandler(this.ChartControl_DragEnter);
            // Mono's chart collections do not implement adding; there the chart stays empty.
            try
            {
                this.chart1.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("Price"));
                this.chart1.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("Volume"));
                this.chart1.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("chartArea3") { Visible = false });
                this.chart1.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("chartArea4") { Visible = false });
                this.chart1.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("chartArea5") { Visible = false });
                this.chart1.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("chartArea6") { Visible = false });
                this.chart1.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("chartArea7") { Visible = false });
                this.chart1.Series.Add(new System.Windows.Forms.DataVisualization.Charting.Series("Price") { ChartArea = "Price", ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Candlestick, YValuesPerPoint = 4, YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary, XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime });
                this.chart1.Series.Add(new System.Windows.Forms.DataVisualization.Charting.Series("Volume") { ChartArea = "Volume", ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column, YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary, XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime });
            }
            catch (System.NotImplementedException)
            {
            }
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
