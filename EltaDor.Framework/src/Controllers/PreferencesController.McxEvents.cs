/*
 * Turns rows of an event-preference DataTable into static boolean alert flags of
 * PreferencesController, with one method for the MCXSX market segment and one for MCX. Each method
 * narrows the table with a DataView filter on MarketSegment and EventName for six events in turn,
 * copies out the matching rows, and maps each row's PreferenceKey to one field. The field becomes
 * true only when PreferenceValue converts to an integer above zero. These methods assign a field
 * only when a matching row is found, and they log failures instead of throwing them.
 */
using System;
using System.Data;
using EltaDor.Utility.Logging;

namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {
        #region populate MCXSX Event Preferences table
        /// <summary>
        /// Reads the MCXSX rows and sets up to thirty flags: six events times five recognised keys.
        /// The table needs MarketSegment, EventName, PreferenceKey and PreferenceValue columns. If
        /// a filter column is missing, the RowFilter assignment throws. If the key or value column
        /// is missing, the first row read throws. Both end in the catch below. Rows whose
        /// PreferenceKey matches none of the five cases have no effect.
        /// </summary>
        private static void PopulateMCXSXEventPreferences(DataTable eventPreferencesTable)
        {
            // The catch logs and then swallows every failure, and because all six events share this one
            // try block, one bad row stops the rest. If the Trade Confirmation rows fail to
            // convert, then Fully Trade Confirmation, Stop Loss Triggered and Frozen Orders stay
            // as they were, while the flags already set for earlier events are kept.
            try
            {
                // One view is created and its RowFilter is reassigned for each event. The view
                // only reads eventPreferencesTable, so nothing here changes the caller's rows.
                DataView dvEventPreferences = new DataView(eventPreferencesTable);
                // The filter uses equality, not a prefix match, so MCX rows never fall into this
                // MCXSX view. DataView string comparison follows the table's CaseSensitive
                // setting, which is false by default, so 'mcxsx' or 'order error' would also match
                // unless the caller turned it on.
                dvEventPreferences.RowFilter = "MarketSegment = 'MCXSX' and EventName='Order Error'";
                // ToTable copies the matching rows into a new table. The loop below therefore
                // works on a snapshot, and the RowFilter can be changed for the next event without
                // affecting it.
                DataTable dtEvent = dvEventPreferences.ToTable();

                // Rows are applied in view order. If the same PreferenceKey appears twice for one
                // event, the later row's value overwrites the earlier one. An event with no rows
                // leaves all five of its flags untouched.
                foreach (DataRow row in dtEvent.Rows)
                {
                    if (row != null)
                    {
                        // A DBNull PreferenceKey turns into an empty string through ToString, so
                        // it matches no case. The switch compares keys exactly and
                        // case-sensitively, so OnEvent_FlaseMessageBar must match the stored key
                        // character for character.
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                // Convert.ToInt32 parses a string value with the current culture.
                                // "1" or "3" gives true, and "0" gives false. "abc", "1.5" or an
                                // empty string throws FormatException, and a DBNull value throws
                                // InvalidCastException. Any of these jumps to the catch.
                                _onMCXSXOrderErrorEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_FlaseMessageBar":
                                // If PreferenceValue is stored in a numeric column,
                                // Convert.ToInt32 rounds rather than truncates. For example, 0.4
                                // gives 0 and so false, 0.6 gives 1 and so true, and 2.5 rounds to
                                // even, giving 2 and true.
                                _onMCXSXOrderErrorEventFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBox":
                                // The plain OnEvent_MessageBox key drives the AutoClose field, and
                                // the separate OnEvent_MessageBoxShow key below drives the Show
                                // field. The two are set independently, so both, either or neither
                                // may end up true.
                                _onMCXSXOrderErrorEventMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onMCXSXOrderErrorEventMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "IsNotificationMessage":
                                // The IsNotificationMessage key has no OnEvent_ prefix but is
                                // converted in exactly the same way as the other four keys.
                                _onMCXSXOrderErrorEventNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                        }
                    }
                }


                // Reassigning RowFilter re-evaluates it against the whole source table, not
                // against the previous Order Error result, so each event's filter sees every row
                // of the table.
                dvEventPreferences.RowFilter = "MarketSegment = 'MCXSX' and EventName='Order Confirmation'";
                // dtEvent now refers to a fresh copy, and the Order Error copy is no longer used.
                dtEvent = dvEventPreferences.ToTable();

                foreach (DataRow row in dtEvent.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onMCXSXOrderConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onMCXSXOrderConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBox":
                                _onMCXSXOrderConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onMCXSXOrderConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "IsNotificationMessage":
                                _onMCXSXOrderConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                        }
                    }
                }

                // The event names in these filters must equal the stored EventName text. If the
                // table spells an event differently, the copy is empty and that event's flags keep
                // their prior values, with nothing logged.
                dvEventPreferences.RowFilter = "MarketSegment = 'MCXSX' and EventName='Trade Confirmation'";
                dtEvent = dvEventPreferences.ToTable();

                foreach (DataRow row in dtEvent.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onMCXSXTradeConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onMCXSXTradeConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBox":
                                _onMCXSXTradeConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onMCXSXTradeConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "IsNotificationMessage":
                                _onMCXSXTradeConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                        }
                    }
                }

                // 'Fully Trade Confirmation' and 'Trade Confirmation' are separate equality tests,
                // so rows of one event never feed the other event's flags.
                dvEventPreferences.RowFilter = "MarketSegment = 'MCXSX' and EventName='Fully Trade Confirmation'";
                dtEvent = dvEventPreferences.ToTable();

                foreach (DataRow row in dtEvent.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onMCXSXFullyTradeConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onMCXSXFullyTradeConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBox":
                                _onMCXSXFullyTradeConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onMCXSXFullyTradeConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "IsNotificationMessage":
                                _onMCXSXFullyTradeConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                        }
                    }
                }

                // Each block assigns only its own five fields. The order of the six blocks
                // therefore decides only which events are reached before a failure, not what value
                // any flag receives.
                dvEventPreferences.RowFilter = "MarketSegment = 'MCXSX' and EventName='Stop Loss Triggered'";
                dtEvent = dvEventPreferences.ToTable();

                foreach (DataRow row in dtEvent.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onMCXSXStopLossTriggeredEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onMCXSXStopLossTriggeredFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBox":
                                _onMCXSXStopLossTriggeredMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onMCXSXStopLossTriggeredMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "IsNotificationMessage":
                                _onMCXSXStopLossTriggeredNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                        }
                    }
                }

                // Frozen Orders is the last MCXSX event. Once its loop ends without error, the
                // method returns without reporting how many flags were set.
                dvEventPreferences.RowFilter = "MarketSegment = 'MCXSX' and EventName='Frozen Orders'";
                dtEvent = dvEventPreferences.ToTable();

                foreach (DataRow row in dtEvent.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onMCXSXFrozenOrdersEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onMCXSXFrozenOrdersFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBox":
                                _onMCXSXFrozenOrdersMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onMCXSXFrozenOrdersMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "IsNotificationMessage":
                                _onMCXSXFrozenOrdersNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The method name is the only context passed to the logger. The failing event, key
                // and value are not recorded, so tracing a bad row means inspecting the table's
                // data.
                ErrorLogger.HandleError("PopulateMCXSXEventPreferences", ex);
            }
        }
        #endregion
        #region populate MCX Event Preferences table
        /// <summary>
        /// Follows the same scheme as the MCXSX method, but filters on MarketSegment = 'MCX' and
        /// writes to the _onMCX fields. The two methods share no fields and each has its own try
        /// block, so an exception in one leaves the other method's assignments unaffected.
        /// </summary>
        private static void PopulateMCXEventPreferences(DataTable eventPreferencesTable)
        {
            // Any exception is logged and then discarded, so a malformed preference shows up only
            // as alerts that keep their previous setting.
            try
            {

                // This method builds its own view instead of sharing one with the MCXSX method.
                // Because the two methods also write disjoint fields, they give the same result
                // whichever runs first.
                DataView dvEventPreferences = new DataView(eventPreferencesTable);
                // Because 'MCX' is tested with equality, rows tagged MCXSX are excluded even
                // though they start with the same letters.
                dvEventPreferences.RowFilter = "MarketSegment = 'MCX' and EventName='Order Error'";
                DataTable dtEvent = dvEventPreferences.ToTable();

                // If the table holds no MCX rows at all, all six copies are empty and no loop body
                // runs. Every MCX flag then keeps its current value, and no error is logged.
                foreach (DataRow row in dtEvent.Rows)
                {
                    if (row != null)
                    {
                        // Keys are matched exactly as in the MCXSX method, so one set of stored
                        // key names serves both segments. Only the MarketSegment column tells the
                        // two segments apart.
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                // Only values strictly above zero enable a flag. For example,
                                // PreferenceValue "1" sets this beep flag true, "0" sets it false,
                                // and "-5" also sets it false rather than throwing.
                                _onMCXOrderErrorEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onMCXOrderErrorEventFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBox":
                                _onMCXOrderErrorEventMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onMCXOrderErrorEventMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "IsNotificationMessage":
                                _onMCXOrderErrorEventNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                        }
                    }
                }


                // Order Confirmation and Trade Confirmation are filtered separately. A row affects
                // a flag only when its EventName exactly equals that event's name.
                dvEventPreferences.RowFilter = "MarketSegment = 'MCX' and EventName='Order Confirmation'";
                dtEvent = dvEventPreferences.ToTable();

                foreach (DataRow row in dtEvent.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onMCXOrderConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onMCXOrderConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBox":
                                _onMCXOrderConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onMCXOrderConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "IsNotificationMessage":
                                _onMCXOrderConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                        }
                    }
                }

                dvEventPreferences.RowFilter = "MarketSegment = 'MCX' and EventName='Trade Confirmation'";
                dtEvent = dvEventPreferences.ToTable();

                foreach (DataRow row in dtEvent.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                // A padded string such as " 1 " still converts to 1 and sets true,
                                // because integer parsing accepts leading and trailing white space
                                // by default.
                                _onMCXTradeConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onMCXTradeConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBox":
                                _onMCXTradeConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onMCXTradeConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "IsNotificationMessage":
                                _onMCXTradeConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                        }
                    }
                }

                // Fully Trade Confirmation has its own five fields, so setting the Trade
                // Confirmation flags has no effect on them.
                dvEventPreferences.RowFilter = "MarketSegment = 'MCX' and EventName='Fully Trade Confirmation'";
                dtEvent = dvEventPreferences.ToTable();

                foreach (DataRow row in dtEvent.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onMCXFullyTradeConfirmationEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onMCXFullyTradeConfirmationFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBox":
                                _onMCXFullyTradeConfirmationMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onMCXFullyTradeConfirmationMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "IsNotificationMessage":
                                _onMCXFullyTradeConfirmationNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                        }
                    }
                }

                // Every block repeats the same five-case switch. A new key is honoured only for
                // the events whose block has a case for it, in whichever method that block sits.
                dvEventPreferences.RowFilter = "MarketSegment = 'MCX' and EventName='Stop Loss Triggered'";
                dtEvent = dvEventPreferences.ToTable();

                foreach (DataRow row in dtEvent.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onMCXStopLossTriggeredEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onMCXStopLossTriggeredFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBox":
                                _onMCXStopLossTriggeredMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onMCXStopLossTriggeredMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "IsNotificationMessage":
                                _onMCXStopLossTriggeredNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                        }
                    }
                }

                // Frozen Orders is processed last, so it is the event skipped by a failure in any
                // of the five earlier MCX blocks.
                dvEventPreferences.RowFilter = "MarketSegment = 'MCX' and EventName='Frozen Orders'";
                dtEvent = dvEventPreferences.ToTable();

                foreach (DataRow row in dtEvent.Rows)
                {
                    if (row != null)
                    {
                        switch (row["PreferenceKey"].ToString())
                        {
                            case "OnEvent_Beep":
                                _onMCXFrozenOrdersEventBeep = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_FlaseMessageBar":
                                _onMCXFrozenOrdersFlashMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBox":
                                _onMCXFrozenOrdersMessageBoxAutoClose = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "OnEvent_MessageBoxShow":
                                _onMCXFrozenOrdersMessageBoxShow = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                            case "IsNotificationMessage":
                                _onMCXFrozenOrdersNotificationMessage = (Convert.ToInt32(row["PreferenceValue"]) > 0) ? true : false;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After logging, the method returns normally, so the caller cannot tell from the
                // call whether every MCX flag was refreshed.
                ErrorLogger.HandleError("PopulateMCXEventPreferences", ex);
            }
        }
        #endregion
    }
}
