/*
 * Declares the controls and per-instance state of the PTPreferences settings form, a
 * ThemeBaseForm, and defines how the form releases its component container when it is disposed.
 * None of the control fields has an initializer, so each one is null until the class assigns it,
 * and reading a control earlier throws a NullReferenceException. The remaining fields start at
 * plain defaults: false, zero, null or an empty string. Those fields are two DataTables, a
 * PreferencesDAL reference, an initialization flag and several flags and strings. Dispose frees
 * the components container only when it is called with disposing set, and in every case it then
 * calls the base form's Dispose.
 */
namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Represents Preferences class.
    /// </summary>
    public partial class PTPreferences : EltaDor.UI.Forms.Base.ThemeBaseForm
    {
        #region Variable

        #region Controls

        /// <summary>
        /// Holds components that are not child controls. Dispose below frees whatever was
        /// registered in this container. The field stays null unless something assigns it, so
        /// Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The IVR check boxes are independent of each other: each Checked value is a plain bool,
        /// and nothing in these declarations links one box to another. Setting Checked from code
        /// raises CheckedChanged just as a click does, so handlers also run while stored values are
        /// being loaded.
        /// </summary>
        private System.Windows.Forms.CheckBox chkIVRClientDashboard;
        private System.Windows.Forms.CheckBox chkIVROrderBook;
        private System.Windows.Forms.CheckBox chkIVRNetPosition;
        private System.Windows.Forms.CheckBox chkIVRTradeBook;
        private System.Windows.Forms.CheckBox chkIVRClientMargin;
        /// <summary>
        /// A SplitContainer exposes exactly two panels, Panel1 and Panel2. Which of the fields
        /// below end up in each panel is decided where the controls are added, not by the order of
        /// these declarations.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// A TreeView starts with no nodes and with SelectedNode set to null. Code that reads the
        /// selection has to allow for no node being selected.
        /// </summary>
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Panel pnlPreferenceFooter;
        /// <summary>
        /// btnApply, btnOK and btnCancel are distinct from btnApplyEvents, btnApply_Order,
        /// btnApply_AlertMsg, btnGeneralDefaults, btnRestoreDefaults_Order and
        /// btnRestoreDefaults_WorkSpace, all declared further down. A handler attached to one of
        /// these buttons does not run for any of the others.
        /// </summary>
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Panels such as pnlGeneral, pnlOnDoEvent, pnlOrder and pnlWorkSpace hold other controls.
        /// While a panel is hidden, reading Visible on any control inside it returns false, even if
        /// that child was set visible. The child's own setting takes effect again once the panel is
        /// shown.
        /// </summary>
        private System.Windows.Forms.Panel pnlGeneral;
        private System.Windows.Forms.Button btnGeneralDefaults;
        private System.Windows.Forms.Panel pnlOnDoEvent;
        private System.Windows.Forms.GroupBox grpOnEvent;
        private System.Windows.Forms.GroupBox grpOnAlert;
        private System.Windows.Forms.GroupBox grpVoiceControl;
        private System.Windows.Forms.GroupBox grpProClient;
        private System.Windows.Forms.GroupBox grpDisplayTreeViewInNP;
        private System.Windows.Forms.GroupBox grpAutoOnlineBackup;
        /// <summary>
        /// rdbFixedIntervals here and rdbOnline below are RadioButtons. WinForms makes RadioButtons
        /// exclusive only among siblings that share the same parent container, so whether these two
        /// exclude each other depends on where they are added.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbFixedIntervals;
        /// <summary>
        /// Text is always a string and the TextBox accepts any characters unless a handler filters
        /// keys. Where this value is used as a number of minutes, it has to be parsed, and empty or
        /// non-numeric text has to be handled at that point.
        /// </summary>
        private System.Windows.Forms.TextBox txtIntervalMinutes;
        private System.Windows.Forms.Label lblIntervalMinutes;
        private System.Windows.Forms.Label lblProductType;
        private System.Windows.Forms.Label lblLeg;
        private System.Windows.Forms.Label lblDisplayNSESeries;
        private System.Windows.Forms.RadioButton rdbOnline;
        private System.Windows.Forms.Label lblShrtcutNote;
        private System.Windows.Forms.CheckBox chkAutoOnlineBackup;
        private System.Windows.Forms.CheckBox chkDefaultSecurityAlert;
        private System.Windows.Forms.CheckBox chkMarketWatchTooltipOnSecurityAlert;
        private System.Windows.Forms.CheckBox chkDisplayColorOnSecurityAlert;
        private System.Windows.Forms.CheckBox chkCompleteRowColorOnSecurityAlert;
        private System.Windows.Forms.CheckBox chkDayHighLowScan;
        private System.Windows.Forms.CheckBox chkDisplayTreeViewInNP;
        private System.Windows.Forms.GroupBox grpEvent;
        private System.Windows.Forms.GroupBox grpMTM;
        private System.Windows.Forms.Panel pnlDefaultDPHOrderForm;
        /// <summary>
        /// grpChartSelection is a GroupBox; chkChartSelection further down is a separate CheckBox.
        /// Disabling a GroupBox makes Enabled read false on every control inside it, in the same
        /// way that hiding a panel affects Visible.
        /// </summary>
        private System.Windows.Forms.GroupBox grpChartSelection;
        private System.Windows.Forms.GroupBox grpPreferences;
        private System.Windows.Forms.GroupBox grpSmartOptions;
        private System.Windows.Forms.GroupBox grpHistoryPacketFromService;
        private System.Windows.Forms.GroupBox grpChart;
        private System.Windows.Forms.Button btnBrowseSoundFile;
        private System.Windows.Forms.Button btnApplyEvents;
        private System.Windows.Forms.TextBox txtPlaySound;
        private System.Windows.Forms.CheckBox chkPlaySound;
        private System.Windows.Forms.CheckBox chkFlashMsgBar;
        private System.Windows.Forms.CheckBox chkFlashMsgExch;
        private System.Windows.Forms.Label lblEvent;
        private System.Windows.Forms.Label lblconfidencethreshold;
        private System.Windows.Forms.Label lblOrderEvent;
        /// <summary>
        /// For every ComboBox declared here, SelectedIndex is -1 and SelectedItem is null while
        /// nothing is chosen. Code that reads a selection must handle that case before casting or
        /// converting the value.
        /// </summary>
        private System.Windows.Forms.ComboBox cboEvent;
        private System.Windows.Forms.ComboBox cboProClient;
        private System.Windows.Forms.ComboBox cboconfidencethreshold;
        private System.Windows.Forms.Label lblSpecialOrderEvent;
        private System.Windows.Forms.ComboBox cboSpecialEvent;
        private System.Windows.Forms.Label lblClientGroupName;
        private System.Windows.Forms.ComboBox cboClientGroupName;
        private System.Windows.Forms.Label lblOrderPlacedBy;
        /// <summary>
        /// The field is spelled cboOrderPalcedBy and must be referenced exactly that way. It is
        /// separate from lblOrderPlacedBy above and from lblOrderPlaceBy and pnlOrderPlaceBy below.
        /// </summary>
        private System.Windows.Forms.ComboBox cboOrderPalcedBy;
        private System.Windows.Forms.ComboBox cboOrderEvent;
        private System.Windows.Forms.CheckBox chkBeep;
        private System.Windows.Forms.CheckBox chkMsgBeep;
        /// <summary>
        /// chkMessageBox and chkMessageBoxShow are two different check boxes, as are
        /// chkNotificationBox and chkNotificationMessage. Reading the wrong member of either pair
        /// still compiles without error.
        /// </summary>
        private System.Windows.Forms.CheckBox chkMessageBox;
        private System.Windows.Forms.CheckBox chkNotificationBox;
        private System.Windows.Forms.CheckBox chkFlashMessage;
        private System.Windows.Forms.CheckBox chkMessageBoxShow;
        private System.Windows.Forms.CheckBox chkNotificationMessage;
        private System.Windows.Forms.CheckBox chkSpecialBeep;
        private System.Windows.Forms.CheckBox chkAllowSpecialPermission;
        private System.Windows.Forms.CheckBox chkSpecialAutoClosePopUp;
        private System.Windows.Forms.CheckBox chkSpecialNotification;
        private System.Windows.Forms.CheckBox chkDiscQty;
        private System.Windows.Forms.Panel pnlDataWindows;
        /// <summary>
        /// DataWindowOption2, DataWindowOption3 and DataWindowOptions, which is declared lower
        /// down, are three separate GroupBoxes with no relation through their names.
        /// </summary>
        private System.Windows.Forms.GroupBox DataWindowOption2;
        private System.Windows.Forms.GroupBox DataWindowOption3;
        private System.Windows.Forms.Label lblTimeFormatViews;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblOrderPlaceBy;
        private System.Windows.Forms.Label lblDefaultOrderAsset;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblPreferredExchange;
        private System.Windows.Forms.CheckBox chkShowGrid;
        private System.Windows.Forms.CheckBox chkCombinedNetpositionPreferredExch;
        private System.Windows.Forms.ComboBox cboTimeFormat;
        private System.Windows.Forms.CheckBox chkCloseLogOff;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.ComboBox cboOrderBookOpen;
        private System.Windows.Forms.Label lblOrders;
        /// <summary>
        /// Despite its prefix, this field is declared as a Label, not a Panel, so only Label
        /// members such as Text are available on it. It is declared next to cboOrderBookOpen and
        /// lblOrders.
        /// </summary>
        private System.Windows.Forms.Label pnlOrderBookOpen;
        private System.Windows.Forms.Panel pnlDataWndClient;
        private System.Windows.Forms.Panel pnlOrderPlaceBy;
        /// <summary>
        /// Setting Checked to true from code on an auto-checking RadioButton clears its siblings in
        /// the same container, just as a click does. CheckedChanged is raised on both the button
        /// turned on and the button turned off.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbClientName;
        private System.Windows.Forms.RadioButton rdbClientCode;
        private System.Windows.Forms.RadioButton rdbSelf;
        private System.Windows.Forms.RadioButton rdbAll;
        private System.Windows.Forms.RadioButton rdbDPHNSEExch;
        private System.Windows.Forms.RadioButton rdbDPHBestPriceExch;
        private System.Windows.Forms.CheckBox chkBasketTrading;
        private System.Windows.Forms.CheckBox chkPartialTrade;
        private System.Windows.Forms.CheckBox chkMarketDepth;
        private System.Windows.Forms.CheckBox chkNetPositionWithData;
        private System.Windows.Forms.CheckBox chkAssetsReportWithData;
        private System.Windows.Forms.CheckBox chkMTMPopupMessage;
        private System.Windows.Forms.CheckBox chkMarketPriceFromService;
        private System.Windows.Forms.CheckBox chkMessageBarOnlyMyOrder;
        private System.Windows.Forms.CheckBox chkDynamicUpdateClientMargin;
        private System.Windows.Forms.GroupBox DataWindowOptions;
        private System.Windows.Forms.CheckBox chkShowDataWindow;
        private System.Windows.Forms.Panel pnlDataWindowTrdColor;
        /// <summary>
        /// rdbBestPerf and rdbBestApr here are different fields from rbtBestPerf and rbtBestApr
        /// further down. A change to one pair never reaches the other.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbVolume;
        private System.Windows.Forms.RadioButton rdbPrice;
        private System.Windows.Forms.RadioButton rdbBestPerf;
        private System.Windows.Forms.RadioButton rdbBestApr;
        private System.Windows.Forms.Panel pnlOrder;
        private System.Windows.Forms.Button btnApply_Order;
        private System.Windows.Forms.Button btnRestoreDefaults_Order;
        private System.Windows.Forms.Label lblMarketSegment;
        private System.Windows.Forms.ComboBox cboMarketSegment;
        private System.Windows.Forms.ComboBox cboPeriodicity;
        private System.Windows.Forms.ComboBox cboOrdercategory;
        private System.Windows.Forms.Panel pnlOrderConfMsg;
        private System.Windows.Forms.CheckBox chkParticipant;
        private System.Windows.Forms.CheckBox chkInMemoryOrderForm;
        private System.Windows.Forms.Panel pnlOrderAlerts;
        private System.Windows.Forms.Panel pnlOrderClientSBrk;
        private System.Windows.Forms.GroupBox grpOrderConfMsg;
        private System.Windows.Forms.GroupBox grpPeriodicity;
        private System.Windows.Forms.Label lblMargin;
        private System.Windows.Forms.Label lblOrderStatement;
        private System.Windows.Forms.Label lblPeriodicity;
        private System.Windows.Forms.CheckBox chkAutoCloseOrderForm;
        private System.Windows.Forms.CheckBox chkDisplayOREMessage;
        private System.Windows.Forms.CheckBox chkMarketToLimitMsg;
        private System.Windows.Forms.Label lblOrdercategory;
        private System.Windows.Forms.CheckBox chkCtrlCaptionOnSubmit;
        private System.Windows.Forms.ComboBox cboMargin;
        private System.Windows.Forms.CheckBox chkOpenOrderFormWithMarketOrder;
        private System.Windows.Forms.CheckBox chkOrderCancellation;
        private System.Windows.Forms.CheckBox chkMarketOrder;
        private System.Windows.Forms.CheckBox chkOrderModification;
        private System.Windows.Forms.CheckBox chkFreshOrder;
        private System.Windows.Forms.GroupBox grpOrderAlerts;
        private System.Windows.Forms.GroupBox grpAllmarketSegmentAlerts;
        /// <summary>
        /// This field is spelled chkMinOderQty, unlike txtMinOrderQty and lblMinOrderQty below.
        /// Search for both spellings when tracing these controls.
        /// </summary>
        private System.Windows.Forms.CheckBox chkMinOderQty;
        private System.Windows.Forms.CheckBox chkASMGSMOrderAlert;
        private System.Windows.Forms.CheckBox chkOpenOrderFormWithMarketOrderfromAsset;
        private System.Windows.Forms.CheckBox chkAlertMsgT;
        private System.Windows.Forms.CheckBox chkAlertBanScrip;
        private System.Windows.Forms.CheckBox chkOneTouchSmartSLModify;
        private System.Windows.Forms.CheckBox chkOrderSlicingMaxOrderQty;
        private System.Windows.Forms.CheckBox chkNSEBSELTPTouchLine;
        private System.Windows.Forms.CheckBox chkDisCloseQtyPer;
        /// <summary>
        /// rdbWeight, rdbLot and rdbUnit are declared apart from each other, among check boxes and
        /// text boxes. Declaration order has no effect on grouping, layout or tab order; those come
        /// from each control's parent and properties.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbWeight;
        private System.Windows.Forms.CheckBox chkDerivativeMinOrder;
        private System.Windows.Forms.RadioButton rdbLot;
        private System.Windows.Forms.TextBox txtPriceAlert;
        private System.Windows.Forms.TextBox txtMarketOrder;
        private System.Windows.Forms.CheckBox chkSetDefaultButton;
        private System.Windows.Forms.RadioButton rdbUnit;
        private System.Windows.Forms.CheckBox chkMarketOrderProt;
        private System.Windows.Forms.TextBox txtMinOrderQty;
        private System.Windows.Forms.CheckBox chkSetDefaultButtonAsYesForOrdersAlertMsg;
        private System.Windows.Forms.Label lblMinOrderQty;
        private System.Windows.Forms.Label lblMCXOrderPreferences;
        private System.Windows.Forms.Label lblOtherOrderPreferences;
        private System.Windows.Forms.Label lblCommOrderPreferences;
        private System.Windows.Forms.TextBox txtQtyAlert;
        private System.Windows.Forms.TextBox txtDisclosedQtyPer;
        private System.Windows.Forms.Label lblTheoroticalAlert;
        private System.Windows.Forms.Label lblQtyAlert;
        private System.Windows.Forms.Label lblValueAlert;
        private System.Windows.Forms.TextBox txtValueAlert;
        private System.Windows.Forms.TextBox txtTheoroticalAlert;
        private System.Windows.Forms.Label lblPriceAlert;
        /// <summary>
        /// grpOrderClientSBrk2 and grpOrderClientSBrk3 are declared before grpOrderClientSBrk1. The
        /// numeric suffixes set no order of their own.
        /// </summary>
        private System.Windows.Forms.GroupBox grpOrderClientSBrk2;
        private System.Windows.Forms.GroupBox grpOrderClientSBrk3;
        private System.Windows.Forms.GroupBox grpMultiLegOrder;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.CheckBox chkPrefixSubBroker;
        private System.Windows.Forms.Label lblScripCodePrefix;
        private System.Windows.Forms.CheckBox chkLastClient;
        private System.Windows.Forms.CheckBox chkNoSkipClient;
        private System.Windows.Forms.TextBox txtSubBrokerID;
        /// <summary>
        /// cboProCli, cboProClient, lblProCli, chkProClient and grpProClient are five separate
        /// fields, and rdbPRO, rdbCLI and rdbBoth are three more. Their similar names create no
        /// link between them.
        /// </summary>
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.ComboBox cboProductType;
        private System.Windows.Forms.ComboBox cboMultiLeg;
        private System.Windows.Forms.CheckBox chkUserRemarks;
        private System.Windows.Forms.CheckBox chkSkipTabfromBox;
        private System.Windows.Forms.CheckBox chkDefaultCPBrokerselectionAsblank;
        private System.Windows.Forms.CheckBox chkRemoveBlankCPBroker;
        private System.Windows.Forms.CheckBox chkAutoFillLoginIdForPRO;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox txtPrefixScripCode;
        private System.Windows.Forms.GroupBox grpOrderClientSBrk1;
        private System.Windows.Forms.RadioButton rdbCLI;
        private System.Windows.Forms.RadioButton rdbBoth;
        private System.Windows.Forms.RadioButton rdbPRO;
        private System.Windows.Forms.Panel pnlPortfolio;
        private System.Windows.Forms.Panel pnlMktDrvWatch;
        private System.Windows.Forms.GroupBox grpMktDrvWatch2;
        private System.Windows.Forms.CheckBox chkIncludeUnderlying;
        private System.Windows.Forms.CheckBox chkIncludeOther;
        private System.Windows.Forms.GroupBox grpMktDrvWatch1;
        private System.Windows.Forms.GroupBox grpExpiryStrategy;
        private System.Windows.Forms.GroupBox grpMktWatchUnderlyingPrice;
        /// <summary>
        /// rdbEquityLTP and rdbFutureFirstMonLTP are separate fields from
        /// rdbUnderlyingPriceEquities and the two rdbUnderlyingPriceFutures buttons declared
        /// further down.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbEquityLTP;
        private System.Windows.Forms.RadioButton rdbFutureFirstMonLTP;
        private System.Windows.Forms.GroupBox grpMktWatchDynamicUpdateInTheMoney;
        /// <summary>
        /// Within one container, auto-checking RadioButtons allow at most one checked button, but
        /// none is checked until one is set. Code that maps these three buttons to a value
        /// therefore needs a result for the case where all three are false.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbSameContractFeed;
        private System.Windows.Forms.RadioButton rdbBothContractFeed;
        private System.Windows.Forms.RadioButton rdbNoneOfTheFeed;
        private System.Windows.Forms.GroupBox grpDefaultMarketWatch;
        private System.Windows.Forms.GroupBox grpDoubleClickOnMarketWatch;
        private System.Windows.Forms.Label lblMarketWatchList;
        private System.Windows.Forms.Label lblDefaultPortfolioSrrverOrLocal;
        private System.Windows.Forms.CheckBox chkPortfolioSelectionOnMarketWatchOpen;
        private System.Windows.Forms.CheckBox chkSavePortfolioAutomatic;
        private System.Windows.Forms.CheckBox chkSymbolTrendColor;
        private System.Windows.Forms.CheckBox chkEnableHeatMapOnMW;
        private System.Windows.Forms.CheckBox chkMarketWatchTabWise;
        private System.Windows.Forms.CheckBox chkHideScripDescriptionToolTip;
        private System.Windows.Forms.CheckBox chkExpiryScripMonthWiseInPortfolio;
        private System.Windows.Forms.CheckBox chkMarketWatchOutside;
        private System.Windows.Forms.ComboBox cboMarketWatch;
        private System.Windows.Forms.Panel pnlTickerIndexInfo;
        private System.Windows.Forms.GroupBox grpTickerIndexInfo1;
        private System.Windows.Forms.Label lblTickerStatement;
        private System.Windows.Forms.GroupBox gpBoxEquityTicker;
        private System.Windows.Forms.ComboBox cboEquityTicker;
        private System.Windows.Forms.Label lblEquityTicker;
        /// <summary>
        /// A TrackBar's Value must stay between its Minimum and Maximum. Assigning a value outside
        /// that range throws ArgumentOutOfRangeException, so a stored value outside the range fails
        /// on load unless it is first brought within the range.
        /// </summary>
        private System.Windows.Forms.TrackBar trkEquityTicker;
        private System.Windows.Forms.GroupBox gpBoxIntegratedTicker;
        private System.Windows.Forms.Label lblIntegratedTicker;
        private System.Windows.Forms.TrackBar trkIntegratedTicker;
        private System.Windows.Forms.ComboBox cboIntegratedTicker;
        private System.Windows.Forms.GroupBox gpBoxDerivativeTicker;
        private System.Windows.Forms.Label lblDerivativesTicker;
        private System.Windows.Forms.ComboBox cboDerivativesTicker;
        private System.Windows.Forms.TrackBar trkDerivativesTicker;
        private System.Windows.Forms.GroupBox grpTickerIndexInfo2;
        private System.Windows.Forms.CheckBox chkRefresh;
        private System.Windows.Forms.TextBox txtSeconds;
        private System.Windows.Forms.TextBox txtMarketWatchScripSearchDelayTime;
        private System.Windows.Forms.Label lblSec;
        private System.Windows.Forms.Label lblMarketWatchScripSearchDelayTime;
        /// <summary>
        /// chkShowMessageBoxForDerivatives is declared among the equity fields and
        /// chkShowMessageBoxForEquity among the derivative ones. Neither groupBox12 nor groupBox13
        /// is tied to these controls by where they are declared.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label lblEquity;
        private System.Windows.Forms.TextBox txtAlertMsgEquity;
        private System.Windows.Forms.Button btnApply_AlertMsg;
        private System.Windows.Forms.CheckBox chkShowMessageBoxForDerivatives;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label lblDerivatives;
        private System.Windows.Forms.TextBox txtAlertMsgDerivatives;
        private System.Windows.Forms.CheckBox chkShowMessageBoxForEquity;
        private System.Windows.Forms.GroupBox grpMTMClosed;
        private System.Windows.Forms.GroupBox grpSpecialPermissions;
        private System.Windows.Forms.GroupBox grpOptionCalculator;
        private System.Windows.Forms.RadioButton rdbUnderlyingPriceEquities;
        private System.Windows.Forms.RadioButton rdbUnderlyingPriceFuturesIstMonth;
        private System.Windows.Forms.RadioButton rdbUnderlyingPriceFuturesCurrentMonth;
        /// <summary>
        /// rdbFromServer, rdbFromLocal, rdbOpenDerivativeChain, rdbOpenMarketPicture, rdbNoAction,
        /// rdbNPPref_f5 and rdbNPPref_f6 are declared one after another. Which of them exclude each
        /// other depends only on the parents they are placed in.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbFromServer;
        private System.Windows.Forms.RadioButton rdbFromLocal;
        private System.Windows.Forms.RadioButton rdbOpenDerivativeChain;
        private System.Windows.Forms.RadioButton rdbOpenMarketPicture;
        private System.Windows.Forms.RadioButton rdbNoAction;
        private System.Windows.Forms.RadioButton rdbNPPref_f5;
        private System.Windows.Forms.RadioButton rdbNPPref_f6;
        private System.Windows.Forms.Panel pnlIncludeBSR;
        private System.Windows.Forms.Panel pnlPerformance;
        private System.Windows.Forms.GroupBox groupBox11;
        /// <summary>
        /// txtVolatility, txtDividend and txtInterestRate return raw text. Parsing that text as a
        /// number under the current culture reads the decimal separator for that culture, so the
        /// same text can give different values on machines with different settings.
        /// </summary>
        private System.Windows.Forms.Label lblVolatility;
        private System.Windows.Forms.TextBox txtVolatility;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label lblDividend;
        private System.Windows.Forms.TextBox txtDividend;
        private System.Windows.Forms.Label lblInterestRate;
        private System.Windows.Forms.TextBox txtInterestRate;
        private System.Windows.Forms.Panel pnlWorkSpace;
        private System.Windows.Forms.Panel pnlFeatures;
        private System.Windows.Forms.Panel pnlNewFeatures;
        private System.Windows.Forms.Panel pnlNewConfiguration;
        private System.Windows.Forms.Button btnRestoreDefaults_WorkSpace;
        private System.Windows.Forms.Panel pnlWorkSpaceColProfile;
        private System.Windows.Forms.GroupBox grpWorkSpaceColProfile;
        private System.Windows.Forms.Label lblOpensAll;
        private System.Windows.Forms.GroupBox grpNewFeatures;
        private System.Windows.Forms.GroupBox grpNewConfiguration;
        private System.Windows.Forms.GroupBox grpMarketWatchFeatures;
        private System.Windows.Forms.CheckBox chkActiveWindowOnMarketWatch;
        private System.Windows.Forms.CheckBox chkMarginReq;
        private System.Windows.Forms.CheckBox chkDisableResearchCall;
        private System.Windows.Forms.CheckBox chkOutSideMarketPicture;
        private System.Windows.Forms.CheckBox chkOptionBuyM2MCalInNP;
        private System.Windows.Forms.CheckBox chkM2MBPLColorInNP;
        private System.Windows.Forms.CheckBox chkApplyTheamFTMP;
        private System.Windows.Forms.CheckBox chkAssetReportM2MCalcWithPendingQty;
        private System.Windows.Forms.CheckBox chkAPIEncryption;
        private System.Windows.Forms.CheckBox chkSqrOffPositionwithOutBulkOrder;
        private System.Windows.Forms.CheckBox chkOpenOrderFormAsPerActiveWindow;
        private System.Windows.Forms.CheckBox chkOpenChartInMarketPicture;
        private System.Windows.Forms.CheckBox chkF6WithOutMarketAnalysisData;
        private System.Windows.Forms.CheckBox chkMarginAnalysis;
        /// <summary>
        /// chkIsLiveChatOn is separate from the _LivechatDBValue field below. That field starts
        /// false and does not follow this check box unless code copies one value into the other.
        /// </summary>
        private System.Windows.Forms.CheckBox chkIsLiveChatOn;
        private System.Windows.Forms.CheckBox chkProClient;
        private System.Windows.Forms.CheckBox chkIsVoiceControl;
        private System.Windows.Forms.CheckBox chkStatusWiseOrderBookSorting;
        private System.Windows.Forms.CheckBox chkReportGalleryInsideOutside;
        private System.Windows.Forms.CheckBox chkAutoReconnect;
        private System.Windows.Forms.RadioButton rdbLastUsed;
        private System.Windows.Forms.RadioButton rdbAllColumns;
        private System.Windows.Forms.RadioButton rdbDefaultProfile;
        private System.Windows.Forms.Panel pnlWorkSpaceStn;
        private System.Windows.Forms.GroupBox grpWorkSpaceStn;
        private System.Windows.Forms.Label lblDefaultWorkspace;
        /// <summary>
        /// txtMinutes, lblMinutes and txtIntervalMinutes are three distinct fields, and Text on
        /// each TextBox is an unparsed string.
        /// </summary>
        private System.Windows.Forms.TextBox txtMinutes;
        private System.Windows.Forms.CheckBox chkAutoLockWorkstation;
        private System.Windows.Forms.CheckBox chkReloadPreviousWorkSpace;
        private System.Windows.Forms.CheckBox chkExpiryStrategyEnable;
        /// <summary>
        /// Value is a full DateTime even when the control shows only a time, and it defaults to the
        /// current date and time when the control is created. Assigning a Value outside MinDate to
        /// MaxDate throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.DateTimePicker ExpiryStrategyStartTimePicker;
        private System.Windows.Forms.CheckBox chkShowDateTime;
        private System.Windows.Forms.ComboBox cboDPRPriceFreeze;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.Button btnBrowse_WorkSpace;
        private System.Windows.Forms.Label lblDPRPriceFreeze;
        private System.Windows.Forms.Label lblLockWorkStation;
        private System.Windows.Forms.CheckBox chkToSavePrevBulkOrder;
        private System.Windows.Forms.TextBox txtDefaultWorkspace;
        private System.Windows.Forms.CheckBox chkTimeWithSeconds;
        private System.Windows.Forms.CheckBox chkEnableScroll;
        private System.Windows.Forms.CheckBox chkEnableIconAndText;
        private System.Windows.Forms.CheckBox chkSyncServerTime;
        private System.Windows.Forms.CheckBox chkShowAppRevisionNo;
        private System.Windows.Forms.CheckBox chkSaveWorkSpacePortfolioinServer;
        private System.Windows.Forms.CheckBox chkSaveServerSideAllPortfolioOfWorkSpace;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkMTMOnlineCalculation;
        private System.Windows.Forms.CheckBox chkChartSelection;
        private System.Windows.Forms.CheckBox chkShowAllOptionInReports;
        private System.Windows.Forms.Label lblPreValidity;
        private System.Windows.Forms.ComboBox cboPreValidity;
        private System.Windows.Forms.CheckBox chkMyOrder;
        private System.Windows.Forms.Panel pnlTradingAccount;
        private System.Windows.Forms.GroupBox grpSequence;
        /// <summary>
        /// lstDeliveryType and lstAvailableDeliveryType each have their own Items collection.
        /// Moving an item between them means removing it from one list and adding it to the other.
        /// SelectedIndex is -1 when nothing is selected.
        /// </summary>
        private System.Windows.Forms.ListBox lstDeliveryType;
        private System.Windows.Forms.Label lblSelectedDeliveryType;
        private System.Windows.Forms.Label lblAvailableDeliveryType;
        private System.Windows.Forms.ListBox lstAvailableDeliveryType;
        private System.Windows.Forms.Button btnAddDelTypeSel;
        private System.Windows.Forms.Button btnRemoveDelTypeSel;
        /// <summary>
        /// When moving an item within a ListBox, the edges have no further position. With three
        /// items, index 0 cannot move up and index 2 cannot move down, and -1 means no item is
        /// selected to move.
        /// </summary>
        private System.Windows.Forms.Button btnMoveUpDelListSel;
        private System.Windows.Forms.Button btnMoveDownDelListSel;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// rbtBestApr and rbtBestPerf use the rbt prefix and are distinct from rdbBestApr and
        /// rdbBestPerf above. The same applies to rbtChartQuick and rbtChartDetails.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtBestApr;
        private System.Windows.Forms.RadioButton rbtBestPerf;
        private System.Windows.Forms.RadioButton rbtChartQuick;
        private System.Windows.Forms.RadioButton rbtChartDetails;
        private System.Windows.Forms.CheckBox chkSmartSearch;
        private System.Windows.Forms.CheckBox chkSmartSearchSymbol;
        private System.Windows.Forms.CheckBox chkKeepOpenMySqlConnection;
        private System.Windows.Forms.CheckBox chkStopAutoSuggestionForClientSearch;
        /// <summary>
        /// chkHistoryPacketFromService is a CheckBox, while grpHistoryPacketFromService is a
        /// GroupBox. chkHistoryDepthPacketFromService is a third, independent field.
        /// </summary>
        private System.Windows.Forms.CheckBox chkHistoryPacketFromService;
        private System.Windows.Forms.CheckBox chkHistoryDepthPacketFromService;
        private System.Windows.Forms.CheckBox chkOpenNetPositionselectedScrip;
        private System.Windows.Forms.CheckBox chkDynamicUpdateMTMInDPHolding;
        private System.Windows.Forms.CheckBox chkDisplayM2MBPL;
        private System.Windows.Forms.CheckBox chkLoadNetPosition;
        private System.Windows.Forms.CheckBox chkInMemoryOrderTrade;
        private System.Windows.Forms.CheckBox chkOpenMDepth;
        private System.Windows.Forms.CheckBox chkEnableCombineMDepth;
        private System.Windows.Forms.CheckBox chkCancelOrderOnKeyDown;
        private System.Windows.Forms.CheckBox chkPopupRequiredOnReconnectfordownload;
        private System.Windows.Forms.CheckBox chkLoginwithlastloginid;
        private System.Windows.Forms.CheckBox chkDisplayChartInAdvanceMP;
        private System.Windows.Forms.CheckBox chkMaintainSelectectedRowInGrid;
        private System.Windows.Forms.CheckBox chkAsciiFeedStructure;
        private System.Windows.Forms.CheckBox chkIsOpenMapClientWindow;
        private System.Windows.Forms.CheckBox chkInMemoryAssetReport;
        private System.Windows.Forms.CheckBox chkOpenTrdOrdReportWithSelectedScrip;

        #endregion Controls

        #region Fields

        #pragma warning disable 414

        /// <summary>
        /// Hold Current Market Segment
        /// </summary>
        private string _currentMarketSegment = string.Empty;

        #pragma warning restore 414

        /// <summary>
        /// Hold Event Detail in a Datatable
        /// </summary>
        private System.Data.DataTable _eventDetailTable = null;

        /// <summary>
        /// To define whether control is under initialization or not.
        /// </summary>
        private bool _isUnderInitialization = false;

        /// <summary>
        /// HOLD old value of interest rate
        /// </summary>
        private string _oldInterestRate = "";

        /// <summary>
        /// Hold Order Detail in a Datatable
        /// </summary>
        private System.Data.DataTable _orderDetailTable = null;

        /// <summary>
        /// Define the PreferenceDAL class object
        /// </summary>
        private EltaDor.DAL.PreferencesDAL _preferencesDAL = null;

        /// <summary>
        /// ClientID Prefix with
        /// </summary>
        private string _prefixClientIDWith = string.Empty;

        /// <summary>
        /// Default Market Watch
        /// </summary>
        private int DefaultMWatch = 0;

        /// <summary>
        /// Market Picture - F10 - open from F1 menu
        /// </summary>
        private bool MPRibbonControlMenu = false;

        /// <summary>
        /// BasicCsg colsolidation - Market Picture - Trend Indicator - IsTrendIndicatorChecked
        /// </summary>
        private bool IsTrendIndicatorInAdvanceMP=false;

        /// <summary>
        /// This plain bool starts false for every new form instance. Any read before it is assigned
        /// sees false, whatever chkIsLiveChatOn currently shows.
        /// </summary>
        private bool _LivechatDBValue = false;

        #endregion Fields

        #endregion Variable

        #region Constructor

        #endregion Constructor

        #region Methods
        /// <summary>
        /// Dispose the objects used in the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when the form is disposed through Dispose() and false when
            // disposal runs from the finalizer. The components container is touched only in the
            // true case, and the null check covers a form for which it was never assigned.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component registered in it, so none of
                // those components may be used after the form is disposed.
                components.Dispose();
            }

            // This call runs on both paths, after the container has been handled. It passes the
            // same disposing flag to ThemeBaseForm so the base chain can release its own
            // resources; skipping it would leave that cleanup undone.
            base.Dispose(disposing);
        }

        #endregion Methods
    }
}
