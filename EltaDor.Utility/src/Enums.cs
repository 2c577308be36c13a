/*
 * Groups the application's named constants as enums nested in one class, so callers write
 * Enums.Commands, Enums.ExchangeList and so on. A member without an explicit value takes the
 * previous value plus one. Inserting a member anywhere but the end therefore shifts every later
 * value. Several enums give one number two names, or give differently cased names different
 * numbers. Where enums share member names, such as ExchangeList and ExchangeType or Commands and
 * TradeOrderType, the values often differ. A cast between such enums therefore does not keep the
 * name.
 */
using System;

namespace EltaDor.Utility
{
    /// <summary>
    /// Holds the enumerations used across the application
    /// </summary>
  public class Enums
   {
      #region Constructor
      /// Custom privatar class for enum values in FT2
      public Enums()
      {
      }
      #endregion

      #region ContextMenuDesc
      /// <summary>
      /// Values skip 1 and 3, so casting 1 to this type gives an unnamed value that ToString prints
      /// as "1".
      /// </summary>
      public enum ContextMenuDesc
      {
         TitleBar = 0,
         CreateProfile = 2,
         Customize = 4,
         ColumnProfile = 5,
         SaveColumnProfile = 6
      }
      #endregion
      #region CommandContextSender

      /// <summary>
      /// MENU = 0 is also the default of an unset field. The others count up from ORDERBOOK = 1 and
      /// reach ADVANCINGSTOPLOSS at 48.
      /// </summary>
      public enum CommandContextSender
      {
         MENU = 0,
         ORDERBOOK = 1,
         PORTFOLIOWATCH,
         TRADESFORM,
         NETPOSITION,
         MTFPOSITION,
         DPHOLDINGPLEDGE,
         DPHOLDINGRELEASE,
         PANICWITHDRAW,
         EXBOOK,
         DPHOLDINGREPORTNSE,
         DPHOLDINGREPORTBSE,
         DPHOLDINGREPORTSAMEEXCHANGE,
         DPHOLDINGREPORTCROSSEXCHANGE,
         DPHOLDINGREPORTEXCHANGE3,
         DPHOLDINGREPORTEXCHANGE4,
         MTFREPORTNSE,
         MTFREPORTBSE,
         DELIVERYREPORTMODIFY,
         DELIVERYREPORTCANCEL,
         OBLIGATIONREPORT,
         OBLIGATIONREPORTNSE,
         OBLIGATIONREPORTBSE,
         POSITIONCONVERSION,
         FAORDERINSTRUCTIONBOOK,
         EXCEL,
         BULKORDERCSV,
         MODIFYORDER,
         BULKORDERSLICING,
         ANYORDERFORM,
         MARKETPICTURE,
         READJUSTMENTREPORT,
         NETPOSITIONORDERFORM,
         DPH,
         COMBINEDMARKETDEPTH,
         PUTCALL,
         SQUAREOFFALLFROMDPH,
         AtControllerService,
         MARKETDEPTH,
         RESEARCHCALL,
         ALERTLOG,
         ORDERFORMCALL,
         ORDERFORMPUT,
         TRADEBOOK,
         COMBINEDNETPOSITION,
         BASKETORDER,
         VOICETRADING,
         SLICINGORDERREPORT,
         ADVANCINGSTOPLOSS,
         // Names the callers of this version use (new members after the first version's, so those keep their values and names).
         None,
         MarketWatch,
         WATCH,
         QuickDepth,
         OrderForm,
         ModifyOrderForm,
         Instruction,
         FXOrder,
         ReinitQueryPosition,
         TradegridActions,
         BULKORDER,
         BULK_QUICK,
         BASKET_BUY_FORM,
         BASKET_SELL_FORM,
         CONDITIONAL_BUY_FORM,
         CONDITIONAL_SELL_FORM,
         FT_SELL_FORM,
         BOOKSPREADORDER,
         BSAFO,
         BSANSE,
         CLIENTPOSITION,
         FTNETPOSITION,
         NETPHOLDING,
         NETPOSITIONCLIENTWISE,
         DELIVERYINFN,
         DELIVERYINFNFROMBOTH,
         DELIVERYINFNFROMONATS,
         DELIVERYINNORMAL,
         RETURNNORMAL,
         DOWNLOAD,
         HOLDINGS_BSE,
         HOLDINGS_NSE,
         HOLDINGS_NSEDERIVATIVES,
         HOLDINGS_NSEUNDERLYING,
         HSISBSE,
         HSISCOMM,
         HSISNSE,
         MARKETMOVERS,
         ModifyCallAuctionOrderForm,
         ModifyClosePriceForm,
         ModifyExchProtectedOrdForm,
         ModifyOrdCallAuctionSendToDealer,
         OFFLINEORDERBOOK,
         ONATS,
         ONATSBSE,
         ONATSNSE,
         OPTIONCHAIN,
         TICKERBAR,
         TRADEDETAILS,
         TRADEENTRYVIEW,
         TRADE_LOGIN,
         DPHOLDING,
         DPHoldings,
         NetPositionWindow,
         ConvertPosition,
         CustomOrder,
         DeliveryReport,
         DeliveryReportCancel,
         MTFPositionBSE,
         MTFPositionNSE,
         NET_POSITION_FORM,
         NET_POS_INT_FORM,
         NetPosition,
         NetPositionIntegratedView,
         OBL,
         OBL_BSE,
         OtherComponent,
         PanicWithdrawal,
         ReAdjustmentReportForm,
         TRADESVIEW,
         WorkSpaceForm,
         // Names the controllers use.
         CONTROLLER,
         CallRates,
         DPHolding,
         /// <summary>
         /// MarketDepth is a separate member from MARKETDEPTH and has a larger value. The names
         /// differ only in case, so a test for one never matches the other.
         /// </summary>
         MarketDepth,
         MarketPicture,
         Obligation,
         PORTFOLIO,
         PutCallRates,
         PutCallRatio,
         SERVER_INVOKED,
         SP,
         TradeBook,
         VoiceTrading,
         STANDARD,
         // Names the order forms use.
         CommodityOrderEntryForm,
         Controls,
         Default,
         ExternalSystem,
         FaOrderBook,
         MainForm,
         /// <summary>
         /// Null is an ordinary member name here, distinct from None above and with its own value.
         /// </summary>
         Null,
         OIBook,
         ORDERENTRY,
         OrderEntryForm,
         TRADE,
         TradeForm
      }
      #endregion

      #region BuyOrSellType

      /// <summary>
      /// BUY is 0 and Buy is 3. Differently cased names are separate values here too, and NONE (7)
      /// and None (8) are two members.
      /// </summary>
      public enum BuyOrSellType
      {
         BUY = 0,
         SELL,
         SUBMIT,
         // Names the callers of this version use (new members after the first version's, so those keep their values and names).
         Buy,
         Sell,
         B,
         Both,
         NONE,
         None,
         SellAndBuyOrder,
         SquareOff,
         // Names the order forms use.
         Null,
         S
      }
      #endregion

      #region MapScrip

      /// <summary>
      /// One member, ScripMap, whose value 0 is also the default.
      /// </summary>
      public enum MapScrip
      {
         ScripMap
      }
      #endregion

      #region MapClient

      /// <summary>
      /// Values follow declaration order, from ClientsMap 0 to TradingID 7.
      /// </summary>
      public enum MapClient
      {
         ClientsMap,
         SubBrokerMap,
         ParticipantMap,
         FamilyMap,
         // Names the controllers use.
         Clientid,
         ParticipantCode,
         SubBroker,
         TradingID
      }
      #endregion

      #region RequiredPortion

      /// <summary>
      /// Values follow declaration order, from Day 0 to ddMMMyyyyFormat 4.
      /// </summary>
      public enum RequiredPortion
      {
         Day,
         Month,
         Year,
         Time,
         ddMMMyyyyFormat
      }
      #endregion

      #region PassedFormat

      /// <summary>
      /// DDMM is 0 and MMDDYYYY12 is 5.
      /// </summary>
      public enum PassedFormat
      {
         DDMM,
         MMDD,
         DDMMMYYYY,
         DDMMYYYY,
         MMDDYYYY,
         MMDDYYYY12
      }
      #endregion

      #region TableNames

      /// <summary>
      /// The numbers do not line up with ExchangeList: casting CDNSEScripMaster (3) gives
      /// ExchangeList.NCDEX. BSE, NSE, FONSE and FOBSE happen to share their numbers.
      /// </summary>
      public enum TableNames
      {
         BSEScripMaster = 0,
         NSEScripMaster,
         FONSEScripMaster,
         CDNSEScripMaster,
         FOBSEScripMaster
      }
      #endregion

      #region ProducType

      /// <summary>
      /// CASH 0, FUTURE 1, OPTION 2; an unset field reads as CASH.
      /// </summary>
      public enum ProducType
      {
         CASH,
         FUTURE,
         OPTION
      }
      #endregion

      #region ColumnType

      /// <summary>
      /// Numbering starts at String = 1, so 0, the default of an unset field, has no name. Cased
      /// twins such as String and STRING, or DateTime and DATETIME, are separate members with
      /// different values.
      /// </summary>
      public enum ColumnType
      {
         String = 1,
         Image,
         Number,
         ImageButton,
         Double,
         DateTime,
         Date,
         Time,
         TimeDate,
         LongDate,
         Boolean,
         CheckBox,
         // Names the callers of this version use (new members after the first version's, so those keep their values and names).
         COMBO,
         Action,
         Custom,
         DateWithDayextAndyearMonthAndTime,
         DateWithDayextAndyearMonthAndTimeAMPM,
         EXPIRY_DATE,
         EditableDropDown,
         EqualImage,
         FILTERED_NUMERIC,
         SERVER_DATE,
         Int,
         Integer,
         STRING,
         NUMERIC,
         NUM,
         Money,
         DATE,
         DATETIME,
         TIME,
         ImageWithButton,
         ComboBox
      }
      #endregion

      #region InstrumentType

      /// <summary>
      /// The one-letter codes take 0 to 3 and EQ starts at 4. OPTION, Option and OPT are three
      /// distinct members, and the same holds for the other cased and long forms.
      /// </summary>
      public enum InstrumentType
      {
         E,
         F,
         O,
         I,
         // Names the callers of this version use (new members after the first version's, so those keep their values and names).
         EQ,
         FUTIDX,
         OPTIDX,
         EQUITY,
         FUTURE,
         OPTION,
         Cash,
         Future,
         Option,
         OPT,
         FT
      }
      #endregion

      #region ExchangeList

      public enum ExchangeList
      {
         /// <summary>
         /// Explicit values 0 to 12 pin each exchange's number regardless of order; ANY is 8,
         /// between MCX and MCXSX.
         /// </summary>
         BSE=0,
         NSE=1,
         FONSE=2,
         NCDEX=3,
         FOBSE=4,
         CDNSE=5,
         CDBSE=6,
         MCX=7,
         ANY = 8,
         MCXSX=9,
         OFSNSE=10,
         COMNSE=11,
         COMBSE=12,
         // Names the callers of this version use (new members after the first version's, so those keep their values and names).
         NSEEQ,
         /// <summary>
         /// Implicit numbering resumes after COMBSE = 12: NSEEQ is 13, this member is 14, and
         /// NSE_EQ at the end is 30.
         /// </summary>
         BSEEQ,
         NSEFO,
         BSEFO,
         BFO,
         // Names the controllers use.
         BSECM,
         CDSBFO,
         CDSL,
         NMCE,
         NSECM,
         // Names the order forms use.
         BSE_EQ,
         CDX,
         CNBSFO,
         NFO,
         NSECDS,
         NSEIND,
         NSEL,
         NSE_EQ
      }

      #endregion

      #region ExchangeType

      /// <summary>
      /// Shares BSE = 0 and NSE = 1 with ExchangeList. NCDEX is 2 here and 3 there, and NSEFO is 5
      /// here and 15 there.
      /// </summary>
      public enum ExchangeType
      {
         BSE = 0,
         NSE,
         NCDEX,
         NSECASH,
         BSECASH,
         NSEFO,
         NFO
      }
      #endregion

      #region OrderType

      /// <summary>
      /// Buy 0, Sell 1, Modify 2, Cancel 3.
      /// </summary>
      public enum OrderType
      {
         Buy,
         Sell,
         Modify,
         Cancel
      }
      #endregion

      #region RetrunType

      /// <summary>
      /// Returns the datatype object that invoked method
      /// </summary>
      public enum RetrunType
      {
         /// <summary>
         /// Explicit values 0 to 2 in declaration order.
         /// </summary>
         Dataset = 0,
         Object = 1,
         ByteArray = 2
      }
      #endregion

      #region SecurityLevel

      public enum SecurityLevel
      {
         /// <summary>
         /// System = 0 is the default of an unset field.
         /// </summary>
         System = 0,
         User = 1,
         Form = 2
      }
       #endregion

      #region ProviderType

      public enum ProviderType
      {
         /// <summary>
         /// None = 0 is also the default, so an unset provider reads as None.
         /// </summary>
         None =0,
         Oracle=1,
         SQL=2,
         Access=3
      }
      #endregion

      #region OnlineBackUpFileShortCutName

      public  enum OnlineBackUpFileShortCutName
      {
         /// <summary>
         /// TRD to DEL are fixed at 0 to 5. ORDCBBKP follows at 6, and TRADETABLE, the last, is 13.
         /// </summary>
         TRD = 0, TR = 1, ORD = 2, SPD = 3, EX = 4, DEL = 5,
         ORDCBBKP,
         SRDBKP,
         TRDBKP,
         // Names the controllers use.
         DELIVERYTABLE,
         EXERCISETABLE,
         ORDERTABLE,
         SPREADTABLE,
         TRADETABLE
      }

      #endregion

      #region RMSRequestType

      //Added on 29-03-2012 for RMS function

      public enum RMSRequestType
      {
         UPDATEREMARKS = 0,
         OREWITHDRAWUPDATE = 1,
         NONE = 2,
         // Names the callers of this version use (new members after the first version's, so those keep their values and names).
         REFUNDREQUEST = 3,
         /// <summary>
         /// REFUNDREQUEST = 3 is the value it would take implicitly after NONE = 2, so REMARKS is
         /// 4.
         /// </summary>
         REMARKS
      }

      #endregion

      #region CustomizeProperty

      public enum CustomizeProperty
      {
         /// <summary>
         /// Starts at 1, so 0 has no name.
         /// </summary>
         Background = 1, Foreground = 2
      }

      #endregion

      #region CustomizeAttribute

      /// <summary>
      /// CacheUtil uses these values as indexes into CustomizeNodeList. DownTrend 0 gets the color
      /// views, UpTrend 1 their Attribute children and View 2 the font views; slot 3 has no member.
      /// Reordering or renumbering these members changes which list each index reads.
      /// </summary>
      public enum CustomizeAttribute
      {
         /// <summary>
         /// Refering To Database[NSE_DownTrend] & [BSE_DownTrend]
         /// </summary>
         DownTrend = 0,
         /// <summary>
         /// Refering To Database[NSE_UpTrend] & [BSE_UpTrend]
         /// </summary>
         UpTrend,
         View
      }
      #endregion

      #region Action
      /// <summary>
      /// Referenced as Enums.Action; a bare Action in code that imports System names the
      /// System.Action delegate.
      /// </summary>
      public enum Action
      {
         ADDORDER = 0,
         CONFIRM,
         DELETE,
         MODIFYTRADE,
         DELIVERY,
         /// <summary>
         /// The explicit 5 equals the implicit value after DELIVERY = 4, so PICK continues at 6.
         /// </summary>
         BULKMODIFYORDER = 5,
         PICK,
         UNPICK,
         ADDORDERINSTRUCTION,
         CONFIRMINSTRUCTION,
         DELETEINSTRUCTION,
         REJECTINSTRUCTION,
         READJUSTMENT,
         SIPADDOrder,
         SIPModifyOrder,
         INPROCESSREJECT,
         MODIFYSTATUS,
         // Names the callers of this version use (new members after the first version's, so those keep their values and names).
         MODIFY,
         /// <summary>
         /// Numbering continues from MODIFYSTATUS = 16, so MODIFY is 17 and BUY is 18. Modify,
         /// ModifyOrder and MODIFYORDER below are separate members with their own values.
         /// </summary>
         BUY,
         CONVERSION,
         ExerciseOrder,
         INPROCESSMODIFY,
         SQUAREOFF,
         ADD,
         AddOrder,
         NewOrder,
         Place,
         CANCEL,
         Cancel,
         TRADEMODIFY,
         Modify,
         ModifyOrder,
         EDIT,
         EDITORDER,
         New,
         None,
         OpenOrderForm,
         Sell,
         SquareOff,
         // Names the controllers use.
         BULKORDERMODIFICATION,
         ORDERMODIFICATION,
         // Names the order forms use.
         Accept,
         Add,
         Draft,
         FromQuote,
         MODIFYORDER,
         NEW,
         Null,
         UPDATE,
         ViewWithCheck,
         _ADDORDER,
         DISPLAY,
         Insert,
         View
      }
      #endregion

      #region OrderEntryType

      public enum OrderEntryType
      {
         /// <summary>
         /// The explicit values 0 to 8 end with None = 8, so an unset field reads as
         /// EquityOrderEntry, not None.
         /// </summary>
         EquityOrderEntry = 0,
         DerivativeOrderEntry = 1,
         PledgeOrderEntry = 2,
         ReleaseOrderEntry = 3,
         FastEquityOrderEntry = 4,
         FastDerivativeOrderEntry = 5,
         CommodityOrderEntry = 6,
         ANYOrderEntry = 7,
         None = 8,
         // Names the controllers use.
         DEROPTIONORDER,
         /// <summary>
         /// Implicit numbering resumes after None = 8: DEROPTIONORDER is 9 and this member is 10.
         /// </summary>
         DEROPTIONQUANTITYORDER,
         EQUITYFAST,
         EQUITYORDER,
         PLEDGE,
         RELEASE,
         // Names the order forms use.
         BasketEntryOrder,
         BasketOrderWorkSpace,
         BestFive,
         CommoditySpreadOrderEntry,
         DP,
         Derivative,
         DerivativeOrder,
         DerivativeQty,
         Derivatives,
         DerivativesOrderDashboard,
         DerivativesOrderWorkSpace,
         DncOrder,
         EQ,
         Equity,
         EquityNormal,
         EquityOrder,
         EquityOrderWorkSpace,
         FUTURECURRENCY,
         Fast,
         FastDerivative,
         FastDerivativeOrder,
         FastEquityOrder,
         FastF,
         MCXSpreadOrderEntry,
         MFOrderWorkSpace,
         ModifyOrder,
         NEPSE,
         NEWORDER,
         OPTIONCURRENCY,
         OnMarket,
         OrderBookAmendEntry,
         OrderEntry,
         OrderEntry_Confirm,
         PL,
         Quantity,
         ReleaseDeliverEntry,
         ShortSell
      }

      #endregion

      #region Commands

      public enum Commands
      {
         #region Defining the Orders
         /// <summary>
         /// Explicit values 0 to 34 follow declaration order, so none collide. EQUITYORDER and
         /// several other names recur in TradeOrderType with other numbers: DERIVATIVEORDER is 2
         /// here and 4 there.
         /// </summary>
         EQUITYORDER = 0,
         EQUITYFASTORDER = 1,
         DERIVATIVEORDER = 2,
         PLEDGEORDER = 3,
         RELEASEORDER = 4,
         COMMODITYORDER = 5,
         DERIVATIVEFASTORDER = 6,
         MODIFYORDER = 7,
         BULKMODIFYORDER = 8,
         CANCELORDER = 9,
         #endregion
         #region FA
         FAUNPICKORDER = 10,
         FAPICKORDER = 11,
         #endregion
         #region spread
         SPREADORDER = 12,
         #endregion
         #region exchange
         EXENTRY = 13,
         EXOFFLINEENTRY = 14,
         #endregion
         #region BULKORDERS
         BULKORDERS = 15,
         #endregion
         #region MODIFYTRADE
         MODIFYTRADE = 16,
         #endregion
         #region DELIVERY
         SQUAREOFF = 17,
         DELIVERYINTENTIONORDER = 18,
         WITHDRAW = 19,
         SQUAREOFFANDWITHDRAW = 20,
         #endregion
         #region ARBITRAGEORDER
         ARBITRAGEORDER = 21,
         #endregion
         #region SLICING
         BULKORDERSLICING = 22,
         #endregion
         #region REJECTINSTRUCTION
         REJECTINSTRUCTION = 23,
         #endregion
         SLICEORDER = 24,
         ANYEQUITYORDER = 25,
         READJUSTMENT = 26,
         #region SIP
         SIPORDERS = 27,
         SIPDETAILS = 28,
         #endregion
         #region NETPOSITION
         NETPOSITION = 29,
         #endregion
         SQUAREOFFALLDPH = 30,
         CANCELINPROCESS = 31,
         #region BASKETORDER
         BASKETORDERPLACE = 32,
         #endregion
         ORDERSLICING = 33,
         #region Rollover
         ROLLOVER = 34,
         // Names the callers of this version use (new members after the first version's, so those keep their values and names).
         PLACE,
         /// <summary>
         /// Implicit numbering resumes after ROLLOVER = 34: PLACE is 35 and this member is 36.
         /// </summary>
         DELETEBULKORDER,
         RESETBULKORDER,
         SUBMITBULKORDER,
         MODIFY,
         /// <summary>
         /// Modify is a separate member from MODIFY just above, one higher in value.
         /// </summary>
         Modify,
         MODIFYBULKORDER,
         SLICING,
         AccountInfo,
         BasketManagement,
         CancelOrder,
         CommodityMarketOrder,
         Conversion,
         DerivativeMarketOrder,
         MULTI_LEG_ORDER_ENTRY,
         MarketOrder,
         ModifyOrder,
         NETPOSITIONCONVERSION,
         NET_POSITION_CONVERSION,
         NET_POSITION_SQUAREOFF,
         NEW_ORDER,
         OrderTicket,
         PLACE_SELL_ORDER,
         PLACE_SQUAREOFF_ORDER,
         Panic,
         PanicSquareOff,
         PlaceBuyOrder,
         SQUARE_OFF_FROM_MYNETPOSITIONINTEGRATED,
         Sell,
         SqOffWDL,
         SquareOff,
         TradeAndSquareOff,
         Withdraw,
         Withdrawal,
         #endregion
         // Names the controllers use.
         ARBPOSITION,
         BULKCOMEMAIL,
         BULKCOMORDER,
         BULKFNOORDER,
         BULKORDER,
         BULKPRICEMODIFY,
         CASH_ORDER,
         COMMDITYORDER,
         CURRENCY_ORDER,
         CdsProcessNnfMarketOrder,
         Cmd_CREATE_SPREAD,
         Cmd_EXENTRY_NEW,
         Cmd_FAST_NEWORDER_DERIVATIVE,
         Cmd_FAST_NEWORDER_NEW,
         Cmd_NEWORDER_BULK,
         Cmd_NEWORDER_COMMODITY,
         Cmd_NEWORDER_DERIVATIVE,
         Cmd_NEWORDER_NEW,
         Cmd_NEWORDER_OFFLINE_NEW_EX,
         CmsProcessNnfMarketOrder,
         DELIVERYINTENTION,
         DERIVATIVE,
         DERIVATIVEFAST,
         Dummy_DER_NEW,
         EQUITYFAST,
         EXOFFENTRY,
         FUTURE_OPTION_ORDER,
         FndProcessNnfMarketOrder,
         NEWORDER,
         OPEN_SLICING,
         ORDERMODIFICATION,
         ORDERMODIFICATIONFORMNEW,
         ORDERREVERSAL,
         SPREAD,
         // Names the order forms use.
         BULKORDERUPLOAD,
         BulkSlice,
         BuyDifference,
         BuyEquity,
         BuyFutures,
         EditTradeOrder,
         EquityBuy,
         FutureBuy,
         GarvaBexOrder,
         LeverageTrade,
         MODIFYORDERBOOK,
         ModifyPosition,
         ModifyTradingObject,
         MultiLeg,
         MultiLegPortfolio,
         NewBuy,
         OrderSlicing,
         OrderSlicingEdit,
         OrderSlicingView,
         PickOrder,
         PlaceBuy,
         ReSlice,
         RejectOionbehalf,
         RejectOrderIB,
         SENDORDER,
         SQOFF,
         SQOFFWITHDRAW,
         SuperClose,
         Unpick,
         UnpickOrder,
         mbtnRevise,
         SLBM_ORDER_MANAGEMENT_LIVE_ORDER
      }
      #endregion

      #region TOUCHLINE
      public enum TOUCHLINE
      {
         /// <summary>
         /// LIMITEDPRICE to LTP take 0 to 7, and the members below continue from 8, starting with
         /// ATMARKET.
         /// </summary>
         LIMITEDPRICE = 0, PERCENTAGECOUNTERTOUCHLINE, COUNTERTOUCHLINE, SAMESIDETOUCHLINE, TOUCHLINEDIFF, PERCENTAGESAMETOUCHLINE, MARKETORDER,LTP,
         // Names the callers of this version use (new members after the first version's, so those keep their values and names).
         ATMARKET,
         PERCENTAGETOUCHLINE,
         PERCENTAGEMARKETPRICE,
         PERCENTAGESTOP,
         PERCENTAGELASTHIGHER,
         PERCENTAGELASTLOWER,
         PERCENTAGEweigtedlower,
         // Names the order forms use.
         COUNTER,
         PERCENTAGECOUNTER
      }
      #endregion

      #region TradeOrderType
      public enum TradeOrderType
      {
         /// <summary>
         /// EQUITYORDER = 0 is the default. NONE sits at 16 in the middle of the list, so an unset
         /// field never reads as NONE.
         /// </summary>
         EQUITYORDER = 0,
         EQUITYFASTORDER,
         PLEDGEORDER,
         RELEASEORDER,
         DERIVATIVEORDER,
         DERIVATIVEFASTORDER,
         COMMODITYORDER,
         BULKORDER,
         BULKMODIFYORDER,
         BASKETORDER,
         SPREADORDER,
         EXOFFLINEENTRY,
         EXENTRY,
         DELIVERYINTENTIONORDER,
         DELIVERY,
         SIPORDERS,
         NONE,
         // Names the callers of this version use (new members after the first version's, so those keep their values and names).
         BULKORDERSLICING,
         AHOQuote,
         AHOQuoteFirstOrderBookSecond,
         Bundled,
         BuyAtBestAsk,
         BuyAtBestBid,
         BuyAtMarket,
         SellAtBestAsk,
         SellAtBestBid,
         SellAtMarket,
         DELIVERYINSTRUCTION,
         EXERCISECANCEL,
         EXERCISECONFIRM,
         EXERCISEREFUSE,
         ExAutomatedExercise,
         ExOfflineAllocation,
         ExOnlineAllocation,
         INT,
         MTC,
         OtherOrder,
         RETAIL,
         Trigger,
         WAROrder,
         WOROrder,
         WebBulk,
         SIPORDER,
         SPREAD,
         BulkOrder,
         CommodityOrder,
         ConvertPosition,
         DI,
         DerivativeOrder,
         EqIntraDayOrder,
         EquityOrder,
         // Names the order forms use.
         Derivative,
         EQUITY,
         Equity,
         FastDerivative,
         FastEquity,
         LO,
         LimitOrder,
         MultiLeg,
         Multileg,
         NEW,
         Null,
         OrderInstruction,
         PledgeReleaseOrder,
         PoaOrder,
         Product,
         REGULAR,
         Regular,
         ReleaseOrderEntry,
         SIP,
         Slicing,
         SlicingOrder
      }
      #endregion

      #region ReportDownloadType
      public enum ReportDownloadType
      {
         /// <summary>
         /// AllClients to DynamicDealer take 0 to 14, and OrderBook below restarts at 0. Every
         /// value from 0 to 14 therefore has two names; for example, LoggedInUser and OrderHistory
         /// are both 1. ToString on such a value may print either name, and a switch cannot list
         /// both names of one value as cases.
         /// </summary>
         AllClients = 0,
         LoggedInUser,
         SpecificClient,
         ActiveClient,
         ScripMaster,
         // Names the callers of this version use (new members after the first version's, so those keep their values and names).
         For,
         Full,
         FullMaster,
         FromCache,
         IncrementallyWise,
         ExchangeWise,
         UserDownload,
         CDownload,
         DownloadDatabase,
         DynamicDealer,
         // The report kinds index ReportDataCache's 16-slot report mapper, so they take 0 to 15.
         OrderBook = 0,
         OrderHistory,
         TradeLog,
         NetPosition,
         MyNetPosition,
         CombinedNetPosition,
         ClientMargin,
         DPHoldingReport,
         AssetReport,
         AlertLog,
         MessageLog,
         BulkOrder,
         SliceOrder,
         SIPRejectedReport,
         VirtualOrderBook,
         PortfolioNetworth,
         /// <summary>
         /// Numbering continues after PortfolioNetworth = 15, so AllClient is 16 and the names
         /// below run on to 33 with no further collisions.
         /// </summary>
         AllClient,
         LoggedIn,
         Automatic,
         A,
         AllExcludeProAccount,
         ClientWise,
         ClientWiseWhileDownload,
         CustomReport,
         DailyBusiness,
         EOD,
         PreviousTrade,
         SingleDownload,
         TradeDate,
         ALLREPORTS,
         // Names the order forms use.
         AfterLogin,
         Batch,
         OIHistory,
         Single
      }
      #endregion

      #region FATYPE
      public enum FATYPE
      {
         /// <summary>
         /// ADHOCAMOUNT 0 to PLEDGEREQUESTFOI 3.
         /// </summary>
         ADHOCAMOUNT = 0, INTERSEGMENTAMOUNT, CASHCORPUSAMOUNT, PLEDGEREQUESTFOI
      }
      #endregion

      #region PRICE
      /// <summary>
      /// BID is 2 and OFFER is 3, separate from BidPrice 0 and OfferPrice 1.
      /// </summary>
      public enum PRICE
      {
         BidPrice = 0, OfferPrice,
         // Names the callers of this version use (new members after the first version's, so those keep their values and names).
         BID,
         OFFER
      }
      #endregion
         #region Order form fields
      // Order form fields by the column definition ID of the TradingObject field each one is.
      public enum InfoFields
      {
         /// <summary>
         /// The values are fixed IDs listed out of numeric order; OrderType 899 comes before
         /// ExchangeOrderNumber 628. AccountID shares 177 with TWSOrderFields.ACCOUNTINFO.
         /// </summary>
         Exchange = 164,
         AccountID = 177,
         BuyorSell = 322,
         Status = 323,
         Instrument = 381,
         Spare2 = 726,
         OrderType = 899,
         ExchangeOrderNumber = 628,
         OrderNumber = 629,
         ModifyFlag = 632
      }

      public enum TWSOrderFields
      {
         /// <summary>
         /// Casting a number that is not listed still succeeds and gives an unnamed value, which
         /// ToString prints as digits.
         /// </summary>
         SYMBOL = 167,
         QUANTITY = 169,
         PRICE = 170,
         PROCLI = 172,
         ENDCLIENTCODE = 174,
         DISQTY = 176,
         ACCOUNTINFO = 177,
         TRIG_PRICE = 181,
         DURATION_TYPE = 183,
         USER_REMARKS = 184,
         VALIDTILLDAYORDATE = 324
      }

      // Order categories as the order forms list them: limit, market and stop loss.
      public enum OrderCategory
      {
         /// <summary>
         /// LO is 0, the default of an unset field.
         /// </summary>
         LO,
         MO,
         SL
      }
      #endregion
   }
}
