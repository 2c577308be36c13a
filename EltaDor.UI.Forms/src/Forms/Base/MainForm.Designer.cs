namespace EltaDor.UI.Forms.Base
{
    partial class MainForm
    {
        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.grapOddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unconfirmedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminPendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.modifyOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelAllorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.Path1toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Path2toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.Path3toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.Path4toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.nseAuctionInquiryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bseAuctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mostActiveFiltersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topGainersFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snapAuctiontoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tipOfTheDayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tspLoginLogoff = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tspbtnLogin = new System.Windows.Forms.ToolStripButton();
            this.tspBtnLogoff = new System.Windows.Forms.ToolStripButton();
            this.tsChangePassword = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddBtnPassword = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsMenuChangePwd = new System.Windows.Forms.ToolStripMenuItem();
            this.loginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tspWorkspace = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tspBtnLoadWorkspace = new System.Windows.Forms.ToolStripButton();
            this.tspBtnSaveWorkspace = new System.Windows.Forms.ToolStripButton();
            this.tseEvent = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddBtnLog = new System.Windows.Forms.ToolStripDropDownButton();
            this.messageLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alertLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsWindows = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddBtnDisplay = new System.Windows.Forms.ToolStripDropDownButton();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddBtnOpenWindow = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddBtnClose = new System.Windows.Forms.ToolStripDropDownButton();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsExit = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddBtnTheme = new System.Windows.Forms.ToolStripDropDownButton();
            this.blackThemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.silverThemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blueThemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnExit = new System.Windows.Forms.ToolStripButton();
            this.tsTradeRelated = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddBtnOrder = new System.Windows.Forms.ToolStripDropDownButton();
            this.orderBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orderHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddBtnTrade = new System.Windows.Forms.ToolStripDropDownButton();
            this.tradesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousTradesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddBtnNetPosition = new System.Windows.Forms.ToolStripDropDownButton();
            this.netPositionIntegratedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.myNetPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.combinednetPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSquareOff = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsGallerySquareOff = new System.Windows.Forms.ToolStripButton();
            this.tsReports = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddBtnReports = new System.Windows.Forms.ToolStripDropDownButton();
            this.dPHoldingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obligationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clientMarginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readjustmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapClientViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnReportGallery = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClientDashboard = new System.Windows.Forms.ToolStripButton();
            this.tsMessageAndLog = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddBtnSecurity = new System.Windows.Forms.ToolStripDropDownButton();
            this.informationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddBtnContract = new System.Windows.Forms.ToolStripDropDownButton();
            this.informationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.listToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEx6 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddBtnTicker = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddbEquityTicker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbDerivativeTicker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbIntegratedTicker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbSpotTicker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbTradeTicker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddBtnMarketMovement = new System.Windows.Forms.ToolStripDropDownButton();
            this.equityToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.derivativeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMarketStatistics = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsBtnMostActiveSecurities = new System.Windows.Forms.ToolStripButton();
            this.tsBtnTopGainerLooser = new System.Windows.Forms.ToolStripButton();
            this.tsBtnFiftyTwoWeekHighLow = new System.Windows.Forms.ToolStripButton();
            this.tsddBtnSnapQuote = new System.Windows.Forms.ToolStripDropDownButton();
            this.equityToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.derivativeToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEx5 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsBtnPutCall = new System.Windows.Forms.ToolStripButton();
            this.tsBtnMarketStatus = new System.Windows.Forms.ToolStripButton();
            this.tsBtnBhavCopy = new System.Windows.Forms.ToolStripButton();
            this.tsBarAndTool = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddToolAndBar = new System.Windows.Forms.ToolStripDropDownButton();
            this.securityToolBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messageBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripProfilePicture = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSwaping = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddSwaping = new System.Windows.Forms.ToolStripDropDownButton();
            this.SwapMarketPulse = new System.Windows.Forms.ToolStripMenuItem();
            this.SwapApplication = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBasket = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsManagement = new System.Windows.Forms.ToolStripButton();
            this.tsBtnTrading = new System.Windows.Forms.ToolStripButton();
            this.tsBackup = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsbtnOnlineBackupMenu = new System.Windows.Forms.ToolStripButton();
            this.tsddBtnProfileWise = new System.Windows.Forms.ToolStripDropDownButton();
            this.transactionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.profilerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TsBuilder = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsBtnStrategy = new System.Windows.Forms.ToolStripButton();
            this.tsBtnExpression = new System.Windows.Forms.ToolStripButton();
            this.tsBtnCondition = new System.Windows.Forms.ToolStripButton();
            this.tsCalculator = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddBtnCalculator = new System.Windows.Forms.ToolStripDropDownButton();
            this.optionCalcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fairValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pivotPointSupportResistanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSetting = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddBtnSetting = new System.Windows.Forms.ToolStripDropDownButton();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reverseMessageFieldSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDownloads = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddBtnDownloads = new System.Windows.Forms.ToolStripDropDownButton();
            this.securityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEx7 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsBtnLockWorksStation = new System.Windows.Forms.ToolStripButton();
            this.tsBtnLiveChatMenu = new System.Windows.Forms.ToolStripButton();
            this.tsBtnBroadcastReconnect = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDiagnostic = new System.Windows.Forms.ToolStripButton();
            this.tsWeblink = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tscboWeblink = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsConfiguration = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsGalleryConfiguration = new Syncfusion.Windows.Forms.Tools.ToolStripGallery();
            this.tsShortcutKeys = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsGalleryShortcutKey = new Syncfusion.Windows.Forms.Tools.ToolStripGallery();
            this.tsAboutMarketPulse = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsGalleryAboutMP = new Syncfusion.Windows.Forms.Tools.ToolStripGallery();
            this.toolStripEx3 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsIndicator = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.equityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.derivativeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.integratedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEx4 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxtMenuMarketPicture = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsEquity = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsBuyEquityOrders = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSellEquityOrders = new System.Windows.Forms.ToolStripButton();
            this.tsDerivative = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsBtnDerivativeBuy = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDerivativeSell = new System.Windows.Forms.ToolStripButton();
            this.tsComodity = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsBtnComBuy = new System.Windows.Forms.ToolStripButton();
            this.tsBtnComSell = new System.Windows.Forms.ToolStripButton();
            this.tsFastOrder = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsbtnFastOrderEquity = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDerivativeFastOrder = new System.Windows.Forms.ToolStripButton();
            this.tsOrdersBook = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsgOrdersBook = new System.Windows.Forms.ToolStripButton();
            this.tsbOrderHistory = new System.Windows.Forms.ToolStripButton();
            this.tsOrdersUtility = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsBtnModify = new System.Windows.Forms.ToolStripButton();
            this.tsBtnCancel = new System.Windows.Forms.ToolStripButton();
            this.tsBtnCancelAll = new System.Windows.Forms.ToolStripButton();
            this.tsBulkOrder = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsGalleryBulkOrder = new System.Windows.Forms.ToolStripButton();
            this.tsbMultiLegOrders = new System.Windows.Forms.ToolStripButton();
            this.tsbResearchBasket = new System.Windows.Forms.ToolStripButton();
            this.tsSIP = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsBtnFrequencyMaster = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSIPOrderForm = new System.Windows.Forms.ToolStripButton();
            this.tsdropdownsipreport = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsSIPReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnSIPRejecectedReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tseMarketStatus = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddbEquity = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuMarketOverview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarketNews = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarketSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTopGainers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTopLosers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTopVolume = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarketScreener = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbCurrency = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuDailyTurnover = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContractDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHistoricalPrices = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPriceWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton5 = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuComTopGainers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComTopLosers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComTopVolume = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComHighLowOI = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComDecreaseInOI = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComIncreaseInOI = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComSpotGainersLosers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComAdvanceDeclines = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComMarketBreadth = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComNews = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComClosingPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComCommoditySearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuComIndices = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMarketTrend = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddBtnWatch = new System.Windows.Forms.ToolStripDropDownButton();
            this.marketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.derToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filteredProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spreadArbitrageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionchainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.heatMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NSEAuctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BSEAuctionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddBtnDepth = new System.Windows.Forms.ToolStripDropDownButton();
            this.marketPictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DepthWatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.combinedDepthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snapshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddBtnIndices = new System.Windows.Forms.ToolStripDropDownButton();
            this.indicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.niftyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sensexToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dhaanyaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCXComdexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCXMetalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tspChart = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddBtnNewChart = new System.Windows.Forms.ToolStripDropDownButton();
            this.intradayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EODToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tspLoadChartImage = new System.Windows.Forms.ToolStripButton();
            this.tseScrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsddBtnPortfolio = new System.Windows.Forms.ToolStripDropDownButton();
            this.createPortfolioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scripMappingViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portfolioScannerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startScanningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeEditScannerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.lblLiveChat = new System.Windows.Forms.Label();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.ribbonControlAdv1 = new Syncfusion.Windows.Forms.Tools.RibbonControlAdv();
            this.tspHome = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.tstiView = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.tstiMarket = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.tstiOrders = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.tstiMarketStatistics = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.tstiTools = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.tstiWeblink = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.tstiHelp = new Syncfusion.Windows.Forms.Tools.ToolStripTabItem();
            this.SplitterBar = new System.Windows.Forms.Splitter();
            this.pnlMessageBar = new System.Windows.Forms.Panel();
            this.pnlTabMessage = new System.Windows.Forms.Panel();
            this.lblMDepthName = new System.Windows.Forms.Label();
            this.txtMenu = new System.Windows.Forms.ComboBox();
            this.tabMessages = new System.Windows.Forms.TabControl();
            this.tabPageAll = new System.Windows.Forms.TabPage();
            this.lstBroadcastMessage = new System.Windows.Forms.Integration.ElementHost();
            this.tabPageOrderTrade = new System.Windows.Forms.TabPage();
            this.lstOrderTradeMessage = new System.Windows.Forms.Integration.ElementHost();
            this.tbExchangeMessage = new System.Windows.Forms.TabPage();
            this.lstExchangeMessage = new System.Windows.Forms.Integration.ElementHost();
            this.tbAdminMessage = new System.Windows.Forms.TabPage();
            this.lstAdminMessage = new System.Windows.Forms.Integration.ElementHost();
            this.tbAlertMessage = new System.Windows.Forms.TabPage();
            this.lstAlertMessage = new System.Windows.Forms.Integration.ElementHost();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.lstSystemMessage = new System.Windows.Forms.Integration.ElementHost();
            this.pnlMdepth = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblGainOrLoss = new System.Windows.Forms.Label();
            this.lblQtyValue = new System.Windows.Forms.Label();
            this.lblGainLossValue = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblM2M = new System.Windows.Forms.Label();
            this.lblM2MValue = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picTrendIndicator = new System.Windows.Forms.PictureBox();
            this.lblLTQ = new System.Windows.Forms.Label();
            this.lblLTQValue = new System.Windows.Forms.Label();
            this.btnActiveClient = new System.Windows.Forms.Button();
            this.cboActiveClient = new System.Windows.Forms.ComboBox();
            this.lblActiveClientmane = new System.Windows.Forms.Label();
            this.statusBarAdv1 = new Syncfusion.Windows.Forms.Tools.StatusBarAdv();
            this.sbSpeechRecognizer = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.sbAdvPnlMessage = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.sbAdvPnlNSE_NV = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.sbAdvPnlFONSE_NV = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.sbAdvPnlBSE_NV = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.sbAdvPnlFOBSE_NV = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.sbAdvPnlCDNSE_NV = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.sbAdvPnlCDBSE_NV = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.sbAdvPnlNCDEX_NV = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.sbAdvPnlMCX_NV = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.sbAdvPnlMCXSX_NV = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.sbAdvPnlTS = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.btnTS = new System.Windows.Forms.Button();
            this.sbAdvPnlFS = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.btnFS = new System.Windows.Forms.Button();
            this.sbAdvPnlIVR = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.btnIVR = new System.Windows.Forms.Button();
            this.statusBarAdvPanelSEBIRegNo = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.sbAdvPnlBuiltBy_NV = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.AvlMargin = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.rchAvailableMargin = new System.Windows.Forms.RichTextBox();
            this.TickerCommonPanel = new System.Windows.Forms.Panel();
            this.toolStripEx1 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.tsbtnlogin = new System.Windows.Forms.ToolStripButton();
            this.tsbtnlogout = new System.Windows.Forms.ToolStripButton();
            this.tsbtnOnlineBackup = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMessageLog = new System.Windows.Forms.ToolStripButton();
            this.tsbtnOrderEntry = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSellOrderEntry = new System.Windows.Forms.ToolStripButton();
            this.tsbtnOrderBook = new System.Windows.Forms.ToolStripButton();
            this.tsbtntrades = new System.Windows.Forms.ToolStripButton();
            this.tsbtnNetPosition = new System.Windows.Forms.ToolStripButton();
            this.tsbtnintegratedNetPostion = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMarketWatch = new System.Windows.Forms.ToolStripButton();
            this.tsbtnbestfive = new System.Windows.Forms.ToolStripButton();
            this.tsbtnmarketsnapshot = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAuctionInquiry = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSecurityInformation = new System.Windows.Forms.ToolStripButton();
            this.tsbtnScripGraph = new System.Windows.Forms.ToolStripButton();
            this.tsbtnModifyOrders = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancelSelectedOrders = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancelAllOrders = new System.Windows.Forms.ToolStripButton();
            this.tsBtnLiveChat = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.securityToolbar1 = new EltaDor.UI.CustomControls.SecurityToolBar();
            this.grdBuySellInfo = new EltaDor.CustomControls.VirtualGrid();
            this.tspLoginLogoff.SuspendLayout();
            this.tsChangePassword.SuspendLayout();
            this.tspWorkspace.SuspendLayout();
            this.tseEvent.SuspendLayout();
            this.tsWindows.SuspendLayout();
            this.tsExit.SuspendLayout();
            this.tsTradeRelated.SuspendLayout();
            this.tsSquareOff.SuspendLayout();
            this.tsReports.SuspendLayout();
            this.tsMessageAndLog.SuspendLayout();
            this.toolStripEx6.SuspendLayout();
            this.tsMarketStatistics.SuspendLayout();
            this.toolStripEx5.SuspendLayout();
            this.tsBarAndTool.SuspendLayout();
            this.tsSwaping.SuspendLayout();
            this.tsBasket.SuspendLayout();
            this.tsBackup.SuspendLayout();
            this.TsBuilder.SuspendLayout();
            this.tsCalculator.SuspendLayout();
            this.tsSetting.SuspendLayout();
            this.tsDownloads.SuspendLayout();
            this.toolStripEx7.SuspendLayout();
            this.tsWeblink.SuspendLayout();
            this.tsConfiguration.SuspendLayout();
            this.tsShortcutKeys.SuspendLayout();
            this.tsAboutMarketPulse.SuspendLayout();
            this.tsIndicator.SuspendLayout();
            this.toolStripEx4.SuspendLayout();
            this.tsEquity.SuspendLayout();
            this.tsDerivative.SuspendLayout();
            this.tsComodity.SuspendLayout();
            this.tsFastOrder.SuspendLayout();
            this.tsOrdersBook.SuspendLayout();
            this.tsOrdersUtility.SuspendLayout();
            this.tsBulkOrder.SuspendLayout();
            this.tsSIP.SuspendLayout();
            this.tseMarketStatus.SuspendLayout();
            this.tsMarketTrend.SuspendLayout();
            this.tspChart.SuspendLayout();
            this.tseScrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlAdv1)).BeginInit();
            this.ribbonControlAdv1.SuspendLayout();
            this.tspHome.Panel.SuspendLayout();
            this.tstiView.Panel.SuspendLayout();
            this.tstiMarket.Panel.SuspendLayout();
            this.tstiOrders.Panel.SuspendLayout();
            this.tstiMarketStatistics.Panel.SuspendLayout();
            this.tstiTools.Panel.SuspendLayout();
            this.tstiWeblink.Panel.SuspendLayout();
            this.tstiHelp.Panel.SuspendLayout();
            this.pnlMessageBar.SuspendLayout();
            this.pnlTabMessage.SuspendLayout();
            this.tabMessages.SuspendLayout();
            this.tabPageAll.SuspendLayout();
            this.tabPageOrderTrade.SuspendLayout();
            this.tbExchangeMessage.SuspendLayout();
            this.tbAdminMessage.SuspendLayout();
            this.tbAlertMessage.SuspendLayout();
            this.tabPageSystem.SuspendLayout();
            this.pnlMdepth.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTrendIndicator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdv1)).BeginInit();
            this.statusBarAdv1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbSpeechRecognizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbAdvPnlMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbAdvPnlNSE_NV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbAdvPnlFONSE_NV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbAdvPnlBSE_NV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbAdvPnlFOBSE_NV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbAdvPnlCDNSE_NV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbAdvPnlCDBSE_NV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbAdvPnlNCDEX_NV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbAdvPnlMCX_NV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbAdvPnlMCXSX_NV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbAdvPnlTS)).BeginInit();
            this.sbAdvPnlTS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbAdvPnlFS)).BeginInit();
            this.sbAdvPnlFS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbAdvPnlIVR)).BeginInit();
            this.sbAdvPnlIVR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelSEBIRegNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbAdvPnlBuiltBy_NV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AvlMargin)).BeginInit();
            this.AvlMargin.SuspendLayout();
            this.toolStripEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBuySellInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // grapOddToolStripMenuItem
            // 
            this.grapOddToolStripMenuItem.Name = "grapOddToolStripMenuItem";
            this.grapOddToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // viewOrderToolStripMenuItem
            // 
            this.viewOrderToolStripMenuItem.Name = "viewOrderToolStripMenuItem";
            this.viewOrderToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // allOrderToolStripMenuItem
            // 
            this.allOrderToolStripMenuItem.Name = "allOrderToolStripMenuItem";
            this.allOrderToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // pendingToolStripMenuItem
            // 
            this.pendingToolStripMenuItem.Name = "pendingToolStripMenuItem";
            this.pendingToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // unconfirmedToolStripMenuItem
            // 
            this.unconfirmedToolStripMenuItem.Name = "unconfirmedToolStripMenuItem";
            this.unconfirmedToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // executedToolStripMenuItem
            // 
            this.executedToolStripMenuItem.Name = "executedToolStripMenuItem";
            this.executedToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // cancelledToolStripMenuItem
            // 
            this.cancelledToolStripMenuItem.Name = "cancelledToolStripMenuItem";
            this.cancelledToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // rejectedToolStripMenuItem
            // 
            this.rejectedToolStripMenuItem.Name = "rejectedToolStripMenuItem";
            this.rejectedToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // adminPendingToolStripMenuItem
            // 
            this.adminPendingToolStripMenuItem.Name = "adminPendingToolStripMenuItem";
            this.adminPendingToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 6);
            // 
            // modifyOrderToolStripMenuItem
            // 
            this.modifyOrderToolStripMenuItem.Name = "modifyOrderToolStripMenuItem";
            this.modifyOrderToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // cancelorderToolStripMenuItem
            // 
            this.cancelorderToolStripMenuItem.Name = "cancelorderToolStripMenuItem";
            this.cancelorderToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // cancelAllorderToolStripMenuItem
            // 
            this.cancelAllorderToolStripMenuItem.Name = "cancelAllorderToolStripMenuItem";
            this.cancelAllorderToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 6);
            // 
            // Path1toolStripMenuItem1
            // 
            this.Path1toolStripMenuItem1.Name = "Path1toolStripMenuItem1";
            this.Path1toolStripMenuItem1.Size = new System.Drawing.Size(210, 22);
            this.Path1toolStripMenuItem1.Visible = false;
            // 
            // Path2toolStripMenuItem2
            // 
            this.Path2toolStripMenuItem2.Name = "Path2toolStripMenuItem2";
            this.Path2toolStripMenuItem2.Size = new System.Drawing.Size(210, 22);
            this.Path2toolStripMenuItem2.Visible = false;
            // 
            // Path3toolStripMenuItem3
            // 
            this.Path3toolStripMenuItem3.Name = "Path3toolStripMenuItem3";
            this.Path3toolStripMenuItem3.Size = new System.Drawing.Size(210, 22);
            this.Path3toolStripMenuItem3.Visible = false;
            // 
            // Path4toolStripMenuItem4
            // 
            this.Path4toolStripMenuItem4.Name = "Path4toolStripMenuItem4";
            this.Path4toolStripMenuItem4.Size = new System.Drawing.Size(210, 22);
            this.Path4toolStripMenuItem4.Visible = false;
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.AutoSize = false;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(207, 3);
            this.toolStripSeparator11.Visible = false;
            // 
            // nseAuctionInquiryToolStripMenuItem
            // 
            this.nseAuctionInquiryToolStripMenuItem.Enabled = false;
            this.nseAuctionInquiryToolStripMenuItem.Name = "nseAuctionInquiryToolStripMenuItem";
            this.nseAuctionInquiryToolStripMenuItem.ShortcutKeyDisplayString = "Shift+F11";
            this.nseAuctionInquiryToolStripMenuItem.Size = new System.Drawing.Size(329, 22);
            this.nseAuctionInquiryToolStripMenuItem.Text = "NSE &Auction Inquiry ...";
            this.nseAuctionInquiryToolStripMenuItem.Visible = false;
            // 
            // bseAuctionToolStripMenuItem
            // 
            this.bseAuctionToolStripMenuItem.Enabled = false;
            this.bseAuctionToolStripMenuItem.Name = "bseAuctionToolStripMenuItem";
            this.bseAuctionToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F11";
            this.bseAuctionToolStripMenuItem.Size = new System.Drawing.Size(329, 22);
            this.bseAuctionToolStripMenuItem.Text = "BSE Auction &Inquiry...";
            this.bseAuctionToolStripMenuItem.Visible = false;
            // 
            // mostActiveFiltersToolStripMenuItem
            // 
            this.mostActiveFiltersToolStripMenuItem.Enabled = false;
            this.mostActiveFiltersToolStripMenuItem.Name = "mostActiveFiltersToolStripMenuItem";
            this.mostActiveFiltersToolStripMenuItem.ShortcutKeyDisplayString = "Shift+F10";
            this.mostActiveFiltersToolStripMenuItem.Size = new System.Drawing.Size(329, 22);
            this.mostActiveFiltersToolStripMenuItem.Text = "Most A&ctive Securities [With Filter] ";
            this.mostActiveFiltersToolStripMenuItem.Visible = false;
            // 
            // topGainersFilterToolStripMenuItem
            // 
            this.topGainersFilterToolStripMenuItem.Name = "topGainersFilterToolStripMenuItem";
            this.topGainersFilterToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+F10";
            this.topGainersFilterToolStripMenuItem.Size = new System.Drawing.Size(329, 22);
            this.topGainersFilterToolStripMenuItem.Text = "T&op Gainers Losers[With Filter]";
            // 
            // snapAuctiontoolStripMenuItem
            // 
            this.snapAuctiontoolStripMenuItem.Enabled = false;
            this.snapAuctiontoolStripMenuItem.Name = "snapAuctiontoolStripMenuItem";
            this.snapAuctiontoolStripMenuItem.Size = new System.Drawing.Size(329, 22);
            this.snapAuctiontoolStripMenuItem.Text = "Snap A&uction...";
            // 
            // tipOfTheDayToolStripMenuItem
            // 
            this.tipOfTheDayToolStripMenuItem.Enabled = false;
            this.tipOfTheDayToolStripMenuItem.Name = "tipOfTheDayToolStripMenuItem";
            this.tipOfTheDayToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.tipOfTheDayToolStripMenuItem.Text = "Ti&p of the Day...";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AutoSize = false;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(178, 3);
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Enabled = false;
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F1";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.contentsToolStripMenuItem.Text = "&Contents";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AutoSize = false;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(178, 3);
            // 
            // tspLoginLogoff
            // 
            this.tspLoginLogoff.AutoSize = false;
            this.tspLoginLogoff.BorderStyle = Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.None;
            this.tspLoginLogoff.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tspLoginLogoff.CaptionTextStyle = Syncfusion.Windows.Forms.Tools.CaptionTextStyle.Bold;
            this.tspLoginLogoff.Dock = System.Windows.Forms.DockStyle.None;
            this.tspLoginLogoff.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tspLoginLogoff.ForeColor = System.Drawing.Color.Black;
            this.tspLoginLogoff.GripMargin = new System.Windows.Forms.Padding(1);
            this.tspLoginLogoff.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspLoginLogoff.Image = null;
            this.tspLoginLogoff.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tspLoginLogoff.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspbtnLogin,
            this.tspBtnLogoff});
            this.tspLoginLogoff.Location = new System.Drawing.Point(0, 1);
            this.tspLoginLogoff.Margin = new System.Windows.Forms.Padding(0);
            this.tspLoginLogoff.Name = "tspLoginLogoff";
            this.tspLoginLogoff.Padding = new System.Windows.Forms.Padding(0);
            this.tspLoginLogoff.Size = new System.Drawing.Size(107, 0);
            this.tspLoginLogoff.TabIndex = 17;
            this.tspLoginLogoff.Text = "Login/Logoff";
            // 
            // tspbtnLogin
            // 
            this.tspbtnLogin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tspbtnLogin.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnLogin.Image")));
            this.tspbtnLogin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnLogin.Name = "tspbtnLogin";
            this.tspbtnLogin.Size = new System.Drawing.Size(40, 0);
            this.tspbtnLogin.Text = "Login";
            this.tspbtnLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tspbtnLogin.ToolTipText = "Click to login in application";
            // 
            // tspBtnLogoff
            // 
            this.tspBtnLogoff.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tspBtnLogoff.Image = ((System.Drawing.Image)(resources.GetObject("tspBtnLogoff.Image")));
            this.tspBtnLogoff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspBtnLogoff.Name = "tspBtnLogoff";
            this.tspBtnLogoff.Size = new System.Drawing.Size(46, 0);
            this.tspBtnLogoff.Text = "Logoff";
            this.tspBtnLogoff.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tspBtnLogoff.ToolTipText = "Click to logoff.";
            // 
            // tsChangePassword
            // 
            this.tsChangePassword.AutoSize = false;
            this.tsChangePassword.BorderStyle = Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.None;
            this.tsChangePassword.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsChangePassword.CaptionTextStyle = Syncfusion.Windows.Forms.Tools.CaptionTextStyle.Bold;
            this.tsChangePassword.Dock = System.Windows.Forms.DockStyle.None;
            this.tsChangePassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsChangePassword.ForeColor = System.Drawing.Color.Black;
            this.tsChangePassword.GripMargin = new System.Windows.Forms.Padding(1);
            this.tsChangePassword.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsChangePassword.Image = null;
            this.tsChangePassword.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsChangePassword.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddBtnPassword});
            this.tsChangePassword.Location = new System.Drawing.Point(109, 1);
            this.tsChangePassword.Margin = new System.Windows.Forms.Padding(0);
            this.tsChangePassword.Name = "tsChangePassword";
            this.tsChangePassword.Padding = new System.Windows.Forms.Padding(0);
            this.tsChangePassword.Size = new System.Drawing.Size(106, 0);
            this.tsChangePassword.TabIndex = 16;
            this.tsChangePassword.Text = "Change Password";
            // 
            // tsddBtnPassword
            // 
            this.tsddBtnPassword.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuChangePwd,
            this.loginToolStripMenuItem,
            this.tradingToolStripMenuItem});
            this.tsddBtnPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsddBtnPassword.Image = ((System.Drawing.Image)(resources.GetObject("tsddBtnPassword.Image")));
            this.tsddBtnPassword.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddBtnPassword.Name = "tsddBtnPassword";
            this.tsddBtnPassword.Size = new System.Drawing.Size(71, 0);
            this.tsddBtnPassword.Text = "Password";
            this.tsddBtnPassword.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsMenuChangePwd
            // 
            this.tsMenuChangePwd.Name = "tsMenuChangePwd";
            this.tsMenuChangePwd.Size = new System.Drawing.Size(156, 22);
            this.tsMenuChangePwd.Text = "Local Password";
            // 
            // loginToolStripMenuItem
            // 
            this.loginToolStripMenuItem.Name = "loginToolStripMenuItem";
            this.loginToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.loginToolStripMenuItem.Text = "Login";
            // 
            // tradingToolStripMenuItem
            // 
            this.tradingToolStripMenuItem.Name = "tradingToolStripMenuItem";
            this.tradingToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.tradingToolStripMenuItem.Text = "Trading";
            // 
            // tspWorkspace
            // 
            this.tspWorkspace.AutoSize = false;
            this.tspWorkspace.BorderStyle = Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.None;
            this.tspWorkspace.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tspWorkspace.CaptionTextStyle = Syncfusion.Windows.Forms.Tools.CaptionTextStyle.Bold;
            this.tspWorkspace.Dock = System.Windows.Forms.DockStyle.None;
            this.tspWorkspace.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tspWorkspace.ForeColor = System.Drawing.Color.Black;
            this.tspWorkspace.GripMargin = new System.Windows.Forms.Padding(1);
            this.tspWorkspace.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspWorkspace.Image = null;
            this.tspWorkspace.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tspWorkspace.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspBtnLoadWorkspace,
            this.tspBtnSaveWorkspace});
            this.tspWorkspace.Location = new System.Drawing.Point(217, 1);
            this.tspWorkspace.Margin = new System.Windows.Forms.Padding(0);
            this.tspWorkspace.Name = "tspWorkspace";
            this.tspWorkspace.Padding = new System.Windows.Forms.Padding(0);
            this.tspWorkspace.Size = new System.Drawing.Size(95, 0);
            this.tspWorkspace.TabIndex = 15;
            this.tspWorkspace.Text = "Workspace";
            // 
            // tspBtnLoadWorkspace
            // 
            this.ribbonControlAdv1.SetDescription(this.tspBtnLoadWorkspace, "Load ur workspace");
            this.tspBtnLoadWorkspace.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tspBtnLoadWorkspace.Image = ((System.Drawing.Image)(resources.GetObject("tspBtnLoadWorkspace.Image")));
            this.tspBtnLoadWorkspace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspBtnLoadWorkspace.Name = "tspBtnLoadWorkspace";
            this.tspBtnLoadWorkspace.Size = new System.Drawing.Size(37, 0);
            this.tspBtnLoadWorkspace.Text = "Load";
            this.tspBtnLoadWorkspace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tspBtnLoadWorkspace.ToolTipText = "Click to load chart image";
            // 
            // tspBtnSaveWorkspace
            // 
            this.tspBtnSaveWorkspace.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tspBtnSaveWorkspace.Image = ((System.Drawing.Image)(resources.GetObject("tspBtnSaveWorkspace.Image")));
            this.tspBtnSaveWorkspace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspBtnSaveWorkspace.Name = "tspBtnSaveWorkspace";
            this.tspBtnSaveWorkspace.Size = new System.Drawing.Size(37, 0);
            this.tspBtnSaveWorkspace.Text = "Save";
            this.tspBtnSaveWorkspace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tspBtnSaveWorkspace.ToolTipText = "Save your workspace";
            // 
            // tseEvent
            // 
            this.tseEvent.AutoSize = false;
            this.tseEvent.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tseEvent.CaptionTextStyle = Syncfusion.Windows.Forms.Tools.CaptionTextStyle.Bold;
            this.tseEvent.Dock = System.Windows.Forms.DockStyle.None;
            this.tseEvent.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tseEvent.ForeColor = System.Drawing.Color.Black;
            this.tseEvent.GripMargin = new System.Windows.Forms.Padding(1);
            this.tseEvent.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tseEvent.Image = null;
            this.tseEvent.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tseEvent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddBtnLog});
            this.tseEvent.Location = new System.Drawing.Point(314, 1);
            this.tseEvent.Margin = new System.Windows.Forms.Padding(0);
            this.tseEvent.Name = "tseEvent";
            this.tseEvent.Padding = new System.Windows.Forms.Padding(0);
            this.tseEvent.Size = new System.Drawing.Size(59, 0);
            this.tseEvent.TabIndex = 14;
            this.tseEvent.Text = "Event";
            // 
            // tsddBtnLog
            // 
            this.tsddBtnLog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.messageLogToolStripMenuItem,
            this.alertLogToolStripMenuItem,
            this.adminMessageToolStripMenuItem});
            this.tsddBtnLog.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsddBtnLog.Image = ((System.Drawing.Image)(resources.GetObject("tsddBtnLog.Image")));
            this.tsddBtnLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddBtnLog.Name = "tsddBtnLog";
            this.tsddBtnLog.Size = new System.Drawing.Size(40, 0);
            this.tsddBtnLog.Text = "Log";
            this.tsddBtnLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // messageLogToolStripMenuItem
            // 
            this.messageLogToolStripMenuItem.Name = "messageLogToolStripMenuItem";
            this.messageLogToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.messageLogToolStripMenuItem.Text = "Message Log";
            // 
            // alertLogToolStripMenuItem
            // 
            this.alertLogToolStripMenuItem.Name = "alertLogToolStripMenuItem";
            this.alertLogToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.alertLogToolStripMenuItem.Text = "Alert Log";
            // 
            // adminMessageToolStripMenuItem
            // 
            this.adminMessageToolStripMenuItem.Name = "adminMessageToolStripMenuItem";
            this.adminMessageToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.adminMessageToolStripMenuItem.Text = "Admin Message";
            // 
            // tsWindows
            // 
            this.tsWindows.AutoSize = false;
            this.tsWindows.BorderStyle = Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.None;
            this.tsWindows.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsWindows.CaptionTextStyle = Syncfusion.Windows.Forms.Tools.CaptionTextStyle.Bold;
            this.tsWindows.Dock = System.Windows.Forms.DockStyle.None;
            this.tsWindows.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsWindows.ForeColor = System.Drawing.Color.Black;
            this.tsWindows.GripMargin = new System.Windows.Forms.Padding(1);
            this.tsWindows.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsWindows.Image = null;
            this.tsWindows.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsWindows.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddBtnDisplay,
            this.tsddBtnOpenWindow,
            this.tsddBtnClose});
            this.tsWindows.Location = new System.Drawing.Point(375, 1);
            this.tsWindows.Margin = new System.Windows.Forms.Padding(0);
            this.tsWindows.Name = "tsWindows";
            this.tsWindows.Padding = new System.Windows.Forms.Padding(0);
            this.tsWindows.Size = new System.Drawing.Size(229, 0);
            this.tsWindows.TabIndex = 8;
            this.tsWindows.Text = "Windows";
            // 
            // tsddBtnDisplay
            // 
            this.tsddBtnDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadeToolStripMenuItem,
            this.horizontalToolStripMenuItem,
            this.tileVerticalToolStripMenuItem});
            this.tsddBtnDisplay.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsddBtnDisplay.Image = ((System.Drawing.Image)(resources.GetObject("tsddBtnDisplay.Image")));
            this.tsddBtnDisplay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddBtnDisplay.Name = "tsddBtnDisplay";
            this.tsddBtnDisplay.Size = new System.Drawing.Size(56, 0);
            this.tsddBtnDisplay.Text = "Display";
            this.tsddBtnDisplay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.cascadeToolStripMenuItem.Text = "Cascade";
            // 
            // horizontalToolStripMenuItem
            // 
            this.horizontalToolStripMenuItem.Name = "horizontalToolStripMenuItem";
            this.horizontalToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.horizontalToolStripMenuItem.Text = "Tile Horizontal";
            // 
            // tileVerticalToolStripMenuItem
            // 
            this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
            this.tileVerticalToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.tileVerticalToolStripMenuItem.Text = "Tile Vertical";
            // 
            // tsddBtnOpenWindow
            // 
            this.tsddBtnOpenWindow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
