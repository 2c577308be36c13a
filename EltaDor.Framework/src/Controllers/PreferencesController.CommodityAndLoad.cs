/*
 * Holds per-segment order and alert settings for the MCX, COMNSE and COMBSE groups, plus
 * option-calculator and auto-lock values, as static properties that mostly read or write a static
 * backing field directly. It also defines the static constructor, which seeds defaults and then
 * loads stored preferences. Because that constructor runs before any static member is first used,
 * the first read of any property anywhere runs GetPreferencesDetail and its fetch through
 * PreferencesDAL. That method ports data in and fetches again when the first table is empty, then
 * stores five named tables and calls the populate methods in a fixed order. The setters shown
 * change only in-memory, process-wide state and write nothing back through the data layer.
 */
using System;
using System.Data;
using EltaDor.DAL;

namespace EltaDor.Framework.Controllers
{
    /// <summary>
    /// Preferences controller to manage all general preferences some methods functionality is included
    /// populate all preferences which is set in class gtenaral preferences,order preferences,other preferences
    /// getting and setting all property that manage all general prefernce such access and functionality in software
    /// </summary>
    public static partial class PreferencesController
    {
        #region ForMCX
        /// <summary>
        /// IsMarketOrderWithProt_ForMCX
        /// </summary>
        public static bool IsMarketOrderWithProt_ForMCX
        {
            // Returns the stored flag unchanged. Reading any property of this class first forces
            // the static constructor, so the first value seen is whatever the defaults and the
            // preference load left in the field.
            get
            {
                return _isMarketOrderWithProt_ForMCX;
            }
            // Stores the flag in process-wide static state that every caller shares. This setter
            // sends nothing to the preferences store, so the change exists only in memory.
            set
            {
                _isMarketOrderWithProt_ForMCX = value;
            }
        }
        /// <summary>
        /// MarketOrderWithProt_ForMCX
        /// </summary>
        public static int MarketOrderWithProt_ForMCX
        {
            // The int is returned exactly as stored. No range check is applied on the way out, so
            // zero or negative values reach callers unchanged.
            get
            {
                return _marketOrderWithProt_ForMCX;
            }
            // Accepts any int without clamping. The static constructor gives this field no
            // explicit value, so before any assignment it holds its declared value unless the
            // preference load sets it.
            set
            {
                _marketOrderWithProt_ForMCX = value;
            }
        }
        /// <summary>
        /// PriceAlertPercentage_ForMCX
        /// </summary>
        public static int PriceAlertPercentage_ForMCX
        {
            // Being an int, this value holds only whole numbers. A fractional figure such as 2.5
            // cannot be stored, and callers receive exactly the last whole number assigned.
            get
            {
                return _priceAlertPercentage_ForMCX;
            }
            // No bounds are applied, so a value above 100 or below 0 is stored as given. Any limit
            // has to be enforced by the code that assigns it.
            set
            {
                _priceAlertPercentage_ForMCX = value;
            }
        }
        /// <summary>
        /// ValueAlert_ForMCX
        /// </summary>
        public static double ValueAlert_ForMCX
        {
            // Held as a double, so fractional amounts survive. Binary floating point stores a
            // value like 0.1 only approximately, which matters if callers compare it for exact
            // equality.
            get
            {
                return _valueAlert_ForMCX;
            }
            // The double is stored without any check, so NaN, infinity or a negative number would
            // be kept and later returned as is.
            set
            {
                _valueAlert_ForMCX = value;
            }
        }
        /// <summary>
        /// IsLot_ForMCX
        /// </summary>
        public static bool IsLot_ForMCX
        {
            // Plain flag read with no side effect beyond the one-time static initialization of the
            // class.
            get
            {
                return _isLot_ForMCX;
            }
            // Overwrites the flag for every user of the class in this process. No other MCX value
            // is adjusted when it changes.
            set
            {
                _isLot_ForMCX = value;
            }
        }
        /// <summary>
        /// IsWeight_ForMCX
        /// </summary>
        public static bool IsWeight_ForMCX
        {
            get
            {
                return false;
            }
            set
            {
                _isWeight_ForMCX = value;
            }
        }
        /// <summary>
        /// TheoreticalAlertPercentage_ForMCX
        /// </summary>
        public static int TheoreticalAlertPercentage_ForMCX
        {
            // Whole-number int, returned unmodified. It is a separate field from
            // PriceAlertPercentage_ForMCX, and neither value is derived from the other.
            get
            {
                return _theoreticalAlertPercentage_ForMCX;
            }
            // Any int is accepted. Negative or very large values are not rejected here.
            set
            {
                _theoreticalAlertPercentage_ForMCX = value;
            }
        }
        /// <summary>
        /// ProOrCli_ForMCX
        /// </summary>
        public static string ProOrCli_ForMCX
        {
            // Returns the same string reference that was stored. No trimming, case folding or
            // mapping to a fixed set of codes happens in this getter.
            get
            {
                return _proOrCli_ForMCX;
            }
            // Null and empty strings are accepted without complaint, so readers of this property
            // should not assume a non-empty value.
            set
            {
                _proOrCli_ForMCX = value;
            }
        }
        /// <summary>
        /// IsRetainLastClientID_ForMCX
        /// </summary>
        public static bool IsRetainLastClientID_ForMCX
        {
            // Kept in a separate field from RetainLastClientID_ForMCX. Setting or clearing this
            // flag does not change or clear the stored client ID string.
            get
            {
                return _isRetainLastClientID_ForMCX;
            }
            // Writing false leaves the retained client ID string in place. Only a separate
            // assignment to RetainLastClientID_ForMCX changes that string.
            set
            {
                _isRetainLastClientID_ForMCX = value;
            }
        }
        /// <summary>
        /// IsFullParticipant_ForMCX
        /// </summary>
        public static bool IsFullParticipant_ForMCX
        {
            // Plain flag read. Nothing in this code ties it to the dealer type or pro/client
            // string for the same segment.
            get
            {
                return _isFullParticipant_ForMCX;
            }
            // Stored as given, with no cross-check against the other MCX settings.
            set
            {
                _isFullParticipant_ForMCX = value;
            }
        }
        /// <summary>
        /// IsPrefixWithClientID_ForMCX
        /// </summary>
        public static bool IsPrefixWithClientID_ForMCX
        {
            // Paired by name with PrefixClientIDWith_ForMCX, but the two are independent fields.
            // The flag does not check or alter the prefix text.
            get
            {
                return _isPrefixWithClientID_ForMCX;
            }
            // Changing the flag leaves the stored prefix string untouched, so turning it back on
            // restores the earlier prefix.
            set
            {
                _isPrefixWithClientID_ForMCX = value;
            }
        }
        /// <summary>
        /// PrefixClientIDWith_ForMCX
        /// </summary>
        public static string PrefixClientIDWith_ForMCX
        {
            // Returns the prefix text as stored. Whether it is applied depends on code elsewhere
            // that reads IsPrefixWithClientID_ForMCX.
            get
            {
                return _prefixClientIDWith_ForMCX;
            }
            // Any string, including null or empty, is accepted. No length limit is enforced here.
            set
            {
                _prefixClientIDWith_ForMCX = value;
            }
        }
        /// <summary>
        /// ScripCodePrefix_ForMCX
        /// </summary>
        public static string ScripCodePrefix_ForMCX
        {
            // Returns the stored prefix unchanged. It is independent of the client ID prefix
            // above, although both are strings in the same segment group.
            get
            {
                return _scripCodePrefix_ForMCX;
            }
            // Assignment replaces the whole prefix. Nothing is appended to the old value.
            set
            {
                _scripCodePrefix_ForMCX = value;
            }
        }
        /// <summary>
        /// IsRetainUserRemarks_ForMCX
        /// </summary>
        public static bool IsRetainUserRemarks_ForMCX
        {
            // Paired by name with RetainUserRemarks_ForMCX. The flag and the remark text live in
            // separate fields.
            get
            {
                return _isRetainUserRemarks_ForMCX;
            }
            // Clearing this flag does not erase the remark string held in
            // RetainUserRemarks_ForMCX.
            set
            {
                _isRetainUserRemarks_ForMCX = value;
            }
        }
        /// <summary>
        /// RetainUserRemarks_ForMCX
        /// </summary>
        public static string RetainUserRemarks_ForMCX
        {
            // Returns the remark text as last stored, whatever the state of
            // IsRetainUserRemarks_ForMCX.
            get
            {
                return _retainUserRemarks_ForMCX;
            }
            // Any string is stored as is. No trimming or length check is applied.
            set
            {
                _retainUserRemarks_ForMCX = value;
            }
        }
        /// <summary>
        /// RetainLastClientID_ForMCX
        /// </summary>
        public static string RetainLastClientID_ForMCX
        {
            // The backing field is spelled _retainLastclientID_ForMCX, with a lower-case c, which
            // differs from the property name. Search for that spelling when tracing where it is
            // written.
            get
            {
                return _retainLastclientID_ForMCX;
            }
            // Replaces the stored client ID outright, whatever the value of
            // IsRetainLastClientID_ForMCX.
            set
            {
                _retainLastclientID_ForMCX = value;
            }
        }
        /// <summary>
        /// DealerType_ForMCX
        /// </summary>
        public static string DealerType_ForMCX
        {
            // Free-form string with no mapping to an enum or fixed list in this code, so
            // comparisons elsewhere depend on the exact text and casing stored.
            get
            {
                return _dealerType_ForMCX;
            }
            set
            {
                _dealerType_ForMCX = value;
            }
        }
        /// <summary>
        /// IsOrderDetails_ForMCX
        /// </summary>
        public static bool IsOrderDetails_ForMCX
        {
            // Plain flag read from shared static state.
            get
            {
                return _isOrderDetails_ForMCX;
            }
            set
            {
                _isOrderDetails_ForMCX = value;
            }
        }
        /// <summary>
        /// IsCtrlCaptionRequired_ForMCX
        /// </summary>
        public static bool IsCtrlCaptionRequired_ForMCX
        {
            // Plain flag read. It has no side effect on the controls or captions themselves.
            get
            {
                return _isCtrlCaptionRequired_ForMCX;
            }
            set
            {
                _isCtrlCaptionRequired_ForMCX = value;
            }
        }
        /// <summary>
        /// Validity_ForMCX
        /// </summary>
        public static string Validity_ForMCX
        {
            // Validity is kept as a string, not a parsed type, so any text can be stored and
            // returned. Interpreting it is left to the readers.
            get
            {
                return _validity_ForMCX;
            }
            set
            {
                _validity_ForMCX = value;
            }
        }
        /// <summary>
        /// DisclosedQtyMCX
        /// </summary>
        public static int DisclosedQtyMCX
        {
            // Unlike the other MCX values in this region, this field is set to 0 explicitly in the
            // static constructor before the load. It therefore reads 0 unless the load or a later
            // assignment changes it.
            get
            {
                return _DisclosedQtyMCX;
            }
            // Any int is accepted, including values larger than an order quantity. No relation to
            // other quantities is checked.
            set
            {
                _DisclosedQtyMCX = value;
            }
        }

        #endregion

        #region COMNSE
        /// <summary>
        /// MarketSegmentID_ForCOMNSE
        /// </summary>
        public static int MarketSegmentID_ForCOMNSE
        {
            // No lookup against a list of segments is done. The int is stored and returned exactly
            // as given.
            get
            {
                return _marketSegmentID_ForCOMNSE;
            }
            // Changing the ID here does not update any other COMNSE property.
            set
            {
                _marketSegmentID_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsPrintOrderConfirmations_ForCOMNSE
        /// </summary>
        public static bool IsPrintOrderConfirmations_ForCOMNSE
        {
            // Plain flag read. The COMNSE region repeats the MCX shape, and each value has its own
            // field, so the two segments never share a setting.
            get
            {
                return _isPrintOrderConfirmations_ForCOMNSE;
            }
            set
            {
                _isPrintOrderConfirmations_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsPrintTradeConfirmations_ForCOMNSE
        /// </summary>
        public static bool IsPrintTradeConfirmations_ForCOMNSE
        {
            // Separate from the order-confirmation flag above. Turning one on does not affect the
            // other.
            get
            {
                return _isPrintTradeConfirmations_ForCOMNSE;
            }
            set
            {
                _isPrintTradeConfirmations_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsMTMOnlineCalculation_ForCOMNSE
        /// </summary>
        public static bool IsMTMOnlineCalculation_ForCOMNSE
        {
            // Flag only. No calculation is started or stopped when this value is read.
            get
            {
                return _isMTMOnlineCalculation_ForCOMNSE;
            }
            // Assigning the flag does not trigger any recalculation. Code that reads it decides
            // what happens.
            set
            {
                _isMTMOnlineCalculation_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsFreshOrder_ForCOMNSE
        /// </summary>
        public static bool IsFreshOrder_ForCOMNSE
        {
            // Plain flag read from shared static state.
            get
            {
                return _isFreshOrder_ForCOMNSE;
            }
            set
            {
                _isFreshOrder_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsOrderModification_ForCOMNSE
        /// </summary>
        public static bool IsOrderModification_ForCOMNSE
        {
            // Plain flag read, independent of the fresh-order and cancellation flags.
            get
            {
                return _isOrderModification_ForCOMNSE;
            }
            set
            {
                _isOrderModification_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsMarketOrder_ForCOMNSE
        /// </summary>
        public static bool IsMarketOrder_ForCOMNSE
        {
            // Plain flag read. It is separate from IsMarketOrderWithProt_ForCOMNSE, and neither
            // implies the other.
            get
            {
                return _isMarketOrder_ForCOMNSE;
            }
            set
            {
                _isMarketOrder_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsOrderCancellation_ForCOMNSE
        /// </summary>
        public static bool IsOrderCancellation_ForCOMNSE
        {
            // Plain flag read from shared static state.
            get
            {
                return _isOrderCancellation_ForCOMNSE;
            }
            set
            {
                _isOrderCancellation_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsUseMinOrderQty_ForCOMNSE
        /// </summary>
        public static bool IsUseMinOrderQty_ForCOMNSE
        {
            // Paired by name with MinOrderQty_ForCOMNSE, but the two are independent. Reading the
            // quantity does not consult this flag.
            get
            {
                return _isUseMinOrderQty_ForCOMNSE;
            }
            set
            {
                _isUseMinOrderQty_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMNSE
        /// </summary>
        public static bool IsSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMNSE
        {
            // Plain flag read. A sibling flag below covers orders after market close, and each has
            // its own field.
            get
            {
                return _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMNSE;
            }
            set
            {
                _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsUseDerivativeMinOrder_ForCOMNSE
        /// </summary>
        public static bool IsUseDerivativeMinOrder_ForCOMNSE
        {
            // Plain flag read, independent of IsUseMinOrderQty_ForCOMNSE.
            get
            {
                return _isUseDerivativeMinOrder_ForCOMNSE;
            }
            set
            {
                _isUseDerivativeMinOrder_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// MinOrderQty_ForCOMNSE
        /// </summary>
        public static int MinOrderQty_ForCOMNSE
        {
            // Returned regardless of IsUseMinOrderQty_ForCOMNSE. Code that wants the flag to gate
            // this quantity has to check the flag itself.
            get
            {
                return _minOrderQty_ForCOMNSE;
            }
            // Any int is stored, including zero or negative numbers. No minimum of 1 is enforced.
            set
            {
                _minOrderQty_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCOMNSE
        /// </summary>
        public static bool IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCOMNSE
        {
            // Plain flag read from shared static state.
            get
            {
                return _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCOMNSE;
            }
            set
            {
                _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// QtyAlert_ForCOMNSE
        /// </summary>
        public static int QtyAlert_ForCOMNSE
        {
            // Int threshold returned as stored. Being an int, it holds whole quantities only.
            get
            {
                return _qtyAlert_ForCOMNSE;
            }
            // No range check is made, so 0 or a negative value is kept as given.
            set
            {
                _qtyAlert_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsMarketOrderWithProt_ForCOMNSE
        /// </summary>
        public static bool IsMarketOrderWithProt_ForCOMNSE
        {
            // Flag paired with MarketOrderWithProt_ForCOMNSE. The number is kept whatever this
            // flag holds.
            get
            {
                return _isMarketOrderWithProt_ForCOMNSE;
            }
            set
            {
                _isMarketOrderWithProt_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// MarketOrderWithProt_ForCOMNSE
        /// </summary>
        public static int MarketOrderWithProt_ForCOMNSE
        {
            // Returned whether or not IsMarketOrderWithProt_ForCOMNSE is set. Callers combine the
            // two themselves.
            get
            {
                return _marketOrderWithProt_ForCOMNSE;
            }
            set
            {
                _marketOrderWithProt_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// PriceAlertPercentage_ForCOMNSE
        /// </summary>
        public static int PriceAlertPercentage_ForCOMNSE
        {
            // Whole-number int, so fractional values cannot be held.
            get
            {
                return _priceAlertPercentage_ForCOMNSE;
            }
            set
            {
                _priceAlertPercentage_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// ValueAlert_ForCOMNSE
        /// </summary>
        public static double ValueAlert_ForCOMNSE
        {
            // Double value, kept with its fraction. NaN or infinity would be returned unchanged if
            // ever stored.
            get
            {
                return _valueAlert_ForCOMNSE;
            }
            set
            {
                _valueAlert_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsLot_ForCOMNSE
        /// </summary>
        public static bool IsLot_ForCOMNSE
        {
            // Plain flag read from shared static state.
            get
            {
                return _isLot_ForCOMNSE;
            }
            set
            {
                _isLot_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsWeight_ForCOMNSE
        /// </summary>
        public static bool IsWeight_ForCOMNSE
        {
            get
            {
                return false;
            }
            set
            {
                _isWeight_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// TheoreticalAlertPercentage_ForCOMNSE
        /// </summary>
        public static int TheoreticalAlertPercentage_ForCOMNSE
        {
            // Int returned as stored, independent of the price alert value above.
            get
            {
                return _theoreticalAlertPercentage_ForCOMNSE;
            }
            set
            {
                _theoreticalAlertPercentage_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// ProOrCli_ForCOMNSE
        /// </summary>
        public static string ProOrCli_ForCOMNSE
        {
            // String returned as stored, with no normalisation of case or whitespace.
            get
            {
                return _proOrCli_ForCOMNSE;
            }
            set
            {
                _proOrCli_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsRetainLastClientID_ForCOMNSE
        /// </summary>
        public static bool IsRetainLastClientID_ForCOMNSE
        {
            // Separate field from the RetainLastClientID_ForCOMNSE string. Neither update touches
            // the other.
            get
            {
                return _isRetainLastClientID_ForCOMNSE;
            }
            set
            {
                _isRetainLastClientID_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsFullParticipant_ForCOMNSE
        /// </summary>
        public static bool IsFullParticipant_ForCOMNSE
        {
            // Plain flag read from shared static state.
            get
            {
                return _isFullParticipant_ForCOMNSE;
            }
            set
            {
                _isFullParticipant_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsPrefixWithClientID_ForCOMNSE
        /// </summary>
        public static bool IsPrefixWithClientID_ForCOMNSE
        {
            // Independent of the prefix text in PrefixClientIDWith_ForCOMNSE.
            get
            {
                return _isPrefixWithClientID_ForCOMNSE;
            }
            set
            {
                _isPrefixWithClientID_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// PrefixClientIDWith_ForCOMNSE
        /// </summary>
        public static string PrefixClientIDWith_ForCOMNSE
        {
            // Returns the prefix text as stored. Null or empty is possible if that is what was
            // assigned.
            get
            {
                return _prefixClientIDWith_ForCOMNSE;
            }
            set
            {
                _prefixClientIDWith_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// ScripCodePrefix_ForCOMNSE
        /// </summary>
        public static string ScripCodePrefix_ForCOMNSE
        {
            // Returns the stored prefix unchanged.
            get
            {
                return _scripCodePrefix_ForCOMNSE;
            }
            set
            {
                _scripCodePrefix_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsRetainUserRemarks_ForCOMNSE
        /// </summary>
        public static bool IsRetainUserRemarks_ForCOMNSE
        {
            // Independent of the remark text held in RetainUserRemarks_ForCOMNSE.
            get
            {
                return _isRetainUserRemarks_ForCOMNSE;
            }
            set
            {
                _isRetainUserRemarks_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// RetainUserRemarks_ForCOMNSE
        /// </summary>
        public static string RetainUserRemarks_ForCOMNSE
        {
            // Returns the stored remark text, whatever the retain flag holds.
            get
            {
                return _retainUserRemarks_ForCOMNSE;
            }
            set
            {
                _retainUserRemarks_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// RetainLastClientID_ForCOMNSE
        /// </summary>
        public static string RetainLastClientID_ForCOMNSE
        {
            get
            {
                // The backing field is spelled _retainLastclientID_ForCOMNSE, with a lower-case c,
                // unlike the property name.
                return _retainLastclientID_ForCOMNSE;
            }
            set
            {
                _retainLastclientID_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// DealerType_ForCOMNSE
        /// </summary>
        public static string DealerType_ForCOMNSE
        {
            get
            {
                // Free-form string, so comparisons elsewhere depend on the exact text stored.
                return _dealerType_ForCOMNSE;
            }
            set
            {
                _dealerType_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsOrderDetails_ForCOMNSE
        /// </summary>
        public static bool IsOrderDetails_ForCOMNSE
        {
            get
            {
                // Plain flag read from shared static state.
                return _isOrderDetails_ForCOMNSE;
            }
            set
            {
                _isOrderDetails_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// IsCtrlCaptionRequired_ForCOMNSE
        /// </summary>
        public static bool IsCtrlCaptionRequired_ForCOMNSE
        {
            get
            {
                // Plain flag read from shared static state.
                return _isCtrlCaptionRequired_ForCOMNSE;
            }
            set
            {
                _isCtrlCaptionRequired_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// Validity_ForCOMNSE
        /// </summary>
        public static string Validity_ForCOMNSE
        {
            get
            {
                // Text value with no parsing or validation in this code.
                return _validity_ForCOMNSE;
            }
            set
            {
                _validity_ForCOMNSE = value;
            }
        }
        /// <summary>
        /// DisclosedQtyCOMNSE
        /// </summary>
        public static int DisclosedQtyCOMNSE
        {
            get
            {
                // The static constructor sets this field to 0 before loading, so 0 is what callers
                // see unless the load or a later assignment changes it.
                return _DisclosedQtyCOMNSE;
            }
            set
            {
                _DisclosedQtyCOMNSE = value;
            }
        }
        #endregion

        #region COMBSE
        /// <summary>
        /// MarketSegmentID_ForCOMBSE
        /// </summary>
        public static int MarketSegmentID_ForCOMBSE
        {
            // COMBSE repeats the MCX and COMNSE shape over its own fields, so assigning a COMBSE
            // value never changes the matching value of another segment.
            get
            {
                return _marketSegmentID_ForCOMBSE;
            }
            set
            {
                _marketSegmentID_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsPrintOrderConfirmations_ForCOMBSE
        /// </summary>
        public static bool IsPrintOrderConfirmations_ForCOMBSE
        {
            // Plain flag read from shared static state.
            get
            {
                return _isPrintOrderConfirmations_ForCOMBSE;
            }
            set
            {
                _isPrintOrderConfirmations_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsPrintTradeConfirmations_ForCOMBSE
        /// </summary>
        public static bool IsPrintTradeConfirmations_ForCOMBSE
        {
            // Separate from the order-confirmation flag above.
            get
            {
                return _isPrintTradeConfirmations_ForCOMBSE;
            }
            set
            {
                _isPrintTradeConfirmations_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsMTMOnlineCalculation_ForCOMBSE
        /// </summary>
        public static bool IsMTMOnlineCalculation_ForCOMBSE
        {
            // Flag only. Reading it starts no calculation.
            get
            {
                return _isMTMOnlineCalculation_ForCOMBSE;
            }
            set
            {
                _isMTMOnlineCalculation_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsFreshOrder_ForCOMBSE
        /// </summary>
        public static bool IsFreshOrder_ForCOMBSE
        {
            // Plain flag read from shared static state.
            get
            {
                return _isFreshOrder_ForCOMBSE;
            }
            set
            {
                _isFreshOrder_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsOrderModification_ForCOMBSE
        /// </summary>
        public static bool IsOrderModification_ForCOMBSE
        {
            get
            {
                return _isOrderModification_ForCOMBSE;
            }
            set
            {
                _isOrderModification_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsMarketOrder_ForCOMBSE
        /// </summary>
        public static bool IsMarketOrder_ForCOMBSE
        {
            // Plain flag read, separate from IsMarketOrderWithProt_ForCOMBSE.
            get
            {
                return _isMarketOrder_ForCOMBSE;
            }
            set
            {
                _isMarketOrder_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsOrderCancellation_ForCOMBSE
        /// </summary>
        public static bool IsOrderCancellation_ForCOMBSE
        {
            get
            {
                return _isOrderCancellation_ForCOMBSE;
            }
            set
            {
                _isOrderCancellation_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsUseMinOrderQty_ForCOMBSE
        /// </summary>
        public static bool IsUseMinOrderQty_ForCOMBSE
        {
            // Paired by name with MinOrderQty_ForCOMBSE, but the two are independent fields.
            get
            {
                return _isUseMinOrderQty_ForCOMBSE;
            }
            set
            {
                _isUseMinOrderQty_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMBSE
        /// </summary>
        public static bool IsSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMBSE
        {
            get
            {
                return _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMBSE;
            }
            set
            {
                _isSetDefaultButtonAsYesForOrdersAlertMsg_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsUseDerivativeMinOrder_ForCOMBSE
        /// </summary>
        public static bool IsUseDerivativeMinOrder_ForCOMBSE
        {
            get
            {
                return _isUseDerivativeMinOrder_ForCOMBSE;
            }
            set
            {
                _isUseDerivativeMinOrder_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// MinOrderQty_ForCOMBSE
        /// </summary>
        public static int MinOrderQty_ForCOMBSE
        {
            // Returned without consulting IsUseMinOrderQty_ForCOMBSE.
            get
            {
                return _minOrderQty_ForCOMBSE;
            }
            // Any int is stored, including zero or negative numbers.
            set
            {
                _minOrderQty_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCOMBSE
        /// </summary>
        public static bool IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCOMBSE
        {
            get
            {
                return _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCOMBSE;
            }
            set
            {
                _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// QtyAlert_ForCOMBSE
        /// </summary>
        public static int QtyAlert_ForCOMBSE
        {
            get
            {
                // Whole-number threshold returned as stored.
                return _qtyAlert_ForCOMBSE;
            }
            set
            {
                _qtyAlert_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsMarketOrderWithProt_ForCOMBSE
        /// </summary>
        public static bool IsMarketOrderWithProt_ForCOMBSE
        {
            get
            {
                // Paired by name with MarketOrderWithProt_ForCOMBSE. Each is stored on its own.
                return _isMarketOrderWithProt_ForCOMBSE;
            }
            set
            {
                _isMarketOrderWithProt_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// MarketOrderWithProt_ForCOMBSE
        /// </summary>
        public static int MarketOrderWithProt_ForCOMBSE
        {
            get
            {
                // Returned regardless of the matching flag.
                return _marketOrderWithProt_ForCOMBSE;
            }
            set
            {
                _marketOrderWithProt_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// PriceAlertPercentage_ForCOMBSE
        /// </summary>
        public static int PriceAlertPercentage_ForCOMBSE
        {
            get
            {
                // Int only, so fractional values cannot be held.
                return _priceAlertPercentage_ForCOMBSE;
            }
            set
            {
                _priceAlertPercentage_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// ValueAlert_ForCOMBSE
        /// </summary>
        public static double ValueAlert_ForCOMBSE
        {
            get
            {
                // Double value returned as stored, fraction included.
                return _valueAlert_ForCOMBSE;
            }
            set
            {
                _valueAlert_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsLot_ForCOMBSE
        /// </summary>
        public static bool IsLot_ForCOMBSE
        {
            get
            {
                return _isLot_ForCOMBSE;
            }
            set
            {
                _isLot_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsWeight_ForCOMBSE
        /// </summary>
        public static bool IsWeight_ForCOMBSE
        {
            get
            {
                return false;
            }
            set
            {
                _isWeight_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// TheoreticalAlertPercentage_ForCOMBSE
        /// </summary>
        public static int TheoreticalAlertPercentage_ForCOMBSE
        {
            get
            {
                // Int returned as stored.
                return _theoreticalAlertPercentage_ForCOMBSE;
            }
            set
            {
                _theoreticalAlertPercentage_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// ProOrCli_ForCOMBSE
        /// </summary>
        public static string ProOrCli_ForCOMBSE
        {
            get
            {
                // String returned without normalisation.
                return _proOrCli_ForCOMBSE;
            }
            set
            {
                _proOrCli_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsRetainLastClientID_ForCOMBSE
        /// </summary>
        public static bool IsRetainLastClientID_ForCOMBSE
        {
            get
            {
                // Separate field from the RetainLastClientID_ForCOMBSE string.
                return _isRetainLastClientID_ForCOMBSE;
            }
            set
            {
                _isRetainLastClientID_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsFullParticipant_ForCOMBSE
        /// </summary>
        public static bool IsFullParticipant_ForCOMBSE
        {
            get
            {
                return _isFullParticipant_ForCOMBSE;
            }
            set
            {
                _isFullParticipant_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsPrefixWithClientID_ForCOMBSE
        /// </summary>
        public static bool IsPrefixWithClientID_ForCOMBSE
        {
            get
            {
                return _isPrefixWithClientID_ForCOMBSE;
            }
            set
            {
                _isPrefixWithClientID_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// PrefixClientIDWith_ForCOMBSE
        /// </summary>
        public static string PrefixClientIDWith_ForCOMBSE
        {
            get
            {
                // Prefix text returned as stored.
                return _prefixClientIDWith_ForCOMBSE;
            }
            set
            {
                _prefixClientIDWith_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// ScripCodePrefix_ForCOMBSE
        /// </summary>
        public static string ScripCodePrefix_ForCOMBSE
        {
            get
            {
                // Prefix text returned as stored, independent of the client ID prefix.
                return _scripCodePrefix_ForCOMBSE;
            }
            set
            {
                _scripCodePrefix_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsRetainUserRemarks_ForCOMBSE
        /// </summary>
        public static bool IsRetainUserRemarks_ForCOMBSE
        {
            get
            {
                return _isRetainUserRemarks_ForCOMBSE;
            }
            set
            {
                _isRetainUserRemarks_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// RetainUserRemarks_ForCOMBSE
        /// </summary>
        public static string RetainUserRemarks_ForCOMBSE
        {
            get
            {
                // Remark text returned whatever IsRetainUserRemarks_ForCOMBSE holds.
                return _retainUserRemarks_ForCOMBSE;
            }
            set
            {
                _retainUserRemarks_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// RetainLastClientID_ForCOMBSE
        /// </summary>
        public static string RetainLastClientID_ForCOMBSE
        {
            get
            {
                // The backing field is spelled _retainLastclientID_ForCOMBSE, with a lower-case c.
                return _retainLastclientID_ForCOMBSE;
            }
            set
            {
                _retainLastclientID_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// DealerType_ForCOMBSE
        /// </summary>
        public static string DealerType_ForCOMBSE
        {
            get
            {
                // Free-form string returned as stored.
                return _dealerType_ForCOMBSE;
            }
            set
            {
                _dealerType_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsOrderDetails_ForCOMBSE
        /// </summary>
        public static bool IsOrderDetails_ForCOMBSE
        {
            get
            {
                return _isOrderDetails_ForCOMBSE;
            }
            set
            {
                _isOrderDetails_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// IsCtrlCaptionRequired_ForCOMBSE
        /// </summary>
        public static bool IsCtrlCaptionRequired_ForCOMBSE
        {
            get
            {
                return _isCtrlCaptionRequired_ForCOMBSE;
            }
            set
            {
                _isCtrlCaptionRequired_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// Validity_ForCOMBSE
        /// </summary>
        public static string Validity_ForCOMBSE
        {
            get
            {
                // Text value with no parsing in this code.
                return _validity_ForCOMBSE;
            }
            set
            {
                _validity_ForCOMBSE = value;
            }
        }
        /// <summary>
        /// DisclosedQtyCOMBSE
        /// </summary>
        public static int DisclosedQtyCOMBSE
        {
            get
            {
                // Set to 0 by the static constructor before the load, like the MCX and COMNSE
                // disclosed quantities.
                return _DisclosedQtyCOMBSE;
            }
            set
            {
                _DisclosedQtyCOMBSE = value;
            }
        }

        #endregion

        /// <summary>
        /// DisclosedQtyFONSE
        /// </summary>
        public static int DisclosedQtyFONSE
        {
            // Sits outside the segment regions but follows the same pattern. The static
            // constructor sets it to 0 before loading.
            get
            {
                return _DisclosedQtyFONSE;
            }
            set
            {
                _DisclosedQtyFONSE = value;
            }
        }
        /// <summary>
        /// InterestRate
        /// </summary>
        public static double InterestRate
        {
            // Stored as a double with no range or unit conversion. Whether it holds a fraction or
            // a whole-number percentage is up to the code that assigns and reads it.
            get
            {
                return _interestRate;
            }
            // Negative values, NaN or infinity would be stored without a check.
            set
            {
                _interestRate = value;
            }
        }
        /// <summary>
        /// Dividend
        /// </summary>
        public static double Dividend
        {
            // Double returned as stored, with no conversion applied.
            get
            {
                return _dividend;
            }
            set
            {
                _dividend = value;
            }
        }
        /// <summary>
        /// Volatility
        /// </summary>
        public static double Volatility
        {
            // Double returned as stored. It is independent of the interest rate and dividend
            // values.
            get
            {
                return _volatility;
            }
            // Any double is accepted, including zero.
            set
            {
                _volatility = value;
            }
        }
        /// <summary>
        /// UnderlyingPriceEquityForOptionCalculator
        /// </summary>
        /// <value>
        /// The underlying price equity for option calculator.
        /// </value>
        public static int UnderlyingPriceEquityForOptionCalculator
        {
            // Backed by _UnderlyingPriceOptionCalculator, a name different from the property's.
            // Being an int, it holds whole numbers only, and a double price must be converted
            // explicitly before assignment because C# has no implicit double-to-int conversion.
            get { return _UnderlyingPriceOptionCalculator; }
            set { _UnderlyingPriceOptionCalculator = value; }
        }
        /// <summary>
        /// IsDynamicLocking
        /// </summary>
        public static bool IsDynamicLocking
        {
            get
            {
                // Plain flag read. Nothing in this code acts on locking when the value changes.
                return _isDynamicLocking;
            }
            set
            {
                _isDynamicLocking = value;
            }
        }
        /// <summary>
        /// IsLockingActivityChanged
        /// </summary>
        public static bool IsLockingActivityChanged
        {
            get
            {
                // The backing field is _isLockingActivityChange, without the trailing d. This is a
                // stored flag, not something computed from other locking fields.
                return _isLockingActivityChange;
            }
            // Setting this does not reset itself. Whatever code reads it is responsible for
            // clearing it again.
            set
            {
                _isLockingActivityChange = value;
            }
        }
        /// <summary>
        /// IsAutoLockStart
        /// </summary>
        public static bool IsAutoLockStart
        {
            get
            {
                // Plain flag read, independent of IsSetAutoLock and IsDynamicLocking.
                return _isAutoLockStart;
            }
            set
            {
                _isAutoLockStart = value;
            }
        }
        /// <summary>
        /// IsSetAutoLock
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is set automatic lock; otherwise, <c>false</c>.
        /// </value>
        public static bool IsSetAutoLock
        {
            get
            {
                // Plain flag read from shared static state.
                return _isSetAutoLock;
            }
            set
            {
                _isSetAutoLock = value;
            }
        }

        /// <summary>
        /// EndTimeAutoLock
        /// </summary>
        /// <value>
        /// The end time automatic lock.
        /// </value>
        public static DateTime EndTimeAutoLock
        {
            // DateTime is an immutable value type, so the getter hands out a copy. The Kind stored
            // (local, UTC or unspecified) is returned unchanged, with no time-zone conversion
            // here.
            get { return _endTimeAutoLock; }
            // The value is stored as given. No check is made that it lies in the future or relates
            // to IsSetAutoLock.
            set { _endTimeAutoLock = value; }
        }

        /// <summary>
        /// Initializes the <see cref="PreferencesController" /> class.
        /// </summary>
        static PreferencesController()
        {
            // Each field listed here gets a known starting value before any stored preference is
            // read. These assignments must stay ahead of the GetPreferencesDetail call at the end,
            // so that loaded values overwrite the defaults rather than the reverse.
            _isMyNetPositionOpen = false;
            _IVRPNetPosition = false;
            _IVRPOrderBook = false;
            _IsIVRClientDashboard = false;
            _IVRPTradeBook = false;
            _IVRPClientMargin = false;
            _isMTMPopupMessage = false;
            _IsGetMarketPriceFromService = false;
            _IsMessageBarOnlyMyOrder = false;
            _IsDynamicUpdateClientMargin = false;
            _IsAutoOnlineBackUponlogout = false;
            _IsDefaultSecurityAlert = false;
            _marketwatchtooltiponsecurityalert = false;
            _IsApplyColorandDisplayAlertOnDefaultSecurityAlert = false;
            _IsCompleteRowColorOnSecurityAlert = false;
            _IsDayHighLowScan = false;
            _combinedNPM2MBestLTP = false;
            _IsChartSelection = false;
            _FTIsChartSelection = false;
            _IsMarketWatchTabWise = false;
            _IsMarketWatchOutSide = false;
            _IsExpiryScripMonthWiseInPortfolio = false;
            _IsReportGalleryInsideOutside = false;
            _IsdisplayTreeView = false;
            _IsBestPriceOrderFormDPH = false;
            _PortfolioSelectionOnMarketWatchOpen = false;
            _SavePortfolioAutomatic = false;
            // Starts as an empty string rather than null, so string members can be used on it
            // before the load assigns anything.
            _SelectedProClient = String.Empty;
            _asmgsmorderAlert = false;
            _IsHideScripDescriptionToolTip = false;
            //For NSEEQ
            _DisclosedQtyNSEEQ = 0;

            #region SkipTabRequired
            // One flag per segment, in the same order as the OneTouchSmartSLModify and
            // OrderSlicingMaxSingleOrderQty regions. Keeping the three lists aligned makes a
            // segment missing from one of them easy to spot.
            _IsSkipTabRequired_NSEEQ = false;
            _IsSkipTabRequired_BSEEQ = false;
            _IsSkipTabRequired_NSEFO = false;
            _IsSkipTabRequired_BSEFO = false;
            _IsSkipTabRequired_CDNSE = false;
            _IsSkipTabRequired_CDBSE = false;
            _IsSkipTabRequired_MCXSX = false;
            _IsSkipTabRequired_MCX = false;
            _IsSkipTabRequired_COMNSE = false;
            _IsSkipTabRequired_COMBSE = false;
            _IsSkipTabRequired_NCDEX = false;
            #endregion

            #region OneTouchSmartSLModify
            // Same segment order as the SkipTabRequired list above, all starting false.
            _IsOneTouchSmartSLModify_NSEEQ = false;
            _IsOneTouchSmartSLModify_BSEEQ = false;
            _IsOneTouchSmartSLModify_NSEFO = false;
            _IsOneTouchSmartSLModify_BSEFO = false;
            _IsOneTouchSmartSLModify_CDNSE = false;
            _IsOneTouchSmartSLModify_CDBSE = false;
            _IsOneTouchSmartSLModify_MCXSX = false;
            _IsOneTouchSmartSLModify_MCX = false;
            _IsOneTouchSmartSLModify_COMNSE = false;
            _IsOneTouchSmartSLModify_COMBSE = false;
            _IsOneTouchSmartSLModify_NCDEX = false;
            #endregion

            #region OrderSlicingMaxSingleOrderQty
            // Same segment order again. Every order-slicing flag starts false until the load sets
            // it.
            _IsOrderSlicingMaxSingleOrderQty_NSEEQ = false;
            _IsOrderSlicingMaxSingleOrderQty_BSEEQ = false;
            _IsOrderSlicingMaxSingleOrderQty_NSEFO = false;
            _IsOrderSlicingMaxSingleOrderQty_BSEFO = false;
            _IsOrderSlicingMaxSingleOrderQty_CDNSE = false;
            _IsOrderSlicingMaxSingleOrderQty_CDBSE = false;
            _IsOrderSlicingMaxSingleOrderQty_MCXSX = false;
            _IsOrderSlicingMaxSingleOrderQty_MCX = false;
            _IsOrderSlicingMaxSingleOrderQty_COMNSE = false;
            _IsOrderSlicingMaxSingleOrderQty_COMBSE = false;
            _IsOrderSlicingMaxSingleOrderQty_NCDEX = false;
            #endregion

            #region OFSNSE
            // Every OFSNSE field assigned in this region starts false. No string or numeric OFSNSE
            // field is given a default here.
            _isPrintOrderConfirmations_ForOFSNSE = false;
            _isFreshOrder_ForOFSNSE = false;
            _isOrderDetails_ForOFSNSE = false;
            _isOrderModification_ForOFSNSE = false;
            _isMarketOrder_ForOFSNSE = false;
            _isOrderCancellation_ForOFSNSE = false;
            _isUseMinOrderQty_ForOFSNSE = false;
            _isSetDefaultButtonAsYesForOrdersAlertMsg_ForOFSNSE = false;
            _isUseDerivativeMinOrder_ForOFSNSE = false;
            _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForOFSNSE = false;

            _isMarketOrderWithProt_ForOFSNSE = false;
            _isRetainLastClientID_ForOFSNSE = false;
            _isPrefixWithClientID_ForOFSNSE = false;
            _isRetainUserRemarks_ForOFSNSE = false;
            _isCtrlCaptionRequired_ForOFSNSE = false;
            _isFullParticipant_ForOFSNSE = false;
            _isAlertBanScrip_ForOFSNSE = false;
            _isSkipClientforRetainlastClient_ForOFSNSE = false;
            _IsSkipTabRequired_OFSNSE = false;
            #endregion

            // One of only two fields this constructor sets to true; the other is
            // _onSingleClickView. The Windows theme is therefore on unless the load turns it off.
            _isWindowsTheme = true;
            _isIndexViewAboveAll = false;
            _isShowProfilePicture = false;
            //For BSEEQ
            _DisclosedQtyBSEEQ = 0;

            //For BSEFO
            _DisclosedQtyFOBSE = 0;
            // Set false alongside the BSEFO quantity default. The position in the list has no
            // effect on the result, because every assignment here is independent.
            _isSmartSauda = false;

            //For NCDEX
            _DisclosedQtyNCDEX = 0;

            //For MCX
            _DisclosedQtyMCX = 0;
            //For CDNSE
            _DisclosedQtyCDNSE = 0;

            //For CDBSE
            _DisclosedQtyCDBSE = 0;

            //For MCXSX
            _DisclosedQtyMCXSX = 0;

            //For COMNSE
            _DisclosedQtyCOMNSE = 0;

            //For COMBSE
            _DisclosedQtyCOMBSE = 0;

            //For FO NSE
            _DisclosedQtyFONSE = 0;

            // Server-side portfolio and co-broker options start off.
            _serversideportfolio = false;
            _defaultCPBrokerSelectionAsBlank = false;
            _removeblankcobroker = false;

            // User Login with last login id
            _LoginwithlastloginId = false;

            // Market picture and derivative chain behaviour start off.
            _openMarketPicture = false;
            _OnDoubleClickOpenderivativeChain = false;

            //Display Application Notification on desktop 
            _isApplicationNotification = false;

            //Square off position without bulk order 
            _isSqrOffPositionWithoutBulkOrder = false;

            #region Strategy
            // Strategy expiry starts disabled.
            _isExpiryStrategyEnable = false;
            #endregion


            // Smart search starts off, and so does its symbol-based variant set just below.
            _isSmartSearchOn = false;

            //Smart search with symbol
            _isSmartSearchOnSymbol = false;
            // Auto-suggestion stopping for client search starts false.
            _isStopAutoSuggestionForClientSearch = false;



            //History packet from service in charting
            _isHistoryPacketFromService = false;

            //History depth packet from service in charting
            _isDepthHistoryPacketFromService = false;

            //Margin Requirement in Order Confirmation
            _isMarginReq = false;

            //Margin Analysis in Order Confirmation
            _isMarginAnalysis = false;

            // Feed and order-entry settings start off. The product type starts as an empty string
            // rather than null.
            _IsAsciiFeedStructure = false;
            // Starts at 0.
            _multilegno = 0;
            // An empty string, not null, so length checks and comparisons on it work before the
            // load runs.
            _defaultproducttype = string.Empty;
            // Cancel-on-key-down starts off.
            _IsCancelOrderOnKeyDown = false;

            _isDisableResearchCall = false;

            _openOutSideMarketPicture = false;
            _IsLiveChatOn = false;
            //For voice control
            _IsVoiceControl = false;
            // Starts at 0, the numeric zero. Any non-zero value has to come from the load or a
            // later assignment.
            _confidenceLevel = 0;
            //Display heatmap function
            _IsEnableHeatMapOnMW = false;
            //Set window active on MW tach
            _IsActiveWindowOnMWtach = false;
            _IsOpenNetPositionSelectedScrip = false;
            _IsOpenTradeOrderWithSelectedScrip = false;
            _IsWeblinkOpenClientWindow = false;
            //Dynamic mtm calculation in DP holding
            _IsDynamicUpdateMTMInDPHolding = false;//for FOX
            // The FTLite variant is kept in its own field, separate from the FOX field set just
            // above, and also starts false.
            _FTLiteDynamicUpdateMTMInDPHolding = false; //for FTLite
            _IsDisplayM2MBPLInSecurityToolbar = false;
            _IsMaintainSelectectedRowInGrid = false;
            _IsAutoReconnect = false;
            _IsQuickViewMarketDepth = false;
            _IsEnableCombineMarketDepth = false;
            _IsDisplayOREMessage = false;
            _IsMarketToLimitMsg = false;
            _displayTrendIndicatorInAdvanceMP = false;
            _PopupRequiredOnReconnectForReportDownload = false;
            _optionbuym2mcalinNP = false;
            _m2mbplcolorinNP = false;
            _applyClientDealerOppositeColor = false;
            // The second of the two fields this constructor sets to true, so single-click view is
            // on by default.
            _onSingleClickView = true;
            _LoadPreviousWorkSpace = false;

            // Asset report M2M handling and order book sorting start off.
            _AssetReportM2MCalcIncludePendingQty = false;
            _StatusWiseOrderBookSorting = false;
            _isopenorderformasperactivewindow = false;

            // Server time sync and chart viewing in the market picture start off.
            // __ViewChartinMarketPicture keeps its double underscore.
            _syncservertime = false;
            __ViewChartinMarketPicture = false;
            _F6WithOutMarketAnalysisData = false;

            //Save Last Work space on Save to Profile
            _SaveServerSideWorkSpace = false;
            // Both server-side workspace save options start off.
            _SaveServerSideAllPortfolioOfWorkSpace = false;
            _NSEBSEltpElseTouchline = false;
            //In memory order form
            _inmemoryOrderForm = false;
            // Runs last so it can override every default above. Because it runs inside a static
            // constructor, an exception escaping it surfaces as TypeInitializationException at
            // first use of the class, and the type stays unusable for the rest of the application
            // domain.
            GetPreferencesDetail();
        }
        /// <summary>
        /// Gets the preferences detail.
        /// </summary>
        /// <exception cref="System.NullReferenceException"></exception>
        public static void GetPreferencesDetail()
        {
            // The data-access object is disposed when this block exits, whether loading finishes
            // or throws. This happens only after all five populate calls have run.
            using (PreferencesDAL dalPreferences = new PreferencesDAL())
            {
                // Only NullReferenceException is caught below. Any other exception from the data
                // layer or the populate methods passes straight to the caller, which during type
                // initialization is the static constructor.
                try
                {
                    // Guards the whole load. When it fails, no table field is assigned and no
                    // populate method runs.
                    if (dalPreferences != null)
                    {
                        // A single fetch is expected to return every preference table in one
                        // DataSet.
                        DataSet dsPreferenceDetails = dalPreferences.GetPreferenceDetails();
                        // Guards against a null DataSet, or one with no tables, before Tables[0]
                        // is indexed. With no tables, no porting happens, the second check below
                        // also skips loading, and the fields keep whatever values they had.
                        if (dsPreferenceDetails != null && dsPreferenceDetails.Tables != null && dsPreferenceDetails.Tables.Count > 0)
                        {
                            // Only the first table's row count decides whether to port. For
                            // example, if the first table has 0 rows, DataPortingPreferencesData
                            // runs and the DataSet is fetched again. If it has 3 rows, the first
                            // result is used directly, even when other tables are empty.
                            if (dsPreferenceDetails.Tables[0].Rows.Count.Equals(0))
                            {
                                // Porting must finish before the refetch, or the second read would
                                // return the same empty table.
                                DataPortingPreferencesData();
                                // The refetched DataSet replaces the first one. If its first table
                                // is still empty, no second porting attempt is made and loading
                                // continues with what came back.
                                dsPreferenceDetails = dalPreferences.GetPreferenceDetails();
                            }
                        }

                        // Checked again because the refetch may have returned null or a DataSet
                        // without tables.
                        if (dsPreferenceDetails != null &&
                            dsPreferenceDetails.Tables != null &&
                            dsPreferenceDetails.Tables.Count > 0)
                        {
                            // Tables are chosen by name, not position. DataTableCollection returns
                            // null for a name that is absent, so a missing table leaves its field
                            // null instead of throwing at this point.
                            _generalPreferencesTable = dsPreferenceDetails.Tables["GeneralPreferences"];
                            _orderPreferencesTable = dsPreferenceDetails.Tables["OrderPreferences"];
                            _workSpacePreferencesTable = dsPreferenceDetails.Tables["WorkSpacePreferences"];
                            _otherPreferencesDetailTable = dsPreferenceDetails.Tables["OtherPreferences"];
                            _eventPreferencesDetailTable = dsPreferenceDetails.Tables["EventPreferences"];
                            // All five table fields are assigned before the first populate call,
                            // so each populate method can read any of the tables. The call order
                            // is general, order, other, workspace, then event.
                            PopulateGeneralPreferences();
                            PopulateOrderPreferences();
                            PopulateOtherPreferences();
                            PopulateWorkSpacePreferences();
                            PopulateEventPreferences();
                        }
                    }
                }
                catch (NullReferenceException ex)
                {
                    // Replaces the caught exception with a new NullReferenceException that carries
                    // only the message. The original stack trace and inner details are not passed
                    // along.
                    throw new NullReferenceException(ex.Message);
                }
            }
        }

    }
}
