/*
 * Turns rows of an event-preference table into static boolean flags on PreferencesController, with
 * one flag for each market segment, event name and preference key. PopulateCDNSEEventPreferences
 * reads rows whose MarketSegment is 'CDNSE' and PopulateCDBSEEventPreferences reads 'CDBSE'. Both
 * take the same table and write separate sets of fields, so they can run in either order. Each
 * method steps through six event names in a fixed order. For each one it filters the table to that
 * segment and event, then switches on PreferenceKey to pick one of five flags and sets it from
 * PreferenceValue.
 */
using System.Data;
using EltaDor.Utility.Logging;

namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {
        /// <summary>
        /// This is method will populated all the event preferences according CDNSE and PopulateCDNSEEventPreferences() with eventPreferencesTable
        /// and all the values will be Populated in to bool variables of the PreferencesController class
        /// </summary>
        private static void PopulateCDNSEEventPreferences(DataTable eventPreferencesTable)
        {
            //Here, we are taking Each and Every Event detail according to the its Market Segment and populating 
            //the data in to respective boolean variables of this class
            //Here eventPreferencesTable contains the ALL THE EVENT PREFERENCE DETAILS WHICH WE NEED TO POPULATE ACCORDING TO THE CDNSE STANDARDS
            try
            {
                // Any exception inside this try, such as a missing MarketSegment, EventName,
                // PreferenceKey or PreferenceValue column, or a value Convert.ToInt32 cannot read,
                // ends the whole method and is logged. Every event after the failing row keeps whatever
                // value its fields already held. Keep the six event blocks in this order if the
                // earliest ones matter most.
                DataView view = new DataView(eventPreferencesTable);
                // RowFilter compares strings using the source table's CaseSensitive setting, which
                // is false unless the table sets it, so under the default 'cdnse' or 'order error'
                // would also match. A row whose MarketSegment or EventName is DBNull fails the
                // comparison and is left out.
                view.RowFilter = "MarketSegment = 'CDNSE' and EventName='Order Error'";
                // ToTable copies the visible rows into a new DataTable with the same columns, so
                // the loop reads a snapshot and never changes eventPreferencesTable. If no row
                // matches, the copy is empty, the loop body never runs, and every Order Error flag
                // keeps the value it had before this call.
                DataTable EventTable = view.ToTable();
                // Rows are visited in the order the view lists them. When two rows carry the same
                // PreferenceKey for this event, each one assigns the same field and the last row
                // wins: values '1' then '0' leave the flag false.
                foreach (DataRow drEvent in EventTable.Rows)
                {
                    // The switch below compares strings ordinally and with case, so PreferenceKey
                    // must equal a case label exactly. A DBNull key becomes the empty string
                    // through ToString and, like any unknown key, matches no case and leaves every
                    // flag untouched.
                    if (drEvent != null)
                        switch (drEvent["PreferenceKey"].ToString())
                        {
                            // Worked example: a row ('CDNSE', 'Order Error', 'OnEvent_Beep', '1')
                            // reaches this case and leaves _onCDNSEOrderErrorEventBeep true.
                            case "OnEvent_Beep":
                                // Convert.ToInt32 returns 0 for a null reference, so the flag
                                // becomes false. DBNull.Value throws InvalidCastException and
                                // non-numeric text throws FormatException, and either one lands in
                                // the catch. Only values above zero switch a flag on: "1" or
                                // "5" give true, while "0" or "-1" give false.
                                if (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0)
                                    _onCDNSEOrderErrorEventBeep = true;
                                else
                                    _onCDNSEOrderErrorEventBeep = false;
                                break;

                            // This label is compared against stored PreferenceKey values character
                            // for character, so changing its spelling here alone would stop those
                            // rows from setting the flash-message field.
                            case "OnEvent_FlaseMessageBar":
                                // This one-line comparison gives the same result as the if/else in
                                // the OnEvent_Beep case, so either form can be used when adding
                                // keys.
                                _onCDNSEOrderErrorEventFlashMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            // OnEvent_MessageBox feeds the field ending in MessageBoxAutoClose,
                            // while OnEvent_MessageBoxShow in the next case feeds MessageBoxShow.
                            // The two keys differ only by a suffix, so keep this pairing when
                            // adding or renaming keys.
                            case "OnEvent_MessageBox":
                                _onCDNSEOrderErrorEventMessageBoxAutoClose = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onCDNSEOrderErrorEventMessageBoxShow = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;

                            // Unlike the other four keys, IsNotificationMessage has no OnEvent_
                            // prefix, and it must be matched exactly as spelled here.
                            case "IsNotificationMessage":
                                _onCDNSEOrderErrorEventNotificationMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                        }
                }
                // Setting RowFilter again on the same view re-filters the full source table, not
                // the previous result, so this block sees only CDNSE Order Confirmation rows.
                // EventTable then points to a fresh copy, and the earlier copy is no longer
                // referenced.
                view.RowFilter = "MarketSegment = 'CDNSE' and EventName='Order Confirmation'";
                EventTable = view.ToTable();
                foreach (DataRow drEvent in EventTable.Rows)
                {
                    if (drEvent != null)
                        switch (drEvent["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                // If the PreferenceValue column is typed bool, Convert.ToInt32
                                // maps true to 1 and false to 0, so a stored true turns this flag
                                // on. If it holds doubles, the value is rounded to the nearest
                                // integer with ties to even: 0.6 becomes 1 (true), while 0.5
                                // becomes 0 (false).
                                if (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0)
                                    _onCDNSEOrderConfirmationEventBeep = true;
                                else
                                    _onCDNSEOrderConfirmationEventBeep = false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onCDNSEOrderConfirmationFlashMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBox":
                                _onCDNSEOrderConfirmationMessageBoxAutoClose = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onCDNSEOrderConfirmationMessageBoxShow = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;

                            case "IsNotificationMessage":
                                _onCDNSEOrderConfirmationNotificationMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                        }
                }
                // The filter uses equality, not a LIKE pattern, so 'Trade Confirmation' does not
                // pick up 'Fully Trade Confirmation' rows. Those rows are read by the next block.
                view.RowFilter = "MarketSegment = 'CDNSE' and EventName='Trade Confirmation'";
                EventTable = view.ToTable();
                foreach (DataRow drEvent in EventTable.Rows)
                {
                    if (drEvent != null)
                        switch (drEvent["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                // A string such as '3000000000' lies outside the Int32 range, so
                                // Convert.ToInt32 throws OverflowException. Control then goes to
                                // the catch before Fully Trade Confirmation, Stop Loss Triggered
                                // and Frozen Orders are read.
                                if (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0)
                                    _onCDNSETradeConfirmationEventBeep = true;
                                else
                                    _onCDNSETradeConfirmationEventBeep = false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onCDNSETradeConfirmationFlashMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBox":
                                _onCDNSETradeConfirmationMessageBoxAutoClose = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onCDNSETradeConfirmationMessageBoxShow = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;

                            case "IsNotificationMessage":
                                _onCDNSETradeConfirmationNotificationMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                        }
                }
                // Fully Trade Confirmation rows fill their own five fields, separate from the
                // Trade Confirmation ones, so each of the two events can be configured without
                // affecting the other.
                view.RowFilter = "MarketSegment = 'CDNSE' and EventName='Fully Trade Confirmation'";
                EventTable = view.ToTable();
                foreach (DataRow drEvent in EventTable.Rows)
                {
                    if (drEvent != null)
                        switch (drEvent["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                if (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0)
                                    _onCDNSEFullyTradeConfirmationEventBeep = true;
                                else
                                    _onCDNSEFullyTradeConfirmationEventBeep = false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onCDNSEFullyTradeConfirmationFlashMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBox":
                                _onCDNSEFullyTradeConfirmationMessageBoxAutoClose = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onCDNSEFullyTradeConfirmationMessageBoxShow = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;

                            case "IsNotificationMessage":
                                _onCDNSEFullyTradeConfirmationNotificationMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                        }
                }
                // The flags are static fields. Whatever this block writes stays in place for every
                // later reader until another call to this method writes it again.
                view.RowFilter = "MarketSegment = 'CDNSE' and EventName='Stop Loss Triggered'";
                EventTable = view.ToTable();
                foreach (DataRow drEvent in EventTable.Rows)
                {
                    if (drEvent != null)
                        switch (drEvent["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                if (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0)
                                    _onCDNSEStopLossTriggeredEventBeep = true;
                                else
                                    _onCDNSEStopLossTriggeredEventBeep = false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onCDNSEStopLossTriggeredFlashMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBox":
                                _onCDNSEStopLossTriggeredMessageBoxAutoClose = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onCDNSEStopLossTriggeredMessageBoxShow = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;

                            case "IsNotificationMessage":
                                _onCDNSEStopLossTriggeredNotificationMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                        }
                }
                // Frozen Orders is the last CDNSE event read, so it is the first to keep its
                // earlier values when a row in any earlier block throws.
                view.RowFilter = "MarketSegment = 'CDNSE' and EventName='Frozen Orders'";
                EventTable = view.ToTable();
                foreach (DataRow drEvent in EventTable.Rows)
                {
                    if (drEvent != null)
                        switch (drEvent["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                if (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0)
                                    _onCDNSEFrozenOrdersEventBeep = true;
                                else
                                    _onCDNSEFrozenOrdersEventBeep = false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onCDNSEFrozenOrdersFlashMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBox":
                                _onCDNSEFrozenOrdersMessageBoxAutoClose = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onCDNSEFrozenOrdersMessageBoxShow = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;

                            case "IsNotificationMessage":
                                _onCDNSEFrozenOrdersNotificationMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                        }
                }
            }
            catch (System.Exception ex)
            {
                // The method name is passed as a literal and the exception is not rethrown. The
                // caller returns normally with some flags possibly updated and others not, so it
                // cannot tell from the return alone whether loading finished.
                ErrorLogger.HandleError("PopulateCDNSEEventPreferences", ex);
            }
        }
        /// <summary>
        /// This is method will populated all the CDBSE event preferences and all the values will be Populated in to bool variables of the PreferencesController class
        /// </summary>
        private static void PopulateCDBSEEventPreferences(DataTable eventPreferencesTable)
        {
            //Here, we are taking Each and Every Event detail according to the its Market Segment and populating 
            //the data in to respective boolean variables of this class
            //Here eventPreferencesTable contains the ALL THE EVENT PREFERENCE DETAILS WHICH WE NEED TO POPULATE ACCORDING TO THE CDBSE STANDARDS
            try
            {
                // This method mirrors the CDNSE method, with the segment literal changed to
                // 'CDBSE' and the CDBSE fields assigned. Both methods read the same full table and
                // each filters out only its own segment, so a table holding both segments can be
                // passed to each. Any exception here is also logged,
                // and the remaining CDBSE events keep their prior values.
                DataView view = new DataView(eventPreferencesTable);
                // Only the segment literal differs from the CDNSE filters. Because the two methods
                // assign disjoint sets of fields, calling this one never alters a CDNSE flag, even
                // when the table holds rows for both segments.
                view.RowFilter = "MarketSegment = 'CDBSE' and EventName='Order Error'";
                DataTable EventTable = view.ToTable();
                foreach (DataRow drEvent in EventTable.Rows)
                {
                    if (drEvent != null)
                        switch (drEvent["PreferenceKey"].ToString())
                        {
                            // Worked example: rows ('CDBSE', 'Order Error', 'OnEvent_Beep', '0')
                            // and ('CDBSE', 'Order Error', 'IsNotificationMessage', '2') set
                            // _onCDBSEOrderErrorEventBeep to false and
                            // _onCDBSEOrderErrorEventNotificationMessage to true. The other three
                            // Order Error fields stay as they were.
                            case "OnEvent_Beep":
                                if (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0)
                                    _onCDBSEOrderErrorEventBeep = true;
                                else
                                    _onCDBSEOrderErrorEventBeep = false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onCDBSEOrderErrorEventFlashMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBox":
                                _onCDBSEOrderErrorEventMessageBoxAutoClose = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onCDBSEOrderErrorEventMessageBoxShow = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;

                            case "IsNotificationMessage":
                                _onCDBSEOrderErrorEventNotificationMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                        }
                }
                // The view is filtered again against the whole source table. If the table has no
                // CDBSE Order Confirmation rows, the copy is empty and these five fields are left
                // unchanged.
                view.RowFilter = "MarketSegment = 'CDBSE' and EventName='Order Confirmation'";
                EventTable = view.ToTable();
                foreach (DataRow drEvent in EventTable.Rows)
                {
                    if (drEvent != null)
                        switch (drEvent["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                if (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0)
                                    _onCDBSEOrderConfirmationEventBeep = true;
                                else
                                    _onCDBSEOrderConfirmationEventBeep = false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onCDBSEOrderConfirmationFlashMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBox":
                                _onCDBSEOrderConfirmationMessageBoxAutoClose = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onCDBSEOrderConfirmationMessageBoxShow = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;

                            case "IsNotificationMessage":
                                _onCDBSEOrderConfirmationNotificationMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                        }
                }
                // The filter is an exact match on EventName, so this block reads only rows named
                // 'Trade Confirmation' and leaves 'Fully Trade Confirmation' rows to the next
                // block.
                view.RowFilter = "MarketSegment = 'CDBSE' and EventName='Trade Confirmation'";
                EventTable = view.ToTable();
                foreach (DataRow drEvent in EventTable.Rows)
                {
                    if (drEvent != null)
                        switch (drEvent["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                if (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0)
                                    _onCDBSETradeConfirmationEventBeep = true;
                                else
                                    _onCDBSETradeConfirmationEventBeep = false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onCDBSETradeConfirmationFlashMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBox":
                                _onCDBSETradeConfirmationMessageBoxAutoClose = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onCDBSETradeConfirmationMessageBoxShow = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;

                            case "IsNotificationMessage":
                                _onCDBSETradeConfirmationNotificationMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                        }
                }
                // Each event name gets its own filter and copy, so a row is read only by the block
                // whose EventName it matches and can set a flag in at most one block.
                view.RowFilter = "MarketSegment = 'CDBSE' and EventName='Fully Trade Confirmation'";
                EventTable = view.ToTable();
                foreach (DataRow drEvent in EventTable.Rows)
                {
                    if (drEvent != null)
                        switch (drEvent["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                if (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0)
                                    _onCDBSEFullyTradeConfirmationEventBeep = true;
                                else
                                    _onCDBSEFullyTradeConfirmationEventBeep = false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onCDBSEFullyTradeConfirmationFlashMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBox":
                                _onCDBSEFullyTradeConfirmationMessageBoxAutoClose = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onCDBSEFullyTradeConfirmationMessageBoxShow = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;

                            case "IsNotificationMessage":
                                _onCDBSEFullyTradeConfirmationNotificationMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                        }
                }
                // A PreferenceValue of DBNull in any Stop Loss Triggered row ends the method in
                // the catch. Frozen Orders flags then keep their earlier values.
                view.RowFilter = "MarketSegment = 'CDBSE' and EventName='Stop Loss Triggered'";
                EventTable = view.ToTable();
                foreach (DataRow drEvent in EventTable.Rows)
                {
                    if (drEvent != null)
                        switch (drEvent["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                if (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0)
                                    _onCDBSEStopLossTriggeredEventBeep = true;
                                else
                                    _onCDBSEStopLossTriggeredEventBeep = false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onCDBSEStopLossTriggeredFlashMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBox":
                                _onCDBSEStopLossTriggeredMessageBoxAutoClose = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onCDBSEStopLossTriggeredMessageBoxShow = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;

                            case "IsNotificationMessage":
                                _onCDBSEStopLossTriggeredNotificationMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                        }
                }
                // Frozen Orders is the final CDBSE block. As with the CDNSE method, it is read
                // only after all five earlier events have been processed without an exception.
                view.RowFilter = "MarketSegment = 'CDBSE' and EventName='Frozen Orders'";
                EventTable = view.ToTable();
                foreach (DataRow drEvent in EventTable.Rows)
                {
                    if (drEvent != null)
                        switch (drEvent["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                if (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0)
                                    _onCDBSEFrozenOrdersEventBeep = true;
                                else
                                    _onCDBSEFrozenOrdersEventBeep = false;
                                break;

                            case "OnEvent_FlaseMessageBar":
                                _onCDBSEFrozenOrdersFlashMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBox":
                                _onCDBSEFrozenOrdersMessageBoxAutoClose = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onCDBSEFrozenOrdersMessageBoxShow = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;

                            case "IsNotificationMessage":
                                _onCDBSEFrozenOrdersNotificationMessage = (System.Convert.ToInt32(drEvent["PreferenceValue"]) > 0);
                                break;
                        }
                }
            }
            catch (System.Exception ex)
            {
                // The log entry names the CDBSE method, so it shows which segment failed. Each
                // method has its own try, so an error while loading CDNSE rows does not stop a
                // later call for CDBSE rows.
                ErrorLogger.HandleError("PopulateCDBSEEventPreferences", ex);
            }
        }
    }
}
