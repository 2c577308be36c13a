/*
 * Holds the fields of one sliced order as a plain in-memory record: order and instrument details
 * in the first property group, then the slicing schedule and progress counters. Every member is a
 * field with a get/set property pair, and no property validates, converts or updates another, so
 * keeping related values consistent rests on whoever sets them. Most values, quantities and prices
 * included, are strings that start as empty text. The slice counters are ints starting at 0, and
 * Completed starts false.
 */
using EltaDor.Utility;
using MySql.Data.MySqlClient;
namespace EltaDor.DAL
{
    public class OrderSliceEntity
    {
        #region private
        /// <summary>
        /// Each string field is initialised to empty text, so a property that was never set reads
        /// back as "" rather than null. A setter still stores null if it is given one.
        /// </summary>
        string _scrip = "";
        string _exchange = "";
        /// <summary>
        /// Quantities in this group are text, so "" (unset) and "0" are different values, and
        /// nothing here turns them into numbers.
        /// </summary>
        string _minQuantity = "";
        string _disclosedQuantity = "";
        string _originalRemainingQty = "";
        /// <summary>
        /// Price text is stored exactly as given. No numeric format is imposed, so "101.5" and
        /// "101.50" stay different strings.
        /// </summary>
        string _price = "";
        string _buySellIndicator = "";
        string _triggerPrice = "";
        string _matchInd = "";
        string _singleFillIndicator = "";
        string _tradingAccount = "";
        string _buySellType = "";
        string _counterPartyBrokerID = "";
        string _accRefCode = "";
        string _spreadscrip = "";
        string _auctionNo = "";
        string _deliveryFlag = "";
        string _productType = "";
        string _clientcode = "";
        string _market = "";
        string _orderTerms = "";
        string _termValidity = "";
        string _deliveryTerms = "";
        string _marketSegment = "";
        string _currency = "";
        string _aONFlag = "";
        string _orderType = "";
        string _orderPlacedBy = "";
        string _remarks = "";
        string _oREorderID = "";
        string _exerciseType = "";
        string _aMOBulkIndicator = "";
        string _cPBrokerID = "";
        string _group = "";
        string _remainingQty = "";
        /// <summary>
        /// The date and time of the order are separate strings and are never combined or parsed
        /// here.
        /// </summary>
        string _orderDate = "";
        string _orderTime = "";
        string _orderStatus = "";
        string _marketOrder = "";
        string _orderCategory = "";
        string _expiryDate = "";
        string _tradetype = "";
        string _tradedQuantity = "";
        string _totalQuantity = "";
        string _segment = "";
        string _symbolscripID = "";
        string _instrumentType = "";
        string _instrumentName = "";
        string _scripCode = "";
        string _optionType = "";
        string _scripName = "";
        string _brokerTranID = "";
        string _wareHouseLocation = "";
        string _clientName = "";
        string _series = "";
        /// <summary>
        /// The slicing quantity and released quantity are text, unlike the int slice counters
        /// further down, and the two kinds are not linked.
        /// </summary>
        string _slicingQty = "";
        string _releasedQty = "";
        string _deliveryType = "";
        string _symbol = "";
        string _procli = "";
        string _slicename = "";
        string _lotSize = "";
        string _strikePrice = "";
        /// <summary>
        /// The slice identifier is text too, so an unset entity carries the empty string as its ID.
        /// </summary>
        string _OrderSliceID = "";
        /// <summary>
        /// Start and end times are free text, and nothing checks that the start comes before the
        /// end.
        /// </summary>
        string _StartTime = "";
        string _EndTime = "";
        /// <summary>
        /// The int counters start at 0 and are plain storage: setting the total does not change the
        /// per-slice, remaining, held or rejected counts.
        /// </summary>
        int _TotalSlicingQty;
        /// <summary>
        /// At its default of 0, any integer division by this value without a prior check throws
        /// DivideByZeroException.
        /// </summary>
        int _QtyPerSlice;
        string _SlicingType = "";
        string _SlicingStatus = "";
        string _SlicingDate = "";
        int _RemainingSliceQty;
        /// <summary>
        /// Starts false and is not derived from RemainingSliceQty, so reaching 0 remaining does not
        /// set it.
        /// </summary>
        bool _Completed;
        int _SlicingHeldQty;
        int _RejectedQty;
        #endregion

        #region public

        #region OrderSlicingEntity
        /// <summary>
        /// SliceName and the other string properties hand back the field itself, so a read right
        /// after a set returns the same reference.
        /// </summary>
        public string SliceName
        {
            get { return _slicename; }
            set { _slicename = value; }
        }

        public string ProCli
        {
            get { return _procli; }
            set { _procli = value; }
        }

        /// <summary>
        /// Scrip, ScripCode, ScripName and SymbolScripID each have their own field, and assigning
        /// one leaves the others unchanged.
        /// </summary>
        public string Scrip
        {
            get { return _scrip; }
            set { _scrip = value; }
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

        /// <summary>
        /// OriginalRemainingQty and RemainingQty are separate fields, so updating the remaining
        /// quantity keeps the original value as it was set.
        /// </summary>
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
        /// BuySellIndicator and BuySellType are stored independently, and neither setter checks its
        /// value against the other.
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

        /// <summary>
        /// CounterPartyBrokerID and CPBrokerID are two distinct fields, so a value set through one
        /// is not visible through the other.
        /// </summary>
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

        public string ClientCode
        {
            get { return _clientcode; }
            set { _clientcode = value; }
        }

        /// <summary>
        /// Exchange, Market, MarketSegment and Segment are four separate fields with no cross-check
        /// between them.
        /// </summary>
        public string Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }

        public string Market
        {
            get { return _market; }
            set { _market = value; }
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

        public string Group
        {
            get { return _group; }
            set { _group = value; }
        }

        /// <summary>
        /// RemainingQty is text and is not tied to the int RemainingSliceQty, so the two can hold
        /// different amounts at the same time.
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
        /// OrderStatus is separate from SlicingStatus, so the order and its slicing can report
        /// different states.
        /// </summary>
        public string OrderStatus
        {
            get { return _orderStatus; }
            set { _orderStatus = value; }
        }

        public string MarketOrder
        {
            get { return _marketOrder; }
            set { _marketOrder = value; }
        }

        public string OrderCategory
        {
            get { return _orderCategory; }
            set { _orderCategory = value; }
        }

        /// <summary>
        /// ExpiryDate is kept as text with no date parsing, so an invalid date is stored as readily
        /// as a valid one.
        /// </summary>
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

        public string BrokerTranID
        {
            get { return _brokerTranID; }
            set { _brokerTranID = value; }
        }

        public string WareHouseLocation
        {
            get { return _wareHouseLocation; }
            set { _wareHouseLocation = value; }
        }

        public string ClientName
        {
            get { return _clientName; }
            set { _clientName = value; }
        }

        public string Series
        {
            get { return _series; }
            set { _series = value; }
        }

        /// <summary>
        /// LotSize and StrikePrice are text, so any arithmetic on them needs a conversion outside
        /// this class.
        /// </summary>
        public string LotSize
        {
            get { return _lotSize; }
            set { _lotSize = value; }
        }

        public string StrikePrice
        {
            get { return _strikePrice; }
            set { _strikePrice = value; }
        }

        /// <summary>
        /// SlicingQty returns the string field, whereas TotalSlicingQty returns an int. A value
        /// such as "500" set here does not fill the int total.
        /// </summary>
        public string SlicingQty
        {
            get { return _slicingQty; }
            set { _slicingQty = value; }
        }

        public string ReleasedQty
        {
            get { return _releasedQty; }
            set { _releasedQty = value; }
        }

        public string DeliveryType
        {
            get { return _deliveryType; }
            set { _deliveryType = value; }
        }

        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        #endregion


        /// <summary>
        /// These properties sit outside the first property group and back the slicing fields
        /// declared last.
        /// </summary>
        public string OrderSliceID
        {
            get { return _OrderSliceID; }
            set { _OrderSliceID = value; }
        }

        public string StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

       
        public string EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }

        /// <summary>
        /// Reads and writes the int total directly, and no check keeps it at or above QtyPerSlice
        /// or RemainingSliceQty.
        /// </summary>
        public int TotalSlicingQty
        {
            get { return _TotalSlicingQty; }
            set { _TotalSlicingQty = value; }
        }
        public int QtyPerSlice
        {
            get { return _QtyPerSlice; }
            set { _QtyPerSlice = value; }
        }

        public string SlicingType
        {
            get { return _SlicingType; }
            set { _SlicingType = value; }
        }

        public string SlicingStatus
        {
            get { return _SlicingStatus; }
            set { _SlicingStatus = value; }
        }
        /// <summary>
        /// SlicingDate is a string separate from OrderDate, and the two are not compared or kept
        /// equal.
        /// </summary>
        public string SlicingDate
        {
            get { return _SlicingDate; }
            set { _SlicingDate = value; }
        }

        /// <summary>
        /// Any int is accepted, negatives included, and nothing caps it at TotalSlicingQty.
        /// </summary>
        public int RemainingSliceQty
        {
            get { return _RemainingSliceQty; }
            set { _RemainingSliceQty = value; }
        }
        /// <summary>
        /// Only callers set this flag. The getter returns the stored value, which is false until it
        /// is assigned.
        /// </summary>
        public bool Completed
        {
            get { return _Completed; }
            set { _Completed = value; }
        }

        /// <summary>
        /// Held and rejected counts are independent ints with no bound against the total or the
        /// remaining quantity.
        /// </summary>
        public int SlicingHeldQty
        {
            get { return _SlicingHeldQty; }
            set { _SlicingHeldQty = value; }
        }
        public int RejectedQty
        {
            get { return _RejectedQty; }
            set { _RejectedQty = value; }
        }

        #endregion
    }
    
}
