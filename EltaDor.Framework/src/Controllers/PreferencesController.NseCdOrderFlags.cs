/*
 * Holds preference values as static properties of PreferencesController, grouped by name suffix
 * such as _ForNSEEQ, _ForNSEFO, _ForCDNSE, _ForCDBSE and _ForMCXSX. Each property reads or writes
 * exactly one static field of the class, with no validation, conversion, event or side effect.
 * Because the class and its fields are static, a value written through any property is seen by
 * every later reader in the process until the next write, and the last write wins. Properties
 * never affect one another: a flag and the number or text that goes with it, and the same setting
 * under two suffixes, live in separate fields that callers must set one by one.
 */
using EltaDor.Framework.Controllers;

namespace EltaDor.Framework.Controllers
{
  public static partial class PreferencesController
  {
    #region ForNSEEQ
    /// <summary>
    /// The name starts with a lower-case letter, unlike its neighbours, and C# is case-sensitive,
    /// so callers must write isIntNetPos exactly; IsIntNetPos would not compile. The setter only
    /// stores the bool, so nothing is recalculated when it changes.
    /// </summary>
    public static bool isIntNetPos
    {
      get { return PreferencesController._isIntNetPos; }
      set { PreferencesController._isIntNetPos = value; }
    }
    /// <summary>
    /// This flag and IsMTMCalculationUsingTouchLine below are backed by different fields, so
    /// setting this one to true leaves the other at whatever it last held. Callers that need both
    /// must set both.
    /// </summary>
    public static bool IsMTMOnlineCalculation_ForNSEEQ
    {
      get { return PreferencesController._isMTMOnlineCalculation_ForNSEEQ; }
      set { PreferencesController._isMTMOnlineCalculation_ForNSEEQ = value; }
    }
    /// <summary>
    /// Unlike the properties around it, this one has no group suffix, so one value is shared by
    /// every reader rather than kept per group. It sits in the NSEEQ region only because of where
    /// it was placed, and regions have no effect on the compiled members.
    /// </summary>
    public static bool IsMTMCalculationUsingTouchLine
    {
      get { return PreferencesController._isMTMCalculationUsingTouchLine; }
      set { PreferencesController._isMTMCalculationUsingTouchLine = value; }
    }

    /// <summary>
    /// String settings are stored as passed, including null or an empty string, and the getter
    /// returns that same reference. No trimming or change of case is applied, so a reader sees
    /// exactly what was last written; " Margin" with a leading space stays that way.
    /// </summary>
    public static string MarginOrDelivery_ForNSEEQ
    {
      get { return PreferencesController._marginOrDelivery_ForNSEEQ; }
      set { PreferencesController._marginOrDelivery_ForNSEEQ = value; }
    }
    /// <summary>
    /// Any string is accepted; nothing here checks the value against a list of allowed validities,
    /// so an unexpected value shows up only where a reader uses it.
    /// </summary>
    public static string Validity_ForNSEEQ
    {
      get { return PreferencesController._validity_ForNSEEQ; }
      set { PreferencesController._validity_ForNSEEQ = value; }
    }
    /// <summary>
    /// This flag and the order flags that follow are independent fields. Nothing makes them
    /// exclusive, so fresh order, modification, market order and cancellation can all be true at
    /// once, or all false.
    /// </summary>
    public static bool IsFreshOrder_ForNSEEQ
    {
      get { return PreferencesController._isFreshOrder_ForNSEEQ; }
      set { PreferencesController._isFreshOrder_ForNSEEQ = value; }
    }
    public static bool IsOrderModification_ForNSEEQ
    {
      get { return PreferencesController._isOrderModification_ForNSEEQ; }
      set { PreferencesController._isOrderModification_ForNSEEQ = value; }
    }
    public static bool IsMarketOrder_ForNSEEQ
    {
      get { return PreferencesController._isMarketOrder_ForNSEEQ; }
      set { PreferencesController._isMarketOrder_ForNSEEQ = value; }
    }
    public static bool IsOrderCancellation_ForNSEEQ
    {
      get { return PreferencesController._isOrderCancellation_ForNSEEQ; }
      set { PreferencesController._isOrderCancellation_ForNSEEQ = value; }
    }
    /// <summary>
    /// The flag and MinOrderQty_ForNSEEQ are separate fields with nothing tying them together.
    /// Setting this flag to false leaves the quantity at its last value, for example 50, so turning
    /// the flag on again brings back 50 without a new write.
    /// </summary>
    public static bool IsUseMinOrderQty_ForNSEEQ
    {
      get { return PreferencesController._isUseMinOrderQty_ForNSEEQ; }
      set { PreferencesController._isUseMinOrderQty_ForNSEEQ = value; }
    }
    /// <summary>
    /// Stores the bool only; no dialog or alert is touched when it changes, so a new value takes
    /// effect only the next time a reader checks it.
    /// </summary>
    public static bool IsSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEEQ
    {
      get { return PreferencesController._isSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEEQ; }
      set { PreferencesController._isSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEEQ = value; }
    }
    /// <summary>
    /// This is a separate field from IsUseMinOrderQty_ForNSEEQ, so both can be true at the same
    /// time. Which one wins is up to the reader, not this property.
    /// </summary>
    public static bool IsUseDerivativeMinOrder_ForNSEEQ
    {
      get { return PreferencesController._isUseDerivativeMinOrder_ForNSEEQ; }
      set { PreferencesController._isUseDerivativeMinOrder_ForNSEEQ = value; }
    }
    /// <summary>
    /// Any int is stored as given, including 0 and negative numbers, because the setter has no
    /// lower bound. Writing -10 makes the getter return -10.
    /// </summary>
    public static int MinOrderQty_ForNSEEQ
    {
      get { return PreferencesController._minOrderQty_ForNSEEQ; }
      set { PreferencesController._minOrderQty_ForNSEEQ = value; }
    }
    /// <summary>
    /// Independent of IsSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEEQ above; changing one
    /// default-button flag does not change the other.
    /// </summary>
    public static bool IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNSEEQ
    {
      get { return PreferencesController._isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNSEEQ; }
      set { PreferencesController._isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNSEEQ = value; }
    }

    /// <summary>
    /// Holds an int quantity with no range check, so 0 or a negative threshold is stored unchanged.
    /// </summary>
    public static int QtyAlert_ForNSEEQ
    {
      get { return PreferencesController._qtyAlert_ForNSEEQ; }
      set { PreferencesController._qtyAlert_ForNSEEQ = value; }
    }

    /// <summary>
    /// The flag and MarketOrderWithProt_ForNSEEQ are separate fields. Clearing the flag does not
    /// reset the number, so a stale value, for example 2, stays readable while the flag is false.
    /// </summary>
    public static bool IsMarketOrderWithProt_ForNSEEQ
    {
      get { return PreferencesController._isMarketOrderWithProt_ForNSEEQ; }
      set { PreferencesController._isMarketOrderWithProt_ForNSEEQ = value; }
    }
    /// <summary>
    /// An int, so only whole numbers fit. A caller holding 1.5 must convert explicitly, and a C#
    /// cast such as (int)1.5 truncates to 1.
    /// </summary>
    public static int MarketOrderWithProt_ForNSEEQ
    {
      get { return PreferencesController._marketOrderWithProt_ForNSEEQ; }
      set { PreferencesController._marketOrderWithProt_ForNSEEQ = value; }
    }
    /// <summary>
    /// An int, so a fractional percentage cannot be stored. C# rejects an implicit double-to-int
    /// conversion, and an explicit (int)2.5 truncates to 2. No range check is applied, so 150 or -5
    /// is stored unchanged.
    /// </summary>
    public static int PriceAlertPercentage_ForNSEEQ
    {
      get { return PreferencesController._priceAlertPercentage_ForNSEEQ; }
      set { PreferencesController._priceAlertPercentage_ForNSEEQ = value; }
    }
    /// <summary>
    /// A double, so fractions are kept, for example 12500.75. The setter also accepts NaN and
    /// infinities without complaint; any check on the value happens only in readers.
    /// </summary>
    public static double ValueAlert_ForNSEEQ
    {
      get { return PreferencesController._valueAlert_ForNSEEQ; }
      set { PreferencesController._valueAlert_ForNSEEQ = value; }
    }
    /// <summary>
    /// Also an int percentage with the same rules as PriceAlertPercentage_ForNSEEQ: whole numbers
    /// only, truncation on an explicit cast, and no bounds.
    /// </summary>
    public static int TheoreticalAlertPercentage_ForNSEEQ
    {
      get { return PreferencesController._theoreticalAlertPercentage_ForNSEEQ; }
      set { PreferencesController._theoreticalAlertPercentage_ForNSEEQ = value; }
    }
    /// <summary>
    /// A free-form string; nothing restricts it to a fixed pair of values, and null is stored as
    /// null.
    /// </summary>
    public static string ProOrCli_ForNSEEQ
    {
      get { return PreferencesController._proOrCli_ForNSEEQ; }
      set { PreferencesController._proOrCli_ForNSEEQ = value; }
    }
    /// <summary>
    /// The flag and RetainLastClientID_ForNSEEQ are separate fields, so turning the flag off does
    /// not clear the remembered ID text.
    /// </summary>
    public static bool IsRetainLastClientID_ForNSEEQ
    {
      get { return PreferencesController._isRetainLastClientID_ForNSEEQ; }
      set { PreferencesController._isRetainLastClientID_ForNSEEQ = value; }
    }
    /// <summary>
    /// The flag and PrefixClientIDWith_ForNSEEQ are stored apart. Setting the flag true does not
    /// supply a prefix, and setting a prefix does not turn the flag on.
    /// </summary>
    public static bool IsPrefixWithClientID_ForNSEEQ
    {
      get { return PreferencesController._isPrefixWithClientID_ForNSEEQ; }
      set { PreferencesController._isPrefixWithClientID_ForNSEEQ = value; }
    }
    /// <summary>
    /// The prefix text is stored exactly as given, so an empty string and null remain distinct
    /// values for readers.
    /// </summary>
    public static string PrefixClientIDWith_ForNSEEQ
    {
      get { return PreferencesController._prefixClientIDWith_ForNSEEQ; }
      set { PreferencesController._prefixClientIDWith_ForNSEEQ = value; }
    }
    /// <summary>
    /// Another plain string store with no format check; any text is accepted.
    /// </summary>
    public static string ScripCodePrefix_ForNSEEQ
    {
      get { return PreferencesController._scripCodePrefix_ForNSEEQ; }
      set { PreferencesController._scripCodePrefix_ForNSEEQ = value; }
    }
    /// <summary>
    /// The flag and RetainUserRemarks_ForNSEEQ are independent fields, so the remarks text survives
    /// the flag being turned off.
    /// </summary>
    public static bool IsRetainUserRemarks_ForNSEEQ
    {
      get { return PreferencesController._isRetainUserRemarks_ForNSEEQ; }
      set { PreferencesController._isRetainUserRemarks_ForNSEEQ = value; }
    }
    public static string RetainUserRemarks_ForNSEEQ
    {
      get { return PreferencesController._retainUserRemarks_ForNSEEQ; }
      set { PreferencesController._retainUserRemarks_ForNSEEQ = value; }
    }
    /// <summary>
    /// The backing field is spelled _retainLastclientID_ForNSEEQ with a lower-case "client", unlike
    /// the property. A search for the field name must use that casing to find every use.
    /// </summary>
    public static string RetainLastClientID_ForNSEEQ
    {
      get { return PreferencesController._retainLastclientID_ForNSEEQ; }
      set { PreferencesController._retainLastclientID_ForNSEEQ = value; }
    }
    /// <summary>
    /// This flag and IsCtrlCaptionRequired_ForNEPSEEQ just below are different fields. Setting one
    /// leaves the other unchanged.
    /// </summary>
    public static bool IsCtrlCaptionRequired_ForNSEEQ
    {
      get { return PreferencesController._isCtrlCaptionRequired_ForNSEEQ; }
      set { PreferencesController._isCtrlCaptionRequired_ForNSEEQ = value; }
    }
    /// <summary>
    /// Its suffix is _ForNEPSEEQ, not _ForNSEEQ, even though it sits inside the NSEEQ region. It is
    /// backed by its own field, so code that sets every _ForNSEEQ value will not touch it.
    /// </summary>
    public static bool IsCtrlCaptionRequired_ForNEPSEEQ
    {
      get { return PreferencesController._isCtrlCaptionRequired_ForNEPSEEQ; }
      set { PreferencesController._isCtrlCaptionRequired_ForNEPSEEQ = value; }
    }
    /// <summary>
    /// A free-form string with no list of allowed dealer types enforced here.
    /// </summary>
    public static string DealerType_ForNSEEQ
    {
      get { return PreferencesController._dealerType_ForNSEEQ; }
      set { PreferencesController._dealerType_ForNSEEQ = value; }
    }

    /// <summary>
    /// This value is separate from IsFullParticipant_ForMCXSX and IsFullParticipant_ForNSEFO; each
    /// group keeps its own flag.
    /// </summary>
    public static bool IsFullParticipant_ForNSEEQ
    {
      get { return PreferencesController._isFullParticipant_ForNSEEQ; }
      set { PreferencesController._isFullParticipant_ForNSEEQ = value; }
    }
    public static bool IsOrderDetails_ForNSEEQ
    {
      get { return PreferencesController._isOrderDetails_ForNSEEQ; }
      set { PreferencesController._isOrderDetails_ForNSEEQ = value; }
    }
    /// <summary>
    /// A string stored as given. Each group's OrderCategory property further down uses its own
    /// field.
    /// </summary>
    public static string OrderCategory_ForNSEEQ
    {
      get { return PreferencesController._orderCategory_ForNSEEQ; }
      set { PreferencesController._orderCategory_ForNSEEQ = value; }
    }
    /// <summary>
    /// The backing field name begins with a capital I (_IsDiscloseQty_ForNSEEQ). Like the other
    /// flags, it does not change DisclosedQtyNSEEQ when it is set.
    /// </summary>
    public static bool IsDiscloseQty_ForNSEEQ
    {
      get { return PreferencesController._IsDiscloseQty_ForNSEEQ; }
      set { PreferencesController._IsDiscloseQty_ForNSEEQ = value; }

    }
    /// <summary>
    /// The name has no underscore before its suffix, unlike most properties here, and callers must
    /// use it exactly as written. Any int is stored, including 0 and negative numbers.
    /// </summary>
    public static int DisclosedQtyNSEEQ
    {
      get { return PreferencesController._DisclosedQtyNSEEQ; }
      set { PreferencesController._DisclosedQtyNSEEQ = value; }
    }
    #endregion ForNSEEQ
    #region ForMCXSX
    /// <summary>
    /// ForMCXSX appears as a region more than once in this class. The region blocks only fold code
    /// in the editor, so every _ForMCXSX member compiles into the same static class no matter which
    /// block holds it.
    /// </summary>
    public static bool IsFullParticipant_ForMCXSX
    {
      get { return PreferencesController._isFullParticipant_ForMCXSX; }
      set { PreferencesController._isFullParticipant_ForMCXSX = value; }
    }
    #endregion ForMCXSX

    #region ForNSEFO
    /// <summary>
    /// Any int is stored; the setter does no lookup against known segments, so an unknown number is
    /// returned unchanged by the getter.
    /// </summary>
    public static int MarketSegmentID_ForNSEFO
    {
      get { return PreferencesController._marketSegmentID_ForNSEFO; }
      set { PreferencesController._marketSegmentID_ForNSEFO = value; }
    }
    /// <summary>
    /// The print-order flag and IsPrintTradeConfirmations_ForNSEFO are independent, so either can
    /// be on without the other.
    /// </summary>
    public static bool IsPrintOrderConfirmations_ForNSEFO
    {
      get { return PreferencesController._isPrintOrderConfirmations_ForNSEFO; }
      set { PreferencesController._isPrintOrderConfirmations_ForNSEFO = value; }
    }
    public static bool IsPrintTradeConfirmations_ForNSEFO
    {
      get { return PreferencesController._isPrintTradeConfirmations_ForNSEFO; }
      set { PreferencesController._isPrintTradeConfirmations_ForNSEFO = value; }
    }
    /// <summary>
    /// NSEFO settings have their own fields, separate from the NSEEQ ones above. Writing
    /// IsMTMOnlineCalculation_ForNSEEQ does not change this value, and the reverse is also true.
    /// </summary>
    public static bool IsMTMOnlineCalculation_ForNSEFO
    {
      get { return PreferencesController._isMTMOnlineCalculation_ForNSEFO; }
      set { PreferencesController._isMTMOnlineCalculation_ForNSEFO = value; }
    }
    public static string MarginOrDelivery_ForNSEFO
    {
      get { return PreferencesController._marginOrDelivery_ForNSEFO; }
      set { PreferencesController._marginOrDelivery_ForNSEFO = value; }
    }
    public static string Validity_ForNSEFO
    {
      get { return PreferencesController._validity_ForNSEFO; }
      set { PreferencesController._validity_ForNSEFO = value; }
    }
    public static bool IsFreshOrder_ForNSEFO
    {
      get { return PreferencesController._isFreshOrder_ForNSEFO; }
      set { PreferencesController._isFreshOrder_ForNSEFO = value; }
    }
    public static bool IsOrderModification_ForNSEFO
    {
      get { return PreferencesController._isOrderModification_ForNSEFO; }
      set { PreferencesController._isOrderModification_ForNSEFO = value; }
    }
    public static bool IsMarketOrder_ForNSEFO
    {
      get { return PreferencesController._isMarketOrder_ForNSEFO; }
      set { PreferencesController._isMarketOrder_ForNSEFO = value; }
    }
    public static bool IsOrderCancellation_ForNSEFO
    {
      get { return PreferencesController._isOrderCancellation_ForNSEFO; }
      set { PreferencesController._isOrderCancellation_ForNSEFO = value; }
    }
    /// <summary>
    /// The flag is separate from MinOrderQty_ForNSEFO, so disabling it leaves the quantity in
    /// place, as with the NSEEQ pair.
    /// </summary>
    public static bool IsUseMinOrderQty_ForNSEFO
    {
      get { return PreferencesController._isUseMinOrderQty_ForNSEFO; }
      set { PreferencesController._isUseMinOrderQty_ForNSEFO = value; }
    }
    public static bool IsSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEFO
    {
      get { return PreferencesController._isSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEFO; }
      set { PreferencesController._isSetDefaultButtonAsYesForOrdersAlertMsg_ForNSEFO = value; }
    }
    public static bool IsUseDerivativeMinOrder_ForNSEFO
    {
      get { return PreferencesController._isUseDerivativeMinOrder_ForNSEFO; }
      set { PreferencesController._isUseDerivativeMinOrder_ForNSEFO = value; }
    }
    /// <summary>
    /// Any int is accepted, including 0 and negative numbers, because there is no bound in the
    /// setter.
    /// </summary>
    public static int MinOrderQty_ForNSEFO
    {
      get { return PreferencesController._minOrderQty_ForNSEFO; }
      set { PreferencesController._minOrderQty_ForNSEFO = value; }
    }
    public static bool IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNSEFO
    {
      get { return PreferencesController._isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNSEFO; }
      set { PreferencesController._isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForNSEFO = value; }
    }

    public static int QtyAlert_ForNSEFO
    {
      get { return PreferencesController._qtyAlert_ForNSEFO; }
      set { PreferencesController._qtyAlert_ForNSEFO = value; }
    }

    /// <summary>
    /// The flag and MarketOrderWithProt_ForNSEFO are separate fields; clearing the flag leaves the
    /// number set.
    /// </summary>
    public static bool IsMarketOrderWithProt_ForNSEFO
    {
      get { return PreferencesController._isMarketOrderWithProt_ForNSEFO; }
      set { PreferencesController._isMarketOrderWithProt_ForNSEFO = value; }
    }
    public static int MarketOrderWithProt_ForNSEFO
    {
      get { return PreferencesController._marketOrderWithProt_ForNSEFO; }
      set { PreferencesController._marketOrderWithProt_ForNSEFO = value; }
    }
    /// <summary>
    /// An int percentage: fractional inputs must be converted by the caller, and an explicit
    /// (int)3.9 gives 3, not 4.
    /// </summary>
    public static int PriceAlertPercentage_ForNSEFO
    {
      get { return PreferencesController._priceAlertPercentage_ForNSEFO; }
      set { PreferencesController._priceAlertPercentage_ForNSEFO = value; }
    }
    /// <summary>
    /// A double with no range check, so NaN or a negative amount is stored as given.
    /// </summary>
    public static double ValueAlert_ForNSEFO
    {
      get { return PreferencesController._valueAlert_ForNSEFO; }
      set { PreferencesController._valueAlert_ForNSEFO = value; }
    }
    public static int TheoreticalAlertPercentage_ForNSEFO
    {
      get { return PreferencesController._theoreticalAlertPercentage_ForNSEFO; }
      set { PreferencesController._theoreticalAlertPercentage_ForNSEFO = value; }
    }
    public static string ProOrCli_ForNSEFO
    {
      get { return PreferencesController._proOrCli_ForNSEFO; }
      set { PreferencesController._proOrCli_ForNSEFO = value; }
    }
    /// <summary>
    /// The flag does not clear RetainLastClientID_ForNSEFO; the field behind that property is
    /// spelled _retainLastclientID_ForNSEFO.
    /// </summary>
    public static bool IsRetainLastClientID_ForNSEFO
    {
      get { return PreferencesController._isRetainLastClientID_ForNSEFO; }
      set { PreferencesController._isRetainLastClientID_ForNSEFO = value; }
    }
    /// <summary>
    /// The flag and PrefixClientIDWith_ForNSEFO are set independently, as with the NSEEQ pair.
    /// </summary>
    public static bool IsPrefixWithClientID_ForNSEFO
    {
      get { return PreferencesController._isPrefixWithClientID_ForNSEFO; }
      set { PreferencesController._isPrefixWithClientID_ForNSEFO = value; }
    }
    public static string PrefixClientIDWith_ForNSEFO
    {
      get { return PreferencesController._prefixClientIDWith_ForNSEFO; }
      set { PreferencesController._prefixClientIDWith_ForNSEFO = value; }
    }
    public static string ScripCodePrefix_ForNSEFO
    {
      get { return PreferencesController._scripCodePrefix_ForNSEFO; }
      set { PreferencesController._scripCodePrefix_ForNSEFO = value; }
    }
    public static bool IsRetainUserRemarks_ForNSEFO
    {
      get { return PreferencesController._isRetainUserRemarks_ForNSEFO; }
      set { PreferencesController._isRetainUserRemarks_ForNSEFO = value; }
    }
    public static string RetainUserRemarks_ForNSEFO
    {
      get { return PreferencesController._retainUserRemarks_ForNSEFO; }
      set { PreferencesController._retainUserRemarks_ForNSEFO = value; }
    }
    public static string RetainLastClientID_ForNSEFO
    {
      get { return PreferencesController._retainLastclientID_ForNSEFO; }
      set { PreferencesController._retainLastclientID_ForNSEFO = value; }
    }
    public static bool IsCtrlCaptionRequired_ForNSEFO
    {
      get { return PreferencesController._isCtrlCaptionRequired_ForNSEFO; }
      set { PreferencesController._isCtrlCaptionRequired_ForNSEFO = value; }
    }
    public static string DealerType_ForNSEFO
    {
      get { return PreferencesController._dealerType_ForNSEFO; }
      set { PreferencesController._dealerType_ForNSEFO = value; }
    }
    /// <summary>
    /// Separate from the NSEEQ and MCXSX full-participant flags, so each group must be set on its
    /// own.
    /// </summary>
    public static bool IsFullParticipant_ForNSEFO
    {
      get { return PreferencesController._isFullParticipant_ForNSEFO; }
      set { PreferencesController._isFullParticipant_ForNSEFO = value; }
    }
    public static bool IsOrderDetails_ForNSEFO
    {
      get { return PreferencesController._isOrderDetails_ForNSEFO; }
      set { PreferencesController._isOrderDetails_ForNSEFO = value; }
    }
    /// <summary>
    /// The backing field is _ordercategory_ForNSEFO with a lower-case c, unlike
    /// _orderCategory_ForNSEEQ; searches by field name must match that casing.
    /// </summary>
    public static string OrderCategory_ForNSEFO
    {
      get { return PreferencesController._ordercategory_ForNSEFO; }
      set { PreferencesController._ordercategory_ForNSEFO = value; }
    }
    #endregion ForNSEFO

    #region ForCDNSE
    /// <summary>
    /// From here the ForCDNSE and ForCDBSE regions alternate, often one property per region.
    /// Regions do not affect compilation, so to find every member of one group, search by the name
    /// suffix rather than by region.
    /// </summary>
    public static int MarketSegmentID_ForCDNSE
    {
      get { return PreferencesController._marketSegmentID_ForCDNSE; }
      set { PreferencesController._marketSegmentID_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// Kept apart from MarketSegmentID_ForCDNSE; each suffix has its own int field, and neither
    /// setter checks the value.
    /// </summary>
    public static int MarketSegmentID_ForCDBSE
    {
      get { return PreferencesController._marketSegmentID_ForCDBSE; }
      set { PreferencesController._marketSegmentID_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    /// <summary>
    /// Print flags for CDNSE and CDBSE are separate fields, so turning on one group's order
    /// confirmations does not turn on the other's.
    /// </summary>
    public static bool IsPrintOrderConfirmations_ForCDNSE
    {
      get { return PreferencesController._isPrintOrderConfirmations_ForCDNSE; }
      set { PreferencesController._isPrintOrderConfirmations_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    public static bool IsPrintOrderConfirmations_ForCDBSE
    {
      get { return PreferencesController._isPrintOrderConfirmations_ForCDBSE; }
      set { PreferencesController._isPrintOrderConfirmations_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsPrintTradeConfirmations_ForCDNSE
    {
      get { return PreferencesController._isPrintTradeConfirmations_ForCDNSE; }
      set { PreferencesController._isPrintTradeConfirmations_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    public static bool IsPrintTradeConfirmations_ForCDBSE
    {
      get { return PreferencesController._isPrintTradeConfirmations_ForCDBSE; }
      set { PreferencesController._isPrintTradeConfirmations_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    /// <summary>
    /// Independent of IsMTMOnlineCalculation_ForCDBSE and of the NSEEQ and NSEFO flags of the same
    /// name.
    /// </summary>
    public static bool IsMTMOnlineCalculation_ForCDNSE
    {
      get { return PreferencesController._isMTMOnlineCalculation_ForCDNSE; }
      set { PreferencesController._isMTMOnlineCalculation_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    public static bool IsMTMOnlineCalculation_ForCDBSE
    {
      get { return PreferencesController._isMTMOnlineCalculation_ForCDBSE; }
      set { PreferencesController._isMTMOnlineCalculation_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDBSE
    /// <summary>
    /// A string stored as given, with a field separate from MarginOrDelivery_ForCDNSE, so the two
    /// groups can hold different values.
    /// </summary>
    public static string MarginOrDelivery_ForCDBSE
    {
      get { return PreferencesController._marginOrDelivery_ForCDBSE; }
      set { PreferencesController._marginOrDelivery_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static string MarginOrDelivery_ForCDNSE
    {
      get { return PreferencesController._marginOrDelivery_ForCDNSE; }
      set { PreferencesController._marginOrDelivery_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// Any string is accepted; CDBSE and CDNSE validity values are kept in different fields.
    /// </summary>
    public static string Validity_ForCDBSE
    {
      get { return PreferencesController._validity_ForCDBSE; }
      set { PreferencesController._validity_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static string Validity_ForCDNSE
    {
      get { return PreferencesController._validity_ForCDNSE; }
      set { PreferencesController._validity_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// Order-type flags for CDBSE and CDNSE alternate in the regions below, but each is its own
    /// field, and nothing makes the flags of one group exclusive.
    /// </summary>
    public static bool IsFreshOrder_ForCDBSE
    {
      get { return PreferencesController._isFreshOrder_ForCDBSE; }
      set { PreferencesController._isFreshOrder_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsFreshOrder_ForCDNSE
    {
      get { return PreferencesController._isFreshOrder_ForCDNSE; }
      set { PreferencesController._isFreshOrder_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    public static bool IsOrderModification_ForCDBSE
    {
      get { return PreferencesController._isOrderModification_ForCDBSE; }
      set { PreferencesController._isOrderModification_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsOrderModification_ForCDNSE
    {
      get { return PreferencesController._isOrderModification_ForCDNSE; }
      set { PreferencesController._isOrderModification_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// The CDBSE market-order flag is separate from IsMarketOrder_ForCDNSE, which appears a few
    /// regions further down.
    /// </summary>
    public static bool IsMarketOrder_ForCDBSE
    {
      get { return PreferencesController._isMarketOrder_ForCDBSE; }
      set { PreferencesController._isMarketOrder_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDBSE
    public static bool IsOrderCancellation_ForCDBSE
    {
      get { return PreferencesController._isOrderCancellation_ForCDBSE; }
      set { PreferencesController._isOrderCancellation_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsMarketOrder_ForCDNSE
    {
      get { return PreferencesController._isMarketOrder_ForCDNSE; }
      set { PreferencesController._isMarketOrder_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// The flag does not change MinOrderQty_ForCDBSE, which keeps its last value while the flag is
    /// off.
    /// </summary>
    public static bool IsUseMinOrderQty_ForCDBSE
    {
      get { return PreferencesController._isUseMinOrderQty_ForCDBSE; }
      set { PreferencesController._isUseMinOrderQty_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsOrderCancellation_ForCDNSE
    {
      get { return PreferencesController._isOrderCancellation_ForCDNSE; }
      set { PreferencesController._isOrderCancellation_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    public static bool IsSetDefaultButtonAsYesForOrdersAlertMsg_ForCDBSE
    {
      get { return PreferencesController._isSetDefaultButtonAsYesForOrdersAlertMsg_ForCDBSE; }
      set { PreferencesController._isSetDefaultButtonAsYesForOrdersAlertMsg_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsUseMinOrderQty_ForCDNSE
    {
      get { return PreferencesController._isUseMinOrderQty_ForCDNSE; }
      set { PreferencesController._isUseMinOrderQty_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// Separate from IsUseMinOrderQty_ForCDBSE, so both can be true together; the accessors leave
    /// any choice between them to readers.
    /// </summary>
    public static bool IsUseDerivativeMinOrder_ForCDBSE
    {
      get { return PreferencesController._isUseDerivativeMinOrder_ForCDBSE; }
      set { PreferencesController._isUseDerivativeMinOrder_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsSetDefaultButtonAsYesForOrdersAlertMsg_ForCDNSE
    {
      get { return PreferencesController._isSetDefaultButtonAsYesForOrdersAlertMsg_ForCDNSE; }
      set { PreferencesController._isSetDefaultButtonAsYesForOrdersAlertMsg_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// An int with no lower bound, so 0 or a negative number is stored unchanged.
    /// </summary>
    public static int MinOrderQty_ForCDBSE
    {
      get { return PreferencesController._minOrderQty_ForCDBSE; }
      set { PreferencesController._minOrderQty_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsUseDerivativeMinOrder_ForCDNSE
    {
      get { return PreferencesController._isUseDerivativeMinOrder_ForCDNSE; }
      set { PreferencesController._isUseDerivativeMinOrder_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    public static bool IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCDBSE
    {
      get { return PreferencesController._isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCDBSE; }
      set { PreferencesController._isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    /// <summary>
    /// CDNSE's minimum quantity has its own field; writing MinOrderQty_ForCDBSE does not change it.
    /// </summary>
    public static int MinOrderQty_ForCDNSE
    {
      get { return PreferencesController._minOrderQty_ForCDNSE; }
      set { PreferencesController._minOrderQty_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// Any int is stored as the CDBSE quantity alert, including 0.
    /// </summary>
    public static int QtyAlert_ForCDBSE
    {
      get { return PreferencesController._qtyAlert_ForCDBSE; }
      set { PreferencesController._qtyAlert_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCDNSE
    {
      get { return PreferencesController._isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCDNSE; }
      set { PreferencesController._isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// The flag and MarketOrderWithProt_ForCDBSE are separate, so clearing the flag does not reset
    /// the number.
    /// </summary>
    public static bool IsMarketOrderWithProt_ForCDBSE
    {
      get { return PreferencesController._isMarketOrderWithProt_ForCDBSE; }
      set { PreferencesController._isMarketOrderWithProt_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static int QtyAlert_ForCDNSE
    {
      get { return PreferencesController._qtyAlert_ForCDNSE; }
      set { PreferencesController._qtyAlert_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// Whole numbers only, because it is an int; an explicit cast of 0.5 gives 0.
    /// </summary>
    public static int MarketOrderWithProt_ForCDBSE
    {
      get { return PreferencesController._marketOrderWithProt_ForCDBSE; }
      set { PreferencesController._marketOrderWithProt_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsMarketOrderWithProt_ForCDNSE
    {
      get { return PreferencesController._isMarketOrderWithProt_ForCDNSE; }
      set { PreferencesController._isMarketOrderWithProt_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// Int percentage with no range check, so values above 100 or below 0 are stored as given.
    /// </summary>
    public static int PriceAlertPercentage_ForCDBSE
    {
      get { return PreferencesController._priceAlertPercentage_ForCDBSE; }
      set { PreferencesController._priceAlertPercentage_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static int MarketOrderWithProt_ForCDNSE
    {
      get { return PreferencesController._marketOrderWithProt_ForCDNSE; }
      set { PreferencesController._marketOrderWithProt_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// A double with no check, so NaN, infinities and fractional amounts are all kept exactly.
    /// </summary>
    public static double ValueAlert_ForCDBSE
    {
      get { return PreferencesController._valueAlert_ForCDBSE; }
      set { PreferencesController._valueAlert_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static int PriceAlertPercentage_ForCDNSE
    {
      get { return PreferencesController._priceAlertPercentage_ForCDNSE; }
      set { PreferencesController._priceAlertPercentage_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// Whole-number percentage with the same truncation rule on an explicit cast from a double.
    /// </summary>
    public static int TheoreticalAlertPercentage_ForCDBSE
    {
      get { return PreferencesController._theoreticalAlertPercentage_ForCDBSE; }
      set { PreferencesController._theoreticalAlertPercentage_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static double ValueAlert_ForCDNSE
    {
      get { return PreferencesController._valueAlert_ForCDNSE; }
      set { PreferencesController._valueAlert_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// A free-form string kept apart from ProOrCli_ForCDNSE.
    /// </summary>
    public static string ProOrCli_ForCDBSE
    {
      get { return PreferencesController._proOrCli_ForCDBSE; }
      set { PreferencesController._proOrCli_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static int TheoreticalAlertPercentage_ForCDNSE
    {
      get { return PreferencesController._theoreticalAlertPercentage_ForCDNSE; }
      set { PreferencesController._theoreticalAlertPercentage_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// The flag does not clear RetainLastClientID_ForCDBSE, whose backing field is spelled with a
    /// lower-case "client".
    /// </summary>
    public static bool IsRetainLastClientID_ForCDBSE
    {
      get { return PreferencesController._isRetainLastClientID_ForCDBSE; }
      set { PreferencesController._isRetainLastClientID_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static string ProOrCli_ForCDNSE
    {
      get { return PreferencesController._proOrCli_ForCDNSE; }
      set { PreferencesController._proOrCli_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// The flag and PrefixClientIDWith_ForCDBSE are independent; setting either one does not set
    /// the other.
    /// </summary>
    public static bool IsPrefixWithClientID_ForCDBSE
    {
      get { return PreferencesController._isPrefixWithClientID_ForCDBSE; }
      set { PreferencesController._isPrefixWithClientID_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsRetainLastClientID_ForCDNSE
    {
      get { return PreferencesController._isRetainLastClientID_ForCDNSE; }
      set { PreferencesController._isRetainLastClientID_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    public static string PrefixClientIDWith_ForCDBSE
    {
      get { return PreferencesController._prefixClientIDWith_ForCDBSE; }
      set { PreferencesController._prefixClientIDWith_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsPrefixWithClientID_ForCDNSE
    {
      get { return PreferencesController._isPrefixWithClientID_ForCDNSE; }
      set { PreferencesController._isPrefixWithClientID_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// A string stored as given, separate from ScripCodePrefix_ForCDNSE.
    /// </summary>
    public static string ScripCodePrefix_ForCDBSE
    {
      get { return PreferencesController._scripCodePrefix_ForCDBSE; }
      set { PreferencesController._scripCodePrefix_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static string PrefixClientIDWith_ForCDNSE
    {
      get { return PreferencesController._prefixClientIDWith_ForCDNSE; }
      set { PreferencesController._prefixClientIDWith_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// The flag and RetainUserRemarks_ForCDBSE are stored apart, so the remarks text outlasts the
    /// flag being turned off.
    /// </summary>
    public static bool IsRetainUserRemarks_ForCDBSE
    {
      get { return PreferencesController._isRetainUserRemarks_ForCDBSE; }
      set { PreferencesController._isRetainUserRemarks_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static string ScripCodePrefix_ForCDNSE
    {
      get { return PreferencesController._scripCodePrefix_ForCDNSE; }
      set { PreferencesController._scripCodePrefix_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    public static string RetainUserRemarks_ForCDBSE
    {
      get { return PreferencesController._retainUserRemarks_ForCDBSE; }
      set { PreferencesController._retainUserRemarks_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsRetainUserRemarks_ForCDNSE
    {
      get { return PreferencesController._isRetainUserRemarks_ForCDNSE; }
      set { PreferencesController._isRetainUserRemarks_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// Backed by _retainLastclientID_ForCDBSE, with a lower-case "client" in the field name.
    /// </summary>
    public static string RetainLastClientID_ForCDBSE
    {
      get { return PreferencesController._retainLastclientID_ForCDBSE; }
      set { PreferencesController._retainLastclientID_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static string RetainUserRemarks_ForCDNSE
    {
      get { return PreferencesController._retainUserRemarks_ForCDNSE; }
      set { PreferencesController._retainUserRemarks_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// Separate from IsCtrlCaptionRequired_ForCDNSE and from the NSEEQ and NEPSEEQ flags.
    /// </summary>
    public static bool IsCtrlCaptionRequired_ForCDBSE
    {
      get { return PreferencesController._isCtrlCaptionRequired_ForCDBSE; }
      set { PreferencesController._isCtrlCaptionRequired_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static string RetainLastClientID_ForCDNSE
    {
      get { return PreferencesController._retainLastclientID_ForCDNSE; }
      set { PreferencesController._retainLastclientID_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// Any dealer-type string is accepted and kept apart from DealerType_ForCDNSE.
    /// </summary>
    public static string DealerType_ForCDBSE
    {
      get { return PreferencesController._dealerType_ForCDBSE; }
      set { PreferencesController._dealerType_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsCtrlCaptionRequired_ForCDNSE
    {
      get { return PreferencesController._isCtrlCaptionRequired_ForCDNSE; }
      set { PreferencesController._isCtrlCaptionRequired_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDNSE
    public static string DealerType_ForCDNSE
    {
      get { return PreferencesController._dealerType_ForCDNSE; }
      set { PreferencesController._dealerType_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// Independent bool per group; CDBSE and CDNSE order-detail flags can differ.
    /// </summary>
    public static bool IsOrderDetails_ForCDBSE
    {
      get { return PreferencesController._isOrderDetails_ForCDBSE; }
      set { PreferencesController._isOrderDetails_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static bool IsOrderDetails_ForCDNSE
    {
      get { return PreferencesController._isOrderDetails_ForCDNSE; }
      set { PreferencesController._isOrderDetails_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// Each group from here on, CDBSE, CDNSE, MCX, COMNSE, COMBSE, MCXSX and NCDEX, has its own
    /// OrderCategory field, so setting one leaves all the others unchanged.
    /// </summary>
    public static string OrderCategory_ForCDBSE
    {
      get { return PreferencesController._orderCategory_ForCDBSE; }
      set { PreferencesController._orderCategory_ForCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForCDNSE
    public static string OrderCategory_ForCDNSE
    {
      get { return PreferencesController._orderCategory_ForCDNSE; }
      set { PreferencesController._orderCategory_ForCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForMCX
    /// <summary>
    /// The _ForMCX suffix is distinct from _ForMCXSX; OrderCategory_ForMCX and
    /// OrderCategory_ForMCXSX are different fields.
    /// </summary>
    public static string OrderCategory_ForMCX
    {
      get { return PreferencesController._orderCategory_ForMCX; }
      set { PreferencesController._orderCategory_ForMCX = value; }
    }
    #endregion ForMCX

    #region ForCOMNSE
    public static string OrderCategory_ForCOMNSE
    {
      get { return PreferencesController._orderCategory_ForCOMNSE; }
      set { PreferencesController._orderCategory_ForCOMNSE = value; }
    }
    #endregion ForCOMNSE

    #region ForCOMBSE
    public static string OrderCategory_ForCOMBSE
    {
      get { return PreferencesController._orderCategory_ForCOMBSE; }
      set { PreferencesController._orderCategory_ForCOMBSE = value; }
    }
    #endregion ForCOMBSE

    #region ForMCXSX
    public static string OrderCategory_ForMCXSX
    {
      get { return PreferencesController._orderCategory_ForMCXSX; }
      set { PreferencesController._orderCategory_ForMCXSX = value; }
    }
    #endregion ForMCXSX

    #region ForNCDEX
    public static string OrderCategory_ForNCDEX
    {
      get { return PreferencesController._orderCategory_ForNCDEX; }
      set { PreferencesController._orderCategory_ForNCDEX = value; }
    }
    #endregion ForNCDEX

    #region ForCDNSE
    /// <summary>
    /// The name has no underscore before the suffix, matching DisclosedQtyNSEEQ. Any int is stored,
    /// including 0 and negative numbers.
    /// </summary>
    public static int DisclosedQtyCDNSE
    {
      get { return PreferencesController._DisclosedQtyCDNSE; }
      set { PreferencesController._DisclosedQtyCDNSE = value; }
    }
    #endregion ForCDNSE

    #region ForCDBSE
    /// <summary>
    /// Kept apart from DisclosedQtyCDNSE, so the two groups can hold different disclosed
    /// quantities.
    /// </summary>
    public static int DisclosedQtyCDBSE
    {
      get { return PreferencesController._DisclosedQtyCDBSE; }
      set { PreferencesController._DisclosedQtyCDBSE = value; }
    }
    #endregion ForCDBSE

    #region ForMCXSX
    /// <summary>
    /// A second ForMCXSX block. Together with the earlier one, it holds every _ForMCXSX member, and
    /// each uses its own field with no range check on the segment number.
    /// </summary>
    public static int MarketSegmentID_ForMCXSX
    {
      get { return PreferencesController._marketSegmentID_ForMCXSX; }
      set { PreferencesController._marketSegmentID_ForMCXSX = value; }
    }
    public static bool IsPrintOrderConfirmations_ForMCXSX
    {
      get { return PreferencesController._isPrintOrderConfirmations_ForMCXSX; }
      set { PreferencesController._isPrintOrderConfirmations_ForMCXSX = value; }
    }
    public static bool IsPrintTradeConfirmations_ForMCXSX
    {
      get { return PreferencesController._isPrintTradeConfirmations_ForMCXSX; }
      set { PreferencesController._isPrintTradeConfirmations_ForMCXSX = value; }
    }
    public static bool IsMTMOnlineCalculation_ForMCXSX
    {
      get { return PreferencesController._isMTMOnlineCalculation_ForMCXSX; }
      set { PreferencesController._isMTMOnlineCalculation_ForMCXSX = value; }
    }
    /// <summary>
    /// A string stored as given, with no link to the MCXSX validity or order flags that follow.
    /// </summary>
    public static string MarginOrDelivery_ForMCXSX
    {
      get { return PreferencesController._marginOrDelivery_ForMCXSX; }
      set { PreferencesController._marginOrDelivery_ForMCXSX = value; }
    }
    public static string Validity_ForMCXSX
    {
      get { return PreferencesController._validity_ForMCXSX; }
      set { PreferencesController._validity_ForMCXSX = value; }
    }
    public static bool IsFreshOrder_ForMCXSX
    {
      get { return PreferencesController._isFreshOrder_ForMCXSX; }
      set { PreferencesController._isFreshOrder_ForMCXSX = value; }
    }
    public static bool IsOrderModification_ForMCXSX
    {
      get { return PreferencesController._isOrderModification_ForMCXSX; }
      set { PreferencesController._isOrderModification_ForMCXSX = value; }
    }
    /// <summary>
    /// Like every flag here, it only stores the bool, so the MCXSX order flags can be true in any
    /// combination.
    /// </summary>
    public static bool IsMarketOrder_ForMCXSX
    {
      get { return PreferencesController._isMarketOrder_ForMCXSX; }
      set { PreferencesController._isMarketOrder_ForMCXSX = value; }
    }
    #endregion ForMCXSX
  }
}
