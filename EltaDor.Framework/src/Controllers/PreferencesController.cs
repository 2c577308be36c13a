/*
 * Holds the program's preference state as private static fields of a static class. It has five
 * DataTable slots and a long run of bool, int, double, float, string, DateTime and enum values,
 * grouped by a name suffix per segment or per event. Because the class and every field are static,
 * the whole process has exactly one copy of each value, shared by every caller, and nothing in
 * these declarations ties a value to a user or session. Fields without an initializer start at the
 * CLR default: false, 0, null, DateTime.MinValue, or the enum's zero value. Fields with an
 * initializer get their value once, before the class's statics are first used. Being private, the
 * fields can only be read or written by members of PreferencesController, so any change of meaning
 * has to be made there.
 */
using System;
using System.Data;
using static EltaDor.Utility.Enums;

namespace EltaDor.Framework.Controllers
{
#pragma warning disable CA1707,CA1716,CA2100,CA1502
    public static partial class PreferencesController
    {
        #region [  DataTable Fields  ]

        /// <summary>
        /// Each of the five DataTable fields starts as null and stays null until something assigns
        /// a table, so any read of Rows or Columns must check for null first. DataTable is a
        /// reference type, so assigning a table stores a reference to the same object, not a copy.
        /// Edits made through any other reference to that object also show up through this field.
        /// </summary>
        private static DataTable _generalPreferencesTable;
        private static DataTable _orderPreferencesTable;
        private static DataTable _workSpacePreferencesTable;
        /// <summary>
        /// The two detail tables follow the same rule as the three above: they are null at start
        /// and hold a shared reference once set. None of the five declarations gives them a schema,
        /// so their column layout depends entirely on whatever table is assigned.
        /// </summary>
        private static DataTable _otherPreferencesDetailTable;
        private static DataTable _eventPreferencesDetailTable;

        #endregion
        #region [  Fields  ]
        /// <summary>
        /// The explicit "= false" gives the same value the CLR would give an uninitialized bool, so
        /// removing it changes nothing. These are plain static fields with no lock or volatile
        /// marker. Code that writes one on one thread and reads it on another has to supply its own
        /// synchronization if it needs the new value to be seen at once.
        /// </summary>
        private static bool _isShowDataWindow = false;
        private static bool _isShowAllOptionInReports =false;
        /// <summary>
        /// With no initializer this flag starts false, while its neighbour on the next line starts
        /// true. A maintainer comparing defaults should read each line rather than assume a shared
        /// pattern.
        /// </summary>
        private static bool _isShowSingleSecurityInfoOnly;
        private static bool _isDifferentWindowsForGraphTypes = true;
        private static bool _isDataWindowTrendColorBasedOnPrice;
        /// <summary>
        /// Takes its start value from PreferencesConstants.TimeFormat24. If that member is a const,
        /// its value is copied into this assembly at build time, and changing it elsewhere needs a
        /// rebuild here. If it is a static readonly field, its value is read when this class's
        /// static initializers run.
        /// </summary>
        private static string _timeFormat = PreferencesConstants.TimeFormat24;
        /// <summary>
        /// Starts as string.Empty rather than null. A check such as `_openOrderBookWithName.Length
        /// == 0` works at startup here, but the same check on an uninitialized string field such as
        /// _SelectedProClient would throw NullReferenceException.
        /// </summary>
        private static string _openOrderBookWithName = string.Empty;
        private static bool _isBasketTradingOnlineCalculations = true;
        private static bool _isNetPositionwithdata;
        private static bool _isAssetReportwithdata;
# pragma warning disable 659
        /// <summary>
        /// The two grid flags both start true and are fully separate fields. Turning off _showGrid
        /// leaves _FTLiteshowGrid true until it is changed on its own.
        /// </summary>
        private static bool _showGrid = true;
        private static bool _FTLiteshowGrid = true;
        /// <summary>
        /// Starts as an empty string, not null. The periodicity on the next line starts from
        /// ChartPeriodicityConstants.DAILY, whose value lives in that other type.
        /// </summary>
        private static string _preferredExchange = string.Empty;
        private static string _preferredPeriodicity = ChartPeriodicityConstants.DAILY;
        private static bool _preferredMyOrderTrade;
        private static bool _isSortingByClientName;
        private static bool _isCloseAllWindowsOnLogOff;
        private static bool _isMyNetPositionOpen;
        /// <summary>
        /// Starts true, unlike the surrounding bools, which all default to false. A reset that sets
        /// every field in this block to false would therefore change this one's startup behaviour.
        /// </summary>
        private static bool _IsPartialTrade = true;
        private static bool _IsIntegratedNetPosition;
        /// <summary>
        /// The flags with the IVRP prefix are separate bools with no link between them in these
        /// declarations. Enabling one for the net position view does not enable it for the order
        /// book, trade book or client margin fields.
        /// </summary>
        private static bool _IVRPNetPosition;
        private static bool _IVRPOrderBook;
        private static bool _IsIVRClientDashboard;
        private static bool _IVRPTradeBook;
        private static bool _IVRPClientMargin;
        private static bool _isMTMPopupMessage;
        private static bool _IsGetMarketPriceFromService;
        private static bool _IsMessageBarOnlyMyOrder;
        private static bool _IsDynamicUpdateClientMargin;
        private static bool _IsAutoOnlineBackUponlogout;
        private static bool _IsDefaultSecurityAlert;
        private static bool _marketwatchtooltiponsecurityalert;
        private static bool _IsApplyColorandDisplayAlertOnDefaultSecurityAlert;
        private static bool _IsCompleteRowColorOnSecurityAlert;
        private static bool _IsDayHighLowScan;
        private static bool _combinedNPM2MBestLTP;
        private static bool _IsAutoFillLoginIdForPRO;
        /// <summary>
        /// _IsChartSelection and _FTIsChartSelection both start true and are independent. The same
        /// holds for _IsMarketWatchTabWise (true) and _IsMarketWatchOutSide (false). No declaration
        /// stops both members of a pair from being true at once, so any code that treats them as
        /// alternatives decides the order of precedence itself.
        /// </summary>
        private static bool _IsChartSelection = true;
        private static bool _FTIsChartSelection = true;
        private static bool _IsMarketWatchTabWise = true;
        private static bool _IsMarketWatchOutSide;
        private static bool _IsExpiryScripMonthWiseInPortfolio;
        private static bool _IsReportGalleryInsideOutside;
        private static bool _IsdisplayTreeView;
        private static bool _IsBestPriceOrderFormDPH;
        private static bool _PortfolioSelectionOnMarketWatchOpen;
        private static bool _SavePortfolioAutomatic;
        /// <summary>
        /// Has no initializer, so it starts as null, not as an empty string. String comparisons or
        /// Length checks on it need a null test or string.IsNullOrEmpty.
        /// </summary>
        private static string _SelectedProClient;
        private static bool _asmgsmorderAlert;
        private static bool _IsHideScripDescriptionToolTip;
        #region [Fileds for OrderBeeps on Custom Event]
        //1.onOrderErrorEvent
        private static bool _onOrderErrorEventBeep;
        /// <summary>
        /// The first event block gives each event four independent bools: Beep, FlashMessage,
        /// MessageBox and PlaySound. All start false, so at startup no form of notice is switched
        /// on for these events. Turning on several flags for one event is allowed by the
        /// declarations, for example Beep and MessageBox together.
        /// </summary>
        private static bool _onOrderErrorEventFlashMessage;
        private static bool _onOrderErrorEventMessageBox;
        private static bool _onOrderErrorEventPlaySound;
        //2.onOrderConfirmationEvent
        private static bool _onOrderConfirmationEventBeep;
        private static bool _onOrderConfirmationFlashMessage;
        private static bool _onOrderConfirmationMessageBox;
        private static bool _onOrderConfirmationPlaySound;
        //3.OnTradeConfirmationEvent
        private static bool _onTradeConfirmationEventBeep;
        private static bool _onTradeConfirmationFlashMessage;
        private static bool _onTradeConfirmationMessageBox;
        private static bool _onTradeConfirmationPlaySound;
        //4.OnFullyTradeConfirmationEvent
        private static bool _onFullyTradeConfirmationEventBeep;
        /// <summary>
        /// The fully-trade-confirmation group, like the others, uses field names that follow the
        /// event name, with "EventBeep" for the beep flag but plain "FlashMessage" and "MessageBox"
        /// for the rest. A text search for these flags should allow for both spellings.
        /// </summary>
        private static bool _onFullyTradeConfirmationFlashMessage;
        private static bool _onFullyTradeConfirmationMessageBox;

        //5.OnStopLossTriggeredEvent
        private static bool _onStopLossTriggeredEventBeep;
        /// <summary>
        /// Stop-loss-triggered flags follow the same four-flag shape and start false.
        /// </summary>
        private static bool _onStopLossTriggeredFlashMessage;
        private static bool _onStopLossTriggeredMessageBox;
        private static bool _onStopLossTriggeredPlaySound;

        //6.onFrozenOrdersEvent
        private static bool _onFrozenOrdersEventBeep;
        /// <summary>
        /// Frozen-order flags close the first event block. Like the rest, they start false and
        /// change only when assigned.
        /// </summary>
        private static bool _onFrozenOrdersFlashMessage;
        private static bool _onFrozenOrdersMessageBox;
        private static bool _onFrozenOrdersPlaySound;

        //1.onNSEOrderErrorEvent
        private static bool _onNSEOrderErrorEventBeep;
        /// <summary>
        /// Per-exchange event blocks use five bools per event: Beep, FlashMessage,
        /// MessageBoxAutoClose, MessageBoxShow and NotificationMessage. MessageBoxAutoClose and
        /// MessageBoxShow are separate fields, and nothing here makes them exclusive. If both are
        /// true, the code that shows the box decides which wins. In the OrderError group the flash
        /// flag is spelled "EventFlashMessage", while later groups use plain "FlashMessage".
        /// </summary>
        private static bool _onNSEOrderErrorEventFlashMessage;
        private static bool _onNSEOrderErrorEventMessageBoxAutoClose;
        private static bool _onNSEOrderErrorEventMessageBoxShow;
        private static bool _onNSEOrderErrorEventNotificationMessage;

        //2.onNSEOrderConfirmationEvent
        private static bool _onNSEOrderConfirmationEventBeep;
        /// <summary>
        /// The order-confirmation group for the "NSE" prefix repeats the same five-flag shape. All
        /// five start false.
        /// </summary>
        private static bool _onNSEOrderConfirmationFlashMessage;
        private static bool _onNSEOrderConfirmationMessageBoxAutoClose;
        private static bool _onNSEOrderConfirmationMessageBoxShow;
        private static bool _onNSEOrderConfirmationNotificationMessage;


        //3.OnNSETradeConfirmationEvent
        private static bool _onNSETradeConfirmationEventBeep;
        /// <summary>
        /// Each exchange prefix has six event groups, always in this order: OrderError,
        /// OrderConfirmation, TradeConfirmation, FullyTradeConfirmation, StopLossTriggered,
        /// FrozenOrders. Keeping that order when adding a prefix makes the blocks easy to compare
        /// line by line.
        /// </summary>
        private static bool _onNSETradeConfirmationFlashMessage;
        private static bool _onNSETradeConfirmationMessageBoxAutoClose;
        private static bool _onNSETradeConfirmationMessageBoxShow;
        private static bool _onNSETradeConfirmationNotificationMessage;

        //4.OnNSEFullyTradeConfirmationEvenidation
        private static bool _onNSEFullyTradeConfirmationEventBeep;
        private static bool _onNSEFullyTradeConfirmationFlashMessage;
        private static bool _onNSEFullyTradeConfirmationMessageBoxAutoClose;
        private static bool _onNSEFullyTradeConfirmationMessageBoxShow;
        private static bool _onNSEFullyTradeConfirmationNotificationMessage;

        //5.OnNSEStopLossTriggeredEvenidPlaySounf
        private static bool _onNSEStopLossTriggeredEventBeep;
        /// <summary>
        /// Stop-loss flags for this prefix are independent of the "NSEFO", "BSE" and other prefixed
        /// copies below. Setting one exchange's flag has no effect on another's.
        /// </summary>
        private static bool _onNSEStopLossTriggeredFlashMessage;
        private static bool _onNSEStopLossTriggeredMessageBoxAutoClose;
        private static bool _onNSEStopLossTriggeredMessageBoxShow;
        private static bool _onNSEStopLossTriggeredNotificationMessage;

        //6.onNSEFrozenOrdersEvenidPlaySounf
        private static bool _onNSEFrozenOrdersEventBeep;
        private static bool _onNSEFrozenOrdersFlashMessage;
        private static bool _onNSEFrozenOrdersMessageBoxAutoClose;
        private static bool _onNSEFrozenOrdersMessageBoxShow;
        private static bool _onNSEFrozenOrdersNotificationMessage;

        //1.onNSEFOOrderErrorEvent
        private static bool _onNSEFOOrderErrorEventBeep;
        /// <summary>
        /// The "NSEFO" prefix starts a second block with the same six events and five flags per
        /// event, 30 bools in all, every one false at start.
        /// </summary>
        private static bool _onNSEFOOrderErrorEventFlashMessage;
        private static bool _onNSEFOOrderErrorEventMessageBoxAutoClose;
        private static bool _onNSEFOOrderErrorEventMessageBoxShow;
        private static bool _onNSEFOOrderErrorEventNotificationMessage;

        //2.onNSEFOOrderConfirmationEvent
        private static bool _onNSEFOOrderConfirmationEventBeep;
        private static bool _onNSEFOOrderConfirmationFlashMessage;
        private static bool _onNSEFOOrderConfirmationMessageBoxAutoClose;
        private static bool _onNSEFOOrderConfirmationMessageBoxShow;
        private static bool _onNSEFOOrderConfirmationNotificationMessage;


        //3.OnNSEFOTradeConfirmationEvent
        private static bool _onNSEFOTradeConfirmationEventBeep;
        private static bool _onNSEFOTradeConfirmationFlashMessage;
        private static bool _onNSEFOTradeConfirmationMessageBoxAutoClose;
        private static bool _onNSEFOTradeConfirmationMessageBoxShow;
        private static bool _onNSEFOTradeConfirmationNotificationMessage;

        //4.OnNSEFOFullyTradeConfirmationEvent
        private static bool _onNSEFOFullyTradeConfirmationEventBeep;
        /// <summary>
        /// Fully-trade-confirmation flags for "NSEFO", following the same names with the prefix
        /// inserted after "_on".
        /// </summary>
        private static bool _onNSEFOFullyTradeConfirmationFlashMessage;
        private static bool _onNSEFOFullyTradeConfirmationMessageBoxAutoClose;
        private static bool _onNSEFOFullyTradeConfirmationMessageBoxShow;
        private static bool _onNSEFOFullyTradeConfirmationNotificationMessage;

        //5.OnNSEFOStopLossTriggeredEvent
        private static bool _onNSEFOStopLossTriggeredEventBeep;
        private static bool _onNSEFOStopLossTriggeredFlashMessage;
        private static bool _onNSEFOStopLossTriggeredMessageBoxAutoClose;
        private static bool _onNSEFOStopLossTriggeredMessageBoxShow;
        private static bool _onNSEFOStopLossTriggeredNotificationMessage;

        //6.onFOFrozenOrdersEvent
        private static bool _onNSEFOFrozenOrdersEventBeep;
        private static bool _onNSEFOFrozenOrdersFlashMessage;
        private static bool _onNSEFOFrozenOrdersMessageBoxAutoClose;
        private static bool _onNSEFOFrozenOrdersMessageBoxShow;
        private static bool _onNSEFOFrozenOrdersNotificationMessage;

        //1.onBSEOrderErrorEvent
        private static bool _onBSEOrderErrorEventBeep;
        /// <summary>
        /// The "BSE" block mirrors the "NSE" block field for field, so a change to one block's
        /// shape usually needs the same change here to keep the two aligned.
        /// </summary>
        private static bool _onBSEOrderErrorEventFlashMessage;
        private static bool _onBSEOrderErrorEventMessageBoxAutoClose;
        private static bool _onBSEOrderErrorEventMessageBoxShow;
        private static bool _onBSEOrderErrorEventNotificationMessage;

        //2.onBSEOrderConfirmationEvent
        private static bool _onBSEOrderConfirmationEventBeep;
        private static bool _onBSEOrderConfirmationFlashMessage;
        private static bool _onBSEOrderConfirmationMessageBoxAutoClose;
        private static bool _onBSEOrderConfirmationMessageBoxShow;
        private static bool _onBSEOrderConfirmationNotificationMessage;


        //3.OnBSETradeConfirmationEvent
        private static bool _onBSETradeConfirmationEventBeep;
        private static bool _onBSETradeConfirmationFlashMessage;
        private static bool _onBSETradeConfirmationMessageBoxAutoClose;
        private static bool _onBSETradeConfirmationMessageBoxShow;
        private static bool _onBSETradeConfirmationNotificationMessage;

        //4.OnBSEFullyTradeConfirmationEvenidation
        private static bool _onBSEFullyTradeConfirmationEventBeep;
        private static bool _onBSEFullyTradeConfirmationFlashMessage;
        private static bool _onBSEFullyTradeConfirmationMessageBoxAutoClose;
        private static bool _onBSEFullyTradeConfirmationMessageBoxShow;
        private static bool _onBSEFullyTradeConfirmationNotificationMessage;

        //5.OnBSEStopLossTriggeredEvenidPlaySounf
        private static bool _onBSEStopLossTriggeredEventBeep;
        private static bool _onBSEStopLossTriggeredFlashMessage;
        private static bool _onBSEStopLossTriggeredMessageBoxAutoClose;
        private static bool _onBSEStopLossTriggeredMessageBoxShow;
        private static bool _onBSEStopLossTriggeredNotificationMessage;

        //6.onBSEFrozenOrdersEvenidPlaySounf
        private static bool _onBSEFrozenOrdersEventBeep;
        private static bool _onBSEFrozenOrdersFlashMessage;
        private static bool _onBSEFrozenOrdersMessageBoxAutoClose;
        private static bool _onBSEFrozenOrdersMessageBoxShow;
        private static bool _onBSEFrozenOrdersNotificationMessage;


        //1.onBSEFOOrderErrorEvent
        private static bool _onBSEFOOrderErrorEventBeep;
        /// <summary>
        /// The "BSEFO" block follows the same six-event, five-flag layout as the blocks above.
        /// </summary>
        private static bool _onBSEFOOrderErrorEventFlashMessage;
        private static bool _onBSEFOOrderErrorEventMessageBoxAutoClose;
        private static bool _onBSEFOOrderErrorEventMessageBoxShow;
        private static bool _onBSEFOOrderErrorEventNotificationMessage;

        //2.onBSEFOOrderConfirmationEvent
        private static bool _onBSEFOOrderConfirmationEventBeep;
        private static bool _onBSEFOOrderConfirmationFlashMessage;
        private static bool _onBSEFOOrderConfirmationMessageBoxAutoClose;
        private static bool _onBSEFOOrderConfirmationMessageBoxShow;
        private static bool _onBSEFOOrderConfirmationNotificationMessage;


        //3.OnBSEFOTradeConfirmationEvent
        private static bool _onBSEFOTradeConfirmationEventBeep;
        private static bool _onBSEFOTradeConfirmationFlashMessage;
        private static bool _onBSEFOTradeConfirmationMessageBoxAutoClose;
        private static bool _onBSEFOTradeConfirmationMessageBoxShow;
        private static bool _onBSEFOTradeConfirmationNotificationMessage;

        //4.OnBSEFOFullyTradeConfirmationEvent
        private static bool _onBSEFOFullyTradeConfirmationEventBeep;
        private static bool _onBSEFOFullyTradeConfirmationFlashMessage;
        private static bool _onBSEFOFullyTradeConfirmationMessageBoxAutoClose;
        private static bool _onBSEFOFullyTradeConfirmationMessageBoxShow;
        private static bool _onBSEFOFullyTradeConfirmationNotificationMessage;

        //5.OnBSEFOStopLossTriggeredEvent
        private static bool _onBSEFOStopLossTriggeredEventBeep;
        private static bool _onBSEFOStopLossTriggeredFlashMessage;
        private static bool _onBSEFOStopLossTriggeredMessageBoxAutoClose;
        private static bool _onBSEFOStopLossTriggeredMessageBoxShow;
        private static bool _onBSEFOStopLossTriggeredNotificationMessage;

        //6.onBSEFOFrozenOrdersEvent
        private static bool _onBSEFOFrozenOrdersEventBeep;
        private static bool _onBSEFOFrozenOrdersFlashMessage;
        private static bool _onBSEFOFrozenOrdersMessageBoxAutoClose;
        private static bool _onBSEFOFrozenOrdersMessageBoxShow;
        private static bool _onBSEFOFrozenOrdersNotificationMessage;


        //1.onCDNSEOrderErrorEvent
        private static bool _onCDNSEOrderErrorEventBeep;
        /// <summary>
        /// The "CDNSE" block starts here with the same 30-flag layout. Across the nine prefixed
        /// blocks (NSE, NSEFO, BSE, BSEFO, CDNSE, CDBSE, MCX, MCXSX, NCDEX) that comes to 270
        /// bools, all false until assigned.
        /// </summary>
        private static bool _onCDNSEOrderErrorEventFlashMessage;
        private static bool _onCDNSEOrderErrorEventMessageBoxAutoClose;
        private static bool _onCDNSEOrderErrorEventMessageBoxShow;
        private static bool _onCDNSEOrderErrorEventNotificationMessage;

        //2.onCDNSEOrderConfirmationEvent
        private static bool _onCDNSEOrderConfirmationEventBeep;
        private static bool _onCDNSEOrderConfirmationFlashMessage;
        private static bool _onCDNSEOrderConfirmationMessageBoxAutoClose;
        private static bool _onCDNSEOrderConfirmationMessageBoxShow;
        private static bool _onCDNSEOrderConfirmationNotificationMessage;


        //3.OnCDNSETradeConfirmationEvent
        private static bool _onCDNSETradeConfirmationEventBeep;
        private static bool _onCDNSETradeConfirmationFlashMessage;
        private static bool _onCDNSETradeConfirmationMessageBoxAutoClose;
        private static bool _onCDNSETradeConfirmationMessageBoxShow;
        private static bool _onCDNSETradeConfirmationNotificationMessage;

        //4.OnCDNSEFullyTradeConfirmationEvenidation
        private static bool _onCDNSEFullyTradeConfirmationEventBeep;
        private static bool _onCDNSEFullyTradeConfirmationFlashMessage;
        private static bool _onCDNSEFullyTradeConfirmationMessageBoxAutoClose;
        private static bool _onCDNSEFullyTradeConfirmationMessageBoxShow;
        private static bool _onCDNSEFullyTradeConfirmationNotificationMessage;

        //5.OnCDNSEStopLossTriggeredEvenidPlaySounf
        private static bool _onCDNSEStopLossTriggeredEventBeep;
        private static bool _onCDNSEStopLossTriggeredFlashMessage;
        private static bool _onCDNSEStopLossTriggeredMessageBoxAutoClose;
        private static bool _onCDNSEStopLossTriggeredMessageBoxShow;
        private static bool _onCDNSEStopLossTriggeredNotificationMessage;

        //6.onCDNSEFrozenOrdersEvenidPlaySounf
        private static bool _onCDNSEFrozenOrdersEventBeep;
        private static bool _onCDNSEFrozenOrdersFlashMessage;
        private static bool _onCDNSEFrozenOrdersMessageBoxAutoClose;
        private static bool _onCDNSEFrozenOrdersMessageBoxShow;
        private static bool _onCDNSEFrozenOrdersNotificationMessage;

        //1.onCDBSEOrderErrorEvent
        private static bool _onCDBSEOrderErrorEventBeep;
        /// <summary>
        /// The "CDBSE" block uses the same layout as "CDNSE" above.
        /// </summary>
        private static bool _onCDBSEOrderErrorEventFlashMessage;
        private static bool _onCDBSEOrderErrorEventMessageBoxAutoClose;
        private static bool _onCDBSEOrderErrorEventMessageBoxShow;
        private static bool _onCDBSEOrderErrorEventNotificationMessage;

        //2.onCDBSEOrderConfirmationEvent
        private static bool _onCDBSEOrderConfirmationEventBeep;
        private static bool _onCDBSEOrderConfirmationFlashMessage;
        private static bool _onCDBSEOrderConfirmationMessageBoxAutoClose;
        private static bool _onCDBSEOrderConfirmationMessageBoxShow;
        private static bool _onCDBSEOrderConfirmationNotificationMessage;


        //3.OnCDBSETradeConfirmationEvent
        private static bool _onCDBSETradeConfirmationEventBeep;
        private static bool _onCDBSETradeConfirmationFlashMessage;
        private static bool _onCDBSETradeConfirmationMessageBoxAutoClose;
        private static bool _onCDBSETradeConfirmationMessageBoxShow;
        private static bool _onCDBSETradeConfirmationNotificationMessage;

        //4.OnCDBSEFullyTradeConfirmationEvenidation
        private static bool _onCDBSEFullyTradeConfirmationEventBeep;
        private static bool _onCDBSEFullyTradeConfirmationFlashMessage;
        private static bool _onCDBSEFullyTradeConfirmationMessageBoxAutoClose;
        private static bool _onCDBSEFullyTradeConfirmationMessageBoxShow;
        private static bool _onCDBSEFullyTradeConfirmationNotificationMessage;

        //5.OnCDBSEStopLossTriggeredEvenidPlaySounf
        private static bool _onCDBSEStopLossTriggeredEventBeep;
        private static bool _onCDBSEStopLossTriggeredFlashMessage;
        private static bool _onCDBSEStopLossTriggeredMessageBoxAutoClose;
        private static bool _onCDBSEStopLossTriggeredMessageBoxShow;
        private static bool _onCDBSEStopLossTriggeredNotificationMessage;

        //6.onCDBSEFrozenOrdersEvenidPlaySounf
        private static bool _onCDBSEFrozenOrdersEventBeep;
        private static bool _onCDBSEFrozenOrdersFlashMessage;
        private static bool _onCDBSEFrozenOrdersMessageBoxAutoClose;
        private static bool _onCDBSEFrozenOrdersMessageBoxShow;
        private static bool _onCDBSEFrozenOrdersNotificationMessage;



        //1.MCXOrderErrorEvent
        private static bool _onMCXOrderErrorEventBeep;
        /// <summary>
        /// The "MCX" block. Its comments above the fourth, fifth and sixth groups omit the prefix,
        /// but the field names below them all carry "MCX".
        /// </summary>
        private static bool _onMCXOrderErrorEventFlashMessage;
        private static bool _onMCXOrderErrorEventMessageBoxAutoClose;
        private static bool _onMCXOrderErrorEventMessageBoxShow;
        private static bool _onMCXOrderErrorEventNotificationMessage;

        //2.onMCXOrderConfirmationEvent
        private static bool _onMCXOrderConfirmationEventBeep;
        private static bool _onMCXOrderConfirmationFlashMessage;
        private static bool _onMCXOrderConfirmationMessageBoxAutoClose;
        private static bool _onMCXOrderConfirmationMessageBoxShow;
        private static bool _onMCXOrderConfirmationNotificationMessage;


        //3.OnMCXTradeConfirmationEvent
        private static bool _onMCXTradeConfirmationEventBeep;
        private static bool _onMCXTradeConfirmationFlashMessage;
        private static bool _onMCXTradeConfirmationMessageBoxAutoClose;
        private static bool _onMCXTradeConfirmationMessageBoxShow;
        private static bool _onMCXTradeConfirmationNotificationMessage;

        //4.OnFullyTradeConfirmationEvenidation
        private static bool _onMCXFullyTradeConfirmationEventBeep;
        private static bool _onMCXFullyTradeConfirmationFlashMessage;
        private static bool _onMCXFullyTradeConfirmationMessageBoxAutoClose;
        private static bool _onMCXFullyTradeConfirmationMessageBoxShow;
        private static bool _onMCXFullyTradeConfirmationNotificationMessage;

        //5.OnStopLossTriggeredEvenidPlaySounf
        private static bool _onMCXStopLossTriggeredEventBeep;
        private static bool _onMCXStopLossTriggeredFlashMessage;
        private static bool _onMCXStopLossTriggeredMessageBoxAutoClose;
        private static bool _onMCXStopLossTriggeredMessageBoxShow;
        private static bool _onMCXStopLossTriggeredNotificationMessage;

        //6.onFrozenOrdersEvenidPlaySounf
        private static bool _onMCXFrozenOrdersEventBeep;
        private static bool _onMCXFrozenOrdersFlashMessage;
        private static bool _onMCXFrozenOrdersMessageBoxAutoClose;
        private static bool _onMCXFrozenOrdersMessageBoxShow;
        private static bool _onMCXFrozenOrdersNotificationMessage;

        //1.onMCXSXOrderErrorEvent
        private static bool _onMCXSXOrderErrorEventBeep;
        /// <summary>
        /// The "MCXSX" block is separate from "MCX". Values set for one prefix are not shared with
        /// the other.
        /// </summary>
        private static bool _onMCXSXOrderErrorEventFlashMessage;
        private static bool _onMCXSXOrderErrorEventMessageBoxAutoClose;
        private static bool _onMCXSXOrderErrorEventMessageBoxShow;
        private static bool _onMCXSXOrderErrorEventNotificationMessage;

        //2.onMCXSXOrderConfirmationEvent
        private static bool _onMCXSXOrderConfirmationEventBeep;
        private static bool _onMCXSXOrderConfirmationFlashMessage;
        private static bool _onMCXSXOrderConfirmationMessageBoxAutoClose;
        private static bool _onMCXSXOrderConfirmationMessageBoxShow;
        private static bool _onMCXSXOrderConfirmationNotificationMessage;


        //3.OnMCXSXTradeConfirmationEvent
        private static bool _onMCXSXTradeConfirmationEventBeep;
        private static bool _onMCXSXTradeConfirmationFlashMessage;
        private static bool _onMCXSXTradeConfirmationMessageBoxAutoClose;
        private static bool _onMCXSXTradeConfirmationMessageBoxShow;
        private static bool _onMCXSXTradeConfirmationNotificationMessage;

        //4.OnMCXSXFullyTradeConfirmationEvent
        private static bool _onMCXSXFullyTradeConfirmationEventBeep;
        private static bool _onMCXSXFullyTradeConfirmationFlashMessage;
        private static bool _onMCXSXFullyTradeConfirmationMessageBoxAutoClose;
        private static bool _onMCXSXFullyTradeConfirmationMessageBoxShow;
        private static bool _onMCXSXFullyTradeConfirmationNotificationMessage;

        //5.OnMCXSXStopLossTriggeredEvenidPlaySounf
        private static bool _onMCXSXStopLossTriggeredEventBeep;
        private static bool _onMCXSXStopLossTriggeredFlashMessage;
        private static bool _onMCXSXStopLossTriggeredMessageBoxAutoClose;
        private static bool _onMCXSXStopLossTriggeredMessageBoxShow;
        private static bool _onMCXSXStopLossTriggeredNotificationMessage;

        //6.onMCXSXFrozenOrdersEvenidPlaySounf
        private static bool _onMCXSXFrozenOrdersEventBeep;
        private static bool _onMCXSXFrozenOrdersFlashMessage;
        private static bool _onMCXSXFrozenOrdersMessageBoxAutoClose;
        private static bool _onMCXSXFrozenOrdersMessageBoxShow;
        private static bool _onMCXSXFrozenOrdersNotificationMessage;


         //1.NCDEXOrderErrorEvent
        private static bool _onNCDEXOrderErrorEventBeep;
        /// <summary>
        /// The "NCDEX" block completes the nine prefixed event blocks, with the same 30-flag
        /// layout.
        /// </summary>
        private static bool _onNCDEXOrderErrorEventFlashMessage;
        private static bool _onNCDEXOrderErrorEventMessageBoxAutoClose;
        private static bool _onNCDEXOrderErrorEventMessageBoxShow;
        private static bool _onNCDEXOrderErrorEventNotificationMessage;

        //2.NCDEXOrderConfirmationEvent
        private static bool _onNCDEXOrderConfirmationEventBeep;
        private static bool _onNCDEXOrderConfirmationFlashMessage;
        private static bool _onNCDEXOrderConfirmationMessageBoxAutoClose;
        private static bool _onNCDEXOrderConfirmationMessageBoxShow;
        private static bool _onNCDEXOrderConfirmationNotificationMessage;


        //3.OnNCDEXTradeConfirmationEvent
        private static bool _onNCDEXTradeConfirmationEventBeep;
        private static bool _onNCDEXTradeConfirmationFlashMessage;
        private static bool _onNCDEXTradeConfirmationMessageBoxAutoClose;
        private static bool _onNCDEXTradeConfirmationMessageBoxShow;
        private static bool _onNCDEXTradeConfirmationNotificationMessage;

        //4.OnNCDEXFullyTradeConfirmationEventidation
        private static bool _onNCDEXFullyTradeConfirmationEventBeep;
        private static bool _onNCDEXFullyTradeConfirmationFlashMessage;
        private static bool _onNCDEXFullyTradeConfirmationMessageBoxAutoClose;
        private static bool _onNCDEXFullyTradeConfirmationMessageBoxShow;
        private static bool _onNCDEXFullyTradeConfirmationNotificationMessage;

        //5.OnNCDEXStopLossTriggeredEvenidPlaySounf
        private static bool _onNCDEXStopLossTriggeredEventBeep;
        private static bool _onNCDEXStopLossTriggeredFlashMessage;
        private static bool _onNCDEXStopLossTriggeredMessageBoxAutoClose;
        private static bool _onNCDEXStopLossTriggeredMessageBoxShow;
        private static bool _onNCDEXStopLossTriggeredNotificationMessage;

        //6.onNCDEXFrozenOrdersEvenidPlaySounf
        private static bool _onNCDEXFrozenOrdersEventBeep;
        private static bool _onNCDEXFrozenOrdersFlashMessage;
        private static bool _onNCDEXFrozenOrdersMessageBoxAutoClose;
        private static bool _onNCDEXFrozenOrdersMessageBoxShow;
        private static bool _onNCDEXFrozenOrdersNotificationMessage;



        //1.onOfsNSEOrderErrorEvent
        private static bool _onOFSNSEOrderErrorEventBeep;
        /// <summary>
        /// The "OFSNSE" fields (their comments say "Ofs") cover three events: OrderError,
        /// OrderConfirmation and FrozenOrders. Each has the same five flags as the exchange blocks,
        /// starting false.
        /// </summary>
        private static bool _onOFSNSEOrderErrorEventFlashMessage;
        private static bool _onOFSNSEOrderErrorEventMessageBoxAutoClose;
        private static bool _onOFSNSEOrderErrorEventMessageBoxShow;
        private static bool _onOFSNSEOrderErrorEventNotificationMessage;

        //2.onOfsNSEOrderConfirmationEvent
        private static bool _onOFSNSEOrderConfirmationEventBeep;
        private static bool _onOFSNSEOrderConfirmationFlashMessage;
        private static bool _onOFSNSEOrderConfirmationMessageBoxAutoClose;
        private static bool _onOFSNSEOrderConfirmationMessageBoxShow;
        private static bool _onOFSNSEOrderConfirmationNotificationMessage;

        //3.onOfsNSEFrozenOrdersEvenidPlaySounf
        private static bool _onOFSNSEFrozenOrdersEventBeep;
        private static bool _onOFSNSEFrozenOrdersFlashMessage;
        private static bool _onOFSNSEFrozenOrdersMessageBoxAutoClose;
        private static bool _onOFSNSEFrozenOrdersMessageBoxShow;
        private static bool _onOFSNSEFrozenOrdersNotificationMessage;
        

        //1.onSurveiilanceAlertEventBeep
        private static bool _onSurveiilanceAlertEventBeep;
        /// <summary>
        /// The surveillance, market-status and server-message groups use another five-flag shape:
        /// Beep, FlashMessage, MessageBox, PlaySound and NotificationOnTaskbar. They have a single
        /// MessageBox flag rather than the AutoClose/Show pair. "Surveiilance" is the spelling used
        /// in every field name of the group.
        /// </summary>
        private static bool _onSurveiilanceAlertFlashMessage;
        private static bool _onSurveiilanceAlertMessageBox;
        private static bool _onSurveiilanceAlertPlaySound;
        private static bool _onSurveiilanceAlertNotificationOnTaskbar;

        //2.onMarketStatusAlertEventBeep
        private static bool _onMarketStatusAlertEventBeep;
        /// <summary>
        /// Market-status flags follow the same five-flag shape as the surveillance group and start
        /// false.
        /// </summary>
        private static bool _onMarketStatusAlertFlashMessage;
        private static bool _onMarketStatusAlertMessageBox;
        private static bool _onMarketStatusAlertPlaySound;
        private static bool _onMarketStatusAlertNotificationOnTaskbar;

        //1.ServerMessageEventBeep
        private static bool _serverMessageEventBeep;
        /// <summary>
        /// Server-message flags have no "_on" prefix, unlike the event groups above. Searches by
        /// the "_on" pattern will not find them.
        /// </summary>
        private static bool _serverMessageFlashMessage;
        private static bool _serverMessageMessageBox;
        private static bool _serverMessagePlaySound;
        private static bool _serverMessageNotificationOnTaskbar;
         #endregion

        //1.OnAllExchOrderConfirmationEventBeep
        private static bool _onAllExchOrderConfirmationEventBeep;
        /// <summary>
        /// The all-exchange order-confirmation group mixes three bools with two strings. The group
        /// name and user strings have no initializer, so they start as null, and code that joins or
        /// compares them must allow for that.
        /// </summary>
        private static bool _onAllExchOrderConfirmationAutoPopUp;
        private static bool _onAllExchOrderConfirmationNotificationMessage;
        private static string _onAllExchOrderConfirmationGroupName;
        private static string _onAllExchOrderConfirmationUser;

        // 1.OnAllExchTradeConfirmationEventEventBeep
        private static bool _onAllExchTradeConfirmationEventBeep;
        /// <summary>
        /// The trade-confirmation counterpart has the same shape: three bools starting false and
        /// two strings starting null.
        /// </summary>
        private static bool _onAllExchTradeConfirmationAutoPopUp;
        private static bool _onAllExchTradeConfirmationNotificationMessage;
        private static string _onAllExchTradeConfirmationGroupName;
        private static string _onAllExchTradeConfirmationUser;
        /// <summary>
        /// _interestRate starts at 10, while _dividend and _volatility start at 0.0. Code that
        /// divides by _volatility before it is assigned would get infinity or NaN for a double, not
        /// an exception.
        /// </summary>
        private static double _interestRate = 10;
        private static double _dividend;
        private static double _volatility;
        /// <summary>
        /// An int starting at 0. Its name carries no "Is" or "_For" marker, so it holds one
        /// process-wide value.
        /// </summary>
        private static int _UnderlyingPriceOptionCalculator;

        // Order Preferences Values for NSE CM
        private static int _marketSegmentID_ForNSEEQ;
        /// <summary>
        /// In the "NSEEQ" block the print-order, print-trade and MTM-online flags all start true.
        /// The matching "BSEEQ" flags further down start false. For example, at startup
        /// _isPrintOrderConfirmations_ForNSEEQ is true while _isPrintOrderConfirmations_ForBSEEQ is
        /// false.
        /// </summary>
        private static bool _isPrintOrderConfirmations_ForNSEEQ = true;
        private static bool _isPrintTradeConfirmations_ForNSEEQ = true;
        private static bool _isMTMOnlineCalculation_ForNSEEQ = true;
        /// <summary>
        /// Has no segment suffix, so a single value applies wherever it is read, unlike the
        /// per-segment MTM flags around it.
        /// </summary>
        private static bool _isMTMCalculationUsingTouchLine;
        /// <summary>
        /// Margin-or-delivery and validity start from DBConstants.DELIVERY and DBConstants.DAY. If
        /// those members are const, their values are fixed into this assembly at build time.
        /// </summary>
        private static string _marginOrDelivery_ForNSEEQ = DBConstants.DELIVERY;
        private static string _validity_ForNSEEQ = DBConstants.DAY;
        /// <summary>
        /// A fresh order starts true for "NSEEQ", while modification, market order and cancellation
        /// start false. The four are independent bools, so any combination is possible once set.
        /// </summary>
        private static bool _isFreshOrder_ForNSEEQ = true;
        private static bool _isOrderModification_ForNSEEQ;
        private static bool _isMarketOrder_ForNSEEQ;
        private static bool _isOrderCancellation_ForNSEEQ;
        private static bool _isUseMinOrderQty_ForNSEEQ;
        private static bool _isSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEEQ;
        private static bool _isUseDerivativeMinOrder_ForNSEEQ;
        /// <summary>
        /// Starts at 0 and pairs by name with _isUseMinOrderQty_ForNSEEQ above. Both default to
        /// their zero values, so the flag is off and the quantity is 0 until the two are assigned.
        /// </summary>
        private static int _minOrderQty_ForNSEEQ;
        private static bool _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNSEEQ;
        /// <summary>
        /// An int quantity threshold starting at 0. Being a 32-bit int, it holds values up to
        /// 2,147,483,647.
        /// </summary>
        private static int _qtyAlert_ForNSEEQ;
        private static bool _isMarketOrderWithProt_ForNSEEQ;
        /// <summary>
        /// Pairs with the bool on the line above: the bool starts false and this int starts at 0.
        /// </summary>
        private static int _marketOrderWithProt_ForNSEEQ;
        /// <summary>
        /// The percentage is stored as an int, so only whole numbers fit. Assigning a double needs
        /// an explicit cast, which truncates toward zero: (int)2.5 gives 2, and (int)-2.5 gives -2.
        /// </summary>
        private static int _priceAlertPercentage_ForNSEEQ;
        /// <summary>
        /// The value alert is a double, unlike the int percentage fields beside it, so it can hold
        /// fractions such as 1500.75.
        /// </summary>
        private static double _valueAlert_ForNSEEQ;
        private static int _theoreticalAlertPercentage_ForNSEEQ;        
        /// <summary>
        /// Starts as the literal "NONE" rather than null. Reads before any assignment return that
        /// text. String comparison in C# with == is ordinal and case-sensitive, so "none" would not
        /// match.
        /// </summary>
        private static string _proOrCli_ForNSEEQ = "NONE";
        private static bool _isRetainLastClientID_ForNSEEQ;
        private static bool _isPrefixWithClientID_ForNSEEQ;
        /// <summary>
        /// The prefix, scrip-code prefix, last client ID and remarks strings for "NSEEQ" all have
        /// no initializer and start null.
        /// </summary>
        private static string _prefixClientIDWith_ForNSEEQ;
        private static string _scripCodePrefix_ForNSEEQ;
        private static bool _isRetainUserRemarks_ForNSEEQ;
        private static string _retainLastclientID_ForNSEEQ;
        private static string _retainUserRemarks_ForNSEEQ;
        private static bool _isCtrlCaptionRequired_ForNSEEQ;
        /// <summary>
        /// Carries the suffix "_ForNEPSEEQ", set apart from the "_ForNSEEQ" flag above it. It is a
        /// separate bool that starts false.
        /// </summary>
        private static bool _isCtrlCaptionRequired_ForNEPSEEQ;
        private static string _dealerType_ForNSEEQ;
        private static bool _isFullParticipant_ForNSEEQ;
        private static string _orderCategory_ForNSEEQ;
        /// <summary>
        /// Has no segment suffix, so one value covers every segment that reads it.
        /// </summary>
        private static bool _isAutoOrderFormClose;
        private static bool _isOrderDetails_ForNSEEQ;

        /// <summary>
        /// Order-details flags for "CDNSE", "CDBSE" and "MCXSX", each starting false.
        /// </summary>
        private static bool _isOrderDetails_ForCDNSE;
        private static bool _isOrderDetails_ForCDBSE;
        private static bool _isOrderDetails_ForMCXSX;

        /// <summary>
        /// Order-category strings for seven segments, all starting null. The "NSEFO" counterpart
        /// further down is spelled _ordercategory_ForNSEFO with a lowercase "c", so a search for
        /// "_orderCategory_" will not find it.
        /// </summary>
        private static string _orderCategory_ForCDNSE;
        private static string _orderCategory_ForCDBSE;
        private static string _orderCategory_ForMCX;
        private static string _orderCategory_ForCOMNSE;
        private static string _orderCategory_ForCOMBSE;
        private static string _orderCategory_ForMCXSX;
        private static string _orderCategory_ForNCDEX;

        /// <summary>
        /// A bool that pairs by name with the int _DisclosedQtyNSEEQ below. The bool starts false
        /// and the int starts at 0.
        /// </summary>
        private static bool _IsDiscloseQty_ForNSEEQ;
        /// <summary>
        /// The skip-client flags for retaining the last client ID come one per segment. Eleven are
        /// listed here, and "OFSNSE" has its own further down. All start false and each changes on
        /// its own.
        /// </summary>
        private static bool _isSkipClientforRetainlastClient_ForNSEEQ;
        private static bool _isSkipClientforRetainlastClient_ForNSEFO;
        private static bool _isSkipClientforRetainlastClient_ForBSEEQ;
        private static bool _isSkipClientforRetainlastClient_ForBSEFO;
        private static bool _isSkipClientforRetainlastClient_ForCDNSE;
        private static bool _isSkipClientforRetainlastClient_ForCDBSE;
        private static bool _isSkipClientforRetainlastClient_ForMCX;
        private static bool _isSkipClientforRetainlastClient_ForCOMNSE;
        private static bool _isSkipClientforRetainlastClient_ForCOMBSE;
        private static bool _isSkipClientforRetainlastClient_ForMCXSX;
        private static bool _isSkipClientforRetainlastClient_ForNCDEX;
        /// <summary>
        /// Disclosed-quantity ints drop the "_For" marker and put the segment right after the name,
        /// for example _DisclosedQtyNSEEQ, _DisclosedQtyFOBSE and _DisclosedQtyFONSE. Searches by
        /// the "_For" pattern miss them.
        /// </summary>
        private static int _DisclosedQtyNSEEQ;
        /// <summary>
        /// Skip-tab flags, one per segment, grouped with their suffix after an underscore rather
        /// than after "_For". All start false.
        /// </summary>
        private static bool _IsSkipTabRequired_NSEEQ;
        private static bool _IsSkipTabRequired_BSEEQ;
        private static bool _IsSkipTabRequired_NSEFO;
        private static bool _IsSkipTabRequired_BSEFO;

        private static bool _IsSkipTabRequired_CDNSE;
        private static bool _IsSkipTabRequired_CDBSE;
        private static bool _IsSkipTabRequired_MCXSX;
        private static bool _IsSkipTabRequired_MCX;
        private static bool _IsSkipTabRequired_COMNSE;
        private static bool _IsSkipTabRequired_COMBSE;
        private static bool _IsSkipTabRequired_NCDEX;

        /// <summary>
        /// One-touch smart SL modify flags cover the same eleven suffixes as the skip-tab group,
        /// each starting false.
        /// </summary>
        private static bool _IsOneTouchSmartSLModify_NSEEQ;
        private static bool _IsOneTouchSmartSLModify_BSEEQ;
        private static bool _IsOneTouchSmartSLModify_NSEFO;
        private static bool _IsOneTouchSmartSLModify_BSEFO;
        private static bool _IsOneTouchSmartSLModify_CDNSE;
        private static bool _IsOneTouchSmartSLModify_CDBSE;
        private static bool _IsOneTouchSmartSLModify_MCXSX;
        private static bool _IsOneTouchSmartSLModify_MCX;
        private static bool _IsOneTouchSmartSLModify_COMNSE;
        private static bool _IsOneTouchSmartSLModify_COMBSE;
        private static bool _IsOneTouchSmartSLModify_NCDEX;



        /// <summary>
        /// Order-slicing flags follow the same eleven suffixes. Each is a bool starting false, with
        /// no quantity value declared next to it.
        /// </summary>
        private static bool _IsOrderSlicingMaxSingleOrderQty_NSEEQ;
        private static bool _IsOrderSlicingMaxSingleOrderQty_BSEEQ;
        private static bool _IsOrderSlicingMaxSingleOrderQty_NSEFO;
        private static bool _IsOrderSlicingMaxSingleOrderQty_BSEFO;
        private static bool _IsOrderSlicingMaxSingleOrderQty_CDNSE;
        private static bool _IsOrderSlicingMaxSingleOrderQty_CDBSE;
        private static bool _IsOrderSlicingMaxSingleOrderQty_MCXSX;
        private static bool _IsOrderSlicingMaxSingleOrderQty_MCX;
        private static bool _IsOrderSlicingMaxSingleOrderQty_COMNSE;
        private static bool _IsOrderSlicingMaxSingleOrderQty_COMBSE;
        private static bool _IsOrderSlicingMaxSingleOrderQty_NCDEX;

        // Order Preferences Values for NSE CM OFS
        private static int _marketSegmentID_ForOFSNSE;
        /// <summary>
        /// The "OFSNSE" block: print-order confirmations and fresh order start true,
        /// margin-or-delivery and validity start from the same DBConstants members as "NSEEQ", and
        /// the remaining flags start false or 0.
        /// </summary>
        private static bool _isPrintOrderConfirmations_ForOFSNSE = true;
        private static string _marginOrDelivery_ForOFSNSE = DBConstants.DELIVERY;
        private static string _validity_ForOFSNSE = DBConstants.DAY;
        private static bool _isFreshOrder_ForOFSNSE = true;
        private static bool _isOrderDetails_ForOFSNSE;
        private static bool _isOrderModification_ForOFSNSE;
        private static bool _isMarketOrder_ForOFSNSE;
        private static bool _isOrderCancellation_ForOFSNSE;
        private static bool _isUseMinOrderQty_ForOFSNSE;
        private static bool _isSetDefaultButtonAsYesForOrdersAlertMsg_ForOFSNSE;
        private static bool _isUseDerivativeMinOrder_ForOFSNSE;
        private static int _minOrderQty_ForOFSNSE;
        private static bool _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForOFSNSE;
        private static int _qtyAlert_ForOFSNSE;
        private static bool _isMarketOrderWithProt_ForOFSNSE;
        private static int _marketOrderWithProt_ForOFSNSE;
        private static int _priceAlertPercentage_ForOFSNSE;
        private static double _valueAlert_ForOFSNSE;
        private static int _theoreticalAlertPercentage_ForOFSNSE;
        /// <summary>
        /// Starts as "NONE", matching the other proOrCli fields. Its string neighbours start null.
        /// </summary>
        private static string _proOrCli_ForOFSNSE = "NONE";
        private static bool _isRetainLastClientID_ForOFSNSE;
        private static bool _isPrefixWithClientID_ForOFSNSE;
        private static string _prefixClientIDWith_ForOFSNSE;
        private static string _scripCodePrefix_ForOFSNSE;
        private static bool _isRetainUserRemarks_ForOFSNSE;
        private static string _retainLastclientID_ForOFSNSE;
        private static bool _isCtrlCaptionRequired_ForOFSNSE;
        private static string _dealerType_ForOFSNSE;
        private static bool _isFullParticipant_ForOFSNSE;
        private static string _orderCategory_ForOFSNSE;
        /// <summary>
        /// The ban-scrip alert flag for "OFSNSE" starts false. The other segments' copies are
        /// declared further down.
        /// </summary>
        private static bool _isAlertBanScrip_ForOFSNSE;
        private static bool _isSkipClientforRetainlastClient_ForOFSNSE;        
        private static bool _IsSkipTabRequired_OFSNSE;
        /// <summary>
        /// The retained-remarks string for "OFSNSE" has no initializer and starts null.
        /// </summary>
        private static string _retainUserRemarks_ForOFSNSE;

        //Order Preferences Values for MCX Seg
        private static bool _isFullParticipant_ForMCXSX;
        //Order Preferences Values for COMNSE Seg
        private static bool _isFullParticipant_ForCOMNSE;
        //Order Preferences Values for COMBSE Seg
        private static bool _isFullParticipant_ForCOMBSE;
        #region Fileds for Other Preferences
        /// <summary>
        /// Other preferences: _isIndexViewAboveAll starts true, while the theme, quick chart and
        /// profile picture flags start false.
        /// </summary>
        private static bool _isWindowsTheme;
        private static bool _IsQuickChart;
        private static bool _isIndexViewAboveAll = true;
        private static bool _isShowProfilePicture;
        #endregion

        #region Order Preferences Values for NSEFO and other Segments
        /// <summary>
        /// Starts true. It has no segment suffix, so one value is shared everywhere it is read.
        /// </summary>
        private static bool _isSymbolTrendColor = true;

        #region Fileds for Order Preferences Values for WorkSpace
        /// <summary>
        /// The portfolio ID starts at 0. The flags below it for server-side portfolios, broker
        /// selection, login and market picture all start false.
        /// </summary>
        private static int _portfolioID;
        private static bool _serversideportfolio;
        private static bool _defaultCPBrokerSelectionAsBlank;
        private static bool _removeblankcobroker;
        private static bool _LoginwithlastloginId;
        private static bool _openMarketPicture;
        private static bool _OnDoubleClickOpenderivativeChain;
        private static bool _isApplicationNotification;
        /// <summary>
        /// Last of the workspace flags, a bool starting false.
        /// </summary>
        private static bool _isSqrOffPositionWithoutBulkOrder;
        #endregion
        #region Order Preferences Values for Other Preferences
        /// <summary>
        /// Two independent include flags that both start false, so both may be set at once.
        /// </summary>
        private static bool _isIncludeUnderlying;
        private static bool _isIncludeOther;
        #endregion

        //Order Preferences Values for FONSE
        private static int _marketSegmentID_ForNSEFO;
        //Order Preferences Values for CDNSE
        private static int _marketSegmentID_ForCDNSE;
        //Order Preferences Values for CDBSE
        private static int _marketSegmentID_ForCDBSE;
        //Order Preferences Values for MCXSX
        private static int _marketSegmentID_ForMCXSX;
        /// <summary>
        /// "NSEFO", "CDNSE", "CDBSE" and "MCXSX" start with print-order, print-trade and MTM-online
        /// set to true, like "NSEEQ". The "BSEEQ", "BSEFO", "NCDEX", "COMNSE" and "COMBSE" copies
        /// start false.
        /// </summary>
        private static bool _isPrintOrderConfirmations_ForNSEFO = true ;
        private static bool _isPrintOrderConfirmations_ForCDNSE = true;
        private static bool _isPrintOrderConfirmations_ForCDBSE = true;
        private static bool _isPrintOrderConfirmations_ForMCXSX = true;
        private static bool _isPrintTradeConfirmations_ForNSEFO = true;
        private static bool _isPrintTradeConfirmations_ForCDNSE = true;
        private static bool _isPrintTradeConfirmations_ForCDBSE = true;
        private static bool _isPrintTradeConfirmations_ForMCXSX = true;
        private static bool _isMTMOnlineCalculation_ForNSEFO = true ;
        private static bool _isMTMOnlineCalculation_ForCDNSE = true;
        private static bool _isMTMOnlineCalculation_ForCDBSE = true;
        private static bool _isMTMOnlineCalculation_ForMCXSX = true;

        /// <summary>
        /// Margin-or-delivery for these four segments starts at DBConstants.DELIVERY and validity
        /// at DBConstants.DAY. The same is true for "NSEEQ" and "OFSNSE".
        /// </summary>
        private static string _marginOrDelivery_ForNSEFO = DBConstants.DELIVERY ;
        private static string _validity_ForNSEFO = DBConstants.DAY ;
        private static string _marginOrDelivery_ForCDNSE = DBConstants.DELIVERY;
        private static string _marginOrDelivery_ForCDBSE = DBConstants.DELIVERY;
        private static string _marginOrDelivery_ForMCXSX = DBConstants.DELIVERY;
        private static string _validity_ForCDNSE = DBConstants.DAY ;
        private static string _validity_ForCDBSE = DBConstants.DAY;
        private static string _validity_ForMCXSX = DBConstants.DAY;
        /// <summary>
        /// Explicitly false, while the fresh-order flags for "CDNSE", "CDBSE" and "MCXSX" on the
        /// next lines start true. At startup, _isFreshOrder_ForNSEFO is false and
        /// _isFreshOrder_ForCDNSE is true.
        /// </summary>
        private static bool _isFreshOrder_ForNSEFO = false;
        private static bool _isFreshOrder_ForCDNSE = true;
        private static bool _isFreshOrder_ForCDBSE = true;
        private static bool _isFreshOrder_ForMCXSX = true;
        private static bool _isOrderModification_ForNSEFO;
        private static bool _isOrderModification_ForCDNSE;
        private static bool _isOrderModification_ForCDBSE;
        private static bool _isOrderModification_ForMCXSX;
        private static bool _isMarketOrder_ForNSEFO;
        private static bool _isMarketOrder_ForCDNSE;
        private static bool _isMarketOrder_ForCDBSE;
        private static bool _isMarketOrder_ForMCXSX;
        private static bool _isOrderCancellation_ForNSEFO;
        private static bool _isOrderCancellation_ForCDNSE;
        private static bool _isOrderCancellation_ForCDBSE;
        private static bool _isOrderCancellation_ForMCXSX;
        private static bool _isUseMinOrderQty_ForNSEFO ;
        private static bool _isUseMinOrderQty_ForCDNSE;
        private static bool _isUseMinOrderQty_ForCDBSE;
        private static bool _isUseMinOrderQty_ForMCXSX;
        private static bool _isSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEFO ;
        private static bool _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCDNSE;
        private static bool _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCDBSE;
        private static bool _isSetDefaultButtonAsYesForOrdersAlertMsg_ForMCXSX;
        private static bool _isUseDerivativeMinOrder_ForNSEFO;
        private static bool _isUseDerivativeMinOrder_ForCDNSE;
        private static bool _isUseDerivativeMinOrder_ForCDBSE;
        private static bool _isUseDerivativeMinOrder_ForMCXSX;
        /// <summary>
        /// Only the "NSEFO" minimum order quantity is declared here. The "CDNSE", "CDBSE" and
        /// "MCXSX" ones come further down. Where a field is declared has no effect on its value,
        /// since each has its own default.
        /// </summary>
        private static int _minOrderQty_ForNSEFO ;
        private static bool _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNSEFO;
        private static bool _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCDNSE;
        private static bool _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCDBSE;
        private static bool _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForMCXSX;
        private static int _qtyAlert_ForNSEFO;
        private static int _qtyAlert_ForCDNSE;
        private static int _qtyAlert_ForCDBSE;
        private static int _qtyAlert_ForMCXSX;
        private static bool _isMarketOrderWithProt_ForNSEFO;
        private static bool _isMarketOrderWithProt_ForCDNSE;
        private static bool _isMarketOrderWithProt_ForCDBSE;
        private static bool _isMarketOrderWithProt_ForMCXSX;
        private static int _marketOrderWithProt_ForNSEFO;
        private static int _marketOrderWithProt_ForCDNSE;
        private static int _marketOrderWithProt_ForCDBSE;
        private static int _marketOrderWithProt_ForMCXSX;
        private static int _priceAlertPercentage_ForNSEFO;
        private static int _priceAlertPercentage_ForCDNSE;
        private static int _priceAlertPercentage_ForCDBSE;
        private static int _priceAlertPercentage_ForMCXSX;
        private static double _valueAlert_ForNSEFO;
        private static double _valueAlert_ForCDNSE;
        private static double _valueAlert_ForCDBSE;
        private static double _valueAlert_ForMCXSX;
        /// <summary>
        /// _valueAlert_ForMCXSX, _valueAlert_ForMCXSXEQ and _valueAlert_ForMCXSXFO are three
        /// separate doubles, all starting at 0.0. Setting one leaves the other two unchanged.
        /// </summary>
        private static double _valueAlert_ForMCXSXEQ;
        private static double _valueAlert_ForMCXSXFO;
        private static int _theoreticalAlertPercentage_ForNSEFO;
        private static int _theoreticalAlertPercentage_ForCDNSE;
        private static int _theoreticalAlertPercentage_ForCDBSE;
        private static int _theoreticalAlertPercentage_ForMCXSX;        
        /// <summary>
        /// The four proOrCli strings here all start as "NONE", while the prefix and remarks strings
        /// that follow start null.
        /// </summary>
        private static string _proOrCli_ForNSEFO = "NONE";
        private static string _proOrCli_ForCDNSE = "NONE";
        private static string _proOrCli_ForCDBSE = "NONE";
        private static string _proOrCli_ForMCXSX = "NONE";
        private static bool _isRetainLastClientID_ForNSEFO ;
        private static bool _isRetainLastClientID_ForCDNSE ;
        private static bool _isRetainLastClientID_ForCDBSE ;
        private static bool _isRetainLastClientID_ForMCXSX ;
        private static bool _isPrefixWithClientID_ForNSEFO ;
        private static bool _isPrefixWithClientID_ForCDNSE ;
        private static bool _isPrefixWithClientID_ForCDBSE ;
        private static bool _isPrefixWithClientID_ForMCXSX ;
        private static string _prefixClientIDWith_ForNSEFO ;
        private static string _prefixClientIDWith_ForCDNSE ;
        private static string _prefixClientIDWith_ForCDBSE ;
        private static string _prefixClientIDWith_ForMCXSX ;
        private static string _scripCodePrefix_ForNSEFO;
        private static string _scripCodePrefix_ForCDNSE;
        private static string _scripCodePrefix_ForCDBSE;
        private static string _scripCodePrefix_ForMCXSX;
        private static bool _isRetainUserRemarks_ForNSEFO ;
        private static bool _isRetainUserRemarks_ForCDNSE ;
        private static bool _isRetainUserRemarks_ForCDBSE ;
        private static bool _isRetainUserRemarks_ForMCXSX ;
        private static string _retainLastclientID_ForNSEFO ;
        private static string _retainLastclientID_ForCDNSE ;
        private static string _retainLastclientID_ForCDBSE ;
        private static string _retainLastclientID_ForMCXSX ;
        private static string _retainUserRemarks_ForNSEFO ;
        private static string _retainUserRemarks_ForCDNSE ;
        private static string _retainUserRemarks_ForCDBSE ;
        private static string _retainUserRemarks_ForMCXSX ;
        /// <summary>
        /// The control-caption flags for these four segments start false. Like the rest, each is
        /// changed on its own.
        /// </summary>
        private static bool _isCtrlCaptionRequired_ForNSEFO ;
        private static bool _isCtrlCaptionRequired_ForCDNSE ;
        private static bool _isCtrlCaptionRequired_ForCDBSE ;
        private static bool _isCtrlCaptionRequired_ForMCXSX ;
        //Order Preferences Values for NCDEX Seg
        private static bool _isFullParticipant_ForNCDEX ;
        //Order Preferences Values for MCX Seg
        private static bool _isFullParticipant_ForMCX ;
       
        /// <summary>
        /// Minimum order quantities for "CDNSE", "CDBSE" and "MCXSX" start at 0.
        /// </summary>
        private static int _minOrderQty_ForCDNSE;
        private static int _minOrderQty_ForCDBSE;
        private static int _minOrderQty_ForMCXSX;

        /// <summary>
        /// Dealer-type strings start null. _isFullParticipant_ForNSEFO and _isOrderDetails_ForNSEFO
        /// start false.
        /// </summary>
        private static string _dealerType_ForNSEFO;
        private static string _dealerType_ForCDNSE;
        private static string _dealerType_ForCDBSE;
        private static string _dealerType_ForMCXSX;
        private static bool _isFullParticipant_ForNSEFO;
        private static bool _isOrderDetails_ForNSEFO;
        /// <summary>
        /// Spelled with a lowercase "c", unlike the other _orderCategory_ fields. Code must use
        /// this exact name, and it starts null.
        /// </summary>
        private static string _ordercategory_ForNSEFO;
        #endregion

        //default IntNetPos value
        private static bool _isIntNetPos = false;

        // Order Preferences Values BSE CM
        private static int _marketSegmentID_ForBSEEQ;
        /// <summary>
        /// In the "BSEEQ" block the print-order, print-trade, MTM-online and fresh-order flags have
        /// no initializer and start false, the opposite of the "NSEEQ" defaults. Only
        /// margin-or-delivery gets a start value, DBConstants.DELIVERY.
        /// </summary>
        private static bool _isPrintOrderConfirmations_ForBSEEQ ;
        private static bool _isPrintTradeConfirmations_ForBSEEQ ;
        private static bool _isMTMOnlineCalculation_ForBSEEQ ;
        private static string _marginOrDelivery_ForBSEEQ = DBConstants.DELIVERY;
        private static bool _isFreshOrder_ForBSEEQ ;
        private static bool _isOrderModification_ForBSEEQ;
        private static bool _isMarketOrder_ForBSEEQ;
        private static bool _isOrderCancellation_ForBSEEQ;
        private static bool _isUseMinOrderQty_ForBSEEQ;
        private static bool _isSetDefaultButtonAsYesForOrdersAlertMsg_ForBSEEQ;
        private static bool _isUseDerivativeMinOrder_ForBSEEQ;
        private static int _minOrderQty_ForBSEEQ;
        private static bool _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForBSEEQ;
        private static int _qtyAlert_ForBSEEQ;
        private static bool _isMarketOrderWithProt_ForBSEEQ;
        private static int _marketOrderWithProt_ForBSEEQ;
        private static int _priceAlertPercentage_ForBSEEQ;
        private static double _valueAlert_ForBSEEQ;
        private static int _theoreticalAlertPercentage_ForBSEEQ;
        /// <summary>
        /// Starts as "NONE", like the proOrCli fields of the other segments.
        /// </summary>
        private static string _proOrCli_ForBSEEQ = "NONE";
        private static bool _isRetainLastClientID_ForBSEEQ;
        private static bool _isPrefixWithClientID_ForBSEEQ;
        private static string _prefixClientIDWith_ForBSEEQ;
        private static string _scripCodePrefix_ForBSEEQ;
        /// <summary>
        /// The "AlertMsgT" flags are declared for "BSEEQ" and "NSEEQ" next to each other in this
        /// block. Both start false.
        /// </summary>
        private static bool _isAlertMsgT_ForBSEEQ;
        private static bool _isAlertMsgT_ForNSEEQ;
        private static bool _isRetainUserRemarks_ForBSEEQ;
        private static string _retainLastclientID_ForBSEEQ;
        private static string _retainUserRemarks_ForBSEEQ;
        private static bool _isCtrlCaptionRequired_ForBSEEQ;
        private static string _dealerType_ForBSEEQ;
        private static bool _isFullParticipant_ForBSEEQ;
        /// <summary>
        /// The full-participant flags for "CDBSE" and "CDNSE" sit inside the "BSEEQ" block. Their
        /// position has no effect on them, and both start false.
        /// </summary>
        private static bool _isFullParticipant_ForCDBSE ;
        private static bool _isFullParticipant_ForCDNSE ;
        private static bool _isOrderDetails_ForBSEEQ;
        private static string _orderCategory_ForBSEEQ;
        /// <summary>
        /// The "BSEEQ" validity has no initializer and starts null, while the "NSEEQ" validity
        /// starts at DBConstants.DAY. Code that reads validity per segment must be ready for null
        /// here.
        /// </summary>
        private static string _validity_ForBSEEQ;

        private static bool _IsDiscloseQty_ForBSEEQ ;
        /// <summary>
        /// The ban-scrip alert flags use "_ForFONSE" and "_ForFOBSE" for two of the segments, which
        /// reverses the order of "_ForNSEFO" and "_ForBSEFO" used elsewhere. All start false.
        /// </summary>
        private static bool _isAlertBanScrip_ForNSEEQ ;
        private static bool _isAlertBanScrip_ForBSEEQ;
        private static bool _isAlertBanScrip_ForFONSE ;
        private static bool _isAlertBanScrip_ForFOBSE;
        
        private static bool _isAlertBanScrip_ForCDBSE;
        private static bool _isAlertBanScrip_ForCDNSE;
        private static bool _isAlertBanScrip_ForMCXSX;
        private static bool _isAlertBanScrip_ForMCX;
        private static bool _isAlertBanScrip_ForCOMNSE;
        private static bool _isAlertBanScrip_ForCOMBSE;
        private static bool _isAlertBanScrip_ForNCDEX;

        /// <summary>
        /// An int starting at 0, pairing by name with _IsDiscloseQty_ForBSEEQ above.
        /// </summary>
        private static int _DisclosedQtyBSEEQ;

        /// <summary>
        /// Skip-trading-account flags for nine suffixes, each starting false.
        /// </summary>
        private static bool _IsSkipTradingAcc_ForNSEFO;
        private static bool _IsSkipTradingAcc_ForBSEFO;
        private static bool _IsSkipTradingAcc_ForCDNSE;
        private static bool _IsSkipTradingAcc_ForCDBSE;
        private static bool _IsSkipTradingAcc_ForMCXSX;
        private static bool _IsSkipTradingAcc_ForMCX;
        private static bool _IsSkipTradingAcc_ForCOMNSE;
        private static bool _IsSkipTradingAcc_ForCOMBSE;
        private static bool _IsSkipTradingAcc_ForNCDEX;

        /// <summary>
        /// The "BSEFO" block matches the "BSEEQ" defaults: its bools start false,
        /// margin-or-delivery starts at DBConstants.DELIVERY, proOrCli starts as "NONE", and
        /// validity and the other strings start null.
        /// </summary>
        private static int _marketSegmentID_ForBSEFO;
        private static bool _isPrintOrderConfirmations_ForBSEFO ;
        private static bool _isPrintTradeConfirmations_ForBSEFO ;
        private static bool _isMTMOnlineCalculation_ForBSEFO ;
        private static string _marginOrDelivery_ForBSEFO = DBConstants.DELIVERY;
        private static bool _isFreshOrder_ForBSEFO ;
        private static bool _isOrderModification_ForBSEFO;
        private static bool _isMarketOrder_ForBSEFO;
        private static bool _isOrderCancellation_ForBSEFO;
        private static bool _isUseMinOrderQty_ForBSEFO;
        private static bool _isSetDefaultButtonAsYesForOrdersAlertMsg_ForBSEFO;
        private static bool _isUseDerivativeMinOrder_ForBSEFO;
        private static int _minOrderQty_ForBSEFO;
        private static bool _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForBSEFO;
        private static int _qtyAlert_ForBSEFO;
        private static bool _isMarketOrderWithProt_ForBSEFO;
        private static int _marketOrderWithProt_ForBSEFO;
        private static int _priceAlertPercentage_ForBSEFO;
        private static double _valueAlert_ForBSEFO;
        private static int _theoreticalAlertPercentage_ForBSEFO;
        private static string _proOrCli_ForBSEFO = "NONE";
        private static bool _isRetainLastClientID_ForBSEFO;
        private static bool _isPrefixWithClientID_ForBSEFO;
        private static string _prefixClientIDWith_ForBSEFO;
        private static string _scripCodePrefix_ForBSEFO;
        private static bool _isRetainUserRemarks_ForBSEFO;
        private static string _retainLastclientID_ForBSEFO;
        private static string _retainUserRemarks_ForBSEFO;
        private static bool _isCtrlCaptionRequired_ForBSEFO;
        private static string _dealerType_ForBSEFO;
        private static bool _isFullParticipant_ForBSEFO;
        private static bool _isOrderDetails_ForBSEFO;
        private static string _orderCategory_ForBSEFO;
        /// <summary>
        /// Starts null, like the "BSEEQ" validity.
        /// </summary>
        private static string _validity_ForBSEFO;

        /// <summary>
        /// "MCX" and "NCDEX" margin-or-delivery start at DBConstants.DELIVERY, while "COMNSE" and
        /// "COMBSE" have no initializer and start null.
        /// </summary>
        private static string _marginOrDelivery_ForMCX = DBConstants.DELIVERY;
        private static string _marginOrDelivery_ForCOMNSE;
        private static string _marginOrDelivery_ForCOMBSE;
        private static string _marginOrDelivery_ForNCDEX = DBConstants.DELIVERY;

        /// <summary>
        /// _DisclosedQtyFOBSE starts at 0 and _isSmartSauda starts false. The second has no segment
        /// suffix.
        /// </summary>
        private static int _DisclosedQtyFOBSE;
        private static bool _isSmartSauda;


        /// <summary>
        /// In the "NCDEX" block every bool starts false, proOrCli starts as "NONE", and validity
        /// and the other strings start null.
        /// </summary>
        private static int _marketSegmentID_ForNCDEX;
        private static bool _isPrintOrderConfirmations_ForNCDEX ;
        private static bool _isPrintTradeConfirmations_ForNCDEX;
        private static bool _isMTMOnlineCalculation_ForNCDEX;
        private static bool _isFreshOrder_ForNCDEX;
        private static bool _isOrderModification_ForNCDEX;
        private static bool _isMarketOrder_ForNCDEX;
        private static bool _isOrderCancellation_ForNCDEX;
        private static bool _isUseMinOrderQty_ForNCDEX;
        private static bool _isSetDefaultButtonAsYesForOrdersAlertMsg_ForNCDEX;
        private static bool _isUseDerivativeMinOrder_ForNCDEX;
        private static int _minOrderQty_ForNCDEX;
        private static bool _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNCDEX;
        private static int _qtyAlert_ForNCDEX;
        private static bool _isMarketOrderWithProt_ForNCDEX;
        private static int _marketOrderWithProt_ForNCDEX;
        private static int _priceAlertPercentage_ForNCDEX;
        private static double _valueAlert_ForNCDEX;
        /// <summary>
        /// A lot flag declared for "NCDEX", starting false. The "MCX", "COMNSE" and "COMBSE" blocks
        /// pair their lot flag with a weight flag.
        /// </summary>
        private static bool _isLot_ForNCDEX;
        private static int _theoreticalAlertPercentage_ForNCDEX;
        private static string _proOrCli_ForNCDEX = "NONE";
        private static bool _isRetainLastClientID_ForNCDEX;
        private static bool _isPrefixWithClientID_ForNCDEX;
        private static string _prefixClientIDWith_ForNCDEX;
        private static string _scripCodePrefix_ForNCDEX;
        private static bool _isRetainUserRemarks_ForNCDEX;
        private static string _retainLastclientID_ForNCDEX;
        private static string _retainUserRemarks_ForNCDEX;
        private static bool _isCtrlCaptionRequired_ForNCDEX;
        private static string _dealerType_ForNCDEX;
        private static bool _isOrderDetails_ForNCDEX;
        private static string _validity_ForNCDEX;

        private static int _DisclosedQtyNCDEX;

        private static int _marketSegmentID_ForMCX;
        /// <summary>
        /// "MCX" starts with print-order, print-trade, MTM-online and fresh-order true, like
        /// "NSEEQ" and unlike "NCDEX".
        /// </summary>
        private static bool _isPrintOrderConfirmations_ForMCX = true;
        private static bool _isPrintTradeConfirmations_ForMCX = true;
        private static bool _isMTMOnlineCalculation_ForMCX = true;
        private static bool _isFreshOrder_ForMCX = true;
        private static bool _isOrderModification_ForMCX;
        private static bool _isMarketOrder_ForMCX;
        private static bool _isOrderCancellation_ForMCX;
        private static bool _isUseMinOrderQty_ForMCX;
        private static bool _isSetDefaultButtonAsYesForOrdersAlertMsg_ForMCX;
        private static bool _isUseDerivativeMinOrder_ForMCX;
        private static int _minOrderQty_ForMCX;
        private static bool _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForMCX;
        private static int _qtyAlert_ForMCX;
        private static bool _isMarketOrderWithProt_ForMCX;
        private static int _marketOrderWithProt_ForMCX;
        private static int _priceAlertPercentage_ForMCX;
        private static double _valueAlert_ForMCX;
        /// <summary>
        /// _isLot_ForMCX and _isWeight_ForMCX both start false, and nothing here makes them
        /// exclusive. If both are set true, the reading code decides which one applies.
        /// </summary>
        private static bool _isLot_ForMCX;
        private static bool _isWeight_ForMCX;
        private static int _theoreticalAlertPercentage_ForMCX;
        private static string _proOrCli_ForMCX = "NONE";
        private static bool _isRetainLastClientID_ForMCX;
        private static bool _isPrefixWithClientID_ForMCX;
        private static string _prefixClientIDWith_ForMCX;
        private static string _scripCodePrefix_ForMCX;
        private static bool _isRetainUserRemarks_ForMCX;
        private static string _retainLastclientID_ForMCX;
        private static string _retainUserRemarks_ForMCX;
        private static bool _isCtrlCaptionRequired_ForMCX;
        private static string _dealerType_ForMCX;
        private static bool _isOrderDetails_ForMCX;
        private static string _validity_ForMCX;

        /// <summary>
        /// Disclosed-quantity ints for "MCX", "CDNSE", "CDBSE" and "MCXSX", all starting at 0.
        /// </summary>
        private static int _DisclosedQtyMCX;
        private static int _DisclosedQtyCDNSE;
        private static int _DisclosedQtyCDBSE;
        private static int _DisclosedQtyMCXSX;

        /// <summary>
        /// In the "COMNSE" block every bool starts false, including print and fresh-order, and
        /// proOrCli starts as "NONE".
        /// </summary>
        private static int _marketSegmentID_ForCOMNSE;
        private static bool _isPrintOrderConfirmations_ForCOMNSE;
        private static bool _isPrintTradeConfirmations_ForCOMNSE;
        private static bool _isMTMOnlineCalculation_ForCOMNSE;
        private static bool _isFreshOrder_ForCOMNSE;
        private static bool _isOrderModification_ForCOMNSE;
        private static bool _isMarketOrder_ForCOMNSE;
        private static bool _isOrderCancellation_ForCOMNSE;
        private static bool _isUseMinOrderQty_ForCOMNSE;
        private static bool _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMNSE;
        private static bool _isUseDerivativeMinOrder_ForCOMNSE;
        private static int _minOrderQty_ForCOMNSE;
        private static bool _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCOMNSE;
        private static int _qtyAlert_ForCOMNSE;
        private static bool _isMarketOrderWithProt_ForCOMNSE;
        private static int _marketOrderWithProt_ForCOMNSE;
        private static int _priceAlertPercentage_ForCOMNSE;
        private static double _valueAlert_ForCOMNSE;
        /// <summary>
        /// The lot and weight flags for "COMNSE" work like the "MCX" pair: both start false and
        /// both may be set.
        /// </summary>
        private static bool _isLot_ForCOMNSE;
        private static bool _isWeight_ForCOMNSE;
        private static int _theoreticalAlertPercentage_ForCOMNSE;
        private static string _proOrCli_ForCOMNSE = "NONE";
        private static bool _isRetainLastClientID_ForCOMNSE;
        private static bool _isPrefixWithClientID_ForCOMNSE;
        private static string _prefixClientIDWith_ForCOMNSE;
        private static string _scripCodePrefix_ForCOMNSE;
        private static bool _isRetainUserRemarks_ForCOMNSE;
        private static string _retainLastclientID_ForCOMNSE;
        private static string _retainUserRemarks_ForCOMNSE;
        private static bool _isCtrlCaptionRequired_ForCOMNSE;
        private static string _dealerType_ForCOMNSE;
        private static bool _isOrderDetails_ForCOMNSE;
        private static string _validity_ForCOMNSE;
        
        private static int _DisclosedQtyCOMNSE;

        /// <summary>
        /// "COMBSE" repeats the "COMNSE" layout and defaults field for field.
        /// </summary>
        private static int _marketSegmentID_ForCOMBSE;
        private static bool _isPrintOrderConfirmations_ForCOMBSE;
        private static bool _isPrintTradeConfirmations_ForCOMBSE;
        private static bool _isMTMOnlineCalculation_ForCOMBSE;
        private static bool _isFreshOrder_ForCOMBSE;
        private static bool _isOrderModification_ForCOMBSE;
        private static bool _isMarketOrder_ForCOMBSE;
        private static bool _isOrderCancellation_ForCOMBSE;
        private static bool _isUseMinOrderQty_ForCOMBSE;
        private static bool _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMBSE;
        private static bool _isUseDerivativeMinOrder_ForCOMBSE;
        private static int _minOrderQty_ForCOMBSE;
        private static bool _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCOMBSE;
        private static int _qtyAlert_ForCOMBSE;
        private static bool _isMarketOrderWithProt_ForCOMBSE;
        private static int _marketOrderWithProt_ForCOMBSE;
        private static int _priceAlertPercentage_ForCOMBSE;
        private static double _valueAlert_ForCOMBSE;
        private static bool _isLot_ForCOMBSE;
        private static bool _isWeight_ForCOMBSE;
        private static int _theoreticalAlertPercentage_ForCOMBSE;
        private static string _proOrCli_ForCOMBSE = "NONE";
        private static bool _isRetainLastClientID_ForCOMBSE;
        private static bool _isPrefixWithClientID_ForCOMBSE;
        private static string _prefixClientIDWith_ForCOMBSE;
        private static string _scripCodePrefix_ForCOMBSE;
        private static bool _isRetainUserRemarks_ForCOMBSE;
        private static string _retainLastclientID_ForCOMBSE;
        private static string _retainUserRemarks_ForCOMBSE;
        private static bool _isCtrlCaptionRequired_ForCOMBSE;
        private static string _dealerType_ForCOMBSE;
        private static bool _isOrderDetails_ForCOMBSE;
        private static string _validity_ForCOMBSE;

        /// <summary>
        /// _DisclosedQtyCOMBSE and _DisclosedQtyFONSE both start at 0.
        /// </summary>
        private static int _DisclosedQtyCOMBSE;
        private static int _DisclosedQtyFONSE;

        #region Ticker

        /// <summary>
        /// The ticker portfolio IDs and speeds are ints starting at 0. A 0 read here means the
        /// field has not been assigned, whatever meaning a nonzero value carries.
        /// </summary>
        private static int _defaultEquityTickerPortfolio;
        private static int _equityTickerSpeed;
        /// <summary>
        /// An int delay starting at 0. It has no unit marker in its name, so the reading code sets
        /// the unit.
        /// </summary>
        private static int _marketWatchScripSearchDelayTime;
        private static int _defaultDerivativesTickerPortfolio;
        private static int _derivativesTickerSpeed;
        private static int _defaultIntegratedTickerPortfolio;
        private static int _integratedTickerSpeed;
        private static bool _isUnderlyingPriceFromEquityLTP;
        /// <summary>
        /// An int rather than a bool, despite reading like a switch, so it can hold any 32-bit
        /// value and callers compare it as a number.
        /// </summary>
        private static int _DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed;
        private static bool _isExpiryStrategyEnable;
        /// <summary>
        /// Starts as default(DateTime), which equals DateTime.MinValue with Kind Unspecified. For
        /// example, `DateTime.Now &gt;= _expiryStrategyStartTime` is true before any assignment,
        /// because every real time is later than MinValue.
        /// </summary>
        private static DateTime _expiryStrategyStartTime;
        /// <summary>
        /// The smart-search flags and the auto-suggestion stop flag are independent bools starting
        /// false.
        /// </summary>
        private static bool _isSmartSearchOn;
        private static bool _isSmartSearchOnSymbol;
        private static bool _isStopAutoSuggestionForClientSearch;
        /// <summary>
        /// The history-packet, margin and feed-structure flags all start false and carry no segment
        /// suffix.
        /// </summary>
        private static bool _isHistoryPacketFromService;
        private static bool _isDepthHistoryPacketFromService;
        private static bool _isMarginReq;
        private static bool _isMarginAnalysis;
        private static bool _IsAsciiFeedStructure;
        #endregion

        #region Global preferences
        /// <summary>
        /// _multilegno starts at 0 and _defaultproducttype starts null.
        /// </summary>
        private static int _multilegno;
        private static string _defaultproducttype;
        private static bool _IsCancelOrderOnKeyDown;
        private static bool _isDisableResearchCall;
        private static bool _openOutSideMarketPicture;
        /// <summary>
        /// The default workspace name starts null, not empty.
        /// </summary>
        private static string _defaultWorkSpace;
        /// <summary>
        /// Date-time display, scrolling and revision number start true.
        /// </summary>
        private static bool _isShowDateTime = true;
        private static bool _isEnableScroll = true;
        private static bool _showAppRevisionNo = true;
        /// <summary>
        /// An int starting at 0 until assigned.
        /// </summary>
        private static int _ThemeColorValue;
        private static bool _MPIsEnableIconAndText;
        /// <summary>
        /// Starts true, separately from _isShowDateTime above. Turning off the date-time display
        /// leaves this flag as it was.
        /// </summary>
        private static bool _isShowDateTimeWithSeconds = true;
        private static bool _isAutoLockWorkstation;
        /// <summary>
        /// Starts at 10 and pairs by name with _isAutoLockWorkstation, which starts false. The
        /// value is kept whether or not the lock flag is on.
        /// </summary>
        private static int _lockWorkStationTimeInMinute = 10;
        private static bool _isAskToSavePrevBulkOrder = true;
        /// <summary>
        /// An int starting at 0.
        /// </summary>
        private static int _dPRPriceFreeze;
        /// <summary>
        /// _isAllColumns and _isDefaultProfile start true, while _isLastUsed starts false. They are
        /// three separate bools, so nothing stops _isDefaultProfile and _isLastUsed from both being
        /// true.
        /// </summary>
        private static bool _isAllColumns = true;
        private static bool _isDefaultProfile = true;
        private static bool _isLastUsed;
        private static bool _IsLiveChatOn;
        private static bool _IsVoiceControl;
        /// <summary>
        /// A float, so the literal needs the f suffix: a plain 60.00 is a double and does not
        /// convert to float implicitly. Float keeps about seven significant digits, and 60 is
        /// stored exactly.
        /// </summary>
        private static float _confidenceLevel = 60.00f;
        /// <summary>
        /// Heat map, active-window and open-with-selected-scrip flags start false.
        /// </summary>
        private static bool _IsEnableHeatMapOnMW;
        private static bool _IsActiveWindowOnMWtach;
        private static bool _IsOpenNetPositionSelectedScrip;
        private static bool _IsOpenTradeOrderWithSelectedScrip;
        private static bool _IsWeblinkOpenClientWindow;
        private static bool _IsDynamicUpdateMTMInDPHolding;
        /// <summary>
        /// _FTLiteDynamicUpdateMTMInDPHolding is a separate field from
        /// _IsDynamicUpdateMTMInDPHolding on the line above. Each starts false and changes on its
        /// own.
        /// </summary>
        private static bool _FTLiteDynamicUpdateMTMInDPHolding;
        private static bool _IsDisplayM2MBPLInSecurityToolbar;
        private static bool _IsMaintainSelectectedRowInGrid;
        /// <summary>
        /// Starts true, unlike the false-by-default flags around it.
        /// </summary>
        private static bool _IsAutoReconnect = true;
        
        /// <summary>
        /// _IsQuickViewMarketDepth starts true and _IsEnableCombineMarketDepth starts false, and
        /// the two are independent.
        /// </summary>
        private static bool _IsQuickViewMarketDepth = true;
        private static bool _IsEnableCombineMarketDepth;
        #endregion


        #region Preferences Fields

        /// <summary>
        /// _IsDisplayOREMessage and _displayTrendIndicatorInAdvanceMP start true, while the flags
        /// between them start false.
        /// </summary>
        private static bool _IsDisplayOREMessage = true;
        private static bool _IsMarketToLimitMsg;
        private static bool _displayTrendIndicatorInAdvanceMP = true;
        private static bool _PopupRequiredOnReconnectForReportDownload;
        /// <summary>
        /// These three use an explicit "= false" that gives the same value as leaving the
        /// initializer out.
        /// </summary>
        private static bool _optionbuym2mcalinNP = false;
        private static bool _m2mbplcolorinNP = false;
        private static bool _applyClientDealerOppositeColor = false;
        private static bool _onSingleClickView;
        private static bool _LoadPreviousWorkSpace;
        private static bool _AssetReportM2MCalcIncludePendingQty;
        private static bool _StatusWiseOrderBookSorting;
        private static bool _isopenorderformasperactivewindow;
        private static bool _syncservertime;
        /// <summary>
        /// Named with two leading underscores. Code must use the name exactly as written; a single
        /// underscore refers to a different identifier.
        /// </summary>
        private static bool __ViewChartinMarketPicture;
        private static bool _F6WithOutMarketAnalysisData;
        private static bool _NSEBSEltpElseTouchline;
        
        /// <summary>
        /// The server-side workspace save and save-all-portfolios flags are independent bools
        /// starting false.
        /// </summary>
        private static bool _SaveServerSideWorkSpace;
        private static bool _SaveServerSideAllPortfolioOfWorkSpace;
        private static bool _inmemoryOrderForm;
        /// <summary>
        /// The dynamic-locking, locking-activity-change and auto-lock-start flags are explicitly
        /// false, the same as the default.
        /// </summary>
        private static bool _isDynamicLocking=false;
        private static bool _isLockingActivityChange=false;
        private static bool _isAutoLockStart=false;

        
        /// <summary>
        /// Starts true, while the auto-lock time on the next line starts at DateTime.MinValue. Any
        /// check of the current time against that end time sees it as already past until it is
        /// assigned.
        /// </summary>
        private static bool _isSetAutoLock=true;
        private static DateTime _endTimeAutoLock;
      
        #endregion

        /// <summary>
        /// The default-market-order flags start false: one general, and one for the asset report
        /// F1/F2 case.
        /// </summary>
        private static bool _defaultMarketOrder;
        private static bool _defaultMarketOrderOnAssetreportF1F2;

        // workstation global exchange shortcutKey scheme fields only ffor default scheme And EltaDor schsme
        private static ExchangeType _shortCutKeyScheme;

        #endregion
    }
#pragma warning restore CA1707,CA1716,CA2100,CA1502
}
