/*
 * Holds one on/off choice per exchange segment and event, saying whether that event should beep,
 * flash a message, show a message box, auto-close that box or raise a notification message. Each
 * choice is a static bool property on the shared static partial class. Every getter returns one
 * static field and every setter writes that same field, with no checks, events or persistence in
 * between. The segments are BSE FO, CDNSE, CDBSE, MCX and MCXSX. Their events include order
 * errors, order confirmations, partial and full trade confirmations, stop-loss triggers and frozen
 * orders. No call order is required, and a value written anywhere is what every later reader gets.
 */
using EltaDor.Framework.Views;

namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {

        #region Preferences--BSE FO

        /// <summary>
        ///Gets or sets the current value of BSE FO Order Confirmation message 
        ///box preferences.
        /// </summary>
        public static bool OnBSEFOOrderConfirmationMessageBoxShow
        {
            // In this region the BSE FO order confirmation group holds two flags: this message box
            // flag and the notification flag below.
            get
            {
                // The getter returns the stored flag directly, with no fallback and no lookup.
                // Until something assigns it, the value is the runtime default for a bool field,
                // which is false.
                return _onBSEFOOrderConfirmationMessageBoxShow;
            }
            // Writing the value the field already holds changes nothing observable, so repeating
            // an assignment leaves the flag as it was.
            set
            {
                // The setter stores the value as given and raises no change event. Code that
                // caches these flags will not see later changes unless it reads the property
                // again.
                _onBSEFOOrderConfirmationMessageBoxShow = value;
            }
        }

        /// <summary>
        ///Gets or sets the current value of BSE FO Order Confirmation notification 
        ///message preferences.
        /// </summary>
        public static bool OnBSEFOOrderConfirmationNotificationMessage
        {
            // This is separate from the message box flag above. For example, setting this to true
            // and OnBSEFOOrderConfirmationMessageBoxShow to false stores exactly that pair, and
            // each getter returns its own half.
            get
            {
                return _onBSEFOOrderConfirmationNotificationMessage;
            }
            // The class and property are static, so callers assign through the type name, as in
            // PreferencesController.OnBSEFOOrderConfirmationNotificationMessage = true, with no
            // instance to create or pass around.
            set
            {
                _onBSEFOOrderConfirmationNotificationMessage = value;
            }
        }

        /// <summary>
        /// Trade confirmation settings for BSE FO follow the same five-flag pattern as the order
        /// confirmation pair above: beep, flash message, message box show, message box auto-close
        /// and notification message. Each flag is independent. Setting one never changes another,
        /// so a caller that wants a coherent combination must set every flag it cares about.
        /// </summary>
        public static bool OnBSEFOTradeConfirmationEventBeep
        {
            // Returns _onBSEFOTradeConfirmationEventBeep. The property and the field share every
            // word, so tracing where this group is stored needs no name mapping.
            get
            {
                return _onBSEFOTradeConfirmationEventBeep;
            }
            // Stores the beep choice only. Whether a sound plays depends on code that reads this
            // property, and nothing in this setter triggers it.
            set
            {
                _onBSEFOTradeConfirmationEventBeep = value;
            }
        }
        /// <summary>
        /// Neither this property nor its field contains the word Event, while the beep flag above
        /// carries it in both names.
        /// </summary>
        public static bool OnBSEFOTradeConfirmationFlashMessage
        {
            get
            {
                return _onBSEFOTradeConfirmationFlashMessage;
            }
            // Writes _onBSEFOTradeConfirmationFlashMessage. The Fully-prefixed flash flag further
            // down uses a different field and keeps its own value.
            set
            {
                _onBSEFOTradeConfirmationFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close flag sits beside the show flag rather than inside it. Setting it to true
        /// while the show flag is false leaves both values stored exactly as assigned.
        /// </summary>
        public static bool OnBSEFOTradeConfirmationMessageBoxAutoClose
        {
            get
            {
                return _onBSEFOTradeConfirmationMessageBoxAutoClose;
            }
            set
            {
                _onBSEFOTradeConfirmationMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// Example: assigning true and then false to this property leaves
        /// _onBSEFOTradeConfirmationMessageBoxShow false. Only the last assignment is kept, with no
        /// record of earlier values.
        /// </summary>
        public static bool OnBSEFOTradeConfirmationMessageBoxShow
        {
            get
            {
                return _onBSEFOTradeConfirmationMessageBoxShow;
            }
            set
            {
                _onBSEFOTradeConfirmationMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag is the last of the five BSE FO trade confirmation flags. It reads
        /// and writes _onBSEFOTradeConfirmationNotificationMessage.
        /// </summary>
        public static bool OnBSEFOTradeConfirmationNotificationMessage
        {
            get
            {
                return _onBSEFOTradeConfirmationNotificationMessage;
            }
            set
            {
                _onBSEFOTradeConfirmationNotificationMessage = value;
            }
        }
        /// <summary>
        /// "FullyTradeConfirmation" settings are a separate set of flags from "TradeConfirmation".
        /// A change made to one set is never copied to the other, so each must be set on its own.
        /// </summary>
        public static bool OnBSEFOFullyTradeConfirmationEventBeep
        {
            // Reads _onBSEFOFullyTradeConfirmationEventBeep. The Fully prefix is the only
            // difference from the trade confirmation beep field, so an edit that drops that word
            // would point this property at the partial trade value.
            get
            {
                return _onBSEFOFullyTradeConfirmationEventBeep;
            }
            set
            {
                _onBSEFOFullyTradeConfirmationEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for fully traded BSE FO orders. The getter and setter both use
        /// _onBSEFOFullyTradeConfirmationFlashMessage.
        /// </summary>
        public static bool OnBSEFOFullyTradeConfirmationFlashMessage
        {
            get
            {
                return _onBSEFOFullyTradeConfirmationFlashMessage;
            }
            set
            {
                _onBSEFOFullyTradeConfirmationFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the fully traded message box. It is stored apart from
        /// OnBSEFOFullyTradeConfirmationMessageBoxShow, and neither setter touches the other's
        /// field.
        /// </summary>
        public static bool OnBSEFOFullyTradeConfirmationMessageBoxAutoClose
        {
            get
            {
                return _onBSEFOFullyTradeConfirmationMessageBoxAutoClose;
            }
            set
            {
                _onBSEFOFullyTradeConfirmationMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for fully traded BSE FO orders. Turning it on leaves
        /// OnBSEFOTradeConfirmationMessageBoxShow unchanged.
        /// </summary>
        public static bool OnBSEFOFullyTradeConfirmationMessageBoxShow
        {
            get
            {
                return _onBSEFOFullyTradeConfirmationMessageBoxShow;
            }
            set
            {
                _onBSEFOFullyTradeConfirmationMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The last flag of the fully traded set. With the four above it, it makes up the five
        /// choices for this event, and each is read and written one at a time.
        /// </summary>
        public static bool OnBSEFOFullyTradeConfirmationNotificationMessage
        {
            get
            {
                return _onBSEFOFullyTradeConfirmationNotificationMessage;
            }
            set
            {
                _onBSEFOFullyTradeConfirmationNotificationMessage = value;
            }
        }
        /// <summary>
        /// Stop-loss trigger settings for BSE FO. These are static members of a static class, so
        /// one value is shared by every caller in the application domain.
        /// </summary>
        public static bool OnBSEFOStopLossTriggeredEventBeep
        {
            // Returns _onBSEFOStopLossTriggeredEventBeep without computing anything, so reading it
            // any number of times has no side effect.
            get
            {
                return _onBSEFOStopLossTriggeredEventBeep;
            }
            set
            {
                _onBSEFOStopLossTriggeredEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message choice for when a BSE FO stop-loss triggers, stored in
        /// _onBSEFOStopLossTriggeredFlashMessage.
        /// </summary>
        public static bool OnBSEFOStopLossTriggeredFlashMessage
        {
            get
            {
                return _onBSEFOStopLossTriggeredFlashMessage;
            }
            set
            {
                _onBSEFOStopLossTriggeredFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the stop-loss message box. As in the other groups, it is
        /// independent of the show flag below.
        /// </summary>
        public static bool OnBSEFOStopLossTriggeredMessageBoxAutoClose
        {
            get
            {
                return _onBSEFOStopLossTriggeredMessageBoxAutoClose;
            }
            set
            {
                _onBSEFOStopLossTriggeredMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for BSE FO stop-loss triggers. The same event for CDNSE, CDBSE
        /// and MCX has its own property and field, so changing this one does not affect them.
        /// </summary>
        public static bool OnBSEFOStopLossTriggeredMessageBoxShow
        {
            get
            {
                return _onBSEFOStopLossTriggeredMessageBoxShow;
            }
            set
            {
                _onBSEFOStopLossTriggeredMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for BSE FO stop-loss triggers, and the last flag of that group.
        /// </summary>
        public static bool OnBSEFOStopLossTriggeredNotificationMessage
        {
            get
            {
                return _onBSEFOStopLossTriggeredNotificationMessage;
            }
            set
            {
                _onBSEFOStopLossTriggeredNotificationMessage = value;
            }
        }
        /// <summary>
        /// Frozen order settings for BSE FO close this exchange segment. Like the other flags here,
        /// each is a plain stored bool with no validation.
        /// </summary>
        public static bool OnBSEFOFrozenOrdersEventBeep
        {
            // Returns _onBSEFOFrozenOrdersEventBeep. The event name is FrozenOrders, in the
            // plural, in both the property and the field, which matters when searching for it.
            get
            {
                return _onBSEFOFrozenOrdersEventBeep;
            }
            set
            {
                _onBSEFOFrozenOrdersEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for BSE FO frozen orders, held in
        /// _onBSEFOFrozenOrdersFlashMessage.
        /// </summary>
        public static bool OnBSEFOFrozenOrdersFlashMessage
        {
            get
            {
                return _onBSEFOFrozenOrdersFlashMessage;
            }
            set
            {
                _onBSEFOFrozenOrdersFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the frozen orders message box. Assigning it stores the bool
        /// and returns, and nothing else runs.
        /// </summary>
        public static bool OnBSEFOFrozenOrdersMessageBoxAutoClose
        {
            get
            {
                return _onBSEFOFrozenOrdersMessageBoxAutoClose;
            }
            set
            {
                _onBSEFOFrozenOrdersMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for BSE FO frozen orders. No member here combines it with the
        /// beep or flash flags, so callers read it on its own.
        /// </summary>
        public static bool OnBSEFOFrozenOrdersMessageBoxShow
        {
            get
            {
                return _onBSEFOFrozenOrdersMessageBoxShow;
            }
            set
            {
                _onBSEFOFrozenOrdersMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for BSE FO frozen orders, and the last BSE FO property in this
        /// region.
        /// </summary>
        public static bool OnBSEFOFrozenOrdersNotificationMessage
        {
            get
            {
                return _onBSEFOFrozenOrdersNotificationMessage;
            }
            set
            {
                _onBSEFOFrozenOrdersNotificationMessage = value;
            }
        }

        #endregion

        #region Preferences--CDNSE
        /// <summary>
        /// Order error settings for CDNSE. The public names here drop the word "Event" for the
        /// flash, message box and notification flags. The backing fields keep it, as in
        /// _onCDNSEOrderErrorEventFlashMessage. Search by the field name when tracing where these
        /// values are stored.
        /// </summary>
        public static bool OnCDNSEOrderErrorEventBeep
        {
            // The beep flag is the one order error property whose name already includes Event, so
            // its property and field names match.
            get
            {
                return _onCDNSEOrderErrorEventBeep;
            }
            set
            {
                _onCDNSEOrderErrorEventBeep = value;
            }
        }
        public static bool OnCDNSEOrderErrorFlashMessage
        {
            get
            {
                // This reads _onCDNSEOrderErrorEventFlashMessage even though the property is named
                // OnCDNSEOrderErrorFlashMessage. A rename must keep the getter and setter pointing
                // at the same field.
                return _onCDNSEOrderErrorEventFlashMessage;
            }
            // Writes the same Event-named field that the getter reads, so a value set here reads
            // back unchanged through OnCDNSEOrderErrorFlashMessage.
            set
            {
                _onCDNSEOrderErrorEventFlashMessage = value;
            }
        }
        public static bool OnCDNSEOrderErrorMessageBoxAutoClose
        {
            get
            {
                // The property name and the field name differ by "Event" here too. Both accessors
                // must refer to the same field, or a stored value would not read back.
                return _onCDNSEOrderErrorEventMessageBoxAutoClose;
            }
            // Stores into _onCDNSEOrderErrorEventMessageBoxAutoClose, the same field the getter
            // above returns.
            set
            {
                _onCDNSEOrderErrorEventMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for CDNSE order errors. Its field is
        /// _onCDNSEOrderErrorEventMessageBoxShow, which a search for the property name alone will
        /// not find.
        /// </summary>
        public static bool OnCDNSEOrderErrorMessageBoxShow
        {
            get
            {
                return _onCDNSEOrderErrorEventMessageBoxShow;
            }
            set
            {
                _onCDNSEOrderErrorEventMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for CDNSE order errors, backed by
        /// _onCDNSEOrderErrorEventNotificationMessage. Example: setting this to true stores true in
        /// that field and leaves OnCDBSEOrderErrorNotificationMessage as it was.
        /// </summary>
        public static bool OnCDNSEOrderErrorNotificationMessage
        {
            get
            {
                return _onCDNSEOrderErrorEventNotificationMessage;
            }
            set
            {
                _onCDNSEOrderErrorEventNotificationMessage = value;
            }
        }
        /// <summary>
        /// Order confirmation settings for CDNSE. Unlike the order error group, these property
        /// names match their backing field names exactly.
        /// </summary>
        public static bool OnCDNSEOrderConfirmationEventBeep
        {
            // Returns _onCDNSEOrderConfirmationEventBeep. From here to the end of the CDNSE
            // region, property and field names line up word for word.
            get
            {
                return _onCDNSEOrderConfirmationEventBeep;
            }
            set
            {
                _onCDNSEOrderConfirmationEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for CDNSE order confirmations. It does not share storage with the
        /// CDNSE order error flash flag above, so the two can differ.
        /// </summary>
        public static bool OnCDNSEOrderConfirmationFlashMessage
        {
            get
            {
                return _onCDNSEOrderConfirmationFlashMessage;
            }
            set
            {
                _onCDNSEOrderConfirmationFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the CDNSE order confirmation message box, stored apart from
        /// the show flag that follows.
        /// </summary>
        public static bool OnCDNSEOrderConfirmationMessageBoxAutoClose
        {
            get
            {
                return _onCDNSEOrderConfirmationMessageBoxAutoClose;
            }
            set
            {
                _onCDNSEOrderConfirmationMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for CDNSE order confirmations. Assigning it never updates the
        /// beep, flash or notification flags of this group.
        /// </summary>
        public static bool OnCDNSEOrderConfirmationMessageBoxShow
        {
            get
            {
                return _onCDNSEOrderConfirmationMessageBoxShow;
            }
            set
            {
                _onCDNSEOrderConfirmationMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag, last in the CDNSE order confirmation group.
        /// </summary>
        public static bool OnCDNSEOrderConfirmationNotificationMessage
        {
            get
            {
                return _onCDNSEOrderConfirmationNotificationMessage;
            }
            set
            {
                _onCDNSEOrderConfirmationNotificationMessage = value;
            }
        }
        /// <summary>
        /// Trade confirmation settings for CDNSE. These are independent of the fully traded flags
        /// that follow.
        /// </summary>
        public static bool OnCDNSETradeConfirmationEventBeep
        {
            // The beep choice for CDNSE trade confirmations, read straight from
            // _onCDNSETradeConfirmationEventBeep.
            get
            {
                return _onCDNSETradeConfirmationEventBeep;
            }
            set
            {
                _onCDNSETradeConfirmationEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for CDNSE trade confirmations. It is independent of
        /// OnCDNSEFullyTradeConfirmationFlashMessage further down.
        /// </summary>
        public static bool OnCDNSETradeConfirmationFlashMessage
        {
            get
            {
                return _onCDNSETradeConfirmationFlashMessage;
            }
            set
            {
                _onCDNSETradeConfirmationFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the CDNSE trade confirmation message box. It keeps whatever
        /// was assigned, regardless of the show flag.
        /// </summary>
        public static bool OnCDNSETradeConfirmationMessageBoxAutoClose
        {
            get
            {
                return _onCDNSETradeConfirmationMessageBoxAutoClose;
            }
            set
            {
                _onCDNSETradeConfirmationMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for CDNSE trade confirmations.
        /// </summary>
        public static bool OnCDNSETradeConfirmationMessageBoxShow
        {
            get
            {
                return _onCDNSETradeConfirmationMessageBoxShow;
            }
            set
            {
                _onCDNSETradeConfirmationMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for CDNSE trade confirmations, the last of this group.
        /// </summary>
        public static bool OnCDNSETradeConfirmationNotificationMessage
        {
            get
            {
                return _onCDNSETradeConfirmationNotificationMessage;
            }
            set
            {
                _onCDNSETradeConfirmationNotificationMessage = value;
            }
        }
        /// <summary>
        /// Fully traded confirmation settings for CDNSE, kept apart from the partial trade flags
        /// above.
        /// </summary>
        public static bool OnCDNSEFullyTradeConfirmationEventBeep
        {
            // Reads _onCDNSEFullyTradeConfirmationEventBeep, not the trade confirmation beep field
            // above. The two differ only by the word Fully.
            get
            {
                return _onCDNSEFullyTradeConfirmationEventBeep;
            }
            set
            {
                _onCDNSEFullyTradeConfirmationEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for fully traded CDNSE orders.
        /// </summary>
        public static bool OnCDNSEFullyTradeConfirmationFlashMessage
        {
            get
            {
                return _onCDNSEFullyTradeConfirmationFlashMessage;
            }
            set
            {
                _onCDNSEFullyTradeConfirmationFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the fully traded CDNSE message box, with its own field
        /// _onCDNSEFullyTradeConfirmationMessageBoxAutoClose.
        /// </summary>
        public static bool OnCDNSEFullyTradeConfirmationMessageBoxAutoClose
        {
            get
            {
                return _onCDNSEFullyTradeConfirmationMessageBoxAutoClose;
            }
            set
            {
                _onCDNSEFullyTradeConfirmationMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for fully traded CDNSE orders.
        /// </summary>
        public static bool OnCDNSEFullyTradeConfirmationMessageBoxShow
        {
            get
            {
                return _onCDNSEFullyTradeConfirmationMessageBoxShow;
            }
            set
            {
                _onCDNSEFullyTradeConfirmationMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for fully traded CDNSE orders. The same event for CDBSE is held in
        /// a different field.
        /// </summary>
        public static bool OnCDNSEFullyTradeConfirmationNotificationMessage
        {
            get
            {
                return _onCDNSEFullyTradeConfirmationNotificationMessage;
            }
            set
            {
                _onCDNSEFullyTradeConfirmationNotificationMessage = value;
            }
        }
        /// <summary>
        /// Stop-loss trigger settings for CDNSE.
        /// </summary>
        public static bool OnCDNSEStopLossTriggeredEventBeep
        {
            // Returns _onCDNSEStopLossTriggeredEventBeep. It is a plain read, with no fallback to
            // the BSE FO or CDBSE stop-loss values.
            get
            {
                return _onCDNSEStopLossTriggeredEventBeep;
            }
            set
            {
                _onCDNSEStopLossTriggeredEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for CDNSE stop-loss triggers.
        /// </summary>
        public static bool OnCDNSEStopLossTriggeredFlashMessage
        {
            get
            {
                return _onCDNSEStopLossTriggeredFlashMessage;
            }
            set
            {
                _onCDNSEStopLossTriggeredFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the CDNSE stop-loss message box.
        /// </summary>
        public static bool OnCDNSEStopLossTriggeredMessageBoxAutoClose
        {
            get
            {
                return _onCDNSEStopLossTriggeredMessageBoxAutoClose;
            }
            set
            {
                _onCDNSEStopLossTriggeredMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for CDNSE stop-loss triggers, stored in
        /// _onCDNSEStopLossTriggeredMessageBoxShow.
        /// </summary>
        public static bool OnCDNSEStopLossTriggeredMessageBoxShow
        {
            get
            {
                return _onCDNSEStopLossTriggeredMessageBoxShow;
            }
            set
            {
                _onCDNSEStopLossTriggeredMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for CDNSE stop-loss triggers.
        /// </summary>
        public static bool OnCDNSEStopLossTriggeredNotificationMessage
        {
            get
            {
                return _onCDNSEStopLossTriggeredNotificationMessage;
            }
            set
            {
                _onCDNSEStopLossTriggeredNotificationMessage = value;
            }
        }
        /// <summary>
        /// Frozen order settings for CDNSE.
        /// </summary>
        public static bool OnCDNSEFrozenOrdersEventBeep
        {
            // Returns _onCDNSEFrozenOrdersEventBeep. Frozen orders is the last event group of the
            // CDNSE region.
            get
            {
                return _onCDNSEFrozenOrdersEventBeep;
            }
            set
            {
                _onCDNSEFrozenOrdersEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for CDNSE frozen orders.
        /// </summary>
        public static bool OnCDNSEFrozenOrdersFlashMessage
        {
            get
            {
                return _onCDNSEFrozenOrdersFlashMessage;
            }
            set
            {
                _onCDNSEFrozenOrdersFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the CDNSE frozen orders message box.
        /// </summary>
        public static bool OnCDNSEFrozenOrdersMessageBoxAutoClose
        {
            get
            {
                return _onCDNSEFrozenOrdersMessageBoxAutoClose;
            }
            set
            {
                _onCDNSEFrozenOrdersMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for CDNSE frozen orders.
        /// </summary>
        public static bool OnCDNSEFrozenOrdersMessageBoxShow
        {
            get
            {
                return _onCDNSEFrozenOrdersMessageBoxShow;
            }
            set
            {
                _onCDNSEFrozenOrdersMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for CDNSE frozen orders, the last CDNSE property.
        /// </summary>
        public static bool OnCDNSEFrozenOrdersNotificationMessage
        {
            get
            {
                return _onCDNSEFrozenOrdersNotificationMessage;
            }
            set
            {
                _onCDNSEFrozenOrdersNotificationMessage = value;
            }
        }
        #endregion

        #region Preferences--CDBSE
        /// <summary>
        /// Order error settings for CDBSE. The same naming gap applies as in CDNSE: the public
        /// names omit "Event", while the fields from the flash message flag onward include it.
        /// </summary>
        public static bool OnCDBSEOrderErrorEventBeep
        {
            // Returns _onCDBSEOrderErrorEventBeep. As in CDNSE, the beep is the one order error
            // flag whose property name and field name agree.
            get
            {
                return _onCDBSEOrderErrorEventBeep;
            }
            set
            {
                _onCDBSEOrderErrorEventBeep = value;
            }
        }
        public static bool OnCDBSEOrderErrorFlashMessage
        {
            get
            {
                // This reads _onCDBSEOrderErrorEventFlashMessage. Keep the getter and setter on
                // this same field.
                return _onCDBSEOrderErrorEventFlashMessage;
            }
            // Writes _onCDBSEOrderErrorEventFlashMessage, so a value stored through
            // OnCDBSEOrderErrorFlashMessage reads back from the getter above.
            set
            {
                _onCDBSEOrderErrorEventFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for CDBSE order errors. It maps to
        /// _onCDBSEOrderErrorEventMessageBoxAutoClose, with Event added to the name.
        /// </summary>
        public static bool OnCDBSEOrderErrorMessageBoxAutoClose
        {
            get
            {
                return _onCDBSEOrderErrorEventMessageBoxAutoClose;
            }
            set
            {
                _onCDBSEOrderErrorEventMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for CDBSE order errors, backed by
        /// _onCDBSEOrderErrorEventMessageBoxShow.
        /// </summary>
        public static bool OnCDBSEOrderErrorMessageBoxShow
        {
            get
            {
                return _onCDBSEOrderErrorEventMessageBoxShow;
            }
            set
            {
                _onCDBSEOrderErrorEventMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for CDBSE order errors, backed by
        /// _onCDBSEOrderErrorEventNotificationMessage. This is the last name-mismatched property of
        /// the CDBSE region.
        /// </summary>
        public static bool OnCDBSEOrderErrorNotificationMessage
        {
            get
            {
                return _onCDBSEOrderErrorEventNotificationMessage;
            }
            set
            {
                _onCDBSEOrderErrorEventNotificationMessage = value;
            }
        }
        /// <summary>
        /// Order confirmation settings for CDBSE, where the property names and field names match.
        /// </summary>
        public static bool OnCDBSEOrderConfirmationEventBeep
        {
            // Returns _onCDBSEOrderConfirmationEventBeep. It is kept apart from the CDNSE order
            // confirmation beep even though the two names differ by one letter.
            get
            {
                return _onCDBSEOrderConfirmationEventBeep;
            }
            set
            {
                _onCDBSEOrderConfirmationEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for CDBSE order confirmations.
        /// </summary>
        public static bool OnCDBSEOrderConfirmationFlashMessage
        {
            get
            {
                return _onCDBSEOrderConfirmationFlashMessage;
            }
            set
            {
                _onCDBSEOrderConfirmationFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the CDBSE order confirmation message box.
        /// </summary>
        public static bool OnCDBSEOrderConfirmationMessageBoxAutoClose
        {
            get
            {
                return _onCDBSEOrderConfirmationMessageBoxAutoClose;
            }
            set
            {
                _onCDBSEOrderConfirmationMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for CDBSE order confirmations.
        /// </summary>
        public static bool OnCDBSEOrderConfirmationMessageBoxShow
        {
            get
            {
                return _onCDBSEOrderConfirmationMessageBoxShow;
            }
            set
            {
                _onCDBSEOrderConfirmationMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for CDBSE order confirmations.
        /// </summary>
        public static bool OnCDBSEOrderConfirmationNotificationMessage
        {
            get
            {
                return _onCDBSEOrderConfirmationNotificationMessage;
            }
            set
            {
                _onCDBSEOrderConfirmationNotificationMessage = value;
            }
        }
        /// <summary>
        /// Trade confirmation settings for CDBSE.
        /// </summary>
        public static bool OnCDBSETradeConfirmationEventBeep
        {
            // The beep choice for CDBSE trade confirmations, read directly from its field.
            get
            {
                return _onCDBSETradeConfirmationEventBeep;
            }
            set
            {
                _onCDBSETradeConfirmationEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for CDBSE trade confirmations.
        /// </summary>
        public static bool OnCDBSETradeConfirmationFlashMessage
        {
            get
            {
                return _onCDBSETradeConfirmationFlashMessage;
            }
            set
            {
                _onCDBSETradeConfirmationFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the CDBSE trade confirmation message box.
        /// </summary>
        public static bool OnCDBSETradeConfirmationMessageBoxAutoClose
        {
            get
            {
                return _onCDBSETradeConfirmationMessageBoxAutoClose;
            }
            set
            {
                _onCDBSETradeConfirmationMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for CDBSE trade confirmations.
        /// </summary>
        public static bool OnCDBSETradeConfirmationMessageBoxShow
        {
            get
            {
                return _onCDBSETradeConfirmationMessageBoxShow;
            }
            set
            {
                _onCDBSETradeConfirmationMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for CDBSE trade confirmations.
        /// </summary>
        public static bool OnCDBSETradeConfirmationNotificationMessage
        {
            get
            {
                return _onCDBSETradeConfirmationNotificationMessage;
            }
            set
            {
                _onCDBSETradeConfirmationNotificationMessage = value;
            }
        }
        /// <summary>
        /// Fully traded confirmation settings for CDBSE.
        /// </summary>
        public static bool OnCDBSEFullyTradeConfirmationEventBeep
        {
            // Reads _onCDBSEFullyTradeConfirmationEventBeep, which is separate from the CDBSE
            // trade confirmation beep above.
            get
            {
                return _onCDBSEFullyTradeConfirmationEventBeep;
            }
            set
            {
                _onCDBSEFullyTradeConfirmationEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for fully traded CDBSE orders.
        /// </summary>
        public static bool OnCDBSEFullyTradeConfirmationFlashMessage
        {
            get
            {
                return _onCDBSEFullyTradeConfirmationFlashMessage;
            }
            set
            {
                _onCDBSEFullyTradeConfirmationFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the fully traded CDBSE message box.
        /// </summary>
        public static bool OnCDBSEFullyTradeConfirmationMessageBoxAutoClose
        {
            get
            {
                return _onCDBSEFullyTradeConfirmationMessageBoxAutoClose;
            }
            set
            {
                _onCDBSEFullyTradeConfirmationMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for fully traded CDBSE orders.
        /// </summary>
        public static bool OnCDBSEFullyTradeConfirmationMessageBoxShow
        {
            get
            {
                return _onCDBSEFullyTradeConfirmationMessageBoxShow;
            }
            set
            {
                _onCDBSEFullyTradeConfirmationMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for fully traded CDBSE orders.
        /// </summary>
        public static bool OnCDBSEFullyTradeConfirmationNotificationMessage
        {
            get
            {
                return _onCDBSEFullyTradeConfirmationNotificationMessage;
            }
            set
            {
                _onCDBSEFullyTradeConfirmationNotificationMessage = value;
            }
        }
        /// <summary>
        /// Stop-loss trigger settings for CDBSE.
        /// </summary>
        public static bool OnCDBSEStopLossTriggeredEventBeep
        {
            // Returns _onCDBSEStopLossTriggeredEventBeep. Like every getter in this file, it reads
            // a single field.
            get
            {
                return _onCDBSEStopLossTriggeredEventBeep;
            }
            set
            {
                _onCDBSEStopLossTriggeredEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for CDBSE stop-loss triggers.
        /// </summary>
        public static bool OnCDBSEStopLossTriggeredFlashMessage
        {
            get
            {
                return _onCDBSEStopLossTriggeredFlashMessage;
            }
            set
            {
                _onCDBSEStopLossTriggeredFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the CDBSE stop-loss message box.
        /// </summary>
        public static bool OnCDBSEStopLossTriggeredMessageBoxAutoClose
        {
            get
            {
                return _onCDBSEStopLossTriggeredMessageBoxAutoClose;
            }
            set
            {
                _onCDBSEStopLossTriggeredMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for CDBSE stop-loss triggers.
        /// </summary>
        public static bool OnCDBSEStopLossTriggeredMessageBoxShow
        {
            get
            {
                return _onCDBSEStopLossTriggeredMessageBoxShow;
            }
            set
            {
                _onCDBSEStopLossTriggeredMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for CDBSE stop-loss triggers.
        /// </summary>
        public static bool OnCDBSEStopLossTriggeredNotificationMessage
        {
            get
            {
                return _onCDBSEStopLossTriggeredNotificationMessage;
            }
            set
            {
                _onCDBSEStopLossTriggeredNotificationMessage = value;
            }
        }
        /// <summary>
        /// Frozen order settings for CDBSE.
        /// </summary>
        public static bool OnCDBSEFrozenOrdersEventBeep
        {
            // Returns _onCDBSEFrozenOrdersEventBeep, the first of the CDBSE frozen orders flags.
            get
            {
                return _onCDBSEFrozenOrdersEventBeep;
            }
            set
            {
                _onCDBSEFrozenOrdersEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for CDBSE frozen orders.
        /// </summary>
        public static bool OnCDBSEFrozenOrdersFlashMessage
        {
            get
            {
                return _onCDBSEFrozenOrdersFlashMessage;
            }
            set
            {
                _onCDBSEFrozenOrdersFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the CDBSE frozen orders message box.
        /// </summary>
        public static bool OnCDBSEFrozenOrdersMessageBoxAutoClose
        {
            get
            {
                return _onCDBSEFrozenOrdersMessageBoxAutoClose;
            }
            set
            {
                _onCDBSEFrozenOrdersMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for CDBSE frozen orders.
        /// </summary>
        public static bool OnCDBSEFrozenOrdersMessageBoxShow
        {
            get
            {
                return _onCDBSEFrozenOrdersMessageBoxShow;
            }
            set
            {
                _onCDBSEFrozenOrdersMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for CDBSE frozen orders, the last property of the CDBSE region.
        /// </summary>
        public static bool OnCDBSEFrozenOrdersNotificationMessage
        {
            get
            {
                return _onCDBSEFrozenOrdersNotificationMessage;
            }
            set
            {
                _onCDBSEFrozenOrdersNotificationMessage = value;
            }
        }
        #endregion

        #region Preferences--MCX OrderErrors

        /// <summary>
        /// Order error settings for MCX. Only the beep flag's field matches its property name. The
        /// other four fields carry an extra "Event", as in _onMCXOrderErrorEventFlashMessage.
        /// </summary>
        public static bool OnMCXOrderErrorEventBeep
        {
            // Returns _onMCXOrderErrorEventBeep, whose name matches the property. The four
            // properties after it do not match their fields.
            get
            {
                return _onMCXOrderErrorEventBeep;
            }
            set
            {
                _onMCXOrderErrorEventBeep = value;
            }
        }
        public static bool OnMCXOrderErrorFlashMessage
        {
            get
            {
                // This reads the "Event"-named field. The setter below must write the same one.
                return _onMCXOrderErrorEventFlashMessage;
            }
            // Writes _onMCXOrderErrorEventFlashMessage, the same field the getter above returns.
            set
            {
                _onMCXOrderErrorEventFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for MCX order errors, backed by
        /// _onMCXOrderErrorEventMessageBoxAutoClose.
        /// </summary>
        public static bool OnMCXOrderErrorMessageBoxAutoClose
        {
            get
            {
                return _onMCXOrderErrorEventMessageBoxAutoClose;
            }
            set
            {
                _onMCXOrderErrorEventMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for MCX order errors, backed by
        /// _onMCXOrderErrorEventMessageBoxShow.
        /// </summary>
        public static bool OnMCXOrderErrorMessageBoxShow
        {
            get
            {
                return _onMCXOrderErrorEventMessageBoxShow;
            }
            set
            {
                _onMCXOrderErrorEventMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for MCX order errors, backed by
        /// _onMCXOrderErrorEventNotificationMessage. MCX order errors sit in their own region,
        /// apart from the MCX confirmation groups.
        /// </summary>
        public static bool OnMCXOrderErrorNotificationMessage
        {
            get
            {
                return _onMCXOrderErrorEventNotificationMessage;
            }
            set
            {
                _onMCXOrderErrorEventNotificationMessage = value;
            }
        }
        #endregion

        #region Preferences--MCX Order Confirmations

        /// <summary>
        /// Order confirmation settings for MCX, where the names map one-to-one onto their fields.
        /// </summary>
        public static bool OnMCXOrderConfirmationEventBeep
        {
            // Returns _onMCXOrderConfirmationEventBeep. The MCXSX order confirmation beep is a
            // different property and field despite the shared MCX prefix.
            get
            {
                return _onMCXOrderConfirmationEventBeep;
            }
            set
            {
                _onMCXOrderConfirmationEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for MCX order confirmations.
        /// </summary>
        public static bool OnMCXOrderConfirmationFlashMessage
        {
            get
            {
                return _onMCXOrderConfirmationFlashMessage;
            }
            set
            {
                _onMCXOrderConfirmationFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the MCX order confirmation message box.
        /// </summary>
        public static bool OnMCXOrderConfirmationMessageBoxAutoClose
        {
            get
            {
                return _onMCXOrderConfirmationMessageBoxAutoClose;
            }
            set
            {
                _onMCXOrderConfirmationMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for MCX order confirmations.
        /// </summary>
        public static bool OnMCXOrderConfirmationMessageBoxShow
        {
            get
            {
                return _onMCXOrderConfirmationMessageBoxShow;
            }
            set
            {
                _onMCXOrderConfirmationMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for MCX order confirmations.
        /// </summary>
        public static bool OnMCXOrderConfirmationNotificationMessage
        {
            get
            {
                return _onMCXOrderConfirmationNotificationMessage;
            }
            set
            {
                _onMCXOrderConfirmationNotificationMessage = value;
            }
        }
        #endregion

        #region Preferences--MCX Trade Confirmations

        /// <summary>
        /// Trade confirmation settings for MCX, covering partially traded orders. The fully traded
        /// set starts further down within the same region.
        /// </summary>
        public static bool OnMCXTradeConfirmationEventBeep
        {
            // The beep choice for MCX trade confirmations, read from
            // _onMCXTradeConfirmationEventBeep.
            get
            {
                return _onMCXTradeConfirmationEventBeep;
            }
            set
            {
                _onMCXTradeConfirmationEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for MCX trade confirmations.
        /// </summary>
        public static bool OnMCXTradeConfirmationFlashMessage
        {
            get
            {
                return _onMCXTradeConfirmationFlashMessage;
            }
            set
            {
                _onMCXTradeConfirmationFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the MCX trade confirmation message box.
        /// </summary>
        public static bool OnMCXTradeConfirmationMessageBoxAutoClose
        {
            get
            {
                return _onMCXTradeConfirmationMessageBoxAutoClose;
            }
            set
            {
                _onMCXTradeConfirmationMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for MCX trade confirmations.
        /// </summary>
        public static bool OnMCXTradeConfirmationMessageBoxShow
        {
            get
            {
                return _onMCXTradeConfirmationMessageBoxShow;
            }
            set
            {
                _onMCXTradeConfirmationMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for MCX trade confirmations.
        /// </summary>
        public static bool OnMCXTradeConfirmationNotificationMessage
        {
            get
            {
                return _onMCXTradeConfirmationNotificationMessage;
            }
            set
            {
                _onMCXTradeConfirmationNotificationMessage = value;
            }
        }
        /// <summary>
        /// Fully traded confirmation settings for MCX. These are separate flags from the trade
        /// confirmation set just above.
        /// </summary>
        public static bool OnMCXFullyTradeConfirmationEventBeep
        {
            // Reads _onMCXFullyTradeConfirmationEventBeep. A search for MCXFully also matches the
            // MCXSX region only if the letters line up, and here they do not, because the MCXSX
            // names read MCXSXFully.
            get
            {
                return _onMCXFullyTradeConfirmationEventBeep;
            }
            set
            {
                _onMCXFullyTradeConfirmationEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for fully traded MCX orders.
        /// </summary>
        public static bool OnMCXFullyTradeConfirmationFlashMessage
        {
            get
            {
                return _onMCXFullyTradeConfirmationFlashMessage;
            }
            set
            {
                _onMCXFullyTradeConfirmationFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the fully traded MCX message box.
        /// </summary>
        public static bool OnMCXFullyTradeConfirmationMessageBoxAutoClose
        {
            get
            {
                return _onMCXFullyTradeConfirmationMessageBoxAutoClose;
            }
            set
            {
                _onMCXFullyTradeConfirmationMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for fully traded MCX orders.
        /// </summary>
        public static bool OnMCXFullyTradeConfirmationMessageBoxShow
        {
            get
            {
                return _onMCXFullyTradeConfirmationMessageBoxShow;
            }
            set
            {
                _onMCXFullyTradeConfirmationMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for fully traded MCX orders, the last property of the MCX trade
        /// confirmations region.
        /// </summary>
        public static bool OnMCXFullyTradeConfirmationNotificationMessage
        {
            get
            {
                return _onMCXFullyTradeConfirmationNotificationMessage;
            }
            set
            {
                _onMCXFullyTradeConfirmationNotificationMessage = value;
            }
        }
        #endregion

        #region Preferences--MCX Stop Loss Triggered

        /// <summary>
        /// Stop-loss trigger settings for MCX.
        /// </summary>
        public static bool OnMCXStopLossTriggeredEventBeep
        {
            // Returns _onMCXStopLossTriggeredEventBeep. MCX stop-loss flags have a region of their
            // own.
            get
            {
                return _onMCXStopLossTriggeredEventBeep;
            }
            set
            {
                _onMCXStopLossTriggeredEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for MCX stop-loss triggers.
        /// </summary>
        public static bool OnMCXStopLossTriggeredFlashMessage
        {
            get
            {
                return _onMCXStopLossTriggeredFlashMessage;
            }
            set
            {
                _onMCXStopLossTriggeredFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the MCX stop-loss message box.
        /// </summary>
        public static bool OnMCXStopLossTriggeredMessageBoxAutoClose
        {
            get
            {
                return _onMCXStopLossTriggeredMessageBoxAutoClose;
            }
            set
            {
                _onMCXStopLossTriggeredMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for MCX stop-loss triggers.
        /// </summary>
        public static bool OnMCXStopLossTriggeredMessageBoxShow
        {
            get
            {
                return _onMCXStopLossTriggeredMessageBoxShow;
            }
            set
            {
                _onMCXStopLossTriggeredMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for MCX stop-loss triggers.
        /// </summary>
        public static bool OnMCXStopLossTriggeredNotificationMessage
        {
            get
            {
                return _onMCXStopLossTriggeredNotificationMessage;
            }
            set
            {
                _onMCXStopLossTriggeredNotificationMessage = value;
            }
        }
        #endregion

        #region Preferences--MCX Frozen Orders Condition

        /// <summary>
        /// Frozen order settings for MCX.
        /// </summary>
        public static bool OnMCXFrozenOrdersEventBeep
        {
            // Returns _onMCXFrozenOrdersEventBeep, the first flag of the MCX frozen orders region.
            get
            {
                return _onMCXFrozenOrdersEventBeep;
            }
            set
            {
                _onMCXFrozenOrdersEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for MCX frozen orders.
        /// </summary>
        public static bool OnMCXFrozenOrdersFlashMessage
        {
            get
            {
                return _onMCXFrozenOrdersFlashMessage;
            }
            set
            {
                _onMCXFrozenOrdersFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the MCX frozen orders message box.
        /// </summary>
        public static bool OnMCXFrozenOrdersMessageBoxAutoClose
        {
            get
            {
                return _onMCXFrozenOrdersMessageBoxAutoClose;
            }
            set
            {
                _onMCXFrozenOrdersMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for MCX frozen orders.
        /// </summary>
        public static bool OnMCXFrozenOrdersMessageBoxShow
        {
            get
            {
                return _onMCXFrozenOrdersMessageBoxShow;
            }
            set
            {
                _onMCXFrozenOrdersMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for MCX frozen orders, the last MCX property.
        /// </summary>
        public static bool OnMCXFrozenOrdersNotificationMessage
        {
            get
            {
                return _onMCXFrozenOrdersNotificationMessage;
            }
            set
            {
                _onMCXFrozenOrdersNotificationMessage = value;
            }
        }
        #endregion

        #region Preferences--MCXSX Order Errors

        /// <summary>
        /// Order error settings for MCXSX. As with the other order error groups, the flash, message
        /// box and notification properties map to fields whose names include "Event".
        /// </summary>
        public static bool OnMCXSXOrderErrorEventBeep
        {
            // Returns _onMCXSXOrderErrorEventBeep. The MCXSX prefix keeps this apart from the MCX
            // order error beep, and each has its own field.
            get
            {
                return _onMCXSXOrderErrorEventBeep;
            }
            set
            {
                _onMCXSXOrderErrorEventBeep = value;
            }
        }
        public static bool OnMCXSXOrderErrorFlashMessage
        {
            get
            {
                // This reads _onMCXSXOrderErrorEventFlashMessage. A rename must keep both
                // accessors on that field.
                return _onMCXSXOrderErrorEventFlashMessage;
            }
            // Writes _onMCXSXOrderErrorEventFlashMessage, which is what the getter above reads
            // back.
            set
            {
                _onMCXSXOrderErrorEventFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for MCXSX order errors, backed by
        /// _onMCXSXOrderErrorEventMessageBoxAutoClose.
        /// </summary>
        public static bool OnMCXSXOrderErrorMessageBoxAutoClose
        {
            get
            {
                return _onMCXSXOrderErrorEventMessageBoxAutoClose;
            }
            set
            {
                _onMCXSXOrderErrorEventMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for MCXSX order errors, backed by
        /// _onMCXSXOrderErrorEventMessageBoxShow.
        /// </summary>
        public static bool OnMCXSXOrderErrorMessageBoxShow
        {
            get
            {
                return _onMCXSXOrderErrorEventMessageBoxShow;
            }
            set
            {
                _onMCXSXOrderErrorEventMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for MCXSX order errors, backed by
        /// _onMCXSXOrderErrorEventNotificationMessage.
        /// </summary>
        public static bool OnMCXSXOrderErrorNotificationMessage
        {
            get
            {
                return _onMCXSXOrderErrorEventNotificationMessage;
            }
            set
            {
                _onMCXSXOrderErrorEventNotificationMessage = value;
            }
        }
        #endregion

        #region Preferences--MCXSX Order Confirmations 

        /// <summary>
        /// Order confirmation settings for MCXSX.
        /// </summary>
        public static bool OnMCXSXOrderConfirmationEventBeep
        {
            // Returns _onMCXSXOrderConfirmationEventBeep. From here on, MCXSX property and field
            // names match exactly.
            get
            {
                return _onMCXSXOrderConfirmationEventBeep;
            }
            set
            {
                _onMCXSXOrderConfirmationEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for MCXSX order confirmations.
        /// </summary>
        public static bool OnMCXSXOrderConfirmationFlashMessage
        {
            get
            {
                return _onMCXSXOrderConfirmationFlashMessage;
            }
            set
            {
                _onMCXSXOrderConfirmationFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the MCXSX order confirmation message box.
        /// </summary>
        public static bool OnMCXSXOrderConfirmationMessageBoxAutoClose
        {
            get
            {
                return _onMCXSXOrderConfirmationMessageBoxAutoClose;
            }
            set
            {
                _onMCXSXOrderConfirmationMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for MCXSX order confirmations.
        /// </summary>
        public static bool OnMCXSXOrderConfirmationMessageBoxShow
        {
            get
            {
                return _onMCXSXOrderConfirmationMessageBoxShow;
            }
            set
            {
                _onMCXSXOrderConfirmationMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for MCXSX order confirmations.
        /// </summary>
        public static bool OnMCXSXOrderConfirmationNotificationMessage
        {
            get
            {
                return _onMCXSXOrderConfirmationNotificationMessage;
            }
            set
            {
                _onMCXSXOrderConfirmationNotificationMessage = value;
            }
        }
        #endregion

        #region Preferences--MCXSX Trade Confirmation 

        /// <summary>
        /// Trade confirmation settings for MCXSX, covering partial trades.
        /// </summary>
        public static bool OnMCXSXTradeConfirmationEventBeep
        {
            // The beep choice for MCXSX trade confirmations, read from
            // _onMCXSXTradeConfirmationEventBeep.
            get
            {
                return _onMCXSXTradeConfirmationEventBeep;
            }
            set
            {
                _onMCXSXTradeConfirmationEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for MCXSX trade confirmations.
        /// </summary>
        public static bool OnMCXSXTradeConfirmationFlashMessage
        {
            get
            {
                return _onMCXSXTradeConfirmationFlashMessage;
            }
            set
            {
                _onMCXSXTradeConfirmationFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the MCXSX trade confirmation message box.
        /// </summary>
        public static bool OnMCXSXTradeConfirmationMessageBoxAutoClose
        {
            get
            {
                return _onMCXSXTradeConfirmationMessageBoxAutoClose;
            }
            set
            {
                _onMCXSXTradeConfirmationMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for MCXSX trade confirmations.
        /// </summary>
        public static bool OnMCXSXTradeConfirmationMessageBoxShow
        {
            get
            {
                return _onMCXSXTradeConfirmationMessageBoxShow;
            }
            set
            {
                _onMCXSXTradeConfirmationMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The notification flag for MCXSX trade confirmations.
        /// </summary>
        public static bool OnMCXSXTradeConfirmationNotificationMessage
        {
            get
            {
                return _onMCXSXTradeConfirmationNotificationMessage;
            }
            set
            {
                _onMCXSXTradeConfirmationNotificationMessage = value;
            }
        }
        /// <summary>
        /// Fully traded confirmation settings for MCXSX. They are stored independently of the trade
        /// confirmation flags above.
        /// </summary>
        public static bool OnMCXSXFullyTradeConfirmationEventBeep
        {
            // Reads _onMCXSXFullyTradeConfirmationEventBeep. Fully traded MCXSX flags share the
            // trade confirmation region but not its fields.
            get
            {
                return _onMCXSXFullyTradeConfirmationEventBeep;
            }
            set
            {
                _onMCXSXFullyTradeConfirmationEventBeep = value;
            }
        }
        /// <summary>
        /// The flash message flag for fully traded MCXSX orders.
        /// </summary>
        public static bool OnMCXSXFullyTradeConfirmationFlashMessage
        {
            get
            {
                return _onMCXSXFullyTradeConfirmationFlashMessage;
            }
            set
            {
                _onMCXSXFullyTradeConfirmationFlashMessage = value;
            }
        }
        /// <summary>
        /// The auto-close choice for the fully traded MCXSX message box.
        /// </summary>
        public static bool OnMCXSXFullyTradeConfirmationMessageBoxAutoClose
        {
            get
            {
                return _onMCXSXFullyTradeConfirmationMessageBoxAutoClose;
            }
            set
            {
                _onMCXSXFullyTradeConfirmationMessageBoxAutoClose = value;
            }
        }
        /// <summary>
        /// The message box show flag for fully traded MCXSX orders.
        /// </summary>
        public static bool OnMCXSXFullyTradeConfirmationMessageBoxShow
        {
            get
            {
                return _onMCXSXFullyTradeConfirmationMessageBoxShow;
            }
            set
            {
                _onMCXSXFullyTradeConfirmationMessageBoxShow = value;
            }
        }
        /// <summary>
        /// The last property in this file, the notification flag for fully traded MCXSX orders.
        /// Like all the others, it is a direct read and write of one static field.
        /// </summary>
        public static bool OnMCXSXFullyTradeConfirmationNotificationMessage
        {
            get
            {
                return _onMCXSXFullyTradeConfirmationNotificationMessage;
            }
            set
            {
                _onMCXSXFullyTradeConfirmationNotificationMessage = value;
            }
        }
        #endregion


    }
}
