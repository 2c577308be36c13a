/*
 * Static properties here read and write the controller's static backing fields. Those fields hold
 * the per-segment banned-security alert switches, the shared preference DataTables, and bool flags
 * that choose how order, trade, stop-loss, frozen-order, surveillance, market-status and
 * server-message events are reported. Each getter returns its field and each setter writes it,
 * with no copy, validation, lock or notification, so every reader in the process sees the last
 * value written. Flags are grouped by segment prefix (none, NSE, NSEFO, BSE, BSEFO) and by event,
 * and no two accessors share a field. Several property names differ from their fields, so find the
 * field by reading the accessor.
 */
namespace EltaDor.Framework.Controllers
{
    using System.Data;

    public static partial class PreferencesController
    {
        #region Properties

        /// <summary>
        /// Alerts for banned securities are switched per exchange segment, so each segment's switch
        /// is read and written on its own. Setting one never changes the other two. The setter
        /// stores the value as given, with no validation and no change event. Code that needs to
        /// react to a toggle must read the property again; it is not notified.
        /// </summary>
        public static bool IsAlertBanScrip_ForCOMNSE
        {
            get
            {
                // The field is named here without the class prefix that the neighbouring accessors
                // use. Inside this class both forms reach the same static field, so the difference
                // has no effect.
                return _isAlertBanScrip_ForCOMNSE;
            }
            // Writing the value the field already holds just stores it again. Nothing compares the
            // old and new values, so a repeated write cannot be told apart from a real toggle.
            set
            {
                _isAlertBanScrip_ForCOMNSE = value;
            }
        }

        /// <summary>
        /// This is the BSE segment's banned-security alert switch. It is independent of the NSE and
        /// NCDEX switches. Like every member here it is static, so one value is shared by the whole
        /// process.
        /// </summary>
        public static bool IsAlertBanScrip_ForCOMBSE
        {
            // A read returns only the BSE switch. Code that should alert when any segment has the
            // switch on must read all three switches and combine them itself.
            get { return PreferencesController._isAlertBanScrip_ForCOMBSE; }
            set { PreferencesController._isAlertBanScrip_ForCOMBSE = value; }
        }

        /// <summary>
        /// This is the NCDEX banned-security alert switch. It is a plain pass-through to its
        /// backing field, so the last writer wins. No lock is taken, so writes from another thread
        /// are not coordinated with readers.
        /// </summary>
        public static bool IsAlertBanScrip_ForNCDEX
        {
            // The NCDEX order preference loaders in this class assign this same field directly. A
            // value set through this property is replaced by the next load whose table or row
            // carries an IsAlertBanScrip entry.
            get { return PreferencesController._isAlertBanScrip_ForNCDEX; }
            set { PreferencesController._isAlertBanScrip_ForNCDEX = value; }
        }

        /// <summary>
        /// The setter stores the DataTable reference itself, not a copy. Every caller that reads
        /// this property then works on the same table, and row edits made through one reference are
        /// seen by all. A null is accepted and stored as is, so readers should handle a missing
        /// table.
        /// </summary>
        public static DataTable GeneralPreferencesTable
        {
            get { return PreferencesController._generalPreferencesTable; }
            // Assigning a new table leaves the old instance untouched. Rows in the old table keep
            // their values but can no longer be reached through this property.
            set { PreferencesController._generalPreferencesTable = value; }
        }

        /// <summary>
        /// The public name differs from the backing field, which is _eventPreferencesDetailTable.
        /// Search for both names when renaming. As with the other tables, the reference is shared
        /// rather than copied, and null is stored without a check.
        /// </summary>
        public static DataTable EventPreferencesTable
        {
            get
            {
                // The getter returns _eventPreferencesDetailTable as it is, including null if
                // nothing has been assigned to that field.
                return _eventPreferencesDetailTable;
            }
            set
            {
                // The assignment replaces the reference for every later read. No event or callback
                // tells existing readers that the table changed.
                _eventPreferencesDetailTable = value;
            }
        }

        /// <summary>
        /// The detail table for other preferences is held by reference. Replacing it through the
        /// setter swaps the instance for every later reader. Anyone who kept the old instance keeps
        /// seeing the old rows.
        /// </summary>
        public static DataTable OtherPreferencesDetailTable
        {
            get
            {
                // No copy is made on read, so edits to the returned table's rows change the stored
                // table for every other reader.
                return _otherPreferencesDetailTable;
            }
            set
            {
                _otherPreferencesDetailTable = value;
            }
        }

        /// <summary>
        /// The workspace preferences table is stored exactly as assigned. No schema or column check
        /// happens here, so the shape of the table is whatever the assigning code gives it.
        /// </summary>
        public static DataTable WorkSpacePreferencesTable
        {
            get
            {
                return _workSpacePreferencesTable;
            }
            set
            {
                // The value is kept without checking its columns. A reader that expects particular
                // columns must check for them itself, or indexing a missing column will throw.
                _workSpacePreferencesTable = value;
            }
        }

        /// <summary>
        /// The order preferences table follows the same rules as the other tables: a shared
        /// reference, no copy, and null allowed.
        /// </summary>
        public static DataTable OrderPreferencesTable
        {
            // PopulateOrderPreferences_NCDEX rewrites "true" or "false" IsAlertBanScrip values to
            // "1" or "0" in the table it is given. If that table is the one held here, every
            // reader of this property sees the rewritten values.
            get { return PreferencesController._orderPreferencesTable; }
            // Setting a new table does not reload any preference fields. Only the loaders copy
            // values out of a table into fields.
            set { PreferencesController._orderPreferencesTable = value; }
        }

        /// <summary>
        /// The flags from here on use no exchange prefix and cover four reactions per event: beep,
        /// flash message, message box and play sound. Each flag is a separate bool, so any mix may
        /// be on at once, including all off.
        /// </summary>
        public static bool OnOrderErrorEventBeep
        {
            // Property and field names here match apart from the underscore and case. Beep is the
            // first of the four unprefixed order-error reactions.
            get { return PreferencesController._onOrderErrorEventBeep; }
            // The flags in a group are written separately. When several are changed one after
            // another, a reader on another thread can see a mix of new and old values, because no
            // lock ties them together.
            set { PreferencesController._onOrderErrorEventBeep = value; }
        }

        /// <summary>
        /// This property is named OnOrderErrorFlashMessage, but its backing field is
        /// _onOrderErrorEventFlashMessage. The same "Event" infix appears in the fields behind the
        /// other order-error properties. Match fields by reading the getter, not by guessing from
        /// the property name.
        /// </summary>
        public static bool OnOrderErrorFlashMessage
        {
            get { return PreferencesController._onOrderErrorEventFlashMessage; }
            set { PreferencesController._onOrderErrorEventFlashMessage = value; }
        }

        /// <summary>
        /// This message box flag reads _onOrderErrorEventMessageBox. It is a separate field from
        /// the NSE, NSEFO, BSE and BSEFO message box flags, so setting it changes none of those.
        /// </summary>
        public static bool OnOrderErrorMessageBox
        {
            // The unprefixed group keeps a single message box flag rather than the separate show
            // and auto-close pair used by the segment groups.
            get { return PreferencesController._onOrderErrorEventMessageBox; }
            set { PreferencesController._onOrderErrorEventMessageBox = value; }
        }

        /// <summary>
        /// The order-error play-sound flag is backed by _onOrderErrorEventPlaySound. It is stored
        /// apart from the beep flag, so both may be true at once, and any choice between beep and
        /// sound is left to the reader.
        /// </summary>
        public static bool OnOrderErrorPlaySound
        {
            get { return PreferencesController._onOrderErrorEventPlaySound; }
            set { PreferencesController._onOrderErrorEventPlaySound = value; }
        }

        /// <summary>
        /// The unprefixed order confirmation group starts here. Only the beep field keeps the
        /// "Event" infix, and the flash, message box and sound fields of this group have none,
        /// unlike the order-error fields.
        /// </summary>
        public static bool OnOrderConfirmationEventBeep
        {
            get { return PreferencesController._onOrderConfirmationEventBeep; }
            set { PreferencesController._onOrderConfirmationEventBeep = value; }
        }

        public static bool OnOrderConfirmationFlashMessage
        {
            // The field is _onOrderConfirmationFlashMessage. Its name matches the property apart
            // from the underscore and case.
            get { return PreferencesController._onOrderConfirmationFlashMessage; }
            set { PreferencesController._onOrderConfirmationFlashMessage = value; }
        }

        public static bool OnOrderConfirmationMessageBox
        {
            // This flag is independent of the order-error message box flag, so confirmations and
            // errors can be given different reactions.
            get { return PreferencesController._onOrderConfirmationMessageBox; }
            set { PreferencesController._onOrderConfirmationMessageBox = value; }
        }

        public static bool OnOrderConfirmationPlaySound
        {
            // The sound flag for order confirmations has its own field, so turning sound off for
            // errors leaves confirmations unchanged.
            get { return PreferencesController._onOrderConfirmationPlaySound; }
            set { PreferencesController._onOrderConfirmationPlaySound = value; }
        }

        /// <summary>
        /// The trade confirmation group uses the same four reactions and naming as order
        /// confirmations but separate fields, so order and trade confirmations are configured
        /// apart.
        /// </summary>
        public static bool OnTradeConfirmationEventBeep
        {
            get { return PreferencesController._onTradeConfirmationEventBeep; }
            set { PreferencesController._onTradeConfirmationEventBeep = value; }
        }

        public static bool OnTradeConfirmationFlashMessage
        {
            get { return PreferencesController._onTradeConfirmationFlashMessage; }
            set { PreferencesController._onTradeConfirmationFlashMessage = value; }
        }

        public static bool OnTradeConfirmationMessageBox
        {
            // The trade confirmation message box flag. Setting it does not touch the order
            // confirmation or fully-traded message box flags.
            get { return PreferencesController._onTradeConfirmationMessageBox; }
            set { PreferencesController._onTradeConfirmationMessageBox = value; }
        }

        public static bool OnTradeConfirmationPlaySound
        {
            // As in the other unprefixed groups, the sound flag sits next to the beep flag with no
            // rule between them.
            get { return PreferencesController._onTradeConfirmationPlaySound; }
            set { PreferencesController._onTradeConfirmationPlaySound = value; }
        }

        /// <summary>
        /// The fully-traded confirmation group has beep, flash message and message box flags.
        /// </summary>
        public static bool OnFullyTradeConfirmationEventBeep
        {
            get { return PreferencesController._onFullyTradeConfirmationEventBeep; }
            set { PreferencesController._onFullyTradeConfirmationEventBeep = value; }
        }

        public static bool OnFullyTradeConfirmationFlashMessage
        {
            get { return PreferencesController._onFullyTradeConfirmationFlashMessage; }
            set { PreferencesController._onFullyTradeConfirmationFlashMessage = value; }
        }

        /// <summary>
        /// The fully-traded message box flag is separate from the trade confirmation message box
        /// flag, so a fill and its completion can be reported differently.
        /// </summary>
        public static bool OnFullyTradeConfirmationMessageBox
        {
            get { return PreferencesController._onFullyTradeConfirmationMessageBox; }
            set { PreferencesController._onFullyTradeConfirmationMessageBox = value; }
        }

        /// <summary>
        /// The stop-loss triggered group has four reactions. Property and field names match apart
        /// from the underscore and case.
        /// </summary>
        public static bool OnStopLossTriggeredEventBeep
        {
            get { return PreferencesController._onStopLossTriggeredEventBeep; }
            set { PreferencesController._onStopLossTriggeredEventBeep = value; }
        }

        public static bool OnStopLossTriggeredFlashMessage
        {
            get { return PreferencesController._onStopLossTriggeredFlashMessage; }
            set { PreferencesController._onStopLossTriggeredFlashMessage = value; }
        }

        public static bool OnStopLossTriggeredMessageBox
        {
            get { return PreferencesController._onStopLossTriggeredMessageBox; }
            set { PreferencesController._onStopLossTriggeredMessageBox = value; }
        }

        /// <summary>
        /// The stop-loss play-sound flag, backed by _onStopLossTriggeredPlaySound.
        /// </summary>
        public static bool OnStopLossTriggeredPlaySound
        {
            get { return PreferencesController._onStopLossTriggeredPlaySound; }
            set { PreferencesController._onStopLossTriggeredPlaySound = value; }
        }

        /// <summary>
        /// The frozen orders group follows the same four-reaction layout, with names that match
        /// between property and field.
        /// </summary>
        public static bool OnFrozenOrdersEventBeep
        {
            get { return PreferencesController._onFrozenOrdersEventBeep; }
            set { PreferencesController._onFrozenOrdersEventBeep = value; }
        }

        public static bool OnFrozenOrdersFlashMessage
        {
            get { return PreferencesController._onFrozenOrdersFlashMessage; }
            set { PreferencesController._onFrozenOrdersFlashMessage = value; }
        }

        public static bool OnFrozenOrdersMessageBox
        {
            get { return PreferencesController._onFrozenOrdersMessageBox; }
            set { PreferencesController._onFrozenOrdersMessageBox = value; }
        }

        /// <summary>
        /// The play-sound flag for frozen orders, stored apart from its beep flag.
        /// </summary>
        public static bool OnFrozenOrdersPlaySound
        {
            get { return PreferencesController._onFrozenOrdersPlaySound; }
            set { PreferencesController._onFrozenOrdersPlaySound = value; }
        }

        /// <summary>
        /// The surveillance alert flags keep the spelling "Surveiilance" in both the property names
        /// and the field names. Any code that looks these up by name must use that exact spelling.
        /// </summary>
        public static bool OnSurveiilanceAlertEventBeep
        {
            get { return PreferencesController._onSurveiilanceAlertEventBeep; }
            set { PreferencesController._onSurveiilanceAlertEventBeep = value; }
        }

        public static bool OnSurveiilanceAlertFlashMessage
        {
            // This field is _onSurveiilanceAlertFlashMessage, with the same "Surveiilance"
            // spelling as the property.
            get { return PreferencesController._onSurveiilanceAlertFlashMessage; }
            set { PreferencesController._onSurveiilanceAlertFlashMessage = value; }
        }

        public static bool OnSurveiilanceAlertMessageBox
        {
            get { return PreferencesController._onSurveiilanceAlertMessageBox; }
            set { PreferencesController._onSurveiilanceAlertMessageBox = value; }
        }

        public static bool OnSurveiilanceAlertPlaySound
        {
            // The surveillance play-sound flag. The taskbar flag that follows is a fifth,
            // independent setting for this event.
            get { return PreferencesController._onSurveiilanceAlertPlaySound; }
            set { PreferencesController._onSurveiilanceAlertPlaySound = value; }
        }

        /// <summary>
        /// Surveillance alerts, market status alerts and server messages each add a fifth reaction:
        /// a notice on the taskbar.
        /// </summary>
        public static bool OnSurveiilanceAlertNotificationOnTaskbar
        {
            get { return PreferencesController._onSurveiilanceAlertNotificationOnTaskbar; }
            set { PreferencesController._onSurveiilanceAlertNotificationOnTaskbar = value; }
        }

        /// <summary>
        /// These property names use "MarketStatuse", but the backing fields use "MarketStatus".
        /// Code that reflects over names or maps them to stored settings must account for the
        /// difference.
        /// </summary>
        public static bool OnMarketStatuseAlertEventBeep
        {
            get { return PreferencesController._onMarketStatusAlertEventBeep; }
            set { PreferencesController._onMarketStatusAlertEventBeep = value; }
        }

        /// <summary>
        /// This accessor reads _onMarketStatusAlertFlashMessage. The property spells
        /// "MarketStatuse" and the field spells "MarketStatus".
        /// </summary>
        public static bool OnMarketStatuseAlertFlashMessage
        {
            get { return PreferencesController._onMarketStatusAlertFlashMessage; }
            set { PreferencesController._onMarketStatusAlertFlashMessage = value; }
        }

        public static bool OnMarketStatuseAlertMessageBox
        {
            // The market status message box flag, backed by _onMarketStatusAlertMessageBox.
            get { return PreferencesController._onMarketStatusAlertMessageBox; }
            set { PreferencesController._onMarketStatusAlertMessageBox = value; }
        }

        public static bool OnMarketStatuseAlertPlaySound
        {
            get { return PreferencesController._onMarketStatusAlertPlaySound; }
            set { PreferencesController._onMarketStatusAlertPlaySound = value; }
        }

        /// <summary>
        /// The market status taskbar flag is backed by _onMarketStatusAlertNotificationOnTaskbar.
        /// It is independent of the surveillance and server message taskbar flags.
        /// </summary>
        public static bool OnMarketStatuseAlertNotificationOnTaskbar
        {
            get { return PreferencesController._onMarketStatusAlertNotificationOnTaskbar; }
            set { PreferencesController._onMarketStatusAlertNotificationOnTaskbar = value; }
        }

        /// <summary>
        /// Server message flags carry no "On" prefix, unlike the event groups above. They still
        /// follow the same five-reaction layout, including the taskbar notice.
        /// </summary>
        public static bool ServerMessageEventBeep
        {
            get { return PreferencesController._serverMessageEventBeep; }
            set { PreferencesController._serverMessageEventBeep = value; }
        }

        public static bool ServerMessageFlashMessage
        {
            // Server message field names match their properties apart from the underscore and
            // case. There is no "On" prefix on either side.
            get { return PreferencesController._serverMessageFlashMessage; }
            set { PreferencesController._serverMessageFlashMessage = value; }
        }

        public static bool ServerMessageMessageBox
        {
            get { return PreferencesController._serverMessageMessageBox; }
            set { PreferencesController._serverMessageMessageBox = value; }
        }

        public static bool ServerMessagePlaySound
        {
            get { return PreferencesController._serverMessagePlaySound; }
            set { PreferencesController._serverMessagePlaySound = value; }
        }

        public static bool ServerMessageNotificationOnTaskbar
        {
            // This taskbar flag belongs to server messages only. Setting it leaves the
            // surveillance and market status taskbar flags as they were.
            get { return PreferencesController._serverMessageNotificationOnTaskbar; }
            set { PreferencesController._serverMessageNotificationOnTaskbar = value; }
        }

        /// <summary>
        /// The NSE segment groups use a different set of reactions: beep, flash message, message
        /// box auto-close, message box show, and notification message. There is no separate
        /// play-sound flag in these groups. They are kept apart from the unprefixed flags above, so
        /// changing one never affects the other.
        /// </summary>
        public static bool OnNSEOrderErrorEventBeep
        {
            get { return PreferencesController._onNSEOrderErrorEventBeep; }
            set { PreferencesController._onNSEOrderErrorEventBeep = value; }
        }

        public static bool OnNSEOrderErrorFlashMessage
        {
            // The NSE order-error fields keep the "Event" infix, as here in
            // _onNSEOrderErrorEventFlashMessage, although the property name drops it.
            get { return PreferencesController._onNSEOrderErrorEventFlashMessage; }
            set { PreferencesController._onNSEOrderErrorEventFlashMessage = value; }
        }

        /// <summary>
        /// Auto-close and show are two independent bools. The shown code allows auto-close to be
        /// true while show is false. Any rule linking the two must be enforced where they are read.
        /// </summary>
        public static bool OnNSEOrderErrorMessageBoxAutoClose
        {
            get { return PreferencesController._onNSEOrderErrorEventMessageBoxAutoClose; }
            set { PreferencesController._onNSEOrderErrorEventMessageBoxAutoClose = value; }
        }

        /// <summary>
        /// This flag decides whether the message box is shown for NSE order errors. Its backing
        /// field keeps the "Event" infix, as the other order-error fields do.
        /// </summary>
        public static bool OnNSEOrderErrorMessageBoxShow
        {
            get { return PreferencesController._onNSEOrderErrorEventMessageBoxShow; }
            set { PreferencesController._onNSEOrderErrorEventMessageBoxShow = value; }
        }

        /// <summary>
        /// This is the notification-message flag for NSE order errors. It is stored on its own,
        /// with no tie to the beep or flash flags.
        /// </summary>
        public static bool OnNSEOrderErrorNotificationMessage
        {
            get { return PreferencesController._onNSEOrderErrorEventNotificationMessage; }
            set { PreferencesController._onNSEOrderErrorEventNotificationMessage = value; }
        }

        /// <summary>
        /// The NSE order confirmation group starts here. Only its beep field carries "Event", as in
        /// the unprefixed confirmation fields.
        /// </summary>
        public static bool OnNSEOrderConfirmationEventBeep
        {
            get { return PreferencesController._onNSEOrderConfirmationEventBeep; }
            set { PreferencesController._onNSEOrderConfirmationEventBeep = value; }
        }

        public static bool OnNSEOrderConfirmationFlashMessage
        {
            get { return PreferencesController._onNSEOrderConfirmationFlashMessage; }
            set { PreferencesController._onNSEOrderConfirmationFlashMessage = value; }
        }

        public static bool OnNSEOrderConfirmationMessageBoxAutoClose
        {
            // Auto-close for NSE order confirmations is stored apart from the NSE order-error
            // auto-close flag, so the two events can behave differently.
            get { return PreferencesController._onNSEOrderConfirmationMessageBoxAutoClose; }
            set { PreferencesController._onNSEOrderConfirmationMessageBoxAutoClose = value; }
        }

        public static bool OnNSEOrderConfirmationMessageBoxShow
        {
            get { return PreferencesController._onNSEOrderConfirmationMessageBoxShow; }
            set { PreferencesController._onNSEOrderConfirmationMessageBoxShow = value; }
        }

        public static bool OnNSEOrderConfirmationNotificationMessage
        {
            // The notification message flag for NSE order confirmations, backed by
            // _onNSEOrderConfirmationNotificationMessage.
            get { return PreferencesController._onNSEOrderConfirmationNotificationMessage; }
            set { PreferencesController._onNSEOrderConfirmationNotificationMessage = value; }
        }

        /// <summary>
        /// The NSE trade confirmation group has the same five flags as NSE order confirmations,
        /// each with its own field.
        /// </summary>
        public static bool OnNSETradeConfirmationEventBeep
        {
            get { return PreferencesController._onNSETradeConfirmationEventBeep; }
            set { PreferencesController._onNSETradeConfirmationEventBeep = value; }
        }

        public static bool OnNSETradeConfirmationFlashMessage
        {
            get { return PreferencesController._onNSETradeConfirmationFlashMessage; }
            set { PreferencesController._onNSETradeConfirmationFlashMessage = value; }
        }

        public static bool OnNSETradeConfirmationMessageBoxAutoClose
        {
            get { return PreferencesController._onNSETradeConfirmationMessageBoxAutoClose; }
            set { PreferencesController._onNSETradeConfirmationMessageBoxAutoClose = value; }
        }

        public static bool OnNSETradeConfirmationMessageBoxShow
        {
            // The show flag for NSE trade confirmations. Its auto-close partner above is a
            // separate bool with no rule tying the two together.
            get { return PreferencesController._onNSETradeConfirmationMessageBoxShow; }
            set { PreferencesController._onNSETradeConfirmationMessageBoxShow = value; }
        }

        public static bool OnNSETradeConfirmationNotificationMessage
        {
            get { return PreferencesController._onNSETradeConfirmationNotificationMessage; }
            set { PreferencesController._onNSETradeConfirmationNotificationMessage = value; }
        }

        /// <summary>
        /// The unprefixed fully-traded group has three accessors, but this NSE group has all five
        /// flags, including auto-close, show and notification message.
        /// </summary>
        public static bool OnNSEFullyTradeConfirmationEventBeep
        {
            get { return PreferencesController._onNSEFullyTradeConfirmationEventBeep; }
            set { PreferencesController._onNSEFullyTradeConfirmationEventBeep = value; }
        }

        public static bool OnNSEFullyTradeConfirmationFlashMessage
        {
            get { return PreferencesController._onNSEFullyTradeConfirmationFlashMessage; }
            set { PreferencesController._onNSEFullyTradeConfirmationFlashMessage = value; }
        }

        public static bool OnNSEFullyTradeConfirmationMessageBoxAutoClose
        {
            get { return PreferencesController._onNSEFullyTradeConfirmationMessageBoxAutoClose; }
            set { PreferencesController._onNSEFullyTradeConfirmationMessageBoxAutoClose = value; }
        }

        public static bool OnNSEFullyTradeConfirmationMessageBoxShow
        {
            get { return PreferencesController._onNSEFullyTradeConfirmationMessageBoxShow; }
            set { PreferencesController._onNSEFullyTradeConfirmationMessageBoxShow = value; }
        }

        public static bool OnNSEFullyTradeConfirmationNotificationMessage
        {
            get { return PreferencesController._onNSEFullyTradeConfirmationNotificationMessage; }
            set { PreferencesController._onNSEFullyTradeConfirmationNotificationMessage = value; }
        }

        /// <summary>
        /// The NSE stop-loss triggered group follows the five-flag NSE layout. Its field names
        /// match the property names apart from the underscore and case.
        /// </summary>
        public static bool OnNSEStopLossTriggeredEventBeep
        {
            get { return PreferencesController._onNSEStopLossTriggeredEventBeep; }
            set { PreferencesController._onNSEStopLossTriggeredEventBeep = value; }
        }

        public static bool OnNSEStopLossTriggeredFlashMessage
        {
            get { return PreferencesController._onNSEStopLossTriggeredFlashMessage; }
            set { PreferencesController._onNSEStopLossTriggeredFlashMessage = value; }
        }

        public static bool OnNSEStopLossTriggeredMessageBoxAutoClose
        {
            get { return PreferencesController._onNSEStopLossTriggeredMessageBoxAutoClose; }
            set { PreferencesController._onNSEStopLossTriggeredMessageBoxAutoClose = value; }
        }

        public static bool OnNSEStopLossTriggeredMessageBoxShow
        {
            get { return PreferencesController._onNSEStopLossTriggeredMessageBoxShow; }
            set { PreferencesController._onNSEStopLossTriggeredMessageBoxShow = value; }
        }

        public static bool OnNSEStopLossTriggeredNotificationMessage
        {
            get { return PreferencesController._onNSEStopLossTriggeredNotificationMessage; }
            set { PreferencesController._onNSEStopLossTriggeredNotificationMessage = value; }
        }

        /// <summary>
        /// The NSE frozen orders group is the sixth NSE event group and uses the same five flags.
        /// </summary>
        public static bool OnNSEFrozenOrdersEventBeep
        {
            get { return PreferencesController._onNSEFrozenOrdersEventBeep; }
            set { PreferencesController._onNSEFrozenOrdersEventBeep = value; }
        }

        public static bool OnNSEFrozenOrdersFlashMessage
        {
            get { return PreferencesController._onNSEFrozenOrdersFlashMessage; }
            set { PreferencesController._onNSEFrozenOrdersFlashMessage = value; }
        }

        public static bool OnNSEFrozenOrdersMessageBoxAutoClose
        {
            get { return PreferencesController._onNSEFrozenOrdersMessageBoxAutoClose; }
            set { PreferencesController._onNSEFrozenOrdersMessageBoxAutoClose = value; }
        }

        public static bool  OnNSEFrozenOrdersMessageBoxShow
        {
            // The field name matches the property. The double space in the declaration has no
            // effect on the property.
            get { return PreferencesController._onNSEFrozenOrdersMessageBoxShow; }
            set { PreferencesController._onNSEFrozenOrdersMessageBoxShow = value; }
        }

        public static bool  OnNSEFrozenOrdersNotificationMessage
        {
            get { return PreferencesController._onNSEFrozenOrdersNotificationMessage; }
            set { PreferencesController._onNSEFrozenOrdersNotificationMessage = value; }
        }

        /// <summary>
        /// The NSE FO groups repeat the NSE five-flag layout for the same six events. They use
        /// separate fields, so the NSE and NSE FO settings can differ.
        /// </summary>
        public static bool OnNSEFOOrderErrorEventBeep
        {
            get { return PreferencesController._onNSEFOOrderErrorEventBeep; }
            set { PreferencesController._onNSEFOOrderErrorEventBeep = value; }
        }

        public static bool OnNSEFOOrderErrorFlashMessage
        {
            // As in the NSE group, the NSE FO order-error fields keep the "Event" infix, as in
            // _onNSEFOOrderErrorEventFlashMessage.
            get { return PreferencesController._onNSEFOOrderErrorEventFlashMessage; }
            set { PreferencesController._onNSEFOOrderErrorEventFlashMessage = value; }
        }

        public static bool  OnNSEFOOrderErrorMessageBoxAutoClose
        {
            get { return PreferencesController._onNSEFOOrderErrorEventMessageBoxAutoClose; }
            set { PreferencesController._onNSEFOOrderErrorEventMessageBoxAutoClose = value; }
        }

        public static bool OnNSEFOOrderErrorMessageBoxShow
        {
            get { return PreferencesController._onNSEFOOrderErrorEventMessageBoxShow; }
            set { PreferencesController._onNSEFOOrderErrorEventMessageBoxShow = value; }
        }

        public static bool OnNSEFOOrderErrorNotificationMessage
        {
            get { return PreferencesController._onNSEFOOrderErrorEventNotificationMessage; }
            set { PreferencesController._onNSEFOOrderErrorEventNotificationMessage = value; }
        }

        /// <summary>
        /// The NSE FO order confirmation group starts here, with no "Event" infix in its fields
        /// beyond the beep field.
        /// </summary>
        public static bool OnNSEFOOrderConfirmationEventBeep
        {
            get { return PreferencesController._onNSEFOOrderConfirmationEventBeep; }
            set { PreferencesController._onNSEFOOrderConfirmationEventBeep = value; }
        }

        public static bool OnNSEFOOrderConfirmationFlashMessage
        {
            get { return PreferencesController._onNSEFOOrderConfirmationFlashMessage; }
            set { PreferencesController._onNSEFOOrderConfirmationFlashMessage = value; }
        }

        public static bool  OnNSEFOOrderConfirmationMessageBoxAutoClose
        {
            get { return PreferencesController._onNSEFOOrderConfirmationMessageBoxAutoClose; }
            set { PreferencesController._onNSEFOOrderConfirmationMessageBoxAutoClose = value; }
        }

        public static bool  OnNSEFOOrderConfirmationMessageBoxShow
        {
            get { return PreferencesController._onNSEFOOrderConfirmationMessageBoxShow; }
            set { PreferencesController._onNSEFOOrderConfirmationMessageBoxShow = value; }
        }

        public static bool OnNSEFOOrderConfirmationNotificationMessage
        {
            get { return PreferencesController._onNSEFOOrderConfirmationNotificationMessage; }
            set { PreferencesController._onNSEFOOrderConfirmationNotificationMessage = value; }
        }

        /// <summary>
        /// The NSE FO trade confirmation flags are separate from the NSE trade confirmation flags,
        /// so one segment can stay silent while the other alerts.
        /// </summary>
        public static bool OnNSEFOTradeConfirmationEventBeep
        {
            get { return PreferencesController._onNSEFOTradeConfirmationEventBeep; }
            set { PreferencesController._onNSEFOTradeConfirmationEventBeep = value; }
        }

        public static bool OnNSEFOTradeConfirmationFlashMessage
        {
            get { return PreferencesController._onNSEFOTradeConfirmationFlashMessage; }
            set { PreferencesController._onNSEFOTradeConfirmationFlashMessage = value; }
        }

        public static bool  OnNSEFOTradeConfirmationMessageBoxAutoClose
        {
            get { return PreferencesController._onNSEFOTradeConfirmationMessageBoxAutoClose; }
            set { PreferencesController._onNSEFOTradeConfirmationMessageBoxAutoClose = value; }
        }

        public static bool  OnNSEFOTradeConfirmationMessageBoxShow
        {
            get { return PreferencesController._onNSEFOTradeConfirmationMessageBoxShow; }
            set { PreferencesController._onNSEFOTradeConfirmationMessageBoxShow = value; }
        }

        public static bool OnNSEFOTradeConfirmationNotificationMessage
        {
            get { return PreferencesController._onNSEFOTradeConfirmationNotificationMessage; }
            set { PreferencesController._onNSEFOTradeConfirmationNotificationMessage = value; }
        }

        /// <summary>
        /// The NSE FO fully-traded group has five flags, mirroring the NSE fully-traded group.
        /// </summary>
        public static bool OnNSEFOFullyTradeConfirmationEventBeep
        {
            get { return PreferencesController._onNSEFOFullyTradeConfirmationEventBeep; }
            set { PreferencesController._onNSEFOFullyTradeConfirmationEventBeep = value; }
        }

        public static bool OnNSEFOFullyTradeConfirmationFlashMessage
        {
            get { return PreferencesController._onNSEFOFullyTradeConfirmationFlashMessage; }
            set { PreferencesController._onNSEFOFullyTradeConfirmationFlashMessage = value; }
        }

        public static bool  OnNSEFOFullyTradeConfirmationMessageBoxAutoClose
        {
            get { return PreferencesController._onNSEFOFullyTradeConfirmationMessageBoxAutoClose; }
            set { PreferencesController._onNSEFOFullyTradeConfirmationMessageBoxAutoClose = value; }
        }

        public static bool  OnNSEFOFullyTradeConfirmationMessageBoxShow
        {
            get { return PreferencesController._onNSEFOFullyTradeConfirmationMessageBoxShow; }
            set { PreferencesController._onNSEFOFullyTradeConfirmationMessageBoxShow = value; }
        }

        public static bool OnNSEFOFullyTradeConfirmationNotificationMessage
        {
            get { return PreferencesController._onNSEFOFullyTradeConfirmationNotificationMessage; }
            set { PreferencesController._onNSEFOFullyTradeConfirmationNotificationMessage = value; }
        }

        /// <summary>
        /// The NSE FO stop-loss triggered group. Its auto-close and show flags are again two
        /// independent bools.
        /// </summary>
        public static bool OnNSEFOStopLossTriggeredEventBeep
        {
            get { return PreferencesController._onNSEFOStopLossTriggeredEventBeep; }
            set { PreferencesController._onNSEFOStopLossTriggeredEventBeep = value; }
        }

        public static bool OnNSEFOStopLossTriggeredFlashMessage
        {
            get { return PreferencesController._onNSEFOStopLossTriggeredFlashMessage; }
            set { PreferencesController._onNSEFOStopLossTriggeredFlashMessage = value; }
        }

        public static bool  OnNSEFOStopLossTriggeredMessageBoxAutoClose
        {
            get { return PreferencesController._onNSEFOStopLossTriggeredMessageBoxAutoClose; }
            set { PreferencesController._onNSEFOStopLossTriggeredMessageBoxAutoClose = value; }
        }

        public static bool OnNSEFOStopLossTriggeredMessageBoxShow
        {
            get { return PreferencesController._onNSEFOStopLossTriggeredMessageBoxShow; }
            set { PreferencesController._onNSEFOStopLossTriggeredMessageBoxShow = value; }
        }

        public static bool OnNSEFOStopLossTriggeredNotificationMessage
        {
            get { return PreferencesController._onNSEFOStopLossTriggeredNotificationMessage; }
            set { PreferencesController._onNSEFOStopLossTriggeredNotificationMessage = value; }
        }

        /// <summary>
        /// The NSE FO frozen orders group is the last of the NSE FO event groups.
        /// </summary>
        public static bool OnNSEFOFrozenOrdersEventBeep
        {
            get { return PreferencesController._onNSEFOFrozenOrdersEventBeep; }
            set { PreferencesController._onNSEFOFrozenOrdersEventBeep = value; }
        }

        public static bool OnNSEFOFrozenOrdersFlashMessage
        {
            get { return PreferencesController._onNSEFOFrozenOrdersFlashMessage; }
            set { PreferencesController._onNSEFOFrozenOrdersFlashMessage = value; }
        }

        public static bool OnNSEFOFrozenOrdersMessageBoxAutoClose
        {
            get { return PreferencesController._onNSEFOFrozenOrdersMessageBoxAutoClose; }
            set { PreferencesController._onNSEFOFrozenOrdersMessageBoxAutoClose = value; }
        }

        public static bool OnNSEFOFrozenOrdersMessageBoxShow
        {
            get { return PreferencesController._onNSEFOFrozenOrdersMessageBoxShow; }
            set { PreferencesController._onNSEFOFrozenOrdersMessageBoxShow = value; }
        }

        public static bool OnNSEFOFrozenOrdersNotificationMessage
        {
            get { return PreferencesController._onNSEFOFrozenOrdersNotificationMessage; }
            set { PreferencesController._onNSEFOFrozenOrdersNotificationMessage = value; }
        }


        /// <summary>
        /// Prefrences for BSE all order status flags
        /// </summary>
        public static bool OnBSEOrderErrorEventBeep
        {
            // BSE groups use the same five-flag layout for the same six events as NSE, with their
            // own fields. The order-error fields carry the "Event" infix, as here in
            // _onBSEOrderErrorEventBeep.
            get { return PreferencesController._onBSEOrderErrorEventBeep; }
            set { PreferencesController._onBSEOrderErrorEventBeep = value; }
        }

        public static bool OnBSEOrderErrorFlashMessage 
        {
            get { return PreferencesController._onBSEOrderErrorEventFlashMessage; }
            set { PreferencesController._onBSEOrderErrorEventFlashMessage = value; }
        }

        public static bool OnBSEOrderErrorMessageBoxAutoClose 
        {
            get { return PreferencesController._onBSEOrderErrorEventMessageBoxAutoClose; }
            set { PreferencesController._onBSEOrderErrorEventMessageBoxAutoClose = value; }
        }
        public static bool OnBSEOrderErrorMessageBoxShow 
        {
            // The show flag for BSE order errors, backed by _onBSEOrderErrorEventMessageBoxShow.
            // It does not change the NSE flag with the same role.
            get { return PreferencesController._onBSEOrderErrorEventMessageBoxShow; }
            set { PreferencesController._onBSEOrderErrorEventMessageBoxShow = value; }
        }

        public static bool OnBSEOrderErrorNotificationMessage 
        {
            get { return PreferencesController._onBSEOrderErrorEventNotificationMessage; }
            set { PreferencesController._onBSEOrderErrorEventNotificationMessage = value; }
        }

        /// <summary>
        /// The BSE order confirmation group starts here. Only its beep field includes "Event".
        /// </summary>
        public static bool OnBSEOrderConfirmationEventBeep 
        {
            get { return PreferencesController._onBSEOrderConfirmationEventBeep; }
            set { PreferencesController._onBSEOrderConfirmationEventBeep = value; }
        }

        public static bool OnBSEOrderConfirmationFlashMessage 
        {
            get { return PreferencesController._onBSEOrderConfirmationFlashMessage; }
            set { PreferencesController._onBSEOrderConfirmationFlashMessage = value; }
        }

        public static bool OnBSEOrderConfirmationMessageBoxAutoClose 
        {
            get { return PreferencesController._onBSEOrderConfirmationMessageBoxAutoClose; }
            set { PreferencesController._onBSEOrderConfirmationMessageBoxAutoClose = value; }
        }

        public static bool OnBSEOrderConfirmationMessageBoxShow 
        {
            get { return PreferencesController._onBSEOrderConfirmationMessageBoxShow; }
            set { PreferencesController._onBSEOrderConfirmationMessageBoxShow = value; }
        }

        public static bool OnBSEOrderConfirmationNotificationMessage 
        {
            get { return PreferencesController._onBSEOrderConfirmationNotificationMessage; }
            set { PreferencesController._onBSEOrderConfirmationNotificationMessage = value; }
        }

        /// <summary>
        /// The BSE trade confirmation group has five flags, each with a field named like its
        /// property.
        /// </summary>
        public static bool OnBSETradeConfirmationEventBeep 
        {
            get { return PreferencesController._onBSETradeConfirmationEventBeep; }
            set { PreferencesController._onBSETradeConfirmationEventBeep = value; }
        }

        public static bool OnBSETradeConfirmationFlashMessage 
        {
            get { return PreferencesController._onBSETradeConfirmationFlashMessage; }
            set { PreferencesController._onBSETradeConfirmationFlashMessage = value; }
        }

        public static bool OnBSETradeConfirmationMessageBoxAutoClose 
        {
            get { return PreferencesController._onBSETradeConfirmationMessageBoxAutoClose; }
            set { PreferencesController._onBSETradeConfirmationMessageBoxAutoClose = value; }
        }

        public static bool OnBSETradeConfirmationMessageBoxShow 
        {
            get { return PreferencesController._onBSETradeConfirmationMessageBoxShow; }
            set { PreferencesController._onBSETradeConfirmationMessageBoxShow = value; }
        }

        public static bool OnBSETradeConfirmationNotificationMessage 
        {
            get { return PreferencesController._onBSETradeConfirmationNotificationMessage; }
            set { PreferencesController._onBSETradeConfirmationNotificationMessage = value; }
        }

        /// <summary>
        /// The BSE fully-traded group has the full five flags, as in the NSE groups.
        /// </summary>
        public static bool OnBSEFullyTradeConfirmationEventBeep 
        {
            get { return PreferencesController._onBSEFullyTradeConfirmationEventBeep; }
            set { PreferencesController._onBSEFullyTradeConfirmationEventBeep = value; }
        }

        public static bool OnBSEFullyTradeConfirmationFlashMessage 
        {
            get { return PreferencesController._onBSEFullyTradeConfirmationFlashMessage; }
            set { PreferencesController._onBSEFullyTradeConfirmationFlashMessage = value; }
        }

        public static bool OnBSEFullyTradeConfirmationMessageBoxAutoClose 
        {
            get { return PreferencesController._onBSEFullyTradeConfirmationMessageBoxAutoClose; }
            set { PreferencesController._onBSEFullyTradeConfirmationMessageBoxAutoClose = value; }
        }

        public static bool OnBSEFullyTradeConfirmationMessageBoxShow 
        {
            get { return PreferencesController._onBSEFullyTradeConfirmationMessageBoxShow; }
            set { PreferencesController._onBSEFullyTradeConfirmationMessageBoxShow = value; }
        }

        public static bool OnBSEFullyTradeConfirmationNotificationMessage 
        {
            get { return PreferencesController._onBSEFullyTradeConfirmationNotificationMessage; }
            set { PreferencesController._onBSEFullyTradeConfirmationNotificationMessage = value; }
        }

        /// <summary>
        /// The BSE stop-loss triggered group follows the same layout and naming.
        /// </summary>
        public static bool OnBSEStopLossTriggeredEventBeep 
        {
            get { return PreferencesController._onBSEStopLossTriggeredEventBeep; }
            set { PreferencesController._onBSEStopLossTriggeredEventBeep = value; }
        }

        public static bool OnBSEStopLossTriggeredFlashMessage
        {
            get { return PreferencesController._onBSEStopLossTriggeredFlashMessage; }
            set { PreferencesController._onBSEStopLossTriggeredFlashMessage = value; }
        }

        public static bool OnBSEStopLossTriggeredMessageBoxAutoClose 
        {
            get { return PreferencesController._onBSEStopLossTriggeredMessageBoxAutoClose; }
            set { PreferencesController._onBSEStopLossTriggeredMessageBoxAutoClose = value; }
        }

        public static bool OnBSEStopLossTriggeredMessageBoxShow 
        {
            get { return PreferencesController._onBSEStopLossTriggeredMessageBoxShow; }
            set { PreferencesController._onBSEStopLossTriggeredMessageBoxShow = value; }
        }

        public static bool OnBSEStopLossTriggeredNotificationMessage 
        {
            get { return PreferencesController._onBSEStopLossTriggeredNotificationMessage; }
            set { PreferencesController._onBSEStopLossTriggeredNotificationMessage = value; }
        }

        /// <summary>
        /// The BSE frozen orders group is the last of the six BSE event groups.
        /// </summary>
        public static bool OnBSEFrozenOrdersEventBeep 
        {
            get { return PreferencesController._onBSEFrozenOrdersEventBeep; }
            set { PreferencesController._onBSEFrozenOrdersEventBeep = value; }
        }

        public static bool OnBSEFrozenOrdersFlashMessage 
        {
            get { return PreferencesController._onBSEFrozenOrdersFlashMessage; }
            set { PreferencesController._onBSEFrozenOrdersFlashMessage = value; }
        }

        public static bool OnBSEFrozenOrdersMessageBoxAutoClose 
        {
            get { return PreferencesController._onBSEFrozenOrdersMessageBoxAutoClose; }
            set { PreferencesController._onBSEFrozenOrdersMessageBoxAutoClose = value; }
        }

        public static bool OnBSEFrozenOrdersMessageBoxShow 
        {
            get { return PreferencesController._onBSEFrozenOrdersMessageBoxShow; }
            set { PreferencesController._onBSEFrozenOrdersMessageBoxShow = value; }
        }

        public static bool OnBSEFrozenOrdersNotificationMessage 
        {
            get { return PreferencesController._onBSEFrozenOrdersNotificationMessage; }
            set { PreferencesController._onBSEFrozenOrdersNotificationMessage = value; }
        }

        /// <summary>
        /// The BSE FO groups follow the same five-flag layout as the NSE FO groups. The order-error
        /// fields again carry the "Event" infix.
        /// </summary>
        public static bool OnBSEFOOrderErrorEventBeep 
        {
            get { return PreferencesController._onBSEFOOrderErrorEventBeep; }
            set { PreferencesController._onBSEFOOrderErrorEventBeep = value; }
        }

        public static bool OnBSEFOOrderErrorFlashMessage 
        {
            // The BSE FO order-error flash field is _onBSEFOOrderErrorEventFlashMessage, and the
            // property name omits "Event".
            get { return PreferencesController._onBSEFOOrderErrorEventFlashMessage; }
            set { PreferencesController._onBSEFOOrderErrorEventFlashMessage = value; }
        }

        public static bool OnBSEFOOrderErrorMessageBoxAutoClose 
        {
            get { return PreferencesController._onBSEFOOrderErrorEventMessageBoxAutoClose; }
            set { PreferencesController._onBSEFOOrderErrorEventMessageBoxAutoClose = value; }
        }

        public static bool OnBSEFOOrderErrorMessageBoxShow 
        {
            get { return PreferencesController._onBSEFOOrderErrorEventMessageBoxShow; }
            set { PreferencesController._onBSEFOOrderErrorEventMessageBoxShow = value; }
        }

        public static bool OnBSEFOOrderErrorNotificationMessage 
        {
            get { return PreferencesController._onBSEFOOrderErrorEventNotificationMessage; }
            set { PreferencesController._onBSEFOOrderErrorEventNotificationMessage = value; }
        }

        public static bool OnBSEFOOrderConfirmationEventBeep 
        {
            // The BSE FO order confirmation fields have no "Event" infix beyond the beep field,
            // matching the other confirmation groups.
            get { return PreferencesController._onBSEFOOrderConfirmationEventBeep; }
            set { PreferencesController._onBSEFOOrderConfirmationEventBeep = value; }
        }

        public static bool OnBSEFOOrderConfirmationFlashMessage 
        {
            get { return PreferencesController._onBSEFOOrderConfirmationFlashMessage; }
            set { PreferencesController._onBSEFOOrderConfirmationFlashMessage = value; }
        }

        /// <summary>
        /// The BSE FO order confirmation group has beep, flash message and message box auto-close
        /// flags.
        /// </summary>
        public static bool OnBSEFOOrderConfirmationMessageBoxAutoClose 
        {
            // The auto-close flag for BSE FO order confirmations. It is stored on its own, apart
            // from the BSE and NSE FO auto-close flags.
            get { return PreferencesController._onBSEFOOrderConfirmationMessageBoxAutoClose; }
            set { PreferencesController._onBSEFOOrderConfirmationMessageBoxAutoClose = value; }
        }

        #endregion



    }
}
