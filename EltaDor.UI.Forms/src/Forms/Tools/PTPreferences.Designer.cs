namespace EltaDor.UI.Forms.Tools
{
    public partial class PTPreferences
    {
        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkIVROrderBook = new System.Windows.Forms.CheckBox();
            this.chkIVRClientDashboard = new System.Windows.Forms.CheckBox();
            this.chkIVRNetPosition = new System.Windows.Forms.CheckBox();
            this.chkIVRTradeBook = new System.Windows.Forms.CheckBox();
            this.chkIVRClientMargin = new System.Windows.Forms.CheckBox();
            this.ShowIcon = false;
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView = new System.Windows.Forms.TreeView();
            this.pnlTradingAccount = new System.Windows.Forms.Panel();
            this.grpSequence = new System.Windows.Forms.GroupBox();
            this.lstDeliveryType = new System.Windows.Forms.ListBox();
            this.lblSelectedDeliveryType = new System.Windows.Forms.Label();
            this.lblAvailableDeliveryType = new System.Windows.Forms.Label();
            this.lstAvailableDeliveryType = new System.Windows.Forms.ListBox();
            this.btnAddDelTypeSel = new System.Windows.Forms.Button();
            this.btnRemoveDelTypeSel = new System.Windows.Forms.Button();
            this.btnMoveUpDelListSel = new System.Windows.Forms.Button();
            this.btnMoveDownDelListSel = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pnlPortfolio = new System.Windows.Forms.Panel();
            this.pnlTickerIndexInfo = new System.Windows.Forms.Panel();
            this.grpTickerIndexInfo1 = new System.Windows.Forms.GroupBox();
            this.lblTickerStatement = new System.Windows.Forms.Label();
            this.gpBoxEquityTicker = new System.Windows.Forms.GroupBox();
            this.cboEquityTicker = new System.Windows.Forms.ComboBox();
            this.lblEquityTicker = new System.Windows.Forms.Label();
            this.trkEquityTicker = new System.Windows.Forms.TrackBar();
            this.gpBoxIntegratedTicker = new System.Windows.Forms.GroupBox();
            this.lblIntegratedTicker = new System.Windows.Forms.Label();
            this.trkIntegratedTicker = new System.Windows.Forms.TrackBar();
            this.cboIntegratedTicker = new System.Windows.Forms.ComboBox();
            this.gpBoxDerivativeTicker = new System.Windows.Forms.GroupBox();
            this.lblDerivativesTicker = new System.Windows.Forms.Label();
            this.cboDerivativesTicker = new System.Windows.Forms.ComboBox();
            this.trkDerivativesTicker = new System.Windows.Forms.TrackBar();
            this.grpTickerIndexInfo2 = new System.Windows.Forms.GroupBox();
            this.chkRefresh = new System.Windows.Forms.CheckBox();
            this.txtSeconds = new System.Windows.Forms.TextBox();
            this.lblSec = new System.Windows.Forms.Label();
            this.pnlMktDrvWatch = new System.Windows.Forms.Panel();
            this.grpMktDrvWatch2 = new System.Windows.Forms.GroupBox();
            this.chkIncludeUnderlying = new System.Windows.Forms.CheckBox();
            this.chkIncludeOther = new System.Windows.Forms.CheckBox();
            this.grpMktDrvWatch1 = new System.Windows.Forms.GroupBox();
            this.chkSymbolTrendColor = new System.Windows.Forms.CheckBox();
            this.chkEnableHeatMapOnMW = new System.Windows.Forms.CheckBox();
            this.lblMarketWatchScripSearchDelayTime = new System.Windows.Forms.Label();
            this.txtMarketWatchScripSearchDelayTime = new System.Windows.Forms.TextBox();
            this.chkMarketWatchTabWise = new System.Windows.Forms.CheckBox();
            this.chkHideScripDescriptionToolTip = new System.Windows.Forms.CheckBox();
            this.chkExpiryScripMonthWiseInPortfolio = new System.Windows.Forms.CheckBox();
            this.chkMarketWatchOutside = new System.Windows.Forms.CheckBox();
            this.grpDefaultMarketWatch = new System.Windows.Forms.GroupBox();
            this.grpDoubleClickOnMarketWatch = new System.Windows.Forms.GroupBox();
            this.lblMarketWatchList = new System.Windows.Forms.Label();
            this.lblDefaultPortfolioSrrverOrLocal = new System.Windows.Forms.Label();
            this.chkPortfolioSelectionOnMarketWatchOpen = new System.Windows.Forms.CheckBox();
            this.chkSavePortfolioAutomatic = new System.Windows.Forms.CheckBox();
            this.cboMarketWatch = new System.Windows.Forms.ComboBox();
            this.rdbFromServer = new System.Windows.Forms.RadioButton();
            this.rdbFromLocal = new System.Windows.Forms.RadioButton();
            this.rdbOpenDerivativeChain = new System.Windows.Forms.RadioButton();
            this.rdbOpenMarketPicture = new System.Windows.Forms.RadioButton();
            this.rdbNoAction = new System.Windows.Forms.RadioButton();
            this.grpExpiryStrategy = new System.Windows.Forms.GroupBox();
            this.chkExpiryStrategyEnable = new System.Windows.Forms.CheckBox();
            this.ExpiryStrategyStartTimePicker = new System.Windows.Forms.DateTimePicker();
            this.grpMktWatchDynamicUpdateInTheMoney = new System.Windows.Forms.GroupBox();
            this.rdbSameContractFeed = new System.Windows.Forms.RadioButton();
            this.rdbBothContractFeed = new System.Windows.Forms.RadioButton();
            this.rdbNoneOfTheFeed = new System.Windows.Forms.RadioButton();
            this.grpMktWatchUnderlyingPrice = new System.Windows.Forms.GroupBox();
            this.rdbEquityLTP = new System.Windows.Forms.RadioButton();
            this.rdbFutureFirstMonLTP = new System.Windows.Forms.RadioButton();
            this.pnlGeneral = new System.Windows.Forms.Panel();
            this.pnlIncludeBSR = new System.Windows.Forms.Panel();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.lblVolatility = new System.Windows.Forms.Label();
            this.txtVolatility = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.lblDividend = new System.Windows.Forms.Label();
            this.txtDividend = new System.Windows.Forms.TextBox();
            this.lblInterestRate = new System.Windows.Forms.Label();
            this.txtInterestRate = new System.Windows.Forms.TextBox();
            this.pnlOnDoEvent = new System.Windows.Forms.Panel();
            this.grpOptionCalculator = new System.Windows.Forms.GroupBox();
            this.rdbUnderlyingPriceEquities = new System.Windows.Forms.RadioButton();
            this.rdbUnderlyingPriceFuturesIstMonth = new System.Windows.Forms.RadioButton();
            this.rdbUnderlyingPriceFuturesCurrentMonth = new System.Windows.Forms.RadioButton();
            this.grpOnEvent = new System.Windows.Forms.GroupBox();
            this.rdbFixedIntervals = new System.Windows.Forms.RadioButton();
            this.txtIntervalMinutes = new System.Windows.Forms.TextBox();
            this.lblIntervalMinutes = new System.Windows.Forms.Label();
            this.rdbOnline = new System.Windows.Forms.RadioButton();
            this.lblShrtcutNote = new System.Windows.Forms.Label();
            this.grpAutoOnlineBackup = new System.Windows.Forms.GroupBox();
            this.chkAutoOnlineBackup = new System.Windows.Forms.CheckBox();
            this.grpOnAlert = new System.Windows.Forms.GroupBox();
            this.grpVoiceControl = new System.Windows.Forms.GroupBox();
            this.grpProClient = new System.Windows.Forms.GroupBox();
            this.chkDefaultSecurityAlert = new System.Windows.Forms.CheckBox();
            this.chkMarketWatchTooltipOnSecurityAlert = new System.Windows.Forms.CheckBox();
            this.chkDisplayColorOnSecurityAlert = new System.Windows.Forms.CheckBox();
            this.chkCompleteRowColorOnSecurityAlert = new System.Windows.Forms.CheckBox();
            this.chkDayHighLowScan = new System.Windows.Forms.CheckBox();
            this.grpDisplayTreeViewInNP = new System.Windows.Forms.GroupBox();
            this.chkDisplayTreeViewInNP = new System.Windows.Forms.CheckBox();
            this.grpEvent = new System.Windows.Forms.GroupBox();
            this.btnApplyEvents = new System.Windows.Forms.Button();
            this.btnBrowseSoundFile = new System.Windows.Forms.Button();
            this.txtPlaySound = new System.Windows.Forms.TextBox();
            this.chkPlaySound = new System.Windows.Forms.CheckBox();
            this.chkFlashMsgBar = new System.Windows.Forms.CheckBox();
            this.lblEvent = new System.Windows.Forms.Label();
            this.lblconfidencethreshold = new System.Windows.Forms.Label();
            this.cboEvent = new System.Windows.Forms.ComboBox();
            this.cboProClient = new System.Windows.Forms.ComboBox();
            this.cboconfidencethreshold = new System.Windows.Forms.ComboBox();
            this.chkBeep = new System.Windows.Forms.CheckBox();
            this.chkMessageBox = new System.Windows.Forms.CheckBox();
            this.chkNotificationBox = new System.Windows.Forms.CheckBox();
            this.grpMTM = new System.Windows.Forms.GroupBox();
            this.chkMTMOnlineCalculation = new System.Windows.Forms.CheckBox();
            this.grpChartSelection = new System.Windows.Forms.GroupBox();
            this.chkChartSelection = new System.Windows.Forms.CheckBox();
            this.btnGeneralDefaults = new System.Windows.Forms.Button();
            this.pnlDataWindows = new System.Windows.Forms.Panel();
            this.DataWindowOption2 = new System.Windows.Forms.GroupBox();
            this.chkMyOrder = new System.Windows.Forms.CheckBox();
            this.chkOpenOrderFormWithMarketOrder = new System.Windows.Forms.CheckBox();
            this.lblTimeFormatViews = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlOrderPlaceBy = new System.Windows.Forms.Panel();
            this.rdbSelf = new System.Windows.Forms.RadioButton();
            this.rdbAll = new System.Windows.Forms.RadioButton();
            this.lblOrderPlaceBy = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblPreferredExchange = new System.Windows.Forms.Label();
            this.chkShowGrid = new System.Windows.Forms.CheckBox();
            this.chkCombinedNetpositionPreferredExch = new System.Windows.Forms.CheckBox();
            this.lblPeriodicity = new System.Windows.Forms.Label();
            this.cboPeriodicity = new System.Windows.Forms.ComboBox();
            this.cboTimeFormat = new System.Windows.Forms.ComboBox();
            this.chkCloseLogOff = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cboOrderBookOpen = new System.Windows.Forms.ComboBox();
            this.lblOrders = new System.Windows.Forms.Label();
            this.pnlOrderBookOpen = new System.Windows.Forms.Label();
            this.pnlDataWndClient = new System.Windows.Forms.Panel();
            this.rdbClientName = new System.Windows.Forms.RadioButton();
            this.rdbClientCode = new System.Windows.Forms.RadioButton();
            this.chkBasketTrading = new System.Windows.Forms.CheckBox();
            this.chkPartialTrade = new System.Windows.Forms.CheckBox();
            this.chkMarketDepth = new System.Windows.Forms.CheckBox();
            this.chkAssetsReportWithData = new System.Windows.Forms.CheckBox();
            this.chkNetPositionWithData = new System.Windows.Forms.CheckBox();
            this.chkMTMPopupMessage = new System.Windows.Forms.CheckBox();
            this.chkMarketPriceFromService = new System.Windows.Forms.CheckBox();
            this.chkMessageBarOnlyMyOrder = new System.Windows.Forms.CheckBox();
            this.chkDynamicUpdateClientMargin = new System.Windows.Forms.CheckBox();
            this.DataWindowOptions = new System.Windows.Forms.GroupBox();
            this.chkShowAllOptionInReports = new System.Windows.Forms.CheckBox();
            this.chkShowDataWindow = new System.Windows.Forms.CheckBox();
            this.pnlDataWindowTrdColor = new System.Windows.Forms.Panel();
            this.rdbVolume = new System.Windows.Forms.RadioButton();
            this.rdbPrice = new System.Windows.Forms.RadioButton();
            this.pnlDefaultDPHOrderForm = new System.Windows.Forms.Panel();
            this.rdbDPHNSEExch = new System.Windows.Forms.RadioButton();
            this.rdbDPHBestPriceExch = new System.Windows.Forms.RadioButton();
            this.lblDefaultOrderAsset = new System.Windows.Forms.Label();
            this.DataWindowOption3 = new System.Windows.Forms.GroupBox();
            this.pnlPerformance = new System.Windows.Forms.Panel();
            this.grpPreferences = new System.Windows.Forms.GroupBox();
            this.rbtBestApr = new System.Windows.Forms.RadioButton();
            this.rbtBestPerf = new System.Windows.Forms.RadioButton();
            this.grpChart = new System.Windows.Forms.GroupBox();
            this.rbtChartQuick = new System.Windows.Forms.RadioButton();
            this.rbtChartDetails = new System.Windows.Forms.RadioButton();
            this.grpSmartOptions = new System.Windows.Forms.GroupBox();
            this.chkSmartSearch = new System.Windows.Forms.CheckBox();
            this.chkSmartSearchSymbol = new System.Windows.Forms.CheckBox();
            this.chkStopAutoSuggestionForClientSearch = new System.Windows.Forms.CheckBox();
            this.chkKeepOpenMySqlConnection = new System.Windows.Forms.CheckBox();
            this.pnlPreferenceFooter = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.pnlWorkSpace = new System.Windows.Forms.Panel();
            this.btnRestoreDefaults_WorkSpace = new System.Windows.Forms.Button();
            this.pnlWorkSpaceColProfile = new System.Windows.Forms.Panel();
            this.grpWorkSpaceColProfile = new System.Windows.Forms.GroupBox();
            this.lblOpensAll = new System.Windows.Forms.Label();
            this.rdbLastUsed = new System.Windows.Forms.RadioButton();
            this.rdbAllColumns = new System.Windows.Forms.RadioButton();
            this.rdbDefaultProfile = new System.Windows.Forms.RadioButton();
            this.pnlWorkSpaceStn = new System.Windows.Forms.Panel();
            this.grpWorkSpaceStn = new System.Windows.Forms.GroupBox();
            this.lblDefaultWorkspace = new System.Windows.Forms.Label();
            this.txtMinutes = new System.Windows.Forms.TextBox();
            this.chkAutoLockWorkstation = new System.Windows.Forms.CheckBox();
            this.chkReloadPreviousWorkSpace = new System.Windows.Forms.CheckBox();
            this.chkShowDateTime = new System.Windows.Forms.CheckBox();
            this.cboDPRPriceFreeze = new System.Windows.Forms.ComboBox();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.btnBrowse_WorkSpace = new System.Windows.Forms.Button();
            this.lblDPRPriceFreeze = new System.Windows.Forms.Label();
            this.lblLockWorkStation = new System.Windows.Forms.Label();
            this.chkToSavePrevBulkOrder = new System.Windows.Forms.CheckBox();
            this.txtDefaultWorkspace = new System.Windows.Forms.TextBox();
            this.chkTimeWithSeconds = new System.Windows.Forms.CheckBox();
            this.chkEnableScroll = new System.Windows.Forms.CheckBox();
            this.chkEnableIconAndText = new System.Windows.Forms.CheckBox();
            this.chkSyncServerTime = new System.Windows.Forms.CheckBox();
            this.chkShowAppRevisionNo = new System.Windows.Forms.CheckBox();
            this.chkSaveWorkSpacePortfolioinServer = new System.Windows.Forms.CheckBox();
            this.chkSaveServerSideAllPortfolioOfWorkSpace = new System.Windows.Forms.CheckBox();
            this.pnlOrder = new System.Windows.Forms.Panel();
            this.pnlOrderConfMsg = new System.Windows.Forms.Panel();
            this.grpMTMClosed = new System.Windows.Forms.GroupBox();
            this.grpSpecialPermissions = new System.Windows.Forms.GroupBox();
            this.chkAutoCloseOrderForm = new System.Windows.Forms.CheckBox();
            this.chkDisplayOREMessage = new System.Windows.Forms.CheckBox();
            this.chkMarketToLimitMsg = new System.Windows.Forms.CheckBox();
            this.grpOrderConfMsg = new System.Windows.Forms.GroupBox();
            this.lblPreValidity = new System.Windows.Forms.Label();
            this.cboPreValidity = new System.Windows.Forms.ComboBox();
            this.lblMargin = new System.Windows.Forms.Label();
            this.lblOrderStatement = new System.Windows.Forms.Label();
            this.chkCtrlCaptionOnSubmit = new System.Windows.Forms.CheckBox();
            this.cboMargin = new System.Windows.Forms.ComboBox();
            this.chkOrderCancellation = new System.Windows.Forms.CheckBox();
            this.chkMarketOrder = new System.Windows.Forms.CheckBox();
            this.chkOrderModification = new System.Windows.Forms.CheckBox();
            this.chkFreshOrder = new System.Windows.Forms.CheckBox();
            this.lblOrdercategory = new System.Windows.Forms.Label();
            this.cboOrdercategory = new System.Windows.Forms.ComboBox();
            this.chkFlashMsgExch = new System.Windows.Forms.CheckBox();
            this.lblOrderEvent = new System.Windows.Forms.Label();
            this.cboOrderEvent = new System.Windows.Forms.ComboBox();
            this.lblSpecialOrderEvent = new System.Windows.Forms.Label();
            this.cboSpecialEvent = new System.Windows.Forms.ComboBox();
            this.lblClientGroupName = new System.Windows.Forms.Label();
            this.cboClientGroupName = new System.Windows.Forms.ComboBox();
            this.lblOrderPlacedBy = new System.Windows.Forms.Label();
            this.cboOrderPalcedBy = new System.Windows.Forms.ComboBox();
            this.chkMsgBeep = new System.Windows.Forms.CheckBox();
            this.chkFlashMessage = new System.Windows.Forms.CheckBox();
            this.chkMessageBoxShow = new System.Windows.Forms.CheckBox();
            this.chkNotificationMessage = new System.Windows.Forms.CheckBox();
            this.chkParticipant = new System.Windows.Forms.CheckBox();
            this.chkInMemoryOrderForm = new System.Windows.Forms.CheckBox();
            this.chkSpecialBeep = new System.Windows.Forms.CheckBox();
            this.chkAllowSpecialPermission = new System.Windows.Forms.CheckBox();
            this.chkSpecialAutoClosePopUp = new System.Windows.Forms.CheckBox();
            this.chkSpecialNotification = new System.Windows.Forms.CheckBox();
            this.lblMarketSegment = new System.Windows.Forms.Label();
            this.cboMarketSegment = new System.Windows.Forms.ComboBox();
            this.btnApply_Order = new System.Windows.Forms.Button();
            this.btnRestoreDefaults_Order = new System.Windows.Forms.Button();
            this.pnlOrderClientSBrk = new System.Windows.Forms.Panel();
            this.grpOrderClientSBrk3 = new System.Windows.Forms.GroupBox();
            this.chkAutoFillLoginIdForPRO = new System.Windows.Forms.CheckBox();
            this.grpOrderClientSBrk2 = new System.Windows.Forms.GroupBox();
            this.lblProCli = new System.Windows.Forms.Label();
            this.chkPrefixSubBroker = new System.Windows.Forms.CheckBox();
            this.lblScripCodePrefix = new System.Windows.Forms.Label();
            this.chkLastClient = new System.Windows.Forms.CheckBox();
            this.chkNoSkipClient = new System.Windows.Forms.CheckBox();
            this.txtSubBrokerID = new System.Windows.Forms.TextBox();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.chkUserRemarks = new System.Windows.Forms.CheckBox();
            this.chkSkipTabfromBox = new System.Windows.Forms.CheckBox();
            this.chkDefaultCPBrokerselectionAsblank = new System.Windows.Forms.CheckBox();
            this.chkRemoveBlankCPBroker = new System.Windows.Forms.CheckBox();
            this.chkDiscQty = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtPrefixScripCode = new System.Windows.Forms.TextBox();
            this.grpOrderClientSBrk1 = new System.Windows.Forms.GroupBox();
            this.rdbCLI = new System.Windows.Forms.RadioButton();
            this.rdbBoth = new System.Windows.Forms.RadioButton();
            this.rdbPRO = new System.Windows.Forms.RadioButton();
            this.grpMultiLegOrder = new System.Windows.Forms.GroupBox();
            this.lblProductType = new System.Windows.Forms.Label();
            this.cboProductType = new System.Windows.Forms.ComboBox();
            this.lblLeg = new System.Windows.Forms.Label();
            this.lblDisplayNSESeries = new System.Windows.Forms.Label();
            this.cboMultiLeg = new System.Windows.Forms.ComboBox();
            this.pnlOrderAlerts = new System.Windows.Forms.Panel();
            this.grpOrderAlerts = new System.Windows.Forms.GroupBox();
            this.grpAllmarketSegmentAlerts = new System.Windows.Forms.GroupBox();
            this.chkMinOderQty = new System.Windows.Forms.CheckBox();
            this.chkASMGSMOrderAlert = new System.Windows.Forms.CheckBox();
            this.chkOpenOrderFormWithMarketOrderfromAsset = new System.Windows.Forms.CheckBox();
            this.chkAlertMsgT = new System.Windows.Forms.CheckBox();
            this.chkAlertBanScrip = new System.Windows.Forms.CheckBox();
            this.chkOneTouchSmartSLModify = new System.Windows.Forms.CheckBox();
            this.chkOrderSlicingMaxOrderQty = new System.Windows.Forms.CheckBox();
            this.chkNSEBSELTPTouchLine = new System.Windows.Forms.CheckBox();
            this.chkDisCloseQtyPer = new System.Windows.Forms.CheckBox();
            this.rdbWeight = new System.Windows.Forms.RadioButton();
            this.chkDerivativeMinOrder = new System.Windows.Forms.CheckBox();
            this.rdbLot = new System.Windows.Forms.RadioButton();
            this.txtPriceAlert = new System.Windows.Forms.TextBox();
            this.txtMarketOrder = new System.Windows.Forms.TextBox();
            this.chkSetDefaultButton = new System.Windows.Forms.CheckBox();
            this.rdbUnit = new System.Windows.Forms.RadioButton();
            this.chkMarketOrderProt = new System.Windows.Forms.CheckBox();
            this.txtMinOrderQty = new System.Windows.Forms.TextBox();
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg = new System.Windows.Forms.CheckBox();
            this.lblMinOrderQty = new System.Windows.Forms.Label();
            this.lblCommOrderPreferences = new System.Windows.Forms.Label();
            this.lblMCXOrderPreferences = new System.Windows.Forms.Label();
            this.lblOtherOrderPreferences = new System.Windows.Forms.Label();
            this.txtQtyAlert = new System.Windows.Forms.TextBox();
            this.txtDisclosedQtyPer = new System.Windows.Forms.TextBox();
            this.lblTheoroticalAlert = new System.Windows.Forms.Label();
            this.lblQtyAlert = new System.Windows.Forms.Label();
            this.lblValueAlert = new System.Windows.Forms.Label();
            this.txtValueAlert = new System.Windows.Forms.TextBox();
            this.txtTheoroticalAlert = new System.Windows.Forms.TextBox();
            this.lblPriceAlert = new System.Windows.Forms.Label();
            this.pnlFeatures = new System.Windows.Forms.Panel();
            this.pnlNewFeatures = new System.Windows.Forms.Panel();
            this.pnlNewConfiguration = new System.Windows.Forms.Panel();
            this.grpNewFeatures = new System.Windows.Forms.GroupBox();
            this.grpNewConfiguration = new System.Windows.Forms.GroupBox();
            this.chkPopupRequiredOnReconnectfordownload = new System.Windows.Forms.CheckBox();
            this.chkLoginwithlastloginid = new System.Windows.Forms.CheckBox();
            this.chkReportGalleryInsideOutside = new System.Windows.Forms.CheckBox();
            this.chkAutoReconnect = new System.Windows.Forms.CheckBox();
            this.grpMarketWatchFeatures = new System.Windows.Forms.GroupBox();
            this.chkActiveWindowOnMarketWatch = new System.Windows.Forms.CheckBox();
            this.chkIsLiveChatOn = new System.Windows.Forms.CheckBox();
            this.chkProClient = new System.Windows.Forms.CheckBox();
            this.chkIsVoiceControl = new System.Windows.Forms.CheckBox();
            this.chkStatusWiseOrderBookSorting = new System.Windows.Forms.CheckBox();
            this.grpHistoryPacketFromService = new System.Windows.Forms.GroupBox();
            this.chkHistoryPacketFromService = new System.Windows.Forms.CheckBox();
            this.chkHistoryDepthPacketFromService = new System.Windows.Forms.CheckBox();
            this.chkOpenNetPositionselectedScrip = new System.Windows.Forms.CheckBox();
            this.chkAsciiFeedStructure = new System.Windows.Forms.CheckBox();
            this.chkIsOpenMapClientWindow = new System.Windows.Forms.CheckBox();
            this.chkInMemoryAssetReport = new System.Windows.Forms.CheckBox();
            this.chkDisplayM2MBPL = new System.Windows.Forms.CheckBox();
            this.chkLoadNetPosition = new System.Windows.Forms.CheckBox();
            this.chkInMemoryOrderTrade = new System.Windows.Forms.CheckBox();
            this.chkOpenMDepth = new System.Windows.Forms.CheckBox();
            this.chkEnableCombineMDepth = new System.Windows.Forms.CheckBox();
            this.chkCancelOrderOnKeyDown = new System.Windows.Forms.CheckBox();
            this.chkDynamicUpdateMTMInDPHolding = new System.Windows.Forms.CheckBox();
            this.chkDisplayChartInAdvanceMP = new System.Windows.Forms.CheckBox();
            this.chkMaintainSelectectedRowInGrid = new System.Windows.Forms.CheckBox();
            this.chkOpenTrdOrdReportWithSelectedScrip = new System.Windows.Forms.CheckBox();
            this.chkMarginReq = new System.Windows.Forms.CheckBox();
            this.chkMarginAnalysis = new System.Windows.Forms.CheckBox();
            this.chkDisableResearchCall = new System.Windows.Forms.CheckBox();
            this.chkOutSideMarketPicture = new System.Windows.Forms.CheckBox();
            this.chkOptionBuyM2MCalInNP = new System.Windows.Forms.CheckBox();
            this.chkM2MBPLColorInNP = new System.Windows.Forms.CheckBox();
            this.chkApplyTheamFTMP = new System.Windows.Forms.CheckBox();
            this.chkAssetReportM2MCalcWithPendingQty = new System.Windows.Forms.CheckBox();
            this.chkAPIEncryption = new System.Windows.Forms.CheckBox();
            this.chkSqrOffPositionwithOutBulkOrder = new System.Windows.Forms.CheckBox();
            this.chkOpenOrderFormAsPerActiveWindow = new System.Windows.Forms.CheckBox();
            this.chkOpenChartInMarketPicture = new System.Windows.Forms.CheckBox();
            this.chkF6WithOutMarketAnalysisData = new System.Windows.Forms.CheckBox();
            this.rdbNPPref_f5 = new System.Windows.Forms.RadioButton();
            this.rdbNPPref_f6 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbBestPerf = new System.Windows.Forms.RadioButton();
            this.rdbBestApr = new System.Windows.Forms.RadioButton();
            this.grpPeriodicity = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.lblEquity = new System.Windows.Forms.Label();
            this.txtAlertMsgEquity = new System.Windows.Forms.TextBox();
            this.btnApply_AlertMsg = new System.Windows.Forms.Button();
            this.chkShowMessageBoxForDerivatives = new System.Windows.Forms.CheckBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.lblDerivatives = new System.Windows.Forms.Label();
            this.txtAlertMsgDerivatives = new System.Windows.Forms.TextBox();
            this.chkShowMessageBoxForEquity = new System.Windows.Forms.CheckBox();
            //General group
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("On Event Do");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Data Window Options");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Include BSR");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Performance");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("General", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            //orders group
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Order Confirmation & Messages");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Order Alerts ");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Client / SubBroker");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Order", new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7,
            treeNode8});
            //portfolio group
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Market Watch");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Ticker & Index Information");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Portfolio", new System.Windows.Forms.TreeNode[] {
            treeNode10,
            treeNode12});
            //Workspace Groupm
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("WorkSpace / WorkStation");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Column Profile");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("WorkSpace", new System.Windows.Forms.TreeNode[] {
            treeNode14,
            treeNode16});
            //Feature group
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Miscellaneous");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("New Configuration");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Features", new System.Windows.Forms.TreeNode[] {
            treeNode18,
            treeNode19});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PTPreferences));
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlTradingAccount.SuspendLayout();
            this.grpSequence.SuspendLayout();
            this.pnlPortfolio.SuspendLayout();
            this.pnlTickerIndexInfo.SuspendLayout();
            this.grpTickerIndexInfo1.SuspendLayout();
            this.gpBoxEquityTicker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkEquityTicker)).BeginInit();
            this.gpBoxIntegratedTicker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkIntegratedTicker)).BeginInit();
            this.gpBoxDerivativeTicker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkDerivativesTicker)).BeginInit();
            this.grpTickerIndexInfo2.SuspendLayout();
            this.pnlMktDrvWatch.SuspendLayout();
            this.grpMktDrvWatch2.SuspendLayout();
            this.grpMktDrvWatch1.SuspendLayout();
            this.grpDefaultMarketWatch.SuspendLayout();
            this.grpDoubleClickOnMarketWatch.SuspendLayout();
            this.grpExpiryStrategy.SuspendLayout();
            this.grpMktWatchDynamicUpdateInTheMoney.SuspendLayout();
            this.grpMktWatchUnderlyingPrice.SuspendLayout();
            this.pnlGeneral.SuspendLayout();
            this.pnlIncludeBSR.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.pnlOnDoEvent.SuspendLayout();
            this.grpOptionCalculator.SuspendLayout();
            this.grpOnEvent.SuspendLayout();
            this.grpAutoOnlineBackup.SuspendLayout();
            this.grpOnAlert.SuspendLayout();
            this.grpVoiceControl.SuspendLayout();
            this.grpProClient.SuspendLayout();
            this.grpDisplayTreeViewInNP.SuspendLayout();
            this.grpEvent.SuspendLayout();
            this.grpMTM.SuspendLayout();
            this.grpChartSelection.SuspendLayout();
            this.pnlDataWindows.SuspendLayout();
            this.DataWindowOption2.SuspendLayout();
            this.pnlOrderPlaceBy.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.pnlDataWndClient.SuspendLayout();
            this.DataWindowOptions.SuspendLayout();
            this.pnlDataWindowTrdColor.SuspendLayout();
            this.pnlDefaultDPHOrderForm.SuspendLayout();
            this.DataWindowOption3.SuspendLayout();
            this.pnlPerformance.SuspendLayout();
            this.grpPreferences.SuspendLayout();
            this.grpChart.SuspendLayout();
            this.grpSmartOptions.SuspendLayout();
            this.pnlPreferenceFooter.SuspendLayout();
            this.pnlWorkSpace.SuspendLayout();
            this.pnlWorkSpaceColProfile.SuspendLayout();
            this.grpWorkSpaceColProfile.SuspendLayout();
            this.pnlWorkSpaceStn.SuspendLayout();
            this.grpWorkSpaceStn.SuspendLayout();
            this.pnlOrder.SuspendLayout();
            this.pnlOrderConfMsg.SuspendLayout();
            this.grpMTMClosed.SuspendLayout();
            this.grpSpecialPermissions.SuspendLayout();
            this.grpOrderConfMsg.SuspendLayout();
            this.pnlOrderClientSBrk.SuspendLayout();
            this.grpOrderClientSBrk3.SuspendLayout();
            this.grpOrderClientSBrk2.SuspendLayout();
            this.grpOrderClientSBrk1.SuspendLayout();
            this.grpMultiLegOrder.SuspendLayout();
            this.pnlOrderAlerts.SuspendLayout();
            this.grpOrderAlerts.SuspendLayout();
            this.grpAllmarketSegmentAlerts.SuspendLayout();
            this.pnlFeatures.SuspendLayout();
            this.pnlNewFeatures.SuspendLayout();
            this.pnlNewConfiguration.SuspendLayout();
            this.grpNewFeatures.SuspendLayout();
            this.grpNewConfiguration.SuspendLayout();
            this.grpMarketWatchFeatures.SuspendLayout();
            this.grpHistoryPacketFromService.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkIVROrderBook
            // 
            this.chkIVROrderBook.AutoSize = true;
            this.chkIVROrderBook.Location = new System.Drawing.Point(136, 19);
            this.chkIVROrderBook.Name = "chkIVROrderBook";
            this.chkIVROrderBook.Size = new System.Drawing.Size(80, 17);
            this.chkIVROrderBook.TabIndex = 33;
            this.chkIVROrderBook.Text = "Order Book";
            this.chkIVROrderBook.UseVisualStyleBackColor = true;
            this.chkIVROrderBook.Visible = false;
            // 
            // chkIVRClientDashboard
            // 
            this.chkIVRClientDashboard.AutoSize = true;
            this.chkIVRClientDashboard.Location = new System.Drawing.Point(6, 19);
            this.chkIVRClientDashboard.Name = "chkIVRClientDashboard";
            this.chkIVRClientDashboard.Size = new System.Drawing.Size(107, 17);
            this.chkIVRClientDashboard.TabIndex = 33;
            this.chkIVRClientDashboard.Text = "Client Dashboard";
            this.chkIVRClientDashboard.UseVisualStyleBackColor = true;
            this.chkIVRClientDashboard.Visible = false;
            // 
            // chkIVRNetPosition
            // 
            this.chkIVRNetPosition.AutoSize = true;
            this.chkIVRNetPosition.Location = new System.Drawing.Point(236, 19);
            this.chkIVRNetPosition.Name = "chkIVRNetPosition";
            this.chkIVRNetPosition.Size = new System.Drawing.Size(83, 17);
            this.chkIVRNetPosition.TabIndex = 33;
            this.chkIVRNetPosition.Text = "Net Position";
            this.chkIVRNetPosition.UseVisualStyleBackColor = true;
            this.chkIVRNetPosition.Visible = false;
            // 
            // chkIVRTradeBook
            // 
            this.chkIVRTradeBook.AutoSize = true;
            this.chkIVRTradeBook.Location = new System.Drawing.Point(336, 19);
            this.chkIVRTradeBook.Name = "chkIVRTradeBook";
            this.chkIVRTradeBook.Size = new System.Drawing.Size(82, 17);
            this.chkIVRTradeBook.TabIndex = 33;
            this.chkIVRTradeBook.Text = "Trade Book";
            this.chkIVRTradeBook.UseVisualStyleBackColor = true;
            this.chkIVRTradeBook.Visible = false;
            // 
            // chkIVRClientMargin
            // 
            this.chkIVRClientMargin.AutoSize = true;
            this.chkIVRClientMargin.Location = new System.Drawing.Point(436, 19);
            this.chkIVRClientMargin.Name = "chkIVRClientMargin";
            this.chkIVRClientMargin.Size = new System.Drawing.Size(87, 17);
            this.chkIVRClientMargin.TabIndex = 33;
            this.chkIVRClientMargin.Text = "Client Margin";
            this.chkIVRClientMargin.UseVisualStyleBackColor = true;
            this.chkIVRClientMargin.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel2.Controls.Add(this.pnlTradingAccount);
            this.splitContainer1.Panel2.Controls.Add(this.lblCaption);
            this.splitContainer1.Panel2.Controls.Add(this.pnlPortfolio);
            this.splitContainer1.Panel2.Controls.Add(this.pnlGeneral);
            this.splitContainer1.Panel2.Controls.Add(this.pnlPreferenceFooter);
            this.splitContainer1.Panel2.Controls.Add(this.pnlWorkSpace);
            this.splitContainer1.Panel2.Controls.Add(this.pnlOrder);
            this.splitContainer1.Panel2.Controls.Add(this.pnlFeatures);
            this.splitContainer1.Size = new System.Drawing.Size(810, 445);
            this.splitContainer1.SplitterDistance = 215;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeView
            // 
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            treeNode1.Name = "On Event Do";
            treeNode1.Text = "On Event Do";
            treeNode2.Name = "Data Window Options";
            treeNode2.Text = "Data Window Options";
            treeNode3.Name = "Include BSR";
            treeNode3.Text = "Include BSR";
            treeNode4.Name = "Performance";
            treeNode4.Text = "Performance";
            treeNode5.Name = "General";
            treeNode5.Text = "General";
            treeNode6.Name = "Order Confirmation & Messages";
            treeNode6.Text = "Order Confirmation & Messages";
            treeNode7.Name = "Order Alerts ";
            treeNode7.Text = "Order Alerts ";
            treeNode8.Name = "Client / SubBroker";
            treeNode8.Text = "Client / SubBroker";
            treeNode9.Name = "Order";
            treeNode9.Text = "Order";
            treeNode10.Name = "Market Watch";
            treeNode10.Text = "Market Watch";
            treeNode12.Name = "Ticker & Index Information";
            treeNode12.Text = "Ticker & Index Information";
            treeNode13.Name = "Portfolio";
            treeNode13.Text = "Portfolio";
            treeNode14.Name = "WorkSpace / WorkStation";
            treeNode14.Text = "WorkSpace / WorkStation";
            treeNode16.Name = "Column Profile";
            treeNode16.Text = "Column Profile";
            treeNode17.Name = "WorkSpace";
            treeNode17.Text = "WorkSpace";
            treeNode18.Name = "Miscellaneous";
            treeNode18.Text = "Miscellaneous";
            treeNode19.Name = "New Configuration";
            treeNode19.Text = "New Configuration";
            treeNode20.Name = "Features";
            treeNode20.Text = "Features";
            this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode9,
            treeNode13,
            treeNode17,
            treeNode20});
            this.treeView.Size = new System.Drawing.Size(215, 445);
            this.treeView.TabIndex = 0;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // pnlTradingAccount
            // 
            this.pnlTradingAccount.BackColor = System.Drawing.Color.Transparent;
            this.pnlTradingAccount.Controls.Add(this.grpSequence);
            this.pnlTradingAccount.Location = new System.Drawing.Point(2, 35);
            this.pnlTradingAccount.Name = "pnlTradingAccount";
            this.pnlTradingAccount.Size = new System.Drawing.Size(587, 374);
            this.pnlTradingAccount.TabIndex = 78;
            // 
            // grpSequence
            // 
            this.grpSequence.BackColor = System.Drawing.Color.Transparent;
            this.grpSequence.Controls.Add(this.lstDeliveryType);
            this.grpSequence.Controls.Add(this.lblSelectedDeliveryType);
            this.grpSequence.Controls.Add(this.lblAvailableDeliveryType);
            this.grpSequence.Controls.Add(this.lstAvailableDeliveryType);
            this.grpSequence.Controls.Add(this.btnAddDelTypeSel);
            this.grpSequence.Controls.Add(this.btnRemoveDelTypeSel);
            this.grpSequence.Controls.Add(this.btnMoveUpDelListSel);
            this.grpSequence.Controls.Add(this.btnMoveDownDelListSel);
            this.grpSequence.Location = new System.Drawing.Point(3, 13);
            this.grpSequence.Name = "grpSequence";
            this.grpSequence.Size = new System.Drawing.Size(581, 358);
            this.grpSequence.TabIndex = 0;
            this.grpSequence.TabStop = false;
            this.grpSequence.Text = "[ Set Delivery Type Sequence ]";
            // 
            // lstDeliveryType
            // 
            this.lstDeliveryType.FormattingEnabled = true;
            this.lstDeliveryType.Location = new System.Drawing.Point(341, 95);
            this.lstDeliveryType.Name = "lstDeliveryType";
            this.lstDeliveryType.ScrollAlwaysVisible = true;
            this.lstDeliveryType.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstDeliveryType.Size = new System.Drawing.Size(169, 186);
            this.lstDeliveryType.TabIndex = 26;
            // 
            // lblSelectedDeliveryType
            // 
            this.lblSelectedDeliveryType.AutoSize = true;
            this.lblSelectedDeliveryType.Location = new System.Drawing.Point(366, 79);
            this.lblSelectedDeliveryType.Name = "lblSelectedDeliveryType";
            this.lblSelectedDeliveryType.Size = new System.Drawing.Size(117, 13);
            this.lblSelectedDeliveryType.TabIndex = 25;
            this.lblSelectedDeliveryType.Text = "Selected Delivery Type";
            // 
            // lblAvailableDeliveryType
            // 
            this.lblAvailableDeliveryType.AutoSize = true;
            this.lblAvailableDeliveryType.Location = new System.Drawing.Point(92, 79);
            this.lblAvailableDeliveryType.Name = "lblAvailableDeliveryType";
            this.lblAvailableDeliveryType.Size = new System.Drawing.Size(118, 13);
            this.lblAvailableDeliveryType.TabIndex = 24;
            this.lblAvailableDeliveryType.Text = "Available Delivery Type";
            // 
            // lstAvailableDeliveryType
            // 
            this.lstAvailableDeliveryType.FormattingEnabled = true;
            this.lstAvailableDeliveryType.Location = new System.Drawing.Point(71, 95);
            this.lstAvailableDeliveryType.Name = "lstAvailableDeliveryType";
            this.lstAvailableDeliveryType.ScrollAlwaysVisible = true;
            this.lstAvailableDeliveryType.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstAvailableDeliveryType.Size = new System.Drawing.Size(169, 186);
            this.lstAvailableDeliveryType.TabIndex = 19;
            // 
            // btnAddDelTypeSel
            // 
            this.btnAddDelTypeSel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAddDelTypeSel.Image = ((System.Drawing.Image)(resources.GetObject("btnAddDelTypeSel.Image")));
            this.btnAddDelTypeSel.Location = new System.Drawing.Point(267, 120);
            this.btnAddDelTypeSel.Name = "btnAddDelTypeSel";
            this.btnAddDelTypeSel.Size = new System.Drawing.Size(39, 32);
            this.btnAddDelTypeSel.TabIndex = 20;
            this.btnAddDelTypeSel.UseVisualStyleBackColor = true;
            this.btnAddDelTypeSel.Click += new System.EventHandler(this.btnAddDelTypeSel_Click);
            // 
            // btnRemoveDelTypeSel
            // 
            this.btnRemoveDelTypeSel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRemoveDelTypeSel.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveDelTypeSel.Image")));
            this.btnRemoveDelTypeSel.Location = new System.Drawing.Point(267, 225);
            this.btnRemoveDelTypeSel.Name = "btnRemoveDelTypeSel";
            this.btnRemoveDelTypeSel.Size = new System.Drawing.Size(39, 32);
            this.btnRemoveDelTypeSel.TabIndex = 21;
            this.btnRemoveDelTypeSel.UseVisualStyleBackColor = true;
            this.btnRemoveDelTypeSel.Click += new System.EventHandler(this.btnRemoveDelTypeSel_Click);
            // 
            // btnMoveUpDelListSel
            // 
            this.btnMoveUpDelListSel.Location = new System.Drawing.Point(246, 161);
            this.btnMoveUpDelListSel.Name = "btnMoveUpDelListSel";
            this.btnMoveUpDelListSel.Size = new System.Drawing.Size(80, 23);
            this.btnMoveUpDelListSel.TabIndex = 22;
            this.btnMoveUpDelListSel.Text = "Move Up";
            this.btnMoveUpDelListSel.UseVisualStyleBackColor = true;
            this.btnMoveUpDelListSel.Click += new System.EventHandler(this.btnMoveUpDelListSel_Click);
            // 
            // btnMoveDownDelListSel
            // 
            this.btnMoveDownDelListSel.Location = new System.Drawing.Point(246, 193);
            this.btnMoveDownDelListSel.Name = "btnMoveDownDelListSel";
            this.btnMoveDownDelListSel.Size = new System.Drawing.Size(80, 23);
            this.btnMoveDownDelListSel.TabIndex = 23;
            this.btnMoveDownDelListSel.Text = "Move Down";
            this.btnMoveDownDelListSel.UseVisualStyleBackColor = true;
            this.btnMoveDownDelListSel.Click += new System.EventHandler(this.btnMoveDownDelListSel_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(591, 25);
            this.lblCaption.TabIndex = 76;
            this.lblCaption.Text = "General";
            // 
            // pnlPortfolio
            // 
            this.pnlPortfolio.Controls.Add(this.pnlTickerIndexInfo);
            this.pnlPortfolio.Controls.Add(this.pnlMktDrvWatch);
            this.pnlPortfolio.Location = new System.Drawing.Point(4, 1000);
            this.pnlPortfolio.Name = "pnlPortfolio";
            this.pnlPortfolio.Size = new System.Drawing.Size(581, 369);
            this.pnlPortfolio.TabIndex = 74;
            // 
            // pnlTickerIndexInfo
            // 
            this.pnlTickerIndexInfo.Controls.Add(this.grpTickerIndexInfo1);
            this.pnlTickerIndexInfo.Controls.Add(this.grpTickerIndexInfo2);
            this.pnlTickerIndexInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlTickerIndexInfo.Name = "pnlTickerIndexInfo";
            this.pnlTickerIndexInfo.Size = new System.Drawing.Size(580, 255);
            this.pnlTickerIndexInfo.TabIndex = 1;
            // 
            // grpTickerIndexInfo1
            // 
            this.grpTickerIndexInfo1.Controls.Add(this.lblTickerStatement);
            this.grpTickerIndexInfo1.Controls.Add(this.gpBoxEquityTicker);
            this.grpTickerIndexInfo1.Controls.Add(this.gpBoxIntegratedTicker);
            this.grpTickerIndexInfo1.Controls.Add(this.gpBoxDerivativeTicker);
            this.grpTickerIndexInfo1.Location = new System.Drawing.Point(10, 25);
            this.grpTickerIndexInfo1.Name = "grpTickerIndexInfo1";
            this.grpTickerIndexInfo1.Size = new System.Drawing.Size(566, 116);
            this.grpTickerIndexInfo1.TabIndex = 13;
            this.grpTickerIndexInfo1.TabStop = false;
            this.grpTickerIndexInfo1.Text = "[ Ticker ]";
            // 
            // lblTickerStatement
            // 
            this.lblTickerStatement.AutoSize = true;
            this.lblTickerStatement.Location = new System.Drawing.Point(6, 16);
            this.lblTickerStatement.Name = "lblTickerStatement";
            this.lblTickerStatement.Size = new System.Drawing.Size(484, 13);
            this.lblTickerStatement.TabIndex = 1;
            this.lblTickerStatement.Text = "Select the default portfolio for Market Watch, Equity Ticker, Derivatives Ticker " +
                "and Integrated Ticker.";
            // 
            // gpBoxEquityTicker
            // 
            this.gpBoxEquityTicker.Controls.Add(this.cboEquityTicker);
            this.gpBoxEquityTicker.Controls.Add(this.lblEquityTicker);
            this.gpBoxEquityTicker.Controls.Add(this.trkEquityTicker);
            this.gpBoxEquityTicker.Location = new System.Drawing.Point(6, 32);
            this.gpBoxEquityTicker.Name = "gpBoxEquityTicker";
            this.gpBoxEquityTicker.Size = new System.Drawing.Size(176, 80);
            this.gpBoxEquityTicker.TabIndex = 7;
            this.gpBoxEquityTicker.TabStop = false;
            // 
            // cboEquityTicker
            // 
            this.cboEquityTicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEquityTicker.FormattingEnabled = true;
            this.cboEquityTicker.Location = new System.Drawing.Point(92, 12);
            this.cboEquityTicker.Name = "cboEquityTicker";
            this.cboEquityTicker.Size = new System.Drawing.Size(75, 21);
            this.cboEquityTicker.TabIndex = 1;
            // 
            // lblEquityTicker
            // 
            this.lblEquityTicker.AutoSize = true;
            this.lblEquityTicker.Location = new System.Drawing.Point(8, 16);
            this.lblEquityTicker.Name = "lblEquityTicker";
            this.lblEquityTicker.Size = new System.Drawing.Size(75, 13);
            this.lblEquityTicker.TabIndex = 0;
            this.lblEquityTicker.Text = "Equity &Ticker :";
            // 
            // trkEquityTicker
            // 
            this.trkEquityTicker.AutoSize = false;
            this.trkEquityTicker.Location = new System.Drawing.Point(93, 35);
            this.trkEquityTicker.Name = "trkEquityTicker";
            this.trkEquityTicker.Size = new System.Drawing.Size(74, 21);
            this.trkEquityTicker.TabIndex = 2;
            this.trkEquityTicker.Value = 5;
            // 
            // gpBoxIntegratedTicker
            // 
            this.gpBoxIntegratedTicker.Controls.Add(this.lblIntegratedTicker);
            this.gpBoxIntegratedTicker.Controls.Add(this.trkIntegratedTicker);
            this.gpBoxIntegratedTicker.Controls.Add(this.cboIntegratedTicker);
            this.gpBoxIntegratedTicker.Location = new System.Drawing.Point(378, 32);
            this.gpBoxIntegratedTicker.Name = "gpBoxIntegratedTicker";
            this.gpBoxIntegratedTicker.Size = new System.Drawing.Size(180, 80);
            this.gpBoxIntegratedTicker.TabIndex = 9;
            this.gpBoxIntegratedTicker.TabStop = false;
            // 
            // lblIntegratedTicker
            // 
            this.lblIntegratedTicker.AutoSize = true;
            this.lblIntegratedTicker.Location = new System.Drawing.Point(5, 16);
            this.lblIntegratedTicker.Name = "lblIntegratedTicker";
            this.lblIntegratedTicker.Size = new System.Drawing.Size(94, 13);
            this.lblIntegratedTicker.TabIndex = 4;
            this.lblIntegratedTicker.Text = "&Integrated Ticker :";
            // 
            // trkIntegratedTicker
            // 
            this.trkIntegratedTicker.AutoSize = false;
            this.trkIntegratedTicker.Location = new System.Drawing.Point(100, 35);
            this.trkIntegratedTicker.Name = "trkIntegratedTicker";
            this.trkIntegratedTicker.Size = new System.Drawing.Size(74, 21);
            this.trkIntegratedTicker.TabIndex = 6;
            this.trkIntegratedTicker.Value = 5;
            // 
            // cboIntegratedTicker
            // 
            this.cboIntegratedTicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIntegratedTicker.FormattingEnabled = true;
            this.cboIntegratedTicker.Location = new System.Drawing.Point(100, 12);
            this.cboIntegratedTicker.Name = "cboIntegratedTicker";
            this.cboIntegratedTicker.Size = new System.Drawing.Size(74, 21);
            this.cboIntegratedTicker.TabIndex = 5;
            // 
            // gpBoxDerivativeTicker
            // 
            this.gpBoxDerivativeTicker.Controls.Add(this.lblDerivativesTicker);
            this.gpBoxDerivativeTicker.Controls.Add(this.cboDerivativesTicker);
            this.gpBoxDerivativeTicker.Controls.Add(this.trkDerivativesTicker);
            this.gpBoxDerivativeTicker.Location = new System.Drawing.Point(188, 32);
            this.gpBoxDerivativeTicker.Name = "gpBoxDerivativeTicker";
            this.gpBoxDerivativeTicker.Size = new System.Drawing.Size(185, 80);
            this.gpBoxDerivativeTicker.TabIndex = 8;
            this.gpBoxDerivativeTicker.TabStop = false;
            // 
            // lblDerivativesTicker
            // 
            this.lblDerivativesTicker.AutoSize = true;
            this.lblDerivativesTicker.Location = new System.Drawing.Point(3, 16);
            this.lblDerivativesTicker.Name = "lblDerivativesTicker";
            this.lblDerivativesTicker.Size = new System.Drawing.Size(99, 13);
            this.lblDerivativesTicker.TabIndex = 0;
            this.lblDerivativesTicker.Text = "&Derivatives Ticker :";
            // 
            // cboDerivativesTicker
            // 
            this.cboDerivativesTicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDerivativesTicker.FormattingEnabled = true;
            this.cboDerivativesTicker.Location = new System.Drawing.Point(102, 12);
            this.cboDerivativesTicker.Name = "cboDerivativesTicker";
            this.cboDerivativesTicker.Size = new System.Drawing.Size(75, 21);
            this.cboDerivativesTicker.TabIndex = 1;
            // 
            // trkDerivativesTicker
            // 
            this.trkDerivativesTicker.AutoSize = false;
            this.trkDerivativesTicker.Location = new System.Drawing.Point(103, 35);
            this.trkDerivativesTicker.Name = "trkDerivativesTicker";
            this.trkDerivativesTicker.Size = new System.Drawing.Size(74, 21);
            this.trkDerivativesTicker.TabIndex = 2;
            this.trkDerivativesTicker.Value = 5;
            // 
            // grpTickerIndexInfo2
            // 
            this.grpTickerIndexInfo2.Controls.Add(this.chkRefresh);
            this.grpTickerIndexInfo2.Controls.Add(this.txtSeconds);
            this.grpTickerIndexInfo2.Controls.Add(this.lblSec);
            this.grpTickerIndexInfo2.Location = new System.Drawing.Point(10, 148);
            this.grpTickerIndexInfo2.Name = "grpTickerIndexInfo2";
            this.grpTickerIndexInfo2.Size = new System.Drawing.Size(566, 60);
            this.grpTickerIndexInfo2.TabIndex = 12;
            this.grpTickerIndexInfo2.TabStop = false;
            this.grpTickerIndexInfo2.Text = "[ Index Information ]";
            this.grpTickerIndexInfo2.Visible = false;
            // 
            // chkRefresh
            // 
            this.chkRefresh.AutoSize = true;
            this.chkRefresh.Enabled = false;
            this.chkRefresh.Location = new System.Drawing.Point(15, 28);
            this.chkRefresh.Name = "chkRefresh";
            this.chkRefresh.Size = new System.Drawing.Size(179, 17);
            this.chkRefresh.TabIndex = 1;
            this.chkRefresh.Text = "&Refresh After fixed Time interval ";
            this.chkRefresh.UseVisualStyleBackColor = true;
            // 
            // txtSeconds
            // 
            this.txtSeconds.Enabled = false;
            this.txtSeconds.Location = new System.Drawing.Point(195, 26);
            this.txtSeconds.Name = "txtSeconds";
            this.txtSeconds.Size = new System.Drawing.Size(31, 20);
            this.txtSeconds.TabIndex = 2;
            // 
            // lblSec
            // 
            this.lblSec.AutoSize = true;
            this.lblSec.Location = new System.Drawing.Point(231, 30);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(26, 13);
            this.lblSec.TabIndex = 3;
            this.lblSec.Text = "Sec";
            // 
            // pnlMktDrvWatch
            // 
            this.pnlMktDrvWatch.Controls.Add(this.grpMktDrvWatch2);
            this.pnlMktDrvWatch.Controls.Add(this.grpMktDrvWatch1);
            this.pnlMktDrvWatch.Controls.Add(this.grpExpiryStrategy);
            this.pnlMktDrvWatch.Controls.Add(this.grpMktWatchDynamicUpdateInTheMoney);
            this.pnlMktDrvWatch.Controls.Add(this.grpMktWatchUnderlyingPrice);
            this.pnlMktDrvWatch.Controls.Add(this.grpOptionCalculator);
            this.pnlMktDrvWatch.Location = new System.Drawing.Point(0, 1000);
            this.pnlMktDrvWatch.Name = "pnlMktDrvWatch";
            this.pnlMktDrvWatch.Size = new System.Drawing.Size(580, 682);
            this.pnlMktDrvWatch.TabIndex = 0;
            // 
            // grpMktDrvWatch2
            // 
            this.grpMktDrvWatch2.Controls.Add(this.chkIncludeUnderlying);
            this.grpMktDrvWatch2.Controls.Add(this.chkIncludeOther);
            this.grpMktDrvWatch2.Location = new System.Drawing.Point(10, 220);
            this.grpMktDrvWatch2.Name = "grpMktDrvWatch2";
            this.grpMktDrvWatch2.Size = new System.Drawing.Size(260, 45);
            this.grpMktDrvWatch2.TabIndex = 10;
            this.grpMktDrvWatch2.TabStop = false;
            this.grpMktDrvWatch2.Text = "[ Derivative Watch Preferences ]";
            // 
            // chkIncludeUnderlying
            // 
            this.chkIncludeUnderlying.AutoSize = true;
            this.chkIncludeUnderlying.Enabled = false;
            this.chkIncludeUnderlying.Location = new System.Drawing.Point(6, 19);
            this.chkIncludeUnderlying.Name = "chkIncludeUnderlying";
            this.chkIncludeUnderlying.Size = new System.Drawing.Size(150, 17);
            this.chkIncludeUnderlying.TabIndex = 5;
            this.chkIncludeUnderlying.Text = "Include Underlying, Future";
            this.chkIncludeUnderlying.UseVisualStyleBackColor = true;
            // 
            // chkIncludeOther
            // 
            this.chkIncludeOther.AutoSize = true;
            this.chkIncludeOther.Location = new System.Drawing.Point(160, 19);
            this.chkIncludeOther.Name = "chkIncludeOther";
            this.chkIncludeOther.Size = new System.Drawing.Size(95, 17);
            this.chkIncludeOther.TabIndex = 6;
            this.chkIncludeOther.Text = "Include Option";
            this.chkIncludeOther.UseVisualStyleBackColor = true;
            // 
            // grpMktDrvWatch1
            // 
            this.grpMktDrvWatch1.Controls.Add(this.chkSymbolTrendColor);
            this.grpMktDrvWatch1.Controls.Add(this.chkEnableHeatMapOnMW);
            this.grpMktDrvWatch1.Controls.Add(this.lblMarketWatchScripSearchDelayTime);
            this.grpMktDrvWatch1.Controls.Add(this.txtMarketWatchScripSearchDelayTime);
            this.grpMktDrvWatch1.Controls.Add(this.chkMarketWatchTabWise);
            this.grpMktDrvWatch1.Controls.Add(this.chkExpiryScripMonthWiseInPortfolio);
            this.grpMktDrvWatch1.Controls.Add(this.chkMarketWatchOutside);
            this.grpMktDrvWatch1.Controls.Add(this.grpDefaultMarketWatch);
            this.grpMktDrvWatch1.Controls.Add(this.grpDoubleClickOnMarketWatch);
            this.grpMktDrvWatch1.Controls.Add(this.chkHideScripDescriptionToolTip);
            this.grpMktDrvWatch1.Location = new System.Drawing.Point(10, 30);
            this.grpMktDrvWatch1.Name = "grpMktDrvWatch1";
            this.grpMktDrvWatch1.Size = new System.Drawing.Size(566, 190);
            this.grpMktDrvWatch1.TabIndex = 9;
            this.grpMktDrvWatch1.TabStop = false;
            this.grpMktDrvWatch1.Text = "[ Market Watch Preferences ]";
            // 
            // chkSymbolTrendColor
            // 
            this.chkSymbolTrendColor.AutoSize = true;
            this.chkSymbolTrendColor.Location = new System.Drawing.Point(6, 92);
            this.chkSymbolTrendColor.Name = "chkSymbolTrendColor";
            this.chkSymbolTrendColor.Size = new System.Drawing.Size(257, 17);
            this.chkSymbolTrendColor.TabIndex = 3;
            this.chkSymbolTrendColor.Text = "&Symbol Trend Color On/Off ( On +/- NetChange )";
            this.chkSymbolTrendColor.UseVisualStyleBackColor = true;
            this.chkSymbolTrendColor.CheckedChanged += new System.EventHandler(this.chkSymbolTrendColor_CheckedChanged);
            // 
            // chkEnableHeatMapOnMW
            // 
            this.chkEnableHeatMapOnMW.AutoSize = true;
            this.chkEnableHeatMapOnMW.ForeColor = System.Drawing.Color.Blue;
            this.chkEnableHeatMapOnMW.Location = new System.Drawing.Point(270, 92);
            this.chkEnableHeatMapOnMW.Name = "chkEnableHeatMapOnMW";
            this.chkEnableHeatMapOnMW.Size = new System.Drawing.Size(195, 17);
            this.chkEnableHeatMapOnMW.TabIndex = 3;
            this.chkEnableHeatMapOnMW.Text = "Enable Heat Map on Market Watch";
            this.chkEnableHeatMapOnMW.UseVisualStyleBackColor = true;
            // 
            // lblMarketWatchScripSearchDelayTime
            // 
            this.lblMarketWatchScripSearchDelayTime.AutoSize = true;
            this.lblMarketWatchScripSearchDelayTime.Location = new System.Drawing.Point(275, 132);
            this.lblMarketWatchScripSearchDelayTime.Name = "lblMarketWatchScripSearchDelayTime";
            this.lblMarketWatchScripSearchDelayTime.Size = new System.Drawing.Size(234, 13);
            this.lblMarketWatchScripSearchDelayTime.TabIndex = 5;
            this.lblMarketWatchScripSearchDelayTime.Text = "Market Watch Scrip Search Delay Time in [MS]:";
            // 
            // txtMarketWatchScripSearchDelayTime
            // 
            this.txtMarketWatchScripSearchDelayTime.Location = new System.Drawing.Point(510, 130);
            this.txtMarketWatchScripSearchDelayTime.MaxLength = 4;
            this.txtMarketWatchScripSearchDelayTime.Name = "txtMarketWatchScripSearchDelayTime";
            this.txtMarketWatchScripSearchDelayTime.Size = new System.Drawing.Size(45, 20);
            this.txtMarketWatchScripSearchDelayTime.TabIndex = 6;
            // 
            // chkMarketWatchTabWise
            // 
            this.chkMarketWatchTabWise.AutoSize = true;
            this.chkMarketWatchTabWise.ForeColor = System.Drawing.Color.Blue;
            this.chkMarketWatchTabWise.Location = new System.Drawing.Point(6, 112);
            this.chkMarketWatchTabWise.Name = "chkMarketWatchTabWise";
            this.chkMarketWatchTabWise.Size = new System.Drawing.Size(143, 17);
            this.chkMarketWatchTabWise.TabIndex = 4;
            this.chkMarketWatchTabWise.Text = "Market Watch &Tab Wise";
            this.chkMarketWatchTabWise.UseVisualStyleBackColor = true;
            this.chkMarketWatchTabWise.CheckedChanged += new System.EventHandler(this.chkMarketWatchTabWise_CheckedChanged);
            // 
            // chkHideScripDescriptionToolTip
            // 
            this.chkHideScripDescriptionToolTip.AutoSize = true;
            this.chkHideScripDescriptionToolTip.ForeColor = System.Drawing.Color.Blue;
            this.chkHideScripDescriptionToolTip.Location = new System.Drawing.Point(160, 112);
            this.chkHideScripDescriptionToolTip.Name = "chkHideScripDescriptionToolTip";
            this.chkHideScripDescriptionToolTip.Size = new System.Drawing.Size(143, 17);
            this.chkHideScripDescriptionToolTip.TabIndex = 4;
            this.chkHideScripDescriptionToolTip.Text = "Hide Scrip Info option from Market Watch bottom";
            this.chkHideScripDescriptionToolTip.UseVisualStyleBackColor = true;
            // 
            // chkExpiryScripMonthWiseInPortfolio
            // 
            this.chkExpiryScripMonthWiseInPortfolio.AutoSize = true;
            this.chkExpiryScripMonthWiseInPortfolio.Location = new System.Drawing.Point(6, 132);
            this.chkExpiryScripMonthWiseInPortfolio.Name = "chkExpiryScripMonthWiseInPortfolio";
            this.chkExpiryScripMonthWiseInPortfolio.Size = new System.Drawing.Size(241, 17);
            this.chkExpiryScripMonthWiseInPortfolio.TabIndex = 4;
            this.chkExpiryScripMonthWiseInPortfolio.Text = "Maintain Expiry Scrips Month Wise in Portfolio";
            this.chkExpiryScripMonthWiseInPortfolio.UseVisualStyleBackColor = true;
            // 
            // chkMarketWatchOutside
            // 
            this.chkMarketWatchOutside.AutoSize = true;
            this.chkMarketWatchOutside.Location = new System.Drawing.Point(6, 82);
            this.chkMarketWatchOutside.Name = "chkMarketWatchOutside";
            this.chkMarketWatchOutside.Size = new System.Drawing.Size(127, 17);
            this.chkMarketWatchOutside.TabIndex = 4;
            this.chkMarketWatchOutside.Text = "Market Watch &Otside";
            this.chkMarketWatchOutside.UseVisualStyleBackColor = true;
            this.chkMarketWatchOutside.Visible = false;
            // 
            // rdbOpenDerivativeChain
            // 
            this.rdbOpenDerivativeChain.AutoSize = true;
            this.rdbOpenDerivativeChain.Location = new System.Drawing.Point(6, 12);
            this.rdbOpenDerivativeChain.Name = "rdbOpenDerivativeChain";
            this.rdbOpenDerivativeChain.Size = new System.Drawing.Size(80, 17);
            this.rdbOpenDerivativeChain.TabIndex = 9;
            this.rdbOpenDerivativeChain.Text = "Open Derivative Chain";
            this.rdbOpenDerivativeChain.UseVisualStyleBackColor = true;
            this.rdbOpenDerivativeChain.ForeColor = System.Drawing.Color.Blue;
            // 
            // rdbOpenMarketPicture
            // 
            this.rdbOpenMarketPicture.AutoSize = true;
            this.rdbOpenMarketPicture.Location = new System.Drawing.Point(160, 12);
            this.rdbOpenMarketPicture.Name = "rdbOpenMarketPicture";
            this.rdbOpenMarketPicture.Size = new System.Drawing.Size(51, 17);
            this.rdbOpenMarketPicture.TabIndex = 9;
            this.rdbOpenMarketPicture.Text = "Open Market Picture";
            this.rdbOpenMarketPicture.UseVisualStyleBackColor = true;
            #region InitializeComponentPart2
            InitializeComponentPart2 ();
            #endregion

            #region InitializeComponentPart3
            InitializeComponentPart3();
            #endregion

            #region InitializeComponentPart4
            InitializeComponentPart4();
            #endregion
        }

    }
}
