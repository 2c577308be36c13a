/*
 * Holds one trade, order or position record as a flat set of public properties, each backed by a
 * private field and passed straight through with no parsing, trimming or validation. Numeric,
 * date, time and flag values all stay as text, so any conversion or cross-checking is up to the
 * caller. Nearly every backing field starts as an empty string, so an unset property reads ""
 * rather than null. The exceptions are UserRemarks, which starts null; InprocessOrderModifyCancel,
 * a bool that starts false; and NCDEXLotSize, a static field shared by every instance. No member
 * depends on another, so properties can be set and read in any order.
 */
namespace EltaDor.DAL
{ 
    /// <summary>
    /// A plain mutable class with the implicit parameterless constructor; callers fill it by
    /// setting properties one at a time, and anything never set keeps its initial value. Setters
    /// accept any string, null included, so a read of "" can mean either never set or explicitly
    /// set to "".
    /// </summary>
    public class TradesEntity
    {
        /// <summary>
        /// Has no initializer, so unlike the other string fields it is null until UserRemarks is
        /// set; code that calls methods on the returned value must allow for null.
        /// </summary>
        private string _UserRemarks;

        #region EltaDor.Data.FACache.Trades
        /// <summary>
        /// Every field in this group starts as "", so a new instance reads empty text, not null,
        /// for each of them.
        /// </summary>
        private string _source = "";
        private string _sessionNo = "";
        private string _scrip = "";
        /// <summary>
        /// Quantities are kept as text, so comparing them as strings gives wrong order: ordinally
        /// "10" sorts before "9". Parse to a number before any arithmetic or comparison.
        /// </summary>
        private string _quantity = "";
        private string _minQuantity = "";
        private string _disclosedQuantity = "";
        private string _originalRemainingQty = "";
        /// <summary>
        /// Prices are stored exactly as given, with no normalisation, so "100.50" and "100.5" are
        /// unequal as strings though equal as numbers; compare parsed values instead.
        /// </summary>
        private string _price = "";
        private string _buySellIndicator = "";
        private string _triggerPrice = "";
        private string _matchInd = "";
        private string _singleFillIndicator = "";
        private string _tradingAccount = "";
        private string _buySellType = "";
        private string _counterPartyBrokerID = "";
        private string _accRefCode = "";
        private string _spreadscrip = "";
        private string _auctionNo = "";
        private string _deliveryFlag = "";
        private string _productType = "";
        private string _clientcode = "";
        private string _exchange = "";
        private string _orderTerms = "";
        private string _termValidity = "";
        private string _deliveryTerms = "";
        private string _marketSegment = "";
        private string _currency = "";
        private string _aONFlag = "";
        private string _orderType = "";
        private string _orderPlacedBy = "";
        private string _remarks = "";
        private string _exchangeOrderId = "";
        private string _oREorderID = "";
        private string _exerciseType = "";
        private string _aMOBulkIndicator = "";
        private string _cPBrokerID = "";
        private string _errorcode = "";
        private string _errorMessage = "";
        private string _group = "";
        private string _remainingQty = "";
        /// <summary>
        /// Order date and order time are kept as separate strings with no combined DateTime;
        /// joining and parsing them, and agreeing on their format, is left to the caller.
        /// </summary>
        private string _orderDate = "";
        private string _orderTime = "";
        private string _orderStatus = "";
        private string _modifyUnderProcess = "";
        private string _cancelUnderProcess = "";
        private string _marketOrder = "";
        private string _contractSize = "";
        private string _orderCategory = "";
        private string _contract2 = "";
        private string _expiryDate = "";
        private string _tradetype = "";
        private string _tradedQuantity = "";
        private string _totalQuantity = "";
        private string _segment = "";
        private string _cashDeposited = "";
        private string _cashUsed = "";
        private string _grossAllocatedExposure = "";
        private string _grossUsedExposure = "";
        private string _netAllocatedExposure = "";
        private string _netUsedExposure = "";
        private string _exchangeTradeID = "";
        /// <summary>
        /// Amount is stored on its own and not computed from price and quantity; setting Price to
        /// "10" and Quantity to "5" leaves Amount at "" until it is set.
        /// </summary>
        private string _amount = "";
        private string _exchangeTradeDate = "";
        private string _exchangeTradeTime = "";
        private string _m2mBuyQty = "";
        private string _m2mSellQty = "";
        private string _m2mBuyPrice = "";
        private string _m2mSellPrice = "";
        private string _m2mBuySellInd = "";
        private string _m2mOpenQty = "";
        private string _m2mOpenPrice = "";
        /// <summary>
        /// Each M2M value is held independently; nothing here works out the open quantity or M2M
        /// figure from the buy and sell fields.
        /// </summary>
        private string _m2m = "";
        private string _bPL = "";
        private string _sqauredOffQty = "";
        private string _symbolscripID = "";
        private string _instrumentType = "";
        private string _instrumentName = "";
        private string _scripCode = "";
        private string _optionType = "";
        private string _scripName = "";
        private string _brokerTranID = "";
        private string _DFCScripCode = "";
        #endregion


        #region EltaDor.Data.FACache.ClientPosition

        private string _clientName = "";
        private string _umc = "";							//new column added as on 23-Aug-2006
        private string _lotSize = "";						//new column added as on 23-Aug-2006
        private string _series = "";						//new column added as on 23-Aug-2006
        private string _strikePrice = "";					//new column added as on 23-Aug-2006

        #endregion

        #region  Tams table Fields
        /// <summary>
        /// These fields also start as ""; the region label has no effect on behaviour.
        /// </summary>
        private string _FAOrderID = "";
        private string _Solicited = "";
        private string _ProtPer = "";
        private string _Work = "";
        private string _OrderTakenBy = "";
        private string _OrderInitiator = "";
        private string _OrderRead = "";
        private string _SendToExchange = "";
        private string _POAOrder = "";
        private string _HeldQty = "";
        private string _DealerId = "";
        private string _NseRatio = "";
        private string _BseRatio = "";
        private string _TradePrice = "";
        private string _DPId = "";
        private string _Settlor = "";
        private string _Message = "";
        private string _RejectedQty = "";
        private string _FrozenQty = "";
        private string _CancelledQty = "";
        private string _PendingQty = "";
        #endregion

        #region Modify order Fields
        private string _PickedTime = "";
        private string _LastModifiedDate = "";
        private string _FALatestOrderID = "";
        #endregion

        #region MTM fields
        private string _CommonCode = "";
        #endregion
        #region "Funds Details"
        private string _ledgerBalance = "";
        private string _fundsAgainstCollateral = "";
        private string _creditforsale = "";
        private string _intradayFundTransfer = "";
        #endregion
        #region Internal BookType
        private string _bookType = "";
        #endregion
        #region ModifyingBil/Cp
        private string _OriginalClientCode = "";
        private string _TradeModifyTime = "";
        private string _PreviousBrokerTranId = "";
        #endregion

        #region Buy/Sell Values
        /// <summary>
        /// From here on some fields use string.Empty instead of ""; both give the same empty
        /// string, so the choice changes nothing.
        /// </summary>
        private string _BuyValue = string.Empty;
        private string _SellValue = string.Empty;
        #endregion

        #region Update Flag
        private string _updateFlag = string.Empty;
        #endregion

        #region Commodity
        private string _MPLO = string.Empty;
        private string _MPSL = string.Empty;
        private string _BreakEvenPoint = string.Empty;

        /// <summary>
        /// The daily values in this group are stored as given and are not derived from the open,
        /// buy or sell fields elsewhere in the class.
        /// </summary>
        private string _DailyBEPrice = string.Empty;
        private string _DailyOpenPrice = string.Empty;
        private string _DailyBuyAmount = string.Empty;                      //This amount is the value of open quantity at open price.
        private string _DailySellAmount = string.Empty;                     //This amount is the value of open quantity at open price.
        private string _DailyBPL = string.Empty;
        #endregion

        #region BULK Order

        private string _bulkOrder = string.Empty;
        #endregion
        #region BEP+ Daily values
        private string _BEPrice = string.Empty;
        private string _DailyBuyPrice = string.Empty;
        private string _DailySellPrice = string.Empty;
        private string _DailyOpenQty = string.Empty;
        private string _DailyBuyQty = string.Empty;
        private string _DailySellQty = string.Empty;
        private string _DailyBuySellind = string.Empty;
        private string _DailyM2MValue = string.Empty;
        private string _OpenReport = string.Empty;
        #endregion
        #region InProcessor Status
        /// <summary>
        /// The backing fields for ExpiryBuyAmount and ExpirySellAmount sit in this group, but their
        /// properties are declared under the commodity group; where a member is placed in the class
        /// does not affect behaviour.
        /// </summary>
        private string _EffectiveLedgerBalence = "";
        private string _HighestMarginUsed = "";
        private string _ExpiryBuyAmount = string.Empty;
        private string _ExpirySellAmount = string.Empty;
        #endregion

        #region "Fast1 Depth Enhancement"
        private string _assetPacket = string.Empty;
        private string _assetOpenQty = string.Empty;
        private string _assetPendingQty = string.Empty;
        private string _assetTradedQty = string.Empty;
        private string _assetAvailableQty = string.Empty;
        private string _assetLTP = string.Empty;
        private string _assetAMSID = string.Empty;
        private string _assetCollateralValue = string.Empty; 
        #endregion
        #region "Margin Depth details"
        private string _CollateralQty = string.Empty;
        private string _CFSQty = string.Empty;
        #endregion
        /// <summary>
        /// The slice fields start as "" like the rest, so an order that was never sliced reads
        /// empty text for each of them.
        /// </summary>
        private string _slicestatus = "";
    private string _sliceSeqNumber = "";
    private string _sliceIdentifier = "";
    private string _sliceType = "";
    private string _sliceScheduledTime = "";
    private string _sliceCreatedTime = "";
    #region "ISINCode"
    private string _isincode = "";
    #endregion
         /// <summary>
         /// Declared among the field declarations rather than with the other properties; C# member
         /// order makes no difference to how it works.
         /// </summary>
         public string ISINCode
        {
            get { return _isincode; }
            set { _isincode = value; }
        }
        #region "AMO Cancel In Process"
        /// <summary>
        /// The only instance member that is not a string, so its unset state is false rather than
        /// "".
        /// </summary>
        private bool _inprocessordermodify = false;

        /// <summary>
        /// A true/false flag, unlike ModifyUnderProcess and CancelUnderProcess, which hold their
        /// state as free text.
        /// </summary>
        public bool InprocessOrderModifyCancel
        {
            get { return _inprocessordermodify; }
            set { _inprocessordermodify = value; }
        }
        #endregion
        #region Collateral Quantity details
        /// <summary>
        /// CollateralQty and CFSQty are independent strings; neither is checked against or derived
        /// from the quantity fields.
        /// </summary>
        public string CollateralQty
        {
            get { return _CollateralQty; }
            set { _CollateralQty = value; }
        }
        public string CFSQty
        {
            get { return _CFSQty; }
            set { _CFSQty = value; }
        }

        #endregion
        #region "Fast1 Depth Enhancement"
        /// <summary>
        /// The asset values are each stored on their own. AssetAvailableQty, for example, is not
        /// worked out from AssetOpenQty, AssetPendingQty or AssetTradedQty, so whoever sets them
        /// must keep them consistent.
        /// </summary>
        public string AssetPacket
        {
            get { return _assetPacket; }
            set { _assetPacket = value; }
        }
        public string AssetOpenQty
        {
            get { return _assetOpenQty; }
            set { _assetOpenQty = value; }
        }
        public string AssetPendingQty
        {
            get { return _assetPendingQty; }
            set { _assetPendingQty = value; }
        }
        public string AssetTradedQty
        {
            get { return _assetTradedQty; }
            set { _assetTradedQty = value; }
        }
        public string AssetAvailableQty
        {
            get { return _assetAvailableQty; }
            set { _assetAvailableQty = value; }
        }
        public string AssetLTP
        {
            get { return _assetLTP; }
            set { _assetLTP = value; }
        }
        public string AssetAMSID
        {
            get { return _assetAMSID; }
            set { _assetAMSID = value; }
        }
        public string AssetCollateralValue
        {
            get { return _assetCollateralValue; }
            set { _assetCollateralValue = value; }
        } 
        #endregion
        #region Source and Open Report
        /// <summary>
        /// Returns "" until set; any text is accepted as the source.
        /// </summary>
        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }
        public string OpenReport
        {
            get { return _OpenReport; }
            set { _OpenReport = value; }
        }
        #endregion
        #region EltaDor.Data.FACache.Trades

        /// <summary>
        /// Passes the value through unchanged, like every property in this group.
        /// </summary>
        public string SessionNo
        {
            get { return _sessionNo; }
            set { _sessionNo = value; }
        }

        public string Scrip
        {
            get { return _scrip; }
            set { _scrip = value; }
        }
        /// <summary>
        /// No relation is enforced among Quantity, MinQuantity, DisclosedQuantity and RemainingQty;
        /// a disclosed quantity larger than the total is stored without complaint.
        /// </summary>
        public string Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        public string MinQuantity
        {
            get { return _minQuantity; }
            set { _minQuantity = value; }
        }
        public string DisclosedQuantity
        {
            get { return _disclosedQuantity; }
            set { _disclosedQuantity = value; }
        }
        public string OriginalRemainingQty
        {
            get { return _originalRemainingQty; }
            set { _originalRemainingQty = value; }
        }
        public string Price
        {
            get { return _price; }
            set { _price = value; }
        }
        public string TriggerPrice
        {
            get { return _triggerPrice; }
            set { _triggerPrice = value; }
        }
        /// <summary>
        /// Any string is accepted; no set of allowed codes is checked, so callers must agree on the
        /// values they write and compare.
        /// </summary>
        public string BuySellIndicator
        {
            get { return _buySellIndicator; }
            set { _buySellIndicator = value; }
        }
        public string MatchInd
        {
            get { return _matchInd; }
            set { _matchInd = value; }
        }
        public string SingleFillIndicator
        {
            get { return _singleFillIndicator; }
            set { _singleFillIndicator = value; }
        }
        public string TradingAccount
        {
            get { return _tradingAccount; }
            set { _tradingAccount = value; }
        }
        public string BuySellType
        {
            get { return _buySellType; }
            set { _buySellType = value; }
        }
        public string CounterPartyBrokerID
        {
            get { return _counterPartyBrokerID; }
            set { _counterPartyBrokerID = value; }
        }
        public string AccRefCode
        {
            get { return _accRefCode; }
            set { _accRefCode = value; }
        }
        public string SpreadScrip
        {
            get { return _spreadscrip; }
            set { _spreadscrip = value; }
        }
        public string AuctionNo
        {
            get { return _auctionNo; }
            set { _auctionNo = value; }
        }
        public string DeliveryFlag
        {
            get { return _deliveryFlag; }
            set { _deliveryFlag = value; }
        }
        public string ProductType
        {
            get { return _productType; }
            set { _productType = value; }
        }
        /// <summary>
        /// Independent of OriginalClientCode; setting one never changes the other.
        /// </summary>
        public string ClientCode
        {
            get { return _clientcode; }
            set { _clientcode = value; }
        }
        public string Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }
        public string OrderTerms
        {
            get { return _orderTerms; }
            set { _orderTerms = value; }
        }
        public string TermValidity
        {
            get { return _termValidity; }
            set { _termValidity = value; }
        }
        public string DeliveryTerms
        {
            get { return _deliveryTerms; }
            set { _deliveryTerms = value; }
        }
        public string MarketSegment
        {
            get { return _marketSegment; }
            set { _marketSegment = value; }
        }
        public string Currency
        {
            get { return _currency; }
            set { _currency = value; }
        }
        public string AONFlag
        {
            get { return _aONFlag; }
            set { _aONFlag = value; }
        }
        public string OrderType
        {
            get { return _orderType; }
            set { _orderType = value; }
        }
        public string OrderPlacedBy
        {
            get { return _orderPlacedBy; }
            set { _orderPlacedBy = value; }
        }
        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }
        public string ExchangeOrderId
        {
            get { return _exchangeOrderId; }
            set { _exchangeOrderId = value; }
        }
        public string OREOrderID
        {
            get { return _oREorderID; }
            set { _oREorderID = value; }
        }
        public string ExerciseType
        {
            get { return _exerciseType; }
            set { _exerciseType = value; }
        }
        public string AMOBulkIndicator
        {
            get { return _aMOBulkIndicator; }
            set { _aMOBulkIndicator = value; }
        }
        public string CPBrokerID
        {
            get { return _cPBrokerID; }
            set { _cPBrokerID = value; }
        }
        /// <summary>
        /// Errorcode and ErrorMessage are separate fields; setting one does not clear or fill the
        /// other.
        /// </summary>
        public string Errorcode
        {
            get { return _errorcode; }
            set { _errorcode = value; }
        }
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }
        public string Group
        {
            get { return _group; }
            set { _group = value; }
        }
        /// <summary>
        /// RemainingQty and OriginalRemainingQty are stored separately; updating one leaves the
        /// other as it was.
        /// </summary>
        public string RemainingQty
        {
            get { return _remainingQty; }
            set { _remainingQty = value; }
        }
        public string OrderDate
        {
            get { return _orderDate; }
            set { _orderDate = value; }
        }
        public string OrderTime
        {
            get { return _orderTime; }
            set { _orderTime = value; }
        }
        /// <summary>
        /// The status is free text with no list of valid values, and nothing here moves it from one
        /// state to another.
        /// </summary>
        public string OrderStatus
        {
            get { return _orderStatus; }
            set { _orderStatus = value; }
        }
        /// <summary>
        /// A string rather than a bool, so callers must agree on which text means set and which
        /// means not set; "" is the initial value.
        /// </summary>
        public string ModifyUnderProcess
        {
            get { return _modifyUnderProcess; }
            set { _modifyUnderProcess = value; }
        }
        public string CancelUnderProcess
        {
            get { return _cancelUnderProcess; }
            set { _cancelUnderProcess = value; }
        }
        public string MarketOrder
        {
            get { return _marketOrder; }
            set { _marketOrder = value; }
        }
        public string ContractSize
        {
            get { return _contractSize; }
            set { _contractSize = value; }
        }
        public string OrderCategory
        {
            get { return _orderCategory; }
            set { _orderCategory = value; }
        }
        public string Contract2
        {
            get { return _contract2; }
            set { _contract2 = value; }
        }
        public string ExpiryDate
        {
            get { return _expiryDate; }
            set { _expiryDate = value; }
        }
        public string TradeType
        {
            get { return _tradetype; }
            set { _tradetype = value; }
        }
        /// <summary>
        /// TradedQuantity and TotalQuantity are not derived from each other or from Quantity.
        /// </summary>
        public string TradedQuantity
        {
            get { return _tradedQuantity; }
            set { _tradedQuantity = value; }
        }
        public string TotalQuantity
        {
            get { return _totalQuantity; }
            set { _totalQuantity = value; }
        }
        public string Segment
        {
            get { return _segment; }
            set { _segment = value; }
        }
        public string CashDeposited
        {
            get { return _cashDeposited; }
            set { _cashDeposited = value; }
        }
        public string CashUsed
        {
            get { return _cashUsed; }
            set { _cashUsed = value; }
        }
        public string GrossAllocatedExposure
        {
            get { return _grossAllocatedExposure; }
            set { _grossAllocatedExposure = value; }
        }
        public string GrossUsedExposure
        {
            get { return _grossUsedExposure; }
            set { _grossUsedExposure = value; }
        }
        public string NetAllocatedExposure
        {
            get { return _netAllocatedExposure; }
            set { _netAllocatedExposure = value; }
        }
        public string NetUsedExposure
        {
            get { return _netUsedExposure; }
            set { _netUsedExposure = value; }
        }
        public string ExchangeTradeID
        {
            get { return _exchangeTradeID; }
            set { _exchangeTradeID = value; }
        }
        /// <summary>
        /// Holds whatever amount was assigned; see the note on the backing field about it not being
        /// calculated.
        /// </summary>
        public string Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        public string ExchangeTradeDate
        {
            get { return _exchangeTradeDate; }
            set { _exchangeTradeDate = value; }
        }
        public string ExchangeTradeTime
        {
            get { return _exchangeTradeTime; }
            set { _exchangeTradeTime = value; }
        }
        public string M2MBuyQty
        {
            get { return _m2mBuyQty; }
            set { _m2mBuyQty = value; }
        }
        public string M2MSellQty
        {
            get { return _m2mSellQty; }
            set { _m2mSellQty = value; }
        }
        public string M2MBuyPrice
        {
            get { return _m2mBuyPrice; }
            set { _m2mBuyPrice = value; }
        }
        public string M2MSellPrice
        {
            get { return _m2mSellPrice; }
            set { _m2mSellPrice = value; }
        }
        public string M2MBuySellInd
        {
            get { return _m2mBuySellInd; }
            set { _m2mBuySellInd = value; }
        }
        public string M2MOpenQty
        {
            get { return _m2mOpenQty; }
            set { _m2mOpenQty = value; }
        }
        public string M2MOpenPrice
        {
            get { return _m2mOpenPrice; }
            set { _m2mOpenPrice = value; }
        }
        /// <summary>
        /// Returns the stored M2M text only; no calculation happens on read.
        /// </summary>
        public string M2M
        {
            get { return _m2m; }
            set { _m2m = value; }
        }
        public string BPL
        {
            get { return _bPL; }
            set { _bPL = value; }
        }
        public string SqauredOffQty
        {
            get { return _sqauredOffQty; }
            set { _sqauredOffQty = value; }
        }
        public string SymbolScripID
        {
            get { return _symbolscripID; }
            set { _symbolscripID = value; }
        }
        public string InstrumentType
        {
            get { return _instrumentType; }
            set { _instrumentType = value; }
        }
        public string InstrumentName
        {
            get { return _instrumentName; }
            set { _instrumentName = value; }
        }
        public string ScripCode
        {
            get { return _scripCode; }
            set { _scripCode = value; }
        }
        public string OptionType
        {
            get { return _optionType; }
            set { _optionType = value; }
        }
        public string ScripName
        {
            get { return _scripName; }
            set { _scripName = value; }
        }
        /// <summary>
        /// Separate from PreviousBrokerTranId; moving a value from one to the other is up to the
        /// caller.
        /// </summary>
        public string BrokerTranID
        {
            get { return _brokerTranID; }
            set { _brokerTranID = value; }
        }
        public string DFCScripCode
        {
            get { return _DFCScripCode; }
            set { _DFCScripCode = value; }
        }
        #endregion

        #region EltaDor.Data.FACache.ClientPosition



        public string ClientName
        {
            get { return _clientName; }
            set { _clientName = value; }
        }

        /// <summary>
        /// The expanded accessor form behaves the same as the one-line accessors elsewhere.
        /// </summary>
        public string Series
        {
            get
            {
                return _series;
            }
            set
            {
                _series = value;
            }
        }
        public string LotSize
        {
            get
            {
                return _lotSize;
            }
            set
            {
                _lotSize = value;
            }
        }

        public string UMC
        {
            get
            {
                return _umc;
            }
            set
            {
                _umc = value;
            }
        }

        public string StrikePrice
        {
            get
            {
                return _strikePrice;
            }
            set
            {
                _strikePrice = value;
            }
        }
        #endregion

        #region Tams Table Fields

        /// <summary>
        /// Independent of FALatestOrderID; setting one does not update the other.
        /// </summary>
        public string FAOrderID
        {
            get { return _FAOrderID; }
            set { _FAOrderID = value; }
        }
        
        public string Solicited
        {
            get { return _Solicited; }
            set { _Solicited = value; }
        }
        public string ProtPer
        {
            get { return _ProtPer; }
            set { _ProtPer = value; }
        }
        public string Work
        {
            get { return _Work; }
            set { _Work = value; }
        }
        
        public string OrderTakenBy
        {
            get { return _OrderTakenBy; }
            set { _OrderTakenBy = value; }
        }
        
        public string OrderInitiator
        {
            get { return _OrderInitiator; }
            set { _OrderInitiator = value; }
        }
        
        public string OrderRead
        {
            get { return _OrderRead; }
            set { _OrderRead = value; }
        }

        public string SendToExchange
        {
            get { return _SendToExchange; }
            set { _SendToExchange = value; }
        }
        /// <summary>
        /// The second semicolon in the getter is an empty statement and has no effect on what is
        /// returned.
        /// </summary>
        public string POAOrder
        {
            get { return _POAOrder; ; }
            set { _POAOrder = value; }
        }
        
        public string HeldQty
        {
            get { return _HeldQty; }
            set { _HeldQty = value; }
        }

        public string DealerId
        {
            get { return _DealerId; }
            set { _DealerId = value; }
        }
        
        /// <summary>
        /// BseRatio and NseRatio are independent strings; nothing here relates one to the other.
        /// </summary>
        public string BseRatio
        {
            get { return _BseRatio; }
            set { _BseRatio = value; }
        }

        public string NseRatio
        {
            get { return _NseRatio; }
            set { _NseRatio = value; }
        }
        public string DPId
        {
            get { return _DPId; }
            set { _DPId = value; }
        }
        public string TradePrice
        {
            get { return _TradePrice; }
            set { _TradePrice = value; }
        }
        public string Settlor
        {
            get { return _Settlor; }
            set { _Settlor = value; }
        }
        
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
        /// <summary>
        /// RejectedQty, PendingQty, FrozenQty and CancelledQty are not reconciled with Quantity or
        /// with each other.
        /// </summary>
        public string RejectedQty
        {
            get { return _RejectedQty; }
            set { _RejectedQty = value; }
        }

        public string PendingQty
        {
            get { return _PendingQty; }
            set { _PendingQty = value; }
        }

        public string FrozenQty
        {
            get { return _FrozenQty; }
            set { _FrozenQty = value; }
        }
        
        public string CancelledQty
        {
            get { return _CancelledQty; }
            set { _CancelledQty = value; }
        }

        #endregion

        #region Modify order fields

        /// <summary>
        /// PickedTime and LastModifiedDate are plain text, with no format enforced.
        /// </summary>
        public string PickedTime
        {
            get { return _PickedTime; }
            set { _PickedTime = value; }
        }
        public string LastModifiedDate
        {
            get { return _LastModifiedDate; }
            set { _LastModifiedDate = value; }
        }
        public string FALatestOrderID
        {
            get { return _FALatestOrderID; }
            set { _FALatestOrderID = value; }
        }

        #endregion

        #region MTM Common Fields
        /// <summary>
        /// Pass-through value that returns "" until set.
        /// </summary>
        public string CommonCode
        {
            get { return _CommonCode; }
            set { _CommonCode = value; }
        }

        #endregion
        #region "Funds Details"
        /// <summary>
        /// The funds properties in this group are independent strings; none is derived from
        /// another.
        /// </summary>
        public string ledgerBalance
        {
            get { return _ledgerBalance; }
            set { _ledgerBalance = value; }
        }
        public string fundsAgainstCollateral
        {
            get { return _fundsAgainstCollateral; }
            set { _fundsAgainstCollateral = value; }
        }
        public string creditforsale
        {
            get { return _creditforsale; }
            set { _creditforsale = value; }
        }
        public string intradayFundTransfer
        {
            get { return _intradayFundTransfer; }
            set { _intradayFundTransfer = value; }
        }
        #endregion
        #region Internal Booktype

        /// <summary>
        /// Any text is accepted as the book type.
        /// </summary>
        public string BookType
        {
            get { return _bookType; }
            set { _bookType = value; }
        }
        #endregion
        #region BIL/CP FIEELDS
        public string OriginalClientCode
        {
            get { return _OriginalClientCode; }
            set { _OriginalClientCode = value; }
        }

        /// <summary>
        /// A time held as text, with no format enforced.
        /// </summary>
        public string TradeModifyTime
        {
            get { return _TradeModifyTime; }
            set { _TradeModifyTime = value; }
        }

        public string PreviousBrokerTranId
        {
            get { return _PreviousBrokerTranId; }
            set { _PreviousBrokerTranId = value; }
        }
        #endregion

        #region Buy/Sell Values

        /// <summary>
        /// BuyValue and SellValue are stored as given; neither is computed from the price or
        /// quantity fields.
        /// </summary>
        public string BuyValue
        {
            get { return _BuyValue; }
            set { _BuyValue = value; }
        }

        public string SellValue
        {
            get { return _SellValue; }
            set { _SellValue = value; }
        }

        #endregion

        #region Update Flag
        /// <summary>
        /// This Property to used to keep track weather it is an new position or an existing position
        /// n = New Position
        /// e = Existing Position
        /// </summary>
        public string UpdateFlag
        {
            // Returns "" until set, which is neither of the documented letters; the setter also
            // stores any other string without checking it.
            get { return _updateFlag; }
            set { _updateFlag = value; }
        }

        #endregion
        #region Commodity

        #region ADDIONAL FIELDS OF M2M COMMODITY
        public string MPLO
        {
            get { return _MPLO; }
            set { _MPLO = value; }
        }

        public string MPSL
        {
            get { return _MPSL; }
            set { _MPSL = value; }
        }

        /// <summary>
        /// BreakEvenPoint, DailyBEPrice and BEPrice are three separate fields; none is computed
        /// from or kept in step with the others.
        /// </summary>
        public string BreakEvenPoint
        {
            get { return _BreakEvenPoint; }
            set { _BreakEvenPoint = value; }
        }

        public string DailyBEPrice
        {
            get { return _DailyBEPrice; }
            set { _DailyBEPrice = value; }
        }

        public string DailyOpenPrice
        {
            get { return _DailyOpenPrice; }
            set { _DailyOpenPrice = value; }
        }

        public string DailyBuyAmount
        {
            get { return _DailyBuyAmount; }
            set { _DailyBuyAmount = value; }
        }

        public string DailySellAmount
        {
            get { return _DailySellAmount; }
            set { _DailySellAmount = value; }
        }

        /// <summary>
        /// Like the other amounts, it is stored as text and never calculated here.
        /// </summary>
        public string ExpiryBuyAmount
        {
            get { return _ExpiryBuyAmount; }
            set { _ExpiryBuyAmount = value; }
        }

        public string ExpirySellAmount
        {
            get { return _ExpirySellAmount; }
            set { _ExpirySellAmount = value; }
        }

        /// <summary>
        /// DailyBPL is stored independently of BPL; changing one leaves the other unchanged.
        /// </summary>
        public string DailyBPL
        {
            get { return _DailyBPL; }
            set { _DailyBPL = value; }
        }
        #endregion

        #endregion
        #region NCDEX Trigger Order Considerations

        /// <summary>
        /// A public static field, not a per-record property, so one value is shared by every
        /// instance. Assigning it through any instance's type changes what all readers see,
        /// creating a new instance does not reset it, and there is no locking around it. It is also
        /// separate from the per-instance LotSize.
        /// </summary>
        public static string NCDEXLotSize = string.Empty;
        #endregion
        #region User Remarks be included in margin blocking trades

        /// <summary>
        /// Returns null, not "", until a value is assigned, because its backing field has no
        /// initializer.
        /// </summary>
        public string UserRemarks
        {
            get { return _UserRemarks; }
            set { _UserRemarks = value; }
        }
        #endregion
        #region BULK Order

        /// <summary>
        /// Any text is accepted; this property does not interpret it.
        /// </summary>
        public string BulkOrder
        {
            get { return _bulkOrder; }
            set { _bulkOrder = value; }
        }
        #endregion
        #region BEP Plus
        /// <summary>
        /// Stored as given; it is not derived from the daily buy and sell prices below.
        /// </summary>
        public string BEPrice
        {
            get { return _BEPrice; }
            set { _BEPrice = value; }
        }

        public string DailyBuyPrice
        {
            get { return _DailyBuyPrice; }
            set { _DailyBuyPrice = value; }
        }

        public string DailySellPrice
        {
            get { return _DailySellPrice; }
            set { _DailySellPrice = value; }
        }

        /// <summary>
        /// DailyOpenQty is not computed from DailyBuyQty and DailySellQty; all three are set
        /// independently.
        /// </summary>
        public string DailyOpenQty
        {
            get { return _DailyOpenQty; }
            set { _DailyOpenQty = value; }
        }

        public string DailyBuyQty
        {
            get { return _DailyBuyQty; }
            set { _DailyBuyQty = value; }
        }

        public string DailySellQty
        {
            get { return _DailySellQty; }
            set { _DailySellQty = value; }
        }

        /// <summary>
        /// Free text with no check against allowed codes, like BuySellIndicator.
        /// </summary>
        public string DailyBuySellind
        {
            get { return _DailyBuySellind; }
            set { _DailyBuySellind = value; }
        }

        public string DailyM2MValue
        {
            get { return _DailyM2MValue; }
            set { _DailyM2MValue = value; }
        }

        #endregion
        
        #region InProcessor Status
        /// <summary>
        /// Stored as given; it is not derived from ledgerBalance or any other funds field.
        /// </summary>
        public string EffectiveLedgerBalence
        {
            get { return _EffectiveLedgerBalence; }
            set { _EffectiveLedgerBalence = value; }
        }
        public string HighestMarginUsed
        {
            get { return _HighestMarginUsed; }
            set { _HighestMarginUsed = value; }
        }
        #endregion
        #region "Sliciong Orders"
        /// <summary>
        /// The slice values are independent strings; nothing here checks them against each other or
        /// against the order's quantity.
        /// </summary>
        public string SliceStatus
        {
            get { return _slicestatus; }
            set { _slicestatus = value; }
        }
        /// <summary>
        /// The sequence number is text, so sorting by it as a string puts "10" before "2"; parse it
        /// when ordering slices.
        /// </summary>
        public string SliceSeqNumber
        {
            get { return _sliceSeqNumber; }
            set { _sliceSeqNumber = value; }
        }
        public string SliceIdentifier
        {
            get { return _sliceIdentifier; }
            set { _sliceIdentifier = value; }
        }

        public string SliceType
        {
            get { return _sliceType; }
            set { _sliceType = value; }
        }
        /// <summary>
        /// Scheduled and created times are plain strings, with no format enforced and no ordering
        /// check between them.
        /// </summary>
        public string SliceScheduledTime
        {
            get { return _sliceScheduledTime; }
            set { _sliceScheduledTime = value; }
        }
        public string SliceCreatedTime
        {
            get { return _sliceCreatedTime; }
            set { _sliceCreatedTime = value; }
        }

        #endregion
    }
}
