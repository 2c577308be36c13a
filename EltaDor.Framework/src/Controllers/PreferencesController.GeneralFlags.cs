/*
 * Holds the application's user preferences as static read/write properties over static backing
 * fields, so every caller reads and changes one shared set of values without creating an instance.
 * Most accessors are plain pass-throughs with no validation or change notification, so a value
 * written is exactly what the next read returns. Four setters also copy the new value into
 * ConfigurationService after storing it locally:
 * DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed, IsHistoryPacketFromService,
 * IsDepthHistoryPacketFromService and IsAsciiFeedStructure. ExpiryStrategyStartTime is the only
 * setter that reshapes its input, keeping just the hour and minute on the current local date. The
 * first block holds five alert-channel flags for each of eleven exchange-and-event pairs, and the
 * rest cover display, reporting, trading, search and ticker settings.
 */
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using System;

namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {
        #region public properties
        /// <summary>
        /// Each exchange-and-event pair in this region has five independent flags: EventBeep,
        /// FlashMessage, MessageBoxAutoClose, MessageBoxShow and NotificationMessage. No setter
        /// here reads or changes a sibling, so MessageBoxAutoClose can be true while MessageBoxShow
        /// is false, and that combination is stored as written.
        /// </summary>
        public static bool OnMCXSXStopLossTriggeredEventBeep
        {
            get { return _onMCXSXStopLossTriggeredEventBeep; }
            set { _onMCXSXStopLossTriggeredEventBeep = value; }
        }
        public static bool OnMCXSXStopLossTriggeredFlashMessage
        {
            get { return _onMCXSXStopLossTriggeredFlashMessage; }
            set { _onMCXSXStopLossTriggeredFlashMessage = value; }
        }
        public static bool OnMCXSXStopLossTriggeredMessageBoxAutoClose
        {
            get { return _onMCXSXStopLossTriggeredMessageBoxAutoClose; }
            set { _onMCXSXStopLossTriggeredMessageBoxAutoClose = value; }
        }
        public static bool OnMCXSXStopLossTriggeredMessageBoxShow
        {
            get { return _onMCXSXStopLossTriggeredMessageBoxShow; }
            set { _onMCXSXStopLossTriggeredMessageBoxShow = value; }
        }
        public static bool OnMCXSXStopLossTriggeredNotificationMessage
        {
            get { return _onMCXSXStopLossTriggeredNotificationMessage; }
            set { _onMCXSXStopLossTriggeredNotificationMessage = value; }
        }
        /// <summary>
        /// Five flags for the MCXSX frozen-orders event follow the same pattern as the stop-loss
        /// group above. Each property name matches its backing field with the leading underscore
        /// and lower-case first letter.
        /// </summary>
        public static bool OnMCXSXFrozenOrdersEventBeep
        {
            get { return _onMCXSXFrozenOrdersEventBeep; }
            set { _onMCXSXFrozenOrdersEventBeep = value; }
        }
        public static bool OnMCXSXFrozenOrdersFlashMessage
        {
            get { return _onMCXSXFrozenOrdersFlashMessage; }
            set { _onMCXSXFrozenOrdersFlashMessage = value; }
        }
        public static bool OnMCXSXFrozenOrdersMessageBoxAutoClose
        {
            get { return _onMCXSXFrozenOrdersMessageBoxAutoClose; }
            set { _onMCXSXFrozenOrdersMessageBoxAutoClose = value; }
        }
        public static bool OnMCXSXFrozenOrdersMessageBoxShow
        {
            get { return _onMCXSXFrozenOrdersMessageBoxShow; }
            set { _onMCXSXFrozenOrdersMessageBoxShow = value; }
        }
        public static bool OnMCXSXFrozenOrdersNotificationMessage
        {
            get { return _onMCXSXFrozenOrdersNotificationMessage; }
            set { _onMCXSXFrozenOrdersNotificationMessage = value; }
        }
        /// <summary>
        /// In the NCDEX order-error group, four of the properties drop "Event" from their names,
        /// but all five backing fields keep it. For example, OnNCDEXOrderErrorFlashMessage reads
        /// and writes _onNCDEXOrderErrorEventFlashMessage. Search by field name when tracing where
        /// these values are set.
        /// </summary>
        public static bool OnNCDEXOrderErrorEventBeep
        {
            get { return _onNCDEXOrderErrorEventBeep; }
            set { _onNCDEXOrderErrorEventBeep = value; }
        }
        /// <summary>
        /// The property name lacks "Event", but the backing field has it:
        /// _onNCDEXOrderErrorEventFlashMessage.
        /// </summary>
        public static bool OnNCDEXOrderErrorFlashMessage
        {
            get { return _onNCDEXOrderErrorEventFlashMessage; }
            set { _onNCDEXOrderErrorEventFlashMessage = value; }
        }
        public static bool OnNCDEXOrderErrorMessageBoxAutoClose
        {
            get { return _onNCDEXOrderErrorEventMessageBoxAutoClose; }
            set { _onNCDEXOrderErrorEventMessageBoxAutoClose = value; }
        }
        public static bool OnNCDEXOrderErrorMessageBoxShow
        {
            get { return _onNCDEXOrderErrorEventMessageBoxShow; }
            set { _onNCDEXOrderErrorEventMessageBoxShow = value; }
        }
        public static bool OnNCDEXOrderErrorNotificationMessage
        {
            get { return _onNCDEXOrderErrorEventNotificationMessage; }
            set { _onNCDEXOrderErrorEventNotificationMessage = value; }
        }
        /// <summary>
        /// From here through the NCDEX frozen-orders group, each property maps to a field of the
        /// same name. The order-error "Event" naming does not carry over.
        /// </summary>
        public static bool OnNCDEXOrderConfirmationEventBeep
        {
            get { return _onNCDEXOrderConfirmationEventBeep; }
            set { _onNCDEXOrderConfirmationEventBeep = value; }
        }
        public static bool OnNCDEXOrderConfirmationFlashMessage
        {
            get { return _onNCDEXOrderConfirmationFlashMessage; }
            set { _onNCDEXOrderConfirmationFlashMessage = value; }
        }
        public static bool OnNCDEXOrderConfirmationMessageBoxAutoClose
        {
            get { return _onNCDEXOrderConfirmationMessageBoxAutoClose; }
            set { _onNCDEXOrderConfirmationMessageBoxAutoClose = value; }
        }
        public static bool OnNCDEXOrderConfirmationMessageBoxShow
        {
            get { return _onNCDEXOrderConfirmationMessageBoxShow; }
            set { _onNCDEXOrderConfirmationMessageBoxShow = value; }
        }
        public static bool OnNCDEXOrderConfirmationNotificationMessage
        {
            get { return _onNCDEXOrderConfirmationNotificationMessage; }
            set { _onNCDEXOrderConfirmationNotificationMessage = value; }
        }
        /// <summary>
        /// Trade confirmation and fully-traded confirmation have separate sets of five flags.
        /// Enabling a channel for one leaves the matching flag of the other unchanged.
        /// </summary>
        public static bool OnNCDEXTradeConfirmationEventBeep
        {
            get { return _onNCDEXTradeConfirmationEventBeep; }
            set { _onNCDEXTradeConfirmationEventBeep = value; }
        }
        public static bool OnNCDEXTradeConfirmationFlashMessage
        {
            get { return _onNCDEXTradeConfirmationFlashMessage; }
            set { _onNCDEXTradeConfirmationFlashMessage = value; }
        }
        public static bool OnNCDEXTradeConfirmationMessageBoxAutoClose
        {
            get { return _onNCDEXTradeConfirmationMessageBoxAutoClose; }
            set { _onNCDEXTradeConfirmationMessageBoxAutoClose = value; }
        }
        public static bool OnNCDEXTradeConfirmationMessageBoxShow
        {
            get { return _onNCDEXTradeConfirmationMessageBoxShow; }
            set { _onNCDEXTradeConfirmationMessageBoxShow = value; }
        }
        public static bool OnNCDEXTradeConfirmationNotificationMessage
        {
            get { return _onNCDEXTradeConfirmationNotificationMessage; }
            set { _onNCDEXTradeConfirmationNotificationMessage = value; }
        }
        /// <summary>
        /// This group is separate from OnNCDEXTradeConfirmation*. Each of its five channels must be
        /// set on its own.
        /// </summary>
        public static bool OnNCDEXFullyTradeConfirmationEventBeep
        {
            get { return _onNCDEXFullyTradeConfirmationEventBeep; }
            set { _onNCDEXFullyTradeConfirmationEventBeep = value; }
        }
        public static bool OnNCDEXFullyTradeConfirmationFlashMessage
        {
            get { return _onNCDEXFullyTradeConfirmationFlashMessage; }
            set { _onNCDEXFullyTradeConfirmationFlashMessage = value; }
        }
        public static bool OnNCDEXFullyTradeConfirmationMessageBoxAutoClose
        {
            get { return _onNCDEXFullyTradeConfirmationMessageBoxAutoClose; }
            set { _onNCDEXFullyTradeConfirmationMessageBoxAutoClose = value; }
        }
        public static bool OnNCDEXFullyTradeConfirmationMessageBoxShow
        {
            get { return _onNCDEXFullyTradeConfirmationMessageBoxShow; }
            set { _onNCDEXFullyTradeConfirmationMessageBoxShow = value; }
        }
        public static bool OnNCDEXFullyTradeConfirmationNotificationMessage
        {
            get { return _onNCDEXFullyTradeConfirmationNotificationMessage; }
            set { _onNCDEXFullyTradeConfirmationNotificationMessage = value; }
        }
        /// <summary>
        /// The NCDEX stop-loss flags are independent of the MCXSX stop-loss flags above. Setting
        /// one exchange's channel does not touch the other's.
        /// </summary>
        public static bool OnNCDEXStopLossTriggeredEventBeep
        {
            get { return _onNCDEXStopLossTriggeredEventBeep; }
            set { _onNCDEXStopLossTriggeredEventBeep = value; }
        }
        public static bool OnNCDEXStopLossTriggeredFlashMessage
        {
            get { return _onNCDEXStopLossTriggeredFlashMessage; }
            set { _onNCDEXStopLossTriggeredFlashMessage = value; }
        }
        public static bool OnNCDEXStopLossTriggeredMessageBoxAutoClose
        {
            get { return _onNCDEXStopLossTriggeredMessageBoxAutoClose; }
            set { _onNCDEXStopLossTriggeredMessageBoxAutoClose = value; }
        }
        public static bool OnNCDEXStopLossTriggeredMessageBoxShow
        {
            get { return _onNCDEXStopLossTriggeredMessageBoxShow; }
            set { _onNCDEXStopLossTriggeredMessageBoxShow = value; }
        }
        public static bool OnNCDEXStopLossTriggeredNotificationMessage
        {
            get { return _onNCDEXStopLossTriggeredNotificationMessage; }
            set { _onNCDEXStopLossTriggeredNotificationMessage = value; }
        }
        /// <summary>
        /// The NCDEX frozen-orders flags have their own fields, separate from the MCXSX
        /// frozen-orders fields.
        /// </summary>
        public static bool OnNCDEXFrozenOrdersEventBeep
        {
            get { return _onNCDEXFrozenOrdersEventBeep; }
            set { _onNCDEXFrozenOrdersEventBeep = value; }
        }
        public static bool OnNCDEXFrozenOrdersFlashMessage
        {
            get { return _onNCDEXFrozenOrdersFlashMessage; }
            set { _onNCDEXFrozenOrdersFlashMessage = value; }
        }
        public static bool OnNCDEXFrozenOrdersMessageBoxAutoClose
        {
            get { return _onNCDEXFrozenOrdersMessageBoxAutoClose; }
            set { _onNCDEXFrozenOrdersMessageBoxAutoClose = value; }
        }
        public static bool OnNCDEXFrozenOrdersMessageBoxShow
        {
            get { return _onNCDEXFrozenOrdersMessageBoxShow; }
            set { _onNCDEXFrozenOrdersMessageBoxShow = value; }
        }
        public static bool OnNCDEXFrozenOrdersNotificationMessage
        {
            get { return _onNCDEXFrozenOrdersNotificationMessage; }
            set { _onNCDEXFrozenOrdersNotificationMessage = value; }
        }
        /// <summary>
        /// In the OFSNSE order-error group, the backing fields again insert "Event" before
        /// FlashMessage, MessageBoxAutoClose, MessageBoxShow and NotificationMessage. The public
        /// names do not.
        /// </summary>
        public static bool OnOFSNSEOrderErrorEventBeep
        {
            get { return _onOFSNSEOrderErrorEventBeep; }
            set { _onOFSNSEOrderErrorEventBeep = value; }
        }
        public static bool OnOFSNSEOrderErrorFlashMessage
        {
            get { return _onOFSNSEOrderErrorEventFlashMessage; }
            set { _onOFSNSEOrderErrorEventFlashMessage = value; }
        }
        public static bool OnOFSNSEOrderErrorMessageBoxAutoClose
        {
            get { return _onOFSNSEOrderErrorEventMessageBoxAutoClose; }
            set { _onOFSNSEOrderErrorEventMessageBoxAutoClose = value; }
        }
        public static bool OnOFSNSEOrderErrorMessageBoxShow
        {
            get { return _onOFSNSEOrderErrorEventMessageBoxShow; }
            set { _onOFSNSEOrderErrorEventMessageBoxShow = value; }
        }
        public static bool OnOFSNSEOrderErrorNotificationMessage
        {
            get { return _onOFSNSEOrderErrorEventNotificationMessage; }
            set { _onOFSNSEOrderErrorEventNotificationMessage = value; }
        }
        /// <summary>
        /// Each OFSNSE order-confirmation property maps to a field of the same name.
        /// </summary>
        public static bool OnOFSNSEOrderConfirmationEventBeep
        {
            get { return _onOFSNSEOrderConfirmationEventBeep; }
            set { _onOFSNSEOrderConfirmationEventBeep = value; }
        }
        public static bool OnOFSNSEOrderConfirmationFlashMessage
        {
            get { return _onOFSNSEOrderConfirmationFlashMessage; }
            set { _onOFSNSEOrderConfirmationFlashMessage = value; }
        }
        public static bool OnOFSNSEOrderConfirmationMessageBoxAutoClose
        {
            get { return _onOFSNSEOrderConfirmationMessageBoxAutoClose; }
            set { _onOFSNSEOrderConfirmationMessageBoxAutoClose = value; }
        }
        public static bool OnOFSNSEOrderConfirmationMessageBoxShow
        {
            get { return _onOFSNSEOrderConfirmationMessageBoxShow; }
            set { _onOFSNSEOrderConfirmationMessageBoxShow = value; }
        }
        public static bool OnOFSNSEOrderConfirmationNotificationMessage
        {
            get { return _onOFSNSEOrderConfirmationNotificationMessage; }
            set { _onOFSNSEOrderConfirmationNotificationMessage = value; }
        }
        /// <summary>
        /// Each OFSNSE frozen-orders property maps to a field of the same name. This group closes
        /// the alert-channel flags.
        /// </summary>
        public static bool OnOFSNSEFrozenOrdersEventBeep
        {
            get { return _onOFSNSEFrozenOrdersEventBeep; }
            set { _onOFSNSEFrozenOrdersEventBeep = value; }
        }
        public static bool OnOFSNSEFrozenOrdersFlashMessage
        {
            get { return _onOFSNSEFrozenOrdersFlashMessage; }
            set { _onOFSNSEFrozenOrdersFlashMessage = value; }
        }
        public static bool OnOFSNSEFrozenOrdersMessageBoxAutoClose
        {
            get { return _onOFSNSEFrozenOrdersMessageBoxAutoClose; }
            set { _onOFSNSEFrozenOrdersMessageBoxAutoClose = value; }
        }
        public static bool OnOFSNSEFrozenOrdersMessageBoxShow
        {
            get { return _onOFSNSEFrozenOrdersMessageBoxShow; }
            set { _onOFSNSEFrozenOrdersMessageBoxShow = value; }
        }
        public static bool OnOFSNSEFrozenOrdersNotificationMessage
        {
            get { return _onOFSNSEFrozenOrdersNotificationMessage; }
            set { _onOFSNSEFrozenOrdersNotificationMessage = value; }
        }

        /// <summary>
        /// General preferences begin here. Unless noted, each is a direct read and write of one
        /// static field, with no range, null or consistency check.
        /// </summary>
        public static bool IsShowDataWindow
        {
            get { return _isShowDataWindow; }
            set { _isShowDataWindow = value; }
        }
        public static bool IsShowAllOptionInReports
        {
            get { return _isShowAllOptionInReports; }
            set { _isShowAllOptionInReports = value; }
        }
        /// <summary>
        /// This flag and DefaultMarketOrder have separate fields. Changing one never updates the
        /// other, so the two can disagree.
        /// </summary>
        public static bool DefaultMarketOrderOnAssetreportF1F2
        {
            get { return _defaultMarketOrderOnAssetreportF1F2; }
            set { _defaultMarketOrderOnAssetreportF1F2 = value; }
        }
        public static bool DefaultMarketOrder
        {
            get { return _defaultMarketOrder; }
            set { _defaultMarketOrder = value; }
        }
        public static bool IsShowSingleSecurityInfoOnly
        {
            get { return _isShowSingleSecurityInfoOnly; }
            set { _isShowSingleSecurityInfoOnly = value; }
        }
        public static bool IsDifferentWindowsForGraphTypes
        {
            get { return _isDifferentWindowsForGraphTypes; }
            set { _isDifferentWindowsForGraphTypes = value; }
        }
        public static bool IsDataWindowTrendColorBasedOnPrice
        {
            get { return _isDataWindowTrendColorBasedOnPrice; }
            set { _isDataWindowTrendColorBasedOnPrice = value; }
        }
        /// <summary>
        /// The value is not parsed or checked here. Null, empty or any pattern text is stored and
        /// returned exactly as given.
        /// </summary>
        public static string TimeFormat
        {
            get { return _timeFormat; }
            set { _timeFormat = value; }
        }
        public static bool IsBasketTradingOnlineCalculations
        {
            get { return _isBasketTradingOnlineCalculations; }
            set { _isBasketTradingOnlineCalculations = value; }
        }
        /// <summary>
        /// IsNetPositionwithdata and IsAssetReportwithdata keep the lower-case "withdata" spelling
        /// in both property and field names.
        /// </summary>
        public static bool IsNetPositionwithdata
        {
            get { return _isNetPositionwithdata; }
            set { _isNetPositionwithdata = value; }
        }
        public static bool IsAssetReportwithdata
        {
            get { return _isAssetReportwithdata; }
            set { _isAssetReportwithdata = value; }
        }

        public static bool IsSortingByClientName
        {
            get { return _isSortingByClientName; }
            set { _isSortingByClientName = value; }
        }
        /// <summary>
        /// PreferredExchange is plain text, while ShortCutKeyScheme below is typed as ExchangeType.
        /// Nothing here keeps the two in step.
        /// </summary>
        public static string PreferredExchange
        {
            get { return _preferredExchange; }
            set { _preferredExchange = value; }
        }
        public static string PreferredPeriodicity
        {
            get { return _preferredPeriodicity; }
            set { _preferredPeriodicity = value; }
        }
        /// <summary>
        /// The property name says "SelfOrderTrade", but the backing field is
        /// _preferredMyOrderTrade.
        /// </summary>
        public static bool PreferredSelfOrderTrade
        {
            get { return _preferredMyOrderTrade; }
            set { _preferredMyOrderTrade = value; }
        }
        /// <summary>
        /// The backing field uses a capital letter after the underscore (_IsPartialTrade), unlike
        /// most fields in this class.
        /// </summary>
        public static bool IsPartialTrade
        {
            get { return _IsPartialTrade; }
            set { _IsPartialTrade = value; }

        }
        public static bool IsIntegratedNetPosition
        {
            get { return _IsIntegratedNetPosition; }
            set { _IsIntegratedNetPosition = value; }
        }
        public static bool ShowGrid
        {
            get { return _showGrid; }
            set { _showGrid = value; }
        }
        /// <summary>
        /// FTLiteShowGrid and ShowGrid have separate fields (_FTLiteshowGrid and _showGrid), so
        /// each grid setting must be changed on its own.
        /// </summary>
        public static bool FTLiteShowGrid
        {
            get { return _FTLiteshowGrid; }
            set { _FTLiteshowGrid = value; }
        }
        /// <summary>
        /// Any ExchangeType value is accepted without a defined-value check, including an integer
        /// cast to the enum that matches no named member.
        /// </summary>
        public static ExchangeType ShortCutKeyScheme
        {
            get { return _shortCutKeyScheme; }
            set { _shortCutKeyScheme = value; }
        }
        /// <summary>
        /// The name string is stored as given. Null or empty passes through unchanged.
        /// </summary>
        public static string OpenOrderBookWithName
        {
            get { return _openOrderBookWithName; }
            set { _openOrderBookWithName = value; }
        }
        public static bool IsCloseAllWindowsOnLogOff
        {
            get { return _isCloseAllWindowsOnLogOff; }
            set { _isCloseAllWindowsOnLogOff = value; }
        }
        public static bool IsMyNetPositionOpen
        {
            get { return _isMyNetPositionOpen; }
            set { _isMyNetPositionOpen = value; }
        }
        /// <summary>
        /// IVRPNetPosition, IVRPOrderBook, IVRPTradeBook, IVRPClientMargin and IsIVRClientDashboard
        /// are five unrelated flags with separate fields. Setting one does not set the others.
        /// </summary>
        public static bool IVRPNetPosition
        {
            get { return _IVRPNetPosition; }
            set { _IVRPNetPosition = value; }
        }
        public static bool IVRPOrderBook
        {
            get { return _IVRPOrderBook; }
            set { _IVRPOrderBook = value; }
        }
        public static bool IsIVRClientDashboard
        {
            get { return _IsIVRClientDashboard; }
            set { _IsIVRClientDashboard = value; }
        }
        public static bool IVRPTradeBook
        {
            get { return _IVRPTradeBook; }
            set { _IVRPTradeBook = value; }
        }
        public static bool IVRPClientMargin
        {
            get { return _IVRPClientMargin; }
            set { _IVRPClientMargin = value; }
        }
        /// <summary>
        /// IsWindowsTheme and ThemeColorValue are stored separately. Nothing here clears the color
        /// when the flag changes.
        /// </summary>
        public static bool IsWindowsTheme
        {
            get { return _isWindowsTheme; }
            set { _isWindowsTheme = value; }
        }
        public static bool IsQuickChart
        {
            get { return _IsQuickChart; }
            set { _IsQuickChart = value; }
        }
        public static bool IsMTMPopupMessage
        {
            get { return _isMTMPopupMessage; }
            set { _isMTMPopupMessage = value; }
        }
        /// <summary>
        /// This flag only updates its own field. Unlike IsHistoryPacketFromService, it is not
        /// copied into ConfigurationService.
        /// </summary>
        public static bool IsGetMarketPriceFromService
        {
            get { return _IsGetMarketPriceFromService; }
            set { _IsGetMarketPriceFromService = value; }
        }
        public static bool IsMessageBarOnlyMyOrder
        {
            get { return _IsMessageBarOnlyMyOrder; }
            set { _IsMessageBarOnlyMyOrder = value; }
        }
        public static bool IsDynamicUpdateClientMargin
        {
            get { return _IsDynamicUpdateClientMargin; }
            set { _IsDynamicUpdateClientMargin = value; }
        }
        public static bool IsAutoOnlineBackUponlogout
        {
            get { return _IsAutoOnlineBackUponlogout; }
            set { _IsAutoOnlineBackUponlogout = value; }
        }
        public static bool IsDefaultSecurityAlert
        {
            get { return _IsDefaultSecurityAlert; }
            set { _IsDefaultSecurityAlert = value; }
        }
        /// <summary>
        /// IsChartSelection and FTIsChartSelection are backed by different fields and change
        /// independently.
        /// </summary>
        public static bool IsChartSelection
        {
            get { return _IsChartSelection; }
            set { _IsChartSelection = value; }
        }
        public static bool FTIsChartSelection
        {
            get { return _FTIsChartSelection; }
            set { _FTIsChartSelection = value; }
        }
        /// <summary>
        /// The property name differs from its backing field, _marketwatchtooltiponsecurityalert,
        /// which omits "default". Search for the field under that spelling.
        /// </summary>
        public static bool MarketWatchTooltipondefaultSecurityAlert
        {
            get { return _marketwatchtooltiponsecurityalert; }
            set { _marketwatchtooltiponsecurityalert = value; }
        }
        /// <summary>
        /// The property is spelled "Disply", but the backing field is
        /// _IsApplyColorandDisplayAlertOnDefaultSecurityAlert, with "Display".
        /// </summary>
        public static bool IsApplyColorandDisplyAlertOnDefaultSecurityAlert
        {
            get { return _IsApplyColorandDisplayAlertOnDefaultSecurityAlert; }
            set { _IsApplyColorandDisplayAlertOnDefaultSecurityAlert = value; }
        }
        public static bool IsCompleteRowColorOnSecurityAlert
        {
            get { return _IsCompleteRowColorOnSecurityAlert; }
            set { _IsCompleteRowColorOnSecurityAlert = value; }
        }
        /// <summary>
        /// The backing field is abbreviated as _combinedNPM2MBestLTP.
        /// </summary>
        public static bool CombinedNetpositionM2MSqrOffBestLTP
        {
            get { return _combinedNPM2MBestLTP; }
            set { _combinedNPM2MBestLTP = value; }
        }
        public static bool IsDayHighLowScan
        {
            get { return _IsDayHighLowScan; }
            set { _IsDayHighLowScan = value; }
        }
        public static bool IsAutoFillLoginIdForPRO
        {
            get { return _IsAutoFillLoginIdForPRO; }
            set { _IsAutoFillLoginIdForPRO = value; }
        }
        public static bool IsMarketWatchTabWise
        {
            get { return _IsMarketWatchTabWise; }
            set { _IsMarketWatchTabWise = value; }
        }
        public static bool SavePortfolioAutomatic
        {
            get { return _SavePortfolioAutomatic; }
            set { _SavePortfolioAutomatic = value; }
        }
        public static bool PortfolioSelectionOnMarketWatchOpen
        {
            get { return _PortfolioSelectionOnMarketWatchOpen; }
            set { _PortfolioSelectionOnMarketWatchOpen = value; }
        }
        public static bool IsMarketWatchOutSide
        {
            get { return _IsMarketWatchOutSide; }
            set { _IsMarketWatchOutSide = value; }
        }
        /// <summary>
        /// This is a single bool despite the "InsideOutside" name. It stores whatever the caller
        /// assigns.
        /// </summary>
        public static bool IsReportGalleryInsideOutside
        {
            get { return _IsReportGalleryInsideOutside; }
            set { _IsReportGalleryInsideOutside = value; }
        }
        public static bool IsExpiryScripMonthWiseInPortfolio
        {
            get { return _IsExpiryScripMonthWiseInPortfolio; }
            set { _IsExpiryScripMonthWiseInPortfolio = value; }
        }
        /// <summary>
        /// The property adds "InNP" to its name, but the backing field is _IsdisplayTreeView.
        /// </summary>
        public static bool IsdisplayTreeViewInNP
        {
            get { return _IsdisplayTreeView; }
            set { _IsdisplayTreeView = value; }
        }
        public static bool IsBestPriceOrderFormDPH
        {
            get { return _IsBestPriceOrderFormDPH; }
            set { _IsBestPriceOrderFormDPH = value; }
        }
        /// <summary>
        /// The workspace name is stored as given. An empty or null string is not replaced with any
        /// fallback here.
        /// </summary>
        public static string DefaultWorkSpace
        {
            get { return _defaultWorkSpace; }
            set { _defaultWorkSpace = value; }
        }
        /// <summary>
        /// IsShowDateTime and IsShowDateTimeWithSeconds are independent. Setting the seconds flag
        /// to true does not turn IsShowDateTime on.
        /// </summary>
        public static bool IsShowDateTime
        {
            get { return _isShowDateTime; }
            set { _isShowDateTime = value; }
        }
        public static bool IsEnableScroll
        {
            get { return _isEnableScroll; }
            set { _isEnableScroll = value; }
        }
        public static bool ShowAppRevisionNo
        {
            get { return _showAppRevisionNo; }
            set { _showAppRevisionNo = value; }
        }

        /// <summary>
        /// Any int is accepted and returned unchanged. No color range is enforced here.
        /// </summary>
        public static int ThemeColorValue
        {
            get { return _ThemeColorValue; }
            set { _ThemeColorValue = value; }
        }
        public static bool MPIsEnableIconAndText
        {
            get { return _MPIsEnableIconAndText; }
            set { _MPIsEnableIconAndText = value; }
        }
        public static bool IsShowDateTimeWithSeconds
        {
            get { return _isShowDateTimeWithSeconds; }
            set { _isShowDateTimeWithSeconds = value; }
        }
        /// <summary>
        /// The lock flag and LockWorkStationTimeInMinute are stored separately. The flag is not
        /// cleared when the minute count is zero.
        /// </summary>
        public static bool IsAutoLockWorkstation
        {
            get { return _isAutoLockWorkstation; }
            set { _isAutoLockWorkstation = value; }
        }
        /// <summary>
        /// Zero, negative or very large minute counts are stored as given, with no clamping.
        /// </summary>
        public static int LockWorkStationTimeInMinute
        {
            get { return _lockWorkStationTimeInMinute; }
            set { _lockWorkStationTimeInMinute = value; }

        }
        public static bool IsAskToSavePrevBulkOrder
        {
            get { return _isAskToSavePrevBulkOrder; }
            set { _isAskToSavePrevBulkOrder = value; }
        }
        /// <summary>
        /// This integer is stored without a range check.
        /// </summary>
        public static int DPRPriceFreeze
        {
            get { return _dPRPriceFreeze; }
            set { _dPRPriceFreeze = value; }
        }
        /// <summary>
        /// IsAllColumns, IsLastUsed and IsDefaultProfile are three separate bools. Setting one to
        /// true does not clear the others, so more than one can be true at once.
        /// </summary>
        public static bool IsAllColumns
        {
            get { return _isAllColumns; }
            set { _isAllColumns = value; }
        }
        public static bool IsLastUsed
        {
            get { return _isLastUsed; }
            set { _isLastUsed = value; }
        }
        public static bool IsDefaultProfile
        {
            get { return _isDefaultProfile; }
            set { _isDefaultProfile = value; }
        }
        /// <summary>
        /// The portfolio id is stored as given. Zero or negative values are not rejected here.
        /// </summary>
        public static int PortfolioID
        {
            get { return _portfolioID; }
            set { _portfolioID = value; }
        }
        /// <summary>
        /// DefaultCPBrokerSelectionAsBlank and RemoveBlankCPBroker can both be true at the same
        /// time. Nothing here reconciles them.
        /// </summary>
        public static bool DefaultCPBrokerSelectionAsBlank
        {
            get { return _defaultCPBrokerSelectionAsBlank; }
            set { _defaultCPBrokerSelectionAsBlank = value; }
        }
        /// <summary>
        /// The backing field is spelled _removeblankcobroker, with "co" rather than "cp".
        /// </summary>
        public static bool RemoveBlankCPBroker
        {
            get { return _removeblankcobroker; }
            set { _removeblankcobroker = value; }
        }
        public static bool LoginwithlastloginId
        {
            get { return _LoginwithlastloginId; }
            set { _LoginwithlastloginId = value; }
        }

        /// <summary>
        /// The backing field is _serversideportfolio, all lower case.
        /// </summary>
        public static bool IsServerSidePortfolio
        {
            get { return _serversideportfolio; }
            set { _serversideportfolio = value; }
        }

        /// <summary>
        /// The backing field is _openMarketPicture. This flag and OnDoubleClickOpenderivativeChain
        /// can both be true, because no setter here makes them exclusive.
        /// </summary>
        public static bool MarketWatchDoubleClickOpenMarketPicture
        {
            get { return _openMarketPicture; }
            set { _openMarketPicture = value; }
        }

        public static bool OnDoubleClickOpenderivativeChain
        {
            get { return _OnDoubleClickOpenderivativeChain; }
            set { _OnDoubleClickOpenderivativeChain = value; }
        }

        public static bool IsApplicationNotification
        {
            get { return _isApplicationNotification; }
            set { _isApplicationNotification = value; }
        }
        public static bool IsSqrOffPositionwithoutBulkOrder
        {
            get { return _isSqrOffPositionWithoutBulkOrder; }
            set { _isSqrOffPositionWithoutBulkOrder = value; }
        }
        /// <summary>
        /// IsIncludeUnderlying, IsIncludeOther and IsUnderlyingPriceFromEquityLTP are independent
        /// flags with their own fields.
        /// </summary>
        public static bool IsIncludeUnderlying
        {
            get { return _isIncludeUnderlying; }
            set { _isIncludeUnderlying = value; }
        }
        public static bool IsIncludeOther
        {
            get { return _isIncludeOther; }
            set { _isIncludeOther = value; }
        }
        public static bool IsUnderlyingPriceFromEquityLTP
        {
            get { return _isUnderlyingPriceFromEquityLTP; }
            set { _isUnderlyingPriceFromEquityLTP = value; }
        }
        /// <summary>
        /// The getter reads only the local field. A later change made directly on
        /// ConfigurationService is not seen here.
        /// </summary>
        public static int DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed
        {
            get { return _DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed; }
            // The local field is assigned first, and then that stored value is copied. Setting 3
            // leaves both this property and ConfigurationService's property at 3. If the
            // ConfigurationService assignment throws, the local field has already changed.
            set { _DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed = value; ConfigurationService.DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed = _DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed; }
        }
        /// <summary>
        /// This enable flag is independent of ExpiryStrategyStartTime. The start time can be set
        /// and read whether or not the strategy is enabled.
        /// </summary>
        public static bool IsExpiryStrategyEnable
        {
            get { return _isExpiryStrategyEnable; }
            set { _isExpiryStrategyEnable = value; }
        }

        /// <summary>
        /// The getter returns the stored snapshot, so the date is fixed at the moment of the last
        /// set. A time set at 22:30 and read after midnight still carries the previous day's date
        /// until the setter runs again.
        /// </summary>
        public static DateTime ExpiryStrategyStartTime
        {
            get
            {
                return _expiryStrategyStartTime;
            }
            set
            {
                // DateTime.Now is local time, and value.Kind is ignored. The hour and minute of a
                // UTC value are copied as-is with no conversion. The six-argument constructor
                // leaves milliseconds at 0 and gives the result DateTimeKind.Unspecified. For
                // example, any value showing 09:15:42.500 becomes today at 09:15:00.000.
                DateTime date = DateTime.Now;
                // The year, month and day are all taken from the captured local 'date'. The
                // seconds argument is fixed at 0, so two start times within the same minute
                // compare as equal.
                _expiryStrategyStartTime = new DateTime(date.Year, date.Month, date.Day, value.Hour, value.Minute, 0);
            }
        }


        /// <summary>
        /// IsSmartSearchOn and IsSmartSearchOnSymbol are separate flags. Turning the general one
        /// off does not change the symbol one.
        /// </summary>
        public static bool IsSmartSearchOn
        {
            get { return _isSmartSearchOn; }
            set { _isSmartSearchOn = value; }
        }

        public static bool IsSmartSearchOnSymbol
        {
            get { return _isSmartSearchOnSymbol; }
            set { _isSmartSearchOnSymbol = value; }
        }

        public static bool IsStopAutoSuggestionForClientSearch
        {
            get { return _isStopAutoSuggestionForClientSearch; }
            set { _isStopAutoSuggestionForClientSearch = value; }
        }

        /// <summary>
        /// The setter keeps a local copy and updates ConfigurationService. Only assignments through
        /// this property reach ConfigurationService; writing the backing field directly would skip
        /// that step.
        /// </summary>
        public static bool IsHistoryPacketFromService
        {
            get { return _isHistoryPacketFromService; }
            set
            {
                _isHistoryPacketFromService = value;
                // This runs after the local field is updated. If it throws, the getter still
                // returns the new value even though ConfigurationService was not updated.
                ConfigurationService.IsHistoryPacketFromService = value;
            }
        }

        /// <summary>
        /// Works the same way as IsHistoryPacketFromService, but with its own field and its own
        /// ConfigurationService property.
        /// </summary>
        public static bool IsDepthHistoryPacketFromService
        {
            get { return _isDepthHistoryPacketFromService; }
            set
            {
                _isDepthHistoryPacketFromService = value;
                ConfigurationService.IsDepthHistoryPacketFromService = value;
            }
        }

        /// <summary>
        /// The feed-structure flag is copied to ConfigurationService after the local field is set.
        /// The getter returns only the local copy.
        /// </summary>
        public static bool IsAsciiFeedStructure
        {
            get { return _IsAsciiFeedStructure; }
            set
            {
                _IsAsciiFeedStructure = value;
                ConfigurationService.IsAsciiFeedStructure = value;
            }
        }

        /// <summary>
        /// IsMarginReq and IsMarginAnalysis are independent flags with separate fields.
        /// </summary>
        public static bool IsMarginReq
        {
            get { return _isMarginReq; }
            set { _isMarginReq = value; }
        }

        public static bool IsMarginAnalysis
        {
            get { return _isMarginAnalysis; }
            set { _isMarginAnalysis = value; }

        }

        public static bool IsDisableResearchCall
        {
            get { return _isDisableResearchCall; }
            set { _isDisableResearchCall = value; }
        }

        public static bool OpenOutSideMarketPicture
        {
            get { return _openOutSideMarketPicture; }
            set { _openOutSideMarketPicture = value; }
        }
        /// <summary>
        /// The equity, derivatives and integrated tickers each have a parallel pair of settings: a
        /// default portfolio id and a speed. Each is a plain int with no range check, so zero or
        /// negative values are stored as given.
        /// </summary>
        public static int DefaultEquityTickerPortfolio
        {
            get { return _defaultEquityTickerPortfolio; }
            set { _defaultEquityTickerPortfolio = value; }
        }

        public static int EquityTickerSpeed
        {
            get { return _equityTickerSpeed; }
            set { _equityTickerSpeed = value; }
        }

        /// <summary>
        /// This int is stored as given. No unit conversion or minimum is applied here.
        /// </summary>
        public static int MarketWatchScripSearchDelayTime
        {
            get { return _marketWatchScripSearchDelayTime; }
            set { _marketWatchScripSearchDelayTime = value; }
        }

        public static int DefaultDerivativesTickerPortfolio
        {
            get { return _defaultDerivativesTickerPortfolio; }
            set { _defaultDerivativesTickerPortfolio = value; }
        }

        public static int DerivativesTickerSpeed
        {
            get { return _derivativesTickerSpeed; }
            set { _derivativesTickerSpeed = value; }
        }

        public static int DefaultIntegratedTickerPortfolio
        {
            get { return _defaultIntegratedTickerPortfolio; }
            set { _defaultIntegratedTickerPortfolio = value; }
        }

        public static int IntegratedTickerSpeed
        {
            get { return _integratedTickerSpeed; }
            set { _integratedTickerSpeed = value; }
        }

        /// <summary>
        /// The property name ends in "OnOFF", but the backing field is _isSymbolTrendColor.
        /// </summary>
        public static bool IsSymbolTrendColorOnOFF
        {
            get { return _isSymbolTrendColor; }
            set { _isSymbolTrendColor = value; }
        }

        /// <summary>
        /// The settings with the _ForNSEEQ suffix belong together. The segment id is a plain int
        /// with no validation, and the two print flags below change independently of each other.
        /// </summary>
        public static int MarketSegmentID_ForNSEEQ
        {
            get { return _marketSegmentID_ForNSEEQ; }
            set { _marketSegmentID_ForNSEEQ = value; }
        }

        public static bool IsPrintOrderConfirmations_ForNSEEQ
        {
            get { return _isPrintOrderConfirmations_ForNSEEQ; }
            set { _isPrintOrderConfirmations_ForNSEEQ = value; }
        }
        public static bool IsPrintTradeConfirmations_ForNSEEQ
        {
            get { return _isPrintTradeConfirmations_ForNSEEQ; }
            set { _isPrintTradeConfirmations_ForNSEEQ = value; }
        }
        #endregion
    }
}
