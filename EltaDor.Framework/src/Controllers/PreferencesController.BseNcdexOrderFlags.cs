/*
 * Keeps order-entry preferences for several exchange segments as static properties on one partial
 * class, each property reading and writing its own static field directly. No getter or setter here
 * validates, converts, raises an event or saves anything, so a value set in one place is the value
 * every later reader in the application domain gets, until the next assignment replaces it.
 * Members are grouped by segment suffix (MCXSX, BSEEQ, BSEFO, NCDEX, MCX) and by page region, and
 * several come as a bool flag next to the value it describes; the two halves of such a pair are
 * always read and written separately. No call order is needed: a getter just returns the field's
 * current content.
 */
namespace EltaDor.Framework.Controllers
{
    #region using

    using System.Windows.Forms;

    #endregion using

    /// <summary>
    /// Class to provide Preference Business Logic
    /// </summary>
    public static partial class PreferencesController
    {
        #region preferences parameters - MCX - SX

         #region OR Page
        /// <summary>
        /// The setters store any value unchecked, here and throughout this class. Range checks,
        /// such as a non-negative quantity or a percentage limit, must happen wherever the value is
        /// entered.
        /// </summary>
        public static bool IsOrderCancellation_ForMCXSX
        {
             // Reads the field with no side effect, so calling the getter repeatedly, or before
             // any setter has run, never changes the stored preference.
             get { return _isOrderCancellation_ForMCXSX; }
             // Assignment overwrites the previous flag and signals nothing, so any code that
             // copied the old value keeps its copy until it reads the property again.
             set { _isOrderCancellation_ForMCXSX = value; }
        }

        /// <summary>
        /// This flag and MinOrderQty_ForMCXSX are separate settings. Changing one never changes the
        /// other, so callers that honour the quantity have to check both.
        /// </summary>
        public static bool IsUseMinOrderQty_ForMCXSX
        {
             get { return _isUseMinOrderQty_ForMCXSX; }
             set { _isUseMinOrderQty_ForMCXSX = value; }
        }

        /// <summary>
        /// A plain stored choice with no effect of its own; it changes behaviour only where other
        /// code reads it.
        /// </summary>
        public static bool IsSetDefaultButtonAsYesForOrdersAlertMsg_ForMCXSX
        {
             get { return _isSetDefaultButtonAsYesForOrdersAlertMsg_ForMCXSX; }
             set { _isSetDefaultButtonAsYesForOrdersAlertMsg_ForMCXSX = value; }
        }

        /// <summary>
        /// Separate from IsUseMinOrderQty_ForMCXSX. Nothing here makes the two flags exclusive, so
        /// both can be true at once and the reader has to decide which applies.
        /// </summary>
        public static bool IsUseDerivativeMinOrder_ForMCXSX
        {
             get { return _isUseDerivativeMinOrder_ForMCXSX; }
             set { _isUseDerivativeMinOrder_ForMCXSX = value; }
        }

        /// <summary>
        /// Holds any int, including 0 or a negative number. Nothing here ties it to
        /// IsUseMinOrderQty_ForMCXSX.
        /// </summary>
        public static int MinOrderQty_ForMCXSX
        {
             get { return _minOrderQty_ForMCXSX; }
             set { _minOrderQty_ForMCXSX = value; }
        }

        /// <summary>
        /// Kept apart from IsSetDefaultButtonAsYesForOrdersAlertMsg_ForMCXSX, so the alert-message
        /// default and the after-market-closed default can differ, for example one true and the
        /// other false.
        /// </summary>
        public static bool IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForMCXSX
        {
             get { return _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForMCXSX; }
             set { _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForMCXSX = value; }
        }

        /// <summary>
        /// Plain int threshold with no unit attached here. A value of 0 or below is stored as
        /// given, so a check such as qty &gt; QtyAlert_ForMCXSX would be true for every positive
        /// quantity while it holds 0.
        /// </summary>
        public static int QtyAlert_ForMCXSX
        {
             get { return _qtyAlert_ForMCXSX; }
             set { _qtyAlert_ForMCXSX = value; }
        }

        /// <summary>
        /// This flag and MarketOrderWithProt_ForMCXSX are stored independently. The int keeps its
        /// last value even while this flag is false.
        /// </summary>
        public static bool IsMarketOrderWithProt_ForMCXSX
        {
             get { return _isMarketOrderWithProt_ForMCXSX; }
             set { _isMarketOrderWithProt_ForMCXSX = value; }
        }

        /// <summary>
        /// Whole numbers only: assigning 3 reads back 3. A fractional protection value has to be
        /// converted by the caller first, and a cast truncates, so (int)2.7 would store 2.
        /// </summary>
        public static int MarketOrderWithProt_ForMCXSX
        {
             get { return _marketOrderWithProt_ForMCXSX; }
             set { _marketOrderWithProt_ForMCXSX = value; }
        }

        /// <summary>
        /// Kept as an int, so a percentage entered with a fraction cannot be held here. A value set
        /// to 2 reads back as 2, not 2.0 or 0.02.
        /// </summary>
        public static int PriceAlertPercentage_ForMCXSX
        {
             get { return _priceAlertPercentage_ForMCXSX; }
             set { _priceAlertPercentage_ForMCXSX = value; }
        }

        /// <summary>
        /// This is the only alert threshold in the block stored as a double. The quantity and
        /// percentage alerts are ints.
        /// </summary>
        public static double ValueAlert_ForMCXSX
        {
             get { return _valueAlert_ForMCXSX; }
             set { _valueAlert_ForMCXSX = value; }
        }

        /// <summary>
        /// An int like PriceAlertPercentage_ForMCXSX, yet the two use separate fields, so setting
        /// one percentage leaves the other unchanged; 5 stored here reads back as 5, not 0.05.
        /// </summary>
        public static int TheoreticalAlertPercentage_ForMCXSX
        {
            get { return _theoreticalAlertPercentage_ForMCXSX; }
            set { _theoreticalAlertPercentage_ForMCXSX = value; }
        }

        /// <summary>
        /// Free-form string with no set of allowed values enforced here. Comparisons against it
        /// depend on the exact text that was stored, including case.
        /// </summary>
        public static string ProOrCli_ForMCXSX
        {
            get { return _proOrCli_ForMCXSX; }
            set { _proOrCli_ForMCXSX = value; }
        }

        /// <summary>
        /// The bool and RetainLastClientID_ForMCXSX are separate members. Clearing the flag does
        /// not clear the stored ID.
        /// </summary>
        public static bool IsRetainLastClientID_ForMCXSX
        {
             get { return _isRetainLastClientID_ForMCXSX; }
             set { _isRetainLastClientID_ForMCXSX = value; }
        }

        /// <summary>
        /// Paired with PrefixClientIDWith_ForMCXSX. The prefix string is kept even when this flag
        /// is false, and may be null if it was never assigned.
        /// </summary>
        public static bool IsPrefixWithClientID_ForMCXSX
        {
             get { return _isPrefixWithClientID_ForMCXSX; }
             set { _isPrefixWithClientID_ForMCXSX = value; }
        }

        /// <summary>
        /// The reference is stored as given, so null and the empty string stay distinct values. If
        /// a caller joins it to an ID with +, a null prefix behaves like an empty one: null + "42"
        /// gives "42".
        /// </summary>
        public static string PrefixClientIDWith_ForMCXSX
        {
            get { return _prefixClientIDWith_ForMCXSX; }
            set { _prefixClientIDWith_ForMCXSX = value; }
        }

        /// <summary>
        /// The scrip-code prefix is stored apart from the client-ID prefix; the two can hold
        /// different text at the same time, and neither is trimmed or normalised here.
        /// </summary>
        public static string ScripCodePrefix_ForMCXSX
        {
            get { return _scripCodePrefix_ForMCXSX; }
            set { _scripCodePrefix_ForMCXSX = value; }
        }

        /// <summary>
        /// Paired with RetainUserRemarks_ForMCXSX. As with the client ID, turning the flag off
        /// leaves the stored remarks in place.
        /// </summary>
        public static bool IsRetainUserRemarks_ForMCXSX
        {
             get { return _isRetainUserRemarks_ForMCXSX; }
             set { _isRetainUserRemarks_ForMCXSX = value; }
        }

        /// <summary>
        /// Holds the remarks text itself. Whitespace and case are kept exactly, since the setter
        /// stores the string it is given.
        /// </summary>
        public static string RetainUserRemarks_ForMCXSX
        {
            get { return _retainUserRemarks_ForMCXSX; }
            set { _retainUserRemarks_ForMCXSX = value; }
        }

        /// <summary>
        /// The backing field spells "client" in lower case, unlike the property name. Search for
        /// both spellings when tracing uses.
        /// </summary>
        public static string RetainLastClientID_ForMCXSX
        {
            get { return _retainLastclientID_ForMCXSX; }
            set { _retainLastclientID_ForMCXSX = value; }
        }

        /// <summary>
        /// One flag per segment; setting it for MCXSX leaves IsCtrlCaptionRequired_ForBSEEQ and the
        /// other segments' flags untouched.
        /// </summary>
        public static bool IsCtrlCaptionRequired_ForMCXSX
        {
            get { return _isCtrlCaptionRequired_ForMCXSX; }
            set { _isCtrlCaptionRequired_ForMCXSX = value; }
        }

        /// <summary>
        /// Free-form text. A comparison with == is ordinal and case-sensitive, so a stored "Dealer"
        /// does not equal "dealer".
        /// </summary>
        public static string DealerType_ForMCXSX
        {
            get { return _dealerType_ForMCXSX; }
            set { _dealerType_ForMCXSX = value; }
        }

        #endregion OR Page

        #region TW Page

        /// <summary>
        /// TW-page flag for this segment only; it shares no storage with IsOrderDetails_ForBSEEQ or
        /// the other segments' order-details flags.
        /// </summary>
        public static bool IsOrderDetails_ForMCXSX
        {
             get { return _isOrderDetails_ForMCXSX; }
             set { _isOrderDetails_ForMCXSX = value; }
        }

        /// <summary>
        /// The name has no "_For" infix, unlike most members here. It follows the same pattern as
        /// DisclosedQtyBSEEQ, DisclosedQtyFOBSE and DisclosedQtyNCDEX.
        /// </summary>
        public static int DisclosedQtyMCXSX
        {
            // The backing field begins with an upper-case D, unlike most fields here, so a search
            // for "_disclosedQty" would not find it.
            get { return _DisclosedQtyMCXSX; }
            set { _DisclosedQtyMCXSX = value; }
        }
        #endregion TW Page

        #endregion preferences parameters - MCX - SX
       

        #region preferences parameters - BSEEQ
        #region GN Page
       /// <summary>
       /// Being static, the state in this class is shared by every form in the application domain.
       /// No locking is done, so reads and writes from more than one thread are not coordinated.
       /// </summary>
        public static int MarketSegmentID_ForBSEEQ
        {
             // Returns the number last assigned. Nothing here checks it against the segment named
             // in the property, so two segments could be given the same ID.
             get { return _marketSegmentID_ForBSEEQ; }
             set { _marketSegmentID_ForBSEEQ = value; }
        }

        /// <summary>
        /// Order-confirmation and trade-confirmation printing are two independent flags; either can
        /// be on while the other is off.
        /// </summary>
        public static bool IsPrintOrderConfirmations_ForBSEEQ
        {
             get { return _isPrintOrderConfirmations_ForBSEEQ; }
             set { _isPrintOrderConfirmations_ForBSEEQ = value; }
        }

        public static bool IsPrintTradeConfirmations_ForBSEEQ
        {
             get { return _isPrintTradeConfirmations_ForBSEEQ; }
             set { _isPrintTradeConfirmations_ForBSEEQ = value; }
        }

        /// <summary>
        /// Only records whether online MTM calculation is wanted; no calculation runs inside this
        /// property.
        /// </summary>
        public static bool IsMTMOnlineCalculation_ForBSEEQ
        {
             get { return _isMTMOnlineCalculation_ForBSEEQ; }
             set { _isMTMOnlineCalculation_ForBSEEQ = value; }
        }

        /// <summary>
        /// Free-form string, null until assigned. The matching settings for the commodity segments
        /// are kept in the BSEFO general-page region further down.
        /// </summary>
        public static string MarginOrDelivery_ForBSEEQ
        {
            get { return _marginOrDelivery_ForBSEEQ; }
            set { _marginOrDelivery_ForBSEEQ = value; }
        }
        #endregion GN Page

        #region OR Page

        /// <summary>
        /// Validity is kept as free-form text per segment; BSEEQ and BSEFO hold separate copies, so
        /// changing one never changes the other.
        /// </summary>
        public static string Validity_ForBSEEQ
        {
            get { return _validity_ForBSEEQ; }
            set { _validity_ForBSEEQ = value; }
        }

        /// <summary>
        /// IsFreshOrder, IsOrderModification, IsMarketOrder and IsOrderCancellation are four
        /// separate flags for BSEEQ; any mix of true and false can be stored, including all four
        /// false.
        /// </summary>
        public static bool IsFreshOrder_ForBSEEQ
        {
             get { return _isFreshOrder_ForBSEEQ; }
             set { _isFreshOrder_ForBSEEQ = value; }
        }

        public static bool IsOrderModification_ForBSEEQ
        {
             get { return _isOrderModification_ForBSEEQ; }
             set { _isOrderModification_ForBSEEQ = value; }
        }

        public static bool IsMarketOrder_ForBSEEQ
        {
             get { return _isMarketOrder_ForBSEEQ; }
             set { _isMarketOrder_ForBSEEQ = value; }
        }

        public static bool IsOrderCancellation_ForBSEEQ
        {
             get { return _isOrderCancellation_ForBSEEQ; }
             set { _isOrderCancellation_ForBSEEQ = value; }
        }

        /// <summary>
        /// Independent of MinOrderQty_ForBSEEQ. Turning this off leaves the quantity stored, so
        /// turning it back on brings back the earlier minimum without re-entry.
        /// </summary>
        public static bool IsUseMinOrderQty_ForBSEEQ
        {
             get { return _isUseMinOrderQty_ForBSEEQ; }
             set { _isUseMinOrderQty_ForBSEEQ = value; }
        }

        public static bool IsSetDefaultButtonAsYesForOrdersAlertMsg_ForBSEEQ
        {
             get { return _isSetDefaultButtonAsYesForOrdersAlertMsg_ForBSEEQ; }
             set { _isSetDefaultButtonAsYesForOrdersAlertMsg_ForBSEEQ = value; }
        }

        /// <summary>
        /// Separate from IsUseMinOrderQty_ForBSEEQ; both may be true together, and this class does
        /// not choose between them.
        /// </summary>
        public static bool IsUseDerivativeMinOrder_ForBSEEQ
        {
             get { return _isUseDerivativeMinOrder_ForBSEEQ; }
             set { _isUseDerivativeMinOrder_ForBSEEQ = value; }
        }

        /// <summary>
        /// Any int is accepted, for example -5 or 0; a caller comparing an order quantity against
        /// it has to decide what a non-positive minimum means.
        /// </summary>
        public static int MinOrderQty_ForBSEEQ
        {
             get { return _minOrderQty_ForBSEEQ; }
             set { _minOrderQty_ForBSEEQ = value; }
        }

        public static bool IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForBSEEQ
        {
             get { return _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForBSEEQ; }
             set { _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForBSEEQ = value; }
        }

        /// <summary>
        /// Int threshold with no range check. If int.MaxValue is stored, no quantity that fits in
        /// an int can exceed it.
        /// </summary>
        public static int QtyAlert_ForBSEEQ
        {
             get { return _qtyAlert_ForBSEEQ; }
             set { _qtyAlert_ForBSEEQ = value; }
        }

        public static bool IsMarketOrderWithProt_ForBSEEQ
        {
             get { return _isMarketOrderWithProt_ForBSEEQ; }
             set { _isMarketOrderWithProt_ForBSEEQ = value; }
        }

        /// <summary>
        /// Stored as an int, so fractional input must be converted before assignment; (int)1.9
        /// becomes 1 because the cast truncates toward zero.
        /// </summary>
        public static int MarketOrderWithProt_ForBSEEQ
        {
             get { return _marketOrderWithProt_ForBSEEQ; }
             set { _marketOrderWithProt_ForBSEEQ = value; }
        }

        /// <summary>
        /// Whole-number percentage. If a caller computes price * percentage / 100 in int
        /// arithmetic, the division truncates: 199 * 1 / 100 gives 1, not 1.99.
        /// </summary>
        public static int PriceAlertPercentage_ForBSEEQ
        {
             get { return _priceAlertPercentage_ForBSEEQ; }
             set { _priceAlertPercentage_ForBSEEQ = value; }
        }

        /// <summary>
        /// A double can hold NaN if assigned. Every &lt; or &gt; comparison with NaN is false, so a
        /// check like value &gt; ValueAlert_ForBSEEQ would never fire while NaN is stored.
        /// </summary>
        public static double ValueAlert_ForBSEEQ
        {
             get { return _valueAlert_ForBSEEQ; }
             set { _valueAlert_ForBSEEQ = value; }
        }

        /// <summary>
        /// Kept apart from PriceAlertPercentage_ForBSEEQ; the two percentages are never
        /// synchronised here.
        /// </summary>
        public static int TheoreticalAlertPercentage_ForBSEEQ
        {
            get { return _theoreticalAlertPercentage_ForBSEEQ; }
            set { _theoreticalAlertPercentage_ForBSEEQ = value; }
        }

        /// <summary>
        /// Free-form text with no allowed set: an empty string, null and a value with trailing
        /// spaces are all stored and returned as they are.
        /// </summary>
        public static string ProOrCli_ForBSEEQ
        {
            get { return _proOrCli_ForBSEEQ; }
            set { _proOrCli_ForBSEEQ = value; }
        }

        public static bool IsRetainLastClientID_ForBSEEQ
        {
             get { return _isRetainLastClientID_ForBSEEQ; }
             set { _isRetainLastClientID_ForBSEEQ = value; }
        }

        public static bool IsPrefixWithClientID_ForBSEEQ
        {
             get { return _isPrefixWithClientID_ForBSEEQ; }
             set { _isPrefixWithClientID_ForBSEEQ = value; }
        }

        /// <summary>
        /// Stored unchanged, null included; nothing here joins the prefix to a client ID, so that
        /// has to happen where the ID is built.
        /// </summary>
        public static string PrefixClientIDWith_ForBSEEQ
        {
            get { return _prefixClientIDWith_ForBSEEQ; }
            set { _prefixClientIDWith_ForBSEEQ = value; }
        }

        public static string ScripCodePrefix_ForBSEEQ
        {
            get { return _scripCodePrefix_ForBSEEQ; }
            set { _scripCodePrefix_ForBSEEQ = value; }
        }

        /// <summary>
        /// This BSEEQ region also holds IsAlertMsgT_ForNSEEQ just below. Locate members by name
        /// rather than by the region they sit in.
        /// </summary>
        public static bool IsAlertMsgT_ForBSEEQ
        {
             get { return _isAlertMsgT_ForBSEEQ; }
             set { _isAlertMsgT_ForBSEEQ = value; }
        }

        /// <summary>
        /// Declared among the BSEEQ members, but its name refers to NSEEQ. No other NSEEQ member
        /// appears in this part of the partial class.
        /// </summary>
        public static bool IsAlertMsgT_ForNSEEQ
        {
             get { return _isAlertMsgT_ForNSEEQ; }
             set { _isAlertMsgT_ForNSEEQ = value; }
        }

        public static bool IsRetainUserRemarks_ForBSEEQ
        {
             get { return _isRetainUserRemarks_ForBSEEQ; }
             set { _isRetainUserRemarks_ForBSEEQ = value; }
        }

        /// <summary>
        /// Strings are immutable, so a reader cannot alter the stored remarks through the value it
        /// receives; only the setter can replace them.
        /// </summary>
        public static string RetainUserRemarks_ForBSEEQ
        {
            get { return _retainUserRemarks_ForBSEEQ; }
            set { _retainUserRemarks_ForBSEEQ = value; }
        }

        public static string RetainLastClientID_ForBSEEQ
        {
            get { return _retainLastclientID_ForBSEEQ; }
            set { _retainLastclientID_ForBSEEQ = value; }
        }

        public static bool IsCtrlCaptionRequired_ForBSEEQ
        {
            get { return _isCtrlCaptionRequired_ForBSEEQ; }
            set { _isCtrlCaptionRequired_ForBSEEQ = value; }
        }

        /// <summary>
        /// Each segment has its own dealer-type string; the BSEEQ value is not copied to BSEFO or
        /// NCDEX.
        /// </summary>
        public static string DealerType_ForBSEEQ
        {
            get { return _dealerType_ForBSEEQ; }
            set { _dealerType_ForBSEEQ = value; }
        }

        /// <summary>
        /// The full-participant flags are kept per segment. The CDBSE and CDNSE ones follow in the
        /// nested region, and the BSEFO and NCDEX ones appear in their own sections.
        /// </summary>
        public static bool IsFullParticipant_ForBSEEQ
        {
            get { return _isFullParticipant_ForBSEEQ; }
            set { _isFullParticipant_ForBSEEQ = value; }
        }
        #region CD Page
        /// <summary>
        /// Although they sit inside the BSEEQ order region, these two flags are named for the CD
        /// segments of each exchange.
        /// </summary>
        public static bool IsFullParticipant_ForCDBSE
        {
            get { return _isFullParticipant_ForCDBSE; }
            set { _isFullParticipant_ForCDBSE = value; }
        }
        /// <summary>
        /// Independent of IsFullParticipant_ForCDBSE, so the two CD flags can hold different
        /// values.
        /// </summary>
        public static bool IsFullParticipant_ForCDNSE
        {
            get { return _isFullParticipant_ForCDNSE; }
            set { _isFullParticipant_ForCDNSE = value; }
        }
        #endregion CD Page

        #endregion OR Page
        #region TW Page

        /// <summary>
        /// One order-details flag per segment; a reader must pick the property whose suffix matches
        /// the segment it is working with.
        /// </summary>
        public static bool IsOrderDetails_ForBSEEQ
        {
             get { return _isOrderDetails_ForBSEEQ; }
             set { _isOrderDetails_ForBSEEQ = value; }
        }
        #endregion TW Page

        #region EQ Page

        /// <summary>
        /// This bool is separate from DisclosedQtyBSEEQ. The quantity keeps whatever value it holds
        /// regardless of this flag.
        /// </summary>
        public static bool IsDiscloseQty_ForBSEEQ
        {
            // The backing field starts with an upper-case "_Is", unlike the camel-case fields
            // around it; search for that spelling when tracing writes.
            get { return _IsDiscloseQty_ForBSEEQ; }
            set { _IsDiscloseQty_ForBSEEQ = value; }
        }
        #endregion EQ Page

        /// <summary>
        /// This member and DisclosedQtyBSEEQ sit outside any page region within the BSEEQ section.
        /// </summary>
        public static string OrderCategory_ForBSEEQ
        {
             get { return _orderCategory_ForBSEEQ; }
             set { _orderCategory_ForBSEEQ = value; }
        }

        /// <summary>
        /// Int with no bounds. Zero, a negative number or a value larger than any order quantity is
        /// stored as given, and nothing here compares it with a quantity.
        /// </summary>
        public static int DisclosedQtyBSEEQ
        {
            get { return _DisclosedQtyBSEEQ; }
            set { _DisclosedQtyBSEEQ = value; }
        }
        #endregion preferences parameters - BSEEQ

        #region preferences parameters - BSEFO

        #region GN Page
        /// <summary>
        /// The BSEFO segment ID is stored apart from MarketSegmentID_ForBSEEQ; each segment's
        /// readers see only their own number.
        /// </summary>
        public static int MarketSegmentID_ForBSEFO
        {
             get { return _marketSegmentID_ForBSEFO; }
             set { _marketSegmentID_ForBSEFO = value; }
        }

        public static bool IsPrintOrderConfirmations_ForBSEFO
        {
             get { return _isPrintOrderConfirmations_ForBSEFO; }
             set { _isPrintOrderConfirmations_ForBSEFO = value; }
        }

        public static bool IsPrintTradeConfirmations_ForBSEFO
        {
             get { return _isPrintTradeConfirmations_ForBSEFO; }
             set { _isPrintTradeConfirmations_ForBSEFO = value; }
        }

        /// <summary>
        /// Like the BSEEQ flag, this only stores the preference for BSEFO; it starts no
        /// calculation.
        /// </summary>
        public static bool IsMTMOnlineCalculation_ForBSEFO
        {
             get { return _isMTMOnlineCalculation_ForBSEFO; }
             set { _isMTMOnlineCalculation_ForBSEFO = value; }
        }

        /// <summary>
        /// Setting the BSEFO margin-or-delivery text leaves MarginOrDelivery_ForBSEEQ and the
        /// commodity strings as they were.
        /// </summary>
        public static string MarginOrDelivery_ForBSEFO
        {
            get { return _marginOrDelivery_ForBSEFO; }
            set { _marginOrDelivery_ForBSEFO = value; }
        }

        /// <summary>
        /// These four margin-or-delivery strings are named for MCX, COMNSE, COMBSE and NCDEX, but
        /// they are declared in the BSEFO general-page region.
        /// </summary>
        public static string MarginOrDelivery_ForMCX
        {
            get { return _marginOrDelivery_ForMCX; }
            set { _marginOrDelivery_ForMCX = value; }
        }
        /// <summary>
        /// COMNSE and COMBSE each have their own string, so the two never share a value through
        /// this code.
        /// </summary>
        public static string MarginOrDelivery_ForCOMNSE
        {
            get { return _marginOrDelivery_ForCOMNSE; }
            set { _marginOrDelivery_ForCOMNSE = value; }
        }
        public static string MarginOrDelivery_ForCOMBSE
        {
            get { return _marginOrDelivery_ForCOMBSE; }
            set { _marginOrDelivery_ForCOMBSE = value; }
        }
        /// <summary>
        /// NCDEX keeps this one general-page setting here, outside the NCDEX section further down,
        /// so its general-page members are split across two regions.
        /// </summary>
        public static string MarginOrDelivery_ForNCDEX
        {
            get { return _marginOrDelivery_ForNCDEX; }
            set { _marginOrDelivery_ForNCDEX = value; }
        }
        #endregion GN Page

        #region OR Page

        /// <summary>
        /// Free-form validity string, null until assigned. Each segment keeps its own copy; for
        /// NCDEX it is placed in a CD page region.
        /// </summary>
        public static string Validity_ForBSEFO
        {
            get { return _validity_ForBSEFO; }
            set { _validity_ForBSEFO = value; }
        }

        /// <summary>
        /// The same four order-type flags as BSEEQ, kept in separate fields for BSEFO.
        /// </summary>
        public static bool IsFreshOrder_ForBSEFO
        {
            get { return _isFreshOrder_ForBSEFO; }
            set { _isFreshOrder_ForBSEFO = value; }
        }

        public static bool IsOrderModification_ForBSEFO
        {
             get { return _isOrderModification_ForBSEFO; }
             set { _isOrderModification_ForBSEFO = value; }
        }

        public static bool IsMarketOrder_ForBSEFO
        {
             get { return _isMarketOrder_ForBSEFO; }
             set { _isMarketOrder_ForBSEFO = value; }
        }

        public static bool IsOrderCancellation_ForBSEFO
        {
             get { return _isOrderCancellation_ForBSEFO; }
             set { _isOrderCancellation_ForBSEFO = value; }
        }

        /// <summary>
        /// Turning this off keeps MinOrderQty_ForBSEFO as it is, ready for when the flag is turned
        /// on again.
        /// </summary>
        public static bool IsUseMinOrderQty_ForBSEFO
        {
             get { return _isUseMinOrderQty_ForBSEFO; }
             set { _isUseMinOrderQty_ForBSEFO = value; }
        }

        public static bool IsSetDefaultButtonAsYesForOrdersAlertMsg_ForBSEFO
        {
             get { return _isSetDefaultButtonAsYesForOrdersAlertMsg_ForBSEFO; }
             set { _isSetDefaultButtonAsYesForOrdersAlertMsg_ForBSEFO = value; }
        }

        public static bool IsUseDerivativeMinOrder_ForBSEFO
        {
             get { return _isUseDerivativeMinOrder_ForBSEFO; }
             set { _isUseDerivativeMinOrder_ForBSEFO = value; }
        }

        public static int MinOrderQty_ForBSEFO
        {
             get { return _minOrderQty_ForBSEFO; }
             set { _minOrderQty_ForBSEFO = value; }
        }

        public static bool IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForBSEFO
        {
             get { return _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForBSEFO; }
             set { _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForBSEFO = value; }
        }

        /// <summary>
        /// QtyAlert is an int while ValueAlert is a double, so a quantity threshold above
        /// int.MaxValue (2147483647) cannot be stored here.
        /// </summary>
        public static int QtyAlert_ForBSEFO
        {
             get { return _qtyAlert_ForBSEFO; }
             set { _qtyAlert_ForBSEFO = value; }
        }

        public static bool IsMarketOrderWithProt_ForBSEFO
        {
             get { return _isMarketOrderWithProt_ForBSEFO; }
             set { _isMarketOrderWithProt_ForBSEFO = value; }
        }

        public static int MarketOrderWithProt_ForBSEFO
        {
             get { return _marketOrderWithProt_ForBSEFO; }
             set { _marketOrderWithProt_ForBSEFO = value; }
        }

        public static int PriceAlertPercentage_ForBSEFO
        {
             get { return _priceAlertPercentage_ForBSEFO; }
             set { _priceAlertPercentage_ForBSEFO = value; }
        }

        /// <summary>
        /// A double: 1e7 is held exactly, but 0.1 is held as its nearest binary double, so an
        /// equality test against a computed value may fail.
        /// </summary>
        public static double ValueAlert_ForBSEFO
        {
             get { return _valueAlert_ForBSEFO; }
             set { _valueAlert_ForBSEFO = value; }
        }

        public static int TheoreticalAlertPercentage_ForBSEFO
        {
            get { return _theoreticalAlertPercentage_ForBSEFO; }
            set { _theoreticalAlertPercentage_ForBSEFO = value; }
        }

        /// <summary>
        /// Stored text only; comparing "PRO" with "Pro" using == gives false, so callers must agree
        /// on the exact spelling.
        /// </summary>
        public static string ProOrCli_ForBSEFO
        {
            get { return _proOrCli_ForBSEFO; }
            set { _proOrCli_ForBSEFO = value; }
        }

        public static bool IsRetainLastClientID_ForBSEFO
        {
             get { return _isRetainLastClientID_ForBSEFO; }
             set { _isRetainLastClientID_ForBSEFO = value; }
        }

        public static bool IsPrefixWithClientID_ForBSEFO
        {
             get { return _isPrefixWithClientID_ForBSEFO; }
             set { _isPrefixWithClientID_ForBSEFO = value; }
        }

        public static string PrefixClientIDWith_ForBSEFO
        {
            get { return _prefixClientIDWith_ForBSEFO; }
            set { _prefixClientIDWith_ForBSEFO = value; }
        }

        public static string ScripCodePrefix_ForBSEFO
        {
            get { return _scripCodePrefix_ForBSEFO; }
            set { _scripCodePrefix_ForBSEFO = value; }
        }

        public static bool IsRetainUserRemarks_ForBSEFO
        {
             get { return _isRetainUserRemarks_ForBSEFO; }
             set { _isRetainUserRemarks_ForBSEFO = value; }
        }

        public static string RetainUserRemarks_ForBSEFO
        {
            get { return _retainUserRemarks_ForBSEFO; }
            set { _retainUserRemarks_ForBSEFO = value; }
        }

        public static string RetainLastClientID_ForBSEFO
        {
            get { return _retainLastclientID_ForBSEFO; }
            set { _retainLastclientID_ForBSEFO = value; }
        }

        public static bool IsCtrlCaptionRequired_ForBSEFO
        {
            get { return _isCtrlCaptionRequired_ForBSEFO; }
            set { _isCtrlCaptionRequired_ForBSEFO = value; }
        }

        public static string DealerType_ForBSEFO
        {
            get { return _dealerType_ForBSEFO; }
            set { _dealerType_ForBSEFO = value; }
        }

        public static bool IsFullParticipant_ForBSEFO
        {
            get { return _isFullParticipant_ForBSEFO; }
            set { _isFullParticipant_ForBSEFO = value; }
        }
        #endregion OR Page

        #region TW Page

        public static bool IsOrderDetails_ForBSEFO
        {
             get { return _isOrderDetails_ForBSEFO; }
             set { _isOrderDetails_ForBSEFO = value; }
        }
        #endregion TW Page

        #region FO Page

        /// <summary>
        /// Free-form order category for BSEFO, kept apart from OrderCategory_ForBSEEQ.
        /// </summary>
        public static string OrderCategory_ForBSEFO
        {
             get { return _orderCategory_ForBSEFO; }
             set { _orderCategory_ForBSEFO = value; }
        }

        /// <summary>
        /// Named FOBSE rather than BSEFO, so a search by the BSEFO suffix will not find it; its
        /// backing field also starts with an upper-case D.
        /// </summary>
        public static int DisclosedQtyFOBSE
        {
            get { return _DisclosedQtyFOBSE; }
            set { _DisclosedQtyFOBSE = value; }
        }
        #endregion FO Page

        #endregion preferences parameters - BSEFO


        #region preferences parameters - NCDEX

        #region GN Page
        /// <summary>
        /// The NCDEX general-page region holds four members: the segment ID, both print flags and
        /// the MTM flag.
        /// </summary>
        public static int MarketSegmentID_ForNCDEX
        {
            get { return _marketSegmentID_ForNCDEX; }
            set { _marketSegmentID_ForNCDEX = value; }
        }

        public static bool IsPrintOrderConfirmations_ForNCDEX
        {
            get { return _isPrintOrderConfirmations_ForNCDEX; }
            set { _isPrintOrderConfirmations_ForNCDEX = value; }
        }

        public static bool IsPrintTradeConfirmations_ForNCDEX
        {
            get { return _isPrintTradeConfirmations_ForNCDEX; }
            set { _isPrintTradeConfirmations_ForNCDEX = value; }
        }

        public static bool IsMTMOnlineCalculation_ForNCDEX
        {
            get { return _isMTMOnlineCalculation_ForNCDEX; }
            set { _isMTMOnlineCalculation_ForNCDEX = value; }
        }
        #endregion GN Page

        #region OR Page

        /// <summary>
        /// NCDEX has the same set of order flags as BSEEQ and BSEFO, each in its own field.
        /// </summary>
        public static bool IsFreshOrder_ForNCDEX
        {
            get { return _isFreshOrder_ForNCDEX; }
            set { _isFreshOrder_ForNCDEX = value; }
        }

        public static bool IsOrderModification_ForNCDEX
        {
             get { return _isOrderModification_ForNCDEX; }
             set { _isOrderModification_ForNCDEX = value; }
        }

        public static bool IsMarketOrder_ForNCDEX
        {
             get { return _isMarketOrder_ForNCDEX; }
             set { _isMarketOrder_ForNCDEX = value; }
        }

        public static bool IsOrderCancellation_ForNCDEX
        {
             get { return _isOrderCancellation_ForNCDEX; }
             set { _isOrderCancellation_ForNCDEX = value; }
        }

        public static bool IsUseMinOrderQty_ForNCDEX
        {
             get { return _isUseMinOrderQty_ForNCDEX; }
             set { _isUseMinOrderQty_ForNCDEX = value; }
        }

        public static bool IsSetDefaultButtonAsYesForOrdersAlertMsg_ForNCDEX
        {
             get { return _isSetDefaultButtonAsYesForOrdersAlertMsg_ForNCDEX; }
             set { _isSetDefaultButtonAsYesForOrdersAlertMsg_ForNCDEX = value; }
        }

        public static bool IsUseDerivativeMinOrder_ForNCDEX
        {
             get { return _isUseDerivativeMinOrder_ForNCDEX; }
             set { _isUseDerivativeMinOrder_ForNCDEX = value; }
        }

        /// <summary>
        /// Any int, 0 and negatives included, independent of IsUseMinOrderQty_ForNCDEX.
        /// </summary>
        public static int MinOrderQty_ForNCDEX
        {
             get { return _minOrderQty_ForNCDEX; }
             set { _minOrderQty_ForNCDEX = value; }
        }

        public static bool IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNCDEX
        {
             get { return _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNCDEX; }
             set { _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNCDEX = value; }
        }

        public static int QtyAlert_ForNCDEX
        {
             get { return _qtyAlert_ForNCDEX; }
             set { _qtyAlert_ForNCDEX = value; }
        }

        public static bool IsMarketOrderWithProt_ForNCDEX
        {
             get { return _isMarketOrderWithProt_ForNCDEX; }
             set { _isMarketOrderWithProt_ForNCDEX = value; }
        }

        public static int MarketOrderWithProt_ForNCDEX
        {
             get { return _marketOrderWithProt_ForNCDEX; }
             set { _marketOrderWithProt_ForNCDEX = value; }
        }

        public static int PriceAlertPercentage_ForNCDEX
        {
             get { return _priceAlertPercentage_ForNCDEX; }
             set { _priceAlertPercentage_ForNCDEX = value; }
        }

        /// <summary>
        /// Negative values are stored too, so a threshold of -1 would be exceeded by any
        /// non-negative value compared against it.
        /// </summary>
        public static double ValueAlert_ForNCDEX
        {
             get { return _valueAlert_ForNCDEX; }
             set { _valueAlert_ForNCDEX = value; }
        }

        /// <summary>
        /// Present only for NCDEX in this file; the other segments have no matching member here.
        /// </summary>
        public static bool IsLot_ForNCDEX
        {
             get { return _isLot_ForNCDEX; }
             set { _isLot_ForNCDEX = value; }
        }


        public static int TheoreticalAlertPercentage_ForNCDEX
        {
            get { return _theoreticalAlertPercentage_ForNCDEX; }
            set { _theoreticalAlertPercentage_ForNCDEX = value; }
        }

        public static string ProOrCli_ForNCDEX
        {
            get { return _proOrCli_ForNCDEX; }
            set { _proOrCli_ForNCDEX = value; }
        }

        public static bool IsRetainLastClientID_ForNCDEX
        {
            get { return _isRetainLastClientID_ForNCDEX; }
            set { _isRetainLastClientID_ForNCDEX = value; }
        }
        
        /// <summary>
        /// Placed between the retain-client-ID and prefix members, unlike the other segments. Its
        /// order in the file has no effect.
        /// </summary>
        public static bool IsFullParticipant_ForNCDEX
        {
            get { return _isFullParticipant_ForNCDEX; }
            set { _isFullParticipant_ForNCDEX = value; }
        }

        public static bool IsPrefixWithClientID_ForNCDEX
        {
             get { return _isPrefixWithClientID_ForNCDEX; }
             set { _isPrefixWithClientID_ForNCDEX = value; }
        }

        /// <summary>
        /// Stored exactly as given; trimming or a default prefix, if wanted, has to happen in the
        /// caller.
        /// </summary>
        public static string PrefixClientIDWith_ForNCDEX
        {
            get { return _prefixClientIDWith_ForNCDEX; }
            set { _prefixClientIDWith_ForNCDEX = value; }
        }

        public static string ScripCodePrefix_ForNCDEX
        {
            get { return _scripCodePrefix_ForNCDEX; }
            set { _scripCodePrefix_ForNCDEX = value; }
        }

        public static bool IsRetainUserRemarks_ForNCDEX
        {
             get { return _isRetainUserRemarks_ForNCDEX; }
             set { _isRetainUserRemarks_ForNCDEX = value; }
        }

        public static string RetainUserRemarks_ForNCDEX
        {
            get { return _retainUserRemarks_ForNCDEX; }
            set { _retainUserRemarks_ForNCDEX = value; }
        }

        /// <summary>
        /// Every RetainLastClientID property in this class, for all four segments, reads and writes
        /// a field spelled with lower-case "client".
        /// </summary>
        public static string RetainLastClientID_ForNCDEX
        {
            get { return _retainLastclientID_ForNCDEX; }
            set { _retainLastclientID_ForNCDEX = value; }
        }

        public static bool IsCtrlCaptionRequired_ForNCDEX
        {
            get { return _isCtrlCaptionRequired_ForNCDEX; }
            set { _isCtrlCaptionRequired_ForNCDEX = value; }
        }

        public static string DealerType_ForNCDEX
        {
            get { return _dealerType_ForNCDEX; }
            set { _dealerType_ForNCDEX = value; }
        }
        #endregion OR Page

       
        #region TW Page

        public static bool IsOrderDetails_ForNCDEX
        {
             get { return _isOrderDetails_ForNCDEX; }
             set { _isOrderDetails_ForNCDEX = value; }
        }
        #endregion TW Page

        #region CD Page
        /// <summary>
        /// The NCDEX validity sits in a region labelled for the CD page, not in the NCDEX order
        /// region.
        /// </summary>
        public static string Validity_ForNCDEX
        {
            get { return _validity_ForNCDEX; }
            set { _validity_ForNCDEX = value; }
        }
        #endregion CD Page

        /// <summary>
        /// This member is outside any page region, and it has no companion bool flag for NCDEX in
        /// this file.
        /// </summary>
        public static int DisclosedQtyNCDEX
        {
            // Upper-case D backing field, as with the other three DisclosedQty members.
            get { return _DisclosedQtyNCDEX; }
            set { _DisclosedQtyNCDEX = value; }
        }
        #endregion preferences parameters - NCDEX

        #region preferences parameters - MCX

        #region GN Page
        /// <summary>
        /// The MCX section defines fewer members here than the other segments. Its
        /// margin-or-delivery string lives in the BSEFO region as MarginOrDelivery_ForMCX.
        /// </summary>
        public static int MarketSegmentID_ForMCX
        {
            get { return _marketSegmentID_ForMCX; }
            set { _marketSegmentID_ForMCX = value; }
        }

        /// <summary>
        /// The MCX confirmation and MTM flags are distinct from the MCXSX members above, with their
        /// own fields.
        /// </summary>
        public static bool IsPrintOrderConfirmations_ForMCX
        {
            get { return _isPrintOrderConfirmations_ForMCX; }
            set { _isPrintOrderConfirmations_ForMCX = value; }
        }

        public static bool IsPrintTradeConfirmations_ForMCX
        {
            get { return _isPrintTradeConfirmations_ForMCX; }
            set { _isPrintTradeConfirmations_ForMCX = value; }
        }

        public static bool IsMTMOnlineCalculation_ForMCX
        {
            get { return _isMTMOnlineCalculation_ForMCX; }
            set { _isMTMOnlineCalculation_ForMCX = value; }
        }
        #endregion GN Page

        #region OR Page

        /// <summary>
        /// MCX order flags, each stored alone; any combination of true and false is accepted.
        /// </summary>
        public static bool IsFreshOrder_ForMCX
        {
            get { return _isFreshOrder_ForMCX; }
            set { _isFreshOrder_ForMCX = value; }
        }

        public static bool IsOrderModification_ForMCX
        {
            get { return _isOrderModification_ForMCX; }
            set { _isOrderModification_ForMCX = value; }
        }

        public static bool IsMarketOrder_ForMCX
        {
            get { return _isMarketOrder_ForMCX; }
            set { _isMarketOrder_ForMCX = value; }
        }

        /// <summary>
        /// Setting IsOrderCancellation_ForMCX leaves IsOrderCancellation_ForMCXSX unchanged; the
        /// two suffixes never share a field.
        /// </summary>
        public static bool IsOrderCancellation_ForMCX
        {
            get { return _isOrderCancellation_ForMCX; }
            set { _isOrderCancellation_ForMCX = value; }
        }

        public static bool IsUseMinOrderQty_ForMCX
        {
            get { return _isUseMinOrderQty_ForMCX; }
            set { _isUseMinOrderQty_ForMCX = value; }
        }

        public static bool IsSetDefaultButtonAsYesForOrdersAlertMsg_ForMCX
        {
            get { return _isSetDefaultButtonAsYesForOrdersAlertMsg_ForMCX; }
            set { _isSetDefaultButtonAsYesForOrdersAlertMsg_ForMCX = value; }
        }

        /// <summary>
        /// Both minimum-order flags for MCX can be true at once; this class does not decide between
        /// them.
        /// </summary>
        public static bool IsUseDerivativeMinOrder_ForMCX
        {
            get { return _isUseDerivativeMinOrder_ForMCX; }
            set { _isUseDerivativeMinOrder_ForMCX = value; }
        }

        /// <summary>
        /// Holds any int, including 0 or a negative number, independent of IsUseMinOrderQty_ForMCX.
        /// </summary>
        public static int MinOrderQty_ForMCX
        {
            get { return _minOrderQty_ForMCX; }
            set { _minOrderQty_ForMCX = value; }
        }

        /// <summary>
        /// Held apart from IsSetDefaultButtonAsYesForOrdersAlertMsg_ForMCX, so the two
        /// default-button choices can differ.
        /// </summary>
        public static bool IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForMCX
        {
            get { return _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForMCX; }
            set { _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForMCX = value; }
        }

        /// <summary>
        /// QtyAlert_ForMCX is the one alert threshold declared in the MCX block, which ends here;
        /// it is an int with no range check.
        /// </summary>
        public static int QtyAlert_ForMCX
        {
            get { return _qtyAlert_ForMCX; }
            // Replaces the old value without returning or signalling it, like every setter in this
            // class.
            set { _qtyAlert_ForMCX = value; }
        }
        #endregion OR Page

        #endregion preferences parameters - MCX
    }
}
