/*
 * Holds order-entry, alert, display and per-exchange keyboard preferences as static properties of
 * the PreferencesController partial class. Each property reads or writes one static field, with no
 * validation, conversion or side effect in either accessor. Because the class is static, each
 * value is shared by the whole process: the last write from any form is what every later read
 * sees, and nothing tells existing readers that a value changed. The first group holds the
 * settings for the OFSNSE segment's order form, and later groups repeat a single flag once per
 * exchange suffix. No call order is required; any property can be read before it is set.
 */
#region Using Directives

using System.Windows.Forms;


#endregion

namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {
        #region Properties - OFS
        /// <summary>
        /// Segment identifier for OFSNSE, stored exactly as given. The setter accepts any int,
        /// including 0 and negative numbers, so any code that maps this ID to a segment must handle
        /// values it doesn't recognise.
        /// </summary>
        public static int MarketSegmentID_ForOFSNSE
        {
            get
            {
                return _marketSegmentID_ForOFSNSE;
            }
            // Like every setter in this class, this one only assigns the field. It does not
            // range-check, it does not raise a change event and it does not lock. Two forms
            // writing at once leave whichever value was stored last.
            set
            {
                _marketSegmentID_ForOFSNSE = value;

            }
        }

        /// <summary>
        /// This name begins with a lowercase "is", unlike its OFSNSE siblings. C# member lookup is
        /// case-sensitive, so callers and any reflection-based binding must use this exact
        /// spelling.
        /// </summary>
        public static bool isPrintOrderConfirmations_ForOFSNSE
        {
            get
            {
                return _isPrintOrderConfirmations_ForOFSNSE;
            }
            set
            {
                _isPrintOrderConfirmations_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Free-form string. Nothing here limits it to a fixed set of values, and null or an empty
        /// string is stored as given. Whatever meaning it has comes from how readers compare it.
        /// </summary>
        public static string MarginOrDelivery_ForOFSNSE
        {
            get
            {
                return _marginOrDelivery_ForOFSNSE;
            }
            set
            {
                _marginOrDelivery_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Also a free-form string with no check on its contents. A value from another segment's
        /// validity list would be stored without complaint.
        /// </summary>
        public static string Validity_ForOFSNSE
        {
            get
            {
                return _validity_ForOFSNSE;
            }
            set
            {
                _validity_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Five independent bools follow: fresh order, order details, modification, market order
        /// and cancellation. Setting one does not clear another, so for example
        /// IsFreshOrder_ForOFSNSE and IsOrderModification_ForOFSNSE can both be true at once.
        /// </summary>
        public static bool IsFreshOrder_ForOFSNSE
        {
            get
            {
                return _isFreshOrder_ForOFSNSE;
            }
            set
            {
                _isFreshOrder_ForOFSNSE = value;
            }
        }

        public static bool IsOrderDetails_ForOFSNSE
        {
            get
            {
                return _isOrderDetails_ForOFSNSE;
            }
            set
            {
                _isOrderDetails_ForOFSNSE = value;
            }
        }

        public static bool IsOrderModification_ForOFSNSE
        {
            get
            {
                return _isOrderModification_ForOFSNSE;
            }
            set
            {
                _isOrderModification_ForOFSNSE = value;
            }
        }

        public static bool IsMarketOrder_ForOFSNSE
        {
            get
            {
                return _isMarketOrder_ForOFSNSE;
            }
            set
            {
                _isMarketOrder_ForOFSNSE = value;
            }
        }

        public static bool IsOrderCancellation_ForOFSNSE
        {
            get
            {
                return _isOrderCancellation_ForOFSNSE;
            }
            set
            {
                _isOrderCancellation_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Enable flag for the minimum quantity kept in MinOrderQty_ForOFSNSE. The two are stored
        /// separately, so turning this flag off leaves the quantity in place. Turning it back on
        /// brings back the earlier number, for example 50, without it being set again.
        /// </summary>
        public static bool IsUseMinOrderQty_ForOFSNSE
        {
            get
            {
                return _isUseMinOrderQty_ForOFSNSE;
            }
            set
            {
                _isUseMinOrderQty_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Two separate flags set the default button choice: this one for order alert messages and
        /// IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForOFSNSE for orders after market
        /// close. Changing one leaves the other as it was.
        /// </summary>
        public static bool IsSetDefaultButtonAsYesForOrdersAlertMsg_ForOFSNSE
        {
            get
            {
                return _isSetDefaultButtonAsYesForOrdersAlertMsg_ForOFSNSE;
            }
            set
            {
                _isSetDefaultButtonAsYesForOrdersAlertMsg_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Kept apart from IsUseMinOrderQty_ForOFSNSE. Both can be true together, and no property
        /// here decides which takes precedence.
        /// </summary>
        public static bool IsUseDerivativeMinOrder_ForOFSNSE
        {
            get
            {
                return _isUseDerivativeMinOrder_ForOFSNSE;
            }
            set
            {
                _isUseDerivativeMinOrder_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Stored as given. Zero or a negative value is kept, and it is read back unchanged whether
        /// or not IsUseMinOrderQty_ForOFSNSE is set.
        /// </summary>
        public static int MinOrderQty_ForOFSNSE
        {
            get
            {
                return _minOrderQty_ForOFSNSE;
            }
            set
            {
                _minOrderQty_ForOFSNSE = value;
            }
        }

        public static bool IsSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForOFSNSE
        {
            get
            {
                return _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForOFSNSE;
            }
            set
            {
                _isSetDefaultButtonAsYesForOrdersAfterMarketClosed_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Whole-number quantity threshold with no bounds check. Setting 0 stores 0, and whether 0
        /// turns the alert off is up to the code that reads it.
        /// </summary>
        public static int QtyAlert_ForOFSNSE
        {
            get
            {
                return _qtyAlert_ForOFSNSE;
            }
            set
            {
                _qtyAlert_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Flag paired with the int MarketOrderWithProt_ForOFSNSE. Each is written on its own, so
        /// the number survives while the flag is false.
        /// </summary>
        public static bool IsMarketOrderWithProt_ForOFSNSE
        {
            get
            {
                return _isMarketOrderWithProt_ForOFSNSE;
            }
            set
            {
                _isMarketOrderWithProt_ForOFSNSE = value;
            }
        }

        public static int MarketOrderWithProt_ForOFSNSE
        {
            get
            {
                return _marketOrderWithProt_ForOFSNSE;
            }
            set
            {
                _marketOrderWithProt_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// An int, so fractional percentages cannot be held: assigning a computed 2.5 needs an
        /// explicit cast, which truncates it to 2. Nothing clamps the value to 0–100, so 150 or -5
        /// is stored as given.
        /// </summary>
        public static int PriceAlertPercentage_ForOFSNSE
        {
            get
            {
                return _priceAlertPercentage_ForOFSNSE;
            }
            set
            {
                _priceAlertPercentage_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// A double with no range check, so NaN and the infinities are accepted. Any comparison
        /// against NaN is false, so a test such as amount &gt; ValueAlert_ForOFSNSE never succeeds
        /// while NaN is stored.
        /// </summary>
        public static double ValueAlert_ForOFSNSE
        {
            get
            {
                return _valueAlert_ForOFSNSE;
            }
            set
            {
                _valueAlert_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Same int storage as PriceAlertPercentage_ForOFSNSE, with its own field. Setting one
        /// percentage leaves the other unchanged.
        /// </summary>
        public static int TheoreticalAlertPercentage_ForOFSNSE
        {
            get
            {
                return _theoreticalAlertPercentage_ForOFSNSE;
            }
            set
            {
                _theoreticalAlertPercentage_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Free-form string. It is separate from SelectedPROClient, so changing this OFSNSE value
        /// does not change the general selection.
        /// </summary>
        public static string ProOrCli_ForOFSNSE
        {
            get
            {
                return _proOrCli_ForOFSNSE;
            }
            set
            {
                _proOrCli_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Bool flag. The client ID itself is held in RetainLastClientID_ForOFSNSE, a string backed
        /// by _retainLastclientID_ForOFSNSE (lowercase c), so clearing this flag leaves the stored
        /// ID untouched.
        /// </summary>
        public static bool IsRetainLastClientID_ForOFSNSE
        {
            get
            {
                return _isRetainLastClientID_ForOFSNSE;
            }
            set
            {
                _isRetainLastClientID_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Flag paired with the string PrefixClientIDWith_ForOFSNSE. The prefix text is kept even
        /// while this flag is false.
        /// </summary>
        public static bool IsPrefixWithClientID_ForOFSNSE
        {
            get
            {
                return _isPrefixWithClientID_ForOFSNSE;
            }
            set
            {
                _isPrefixWithClientID_ForOFSNSE = value;
            }
        }

        public static string PrefixClientIDWith_ForOFSNSE
        {
            get
            {
                return _prefixClientIDWith_ForOFSNSE;
            }
            set
            {
                _prefixClientIDWith_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Prefix string stored without trimming or a null check. Readers that concatenate it
        /// should expect null to be possible.
        /// </summary>
        public static string ScripCodePrefix_ForOFSNSE
        {
            get
            {
                return _scripCodePrefix_ForOFSNSE;
            }
            set
            {
                _scripCodePrefix_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Flag paired with RetainUserRemarks_ForOFSNSE. That string sits just past the region
        /// boundary below, but it uses the same _ForOFSNSE suffix.
        /// </summary>
        public static bool IsRetainUserRemarks_ForOFSNSE
        {
            get
            {
                return _isRetainUserRemarks_ForOFSNSE;
            }
            set
            {
                _isRetainUserRemarks_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// String counterpart of the bool IsRetainLastClientID_ForOFSNSE. The two property names
        /// differ only by the "Is" prefix, and their fields differ in the case of "client", so
        /// confirm which one is meant before changing either.
        /// </summary>
        public static string RetainLastClientID_ForOFSNSE
        {
            get
            {
                return _retainLastclientID_ForOFSNSE;
            }
            set
            {
                _retainLastclientID_ForOFSNSE = value;
            }
        }

        public static bool IsCtrlCaptionRequired_ForOFSNSE
        {
            get
            {
                return _isCtrlCaptionRequired_ForOFSNSE;
            }
            set
            {
                _isCtrlCaptionRequired_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Dealer type as free text. IsFullParticipant_ForOFSNSE below is a separate bool and is
        /// not derived from this string, so the two can disagree.
        /// </summary>
        public static string DealerType_ForOFSNSE
        {
            get
            {
                return _dealerType_ForOFSNSE;
            }
            set
            {
                _dealerType_ForOFSNSE = value;
            }
        }

        public static bool IsFullParticipant_ForOFSNSE
        {
            get
            {
                return _isFullParticipant_ForOFSNSE;
            }
            set
            {
                _isFullParticipant_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Order category string stored without validation; null is accepted.
        /// </summary>
        public static string OrderCategory_ForOFSNSE
        {
            get
            {
                return _orderCategory_ForOFSNSE;
            }
            set
            {
                _orderCategory_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// The OFSNSE member of the ban-scrip alert flags. The other exchanges' versions start at
        /// IsAlertBanScrip_ForNSEEQ further down.
        /// </summary>
        public static bool IsAlertBanScrip_ForOFSNSE
        {
            get
            {
                return _isAlertBanScrip_ForOFSNSE;
            }
            set
            {
                _isAlertBanScrip_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// The OFSNSE member of the skip-client flags. The per-exchange versions start at
        /// IsSkipClientforRetainlastClient_ForNSEEQ further down.
        /// </summary>
        public static bool IsSkipClientforRetainlastClient_ForOFSNSE
        {
            get
            {
                return _isSkipClientforRetainlastClient_ForOFSNSE;
            }
            set
            {
                _isSkipClientforRetainlastClient_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// This name has no "For" before its suffix, unlike most OFSNSE members. It also sits
        /// outside the SkipTabKeyConfigurations region that holds the other exchanges' skip-tab
        /// flags, so a search of that region alone will miss it.
        /// </summary>
        public static bool IsSkipTabRequired_OFSNSE
        {
            get
            {
                return _IsSkipTabRequired_OFSNSE;
            }
            set
            {
                _IsSkipTabRequired_OFSNSE = value;
            }
        }

        #endregion

        #region End of Properties OFS


        /// <summary>
        /// The region opened just above, despite its title, runs to the last #endregion in this
        /// class. So every property from here down sits inside it: the general display settings,
        /// the notification settings and the per-exchange flags.
        /// </summary>
        public static string RetainUserRemarks_ForOFSNSE
        {
            get
            {
                return _retainUserRemarks_ForOFSNSE;
            }
            set
            {
                _retainUserRemarks_ForOFSNSE = value;
            }
        }

        /// <summary>
        /// Backed by _inmemoryOrderForm. The property name and the field name differ in case, which
        /// matters when searching for usages.
        /// </summary>
        public static bool InMemoryOrderForm
        {
            get
            {
                return _inmemoryOrderForm;
            }
            set
            {
                _inmemoryOrderForm = value;
            }
        }
        /// <summary>
        /// The property name differs from its field, _IsHideScripDescriptionToolTip, so searching
        /// by one name will not find the other.
        /// </summary>
        public static bool HideScripDescriptionToolTipinMarketwatch
        {
            get
            {
                return _IsHideScripDescriptionToolTip;
            }
            set
            {
                _IsHideScripDescriptionToolTip = value;
            }
        }

        /// <summary>
        /// Independent of SaveServerSideWorkSpace below. Setting the all-portfolio flag does not
        /// turn on the plain workspace flag, and turning that one off does not clear this.
        /// </summary>
        public static bool SaveServerSideAllPortfolioOfWorkSpace
        {
            get
            {
                return _SaveServerSideAllPortfolioOfWorkSpace;
            }
            set
            {
                _SaveServerSideAllPortfolioOfWorkSpace = value;
            }
        }

        public static bool SaveServerSideWorkSpace
        {
            get
            {
                return _SaveServerSideWorkSpace;
            }
            set
            {
                _SaveServerSideWorkSpace = value;
            }
        }

        /// <summary>
        /// Single flag with no exchange suffix. Every reader sees the same value whatever exchange
        /// it handles.
        /// </summary>
        public static bool ASMGSMOrderAlert
        {
            get
            {
                return _asmgsmorderAlert;
            }
            set
            {
                _asmgsmorderAlert = value;
            }
        }

        /// <summary>
        /// Backed by _SelectedProClient (different case). It is a plain string with no link to
        /// ProOrCli_ForOFSNSE.
        /// </summary>
        public static string SelectedPROClient
        {
            get
            {
                return _SelectedProClient;
            }
            set
            {
                _SelectedProClient = value;
            }
        }
        /// <summary>
        /// Storing true here only records the choice; the setter itself starts no synchronisation.
        /// </summary>
        public static bool SyncServerTime
        {
            get
            {
                return _syncservertime;
            }
            set
            {
                _syncservertime = value;
            }
        }
        /// <summary>
        /// The backing field has two leading underscores, __ViewChartinMarketPicture. A search for
        /// a single-underscore field name will not find it.
        /// </summary>
        public static bool ViewChartInMarketPicture
        {
            get
            {
                return __ViewChartinMarketPicture;
            }
            set
            {
                __ViewChartinMarketPicture = value;
            }
        }
		
		/// <summary>
		/// Plain flag; its accessors are formatted differently from their neighbours but behave the
		/// same way.
		/// </summary>
		public static bool F6WithOutMarketAnalysisData
		 {
			 get
			{
				 return _F6WithOutMarketAnalysisData;
			} 
			set
            {
                _F6WithOutMarketAnalysisData = value;
            }
		 }
        /// <summary>
        /// One bool whose name covers both NSE and BSE, so the two exchanges cannot be set
        /// differently through this property.
        /// </summary>
        public static bool OrderFormNSEBSEltpElseTouchline
        {
            get
            {
                return _NSEBSEltpElseTouchline;
            }
            set
            {
                _NSEBSEltpElseTouchline = value;
            }
        }
        /// <summary>
        /// Backed by the all-lowercase _isopenorderformasperactivewindow.
        /// </summary>
        public static bool OpenOrderformAsPerActiveWindow
        {
            get
            {
                return _isopenorderformasperactivewindow;
            }
            set
            {
                _isopenorderformasperactivewindow = value;
            }
        }


		// On All Exchange Order Confirmation

        public static bool OnAllExchOrderConfirmationEventBeep
        {
            // The order-confirmation settings are three independent bools (beep, auto pop-up,
            // notification message) followed by two strings. Any mix of the three can be on at the
            // same time, and none of them depends on the strings.
            get { return _onAllExchOrderConfirmationEventBeep; }
            set { _onAllExchOrderConfirmationEventBeep = value; }
        }
        public static bool OnAllExchOrderConfirmationAutoPopUp
        {
            get { return _onAllExchOrderConfirmationAutoPopUp; }
            set { _onAllExchOrderConfirmationAutoPopUp = value; }
        }
        public static bool OnAllExchOrderConfirmationNotificationMessage
        {
            get { return _onAllExchOrderConfirmationNotificationMessage; }
            set { _onAllExchOrderConfirmationNotificationMessage = value; }
        }
        /// <summary>
        /// The property name says ClientGroup but it reads and writes
        /// _onAllExchOrderConfirmationGroupName. Null or an empty string is stored as given.
        /// </summary>
        public static string OnAllExchOrderClientGroup
        {
            get { return _onAllExchOrderConfirmationGroupName; }
            set { _onAllExchOrderConfirmationGroupName = value; }
        }
        /// <summary>
        /// Backed by _onAllExchOrderConfirmationUser. This field is separate from the trade group's
        /// user field, so setting one leaves the other unchanged.
        /// </summary>
        public static string OnAllExchOrderPlacedBy
        {
            get { return _onAllExchOrderConfirmationUser; }
            set { _onAllExchOrderConfirmationUser = value; }
        }
          
		
		// On All Exchange Trade Confirmation

        public static bool OnAllExchTradeConfirmationEventBeep
        {
            // The trade-confirmation settings mirror the order-confirmation ones but use their own
            // fields. Turning on the order beep does not turn on the trade beep.
            get { return _onAllExchTradeConfirmationEventBeep; }
            set { _onAllExchTradeConfirmationEventBeep = value; }
        }
        public static bool OnAllExchTradeConfirmationAutoPopUp
        {
            get { return _onAllExchTradeConfirmationAutoPopUp; }
            set { _onAllExchTradeConfirmationAutoPopUp = value; }
        }
        public static bool OnAllExchTradeConfirmationNotificationMessage
        {
            get { return _onAllExchTradeConfirmationNotificationMessage; }
            set { _onAllExchTradeConfirmationNotificationMessage = value; }
        }
        public static string OnAllExchTradeClientGroup
        {
            get { return _onAllExchTradeConfirmationGroupName; }
            set { _onAllExchTradeConfirmationGroupName = value; }
        }
        /// <summary>
        /// Despite "Order" in its name, this belongs to the trade group: it reads and writes
        /// _onAllExchTradeConfirmationUser, not the order group's user field.
        /// </summary>
        public static string OnAllExchTradeOrderPlacedBy
        {
            get { return _onAllExchTradeConfirmationUser; }
            set { _onAllExchTradeConfirmationUser = value; }
        }

        /// <summary>
        /// First of eleven flags, one per exchange suffix: NSEEQ, BSEEQ, NSEFO, BSEFO, CDNSE,
        /// CDBSE, MCXSX, MCX, COMNSE, COMBSE and NCDEX. There is no indexer or fallback, so code
        /// choosing by exchange must pick the matching property itself, and adding an exchange
        /// means adding a property and a field.
        /// </summary>
        public static bool IsOneTouchSmartSLModify_NSEEQ
        {
            get
            {
                return _IsOneTouchSmartSLModify_NSEEQ;
            }
            set
            {
                _IsOneTouchSmartSLModify_NSEEQ = value;
            }
        }

        public static bool IsOneTouchSmartSLModify_BSEEQ
        {
            get
            {
                return _IsOneTouchSmartSLModify_BSEEQ;
            }
            set
            {
                _IsOneTouchSmartSLModify_BSEEQ = value;
            }
        }

        public static bool IsOneTouchSmartSLModify_NSEFO
        {
            get
            {
                return _IsOneTouchSmartSLModify_NSEFO;
            }
            set
            {
                _IsOneTouchSmartSLModify_NSEFO = value;
            }
        }

        public static bool IsOneTouchSmartSLModify_BSEFO
        {
            get
            {
                return _IsOneTouchSmartSLModify_BSEFO;
            }
            set
            {
                _IsOneTouchSmartSLModify_BSEFO = value;
            }
        }

        public static bool IsOneTouchSmartSLModify_CDNSE
        {
            get
            {
                return _IsOneTouchSmartSLModify_CDNSE;
            }
            set
            {
                _IsOneTouchSmartSLModify_CDNSE = value;
            }
        }

        public static bool IsOneTouchSmartSLModify_CDBSE
        {
            get
            {
                return _IsOneTouchSmartSLModify_CDBSE;
            }
            set
            {
                _IsOneTouchSmartSLModify_CDBSE = value;
            }
        }

        /// <summary>
        /// MCXSX and MCX below have separate fields. Setting one of these two flags leaves the
        /// other unchanged.
        /// </summary>
        public static bool IsOneTouchSmartSLModify_MCXSX
        {
            get
            {
                return _IsOneTouchSmartSLModify_MCXSX;
            }
            set
            {
                _IsOneTouchSmartSLModify_MCXSX = value;
            }
        }

        public static bool IsOneTouchSmartSLModify_MCX
        {
            get
            {
                return _IsOneTouchSmartSLModify_MCX;
            }
            set
            {
                _IsOneTouchSmartSLModify_MCX = value;
            }
        }

        public static bool IsOneTouchSmartSLModify_COMNSE
        {
            get
            {
                return _IsOneTouchSmartSLModify_COMNSE;
            }
            set
            {
                _IsOneTouchSmartSLModify_COMNSE = value;
            }
        }

        public static bool IsOneTouchSmartSLModify_COMBSE
        {
            get
            {
                return _IsOneTouchSmartSLModify_COMBSE;
            }
            set
            {
                _IsOneTouchSmartSLModify_COMBSE = value;
            }
        }

        public static bool IsOneTouchSmartSLModify_NCDEX
        {
            get
            {
                return _IsOneTouchSmartSLModify_NCDEX;
            }
            set
            {
                _IsOneTouchSmartSLModify_NCDEX = value;
            }
        }
        /// <summary>
        /// Second eleven-member family, using the same suffixes as the OneTouchSmartSLModify flags.
        /// Each member is only an enable flag; no quantity limit is stored in these properties.
        /// </summary>
        public static bool IsOrderSlicingMaxSingleOrderQty_NSEEQ
        {
            get
            {
                return _IsOrderSlicingMaxSingleOrderQty_NSEEQ;
            }
            set
            {
                _IsOrderSlicingMaxSingleOrderQty_NSEEQ = value;
            }
        }

        public static bool IsOrderSlicingMaxSingleOrderQty_BSEEQ
        {
            get
            {
                return _IsOrderSlicingMaxSingleOrderQty_BSEEQ;
            }
            set
            {
                _IsOrderSlicingMaxSingleOrderQty_BSEEQ = value;
            }
        }

        public static bool IsOrderSlicingMaxSingleOrderQty_NSEFO
        {
            get
            {
                return _IsOrderSlicingMaxSingleOrderQty_NSEFO;
            }
            set
            {
                _IsOrderSlicingMaxSingleOrderQty_NSEFO = value;
            }
        }

        public static bool IsOrderSlicingMaxSingleOrderQty_BSEFO
        {
            get
            {
                return _IsOrderSlicingMaxSingleOrderQty_BSEFO;
            }
            set
            {
                _IsOrderSlicingMaxSingleOrderQty_BSEFO = value;
            }
        }

        public static bool IsOrderSlicingMaxSingleOrderQty_CDNSE
        {
            get
            {
                return _IsOrderSlicingMaxSingleOrderQty_CDNSE;
            }
            set
            {
                _IsOrderSlicingMaxSingleOrderQty_CDNSE = value;
            }
        }

        public static bool IsOrderSlicingMaxSingleOrderQty_CDBSE
        {
            get
            {
                return _IsOrderSlicingMaxSingleOrderQty_CDBSE;
            }
            set
            {
                _IsOrderSlicingMaxSingleOrderQty_CDBSE = value;
            }
        }

        public static bool IsOrderSlicingMaxSingleOrderQty_MCXSX
        {
            get
            {
                return _IsOrderSlicingMaxSingleOrderQty_MCXSX;
            }
            set
            {
                _IsOrderSlicingMaxSingleOrderQty_MCXSX = value;
            }
        }

        public static bool IsOrderSlicingMaxSingleOrderQty_MCX
        {
            get
            {
                return _IsOrderSlicingMaxSingleOrderQty_MCX;
            }
            set
            {
                _IsOrderSlicingMaxSingleOrderQty_MCX = value;
            }
        }

        public static bool IsOrderSlicingMaxSingleOrderQty_COMNSE
        {
            get
            {
                return _IsOrderSlicingMaxSingleOrderQty_COMNSE;
            }
            set
            {
                _IsOrderSlicingMaxSingleOrderQty_COMNSE = value;
            }
        }

        public static bool IsOrderSlicingMaxSingleOrderQty_COMBSE
        {
            get
            {
                return _IsOrderSlicingMaxSingleOrderQty_COMBSE;
            }
            set
            {
                _IsOrderSlicingMaxSingleOrderQty_COMBSE = value;
            }
        }

        public static bool IsOrderSlicingMaxSingleOrderQty_NCDEX
        {
            get
            {
                return _IsOrderSlicingMaxSingleOrderQty_NCDEX;
            }
            set
            {
                _IsOrderSlicingMaxSingleOrderQty_NCDEX = value;
            }
        }
        /// <summary>
        /// Global flag with no exchange suffix, so one value applies to every asset report that
        /// reads it.
        /// </summary>
        public static bool AssetReportM2MCalcIncludePendingQty
        {
            get
            {
                return _AssetReportM2MCalcIncludePendingQty;
            }
            set
            {
                _AssetReportM2MCalcIncludePendingQty = value;
            }
        }
        public static bool ApplyClientDealerOppositeColor
        {
            get
            {
                return _applyClientDealerOppositeColor;
            }
            set
            {
                _applyClientDealerOppositeColor = value;
            }
        }
        /// <summary>
        /// Stored only. Changing it does not re-sort an order book that is already open.
        /// </summary>
        public static bool StatusWiseOrderBookSorting
        {
            get
            {
                return _StatusWiseOrderBookSorting;
            }
            set
            {
                _StatusWiseOrderBookSorting = value;
            }
        }
        /// <summary>
        /// The property name says ReLoad but the field is _LoadPreviousWorkSpace, so searching for
        /// either name alone misses the other.
        /// </summary>
        public static bool ReLoadPreviousWorkSpace
        {
            get { return _LoadPreviousWorkSpace; }
            set { _LoadPreviousWorkSpace = value; }
        }

        public static bool OnSingleClickView
        {
            get
            {
                return _onSingleClickView;
            }
            set
            {
                _onSingleClickView = value;
            }
        }
        /// <summary>
        /// Independent of OptionBuyM2MCalInNP below. The colour setting and the option-buy
        /// calculation setting can each be on or off.
        /// </summary>
        public static bool M2MBPLColorInNP
        {
            get
            {
                return _m2mbplcolorinNP;
            }
            set
            {
                _m2mbplcolorinNP = value;
            }
        }
        public static bool OptionBuyM2MCalInNP
        {
            get
            {
                return _optionbuym2mcalinNP;
            }
            set
            {
                _optionbuym2mcalinNP = value;
            }
        }
        public static bool ShowProfilePicture
        {
            get
            {
                return _isShowProfilePicture;
            }
            set
            {
                _isShowProfilePicture = value;
            }
        }

        public static bool IsIndexViewAboveAll
        {
            get
            {
                return _isIndexViewAboveAll;
            }
            set
            {
                _isIndexViewAboveAll = value;
            }
        }

        /// <summary>
        /// Plain flag; the setter does not show or suppress any pop-up itself.
        /// </summary>
        public static bool PopupRequiredOnReconnectForReportDownload
        {
            get
            {
                return _PopupRequiredOnReconnectForReportDownload;
            }
            set
            {
                _PopupRequiredOnReconnectForReportDownload = value;
            }
        }

        public static bool DisplayTrendIndicatorInAdvanceMP
        {
            get
            {
                return _displayTrendIndicatorInAdvanceMP;
            }
            set
            {
                _displayTrendIndicatorInAdvanceMP = value;
            }
        }

        /// <summary>
        /// Separate from IsQuickViewMarketDepth further down. Both market-depth flags can be true
        /// together.
        /// </summary>
        public static bool IsEnableCombineMarketDepth
        {
            get
            {
                return _IsEnableCombineMarketDepth;
            }
            set
            {
                _IsEnableCombineMarketDepth = value;
            }
        }

        public static bool IsCancelOrderOnKeyDown
        {
            get
            {
                return _IsCancelOrderOnKeyDown;
            }
            set
            {
                _IsCancelOrderOnKeyDown = value;
            }
        }
        /// <summary>
        /// Int stored without bounds, so 0 or a negative leg count is kept as given.
        /// </summary>
        public static int MultiLegNo
        {
            get
            {
                return _multilegno;
            }
            set
            {
                _multilegno = value;
            }
        }
        /// <summary>
        /// Backed by _defaultproducttype, whose name does not mention multi-leg. It is a free-form
        /// string, and null is accepted.
        /// </summary>
        public static string MultiLegDefaultProductType
        {
            get
            {
                return _defaultproducttype;
            }
            set
            {
                _defaultproducttype = value;
            }
        }
        /// <summary>
        /// Plain flag stored in _isSmartSauda.
        /// </summary>
        public static bool IsSmartSauda
        {
            get
            {
                return _isSmartSauda;
            }
            set
            {
                _isSmartSauda = value;
            }
        }

        /// <summary>
        /// This family has nine suffixes: NSEFO, BSEFO, CDNSE, CDBSE, MCXSX, MCX, COMNSE, COMBSE
        /// and NCDEX. Unlike the families above it has no NSEEQ or BSEEQ member, so callers must
        /// handle those exchanges themselves.
        /// </summary>
        public static bool IsSkipTradingAcc_ForNSEFO
        {
            get
            {
                return _IsSkipTradingAcc_ForNSEFO;
            }
            set
            {
                _IsSkipTradingAcc_ForNSEFO = value;
            }
        }

        public static bool IsSkipTradingAcc_ForBSEFO
        {
            get
            {
                return _IsSkipTradingAcc_ForBSEFO;
            }
            set
            {
                _IsSkipTradingAcc_ForBSEFO = value;
            }
        }

        public static bool IsSkipTradingAcc_ForCDNSE
        {
            get
            {
                return _IsSkipTradingAcc_ForCDNSE;
            }
            set
            {
                _IsSkipTradingAcc_ForCDNSE = value;
            }
        }

        public static bool IsSkipTradingAcc_ForCDBSE
        {
            get
            {
                return _IsSkipTradingAcc_ForCDBSE;
            }
            set
            {
                _IsSkipTradingAcc_ForCDBSE = value;
            }
        }

        public static bool IsSkipTradingAcc_ForMCXSX
        {
            get
            {
                return _IsSkipTradingAcc_ForMCXSX;
            }
            set
            {
                _IsSkipTradingAcc_ForMCXSX = value;
            }
        }

        public static bool IsSkipTradingAcc_ForMCX
        {
            get
            {
                return _IsSkipTradingAcc_ForMCX;
            }
            set
            {
                _IsSkipTradingAcc_ForMCX = value;
            }
        }

        public static bool IsSkipTradingAcc_ForCOMNSE
        {
            get
            {
                return _IsSkipTradingAcc_ForCOMNSE;
            }
            set
            {
                _IsSkipTradingAcc_ForCOMNSE = value;
            }
        }

        public static bool IsSkipTradingAcc_ForCOMBSE
        {
            get
            {
                return _IsSkipTradingAcc_ForCOMBSE;
            }
            set
            {
                _IsSkipTradingAcc_ForCOMBSE = value;
            }
        }

        public static bool IsSkipTradingAcc_ForNCDEX
        {
            get
            {
                return _IsSkipTradingAcc_ForNCDEX;
            }
            set
            {
                _IsSkipTradingAcc_ForNCDEX = value;
            }
        }

        #region SkipTabKeyConfigurations

        /// <summary>
        /// Eleven skip-tab flags using the same suffixes as the OneTouchSmartSLModify family. The
        /// OFSNSE one is IsSkipTabRequired_OFSNSE, defined earlier outside this region.
        /// </summary>
        public static bool IsSkipTabRequired_NSEEQ
        {
            get
            {
                return _IsSkipTabRequired_NSEEQ;
            }
            set
            {
                _IsSkipTabRequired_NSEEQ = value;
            }
        }
        public static bool IsSkipTabRequired_BSEEQ
        {
            get
            {
                return _IsSkipTabRequired_BSEEQ;
            }
            set
            {
                _IsSkipTabRequired_BSEEQ = value;
            }
        }
        public static bool IsSkipTabRequired_NSEFO
        {
            get
            {
                return _IsSkipTabRequired_NSEFO;
            }
            set
            {
                _IsSkipTabRequired_NSEFO = value;
            }
        }
        public static bool IsSkipTabRequired_BSEFO
        {
            get
            {
                return _IsSkipTabRequired_BSEFO;
            }
            set
            {
                _IsSkipTabRequired_BSEFO = value;
            }
        }
        public static bool IsSkipTabRequired_CDNSE
        {
            get
            {
                return _IsSkipTabRequired_CDNSE;
            }
            set
            {
                _IsSkipTabRequired_CDNSE = value;
            }
        }
        public static bool IsSkipTabRequired_CDBSE
        {
            get
            {
                return _IsSkipTabRequired_CDBSE;
            }
            set
            {
                _IsSkipTabRequired_CDBSE = value;
            }
        }
        public static bool IsSkipTabRequired_MCXSX
        {
            get
            {
                return _IsSkipTabRequired_MCXSX;
            }
            set
            {
                _IsSkipTabRequired_MCXSX = value;
            }
        }
        public static bool IsSkipTabRequired_MCX
        {
            get
            {
                return _IsSkipTabRequired_MCX;
            }
            set
            {
                _IsSkipTabRequired_MCX = value;
            }
        }
        public static bool IsSkipTabRequired_COMNSE
        {
            get
            {
                return _IsSkipTabRequired_COMNSE;
            }
            set
            {
                _IsSkipTabRequired_COMNSE = value;
            }
        }
        public static bool IsSkipTabRequired_COMBSE
        {
            get
            {
                return _IsSkipTabRequired_COMBSE;
            }
            set
            {
                _IsSkipTabRequired_COMBSE = value;
            }
        }
        public static bool IsSkipTabRequired_NCDEX
        {
            get
            {
                return _IsSkipTabRequired_NCDEX;
            }
            set
            {
                _IsSkipTabRequired_NCDEX = value;
            }
        }
        #endregion SkipTabKeyConfigurations

        /// <summary>
        /// Plain flag; the blank line inside its getter does not change its behaviour.
        /// </summary>
        public static bool IsWeblinkOpenClientWindow
        {
            get
            {
                return _IsWeblinkOpenClientWindow;

            }
            set
            {
                _IsWeblinkOpenClientWindow = value;
            }
        }

        /// <summary>
        /// Separate from FTLiteDynamicUpdateMTMInDPHolding below. The two holding-MTM flags are
        /// stored in different fields and do not affect each other.
        /// </summary>
        public static bool IsDynamicUpdateMTMInDPHolding
        {
            get
            {
                return _IsDynamicUpdateMTMInDPHolding;

            }
            set
            {
                _IsDynamicUpdateMTMInDPHolding = value;
            }
        }

        public static bool FTLiteDynamicUpdateMTMInDPHolding
        {
            get
            {
                return _FTLiteDynamicUpdateMTMInDPHolding;

            }
            set
            {
                _FTLiteDynamicUpdateMTMInDPHolding = value;
            }
        }

        public static bool IsDisplayM2MBPLInSecurityToolbar
        {
            get
            {
                return _IsDisplayM2MBPLInSecurityToolbar;

            }
            set
            {
                _IsDisplayM2MBPLInSecurityToolbar = value;
            }
        }
        /// <summary>
        /// The name is spelled "Selectected" in both the property and the field, and callers must
        /// use that exact spelling.
        /// </summary>
        public static bool IsMaintainSelectectedRowInGrid
        {
            get
            {
                return _IsMaintainSelectectedRowInGrid;
            }
            set
            {
                _IsMaintainSelectectedRowInGrid = value;
            }
        }

        /// <summary>
        /// Flag paired with VoiceControlConfidenceLevel. The confidence level keeps its value while
        /// this flag is false.
        /// </summary>
        public static bool IsVoiceControl
        {
            get
            {
                return _IsVoiceControl;

            }
            set
            {
                _IsVoiceControl = value;
            }
        }

        /// <summary>
        /// A float stored in _confidenceLevel with no clamp, so 1.5f or -1f is stored as given. Any
        /// range the recogniser expects has to be enforced where the value is used.
        /// </summary>
        public static float VoiceControlConfidenceLevel
        {
            get
            {
                return _confidenceLevel;

            }
            set
            {
                _confidenceLevel = value;
            }
        }

        public static bool IsLiveChatOn
        {
            get
            {
                return _IsLiveChatOn;

            }
            set
            {
                _IsLiveChatOn = value;
            }
        }

        /// <summary>
        /// Stores the choice only; setting it does not start or stop a connection.
        /// </summary>
        public static bool IsAutoReconnect
        {
            get
            {
                return _IsAutoReconnect;

            }
            set
            {
                _IsAutoReconnect = value;
            }
        }

        public static bool IsQuickViewMarketDepth
        {
            get
            {
                return _IsQuickViewMarketDepth;
            }
            set
            {
                _IsQuickViewMarketDepth = value;
            }
        }

        /// <summary>
        /// Single flag for every market watch that reads it; it has no per-window or per-exchange
        /// form.
        /// </summary>
        public static bool IsEnableHeatMapOnMW
        {
            get
            {
                return _IsEnableHeatMapOnMW;
            }
            set
            {
                _IsEnableHeatMapOnMW = value;
            }
        }

        public static bool IsDisplayOREMessage
        {
            get
            {
                return _IsDisplayOREMessage;

            }
            set
            {
                _IsDisplayOREMessage = value;
            }
        }

        /// <summary>
        /// Independent of IsDisplayOREMessage above. Each message flag is switched on its own.
        /// </summary>
        public static bool IsMarketToLimitMsg
        {
            get
            {
                return _IsMarketToLimitMsg;

            }
            set
            {
                _IsMarketToLimitMsg = value;
            }
        }


        /// <summary>
        /// The name is spelled "MWtach" in both the property and the field, and it must be used
        /// exactly as written.
        /// </summary>
        public static bool IsActiveWindowOnMWtach
        {
            get
            {
                return _IsActiveWindowOnMWtach;

            }
            set
            {
                _IsActiveWindowOnMWtach = value;
            }
        }
        /// <summary>
        /// Separate from IsOpenTradeOrderWithSelectedScrip below. Net-position and trade/order
        /// windows are controlled by different flags.
        /// </summary>
        public static bool IsOpenNetPositionSelectedScrip
        {
            get
            {
                return _IsOpenNetPositionSelectedScrip;

            }
            set
            {
                _IsOpenNetPositionSelectedScrip = value;
            }
        }
        public static bool IsOpenTradeOrderWithSelectedScrip
        {
            get
            {
                return _IsOpenTradeOrderWithSelectedScrip;

            }
            set
            {
                _IsOpenTradeOrderWithSelectedScrip = value;
            }
        }

        /// <summary>
        /// Eleven per-exchange skip-client flags, listed in a different order from the other
        /// families (NSEEQ, NSEFO, BSEEQ, BSEFO, CDNSE, CDBSE, MCX, COMNSE, COMBSE, MCXSX, NCDEX).
        /// The OFSNSE one appears earlier in the OFS group.
        /// </summary>
        public static bool IsSkipClientforRetainlastClient_ForNSEEQ
        {
            get
            {
                return _isSkipClientforRetainlastClient_ForNSEEQ;
            }
            set
            {
                _isSkipClientforRetainlastClient_ForNSEEQ = value;
            }
        }
        public static bool IsSkipClientforRetainlastClient_ForNSEFO
        {
            get
            {
                return _isSkipClientforRetainlastClient_ForNSEFO;
            }
            set
            {
                _isSkipClientforRetainlastClient_ForNSEFO = value;
            }
        }
        public static bool IsSkipClientforRetainlastClient_ForBSEEQ
        {
            get
            {
                return _isSkipClientforRetainlastClient_ForBSEEQ;
            }
            set
            {
                _isSkipClientforRetainlastClient_ForBSEEQ = value;
            }
        }
        public static bool IsSkipClientforRetainlastClient_ForBSEFO
        {
            get
            {
                return _isSkipClientforRetainlastClient_ForBSEFO;
            }
            set
            {
                _isSkipClientforRetainlastClient_ForBSEFO = value;
            }
        }
        public static bool IsSkipClientforRetainlastClient_ForCDNSE
        {
            get
            {
                return _isSkipClientforRetainlastClient_ForCDNSE;
            }
            set
            {
                _isSkipClientforRetainlastClient_ForCDNSE = value;
            }
        }
        public static bool IsSkipClientforRetainlastClient_ForCDBSE
        {
            get
            {
                return _isSkipClientforRetainlastClient_ForCDBSE;
            }
            set
            {
                _isSkipClientforRetainlastClient_ForCDBSE = value;
            }
        }
        public static bool IsSkipClientforRetainlastClient_ForMCX
        {
            get
            {
                return _isSkipClientforRetainlastClient_ForMCX;
            }
            set
            {
                _isSkipClientforRetainlastClient_ForMCX = value;
            }
        }
        public static bool IsSkipClientforRetainlastClient_ForCOMNSE
        {
            get
            {
                return _isSkipClientforRetainlastClient_ForCOMNSE;
            }
            set
            {
                _isSkipClientforRetainlastClient_ForCOMNSE = value;
            }
        }
        public static bool IsSkipClientforRetainlastClient_ForCOMBSE
        {
            get
            {
                return _isSkipClientforRetainlastClient_ForCOMBSE;
            }
            set
            {
                _isSkipClientforRetainlastClient_ForCOMBSE = value;
            }
        }
        public static bool IsSkipClientforRetainlastClient_ForMCXSX
        {
            get
            {
                return _isSkipClientforRetainlastClient_ForMCXSX;
            }
            set
            {
                _isSkipClientforRetainlastClient_ForMCXSX = value;
            }
        }

        public static bool IsSkipClientforRetainlastClient_ForNCDEX
        {
            get
            {
                return _isSkipClientforRetainlastClient_ForNCDEX;
            }
            set
            {
                _isSkipClientforRetainlastClient_ForNCDEX = value;
            }
        }

       

        /// <summary>
        /// The property name and the field, _isAutoOrderFormClose, put their words in a different
        /// order.
        /// </summary>
        public static bool AutoCloseOrderForm
        {
            get
            {
                return _isAutoOrderFormClose;
            }
            set
            {
                _isAutoOrderFormClose = value;
            }
        }

        /// <summary>
        /// Eight ban-scrip flags: NSEEQ, BSEEQ, FONSE, FOBSE, CDBSE, CDNSE, MCXSX and MCX. These
        /// use FONSE/FOBSE where other families use NSEFO/BSEFO, and there are no COMNSE, COMBSE or
        /// NCDEX members. The OFSNSE one appears earlier.
        /// </summary>
        public static bool IsAlertBanScrip_ForNSEEQ
        {
            get
            {
                return _isAlertBanScrip_ForNSEEQ;
            }
            set
            {
                _isAlertBanScrip_ForNSEEQ = value;
            }
        }
        public static bool IsAlertBanScrip_ForBSEEQ
        {
            get
            {
                return _isAlertBanScrip_ForBSEEQ;
            }
            set
            {
                _isAlertBanScrip_ForBSEEQ = value;
            }
        }
        public static bool IsAlertBanScrip_ForFONSE
        {
            get
            {
                return _isAlertBanScrip_ForFONSE;
            }
            set
            {
                _isAlertBanScrip_ForFONSE = value;
            }
        }
        public static bool IsAlertBanScrip_ForFOBSE
        {
            get
            {
                return _isAlertBanScrip_ForFOBSE;
            }
            set
            {
                _isAlertBanScrip_ForFOBSE = value;
            }
        }
        public static bool IsAlertBanScrip_ForCDBSE
        {
            get
            {
                return _isAlertBanScrip_ForCDBSE;
            }
            set
            {
                _isAlertBanScrip_ForCDBSE = value;
            }
        }
        public static bool IsAlertBanScrip_ForCDNSE
        {
            get
            {
                return _isAlertBanScrip_ForCDNSE;
            }
            set
            {
                _isAlertBanScrip_ForCDNSE = value;
            }
        }
        public static bool IsAlertBanScrip_ForMCXSX
        {
            get
            {
                return _isAlertBanScrip_ForMCXSX;
            }
            set
            {
                _isAlertBanScrip_ForMCXSX = value;
            }
        }
        /// <summary>
        /// Last member of the ban-scrip family. It is separate from the MCXSX flag above, so the
        /// two can differ.
        /// </summary>
        public static bool IsAlertBanScrip_ForMCX
        {
            get
            {
                return _isAlertBanScrip_ForMCX;
            }
            set
            {
                _isAlertBanScrip_ForMCX = value;
            }
        }

        #endregion
    }
}
